namespace DXStudio
{
	/// <summary>
	/// The background of a 2D scene, held by World2D.background; nothing reads it yet.
	/// </summary>
	public class Background
	{
	}
}
