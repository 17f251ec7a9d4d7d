/*
 * Drives the program's entry point with a licence file and with an effect file, removes a licence
 * through the main window's command handler, and runs the wiki client against a local server. Each
 * file test builds a pack, saves it under a fresh temporary name and passes it to Program.Main.
 * Every modal window that opens is then inspected and answered, and the registry or the captured
 * plugin is checked afterwards. Registry scopes wrap each test that writes registry values, and
 * the server test stops its server and deletes its folder in a finally block whether or not the
 * asserts pass.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DXStudio.com.dxstudio.www.tools;
using Microsoft.Win32;
using Xunit;
using static DXStudio.Tests.TestApp;

// The tests share one main window (DXStudioRootForm.Instance), its registry keys and the Windows Forms thread state,
// so they run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace DXStudio.Tests
{
    // Command-line files (Program.Main), the licence's removal, and the wiki client against the web-server stand-in.
    public class OnlineTests
    {
        /// <summary>
        /// The wiki test stores a value here that maps a host name to the local server's address
        /// followed by that host name.
        /// </summary>
        const string ServersKey = EditorKey + @"Online\Servers";

        [Fact]
        public void LicenseFileArgumentShowsTheLicenseAndStoresItsValues()
        {
            MemoryPack pack = new MemoryPack();
            pack.showprogress = false;
            pack.Header = "<dxlicense><serial>abcde-fghij-klmno-pqrst-uvwxy</serial><name>Ann Example</name><company>Example Ltd</company></dxlicense>";
            pack.AddFile("license.jpg", Picture(120, 80, ImageFormat.Jpeg));
            // The extension is what differs from the effect test's file, and it decides how Main
            // treats the argument.
            string path = TempFile(".dxlicense");
            Assert.True(pack.SaveToFile(path));

            Size shown = Size.Empty;
            using (new RegistryValues(Registry.CurrentUser, ProductKey))
            using (new RegistryValues(Registry.LocalMachine, ProductKey))
            {
                // The picture window is not the modal form passed in, so every open form is
                // searched for one that has no border and holds a single PictureBox.
                RunProgram(path, delegate(Form f)
                {
                    // the licence picture is on screen while the message says it is installed
                    foreach (Form open in Application.OpenForms.Cast<Form>().ToList())
                    {
                        if (open.FormBorderStyle == FormBorderStyle.None && open.Controls.Count == 1 && open.Controls[0] is PictureBox)
                        {
                            shown = ((PictureBox)open.Controls[0]).Image.Size;
                            open.Close();
                        }
                    }
                });
                using (RegistryKey rk = Registry.CurrentUser.OpenSubKey(ProductKey))
                {
                    Assert.Equal("abcde-fghij-klmno-pqrst-uvwxy", rk.GetValue("LicenseSerial"));
                    Assert.Equal("Ann Example", rk.GetValue("Name"));
                    Assert.Equal("Example Ltd", rk.GetValue("Company"));
                }
            }
            File.Delete(path);
            // The size must be the 120 by 80 of the JPEG stored in the pack, so the window shows
            // the pack's own picture.
            Assert.Equal(new Size(120, 80), shown);
        }

        [Fact]
        public void EffectFileArgumentShowsThePluginFromItsDescription()
        {
            MemoryPack pack = new MemoryPack();
            pack.showprogress = false;
            pack.Header = "<dxeffect id=\"ripple\" desc=\"Ripples the scene.\" fx=\"ripple.fx\"><category type=\"object3d\"/><category type=\"Scene3D\"/>"
                + "<param id=\"speed\" friendlyname=\"Speed\"/><param id=\"size\"/><thumbnail src=\"thumb.png\"/></dxeffect>";
            pack.AddFile("ripple.fx", System.Text.Encoding.ASCII.GetBytes("float speed; float size;"));
            pack.AddFile("thumb.png", Picture(32, 24, ImageFormat.Png));
            string path = TempFile(".dxeffect");
            Assert.True(pack.SaveToFile(path));

            PlayerPlugin pp = null;
            RunProgram(path, delegate(Form f)
            {
                // The plugin is taken from the info form while it is open; afterwards only the
                // captured object is checked.
                if (f is PlayerPluginInfoForm)
                    pp = ((PlayerPluginInfoForm)f).pp;
            });
            File.Delete(path);

            Assert.NotNull(pp);
            Assert.Equal("ripple", pp.id);
            // The plugin keeps the path it was opened from.
            Assert.Equal(path, pp.filename);
            Assert.Equal("Ripples the scene.", pp.desc);
            Assert.True(pp.isfx);
            Assert.Equal("ripple.fx", pp.srcfx);
            // The lower-case "object3d" still maps to Object3D, alongside "Scene3D", in document
            // order.
            Assert.Equal(new object[] { EffectCategory.Object3D, EffectCategory.Scene3D }, pp.categories.Cast<object>().ToArray());
            // A parameter with a friendly name gives "id//name"; one without gives just its id.
            Assert.Equal(new string[] { "speed//Speed", "size" }, pp.helpstrings);
            Assert.Equal(new Size(32, 24), pp.thumbnail.Size);
        }

        [Fact]
        public void RemoveLicenseFallsBackToTheFreewareEdition()
        {
            DXStudioRootForm root = DXStudioRootForm.Instance;
            using (new RegistryValues(Registry.CurrentUser, ProductKey, "LicenseSerial", "abcde-fghij-klmno-pqrst-uvwxy"))
            using (new RegistryValues(Registry.LocalMachine, ProductKey))
            {
                // as a licensed editor stands after CheckSerial
                root.serial = "abcde-fghij-klmno-pqrst-uvwxy";
                root.edition = Edition.Pro;

                // The confirmation is answered Yes; without that, nothing would be removed.
                AnswerDialogs(delegate { root.dotNetBarManager1_ItemClick(new ButtonItem("RemoveLicense"), EventArgs.Empty); }, DialogResult.Yes, null);

                using (RegistryKey rk = Registry.CurrentUser.OpenSubKey(ProductKey))
                    Assert.Null(rk.GetValue("LicenseSerial"));
                Assert.Equal(Edition.Freeware, root.edition);
                Assert.Equal(string.Empty, root.serial);
                // Once the edition drops to Freeware, a feature that needs Standard is no longer
                // available.
                Assert.False(root.FeatureAvailable("export resources", Edition.Standard));
            }
        }

        [Fact]
        public void WikiClientSavesAnArticleAndReadsItBack()
        {
            string folder = Path.Combine(Path.GetTempPath(), "vendor" + Guid.NewGuid().ToString("N"));
            // The server gets a port that was just free and a folder of its own, so runs do not
            // collide.
            VendorServer.Server server = new VendorServer.Server(FreePort(), folder);
            server.Start();
            try
            {
                // The mapping sends the client's requests for that host to the local server.
                using (new RegistryValues(Registry.CurrentUser, ServersKey, "www.wiki-site.example", server.Address + "www.wiki-site.example"))
                {
                    Tools tools = new Tools();
                    Guid token = tools.Login("ann@example.org", "secret");
                    Assert.NotEqual(Guid.Empty, token);

                    Guid parent = Guid.NewGuid();
                    Guid saveid;
                    // With Guid.Empty in the id position the call still returns a non-empty
                    // saveid, which the lookups below use. The body holds a newline and "&" to
                    // check that both survive the trip unchanged.
                    Assert.True(tools.WikiSetArticle3(token, Guid.Empty, parent, "Getting Started", "== First ==\n*point & more", "new", true, false, out saveid));
                    Assert.NotEqual(Guid.Empty, saveid);

                    Guid[] ids = tools.WikiGetArticles();
                    string[] titles = tools.WikiGetArticleTitles();
                    // The ids and titles come back as parallel arrays, so the title is found at
                    // the id's index.
                    Assert.Equal("Getting Started", titles[Array.IndexOf(ids, saveid)]);

                    Guid readparent;
                    string title, lastedited, body;
                    bool live, protect;
                    tools.WikiGetArticleInfo3(saveid, out readparent, out title, out lastedited, out live, out protect);
                    tools.WikiGetArticleText(saveid, out body);
                    Assert.Equal(parent, readparent);
                    Assert.Equal("Getting Started", title);
                    Assert.True(live);
                    Assert.False(protect);
                    Assert.Equal("== First ==\n*point & more", body);
                }
            }
            finally
            {
                server.Stop();
                Directory.Delete(folder, true);
            }
        }

        // Runs Program.Main with one file argument; each modal window that opens is passed to seen, then answered OK.
        static void RunProgram(string file, Action<Form> seen)
        {
            // Program and its Main are not public, so they are reached by name through reflection.
            Type program = typeof(DXStudioRootForm).Assembly.GetType("DXStudio.Program");
            try
            {
                AnswerDialogs(delegate { program.GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, new object[] { new string[] { file } }); }, DialogResult.OK, seen);
            }
            finally
            {
                // Main hooks the crash report to the whole process; the tests' process keeps its own handling
                AppDomain.CurrentDomain.UnhandledException -= (UnhandledExceptionEventHandler)Delegate.CreateDelegate(typeof(UnhandledExceptionEventHandler), program.GetMethod("MyHandler"));
                Application.ThreadException -= (ThreadExceptionEventHandler)Delegate.CreateDelegate(typeof(ThreadExceptionEventHandler), program.GetMethod("Application_ThreadException"));
            }
        }

        /// <summary>
        /// Encodes a blank bitmap of the given size in the given format and returns the file bytes.
        /// </summary>
        static byte[] Picture(int width, int height, ImageFormat format)
        {
            using (Bitmap bmp = new Bitmap(width, height))
            using (MemoryStream ms = new MemoryStream())
            {
                bmp.Save(ms, format);
                return ms.ToArray();
            }
        }

        static string TempFile(string extension)
        {
            return Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + extension);
        }

        static int FreePort()
        {
            // Binding to port 0 lets the system choose a free port; the listener is stopped at
            // once so the server can bind that port.
            TcpListener l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            int port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            return port;
        }
    }
}
