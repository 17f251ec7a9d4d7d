// Stand-in for the DevComponents control suite (not served here): the AdvTree tree control, drawn by
// itself: nodes with cells, images, check boxes, multiple selection, expand/collapse, node drag and
// drop, in-place cell editing. Written from the editor's calls; styles are taken and kept.

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;

namespace DevComponents.AdvTree
{
	public class AdvTree : ScrollableControl, ISupportInitialize
	{
		readonly NodeCollection nodes;
		readonly SelectedNodesCollection selectedNodes;
		readonly List<Node> rows = new List<Node>();	// the shown nodes, top to bottom
		readonly Dictionary<FontStyle, Font> fonts = new Dictionary<FontStyle, Font>();
		readonly List<ElementStyle> styles = new List<ElementStyle>();
		readonly ElementStyle backgroundStyle = new ElementStyle();
		Node selectedNode, downNode, dragNode, hoverNode, editCandidate;
		Point downPoint;
		bool layoutValid;
		int updating;
		int dropLineY = -1;		// content y of the insertion line while a node is dragged over
		Node dropInto;			// or the node it would go into
		TextBox editBox;
		Cell editCell;
		Timer editTimer;
		ImageList imageList;
		int indent = 16, expandWidth = 12, nodeSpacing = 2;

		public AdvTree()
		{
			nodes = new NodeCollection(null, this);
			selectedNodes = new SelectedNodesCollection(this);
			SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer
				| ControlStyles.ResizeRedraw | ControlStyles.Selectable, true);
			BackColor = SystemColors.Window;
			base.AutoScroll = true;
			DragDropEnabled = true;
		}

		public event AdvTreeNodeEventHandler AfterNodeSelect;
		public event AdvTreeNodeEventHandler AfterExpand;
		public event AdvTreeNodeEventHandler AfterCollapse;
		public event AdvTreeCellEventHandler AfterCheck;
		public event CellEditEventHandler AfterCellEdit;
		public event TreeDragDropEventHandler BeforeNodeDrop;
		public event TreeDragDropEventHandler AfterNodeDrop;
		public event TreeDragFeedbackEventHander NodeDragFeedback;
		public event TreeNodeMouseEventHandler NodeClick;

		public NodeCollection Nodes { get { return nodes; } }
		public SelectedNodesCollection SelectedNodes { get { return selectedNodes; } }
		public List<ElementStyle> Styles { get { return styles; } }
		public ElementStyle BackgroundStyle { get { return backgroundStyle; } }
		public bool MultiSelect { get; set; }
		// kept only: the tree always scrolls when its nodes don't fit (SuperListBox turns this off and
		// still keeps and restores its scroll position)
		public new bool AutoScroll { get; set; }
		public bool DragDropEnabled { get; set; }
		public Cursor DefaultCellCursor { get; set; }
		public string LicenseKey { get; set; }
		public string PathSeparator { get; set; }
		public NodeConnector NodesConnector { get; set; }
		public ElementStyle NodeStyle { get; set; }
		public ElementStyle NodeStyleSelected { get; set; }
		public ElementStyle ColumnStyleNormal { get; set; }
		public bool ColumnsVisible { get; set; }
		public bool GridColumnLines { get; set; }
		public Color GridLinesColor { get; set; }
		public eSelectionStyle SelectionBoxStyle { get; set; }

		public ImageList ImageList
		{
			get { return imageList; }
			set { imageList = value; NodesChanged(); }
		}

		public int Indent
		{
			get { return indent; }
			set { indent = value; NodesChanged(); }
		}

		public int ExpandWidth
		{
			get { return expandWidth; }
			set { expandWidth = value; NodesChanged(); }
		}

		public int NodeSpacing
		{
			get { return nodeSpacing; }
			set { nodeSpacing = value; NodesChanged(); }
		}

		bool suspendPaint;
		public bool SuspendPaint
		{
			get { return suspendPaint; }
			set { suspendPaint = value; if (!value) Invalidate(); }
		}

		public Node SelectedNode
		{
			get { return selectedNode; }
			set
			{
				if (value == null ? selectedNodes.Count == 0 : selectedNodes.Count == 1 && selectedNodes[0] == value)
					return;
				selectedNodes.list.Clear();
				if (value != null)
					selectedNodes.list.Add(value);
				if (value != null && value.TreeControl == this)
					EnsureVisible(value);
				SelectionChanged(value);
			}
		}

		public int SelectedIndex
		{
			get { return selectedNode == null ? -1 : selectedNode.Index; }
			set { SelectedNode = value >= 0 && value < nodes.Count ? nodes[value] : null; }
		}

		public void BeginUpdate() { updating++; }

		public void EndUpdate()
		{
			if (updating > 0)
				updating--;
			if (updating == 0)
				NodesChanged();
		}

		void ISupportInitialize.BeginInit() { }
		void ISupportInitialize.EndInit() { NodesChanged(); }

		public Node GetNodeAt(int y)
		{
			EnsureLayout();
			int cy = y - AutoScrollPosition.Y;
			foreach (Node n in rows)
				if (cy >= n.bounds.Top && cy < n.bounds.Bottom + nodeSpacing)
					return n;
			return null;
		}

		public Node GetNodeAt(int x, int y)
		{
			return GetNodeAt(y);
		}

		public Cell GetCellAt(Point p)
		{
			Node n = GetNodeAt(p.Y);
			if (n == null)
				return null;
			Point cp = ToContent(p);
			foreach (Cell c in n.Cells)
				if (c.bounds.Contains(cp))
					return c;
			return null;
		}

		internal void EnsureVisible(Node node)
		{
			for (Node p = node.Parent; p != null; p = p.Parent)
				p.Expanded = true;
			EnsureLayout();
			int top = -AutoScrollPosition.Y;
			if (ClientSize.Height == 0)
				return;
			if (node.bounds.Top < top)
				AutoScrollPosition = new Point(-AutoScrollPosition.X, node.bounds.Top);
			else if (node.bounds.Bottom > top + ClientSize.Height)
				AutoScrollPosition = new Point(-AutoScrollPosition.X, node.bounds.Bottom - ClientSize.Height);
		}

		// ---- calls from nodes, cells and the selection ----

		internal void NodesChanged()
		{
			layoutValid = false;
			if (updating == 0)
				Invalidate();
		}

		internal void NodeRemoved(Node node)
		{
			bool changed = false;
			for (int i = selectedNodes.list.Count - 1; i >= 0; i--)
			{
				Node n = selectedNodes.list[i];
				for (Node p = n; p != null; p = p.Parent)
					if (p == node)
					{
						selectedNodes.list.RemoveAt(i);
						changed = true;
						break;
					}
			}
			if (changed && !selectedNodes.list.Contains(selectedNode))
				selectedNode = selectedNodes.Count > 0 ? selectedNodes[0] : null;
			if (dragNode == node || downNode == node)
				dragNode = downNode = null;
			hoverNode = null;
			NodesChanged();
		}

		internal void SelectionChanged(Node primary)
		{
			selectedNode = primary;
			Invalidate();
			if (AfterNodeSelect != null)
				AfterNodeSelect(this, new AdvTreeNodeEventArgs(primary));
		}

		internal void NodeExpandedChanged(Node node)
		{
			NodesChanged();
			AdvTreeNodeEventHandler h = node.Expanded ? AfterExpand : AfterCollapse;
			if (h != null)
				h(this, new AdvTreeNodeEventArgs(node));
		}

		internal void CellCheckedChanged(Cell cell)
		{
			Invalidate();
			if (AfterCheck != null)
				AfterCheck(this, new AdvTreeCellEventArgs(cell));
		}

		// ---- layout ----

		internal void EnsureLayout()
		{
			if (layoutValid)
				return;
			rows.Clear();
			int y = 0, width = 0;
			LayoutNodes(nodes, 0, ref y, ref width);
			layoutValid = true;
			AutoScrollMinSize = new Size(width, y);
		}

		void LayoutNodes(NodeCollection list, int level, ref int y, ref int width)
		{
			foreach (Node n in list)
			{
				Size[] sizes = new Size[n.Cells.Count];
				int h = 16;
				for (int i = 0; i < sizes.Length; i++)
				{
					Image img = CellImage(n.Cells[i]);
					Size ts = MeasureMarkup(n.Cells[i].Text);
					sizes[i] = new Size(ts.Width + (img != null ? img.Width + 3 : 0), Math.Max(ts.Height, img != null ? img.Height : 0));
					h = Math.Max(h, sizes[i].Height);
				}
				h += 2;
				int x = 2 + level * indent;
				n.expandBounds = expandWidth > 0 ? new Rectangle(x, y, expandWidth, h) : Rectangle.Empty;
				x += expandWidth > 0 ? expandWidth + 2 : 0;
				n.checkBounds = n.CheckBoxVisible ? new Rectangle(x, y + (h - 13) / 2, 13, 13) : Rectangle.Empty;
				x += n.CheckBoxVisible ? 16 : 0;
				for (int i = 0; i < sizes.Length; i++)
				{
					n.Cells[i].bounds = new Rectangle(x, y, sizes[i].Width + 4, h);
					x += sizes[i].Width + 6;
				}
				n.bounds = new Rectangle(0, y, x, h);
				width = Math.Max(width, x);
				rows.Add(n);
				y += h + nodeSpacing;
				if (n.Expanded)
					LayoutNodes(n.Nodes, level + 1, ref y, ref width);
			}
		}

		Image CellImage(Cell c)
		{
			if (c.Images.Image != null)
				return c.Images.Image;
			int i = c.Images.ImageIndex;
			return imageList != null && i >= 0 && i < imageList.Images.Count ? imageList.Images[i] : null;
		}

		Font StyleFont(bool bold, bool italic)
		{
			FontStyle fs = Font.Style | (bold ? FontStyle.Bold : 0) | (italic ? FontStyle.Italic : 0);
			Font f;
			if (!fonts.TryGetValue(fs, out f))
				fonts[fs] = f = new Font(Font, fs);
			return f;
		}

		Size MeasureMarkup(string text)
		{
			int w = 0, lineW = 0, lines = 1;
			foreach (MarkupRun r in Markup.Parse(text))
			{
				if (r.LineBreak)
				{
					lines++;
					lineW = 0;
					continue;
				}
				lineW += TextRenderer.MeasureText(r.Text, StyleFont(r.Bold, r.Italic), Size.Empty, TextFormatFlags.NoPadding).Width;
				w = Math.Max(w, lineW);
			}
			return new Size(w, lines * Font.Height);
		}

		void DrawMarkup(Graphics g, string text, int x, int y, Color color)
		{
			int cx = x;
			foreach (MarkupRun r in Markup.Parse(text))
			{
				if (r.LineBreak)
				{
					cx = x;
					y += Font.Height;
					continue;
				}
				Font f = StyleFont(r.Bold, r.Italic);
				TextRenderer.DrawText(g, r.Text, f, new Point(cx, y), color, TextFormatFlags.NoPadding);
				cx += TextRenderer.MeasureText(r.Text, f, Size.Empty, TextFormatFlags.NoPadding).Width;
			}
		}

		protected override void OnFontChanged(EventArgs e)
		{
			fonts.Clear();
			NodesChanged();
			base.OnFontChanged(e);
		}

		// ---- painting ----

		protected override void OnPaint(PaintEventArgs e)
		{
			if (suspendPaint || updating > 0)
				return;
			EnsureLayout();
			Graphics g = e.Graphics;
			g.Clear(BackColor);
			int ox = AutoScrollPosition.X, oy = AutoScrollPosition.Y;
			int width = Math.Max(ClientSize.Width, AutoScrollMinSize.Width);
			foreach (Node n in rows)
			{
				Rectangle b = n.bounds;
				b.Offset(ox, oy);
				if (b.Bottom < e.ClipRectangle.Top || b.Top > e.ClipRectangle.Bottom)
					continue;
				Color fore = ForeColor;
				if (selectedNodes.Contains(n))
				{
					Rectangle hb = new Rectangle(ox, b.Y, width, b.Height);
					if (SelectionBoxStyle == eSelectionStyle.HighlightCells && !n.FullRowBackground)
						hb = Rectangle.FromLTRB(n.Cells[0].bounds.Left + ox, b.Y, b.Right, b.Bottom);
					using (Brush br = new SolidBrush(SystemColors.Highlight))
						g.FillRectangle(br, hb);
					fore = SystemColors.HighlightText;
				}
				if (n == dropInto)
					g.DrawRectangle(SystemPens.Highlight, ox, b.Y, width - 1, b.Height - 1);
				if (n.Nodes.Count > 0 && !n.expandBounds.IsEmpty)
				{
					Rectangle eb = n.expandBounds;
					Rectangle box = new Rectangle(eb.X + ox + (eb.Width - 9) / 2, eb.Y + oy + (eb.Height - 9) / 2, 8, 8);
					g.DrawRectangle(SystemPens.ControlDark, box);
					g.DrawLine(SystemPens.ControlText, box.X + 2, box.Y + 4, box.X + 6, box.Y + 4);
					if (!n.Expanded)
						g.DrawLine(SystemPens.ControlText, box.X + 4, box.Y + 2, box.X + 4, box.Y + 6);
				}
				if (n.CheckBoxVisible)
				{
					Rectangle cb = n.checkBounds;
					cb.Offset(ox, oy);
					ControlPaint.DrawCheckBox(g, cb, ButtonState.Flat | (n.Checked ? ButtonState.Checked : ButtonState.Normal));
				}
				foreach (Cell c in n.Cells)
				{
					int x = c.bounds.X + ox + 2;
					Image img = CellImage(c);
					if (img != null)
					{
						g.DrawImage(img, x, b.Y + (b.Height - img.Height) / 2, img.Width, img.Height);
						x += img.Width + 3;
					}
					if (c.Text.Length > 0)
						DrawMarkup(g, c.Text, x, b.Y + (b.Height - MeasureMarkup(c.Text).Height) / 2, fore);
				}
			}
			if (dropLineY >= 0)
				g.FillRectangle(SystemBrushes.Highlight, ox, dropLineY + oy - 1, width, 2);
			base.OnPaint(e);
		}

		// ---- mouse and keys ----

		Point ToContent(Point client)
		{
			return new Point(client.X - AutoScrollPosition.X, client.Y - AutoScrollPosition.Y);
		}

		protected override void OnMouseDown(MouseEventArgs e)
		{
			EndEdit(true);
			Focus();
			Node n = GetNodeAt(e.Y);
			downNode = n;
			editCandidate = null;
			if (n != null)
			{
				Point cp = ToContent(e.Location);
				if (e.Button == MouseButtons.Left && n.Nodes.Count > 0 && n.expandBounds.Contains(cp))
				{
					n.Expanded = !n.Expanded;
					downNode = null;
				}
				else if (e.Button == MouseButtons.Left && n.CheckBoxVisible && n.checkBounds.Contains(cp))
				{
					n.Checked = !n.Checked;
					downNode = null;
				}
				else if (e.Button == MouseButtons.Left)
				{
					if (selectedNodes.Count == 1 && selectedNode == n && n.Cells[0].bounds.Contains(cp) && AfterCellEdit != null)
						editCandidate = n;
					ClickSelect(n);
					dragNode = n;
					downPoint = e.Location;
				}
				else if (e.Button == MouseButtons.Right && !selectedNodes.Contains(n))
					SelectedNode = n;
			}
			base.OnMouseDown(e);
		}

		void ClickSelect(Node n)
		{
			Keys mods = Control.ModifierKeys;
			if (MultiSelect && (mods & Keys.Control) != 0)
			{
				if (selectedNodes.Contains(n))
					selectedNodes.Remove(n);
				else
					selectedNodes.Add(n);
			}
			else if (MultiSelect && (mods & Keys.Shift) != 0 && selectedNode != null && rows.Contains(selectedNode))
			{
				int a = rows.IndexOf(selectedNode), b = rows.IndexOf(n);
				Node anchor = selectedNode;
				selectedNodes.list.Clear();
				for (int i = Math.Min(a, b); i <= Math.Max(a, b); i++)
					selectedNodes.list.Add(rows[i]);
				selectedNodes.list.Remove(anchor);
				selectedNodes.list.Insert(0, anchor);
				SelectionChanged(n);
			}
			else
				SelectedNode = n;
		}

		protected override void OnMouseMove(MouseEventArgs e)
		{
			Node n = GetNodeAt(e.Y);
			if (n != hoverNode)
			{
				SuperTooltip.HideTooltip();
				hoverNode = n;
				ResetMouseEventArgs();
			}
			Cell c = GetCellAt(e.Location);
			Cursor want = c != null ? (c.Cursor ?? DefaultCellCursor ?? Cursors.Default) : Cursors.Default;
			if (Cursor != want)
				Cursor = want;
			if (dragNode != null && (e.Button & MouseButtons.Left) != 0 && DragDropEnabled
				&& (Math.Abs(e.X - downPoint.X) > SystemInformation.DragSize.Width || Math.Abs(e.Y - downPoint.Y) > SystemInformation.DragSize.Height))
			{
				Node d = dragNode;
				dragNode = downNode = editCandidate = null;
				DoDragDrop(d, DragDropEffects.Move | DragDropEffects.Copy);
				ClearDropMark();
			}
			base.OnMouseMove(e);
		}

		protected override void OnMouseUp(MouseEventArgs e)
		{
			Node n = GetNodeAt(e.Y);
			if (n != null && n == downNode)
			{
				if (NodeClick != null)
					NodeClick(this, new TreeNodeMouseEventArgs(n, e));
				if (e.Button == MouseButtons.Right && n.ContextMenu != null)
					n.ContextMenu.Show(this, e.Location);
				if (n == editCandidate)
				{
					if (editTimer == null)
					{
						editTimer = new Timer();
						editTimer.Tick += delegate { editTimer.Stop(); if (editCandidate != null) BeginEdit(editCandidate); };
					}
					editTimer.Interval = SystemInformation.DoubleClickTime + 50;
					editTimer.Start();
				}
			}
			dragNode = downNode = null;
			base.OnMouseUp(e);
		}

		protected override void OnDoubleClick(EventArgs e)
		{
			editCandidate = null;
			if (editTimer != null)
				editTimer.Stop();
			Node n = GetNodeAt(PointToClient(MousePosition).Y);
			if (n != null && n.Nodes.Count > 0)
				n.Expanded = !n.Expanded;
			base.OnDoubleClick(e);
		}

		protected override void OnMouseHover(EventArgs e)
		{
			if (hoverNode != null)
				SuperTooltip.ShowTooltip(hoverNode, this);
			base.OnMouseHover(e);
		}

		protected override void OnMouseLeave(EventArgs e)
		{
			SuperTooltip.HideTooltip();
			hoverNode = null;
			base.OnMouseLeave(e);
		}

		protected override bool IsInputKey(Keys keyData)
		{
			Keys k = keyData & Keys.KeyCode;
			if (k == Keys.Up || k == Keys.Down || k == Keys.Left || k == Keys.Right)
				return true;
			return base.IsInputKey(keyData);
		}

		protected override void OnKeyDown(KeyEventArgs e)
		{
			base.OnKeyDown(e);
			if (e.Handled)
				return;
			EnsureLayout();
			Node n = selectedNode;
			int i = n == null ? -1 : rows.IndexOf(n);
			if (e.KeyCode == Keys.Down && i + 1 < rows.Count)
				SelectedNode = rows[i + 1];
			else if (e.KeyCode == Keys.Up && i > 0)
				SelectedNode = rows[i - 1];
			else if (e.KeyCode == Keys.Right && n != null && n.Nodes.Count > 0)
				n.Expanded = true;
			else if (e.KeyCode == Keys.Left && n != null)
			{
				if (n.Expanded && n.Nodes.Count > 0)
					n.Expanded = false;
				else if (n.Parent != null)
					SelectedNode = n.Parent;
			}
			else if (e.KeyCode == Keys.F2 && n != null && AfterCellEdit != null)
				BeginEdit(n);
		}

		// ---- editing the first cell's text ----

		void BeginEdit(Node n)
		{
			if (n.TreeControl != this)
				return;
			EnsureVisible(n);
			editCandidate = null;
			editCell = n.Cells[0];
			Rectangle r = editCell.Bounds;
			editBox = new TextBox();
			editBox.Bounds = new Rectangle(r.X, r.Y, Math.Max(r.Width, 120), r.Height);
			editBox.Text = editCell.Text;
			editBox.KeyDown += delegate(object s, KeyEventArgs ke)
			{
				if (ke.KeyCode == Keys.Enter || ke.KeyCode == Keys.Escape)
				{
					ke.Handled = ke.SuppressKeyPress = true;
					EndEdit(ke.KeyCode == Keys.Enter);
				}
			};
			editBox.LostFocus += delegate { EndEdit(true); };
			Controls.Add(editBox);
			editBox.Focus();
			editBox.SelectAll();
		}

		void EndEdit(bool commit)
		{
			if (editBox == null)
				return;
			TextBox box = editBox;
			Cell cell = editCell;
			editBox = null;
			editCell = null;
			string text = box.Text;
			Controls.Remove(box);
			box.Dispose();
			Focus();
			if (commit && text != cell.Text)
			{
				if (AfterCellEdit != null)
					AfterCellEdit(this, new CellEditEventArgs(cell, text));
				cell.Text = text;
			}
		}

		// ---- node drag and drop inside the tree ----

		Node DraggedNode(DragEventArgs e)
		{
			if (!DragDropEnabled || !e.Data.GetDataPresent(typeof(Node)))
				return null;
			Node n = e.Data.GetData(typeof(Node)) as Node;
			return n != null && n.TreeControl == this ? n : null;
		}

		// where a node dropped at the client point goes: before, after or into the node there
		bool DropTarget(Node drag, Point client, out Node parent, out int index)
		{
			Node t = GetNodeAt(client.Y);
			parent = null;
			index = nodes.Count;
			dropInto = null;
			dropLineY = -1;
			if (t == null)
				dropLineY = rows.Count > 0 ? rows[rows.Count - 1].bounds.Bottom : 0;
			else
			{
				int cy = ToContent(client).Y;
				Rectangle b = t.bounds;
				if (cy < b.Top + b.Height / 3)
				{
					parent = t.Parent;
					index = t.Index;
					dropLineY = b.Top;
				}
				else if (cy >= b.Bottom - b.Height / 3)
				{
					parent = t.Parent;
					index = t.Index + 1;
					dropLineY = b.Bottom;
				}
				else
				{
					parent = t;
					index = t.Nodes.Count;
					dropInto = t;
				}
			}
			for (Node p = parent; p != null; p = p.Parent)
				if (p == drag)
					return false;
			TreeDragFeedbackEventArgs a = new TreeDragFeedbackEventArgs(drag, parent);
			if (NodeDragFeedback != null)
				NodeDragFeedback(this, a);
			return a.AllowDrop;
		}

		void ClearDropMark()
		{
			dropLineY = -1;
			dropInto = null;
			Invalidate();
		}

		protected override void OnDragOver(DragEventArgs e)
		{
			base.OnDragOver(e);
			Node d = DraggedNode(e);
			if (d == null)
				return;
			Node parent;
			int index;
			bool ok = DropTarget(d, PointToClient(new Point(e.X, e.Y)), out parent, out index);
			if (!ok)
			{
				dropLineY = -1;
				dropInto = null;
			}
			e.Effect = ok ? DragDropEffects.Move : DragDropEffects.None;
			Invalidate();
		}

		protected override void OnDragLeave(EventArgs e)
		{
			ClearDropMark();
			base.OnDragLeave(e);
		}

		protected override void OnDragDrop(DragEventArgs e)
		{
			base.OnDragDrop(e);
			Node d = DraggedNode(e);
			if (d == null)
				return;
			Node parent;
			int index;
			bool ok = DropTarget(d, PointToClient(new Point(e.X, e.Y)), out parent, out index);
			ClearDropMark();
			if (!ok)
				return;
			Node oldParent = d.Parent;
			TreeDragDropEventArgs before = new TreeDragDropEventArgs(oldParent, parent);
			if (BeforeNodeDrop != null)
				BeforeNodeDrop(this, before);
			if (before.Cancel)
				return;
			NodeCollection target = parent == null ? nodes : parent.Nodes;
			if (d.owner == target && d.Index < index)
				index--;
			bool wasSelected = selectedNodes.Contains(d);
			d.owner.Remove(d);
			target.Insert(index, d);
			if (parent != null)
				parent.Expanded = true;
			if (wasSelected && !selectedNodes.Contains(d))
				selectedNodes.list.Add(d);
			if (wasSelected)
				SelectionChanged(d);
			if (AfterNodeDrop != null)
				AfterNodeDrop(this, new TreeDragDropEventArgs(oldParent, parent));
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && editTimer != null)
				editTimer.Dispose();
			base.Dispose(disposing);
		}
	}
}
