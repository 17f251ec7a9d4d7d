using System.Collections.Generic;
using System.Drawing;

namespace DXStudio
{
	/// <summary>
	/// What a scene editor last handed to its viewport player: each resource's length and CRC by
	/// source, the workspace colours and the player's selection, so unchanged data is not sent again.
	/// </summary>
	public class PlayerStatus
	{
		public Color workspacecol;
		public Color workspacecoloutside;
		public string playersel = string.Empty;

		private Dictionary<string, KeyValuePair<int, long>> sent = new Dictionary<string, KeyValuePair<int, long>>();

		/// <summary>
		/// True when the resource is new to the player or its length or CRC changed; it is then
		/// remembered as sent.
		/// </summary>
		public bool ShouldUpdate(string src, int length, long crc)
		{
			KeyValuePair<int, long> last;
			if (sent.TryGetValue(src, out last) && last.Key == length && last.Value == crc)
				return false;
			sent[src] = new KeyValuePair<int, long>(length, crc);
			return true;
		}
	}
}
