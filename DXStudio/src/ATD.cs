/*
 * Holds the settings, format tables and layer buffers for a native 3D conversion engine reached
 * through AT, and wraps that engine's read, write and UV calls. The constructor first recalls the
 * OpenGL preference from the current user's registry. It then fills parallel type, label and
 * extension tables for the import, export, render, background and texture choices, each with a
 * count and a default index. ReadFile picks or reuses inName, sends option flags to the engine and
 * loads the file either by path or from a memory buffer, storing the result in fileLoaded.
 * WriteFile runs only after a successful load, derives a default output name from inName and
 * writes with the selected export type. The UV methods act on the layer name returned by
 * At3d_GetNextLayer(0, ...).
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Collections;
using System.Drawing;
using System.Data;
using System.IO;
using Microsoft.Win32;

namespace DXStudio
{
	/// <summary>
	/// One instance carries state from call to call. ReadFile and WriteFile both read and write
	/// inName, outName, readType, fileLoaded and the selected indexes, so the order of calls
	/// changes the outcome.
	/// </summary>
	internal class ATD
	{
		// Constants...
		public const int LEN_LAYER_NAME   =  80;
		/// <summary>
		/// Matches the 260-character Windows path limit noted beside the path and name strings
		/// below.
		/// </summary>
		public const int MAX_PATH         = 260;

		//  Open/Close flag.
		public int dllOpen;

		// Layer data buffer.
		public int dataCount;
		/// <summary>
		/// Entries are Data_3D structs, so reading one out of the array copies its counts, flags
		/// and materials, while its arrays stay shared with the stored element.
		/// </summary>
		public Data_3D[] dataList;

		// Set to 0 until we have loaded a file and got valid data.
		public int fileLoaded;

		/// <summary>
		/// ReadFile refreshes readType only while inName is empty. Once a name is set, a later read
		/// reuses whatever readType already holds, even if inIndex has changed.
		/// </summary>
		public AT.InType readType;
		/// <summary>
		/// Refreshed from outType[outIndex] on every WriteFile call that passes its load check.
		/// </summary>
		public AT.OutType writeType;

		/// <summary>
		/// Shared by ReadFile and WriteFile to turn path strings into zero-terminated byte buffers
		/// for the engine.
		/// </summary>
		public System.Text.ASCIIEncoding AE = new System.Text.ASCIIEncoding();

		// Parameters for ReadFile and WriteFile.
		public string inName = String.Empty;
		/// <summary>
		/// A non-empty outName skips the save dialog in WriteFile, so every later write goes to
		/// that same file until outName is cleared.
		/// </summary>
		public string outName = String.Empty;
		public int alignNextLayer;
		public string alignName = String.Empty; // [AT_MAX_PATH]

		// Text files directory for Hershey characters for text files.
		public string fontPath = String.Empty;// [AT_MAX_PATH]

		// DXF and DXF Point Cloud import options.
		public int textLayersFlag;
		public int textStencilFlag;
		public int textPlusCoreFlag;
		public int textBoldFlag;
		public int textItalicFlag;
		public int vrmlTextFlag;
		/// <summary>
		/// ReadFile treats an empty dxfFontName as DXF text being off, whatever useDxfTextFlag
		/// holds.
		/// </summary>
		public string dxfFontName = "Arial"; // [260]
		/// <summary>
		/// Sent to the engine as flag 17 before both reads and writes.
		/// </summary>
		public int quadFlag;
		/// <summary>
		/// savePointCloudFlag and save2DFlag are passed to the engine only by WriteFile.
		/// </summary>
		public int savePointCloudFlag;
		public int save2DFlag;
		public int autoDivideLayersFlag;

		/// <summary>
		/// When true, the next ReadFile loads the whole file into memory and hands the engine the
		/// bytes instead of the path.
		/// </summary>
		public bool bufferReadFlag;
		public bool bufferWriteFlag;

		// 3D Text options.
		public string textText = "Test"; // [260]
		public string textFaceName = "Arial"; // [260]
		public int textReduceFlag = 1;
		public int textJoinFlag = 1;
		public int textFaceFlag = 1;
		public int textExtrudeFlag = 1;
		public int textPoints = 3;
		public double textHeight = 1.0;
		public double textDepth = 0.1;
		public double textBorder = 0.25;
		
		public AT.TransferFromFlag transferFromTypeFlag;
		/// <summary>
		/// uvFlag and vnormFlag default to 1 and are sent with every read and every write.
		/// </summary>
		public int uvFlag = 1;
		public int vnormFlag = 1;
		/// <summary>
		/// Treated as on when greater than zero. ReadFile reduces it to 0 or 1 and sends it only
		/// when readType's numeric value is 0.
		/// </summary>
		public int useDxfTextFlag;

		//  THREE_DMF flags...
		public int outType3dmf;
		public int pixelFlag3dmf;

		//  For Tri/Quad conversion...
		public int removeFacesFlag = 1;
		public double triQuadNormalAngle = 5.0;
		public double triQuadEdgeAngle = 130.0;

		// OpenGL flag for viewing objects...
		public int useOglFlag = 1;

		/// <summary>
		/// ReadFile sends both message flags, while WriteFile sends only showSaveMessagesFlag.
		/// </summary>
		public int showReadMessagesFlag;
		public int showSaveMessagesFlag;
		public int twoSidedLightingFlag = 1;

		//  For internal use...
		public int cullBackFacesFlag;
		public int defaultTextureFlag;
		public int oglReplaceFlag;

		public double cameraXAngle;
		public double cameraYAngle;
		public double cameraZAngle;
		public int cameraXPan;
		public int cameraZPan;
		public double cameraStepAngle = 5.0;
		public int cameraStepPan = 1;

		public Object_MinMax objectMinMax;
		public XYZ objectCenter;
		public XYZ objectEdit;
		public float defaultAmbient1;
		public RGB defaultAmbientRGB;
		public float defaultDiffuse1;
		public RGB defaultDiffuseRGB;
		public float defaultSpecular1;
		public RGB defaultSpecularRGB;
		public RGB defaultEmissiveRGB;
		public float defaultRoughness;
		public float defaultShininess;
		public float defaultTransparency1;
		public RGB defaultTransparencyRGB;
		public float defaultIndexOfRefraction;
		public float defaultCreaseAngle;
		public int displayTexturesFlag = 1;
		public int defaultDxfColor;
		public int defaultdoubleSided;
		public int defaultRwxGeometrySampling;
		public int defaultRwxLightSampling;
		public int defaultRwxTextureModes;
		public int defaultRwxTag;
		public int useWhiteBaseFlag = 1;
		public int textureNameMatchFlag = 1;
		public int saveTexturePathFlag = 1;

		// Drop down menus...
		public int inCount;
		/// <summary>
		/// Index into the inType/inLabel/inExt tables. The constructor sets it to 8, which selects
		/// the "_DXF Point Cloud" entry.
		/// </summary>
		public int inIndex;
		/// <summary>
		/// The three import tables are parallel and sized for exactly the 35 entries the
		/// constructor adds. Adding a format means enlarging every one of these arrays, or the
		/// constructor throws IndexOutOfRangeException.
		/// </summary>
		public AT.InType[] inType = new AT.InType[35];
		public string[] inLabel = new string[35];
		public string[] inExt = new string[35];

		//  OutType...
		public int outCount;
		/// <summary>
		/// The constructor sets this to 6, which selects "DirectX (ASCII)".
		/// </summary>
		public int outIndex;
		/// <summary>
		/// Sized for exactly the 34 export entries the constructor adds, so a new export type needs
		/// all three arrays enlarged.
		/// </summary>
		public AT.OutType[] outType = new AT.OutType[34];
		public string[] outLabel = new string[34];
		public string[] outExt = new string[34];

		// OglRender
		public int oglRenderCount;
		/// <summary>
		/// The constructor sets this to 7, which selects "Smooth shading"; its ten entries fill the
		/// ten-slot arrays.
		/// </summary>
		public int oglRenderIndex;
		public AT.OglRender[] oglRenderType = new AT.OglRender[10];
		public string[] oglRenderLabel = new string[10];

		// Background
		public int backgroundCount;
		/// <summary>
		/// The constructor sets the value 3 again, which selects the "OpenGL" entry.
		/// </summary>
		public int backgroundIndex = 3;
		/// <summary>
		/// Holds the numeric code the constructor pairs with each background label, matched by
		/// position.
		/// </summary>
		public int[] backgroundType = new int[5];
		public string[] backgroundLabel = new string[5];
		public RGB backgroundColor;

		// Textures
		public int textureTypeCount;
		public int textureTypeIndex;
		/// <summary>
		/// Create_UV_Coordinates indexes this with textureTypeIndex to pick the mapping it sends to
		/// the engine.
		/// </summary>
		public AT.TextureMapType[] textureType = new AT.TextureMapType[3];
		public string[] textureTypeLabel = new string[3];
		public float textureRotation;
		/// <summary>
		/// Center, scale and translation each hold two floats. Each is passed to the engine by
		/// reference to its first element, so the engine works on this storage directly.
		/// </summary>
		public float[] textureCenter = new float[2];
		/// <summary>
		/// The constructor sets both scale components to 1.0, while center and translation start at
		/// zero.
		/// </summary>
		public float[] textureScale = new float[2];
		public float[] textureTranslation = new float[2];
		public int useFilmstripFlag;
		public int filmstripTimerFlag;

		// General data structures...
		public struct Object_MinMax
		{
			public double minX;
			public double maxX;
			public double minY;
			public double maxY;
			public double minZ;
			public double maxZ;
		}

		public struct XYZ
		{
			public double x;
			public double y;
			public double z;
		}

		public struct XYZ_UV
		{
			public double x;
			public double y;
			public double z;
			public double u;
			public double v;
		}

		public struct UV
		{
			public float u;
			public float v;
		}

		/// <summary>
		/// Holds one u,v pair for each of a triangle's three corners.
		/// </summary>
		public struct UV_TRI
		{
			public float u0;
			public float v0;
			public float u1;
			public float v1;
			public float u2;
			public float v2;
		}

		public struct VNORMAL
		{
			public float x;
			public float y;
			public float z;
		}

		public struct VNORMAL_TRI
		{
			public float x0;
			public float y0;
			public float z0;
			public float x1;
			public float y1;
			public float z1;
			public float x2;
			public float y2;
			public float z2;
		}

		/// <summary>
		/// Three integer indices. Data_3D uses this struct to index its point, uv and normal
		/// arrays.
		/// </summary>
		public struct TRIANGLE
		{
			public int p0;
			public int p1;
			public int p2;
		}

		/// <summary>
		/// Two integer indices, used by Data_3D.edge2D.
		/// </summary>
		public struct EDGE
		{
			public int p0;
			public int p1;
		}

		public struct RGB
		{
			public float red;
			public float green;
			public float blue;
		}

		// Main 3D.  Can hold points, facets and uv_coordinates...
		public struct Data_3D
		{

			/// <summary>
			/// Layer names fit LEN_LAYER_NAME (80) bytes, the same size the UV methods allocate for
			/// a name buffer.
			/// </summary>
			public string name; // [LEN_LAYER_NAME]

			/// <summary>
			/// PCount3D and TCount are stored separately from the lengths of xyz3D and xyzIndex, so
			/// code that fills a layer must keep the counts and arrays in step.
			/// </summary>
			public int PCount3D;
			public int TCount;
			public XYZ[] xyz3D;
			public TRIANGLE[] xyzIndex;
			public UV_TRI[] uv_tri;
			public VNORMAL_TRI[] vnorm_tri;
			public RGB[] rgb;

			// uv_coordinate data...
			public int uvCount;
			public int vnormCount;
			public int xyz_uvCount;
			public int uvPresentFlag;
			public UV[] uv;
			public VNORMAL[] vnorm;
			public XYZ_UV[] xyz_uv;
			public TRIANGLE[] uvIndex;
			public TRIANGLE[] vnormIndex;

			// 2D & Point Cloud data...
			public int PCount2D;
			public int ECount2D;
			public XYZ[] xyz2D;
			public EDGE[] edge2D;
			public int PCountCloud;
			public XYZ[] xyzCloud;

			// DXF and RenderWare flags...
			public int dxfColor;
			public int doubleSided;
			public int rwxGeometrySampling;
			public int rwxLightSampling;
			public int rwxTextureModes;
			public int rwxTag;

			// Materials...
			public float ambient1;
			public RGB ambientRGB;
			public float diffuse1;
			public RGB diffuseRGB;
			public float specular1;
			public RGB specularRGB;
			public RGB emissiveRGB;
			public float roughness;
			public float shininess;
			public float transparency1;
			public RGB transparencyRGB;
			public float indexRefraction;
			public float creaseAngle;
			public string texturePathName; // [260]

		}

		// Constructor...
		public ATD()
		{
			// Get the default user preset parameters from Registry.
			PresetRecall();

			// Each block below fills one slot of every parallel table and then advances i, so
			// after the last block i equals the entry count.
			int i = 0;

			inType[i] = AT.InType.INTYPE_3DMF;
			inLabel[i] = "3D Metafile";
			inExt[i] = ".3dm;*.3dmf";
			i++;
			inType[i] = AT.InType.INTYPE_3DSTUDIO;
			inLabel[i] = "3D Studio";
			inExt[i] = ".3ds;*.asc;*.prj";
			i++;
			inType[i] = AT.InType.INTYPE_ASCII_DEM;
			inLabel[i] = "ASCII DEM";
			inExt[i] = ".txt";
			i++;
			inType[i] = AT.InType.INTYPE_BINARY_DEM;
			inLabel[i] = "Binary DEM";
			inExt[i] = ".bin";
			i++;
			inType[i] = AT.InType.INTYPE_BMP;
			inLabel[i] = "BMP To 3D";
			inExt[i] = ".bmp";
			i++;
			inType[i] = AT.InType.INTYPE_BMP_DEM;
			inLabel[i] = "BMP To DEM";
			inExt[i] = ".bmp";
			i++;
			inType[i] = AT.InType.INTYPE_CDED;
			inLabel[i] = "CDED";
			inExt[i] = ".dem";
			i++;
			inType[i] = AT.InType.INTYPE_DXF;
			inLabel[i] = "DXF";
			inExt[i] = ".dxf";
			i++;
			inType[i] = AT.InType.INTYPE_DXF_POINTCLOUD;
			inLabel[i] = "_DXF Point Cloud";
			inExt[i] = ".dxf";
			i++;
			inType[i] = AT.InType.INTYPE_IFF;
			inLabel[i] = "ifF To 3D";
			inExt[i] = ".iff";
			i++;
			inType[i] = AT.InType.INTYPE_IFF_DEM;
			inLabel[i] = "ifF To DEM";
			inExt[i] = ".iff";
			i++;
			inType[i] = AT.InType.INTYPE_IMAGINE;
			inLabel[i] = "Imagine";
			inExt[i] = ".iob";
			i++;
			inType[i] = AT.InType.INTYPE_LIGHTSCAPE;
			inLabel[i] = "Lightscape";
			inExt[i] = ".lp";
			i++;
			inType[i] = AT.InType.INTYPE_LIGHTWAVE;
			inLabel[i] = "LightWave";
			inExt[i] = ".lwo";
			i++;
			inType[i] = AT.InType.INTYPE_MAYA_RTG;
			inLabel[i] = "Maya";
			inExt[i] = ".rtg";
			i++;
			inType[i] = AT.InType.INTYPE_MICRODEM;
			inLabel[i] = "MicroDEM";
			inExt[i] = ".dem";
			i++;
			inType[i] = AT.InType.INTYPE_REALIMATION;
			inLabel[i] = "RealiMation";
			inExt[i] = ".rbs";
			i++;
			inType[i] = AT.InType.INTYPE_RENDERWARE;
			inLabel[i] = "RenderWare";
			inExt[i] = ".rwx";
			i++;
			inType[i] = AT.InType.INTYPE_SCENERY_ANIMATOR;
			inLabel[i] = "Scenery Animator";
			inExt[i] = ".land";
			i++;
			inType[i] = AT.InType.INTYPE_SCULPT;
			inLabel[i] = "Sculpt";
			inExt[i] = ".scene";
			i++;
			inType[i] = AT.InType.INTYPE_SOFTIMAGE_XSI;
			inLabel[i] = "Softimage!XSI";
			inExt[i] = ".xsi";
			i++;
			inType[i] = AT.InType.INTYPE_STEREOLITHOGRAPHY;
			inLabel[i] = "StereoLithography";
			inExt[i] = ".stl";
			i++;
			inType[i] = AT.InType.INTYPE_TRUESPACE;
			inLabel[i] = "TRUESPACE";
			inExt[i] = ".cob;*.coa";
			i++;
			inType[i] = AT.InType.INTYPE_USGS_GTOPO30;
			inLabel[i] = "USGS GTOPO30/SRTM30";
			inExt[i] = ".dem";
			i++;
			inType[i] = AT.InType.INTYPE_USGS_DEM;
			inLabel[i] = "USGS 1 degree DEM";
			inExt[i] = ".dem";
			i++;
			inType[i] = AT.InType.INTYPE_USGS_SDTS;
			inLabel[i] = "USGS SDTS";
			// SDTS is matched by a file-name suffix rather than an extension, so its filter
			// becomes "*catd.ddf".
			inExt[i] = "catd.ddf";
			i++;
			inType[i] = AT.InType.INTYPE_USGS_SRTM_1_3;
			inLabel[i] = "USGS SRTM-1/SRTM-3";
			inExt[i] = "*.hgt";
			i++;
			inType[i] = AT.InType.INTYPE_VIDEOSCAPE;
			inLabel[i] = "VideoScape";
			inExt[i] = ".geo";
			i++;
			inType[i] = AT.InType.INTYPE_VISTAPRO;
			inLabel[i] = "VistaPro";
			inExt[i] = ".dem";
			i++;
			inType[i] = AT.InType.INTYPE_VRML;
			inLabel[i] = "VRML";
			inExt[i] = ".wrl";
			i++;
			inType[i] = AT.InType.INTYPE_WAVEFRONT;
			inLabel[i] = "Wavefront";
			inExt[i] = ".obj";
			i++;
			inType[i] = AT.InType.INTYPE_X3D;
			inLabel[i] = "X3D";
			inExt[i] = ".x3d";
			i++;
			inType[i] = AT.InType.INTYPE_XGL;
			inLabel[i] = "XGL, ZGL";
			inExt[i] = ".xgl;*.zgl";
			i++;
			inType[i] = AT.InType.INTYPE_XYZ;
			inLabel[i] = "XYZ";
			inExt[i] = ".xyz";
			i++;
			inType[i] = AT.InType.INTYPE_XYZ_NO_MESH;
			inLabel[i] = "XYZ (No Mesh)";
			inExt[i] = ".xyz";
			i++;

			// Taking the count from i keeps it equal to the number of filled slots, 35 here.
			inCount = i;
			inIndex = 8;

			i = 0;

			outType[i] = AT.OutType.OUTTYPE_3DMETAFILE_ASCII;
			outLabel[i] = "3D Metafile (ASCII)";
			outExt[i] = ".3dmf";
			i++;
			outType[i] = AT.OutType.OUTTYPE_3DMETAFILE_BINARY;
			outLabel[i] = "3D Metafile (Binary)";
			outExt[i] = ".3dmf";
			i++;
			outType[i] = AT.OutType.OUTTYPE_3DSTUDIO_ASCII;
			outLabel[i] = "3D Studio (ASCII)";
			outExt[i] = ".asc";
			i++;
			outType[i] = AT.OutType.OUTTYPE_3DSTUDIO_BINARY;
			outLabel[i] = "3D Studio (Binary)";
			outExt[i] = ".3ds";
			i++;
			outType[i] = AT.OutType.OUTTYPE_BINARY_DEM;
			outLabel[i] = "Binary DEM";
			outExt[i] = ".bin";
			i++;
			outType[i] = AT.OutType.OUTTYPE_BMP;
			outLabel[i] = "BMP";
			outExt[i] = ".bmp";
			i++;
			outType[i] = AT.OutType.OUTTYPE_DIRECTX_ASCII;
			outLabel[i] = "DirectX (ASCII)";
			outExt[i] = ".x";
			i++;
			outType[i] = AT.OutType.OUTTYPE_DIRECTX_BINARY;
			outLabel[i] = "DirectX (Binary)";
			outExt[i] = ".x";
			i++;
			outType[i] = AT.OutType.OUTTYPE_DXF;
			outLabel[i] = "DXF";
			outExt[i] = ".dxf";
			i++;
			outType[i] = AT.OutType.OUTTYPE_IMAGINE1;
			outLabel[i] = "Imagine (original)";
			outExt[i] = ".iob";
			i++;
			outType[i] = AT.OutType.OUTTYPE_IMAGINE2;
			outLabel[i] = "Imagine (huge objects)";
			outExt[i] = ".iob";
			i++;
			outType[i] = AT.OutType.OUTTYPE_LIGHTSCAPE;
			outLabel[i] = "Lightscape";
			outExt[i] = ".lp";
			i++;
			outType[i] = AT.OutType.OUTTYPE_LIGHTWAVE1;
			outLabel[i] = "LightWave (original)";
			outExt[i] = ".lwo";
			i++;
			outType[i] = AT.OutType.OUTTYPE_LIGHTWAVE2;
			outLabel[i] = "LightWave (huge objects)";
			outExt[i] = ".lwo";
			i++;
			outType[i] = AT.OutType.OUTTYPE_MAYA_MA;
			outLabel[i] = "Maya MA";
			outExt[i] = ".ma";
			i++;
			outType[i] = AT.OutType.OUTTYPE_POVRAY;
			outLabel[i] = "POVRay";
			outExt[i] = ".pov";
			i++;
			outType[i] = AT.OutType.OUTTYPE_REALIMATION;
			outLabel[i] = "RealiMation";
			outExt[i] = ".rbs";
			i++;
			outType[i] = AT.OutType.OUTTYPE_RENDERWARE;
			outLabel[i] = "RenderWare";
			outExt[i] = ".rwx";
			i++;
			outType[i] = AT.OutType.OUTTYPE_SCENERY_ANIMATOR;
			outLabel[i] = "Scenery Animator";
			outExt[i] = ".land";
			i++;
			outType[i] = AT.OutType.OUTTYPE_SOFTIMAGE_XSI_ASCII;
			outLabel[i] = "Softimage!XSI (ASCII)";
			outExt[i] = ".xsi";
			i++;
			outType[i] = AT.OutType.OUTTYPE_STL_ASCII;
			outLabel[i] = "StereoLithography (ASCII)";
			outExt[i] = ".stl";
			i++;
			outType[i] = AT.OutType.OUTTYPE_STL_BINARY;
			outLabel[i] = "StereoLithography (Binary)";
			outExt[i] = ".stl";
			i++;
			outType[i] = AT.OutType.OUTTYPE_TRUESPACE_ASCII;
			outLabel[i] = "TRUESPACE (ASCII)";
			outExt[i] = ".coa";
			i++;
			outType[i] = AT.OutType.OUTTYPE_TRUESPACE_BINARY;
			outLabel[i] = "TRUESPACE (Binary)";
			outExt[i] = ".cob";
			i++;
			outType[i] = AT.OutType.OUTTYPE_TURBOSILVER;
			outLabel[i] = "TurboSilver";
			outExt[i] = ".iob";
			i++;
			outType[i] = AT.OutType.OUTTYPE_VIDEOSCAPE;
			outLabel[i] = "VideoScape";
			outExt[i] = ".geo";
			i++;
			outType[i] = AT.OutType.OUTTYPE_VIEWPOINT;
			outLabel[i] = "Viewpoint Scene";
			outExt[i] = ".mtx";
			i++;
			outType[i] = AT.OutType.OUTTYPE_VISTAPRO;
			outLabel[i] = "VistaPro";
			outExt[i] = ".dem";
			i++;
			outType[i] = AT.OutType.OUTTYPE_VRML1;
			outLabel[i] = "VRML 1";
			outExt[i] = ".wrl";
			i++;
			outType[i] = AT.OutType.OUTTYPE_VRML2;
			outLabel[i] = "VRML 2";
			outExt[i] = ".wrl";
			i++;
			outType[i] = AT.OutType.OUTTYPE_WAVEFRONT;
			outLabel[i] = "Wavefront";
			outExt[i] = ".obj";
			i++;
			outType[i] = AT.OutType.OUTTYPE_X3D;
			outLabel[i] = "X3D";
			outExt[i] = ".x3d";
			i++;
			outType[i] = AT.OutType.OUTTYPE_XGL;
			outLabel[i] = "XGL";
			outExt[i] = ".xgl";
			i++;
			outType[i] = AT.OutType.OUTTYPE_ZGL;
			outLabel[i] = "ZGL";
			outExt[i] = ".zgl";
			i++;

			// 34 export entries are filled, which matches the array length.
			outCount = i;
			outIndex = 6;

			// OglRender...
			i = 0;

			oglRenderType[i] = AT.OglRender.OGL_RENDER_POINTCLOUD;
			oglRenderLabel[i] = "Point cloud";
			i++;
			oglRenderType[i] = AT.OglRender.OGL_RENDER_BOUNDINGBOX;
			oglRenderLabel[i] = "Bounding boxes";
			i++;
			oglRenderType[i] = AT.OglRender.OGL_RENDER_WIREFRAME_ONECOLOR;
			oglRenderLabel[i] = "One Color wireframe";
			i++;
			oglRenderType[i] = AT.OglRender.OGL_RENDER_HIDDEN_WIREFRAME_ONECOLOR;
			oglRenderLabel[i] = "One Color hidden wireframe";
			i++;
			oglRenderType[i] = AT.OglRender.OGL_RENDER_WIREFRAME_MULTICOLOR;
			oglRenderLabel[i] = "Multi color wireframe";
			i++;
			oglRenderType[i] = AT.OglRender.OGL_RENDER_HIDDEN_WIREFRAME_MULTICOLOR;
			oglRenderLabel[i] = "Multi color hidden wireframe";
			i++;
			oglRenderType[i] = AT.OglRender.OGL_RENDER_FLAT;
			oglRenderLabel[i] = "Flat shading";
			i++;
			oglRenderType[i] = AT.OglRender.OGL_RENDER_SMOOTH;
			oglRenderLabel[i] = "Smooth shading";
			i++;
			oglRenderType[i] = AT.OglRender.OGL_RENDER_FLAT_EDGE;
			oglRenderLabel[i] = "Flat shading with edge";
			i++;
			oglRenderType[i] = AT.OglRender.OGL_RENDER_SMOOTH_EDGE;
			oglRenderLabel[i] = "Smooth shading with edge";
			i++;

			oglRenderCount = i;
			oglRenderIndex = 7;

			// Background...
			i = 0;

			backgroundType[i] = 0x00;
			backgroundLabel[i] = "DXF Drawings";
			i++;
			backgroundType[i] = 0x100;
			backgroundLabel[i] = "Color Shades";
			i++;
			backgroundType[i] = 0x101;
			backgroundLabel[i] = "Grey Shades";
			i++;
			backgroundType[i] = 0x110;
			backgroundLabel[i] = "OpenGL";
			i++;
			backgroundType[i] = 0x020;
			backgroundLabel[i] = "Landscapes";
			i++;

			backgroundCount = i;
			backgroundIndex = 3;

			backgroundColor.red = 0.58f;
			backgroundColor.green = 0.68f;
			backgroundColor.blue = 0.85f;

			// textureType...
			i = 0;

			textureType[i] = AT.TextureMapType.TEXTUREMAP_PLANAR;
			textureTypeLabel[i] = "Planar";
			i++;
			textureType[i] = AT.TextureMapType.TEXTUREMAP_CYLINDRICAL;
			textureTypeLabel[i] = "Cylindrical";
			i++;
			textureType[i] = AT.TextureMapType.TEXTUREMAP_SPHERICAL;
			textureTypeLabel[i] = "Spherical";
			i++;

			textureTypeCount = i;
			textureTypeIndex = 0;
			textureScale[0] = 1.0f;
			textureScale[1] = 1.0f;

		} 

		//-----------------------------------------------------------------------------------
		public void PresetStore()
		{
			// CreateSubKey opens the key, or creates it if missing. An int value is stored as a
			// registry DWORD, which PresetRecall casts back to int.
			using (Microsoft.Win32.RegistryKey rk = Microsoft.Win32.Registry.CurrentUser.CreateSubKey("Software\\Zenrerix\\DX Studio\\Editor\\Import\\"))
			{
				if (rk != null)
					rk.SetValue("UseOpenGL", useOglFlag);
			}
		}

		//-----------------------------------------------------------------------------------
		public void PresetRecall()
		{
			// Runs from the constructor after the field initializers, so a stored value replaces
			// the default of 1. When the key is missing, OpenSubKey returns null and the default
			// stays.
			using (Microsoft.Win32.RegistryKey rk = Microsoft.Win32.Registry.CurrentUser.OpenSubKey("Software\\Zenrerix\\DX Studio\\Editor\\Import\\"))
			{
				if (rk != null)
					useOglFlag = (int)rk.GetValue("UseOpenGL");
			}
		}

		//-----------------------------------------------------------------------------------
		public ArrayList GetImportFilters()
		{
			// Builds one filter per import entry in table order, such as "DXF (*.dxf)|*.dxf". A
			// multi-extension entry like ".3dm;*.3dmf" still works because every extension after
			// the first already carries its own "*.", giving "*.3dm;*.3dmf".
			ArrayList filters = new ArrayList();
			for (int i = 0; i < this.inCount; i++)
			{
				string label = this.inLabel[i] + " (*" + this.inExt[i] + ")|*" + this.inExt[i];
				FileExtensionFilter filter = new FileExtensionFilter(label);
				filters.Add(filter);
			}

			return filters;
		}

		// Read file...
		public void ReadFile()
		{
			// The engine always receives a fixed scale of 1.0 on read.
			double scale = 1.0;
			byte[] p;

			// If the engine is not open, nothing is read and any pending buffer request is
			// dropped.
			if (this.dllOpen == 0)
			{
				this.bufferReadFlag = false;
				return;
			}

			string directory = String.Empty;

			if (inName != String.Empty)
			{
				directory = System.IO.Path.GetDirectoryName(inName);
			}

			// New file...
			if (inName == String.Empty)
			{
				// The dialog filter lists the selected format plus an All option, for example
				// "DXF|*.dxf|All|*.*" for the DXF entry.
				this.readType = this.inType[this.inIndex];
				string theLabel = this.inLabel[this.inIndex];
				theLabel += "|*";
				theLabel += this.inExt[this.inIndex];
				theLabel += "|All|*.*";

				System.Windows.Forms.OpenFileDialog sfd = new System.Windows.Forms.OpenFileDialog();
				sfd.InitialDirectory = directory;
				sfd.Filter = theLabel;
				sfd.FilterIndex = 1;
				sfd.CheckFileExists = true;
				sfd.CheckPathExists = true;
				sfd.RestoreDirectory = true;

				// Cancelling leaves inName empty and fileLoaded unchanged.
				if (sfd.ShowDialog() != DialogResult.OK)
					return;
				inName = sfd.FileName;

			}

			// Set all read flags...
			AT.At3d_WriteFlag(62, this.vrmlTextFlag);
			// All option flags go to the engine before the read call, so they are already set when
			// it loads the file.
			AT.At3d_WriteFlag(77, this.removeFacesFlag);
			AT.At3d_WriteFlag(91, this.showReadMessagesFlag);
			AT.At3d_WriteFlag(17, this.quadFlag);
			AT.At3d_WriteFlag(74, this.uvFlag);
			AT.At3d_WriteFlag(86, this.vnormFlag);
			AT.At3d_WriteFlag(92, this.showSaveMessagesFlag);
			// Flag 87 is always forced to 1 on read, unlike the other flags, which mirror fields.
			AT.At3d_WriteFlag(87, 1);
			if ((int)this.readType == 0)
			{
				int useDxfTextFlag = 0;
				if (this.useDxfTextFlag > 0 && this.dxfFontName != String.Empty)
					useDxfTextFlag = 1;
				AT.At3d_WriteFlag(90, useDxfTextFlag);
			}
			if (bufferReadFlag == true)
			{
				
				// Buffer mode reads the whole file into memory and passes a reference to its first
				// byte together with the length.
				FileInfo f = new FileInfo(inName);
				byte[] mp = new byte[f.Length];

				FileStream fs = new FileStream(inName, FileMode.Open, FileAccess.Read, FileShare.Read);
				BinaryReader br = new BinaryReader(fs);
				br.Read(mp, 0, (int) f.Length);
				br.Close();
				fs.Close();

				// fileLoaded takes the engine's return value, and WriteFile refuses to run while
				// it is 0.
				this.fileLoaded = AT.At3d_BufferRead((int)this.readType, scale, ref mp[0], (int)f.Length);
				
			}
			else
			{
				// The path is converted to ASCII, so non-ASCII characters become '?'. The engine
				// reads it up to a terminating zero byte.
				p = AE.GetBytes(this.inName + "\0");
				this.fileLoaded = AT.At3d_Read((int)this.readType, ref p[0], scale);
			}
			
			// Cleared after both read paths, so buffer mode applies to a single call only.
			this.bufferReadFlag = false;

		}

		// Write file...
		public void WriteFile()
		{
			// Writes also use a fixed scale of 1.0.
			double scale = 1.0;

			// Writing needs a successful read and a known input name, because the suggested output
			// name is built from inName.
			if (this.fileLoaded == 0 || this.inName == String.Empty)
			{
				this.bufferWriteFlag = false;
				return;
			}

			// The default name is the input's base name plus the selected export extension. For
			// example, "ship.dxf" with outIndex 6 gives "ship.x". The dialog starts in the folder
			// of the earlier output if there is one, otherwise in the input's folder.
			string name = System.IO.Path.GetFileNameWithoutExtension(this.inName);
			string directory = String.Empty;
			if (this.outName == String.Empty)
				directory = System.IO.Path.GetDirectoryName(this.inName);
			else
				directory = System.IO.Path.GetDirectoryName(this.outName);
			
			name += this.outExt[this.outIndex];
			this.writeType = this.outType[this.outIndex];

			// Write name
			if (this.outName == String.Empty)
			{
				string theLabel = this.outLabel[this.outIndex];
				theLabel += "|*";
				theLabel += this.outExt[this.outIndex];

				System.Windows.Forms.SaveFileDialog sfd = new System.Windows.Forms.SaveFileDialog();
				sfd.InitialDirectory = directory;
				sfd.Filter = theLabel;
				sfd.FilterIndex = 1;
				sfd.FileName = name;
				sfd.CheckPathExists = true;
				sfd.OverwritePrompt = true;
				sfd.RestoreDirectory = true;

				// Cancelling returns without writing and leaves outName empty, so the next call
				// asks again. The root form owns the dialog.
				if (sfd.ShowDialog(DXStudioRootForm.Instance) != DialogResult.OK)
					return;
				
				this.outName = sfd.FileName;
			}

			// Set all write flags...
			AT.At3d_WriteFlag(17, this.quadFlag);
			// These flags mirror the same fields sent on read, so changes made after loading still
			// apply to the write.
			AT.At3d_WriteFlag(74, this.uvFlag);
			AT.At3d_WriteFlag(86, this.vnormFlag);
			AT.At3d_WriteFlag(92, this.showSaveMessagesFlag);
			// Flag 75 is set to 1 for Wavefront output, and this method never sets it back to 0
			// for later writes of other types.
			if (this.writeType == AT.OutType.OUTTYPE_WAVEFRONT)
				AT.At3d_WriteFlag(75, 1);
			// runOnceFlag groups the two 3D Metafile types so their two options are sent from a
			// single branch.
			int runOnceFlag = 0;
			if (this.writeType == AT.OutType.OUTTYPE_3DMETAFILE_ASCII)
				runOnceFlag = 1;
			if (this.writeType == AT.OutType.OUTTYPE_3DMETAFILE_BINARY)
				runOnceFlag = 1;
			if (runOnceFlag == 1)
			{
				AT.At3d_WriteFlag(80, this.outType3dmf);
				AT.At3d_WriteFlag(119, this.pixelFlag3dmf);
			}
			AT.At3d_WriteFlag(117, this.savePointCloudFlag);
			AT.At3d_WriteFlag(12, this.save2DFlag);

			// The output path goes to the engine as an ASCII, zero-terminated byte buffer, the
			// same way ReadFile passes the input path.
			byte[] p = AE.GetBytes(this.outName + "\0");
			AT.At3d_Write((int)this.writeType, ref p[0], scale);

		}

		// Create_UV_Coordinates.
		public void Create_UV_Coordinates()
		{
			// The 80-byte buffer matches LEN_LAYER_NAME. At3d_GetNextLayer fills it with a layer
			// name, which is then passed back to say which layer to change.
			byte[] name = new byte[80];

			int layersWithPoints = AT.At3d_GetNextLayer(0, ref name[0]);
			// A result of zero means no layer has points, and nothing is changed.
			if (layersWithPoints > 0)
			{
				// Set up the uv transform.
				AT.At3d_Set_UV_Transform(ref name[0], ref this.textureCenter[0], this.textureRotation, ref this.textureScale[0], ref this.textureTranslation[0]);

				// Create the uv coordinates.
				AT.At3d_Create_UV_Coordinates(ref name[0], (int)this.textureType[this.textureTypeIndex]);
			}
		}

		// Remove_UV_Coordinates.
		public void Remove_UV_Coordinates()
		{
			// Uses the same layer lookup as Create_UV_Coordinates; with no layer found, the call
			// does nothing.
			byte[] name = new byte[80];

			int layersWithPoints = AT.At3d_GetNextLayer(0, ref name[0]);
			if (layersWithPoints > 0)
			{
				// Remove the uv coordinates.
				AT.At3d_Remove_UV_Coordinates(ref name[0]);
			}
		}

	}
}
