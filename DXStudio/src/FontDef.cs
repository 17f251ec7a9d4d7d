namespace DXStudio
{
	/// <summary>
	/// A font definition of a scene (&lt;fontdef id family style resolution/&gt;).
	/// </summary>
	public class FontDef
	{
		public string id;
		public string family;
		public string stylestring;
		public float resolution;
		public SceneEditBaseForm se;
		public MemoryPack pck;

		public FontDef(SceneEditBaseForm se, MemoryPack pck, string id, string family, string stylestring, float resolution)
		{
			this.se = se;
			this.pck = pck;
			this.id = id;
			this.family = family;
			this.stylestring = stylestring;
			this.resolution = resolution;
		}
	}
}
