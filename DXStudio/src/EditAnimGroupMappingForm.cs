/*
 * Keeps the source group ids and their chosen targets as two parallel arrays, indexed like the
 * rows of the list box, where null means unmapped. Picking a row shows its target in the combo
 * box. Picking a target writes it into targets and rebuilds the row texts, and systemchanging
 * keeps the two handlers from driving each other. Only buttonOK_Click copies the choices into the
 * public fields, so after Cancel those fields keep their defaults.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

namespace DXStudio
{
	/// <summary>
	/// Maps the groups of a pasted animation onto the groups of the object. It starts from the
	/// caller's suggested matches; after OK, groupmaps holds a GroupMap for every source group
	/// given a target, and the include and merge flags say which keys are taken and how.
	/// </summary>
	public class EditAnimGroupMappingForm : System.Windows.Forms.Form
	{
		private System.Windows.Forms.ListBox listBoxMaps;
		private System.Windows.Forms.ComboBox comboBoxTarget;
		private System.Windows.Forms.CheckBox checkBoxPosition;
		private System.Windows.Forms.CheckBox checkBoxRotation;
		private System.Windows.Forms.CheckBox checkBoxScale;
		private System.Windows.Forms.CheckBox checkBoxMerge;
		private DevComponents.DotNetBar.ButtonX buttonOK;
		private DevComponents.DotNetBar.ButtonX buttonCancel;

		public ArrayList groupmaps = new ArrayList();
		public bool includepos = true;
		public bool includerot = true;
		public bool includescale = true;
		public bool merge;

		private const string NoTarget = "(not mapped)";
		private ArrayList sources;
		private string[] targets;
		private bool systemchanging;

		public EditAnimGroupMappingForm(ArrayList ids, ArrayList names, ArrayList matches)
		{
			InitializeComponent();
			sources = ids;
			targets = new string[ids.Count];
			for (int i = 0; i < ids.Count; i++)
			{
				// Every match is checked without stopping, so when two matches name the same
				// source group, the last one wins.
				foreach (GroupMap gm in matches)
				{
					if (gm.sourcegroup == (string)ids[i])
					{
						targets[i] = gm.destgroup;
					}
				}
			}
			// This entry is added first so that index 0 means no target, which
			// comboBoxTarget_SelectedIndexChanged turns into null.
			comboBoxTarget.Items.Add(NoTarget);
			foreach (object name in names)
			{
				comboBoxTarget.Items.Add(name.ToString());
			}
			RefreshList();
			if (listBoxMaps.Items.Count > 0)
			{
				listBoxMaps.SelectedIndex = 0;
			}
		}

		private void RefreshList()
		{
			int sel = listBoxMaps.SelectedIndex;
			listBoxMaps.BeginUpdate();
			listBoxMaps.Items.Clear();
			for (int i = 0; i < sources.Count; i++)
			{
				// For example "Hips -> Pelvis", or "Arm -> (not mapped)" when the target is null.
				listBoxMaps.Items.Add(sources[i] + " -> " + (targets[i] == null ? NoTarget : targets[i]));
			}
			listBoxMaps.EndUpdate();
			systemchanging = true;
			// The old row is restored under systemchanging, which keeps the list handler from
			// resetting the combo box in the middle of a change.
			listBoxMaps.SelectedIndex = sel;
			systemchanging = false;
		}

		private void listBoxMaps_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (systemchanging)
				return;
			int i = listBoxMaps.SelectedIndex;
			comboBoxTarget.Enabled = i >= 0;
			if (i < 0)
				return;
			systemchanging = true;
			comboBoxTarget.SelectedItem = targets[i] == null ? NoTarget : targets[i];
			systemchanging = false;
		}

		private void comboBoxTarget_SelectedIndexChanged(object sender, EventArgs e)
		{
			int i = listBoxMaps.SelectedIndex;
			if (systemchanging || i < 0 || comboBoxTarget.SelectedIndex < 0)
				return;
			targets[i] = comboBoxTarget.SelectedIndex == 0 ? null : (string)comboBoxTarget.SelectedItem;
			RefreshList();
		}

		private void buttonOK_Click(object sender, EventArgs e)
		{
			groupmaps.Clear();
			for (int i = 0; i < sources.Count; i++)
			{
				// Unmapped groups are left out, so groupmaps can be shorter than the source list,
				// or empty.
				if (targets[i] != null)
				{
					groupmaps.Add(new GroupMap((string)sources[i], targets[i]));
				}
			}
			includepos = checkBoxPosition.Checked;
			includerot = checkBoxRotation.Checked;
			includescale = checkBoxScale.Checked;
			merge = checkBoxMerge.Checked;
		}

		private void InitializeComponent()
		{
			Label label1 = new Label();
			this.listBoxMaps = new System.Windows.Forms.ListBox();
			this.comboBoxTarget = new System.Windows.Forms.ComboBox();
			this.checkBoxPosition = new System.Windows.Forms.CheckBox();
			this.checkBoxRotation = new System.Windows.Forms.CheckBox();
			this.checkBoxScale = new System.Windows.Forms.CheckBox();
			this.checkBoxMerge = new System.Windows.Forms.CheckBox();
			this.buttonOK = new DevComponents.DotNetBar.ButtonX();
			this.buttonCancel = new DevComponents.DotNetBar.ButtonX();
			this.SuspendLayout();
			this.listBoxMaps.Location = new Point(12, 12);
			this.listBoxMaps.Size = new Size(296, 160);
			this.listBoxMaps.SelectedIndexChanged += new System.EventHandler(this.listBoxMaps_SelectedIndexChanged);
			label1.AutoSize = true;
			label1.Location = new Point(12, 184);
			label1.Text = "Maps to group:";
			this.comboBoxTarget.DropDownStyle = ComboBoxStyle.DropDownList;
			this.comboBoxTarget.Location = new Point(110, 180);
			this.comboBoxTarget.Size = new Size(198, 21);
			this.comboBoxTarget.SelectedIndexChanged += new System.EventHandler(this.comboBoxTarget_SelectedIndexChanged);
			this.checkBoxPosition.AutoSize = true;
			this.checkBoxPosition.Checked = true;
			this.checkBoxPosition.Location = new Point(12, 212);
			this.checkBoxPosition.Text = "Position keys";
			this.checkBoxRotation.AutoSize = true;
			this.checkBoxRotation.Checked = true;
			this.checkBoxRotation.Location = new Point(12, 234);
			this.checkBoxRotation.Text = "Rotation keys";
			this.checkBoxScale.AutoSize = true;
			this.checkBoxScale.Checked = true;
			this.checkBoxScale.Location = new Point(12, 256);
			this.checkBoxScale.Text = "Scale keys";
			this.checkBoxMerge.AutoSize = true;
			this.checkBoxMerge.Location = new Point(160, 212);
			this.checkBoxMerge.Text = "Merge with existing keys";
			this.buttonOK.DialogResult = DialogResult.OK;
			this.buttonOK.Location = new Point(152, 284);
			this.buttonOK.Size = new Size(75, 23);
			this.buttonOK.Text = "OK";
			this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
			this.buttonCancel.DialogResult = DialogResult.Cancel;
			this.buttonCancel.Location = new Point(233, 284);
			this.buttonCancel.Size = new Size(75, 23);
			this.buttonCancel.Text = "Cancel";
			this.AcceptButton = this.buttonOK;
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new Size(320, 319);
			this.Controls.AddRange(new Control[] { this.listBoxMaps, label1, this.comboBoxTarget, this.checkBoxPosition, this.checkBoxRotation, this.checkBoxScale, this.checkBoxMerge, this.buttonOK, this.buttonCancel });
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "Map Animation Groups";
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
