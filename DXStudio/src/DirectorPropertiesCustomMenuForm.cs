/*
 * Lets the user edit a list of custom context menu items. The list box shows
 * customcontextmenuitems, and the panel beside it shows the fields of the selected item.
 * RefreshItems rebuilds the list from the ArrayList, and ShowItem copies the selected item into
 * the fields. Both work under systemchanging, so the change events they raise are ignored.
 * ItemChanged writes every field back into the selected item on each edit. Add, Remove and Move
 * change the ArrayList and then rebuild the list.
 */
using System;
using System.Collections;
using System.Windows.Forms;

namespace DXStudio
{
	/// <summary>
	/// Edits the items of the document's custom context menu: each has a name, the script run
	/// when it is chosen, a condition script that decides whether it shows, an icon and a
	/// condition script for the icon. The caller gives and takes back customcontextmenuitems.
	/// </summary>
	public class DirectorPropertiesCustomMenuForm : Form
	{
		/// <summary>
		/// The dialog edits the items in this list in place as the user types, so a change reaches
		/// the caller's items whether the dialog closes with OK or Cancel.
		/// </summary>
		public ArrayList customcontextmenuitems = new ArrayList();

		private DirectorForm director;
		private bool systemchanging;

		private ListBox listBoxItems;
		private Button buttonAdd;
		private Button buttonRemove;
		private Button buttonUp;
		private Button buttonDown;
		private Panel panelItem;
		private TextBox textBoxName;
		private TextBox textBoxScript;
		private TextBox textBoxItemCondition;
		private DXStudio.Instruments.ResourcePickerControl resourcePickerIcon;
		private TextBox textBoxIconCondition;
		private Button buttonOK;
		private Button buttonCancel;

		public DirectorPropertiesCustomMenuForm(DirectorForm director)
		{
			this.director = director;
			InitializeComponent();
		}

		private CustomContextMenuItem SelectedItem
		{
			get { return listBoxItems.SelectedItem as CustomContextMenuItem; }
		}

		private void RefreshItems(object select)
		{
			systemchanging = true;
			listBoxItems.BeginUpdate();
			listBoxItems.Items.Clear();
			foreach (CustomContextMenuItem item in customcontextmenuitems)
				listBoxItems.Items.Add(item);
			listBoxItems.EndUpdate();
			systemchanging = false;
			// This is set only after systemchanging is cleared, so the selection change shows the
			// item. ShowItem is still called directly, because selecting null after the clear
			// raises no change event.
			listBoxItems.SelectedItem = select;
			ShowItem();
		}

		private void ShowItem()
		{
			CustomContextMenuItem item = SelectedItem;
			systemchanging = true;
			panelItem.Enabled = item != null;
			buttonRemove.Enabled = buttonUp.Enabled = buttonDown.Enabled = item != null;
			textBoxName.Text = item != null ? item.name : string.Empty;
			textBoxScript.Text = item != null ? item.script : string.Empty;
			textBoxItemCondition.Text = item != null ? item.itemconditionscript : string.Empty;
			resourcePickerIcon.Resource = item != null ? item.iconsrc : string.Empty;
			textBoxIconCondition.Text = item != null ? item.iconconditionscript : string.Empty;
			systemchanging = false;
		}

		private void ItemChanged(object sender, EventArgs e)
		{
			CustomContextMenuItem item = SelectedItem;
			if (systemchanging || item == null)
				return;
			item.name = textBoxName.Text;
			item.script = textBoxScript.Text;
			item.itemconditionscript = textBoxItemCondition.Text;
			item.iconsrc = resourcePickerIcon.Resource;
			item.iconconditionscript = textBoxIconCondition.Text;
			if (sender == textBoxName)
			{
				systemchanging = true;
				// Putting the same item back at its index makes the list box redraw its text with
				// the new name.
				listBoxItems.Items[listBoxItems.SelectedIndex] = item;
				systemchanging = false;
			}
		}

		private void buttonAdd_Click(object sender, EventArgs e)
		{
			CustomContextMenuItem item = new CustomContextMenuItem();
			item.name = "Item " + (customcontextmenuitems.Count + 1);
			customcontextmenuitems.Add(item);
			RefreshItems(item);
		}

		private void buttonRemove_Click(object sender, EventArgs e)
		{
			if (SelectedItem == null)
				return;
			customcontextmenuitems.Remove(SelectedItem);
			RefreshItems(null);
		}

		private void Move(int step)
		{
			CustomContextMenuItem item = SelectedItem;
			if (item == null)
				return;
			int i = customcontextmenuitems.IndexOf(item);
			// Up on the first item, or Down on the last, does nothing.
			if (i + step < 0 || i + step >= customcontextmenuitems.Count)
				return;
			customcontextmenuitems.RemoveAt(i);
			customcontextmenuitems.Insert(i + step, item);
			RefreshItems(item);
		}

		/// <summary>
		/// Docked controls are laid out from the back of the z-order. Bringing each new label and
		/// field to the front therefore stacks the fields top to bottom in call order.
		/// </summary>
		private Label AddField(string caption, Control field, int height)
		{
			Label label = new Label();
			label.Text = caption;
			label.Dock = DockStyle.Top;
			label.Height = 16;
			field.Dock = DockStyle.Top;
			field.Height = height;
			panelItem.Controls.Add(label);
			panelItem.Controls.Add(field);
			label.BringToFront();
			field.BringToFront();
			return label;
		}

		private void InitializeComponent()
		{
			this.listBoxItems = new ListBox();
			this.buttonAdd = new Button();
			this.buttonRemove = new Button();
			this.buttonUp = new Button();
			this.buttonDown = new Button();
			this.panelItem = new Panel();
			this.textBoxName = new TextBox();
			this.textBoxScript = new TextBox();
			this.textBoxItemCondition = new TextBox();
			this.resourcePickerIcon = new DXStudio.Instruments.ResourcePickerControl();
			this.textBoxIconCondition = new TextBox();
			this.buttonOK = new Button();
			this.buttonCancel = new Button();
			this.SuspendLayout();
			this.listBoxItems.Location = new System.Drawing.Point(12, 12);
			this.listBoxItems.Size = new System.Drawing.Size(160, 290);
			this.listBoxItems.SelectedIndexChanged += delegate { if (!systemchanging) ShowItem(); };
			this.buttonAdd.Location = new System.Drawing.Point(12, 308);
			this.buttonAdd.Size = new System.Drawing.Size(38, 23);
			this.buttonAdd.Text = "Add";
			this.buttonAdd.Click += new EventHandler(this.buttonAdd_Click);
			this.buttonRemove.Location = new System.Drawing.Point(52, 308);
			this.buttonRemove.Size = new System.Drawing.Size(58, 23);
			this.buttonRemove.Text = "Remove";
			this.buttonRemove.Click += new EventHandler(this.buttonRemove_Click);
			this.buttonUp.Location = new System.Drawing.Point(112, 308);
			this.buttonUp.Size = new System.Drawing.Size(29, 23);
			this.buttonUp.Text = "Up";
			this.buttonUp.Click += delegate { Move(-1); };
			this.buttonDown.Location = new System.Drawing.Point(143, 308);
			this.buttonDown.Size = new System.Drawing.Size(29, 23);
			this.buttonDown.Text = "Dn";
			this.buttonDown.Click += delegate { Move(1); };
			this.panelItem.Location = new System.Drawing.Point(182, 12);
			this.panelItem.Size = new System.Drawing.Size(330, 320);
			this.textBoxScript.Multiline = true;
			this.textBoxScript.ScrollBars = ScrollBars.Vertical;
			this.textBoxScript.AcceptsReturn = true;
			this.textBoxItemCondition.Multiline = true;
			this.textBoxIconCondition.Multiline = true;
			this.resourcePickerIcon.AllowNone = true;
			this.resourcePickerIcon.Filter = DXStudio.Instruments.ResourcePickerControl.ResourceFilter.Images;
			AddField("Name:", this.textBoxName, 20);
			AddField("Script run when chosen:", this.textBoxScript, 80);
			AddField("Show the item when this script returns true (empty: always):", this.textBoxItemCondition, 40);
			AddField("Icon:", this.resourcePickerIcon, 70);
			AddField("Show the icon when this script returns true (empty: always):", this.textBoxIconCondition, 40);
			this.textBoxName.TextChanged += new EventHandler(this.ItemChanged);
			this.textBoxScript.TextChanged += new EventHandler(this.ItemChanged);
			this.textBoxItemCondition.TextChanged += new EventHandler(this.ItemChanged);
			this.resourcePickerIcon.ResourceChanged += new EventHandler(this.ItemChanged);
			this.textBoxIconCondition.TextChanged += new EventHandler(this.ItemChanged);
			this.buttonOK.DialogResult = DialogResult.OK;
			this.buttonOK.Location = new System.Drawing.Point(356, 340);
			this.buttonOK.Text = "OK";
			this.buttonCancel.DialogResult = DialogResult.Cancel;
			this.buttonCancel.Location = new System.Drawing.Point(437, 340);
			this.buttonCancel.Text = "Cancel";
			this.AcceptButton = this.buttonOK;
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new System.Drawing.Size(524, 374);
			this.Controls.AddRange(new Control[] { this.listBoxItems, this.buttonAdd, this.buttonRemove, this.buttonUp, this.buttonDown, this.panelItem, this.buttonOK, this.buttonCancel });
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "DirectorPropertiesCustomMenuForm";
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "Custom Context Menu";
			this.Load += delegate
			{
				if (director != null)
					resourcePickerIcon.Link(director);
				RefreshItems(customcontextmenuitems.Count > 0 ? customcontextmenuitems[0] : null);
			};
			this.ResumeLayout(false);
		}
	}
}
