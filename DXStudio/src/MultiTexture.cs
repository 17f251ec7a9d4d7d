/*
 * Serializable settings for one texture layer: its source, opacity, channels and how it combines
 * with the layers beneath. The combine mode converts to and from lowercase property strings.
 */
namespace DXStudio
{
	[System.Serializable()]
	public class MultiTexture
	{
		public MultiTextureCombine combine = MultiTextureCombine.Normal;
		public string src = string.Empty;
		public float opacity = 1;
		public int channel = 0;
		public int channelalpha = 0;

		public void SetCombineByPropertyString(string s)
		{
			// Resets to Normal first, so null or any unmatched string leaves Normal. Matching
			// ignores case.
			combine = MultiTextureCombine.Normal;
			if (string.Equals(s, "none", System.StringComparison.InvariantCultureIgnoreCase))
			{
				combine = MultiTextureCombine.None;
				return;
			}
			if (string.Equals(s, "normal", System.StringComparison.InvariantCultureIgnoreCase))
			{
				combine = MultiTextureCombine.Normal;
				return;
			}
			if (string.Equals(s, "multiply", System.StringComparison.InvariantCultureIgnoreCase))
			{
				combine = MultiTextureCombine.Multiply;
				return;
			}
			if (string.Equals(s, "lighten", System.StringComparison.InvariantCultureIgnoreCase))
			{
				combine = MultiTextureCombine.Lighten;
				return;
			}
			if (string.Equals(s, "darken", System.StringComparison.InvariantCultureIgnoreCase))
			{
				combine = MultiTextureCombine.Darken;
				return;
			}
		}

		public string GetCombineAsPropertyString()
		{
			switch (combine)
			{
				case MultiTextureCombine.None:		return "none";
				case MultiTextureCombine.Normal:	return "normal";
				case MultiTextureCombine.Multiply:	return "multiply";
				case MultiTextureCombine.Lighten:	return "lighten";
				case MultiTextureCombine.Darken:	return "darken";
				// Values outside the five named modes give "none". An unknown string read by
				// SetCombineByPropertyString comes back as "normal".
				default:							return "none";
			}
		}
	}
}
