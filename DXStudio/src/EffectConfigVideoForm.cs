/*
 * A dialog that edits one integer, "channel", kept in an XML settings string. The constructor
 * parses the string it receives into a node. Load copies the value into the spinner, which is
 * limited to 0–255. OK writes the value back and replaces the public config with the node's outer
 * XML. On Cancel, config keeps the string the constructor received.
 */
using System;
using System.Windows.Forms;
using System.Xml;

namespace DXStudio
{
    public partial class EffectConfigVideoForm : Form
    {
        WorldBase w;
        XmlNode confignode;

        public String config = string.Empty;

        public EffectConfigVideoForm(WorldBase w, String thisconfig)
        {
            InitializeComponent();
            this.w = w;
            this.config = thisconfig;
            XmlDocument tempd = new XmlDocument();
            try
            {
                tempd.LoadXml(thisconfig);
                this.confignode = tempd.FirstChild;
            }
            catch
            {
            }
            // Reached when LoadXml threw, or when it produced no first child; an empty settings
            // element from the world's pack document gives the dialog a node to write to.
            if (confignode == null)
            {
                this.confignode = w.pck.Root.OwnerDocument.CreateNode(XmlNodeType.Element, "settings", "");
            }
        }
        
        private void EffectConfigVideoForm_Load(object sender, EventArgs e)
        {
            int channel = XmlRW.GetAInt(this.confignode, "channel");
            this.valueSpinnerControlChannel.Value = channel;
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            XmlRW.SetAInt(this.confignode, "channel", (int)this.valueSpinnerControlChannel.Value);
            this.config = this.confignode.OuterXml;
        }
    }
}
