/*
 * Describes, for each kind of item that can be added to a project, the file types and add options
 * that go with it. The constructor fills every public field from one AddMode value through a
 * switch. The Filter property then builds a file dialog filter string from GenericName and
 * Extensions.
 */
using System;

namespace DXStudio
{
 
	public class AddModeInfo
	{
		/// <summary>
		/// AllowNew is false only for sounds and media, AllowLink is false only for materials, and
		/// AllowURL is true only for media.
		/// </summary>
		public bool AllowNew;
		public bool AllowLink;
		public bool AllowURL;
		public string GenericName;
		/// <summary>
		/// Semicolon-separated extensions without dots or wildcards, such as "wav;ogg"; Filter
		/// relies on this form when it adds "*." to each one.
		/// </summary>
		public string Extensions;
		public string DefaultExtension;
		public string OperationName;
		public NameType NameType;

		/// <summary>
		/// Builds "description (patterns)|patterns", writing the same pattern list twice. For
		/// example, GenericName "Sound" with Extensions "wav;ogg" gives "Sound Files
		/// (*.wav;*.ogg)|*.wav;*.ogg". A semicolon follows every pattern except the last.
		/// </summary>
		public string Filter
		{
			get 
			{ 
				string genericname = GenericName + " Files (";
				string[] ext = Extensions.Split(';');
				for (int e=0; e<ext.Length; e++)
				{
					genericname += "*." + ext[e];
					if (e < ext.Length - 1)
						genericname += ";";
				}
				genericname += ")|";
				for (int e=0; e<ext.Length; e++)
				{
					genericname += "*." + ext[e];
					if (e < ext.Length - 1)
						genericname += ";";
				}
				return genericname;
			}
		}
		
		/// <summary>
		/// An AddMode with no case below leaves every field at its default: null strings, false
		/// flags and the default NameType.
		/// </summary>
		public AddModeInfo(AddMode addmode)
		{

			switch (addmode)
			{
				case AddMode.AddScene:
					GenericName = "Scene";
					Extensions = "dxscene";
					AllowNew = true;
					AllowLink = true;
					AllowURL = false;
					NameType = DXStudio.NameType.Scene;
					DefaultExtension = "dxscene";
					OperationName = "Add Scene";
					break;

				// The 2D and 3D scene modes set the same values as AddScene and differ only in
				// OperationName.
				case AddMode.AddScene2D:
					GenericName = "Scene";
					Extensions = "dxscene";
					AllowNew = true;
					AllowLink = true;
					AllowURL = false;
					NameType = DXStudio.NameType.Scene;
					DefaultExtension = "dxscene";
					OperationName = "Add 2D Scene";
					break;

				case AddMode.AddScene3D:
					GenericName = "Scene";
					Extensions = "dxscene";
					AllowNew = true;
					AllowLink = true;
					AllowURL = false;
					NameType = DXStudio.NameType.Scene;
					DefaultExtension = "dxscene";
					OperationName = "Add 3D Scene";
					break;

				case AddMode.AddSound:
					GenericName = "Sound";
					Extensions = "wav;ogg";
					AllowNew = false;
					AllowLink = true;
					AllowURL = false;
					NameType = DXStudio.NameType.SoundDef;
					DefaultExtension = "wav";
					OperationName = "Add Sound";
					break;

				case AddMode.AddMesh:
					GenericName = "Mesh";
					Extensions = "dxmesh;x;dae;fbx;3ds";
					AllowNew = true;
					AllowLink = true;
					AllowURL = false;
					NameType = DXStudio.NameType.ObjectDef;
					DefaultExtension = "dxmesh"; 
					OperationName = "Add Mesh"; 
					break;

				case AddMode.AddBitmap:
					GenericName = "Bitmap";
					Extensions = "png;jpg;bmp;dds;tga;tif;gif;dxsprite";
					AllowNew = true;
					AllowLink = true;
					AllowURL = false;
					NameType = DXStudio.NameType.ObjectDef;
					DefaultExtension = "png";
					OperationName = "Add Bitmap";
					break;

				// Media is the only mode that accepts a URL, and like AddLibrary it uses
				// NameType.None.
				case AddMode.AddMedia:
					GenericName = "Media";
					Extensions = "ogv;ogg;mpg;mpeg;avi;mp3;wmv;wma;dxstream";
					DefaultExtension = "ogv";
					AllowNew = false;
					AllowLink = true;
					AllowURL = true;
					NameType = DXStudio.NameType.None;
					OperationName = "Add Media";
					break;

				case AddMode.AddMaterial:
					GenericName = "Material";
					Extensions = "dxmaterial";
					AllowNew = true;
					AllowLink = false;
					AllowURL = false;
					NameType = DXStudio.NameType.Material;
					DefaultExtension = "dxmaterial";
					OperationName = "Add Material";
					break;

				case AddMode.AddEnvironment:
					GenericName = "Environment";
					Extensions = "dxenv";
					AllowNew = true;
					AllowLink = true;
					AllowURL = false;
					NameType = DXStudio.NameType.Environment;
					DefaultExtension = "dxenv";
					OperationName = "Add Environment";
					break;

				case AddMode.AddParticle:
					GenericName = "Particle";
					Extensions = "dxparticle";
					AllowNew = true;
					AllowLink = true;
					AllowURL = false;
					NameType = DXStudio.NameType.ParticleDef;
					DefaultExtension = "dxparticle";
					OperationName = "Add Particle";
					break;

				case AddMode.AddPath:
					GenericName = "Path";
					Extensions = "dxpath";
					AllowNew = true;
					AllowLink = true;
					AllowURL = false;
					NameType = DXStudio.NameType.PathDef;
					DefaultExtension = "dxpath";
					OperationName = "Add Path";
					break;

				case AddMode.AddControl:
					GenericName = "Control";
					Extensions = "dxcontrol";
					AllowNew = true;
					AllowLink = true;
					AllowURL = false;
					NameType = DXStudio.NameType.ControlDef;
					DefaultExtension = "dxcontrol";
					OperationName = "Add Control";
					break;

				case AddMode.AddModule:
					GenericName = "Module";
					Extensions = "dxmodule";
					AllowNew = true;
					AllowLink = true;
					AllowURL = false;
					NameType = DXStudio.NameType.ModuleDef;
					DefaultExtension = "dxmodule";
					OperationName = "Add Module";
					break;

				case AddMode.AddLibrary:
					GenericName = "Library";
					Extensions = "dxlibrary";
					AllowNew = true;
					AllowLink = true;
					AllowURL = false;
					NameType = DXStudio.NameType.None;
					DefaultExtension = "dxlibrary";
					OperationName = "Add Library";
					break;

			}
		}

	}
}
