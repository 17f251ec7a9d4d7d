/*
 * Shows the scene's object tree as a read-only picker with selection commits and modification
 * turned off. On load it preselects SelectedObjectID, and OK copies the tree's selection back.
 * Scene must be set before Load, which hands it to the tree.
 */
using System;
using System.Windows.Forms;
using DXStudio.Instruments.Scene;

namespace DXStudio
{
	/// <summary>
	/// Picks one object of a scene from its object tree, without changing the scene's selection.
	/// </summary>
	public class SceneObjectsForm : Form
	{
		public SceneEditBaseForm se;
		private string selectedobjectid = string.Empty;
		private SceneObjectsControl sceneObjects1;
		private Button buttonOK;
		private Button buttonCancel;

		public SceneObjectsForm()
		{
			InitializeComponent();
		}

		public SceneEditBaseForm Scene
		{
			get { return se; }
			set { se = value; }
		}

		public string SelectedObjectID
		{
			get { return selectedobjectid; }
			set { selectedobjectid = value; }
		}

		private void SceneObjectsForm_Load(object sender, EventArgs e)
		{
			sceneObjects1.SetScene(se);
			sceneObjects1.RefreshWorld();
			sceneObjects1.SelObjectId(selectedobjectid);
		}

		/// <summary>
		/// Cancel leaves SelectedObjectID unchanged.
		/// </summary>
		private void buttonOK_Click(object sender, EventArgs e)
		{
			selectedobjectid = sceneObjects1.SelectedId;
			DialogResult = DialogResult.OK;
			Close();
		}

		private void InitializeComponent()
		{
			this.sceneObjects1 = new SceneObjectsControl();
			this.buttonOK = new Button();
			this.buttonCancel = new Button();
			Panel panelButtons = new Panel();
			this.SuspendLayout();
			this.sceneObjects1.cancommitsel = false;
			this.sceneObjects1.allowmodification = false;
			this.sceneObjects1.ShowToolbar = false;
			this.sceneObjects1.Dock = DockStyle.Fill;
			panelButtons.Dock = DockStyle.Bottom;
			panelButtons.Height = 36;
			this.buttonOK.Text = "OK";
			this.buttonOK.Location = new System.Drawing.Point(110, 6);
			this.buttonOK.Click += new EventHandler(this.buttonOK_Click);
			this.buttonCancel.Text = "Cancel";
			this.buttonCancel.DialogResult = DialogResult.Cancel;
			this.buttonCancel.Location = new System.Drawing.Point(190, 6);
			panelButtons.Controls.Add(this.buttonOK);
			panelButtons.Controls.Add(this.buttonCancel);
			this.Controls.Add(this.sceneObjects1);
			this.Controls.Add(panelButtons);
			this.AcceptButton = this.buttonOK;
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new System.Drawing.Size(280, 400);
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "Select Object";
			this.Load += new EventHandler(this.SceneObjectsForm_Load);
			this.ResumeLayout(false);
		}
	}
}
