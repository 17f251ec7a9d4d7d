using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Xml;

namespace DXStudio
{
	/// <summary>
	/// Brings GIF files into a pack in a form the player shows: a still GIF becomes a PNG, an
	/// animated one a sprite (.dxsprite) with one image per frame and an animation that plays them
	/// with the GIF's frame delays.
	/// </summary>
	public static class GIFImport
	{
		private const int PropertyTagFrameDelay = 0x5100;

		/// <summary>
		/// Converts the GIF and adds the result to the pack; name is the added file's name.
		/// </summary>
		public static bool ConvertAndAddToPack(string filename, MemoryPack pck, out string name)
		{
			string basename = Path.GetFileNameWithoutExtension(filename);
			name = string.Empty;
			using (Image gif = Image.FromFile(filename))
			{
				FrameDimension time = new FrameDimension(gif.FrameDimensionsList[0]);
				int frames = gif.GetFrameCount(time);
				if (frames <= 1)
				{
					name = basename + ".png";
					pck.AddFile(name, PngBytes(gif));
					return true;
				}

				MemoryPack sprite = new MemoryPack();
				sprite.Header = "<dxsprite version='2.2'/>";
				XmlNode root = sprite.Root;
				XmlNode anim = root.OwnerDocument.CreateElement("animation");
				XmlRW.SetAString(anim, "id", basename);
				for (int i = 0; i < frames; i++)
				{
					gif.SelectActiveFrame(time, i);
					string image = basename + "_" + i + ".png";
					sprite.AddFile(image, PngBytes(gif));

					XmlNode imagenode = root.OwnerDocument.CreateElement("image");
					XmlRW.SetAString(imagenode, "src", image);
					root.AppendChild(imagenode);

					// the delays are in hundredths of a second, four bytes for each frame (or, from
					// some decoders, just the active frame's)
					float duration = 0.1f;
					byte[] delays = null;
					try
					{
						delays = gif.GetPropertyItem(PropertyTagFrameDelay).Value;
					}
					catch (ArgumentException)
					{
					}
					if (delays != null && delays.Length >= 4)
					{
						int delay = BitConverter.ToInt32(delays, delays.Length >= (i + 1) * 4 ? i * 4 : 0);
						if (delay > 0)
							duration = delay / 100.0f;
					}
					XmlNode frame = root.OwnerDocument.CreateElement("frame");
					XmlRW.SetAInt(frame, "imageindex", i);
					XmlRW.SetAFloat(frame, "duration", duration);
					anim.AppendChild(frame);
				}
				root.AppendChild(anim);
				sprite.CommitXml();

				byte[] data;
				if (!sprite.SaveToFile(out data))
					return false;
				name = basename + ".dxsprite";
				pck.AddFile(name, data);
				return true;
			}
		}

		private static byte[] PngBytes(Image img)
		{
			using (Bitmap frame = new Bitmap(img))
			using (MemoryStream ms = new MemoryStream())
			{
				frame.Save(ms, ImageFormat.Png);
				return ms.ToArray();
			}
		}
	}
}
