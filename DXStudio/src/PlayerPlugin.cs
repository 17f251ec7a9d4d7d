using System.Collections;
using System.Drawing;

namespace DXStudio
{
	/// <summary>
	/// An installed player plug-in (.dxeffect) as read from its pack.
	/// </summary>
	public class PlayerPlugin
	{
		public string id = string.Empty;
		public string filename = string.Empty;
		public string desc = string.Empty;
		public Bitmap thumbnail;
		public string[] helpstrings;
		/// <summary>
		/// EffectCategory values.
		/// </summary>
		public ArrayList categories = new ArrayList();
		/// <summary>
		/// True when the plug-in is an effect shader; srcfx is then its .fx file inside the pack.
		/// </summary>
		public bool isfx;
		public string srcfx = string.Empty;
	}
}
