/*
 * Holds a display action with its title and shortcut strings, plus two flags that the constructor
 * always starts as false.
 */
namespace DXStudio
{
	public class DisplayActionShortcut
	{
		public DisplayAction action;
		public string title;
		public string shortcut;
		public bool activated;
		public bool notified;
		
		public DisplayActionShortcut( DisplayAction action, string title, string shortcut)
		{
			this.action = action;
			this.title = title;
			this.shortcut = shortcut;
			this.activated = false;
			this.notified = false;
		}
	}
}
