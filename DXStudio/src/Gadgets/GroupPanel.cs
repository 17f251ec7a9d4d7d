/*
 * A GroupBox that paints its own caption and a rounded border, with colour, thickness, corner
 * radius and bold text offered as designer properties under Appearance. Each setter stores its
 * value and calls Refresh, so any change repaints at once. OnPaint draws the caption at (6, 0) and
 * then builds a closed path from four corner arcs that starts half the caption height down. It
 * clips out the caption rectangle so the border breaks around the text. When the control is
 * disabled, the caption and the border both use their colour at alpha 64.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;

namespace DXStudio.Gadgets
{
    /// <summary>
    /// This class is a custom GroupBox class
    /// </summary>
    public sealed class GroupPanel : GroupBox
    {
        #region Member Variables
        Color borderColor;
        Color borderTextColor;
        int borderSize;
        int roundCorners;
        bool borderTextBold;
        #endregion

		#region Properties
        /// <summary>
        /// DefaultValue only tells the designer which values need not be serialized; the real
        /// defaults come from the constructor, so the two must stay in step.
        /// </summary>
        [System.ComponentModel.DefaultValue(true)]
        [System.ComponentModel.Category("Appearance")]
        [System.ComponentModel.Description("Indicates whether the border text is bold.")]
        public bool BorderTextBold
        {
            get { return this.borderTextBold; }
            set { this.borderTextBold = value; this.Refresh(); }
        }

        [System.ComponentModel.DefaultValue(1)]
        [System.ComponentModel.Description(
        "This feature will allow you to change the size of the border.")]
        [System.ComponentModel.Category("Appearance")]
        public int BorderSize
        {
            get { return this.borderSize; }
            // Clamped to 1 through 32, so 0 becomes 1 and 50 becomes 32.
            set { this.borderSize = Math.Min(32, Math.Max(1, value)); this.Refresh(); }
        }

        [System.ComponentModel.Description(
        "This feature will allow you to change the color of the border.")]
        [System.ComponentModel.DefaultValue(typeof(Color), "127, 127, 127")]
        [System.ComponentModel.Category("Appearance")]
        public Color BorderColor
        {
            get { return this.borderColor; }
            set { this.borderColor = value; this.Refresh(); }
        }

        [System.ComponentModel.Category("Appearance")]
        [System.ComponentModel.DefaultValue(typeof(Color), "44, 44, 44")]
        [System.ComponentModel.Description( "This feature will allow you to change the color of the text along the border.")]
        public Color BorderTextColor
        {
            get { return this.borderTextColor; }
            set { this.borderTextColor = value; this.Refresh(); }
        }

        [System.ComponentModel.Description(
        "This feature will round the corners of the control.")]
        [System.ComponentModel.DefaultValue(5)]
        [System.ComponentModel.Category("Appearance")]
        public int RoundCorners
        {
            get { return this.roundCorners; }
            // Same 1 to 32 clamp; each corner arc uses a bounding box twice this value across, so
            // 40 becomes 32 and gives 64-pixel arcs.
            set { this.roundCorners = Math.Max(1, Math.Min(32, value));  this.Refresh(); }
        }
		#endregion

		#region constructor
		/// <summary>
		/// Public constructor
		/// </summary>
		public GroupPanel()
		{
			this.borderColor = Color.FromArgb(127, 127, 127);
			this.borderTextColor = Color.FromArgb(44, 44, 44);
			this.borderSize = 1;
			this.roundCorners = 5;
			this.borderTextBold = true;
		}
		#endregion
		#region overrides
		protected override void OnPaint(PaintEventArgs e)
		{
			Graphics graph = e.Graphics;
			graph.SmoothingMode = SmoothingMode.AntiAlias;
			int y1 = 0;
			Size size = Size.Empty;
			// With no caption, size stays Size.Empty, the border starts at y 0, and the path is
			// drawn without clipping.
			if(!string.IsNullOrEmpty(this.Text))
			{
				using(Font tempFont = new Font(this.Font, this.BorderTextBold ? FontStyle.Bold : FontStyle.Regular))
				{
					size = graph.MeasureString(this.Text,tempFont).ToSize();
					// Half the caption height, so the top edge of the border meets the text at
					// mid-height; a 14-pixel-tall caption gives y1 = 7.
					y1 = size.Height >> 1;
					using(Brush b = new SolidBrush(this.Enabled ? this.BorderTextColor: Color.FromArgb(64, this.BorderTextColor)))
						graph.DrawString(this.Text, tempFont, b, 6, 0);
				}
			}
			int roundSize = this.RoundCorners * 2;
			int roundWidth = this.RoundCorners * 2;
			int x1 = 0;
			// The arc boxes end on the last pixel column and row. With width 200 and RoundCorners
			// 5, roundSize is 10 and x2 = 200 - 10 - 1 = 189.
			int x2 = this.Width - roundSize - 1;
			int y2 = this.Height - roundWidth - 1;
			using(Pen borderPen = new Pen(this.Enabled ? this.BorderColor : Color.FromArgb(64, this.BorderColor), this.BorderSize))
			{
				using(GraphicsPath gp = new GraphicsPath())
				{
					// The arcs run clockwise from top-left to top-right, bottom-right and
					// bottom-left. GraphicsPath joins consecutive arcs with straight lines, and
					// CloseAllFigures adds the left side.
					gp.AddArc(x1, y1, roundSize, roundWidth, 180, 90);
					gp.AddArc(x2, y1, roundSize, roundWidth, 270, 90);
					gp.AddArc(x2, y2, roundSize, roundWidth, 360, 90);
					gp.AddArc(x1, y2, roundSize, roundWidth, 90, 90);
					gp.CloseAllFigures();
					if(size == Size.Empty)
						graph.DrawPath(borderPen, gp);
					else
					{
						// The current clip is kept so it can be restored after the caption area
						// has been excluded.
						Region region = graph.Clip;
						using(Region r = new Region(this.ClientRectangle))
						{
							// The excluded box starts at x 6, where the caption is drawn, and is 2
							// pixels wider than the measured text.
							r.Exclude(new Rectangle(6, 0, size.Width + 2, size.Height));
							graph.Clip = r;
							graph.DrawPath(borderPen, gp);
						}
						graph.Clip = region;
						region.Dispose();
					}
				}
			}
		}
		#endregion
    }
}
