// Stand-in for the DevComponents control suite (not served here): the nodes, cells and event types of
// the AdvTree tree control. Written from the editor's calls.

using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;

namespace DevComponents.AdvTree
{
	// a Component so that SuperTooltip.SetSuperTooltip can take it
	public class Node : Component
	{
		readonly NodeCollection nodes;
		readonly OwnedCollection<Cell> cells;
		internal NodeCollection owner;
		bool expanded;
		// layout, in the tree's content coordinates
		internal Rectangle bounds { get; set; }
		internal Rectangle expandBounds { get; set; }
		internal Rectangle checkBounds { get; set; }

		public Node()
		{
			nodes = new NodeCollection(this, null);
			cells = new OwnedCollection<Cell>((c, on) => c.parent = on ? this : null, Changed);
			cells.Add(new Cell());
		}

		public string Name { get; set; }
		public object Tag { get; set; }
		public string TagString { get; set; }
		public OwnedCollection<Cell> Cells { get { return cells; } }
		public NodeCollection Nodes { get { return nodes; } }
		public Node Parent { get { return owner == null ? null : owner.parentNode; } }
		public int Index { get { return owner == null ? -1 : owner.IndexOf(this); } }
		public ElementStyle Style { get; set; }
		public ElementStyle StyleSelected { get; set; }
		public bool FullRowBackground { get; set; }
		public ContextMenu ContextMenu { get; set; }

		public string Text
		{
			get { return cells[0].Text; }
			set { cells[0].Text = value; }
		}

		public Image Image
		{
			get { return cells[0].Images.Image; }
			set { cells[0].Images.Image = value; Changed(); }
		}

		public int ImageIndex
		{
			get { return cells[0].Images.ImageIndex; }
			set { cells[0].Images.ImageIndex = value; Changed(); }
		}

		public bool Checked
		{
			get { return cells[0].Checked; }
			set { cells[0].Checked = value; }
		}

		bool checkBoxVisible;
		public bool CheckBoxVisible
		{
			get { return checkBoxVisible; }
			set { checkBoxVisible = value; Changed(); }
		}

		public bool Expanded
		{
			get { return expanded; }
			set
			{
				if (expanded == value)
					return;
				expanded = value;
				AdvTree tree = TreeControl;
				if (tree != null)
					tree.NodeExpandedChanged(this);
			}
		}

		public void Expand() { Expanded = true; }
		public void Collapse() { Expanded = false; }

		public void EnsureVisible()
		{
			AdvTree tree = TreeControl;
			if (tree != null)
				tree.EnsureVisible(this);
		}

		internal AdvTree TreeControl
		{
			get
			{
				Node root = this;
				while (root.Parent != null)
					root = root.Parent;
				return root.owner == null ? null : root.owner.tree;
			}
		}

		internal void Changed()
		{
			AdvTree tree = TreeControl;
			if (tree != null)
				tree.NodesChanged();
		}
	}

	// the child nodes of a tree or of a node
	public class NodeCollection : Collection<Node>
	{
		internal readonly Node parentNode;
		internal readonly AdvTree tree;

		internal NodeCollection(Node parentNode, AdvTree tree)
		{
			this.parentNode = parentNode;
			this.tree = tree;
		}

		public void AddRange(Node[] range)
		{
			foreach (Node n in range)
				Add(n);
		}

		public Node[] Find(string key, bool searchAllChildren)
		{
			List<Node> found = new List<Node>();
			FindInto(key, searchAllChildren, found);
			return found.ToArray();
		}

		void FindInto(string key, bool deep, List<Node> found)
		{
			foreach (Node n in this)
			{
				if (string.Equals(n.Name, key, StringComparison.OrdinalIgnoreCase))
					found.Add(n);
				if (deep)
					n.Nodes.FindInto(key, true, found);
			}
		}

		AdvTree Tree
		{
			get { return parentNode != null ? parentNode.TreeControl : tree; }
		}

		protected override void InsertItem(int index, Node item)
		{
			if (item.owner != null)
			{
				item.owner.Remove(item);
				if (index > Count)
					index = Count;
			}
			base.InsertItem(index, item);
			item.owner = this;
			if (Tree != null)
				Tree.NodesChanged();
		}

		protected override void RemoveItem(int index)
		{
			Node item = this[index];
			AdvTree t = Tree;
			base.RemoveItem(index);
			item.owner = null;
			if (t != null)
				t.NodeRemoved(item);
		}

		protected override void ClearItems()
		{
			AdvTree t = Tree;
			List<Node> old = new List<Node>(this);
			base.ClearItems();
			foreach (Node n in old)
			{
				n.owner = null;
				if (t != null)
					t.NodeRemoved(n);
			}
		}

		protected override void SetItem(int index, Node item)
		{
			RemoveAt(index);
			Insert(index, item);
		}
	}

	public class Cell
	{
		internal Node parent;
		internal Rectangle bounds;	// content coordinates of the tree
		string text = "";
		bool isChecked;
		readonly CellImages images;

		public Cell()
		{
			images = new CellImages(this);
		}

		public string Name { get; set; }
		public Cursor Cursor { get; set; }
		public ElementStyle StyleMouseOver { get; set; }
		public CellImages Images { get { return images; } }
		public Node Parent { get { return parent; } }

		public string Text
		{
			get { return text; }
			set { text = value ?? ""; Changed(); }
		}

		public bool Checked
		{
			get { return isChecked; }
			set
			{
				if (isChecked == value)
					return;
				isChecked = value;
				AdvTree tree = parent == null ? null : parent.TreeControl;
				if (tree != null)
					tree.CellCheckedChanged(this);
			}
		}

		// where the cell is drawn, in the tree's client coordinates
		public Rectangle Bounds
		{
			get
			{
				AdvTree tree = parent == null ? null : parent.TreeControl;
				if (tree == null)
					return Rectangle.Empty;
				tree.EnsureLayout();
				Rectangle r = bounds;
				r.Offset(tree.AutoScrollPosition);
				return r;
			}
		}

		internal void Changed()
		{
			if (parent != null)
				parent.Changed();
		}
	}

	public class CellImages
	{
		readonly Cell cell;
		Image image;
		int imageIndex = -1;

		internal CellImages(Cell cell)
		{
			this.cell = cell;
		}

		public Image Image
		{
			get { return image; }
			set { image = value; cell.Changed(); }
		}

		public int ImageIndex
		{
			get { return imageIndex; }
			set { imageIndex = value; cell.Changed(); }
		}
	}

	// the selected nodes of a tree; changing them raises AfterNodeSelect
	public class SelectedNodesCollection : IEnumerable<Node>
	{
		readonly AdvTree tree;
		internal readonly List<Node> list = new List<Node>();

		internal SelectedNodesCollection(AdvTree tree)
		{
			this.tree = tree;
		}

		public int Count { get { return list.Count; } }
		public Node this[int index] { get { return list[index]; } }
		public bool Contains(Node node) { return list.Contains(node); }

		public void Add(Node node)
		{
			if (node == null || list.Contains(node))
				return;
			list.Add(node);
			tree.SelectionChanged(node);
		}

		public void Remove(Node node)
		{
			if (list.Remove(node))
				tree.SelectionChanged(list.Count > 0 ? list[0] : null);
		}

		public void Clear()
		{
			if (list.Count == 0)
				return;
			list.Clear();
			tree.SelectionChanged(null);
		}

		// over a copy, so handlers may change the selection while it is walked
		public IEnumerator<Node> GetEnumerator() { return new List<Node>(list).GetEnumerator(); }
		System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() { return GetEnumerator(); }
	}

	public class NodeConnector
	{
		public Color LineColor { get; set; }
	}

	/// <summary>
	/// Empty in this stub, unlike the library's column header, which carries at least a caption and
	/// a width.
	/// </summary>
	public class ColumnHeader
	{
	}

	public class AdvTreeNodeEventArgs : EventArgs
	{
		public AdvTreeNodeEventArgs(Node node) { Node = node; }
		public Node Node { get; private set; }
	}

	public class AdvTreeCellEventArgs : EventArgs
	{
		public AdvTreeCellEventArgs(Cell cell) { Cell = cell; }
		public Cell Cell { get; private set; }
	}

	public class CellEditEventArgs : EventArgs
	{
		public CellEditEventArgs(Cell cell, string newText) { Cell = cell; NewText = newText; }
		public Cell Cell { get; private set; }
		public string NewText { get; private set; }
	}

	public class TreeDragDropEventArgs : EventArgs
	{
		public TreeDragDropEventArgs(Node oldParentNode, Node newParentNode)
		{
			OldParentNode = oldParentNode;
			NewParentNode = newParentNode;
		}
		public Node OldParentNode { get; private set; }
		public Node NewParentNode { get; private set; }
		public bool Cancel { get; set; }
	}

	public class TreeDragFeedbackEventArgs : EventArgs
	{
		public TreeDragFeedbackEventArgs(Node dragNode, Node parentNode)
		{
			DragNode = dragNode;
			ParentNode = parentNode;
			AllowDrop = true;
		}
		public Node DragNode { get; private set; }
		public Node ParentNode { get; private set; }
		public bool AllowDrop { get; set; }
	}

	public class TreeNodeMouseEventArgs : MouseEventArgs
	{
		public TreeNodeMouseEventArgs(Node node, MouseEventArgs e)
			: base(e.Button, e.Clicks, e.X, e.Y, e.Delta)
		{
			Node = node;
		}
		public Node Node { get; private set; }
	}

	public delegate void AdvTreeNodeEventHandler(object sender, AdvTreeNodeEventArgs e);
	public delegate void AdvTreeCellEventHandler(object sender, AdvTreeCellEventArgs e);
	public delegate void CellEditEventHandler(object sender, CellEditEventArgs e);
	public delegate void TreeDragDropEventHandler(object sender, TreeDragDropEventArgs e);
	public delegate void TreeDragFeedbackEventHander(object sender, TreeDragFeedbackEventArgs e);
	public delegate void TreeNodeMouseEventHandler(object sender, TreeNodeMouseEventArgs e);
}
