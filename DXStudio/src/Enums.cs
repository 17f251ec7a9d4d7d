using System;

namespace DXStudio
{
	/// <summary>
	/// Horizontal text alignment; the lower-cased name is what the XML stores.
	/// </summary>
	public enum TextAlignValue
	{
		Left,
		Centre,
		Right
	}

	public enum LightTypeEnum
	{
		None,
		Point,
		Spot,
		Directional
	}

	/// <summary>
	/// Bit flags, so a mask can ask for several kinds of key at once.
	/// </summary>
	[Flags]
	public enum XKeyframeType
	{
		Position = 1,
		Rotation = 2,
		Scale = 4,
		Script = 8
	}

	public enum DisplayAction
	{
		Select,
		Move,
		Rotate,
		Scale,
		Pan,
		Zoom,
		OrbitSelection,
		PaintTexture,
		PaintSD
	}

	public enum MoveDirection
	{
		Up,
		Down
	}

	/// <summary>
	/// Which way a waypoint link runs between the selected waypoints.
	/// </summary>
	public enum WaypointLinkDirection
	{
		Forward,
		Backward,
		RoundTrip
	}

	/// <summary>
	/// The kind of name being made unique.
	/// </summary>
	public enum NameType
	{
		None,
		Object,
		ObjectDef,
		Scene,
		SoundDef,
		Material,
		Environment,
		ParticleDef,
		PathDef,
		ControlDef,
		ModuleDef,
		Animation,
		DataSet,
		DataSource,
		Layer
	}

	public enum AddMode
	{
		AddScene,
		AddScene2D,
		AddScene3D,
		AddSound,
		AddMesh,
		AddBitmap,
		AddMedia,
		AddMaterial,
		AddEnvironment,
		AddParticle,
		AddPath,
		AddControl,
		AddModule,
		AddLibrary
	}

	/// <summary>
	/// Licensed editions from lowest to highest; a feature needing an edition is available in it
	/// and in every edition after it.
	/// </summary>
	public enum Edition
	{
		Freeware,
		learning,
		Standard,
		Pro
	}

	public enum MultiTextureCombine
	{
		None,
		Normal,
		Multiply,
		Lighten,
		Darken
	}

	public enum XEnvironmentMapType
	{
		CubeMapDDS,
		CubeMapFaces
	}

	public enum SystemColourType
	{
		Scene3DWorkspace,
		Scene2DWorkspaceActive,
		Scene2DWorkspaceInactive,
		SourceEditorDefault,
		SourceEditorKeyword,
		SourceEditorEvent,
		SourceEditorComment,
		SourceEditorError,
		SourceEditorBackground
	}

	public enum FontType
	{
		FontLegacy
	}

	public enum Tween
	{
		Jump,
		Linear,
		Stepped,
		Quad
	}

	/// <summary>
	/// Which tweens a property allows; each set adds one tween to the one before.
	/// </summary>
	public enum TweenPropertyTypeSet
	{
		Jump,
		JumpLinear,
		JumpLinearStepped,
		JumpLinearSteppedQuad
	}

	public enum TweenPropertyValue
	{
		Boolean,
		Scalar,
		Vector,
		Quaternion
	}

	public enum PropertyCombine
	{
		Replace,
		Add,
		Multiply
	}

	public enum EffectCategory
	{
		Scene3D,
		Object3D,
		EffectPoint3D,
		EffectPlane2D,
		EffectPlane3D
	}

	public enum EffectConfigDlg
	{
		None,
		Video,
		VideoTexture,
		Water,
		Billboard,
		LensFlare,
		FX,
		VirtualLayer,
		Browser
	}

	public enum SelectedObjectType
	{
		Standard
	}

	public enum SelPointType
	{
	}

	public enum SelRectType
	{
	}

	public enum ViewportArrangement
	{
		One,
		TwoVertical,
		TwoHorizontal,
		ThreeRightSplit,
		ThreeLeftSplit,
		ThreeTopSplit,
		ThreeBottomSplit,
		Four
	}

	/// <summary>
	/// Stored in the registry as its number.
	/// </summary>
	public enum ViewportType
	{
		Ortho,
		Camera,
		Free
	}

	public enum HandyFunction
	{
		None,
		SceneNewWizard
	}

	/// <summary>
	/// The language of a script source.
	/// </summary>
	public enum SourceType
	{
		NONE,
		JavaScript,
		XML,
		Text
	}

	// the axis a keyframe orbit or spin turns about (KeyframeOrbitForm, KeyframeSpinForm)
	public enum Axis
	{
		X,
		Y,
		Z
	}
}
