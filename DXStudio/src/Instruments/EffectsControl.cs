using System;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using DXStudio.Gadgets;

namespace DXStudio.Instruments
{
	/// <summary>
	/// The effects of a scene, of an object in it or of the document: the list is filled and
	/// edited by EffectUtils and written back to the effect elements on every change.
	/// </summary>
	public class EffectsControl : UserControl
	{
		/// <summary>
		/// While set, Link keeps the list as it is (a dialog is saving an edited effect).
		/// </summary>
		public bool skiprefresh;

		private WorldBase world;
		private DirectorForm director;
		private string objectid = string.Empty;
		private SuperListBox listBoxEffects;
		private Button buttonAdd;
		private Button buttonEdit;
		private Button buttonRemove;
		private Button buttonUp;
		private Button buttonDown;

		public EffectsControl()
		{
			InitializeComponent();
		}

		/// <summary>
		/// The scene's own effects.
		/// </summary>
		public void Link(WorldBase w)
		{
			Link(w, string.Empty);
		}

		/// <summary>
		/// The effects of the object objectid in the scene.
		/// </summary>
		public void Link(WorldBase w, string objectid)
		{
			world = w;
			director = null;
			this.objectid = objectid;
			RefreshData();
		}

		/// <summary>
		/// The document's effects.
		/// </summary>
		public void Link(DirectorForm director)
		{
			world = null;
			this.director = director;
			objectid = string.Empty;
			RefreshData();
		}

		/// <summary>
		/// Links a resource picker of an effect's settings to the scene or document of the effects.
		/// </summary>
		public void LinkPicker(ResourcePickerControl picker)
		{
			if (world != null) picker.Link(world); else picker.Link(director);
		}

		/// <summary>
		/// The element holding the effect elements: the object's node, the scene's or the
		/// document's root.
		/// </summary>
		private XmlNode EffectRoot
		{
			get
			{
				if (director != null) return director.pck.Root;
				if (world == null || world.pck == null) return null;
				if (objectid.Length == 0) return world.pck.Root;
				return XmlRW.FastGetNode(world.pck.Root, "descendant::object[attribute::id=\"" + objectid + "\"]");
			}
		}

		private EffectCategory Category
		{
			get
			{
				bool is2d = world is World2D;
				if (world == null || objectid.Length == 0) return is2d ? EffectCategory.EffectPlane2D : EffectCategory.Scene3D;
				if (is2d) return EffectCategory.EffectPlane2D;
				string type = XmlRW.GetAString(EffectRoot, "type").ToLower();
				if (type == "effectpoint") return EffectCategory.EffectPoint3D;
				if (type == "effectplane") return EffectCategory.EffectPlane3D;
				return EffectCategory.Object3D;
			}
		}

		public void RefreshData()
		{
			if (skiprefresh) return;
			XmlNode root = EffectRoot;
			int sel = listBoxEffects.SelectedIndex;
			if (root == null)
			{
				listBoxEffects.Items.Clear();
			}
			else
			{
				EffectUtils.Refresh(root, listBoxEffects);
				if (sel < listBoxEffects.Items.Count) listBoxEffects.SelectedIndex = sel;
			}
			UpdateButtons();
		}

		/// <summary>
		/// Writes the list back to the effect elements as one undo step.
		/// </summary>
		public void SaveData()
		{
			XmlNode root = EffectRoot;
			if (root == null) return;
			EffectUtils.Commit(world, root, listBoxEffects);
			if (world != null)
				world.ChangedDoc("Edit Effects");
			else
				director.pck.ChangedDoc("Edit Effects", true);
		}

		private void UpdateButtons()
		{
			bool linked = EffectRoot != null;
			bool any = listBoxEffects.SelectedIndex >= 0;
			buttonAdd.Enabled = linked;
			buttonEdit.Enabled = linked && any;
			buttonRemove.Enabled = linked && any;
			buttonUp.Enabled = linked && any;
			buttonDown.Enabled = linked && any;
		}

		private void buttonAdd_Click(object sender, EventArgs e)
		{
			int count = listBoxEffects.Items.Count;
			EffectUtils.Add(Category, listBoxEffects);
			if (listBoxEffects.Items.Count != count) SaveData();
		}

		private void buttonEdit_Click(object sender, EventArgs e)
		{
			EffectUtils.Edit(world, Category, listBoxEffects, this);
			SaveData();
		}

		private void buttonRemove_Click(object sender, EventArgs e)
		{
			EffectUtils.Remove(listBoxEffects);
			SaveData();
		}

		private void buttonUp_Click(object sender, EventArgs e)
		{
			EffectUtils.MoveUp(listBoxEffects);
			SaveData();
		}

		private void buttonDown_Click(object sender, EventArgs e)
		{
			EffectUtils.MoveDown(listBoxEffects);
			SaveData();
		}

		private void listBoxEffects_SelectedIndexChanged(object sender, EventArgs e)
		{
			UpdateButtons();
		}

		private void InitializeComponent()
		{
			listBoxEffects = new SuperListBox();
			buttonAdd = ButtonRow.MakeButton("Add...", new EventHandler(buttonAdd_Click));
			buttonEdit = ButtonRow.MakeButton("Edit...", new EventHandler(buttonEdit_Click));
			buttonRemove = ButtonRow.MakeButton("Remove", new EventHandler(buttonRemove_Click));
			buttonUp = ButtonRow.MakeButton("Up", new EventHandler(buttonUp_Click));
			buttonDown = ButtonRow.MakeButton("Down", new EventHandler(buttonDown_Click));
			SuspendLayout();
			// as small as their text, so the row fits a narrow object panel and leaves room for the list
			foreach (Button b in new Button[] { buttonAdd, buttonEdit, buttonRemove, buttonUp, buttonDown })
				b.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			listBoxEffects.EmptyInfoText = "No effects";
			listBoxEffects.SelectedIndexChanged += new EventHandler(listBoxEffects_SelectedIndexChanged);
			ButtonRow.Add(this, listBoxEffects, buttonAdd, buttonEdit, buttonRemove, buttonUp, buttonDown);
			Name = "EffectsControl";
			Size = new Size(240, 110);
			ResumeLayout(false);
		}
	}
}
