/*
 * Fills a drop-down list with the id of each scene element under the director's document root and
 * keeps its selection matched to SceneId. RefreshScenes rebuilds the items and then calls
 * SelectCurrent to select the stored id. Both set systemchanging while they work, so the
 * index-change handler ignores changes made by code. Only the user's picks update sceneid and
 * raise SelChanged.
 */
using System;
using System.Windows.Forms;
using System.Xml;

namespace DXStudio.Instruments.Director
{
	/// <summary>
	/// Picks one of the document's scenes by id. It reaches the scenes through the root form's
	/// director; SelChanged is raised only for the user's choices.
	/// </summary>
	public class ScenePickerControl : UserControl
	{
		private const string NoneText = "[none]";

		private ComboBox comboBoxScenes;
		private string sceneid = string.Empty;
		private bool allownone;
		/// <summary>
		/// While true, comboBoxScenes_SelectedIndexChanged returns at once, so selections made in
		/// code neither overwrite sceneid nor raise SelChanged.
		/// </summary>
		private bool systemchanging;

		public event EventHandler SelChanged;

		public ScenePickerControl()
		{
			InitializeComponent();
		}

		public string SceneId
		{
			get { return sceneid; }
			set
			{
				// A null value is stored as the empty string, which stands for no scene.
				sceneid = value == null ? string.Empty : value;
				SelectCurrent();
			}
		}

		public bool AllowNone
		{
			get { return allownone; }
			set { allownone = value; }
		}

		/// <summary>
		/// Fills the list with the document's scenes and selects SceneId in it.
		/// </summary>
		public void RefreshScenes()
		{
			systemchanging = true;
			comboBoxScenes.BeginUpdate();
			comboBoxScenes.Items.Clear();
			if (allownone)
				comboBoxScenes.Items.Add(NoneText);
			DirectorForm director = DXStudioRootForm.Instance.director;
			if (director != null && director.pck != null && director.pck.Root != null)
			{
				foreach (XmlNode scene in director.pck.Root.SelectNodes("child::scene"))
					comboBoxScenes.Items.Add(XmlRW.GetAString(scene, "id"));
			}
			comboBoxScenes.EndUpdate();
			systemchanging = false;
			SelectCurrent();
		}

		private void SelectCurrent()
		{
			systemchanging = true;
			// An empty id looks up the none entry. If the id or the none entry is absent, for
			// example with AllowNone false, IndexOf gives -1, and that clears the selection.
			int i = sceneid.Length > 0 ? comboBoxScenes.Items.IndexOf(sceneid) : comboBoxScenes.Items.IndexOf(NoneText);
			comboBoxScenes.SelectedIndex = i;
			systemchanging = false;
		}

		private void comboBoxScenes_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (systemchanging)
				return;
			string id = comboBoxScenes.SelectedItem as string;
			// The none entry and an empty selection both map back to the empty id.
			sceneid = (id == null || id == NoneText) ? string.Empty : id;
			if (SelChanged != null)
				SelChanged(this, EventArgs.Empty);
		}

		private void InitializeComponent()
		{
			this.comboBoxScenes = new ComboBox();
			this.SuspendLayout();
			this.comboBoxScenes.Dock = DockStyle.Top;
			this.comboBoxScenes.DropDownStyle = ComboBoxStyle.DropDownList;
			this.comboBoxScenes.Name = "comboBoxScenes";
			this.comboBoxScenes.TabIndex = 0;
			this.comboBoxScenes.SelectedIndexChanged += new EventHandler(this.comboBoxScenes_SelectedIndexChanged);
			this.Controls.Add(this.comboBoxScenes);
			this.Name = "ScenePickerControl";
			this.Size = new System.Drawing.Size(205, 24);
			this.ResumeLayout(false);
		}
	}
}
