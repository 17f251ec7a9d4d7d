namespace DXStudio.Instruments.Properties
{
	/// <summary>
	/// The 3D scene's size page: the same width, height, scale, aspect and align attributes of the
	/// scene's root as the 2D page edits.
	/// </summary>
	public class PropertiesScene3DSize : PropertiesScene2DSize
	{
	}
}
