/*
 * Shows a list of color entries as a grid of 24x24 buttons in a docked, scrolling panel and
 * reports the color the user clicks. Entries live in xpals, and every change to them (adding,
 * renaming, deleting, replacing the list, toggling modification or resizing the panel) goes
 * through LayoutButtons, which throws away and rebuilds all buttons. A click copies the button's
 * stored color into col and raises SelectedColorChanged. A mouse press records the button's index
 * so that the context menu's Rename and Delete handlers know which entry to act on.
 */
namespace DXStudio.Gadgets
{
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;
	using System.Collections.Generic;

	/// <summary>
	/// Displays a palette of selectable colors.
	/// </summary>
	public class PaletteControl : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// Occurs when the selected color has changed.
		/// </summary>
		[Category("Behavior"),Description("Fires when the selected color has changed.")]
		public event System.EventHandler SelectedColorChanged;
		/// <summary>
		/// Entries in display order; each entry's position becomes its button's Name and TabIndex,
		/// which Palette_MouseDown turns back into an index.
		/// </summary>
		public List<XPaletteEntry> xpals = new List<XPaletteEntry>( );
		private System.Windows.Forms.Panel panelPalette;
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Last clicked color; it stays Black, which need not be in the palette, until a button is
		/// clicked.
		/// </summary>
		private System.Drawing.Color col = Color.Black;

		/// <summary>
		/// Gets or sets whether the user is allowed to rename or delete entries.
		/// </summary>
		[Category("Misc"),Description("Allow the user to rename or delete palette entries.")]
		public bool AllowModification
		{
			get
			{
				return allowmod;
			}
			set
			{
				allowmod = value;
				// A rebuild is needed because the context menu is attached to buttons only when
				// they are created.
				LayoutButtons( );
			}
		}

		/// <summary>
		/// Gets the currently selected color.
		/// </summary>
		public Color SelectedColor
		{
			get
			{
				return col;
			}
		}

		/// <summary>
		/// Gets or sets the list of palette entries.
		/// </summary>
		[Browsable(false),DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public List<XPaletteEntry> Palette
		{
			get
			{
				return xpals;
			}
			set
			{
				// The list reference itself is stored, so later direct changes to it show only
				// after the next rebuild.
				xpals = value;
				LayoutButtons( );
			}
		}

		/// <summary>
		/// Gets whether the underlying data has changed.
		/// </summary>
		public bool Changed
		{
			get
			{
				return changed;
			}
		}

		/// <summary>
		/// Constructs and initializes a new instance.
		/// </summary>
		public PaletteControl( )
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent( );
			// Nine default entries; they get buttons on the first LayoutButtons call, such as the
			// one from the Load handler.
			xpals.Add( new XPaletteEntry(Color.Red) );
			xpals.Add( new XPaletteEntry(Color.Orange) );
			xpals.Add( new XPaletteEntry(Color.Yellow) );
			xpals.Add( new XPaletteEntry(Color.Green) );
			xpals.Add( new XPaletteEntry(Color.Blue) );
			xpals.Add( new XPaletteEntry(Color.Indigo) );
			xpals.Add( new XPaletteEntry(Color.Violet) );
			xpals.Add( new XPaletteEntry(Color.Brown) );
			xpals.Add( new XPaletteEntry(Color.Wheat) );
		}

		private bool allowmod = true;
		
		private void LayoutButtons( )
		{
			panelPalette.SuspendLayout( );
			// Disposing a child removes it from the panel's Controls, so the loop walks backwards
			// to keep the remaining indices valid; tooltips are detached first.
			for( int i = panelPalette.Controls.Count-1; i >= 0; i-- )
			{
				Control old = panelPalette.Controls[i];
				toolTip1.SetToolTip( old,null );
				old.Dispose( );
			}
			panelPalette.Controls.Clear( );
			
			// Buttons sit on a 32-pixel grid from an 8-pixel margin: with a width of 150, x goes
			// 8, 40, 72, 104, then 136+32 exceeds 150, so the fifth button wraps to (8,40).
			int x=8,y=8,count=0,width = panelPalette.ClientRectangle.Width;
			Button b;
			foreach( XPaletteEntry xpe in xpals )
			{
				b = new Button( );
				
				b.BackColor = xpe.col;
				b.Cursor = Cursors.Hand;
				b.Location = new Point( x,y );
				// The index string is parsed back by Palette_MouseDown to find the entry.
				b.Name = count.ToString( );
				b.Size = new Size( 24,24 );
				b.TabIndex = count;
				b.Click += new EventHandler( Palette_Click );
				b.MouseDown += new MouseEventHandler( Palette_MouseDown );
				// Without modification rights no context menu is attached, so Rename and Delete
				// cannot be reached.
				if( allowmod )
					b.ContextMenu = this.contextMenu1;
				// Palette_Click reads the color back from Tag.
				b.Tag = xpe.col;
				
				toolTip1.SetToolTip( b,xpe.name );
				
				x += 32;
				if( x+32 > width )
				{
					x = 8;
					y += 32;
				}

				count++;

				panelPalette.Controls.Add( b );
			}
			panelPalette.ResumeLayout( );
		}

		/// <summary>
		/// Adds a new palette entry.
		/// </summary>
		/// <param name="xpe">The new palette entry.</param>
		public void AddEntry( XPaletteEntry xpe )
		{
			// The new entry is appended, so its button appears last.
			xpals.Add( xpe );
			LayoutButtons( );
			changed = true;
		}

		/// <summary>
		/// Fires the OnSelectedColorChanged event.
		/// </summary>
		/// <param name="e">Event data.</param>
		protected virtual void OnSelectedColorChanged(EventArgs e)
		{
			if(SelectedColorChanged != null)
			{
				SelectedColorChanged(this, e);
			}
		}

		private void SuperPalette_Load(object sender, System.EventArgs e)
		{
			LayoutButtons( );
		}

		/// <summary>
		/// Indicates whether any changes have been made.
		/// </summary>
		private bool changed = false;
		

		private void SuperPalette_SizeChanged(object sender, System.EventArgs e)
		{
		}

		private void Palette_Click(object sender, System.EventArgs e)
		{
			// Only buttons built by LayoutButtons have this handler, and their Tag always holds a
			// Color.
			col = (Color)((Button)sender).Tag;
			OnSelectedColorChanged( new EventArgs( ) );
		}

		private int editindex = -1;			// Index of the entry to edit
		private void Palette_MouseDown(object sender, MouseEventArgs e)
		{
			// A press with any mouse button records this button's index before its context menu
			// can open, so Rename and Delete act on the entry under the cursor.
			editindex = int.Parse( ((Button)sender).Name );
		}

		private void panelPalette_Paint(object sender, PaintEventArgs e)
		{
		}

		private void panelPalette_SizeChanged(object sender, EventArgs e)
		{
			// Reflows the buttons to the panel's new width.
			LayoutButtons( );
		}

		private void menuItemRename_Click(object sender, EventArgs e)
		{
			// editindex is -1 until a button is pressed and can be past the end after deletions,
			// so both bounds are checked.
			if( editindex < 0 || editindex >= xpals.Count ) return;

			RenameColorForm r = new RenameColorForm( );
			XPaletteEntry xpe = xpals[editindex];
			r.col = xpe.col;
			r.oldname = xpe.name;
			DialogResult dr = r.ShowDialog(this);
			r.Dispose();
			// Cancelling leaves the name and Changed untouched.
			if( dr != DialogResult.OK ) return;

			// The entry is edited in place, so its position in the list is unchanged.
			xpe.name = r.newname;
			LayoutButtons( );
			changed = true;
		}

		private void menuItemDelete_Click(object sender, EventArgs e)
		{
			if( editindex < 0 || editindex >= xpals.Count ) return;

			// Later entries shift down by one; the rebuild renames their buttons to match.
			xpals.RemoveAt( editindex );
			LayoutButtons( );
			changed = true;
		}

		private void contextMenu1_Popup(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if (disposing)
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.panelPalette = new System.Windows.Forms.Panel();
			this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.contextMenu1 = new System.Windows.Forms.ContextMenu();
			this.menuItemRename = new System.Windows.Forms.MenuItem();
			this.menuItem3 = new System.Windows.Forms.MenuItem();
			this.menuItemDelete = new System.Windows.Forms.MenuItem();
			this.SuspendLayout();
			// 
			// panelPalette
			// 
			this.panelPalette.AutoScroll = true;
			this.panelPalette.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.panelPalette.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelPalette.Location = new System.Drawing.Point(0, 0);
			this.panelPalette.Name = "panelPalette";
			this.panelPalette.Size = new System.Drawing.Size(150, 150);
			this.panelPalette.TabIndex = 0;
			this.panelPalette.Paint += new System.Windows.Forms.PaintEventHandler(this.panelPalette_Paint);
			this.panelPalette.SizeChanged += new System.EventHandler(this.panelPalette_SizeChanged);
			// 
			// toolTip1
			// 
			this.toolTip1.AutomaticDelay = 100;
			// 
			// contextMenu1
			// 
			this.contextMenu1.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																						 this.menuItemRename,
																						 this.menuItem3,
																						 this.menuItemDelete});
			this.contextMenu1.Popup += new System.EventHandler(this.contextMenu1_Popup);
			// 
			// menuItemRename
			// 
			this.menuItemRename.Index = 0;
			this.menuItemRename.Text = "Rename...";
			this.menuItemRename.Click += new System.EventHandler(this.menuItemRename_Click);
			// 
			// menuItem3
			// 
			this.menuItem3.Index = 1;
			this.menuItem3.Text = "-";
			// 
			// menuItemDelete
			// 
			this.menuItemDelete.Index = 2;
			this.menuItemDelete.Text = "Delete";
			this.menuItemDelete.Click += new System.EventHandler(this.menuItemDelete_Click);
			// 
			// SuperPaletteControl
			// 
			this.Controls.Add(this.panelPalette);
			this.Name = "SuperPaletteControl";
			this.Load += new System.EventHandler(this.SuperPalette_Load);
			this.SizeChanged += new System.EventHandler(this.SuperPalette_SizeChanged);
			this.ResumeLayout(false);

		}
		#endregion
		private System.Windows.Forms.ToolTip toolTip1;
		private System.Windows.Forms.ContextMenu contextMenu1;
		private System.Windows.Forms.MenuItem menuItem3;
		private System.Windows.Forms.MenuItem menuItemRename;
		private System.Windows.Forms.MenuItem menuItemDelete;
	}
}
