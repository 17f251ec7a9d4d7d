// Stand-in for the player program (DXStudioPlayer.exe), the renderer that runs a document; there
// is no renderer here. Written from the editor's calls only. It takes the command line the editor
// gives ("document or config file" [/debug], or /EffectInfo:"file"), opens the document pack it
// names and shows its title, scenes and layers in a window until that is closed. No script runs.
// With /debug it takes the debugger's calls as lines on its standard input (BreakpointAdd,
// BreakpointRemove, BreakpointTemp with a location; DebugContinue) and shows the breakpoints it
// holds: those of the document's <debug> element and those added since. Running no script, it
// never stops at one, so it never writes "DebugBreakpointHit location". /EffectInfo asks for an
// effect's parameter list; with no effect compiler here it answers only from the effect pack's own
// header (header.xml beside the unpacked effect file): its <param> elements go into
// "<effect file>.dxeffectinfo".
// Builds: with no renderer it makes no EXE, frames or movie. "document" /BuildEXE [/IncludePlayerSetup:"setup"]
// [/Splash:"bitmap"] writes on standard error what it was asked and exits with 1, writing no EXE. A
// config holding <buildsequence> or <buildmovie> opens like a preview; the window lists what was asked
// and that nothing was written, and the program then exits with 1.

namespace DXStudioPlayer
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Threading;
    using System.Windows.Forms;
    using System.Xml;
    using ICSharpCode.SharpZipLib.Zip;

    public static class Program
    {
        [STAThread]
        public static int Main(string[] args)
        {
            string file = null;
            bool debug = false;
            bool buildexe = false;
            string setup = null;
            string splash = null;
            foreach (string arg in args)
            {
                if (arg.StartsWith("/EffectInfo:", StringComparison.OrdinalIgnoreCase))
                    return WriteEffectInfo(arg.Substring("/EffectInfo:".Length).Trim('"'));
                if (string.Equals(arg, "/debug", StringComparison.OrdinalIgnoreCase))
                    debug = true;
                else if (string.Equals(arg, "/BuildEXE", StringComparison.OrdinalIgnoreCase))
                    buildexe = true;
                else if (arg.StartsWith("/IncludePlayerSetup:", StringComparison.OrdinalIgnoreCase))
                    setup = arg.Substring("/IncludePlayerSetup:".Length).Trim('"');
                else if (arg.StartsWith("/Splash:", StringComparison.OrdinalIgnoreCase))
                    splash = arg.Substring("/Splash:".Length).Trim('"');
                else if (file == null)
                    file = arg;
            }

            if (buildexe)
            {
                Console.Error.WriteLine("Player: asked to build an EXE from '" + file + "'"
                    + (setup != null ? ", bundling the player setup '" + setup + "'" : string.Empty)
                    + (splash != null ? ", with the splash bitmap '" + splash + "'" : string.Empty)
                    + ". No EXE was made: this stand-in has no renderer to pack.");
                return 1;
            }

            Application.EnableVisualStyles();
            PlayerForm form = new PlayerForm();
            form.Open(file);
            if (debug)
                form.ListenForDebugger();
            Application.Run(form);
            return form.ExitCode;
        }

        /// <summary>
        /// Writes the parameters the effect pack declares as the effect's info: an XML
        /// declaration, then &lt;effect&gt; holding a copy of each &lt;param&gt; of the pack header.
        /// </summary>
        private static int WriteEffectInfo(string fxfile)
        {
            string header = Path.Combine(Path.GetDirectoryName(fxfile), "header.xml");
            if (!File.Exists(header))
                return 1;
            XmlDocument pack = new XmlDocument();
            pack.XmlResolver = null;
            pack.Load(header);
            XmlDocument info = new XmlDocument();
            info.AppendChild(info.CreateXmlDeclaration("1.0", "utf-8", null));
            XmlElement effect = info.CreateElement("effect");
            effect.SetAttribute("src", Path.GetFileName(fxfile));
            info.AppendChild(effect);
            foreach (XmlNode param in pack.DocumentElement.SelectNodes("child::param"))
                effect.AppendChild(info.ImportNode(param, true));
            info.Save(fxfile + ".dxeffectinfo");
            return 0;
        }
    }

    public class PlayerForm : Form
    {
        private readonly ListBox listBoxDocument = new ListBox();
        private readonly ListBox listBoxBreakpoints = new ListBox();
        private readonly List<string> breakpoints = new List<string>();

        /// <summary>
        /// 1 once a build was asked for, as no output is made; otherwise 0.
        /// </summary>
        public int ExitCode;

        public PlayerForm()
        {
            Text = "Player";
            ClientSize = new System.Drawing.Size(480, 320);
            listBoxDocument.Dock = DockStyle.Fill;
            listBoxBreakpoints.Dock = DockStyle.Bottom;
            listBoxBreakpoints.Height = 100;
            listBoxBreakpoints.Visible = false;
            Controls.Add(listBoxDocument);
            Controls.Add(listBoxBreakpoints);
        }

        /// <summary>
        /// Shows what the document names: a player configuration file names its document in
        /// &lt;document value&gt;.
        /// </summary>
        public void Open(string file)
        {
            if (file == null)
            {
                listBoxDocument.Items.Add("No document given.");
                return;
            }
            try
            {
                if (file.EndsWith(".dxstudioconfig", StringComparison.OrdinalIgnoreCase))
                {
                    XmlDocument config = new XmlDocument();
                    config.Load(file);
                    XmlElement document = config.DocumentElement["document"];
                    if (document != null)
                        file = document.GetAttribute("value");
                    AskedToBuild(config.DocumentElement["buildsequence"], "an image sequence");
                    AskedToBuild(config.DocumentElement["buildmovie"], "a movie");
                }
                ShowDocument(file);
            }
            catch (Exception e)
            {
                listBoxDocument.Items.Add("Cannot open '" + file + "': " + e.Message);
            }
        }

        /// <summary>
        /// Lists the settings of a build element of the config (each child's value or state) and
        /// says that nothing was written.
        /// </summary>
        private void AskedToBuild(XmlElement build, string what)
        {
            if (build == null)
                return;
            listBoxDocument.Items.Add("Asked to build " + what + ":");
            foreach (XmlNode n in build.ChildNodes)
            {
                XmlElement e = n as XmlElement;
                if (e != null)
                    listBoxDocument.Items.Add("    " + e.Name + ": " + (e.HasAttribute("value") ? e.GetAttribute("value") : e.GetAttribute("state")));
            }
            listBoxDocument.Items.Add("Nothing was written: this stand-in has no renderer.");
            ExitCode = 1;
        }

        private void ShowDocument(string file)
        {
            XmlDocument header = new XmlDocument();
            using (ZipFile zf = new ZipFile(file))
            {
                ZipEntry ze = zf.GetEntry("header.xml");
                if (ze == null)
                    throw new InvalidDataException("the pack has no header.xml");
                using (Stream s = zf.GetInputStream(ze))
                    header.Load(s);
            }

            XmlElement root = header.DocumentElement;
            XmlElement display = root["display"];
            string title = display != null ? display.GetAttribute("title") : string.Empty;
            Text = title.Length > 0 ? title : Path.GetFileNameWithoutExtension(file);
            listBoxDocument.Items.Add("Document: " + file);
            listBoxDocument.Items.Add("Size: " + root.GetAttribute("width") + " x " + root.GetAttribute("height"));
            foreach (XmlNode n in root.SelectNodes("child::scene"))
                listBoxDocument.Items.Add("Scene '" + ((XmlElement)n).GetAttribute("id") + "' (" + ((XmlElement)n).GetAttribute("src") + ")");
            foreach (XmlNode n in root.SelectNodes("child::layer"))
                listBoxDocument.Items.Add("Layer '" + ((XmlElement)n).GetAttribute("id") + "' showing scene '" + ((XmlElement)n).GetAttribute("sceneid") + "'");
            foreach (XmlNode n in root.SelectNodes("child::debug/child::breakpoint"))
                breakpoints.Add(((XmlElement)n).GetAttribute("location"));
        }

        /// <summary>
        /// Reads the debugger's calls from standard input until it is closed.
        /// </summary>
        public void ListenForDebugger()
        {
            listBoxBreakpoints.Visible = true;
            ShowBreakpoints();
            Thread t = new Thread(delegate()
            {
                string line;
                while ((line = Console.In.ReadLine()) != null)
                {
                    string call = line;
                    BeginInvoke((MethodInvoker)delegate { DebugCall(call); });
                }
            });
            t.IsBackground = true;
            HandleCreated += delegate { t.Start(); };
        }

        private void DebugCall(string line)
        {
            int space = line.IndexOf(' ');
            string call = space >= 0 ? line.Substring(0, space) : line;
            string location = space >= 0 ? line.Substring(space + 1) : string.Empty;
            if (call == "BreakpointAdd" && !breakpoints.Contains(location))
                breakpoints.Add(location);
            else if (call == "BreakpointRemove")
                breakpoints.Remove(location);
            ShowBreakpoints();
        }

        private void ShowBreakpoints()
        {
            listBoxBreakpoints.Items.Clear();
            foreach (string bp in breakpoints)
                listBoxBreakpoints.Items.Add("Breakpoint " + bp);
        }
    }
}
