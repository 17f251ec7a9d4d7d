/*
 * Edits how the first selected scene object is attached to another object, reading and writing
 * attachment properties on that object's keyframe node in the editor's XML document. Link stores
 * the editor form and loads the current values through RefreshData, which fills the fields and
 * then the controls. Each control change runs CommitData, which copies the controls back into the
 * fields, writes them to the keyframe and reports the change to the editor. The systemchanging
 * flag stops those handlers from writing back while RefreshData is still filling the controls.
 */
using System;
using System.Windows.Forms;
using ICSharpCode.SharpZipLib.Zip;
using System.Resources;
using System.Web.Services.Protocols;
using System.Xml.Schema;
using System.Xml;
using System.Security.Cryptography;
using DXStudio.Own3D;
using System.Management;

namespace DXStudio.Instruments
{
    public partial class AttachmentControl : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Whether the object follows the target's position; stored as the keyframe's attachPos
        /// property, as are attachrot and attachscale under their own names.
        /// </summary>
        public bool attachpos;
        public bool attachrot;
        public bool attachscale;
        /// <summary>
        /// Kept true only while RefreshData assigns control values, so the change handlers it sets
        /// off return before writing half-loaded values back to the document.
        /// </summary>
        private bool systemchanging = false;
        /// <summary>
        /// Set by Link; both RefreshData and CommitData read the selection and document through it,
        /// so Link must be called before any control is changed.
        /// </summary>
        private SceneEdit3DForm se;
        /// <summary>
        /// An empty id means no attachment target; RefreshData then hides panelAttachOptions.
        /// </summary>
        public string attachobjectid = string.Empty;
        public string attachsubgroupid = string.Empty;
        public Vector3 offsetpos = new Vector3(0.0f, 0.0f, 0.0f);
        public Quaternion offsetrot = Quaternion.Identity;
        /// <summary>
        /// objectpos, attachobjectpos, objectrot and attachobjectrot are snapshots read by
        /// RefreshData and used only by the two "Get From Current" buttons.
        /// </summary>
        public Vector3 objectpos = new Vector3(0.0f, 0.0f, 0.0f);
        public Vector3 attachobjectpos = new Vector3(0.0f, 0.0f, 0.0f);
        public Quaternion objectrot = Quaternion.Identity;
        public Quaternion attachobjectrot = Quaternion.Identity;
        public AttachmentControl()
        {
            InitializeComponent();
        }
        public void Link(SceneEdit3DForm se)
        {
            this.se = se;
            RefreshData();
        }
        /// <summary>
        /// Does nothing until Link has set the editor, since the object picker needs a scene; on OK
        /// the picked id is shown and committed straight away.
        /// </summary>
        private void buttonObject_Click(object sender, System.EventArgs e)
        {
            if (se != null)
            {
                SceneObjectsForm form = new SceneObjectsForm();
                form.Scene = se;
                form.SelectedObjectID = attachobjectid;
                if (form.ShowDialog(this) == DialogResult.OK)
                {
                    attachobjectid = form.SelectedObjectID;
                    labelObject.Text = attachobjectid;
                    CommitData();
                }
            }
        }
        private void checkBoxAttachPos_CheckedChanged(object sender, EventArgs e)
        {
            CommitData();
        }
        private void checkBoxAttachRot_CheckedChanged(object sender, EventArgs e)
        {
            CommitData();
        }
        private void checkBoxAttachScale_CheckedChanged(object sender, EventArgs e)
        {
            CommitData();
        }
        private void xyzOffsetPos_ValueChanged(object sender, EventArgs e)
        {
            CommitData();
        }
        private void xyzOffsetRot_ValueChanged(object sender, EventArgs e)
        {
            CommitData();
        }
        /// <summary>
        /// Fields are refreshed from the controls even when nothing is selected, but the document
        /// is only written when there is a selection and a keyframe node comes back. Unlike
        /// RefreshData, this passes true to EditKeyframeNode.
        /// </summary>
        private void CommitData()
        {
            if (systemchanging == true)
            {
                return;
            }
            attachsubgroupid = textBoxSubgroup.Text;
            attachpos = checkBoxAttachPos.Checked;
            attachrot = checkBoxAttachRot.Checked;
            attachscale = checkBoxAttachScale.Checked;
            offsetpos = xyzOffsetPos.Value;
            // Degrees to radians, with Y as yaw, X as pitch and Z as roll, matching the axis order
            // RefreshData uses for display; for example Y = 90 gives a yaw of π/2.
            offsetrot = Quaternion.RotationYawPitchRoll((float)(xyzOffsetRot.Value.Y / 180.0f * Math.PI), (float)(xyzOffsetRot.Value.X / 180.0f * Math.PI), (float)(xyzOffsetRot.Value.Z / 180.0f * Math.PI));

            if (se.Som.Selection.Count == 0)
            {
                return;
            }
            string id = se.SceneWorld.SelectionInfo(0).id;
            XmlNode objNode = XmlRW.FastGetNode(se.MemPack.Root, "descendant::object[attribute::id=\"" + id + "\"]");
            XmlNode keyframe = se.SceneWorld.EditKeyframeNode(objNode, true);
            if (keyframe == null)
            {
                return;
            }
            XmlRW.SetStringProperty(keyframe, "attachObjectId", attachobjectid);
            XmlRW.SetStringProperty(keyframe, "attachSubgroupId", attachsubgroupid);
            XmlRW.SetBooleanProperty(keyframe, "attachPos", attachpos);
            XmlRW.SetBooleanProperty(keyframe, "attachRot", attachrot);
            XmlRW.SetBooleanProperty(keyframe, "attachScale", attachscale);
            XmlRW.SetVectorProperty(keyframe, "attachOffsetPos", offsetpos);
            XmlRW.SetQuaternionProperty(keyframe, "attachOffsetRot", offsetrot);

            se.ChangedDoc("Edit Attachment");
        }
        /// <summary>
        /// Loads from the first selected object only; with an empty selection or no keyframe node,
        /// the fields and controls keep their previous values.
        /// </summary>
        private void RefreshData()
        {
            if (se.Som.Selection.Count == 0)
            {
                return;
            }
            string id = se.SceneWorld.SelectionInfo(0).id;
            XmlNode objNode = XmlRW.FastGetNode(se.MemPack.Root, "descendant::object[attribute::id=\"" + id + "\"]");
            XmlNode keyframe = se.SceneWorld.EditKeyframeNode(objNode, false);
            if (keyframe == null)
            {
                return;
            }

            // Defaults are set before the ref reads, so the values start from a known state rather
            // than from the previously selected object.
            attachobjectid = string.Empty;
            attachsubgroupid = string.Empty;
            attachpos = false;
            attachrot = false;
            attachscale = false;
            offsetpos = new Vector3(0.0f, 0.0f, 0.0f);
            offsetrot = new Quaternion(0.0f, 0.0f, 0.0f, 1.0f);
            objectpos = new Vector3(0.0f, 0.0f, 0.0f);
            attachobjectpos = new Vector3(0.0f, 0.0f, 0.0f);
            objectrot = new Quaternion(0.0f, 0.0f, 0.0f, 1.0f);
            attachobjectrot = new Quaternion(0.0f, 0.0f, 0.0f, 1.0f);
            
            XmlRW.GetStringProperty(keyframe, "attachObjectId", ref attachobjectid);
            XmlRW.GetStringProperty(keyframe, "attachSubgroupId", ref attachsubgroupid);
            XmlRW.GetBooleanProperty(keyframe, "attachPos", ref attachpos);
            XmlRW.GetBooleanProperty(keyframe, "attachRot", ref attachrot);
            XmlRW.GetBooleanProperty(keyframe, "attachScale", ref attachscale);
            XmlRW.GetVectorProperty(keyframe, "attachOffsetPos", ref offsetpos);
            XmlRW.GetQuaternionProperty(keyframe, "attachOffsetRot", ref offsetrot);
            XmlRW.GetVectorProperty(keyframe, "pos", ref objectpos);
            XmlRW.GetQuaternionProperty(keyframe, "rot", ref objectrot);
            // The target's own position and rotation are read from its keyframe so the offset
            // buttons can compute relative values.
            if (attachobjectid.Length > 0)
            {
                XmlNode a = XmlRW.FastGetNode(se.MemPack.Root, "descendant::object[attribute::id=\"" + attachobjectid + "\"]");
                XmlNode f = se.SceneWorld.EditKeyframeNode(a, false);
                if (f != null)
                {
                    XmlRW.GetVectorProperty(f, "pos", ref attachobjectpos);
                    XmlRW.GetQuaternionProperty(f, "rot", ref attachobjectrot);
                }
            }

            systemchanging = true;
            labelObject.Text = attachobjectid;
            if (attachobjectid.Length > 0)
            {
                panelAttachOptions.Visible = true;
            }
            else
            {
                panelAttachOptions.Visible = false;
            }
            textBoxSubgroup.Text = attachsubgroupid;
            checkBoxAttachPos.Checked = attachpos;
            checkBoxAttachRot.Checked = attachrot;
            checkBoxAttachScale.Checked = attachscale;
            xyzOffsetPos.Value = offsetpos;

            Single H, P, B;
            MathUtils.QuaternionToHBA(offsetrot, out H, out P, out B);
            // Radians to whole degrees, with pitch shown as X, heading as Y and bank as Z; for
            // example P = π/4 shows X = 45.
            xyzOffsetRot.Value = new Vector3((float)Math.Round((P / (float)Math.PI) * 180.0f), (float)Math.Round((H / (float)Math.PI) * 180.0f), (float)Math.Round((B / (float)Math.PI) * 180.0f));

            systemchanging = false;
        }
        /// <summary>
        /// Wired to the text box's TextChanged event, so the subgroup is committed on every edit,
        /// not only on validation.
        /// </summary>
        private void textBoxSubgroup_Validated(object sender, EventArgs e)
        {
            CommitData();
        }
        private void buttonOffsetPosGet_Click(object sender, EventArgs e)
        {
            // Offset is the object's position minus the target's, from the last RefreshData
            // snapshot; an object at (5,2,0) with a target at (3,0,0) gives (2,2,0).
            xyzOffsetPos.Value = objectpos - attachobjectpos;
            CommitData();
        }
        private void buttonOffsetRotGet_Click(object sender, EventArgs e)
        {
            // The relative rotation is the object's rotation multiplied by the inverse of the
            // target's, then shown rounded to whole degrees, the same as in RefreshData.
            Quaternion newquat = Quaternion.Multiply(objectrot, Quaternion.Invert(attachobjectrot));

            Single H, P, B;
            MathUtils.QuaternionToHBA(newquat, out H, out P, out B);
            xyzOffsetRot.Value = new Vector3((float)Math.Round((P / (float)Math.PI) * 180.0f), (float)Math.Round((H / (float)Math.PI) * 180.0f), (float)Math.Round((B / (float)Math.PI) * 180.0f));
            CommitData();
        }
    }
}
