/*
 * Link loads every object element of type "module" in the world's pack header into the list box,
 * in document order, each wrapped in a ModuleEntry that shows its id and module definition. Up,
 * Down and Remove change only the list and the removed list, never the XML. The document is edited
 * only in buttonOK_Click. Cancel closes with nothing applied. Link must be called before the form
 * is shown, because OK uses the stored world.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml;

namespace DXStudio
{
	/// <summary>
	/// The module objects of a 3D scene and the module definition each runs: the list can be
	/// reordered and modules removed; OK writes the changes as one undo step.
	/// </summary>
	public class ModuleManagerForm : Form
	{
		private World3D world;
		private ListBox listBoxModules;
		private Button buttonUp;
		private Button buttonDown;
		private Button buttonRemove;
		private Button buttonOK;
		private Button buttonCancel;
		/// <summary>
		/// Nodes taken off the list. They stay in the document until OK detaches them.
		/// </summary>
		private List<XmlNode> removed = new List<XmlNode>();

		private class ModuleEntry
		{
			public XmlNode node;
			public override string ToString()
			{
				return XmlRW.GetAString(node, "id") + " (" + XmlRW.GetAString(node, "moduledef") + ")";
			}
		}

		public ModuleManagerForm()
		{
			InitializeComponent();
		}

		public void Link(World3D w)
		{
			world = w;
			listBoxModules.Items.Clear();
			foreach (XmlNode n in w.pck.Root.SelectNodes("descendant::object[attribute::type=\"module\"]"))
			{
				ModuleEntry me = new ModuleEntry();
				me.node = n;
				listBoxModules.Items.Add(me);
			}
		}

		private void Move(int by)
		{
			int i = listBoxModules.SelectedIndex;
			// by is -1 for Up and +1 for Down. With no selection, or a move past either end,
			// nothing happens: with 3 items, Down on index 2 gives 3 >= 3 and returns.
			if (i < 0 || i + by < 0 || i + by >= listBoxModules.Items.Count) return;
			object item = listBoxModules.Items[i];
			listBoxModules.Items.RemoveAt(i);
			listBoxModules.Items.Insert(i + by, item);
			listBoxModules.SelectedIndex = i + by;
		}

		private void buttonRemove_Click(object sender, EventArgs e)
		{
			ModuleEntry me = listBoxModules.SelectedItem as ModuleEntry;
			if (me == null) return;
			removed.Add(me.node);
			listBoxModules.Items.Remove(me);
		}

		/// <summary>
		/// Removed modules leave the document; the others are put back in the listed order, each
		/// after the one before it among its parent's children.
		/// </summary>
		private void buttonOK_Click(object sender, EventArgs e)
		{
			foreach (XmlNode n in removed)
			{
				if (n.ParentNode != null) n.ParentNode.RemoveChild(n);
			}
			XmlNode last = null;
			foreach (ModuleEntry me in listBoxModules.Items)
			{
				XmlNode parent = me.node.ParentNode;
				// Only a node with the same parent as the previous listed node is moved. A module
				// under another parent stays put and becomes the next anchor. Example: A, C, B
				// listed under one parent puts C after A, then B after C.
				if (last != null && last.ParentNode == parent)
				{
					parent.RemoveChild(me.node);
					parent.InsertAfter(me.node, last);
				}
				last = me.node;
			}
			// The selection is cleared before ChangedDoc records the edit.
			world.Som.SelectionClear();
			world.ChangedDoc("Module Manager");
			DialogResult = DialogResult.OK;
			Close();
		}

		private static Button MakeButton(string text, int x, int y)
		{
			Button b = new Button();
			b.Text = text;
			b.Location = new System.Drawing.Point(x, y);
			return b;
		}

		private void InitializeComponent()
		{
			this.listBoxModules = new ListBox();
			this.buttonUp = MakeButton("Up", 250, 12);
			this.buttonDown = MakeButton("Down", 250, 42);
			this.buttonRemove = MakeButton("Remove", 250, 72);
			this.buttonOK = MakeButton("OK", 250, 200);
			this.buttonCancel = MakeButton("Cancel", 250, 230);
			this.SuspendLayout();
			this.listBoxModules.Location = new System.Drawing.Point(12, 12);
			this.listBoxModules.Size = new System.Drawing.Size(228, 240);
			this.buttonUp.Click += delegate { Move(-1); };
			this.buttonDown.Click += delegate { Move(1); };
			this.buttonRemove.Click += new EventHandler(this.buttonRemove_Click);
			this.buttonOK.Click += new EventHandler(this.buttonOK_Click);
			this.buttonCancel.DialogResult = DialogResult.Cancel;
			this.Controls.AddRange(new Control[] { this.listBoxModules, this.buttonUp, this.buttonDown, this.buttonRemove, this.buttonOK, this.buttonCancel });
			this.AcceptButton = this.buttonOK;
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new System.Drawing.Size(340, 266);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "Module Manager";
			this.ResumeLayout(false);
		}
	}
}
