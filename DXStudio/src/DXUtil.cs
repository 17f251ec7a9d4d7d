using System.Diagnostics;

namespace DXStudio
{
	public enum DirectXTimer
	{
		GetApplicationTime
	}

	/// <summary>
	/// Application clock in seconds.
	/// </summary>
	public static class DXUtil
	{
		private static readonly Stopwatch clock = Stopwatch.StartNew();

		/// <summary>
		/// GetApplicationTime gives the seconds since the clock was first used.
		/// </summary>
		public static float Timer(DirectXTimer command)
		{
			return (float)clock.Elapsed.TotalSeconds;
		}
	}
}
