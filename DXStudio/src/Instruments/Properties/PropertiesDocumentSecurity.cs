/*
 * Edits a document's security settings, which are kept as "password", "allowplayer" and "nocache"
 * values on a "security" child of director.pck.Root. RefreshData copies that node into the
 * controls between RefreshDataBegin and RefreshDataEnd. CommitData writes the controls back,
 * creating the node if it is absent, and reports the edit through director.ChangedDoc. Every
 * control's change handler calls Changed(true) and then UpdateMenus, so the password box is
 * enabled only while encryption is checked.
 */
using System;
using System.Windows.Forms;
using System.Xml;
using DXStudio.Gadgets;

namespace DXStudio.Instruments.Properties
{
    public partial class PropertiesDocumentSecurity : UserControlProperties
    {
        private System.Windows.Forms.CheckBox checkBoxAllowPlayerDecrypt;
        private System.Windows.Forms.TextBox textBoxPassword;
        private System.Windows.Forms.CheckBox checkBoxEncrypt;

        private System.Windows.Forms.CheckBox checkBoxNoCache;
		
        private System.ComponentModel.IContainer components;
		private GroupPanel groupBoxEncryption;
		private GroupPanel groupBoxCache;

        public PropertiesDocumentSecurity()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The four change handlers share one pattern: mark the panel as changed, then resync which
        /// controls are enabled.
        /// </summary>
        private void checkBoxEncrypt_CheckedChanged(object sender, EventArgs e)
        {
            Changed(true);
            UpdateMenus();
        }

        private void textBoxPassword_TextChanged(object sender, EventArgs e)
        {
            Changed(true);
            UpdateMenus();
        }

        private void checkBoxAllowPlayerDecrypt_CheckedChanged(object sender, EventArgs e)
        {
            Changed(true);
            UpdateMenus();
        }

        private void checkBoxNoCache_CheckedChanged(object sender, EventArgs e)
        {
            Changed(true);
            UpdateMenus();
        }

        override public void RefreshData()
        {
            RefreshDataBegin();
            XmlNode element = XmlRW.FastGetNode(director.pck.Root, "child::security");

            if (element != null)
            {
                string password = string.Empty;
                bool allowPlayer = false;
                bool noCache = false;

                XmlRW.GetStringProperty(element, "password", ref password);
                textBoxPassword.Text = password;
                // No separate encryption flag is stored; an empty stored password reads back as
                // "not encrypted".
                checkBoxEncrypt.Checked = password.Length > 0;

                XmlRW.GetBooleanProperty(element, "allowplayer", ref allowPlayer);
                checkBoxAllowPlayerDecrypt.Checked = allowPlayer;
                
                XmlRW.GetBooleanProperty(element, "nocache", ref noCache);
                checkBoxNoCache.Checked = noCache;
            }
            else
            {
                // Without a security node, every control falls back to its off or empty default.
                textBoxPassword.Text = string.Empty;
                checkBoxEncrypt.Checked = false;
                checkBoxNoCache.Checked = false;
                checkBoxAllowPlayerDecrypt.Checked = false;
            }

            // Runs after the checkboxes are set, so the password box's enabled state matches the
            // loaded encryption flag.
            UpdateMenus();
            RefreshDataEnd();
        }

        override public void CommitData()
        {
            if (!ShouldCommit())
                return;
                
            XmlNode element = XmlRW.FastGetNode(director.pck.Root, "child::security");

            // The security node is created on the first commit for a document that lacks one.
            if (element == null)
            {
                element = director.pck.Root.OwnerDocument.CreateNode(XmlNodeType.Element, "security", "");
                director.pck.Root.AppendChild(element);
            }

            // An unchecked box stores "", which RefreshData reads back as unencrypted. A checked
            // box with empty text stores the literal "password", so the setting still reads as
            // encrypted on reload.
            string password = checkBoxEncrypt.Checked ? textBoxPassword.Text : "";
            if (checkBoxEncrypt.Checked && (textBoxPassword.Text.Length == 0))
                password = "password";

            bool allowPlayer = checkBoxAllowPlayerDecrypt.Checked;
            bool noCache = checkBoxNoCache.Checked;

            XmlRW.SetStringProperty(element, "password", password);
            XmlRW.SetBooleanProperty(element, "allowplayer", allowPlayer);
            XmlRW.SetBooleanProperty(element, "nocache", noCache);
            
            director.ChangedDoc("Set Security Document Properties");
        }

        private void UpdateMenus()
        {
            // The password box is enabled only while encryption is checked; its text is kept even
            // when it is disabled.
            textBoxPassword.Enabled = checkBoxEncrypt.Checked;
        }

        private void groupBoxCache_Enter(object sender, EventArgs e)
        {

        }
    }
}
