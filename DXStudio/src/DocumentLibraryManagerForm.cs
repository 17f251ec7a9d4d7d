/*
 * Shows the document's library packs in a list box and runs the New, Rename and Remove commands on
 * them through the root form, rebuilding the list after each one. pck reads the open document's
 * pack from the root form on every use. The list holds names without the .dxlibrary suffix, and
 * each command adds the suffix back.
 */
using System;
using System.Windows.Forms;

namespace DXStudio
{
	/// <summary>
	/// Lists the libraries (.dxlibrary packs) held in the open document, and makes, renames and
	/// removes them.
	/// </summary>
	public class DocumentLibraryManagerForm : Form
	{
		private ListBox listBoxLibraries;
		private Button buttonNew;
		private Button buttonRename;
		private Button buttonRemove;
		private Button buttonClose;

		public DocumentLibraryManagerForm()
		{
			InitializeComponent();
		}

		private MemoryPack pck
		{
			get { return DXStudioRootForm.Instance.director.pck; }
		}

		private void RefreshLibraries()
		{
			listBoxLibraries.Items.Clear();
			foreach (string name in DXStudioRootForm.Instance.GetLibraryPackNames())
			{
				MemoryPack mp = DXStudioRootForm.Instance.GetLibraryPackByName(name);
				// A name that the root form lists but cannot return a pack for is shown with 0
				// files.
				int count = mp != null ? mp.Contents.Count - 1 : 0;
				listBoxLibraries.Items.Add(new LibraryItem(name, count));
			}
			UpdateButtons();
		}

		private class LibraryItem
		{
			public string name;
			private int count;
			public LibraryItem(string name, int count)
			{
				this.name = name;
				this.count = count;
			}
			public override string ToString()
			{
				// For example "Props (1 file)", "Props (3 files)", and "0 files" for a count of
				// zero.
				return name + " (" + count + " file" + (count != 1 ? "s" : "") + ")";
			}
		}

		private void UpdateButtons()
		{
			buttonRename.Enabled = buttonRemove.Enabled = listBoxLibraries.SelectedItem != null;
		}

		private void buttonNew_Click(object sender, EventArgs e)
		{
			GenericAddForm gf = new GenericAddForm(pck, AddMode.AddLibrary);
			if (gf.ShowDialog(this) == DialogResult.OK)
				gf.DoAdd();
			// The list is rebuilt even after Cancel. Rebuilding clears the selection, so
			// UpdateButtons then disables Rename and Remove.
			RefreshLibraries();
		}

		private void buttonRename_Click(object sender, EventArgs e)
		{
			LibraryItem item = listBoxLibraries.SelectedItem as LibraryItem;
			if (item == null)
				return;
			RenameForm rf = new RenameForm("Library", item.name);
			// Cancel, or an unchanged name, leaves everything as it is.
			if (rf.ShowDialog(this) != DialogResult.OK || rf.EntityName == item.name)
				return;
			string newname = rf.EntityName + ".dxlibrary";
			// The new name is checked, with its suffix, against the document's pack before
			// anything is renamed.
			if (!Utils.IsFileNameUnique(pck, newname))
			{
				Utils.ShowMessageBox(this, "A resource called '" + newname + "' already exists.", "Cannot Rename Library", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				return;
			}
			DXStudioRootForm.Instance.RenameResource(Utils.DXPathCombine("#", item.name + ".dxlibrary"), Utils.DXPathCombine("#", newname), false, false);
			RefreshLibraries();
		}

		private void buttonRemove_Click(object sender, EventArgs e)
		{
			LibraryItem item = listBoxLibraries.SelectedItem as LibraryItem;
			if (item == null)
				return;
			if (Utils.ShowMessageBox(this, "Remove the library '" + item.name + "' and everything in it from the document?", "Confirm Library Remove", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
				return;
			DXStudioRootForm.Instance.RemoveResource(pck, item.name + ".dxlibrary");
			RefreshLibraries();
		}

		private void InitializeComponent()
		{
			this.listBoxLibraries = new ListBox();
			this.buttonNew = new Button();
			this.buttonRename = new Button();
			this.buttonRemove = new Button();
			this.buttonClose = new Button();
			this.SuspendLayout();
			this.listBoxLibraries.Location = new System.Drawing.Point(12, 12);
			this.listBoxLibraries.Name = "listBoxLibraries";
			this.listBoxLibraries.Size = new System.Drawing.Size(250, 160);
			this.listBoxLibraries.SelectedIndexChanged += delegate { UpdateButtons(); };
			this.buttonNew.Location = new System.Drawing.Point(272, 12);
			this.buttonNew.Name = "buttonNew";
			this.buttonNew.Text = "New...";
			this.buttonNew.Click += new EventHandler(this.buttonNew_Click);
			this.buttonRename.Location = new System.Drawing.Point(272, 41);
			this.buttonRename.Name = "buttonRename";
			this.buttonRename.Text = "Rename...";
			this.buttonRename.Click += new EventHandler(this.buttonRename_Click);
			this.buttonRemove.Location = new System.Drawing.Point(272, 70);
			this.buttonRemove.Name = "buttonRemove";
			this.buttonRemove.Text = "Remove";
			this.buttonRemove.Click += new EventHandler(this.buttonRemove_Click);
			this.buttonClose.DialogResult = DialogResult.OK;
			this.buttonClose.Location = new System.Drawing.Point(272, 149);
			this.buttonClose.Name = "buttonClose";
			this.buttonClose.Text = "Close";
			this.AcceptButton = this.buttonClose;
			this.CancelButton = this.buttonClose;
			this.ClientSize = new System.Drawing.Size(359, 184);
			this.Controls.AddRange(new Control[] { this.listBoxLibraries, this.buttonNew, this.buttonRename, this.buttonRemove, this.buttonClose });
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "DocumentLibraryManagerForm";
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "Document Library Manager";
			this.Load += delegate { RefreshLibraries(); };
			this.ResumeLayout(false);
		}
	}
}
