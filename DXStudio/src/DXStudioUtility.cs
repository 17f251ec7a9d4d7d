/*
 * Shared helpers for materials, keyframe ordering, viewport display settings and owner-drawn list
 * cells. InitMaterial builds a material whose ambient and diffuse use one colour, and the keyframe
 * comparer orders keyframes by their time for non-generic sorts. DrawCell and DrawColourCell fill
 * the cell with highlight or window system colours, chosen by the Selected flag of the item state.
 * They take their fonts from DXStudioRootForm.Instance, so that form must exist before any cell is
 * painted. Every drawing helper calls ImageUtils.PrepareGraphics first, and the pens and brushes
 * created in a call are disposed before it returns.
 */
using System;
using System.Xml.XPath;
using System.Windows.Forms;
using System.Collections.Generic;

using RectangleF = System.Drawing.RectangleF;
using Rectangle = System.Drawing.Rectangle;
using PointF = System.Drawing.PointF;
using Point = System.Drawing.Point;
using Graphics = System.Drawing.Graphics;
using Image = System.Drawing.Image;
using Bitmap = System.Drawing.Bitmap;
using Material = DXStudio.Material;
using Color = System.Drawing.Color;
using Size = System.Drawing.Size;
using Font = System.Drawing.Font;
using ImageFormat = System.Drawing.Imaging.ImageFormat;
using Pen = System.Drawing.Pen;
using Brush = System.Drawing.Brush;
using SolidBrush = System.Drawing.SolidBrush;
using KnownColor = System.Drawing.KnownColor;
using Point3D = DXStudio.Own3D.Vector3;
using Splitter=DevComponents.DotNetBar.Splitter;

namespace DXStudio
{
    #region Global Graphic utility
    public static class GraphicsUtility
    {
		#region Public Static Functions
        /// <summary>
        /// Only Ambient and Diffuse are assigned, so every other material property keeps whatever
        /// new Material() gives it.
        /// </summary>
        public static Material InitMaterial(Color c)
		{
			Material m = new Material();
			// The chained assignment gives both properties the same colour value c.
			m.Ambient = m.Diffuse = c;
			return m;
		}
		#endregion

    }
    #endregion

    #region Shared file class
    /// <summary>
    /// Class to compare Keyframes
    /// </summary>
    public class XKeyframeComparer: System.Collections.IComparer
    {

        /// <summary>
        /// Implement IComparer Interface
        /// </summary>
        int System.Collections.IComparer.Compare(Object x, Object y)
        {
            // The value stays 0 when the two times are equal, so keyframes that share a time
            // compare as equal.
            int iRetVal = 0;

            // A direct cast throws InvalidCastException if either argument is not an XKeyframe,
            // and a null argument fails when its time is read.
            XKeyframe xKeyFirst = (XKeyframe) x;
            XKeyframe xKeySecond = (XKeyframe) y;

            // For example, times 2 and 5 give -1, times 5 and 2 give 1, and times 2 and 2 give 0.
            if (xKeyFirst.time < xKeySecond.time)
            {
                iRetVal =-1;
            }
            else if(xKeyFirst.time > xKeySecond.time)
            {
                iRetVal = 1;
            }
            return(iRetVal);
        }
    }
    #endregion

    #region Viewport Camera settings
    /// <summary>
    /// Marked Serializable so all the public fields below can be serialized with the class.
    /// </summary>
    [Serializable]
    public sealed class ViewportCameraSettings
    {
        public ViewportType type;	// The type of ViewportView
        public string cameraid;		// identifier of the cameraid used by the view
        public int subtype;			// the viewport subtype
        public bool lighting;		// should apply lighting
        public bool solid;			// should apply solid rendering (off==wireframe)
        public bool normals;			// should show normals
        public bool backfaces;		// should show backfaces
        public bool perspective;		// should be prespective
        public bool showdocsize;		// show the document size rectangle
        public bool textures;		// should show textures
        public bool grid;			// show the grid
        public bool gridxy;			// show the grid on the xy plane
        public bool gridxz;			// show the grid on the xz plane
        public bool gridyz;			// show the grid on the yz plane
        /// <summary>
        /// A new instance starts orthographic, unlit, wireframe and with the grid off, but with all
        /// three plane flags on, so turning grid on alone shows every plane.
        /// </summary>
        public ViewportCameraSettings() : base()
        {
            this.type = ViewportType.Ortho;
            this.cameraid = string.Empty;
            this.subtype = 0;
            this.lighting = false;
            this.solid = false;
            this.normals = false;
            this.backfaces = false;
            this.perspective = false;
            this.showdocsize = false;
            this.textures = false;
            this.grid = false;
            this.gridxy = true;
            this.gridxz = true;
            this.gridyz = true;
        }
        /// <summary>
        /// Chains to the parameterless constructor so every other default is set first, and then
        /// only the viewport type is replaced.
        /// </summary>
        public ViewportCameraSettings(ViewportType type) : this()
        {
            this.type = type;
        }
    }
    #endregion

	public static class UITools
	{
		#region Public Static Methods
		/// <summary>
		/// Layout: a 48-pixel image sits at the left edge, and three text lines sit to its right at
		/// offsets 5, 19 and 29 from the top. The first line uses infofontid and the other two use
		/// infofontsrc.
		/// </summary>
		public static void DrawCell(Graphics g, Rectangle bounds, DrawItemState state, string line1, string line2, string line3, Image img)
		{
			Pen pen = new Pen(Color.Black);
			ImageUtils.PrepareGraphics(g, false);
			SolidBrush backbrush;
			SolidBrush textbrush;
			// Masks out the Selected bit, because the state can carry other flags such as Focus at
			// the same time.
			if((state & DrawItemState.Selected) == DrawItemState.Selected)
			{
				backbrush = new SolidBrush(Color.FromKnownColor(KnownColor.Highlight));
				textbrush = new SolidBrush(Color.FromKnownColor(KnownColor.HighlightText));
			}
			else
			{
				backbrush = new SolidBrush(Color.FromKnownColor(KnownColor.Window));
				textbrush = new SolidBrush(Color.FromKnownColor(KnownColor.WindowText));
			}
			g.FillRectangle(backbrush, bounds);
			g.DrawRectangle(pen, bounds);
			// size sets both the text indent and the image width, but the image height below is
			// the literal 48, so changing size does not resize the image vertically.
			int size = 48;
			g.DrawString(line1, DXStudioRootForm.Instance.infofontid, textbrush, bounds.Left + size + 7, bounds.Top + 5);
			g.DrawString(line2, DXStudioRootForm.Instance.infofontsrc, textbrush, bounds.Left + size + 8, bounds.Top + 19);
			g.DrawString(line3, DXStudioRootForm.Instance.infofontsrc, textbrush, bounds.Left + size + 8, bounds.Top + 29);
			// With no image, the left area keeps the background fill, and the text still starts
			// after the image slot.
			if(img != null)
			{
				g.DrawImage(img, bounds.Left + 3, bounds.Top + 1, size, 48);
			}
			// Only the pen and brushes made here are disposed; the fonts belong to the root form.
			textbrush.Dispose();
			pen.Dispose();
			backbrush.Dispose();
		}
		public static void DrawCellIcon(DirectorForm d, Graphics g, Rectangle bounds, DrawItemState state, int index, Image img)
		{
			ImageUtils.PrepareGraphics(g, false);
			if(img != null)
			{
				// Icons are 24 pixels square and stack leftward from the right edge. With
				// bounds.Right at 200, index 0 lands at x 173 and index 2 lands at 200 - 3 - 72 =
				// 125.
				g.DrawImage(img, bounds.Right - 3 - (24 * (index + 1)), bounds.Top + 3, 24, 24);
			}
		}
		public static void DrawColourCell(DirectorForm d, Graphics g, Rectangle bounds, DrawItemState state, string line1, Color c)
		{
			Pen pen = new Pen(Color.Black);
			ImageUtils.PrepareGraphics(g, false);
			SolidBrush backbrush;
			SolidBrush textbrush;
			if((state & DrawItemState.Selected) == DrawItemState.Selected)
			{
				backbrush = new SolidBrush(Color.FromKnownColor(KnownColor.Highlight));
				textbrush = new SolidBrush(Color.FromKnownColor(KnownColor.HighlightText));
			}
			else
			{
				backbrush = new SolidBrush(Color.FromKnownColor(KnownColor.Window));
				textbrush = new SolidBrush(Color.FromKnownColor(KnownColor.WindowText));
			}
			SolidBrush colourbrush = new SolidBrush(c);
			g.FillRectangle(backbrush, bounds);
			g.DrawRectangle(pen, bounds);
			g.DrawString(line1, DXStudioRootForm.Instance.infofontsrc, textbrush, bounds.Left + 30, bounds.Top + 4);
			// The 21x16 outline spans x+2 to x+23, and the 20x15 fill from x+3 covers x+3 to x+22,
			// so a one-pixel black frame shows on every side of the swatch.
			g.DrawRectangle(pen, bounds.Left + 2, bounds.Top + 2, 21, 16);
			g.FillRectangle(colourbrush, bounds.Left + 3, bounds.Top + 3, 20, 15);
			textbrush.Dispose();
			pen.Dispose();
			backbrush.Dispose();
			colourbrush.Dispose();
		}
		#endregion
	}
}
