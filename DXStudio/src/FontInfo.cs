/*
 * Describes one font definition in the scene by its id, family, style, resolution and flags. The
 * constructor sets only some fields. Lists show the object by its id, and drag and drop carries it
 * under a "fontdef:" prefix.
 */
namespace DXStudio
{
	public class FontInfo : GeneralInfo
	{
		public FontType type;
		public string family = string.Empty;
		public float resolution = 32f;		
		public float width = 12;
		public float height = 12;
		public bool italic = false;
		public float weight = 500; //  Medium
		public string style = "regular";
        private bool legacy = false;
		private bool embedded = false;
		public bool underline = false;
		public bool over = false;

		/// <summary>
		/// Prefixes the inherited id, e.g. id "Title" gives "fontdef:Title".
		/// </summary>
		public string DragDropString
		{
			get { return "fontdef:" + id; }
		}

		public bool Embedded
		{
			get { return embedded; }
			set { embedded = value; }
		}
		
        public bool Legacy
        {
		    get { return legacy; }
		    set { legacy = value; }
        }

		
        public FontInfo(SceneEditBaseForm se, string id, string family, string style, bool underline, float resolution, bool legacy, bool embedded)
        {
            this.se = se;
            // The type is FontLegacy whatever the legacy argument is. The width, height, italic,
            // weight and over fields keep their field defaults.
            this.type = FontType.FontLegacy;
            this.id = id;
            this.family = family;
            this.style = style;
            this.resolution = resolution;
            this.legacy = legacy;
			this.embedded = embedded;
            this.underline = underline;
        }



		/// <summary>
		/// Lists and combo boxes holding a FontInfo show its id.
		/// </summary>
		public override string ToString()
		{
			return this.id;
		}
	}
}
