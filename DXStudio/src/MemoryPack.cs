using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Drawing;
using System.Xml;
using System.Web;
using DevComponents.DotNetBar;
using ICSharpCode.SharpZipLib.Zip;
using System.Xml.XPath;
using System.Media;
namespace DXStudio
{
	/// <summary>
	/// Class containing data and functions for manipulating memory packs (zip like files)
	/// </summary>
	[Serializable()]
	public sealed class MemoryPack : System.IDisposable
	{
        /// <summary>
        /// Constant name of header file inside the memory pack
        /// </summary>
		public const string HeaderFilename = "header.xml";
		[NonSerialized()]
		private DirectorForm director;
		private List<MemoryPackEntry> _contents = new List<MemoryPackEntry>();
        private Guid stateGuid = Guid.NewGuid();
		private long sizeBytes;
		private int maxUndoSize = 128;
        private bool canpromptpassword = true;
		private bool capturedinitialstate;
		public bool showprogress = true;
		public bool Dictionary;
		public string FullSrc = string.Empty;//full leaf path
		private Bitmap smallthumb;
		private long smallthumbcrc;
		private WorldBase world;
		public int refcount;
		public EditorInfo ei;
		[NonSerialized()]
		private bool holdChanged;
		[NonSerialized()]
		private XmlNode root;
		[NonSerialized()]
		private XmlDocument _headerXml;
		[NonSerialized()]
		private List<string> _diskChangedFiles;
		public bool SendHeader = true;
        private List<MemoryPackEntryRef> memorypackentryrefs = new List<MemoryPackEntryRef>();
        private class MemoryPackEntryRef
        {
            public string name;
            public long crc;
            public int len;
        }
		/// <summary>
		/// generate (or retrieve) a smaller version of the thumbnail in the pack
		/// </summary>
		public Bitmap Thumbnail
		{
			get
			{
				if (smallthumbcrc != CRC)
				{
					smallthumb = null;
				}
				if (smallthumb == null)
				{
					XmlDocument xd = HeaderXml;
					LoadThumb(this, xd.DocumentElement);
					smallthumbcrc = CRC;
				}
				return smallthumb;
			}
		}
		/// <summary>
		/// Calls WorldBase.Setup() if World3D or World2D
		/// </summary>
        /// <returns>instance of WorldBase</returns>
		public WorldBase World
		{
			get
			{
				if (world == null && Root != null && string.Equals(Root.Name,"dxscene",StringComparison.InvariantCultureIgnoreCase))
				{
					string type = XmlRW.GetAString(Root,"type");
					if (string.Equals(type,"2d",StringComparison.InvariantCultureIgnoreCase))
					{
						world = new World2D();
						world.src = Utils.DXPathGetFilename(FullSrc);
						world.fullsrc = FullSrc;
						world.Setup();
					}
					else
					{
						world = new World3D();
						world.src = Utils.DXPathGetFilename(FullSrc);
						world.fullsrc = FullSrc;
						world.Setup();
					}
				}
				return world;
			}
		}
		/// <summary>
		/// find the memory pack file entry that this is stored in (for embedded libraries)
		/// </summary>
		public MemoryPackEntry parententry
		{
			get
			{
				if (!Dictionary)
				{
					MessageBox.Show("parententry only available for packs in the root form");
					return null;
				}
				return DXStudioRootForm.Instance.FindMemoryPackEntry(FullSrc);
			}
		}
		[NonSerialized()]
		UndoBuffer _undoBuffer = null;
		/// <summary>
		/// Generate a CRC of all the file names
		/// </summary>
		public long CRC
		{
			get
			{
				long ret = 0;
				foreach (MemoryPackEntry mpe in Contents)
				{
					ret += mpe.CRC;
				}
				return ret;
			}
		}
		/// <summary>
		/// Extracts the Bitmap for the thumbnail image from the project structure
		/// </summary>
		/// <param name="mp">This memory pack</param>
		/// <param name="root">The root node containing the thumbnail data</param>
		public void LoadThumb(MemoryPack mp, XmlNode root)
		{
			if (root==null)
			{
				return;
			}
			width = XmlRW.GetAFloat(root,"width");
			height = XmlRW.GetAFloat(root,"height");
			XPathNavigator xp = root.CreateNavigator();
			XPathNodeIterator res = xp.Select("child::thumbnail");
			string name = string.Empty;
			if (res.MoveNext())
			{
				name = res.Current.GetAttribute("src","");
				MemoryPackEntry mpe = mp.Find(name);
				if (mpe!=null)
				{
					using (MemoryStream m = new MemoryStream(mpe.Data,false))
					{
						try
						{
							using (Bitmap big = new Bitmap(m))
							{
								big.SetResolution(DXStudioRootForm.Instance.dpiX,DXStudioRootForm.Instance.dpiY);
								m.Close();
								smallthumb = ImageUtils.SexyThumb48(big);
								big.Dispose();
							}
						}
						catch
						{
						}
					}
				}
			}
			if (smallthumb==null)
			{//for 2d maps try to get an image instead
				res = xp.Select("descendant::image");
				if (res.MoveNext())
				{
					name = res.Current.GetAttribute("src","");
					MemoryPackEntry mpe = mp.Find(name);
					if (mpe!=null)
					{
						using (MemoryStream m = new MemoryStream(mpe.Data,false))
						{
							try
							{
								using (Bitmap big = new Bitmap(m))
								{
									big.SetResolution(DXStudioRootForm.Instance.dpiX,DXStudioRootForm.Instance.dpiY);
									m.Close();
									smallthumb = ImageUtils.SexyThumb48(big);
									big.Dispose();
								}
							}
							catch
							{
							}
						}
					}
				}
			}
		}
		/// <summary>
		/// The xml root element of the projcect
		/// </summary>
		public XmlNode Root
		{
			get
			{
				return root;
			}
		}
        /// <summary>
        /// If this memory pack is protected prompt the user for a password
        /// </summary>
        public bool CanPromptPassword
        {
            get
            {
                return canpromptpassword;
            }
            set
            {
                canpromptpassword = value;
            }
        }
        /// <summary>
        /// Generate a new Guid. The guid is changed when the pack is changed.
        /// </summary>
        public Guid StateGuid
        {
            get
            {
                return stateGuid;
            }
        }
        /// <summary>
        /// Computes the current total size of the packed files.
        /// </summary>
        public long Size
        {
            get
            {
                return sizeBytes;
            }
        }
        /// <summary>
        /// Filenames that have been changed by an external program
        /// </summary>
        public List<string> DiskChangedFiles
        {
            get
            {
                if (_diskChangedFiles==null)
                {
                    _diskChangedFiles=new List<string>();
                }
                return _diskChangedFiles;
            }
        }
        /// <summary>
        /// Total list of MemoryPackEntries representing all files stored
        /// </summary>
        public List<MemoryPackEntry> Contents
        {
            get
            {
                return _contents;
            }
        }
        /// <summary>
        /// UndoBuffer keeps track of the state of the memory pack for undo/redo. Not converted to a flat file in the memory pack.
        /// </summary>
        public UndoBuffer UndoBuffer
        {
            get
            {
                if (_undoBuffer == null)
                {
                    _undoBuffer = new UndoBuffer();
                }
                return _undoBuffer;
            }
        }
        /// <summary>
        /// The parsed header xml. Not converted to a flat file in the memory pack.
        /// </summary>
        public XmlDocument HeaderXml
        {
            get
            {
                if (_headerXml == null)
                {
                    _headerXml = new XmlDocument();
                }
                return _headerXml;
            }
        }
        /// <summary>
        /// Updates file 'header.xml' in memory pack with new header xml.
        /// </summary>
        public string Header
        {
            get
            {
                //loop through memory pack entries
                foreach (MemoryPackEntry mpe in _contents)
                {
                    if (mpe.Name.ToLower() == HeaderFilename && mpe.DataUnexpandedLength > 0 )
                    {//get the header data bytes
                        return Utils.GetStringFromBytes(mpe.DataUnexpanded);
                    }
                }
                return string.Empty;
            }
            set
            {
                SetHeader(value);
            }
        }
        /// <summary>
        /// Limits the number of entries in the Undo/Redo buffer
        /// </summary>
        public int MaxUndoSize
        {
            get
            {
                return maxUndoSize;
            }
            set
            {
                maxUndoSize = (Math.Max(0, value));
            }
        }
        /// <summary>
        /// String description of the next available Undo operation. returns the UndoBuffers text.
        /// </summary>
        public string UndoText
        {
            get
            {
                return UndoBuffer.UndoText;
            }
        }
        /// <summary>
        /// String description of the next available Redo operation. returns the UndoBuffers text.
        /// </summary>
        public string RedoText
        {
            get
            {
                return UndoBuffer.RedoText;
            }
        }
        /// <summary>
        /// Returns the number of Undo operations available. NumUndo and NumRedo are the same set.
        /// </summary>
        public int NumUndo
        {
            get
            {
                return UndoBuffer.UndoCount;
            }
        }
        /// <summary>
        /// Returns the number of Redo operations available. NumUndo and NumRedo are the same set.
        /// </summary>
        public int NumRedo
        {
            get
            {
                return UndoBuffer.RedoCount;
            }
        }
        /// <summary>
        /// Returns true if an Undo Operation is available.
        /// </summary>
        public bool UndoAvailable
        {
            get
            {
                return UndoBuffer.UndoAvailable;
            }
        }
        /// <summary>
        /// Returns true if an Redo Operation is available.
        /// </summary>
        public bool RedoAvailable
        {
            get
            {
                return UndoBuffer.RedoAvailable;
            }
        }
        /// <summary>
        /// Calls ResetUndoBuffer
        /// </summary>
        public MemoryPack()
        {
            ResetUndoBuffer();
        }
		/// <summary>
		/// Determines if any files are encrypted in the zip stream
		/// </summary>
		public bool IsProtected(ZipFile zf)
		{
			bool isprotected = false;
			// check each entry for crypted state
			foreach (ZipEntry ze in zf)
			{
				isprotected|=ze.IsCrypted;
			}
			return isprotected;
		}
		/// <summary>
		/// Prompt the user for a password to unlock an encrypted zip file. Returns true if the password is good. 
		/// Once the password is good it appears permanent in the zip stream.
		/// </summary>
		public bool PromptPassword(ZipFile zf)
		{
			bool isprot = IsProtected(zf);
			if (isprot)
			{
                PasswordForm dlg = new PasswordForm();
                dlg.DocumentName = zf.Name;
                if (dlg.ShowDialog(DXStudioRootForm.Instance) == DialogResult.OK)
				{
                    zf.Password = dlg.Password;
                    return true;
				}
                else
                {
                    return false;
                }
            }
            else
            {
                return true;
            }
		}
        /// <summary>
        /// Load a pack from an actual zip filename
        /// </summary>
        /// <param name="packname"></param>
        /// <returns>true=sucess</returns>
        public bool LoadFromFile(string packname)
        {
            //expand the strings if we can
            packname = packname.Replace("%DXDOCUMENT%", Path.GetDirectoryName(DXStudioRootForm.Instance.currentfilename) + "\\");
            try
            {
                ZipFile zf = new ZipFile(packname);
                if (CanPromptPassword)
                {
                    PromptPassword(zf);
                }
                foreach (ZipEntry ze in zf)
                {
                    string name = Path.GetFileName(ze.Name);
                    int size = (int)ze.Size;
                    //sometimes a folder place holder is created that has no file specified
                    if (size > 0)
                    {
                        byte[] data = new byte[size];
                        int len = 0;
                        int total = 0;
                        System.IO.Stream zipin = zf.GetInputStream(ze);
                        //read the entry zip data into an 'uncompressed' byte array
                        do
                        {
                            len = 0;
                            try
                            {
                                len = zipin.Read(data, total, data.Length - total);
                            }
                            catch { zf.Close(); return false; }
                            total += len;
                        } while (len > 0 && total < data.Length);
                        //add the file into the memory pack
                        AddFile(name, Path.GetDirectoryName(ze.Name), data, ze.DateTime);
                    }
                }
                zf.Close();
            }
            catch
            {
                return false;
            }
            ReloadXML();
            ResetUndoBuffer();
            GetContents();
            ClearChanged();
            return true;
        }
		public bool LoadFromFile(byte[] filedata)
		{
			using (MemoryStream ms = new MemoryStream(filedata,false))
			{
				//quick check for special embedded compressed xml format
				if (ms.Length>=4)
				{
					if (ms.ReadByte()==64 && //'@'
						ms.ReadByte()==64 && //'@'
						ms.ReadByte()==64 && //'@'
						ms.ReadByte()==64) //'@'
					{
						Utils.ShowMessageBox("A memory pack cannot be loaded from a link");
						return false;
					}
					ms.Seek(0,SeekOrigin.Begin);
				}
				ZipFile zf = new ZipFile(ms);
                if (CanPromptPassword)
                {
                    PromptPassword(zf);
                }
                foreach (ZipEntry ze in zf)
				{
					string name = Path.GetFileName(ze.Name);
					int size = (int)ze.Size;
					byte[] data = new byte[size];
					int len = 0;
					int total = 0;
					System.IO.Stream zipin = zf.GetInputStream(ze);
					//read the entry zip data into an 'uncompressed' byte array
					do
					{
						len = 0;
						try
						{
							len = zipin.Read(data,total,data.Length-total);
						}
						catch
						{
							zf.Close();
							return false;
						}
						total+=len;
					}
					while (len>0 && total<data.Length);
					//add the file into the memory pack
					AddFile(name,data,ze.DateTime);
				}
				zf.Close();
				ms.Close();
				ms.Dispose();
			}
			ReloadXML();
			ResetUndoBuffer();
			GetContents();
			ClearChanged();
			return true;
		}
		public bool AddFile(string name,byte[] data,DateTime datetime)
		{
            return AddFile(name, string.Empty, data, datetime);
		}
        public bool AddFile(string name, string dirhint, byte[] data, DateTime datetime)
        {
            if (data == null)
            {
                return false;
            }
            if (Find(Path.GetFileName(name)) != null)
            {
                Remove(name);
            }
            MemoryPackEntry mpe = null;
            //if this new memorypackentry causes a new dictionary
            if (Dictionary)
            {
                mpe = DXStudioRootForm.Instance.CreatePackEntry(Utils.DXPathCombine(FullSrc, Path.GetFileName(name)));
            }
            else
            {
                mpe = new MemoryPackEntry();
            }
            mpe.Name = Path.GetFileName(name);
            mpe.DirHint = dirhint;
            mpe.SetData(data);
            mpe.DateTime = datetime;
            _contents.Add(mpe);
            mpe.refCount = 1;
            mpe.Changed = false;
            if (mpe.IsZIP && Dictionary)
            {
                MemoryPack mp = DXStudioRootForm.Instance.CreatePack(mpe.FullSrc);
                mp.LoadFromFile(mpe.Data);
            }
            return true;
        }
        /// <summary>
        /// Recursively computes the total size of all files and files within subpacks. (for non encrypted files only)
        /// </summary>
        /// <returns>Bytes</returns>
		public long CalcTotalSize()
		{
			if (Contents.Count==0)
			{
				return 0;
			}
			long total = 0;
			foreach (MemoryPackEntry mpe in Contents)
			{
				if (mpe.IsZIP)
				{
					total += DXStudioRootForm.Instance.FindMemoryPack(mpe.FullSrc).CalcTotalSize();
				}
				else
				{
					total += mpe.DataUnexpandedLength;
				}
			}
			return total;
		}
		public bool SaveToFile(string packname)
		{
			return SaveToFile(packname,false);
		}
		public bool SaveToFile(string packname,bool ascopy)
		{
			return SaveToFile(packname,ascopy,"",false);
		}
        /// <summary>
        /// Clear the memory pack changed state
        /// </summary>
        public void ClearChanged()
        {
            memorypackentryrefs.Clear();
            //store all the current memory pack references
            foreach (MemoryPackEntry mpe in Contents)
            {
                MemoryPackEntryRef mperef = new MemoryPackEntryRef();
                mperef.name = mpe.Name;
                mperef.len = mpe.DataUnexpandedLength;
                mperef.crc = mpe.CRC;
                memorypackentryrefs.Add(mperef);
            }
        }
        /// <summary>
        /// Compare a memory pack entry reference to the current entry to determine if the entry stores the correct data
        /// </summary>
        /// <param name="mpe">The entry to compare</param>
        /// <returns>True if the entry does not match the reference</returns>
        public bool EntryChanged(MemoryPackEntry mpe)
        {
            foreach (MemoryPackEntryRef mper in memorypackentryrefs)
            {
                if (mper.name == mpe.Name)
                {
                    if (mper.len == mpe.DataUnexpandedLength && mper.crc == mpe.CRC)
                    {
                        return false;
                    }
                    else
                    {
                        mper.len = mpe.DataUnexpandedLength;
                        mper.crc = mpe.CRC;
                        return true;
                    }
                }
            }
            //didnt find the entry add as a reference
            MemoryPackEntryRef mperef = new MemoryPackEntryRef();
            mperef.name = mpe.Name;
            mperef.len = mpe.DataUnexpandedLength;
            mperef.crc = mpe.CRC;
            memorypackentryrefs.Add(mperef);
            return true;
        }
		/// <summary>
		/// Recursively commit all the changed memory packs to the top level
		/// </summary>
		/// <param name="toplevel"></param>
		public void CommitSubPacks(MemoryPack toplevel)
		{
			foreach (MemoryPackEntry mpe in Contents)
			{
				if (mpe.IsZIP)
				{
					MemoryPack mp = DXStudioRootForm.Instance.FindMemoryPack(mpe.FullSrc);
					mp.CommitSubPacks(toplevel);
				}
				if ((EntryChanged(mpe)))
				{
					childchanged = true;
				}
			}
			if ((Dictionary) && (childchanged) && (this.parententry != null) && (this!=toplevel))
			{
				childchanged = false;
				if (this.parententry.LinkFile.Length > 0)
				{
					if (MessageBox.Show("Would you like to save changes to the externally linked file '" + this.parententry.LinkFile + "'?","Confirm External Overwrite",MessageBoxButtons.YesNo,MessageBoxIcon.Question) == DialogResult.Yes)
					{
						this.SaveToFile(parententry.LinkFile,true);
						return;
					}
				}
				else
				{
					byte[] data;
					this.SaveToFile(out data);
					this.parententry.SetData(data);
				}
			}
		}
		private bool childchanged;
		public void CommitXmlFiles(string packname,MemoryPack mp)
		{
			string path = Path.GetDirectoryName(packname);
			foreach (MemoryPackEntry mpe in mp.Contents)
			{
				if (mpe.IsZIP)//dictionary
				{
					MemoryPack mpsub = DXStudioRootForm.Instance.FindMemoryPack(mpe.FullSrc);
					CommitXmlFiles(Path.Combine(Path.Combine(path,mpe.Name),HeaderFilename),mpsub);
				}
			}
			mp.UnpackFile(HeaderFilename,Path.Combine(path,HeaderFilename));
		}
		public bool SaveToFile(string packname,bool ascopy,string password, bool allowplayer)
		{
			DXStudioRootForm.Instance.saving++;

			// make sure any subpacks are up to date
			CommitSubPacks(this);

			//expand the template
			packname = packname.Replace("%DXDOCUMENT%",Path.GetDirectoryName(DXStudioRootForm.Instance.currentfilename) + "\\");
			SaveProgressForm spf = new SaveProgressForm(ascopy);
			spf.TotalBytes = CalcTotalSize();
			if (showprogress)
			{
				spf.Show();
			}
			try
			{
				//create the zip stream for the save
				ICSharpCode.SharpZipLib.Checksum.Crc32 c32 = new ICSharpCode.SharpZipLib.Checksum.Crc32();
				ZipOutputStream zos = new ZipOutputStream(File.Create(packname));
				zos.SetLevel(6);
				if (password.Length>0)
				{
					zos.Password = password;
					uint[] crycontext = new uint[256];
					byte[] cryptkey = new byte[32];
							
					byte[] ciphertext = new byte[16];
					byte[] workbuffer = new byte[16];
					// setup a key 
					int crylength = 0;
					crylength = CryptBasic.RijndaelSetupEncrypt(crycontext,cryptkey,256);

					byte[] passwordbytes = System.Text.Encoding.UTF8.GetBytes(password);
					int lenpasswordbytes=((15+passwordbytes.Length) / (16));
					byte[] encryptedpassword = new byte[lenpasswordbytes*16];
					//clear
					for (int cnt = 0;cnt<encryptedpassword.Length;cnt++)
					{
						encryptedpassword[cnt]=0;
					}
					string encryptedpasswordH = string.Empty;
					for (int cnt = 0;cnt<passwordbytes.Length;cnt+=16)
					{
						// stage write buffer
						for (int pl = 0;pl<16;pl++)
						{
							if (cnt+pl<passwordbytes.Length)
							{
								ciphertext[pl]=passwordbytes[cnt+pl];
							}
							else
							{
								ciphertext[pl]=0;
							}
						}
						// stage read buffer
						for (int rl = 0;rl<16;rl++)
						{
							workbuffer[rl]=0;
						}
						CryptBasic.RijndaelEncrypt(crycontext,crylength,ciphertext,workbuffer);
						for (int wl = 0;wl<16;wl++)
						{
							if (cnt+wl < encryptedpassword.Length )
							{
								encryptedpassword[cnt+wl]=workbuffer[wl];
							}
						}
					}
					encryptedpasswordH=Convert.ToBase64String(encryptedpassword);
					if (allowplayer)
					{
						zos.SetComment("[protected_2] " + encryptedpasswordH);
					}
					else
					{
						zos.SetComment("[protected_2]");
					}
				}
				CommitSubPacks(this);
				foreach (MemoryPackEntry mpe in Contents)
				{
					ZipEntry ze = new ZipEntry(mpe.Name);
					byte[] data;
					{
						data = mpe.DataUnexpanded;
					}
					ze.DateTime = mpe.DateTime;
					ze.Size = data.Length;
					ze.Crc = mpe.DataUnexpandedCRC;
					if (password.Length>0)
					{
						ze.IsCrypted = true;
					}
					zos.PutNextEntry(ze);
					zos.Write(data,0,data.Length);
					spf.BytesWritten += data.Length;
					spf.Refresh();
					if (spf.Cancelled)
					{
						break;
					}
				}
				zos.Close();
			}
			catch (Exception e)
			{
				Utils.ShowMessageBox("Unable to save file '" + packname + "' - " + e.Message,"File Save Error",MessageBoxButtons.OK,MessageBoxIcon.Hand);
				spf.Close();
				DXStudioRootForm.Instance.saving--;
				return false;
			}
			bool success = true;
			if (spf.Cancelled)
			{
				spf.Close();
				File.Delete(packname);
				spf = null;
				success = false;
			}
			else
			{
				spf.Close();
				spf = null;
				success = true;
			}
			DXStudioRootForm.Instance.saving--;
			return success;
		}
        /// <summary>
        /// Zip the current memory pack into a byte array, reporting progress to the dialog
        /// </summary>
        /// <param name="dlg"></param>
        /// <param name="data"></param>
        /// <returns></returns>
		internal bool SaveToFile(SaveProgressForm dlg, out byte[] data)
		{
			if (Contents.Count==0)
			{
				data = null;
				return false;
			}
			DXStudioRootForm.Instance.saving++;
			
			//generate a size hint for memory stream from uncompressed sizes
			int size = 0;
			foreach (MemoryPackEntry mpe in Contents)
			{
				size += mpe.DataUnexpandedLength;
			}
			using (MemoryStream ms = new MemoryStream(size))
			{
				{
				//Create the zip stream for saving
				using (ZipOutputStream zos = new ZipOutputStream(ms))
				{
					zos.SetLevel(6);
					foreach (MemoryPackEntry mpe in Contents)
					{
						ZipEntry ze = new ZipEntry(mpe.Name);
						
						ze.DateTime = mpe.DateTime;
						ze.Size = mpe.DataUnexpandedLength;
						ze.Crc = mpe.DataUnexpandedCRC;

						zos.PutNextEntry(ze);
						
						//Copy one at a time to reduce memory requirement and improve progressbar
						int remaining = 0;
						int bytessize = (1 << 20);
						while (remaining < mpe.DataUnexpandedLength)
						{
							if (bytessize > (mpe.DataUnexpandedLength - remaining))
							{
								bytessize = (mpe.DataUnexpandedLength - remaining);
							}
							zos.Write(mpe.DataUnexpanded,remaining,bytessize);
							remaining += bytessize;
							if (dlg!=null)
							{
								dlg.BytesWritten += bytessize;
								dlg.Refresh();
							}
						}
					}
					zos.Close();
					data = ms.ToArray();
					ms.Close();
					ms.Dispose();
				}
			}
			}
			DXStudioRootForm.Instance.saving--;
			return true;
		}
        /// <summary>
        /// Zip the current memory pack into a byte array.
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
		public bool SaveToFile(out byte[] data)
		{
			if (Contents.Count==0)
			{
				data = null;
				return false;
			}
			DXStudioRootForm.Instance.saving++;
			
			//generate a size hint for memory stream from uncompressed sizes
			int size = 0;
			foreach (MemoryPackEntry mpe in Contents)
			{
				size += mpe.DataUnexpandedLength;
			}
			using (MemoryStream ms = new MemoryStream(size))
			{
				{
				//Create the zip stream for saving
				using (ZipOutputStream zos = new ZipOutputStream(ms))
				{
					zos.SetLevel(6);
					foreach (MemoryPackEntry mpe in Contents)
					{
						ZipEntry ze = new ZipEntry(mpe.Name);
						
						ze.DateTime = mpe.DateTime;
						ze.Size = mpe.DataUnexpandedLength;
						ze.Crc = mpe.DataUnexpandedCRC;

						zos.PutNextEntry(ze);
						
						//Copy one at a time to reduce memory requirement
						int remaining = 0;
						int bytessize = (1 << 20);
						while (remaining < mpe.DataUnexpandedLength)
						{
							if (bytessize > (mpe.DataUnexpandedLength - remaining))
							{
								bytessize = (mpe.DataUnexpandedLength - remaining);
							}
							zos.Write(mpe.DataUnexpanded,remaining,bytessize);
							remaining += bytessize;
						}
					}
					zos.Close();
					data = ms.ToArray();
					ms.Close();
					ms.Dispose();
				}
			}
			}
			DXStudioRootForm.Instance.saving--;
			return true;
		}
		public byte[] ReadFile(string filename)
		{
			if (Contents.Count==0)
			{
				return null;
			}
			foreach (MemoryPackEntry mpe in Contents)
			{
				if (mpe.Name.ToLower() == filename.ToLower())
				{
					return mpe.Data;
				}
			}
			return null;
		}
        /// <summary>
        /// Parse HeaderXml from the byte data in 'header.xml'
        /// </summary>
		public void ReloadXML()
		{
			//loop through memory pack entries
			foreach (MemoryPackEntry mpe in Contents)
			{
				if (mpe.Name.ToLower() == HeaderFilename && mpe.DataUnexpandedLength > 0 )
				{//get the header data bytes
					string header = Utils.GetStringFromBytes(mpe.DataUnexpanded);
					try
					{
						_headerXml = new XmlDocument();
						_headerXml.XmlResolver = null;
						if (header.Length>0)
						{
							HeaderXml.LoadXml(header);
						}
						root = HeaderXml.DocumentElement;
					}
					catch (XmlException xe)
					{
                        HeaderXml.LoadXml("<?xml version='1.0' encoding='utf-8' standalone='yes'?><dxstudio xmlfail='" + System.Security.SecurityElement.Escape(xe.Message) + "'/>");
						root = HeaderXml.DocumentElement;
					}
				}
			}
		}
		public bool Exists(string filename)
		{
			if (Find(filename)!=null)
			{
				return true;
			}
			return false;
		}
		public MemoryPackEntry Find(string filename)
		{
			if (Contents==null)
			{
				return null;
			}
			if (Contents.Count==0)
			{
				return null;
			}
			if (filename == null)
			{
				return null;
			}
			if (filename.Length==0)
			{
				return null;
			}
			//loop through memory pack entries until the name is located
			foreach (MemoryPackEntry mpe in Contents)
			{
				if (mpe.Name != null && String.Equals(mpe.Name,filename,StringComparison.InvariantCultureIgnoreCase))
				{
					return mpe;
				}
			}
			return null;
		}
		public bool UnpackAll(string folder)
		{
			return UnpackAll(folder,false);
		}
		public bool UnpackAll(string folder,bool usedirhint)
		{
			if (Contents.Count==0)
			{
				return true;
			}
			string path = folder;
			if (!(path.EndsWith("\\")))
			{
				path += "\\";
			}
			Directory.CreateDirectory(path);
			foreach (MemoryPackEntry mpe in Contents)
			{
                FileStream f = null;
				try
				{
                    if (usedirhint && mpe.DirHint.Length>0)
                    {
                        string target = Path.Combine(Path.Combine(path,mpe.DirHint),mpe.Name);
                        if (!IsInsideFolder(path,target))
                        {
                            continue;
                        }
                        Directory.CreateDirectory(Path.Combine(path,mpe.DirHint));
                        f = File.Create(target);
                    }
                    else
                    {
                        f = File.Create(Path.Combine(path,mpe.Name));
                    }
                    f.Write(mpe.Data,0,mpe.Data.Length);
				}
				catch
				{
				}
                if (f != null)
                {
                    f.Close();
                }
			}
			return true;
		}
		private static bool IsInsideFolder(string folder,string filename)
		{
			string basefull = Path.GetFullPath(folder);
			if (!basefull.EndsWith("\\"))
			{
				basefull += "\\";
			}
			return Path.GetFullPath(filename).StartsWith(basefull,StringComparison.OrdinalIgnoreCase);
		}
		public bool UnpackFile(string filenameinzip,string filenameondisk)
		{
			if (Contents.Count==0)
			{
				return true;
			}
			foreach (MemoryPackEntry mpe in Contents)
			{
				if (mpe.Name.ToLower() == filenameinzip.ToLower())
				{
                    FileStream f = null;
					try
					{
						f = File.Create(filenameondisk);
						f.Write(mpe.Data,0,mpe.Data.Length);
					}
                    catch
                    {
                    }
                    if (f != null)
                    {
                        f.Close();
                    }
                    try
                    {
                        FileInfo fi = new FileInfo(filenameondisk);
                        fi.LastWriteTime = mpe.DateTime;
                    }
                    catch
                    {
                    }
					return true;
				}
			}
			return false;
		}
		public bool Add(string filename)
		{
			return Add(new string[]{filename});
		}
		public bool Add(string[] filenames)
		{
			return RemoveAdd((string[])null,filenames);
		}
		public bool Remove(string filename)
		{
			return Remove(new string[]{filename});
		}
		public bool Remove(string[] filenames)
		{
			if (Contents.Count==0)
			{
				return false;
			}
			return RemoveAdd(filenames,null);
		}
		public bool RemoveAdd(string filename)
		{
			string[] remf = new string[]{filename};
			string[] addf = new string[]{filename};
			return RemoveAdd(remf,addf);
		}
		public bool RemoveAdd(string[] removefiles,string[] addfiles)
		{
			if (this._contents.Count > 0)
			{
				List<MemoryPackEntry> nc = new List<MemoryPackEntry>();
				foreach (MemoryPackEntry mpe in this._contents)
				{
					bool remove = false;
					if (removefiles != null)
					{
						string name = mpe.Name.ToLower();
						foreach (string s in removefiles)
						{
							if (Path.GetFileName(s.ToLower()) == name)
							{
								remove = true;
							}
						}
					}
					if (!remove)
					{
						nc.Add(mpe);
					}
					else
					{
						if (Dictionary)
						{
							DXStudioRootForm.Instance.RemovePackEntry(mpe.FullSrc);
						}
					}
				}
				this._contents.Clear();
				this._contents = nc;
			}
			if (addfiles != null)
			{
				foreach (string s in addfiles)
				{
					AddFile(s,s);
				}
			}
			GetContents();
			return true;
		}
		public bool AddFile(string filenameinzip,string filenameondisk)
		{
			if ((filenameinzip==null) || (filenameinzip.Length==0))
			{
				return true;
			}
			if ((filenameondisk==null) || (filenameondisk.Length==0))
			{
				return true;
			}
			try
			{
				FileStream fs = File.OpenRead(filenameondisk);
			
				byte[] fileData = new byte[fs.Length];
				fs.Read(fileData, 0, fileData.Length);
				fs.Close();
				return AddFile(filenameinzip,fileData,DateTime.Now);
			}
			catch (ArgumentException)
			{
				Utils.ShowMessageBox("Path is a zero-length string, contains only white space, or contains one or more invalid characters.");
				return false;
			}
			catch (PathTooLongException)
			{
				Utils.ShowMessageBox("The specified path, file name, or both exceed the system-defined maximum length.");
				return false;
			}
			catch (DirectoryNotFoundException)
			{
				Utils.ShowMessageBox("The specified path in '" + filenameondisk + "' is invalid, such as being on an unmapped drive. ");
				return false;
			}
			catch (UnauthorizedAccessException)
			{
				Utils.ShowMessageBox("You do not have the required permission to access the file '" + filenameondisk + "'.");
				return false;
			}
			catch (FileNotFoundException)
			{
				Utils.ShowMessageBox("The file '" + filenameondisk + " was not found. ");
				return false;
			}
			catch
			{
				Utils.ShowMessageBox("The file '" + filenameondisk + " could not be accessed. ");
				return false;
			}
		}
		public bool AddFile(string filenameinzip,byte[] data)
		{
			try
			{
				return AddFile(filenameinzip,data,DateTime.Now);
			}
			catch
			{
				Utils.ShowMessageBox("The file '" + filenameinzip + " could not be saved. ");
				return false;
			}
		}
		public bool UpdateFile(string filenameinzip,string filenameondisk)
		{
			filenameinzip = filenameinzip.ToLower();
			foreach (MemoryPackEntry mpe in Contents)
			{
				if (Path.GetFileName(mpe.Name).ToLower() == filenameinzip)
				{
					FileStream fs = File.OpenRead(filenameondisk);
					byte[] fileData = new byte[fs.Length];
					fs.Read(fileData,0,fileData.Length);
					mpe.DateTime = DateTime.Now;
					//use the special setdata funtion
					mpe.SetData(fileData);
					fs.Close();
					GetContents();
					return true;
				}
			}
			return false;
		}
		public bool UpdateFile(string filenameinzip,byte[] filedata)
		{
			filenameinzip = filenameinzip.ToLower();
			List<MemoryPackEntry> mpes = Contents;
			foreach (MemoryPackEntry mpe in mpes)
			{
				if (Path.GetFileName(mpe.Name).ToLower() == filenameinzip)
				{
					mpe.DateTime = DateTime.Now;
					//use the special setdata funtion
					mpe.SetData(filedata);
					GetContents();
					return true;
				}
			}
			return false;
		}
		public bool Refresh()
		{
			sizeBytes = 0;
			foreach (MemoryPackEntry mpe in Contents)
			{
				sizeBytes += mpe.DataUnexpandedLength;
			}
			return true;
		}
		public bool CommitXml()
		{
			if (HeaderXml.DocumentElement == null)
			{
				return true;
			}
			using (MemoryStream ms = new MemoryStream())
			{
				XmlWriterSettings xws = new XmlWriterSettings();
				xws.Reset();
				xws.Encoding = Encoding.UTF8;
				xws.Indent = true;

				xws.NewLineHandling = NewLineHandling.Replace;
				
				XmlWriter xw = XmlWriter.Create(ms,xws);
				this.HeaderXml.Save(xw);
				xw.Close();
				if (!UpdateFile(HeaderFilename,ms.ToArray()))
				{
					AddFile(HeaderFilename,ms.ToArray(),DateTime.Now);
				}
				ReloadXML();
				ms.Close();
				ms.Dispose();
			}
			GetContents();
			return true;
		}
		public void ResetUndoBuffer()
		{
			UndoBuffer.Reset();
			capturedinitialstate = false;
		}
		[Serializable()]
		private sealed class MemoryPackState
		{
			public bool HeaderOnly;
			public MemoryPack MemPack;
			public string Header;
			public MemoryPackState()
			{
				HeaderOnly = false;
				MemPack = null;
				Header = string.Empty;
			}
		}
        /// <summary>
        /// Store this memorypack state into the UndoBuffer
        /// </summary>
        /// <param name="desc">The name of this state</param>
        /// <param name="undoenabled">If false this operation is ignored</param>
        /// <returns></returns>
		public bool CommitChanges(string desc, bool undoenabled)
		{
			if (undoenabled && !this.capturedinitialstate)
			{
				this.capturedinitialstate = true;
				MemoryPackState mps3 = new MemoryPackState();
				mps3.HeaderOnly = true;
				mps3.Header = Header;
				long dataSize3 = mps3.Header.Length;
				UndoBuffer.AddState("Init", mps3, dataSize3);
			}
			//commitxml should rebuild/parse the xml doc
			CommitXml();
			if (undoenabled)
			{
				long maxByteSize = ((long)(maxUndoSize))*1024*1024;
				MemoryPackState mps4 = new MemoryPackState();
				mps4.HeaderOnly = true;
				mps4.Header = this.Header;
				long dataSize4 = mps4.Header.Length;
				UndoBuffer.AddState(desc, mps4, dataSize4);
				while (UndoBuffer.TotalSize > maxByteSize)
				{
					UndoBuffer.RemoveFirst();
				}
				stateGuid = Guid.NewGuid();
			}
			return true;
		}
		public bool Undo()
		{
			if (UndoBuffer == null)
			{
				return false;
			}
			MemoryPackState mps5 = (MemoryPackState)UndoBuffer.Undo();
			if (mps5 != null)
			{
				Header = (string)mps5.Header.Clone();
				this.SendHeader = true;
			}
			this.Refresh();
			return true;
		}
		public bool Redo()
		{
			if (UndoBuffer == null)
			{
				return false;
			}
			MemoryPackState mps6 = (MemoryPackState)UndoBuffer.Redo();
			if (mps6!= null)
			{
                Header = (string)mps6.Header.Clone();
                SendHeader = true;
			}
			Refresh();
			return true;
		}
		[NonSerialized()]
		XmlDocument holdXml;
		[NonSerialized()]
		XmlNode holdRoot;
        public void StateHold()
		{
			holdXml = HeaderXml;
			holdRoot = root;
		}
		public void StateFetch()
		{
            _headerXml = holdXml;

            using (MemoryStream ms = new MemoryStream())
			{
				HeaderXml.Save(ms);
				byte[] bytes = ms.ToArray();
                if (!UpdateFile(HeaderFilename, bytes))
                {
                    AddFile(HeaderFilename, bytes, DateTime.Now);
                }
				ms.Close();
                ms.Dispose();
			}
			this.SendHeader = true;
            root = holdRoot;
		}
        /// <summary>
        /// Reset the cached size of the memory pack contents.
        /// </summary>
        private bool GetContents()
        {
            sizeBytes = 0;
            return true;
        }
        /// <summary>
        /// Store the new header xml in the memory pack and reparse it.
        /// </summary>
		private bool SetHeader(string newheader)
		{
			using (MemoryStream ms = new MemoryStream())
			{
				byte[] bytes = Encoding.UTF8.GetBytes(newheader);
				ms.Write(Encoding.UTF8.GetPreamble(),0,Encoding.UTF8.GetPreamble().Length);
				ms.Write(bytes,0,bytes.Length);
				if (!UpdateFile(HeaderFilename,ms.ToArray()))
				{
					this.AddFile(HeaderFilename,ms.ToArray(),DateTime.Now);
				}
				ReloadXML();
				ms.Close();
				ms.Dispose();
			}
			GetContents();
			return true;
		}
		public bool DeleteLastUndo()
		{
			return UndoBuffer.Undo() != null;
		}
        /// <summary>
        /// Deallocate unused memory pack data and global references.
        /// </summary>
		public void Dispose()
		{
			if (world!=null)
			{
				world = null;
			}
			if (smallthumb!=null)
			{
				smallthumb.Dispose();
				smallthumb = null;
			}
			ei = null;

            sizeBytes = 0;
            if (_contents != null)
            {
                _contents.Clear();
            }
            _undoBuffer = null;
            _headerXml = null;
			// dont dispose the director form, just remove the reference to the memoryPack
			director = null;
		}
		public float width = 0;
		public float depth = 0;
		public float height = 0;

        /// <summary>
        /// Triggers an immediate update on all dependencies for changes to this zipstream memorypack.
        /// </summary>
        /// <param name="action">Human readable name of the change operation</param>
        /// <returns>returns true</returns>
		public bool ChangedDoc(string action)
		{
			return ChangedDoc(action,true);
		}
		public bool ChangedDoc(string action,bool sendheader)
		{
			this.SendHeader |= sendheader;
			this.MaxUndoSize = DXStudioRootForm.Instance.maxundobuffersize;
			this.CommitChanges(action,DXStudioRootForm.Instance.undoenabled);
			if (this.world != null)
			{
				this.world.SelectionManager.CommitState();
			}
			DXStudioRootForm.Instance.RefreshScriptBrowser();
			DXStudioRootForm.Instance.SetStatusBarText("Completed '" + action + "'");
			DXStudioRootForm.Instance.SetStatusBarFieldsEmpty();
			if (world!=null)
			{
				world.BuildObjectDefs();
			}
			foreach (EditorInfo ei in DXStudioRootForm.Instance.editors)
			{
				//only editors with the correct packname
				if (ei.pck.FullSrc == this.FullSrc)
				{
					if (ei.control is SceneEdit2DForm)
					{
						((SceneEdit2DForm)(ei.control)).ChangedAll(sendheader);
					}
					if (ei.control is SceneEdit3DForm)
					{
						((SceneEdit3DForm)(ei.control)).ChangedAll(sendheader);
					}
					if (ei.control is DirectorForm)
					{
						((DirectorForm)(ei.control)).ChangedAll();
					}
				}
			}
			DXStudioRootForm.Instance.BuildResourceInfo();
			return true;
		}
        /// <summary>
        /// Generate a new blank image and add it to the memory pack.
        /// </summary>
        /// <returns>the path of the temporary image file used</returns>
        public string DoNewBitmap()
        {
            NewBitmapForm nm = new NewBitmapForm();
            if (nm.ShowDialog(DXStudioRootForm.Instance) == DialogResult.OK)
            {
                System.Drawing.Imaging.PixelFormat pf;
                if (nm.NewAlpha)
                {
                    pf = System.Drawing.Imaging.PixelFormat.Format32bppArgb;
                }
                else
                {
                    pf = System.Drawing.Imaging.PixelFormat.Format24bppRgb;
                }
                Bitmap bmpnew = new Bitmap(nm.NewWidth, nm.NewHeight, pf);
                System.Drawing.Imaging.ImageFormat format = Utils.GetImageFormat("." + nm.NewType);
                string imgname = "bitmap_1." + nm.NewType.ToLower();
                Utils.MakeFileNameUnique(this, ref imgname);
                string temp = Path.Combine(Path.GetTempPath(), imgname);
                FileStream f = File.OpenWrite(temp);
                if (format != null)
                {
                    bmpnew.Save(f, format);
                }
                bmpnew.Dispose();
                f.Close();
                RemoveAdd(temp);
                this.ChangedDoc("Add New Bitmap");
                File.Delete(temp);
                return temp;
            }
            return String.Empty;
        }
        /// <summary>
        /// Create a new instance of a SpriteEditor, then generate a new dxsprite from the spriteeditor file data.
        /// </summary>
        /// <returns>Returns the new dxsprite filename</returns>
        public string DoNewSprite()
        {
            string sprite = string.Empty;
            SpriteEditorForm sef = new SpriteEditorForm();
            if (sef.ShowDialog(DXStudioRootForm.Instance) == DialogResult.OK)
            {
                byte[] data = sef.GetData();
                string filename = "sprite1.dxsprite";
                Utils.MakeFileNameUnique(this, ref filename);
                this.AddFile(filename, data);
                Utils.MarkUsed(this, filename);
                this.ChangedDoc("Add New Sprite");
                sprite = filename;
            }
            return sprite;
        }
        /// <summary>
        /// Generates a new .xyz file and adds it to the memorypack
        /// </summary>
        /// <returns>the .xyz name</returns>
        public string DoNewXYZ()
        {
            string filename = "xyz1.dxxyz";
            Utils.MakeFileNameUnique(this, ref filename);
            this.AddFile(filename, new byte[1]);
            Utils.MarkUsed(this, filename);
            this.ChangedDoc("Add New XYZ");
            return filename;
        }
        /// <summary>
        /// Generates a new library memory pack and adds it to this memory pack.
        /// </summary>
        /// <param name="fn">*blank to prompt*</param>
        /// <returns>the library name</returns>
        public string DoNewLibrary(string fn)
        {
            if (fn.Length == 0)
            {
                fn = "library1.dxlibrary";
                Utils.MakeFileNameUnique(this, ref fn);
                NewLibraryForm nl = new NewLibraryForm();
                nl.Owner = DXStudioRootForm.Instance;
                nl.LibraryName = fn;
                if (nl.ShowDialog() != DialogResult.OK)
                {
                    return string.Empty;
                }
                fn = nl.LibraryName;
                if (!fn.EndsWith(".dxlibrary"))
                {
                    fn += ".dxlibrary";
                }
            }
            Utils.MakeFileNameUnique(this, ref fn);
            byte[] bytes;
            MemoryPack mp = new MemoryPack();
            mp.Header = "<dxlibrary version=\"1.0\"/>";
            mp.SaveToFile(out bytes);
            this.AddFile(fn, bytes);
            Utils.MarkUsed(this, fn);
            this.ChangedDoc("Add New Library");
            DXStudioRootForm.Instance.BuildResourceInfo();
            return fn;
        }
        public bool IsMarkUsed(string filename)
        {
            XmlNode markused = XmlRW.FastGetNode(Root, "child::markused[attribute::src=\"" + filename + "\"]");
            return (markused != null);
        }
	}
}
