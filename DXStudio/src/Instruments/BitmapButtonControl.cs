/*
 * Edits the bitmap-button settings of the first selected scene object: one normal bitmap, plus a
 * bitmap, a sound and a transition time for each of the hover and down states. Link gives the
 * scene editor to each picker and then calls RefreshData. RefreshData finds the object's XML node
 * by id and loads seven properties into the child controls. Every change event from a picker or
 * spinner calls CommitData, which writes all seven values back to the same node and reports the
 * edit through ChangedDoc. The systemchanging flag stops those events from writing back while the
 * control fills its own children.
 */
using System;
using System.Xml;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using DXStudio.Gadgets;

namespace DXStudio.Instruments
{
	public class BitmapButtonControl : System.Windows.Forms.UserControl
	{
        /// <summary>
        /// Scene editor supplied by Link; until it is set, RefreshData and CommitData return
        /// without doing anything.
        /// </summary>
        public SceneEditBaseForm se;
        /// <summary>
        /// True while this control is pushing values into its children, so CommitData ignores the
        /// change events that result.
        /// </summary>
        private bool systemchanging;

		private System.ComponentModel.IContainer components;
        private DXStudio.Gadgets.GroupPanel groupPanel1;
        private DXStudio.Gadgets.GroupPanel groupPanel2;
        private DXStudio.Gadgets.GroupPanel groupPanel3;
        private DXStudio.Gadgets.ValueSpinnerControl valueSpinnerControlTransitionTimeHover;
        private System.Windows.Forms.Label label1;
        private BitmapPickerControl bitmapPickerControlNormal;
        private BitmapPickerControl bitmapPickerControlHover;
        private SoundPickerControl soundPickerControlHover;
        private BitmapPickerControl bitmapPickerControlDown;
        private SoundPickerControl soundPickerControlDown;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private DXStudio.Gadgets.ValueSpinnerControl valueSpinnerControlTransitionTimeDown;

		/// <summary>
		/// InitializeComponent builds the child controls and wires their change handlers, but
		/// nothing can be read or written until Link supplies an editor.
		/// </summary>
		public BitmapButtonControl()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

		}

        private void BitmapButtonControl_Load(object sender, System.EventArgs e)
        {

        }

		/// <summary>
		/// The pickers are linked with systemchanging set, so any change event raised meanwhile is
		/// dropped by CommitData. The flag is cleared before RefreshData, which sets and clears it
		/// on its own.
		/// </summary>
		public void Link(SceneEditBaseForm se)
		{
			this.se = se;
            systemchanging = true;
            bitmapPickerControlNormal.Link(se);
            bitmapPickerControlHover.Link(se);
            bitmapPickerControlDown.Link(se);
            soundPickerControlDown.Link(se);
            soundPickerControlHover.Link(se);
            systemchanging = false;
            RefreshData();
		}

		/// <summary>
		/// Reads only the first selected object, at index 0. With no editor or an empty selection,
		/// it returns and the controls keep whatever they showed before.
		/// </summary>
		public void RefreshData()
		{
			if (se == null) return;
			if (se.Som.Selection.Count == 0) return;

            systemchanging = true;
            ObjectInfo info = se.SceneWorld.SelectionInfo(0);
            if (info != null)
            {
                string id = info.id;
                // Matches the first object element at any depth whose id attribute equals the
                // selected id, with the id placed inside double quotes in the query.
                XmlNode node = se.MemPack.Root.SelectSingleNode("descendant::object[attribute::id=\"" + id + "\"]");
                // Properties are read from the node EditKeyframeNode returns rather than from the
                // object node itself; CommitData uses the same call, so reads and writes target
                // the same node.
                XmlNode curnode = se.SceneWorld.EditKeyframeNode(node,false);

                string normalbitmap = string.Empty;
                string hoverbitmap = string.Empty;
                string hoversound = string.Empty;
                string downbitmap = string.Empty;
                string downsound = string.Empty;
                float hovertransitiontime = 0;
                float downtransitiontime = 0;

                XmlRW.GetStringProperty(curnode, "normalbitmap", ref normalbitmap);
                XmlRW.GetStringProperty(curnode, "hoverbitmap", ref hoverbitmap);
                XmlRW.GetStringProperty(curnode, "hoversound", ref hoversound);
                XmlRW.GetStringProperty(curnode, "downbitmap", ref downbitmap);
                XmlRW.GetStringProperty(curnode, "downsound", ref downsound);
                XmlRW.GetFloatProperty(curnode, "hovertransitiontime", ref hovertransitiontime);
                XmlRW.GetFloatProperty(curnode, "downtransitiontime", ref downtransitiontime); 

                valueSpinnerControlTransitionTimeHover.Value = hovertransitiontime;
                valueSpinnerControlTransitionTimeDown.Value = downtransitiontime;
                bitmapPickerControlNormal.SelBitmap = normalbitmap;
                bitmapPickerControlHover.SelBitmap = hoverbitmap;
                soundPickerControlHover.SelSound = hoversound;
                bitmapPickerControlDown.SelBitmap = downbitmap;
                soundPickerControlDown.SelSound = downsound;
            }
            // Cleared even when SelectionInfo returned null, so later user edits are not blocked.
            systemchanging = false;
		}

        /// <summary>
        /// Writes every property on each call, not just the one whose control changed. A single
        /// picker change therefore rewrites all seven values from the current control state.
        /// </summary>
        public void CommitData()
        {
            // This check comes first so that changes made by RefreshData or Link never reach the
            // document.
            if (systemchanging) return;
            if (se == null) return;
            if (se.Som.Selection.Count == 0) return;

            ObjectInfo info = se.SceneWorld.SelectionInfo(0);
            if (info != null)
            {
                string id = info.id;
                XmlNode node = se.MemPack.Root.SelectSingleNode("descendant::object[attribute::id=\"" + id + "\"]");
                XmlNode curnode = se.SceneWorld.EditKeyframeNode(node,false);

                string normalbitmap = string.Empty;
                string hoverbitmap = string.Empty;
                string hoversound = string.Empty;
                string downbitmap = string.Empty;
                string downsound = string.Empty;
                float hovertransitiontime = 0;
                float downtransitiontime = 0;

                hovertransitiontime = valueSpinnerControlTransitionTimeHover.Value;
                downtransitiontime = valueSpinnerControlTransitionTimeDown.Value;

                normalbitmap = bitmapPickerControlNormal.SelBitmap;
                hoverbitmap = bitmapPickerControlHover.SelBitmap;
                hoversound = soundPickerControlHover.SelSound;
                downbitmap = bitmapPickerControlDown.SelBitmap;
                downsound = soundPickerControlDown.SelSound;

                XmlRW.SetStringProperty(curnode, "normalbitmap", normalbitmap);
                XmlRW.SetStringProperty(curnode, "hoverbitmap", hoverbitmap);
                XmlRW.SetStringProperty(curnode, "hoversound", hoversound);
                XmlRW.SetStringProperty(curnode, "downbitmap", downbitmap);
                XmlRW.SetStringProperty(curnode, "downsound", downsound);
                XmlRW.SetFloatProperty(curnode, "hovertransitiontime", hovertransitiontime);
                XmlRW.SetFloatProperty(curnode, "downtransitiontime", downtransitiontime);

                // Reports the change to the editor with this description, once per committed edit.
                se.ChangedDoc("Edit Bitmap Button Settings");
            }
        }

        /// <summary>
        /// Shared by the hover and down spinners; both ValueChanged events are wired to it in
        /// InitializeComponent.
        /// </summary>
        private void valueSpinnerControlTransitionTime_ValueChanged(object sender, System.EventArgs e)
        {
            CommitData();
        }

        private void bitmapPickerControlNormal_SelBitmapChanged(object sender, System.EventArgs e)
        {
            CommitData();
        }

        private void bitmapPickerControlHover_SelBitmapChanged(object sender, System.EventArgs e)
        {
            CommitData();
        }

        private void soundPickerControlDown_Load(object sender, System.EventArgs e)
        {
        }

        private void soundPickerControlDown_SelSoundChanged(object sender, System.EventArgs e)
        {
            CommitData();
        }

        private void bitmapPickerControlDown_SelBitmapChanged(object sender, System.EventArgs e)
        {
            CommitData();
        }

        private void soundPickerControlHover_SelSoundChanged(object sender, System.EventArgs e)
        {
            CommitData();
        }

        private void valueSpinnerControlTransitionTimeHover_Load(object sender, System.EventArgs e)
        {
        }

		/// <summary>
		/// Disposes the designer component container only on explicit disposal, then lets the base
		/// class release the child controls.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if (disposing && (components != null) )
			{
				components.Dispose();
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
            this.groupPanel3 = new DXStudio.Gadgets.GroupPanel();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.valueSpinnerControlTransitionTimeDown = new DXStudio.Gadgets.ValueSpinnerControl();
            this.bitmapPickerControlDown = new DXStudio.Instruments.BitmapPickerControl();
            this.soundPickerControlDown = new DXStudio.Instruments.SoundPickerControl();
            this.groupPanel2 = new DXStudio.Gadgets.GroupPanel();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.valueSpinnerControlTransitionTimeHover = new DXStudio.Gadgets.ValueSpinnerControl();
            this.bitmapPickerControlHover = new DXStudio.Instruments.BitmapPickerControl();
            this.soundPickerControlHover = new DXStudio.Instruments.SoundPickerControl();
            this.groupPanel1 = new DXStudio.Gadgets.GroupPanel();
            this.bitmapPickerControlNormal = new DXStudio.Instruments.BitmapPickerControl();
            this.groupPanel3.SuspendLayout();
            this.groupPanel2.SuspendLayout();
            this.groupPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupPanel3
            // 
            this.groupPanel3.AutoSize = true;
            this.groupPanel3.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(157)))), ((int)(((byte)(185)))));
            this.groupPanel3.BorderTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(44)))), ((int)(((byte)(55)))), ((int)(((byte)(92)))));
            this.groupPanel3.Controls.Add(this.soundPickerControlDown);
            this.groupPanel3.Controls.Add(this.label4);
            this.groupPanel3.Controls.Add(this.bitmapPickerControlDown);
            this.groupPanel3.Controls.Add(this.valueSpinnerControlTransitionTimeDown);
            this.groupPanel3.Controls.Add(this.label3);
            this.groupPanel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupPanel3.Location = new System.Drawing.Point(0, 255);
            this.groupPanel3.Name = "groupPanel3";
            this.groupPanel3.Size = new System.Drawing.Size(266, 179);
            this.groupPanel3.TabIndex = 1;
            this.groupPanel3.TabStop = false;
            this.groupPanel3.Text = "Down";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Dock = System.Windows.Forms.DockStyle.Top;
            this.label3.Location = new System.Drawing.Point(3, 16);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(93, 13);
            this.label3.TabIndex = 1;
            this.label3.Text = "Transition Time (s)";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Dock = System.Windows.Forms.DockStyle.Top;
            this.label4.Location = new System.Drawing.Point(3, 106);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(38, 13);
            this.label4.TabIndex = 2;
            this.label4.Text = "Sound";
            // 
            // valueSpinnerControlTransitionTimeDown
            // 
            this.valueSpinnerControlTransitionTimeDown.AutoSize = true;
            this.valueSpinnerControlTransitionTimeDown.DecimalPlaces = 3;
            this.valueSpinnerControlTransitionTimeDown.Dock = System.Windows.Forms.DockStyle.Top;
            this.valueSpinnerControlTransitionTimeDown.IgnoreDecimalPlaces = 2;
            this.valueSpinnerControlTransitionTimeDown.Location = new System.Drawing.Point(3, 29);
            this.valueSpinnerControlTransitionTimeDown.Max = 10F;
            this.valueSpinnerControlTransitionTimeDown.MaximumSize = new System.Drawing.Size(1280, 20);
            this.valueSpinnerControlTransitionTimeDown.Min = 0F;
            this.valueSpinnerControlTransitionTimeDown.MinimumSize = new System.Drawing.Size(32, 20);
            this.valueSpinnerControlTransitionTimeDown.Name = "valueSpinnerControlTransitionTimeDown";
            this.valueSpinnerControlTransitionTimeDown.Size = new System.Drawing.Size(260, 20);
            this.valueSpinnerControlTransitionTimeDown.TabIndex = 0;
            this.valueSpinnerControlTransitionTimeDown.UseChanging = false;
            this.valueSpinnerControlTransitionTimeDown.Value = 0F;
            this.valueSpinnerControlTransitionTimeDown.ValueChanged += new System.EventHandler(this.valueSpinnerControlTransitionTime_ValueChanged);
            // 
            // bitmapPickerControlDown
            // 
            this.bitmapPickerControlDown.AllowAdd = true;
            this.bitmapPickerControlDown.AllowNone = true;
            this.bitmapPickerControlDown.Dock = System.Windows.Forms.DockStyle.Top;
            this.bitmapPickerControlDown.Filter = DXStudio.Instruments.BitmapPickerControl.BitmapFilter.All;
            this.bitmapPickerControlDown.Location = new System.Drawing.Point(3, 49);
            this.bitmapPickerControlDown.Name = "bitmapPickerControlDown";
            this.bitmapPickerControlDown.SelBitmap = "";
            this.bitmapPickerControlDown.ShowBar = false;
            this.bitmapPickerControlDown.Size = new System.Drawing.Size(260, 57);
            this.bitmapPickerControlDown.TabIndex = 1;
            this.bitmapPickerControlDown.SelBitmapChanged += new System.EventHandler(this.bitmapPickerControlDown_SelBitmapChanged);
            // 
            // soundPickerControlDown
            // 
            this.soundPickerControlDown.AllowAdd = true;
            this.soundPickerControlDown.AllowNone = true;
            this.soundPickerControlDown.Dock = System.Windows.Forms.DockStyle.Top;
            this.soundPickerControlDown.Filter = DXStudio.Instruments.SoundPickerControl.SoundFilter.All;
            this.soundPickerControlDown.Location = new System.Drawing.Point(3, 119);
            this.soundPickerControlDown.Name = "soundPickerControlDown";
            this.soundPickerControlDown.SelSound = "";
            this.soundPickerControlDown.ShowBar = false;
            this.soundPickerControlDown.Size = new System.Drawing.Size(260, 57);
            this.soundPickerControlDown.TabIndex = 0;
            this.soundPickerControlDown.SelSoundChanged += new System.EventHandler(this.soundPickerControlDown_SelSoundChanged);
            // 
            // groupPanel2
            // 
            this.groupPanel2.AutoSize = true;
            this.groupPanel2.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(157)))), ((int)(((byte)(185)))));
            this.groupPanel2.BorderTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(44)))), ((int)(((byte)(55)))), ((int)(((byte)(92)))));
            this.groupPanel2.Controls.Add(this.soundPickerControlHover);
            this.groupPanel2.Controls.Add(this.label2);
            this.groupPanel2.Controls.Add(this.bitmapPickerControlHover);
            this.groupPanel2.Controls.Add(this.valueSpinnerControlTransitionTimeHover);
            this.groupPanel2.Controls.Add(this.label1);
            this.groupPanel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupPanel2.Location = new System.Drawing.Point(0, 76);
            this.groupPanel2.Name = "groupPanel2";
            this.groupPanel2.Size = new System.Drawing.Size(266, 179);
            this.groupPanel2.TabIndex = 1;
            this.groupPanel2.TabStop = false;
            this.groupPanel2.Text = "Hover";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Dock = System.Windows.Forms.DockStyle.Top;
            this.label1.Location = new System.Drawing.Point(3, 16);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(93, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "Transition Time (s)";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Dock = System.Windows.Forms.DockStyle.Top;
            this.label2.Location = new System.Drawing.Point(3, 106);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(38, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "Sound";
            // 
            // valueSpinnerControlTransitionTimeHover
            // 
            this.valueSpinnerControlTransitionTimeHover.AutoSize = true;
            this.valueSpinnerControlTransitionTimeHover.DecimalPlaces = 3;
            this.valueSpinnerControlTransitionTimeHover.Dock = System.Windows.Forms.DockStyle.Top;
            this.valueSpinnerControlTransitionTimeHover.IgnoreDecimalPlaces = 2;
            this.valueSpinnerControlTransitionTimeHover.Location = new System.Drawing.Point(3, 29);
            this.valueSpinnerControlTransitionTimeHover.Max = 10F;
            this.valueSpinnerControlTransitionTimeHover.MaximumSize = new System.Drawing.Size(1280, 20);
            this.valueSpinnerControlTransitionTimeHover.Min = 0F;
            this.valueSpinnerControlTransitionTimeHover.MinimumSize = new System.Drawing.Size(32, 20);
            this.valueSpinnerControlTransitionTimeHover.Name = "valueSpinnerControlTransitionTimeHover";
            this.valueSpinnerControlTransitionTimeHover.Size = new System.Drawing.Size(260, 20);
            this.valueSpinnerControlTransitionTimeHover.TabIndex = 0;
            this.valueSpinnerControlTransitionTimeHover.UseChanging = false;
            this.valueSpinnerControlTransitionTimeHover.Value = 0F;
            this.valueSpinnerControlTransitionTimeHover.Load += new System.EventHandler(this.valueSpinnerControlTransitionTimeHover_Load);
            this.valueSpinnerControlTransitionTimeHover.ValueChanged += new System.EventHandler(this.valueSpinnerControlTransitionTime_ValueChanged);
            // 
            // bitmapPickerControlHover
            // 
            this.bitmapPickerControlHover.AllowAdd = true;
            this.bitmapPickerControlHover.AllowNone = true;
            this.bitmapPickerControlHover.Dock = System.Windows.Forms.DockStyle.Top;
            this.bitmapPickerControlHover.Filter = DXStudio.Instruments.BitmapPickerControl.BitmapFilter.All;
            this.bitmapPickerControlHover.Location = new System.Drawing.Point(3, 49);
            this.bitmapPickerControlHover.Name = "bitmapPickerControlHover";
            this.bitmapPickerControlHover.SelBitmap = "";
            this.bitmapPickerControlHover.ShowBar = false;
            this.bitmapPickerControlHover.Size = new System.Drawing.Size(260, 57);
            this.bitmapPickerControlHover.TabIndex = 1;
            this.bitmapPickerControlHover.SelBitmapChanged += new System.EventHandler(this.bitmapPickerControlHover_SelBitmapChanged);
            // 
            // soundPickerControlHover
            // 
            this.soundPickerControlHover.AllowAdd = true;
            this.soundPickerControlHover.AllowNone = true;
            this.soundPickerControlHover.Dock = System.Windows.Forms.DockStyle.Top;
            this.soundPickerControlHover.Filter = DXStudio.Instruments.SoundPickerControl.SoundFilter.All;
            this.soundPickerControlHover.Location = new System.Drawing.Point(3, 119);
            this.soundPickerControlHover.Name = "soundPickerControlHover";
            this.soundPickerControlHover.SelSound = "";
            this.soundPickerControlHover.ShowBar = false;
            this.soundPickerControlHover.Size = new System.Drawing.Size(260, 57);
            this.soundPickerControlHover.TabIndex = 0;
            this.soundPickerControlHover.SelSoundChanged += new System.EventHandler(this.soundPickerControlHover_SelSoundChanged);
            // 
            // groupPanel1
            // 
            this.groupPanel1.AutoSize = true;
            this.groupPanel1.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(157)))), ((int)(((byte)(185)))));
            this.groupPanel1.BorderTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(44)))), ((int)(((byte)(55)))), ((int)(((byte)(92)))));
            this.groupPanel1.Controls.Add(this.bitmapPickerControlNormal);
            this.groupPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupPanel1.Location = new System.Drawing.Point(0, 0);
            this.groupPanel1.Name = "groupPanel1";
            this.groupPanel1.Size = new System.Drawing.Size(266, 76);
            this.groupPanel1.TabIndex = 1;
            this.groupPanel1.TabStop = false;
            this.groupPanel1.Text = "Normal";
            // 
            // bitmapPickerControlNormal
            // 
            this.bitmapPickerControlNormal.AllowAdd = true;
            this.bitmapPickerControlNormal.AllowNone = true;
            this.bitmapPickerControlNormal.Dock = System.Windows.Forms.DockStyle.Top;
            this.bitmapPickerControlNormal.Filter = DXStudio.Instruments.BitmapPickerControl.BitmapFilter.All;
            this.bitmapPickerControlNormal.Location = new System.Drawing.Point(3, 16);
            this.bitmapPickerControlNormal.Name = "bitmapPickerControlNormal";
            this.bitmapPickerControlNormal.SelBitmap = "";
            this.bitmapPickerControlNormal.ShowBar = false;
            this.bitmapPickerControlNormal.Size = new System.Drawing.Size(260, 57);
            this.bitmapPickerControlNormal.TabIndex = 0;
            this.bitmapPickerControlNormal.SelBitmapChanged += new System.EventHandler(this.bitmapPickerControlNormal_SelBitmapChanged);
            // 
            // BitmapButtonControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.AutoSize = true;
            this.Controls.Add(this.groupPanel3);
            this.Controls.Add(this.groupPanel2);
            this.Controls.Add(this.groupPanel1);
            this.Name = "BitmapButtonControl";
            this.Size = new System.Drawing.Size(266, 434);
            this.Load += new System.EventHandler(this.BitmapButtonControl_Load);
            this.groupPanel3.ResumeLayout(false);
            this.groupPanel3.PerformLayout();
            this.groupPanel2.ResumeLayout(false);
            this.groupPanel2.PerformLayout();
            this.groupPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
		#endregion
	}
}
