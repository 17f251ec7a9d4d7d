/*
 * Plays a sound file by running DXStudioPlayer.exe with the file path as its quoted argument and
 * blocking until the player exits. It returns false only if starting or waiting throws.
 */
using System;
using System.IO;
using System.Diagnostics;
using System.Windows.Forms;

namespace DXStudio
{
	public class SoundUtils
	{
		public SoundUtils()
		{
		}

        public Boolean PlaySound(String filename)
        {
            String PlayerPath;

            // playerpath is joined by plain concatenation, so it must already end with a directory
            // separator.
            PlayerPath = DXStudioRootForm.Instance.playerpath+"DXStudioPlayer.exe";
            String playerargs = "\"" + filename + "\"";

            Process runplayer = new Process();
            runplayer.StartInfo.FileName = PlayerPath;
            runplayer.StartInfo.WorkingDirectory = Path.GetDirectoryName(PlayerPath);
            runplayer.StartInfo.Arguments = playerargs;
            runplayer.StartInfo.UseShellExecute = false;
            runplayer.StartInfo.CreateNoWindow = false;

            // Show 'waiting' cursor
            Cursor.Current = Cursors.WaitCursor;

            try
            {
                runplayer.Start();
                runplayer.WaitForExit();
            }
            catch
            {
                // Restore normal cursor
                Cursor.Current = Cursors.Default;
                Utils.ShowMessageBox("Could not load '" + PlayerPath + "'",
                        "System File Not Found", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            finally
            {
                runplayer.Dispose();
            }

            // The player's exit code is not read, so any run that starts and exits returns true.
            return true;

        }
	}
}
