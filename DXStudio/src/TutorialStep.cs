/*
 * Holds two strings, helpfile and datafile, each starting out empty.
 */
namespace DXStudio
{
	public class TutorialStep
	{
		public string helpfile = string.Empty;
		public string datafile = string.Empty;

		public TutorialStep()
		{
		}
	}
}
