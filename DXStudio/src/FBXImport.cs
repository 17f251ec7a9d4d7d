using System;
using System.IO;
using System.Web;
using System.Diagnostics;

namespace DXStudio
{
    /// <summary>
    /// This class provides the interface for importing FBX meshes
    /// used by the DX Content Studio.
    /// </summary>
    public class FBXImport
	{
        /// <summary>
        /// Create an instance.
        /// </summary>
        public FBXImport()
		{
		}

        /// <summary>
        /// Imports the specified .fbx mesh file into a .dxmesh mesh file.
        /// </summary>
        /// <param name="source">The full path to an existing .fbx mesh file.</param>
        /// <param name="dest">The full path to a .dxmesh mesh file to be written.</param>
        /// <returns>True if successful.</returns>
        public Boolean ImportFBX(String source, String dest)
        {
            // The converter is looked for in the bin folder under the install path.
            String fbxpath = Path.Combine(DXStudioRootForm.Instance.installpath, "bin\\fbx2dxmesh.exe");
            Boolean success = false; // Assume failure

            Process runfbx = new Process();
            runfbx.StartInfo.FileName = fbxpath;
            // Both paths are quoted so that paths with spaces reach the converter as two
            // arguments.
            runfbx.StartInfo.Arguments = "\"" + source + "\" \"" + dest + "\"";
            runfbx.StartInfo.UseShellExecute = false;
            runfbx.StartInfo.CreateNoWindow = true;

            try
            {
                runfbx.Start();
                // Wait until the conversion is complete
                runfbx.WaitForExit();
                // Only exit code 0 counts as success. A start failure throws and also leaves
                // success false.
                if (runfbx.ExitCode == 0)
                    success = true;
            }
            catch
            {
            }
            finally
            {
                runfbx.Dispose();
            }

            if (!success)
            {
                // Start failures and nonzero exit codes both lead to this same message.
                Utils.ShowMessageBox("The importer failed to load '" + source + "'.");
            }
            return success;
        }
    }
}
