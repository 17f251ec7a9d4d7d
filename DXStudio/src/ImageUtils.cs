using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Drawing.Text;
using System.IO;

namespace DXStudio
{
	/// <summary>
	/// Bitmap loading, thumbnails and drawing set-up.
	/// </summary>
	public static class ImageUtils
	{
		/// <summary>
		/// Loads an image file (Targa included) without keeping the file open; null if it cannot be
		/// read.
		/// </summary>
		public static Bitmap LoadBitmap(string filename)
		{
			try
			{
				return LoadBitmap(File.ReadAllBytes(filename), Path.GetExtension(filename).ToLower() == ".tga");
			}
			catch (IOException)
			{
				return null;
			}
			catch (UnauthorizedAccessException)
			{
				return null;
			}
		}

		/// <summary>
		/// Decodes image bytes; null if they are no image this can read.
		/// </summary>
		public static Bitmap LoadBitmap(byte[] data)
		{
			return LoadBitmap(data, false);
		}

		private static Bitmap LoadBitmap(byte[] data, bool targa)
		{
			if (data == null || data.Length == 0)
			{
				return null;
			}
			if (!targa)
			{
				try
				{
					using (MemoryStream ms = new MemoryStream(data, false))
					using (Image img = Image.FromStream(ms))
					{
						// a copy, so the bitmap does not depend on the stream staying open
						return new Bitmap(img);
					}
				}
				catch (ArgumentException)
				{
				}
			}
			// only uncompressed true-colour Targa (no colour map, type 2) is read
			if (data.Length < 18 || data[1] != 0 || data[2] != 2)
			{
				return null;
			}
			try
			{
				return new Targa().Load(new MemoryStream(data, false));
			}
			catch (Exception)
			{
				return null;
			}
		}

		/// <summary>
		/// The image scaled to fit width x height, keeping its shape, centred on a transparent
		/// canvas of that size.
		/// </summary>
		public static Image Resize(Image img, int width, int height)
		{
			Bitmap b = new Bitmap(width, height, PixelFormat.Format32bppArgb);
			using (Graphics g = Graphics.FromImage(b))
			{
				PrepareGraphics(g, true);
				float scale = Math.Min((float)width / img.Width, (float)height / img.Height);
				float w = img.Width * scale;
				float h = img.Height * scale;
				g.DrawImage(img, (width - w) / 2.0f, (height - h) / 2.0f, w, h);
			}
			return b;
		}

		/// <summary>
		/// A 48x48 thumbnail of the image.
		/// </summary>
		public static Bitmap SexyThumb48(Image img)
		{
			if (img == null)
			{
				return null;
			}
			return (Bitmap)Resize(img, 48, 48);
		}

		/// <summary>
		/// Sets the drawing quality: smoothed and high quality scaling when highquality, plain and
		/// fast otherwise. Text is anti-aliased either way.
		/// </summary>
		public static void PrepareGraphics(Graphics g, bool highquality)
		{
			g.TextRenderingHint = TextRenderingHint.AntiAlias;
			if (highquality)
			{
				g.SmoothingMode = SmoothingMode.HighQuality;
				g.InterpolationMode = InterpolationMode.HighQualityBicubic;
				g.CompositingQuality = CompositingQuality.HighQuality;
				g.PixelOffsetMode = PixelOffsetMode.HighQuality;
			}
			else
			{
				g.SmoothingMode = SmoothingMode.None;
				g.InterpolationMode = InterpolationMode.Bilinear;
				g.CompositingQuality = CompositingQuality.HighSpeed;
			}
		}

		/// <summary>
		/// True if any pixel is not fully opaque.
		/// </summary>
		public static bool UsesTransparency(Bitmap b)
		{
			if (!Image.IsAlphaPixelFormat(b.PixelFormat))
			{
				return false;
			}
			for (int y = 0; y < b.Height; y++)
			{
				for (int x = 0; x < b.Width; x++)
				{
					if (b.GetPixel(x, y).A < 255)
					{
						return true;
					}
				}
			}
			return false;
		}

		/// <summary>
		/// Writes a window shape mask: width and height (32-bit), then one byte per pixel row by row,
		/// 1 where the image is light (solid) and 0 where it is dark (transparent).
		/// </summary>
		public static void BuildWindowMask(string filename, Bitmap b)
		{
			using (BinaryWriter bw = new BinaryWriter(File.Create(filename)))
			{
				bw.Write(b.Width);
				bw.Write(b.Height);
				for (int y = 0; y < b.Height; y++)
				{
					for (int x = 0; x < b.Width; x++)
					{
						bw.Write((byte)(b.GetPixel(x, y).GetBrightness() >= 0.5f ? 1 : 0));
					}
				}
			}
		}
	}
}
