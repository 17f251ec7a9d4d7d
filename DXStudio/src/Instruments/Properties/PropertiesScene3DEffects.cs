namespace DXStudio.Instruments.Properties
{
	/// <summary>
	/// The 3D scene's effects page: the scene's effect list (3D scene effects) and the effect files
	/// it embeds, as on the 2D page.
	/// </summary>
	public class PropertiesScene3DEffects : PropertiesScene2DEffects
	{
	}
}
