/*
 * Presents a DevComponents AdvTree as a flat list box. Callers fill Items with any objects and
 * call EndUpdate or CommitChanges, which rebuild one rich-text node per item while keeping the
 * scroll position and selection. The selection is mirrored in selectedindex by AfterNodeSelect and
 * forwarded to SelectedIndexChanged subscribers. A left press on a cell arms a 50 ms timer, and
 * once the pointer leaves the tree while armed, the selected item's DragDropString is dragged out
 * as a copy. Drags inside the tree reorder the top-level items and replace Items, and right
 * presses raise MenuRequest.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using DevComponents.AdvTree;

namespace DXStudio.Gadgets
{
	/// <summary>
	/// A list box that shows its items as rich nodes in a tree.
	/// </summary>
	public class SuperListBox : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// Represents the method that will handle the drawitem event of a SuperListBox control.
		/// </summary>
		public delegate void DrawItemEventHandler( object sender, SuperDrawItemEventArgs e );
		private System.ComponentModel.IContainer components;
		private System.EventHandler selectedIndexChanged;
		private DevComponents.AdvTree.AdvTree advTree1;
		private DevComponents.AdvTree.NodeConnector nodeConnector1;
		private DevComponents.DotNetBar.ElementStyle elementStyle1;
		/// <summary>
		/// Source objects; the tree is rebuilt from them only by EndUpdate, and a drop inside the
		/// tree replaces this field with a new list in the new order.
		/// </summary>
		private System.Collections.ArrayList items = new ArrayList( );
		private bool rebuildonresize;		// Determines whether we'll rebuild ourselves if resized
		private int itemheight = 51;

		/// <summary>
		/// Gets or sets the text to be displayed if the list is empty.
		/// </summary>
		[Category("Misc"), Description("The text to be displayed if it's empty.")]
		public string EmptyInfoText
		{
			get
			{
				return emptyinfotext;
			}
			
			set
			{
				emptyinfotext = value;
			}
		}

		private System.Windows.Forms.Timer timer1;
		/// <summary>
		/// Gets or sets whether we should be rebuild ourself if we're resized.
		/// </summary>
		[Category("Misc"),Description("Determines whether the list box should be rebuilt if it's resized.")]
		public bool RebuildOnResize
		{
			get
			{
				return rebuildonresize;
			}
			
			set
			{
				rebuildonresize = value;
			}
		}

		/// <summary>
		/// Gets or sets the items.
		/// </summary>
		public ArrayList Items
		{
			get
			{
				return items;
			}
			
			set
			{
				items = value;
			}
		}

		/// <summary>
		/// Mirrors the tree's last selection, or holds a value set through SelectedIndex; -1 means
		/// none. SelectedItem and EndUpdate read this rather than the tree.
		/// </summary>
		private int selectedindex = -1;
		/// <summary>
		/// Gets or sets the selected index in the list box.
		/// </summary>
		public int SelectedIndex
		{
			get
			{
				// The getter asks the tree directly, so with several nodes selected it reports
				// only the tree's SelectedNode.
				if(advTree1.SelectedNode != null)
					return advTree1.SelectedNode.Index;
				return -1;
			}
			
			set
			{
				selectedindex = value;
				// Before Load the value is only stored; EndUpdate applies it later through
				// oldindex.
				if( loading ) return;
				if( selectedindex >= 0 && selectedindex <= advTree1.Nodes.Count-1 )
				{
					advTree1.SelectedNode = advTree1.Nodes[selectedindex];
				}
			}
		}

		/// <summary>
		/// Gets or sets the selected item in the list box.
		/// </summary>
		public object SelectedItem
		{
			get
			{
				// Uses the stored index, so it returns null for -1 or for any index past the end
				// of Items.
				if( selectedindex < 0 || selectedindex > items.Count-1 ) return null;
				return items[selectedindex];
			}
			
			set
			{
				// Matches by reference; if an object occurs more than once the last match is
				// selected, and no match leaves the selection unchanged.
				for( int i = 0;i < items.Count;i++ )
				{
					if( items[i] == value ) SelectedIndex = i;
				}
			}
		}

		public System.Collections.Generic.List<object> SelectedItems
		{
			get
			{
				System.Collections.Generic.List<object> selItems = new System.Collections.Generic.List<object>();
				// Each node's Tag is the item itself, as set by EndUpdate.
				foreach(Node cur in this.advTree1.SelectedNodes)
				{
					selItems.Add(cur.Tag);
				}
				return selItems;
			}
			set
			{
				// The old selection is cleared first; only GeneralInfo values can be reselected,
				// by finding nodes whose Name matches the id that EndUpdate assigned, and other
				// values are skipped.
				this.advTree1.SelectedNodes.Clear();
				for(int i=0;i<value.Count;i++)
				{
					GeneralInfo gi = value[i] as GeneralInfo;
					if( gi == null ) continue;
					Node[] nodes = advTree1.Nodes.Find(gi.id, false);
					foreach(Node curnode in nodes)
					{
						advTree1.SelectedNodes.Add(curnode);
					}
				}
			}
		}

		/// <summary>
		/// Gets or sets the per-item height.
		/// </summary>
		public int ItemHeight
		{
			get
			{
				return itemheight;
			}

			set
			{
				itemheight = value;
			}
		}

		/// <summary>
		/// Gets or sets whether the height is adjusted to ensure that only complete items are displayed.
		/// </summary>
		public bool IntegralHeight
		{
			get
			{
				return false;
			}

			set
			{
			}
		}


		/// <summary>
		/// Gets or sets the drawind mode of items.
		/// </summary>
		public DrawMode DrawMode
		{
			get
			{
				return DrawMode.OwnerDrawFixed;
			}
			
			set
			{
			}
		}

		/// <summary>
		/// Occurs when the selection changes.
		/// </summary>
		[Description("Fires when the selection changes."),Category("Behavior")]
		public event EventHandler SelectedIndexChanged
		{
			add
			{
				this.selectedIndexChanged += value;
			}
			remove
			{
				this.selectedIndexChanged -= value;
			}
		}


		/// <summary>
		/// Occurs when the user has rearranged the items.
		/// </summary>

		private EventHandler userArranged;
		[Category("Behavior"), Description("Fires when the user has drag/dropped items internally.")]
		public event EventHandler UserArranged
		{
			add
			{
				userArranged += value;
			}

			remove
			{
				userArranged -= value;
			}
		}
		

		/// <summary>
		/// Occurs when the user right clicks an item.
		/// </summary>
		
		private EventHandler menuRequest;
		/// <summary>
		/// Subscribers receive the MouseEventArgs of the press as the EventArgs.
		/// </summary>
		[Category("Behavior"), Description("Fires when the user right clicks an item.")]
		public event EventHandler MenuRequest
		{
			add
			{
				menuRequest += value;
			}

			remove
			{
				menuRequest -= value;
			}
		}
		

		public SuperListBox()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
			advTree1.AutoScroll = false;
			first = true;
		}

		/// <summary>
		/// Commits any changes: the list is rebuilt from Items.
		/// </summary>
		public void CommitChanges( )
		{
			EndUpdate( );
		}

		/// <summary>
		/// Invalidates.
		/// </summary>
		public void DoInvalidate( )
		{
		}

		/// <summary>
		/// Prepares for updating.
		/// </summary>
		public void BeginUpdate( )
		{
		}

		/// <summary>
		/// Stays true until the first EndUpdate, which then skips saving the scroll position and
		/// skips selecting a newly added row.
		/// </summary>
		private bool first = true;
		/// <summary>
		/// Ends updating.
		/// </summary>
		public void EndUpdate( )
		{
			// The scroll position is saved before the nodes are cleared and restored after they
			// are rebuilt.
			ControlScrollPos csp = null;
			if( first == false )
			{
				csp = new ControlScrollPos( advTree1 );
			}

			// oldcount lets the end of the method tell whether items were added.
			int oldcount = advTree1.Nodes.Count;
			int oldindex = selectedindex;

			advTree1.BeginUpdate();
			advTree1.Nodes.Clear();
			Node node;
			foreach( object obj in items )
			{
				node = new Node();
				// An item whose ToString gives Box starts as "<b>Box</b><br/> "; GeneralInfo adds
				// src, a break and info, and other objects get two blank lines, so every node has
				// three text lines.
				node.Text = "<b>" + obj.ToString() + "</b><br/> ";
				node.Tag = obj;
				if(obj is GeneralInfo)
				{
					GeneralInfo gi = (GeneralInfo)obj;
					// Naming the node by id lets the SelectedItems setter find it.
					node.Name = gi.id;
					node.Image = gi.img;
					if(gi.src.Length>0)
						node.Text += gi.src;
					node.Text +="<br/> ";
					if(gi.info.Length>0)
						node.Text += gi.info;
				}
				else
				{
					node.Text +="<br/> <br/> ";
				}
		
				node.FullRowBackground = true;
				node.Cells[0].Cursor = Cursors.Hand;
				advTree1.Nodes.Add(node);
			}
			advTree1.EndUpdate();
			
			// The earlier selection is restored by position, not by item.
			if( oldindex < advTree1.Nodes.Count ) advTree1.SelectedIndex = oldindex;

			if( csp != null )
			{
				csp.Restore( );
			}

			// When the count grew, the last node is selected instead; for example, 3 items
			// becoming 4 selects index 3.
			if( advTree1.Nodes.Count > oldcount && first == false )
			{
				advTree1.SelectedIndex = advTree1.Nodes.Count-1;
			}

			first = false;
		}

		/// <summary>
		/// Determines the index of the item at the specified location.
		/// </summary>
		/// <param name="x">X coordinate.</param>
		/// <param name="y">Y coordinate.</param>
		/// <returns>The index of the item or -1 if no item is present.</returns>
		public int IndexFromPoint( int x,int y )
		{
			// The coordinates go to the tree unchanged, so they are relative to the tree, which is
			// docked to fill this control.
			DevComponents.AdvTree.Node tn = advTree1.GetNodeAt(x ,y);
			if(tn==null)
				return -1;
			return tn.Index ;
		}

		/// <summary>
		/// Ensures the selected item is visible.
		/// </summary>
		public void EnsureSelectionVisible()
		{
		}

		/// <summary>
		/// Fires the OnSelectedIndexChanged event.
		/// </summary>
		/// <param name="e">Event data.</param>
		protected virtual void OnSelectedIndexChanged(System.EventArgs e)
		{
		}
		
		/// <summary>
		/// Fires the OnDrawItem event.
		/// </summary>
		/// <param name="e">Event data.</param>
		protected virtual void OnDrawItem(SuperDrawItemEventArgs e)
		{
		}



		private bool loading = true;	// Still in load semi-phase
		private void SuperListBox_Load(object sender, System.EventArgs e)
		{
			loading = false;
			// Drag-and-drop inside the tree is enabled only if a UserArranged handler was attached
			// before Load.
			advTree1.DragDropEnabled = userArranged==null?false:true;
		}

		private void SuperListBox_KeyDown(object sender,System.Windows.Forms.KeyEventArgs e )
		{
		}

		private string emptyinfotext = "";
		private Color emptyinfocol = Color.LightGray;

		private void advTree1_AfterNodeSelect(object sender, DevComponents.AdvTree.AdvTreeNodeEventArgs e)
		{
			// Resets the horizontal scroll to the left and keeps the vertical position.
			advTree1.AutoScrollPosition = new Point(0,advTree1.AutoScrollPosition.Y);
			if(e.Node!=null)
			{
				selectedindex = e.Node.Index;
			}
			else 
			{
				selectedindex = -1;
			}
			// Subscribers get the AdvTree node event args as the EventArgs.
			if(selectedIndexChanged!=null)
				selectedIndexChanged(this,e);
		
		}


		private void SuperListBox_DoubleClick(object sender, System.EventArgs e)
		{
		}

		private void SuperListBox_Click(object sender, System.EventArgs e)
		{
		}

		private void advTree1_Click(object sender, System.EventArgs e)
		{
			this.OnClick(e);
		}

		private void advTree1_DoubleClick(object sender, System.EventArgs e)
		{
			this.OnDoubleClick( e );
		}

		private void advTree1_Scroll(object sender, System.Windows.Forms.ScrollEventArgs e)
		{
		
		}

		private void advTree1_SizeChanged(object sender, System.EventArgs e)
		{
	
		}

		private void advTree1_MouseDown(object sender, MouseEventArgs e)
		{
			Cell cell = advTree1.GetCellAt( new Point( e.X,e.Y ) );
			// A left press on a cell arms the drag timer; stopping and restarting it makes the 50
			// ms interval count from this press. Any other press drops a pending drag.
			if((e.Button & MouseButtons.Left) == MouseButtons.Left)
			{
				if(cell!=null)
				{
					anydrag = true;
					draginternal = true;
					timer1.Enabled = true;
					timer1.Stop();
					timer1.Start();
				}
				else
				{
					timer1.Stop();
					timer1.Enabled = false;
					anydrag = false;
				}
			}
			else
			{
				timer1.Stop();
				timer1.Enabled = false;
				anydrag = false;
			}


			// This is checked separately from the left-button branch, so a press with both buttons
			// both arms dragging and raises MenuRequest.
			if((e.Button & MouseButtons.Right) >0 )
			{
				if( menuRequest != null )
				{
					menuRequest( this, e );
				}
			}
			
				
		}

		/// <summary>
		/// True from a left press on a cell until mouse-up. WorldDragBegin clears draginternal, so
		/// one press starts at most one outward drag.
		/// </summary>
		bool anydrag = false;
		private void advTree1_MouseMove(object sender, MouseEventArgs e)
		{
		}

		private void advTree1_MouseUp(object sender, MouseEventArgs e)
		{
			if(anydrag)
			{
				timer1.Stop();
				timer1.Enabled = false;
				anydrag=false;
			}
		
		}

		private void advTree1_AfterNodeDrop(object sender, DevComponents.AdvTree.TreeDragDropEventArgs e)
		{
			// Update the list here
			ArrayList a = new ArrayList();
			// The new order of the top-level nodes becomes the new Items list.
			foreach(DevComponents.AdvTree.Node node in advTree1.Nodes )
			{
				a.Add( node.Tag );
			}
			items = a;
			if( userArranged != null ) userArranged( this, e );
		}

		bool draginternal = false;

		private void advTree1_BeforeNodeDrop(object sender, DevComponents.AdvTree.TreeDragDropEventArgs e)
		{
			// A drop that would move a node under a different parent is refused.
			if(!(e.NewParentNode == e.OldParentNode))
				e.Cancel = true;
		}

		private void SuperListBox_MouseLeave(object sender, System.EventArgs e)
		{
			
		}

		private void advTree1_MouseLeave(object sender, System.EventArgs e)
		{
		
		}

		private void WorldDragBegin()
		{
			if(advTree1.SelectedNode==null)
				return;
			// Only the six listed types supply a drag string. Any other Tag gives an empty string
			// and no drag, but draginternal is still cleared, so the timer won't retry until the
			// next press.
			if(anydrag && draginternal)
			{
				string ddstring = string.Empty;
				object tag= advTree1.SelectedNode.Tag;
				if(tag is FontInfo)
					ddstring = (tag as FontInfo).DragDropString;
				else
				if(tag is ParticleInfo)
					ddstring = (tag as ParticleInfo).DragDropString;
				else
				if(tag is EnvironmentInfo)
					ddstring = (tag as EnvironmentInfo).DragDropString;
				else
				if(tag is ObjectDefInfo)
					ddstring = (tag as ObjectDefInfo).DragDropString;
				else
				if(tag is ControlInfo)
					ddstring = (tag as ControlInfo).DragDropString;
				else
				if(tag is ModuleInfo)
					ddstring = (tag as ModuleInfo).DragDropString;
				
				draginternal = false;
				if( ddstring.Length > 0 ) advTree1.DoDragDrop( ddstring, DragDropEffects.Copy );

			}
		}

		private void timer1_Tick(object sender, System.EventArgs e)
		{
			// DoDragDrop blocks until the drag ends, so the timer is stopped while the check runs
			// and restarted afterwards to keep polling while the button is held.
			timer1.Stop();
			if(anydrag && draginternal && MouseOutside())
			{
				WorldDragBegin();
			}
			timer1.Start();
		}

		private void advTree1_NodeDragFeedback(object sender, DevComponents.AdvTree.TreeDragFeedbackEventArgs e)
		{
			// Positions under a parent node would nest the item, so only top-level drops are
			// accepted and the list stays flat.
			if((e.ParentNode!=null))
				e.AllowDrop = false;
		}

		private void advTree1_DragLeave(object sender, System.EventArgs e)
		{
		
		}

		private bool MouseOutside()
		{
			Rectangle rc = this.advTree1.Bounds;
			rc.Inflate(10,10);
			rc.Offset(-5,-5);
			// For a tree at (0,0) sized 284x267, the rectangle becomes (-15,-15) sized 304x287.
			// The pointer then counts as outside when it is more than 15 pixels left of or above
			// the tree, or at x of 289 or more or y of 272 or more, just beyond the right and
			// bottom edges.
			return !rc.Contains(this.advTree1.PointToClient(Control.MousePosition));
		}

		private void advTree1_QueryContinueDrag(object sender, System.Windows.Forms.QueryContinueDragEventArgs e)
		{
			// An internal reorder drag is cancelled once the pointer leaves the tree; the timer
			// then starts the outward copy drag, which this check ignores because draginternal is
			// false by then.
			if(anydrag && draginternal && MouseOutside())
			{
				e.Action = DragAction.Cancel;
			}
		}

		#region Component Designer generated code
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.advTree1 = new DevComponents.AdvTree.AdvTree();
			this.nodeConnector1 = new DevComponents.AdvTree.NodeConnector();
			this.elementStyle1 = new DevComponents.DotNetBar.ElementStyle();
			this.timer1 = new System.Windows.Forms.Timer(this.components);
			((System.ComponentModel.ISupportInitialize)(this.advTree1)).BeginInit();
			this.SuspendLayout();
			// 
			// advTree1
			// 
			this.advTree1.AccessibleRole = System.Windows.Forms.AccessibleRole.Outline;
			this.advTree1.AllowDrop = true;
			this.advTree1.BackColor = System.Drawing.SystemColors.Window;
			// 
			// 
			// 
			this.advTree1.BackgroundStyle.Class = "TreeBorderKey";
			this.advTree1.DefaultCellCursor = System.Windows.Forms.Cursors.Hand;
			this.advTree1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.advTree1.DragDropEnabled = false;
			this.advTree1.ExpandWidth = 0;
			this.advTree1.GridLinesColor = System.Drawing.Color.FromArgb(((System.Byte)(224)), ((System.Byte)(224)), ((System.Byte)(224)));
			this.advTree1.LicenseKey = "YOUR-DOTNETBAR-LICENSE-KEY";
			this.advTree1.Location = new System.Drawing.Point(0, 0);
			this.advTree1.MultiSelect = true;
			this.advTree1.Name = "advTree1";
			this.advTree1.NodesConnector = this.nodeConnector1;
			this.advTree1.NodeStyle = this.elementStyle1;
			this.advTree1.PathSeparator = ";";
			this.advTree1.SelectionBoxStyle = DevComponents.AdvTree.eSelectionStyle.HighlightCells;
			this.advTree1.Size = new System.Drawing.Size(284, 267);
			this.advTree1.Styles.Add(this.elementStyle1);
			this.advTree1.TabIndex = 0;
			this.advTree1.Text = "advTree1";
			this.advTree1.Click += new System.EventHandler(this.advTree1_Click);
			this.advTree1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.advTree1_MouseMove);
			this.advTree1.AfterNodeDrop += new DevComponents.AdvTree.TreeDragDropEventHandler(this.advTree1_AfterNodeDrop);
			this.advTree1.DragLeave += new System.EventHandler(this.advTree1_DragLeave);
			this.advTree1.MouseLeave += new System.EventHandler(this.advTree1_MouseLeave);
			this.advTree1.DoubleClick += new System.EventHandler(this.advTree1_DoubleClick);
			this.advTree1.QueryContinueDrag += new System.Windows.Forms.QueryContinueDragEventHandler(this.advTree1_QueryContinueDrag);
			this.advTree1.NodeDragFeedback += new DevComponents.AdvTree.TreeDragFeedbackEventHander(this.advTree1_NodeDragFeedback);
			this.advTree1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.advTree1_MouseDown);
			this.advTree1.BeforeNodeDrop += new DevComponents.AdvTree.TreeDragDropEventHandler(this.advTree1_BeforeNodeDrop);
			this.advTree1.AfterNodeSelect += new DevComponents.AdvTree.AdvTreeNodeEventHandler(this.advTree1_AfterNodeSelect);
			this.advTree1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.advTree1_MouseUp);
			this.advTree1.SizeChanged += new System.EventHandler(this.advTree1_SizeChanged);
			this.advTree1.Scroll += new System.Windows.Forms.ScrollEventHandler(this.advTree1_Scroll);
			// 
			// nodeConnector1
			// 
			this.nodeConnector1.LineColor = System.Drawing.SystemColors.ControlText;
			// 
			// elementStyle1
			// 
			this.elementStyle1.Name = "elementStyle1";
			this.elementStyle1.TextColor = System.Drawing.SystemColors.ControlText;
			// 
			// timer1
			// 
			this.timer1.Interval = 50;
			this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
			// 
			// SuperListBox
			// 
			this.AllowDrop = true;
			this.Controls.Add(this.advTree1);
			this.Name = "SuperListBox";
			this.Size = new System.Drawing.Size(284, 267);
			this.Load += new System.EventHandler(this.SuperListBox_Load);
			this.DoubleClick += new System.EventHandler(this.SuperListBox_DoubleClick);
			this.MouseLeave += new System.EventHandler(this.SuperListBox_MouseLeave);
			this.Click += new System.EventHandler(this.SuperListBox_Click);
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.SuperListBox_KeyDown);
			((System.ComponentModel.ISupportInitialize)(this.advTree1)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
