/*
 * Holds one effect profile: its id, source, description, image, categories, config dialog and
 * parameter help strings. RefreshHelpStrings only does work when an attached plugin is flagged as
 * an effect. It unpacks the plugin file into a cache folder and runs the player executable on the
 * unpacked source with an /EffectInfo argument, waiting for it to exit. It then reads the
 * .dxeffectinfo XML written beside that source and turns each param child into one help entry.
 */
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Xml;
using System.IO;
using System.Xml.XPath;
using System.Diagnostics;
using System.Windows.Forms;

namespace DXStudio
{
    /// <summary>
    /// An EffectProfile instance represents the
    /// entry written in an EffectProfiles file,
    /// </summary>
    public class EffectProfile
    {
        public string id;
        public string src;
        public string desc;
        public Bitmap bmp;
        public ArrayList categories = new ArrayList();

        public EffectConfigDlg configdlg;

        public string[] helpstrings;

        /// <summary>
        /// This is used in the GUI when displaying effects in the TreeView
        /// </summary>
        public override string ToString()
        {
            return id;
        }

        public PlayerPlugin pp = null;

        public void RefreshHelpStrings()
        {
            // When pp is null or not flagged as an effect, helpstrings keeps its previous value.
            if (pp != null && pp.isfx)
            {
               
                // extract the plugin information file
                MemoryPack mp = new MemoryPack();
                mp.LoadFromFile(pp.filename);
                string tempfoldername = Path.Combine(DXStudioRootForm.Instance.cachepath, "~dxeffect");
                try
                {
                    // Clears the previous unpack; any failure, such as the folder not existing, is
                    // ignored so unpacking still proceeds.
                    Directory.Delete(tempfoldername, true);
                }
                catch
                {
                }
                mp.UnpackAll(tempfoldername);

                List<string> helplist = new List<string>();

                // use the dx player to load the effect/plugin library and produce a .nfo file
                Process process = new Process();


                string playerpath = Path.Combine(DXStudioRootForm.Instance.playerpath, "DXStudioPlayer.exe");
                string srcpath = Path.Combine(tempfoldername, pp.srcfx);

                process.StartInfo.FileName = playerpath;
                process.StartInfo.Arguments = "/EffectInfo:\"" + srcpath + "\"";
                
                process.StartInfo.UseShellExecute = false;

                try
                {
                    process.Start();
                    // Blocks until the player exits, so that the info file it writes exists before
                    // the check below.
                    process.WaitForExit();
                }
                catch
                {
                    // Execution continues after the message; if no info file is found, helpstrings
                    // ends up as an empty array.
                    Utils.ShowMessageBox("Could not load '" + playerpath + "'", "System File Not Found", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
                finally
                {
                    process.Dispose();
                }


                if (File.Exists(srcpath + ".dxeffectinfo"))
                {
                    // Read the nfo from the player output
                    XmlDocument dox = new XmlDocument();
                    dox.XmlResolver = null;
                    dox.Load(srcpath + ".dxeffectinfo");

                    // Takes the second top-level node as the effect element, skipping the first
                    // node, such as an XML declaration.
                    XmlNode effectnode = dox.FirstChild.NextSibling;
                    if (effectnode != null)
                    {
                        XPathNavigator navi = effectnode.CreateNavigator();
                        XPathNodeIterator paramiter = navi.Select("child::param");

                        while (paramiter.MoveNext())
                        {
                            XmlNode paramnode = ((IHasXmlNode)paramiter.Current).GetNode();

                            string id = XmlRW.GetAString(paramnode, "id");
                            string friendlyname = XmlRW.GetAString(paramnode, "friendlyname");

                            string paramstring = id;
                            if (friendlyname.Length > 0)
                            {
                                // For example, id "blur" with friendly name "Blur Amount" gives
                                // "blur//Blur Amount", while an empty friendly name leaves just
                                // "blur".
                                paramstring = paramstring + "//" + friendlyname;
                            }
                            helplist.Add(paramstring);
                        }
                        
                    }
                }
                // Overwrites helpstrings even when no params were read.
                helpstrings = helplist.ToArray();
            }
        }

    }
}
