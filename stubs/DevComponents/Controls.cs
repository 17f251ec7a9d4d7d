// Stand-in for the DevComponents control suite (not served here): the input controls of
// DevComponents.DotNetBar.Controls as their plain Windows Forms kin, and the Editors.ComboItem.
// Written from the editor's calls; border and colour styles are taken and kept.

using System;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.AdvTree;

namespace DevComponents.Editors
{
	// an entry of a combo box; shown by its Text
	public class ComboItem
	{
		public string Text { get; set; }

		public override string ToString()
		{
			return Text ?? "";
		}
	}
}

namespace DevComponents.DotNetBar.Controls
{
	public class CheckBoxX : CheckBox
	{
		/// <summary>
		/// Only kept: text is drawn by the plain Windows Forms check box, unlike the library
		/// control, where this setting turns on anti-aliased drawing.
		/// </summary>
		public bool AntiAlias { get; set; }

		public Color TextColor
		{
			get { return ForeColor; }
			set { ForeColor = value; }
		}
	}

	public class ComboBoxEx : ComboBox
	{
		// with an owner-drawn mode the items are drawn here, as their text
		protected override void OnDrawItem(DrawItemEventArgs e)
		{
			e.DrawBackground();
			if (e.Index >= 0 && e.Index < Items.Count)
			{
				bool selected = (e.State & DrawItemState.Selected) != 0;
				TextRenderer.DrawText(e.Graphics, GetItemText(Items[e.Index]), e.Font, e.Bounds,
					selected ? SystemColors.HighlightText : ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.Left);
			}
			e.DrawFocusRectangle();
			base.OnDrawItem(e);
		}
	}

	public class GroupPanel : GroupBox
	{
		public GroupPanel()
		{
			Style = new ElementStyle();
		}

		public ElementStyle Style { get; private set; }
		public Color CanvasColor { get; set; }
		public eDotNetBarStyle ColorSchemeStyle { get; set; }
	}

	public class ListViewEx : ListView
	{
		public ListViewEx()
		{
			Border = new ElementStyle();
		}

		public ElementStyle Border { get; private set; }
	}

	public class ProgressBarX : ProgressBar
	{
	}

	public class TextBoxX : TextBox
	{
		public TextBoxX()
		{
			Border = new ElementStyle();
		}

		public ElementStyle Border { get; private set; }
	}

	// the drop-down button of a ComboTree
	public class ComboTreeButton
	{
		internal ComboTree owner;
		bool visible = true;

		public bool Visible
		{
			get { return visible; }
			set { visible = value; owner.Invalidate(); }
		}
	}

	// a combo box whose drop-down list is an AdvTree
	public class ComboTree : Control
	{
		readonly DevComponents.AdvTree.AdvTree tree = new DevComponents.AdvTree.AdvTree();
		readonly ToolStripDropDown dropDown = new ToolStripDropDown();
		readonly ToolStripControlHost host;
		readonly ComboTreeButton button = new ComboTreeButton();
		readonly ElementStyle backgroundStyle = new ElementStyle();

		public ComboTree()
		{
			SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer
				| ControlStyles.ResizeRedraw | ControlStyles.Selectable, true);
			button.owner = this;
			tree.DragDropEnabled = false;
			tree.AfterNodeSelect += delegate
			{
				Invalidate();
				if (SelectedIndexChanged != null)
					SelectedIndexChanged(this, EventArgs.Empty);
			};
			tree.NodeClick += delegate { dropDown.Close(); };
			host = new ToolStripControlHost(tree);
			host.Margin = Padding.Empty;
			host.Padding = Padding.Empty;
			dropDown.Padding = Padding.Empty;
			dropDown.Items.Add(host);
			// Mono's host disposes the tree even from its finalizer, where at exit the tree's buffer may be freed already
			GC.SuppressFinalize(host);
		}

		public event EventHandler SelectedIndexChanged;

		public DevComponents.AdvTree.AdvTree AdvTree { get { return tree; } }
		public NodeCollection Nodes { get { return tree.Nodes; } }
		public Node SelectedNode { get { return tree.SelectedNode; } }
		public ElementStyle BackgroundStyle { get { return backgroundStyle; } }
		public ComboTreeButton ButtonDropDown { get { return button; } }
		public string LicenseKey { get; set; }

		public eSelectionStyle SelectionBoxStyle
		{
			get { return tree.SelectionBoxStyle; }
			set { tree.SelectionBoxStyle = value; }
		}

		public int SelectedIndex
		{
			get { return tree.SelectedIndex; }
			set { tree.SelectedIndex = value; }
		}

		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown(e);
			if (e.Button != MouseButtons.Left || !Enabled || Nodes.Count == 0)
				return;
			tree.EnsureLayout();
			host.Size = new Size(Width, Math.Min(300, Math.Max(tree.AutoScrollMinSize.Height + 4, 20)));
			dropDown.Show(this, new Point(0, Height));
			tree.Focus();
		}

		// the drop-down is no child of the control: it goes with it (with its host and tree), not later in a finalizer
		protected override void Dispose(bool disposing)
		{
			if (disposing)
				dropDown.Dispose();
			base.Dispose(disposing);
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			Graphics g = e.Graphics;
			Rectangle r = ClientRectangle;
			g.Clear(Enabled ? BackColor : SystemColors.Control);
			ControlPaint.DrawBorder(g, r, SystemColors.ControlDark, ButtonBorderStyle.Solid);
			int right = r.Right - 1;
			if (button.Visible)
			{
				right -= 16;
				ControlPaint.DrawComboButton(g, new Rectangle(right, 1, 16, r.Height - 2), Enabled ? ButtonState.Normal : ButtonState.Inactive);
			}
			Node n = tree.SelectedNode;
			if (n == null)
				return;
			int x = 3;
			Image img = n.Image;
			if (img != null)
			{
				int h = Math.Min(img.Height, r.Height - 4);
				int w = img.Height > 0 ? img.Width * h / img.Height : 0;
				g.DrawImage(img, x, (r.Height - h) / 2, w, h);
				x += w + 3;
			}
			TextRenderer.DrawText(g, Markup.Plain(n.Text), Font, Rectangle.FromLTRB(x, 1, right, r.Bottom - 1),
				Enabled ? ForeColor : SystemColors.GrayText, TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
		}
	}

	// a bar with an image, a message, an options link and a close button
	public class WarningBox : Control
	{
		readonly PictureBox picture = new PictureBox();
		readonly Label label = new Label();
		readonly LinkLabel options = new LinkLabel();
		readonly Button close = new Button();
		string text = "";

		public WarningBox()
		{
			picture.Dock = DockStyle.Left;
			picture.SizeMode = PictureBoxSizeMode.CenterImage;
			picture.Width = 24;
			label.Dock = DockStyle.Fill;
			label.TextAlign = ContentAlignment.MiddleLeft;
			options.Dock = DockStyle.Right;
			options.AutoSize = true;
			options.TextAlign = ContentAlignment.MiddleLeft;
			options.LinkClicked += delegate { if (OptionsClick != null) OptionsClick(this, EventArgs.Empty); };
			close.Dock = DockStyle.Right;
			close.Width = 24;
			close.Text = "x";
			close.FlatStyle = FlatStyle.Flat;
			close.Click += delegate { if (CloseClick != null) CloseClick(this, EventArgs.Empty); };
			Controls.Add(label);
			Controls.Add(options);
			Controls.Add(close);
			Controls.Add(picture);
		}

		public event EventHandler OptionsClick;
		public event EventHandler CloseClick;

		public override string Text
		{
			get { return text; }
			set { text = value ?? ""; label.Text = Markup.Plain(text); }
		}

		public Image Image
		{
			get { return picture.Image; }
			set { picture.Image = value; }
		}

		public string OptionsText
		{
			get { return options.Text; }
			set { options.Text = value; }
		}

		public bool CloseButtonVisible
		{
			get { return close.Visible; }
			set { close.Visible = value; }
		}
	}
}
