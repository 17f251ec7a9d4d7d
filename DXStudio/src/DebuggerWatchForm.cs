/*
 * Lists the director's watches and changes them through the director's WatchAdd, WatchRename and
 * WatchRemove, looking the director up on the root form each time. After every action the list is
 * rebuilt from director.watches. That clears the selection, so Rename and Remove stay disabled
 * until an entry is picked again.
 */
using System;
using System.Windows.Forms;

namespace DXStudio
{
	/// <summary>
	/// The script variables the document watches while debugging (its &lt;debug&gt;&lt;watch&gt;
	/// entries): add, rename and remove.
	/// </summary>
	public class DebuggerWatchForm : Form
	{
		private ListBox listBoxWatches;
		private Button buttonAdd;
		private Button buttonRename;
		private Button buttonRemove;
		private Button buttonClose;

		public DebuggerWatchForm()
		{
			InitializeComponent();
		}

		private DirectorForm director
		{
			get { return DXStudioRootForm.Instance.director; }
		}

		private void RefreshWatches()
		{
			listBoxWatches.Items.Clear();
			foreach (string var in director.watches)
				listBoxWatches.Items.Add(var);
			buttonRename.Enabled = buttonRemove.Enabled = false;
		}

		private void DebuggerWatchForm_Load(object sender, EventArgs e)
		{
			RefreshWatches();
		}

		private void listBoxWatches_SelectedIndexChanged(object sender, EventArgs e)
		{
			buttonRename.Enabled = buttonRemove.Enabled = listBoxWatches.SelectedIndex >= 0;
		}

		private void buttonAdd_Click(object sender, EventArgs e)
		{
			RenameForm rform = new RenameForm();
			rform.Title = "Add Watch";
			rform.Caption = "Variable:";
			// Cancel and names already watched are ignored, so this form never adds a duplicate.
			if (rform.ShowDialog(this) == DialogResult.OK && !director.watches.Contains(rform.EntityName))
				director.WatchAdd(rform.EntityName);
			rform.Dispose();
			RefreshWatches();
		}

		private void buttonRename_Click(object sender, EventArgs e)
		{
			string var = (string)listBoxWatches.SelectedItem;
			RenameForm rform = new RenameForm("Watch", var);
			// An unchanged name, or one already in the list, is dropped silently.
			if (rform.ShowDialog(this) == DialogResult.OK && rform.EntityName != var && !director.watches.Contains(rform.EntityName))
				director.WatchRename(var, rform.EntityName);
			rform.Dispose();
			RefreshWatches();
		}

		private void buttonRemove_Click(object sender, EventArgs e)
		{
			// This runs only with a selection, since the button is disabled otherwise.
			director.WatchRemove((string)listBoxWatches.SelectedItem);
			RefreshWatches();
		}

		private void InitializeComponent()
		{
			this.listBoxWatches = new ListBox();
			this.buttonAdd = new Button();
			this.buttonRename = new Button();
			this.buttonRemove = new Button();
			this.buttonClose = new Button();
			this.SuspendLayout();
			this.listBoxWatches.IntegralHeight = false;
			this.listBoxWatches.Location = new System.Drawing.Point(12, 12);
			this.listBoxWatches.Size = new System.Drawing.Size(200, 150);
			this.listBoxWatches.TabIndex = 0;
			this.listBoxWatches.SelectedIndexChanged += new EventHandler(this.listBoxWatches_SelectedIndexChanged);
			this.buttonAdd.Location = new System.Drawing.Point(222, 12);
			this.buttonAdd.TabIndex = 1;
			this.buttonAdd.Text = "Add...";
			this.buttonAdd.Click += new EventHandler(this.buttonAdd_Click);
			this.buttonRename.Location = new System.Drawing.Point(222, 41);
			this.buttonRename.TabIndex = 2;
			this.buttonRename.Text = "Rename...";
			this.buttonRename.Click += new EventHandler(this.buttonRename_Click);
			this.buttonRemove.Location = new System.Drawing.Point(222, 70);
			this.buttonRemove.TabIndex = 3;
			this.buttonRemove.Text = "Remove";
			this.buttonRemove.Click += new EventHandler(this.buttonRemove_Click);
			this.buttonClose.DialogResult = DialogResult.Cancel;
			this.buttonClose.Location = new System.Drawing.Point(222, 139);
			this.buttonClose.TabIndex = 4;
			this.buttonClose.Text = "Close";
			this.CancelButton = this.buttonClose;
			this.ClientSize = new System.Drawing.Size(309, 174);
			this.Controls.Add(this.listBoxWatches);
			this.Controls.Add(this.buttonAdd);
			this.Controls.Add(this.buttonRename);
			this.Controls.Add(this.buttonRemove);
			this.Controls.Add(this.buttonClose);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "DebuggerWatchForm";
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "Watches";
			this.Load += new EventHandler(this.DebuggerWatchForm_Load);
			this.ResumeLayout(false);
		}
	}
}
