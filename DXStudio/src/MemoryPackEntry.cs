using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Text;
using System.Xml;
using ICSharpCode.SharpZipLib.Checksum;

namespace DXStudio
{
	/// <summary>
	/// One file held in a memory pack. The stored bytes are either the file itself or a link: "@@@@"
	/// followed by the path of an outside file (%DXDOCUMENT% stands for the document's folder).
	/// Data gives the expanded bytes, DataUnexpanded the stored ones.
	/// </summary>
	[Serializable()]
	public sealed class MemoryPackEntry
	{
		private const string LinkPrefix = "@@@@";
		public string Name = string.Empty;
		public string DirHint = string.Empty;
		public DateTime DateTime = DateTime.Now;
		public string FullSrc = string.Empty;
		public int refCount;
		public bool Changed;
		private byte[] data = new byte[0];
		private long unexpandedcrc;
		private long crc = -1;
		[NonSerialized()]
		private Bitmap thumbnail;
		private long thumbnailcrc = -1;
		private float imagewidth;
		private float imageheight;
		private long imagesizecrc = -1;

		/// <summary>
		/// The pack holding this entry, found in the root form's pack list from the folder part of
		/// FullSrc.
		/// </summary>
		public MemoryPack MemoryPack
		{
			get
			{
				if (FullSrc.Length == 0)
				{
					return null;
				}
				return DXStudioRootForm.Instance.FindMemoryPack(Utils.DXPathGetFolder(FullSrc));
			}
		}

		/// <summary>
		/// Replaces the stored bytes.
		/// </summary>
		public void SetData(byte[] newdata)
		{
			if (newdata == null)
			{
				newdata = new byte[0];
			}
			data = newdata;
			unexpandedcrc = Crc(data);
			crc = -1;
			Changed = true;
		}

		public byte[] DataUnexpanded
		{
			get { return data; }
		}

		public int DataUnexpandedLength
		{
			get { return data.Length; }
		}

		/// <summary>
		/// CRC-32 of the stored bytes, as the zip entry records it.
		/// </summary>
		public long DataUnexpandedCRC
		{
			get { return unexpandedcrc; }
		}

		/// <summary>
		/// The outside file this entry points to, or empty for an embedded file. Setting a path makes
		/// the entry a link; setting empty embeds the linked file's current contents again.
		/// </summary>
		public string LinkFile
		{
			get
			{
				if (!IsLink(data))
				{
					return string.Empty;
				}
				return Encoding.UTF8.GetString(data, LinkPrefix.Length, data.Length - LinkPrefix.Length);
			}
			set
			{
				if (value == null || value.Length == 0)
				{
					if (IsLink(data))
					{
						SetData(Data);
					}
					return;
				}
				SetData(Encoding.UTF8.GetBytes(LinkPrefix + value));
			}
		}

		/// <summary>
		/// The file's bytes: the stored ones, or for a link the outside file's (empty when it cannot
		/// be read).
		/// </summary>
		public byte[] Data
		{
			get
			{
				if (!IsLink(data))
				{
					return data;
				}
				string path = LinkFile;
				if (path.IndexOf("%DXDOCUMENT%") >= 0)
				{
					path = path.Replace("%DXDOCUMENT%", Path.GetDirectoryName(DXStudioRootForm.Instance.currentfilename) + "\\");
				}
				try
				{
					return File.ReadAllBytes(path);
				}
				catch
				{
					return new byte[0];
				}
			}
		}

		public int DataLength
		{
			get { return Data.Length; }
		}

		/// <summary>
		/// CRC-32 of the expanded bytes (what the player is given).
		/// </summary>
		public long CRC
		{
			get
			{
				if (!IsLink(data))
				{
					return unexpandedcrc;
				}
				if (crc < 0)
				{
					crc = Crc(Data);
				}
				return crc;
			}
		}

		/// <summary>
		/// True when the file is itself a zip opened as a nested pack. An entry of a plain pack (no
		/// FullSrc) has no nested pack registered, so its zip is only data.
		/// </summary>
		public bool IsZIP
		{
			get
			{
				byte[] d = Data;
				return FullSrc.Length > 0 && d.Length >= 4 && d[0] == 0x50 && d[1] == 0x4B && d[2] == 0x03 && d[3] == 0x04;
			}
		}

		/// <summary>
		/// A 48x48 picture of the entry: the image itself, or the thumbnail of a nested pack.
		/// </summary>
		public Bitmap Thumbnail
		{
			get
			{
				if (IsZIP)
				{
					MemoryPack mp = DXStudioRootForm.Instance.FindMemoryPack(FullSrc);
					return mp != null ? mp.Thumbnail : null;
				}
				if (thumbnailcrc != CRC)
				{
					thumbnail = null;
					thumbnailcrc = CRC;
					if (Utils.IsSupportedImageFile(Name))
					{
						Bitmap big = ImageUtils.LoadBitmap(Data);
						if (big != null)
						{
							thumbnail = ImageUtils.SexyThumb48(big);
							big.Dispose();
						}
					}
				}
				return thumbnail;
			}
		}

		/// <summary>
		/// Pixel width of an image entry, or the declared width of a nested pack.
		/// </summary>
		public float width
		{
			get
			{
				GetImageSize();
				return imagewidth;
			}
		}

		public float height
		{
			get
			{
				GetImageSize();
				return imageheight;
			}
		}

		/// <summary>
		/// How often the owning pack's documents name this file, "used" marks included.
		/// </summary>
		public int ReferenceCount
		{
			get { return CountReferences(true); }
		}

		public int ReferenceCountWithoutMarks
		{
			get { return CountReferences(false); }
		}

		private void GetImageSize()
		{
			if (imagesizecrc == CRC)
			{
				return;
			}
			imagesizecrc = CRC;
			imagewidth = 0;
			imageheight = 0;
			if (IsZIP)
			{
				MemoryPack mp = DXStudioRootForm.Instance.FindMemoryPack(FullSrc);
				if (mp != null && mp.Root != null)
				{
					imagewidth = XmlRW.GetAFloat(mp.Root, "width");
					imageheight = XmlRW.GetAFloat(mp.Root, "height");
				}
				return;
			}
			if (Utils.IsSupportedImageFile(Name))
			{
				Bitmap b = ImageUtils.LoadBitmap(Data);
				if (b != null)
				{
					imagewidth = b.Width;
					imageheight = b.Height;
					b.Dispose();
				}
			}
		}

		/// <summary>
		/// Counts attributes naming this file in the owning pack's header and, as "..\name", in the
		/// headers of the packs nested in it.
		/// </summary>
		private int CountReferences(bool includemarks)
		{
			MemoryPack mp = MemoryPack;
			if (mp == null || mp.Root == null)
			{
				return 0;
			}
			int count = FindReferences(mp.Root, Name, includemarks).Count;
			foreach (MemoryPackEntry mpe in mp.Contents)
			{
				if (mpe != this && mpe.IsZIP)
				{
					MemoryPack sub = DXStudioRootForm.Instance.FindMemoryPack(mpe.FullSrc);
					if (sub != null && sub.Root != null)
					{
						count += FindReferences(sub.Root, "..\\" + Name, includemarks).Count;
					}
				}
			}
			return count;
		}

		/// <summary>
		/// The attributes of root and the elements under it whose value is name (in any case), those
		/// of "used" marks only with includemarks.
		/// </summary>
		public static List<XmlAttribute> FindReferences(XmlNode root, string name, bool includemarks)
		{
			List<XmlAttribute> found = new List<XmlAttribute>();
			foreach (XmlNode n in root.SelectNodes("descendant-or-self::*"))
			{
				if (!includemarks && n.Name == "markused")
				{
					continue;
				}
				foreach (XmlAttribute a in n.Attributes)
				{
					if (string.Equals(a.Value, name, StringComparison.InvariantCultureIgnoreCase))
					{
						found.Add(a);
					}
				}
			}
			return found;
		}

		private static bool IsLink(byte[] d)
		{
			return d.Length >= 4 && d[0] == '@' && d[1] == '@' && d[2] == '@' && d[3] == '@';
		}

		private static long Crc(byte[] d)
		{
			Crc32 c32 = new Crc32();
			c32.Update(d);
			return c32.Value;
		}
	}
}
