/*
 * Edits the camera settings of the objects selected in a scene editor, keeping them as properties
 * in the editor's XML document. Link stores the editor and calls CameraRefresh, which reads the
 * first selected object's properties and loads them into the child controls. Every control change
 * handler calls CameraCommit(true), which writes all control values to each selected object and
 * then reports the edit to the editor. Both directions share the systemchanging flag: refresh sets
 * it so the change events it raises do not write back, and commit sets it while writing. The
 * public properties wrap the child controls so refresh and commit go through one mapping.
 */
using System;
using System.Windows.Forms;
using DXStudio.Own3D;
using DXStudio.Instruments;
using DevComponents.DotNetBar;
using System.Xml;

namespace DXStudio.Instruments.ObjectProperties3D
{
    public partial class CameraControl : UserControl
    {
        /// <summary>
        /// Builds the child controls and wires their change handlers to the commit path.
        /// </summary>
        public CameraControl()
        {
            // Initial values assigned here can raise change events; CameraCommit returns for them
            // because se is still null.
            this.InitializeComponent();
            
        }

        /// <summary>
        /// Scene editor that supplies the selection, the XML document root (MemPack.Root) and the
        /// scene world used to find and edit property nodes; null until Link is called.
        /// </summary>
        SceneEdit3DForm se;

        /// <summary>
        /// True while CameraRefresh loads controls or CameraCommit writes XML; CameraCommit returns
        /// at once when it is set, so programmatic control updates do not trigger writes.
        /// </summary>
        bool systemchanging;

        /// <summary>
        /// Attaches the control to an editor and loads the current selection; until this runs every
        /// commit returns early because se is null.
        /// </summary>
        public void Link(SceneEdit3DForm se)
        {
            this.se = se;
            // Runs after se is set because CameraRefresh reads se without a null check.
            this.CameraRefresh();
        }

        /// <summary>
        /// Backed directly by the target check box, so setting it outside a refresh raises that
        /// box's handler and commits.
        /// </summary>
        public bool TargetMode
        {
            get
            {
                return this.uxTargetCheckBox.Checked;
            }
            set
            {
                this.uxTargetCheckBox.Checked = value;
            }
        }

        /// <summary>
        /// Returns the selected combo item text: "point", "box", "object" or "objectBounds", or
        /// string.Empty when nothing is selected. An empty value that gets committed is later
        /// resolved by CameraRefresh's fallback to "point" or "object".
        /// </summary>
        public string TargetType
        {
            get
            {
                if (this.comboBoxTargetType.SelectedItem != null)
                {
                    return this.comboBoxTargetType.SelectedItem.ToString();
                }
                else
                {
                    return string.Empty;
                }
            }
            // Selects the item whose text equals value; a value that matches no item, such as
            // string.Empty, leaves the current selection unchanged.
            set
            {
                for (int a = 0; a < this.comboBoxTargetType.Items.Count; a++)
                {
                    if (this.comboBoxTargetType.Items[a].ToString() == value)
                    {
                        this.comboBoxTargetType.SelectedIndex = a;
                    }
                }
            }
        }

        /// <summary>
        /// Builds a new Vector3 from the three fields of the XYZ control on every get, and the
        /// setter assigns X, Y and Z one at a time; the box and offset properties below work the
        /// same way.
        /// </summary>
        public Vector3 TargetPositionVector
        {
            get
            {
                return new Vector3(this.uxTargetPositionXYZControl.X,this.uxTargetPositionXYZControl.Y,this.uxTargetPositionXYZControl.Z);
            }
            set
            {
                this.uxTargetPositionXYZControl.X = value.X;
                this.uxTargetPositionXYZControl.Y = value.Y;
                this.uxTargetPositionXYZControl.Z = value.Z;
            }
        }

        public Vector3 TargetBoxMin
        {
            get
            {
                return new Vector3(this.xyzControlBoxMin.X, this.xyzControlBoxMin.Y, this.xyzControlBoxMin.Z);
            }
            set
            {
                this.xyzControlBoxMin.X = value.X;
                this.xyzControlBoxMin.Y = value.Y;
                this.xyzControlBoxMin.Z = value.Z;
            }
        }

        public Vector3 TargetBoxMax
        {
            get
            {
                return new Vector3(this.xyzControlBoxMax.X, this.xyzControlBoxMax.Y, this.xyzControlBoxMax.Z);
            }
            set
            {
                this.xyzControlBoxMax.X = value.X;
                this.xyzControlBoxMax.Y = value.Y;
                this.xyzControlBoxMax.Z = value.Z;
            }
        }

        /// <summary>
        /// The object id is held only in the label's Text, which starts as "[Nothing]", so that
        /// text is what gets committed until an id is chosen or refreshed.
        /// </summary>
        public string TargetObjectID
        {
            get
            {
                return this.uxObjectIDLabel.Text;
            }
            set
            {
                this.uxObjectIDLabel.Text = value;
            }
        }

        public Vector3 TargetOffset
        {
            get
            {
                return new Vector3(this.uxOffsetXYZ.X, this.uxOffsetXYZ.Y, this.uxOffsetXYZ.Z);
            }
            set
            {
                this.uxOffsetXYZ.X = value.X;
                this.uxOffsetXYZ.Y = value.Y;
                this.uxOffsetXYZ.Z = value.Z;
            }
        }

        /// <summary>
        /// Unlike the follow properties, this and the FOV and DOF properties pass the value to the
        /// spinner without clamping it here.
        /// </summary>
        public float TargetTransitionPeriod
        {
            get
            {
                return this.valueSpinnerControlTransitionPeriod.Value;
            }
            set
            {
                this.valueSpinnerControlTransitionPeriod.Value = value;
            }
        }

        public bool TargetAdjustFOV
        {
            get
            {
                return this.checkBoxAdjustFOV.Checked;
            }
            set
            {
                this.checkBoxAdjustFOV.Checked = value;
            }
        }

        public bool TargetAdjustDOF
        {
            get
            {
                return this.checkBoxAdjustDOF.Checked;
            }
            set
            {
                this.checkBoxAdjustDOF.Checked = value;
            }
        }

        public bool FollowMode
        {
            get
            {
                return this.uxFollowCheckBox.Checked;
            }
            set
            {
                this.uxFollowCheckBox.Checked = value;
            }
        }

        /// <summary>
        /// Clamps into the spinner's [Min, Max] before assigning; with Min 0 and Max 100000, a
        /// stored -5 loads as 0.
        /// </summary>
        public float FollowDistance
        {
            get
            {
                return this.uxFollowDistanceSpinnerControl.Value;
            }
            set
            {
                this.uxFollowDistanceSpinnerControl.Value = Math.Min(this.uxFollowDistanceSpinnerControl.Max, Math.Max(this.uxFollowDistanceSpinnerControl.Min, value));
            }
        }

        /// <summary>
        /// Clamps to the heading spinner's range of -360 to 360, so a stored 400 loads as 360.
        /// </summary>
        public float FollowHeading
        {
            get
            {
                return this.uxHeadingSpinnerControl.Value;
            }
            set
            {
                this.uxHeadingSpinnerControl.Value = Math.Min(this.uxHeadingSpinnerControl.Max, Math.Max(this.uxHeadingSpinnerControl.Min, value));
            }
        }

        public bool AddObjectHeading
        {
            get
            {
                return this.uxAddObjectHeadingCheckBox.Checked;
            }
            set
            {
                this.uxAddObjectHeadingCheckBox.Checked = value;
            }
        }

        /// <summary>
        /// Clamps to -90..90 degrees; a stored -120 loads as -90.
        /// </summary>
        public float FollowElevation
        {
            get
            {
                return this.uxElevationSpinnerControl.Value;
            }
            set
            {
                this.uxElevationSpinnerControl.Value = Math.Min(this.uxElevationSpinnerControl.Max, Math.Max(this.uxElevationSpinnerControl.Min, value));
            }
        }

        /// <summary>
        /// Clamps to the catch-up spinner's 0..100 range.
        /// </summary>
        public float CatchupPeriod
        {
            get
            {
                return this.uxCatchupPeriodSpinnerControl.Value;
            }
            set
            {
                this.uxCatchupPeriodSpinnerControl.Value = Math.Min(this.uxCatchupPeriodSpinnerControl.Max, Math.Max(this.uxCatchupPeriodSpinnerControl.Min, value));
            }
        }

        /// <summary>
        /// Vertical field of view in degrees, shown by a spinner whose range is 0.001 to 180.
        /// </summary>
        public float FOV
        {
            get
            {
                return this.valueSpinnerCameraFOV.Value;
            }
            set
            {
                this.valueSpinnerCameraFOV.Value = value;
            }
        }

        public bool DOFEnable
        {
            get
            {
                return this.checkBoxDOF.Checked;
            }
            set
            {
                this.checkBoxDOF.Checked = value;
            }
        } 

        public float DOFRange
        {
            get
            {
                return this.valueSpinnerControlDOFRange.Value;
            }
            set
            {
                this.valueSpinnerControlDOFRange.Value = value;
            }
        } 

        public float DOFDistance
        {
            get
            {
                return this.valueSpinnerControlDOFDistance.Value;
            }
            set
            {
                this.valueSpinnerControlDOFDistance.Value = value;
            }
        } 

        public float DOFBlur
        {
            get
            {
                return this.valueSpinnerControlDOFBlur.Value;
            }
            set
            {
                this.valueSpinnerControlDOFBlur.Value = value;
            }
        }        

        /// <summary>
        /// Every handler that is wired to a control responds to a user change the same way: a full
        /// commit of all settings, recorded as a document change.
        /// </summary>
        private void uxTargetCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            this.CameraCommit(true);
        }

        private void uxFollowCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            this.CameraCommit(true);
        }

        private void uxTargetPositionRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            this.CameraCommit(true);
        }

        private void uxTargetPositionXYZControl_ValueChanged(object sender, EventArgs e)
        {
            this.CameraCommit(true);
        }

        private void uxTargetObjectRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            this.CameraCommit(true);
        }

        /// <summary>
        /// Does nothing until Link has supplied an editor, since the object picker needs the scene.
        /// </summary>
        private void uxSelectObjectButtonX_Click(object sender, EventArgs e)
        {
            if (this.se != null)
            {
                SceneObjectsForm uxSceneObjectsForm = new SceneObjectsForm();
                uxSceneObjectsForm.Scene = this.se;
                uxSceneObjectsForm.SelectedObjectID = this.TargetObjectID;
                // The stored id changes only when the dialog returns OK; cancelling keeps the
                // previous target.
                if (uxSceneObjectsForm.ShowDialog(this) == DialogResult.OK)
                {
                    // Assigning a new id also raises the label's TextChanged handler, which
                    // commits, so the same values can be written twice here.
                    this.TargetObjectID = uxSceneObjectsForm.SelectedObjectID;
                    this.CameraCommit(true);
                }
            }
        }

        private void uxOffsetXYZ_ValueChanged(object sender, EventArgs e)
        {
            this.CameraCommit(true);
        }

        private void uxAddObjectHeadingCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            this.CameraCommit(true);
        }

        private void uxFollowDistanceSpinnerControl_ValueChanged(object sender, EventArgs e)
        {
            this.CameraCommit(true);
        }

        private void uxHeadingSpinnerControl_ValueChanged(object sender, EventArgs e)
        {
            this.CameraCommit(true);
        }

        private void uxElevationSpinnerControl_ValueChanged(object sender, EventArgs e)
        {
            this.CameraCommit(true);
        }

        private void uxCatchupPeriodSpinnerControl_ValueChanged(object sender, EventArgs e)
        {
            this.CameraCommit(true);
        }

        /// <summary>
        /// Commits whenever the label text changes, which is how TargetObjectID assignments outside
        /// a refresh reach the XML.
        /// </summary>
        private void uxObjectIDLabel_TextChanged(object sender, EventArgs e)
        {
            this.CameraCommit(true);
        }

        private void checkBoxAdjustFOV_CheckedChanged(object sender, EventArgs e)
        {
            this.CameraCommit(true);
        }

        private void checkBoxAdjustDOF_CheckedChanged(object sender, EventArgs e)
        {
            this.CameraCommit(true);
        }

        private void valueSpinnerControlTransitionPeriod_ValueChanged(object sender, EventArgs e)
        {
            this.CameraCommit(true);
        }

        private void xyzControlBoxMin_ValueChanged(object sender, EventArgs e)
        {
            this.CameraCommit(true);
        }

        private void xyzControlBoxMax_ValueChanged(object sender, EventArgs e)
        {
            this.CameraCommit(true);
        }

        /// <summary>
        /// Shows the input panel for the chosen target kind: index 0 shows the point panel, 1 the
        /// box panel, and 2 or 3 the object panel; with no selection (-1) all three are hidden.
        /// </summary>
        private void comboBoxTargetType_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.panelPoint.Visible = (this.comboBoxTargetType.SelectedIndex == 0);
            this.panelBox.Visible = (this.comboBoxTargetType.SelectedIndex == 1);
            this.panelObject.Visible = (this.comboBoxTargetType.SelectedIndex == 2 || this.comboBoxTargetType.SelectedIndex == 3);
            // Visibility is set before this call, so during a refresh the panels still switch even
            // though the commit returns early.
            this.CameraCommit(true);
        }

        private void valueSpinnerCameraFOV_ValueChanged(object sender, EventArgs e)
        {
            this.CameraCommit(true);
        }

        /// <summary>
        /// Setting the spinner raises its ValueChanged handler, which commits; the explicit commit
        /// then writes the same values again.
        /// </summary>
        private void uxDefaultFOVButtonX_Click(object sender, EventArgs e)
        {
            this.valueSpinnerCameraFOV.Value = 45.0f;
            this.CameraCommit(true);
        }

        private void checkBoxDOF_CheckedChanged(object sender, EventArgs e)
        {
            this.CameraCommit(true);
        }

        private void valueSpinnerControlDOFDistance_ValueChanged(object sender, EventArgs e)
        {
            this.CameraCommit(true);
        }

        private void valueSpinnerControlDOFRange_ValueChanged(object sender, EventArgs e)
        {
            this.CameraCommit(true);
        }

        private void valueSpinnerControlDOFBlur_ValueChanged(object sender, EventArgs e)
        {
            this.CameraCommit(true);
        }

        /// <summary>
        /// Loads the controls from the first selected object's property node; it leaves the
        /// controls unchanged when nothing is selected or no node is found.
        /// </summary>
        private void CameraRefresh()
        {
            // Only the first selection entry is read, even when several objects are selected;
            // commits still write to all of them.
            if (this.se.Som.Selection.Count == 0)
            {
                return;
            }
            string id = this.se.SceneWorld.SelectionInfo(0).id;
            // Locates the object's XML element by id with an XPath query on the document root.
            XmlNode targetObject = this.se.MemPack.Root.SelectSingleNode("descendant::object[attribute::id=\"" + id + "\"]");
            // Passes false as the second argument, while CameraCommit passes true; a null result
            // ends the refresh before systemchanging is set, so the flag never stays true.
            XmlNode keyframeNode = this.se.SceneWorld.EditKeyframeNode(targetObject, false);
            if (keyframeNode == null) 
            { 
                return; 
            }
            // Every control assignment below raises a change event; this flag makes each resulting
            // CameraCommit return without writing.
            this.systemchanging = true;
            #region RefreshGadget
            // Each local is initialized before the read and passed by ref, so its starting value
            // is what the control receives unless the read replaces it. Some of these starting
            // values differ from the designer's initial values (speed 1 here against 50, soften 1
            // against 0.2), so refreshing an object without these properties changes what the
            // controls show.
            bool mouselook = false;
            bool cursorkeymove = false;
            bool mouselookAlways = false;
            float speed = 1.0f;
            float soften = 1.0f;
            float blendStretchFactor = 1.0f;
            float dopplerFactor = 1.0f;
            float mouselookMin = -90f;
            float mouselookMax = 90f;
            XmlRW.GetBooleanProperty(keyframeNode, "mouselook", ref mouselook);
            XmlRW.GetBooleanProperty(keyframeNode, "mouselookalways", ref mouselookAlways);
            XmlRW.GetFloatProperty(keyframeNode, "mouselookmin", ref mouselookMin);
            XmlRW.GetFloatProperty(keyframeNode, "mouselookmax", ref mouselookMax);
            XmlRW.GetBooleanProperty(keyframeNode, "cursorkeymove", ref cursorkeymove);
            XmlRW.GetFloatProperty(keyframeNode, "cursorkeymovespeed", ref speed);
            XmlRW.GetFloatProperty(keyframeNode, "cursorkeymovesoften", ref soften);
            // The listener rolloff value is read into blendStretchFactor and ends up in the
            // rolloff spinner.
            XmlRW.GetFloatProperty(keyframeNode, "listenerrolloff", ref blendStretchFactor);
            XmlRW.GetFloatProperty(keyframeNode, "listenerdoppler", ref dopplerFactor);
            this.checkBoxMouseLook.Checked = mouselook;
            this.checkBoxMouseLookAlways.Checked = mouselookAlways;
            this.checkBoxCursorKeyMove.Checked = cursorkeymove;
            this.valueSpinnerControlMouseLookMin.Value = mouselookMin;
            this.valueSpinnerControlMouseLookMax.Value = mouselookMax;
            this.valueSpinnerSpeed.Value = speed;
            this.valueSpinnerSoften.Value = soften;
            this.valueSpinnerListenerRolloffFactor.Value = blendStretchFactor;
            this.valueSpinnerListenerDopplerFactor.Value = dopplerFactor;
            // Target and follow settings; targetPosChecked starts true, which decides the fallback
            // target type below.
            bool targetMode = false;
            bool targetPosChecked = true;
            bool targetObjectChecked = false;
            Vector3 targetPosition = Vector3.Empty;
            string targetObjectID = string.Empty;
            Vector3 targetOffset = Vector3.Empty;
            bool followMode = false;
            float followDistance = 0f;
            float followHeading = 0f;
            bool addObjectHeading = false;
            float followElevation = 0f;
            float followCatchupPeriod = 0f;
            XmlRW.GetBooleanProperty(keyframeNode, "targetposchecked", ref targetPosChecked);
            XmlRW.GetBooleanProperty(keyframeNode, "targetobjectchecked", ref targetObjectChecked);
            XmlRW.GetBooleanProperty(keyframeNode, "targetmode", ref targetMode);
            XmlRW.GetVectorProperty(keyframeNode, "targetpos", ref targetPosition);
            XmlRW.GetStringProperty(keyframeNode, "targetobjectid", ref targetObjectID);
            XmlRW.GetVectorProperty(keyframeNode, "targetoffset", ref targetOffset);
            XmlRW.GetBooleanProperty(keyframeNode, "followmode", ref followMode);
            XmlRW.GetFloatProperty(keyframeNode, "followdistance", ref followDistance);
            XmlRW.GetFloatProperty(keyframeNode, "followheading", ref followHeading);
            XmlRW.GetBooleanProperty(keyframeNode, "followaddobjectheading", ref addObjectHeading);
            XmlRW.GetFloatProperty(keyframeNode, "followelevation", ref followElevation);
            XmlRW.GetFloatProperty(keyframeNode, "followcatchupperiod", ref followCatchupPeriod);
            // Picks the target kind; when "camera.targetType" is absent or empty, targetposchecked
            // chooses it: true gives "point" and false gives "object".
            string targetType = string.Empty;
            XmlRW.GetStringProperty(keyframeNode, "camera.targetType", ref targetType);
            if (targetType == string.Empty)
            {
                if (targetPosChecked)
                {
                    targetType = "point";
                }
                else
                {
                    targetType = "object";
                }
            }
            // Transition period, FOV and DOF flags and box corners follow the same
            // read-with-default pattern.
            float targetTransitionPeriod = 0.0f;
            XmlRW.GetFloatProperty(keyframeNode, "camera.targetTransitionPeriod", ref targetTransitionPeriod);
            bool targetAdjustFOV = false;
            bool targetAdjustDOF = false;
            XmlRW.GetBooleanProperty(keyframeNode, "camera.targetAdjustFOV", ref targetAdjustFOV);
            XmlRW.GetBooleanProperty(keyframeNode, "camera.targetAdjustDOF", ref targetAdjustDOF);
            Vector3 targetBoxMin = new Vector3();
            Vector3 targetBoxMax = new Vector3();
            XmlRW.GetVectorProperty(keyframeNode, "camera.targetBoxMin", ref targetBoxMin);
            XmlRW.GetVectorProperty(keyframeNode, "camera.targetBoxMax", ref targetBoxMax);
            bool dofEnable = false;
            float dofDistance = 0f;
            float dofRange = 1f;
            // A DOF blur of 8 is the default here; the spinner's own range is 1 to 100.
            float dofBlur = 8f;
            XmlRW.GetBooleanProperty(keyframeNode, "camera.dofEnable", ref dofEnable);
            XmlRW.GetFloatProperty(keyframeNode, "camera.dofDistance", ref dofDistance);
            XmlRW.GetFloatProperty(keyframeNode, "camera.dofRange", ref dofRange);
            XmlRW.GetFloatProperty(keyframeNode, "camera.dofBlur", ref dofBlur);
            // A missing "fov" property loads as 45 degrees, the same value the Default button
            // sets.
            float fov = 45.0f;
            XmlRW.GetFloatProperty(keyframeNode, "fov", ref fov);
            // Assigned through the public properties so the follow values are clamped and the
            // target type is matched against the combo items.
            this.FOV = fov;
            this.DOFEnable = dofEnable;
            this.DOFRange = dofRange;
            this.DOFDistance = dofDistance;
            this.DOFBlur = dofBlur;
            this.TargetMode = targetMode;
            // Selecting the target type raises the combo handler, so the point, box and object
            // panels follow the loaded type.
            this.TargetType = targetType;
            this.TargetPositionVector = targetPosition;
            this.TargetObjectID = targetObjectID;
            this.TargetOffset = targetOffset;
            this.FollowMode = followMode;
            this.FollowDistance = followDistance;
            this.FollowHeading = followHeading;
            this.AddObjectHeading = addObjectHeading;
            this.FollowElevation = followElevation;
            this.CatchupPeriod = followCatchupPeriod;
            this.TargetTransitionPeriod = targetTransitionPeriod;
            this.TargetAdjustFOV = targetAdjustFOV;
            this.TargetAdjustDOF = targetAdjustDOF;
            this.TargetBoxMin = targetBoxMin;
            this.TargetBoxMax = targetBoxMax;            
            #endregion
            // Cleared only on this path; the early returns above happen before the flag is set.
            this.systemchanging = false;
        }

        /// <summary>
        /// Writes every control value to each selected object and then notifies the editor; final
        /// chooses between recording a document change and only refreshing the scene world.
        /// </summary>
        private void CameraCommit(bool final)
        {
            // Skipped in the forms designer, where no editor exists.
            if (this.DesignMode)
            {
                return;
            }
            // Blocks writes triggered by CameraRefresh's control updates and by control changes
            // made while a commit is writing.
            if (this.systemchanging)
            {
                return;
            }
            // Commits before Link, or while the editor lacks its object model or scene world, are
            // ignored.
            if (this.se == null || this.se.Som == null || this.se.SceneWorld == null)
            {
                return;
            }
            // Set for the whole write loop and cleared on both exits below.
            this.systemchanging = true;
            // Walks every selected object, so one change applies the full set of settings to all
            // of them, including values the user did not touch.
            for (int a = 0; a < this.se.Som.Selection.Count; a++)
            {
                ObjectInfo oi = this.se.SceneWorld.SelectionInfo(a);
                // Selection entries without info, or whose id has no matching element, are skipped
                // and the loop continues.
                if (oi != null)
                {
                    XmlNode targetObject = XmlRW.FastGetNode(this.se.MemPack.Root, "descendant::object[attribute::id=\"" + oi.id + "\"]");
                    if (targetObject != null)
                    {
                        XmlNode keyframeNode;
                        // Mouse-look and keyboard-move settings each get their node from
                        // EditKeyframeNode with the property name, so each of these may land on a
                        // different node.
                        keyframeNode = this.se.SceneWorld.EditKeyframeNode(targetObject, true, "mouselook");
                        XmlRW.SetBooleanProperty(keyframeNode, "mouselook", this.checkBoxMouseLook.Checked);
                        keyframeNode = this.se.SceneWorld.EditKeyframeNode(targetObject, true, "mouselookalways");
                        XmlRW.SetBooleanProperty(keyframeNode, "mouselookalways", this.checkBoxMouseLookAlways.Checked);
                        keyframeNode = this.se.SceneWorld.EditKeyframeNode(targetObject, true, "mouselookmin");
                        XmlRW.SetFloatProperty(keyframeNode, "mouselookmin", this.valueSpinnerControlMouseLookMin.Value);
                        keyframeNode = this.se.SceneWorld.EditKeyframeNode(targetObject, true, "mouselookmax");
                        XmlRW.SetFloatProperty(keyframeNode, "mouselookmax", this.valueSpinnerControlMouseLookMax.Value);
                        keyframeNode = this.se.SceneWorld.EditKeyframeNode(targetObject, true, "cursorkeymove");
                        XmlRW.SetBooleanProperty(keyframeNode, "cursorkeymove", this.checkBoxCursorKeyMove.Checked);
                        keyframeNode = this.se.SceneWorld.EditKeyframeNode(targetObject, true, "cursorkeymovespeed");
                        XmlRW.SetFloatProperty(keyframeNode, "cursorkeymovespeed", this.valueSpinnerSpeed.Value);
                        keyframeNode = this.se.SceneWorld.EditKeyframeNode(targetObject, true, "cursorkeymovesoften");
                        XmlRW.SetFloatProperty(keyframeNode, "cursorkeymovesoften", this.valueSpinnerSoften.Value);
                        // All remaining settings are written directly to the object's init child.
                        keyframeNode = XmlRW.FastGetNode(targetObject, "child::init");
                        // An object without an init child ends the whole commit here: later
                        // selected objects are not written and neither ChangedDoc nor Changed is
                        // called.
                        if (keyframeNode == null) 
                        {
                            this.systemchanging = false;
                            return;
                        }
                        // Listener, target, follow, FOV and DOF values are written to the init
                        // node, while CameraRefresh reads them from the node returned by
                        // EditKeyframeNode.
                        XmlRW.SetFloatProperty(keyframeNode, "listenerrolloff", this.valueSpinnerListenerRolloffFactor.Value);
                        XmlRW.SetFloatProperty(keyframeNode, "listenerdoppler", this.valueSpinnerListenerDopplerFactor.Value);
                        XmlRW.SetVectorProperty(keyframeNode, "targetpos", this.TargetPositionVector);
                        XmlRW.SetStringProperty(keyframeNode, "targetobjectid", this.TargetObjectID);
                        XmlRW.SetVectorProperty(keyframeNode, "targetoffset", this.TargetOffset);
                        XmlRW.SetFloatProperty(keyframeNode, "followdistance", this.FollowDistance);
                        XmlRW.SetFloatProperty(keyframeNode, "followheading", this.FollowHeading);
                        XmlRW.SetBooleanProperty(keyframeNode, "followaddobjectheading", this.AddObjectHeading);
                        XmlRW.SetFloatProperty(keyframeNode, "followelevation", this.FollowElevation);
                        XmlRW.SetFloatProperty(keyframeNode, "followcatchupperiod", this.CatchupPeriod);
                        XmlRW.SetBooleanProperty(keyframeNode, "targetmode", this.TargetMode);
                        XmlRW.SetBooleanProperty(keyframeNode, "followmode", this.FollowMode);
                        // Writes the combo text, which is string.Empty when no target type is
                        // selected.
                        XmlRW.SetStringProperty(keyframeNode, "camera.targetType", this.TargetType);
                        XmlRW.SetFloatProperty(keyframeNode, "camera.targetTransitionPeriod", this.TargetTransitionPeriod);
                        XmlRW.SetBooleanProperty(keyframeNode, "camera.targetAdjustFOV", this.TargetAdjustFOV);
                        XmlRW.SetBooleanProperty(keyframeNode, "camera.targetAdjustDOF", this.TargetAdjustDOF);
                        XmlRW.SetVectorProperty(keyframeNode, "camera.targetBoxMin", this.TargetBoxMin);
                        XmlRW.SetVectorProperty(keyframeNode, "camera.targetBoxMax", this.TargetBoxMax);
                        XmlRW.SetFloatProperty(keyframeNode, "fov", this.FOV);
                        XmlRW.SetBooleanProperty(keyframeNode, "camera.dofEnable", this.DOFEnable);
                        XmlRW.SetFloatProperty(keyframeNode, "camera.dofDistance", this.DOFDistance);
                        XmlRW.SetFloatProperty(keyframeNode, "camera.dofRange", this.DOFRange);
                        XmlRW.SetFloatProperty(keyframeNode, "camera.dofBlur", this.DOFBlur);
                    }
                }
            }
            // Cleared before notifying the editor, so any refresh the notification leads to can
            // load controls normally.
            this.systemchanging = false;
            // With final true the change is recorded under the label "Edit Camera Settings";
            // otherwise only the scene world is told that something changed.
            if (final)
            {
                this.se.ChangedDoc("Edit Camera Settings");
            }
            else
            {
                this.se.SceneWorld.Changed();
            }
        }

        /// <summary>
        /// The camera UI group's check boxes and spinners commit the whole control state on each
        /// change, like the target controls.
        /// </summary>
        private void checkBoxMouseLook_CheckedChanged(object sender, EventArgs e)
        {
            this.CameraCommit(true);
        }

        private void checkBoxMouseLookAlways_CheckedChanged(object sender, EventArgs e)
        {
            this.CameraCommit(true);
        }

        private void valueSpinnerControlMouseLookMin_ValueChanged(object sender, EventArgs e)
        {
            this.CameraCommit(true);
        }

        private void valueSpinnerControlMouseLookMax_ValueChanged(object sender, EventArgs e)
        {
            this.CameraCommit(true);
        }

        private void checkBoxCursorKeyMove_CheckedChanged(object sender, EventArgs e)
        {
            this.CameraCommit(true);
        }

        private void valueSpinnerSpeed_ValueChanged(object sender, EventArgs e)
        {
            this.CameraCommit(true);
        }

        private void valueSpinnerSoften_ValueChanged(object sender, EventArgs e)
        {
            this.CameraCommit(true);
        }

        /// <summary>
        /// The listener spinners allow 0 to 10, and both are written to the init node.
        /// </summary>
        private void valueSpinnerListenerRolloffFactor_ValueChanged(object sender, EventArgs e)
        {
            this.CameraCommit(true);
        }

        private void valueSpinnerListenerDopplerFactor_ValueChanged(object sender, EventArgs e)
        {
            this.CameraCommit(true);
        }

        /// <summary>
        /// The follow-options spinners and check box are wired to these handlers, each of which
        /// commits with final set to true.
        /// </summary>
        private void uxFollowDistanceSpinnerControl_ValueChanged_1(object sender, EventArgs e)
        {
            this.CameraCommit(true);
        }

        private void uxHeadingSpinnerControl_ValueChanged_1(object sender, EventArgs e)
        {
            this.CameraCommit(true);
        }

        private void uxAddObjectHeadingCheckBox_CheckedChanged_1(object sender, EventArgs e)
        {
            this.CameraCommit(true);
        }

        private void uxElevationSpinnerControl_ValueChanged_1(object sender, EventArgs e)
        {
            this.CameraCommit(true);
        }

        private void uxCatchupPeriodSpinnerControl_ValueChanged_1(object sender, EventArgs e)
        {
            this.CameraCommit(true);
        }
    }
}
