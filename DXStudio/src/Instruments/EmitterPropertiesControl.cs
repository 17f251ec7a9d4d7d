/*
 * Shows and edits the emitter settings of the selected world objects. Link stores the world,
 * passes it to the particle picker and loads the controls from the first selected object. Each
 * control's change handler calls CommitData, which writes all five control values into the
 * keyframe node of every selected object and then reports one document change. The systemchanging
 * flag stops that loading pass from being written straight back.
 */
using DXStudio.Gadgets;
using System;
using System.CodeDom.Compiler;
using System.Windows.Forms;
using System.Xml;

namespace DXStudio.Instruments
{
    public partial class EmitterPropertiesControl : UserControl
    {
        public WorldBase w;
        /// <summary>
        /// True only while RefreshData fills the controls, so any change events raised by that
        /// filling reach CommitData and are ignored.
        /// </summary>
        private bool systemchanging = false;

        public EmitterPropertiesControl()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// The world is assigned first because RefreshData reads it.
        /// </summary>
        public void Link(WorldBase w)
        {
            this.w = w;
            this.particlePickerControl1.Link(w);
            this.RefreshData();
        }

        private void RefreshData()
        {
            // With several objects selected, only the first one's settings are displayed.
            if (this.w.SelectionManager.Selection.Count != 0 && this.w.SelectionInfo(0) != null)
            {
                this.systemchanging = true;
                string id = this.w.SelectionInfo(0).id;
                XmlNode node = this.w.pck.Root.SelectSingleNode("descendant::object[attribute::id=\"" + id + "\"]");
                XmlNode node2 = this.w.EditKeyframeNode(node, false);
                // These starting values are passed by reference, and the controls show whatever
                // GetEmitterProperty leaves in them.
                bool active = true;
                string particle = "";
                float freq = 1f;
                float speed = 1f;
                float spread = 0f;
                XmlRW.GetEmitterProperty(node2, "emitter", ref active, ref particle, ref freq, ref speed,ref spread);
                this.checkBoxActive.Checked = active;
                this.particlePickerControl1.SelParticle = particle;
                this.valueSpinnerControlFrequency.Value = freq;
                this.valueSpinnerControlSpeed.Value = speed;
                this.valueSpinnerControlSpread.Value = spread;
                this.systemchanging = false;
            }
        }

        private void CommitData()
        {
            if (!this.systemchanging && (((this.w != null) && (this.w.SelectionManager != null))))
            {
                // Every selected object receives the same values, so one edit applies to the whole
                // selection, and entries whose info is null are skipped. With an empty selection
                // the loop exits at once and ChangedDoc is still called.
                int num = 0;
                while (true)
                {
                    if (num >= this.w.SelectionManager.Selection.Count)
                    {
                        // Called once after all objects are written, so an edit to many objects is
                        // recorded as a single change.
                        this.w.ChangedDoc("Edit Emitter Settings");
                        break;
                    }
                    ObjectInfo info = this.w.SelectionInfo(num);
                    if (info != null)
                    {
                        string id = info.id;
                        XmlNode node = this.w.pck.Root.SelectSingleNode("descendant::object[attribute::id=\"" + id + "\"]");
                        XmlNode node2 = this.w.EditKeyframeNode(node, false);
                        XmlRW.SetEmitterProperty(node2, "emitter", this.checkBoxActive.Checked, this.particlePickerControl1.SelParticle, this.valueSpinnerControlFrequency.Value, this.valueSpinnerControlSpeed.Value, this.valueSpinnerControlSpread.Value);
                    }
                    num++;
                }
            }
        }

        private void checkBoxActive_CheckedChanged(object sender, EventArgs e)
        {
            this.CommitData();
        }

        private void particlePickerControl1_SelParticleChanged(object sender, EventArgs e)
        {
            this.CommitData();
        }

        private void valueSpinnerControlFrequency_ValueChanged(object sender, EventArgs e)
        {
            this.CommitData();
        }

        private void valueSpinnerControlSpeed_ValueChanged(object sender, EventArgs e)
        {
            this.CommitData();
        }

        private void valueSpinnerControlSpread_ValueChanged(object sender, EventArgs e)
        {
            this.CommitData();
        }
    }
}
