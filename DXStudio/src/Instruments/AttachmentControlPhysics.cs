/*
 * A Windows Forms panel that moves physics constraint and attachment values between the public
 * fields, its controls and the keyframe node. Link stores the editor form and calls RefreshData,
 * which reads the keyframe into the fields and then into the controls. Every control event calls
 * CommitData, which reads the controls back into the fields and writes them to the keyframe. The
 * systemchanging flag is what keeps these two directions apart: while RefreshData fills the
 * controls, the change events they raise must not commit.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Xml;
using DXStudio.Own3D;


namespace DXStudio.Instruments
{
	/// <summary>
	/// Edits the physics constraint and attachment settings of the first selected object, stored as
	/// properties on its keyframe node.
	/// </summary>
	public class AttachmentControlPhysics : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// These fields carry values between RefreshData and CommitData. Every write goes through
		/// CommitData: constrainttype, the two ids, the three attach flags, offsetpos, offsetrot,
		/// constraintpos and constraintpos2. No control here changes attachsubgroupid, attachpos,
		/// attachrot, attachscale or offsetrot, so they are written back exactly as last read or as
		/// initialised.
		/// </summary>
		public string attachobjectid=string.Empty;
		public string attachsubgroupid=string.Empty;
		public bool attachpos=false;
		public bool attachrot=false;
		public bool attachscale=false;
		public Vector3 offsetpos=new Vector3(0,0,0);
		public Quaternion offsetrot=Quaternion.Identity;
		public string constrainttype=string.Empty;
		public Vector3 constraintpos=new Vector3(0,0,0);
		public Vector3 constraintpos2=new Vector3(0,0,0);
		/// <summary>
		/// Read from each object's "pos" property and never written back. They are refreshed only
		/// in RefreshData, so the position buttons use the positions as of the last refresh.
		/// </summary>
		public Vector3 objectpos=new Vector3(0,0,0);
		public Vector3 attachobjectpos=new Vector3(0,0,0);
		/// <summary>
		/// Set to true only inside RefreshData and cleared at its end. Both early returns happen
		/// before it is set, so they cannot leave it stuck.
		/// </summary>
		private bool	systemchanging=false;
		/// <summary>
		/// Null until Link runs. Only buttonObject_Click checks it.
		/// </summary>
		private SceneEdit3DForm se;
		private System.Windows.Forms.Panel panelObject;
		private System.Windows.Forms.FlowLayoutPanel uxObjectSetFlowLayoutPanel;
		private System.Windows.Forms.Label labelObject;
		private DevComponents.DotNetBar.ButtonX buttonObject;
		private System.Windows.Forms.Label label5;
		private DXStudio.Gadgets.GroupPanel uxTargetOptionsGroupPanel;
		private DevComponents.DotNetBar.Controls.ComboBoxEx comboBoxConstraint;
		private System.Windows.Forms.Panel panelPoint;
		private System.Windows.Forms.Panel panelHinge;
		private System.Windows.Forms.Label labelConstraintPos;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label1;
		private DXStudio.Gadgets.XYZControl xyzConstraintPos;
		private DXStudio.Gadgets.XYZControl xyzHingeEnd;
		private DXStudio.Gadgets.XYZControl xyzHingeStart;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Button buttonConstraintPosGet;
		private System.Windows.Forms.Button buttonHingeStartPosGet;
		private DevComponents.Editors.ComboItem comboItem1;
		private DevComponents.Editors.ComboItem comboItem2;
		private DevComponents.Editors.ComboItem comboItem3;
		private System.Windows.Forms.Panel panelOffset;
		private System.Windows.Forms.Button buttonOffsetPosGet;
		private DXStudio.Gadgets.XYZControl xyzOffsetPos;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Button buttonHingeEndPosGet;
		private DXStudio.Gadgets.ValueSpinnerControl valueSpinnerPosSpringStrength;
		private DXStudio.Gadgets.ValueSpinnerControl valueSpinnerPosSpringDamping;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Panel panelSpring;
		private System.Windows.Forms.Label label8;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		public AttachmentControlPhysics()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}


		/// <summary>
		/// Must be called before any edit event, since CommitData and RefreshData dereference se
		/// without a check.
		/// </summary>
		public void Link(SceneEdit3DForm se)
		{
			// Assigned before RefreshData because RefreshData reads se at once.
			this.se = se;
			RefreshData();
		}

		/// <summary>
		/// Picks the constraint fields that match the combo index, then writes ten fields and two
		/// spring values to the keyframe of the first selected object.
		/// </summary>
		private void CommitData()
		{
			// RefreshData sets controls whose change events call back into here; this flag stops
			// those calls from writing half-loaded values back to the keyframe.
			if(systemchanging==true) return;

			// The indexes follow the combo item order None, Point, Hinge. Reordering the items
			// changes which type is saved.
			switch(comboBoxConstraint.SelectedIndex)
			{
				// None leaves both positions as they were, and Point leaves constraintpos2 as it
				// was, so those stale values are still written below. An index of -1 matches no
				// case and keeps the previous constrainttype.
				case 0: constrainttype="none"; break;
				case 1: constrainttype="point"; constraintpos=xyzConstraintPos.Value; break;
				case 2: constrainttype="hinge"; constraintpos=xyzHingeStart.Value; constraintpos2=xyzHingeEnd.Value; break;
			}

			// Taken for every constraint type, including None.
			offsetpos=xyzOffsetPos.Value;

			
			// With nothing selected, the fields above still change but nothing is written.
			if(se.Som.Selection.Count==0) return;
			string id=se.SceneWorld.SelectionInfo(0).id;
			// Only the first selected object is edited. The id goes straight into the XPath.
			XmlNode onode=XmlRW.FastGetNode(se.MemPack.Root,"descendant::object[attribute::id=\""+id+"\"]");
			XmlNode keyframenode=se.SceneWorld.EditKeyframeNode(onode,false);
			if(keyframenode==null) return;

			// These property keys must match the ones RefreshData reads, or the values will not
			// round-trip.
			XmlRW.SetStringProperty(keyframenode,"physics.constraintType",constrainttype);
			XmlRW.SetStringProperty(keyframenode,"attachObjectId",attachobjectid);
			XmlRW.SetStringProperty(keyframenode,"attachSubgroupId",attachsubgroupid);
			XmlRW.SetBooleanProperty(keyframenode,"attachPos",attachpos);
			XmlRW.SetBooleanProperty(keyframenode,"attachRot",attachrot);
			XmlRW.SetBooleanProperty(keyframenode,"attachScale",attachscale);
			XmlRW.SetVectorProperty(keyframenode,"attachOffsetPos",offsetpos);
			XmlRW.SetQuaternionProperty(keyframenode,"attachOffsetRot",offsetrot);
			XmlRW.SetVectorProperty(keyframenode,"physics.constraintPos",constraintpos);
			XmlRW.SetVectorProperty(keyframenode,"physics.constraintPos2",constraintpos2);
			// The label states that a strength of 0 means no spring. Both spinners have a minimum
			// of 0.
			XmlRW.SetFloatProperty(keyframenode,"physics.constraintPosSpringStrength",(float)valueSpinnerPosSpringStrength.Value);
			XmlRW.SetFloatProperty(keyframenode,"physics.constraintPosSpringDamping",(float)valueSpinnerPosSpringDamping.Value);

			// Called once after all properties are set, labelled "Edit Constraints".
			se.ChangedDoc("Edit Constraints");
		}

		/// <summary>
		/// Reads the same keys CommitData writes, plus each object's "pos", then pushes the values
		/// into the controls.
		/// </summary>
		private void RefreshData()
		{
			// With nothing selected, the fields and controls keep whatever the previous selection
			// left in them.
			if(se.Som.Selection.Count==0) return;

			string id=se.SceneWorld.SelectionInfo(0).id;
			XmlNode onode=XmlRW.FastGetNode(se.MemPack.Root,"descendant::object[attribute::id=\""+id+"\"]");
			XmlNode keyframenode=se.SceneWorld.EditKeyframeNode(onode,false);
			if(keyframenode==null) return;

			// Defaults are set before each read, so any property the getters do not fill keeps a
			// default rather than the previous selection's value.
			attachobjectid=string.Empty;
			attachsubgroupid=string.Empty;
			attachpos=false;
			attachrot=false;
			attachscale=false;
			offsetpos=new Vector3(0,0,0);
			// Identity rotation, the same value as Quaternion.Identity.
			offsetrot=new Quaternion(0,0,0,1);

			constrainttype=string.Empty;
			constraintpos=new Vector3(0,0,0);
			constraintpos2=new Vector3(0,0,0);
			objectpos=new Vector3(0,0,0);
			attachobjectpos=new Vector3(0,0,0);

			XmlRW.GetStringProperty(keyframenode,"physics.constraintType",ref constrainttype);
			XmlRW.GetStringProperty(keyframenode,"attachObjectId",ref attachobjectid);
			XmlRW.GetStringProperty(keyframenode,"attachSubgroupId",ref attachsubgroupid);
			XmlRW.GetBooleanProperty(keyframenode,"attachPos",ref attachpos);
			XmlRW.GetBooleanProperty(keyframenode,"attachRot",ref attachrot);
			XmlRW.GetBooleanProperty(keyframenode,"attachScale",ref attachscale);
			XmlRW.GetVectorProperty(keyframenode,"attachOffsetPos",ref offsetpos);
			XmlRW.GetQuaternionProperty(keyframenode,"attachOffsetRot",ref offsetrot);
			XmlRW.GetVectorProperty(keyframenode,"physics.constraintPos",ref constraintpos);
			XmlRW.GetVectorProperty(keyframenode,"physics.constraintPos2",ref constraintpos2);
			XmlRW.GetVectorProperty(keyframenode,"pos",ref objectpos);

			// Must be set before the spinner writes, because their ValueChanged handlers lead to
			// CommitData.
			systemchanging=true;
			// A missing strength loads as 0, which the spinner label treats as no spring.
			float strength=0;
			XmlRW.GetFloatProperty(keyframenode,"physics.constraintPosSpringStrength",ref strength);
			valueSpinnerPosSpringStrength.Value=strength;

			float damping=0;
			XmlRW.GetFloatProperty(keyframenode,"physics.constraintPosSpringDamping",ref damping);
			valueSpinnerPosSpringDamping.Value=damping;

			// The attached object's position is loaded only for the Get From Current Position
			// buttons. With no attachment it stays at the origin, so they yield absolute
			// positions.
			if(attachobjectid.Length>0)
			{
				// The attached id goes into the same XPath form. If no keyframe is found,
				// attachobjectpos stays at the origin.
				XmlNode nobj=XmlRW.FastGetNode(se.MemPack.Root,"descendant::object[attribute::id=\""+attachobjectid+"\"]");
				XmlNode akeyframenode=se.SceneWorld.EditKeyframeNode(nobj,false);
				if(akeyframenode!=null)
				{
					XmlRW.GetVectorProperty(akeyframenode,"pos",ref attachobjectpos);
				}
			}
			
				
			// Everything below fires ValueChanged or SelectedIndexChanged, so the guard must be
			// set before the first control write and cleared only after the last.
			systemchanging=true;
			this.labelObject.Text=attachobjectid;

			// When an object is attached, the point position is read as relative to it.
			if(attachobjectid.Length>0) this.labelConstraintPos.Text="Point Position XYZ (relative to obj)";
			else this.labelConstraintPos.Text="Point Position XYZ";

			xyzConstraintPos.Value=offsetpos;


			// The comparison is case-sensitive. A stored "Point", for example, falls to None, and
			// the next edit then writes "none". Panels are shown or hidden only here; the combo
			// handler commits but leaves the panels unchanged.
			if(constrainttype=="point")
			{
				this.comboBoxConstraint.SelectedIndex=1;
				this.panelPoint.Visible=true;
				this.panelHinge.Visible=false;
				// The object picker is visible only for Point and Hinge.
				this.panelObject.Visible=true;
				this.panelOffset.Visible=true;
			}
			else if(constrainttype=="hinge")
			{
				this.comboBoxConstraint.SelectedIndex=2;
				this.panelPoint.Visible=false;
				this.panelHinge.Visible=true;
				this.panelObject.Visible=true;
				this.panelOffset.Visible=true;
			}
			else
			{
				// Any type other than point or hinge, including empty, shows as None. The offset
				// panel is visible in every case.
				this.comboBoxConstraint.SelectedIndex=0;
				this.panelPoint.Visible=false;
				this.panelHinge.Visible=false;
				this.panelObject.Visible=false;
				this.panelOffset.Visible=true;
			}


			// Point and hinge start share constraintpos, so switching between them keeps the same
			// first position.
			this.xyzConstraintPos.Value=constraintpos;
			this.xyzHingeStart.Value=constraintpos;
			this.xyzHingeEnd.Value=constraintpos2;
			this.xyzOffsetPos.Value=offsetpos;
			// Cleared only after the last control write. From here on, control events commit
			// again.
			systemchanging=false;

		}


		/// <summary>
		/// The chosen id is committed only when the dialog returns OK. Cancel leaves the attachment
		/// unchanged.
		/// </summary>
		private void buttonObject_Click(object sender, System.EventArgs e)
		{
			if(se==null) return;

			// Opens a modal picker preset to the current attachment.
			SceneObjectsForm f=new SceneObjectsForm();
			f.Scene=se;
			f.SelectedObjectID=attachobjectid;

			if(f.ShowDialog(this)==DialogResult.OK)
			{
				attachobjectid=f.SelectedObjectID;
				// Only the object label is updated here. The "relative to obj" position label and
				// attachobjectpos change on the next RefreshData.
				this.labelObject.Text=attachobjectid;
				CommitData();
			}			
			// A form shown with ShowDialog is not disposed when it closes, so it is disposed here
			// on both the OK and the cancel path.
			f.Dispose();
		}

		/// <summary>
		/// The designer also wires xyzConstraintPos.ValueChanged to this handler, so point position
		/// edits commit through here.
		/// </summary>
		private void xyzOffsetPos_ValueChanged(object sender, System.EventArgs e)
		{
			CommitData();
		}

		private void xyzHingeStart_ValueChanged(object sender, System.EventArgs e)
		{
			CommitData();
		}

		private void xyzHingeEnd_ValueChanged(object sender, System.EventArgs e)
		{
			CommitData();
		}

		/// <summary>
		/// Changing the type commits right away, using the position controls for the new type.
		/// </summary>
		private void comboBoxConstraint_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			CommitData();
		}

		private void xyzConstraintPos_Load(object sender, System.EventArgs e)
		{
		
		}

		private void buttonConstraintPosGet_Click(object sender, System.EventArgs e)
		{
			// Gives the position relative to the attached object. For example, objectpos (5,2,0)
			// minus attachobjectpos (1,2,0) gives (4,0,0).
			xyzConstraintPos.Value=objectpos-attachobjectpos;
			CommitData();
		}

		private void buttonHingeStartPosGet_Click(object sender, System.EventArgs e)
		{
			// Uses the same relative subtraction as the point button; with those numbers the hinge
			// start is (4,0,0).
			xyzHingeStart.Value=objectpos-attachobjectpos;
			CommitData();
		}

		private void buttonHingeEndPosGet_Click(object sender, System.EventArgs e)
		{
			// Uses the same relative subtraction; objectpos (5,2,0) minus attachobjectpos (1,2,0)
			// gives a hinge end of (4,0,0).
			xyzHingeEnd.Value=objectpos-attachobjectpos;
			CommitData();
		}

		private void buttonOffsetPosGet_Click(object sender, System.EventArgs e)
		{
			// The subtraction is the reverse of the constraint buttons. With the same numbers, the
			// offset is (-4,0,0).
			xyzOffsetPos.Value=attachobjectpos-objectpos;
			// Commits explicitly after setting the value, as the other position buttons do.
			CommitData();
		}

		private void valueSpinnerPosSpringStrength_ValueChanged(object sender, System.EventArgs e)
		{
			// The spinner value is read again in CommitData and cast to float there.
			CommitData();
		}

		private void valueSpinnerPosSpringDamping_ValueChanged(object sender, System.EventArgs e)
		{
			CommitData();
		}



		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				// Disposes the designer container. The child controls are released by
				// base.Dispose.
				if( components != null ) components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
        private void InitializeComponent()
        {
            this.uxTargetOptionsGroupPanel = new DXStudio.Gadgets.GroupPanel();
            this.panelSpring = new System.Windows.Forms.Panel();
            this.valueSpinnerPosSpringDamping = new DXStudio.Gadgets.ValueSpinnerControl();
            this.label8 = new System.Windows.Forms.Label();
            this.valueSpinnerPosSpringStrength = new DXStudio.Gadgets.ValueSpinnerControl();
            this.label7 = new System.Windows.Forms.Label();
            this.panelOffset = new System.Windows.Forms.Panel();
            this.buttonOffsetPosGet = new System.Windows.Forms.Button();
            this.xyzOffsetPos = new DXStudio.Gadgets.XYZControl();
            this.label6 = new System.Windows.Forms.Label();
            this.panelHinge = new System.Windows.Forms.Panel();
            this.buttonHingeEndPosGet = new System.Windows.Forms.Button();
            this.xyzHingeEnd = new DXStudio.Gadgets.XYZControl();
            this.label4 = new System.Windows.Forms.Label();
            this.buttonHingeStartPosGet = new System.Windows.Forms.Button();
            this.xyzHingeStart = new DXStudio.Gadgets.XYZControl();
            this.label3 = new System.Windows.Forms.Label();
            this.panelPoint = new System.Windows.Forms.Panel();
            this.buttonConstraintPosGet = new System.Windows.Forms.Button();
            this.xyzConstraintPos = new DXStudio.Gadgets.XYZControl();
            this.labelConstraintPos = new System.Windows.Forms.Label();
            this.panelObject = new System.Windows.Forms.Panel();
            this.uxObjectSetFlowLayoutPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.labelObject = new System.Windows.Forms.Label();
            this.buttonObject = new DevComponents.DotNetBar.ButtonX();
            this.label5 = new System.Windows.Forms.Label();
            this.comboBoxConstraint = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.comboItem1 = new DevComponents.Editors.ComboItem();
            this.comboItem2 = new DevComponents.Editors.ComboItem();
            this.comboItem3 = new DevComponents.Editors.ComboItem();
            this.label1 = new System.Windows.Forms.Label();
            this.uxTargetOptionsGroupPanel.SuspendLayout();
            this.panelSpring.SuspendLayout();
            this.panelOffset.SuspendLayout();
            this.panelHinge.SuspendLayout();
            this.panelPoint.SuspendLayout();
            this.panelObject.SuspendLayout();
            this.uxObjectSetFlowLayoutPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // uxTargetOptionsGroupPanel
            // 
            this.uxTargetOptionsGroupPanel.AutoSize = true;
            this.uxTargetOptionsGroupPanel.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(157)))), ((int)(((byte)(185)))));
            this.uxTargetOptionsGroupPanel.BorderTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(44)))), ((int)(((byte)(55)))), ((int)(((byte)(92)))));
            this.uxTargetOptionsGroupPanel.Controls.Add(this.panelSpring);
            this.uxTargetOptionsGroupPanel.Controls.Add(this.panelOffset);
            this.uxTargetOptionsGroupPanel.Controls.Add(this.panelHinge);
            this.uxTargetOptionsGroupPanel.Controls.Add(this.panelPoint);
            this.uxTargetOptionsGroupPanel.Controls.Add(this.panelObject);
            this.uxTargetOptionsGroupPanel.Controls.Add(this.comboBoxConstraint);
            this.uxTargetOptionsGroupPanel.Controls.Add(this.label1);
            this.uxTargetOptionsGroupPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.uxTargetOptionsGroupPanel.Location = new System.Drawing.Point(0, 0);
            this.uxTargetOptionsGroupPanel.Name = "uxTargetOptionsGroupPanel";
            this.uxTargetOptionsGroupPanel.Size = new System.Drawing.Size(275, 402);
            this.uxTargetOptionsGroupPanel.TabIndex = 3;
            this.uxTargetOptionsGroupPanel.TabStop = false;
            this.uxTargetOptionsGroupPanel.Text = "Physics Contstraints";
            // 
            // panelSpring
            // 
            this.panelSpring.AutoSize = true;
            this.panelSpring.Controls.Add(this.valueSpinnerPosSpringDamping);
            this.panelSpring.Controls.Add(this.label8);
            this.panelSpring.Controls.Add(this.valueSpinnerPosSpringStrength);
            this.panelSpring.Controls.Add(this.label7);
            this.panelSpring.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelSpring.Location = new System.Drawing.Point(3, 333);
            this.panelSpring.Name = "panelSpring";
            this.panelSpring.Size = new System.Drawing.Size(269, 66);
            this.panelSpring.TabIndex = 20;
            // 
            // valueSpinnerPosSpringDamping
            // 
            this.valueSpinnerPosSpringDamping.AutoSize = true;
            this.valueSpinnerPosSpringDamping.DecimalPlaces = 1;
            this.valueSpinnerPosSpringDamping.Dock = System.Windows.Forms.DockStyle.Top;
            this.valueSpinnerPosSpringDamping.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.valueSpinnerPosSpringDamping.IgnoreDecimalPlaces = 0;
            this.valueSpinnerPosSpringDamping.Location = new System.Drawing.Point(0, 46);
            this.valueSpinnerPosSpringDamping.Margin = new System.Windows.Forms.Padding(0);
            this.valueSpinnerPosSpringDamping.Max = 3.402823E+38F;
            this.valueSpinnerPosSpringDamping.Min = 0F;
            this.valueSpinnerPosSpringDamping.MinimumSize = new System.Drawing.Size(20, 20);
            this.valueSpinnerPosSpringDamping.Name = "valueSpinnerPosSpringDamping";
            this.valueSpinnerPosSpringDamping.Size = new System.Drawing.Size(269, 20);
            this.valueSpinnerPosSpringDamping.TabIndex = 28;
            this.valueSpinnerPosSpringDamping.UseChanging = true;
            this.valueSpinnerPosSpringDamping.Value = 0F;
            this.valueSpinnerPosSpringDamping.ValueChanged += new System.EventHandler(this.valueSpinnerPosSpringDamping_ValueChanged);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Dock = System.Windows.Forms.DockStyle.Top;
            this.label8.Location = new System.Drawing.Point(0, 33);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(82, 13);
            this.label8.TabIndex = 27;
            this.label8.Text = "Spring Damping";
            // 
            // valueSpinnerPosSpringStrength
            // 
            this.valueSpinnerPosSpringStrength.AutoSize = true;
            this.valueSpinnerPosSpringStrength.DecimalPlaces = 1;
            this.valueSpinnerPosSpringStrength.Dock = System.Windows.Forms.DockStyle.Top;
            this.valueSpinnerPosSpringStrength.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.valueSpinnerPosSpringStrength.IgnoreDecimalPlaces = 0;
            this.valueSpinnerPosSpringStrength.Location = new System.Drawing.Point(0, 13);
            this.valueSpinnerPosSpringStrength.Margin = new System.Windows.Forms.Padding(0);
            this.valueSpinnerPosSpringStrength.Max = 3.402823E+38F;
            this.valueSpinnerPosSpringStrength.Min = 0F;
            this.valueSpinnerPosSpringStrength.MinimumSize = new System.Drawing.Size(20, 20);
            this.valueSpinnerPosSpringStrength.Name = "valueSpinnerPosSpringStrength";
            this.valueSpinnerPosSpringStrength.Size = new System.Drawing.Size(269, 20);
            this.valueSpinnerPosSpringStrength.TabIndex = 26;
            this.valueSpinnerPosSpringStrength.UseChanging = true;
            this.valueSpinnerPosSpringStrength.Value = 0F;
            this.valueSpinnerPosSpringStrength.ValueChanged += new System.EventHandler(this.valueSpinnerPosSpringStrength_ValueChanged);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Dock = System.Windows.Forms.DockStyle.Top;
            this.label7.Location = new System.Drawing.Point(0, 0);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(144, 13);
            this.label7.TabIndex = 15;
            this.label7.Text = "Spring Strength (0=no spring)";
            // 
            // panelOffset
            // 
            this.panelOffset.AutoSize = true;
            this.panelOffset.Controls.Add(this.buttonOffsetPosGet);
            this.panelOffset.Controls.Add(this.xyzOffsetPos);
            this.panelOffset.Controls.Add(this.label6);
            this.panelOffset.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelOffset.Location = new System.Drawing.Point(3, 271);
            this.panelOffset.Name = "panelOffset";
            this.panelOffset.Size = new System.Drawing.Size(269, 62);
            this.panelOffset.TabIndex = 19;
            // 
            // buttonOffsetPosGet
            // 
            this.buttonOffsetPosGet.Dock = System.Windows.Forms.DockStyle.Top;
            this.buttonOffsetPosGet.Location = new System.Drawing.Point(0, 39);
            this.buttonOffsetPosGet.Name = "buttonOffsetPosGet";
            this.buttonOffsetPosGet.Size = new System.Drawing.Size(269, 23);
            this.buttonOffsetPosGet.TabIndex = 22;
            this.buttonOffsetPosGet.Text = "Get From Current Position";
            this.buttonOffsetPosGet.UseVisualStyleBackColor = true;
            this.buttonOffsetPosGet.Click += new System.EventHandler(this.buttonOffsetPosGet_Click);
            // 
            // xyzOffsetPos
            // 
            this.xyzOffsetPos.Dock = System.Windows.Forms.DockStyle.Top;
            this.xyzOffsetPos.Location = new System.Drawing.Point(0, 13);
            this.xyzOffsetPos.Name = "xyzOffsetPos";
            this.xyzOffsetPos.Size = new System.Drawing.Size(269, 26);
            this.xyzOffsetPos.TabIndex = 20;
            this.xyzOffsetPos.UseZ = true;
            this.xyzOffsetPos.Value = new DXStudio.Own3D.Vector3(0, 0, 0);
            this.xyzOffsetPos.X = 0F;
            this.xyzOffsetPos.Y = 0F;
            this.xyzOffsetPos.Z = 0F;
            this.xyzOffsetPos.ValueChanged += new System.EventHandler(this.xyzOffsetPos_ValueChanged);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Dock = System.Windows.Forms.DockStyle.Top;
            this.label6.Location = new System.Drawing.Point(0, 0);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(99, 13);
            this.label6.TabIndex = 21;
            this.label6.Text = "Offset Position XYZ";
            // 
            // panelHinge
            // 
            this.panelHinge.AutoSize = true;
            this.panelHinge.Controls.Add(this.buttonHingeEndPosGet);
            this.panelHinge.Controls.Add(this.xyzHingeEnd);
            this.panelHinge.Controls.Add(this.label4);
            this.panelHinge.Controls.Add(this.buttonHingeStartPosGet);
            this.panelHinge.Controls.Add(this.xyzHingeStart);
            this.panelHinge.Controls.Add(this.label3);
            this.panelHinge.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelHinge.Location = new System.Drawing.Point(3, 147);
            this.panelHinge.Name = "panelHinge";
            this.panelHinge.Size = new System.Drawing.Size(269, 124);
            this.panelHinge.TabIndex = 17;
            // 
            // buttonHingeEndPosGet
            // 
            this.buttonHingeEndPosGet.Dock = System.Windows.Forms.DockStyle.Top;
            this.buttonHingeEndPosGet.Location = new System.Drawing.Point(0, 101);
            this.buttonHingeEndPosGet.Name = "buttonHingeEndPosGet";
            this.buttonHingeEndPosGet.Size = new System.Drawing.Size(269, 23);
            this.buttonHingeEndPosGet.TabIndex = 25;
            this.buttonHingeEndPosGet.Text = "Get From Current Position";
            this.buttonHingeEndPosGet.UseVisualStyleBackColor = true;
            this.buttonHingeEndPosGet.Click += new System.EventHandler(this.buttonHingeEndPosGet_Click);
            // 
            // xyzHingeEnd
            // 
            this.xyzHingeEnd.Dock = System.Windows.Forms.DockStyle.Top;
            this.xyzHingeEnd.Location = new System.Drawing.Point(0, 75);
            this.xyzHingeEnd.Name = "xyzHingeEnd";
            this.xyzHingeEnd.Size = new System.Drawing.Size(269, 26);
            this.xyzHingeEnd.TabIndex = 2;
            this.xyzHingeEnd.UseZ = true;
            this.xyzHingeEnd.Value = new DXStudio.Own3D.Vector3(0, 0, 0);
            this.xyzHingeEnd.X = 0F;
            this.xyzHingeEnd.Y = 0F;
            this.xyzHingeEnd.Z = 0F;
            this.xyzHingeEnd.ValueChanged += new System.EventHandler(this.xyzHingeEnd_ValueChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Dock = System.Windows.Forms.DockStyle.Top;
            this.label4.Location = new System.Drawing.Point(0, 62);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(81, 13);
            this.label4.TabIndex = 17;
            this.label4.Text = "Hinge End XYZ";
            // 
            // buttonHingeStartPosGet
            // 
            this.buttonHingeStartPosGet.Dock = System.Windows.Forms.DockStyle.Top;
            this.buttonHingeStartPosGet.Location = new System.Drawing.Point(0, 39);
            this.buttonHingeStartPosGet.Name = "buttonHingeStartPosGet";
            this.buttonHingeStartPosGet.Size = new System.Drawing.Size(269, 23);
            this.buttonHingeStartPosGet.TabIndex = 24;
            this.buttonHingeStartPosGet.Text = "Get From Current Position";
            this.buttonHingeStartPosGet.UseVisualStyleBackColor = true;
            this.buttonHingeStartPosGet.Click += new System.EventHandler(this.buttonHingeStartPosGet_Click);
            // 
            // xyzHingeStart
            // 
            this.xyzHingeStart.Dock = System.Windows.Forms.DockStyle.Top;
            this.xyzHingeStart.Location = new System.Drawing.Point(0, 13);
            this.xyzHingeStart.Name = "xyzHingeStart";
            this.xyzHingeStart.Size = new System.Drawing.Size(269, 26);
            this.xyzHingeStart.TabIndex = 16;
            this.xyzHingeStart.UseZ = true;
            this.xyzHingeStart.Value = new DXStudio.Own3D.Vector3(0, 0, 0);
            this.xyzHingeStart.X = 0F;
            this.xyzHingeStart.Y = 0F;
            this.xyzHingeStart.Z = 0F;
            this.xyzHingeStart.ValueChanged += new System.EventHandler(this.xyzHingeStart_ValueChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Dock = System.Windows.Forms.DockStyle.Top;
            this.label3.Location = new System.Drawing.Point(0, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(84, 13);
            this.label3.TabIndex = 15;
            this.label3.Text = "Hinge Start XYZ";
            // 
            // panelPoint
            // 
            this.panelPoint.AutoSize = true;
            this.panelPoint.Controls.Add(this.buttonConstraintPosGet);
            this.panelPoint.Controls.Add(this.xyzConstraintPos);
            this.panelPoint.Controls.Add(this.labelConstraintPos);
            this.panelPoint.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelPoint.Location = new System.Drawing.Point(3, 85);
            this.panelPoint.Name = "panelPoint";
            this.panelPoint.Size = new System.Drawing.Size(269, 62);
            this.panelPoint.TabIndex = 14;
            // 
            // buttonConstraintPosGet
            // 
            this.buttonConstraintPosGet.Dock = System.Windows.Forms.DockStyle.Top;
            this.buttonConstraintPosGet.Location = new System.Drawing.Point(0, 39);
            this.buttonConstraintPosGet.Name = "buttonConstraintPosGet";
            this.buttonConstraintPosGet.Size = new System.Drawing.Size(269, 23);
            this.buttonConstraintPosGet.TabIndex = 23;
            this.buttonConstraintPosGet.Text = "Get From Current Position";
            this.buttonConstraintPosGet.UseVisualStyleBackColor = true;
            this.buttonConstraintPosGet.Click += new System.EventHandler(this.buttonConstraintPosGet_Click);
            // 
            // xyzConstraintPos
            // 
            this.xyzConstraintPos.Dock = System.Windows.Forms.DockStyle.Top;
            this.xyzConstraintPos.Location = new System.Drawing.Point(0, 13);
            this.xyzConstraintPos.Name = "xyzConstraintPos";
            this.xyzConstraintPos.Size = new System.Drawing.Size(269, 26);
            this.xyzConstraintPos.TabIndex = 2;
            this.xyzConstraintPos.UseZ = true;
            this.xyzConstraintPos.Value = new DXStudio.Own3D.Vector3(0, 0, 0);
            this.xyzConstraintPos.X = 0F;
            this.xyzConstraintPos.Y = 0F;
            this.xyzConstraintPos.Z = 0F;
            this.xyzConstraintPos.Load += new System.EventHandler(this.xyzConstraintPos_Load);
            this.xyzConstraintPos.ValueChanged += new System.EventHandler(this.xyzOffsetPos_ValueChanged);
            // 
            // labelConstraintPos
            // 
            this.labelConstraintPos.AutoSize = true;
            this.labelConstraintPos.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelConstraintPos.Location = new System.Drawing.Point(0, 0);
            this.labelConstraintPos.Name = "labelConstraintPos";
            this.labelConstraintPos.Size = new System.Drawing.Size(95, 13);
            this.labelConstraintPos.TabIndex = 15;
            this.labelConstraintPos.Text = "Point Position XYZ";
            // 
            // panelObject
            // 
            this.panelObject.AutoSize = true;
            this.panelObject.Controls.Add(this.uxObjectSetFlowLayoutPanel);
            this.panelObject.Controls.Add(this.label5);
            this.panelObject.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelObject.Location = new System.Drawing.Point(3, 49);
            this.panelObject.Name = "panelObject";
            this.panelObject.Size = new System.Drawing.Size(269, 36);
            this.panelObject.TabIndex = 13;
            // 
            // uxObjectSetFlowLayoutPanel
            // 
            this.uxObjectSetFlowLayoutPanel.Controls.Add(this.labelObject);
            this.uxObjectSetFlowLayoutPanel.Controls.Add(this.buttonObject);
            this.uxObjectSetFlowLayoutPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.uxObjectSetFlowLayoutPanel.Location = new System.Drawing.Point(0, 13);
            this.uxObjectSetFlowLayoutPanel.Name = "uxObjectSetFlowLayoutPanel";
            this.uxObjectSetFlowLayoutPanel.Size = new System.Drawing.Size(269, 23);
            this.uxObjectSetFlowLayoutPanel.TabIndex = 3;
            // 
            // labelObject
            // 
            this.labelObject.AutoSize = true;
            this.labelObject.Location = new System.Drawing.Point(3, 5);
            this.labelObject.Margin = new System.Windows.Forms.Padding(3, 5, 3, 0);
            this.labelObject.Name = "labelObject";
            this.labelObject.Size = new System.Drawing.Size(50, 13);
            this.labelObject.TabIndex = 0;
            this.labelObject.Text = "[Nothing]";
            this.labelObject.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // buttonObject
            // 
            this.buttonObject.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonObject.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.buttonObject.Location = new System.Drawing.Point(59, 0);
            this.buttonObject.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.buttonObject.Name = "buttonObject";
            this.buttonObject.Size = new System.Drawing.Size(28, 23);
            this.buttonObject.TabIndex = 1;
            this.buttonObject.Text = "...";
            this.buttonObject.Click += new System.EventHandler(this.buttonObject_Click);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Dock = System.Windows.Forms.DockStyle.Top;
            this.label5.Location = new System.Drawing.Point(0, 0);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(38, 13);
            this.label5.TabIndex = 5;
            this.label5.Text = "Object";
            // 
            // comboBoxConstraint
            // 
            this.comboBoxConstraint.DisplayMember = "Text";
            this.comboBoxConstraint.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxConstraint.Items.AddRange(new object[] {
            this.comboItem1,
            this.comboItem2,
            this.comboItem3});
            this.comboBoxConstraint.Dock = System.Windows.Forms.DockStyle.Top;
            this.comboBoxConstraint.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBoxConstraint.FormattingEnabled = true;
            this.comboBoxConstraint.ItemHeight = 14;
            this.comboBoxConstraint.Location = new System.Drawing.Point(3, 29);
            this.comboBoxConstraint.Name = "comboBoxConstraint";
            this.comboBoxConstraint.Size = new System.Drawing.Size(269, 20);
            this.comboBoxConstraint.TabIndex = 15;
            this.comboBoxConstraint.SelectedIndexChanged += new System.EventHandler(this.comboBoxConstraint_SelectedIndexChanged);
            // 
            // comboItem1
            // 
            this.comboItem1.Text = "None";
            // 
            // comboItem2
            // 
            this.comboItem2.Text = "Point";
            // 
            // comboItem3
            // 
            this.comboItem3.Text = "Hinge";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Dock = System.Windows.Forms.DockStyle.Top;
            this.label1.Location = new System.Drawing.Point(3, 16);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(54, 13);
            this.label1.TabIndex = 16;
            this.label1.Text = "Constraint";
            // 
            // AttachmentControlPhysics
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.Controls.Add(this.uxTargetOptionsGroupPanel);
            this.Name = "AttachmentControlPhysics";
            this.Size = new System.Drawing.Size(275, 456);
            this.uxTargetOptionsGroupPanel.ResumeLayout(false);
            this.uxTargetOptionsGroupPanel.PerformLayout();
            this.panelSpring.ResumeLayout(false);
            this.panelSpring.PerformLayout();
            this.panelOffset.ResumeLayout(false);
            this.panelOffset.PerformLayout();
            this.panelHinge.ResumeLayout(false);
            this.panelHinge.PerformLayout();
            this.panelPoint.ResumeLayout(false);
            this.panelPoint.PerformLayout();
            this.panelObject.ResumeLayout(false);
            this.panelObject.PerformLayout();
            this.uxObjectSetFlowLayoutPanel.ResumeLayout(false);
            this.uxObjectSetFlowLayoutPanel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
