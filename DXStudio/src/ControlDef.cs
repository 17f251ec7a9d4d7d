/*
 * Describes a control loaded from a memory pack. Load takes the pack's 2D world and reads width
 * and height from its root XML node. It also loads the thumbnail file named by a thumbnail child
 * node, falling back to a stock icon. Dispose releases the bitmap and resets the size.
 */
using System.Data.OleDb;
using System.Xml;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;


namespace DXStudio
{
	public sealed class ControlDef : ObjectDefBase
	{
		private Bitmap bitmap = null;
		private int width;
		private int height;
		private int thumbwidth;
		private int thumbheight;
		public World2D subworld;

		public Bitmap Bitmap
		{
			get { return bitmap; }
		}
		
		public int Width
		{
			get { return width; }
		}
		
		public int Height
		{
			get { return height; }
		}

		/// <summary>
		/// Looks up the memory pack for subworld through the root form each time it is read.
		/// </summary>
		public MemoryPack ControlPack
		{
			get { 
				return DXStudioRootForm.Instance.FindMemoryPack(subworld); 
			}
		}

		public ControlDef()
		{
			bitmap = null;
			width = 0;
			height = 0;
		}

		/// <summary>
		/// Reads size and thumbnail only when MP is set and its world is a World2D with a root
		/// node; it returns true in every case.
		/// </summary>
		public override bool Load(string id, string fullsrc)
		{
			Id = id;
			this.fullsrc = fullsrc;

			if (MP!=null)
			{
				subworld = MP.World as World2D;
				XmlNode xn = null;
				if (subworld != null)
				{
					xn = subworld.pck.Root;
				}
				if (xn != null)
				{
					width = XmlRW.GetAInt(xn, "width");
					height = XmlRW.GetAInt(xn, "height");
					XmlNode thumbnode = xn.SelectSingleNode("child::thumbnail");
					if (thumbnode != null)
					{
						string thumbsrc = XmlRW.GetAString(thumbnode, "src");
						byte[] data = subworld.pck.ReadFile(thumbsrc);
						if (data!=null && data.Length>0)
						{
							// A thumbnail that fails to decode is ignored, and a missing one
							// leaves bitmap null; either way the 48-pixel paint icon is used.
							try 
							{
								bitmap = ImageUtils.LoadBitmap(data);
								if (bitmap!=null)
								{
									thumbwidth = bitmap.Width;
									thumbheight = bitmap.Height;
								}
							}
							catch
							{
							}
						}
					}
					if (bitmap==null)
					{
						bitmap = ImageUtils.SexyThumb48(Properties.Resources.paint_48);
						thumbwidth = 48;
						thumbheight = 48;
					}
				}
			}
			return true;
		}

		public override void Save()
		{
		}

		public override void Dispose()
		{
			subworld = null;
			if (bitmap!=null)
			{
				bitmap.Dispose();
				bitmap = null;
				width = 0;
				height = 0;
			}
		}
	}
}
