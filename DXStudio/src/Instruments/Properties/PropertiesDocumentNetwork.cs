/*
 * A WinForms properties page that edits the "network" element under the document package root. It
 * covers whether networking is on, whether to connect at startup, optional group and document
 * identifiers, and the server address and port. RefreshData copies that element's attributes into
 * the controls, and CommitData writes them back, creating the element when it is absent and
 * reporting the edit through director.ChangedDoc. Each edit handler calls Changed(true), and
 * UpdateMenus keeps the dependent controls enabled only while the network checkbox is ticked.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace DXStudio.Instruments.Properties
{
	/// <summary>
	/// Properties page showing document network info
	/// </summary>
	public class PropertiesDocumentNetwork : DXStudio.Instruments.Properties.UserControlProperties
	{
        /// <summary>
        /// Holds the group and document identifier controls; UpdateMenus enables it only while
        /// checkBoxNetwork is checked.
        /// </summary>
        private DXStudio.Gadgets.GroupPanel groupBoxNetworkSettings;
        private DevComponents.DotNetBar.ButtonX buttonNetworkRestrictGUIDGen;
        private System.Windows.Forms.TextBox textBoxNetworkRestrictGUID;
        private System.Windows.Forms.CheckBox checkBoxNetworkRestrict;
        private System.Windows.Forms.TextBox textBoxDocumentGUID;
        private System.Windows.Forms.CheckBox checkBoxDocumentGUID;
        private DevComponents.DotNetBar.ButtonX buttonDocumentGUIDGen;
        private DXStudio.Gadgets.GroupPanel groupBoxNetwork;
        /// <summary>
        /// Groups the server address and port controls, enabled and disabled together with
        /// networking by UpdateMenus.
        /// </summary>
        private System.Windows.Forms.Panel panelServerInfo;
        private DevComponents.DotNetBar.ButtonX buttonNetworkSetLocalMachine;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox textBoxServerPort;
        private System.Windows.Forms.TextBox textBoxServerIP;
        private DevComponents.DotNetBar.ButtonX buttonNetworkSetDefaultPort;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.CheckBox checkBoxNetwork;
        /// <summary>
        /// Stored inverted, as the delayconnection attribute: checked means delayconnection is
        /// false.
        /// </summary>
        private System.Windows.Forms.CheckBox checkBoxConnect;
        /// <summary> 
        ///Clean up any resources being used.
        ///</summary>
        protected override void Dispose(bool disposing)
        {
            if( disposing )
            {
                if(components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Required method for Designer support - do not modify the contents of this method with the code editor.
        ///</summary>
        private void InitializeComponent()
        {
            this.groupBoxNetworkSettings = new DXStudio.Gadgets.GroupPanel();
            this.buttonNetworkRestrictGUIDGen = new DevComponents.DotNetBar.ButtonX();
            this.textBoxNetworkRestrictGUID = new System.Windows.Forms.TextBox();
            this.checkBoxNetworkRestrict = new System.Windows.Forms.CheckBox();
            this.textBoxDocumentGUID = new System.Windows.Forms.TextBox();
            this.checkBoxDocumentGUID = new System.Windows.Forms.CheckBox();
            this.buttonDocumentGUIDGen = new DevComponents.DotNetBar.ButtonX();
            this.groupBoxNetwork = new DXStudio.Gadgets.GroupPanel();
            this.panelServerInfo = new System.Windows.Forms.Panel();
            this.buttonNetworkSetLocalMachine = new DevComponents.DotNetBar.ButtonX();
            this.label2 = new System.Windows.Forms.Label();
            this.textBoxServerPort = new System.Windows.Forms.TextBox();
            this.textBoxServerIP = new System.Windows.Forms.TextBox();
            this.buttonNetworkSetDefaultPort = new DevComponents.DotNetBar.ButtonX();
            this.label3 = new System.Windows.Forms.Label();
            this.checkBoxConnect = new System.Windows.Forms.CheckBox();
            this.checkBoxNetwork = new System.Windows.Forms.CheckBox();
            this.groupBoxNetworkSettings.SuspendLayout();
            this.groupBoxNetwork.SuspendLayout();
            this.panelServerInfo.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBoxNetworkSettings
            // 
            this.groupBoxNetworkSettings.AutoSize = true;
            this.groupBoxNetworkSettings.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(157)))), ((int)(((byte)(185)))));
            this.groupBoxNetworkSettings.BorderTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(44)))), ((int)(((byte)(55)))), ((int)(((byte)(92)))));
            this.groupBoxNetworkSettings.Controls.Add(this.buttonDocumentGUIDGen);
            this.groupBoxNetworkSettings.Controls.Add(this.textBoxDocumentGUID);
            this.groupBoxNetworkSettings.Controls.Add(this.checkBoxDocumentGUID);
            this.groupBoxNetworkSettings.Controls.Add(this.buttonNetworkRestrictGUIDGen);
            this.groupBoxNetworkSettings.Controls.Add(this.textBoxNetworkRestrictGUID);
            this.groupBoxNetworkSettings.Controls.Add(this.checkBoxNetworkRestrict);
            this.groupBoxNetworkSettings.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBoxNetworkSettings.Location = new System.Drawing.Point(0, 171);
            this.groupBoxNetworkSettings.Name = "groupBoxNetworkSettings";
            this.groupBoxNetworkSettings.Padding = new System.Windows.Forms.Padding(6);
            this.groupBoxNetworkSettings.Size = new System.Drawing.Size(384, 145);
            this.groupBoxNetworkSettings.TabIndex = 1;
            this.groupBoxNetworkSettings.TabStop = false;
            this.groupBoxNetworkSettings.Text = "Advanced Settings";
            // 
            // buttonNetworkRestrictGUIDGen
            // 
            this.buttonNetworkRestrictGUIDGen.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonNetworkRestrictGUIDGen.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueOrb;
            this.buttonNetworkRestrictGUIDGen.Dock = System.Windows.Forms.DockStyle.Top;
            this.buttonNetworkRestrictGUIDGen.Location = new System.Drawing.Point(6, 56);
            this.buttonNetworkRestrictGUIDGen.Name = "buttonNetworkRestrictGUIDGen";
            this.buttonNetworkRestrictGUIDGen.Size = new System.Drawing.Size(372, 23);
            this.buttonNetworkRestrictGUIDGen.TabIndex = 2;
            this.buttonNetworkRestrictGUIDGen.Text = "Generate New";
            this.buttonNetworkRestrictGUIDGen.Click += new System.EventHandler(this.buttonNetworkRestrictGUIDGen_Click);
            // 
            // textBoxNetworkRestrictGUID
            // 
            this.textBoxNetworkRestrictGUID.Dock = System.Windows.Forms.DockStyle.Top;
            this.textBoxNetworkRestrictGUID.Location = new System.Drawing.Point(6, 36);
            this.textBoxNetworkRestrictGUID.Name = "textBoxNetworkRestrictGUID";
            this.textBoxNetworkRestrictGUID.Size = new System.Drawing.Size(372, 20);
            this.textBoxNetworkRestrictGUID.TabIndex = 1;
            this.textBoxNetworkRestrictGUID.TextChanged += new System.EventHandler(this.textBoxNetworkRestrictGUID_TextChanged);
            // 
            // checkBoxNetworkRestrict
            // 
            this.checkBoxNetworkRestrict.AutoSize = true;
            this.checkBoxNetworkRestrict.Dock = System.Windows.Forms.DockStyle.Top;
            this.checkBoxNetworkRestrict.Location = new System.Drawing.Point(6, 19);
            this.checkBoxNetworkRestrict.Name = "checkBoxNetworkRestrict";
            this.checkBoxNetworkRestrict.Size = new System.Drawing.Size(372, 17);
            this.checkBoxNetworkRestrict.TabIndex = 0;
            this.checkBoxNetworkRestrict.Text = "Group identifier:";
            this.checkBoxNetworkRestrict.CheckedChanged += new System.EventHandler(this.checkBoxNetworkRestrict_CheckedChanged);
            // 
            // textBoxDocumentGUID
            // 
            this.textBoxDocumentGUID.Dock = System.Windows.Forms.DockStyle.Top;
            this.textBoxDocumentGUID.Location = new System.Drawing.Point(6, 96);
            this.textBoxDocumentGUID.Name = "textBoxDocumentGUID";
            this.textBoxDocumentGUID.Size = new System.Drawing.Size(372, 20);
            this.textBoxDocumentGUID.TabIndex = 4;
            this.textBoxDocumentGUID.TextChanged += new System.EventHandler(this.textBoxDocumentGUID_TextChanged);
            // 
            // checkBoxDocumentGUID
            // 
            this.checkBoxDocumentGUID.AutoSize = true;
            this.checkBoxDocumentGUID.Dock = System.Windows.Forms.DockStyle.Top;
            this.checkBoxDocumentGUID.Location = new System.Drawing.Point(6, 79);
            this.checkBoxDocumentGUID.Name = "checkBoxDocumentGUID";
            this.checkBoxDocumentGUID.Size = new System.Drawing.Size(372, 17);
            this.checkBoxDocumentGUID.TabIndex = 3;
            this.checkBoxDocumentGUID.Text = "Document identifier:";
            this.checkBoxDocumentGUID.CheckedChanged += new System.EventHandler(this.checkBoxDocumentGUID_CheckedChanged);
            // 
            // buttonDocumentGUIDGen
            // 
            this.buttonDocumentGUIDGen.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonDocumentGUIDGen.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueOrb;
            this.buttonDocumentGUIDGen.Dock = System.Windows.Forms.DockStyle.Top;
            this.buttonDocumentGUIDGen.Location = new System.Drawing.Point(6, 116);
            this.buttonDocumentGUIDGen.Name = "buttonDocumentGUIDGen";
            this.buttonDocumentGUIDGen.Size = new System.Drawing.Size(372, 23);
            this.buttonDocumentGUIDGen.TabIndex = 5;
            this.buttonDocumentGUIDGen.Text = "Generate New";
            this.buttonDocumentGUIDGen.Click += new System.EventHandler(this.buttonDocumentGUIDGen_Click);
            // 
            // groupBoxNetwork
            // 
            this.groupBoxNetwork.AutoSize = true;
            this.groupBoxNetwork.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(157)))), ((int)(((byte)(185)))));
            this.groupBoxNetwork.BorderTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(44)))), ((int)(((byte)(55)))), ((int)(((byte)(92)))));
            this.groupBoxNetwork.Controls.Add(this.panelServerInfo);
            this.groupBoxNetwork.Controls.Add(this.checkBoxConnect);
            this.groupBoxNetwork.Controls.Add(this.checkBoxNetwork);
            this.groupBoxNetwork.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBoxNetwork.Location = new System.Drawing.Point(0, 0);
            this.groupBoxNetwork.Name = "groupBoxNetwork";
            this.groupBoxNetwork.Padding = new System.Windows.Forms.Padding(6);
            this.groupBoxNetwork.Size = new System.Drawing.Size(384, 171);
            this.groupBoxNetwork.TabIndex = 0;
            this.groupBoxNetwork.TabStop = false;
            this.groupBoxNetwork.Text = "Network Options";
            // 
            // panelServerInfo
            // 
            this.panelServerInfo.AutoSize = true;
            this.panelServerInfo.Controls.Add(this.buttonNetworkSetDefaultPort);
            this.panelServerInfo.Controls.Add(this.textBoxServerPort);
            this.panelServerInfo.Controls.Add(this.label3);
            this.panelServerInfo.Controls.Add(this.buttonNetworkSetLocalMachine);
            this.panelServerInfo.Controls.Add(this.textBoxServerIP);
            this.panelServerInfo.Controls.Add(this.label2);
            this.panelServerInfo.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelServerInfo.Location = new System.Drawing.Point(6, 53);
            this.panelServerInfo.Name = "panelServerInfo";
            this.panelServerInfo.Size = new System.Drawing.Size(372, 112);
            this.panelServerInfo.TabIndex = 1;
            // 
            // buttonNetworkSetLocalMachine
            // 
            this.buttonNetworkSetLocalMachine.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonNetworkSetLocalMachine.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueOrb;
            this.buttonNetworkSetLocalMachine.Dock = System.Windows.Forms.DockStyle.Top;
            this.buttonNetworkSetLocalMachine.Location = new System.Drawing.Point(0, 33);
            this.buttonNetworkSetLocalMachine.Name = "buttonNetworkSetLocalMachine";
            this.buttonNetworkSetLocalMachine.Size = new System.Drawing.Size(372, 23);
            this.buttonNetworkSetLocalMachine.TabIndex = 2;
            this.buttonNetworkSetLocalMachine.Text = "Local Machine";
            this.buttonNetworkSetLocalMachine.Click += new System.EventHandler(this.buttonNetworkSetLocalMachine_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Dock = System.Windows.Forms.DockStyle.Top;
            this.label2.Location = new System.Drawing.Point(0, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(146, 13);
            this.label2.TabIndex = 0;
            this.label2.Text = "DX Studio Server IP Address:";
            // 
            // textBoxServerPort
            // 
            this.textBoxServerPort.Dock = System.Windows.Forms.DockStyle.Top;
            this.textBoxServerPort.Location = new System.Drawing.Point(0, 69);
            this.textBoxServerPort.Name = "textBoxServerPort";
            this.textBoxServerPort.Size = new System.Drawing.Size(372, 20);
            this.textBoxServerPort.TabIndex = 4;
            this.textBoxServerPort.TextChanged += new System.EventHandler(this.textBoxServerPort_TextChanged);
            // 
            // textBoxServerIP
            // 
            this.textBoxServerIP.Dock = System.Windows.Forms.DockStyle.Top;
            this.textBoxServerIP.Location = new System.Drawing.Point(0, 13);
            this.textBoxServerIP.Name = "textBoxServerIP";
            this.textBoxServerIP.Size = new System.Drawing.Size(372, 20);
            this.textBoxServerIP.TabIndex = 1;
            this.textBoxServerIP.TextChanged += new System.EventHandler(this.textBoxServerIP_TextChanged);
            // 
            // buttonNetworkSetDefaultPort
            // 
            this.buttonNetworkSetDefaultPort.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonNetworkSetDefaultPort.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueOrb;
            this.buttonNetworkSetDefaultPort.Dock = System.Windows.Forms.DockStyle.Top;
            this.buttonNetworkSetDefaultPort.Location = new System.Drawing.Point(0, 89);
            this.buttonNetworkSetDefaultPort.Name = "buttonNetworkSetDefaultPort";
            this.buttonNetworkSetDefaultPort.Size = new System.Drawing.Size(372, 23);
            this.buttonNetworkSetDefaultPort.TabIndex = 5;
            this.buttonNetworkSetDefaultPort.Text = "Default";
            this.buttonNetworkSetDefaultPort.Click += new System.EventHandler(this.buttonNetworkSetDefaultPort_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Dock = System.Windows.Forms.DockStyle.Top;
            this.label3.Location = new System.Drawing.Point(0, 56);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(29, 13);
            this.label3.TabIndex = 3;
            this.label3.Text = "Port:";
            // 
            // checkBoxConnect
            // 
            this.checkBoxConnect.AutoSize = true;
            this.checkBoxConnect.Dock = System.Windows.Forms.DockStyle.Top;
            this.checkBoxConnect.Location = new System.Drawing.Point(6, 36);
            this.checkBoxConnect.Name = "checkBoxConnect";
            this.checkBoxConnect.Size = new System.Drawing.Size(372, 17);
            this.checkBoxConnect.TabIndex = 0;
            this.checkBoxConnect.Text = "Connect at startup";
            this.checkBoxConnect.CheckedChanged += new System.EventHandler(this.checkBoxConnect_CheckedChanged);
            // 
            // checkBoxNetwork
            // 
            this.checkBoxNetwork.AutoSize = true;
            this.checkBoxNetwork.Dock = System.Windows.Forms.DockStyle.Top;
            this.checkBoxNetwork.Location = new System.Drawing.Point(6, 19);
            this.checkBoxNetwork.Name = "checkBoxNetwork";
            this.checkBoxNetwork.Size = new System.Drawing.Size(372, 17);
            this.checkBoxNetwork.TabIndex = 0;
            this.checkBoxNetwork.Text = "Link to other DX Studio documents over the network:";
            this.checkBoxNetwork.CheckedChanged += new System.EventHandler(this.checkBoxNetwork_CheckedChanged);
            // 
            // PropertiesDocumentNetwork
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBoxNetworkSettings);
            this.Controls.Add(this.groupBoxNetwork);
            this.Name = "PropertiesDocumentNetwork";
            this.Size = new System.Drawing.Size(384, 350);
            this.Load += new System.EventHandler(this.PropertiesDocumentNetwork_Load);
            this.groupBoxNetworkSettings.ResumeLayout(false);
            this.groupBoxNetworkSettings.PerformLayout();
            this.groupBoxNetwork.ResumeLayout(false);
            this.groupBoxNetwork.PerformLayout();
            this.panelServerInfo.ResumeLayout(false);
            this.panelServerInfo.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
        
        public PropertiesDocumentNetwork()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}

        /// <summary>
        /// Besides reporting the edit, the network toggle re-evaluates which dependent controls are
        /// enabled.
        /// </summary>
        private void checkBoxNetwork_CheckedChanged(object sender, System.EventArgs e)
        {
            Changed(true);
            UpdateMenus();
        }

        private void textBoxServerIP_TextChanged(object sender, System.EventArgs e)
        {
            Changed(true);
        }

        private void textBoxServerPort_TextChanged(object sender, System.EventArgs e)
        {
            Changed(true);
        }

        private void buttonNetworkSetLocalMachine_Click(object sender, System.EventArgs e)
        {
            // Fills in the loopback address; setting Text also fires textBoxServerIP_TextChanged.
            textBoxServerIP.Text = "127.0.0.1";
            Changed(true);
        }

        private void buttonNetworkSetDefaultPort_Click(object sender, System.EventArgs e)
        {
            // The port is kept as plain text, so neither this default nor typed values are checked
            // as numbers.
            textBoxServerPort.Text = "9620";
            Changed(true);
        }

        private void checkBoxNetworkRestrict_CheckedChanged(object sender, System.EventArgs e)
        {
            Changed(true);
        }

        private void textBoxNetworkRestrictGUID_TextChanged(object sender, System.EventArgs e)
        {
            // Typing any identifier ticks the checkbox so CommitData will write it; clearing the
            // text does not untick it. Setting Checked here also fires
            // checkBoxNetworkRestrict_CheckedChanged.
            if (textBoxNetworkRestrictGUID.Text.Length > 0 &&
                !checkBoxNetworkRestrict.Checked)
                checkBoxNetworkRestrict.Checked = true;
            Changed(true);
        }

        private void buttonNetworkRestrictGUIDGen_Click(object sender, System.EventArgs e)
        {
            Guid docGUID = Guid.NewGuid();
            // Wraps the new GUID in braces, giving a 38-character string; assigning Text already
            // ticks the box through the TextChanged handler.
            textBoxNetworkRestrictGUID.Text = "{"+docGUID.ToString()+"}";
            checkBoxNetworkRestrict.Checked = true;
            Changed(true);
        }

        private void checkBoxDocumentGUID_CheckedChanged(object sender, System.EventArgs e)
        {
            Changed(true);
        }

        private void textBoxDocumentGUID_TextChanged(object sender, System.EventArgs e)
        {
            // Same rule as the group identifier: a non-empty document identifier forces its
            // checkbox on.
            if (textBoxDocumentGUID.Text.Length > 0 &&
                !checkBoxDocumentGUID.Checked)
                checkBoxDocumentGUID.Checked = true;
            Changed(true);
        }

        private void buttonDocumentGUIDGen_Click(object sender, System.EventArgs e)
        {
            Guid docGUID = Guid.NewGuid();
            textBoxDocumentGUID.Text = "{"+docGUID.ToString()+"}";
            checkBoxDocumentGUID.Checked = true;
            Changed(true);
        }

        /// <summary>
        /// Checking the network option enables the startup-connect checkbox, the server panel and
        /// the advanced settings group; unchecking disables all three.
        /// </summary>
        private void UpdateMenus()
        {
            if (checkBoxNetwork.Checked)
            {
                checkBoxConnect.Enabled = true;
                groupBoxNetworkSettings.Enabled = true;
                panelServerInfo.Enabled = true;
            }
            else
            {
                checkBoxConnect.Enabled = false;
                groupBoxNetworkSettings.Enabled = false;
                panelServerInfo.Enabled = false;
            }
        }

		/// <summary>
		/// Refresh data from director
		/// </summary>
		public override void RefreshData()
		{
			// Setting control values below fires the same event handlers as user edits, so loading
			// is bracketed by RefreshDataBegin and RefreshDataEnd.
			RefreshDataBegin();

            System.Xml.XPath.XPathNavigator nav = director.pck.Root.CreateNavigator();
            System.Xml.XPath.XPathNodeIterator iter = nav.Select("child::loading");
            iter = nav.Select("child::network");
            // With no network element, the controls keep whatever values they held and only
            // UpdateMenus runs.
            if (iter.MoveNext())
            {
                System.Xml.XmlNode networkNode = ((System.Xml.IHasXmlNode)iter.Current).GetNode();
                System.Xml.XmlNode valNode = null;
                // A missing enabled attribute leaves the checkbox as it was; the comparison
                // ignores case, so "YES" enables and any other value disables.
                valNode = networkNode.Attributes.GetNamedItem("enabled", "");
                if (valNode != null)
                {
                    if (valNode.Value.ToLower() == "yes") checkBoxNetwork.Checked = true;
                    else checkBoxNetwork.Checked = false;
                }
                    
               // Inverted on read: delayconnection true leaves checkBoxConnect unchecked.
               checkBoxConnect.Checked = XmlRW.GetABool(networkNode, "delayconnection") ? false : true;

                string groupGUID = XmlRW.GetAString(networkNode, "groupguid");
                // An empty groupguid unticks the checkbox and clears the text box; any other value
                // ticks it and shows the value.
                if (groupGUID.Length > 0)
                {
                    checkBoxNetworkRestrict.Checked = true;
                    textBoxNetworkRestrictGUID.Text = groupGUID;
                }
                else
                {
                    checkBoxNetworkRestrict.Checked = false;
                    textBoxNetworkRestrictGUID.Text = string.Empty;
                }

                string docGUID = XmlRW.GetAString(networkNode, "docguid");
                if (docGUID.Length > 0)
                {
                    checkBoxDocumentGUID.Checked = true;
                    textBoxDocumentGUID.Text = docGUID;
                }
                else
                {
                    checkBoxDocumentGUID.Checked = false;
                    textBoxDocumentGUID.Text = string.Empty;
                }

                // Server address and port are copied as raw strings, with no parsing.
                textBoxServerIP.Text = XmlRW.GetAString(networkNode, "serveraddress");
                textBoxServerPort.Text = XmlRW.GetAString(networkNode, "serverport");
            }
            UpdateMenus();

			RefreshDataEnd();

		}
		
		/// <summary>
		/// Write data to director
		/// </summary>
		public override void CommitData()
		{
			// When ShouldCommit returns false the document is left untouched.
			if (!ShouldCommit()) return;

            System.Xml.XPath.XPathNavigator nav = director.pck.Root.CreateNavigator();
            System.Xml.XPath.XPathNodeIterator iter = nav.Select("child::loading");
            iter = nav.Select("child::network");
			System.Xml.XmlNode networkNode;
			// Reuses the first network child of the root, or creates one and appends it as the
			// root's last child.
			if (iter.MoveNext())
			{
				networkNode = ((System.Xml.IHasXmlNode)iter.Current).GetNode();
			}
			else
			{
				networkNode = director.pck.Root.OwnerDocument.CreateNode(System.Xml.XmlNodeType.Element, "network", "");
				director.pck.Root.AppendChild(networkNode);
			}
			
            System.Xml.XmlNode valNode;
            // Written as "yes" or "no", which RefreshData reads back case-insensitively.
            valNode = director.pck.Root.OwnerDocument.CreateNode(System.Xml.XmlNodeType.Attribute, "enabled", "");
            if (checkBoxNetwork.Checked)
                valNode.Value = "yes";
            else
                valNode.Value = "no";
            networkNode.Attributes.SetNamedItem(valNode);

           // Inverted again on write, so a refresh followed by a commit keeps the same
           // startup-connect state.
           XmlRW.SetABool(networkNode, "delayconnection", !checkBoxConnect.Checked);

            // An unticked checkbox stores an empty groupguid even if the text box holds a value,
            // so after the next refresh the box is unticked and the text is gone.
            if (checkBoxNetworkRestrict.Checked)
            {
                XmlRW.SetAString(networkNode, "groupguid", textBoxNetworkRestrictGUID.Text);
            }
            else
            {
                XmlRW.SetAString(networkNode, "groupguid", "");
            }

            if (checkBoxDocumentGUID.Checked)
            {
                XmlRW.SetAString(networkNode, "docguid", textBoxDocumentGUID.Text);
            }
            else
            {
                XmlRW.SetAString(networkNode, "docguid", "");
            }

			XmlRW.SetAString(networkNode, "serveraddress", textBoxServerIP.Text);
            XmlRW.SetAString(networkNode, "serverport", textBoxServerPort.Text);

			// Passes a description of the edit to the director once every attribute has been
			// written.
			director.ChangedDoc("Set Network Document Properties");
		}

        private void PropertiesDocumentNetwork_Load(object sender, System.EventArgs e)
        {
        
        }

        /// <summary>
        /// Also calls UpdateMenus, although the enabled states it sets depend only on
        /// checkBoxNetwork.
        /// </summary>
        private void checkBoxConnect_CheckedChanged(object sender, System.EventArgs e)
        {
            Changed(true);
            UpdateMenus();
        }
	}
}
