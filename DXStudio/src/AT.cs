/*
 * Declares the managed side of a native 3D modelling library: one class holds P/Invoke entry
 * points plus the integer enums whose values callers cast to Int32 for those entry points. Data
 * crosses the boundary through `ref` parameters bound to the first element of a caller-owned
 * array, so the native code reads and writes that managed memory directly for the duration of each
 * call. Strings travel the same way, as byte buffers. A separate helper calls the C runtime to
 * rewrite the floating-point control word on the calling thread.
 */
using System;
using System.Runtime.InteropServices;


namespace DXStudio
{
	/// <summary>
	/// Has no instance state, so it acts as a static bag of declarations. Every at3dx import omits
	/// `CallingConvention`, so each uses the P/Invoke default (Winapi, which is StdCall on 32-bit
	/// Windows), unlike `_controlfp` below.
	/// </summary>
	internal class AT
	{
		/// <summary>
		/// Bound with Cdecl explicitly because the C runtime exports use that convention. A
		/// mismatch would unbalance the stack on 32-bit builds.
		/// </summary>
		[DllImport("msvcrt.dll", CallingConvention = CallingConvention.Cdecl)]
		static extern int _controlfp(Int32 n, Int32 mask);
		
		/// <summary>
		/// Forces the calling thread's floating-point control word to a fixed setting by calling
		/// `_controlfp`. Other native code can change that word at any time, so this only helps if
		/// it runs on the thread that does the later floating-point work, after that code has run.
		/// </summary>
		public static void ResetFP()
			// having problems with iexplorer changing the floating point handling 
			// to the backwards no exceptions version
		{
			// With mask 0x000FFFFF, every control-word bit the mask covers is replaced by the
			// matching bit of the first argument, and bits outside the mask are kept. The returned
			// control word is discarded.
			_controlfp(0x0009001f,0x000FFFFF);
		}
		
		//################################
		// Enums
		//################################

		public enum CMap 
		{
			/// <summary>
			/// Only the two ends of the DXF pen range 0..255 are named, plus pen 1. Any pen in
			/// between is reached by casting, for example (CMap)7.
			/// </summary>
			CMAP_DXF_PEN_0	= 0,
			CMAP_DXF_PEN_1	= 1,
			CMAP_DXF_PEN_255 = 255,
			/// <summary>
			/// Explicit values 256 and 257 sit directly above the 0..255 pen block, so pen indices
			/// and the named colour slots share one index space without overlap.
			/// </summary>
			CMAP_COLOR_BACKGROUND = 256,
			CMAP_GREY_BACKGROUND = 257,
			/// <summary>
			/// From here on, values follow 258 by auto-increment: CMAP_AV_OTHER is 259 and
			/// CMAP_AV_EDGE is 260. Inserting or removing a member anywhere below shifts the value
			/// of every later member.
			/// </summary>
			CMAP_AV_SELECT = 258,
			CMAP_AV_OTHER,
			CMAP_AV_EDGE,
			CMAP_AV_JOINT,
			CMAP_AV_BACKGROUND1,
			CMAP_AV_BACKGROUND2,
			CMAP_AV_STAGE_WIREFRAME,
			CMAP_AV_STAGE_SQUARE1,
			CMAP_AV_STAGE_SQUARE2,
			CMAP_OBJECT_BBOX,
			CMAP_OGL_WIRE_UNLIT_EDGE,
			CMAP_OGL_WIRE_UNLIT_FILL,
			CMAP_OGL_WIRE_LIT_FILL,
			CMAP_OGL_FLAT_EDGE,
			CMAP_OGL_BACKGROUND,
			CMAP_OGL_ALIGN_FRONT,
			CMAP_OGL_ALIGN_BACK,
			CMAP_OGL_ALIGN_OTHER,
			CMAP_OGL_ALIGN_EDGE,
			CMAP_OGL_EDIT_LINES,
			CMAP_OGL_EDIT_POINTS,
			CMAP_OGL_EDIT_PICK,
			CMAP_OGL_EDIT_MULTIPICK,
			CMAP_OGL_EDIT_OTHER,
			CMAP_OGL_EDIT_GHOST,
			CMAP_OGL_EDIT_GRID,
			CMAP_OGL_EDIT_DRAG,
			CMAP_OGL_JOIN_RED,
			CMAP_OGL_JOIN_BLUE,
			CMAP_OGL_JOIN_OTHER,
			CMAP_OGL_LAYER_TARGET,
			CMAP_OGL_LAYER_MOVE,
			CMAP_OGL_LAYER_OTHER,
			CMAP_AV_GHOST_PAST,
			/// <summary>
			/// Counting on from 258, this last member is 292. It is the highest named slot in the
			/// map.
			/// </summary>
			CMAP_AV_GHOST_FUTURE,
		}

		/// <summary>
		/// Members run 0..36 with no gaps, starting from the explicit 0. The type parameters of
		/// At3d_Read and At3d_BufferRead are plain Int32, so a member's position in this list is
		/// the number that crosses the boundary.
		/// </summary>
		public enum InType
		{
			INTYPE_DXF = 0, 
			INTYPE_DXF_SPECIAL,
			INTYPE_IMAGINE, 
			INTYPE_LIGHTWAVE,
			INTYPE_VIDEOSCAPE,
			INTYPE_SCULPT,
			INTYPE_3DSTUDIO, 
			INTYPE_TRUESPACE,
			INTYPE_WAVEFRONT,
			INTYPE_STEREOLITHOGRAPHY,
			INTYPE_SCENERY_ANIMATOR,
			INTYPE_VISTAPRO, 
			INTYPE_BINARY_DEM,
			INTYPE_USGS_DEM,
			INTYPE_IFF,
			INTYPE_IFF_DEM,
			INTYPE_BMP,
			INTYPE_BMP_DEM,
			INTYPE_VRML,
			INTYPE_XYZ,
			INTYPE_REALIMATION,
			INTYPE_LIGHTSCAPE,
			INTYPE_RENDERWARE,
			INTYPE_MAYA_RTG, 
			INTYPE_DXF_POINTCLOUD,
			INTYPE_USGS_SDTS,
			INTYPE_XYZ_NO_MESH,
			INTYPE_DIRECTX,
			INTYPE_SOFTIMAGE_XSI,
			INTYPE_3DMF,
			INTYPE_XGL,
			INTYPE_MICRODEM,
			INTYPE_USGS_GTOPO30,
			INTYPE_USGS_SRTM_1_3,
			INTYPE_CDED,
			INTYPE_ASCII_DEM,
			/// <summary>
			/// As the 37th member counting from 0, this equals 36. Append new formats after it, or
			/// every existing value changes.
			/// </summary>
			INTYPE_X3D,
		}

		/// <summary>
		/// Has no explicit values, so its 145 members take 0..144 in declaration order. That order
		/// is the flag number passed as flagType to At3d_ReadFlag and At3d_WriteFlag when callers
		/// cast these members.
		/// </summary>
		public enum LibFlag 
		{
			LIBFLAG_DXF_POLYLINE_CLOSE,
			LIBFLAG_EXTRUDE_MODE,
			LIBFLAG_NOCHECK_POLYLINE,
			LIBFLAG_CHANGE_PEN_COLOR,
			LIBFLAG_CREATE_QUADFACE,
			LIBFLAG_DXF_DIVIDE,
			LIBFLAG_AUTO_ALIGN,
			LIBFLAG_OBJECT_DIVIDE,
			LIBFLAG_MIN_MAX_USE_2D,
			LIBFLAG_USE_CENTER,
			LIBFLAG_HOLD_CENTER,
			LIBFLAG_SAVEPARENT,
			LIBFLAG_SAVE_2D,
			LIBFLAG_GLOBAL_DOUBLE_SIDED,
			LIBFLAG_SAVE_TYPE,
			LIBFLAG_BY_LAYER,
			LIBFLAG_OUTPUT_FLIPYZ,
			LIBFLAG_USE_QUADFACE,
			LIBFLAG_LIGHTSCAPE_OUT,
			LIBFLAG_USE_ORIGINAL_PARENT,
			LIBFLAG_DXF_PRECISION,
			LIBFLAG_DXF_OUT1,
			LIBFLAG_DXF_OUT2,
			LIBFLAG_DXF_OUT3,
			LIBFLAG_DXF_REV,
			LIBFLAG_DXF_FONT_OUT,
			LIBFLAG_DXF_OUTPUT_3DFACE,
			LIBFLAG_LIGHTSCAPE_SAVETYPE,
			LIBFLAG_LIGHTSCAPE_CENTERBLOCK,
			LIBFLAG_LIGHTSCAPE_LAYERDEFAULT,
			LIBFLAG_LIGHTSCAPE_LENGTH,
			LIBFLAG_LIGHTSCAPE_LIGHTING,
			LIBFLAG_LIGHTSCAPE_TIME,
			LIBFLAG_RWX_OUTPUT,
			LIBFLAG_RWX_VERTEX_LABEL,
			LIBFLAG_RWX_PRECISION,
			LIBFLAG_RWX_PROTOCENTER,
			LIBFLAG_RWX_DEMCENTER,
			LIBFLAG_RWX_USEPROTOTYPES,
			LIBFLAG_AVATAR_OUTPUT,
			LIBFLAG_MSF_INUNITS,
			LIBFLAG_MSF_OUTUNITS,
			LIBFLAG_COLOR_EDGE,
			LIBFLAG_GREY_EDGE,
			LIBFLAG_SHOW_QUADFACE,
			LIBFLAG_SURFACE_NORMAL,
			LIBFLAG_HIDDEN_WIREFRAME,
			LIBFLAG_WIREFRAME_REDRAW,
			LIBFLAG_DEM_WIREFRAME,
			LIBFLAG_FAST_TYPE,
			LIBFLAG_FAST_INDICATOR,
			LIBFLAG_APP_AXES,
			LIBFLAG_TT_POINTSPERCURVE,
			LIBFLAG_TT_BOLD,
			LIBFLAG_TT_ITALIC,
			LIBFLAG_TT_REDUCE,
			LIBFLAG_TT_JOIN,
			LIBFLAG_TT_FACE,
			LIBFLAG_TT_EXTRUDE,
			LIBFLAG_TT_LAYERS,
			LIBFLAG_TT_STENCIL,
			LIBFLAG_TT_PLUSCORE,
			LIBFLAG_VRML_TEXT_TO_3D,
			LIBFLAG_FULL_WDW_DEPTH_BUFFER,
			LIBFLAG_RWX_NOFORMAT,
			LIBFLAG_VRML_PRECISION,
			LIBFLAG_VRML_NOFORMAT,
			LIBFLAG_VRML_SPHERE_DENSITY,
			LIBFLAG_VRML_CONE_NSIDES,
			LIBFLAG_VRML_CYLINDER_NSIDES,
			LIBFLAG_VRML_WARNING,
			LIBFLAG_VRML1_WRITENODES,
			LIBFLAG_VRML2_WRITENODES,
			LIBFLAG_VRML_ELEVATIONGRID,
			LIBFLAG_UV_OUTPUT,
			LIBFLAG_MTL_FILE,
			LIBFLAG_RWX_GROUPCLUMP1,
			LIBFLAG_REMOVE_DUPLICATE_FACES,
			/// <summary>
			/// Sits at position 78 in the list, so its numeric value is 78. Inserting any member
			/// above it renumbers it.
			/// </summary>
			LIBFLAG_USE_OPENGL,
			LIBFLAG_OGL_RENDER,
			LIBFLAG_SAVE_3DMF_TYPE,
			LIBFLAG_OGL_COMPILE_EXECUTE,
			LIBFLAG_OGL_USE_TEXTURES,
			LIBFLAG_TEXTURE_DIRECTORIES,
			LIBFLAG_OGL_REPLACE,
			LIBFLAG_OGL_WHITE_BASE,
			LIBFLAG_VERTNORM_OUTPUT,
			LIBFLAG_TEXTURESEARCH_PROMPT,
			LIBFLAG_OGL_2SIDED_LIGHTING,
			LIBFLAG_OGL_CULL_BACKFACES,
			LIBFLAG_USE_DXF_TEXT,
			LIBFLAG_SHOW_READ_MESSAGES,
			LIBFLAG_SHOW_SAVE_MESSAGES,
			LIBFLAG_MERGE_LAYERS_PROMPT,
			LIBFLAG_MTX_PRECISION,
			LIBFLAG_MTX_NOFORMAT,
			LIBFLAG_MTX_OUTPUT,
			LIBFLAG_MAYA_PRECISION ,
			LIBFLAG_MAYA_NOFORMAT ,
			LIBFLAG_MAYA_LINEAR ,
			LIBFLAG_MAYA_ANGULAR ,
			LIBFLAG_MAYA_TIME,
			LIBFLAG_DIRECTX_PRECISION,
			LIBFLAG_DIRECTX_NOFORMAT,
			LIBFLAG_DIRECTX_OUTPUT,
			LIBFLAG_XSI_PRECISION,
			LIBFLAG_XSI_NOFORMAT,
			LIBFLAG_XSI_OUTPUT,
			LIBFLAG_XSI_SAVE_LIGHTS,
			LIBFLAG_SAVE_TEXTUREPATH,
			LIBFLAG_TEXTURENAME_MATCH,
			LIBFLAG_SAVE_WHITE_BASE,
			LIBFLAG_STL_ZERO_WARNING,
			LIBFLAG_STL_LAYERS_WARNING,
			LIBFLAG_VRML_INLINE,
			LIBFLAG_DIVIDE_LAYER_SAVE,
			LIBFLAG_LW1_MULTI_SAVE,
			LIBFLAG_SAVE_POINTCLOUD,
			LIBFLAG_OGL_ERROR,
			LIBFLAG_PIXEL_SIZE_3DMF,
			LIBFLAG_NO_DRAW,
			LIBFLAG_OGL_USE_DEFAULT_TEXTURE,
			LIBFLAG_DEM_VARIABLE_COLOR,
			LIBFLAG_VIEW_AXES,
			LIBFLAG_RWX_ADDMATERIALMODE_DOUBLE,
			LIBFLAG_USE_3DMF_BACKFACINGSTYLE,
			LIBFLAG_X3D_PRECISION,
			LIBFLAG_X3D_NOFORMAT,
			LIBFLAG_X3D_ELEVATIONGRID,
			LIBFLAG_X3D_WRITENODES,
			LIBFLAG_USE_3DMF_DISPLAYGROUP,
			LIBFLAG_RWX_TRANSPRECISION,
			LIBFLAG_UV_PRECISION,
			LIBFLAG_USE_3DS_KEYFRAME,
			LIBFLAG_REMOVE_DUPLICATE_VERTICES,
			LIBFLAG_USE_AW_FILMSTRIP,
			LIBFLAG_AW_FILMSTRIP_FPS,
			LIBFLAG_AW_FILMSTRIP_TIMER,
			LIBFLAG_LAYER_ATTR_PRECISION,
			LIBFLAG_RWX_GLOBAL_ATTR,
			LIBFLAG_RWX_TITLE_COMMENT,
			LIBFLAG_RWX_NO_MODELBEGIN,
			LIBFLAG_LINK_EMISSIVE_RWXLIT,
			LIBFLAG_RWX_PRELIGHT,
			/// <summary>
			/// As the final member, this equals 144.
			/// </summary>
			LIBFLAG_NO_RWX_SPECIAL_CHAR,
		}

		/// <summary>
		/// Private, so code outside this class cannot name these members. The F1, F3 and I1 parts
		/// of the names line up with the _F1, _F3 and _I1 material accessors below, which take one
		/// float, a float array and one Int32 respectively.
		/// </summary>
		private enum MatFlag
		{
			MATFLAG_F1_AMBIENT,
			MATFLAG_F3_AMBIENT,
			MATFLAG_F1_DIFFUSE,
			MATFLAG_F3_DIFFUSE,
			MATFLAG_F1_SPECULAR,
			MATFLAG_F3_SPECULAR,
			MATFLAG_F3_EMISSIVE,
			MATFLAG_F1_ROUGHNESS,
			MATFLAG_F1_SHININESS,
			MATFLAG_F1_TRANSPARENCY,
			MATFLAG_F3_TRANSPARENCY,
			MATFLAG_F1_INDEXREFRACTION,
			MATFLAG_F1_CREASEANGLE,
			/// <summary>
			/// Jumps to 100, so the I1 group occupies 100..105 (RWX_TAG is 105). The float group
			/// stays at 0..12 and can grow up to 99 without moving the integer members.
			/// </summary>
			MATFLAG_I1_DXF_COLOR=100,
			MATFLAG_I1_DOUBLESIDED,
			MATFLAG_I1_RWX_GEOMETRYSAMPLING,
			MATFLAG_I1_RWX_LIGHTSAMPLING,
			MATFLAG_I1_RWX_TEXTUREMODES,
			MATFLAG_I1_RWX_TAG
		}

		/// <summary>
		/// Values run 0..9 in the order listed, from point cloud up to smooth with edges.
		/// </summary>
		public enum OglRender 
		{
			OGL_RENDER_POINTCLOUD,
			OGL_RENDER_BOUNDINGBOX,
			OGL_RENDER_WIREFRAME_ONECOLOR,
			OGL_RENDER_HIDDEN_WIREFRAME_ONECOLOR,
			OGL_RENDER_WIREFRAME_MULTICOLOR,
			OGL_RENDER_HIDDEN_WIREFRAME_MULTICOLOR,
			OGL_RENDER_FLAT_EDGE,
			OGL_RENDER_FLAT,
			OGL_RENDER_SMOOTH,
			OGL_RENDER_SMOOTH_EDGE
		}

		/// <summary>
		/// Members run 0..34 with no gaps. Passed as the Int32 type to At3d_Write,
		/// At3d_PreBufferWrite and At3d_BufferWrite when callers cast it.
		/// </summary>
		public enum OutType 
		{
			OUTTYPE_DXF = 0, 
			OUTTYPE_IMAGINE1,
			OUTTYPE_IMAGINE2,
			OUTTYPE_TURBOSILVER,
			OUTTYPE_LIGHTWAVE1,
			OUTTYPE_LIGHTWAVE2,
			OUTTYPE_VIDEOSCAPE,
			OUTTYPE_SCULPT, 
			OUTTYPE_3DSTUDIO_BINARY,
			OUTTYPE_3DSTUDIO_ASCII,
			OUTTYPE_TRUESPACE_BINARY,
			OUTTYPE_TRUESPACE_ASCII,
			OUTTYPE_WAVEFRONT,
			OUTTYPE_STL_ASCII,
			OUTTYPE_STL_BINARY,
			OUTTYPE_SCENERY_ANIMATOR,
			OUTTYPE_VISTAPRO,
			OUTTYPE_BINARY_DEM,
			OUTTYPE_BMP,
			OUTTYPE_VRML1,
			OUTTYPE_VRML2,
			OUTTYPE_POVRAY,
			OUTTYPE_REALIMATION,
			OUTTYPE_LIGHTSCAPE,
			OUTTYPE_RENDERWARE,
			OUTTYPE_3DMETAFILE_ASCII,
			OUTTYPE_3DMETAFILE_BINARY,
			OUTTYPE_MAYA_MA, 
			OUTTYPE_VIEWPOINT,
			OUTTYPE_DIRECTX_ASCII,
			OUTTYPE_DIRECTX_BINARY,
			OUTTYPE_SOFTIMAGE_XSI_ASCII,
			OUTTYPE_XGL,
			OUTTYPE_X3D,
			/// <summary>
			/// As the 35th member counting from 0, this equals 34.
			/// </summary>
			OUTTYPE_ZGL
		}

		/// <summary>
		/// Three values, 0 to 2. The Int32 type of At3d_Create_UV_Coordinates takes this kind of
		/// small code.
		/// </summary>
		public enum TextureMapType 
		{
			TEXTUREMAP_PLANAR = 0,
			TEXTUREMAP_CYLINDRICAL  ,
			TEXTUREMAP_SPHERICAL
		}

		// TransferFrom() varaibles
		public enum TransferFromFlag 
		{
			/// <summary>
			/// Values 0, 1 and 2 line up with the three families of getters below: the basic vertex
			/// and face calls, the _Array calls, and the XYZ_UV calls.
			/// </summary>
			TYPE_BASIC = 0 ,
			TYPE_ARRAYS = 1,
			TYPE_XYZ_UV = 2
		}

		// POSITIVE CMAP_DEM_*
		public enum DemCMap 
		{
			/// <summary>
			/// Only the boundary members are named, leaving four contiguous blocks in one 60-slot
			/// index space (0..59). The 2D block is 0..31, the background is 32, the 3D block is
			/// 33..48, the pens are 49..58, and the lake is 59.
			/// </summary>
			DEM_CMAP_2D_0 = 0,
			DEM_CMAP_2D_31 = 31,
			DEM_CMAP_BACKGROUND = 32,
			/// <summary>
			/// 3D shades start right after the background. DEM_CMAP_3D_15 is 33 + 15 = 48, which
			/// gives 16 entries.
			/// </summary>
			DEM_CMAP_3D_0 = 33,
			DEM_CMAP_3D_15 = 48,
			/// <summary>
			/// Pen entries begin at 49, so pen k is index 49 + k. Pen 9 is therefore 58.
			/// </summary>
			DEM_CMAP_PEN_0 = 49,
			DEM_CMAP_PEN_9 = 58,
			DEM_CMAP_LAKE = 59
		}

		// POSITIVE DRAWPEN_*
		public enum DrawPen 
		{
			/// <summary>
			/// Values run 0..19 in order. These are candidate index arguments for At3d_GetDrawPen
			/// and At3d_SetDrawPen, whose second argument is a DXF pen number.
			/// </summary>
			DRAWPEN_POINTS = 0,
			DRAWPEN_LINES,
			DRAWPEN_PICK,
			DRAWPEN_MULTI,
			DRAWPEN_SCALE,
			DRAWPEN_GRID,
			DRAWPEN_GHOST,
			DRAWPEN_EDGE,
			DRAWPEN_FRONT,
			DRAWPEN_BACK,
			DRAWPEN_OTHER,
			DRAWPEN_JOINRED,
			DRAWPEN_JOINBLUE,
			DRAWPEN_JOINOTHER,
			DRAWPEN_TARGETLAYER,
			DRAWPEN_MOVELAYER,
			DRAWPEN_OTHERLAYER,
			DRAWPEN_AVJOINT,
			DRAWPEN_AVBBOX,
			DRAWPEN_OBJECTBBOX
		}


	//################################
	// DLL Functions
	//################################

		// General functions...
		[DllImport("at3dx.dll")] public static extern int At3d_Start();
		/// <summary>
		/// Start and Stop both return an int status.
		/// </summary>
		[DllImport("at3dx.dll")] public static extern int At3d_Stop();
		[DllImport("at3dx.dll")] public static extern void At3d_ShowSecurity();
		[DllImport("at3dx.dll")] public static extern void At3d_Show();
		[DllImport("at3dx.dll")] public static extern void At3d_Hide();
		/// <summary>
		/// Each Int32 "flag" parameter in these view calls is a plain integer. The marshaller does
		/// no bool conversion, so callers pass 0 or nonzero themselves.
		/// </summary>
		[DllImport("at3dx.dll")] public static extern void At3d_FormStyle(Int32 onTopFlag);
		[DllImport("at3dx.dll")] public static extern void At3d_Size(Int32 width, Int32 height);
		[DllImport("at3dx.dll")] public static extern void At3d_Position(Int32 left, Int32 top);
		[DllImport("at3dx.dll")] public static extern void At3d_UseWireframe(Int32 type);
		[DllImport("at3dx.dll")] public static extern void At3d_PlaneIndicator(Int32 showFlag);
		[DllImport("at3dx.dll")] public static extern void At3d_ViewType(Int32 parallelFlag);
		/// <summary>
		/// The window handle is passed as IntPtr, which is pointer-sized on both 32-bit and 64-bit
		/// processes.
		/// </summary>
		[DllImport("at3dx.dll")] public static extern Int32 At3d_SetParent(IntPtr hwnd);
		/// <summary>
		/// `ref byte` passes the address of one byte. Callers bind it to the first element of a
		/// byte array, so the native side sees the whole array, pinned only while the call runs.
		/// Encoding and any terminator are the caller's job, because no length travels with the
		/// pointer.
		/// </summary>
		[DllImport("at3dx.dll")] public static extern void At3d_SetCaption(ref byte name);
		[DllImport("at3dx.dll")] public static extern void At3d_ZoomIn();
		[DllImport("at3dx.dll")] public static extern void At3d_ZoomOut();
		[DllImport("at3dx.dll")] public static extern void At3d_ZoomReset();
		[DllImport("at3dx.dll")] public static extern void At3d_CenterX();
		[DllImport("at3dx.dll")] public static extern void At3d_CenterZ();
		[DllImport("at3dx.dll")] public static extern void At3d_PaintSolid();
		[DllImport("at3dx.dll")] public static extern void At3d_PaintShaded();
		[DllImport("at3dx.dll")] public static extern void At3d_ViewFront();
		[DllImport("at3dx.dll")] public static extern void At3d_ViewBack();
		[DllImport("at3dx.dll")] public static extern void At3d_ViewRight();
		[DllImport("at3dx.dll")] public static extern void At3d_ViewLeft();
		[DllImport("at3dx.dll")] public static extern void At3d_ViewTop();
		[DllImport("at3dx.dll")] public static extern void At3d_ViewBottom();
		[DllImport("at3dx.dll")] public static extern void At3d_DrawWireframe();

		// I/O functions...
		[DllImport("at3dx.dll")] public static extern int At3d_Read(Int32 type, ref byte name, double scaleFactor);
		/// <summary>
		/// Unlike the file reader, this takes an in-memory buffer plus an explicit byte count. The
		/// native side is told the size rather than having to find an end marker.
		/// </summary>
		[DllImport("at3dx.dll")] public static extern int At3d_BufferRead(Int32 type, double scaleFactor, ref byte bufferPtr, Int32 bufferSize);
		[DllImport("at3dx.dll")] public static extern void At3d_Write(Int32 type, ref byte name, double scaleFactor);
		/// <summary>
		/// Returns an int before any buffer exists. A caller can use it to size the array later
		/// handed, with its length, to At3d_BufferWrite.
		/// </summary>
		[DllImport("at3dx.dll")] public static extern int At3d_PreBufferWrite(Int32 type);
		[DllImport("at3dx.dll")] public static extern void At3d_BufferWrite(Int32 type, double scaleFactor, ref byte bufferPtr, Int32 bufferSize);
		[DllImport("at3dx.dll")] public static extern void At3d_BufferName(ref byte name);
		/// <summary>
		/// Returns an Int32 with no buffer argument. That value can size the array passed with its
		/// length to At3d_SetMtlBuffer.
		/// </summary>
		[DllImport("at3dx.dll")] public static extern int At3d_GetMtlSize();
		[DllImport("at3dx.dll")] public static extern void At3d_SetMtlBuffer(ref byte bufferPtr, Int32 bufferSize);
		[DllImport("at3dx.dll")] public static extern void At3d_WriteDXF_3DAsTwoD(ref byte name, double scaleFactor);
		[DllImport("at3dx.dll")] public static extern void At3d_Clear();
		/// <summary>
		/// Reads and writes one library setting at a time, keyed by an Int32 that callers get by
		/// casting a LibFlag member.
		/// </summary>
		[DllImport("at3dx.dll")] public static extern Int32 At3d_ReadFlag(Int32 flagType);
		[DllImport("at3dx.dll")] public static extern void At3d_WriteFlag(Int32 flagType, Int32 flagValue);
		[DllImport("at3dx.dll")] public static extern Int32 At3d_CheckName(ref byte name);
		[DllImport("at3dx.dll")] public static extern Int32 At3d_ChangeLayerName(ref byte oldName, ref byte newName);

		// Layer functions...
		[DllImport("at3dx.dll")] public static extern Int32 At3d_LayerCount();
		/// <summary>
		/// Takes an Int32 cursor and writes a layer name into the caller's buffer. No capacity is
		/// passed, so the buffer must already be large enough for any name the native side writes.
		/// </summary>
		[DllImport("at3dx.dll")] public static extern Int32 At3d_GetNextLayer(Int32 layer, ref byte layerName);
		[DllImport("at3dx.dll")] public static extern Int32 At3d_CreateLayer(ref byte layerName);
		[DllImport("at3dx.dll")] public static extern Int32 At3d_DeleteLayer(ref byte layerName);
		/// <summary>
		/// The transform comes through `ref float`, so the caller's float array is read through its
		/// first element. Its length is not checked on either side of the call.
		/// </summary>
		[DllImport("at3dx.dll")] public static extern Int32 At3d_SetLayerTransform(ref byte layerName, ref float arrayPtr);
		[DllImport("at3dx.dll")] public static extern void At3d_SetLayerOutputFlag(ref byte layerName, Int32 flag);

		// Vertex functions...
		[DllImport("at3dx.dll")] public static extern Int32 At3d_VertexCount(ref byte layerName);
		/// <summary>
		/// Single-item form. `position` picks an element and the native code writes into the double
		/// array bound to `arrayPtr`.
		/// </summary>
		[DllImport("at3dx.dll")] public static extern Int32 At3d_GetVertex(Int32 position, ref byte layerName, ref double arrayPtr);
		/// <summary>
		/// Bulk form. `count` goes to the native side, but the managed array's real length does
		/// not, so the array must already hold at least as many doubles as the native code writes
		/// for `count` items.
		/// </summary>
		[DllImport("at3dx.dll")] public static extern Int32 At3d_GetAllVertices(ref byte layerName, Int32 count, ref double arrayPtr);
		[DllImport("at3dx.dll")] public static extern Int32 At3d_AllocVertexs(ref byte layerName, Int32 count);
		[DllImport("at3dx.dll")] public static extern Int32 At3d_SetVertex(Int32 position, ref byte layerName, ref double arrayPtr);
		[DllImport("at3dx.dll")] public static extern Int32 At3d_SetAllVertices(ref byte layerName, Int32 count, ref double arrayPtr);

		// Face functions...
		[DllImport("at3dx.dll")] public static extern Int32 At3d_FaceCount(ref byte layerName);
		/// <summary>
		/// Face indices come back as Int32 values through the caller's int array, following the
		/// same single-item and bulk pattern as the vertex calls.
		/// </summary>
		[DllImport("at3dx.dll")] public static extern Int32 At3d_GetFace(Int32 position, ref byte layerName, ref Int32 arrayPtr);
		[DllImport("at3dx.dll")] public static extern Int32 At3d_GetAllFaces(ref byte layerName, Int32 count, ref Int32 arrayPtr);
		[DllImport("at3dx.dll")] public static extern Int32 At3d_AllocFaces(ref byte layerName, Int32 count);
		[DllImport("at3dx.dll")] public static extern Int32 At3d_SetFace(Int32 position, ref byte layerName, ref Int32 arrayPtr);
		[DllImport("at3dx.dll")] public static extern Int32 At3d_SetAllFaces(ref byte layerName, Int32 count, ref Int32 arrayPtr);
	
		// UV functions...
		[DllImport("at3dx.dll")] public static extern Int32 At3d_UVPresent(ref byte layerName);
		/// <summary>
		/// UV data uses float arrays rather than the double arrays used for vertex positions, so
		/// the two cannot share a buffer type.
		/// </summary>
		[DllImport("at3dx.dll")] public static extern Int32 At3d_GetUV_Face(Int32 position, ref byte layerName, ref float arrayPtr);
		[DllImport("at3dx.dll")] public static extern Int32 At3d_GetUV_AllFaces(ref byte layerName, Int32 count, ref float arrayPtr);
		[DllImport("at3dx.dll")] public static extern Int32 At3d_SetUV_Face(Int32 position, ref byte layerName, ref float arrayPtr);
		[DllImport("at3dx.dll")] public static extern Int32 At3d_SetUV_AllFaces(ref byte layerName, Int32 count, ref float arrayPtr);

		// VertexNormal functions...
		[DllImport("at3dx.dll")] public static extern Int32 At3d_VertNormPresent(ref byte layerName);
		[DllImport("at3dx.dll")] public static extern void At3d_VertNormCalculate(ref byte layerName);
		[DllImport("at3dx.dll")] public static extern void At3d_VertNormAllCalculate();
		[DllImport("at3dx.dll")] public static extern void At3d_VertNormErase(ref byte layerName);
		[DllImport("at3dx.dll")] public static extern void At3d_VertNormAllErase();
		/// <summary>
		/// Each normal call adds an Int32 `flipFlag` to the usual position or count form. It is
		/// passed straight through as an integer.
		/// </summary>
		[DllImport("at3dx.dll")] public static extern Int32 At3d_GetVertNorm_Face(Int32 position, ref byte layerName, ref float arrayPtr, Int32 flipFlag);
		[DllImport("at3dx.dll")] public static extern Int32 At3d_GetVertNorm_AllFaces(ref byte layerName, Int32 count, ref float arrayPtr, Int32 flipFlag);
		[DllImport("at3dx.dll")] public static extern Int32 At3d_SetVertNorm_Face(Int32 position, ref byte layerName, ref float arrayPtr, Int32 flipFlag);
		[DllImport("at3dx.dll")] public static extern Int32 At3d_SetVertNorm_AllFaces(ref byte layerName, Int32 count, ref float arrayPtr, Int32 flipFlag);

		// TwoD functions...
		[DllImport("at3dx.dll")] public static extern Int32 At3d_TwoDVertexCount(ref byte layerName);
		/// <summary>
		/// Mirrors the 3D vertex and face set for 2D data, with edges taking the place of faces.
		/// Positions are doubles and edges are Int32 arrays.
		/// </summary>
		[DllImport("at3dx.dll")] public static extern Int32 At3d_TwoDGetVertex(Int32 position, ref byte layerName, ref double arrayPtr);
		[DllImport("at3dx.dll")] public static extern Int32 At3d_TwoDGetAllVertices(ref byte layerName, Int32 count, ref double arrayPtr);
		[DllImport("at3dx.dll")] public static extern Int32 At3d_TwoDAllocVertexs(ref byte layerName, Int32 count);
		[DllImport("at3dx.dll")] public static extern Int32 At3d_TwoDSetVertex(Int32 position, ref byte layerName, ref double arrayPtr);
		[DllImport("at3dx.dll")] public static extern Int32 At3d_TwoDSetAllVertices(ref byte layerName, Int32 count, ref double arrayPtr);
		[DllImport("at3dx.dll")] public static extern Int32 At3d_TwoDEdgeCount(ref byte layerName);
		[DllImport("at3dx.dll")] public static extern Int32 At3d_TwoDGetEdge(Int32 position, ref byte layerName, ref Int32 arrayPtr);
		[DllImport("at3dx.dll")] public static extern Int32 At3d_TwoDGetAllEdges(ref byte layerName, Int32 count, ref Int32 arrayPtr);
		[DllImport("at3dx.dll")] public static extern Int32 At3d_TwoDAllocEdges(ref byte layerName, Int32 count);
		[DllImport("at3dx.dll")] public static extern Int32 At3d_TwoDSetEdge(Int32 position, ref byte layerName, ref Int32 arrayPtr);
		[DllImport("at3dx.dll")] public static extern Int32 At3d_TwoDSetAllEdges(ref byte layerName, Int32 count, ref Int32 arrayPtr);

		// Cloud functions...
		[DllImport("at3dx.dll")] public static extern Int32 At3d_CloudVertexCount(ref byte layerName);
		/// <summary>
		/// Point-cloud vertices have their own count, alloc, get and set calls, keyed by layer
		/// name. They follow the same double-array pattern as ordinary vertices.
		/// </summary>
		[DllImport("at3dx.dll")] public static extern Int32 At3d_CloudGetVertex(Int32 position, ref byte layerName, ref double arrayPtr);
		[DllImport("at3dx.dll")] public static extern Int32 At3d_CloudGetAllVertices(ref byte layerName, Int32 count, ref double arrayPtr);
		[DllImport("at3dx.dll")] public static extern Int32 At3d_CloudAllocVertexs(ref byte layerName, Int32 count);
		[DllImport("at3dx.dll")] public static extern Int32 At3d_CloudSetVertex(Int32 position, ref byte layerName, ref double arrayPtr);
		[DllImport("at3dx.dll")] public static extern Int32 At3d_CloudSetAllVertices(ref byte layerName, Int32 count, ref double arrayPtr);

		// Color Functions...
		[DllImport("at3dx.dll")] public static extern void At3d_MarkObjectFaceColor();
		[DllImport("at3dx.dll")] public static extern void At3d_MarkFaceColor(ref byte layerName);
		/// <summary>
		/// Face colours are exchanged as floats through the caller's array, by position or in bulk
		/// with a count.
		/// </summary>
		[DllImport("at3dx.dll")] public static extern Int32 At3d_GetFaceColor(Int32 position, ref byte layerName, ref float arrayPtr);
		[DllImport("at3dx.dll")] public static extern Int32 At3d_GetAllFaceColors(ref byte layerName, Int32 count, ref float arrayPtr);
		[DllImport("at3dx.dll")] public static extern Int32 At3d_SetFaceColor(Int32 position, ref byte layerName, ref float arrayPtr);
		[DllImport("at3dx.dll")] public static extern Int32 At3d_SetAllFaceColors(ref byte layerName, Int32 count, ref float arrayPtr);
		[DllImport("at3dx.dll")] public static extern void At3d_DivideFaceColors(ref byte layerName);
		/// <summary>
		/// This single-face form takes the layer value as a plain Int32 argument rather than
		/// through a `ref`, so nothing is written back.
		/// </summary>
		[DllImport("at3dx.dll")] public static extern Int32 At3d_SetFaceLayerPointer(Int32 position, ref byte layerName, Int32 layerPtr);
		[DllImport("at3dx.dll")] public static extern Int32 At3d_SetAllFaceLayerPointers(ref byte layerName, Int32 count, ref Int32 arrayPtr);
		[DllImport("at3dx.dll")] public static extern void At3d_DivideFaceLayerPointers(ref byte layerName);

		// Build Functions...
		[DllImport("at3dx.dll")] public static extern void At3d_TransferDone();
		/// <summary>
		/// These build calls take no arguments and return nothing, so any effect is visible only
		/// through later queries.
		/// </summary>
		[DllImport("at3dx.dll")] public static extern void At3d_MakeQuads();
		[DllImport("at3dx.dll")] public static extern void At3d_DeleteQuads();
	
		// Align Functions...
		[DllImport("at3dx.dll")] public static extern void At3d_AlignActivate();
		[DllImport("at3dx.dll")] public static extern void At3d_AlignPresetNormals();
		[DllImport("at3dx.dll")] public static extern void At3d_AlignShowAll();
		[DllImport("at3dx.dll")] public static extern void At3d_AlignFlipOne();
		[DllImport("at3dx.dll")] public static extern void At3d_AlignSelectLayer(ref byte layerName);
		[DllImport("at3dx.dll")] public static extern Int32 At3d_AlignDoLayerFlip(ref byte layerName);
		[DllImport("at3dx.dll")] public static extern void At3d_EditDefaultRotations();

		// TTF Functions...
		[DllImport("at3dx.dll")] public static extern void At3d_TTF_SetFaceName(ref byte faceName);
		[DllImport("at3dx.dll")] public static extern void At3d_TTF_SetFontPath(ref byte path);
		[DllImport("at3dx.dll")] public static extern void At3d_TTF_SetHeight(double height);
		[DllImport("at3dx.dll")] public static extern void At3d_TTF_SetDepth(double depth);
		[DllImport("at3dx.dll")] public static extern void At3d_TTF_SetBorder(double border);
		/// <summary>
		/// Returns an Int32 status. The face name, font path and sizes used come from the earlier
		/// TTF setter calls, which store no state on the managed side.
		/// </summary>
		[DllImport("at3dx.dll")] public static extern Int32 At3d_TTF_To3D(ref byte text);
		
		[DllImport("at3dx.dll")] public static extern void At3d_SetDxfFontName(ref byte fontName);

		/// <summary>
		/// A `double[]` marshals as a pointer to its first element. This is the only import that
		/// takes a whole managed array instead of `ref` to one element.
		/// </summary>
		[DllImport("at3dx.dll")] public static extern void At3d_MergeVertices(Int32 flag, double[] distance);
		[DllImport("at3dx.dll")] public static extern void At3d_MergeObjects(Int32 flag);

		// Accessor Functions...
		[DllImport("at3dx.dll")] public static extern Int32 At3d_GetDefaultMaterial_I1(Int32 flagType, ref Int32 valuePtr);
		/// <summary>
		/// Default-material accessors have no layer argument. The _I1, _F1 and _F3 suffixes fix the
		/// value type: one Int32, one float, or a float array bound through its first element.
		/// </summary>
		[DllImport("at3dx.dll")] public static extern Int32 At3d_GetDefaultMaterial_F1(Int32 flagType, ref float valuePtr);
		[DllImport("at3dx.dll")] public static extern Int32 At3d_GetDefaultMaterial_F3(Int32 flagType, ref float arrayPtr);
		[DllImport("at3dx.dll")] public static extern Int32 At3d_SetDefaultMaterial_I1(Int32 flagType, Int32 flagValue);
		[DllImport("at3dx.dll")] public static extern Int32 At3d_SetDefaultMaterial_F1(Int32 flagType, float flagValue);
		[DllImport("at3dx.dll")] public static extern Int32 At3d_SetDefaultMaterial_F3(Int32 flagType, ref float arrayPtr);
		/// <summary>
		/// Per-layer forms of the material accessors. They add the layer-name buffer in front of
		/// the flag and value.
		/// </summary>
		[DllImport("at3dx.dll")] public static extern Int32 At3d_GetMaterial_I1(ref byte layerName, Int32 flagType, ref Int32 valuePtr);
		[DllImport("at3dx.dll")] public static extern Int32 At3d_SetMaterial_I1(ref byte layerName, Int32 flagType, Int32 flagValue);
		[DllImport("at3dx.dll")] public static extern Int32 At3d_GetMaterial_F1(ref byte layerName, Int32 flagType, ref float valuePtr);
		[DllImport("at3dx.dll")] public static extern Int32 At3d_SetMaterial_F1(ref byte layerName, Int32 flagType, float flagValue);
		[DllImport("at3dx.dll")] public static extern Int32 At3d_GetMaterial_F3(ref byte layerName, Int32 flagType, ref float arrayPtr);
		[DllImport("at3dx.dll")] public static extern Int32 At3d_SetMaterial_F3(ref byte layerName, Int32 flagType, ref float arrayPtr);
		/// <summary>
		/// Both names travel as byte buffers. In the getter the native side writes the texture
		/// name, so that buffer must already be large enough.
		/// </summary>
		[DllImport("at3dx.dll")] public static extern Int32 At3d_GetTextureName(ref byte layerName, ref byte textureName);
		[DllImport("at3dx.dll")] public static extern Int32 At3d_SetTextureName(ref byte layerName, ref byte textureName);

		// OpenGL functions...
		[DllImport("at3dx.dll")] public static extern void At3d_OglLightsMaterials();
		[DllImport("at3dx.dll")] public static extern void At3d_RenderOpenGLScene();

		// TriQuad functions...
		[DllImport("at3dx.dll")] public static extern void At3d_SetTriQuadAngle(double angle);
		[DllImport("at3dx.dll")] public static extern void At3d_SetTriQuadEdgeAngle(double angle);

		// Rotate functions...
		[DllImport("at3dx.dll")] public static extern void At3d_GetCameraAngles(ref double xAngle, ref double yAngle, ref double zAngle);
		/// <summary>
		/// All three angles come back through separate `ref double` locals. The rotate call takes
		/// them by value together with an Int32 relative flag.
		/// </summary>
		[DllImport("at3dx.dll")] public static extern void At3d_RotateCamera(Int32 relativeFlag, double xAngle, double yAngle, double zAngle);

		// Pan functions...
		[DllImport("at3dx.dll")] public static extern void At3d_GetCameraPan(ref Int32 xPan, ref Int32 zPan);
		/// <summary>
		/// Pan values are Int32, unlike the double camera angles.
		/// </summary>
		[DllImport("at3dx.dll")] public static extern void At3d_PanCamera(Int32 relativeFlag, Int32 xPan, Int32 zPan);

		// Object functions...
		[DllImport("at3dx.dll")] public static extern void At3d_GetObjectMinMax(ref double arrayPtr);
		/// <summary>
		/// Extents, centre, scale and minimum all pass through `ref double` with no count. The
		/// caller's array must match whatever size the native side reads or writes.
		/// </summary>
		[DllImport("at3dx.dll")] public static extern void At3d_GetObjectCenter(ref double arrayPtr);
		[DllImport("at3dx.dll")] public static extern void At3d_SetObjectCenter(ref double arrayPtr);
		[DllImport("at3dx.dll")] public static extern void At3d_ScaleObject(ref double arrayPtr);
		[DllImport("at3dx.dll")] public static extern void At3d_SetObject_Min000();
		[DllImport("at3dx.dll")] public static extern void At3d_SetObject_MinXYZ(ref double arrayPtr);
		[DllImport("at3dx.dll")] public static extern void At3d_SetObject_XYCenter_Z0();
		[DllImport("at3dx.dll")] public static extern void At3d_MirrorObjectX();
		[DllImport("at3dx.dll")] public static extern void At3d_MirrorObjectY();
		[DllImport("at3dx.dll")] public static extern void At3d_MirrorObjectZ();
		[DllImport("at3dx.dll")] public static extern void At3d_RotateObjectX_90Minus();
		[DllImport("at3dx.dll")] public static extern void At3d_RotateObjectX_90Plus();
		[DllImport("at3dx.dll")] public static extern void At3d_RotateObjectX_180();
		[DllImport("at3dx.dll")] public static extern void At3d_RotateObjectY_90Minus();
		[DllImport("at3dx.dll")] public static extern void At3d_RotateObjectY_90Plus();
		[DllImport("at3dx.dll")] public static extern void At3d_RotateObjectY_180();
		[DllImport("at3dx.dll")] public static extern void At3d_RotateObjectZ_90Minus();
		[DllImport("at3dx.dll")] public static extern void At3d_RotateObjectZ_90Plus();
		[DllImport("at3dx.dll")] public static extern void At3d_RotateObjectZ_180();
		[DllImport("at3dx.dll")] public static extern void At3d_RotateObjectXYZ();

		// ColorMap functions...
		[DllImport("at3dx.dll")] public static extern Int32 At3d_GetColorMap(Int32 index, ref float arrayPtr);
		/// <summary>
		/// Colour entries are float arrays addressed by an Int32 index. The index space for
		/// GetColorMap/SetColorMap lines up with CMap, and the one for the DEM pair lines up with
		/// DemCMap (0..59).
		/// </summary>
		[DllImport("at3dx.dll")] public static extern Int32 At3d_SetColorMap(Int32 index, ref float arrayPtr);
		[DllImport("at3dx.dll")] public static extern Int32 At3d_GetDemColorMap(Int32 index, ref float arrayPtr);
		[DllImport("at3dx.dll")] public static extern Int32 At3d_SetDemColorMap(Int32 index, ref float arrayPtr);

		// DXF Pen functions...
		[DllImport("at3dx.dll")] public static extern Int32 At3d_GetDrawPen(Int32 index);
		/// <summary>
		/// The first argument is the drawing-role index and the second the DXF pen. For example,
		/// DRAWPEN_GRID (5) with pen 3 assigns pen 3 to the grid role.
		/// </summary>
		[DllImport("at3dx.dll")] public static extern Int32 At3d_SetDrawPen(Int32 index, Int32 dxfPen);

		// Other functions...
		[DllImport("at3dx.dll")] public static extern void At3d_SetProducedByName(ref byte name);
		/// <summary>
		/// Takes three float colour components and returns an Int32 pen number.
		/// </summary>
		[DllImport("at3dx.dll")] public static extern Int32 At3d_FindDxfPen(float red, float green, float blue);

		// These functions transferfrom the Flat tree back into the Kernel DLL
		[DllImport("at3dx.dll")] public static extern Int32 At3d_TransferFrom_Start(Int32 typeFlag); 
			// fills in all layer information ( name, vertices, faces, thats it )

		[DllImport("at3dx.dll")] public static extern Int32 At3d_UV_Array_Count(ref byte layerName); 
		/// <summary>
		/// Returns an Int32 count. A caller can use it to size the float array for the bulk UV
		/// getter, which takes that count back.
		/// </summary>
		[DllImport("at3dx.dll")] public static extern Int32 At3d_GetUV_Array(ref byte layerName, Int32 count, ref float arrayPtr);
			// fills in layer data - The ARRAY option

		[DllImport("at3dx.dll")] public static extern Int32 At3d_GetUV_Array_Face(Int32 position, ref byte layerName, ref Int32 arrayPtr);
		/// <summary>
		/// Per-face UV indices come back in an Int32 array, one face per call or all faces with a
		/// count.
		/// </summary>
		[DllImport("at3dx.dll")] public static extern Int32 At3d_GetUV_Array_AllFaces(ref byte layerName, Int32 count, ref Int32 arrayPtr);
			// fills in layer data - The CLASSIC option, called in this order ( position, position+1 ,etc.. )
			// and not position and count (3 or 4)normals later

		[DllImport("at3dx.dll")] public static extern Int32 At3d_VertNorm_Array_Count(ref byte layerName); 
		/// <summary>
		/// Same count-then-fetch pattern as the UV array, with the extra `flipFlag` passed through
		/// to the native side.
		/// </summary>
		[DllImport("at3dx.dll")] public static extern Int32 At3d_GetVertNorm_Array(ref byte layerName, Int32 count, ref float arrayPtr, Int32 flipFlag);
			// fills in layer data - The ARRAY option

		[DllImport("at3dx.dll")] public static extern Int32 At3d_GetVertNorm_Array_Face(Int32 position, ref byte layerName, ref Int32 arrayPtr);
		[DllImport("at3dx.dll")] public static extern Int32 At3d_GetVertNorm_Array_AllFaces(ref byte layerName, Int32 count, ref Int32 arrayPtr);
			// fills in layer data - The CLASSIC option, called in this order ( position, position+1 ,etc.. )
			// and not position and count (3 or 4)normals later

		[DllImport("at3dx.dll")] public static extern Int32 At3d_XYZ_UV_Array_Count(ref byte layerName); 
		/// <summary>
		/// One call returns both a position and its UVs, through two separate caller arrays:
		/// doubles for XYZ and floats for UV.
		/// </summary>
		[DllImport("at3dx.dll")] public static extern Int32 At3d_GetXYZ_UV_Array(Int32 position, ref byte layerName, ref double xyzPtr, ref float uvPtr);
		[DllImport("at3dx.dll")] public static extern Int32 At3d_GetXYZ_UV_Array_Face(Int32 position, ref byte layerName, ref Int32 arrayPtr);
		[DllImport("at3dx.dll")] public static extern Int32 At3d_GetXYZ_UV_Array_AllFaces(ref byte layerName, Int32 count, ref Int32 arrayPtr);

		/// <summary>
		/// Closes the sequence opened by At3d_TransferFrom_Start. The _Array and XYZ_UV getters
		/// above sit between that start call and this one.
		/// </summary>
		[DllImport("at3dx.dll")] public static extern void At3d_TransferFrom_Stop();
			// clean up again to save memory.

		[DllImport("at3dx.dll")] public static extern void At3d_SetDefaultLayerName(ref byte name);

		/// <summary>
		/// The crease angle is passed as a float, while the TriQuad angle setters take doubles.
		/// </summary>
		[DllImport("at3dx.dll")] public static extern void At3d_SetPrimitiveCreaseAngle(Int32 type, float creaseAngle);

		/// <summary>
		/// Centre, scale and translation each arrive through their own `ref float` arrays, while
		/// rotation is a single float value.
		/// </summary>
		[DllImport("at3dx.dll")] public static extern Int32 At3d_Set_UV_Transform(ref byte layerName, ref float centerPtr, float rotation, ref float scalePtr, ref float translationPtr);
		
		/// <summary>
		/// The Int32 type is a small code matching TextureMapType (0..2).
		/// </summary>
		[DllImport("at3dx.dll")] public static extern Int32 At3d_Create_UV_Coordinates(ref byte layerName, Int32 type);
		[DllImport("at3dx.dll")] public static extern Int32 At3d_Remove_UV_Coordinates(ref byte layerName);
		/// <summary>
		/// Takes no arguments and returns nothing, so any result has to be read back through the UV
		/// getters.
		/// </summary>
		[DllImport("at3dx.dll")] public static extern void At3d_Create_UV_Dialog();
		
		/// <summary>
		/// Takes a layer-name buffer and an Int32 type flag, and returns no status.
		/// </summary>
		[DllImport("at3dx.dll")] public static extern void At3d_DivideTriangles(ref byte layerName, Int32 typeFlag);
	}
}
