//

namespace DXStudio
{
	/// <summary>
	/// Adds a positioned flag to the inherited id and source; ToString returns the id.
	/// </summary>
	public class SoundInfo : GeneralInfo
	{
		public bool positioned;
        public SoundInfo(string thisid, string thissrc)
		{
			id = thisid;
			src = thissrc;
		}
		public override string ToString()
		{
			return id;
		}
	}
}
