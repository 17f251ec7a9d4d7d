/*
 * Abstract base for an editor object definition that keeps an id, a source path and a
 * saved/unsaved flag. The pack entry, pack and world are looked up through the root form's
 * singleton from the current source path. Title, summary, tags, default properties and the default
 * script are read and written as child elements of DefNode. DefNode exists only for an ObjectDef3D
 * with a loaded DxPack, so without one the getters return "" and the setters do nothing. Every
 * setter that edits the XML calls Changed().
 */
using System;
using System.Xml;
using System.Windows.Forms;

namespace DXStudio
{
	public abstract class ObjectDefBase : IDisposable
	{
		public long CRC;

		public abstract bool Load(string id, string fullsrc);
		public abstract void Save();
		public abstract void Dispose();

		/// <summary>
		/// Looked up again on every access from the current fullsrc, so a rename through
		/// NotifyRename or FullSrc changes what this returns.
		/// </summary>
		public MemoryPackEntry MPE
		{ 
			get
			{ 
				return  DXStudioRootForm.Instance.FindMemoryPackEntry(fullsrc); 
			}
		}
		public MemoryPack MP
		{ 
			get
			{ 
				return DXStudioRootForm.Instance.FindMemoryPack(fullsrc); 
			}
		}
		/// <summary>
		/// Null when no pack entry matches fullsrc; World relies on this to return null in turn.
		/// </summary>
		public MemoryPack WorldPack
		{ 
			get
			{ 
				MemoryPackEntry mpe = MPE;
				if (mpe!=null)
				{
					return mpe.MemoryPack;
				}
				return null;
			}
		}
		public WorldBase World
		{ 
			get
			{ 
				if (WorldPack!=null)
				{
					return WorldPack.World;
				}
				return null;
			}
		}
		private string id = "";
		protected string fullsrc = "";
		public string Id
		{
			get
			{
				return id;
			}
			set
			{
				id=value;
			}
		}

		public string FullSrc
		{
			get
			{
				return fullsrc;
			}
			set
			{
				fullsrc=value;
			}
		}

		public void NotifyRename(string oldfullsrc, string newfullsrc)
		{
			bool changed=false;
			// This is a substring test and Replace swaps every occurrence: fullsrc "a/b/c.x" with
			// old "a/b" and new "a/d" becomes "a/d/c.x".
			if (fullsrc.IndexOf(oldfullsrc)>=0)
			{
				fullsrc=fullsrc.Replace(oldfullsrc,newfullsrc);
				changed=true;
			}
			if (this is ObjectDef3D)
			{
				// Material slots hold bare filenames, so only the filename part of each path is
				// compared, ignoring case.
				string oldpath=Utils.DXPathGetFilename(oldfullsrc);
				string newpath=Utils.DXPathGetFilename(newfullsrc);
				foreach (DXMaterial m in (this as ObjectDef3D).GlobalMaterials)
				{
					if (m.texturesrc.ToLower()==oldpath.ToLower())
					{
						m.texturesrc=newpath;
						changed=true;
					}
					if (m.opacitysrc.ToLower()==oldpath.ToLower())
					{
						m.opacitysrc=newpath;
						changed=true;
					}
					if (m.bumpsrc.ToLower()==oldpath.ToLower())
					{
						m.bumpsrc=newpath;
						changed=true;
					}
					if (m.specularsrc.ToLower()==oldpath.ToLower())
					{
						m.specularsrc=newpath;
						changed=true;
					}
					if (m.emissivesrc.ToLower()==oldpath.ToLower())
					{
						m.emissivesrc=newpath;
						changed=true;
					}
				}
				// Marked changed when the source path or any material texture matched.
				if (changed)
				{
					Changed(); // notify asset has changed in world...
				}
			}
		}


		// is the object saved?
		private bool isChanged=false;
		public bool IsChanged
		{
			get
			{
				return isChanged;
			}
			set
			{
				isChanged=value;
			}
		}
		/// <summary>
		/// Virtual so subclasses can extend it; IsChanged can be reset to false from outside, for
		/// example after saving.
		/// </summary>
		public virtual void Changed()
		{
			isChanged=true;
		}

		// Default Scripts


		public XmlNode DefNode
		{
			get
			{
				// Both casts are guarded, so any other subclass, or a 3D object without a DxPack,
				// gets null.
				if (this is ObjectDef3D && (this as ObjectDef3D).DxPack!=null)
				{
					return (this as ObjectDef3D).DxPack.Root;
				}
				return null;
			}
		}

		
		public string DefaultScript
		{
			get
			{
				if (DefNode==null)
				{
					return "";
				}
				string DefaultScript="";
				XmlRW.LoadScript(DefNode, ref DefaultScript); // Scripting

				return DefaultScript;
			}
			set
			{
				if (DefNode!=null)
				{
					XmlRW.SaveScript(DefNode,value);
					Changed();
				}
			}
		}

		
		public bool DefaultScriptExists
		{
			get
			{
				if (this is ObjectDef3D)
				{
					return XmlRW.HasScript(DefNode);
				}
				// Any non-3D object is cast to ObjectDef2D, and its script is counted as present
				// when it is non-empty.
				return (this as ObjectDef2D).DefaultScript2D.Length>0;
			}
		}
		
		
		public string DefaultProps
		{
			get
			{
				if (DefNode==null)
				{
					return "";
				}
				string DefaultProps="";
				// Returned as OuterXml, so the text includes the wrapping objectdefaults element.
				XmlNode n=XmlRW.FastGetNode(DefNode, "child::objectdefaults");
				if (n!=null)
				{
					DefaultProps=n.OuterXml;
				}
				return DefaultProps;
			}
			set
			{
				if (DefNode!=null)
				{
					XmlNode n=XmlRW.FastGetNode(DefNode, "child::objectdefaults");
					if (n!=null)
					{
						n.ParentNode.RemoveChild(n);
					}
					// Any existing node is always removed first, so an empty value simply clears
					// the defaults but still marks the object changed.
					if (value.Length>0)
					{
						n = DefNode.OwnerDocument.CreateElement("objectdefaults");
						// Keeps only the text from the first "<prop" to the end of the last "/>",
						// or of the last "/prop>" if no "/>" exists. For example,
						// "<objectdefaults><prop a='1'/></objectdefaults>" becomes "<prop
						// a='1'/>". A value with no "<prop" adds nothing.
						if (value.IndexOf("<prop")>=0)
						{
							string val = value.Substring(value.IndexOf("<prop"));
							if (val.LastIndexOf("/>")>=0)
							{
								val=val.Substring(0, val.LastIndexOf("/>")+"/>".Length);
							}
							else if (val.LastIndexOf("/prop>")>=0)
							{
								val=val.Substring(0, val.LastIndexOf("/prop>")+"/prop>".Length);
							}
							n.InnerXml=val;
							DefNode.AppendChild(n);
						}
					}
					Changed();
				}
			}
		}

		
		public string Title
		{
			get
			{
				if (DefNode==null)
				{
					return "";
				}
				string Title="";
				XmlNode n=XmlRW.FastGetNode(DefNode, "child::title");
				if (n!=null)
				{
					Title=n.InnerText;
				}
				return Title;
			}
			set
			{
				if (DefNode!=null)
				{
					XmlNode n=XmlRW.FastGetNode(DefNode, "child::title");
					// Created on first write, so the setter works on a definition that lacks the
					// element.
					if (n==null)
					{
						n = DefNode.OwnerDocument.CreateElement("title");
						DefNode.AppendChild(n);
					}
					n.InnerText=value;
					Changed();
				}
			}
		}

		
		public string Description
		{
			get
			{
				if (DefNode==null)
				{
					return "";
				}
				string Description="";
				XmlNode n=XmlRW.FastGetNode(DefNode, "child::summary");
				if (n!=null)
				{
					// When summary has child nodes, only the first child's text is returned, so
					// text in any later children is not included.
					if (n.FirstChild!=null)
					{
						Description=n.FirstChild.InnerText;
					}
					else
					{
						Description=n.InnerText;
					}
				}
				return Description;
			}
			set
			{
				if (DefNode!=null)
				{
					XmlNode n=XmlRW.FastGetNode(DefNode, "child::summary");
					if (n==null)
					{
						n = DefNode.OwnerDocument.CreateElement("summary");
						DefNode.AppendChild(n);
					}
					
					n.InnerText=value;
					Changed();
				}
			}
		}

		
		public string Tags
		{
			get
			{
				if (DefNode==null)
				{
					return "";
				}
				string Tags="";
				XmlNode n=XmlRW.FastGetNode(DefNode, "child::tags");
				if (n!=null)
				{
					Tags=n.InnerText;
				}
				return Tags;
			}
			set
			{
				if (DefNode!=null)
				{
					XmlNode n=XmlRW.FastGetNode(DefNode, "child::tags");
					if (n==null)
					{
						n = DefNode.OwnerDocument.CreateElement("tags");
						DefNode.AppendChild(n);
					}
					
					n.InnerText=value;
					Changed();
				}
			}
		}

	}
}
