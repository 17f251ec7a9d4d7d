/*
 * A dialog with OK and Cancel that lists the strings in the public propids list and removes the
 * selected ones. On load, the designer's sample items "pos", "rot" and "scale" are replaced by
 * propids, so callers fill propids before showing the form. Removal edits propids directly, so
 * removed ids stay gone even if the user then presses Cancel.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;

namespace DXStudio
{
	public class PropEditForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// Filled by the caller before the form loads. The remove button edits this list in place.
		/// </summary>
		public List<string> propids = new List<string>();
		private System.ComponentModel.IContainer components;
		private DevComponents.DotNetBar.PanelEx panelEx1;
		private DevComponents.DotNetBar.Bar bar1;
		private DevComponents.DotNetBar.ButtonItem buttonItemPropRemove;
		private System.Windows.Forms.ListBox listBoxProperties;
		private System.Windows.Forms.Label label3;
		private DevComponents.DotNetBar.ButtonItem buttonItemFrameAdd;
		private DevComponents.DotNetBar.ButtonItem buttonItemFrameRemove;
		private DevComponents.DotNetBar.ButtonX buttonCancel;
		private DevComponents.DotNetBar.ButtonX buttonOK;
		
		public PropEditForm()
		{
			InitializeComponent();
		}

		private void PropEditForm_Load(object sender, System.EventArgs e)
		{
			listBoxProperties.Items.Clear();
			foreach (string id in propids)
			{
				listBoxProperties.Items.Add(id);	
			}
		}

		private void buttonItemPropRemove_Click(object sender, System.EventArgs e)
		{
			// The selected items are copied first, because removing from Items changes
			// SelectedItems while it would be enumerated.
			List<string> selid = new List<string>();
			foreach (string s in listBoxProperties.SelectedItems)
				selid.Add(s);
			
			foreach (string s in selid)
			{
				listBoxProperties.Items.Remove(s);
				// Both removes take only the first equal string, so the list box and propids stay
				// in step when ids repeat.
				propids.Remove(s);
			}
		}
				
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		
		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.panelEx1 = new DevComponents.DotNetBar.PanelEx();
			this.bar1 = new DevComponents.DotNetBar.Bar();
			this.buttonItemPropRemove = new DevComponents.DotNetBar.ButtonItem();
			this.listBoxProperties = new System.Windows.Forms.ListBox();
			this.label3 = new System.Windows.Forms.Label();
			this.buttonCancel = new DevComponents.DotNetBar.ButtonX();
			this.buttonOK = new DevComponents.DotNetBar.ButtonX();
			this.buttonItemFrameAdd = new DevComponents.DotNetBar.ButtonItem();
			this.buttonItemFrameRemove = new DevComponents.DotNetBar.ButtonItem();
			this.panelEx1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.bar1)).BeginInit();
			this.SuspendLayout();
			// 
			// panelEx1
			// 
			this.panelEx1.CanvasColor = System.Drawing.SystemColors.Control;
			this.panelEx1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
			this.panelEx1.Controls.Add(this.bar1);
			this.panelEx1.Controls.Add(this.listBoxProperties);
			this.panelEx1.Controls.Add(this.label3);
			this.panelEx1.Controls.Add(this.buttonCancel);
			this.panelEx1.Controls.Add(this.buttonOK);
			this.panelEx1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelEx1.Location = new System.Drawing.Point(0, 0);
			this.panelEx1.Name = "panelEx1";
			this.panelEx1.Padding = new System.Windows.Forms.Padding(3);
			this.panelEx1.Size = new System.Drawing.Size(311, 282);
			this.panelEx1.Style.Alignment = System.Drawing.StringAlignment.Center;
			this.panelEx1.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
			this.panelEx1.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
			this.panelEx1.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
			this.panelEx1.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
			this.panelEx1.Style.GradientAngle = 90;
			this.panelEx1.TabIndex = 2;
			// 
			// bar1
			// 
			this.bar1.Dock = System.Windows.Forms.DockStyle.Top;
			this.bar1.DockSide = DevComponents.DotNetBar.eDockSide.Document;
			this.bar1.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.buttonItemPropRemove});
			this.bar1.Location = new System.Drawing.Point(3, 216);
			this.bar1.Name = "bar1";
			this.bar1.Size = new System.Drawing.Size(305, 33);
			this.bar1.Stretch = true;
			this.bar1.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
			this.bar1.TabIndex = 17;
			this.bar1.TabStop = false;
			this.bar1.Text = "bar1";
			// 
			// buttonItemPropRemove
			// 
			this.buttonItemPropRemove.Image = global::DXStudio.Properties.Resources.close2_24;
			this.buttonItemPropRemove.Name = "buttonItemPropRemove";
			this.buttonItemPropRemove.Text = "buttonItem3";
			this.buttonItemPropRemove.Click += new System.EventHandler(this.buttonItemPropRemove_Click);
			// 
			// listBoxProperties
			// 
			this.listBoxProperties.Dock = System.Windows.Forms.DockStyle.Top;
			this.listBoxProperties.FormattingEnabled = true;
			this.listBoxProperties.IntegralHeight = false;
			this.listBoxProperties.Items.AddRange(new object[] {
            "pos",
            "rot",
            "scale"});
			this.listBoxProperties.Location = new System.Drawing.Point(3, 16);
			this.listBoxProperties.Name = "listBoxProperties";
			this.listBoxProperties.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
			this.listBoxProperties.Size = new System.Drawing.Size(305, 200);
			this.listBoxProperties.TabIndex = 1;
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Dock = System.Windows.Forms.DockStyle.Top;
			this.label3.Location = new System.Drawing.Point(3, 3);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(57, 13);
			this.label3.TabIndex = 9;
			this.label3.Text = "Properties:";
			// 
			// buttonCancel
			// 
			this.buttonCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonCancel.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueOrb;
			this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonCancel.Location = new System.Drawing.Point(231, 253);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(75, 23);
			this.buttonCancel.TabIndex = 20;
			this.buttonCancel.Text = "Cancel";
			// 
			// buttonOK
			// 
			this.buttonOK.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonOK.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueOrb;
			this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.buttonOK.Location = new System.Drawing.Point(150, 253);
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.Size = new System.Drawing.Size(75, 23);
			this.buttonOK.TabIndex = 19;
			this.buttonOK.Text = "OK";
			// 
			// buttonItemFrameAdd
			// 
			this.buttonItemFrameAdd.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
			this.buttonItemFrameAdd.Image = global::DXStudio.Properties.Resources.add_24;
			this.buttonItemFrameAdd.Name = "buttonItemFrameAdd";
			this.buttonItemFrameAdd.Text = "Add Frame...";
			// 
			// buttonItemFrameRemove
			// 
			this.buttonItemFrameRemove.Image = global::DXStudio.Properties.Resources.close2_24;
			this.buttonItemFrameRemove.Name = "buttonItemFrameRemove";
			// 
			// PropEditForm
			// 
			this.AcceptButton = this.buttonOK;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new System.Drawing.Size(311, 282);
			this.ControlBox = false;
			this.Controls.Add(this.panelEx1);
			this.Name = "PropEditForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Default Properties";
			this.Load += new System.EventHandler(this.PropEditForm_Load);
			this.panelEx1.ResumeLayout(false);
			this.panelEx1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.bar1)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
