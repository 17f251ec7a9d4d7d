/*
 * A user control that shows one color as a clickable swatch inside a one-pixel colored border.
 * Clicking opens a color picker dialog through the root form; dragging starts a drag of the color,
 * and dropping a Color onto the swatch adopts it. Both the dialog path (on OK) and the drop path
 * set Color, which repaints the swatch, and then raise ColorChanged. MouseDown records a drag
 * threshold rectangle that MouseMove tests against and MouseUp clears.
 */
namespace DXStudio.Gadgets {
    using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;
	
	public class ColorSwatchControl : System.Windows.Forms.UserControl {
		private System.Drawing.Color col = Color.Black;
		private bool allowtransparent = false;
		private System.Windows.Forms.Panel panel1;
		private DBPanel panelSwatch;
		/// <summary>
		/// Empty means no drag is pending; otherwise it is a DragSize rectangle centred on the last
		/// mouse-down point.
		/// </summary>
		protected Rectangle dragmousepos = Rectangle.Empty;

		private System.ComponentModel.IContainer components = null;

		public ColorSwatchControl() {
			InitializeComponent();
		}
		
		private void panelSwatch_Paint(object sender, System.Windows.Forms.PaintEventArgs e) {
            // FillTransparent runs first, so the swatch color is drawn over whatever it paints,
            // and a color with alpha below 255 lets it show through.
            DXStudioRootForm.Instance.FillTransparent(e.Graphics, 0, 0, panelSwatch.ClientSize.Width, panelSwatch.ClientSize.Height);

			Brush brush = new SolidBrush( col );
            ImageUtils.PrepareGraphics(e.Graphics, false);
			e.Graphics.FillRectangle( brush, e.ClipRectangle );
			brush.Dispose();
		}

		private void panelSwatch_Click(object sender, System.EventArgs e) {
			using (ColorPickerForm cpf = new ColorPickerForm()) {
			cpf.AllowTransparent = allowtransparent;

			cpf.Owner = this.ParentForm; //We need the ownership to disable the windows
			cpf.Color = Color;

			// Anything other than OK returns before Color is set, so ColorChanged is not raised.
			if (DXStudioRootForm.Instance.ShowColorDialog(this.ParentForm, cpf) != System.Windows.Forms.DialogResult.OK)
				return;
			
			Color = cpf.Color;
			}
			// ColorChanged is raised after the using block, so the dialog is already disposed.
			OnColorChanged( new EventArgs() );
		}

		public Color Color {
			get {
				return col;
			}
			set {
				col = value;
				// The setter only repaints and does not raise ColorChanged; the click and drop
				// handlers raise it themselves.
				panelSwatch.Invalidate();
			}
		}

		public bool AllowTransparent {
			get {
				return allowtransparent;
			}
			set {
				allowtransparent = value;
				panelSwatch.Invalidate();
			}
		}

		public delegate void ColorChangeRequestEventHandler(object sender, EventArgs e);

		[ Category("Behavior"),
			Description("Fires when the selected color should be changed.") ]
		public event ColorChangeRequestEventHandler ColorChangeRequest;

		protected virtual void OnColorChangeRequest(EventArgs e) {
			if (ColorChangeRequest != null) {
				ColorChangeRequest( this, e );
			}
		}
		private void panelSwatch_DragEnter(object sender, System.Windows.Forms.DragEventArgs e) {
			if (e.Data.GetDataPresent(typeof(Color))) {
				// Allow the drop when the data is a color.
				e.Effect = DragDropEffects.Copy;
			}
		}
		private void panelSwatch_DragDrop(object sender, System.Windows.Forms.DragEventArgs e) {
			if (e.Data.GetDataPresent(typeof(Color))) {
				// A dropped color is applied and reported the same way as one chosen in the
				// dialog.
				Color c = (Color)e.Data.GetData(typeof(Color));
				Color = c;
				OnColorChanged( new EventArgs() );
			}
		}
		private void panelSwatch_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e) {
			// Remember the point where the mouse
			// down event took place
			Size dragSize = SystemInformation.DragSize;

			// Integer halves centre the box, e.g. DragSize 4x4 with mouse-down at (10,10) gives
			// (8,8,4,4); since Contains excludes the right edge, moving to x=12 counts as outside.
			dragmousepos = new Rectangle(
				new Point(
					(int) (e.X - (dragSize.Width / 2)),
					(int) (e.Y - (dragSize.Height / 2))
					),
				dragSize );
		}

		private void panelSwatch_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e) {
			// Clearing it stops later moves from starting a drag once the button is up.
			dragmousepos = Rectangle.Empty;
		}

		private void panelSwatch_MouseMove(object sender, MouseEventArgs e) {
			// A drag starts only while the left button is held, a mouse-down point exists, and the
			// pointer has left the threshold box.
			if ((e.Button & MouseButtons.Left) == MouseButtons.Left && 
				dragmousepos != Rectangle.Empty &&
				!dragmousepos.Contains(e.X, e.Y)) {
				// The color is the drag data, which matches the typeof(Color) checks in DragEnter
				// and DragDrop, so one swatch can be dropped onto another.
				panelSwatch.DoDragDrop( col, DragDropEffects.Copy);
			}
		}

		public delegate void ColorChangedEventHandler(object sender, EventArgs e);

		[ Category("Behavior"),
		Description("Fires when the selected color has been changed.") ]
		public event ColorChangedEventHandler ColorChanged;

		protected virtual void OnColorChanged(EventArgs e) {
			if (ColorChanged != null) {
				ColorChanged( this, e );
			}
		}
		protected override void Dispose( bool disposing ) {
			if( disposing ) {
				if (components != null) {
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
            this.panelSwatch = new DXStudio.Gadgets.DBPanel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelSwatch
            // 
            this.panelSwatch.AllowDrop = true;
            this.panelSwatch.Cursor = System.Windows.Forms.Cursors.Hand;
            this.panelSwatch.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelSwatch.Location = new System.Drawing.Point(1, 1);
            this.panelSwatch.Name = "panelSwatch";
            this.panelSwatch.Size = new System.Drawing.Size(148, 148);
            this.panelSwatch.TabIndex = 1;
            this.panelSwatch.Paint += new System.Windows.Forms.PaintEventHandler(this.panelSwatch_Paint);
            this.panelSwatch.Click += new System.EventHandler(this.panelSwatch_Click);
            this.panelSwatch.DragDrop += new System.Windows.Forms.DragEventHandler(this.panelSwatch_DragDrop);
            this.panelSwatch.DragEnter += new System.Windows.Forms.DragEventHandler(this.panelSwatch_DragEnter);
            this.panelSwatch.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panelSwatch_MouseDown);
            this.panelSwatch.MouseMove += new System.Windows.Forms.MouseEventHandler(this.panelSwatch_MouseMove);
            this.panelSwatch.MouseUp += new System.Windows.Forms.MouseEventHandler(this.panelSwatch_MouseUp);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(59)))), ((int)(((byte)(97)))), ((int)(((byte)(156)))));
            this.panel1.Controls.Add(this.panelSwatch);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Padding = new System.Windows.Forms.Padding(1);
            this.panel1.Size = new System.Drawing.Size(150, 150);
            this.panel1.TabIndex = 0;
            // 
            // ColorSwatchControl
            // 
            this.Controls.Add(this.panel1);
            this.Name = "ColorSwatchControl";
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion
	}
}
