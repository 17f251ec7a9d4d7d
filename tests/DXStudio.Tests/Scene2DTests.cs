/*
 * Each test opens its own temporary copy of the installed welcome document, opens its 2D scene's
 * editor, and gives commands through the menu or a property panel. It then reads the scene pack's
 * XML and the editor's world to see the result. Edits made through panels reach the XML only after
 * messages are processed, so those tests pump and poll until the expected value appears or the
 * retries run out.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using DXStudio.Instruments;
using DXStudio.Instruments.Properties;
using Xunit;

namespace DXStudio.Tests
{
    // The 2D scene editor as the program opens it: a document with one 2D scene, opened from the
    // Director's scene list (ResourceEditBegin), its commands given through the main window's menu.
    public class Scene2DTests
    {
        static SceneEdit2DForm OpenScene()
        {
            DXStudioRootForm root = TestApp.ShowMainWindow();

            // the welcome document: one empty 2D scene, scene_1
            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".dxstudio");
            // A copy is opened so the installed welcome file is never changed.
            File.Copy(Path.Combine(root.installpath, "res", "welcome.dxstudio"), path);

            // The main window is shared between tests, so its changed state is reset before
            // another document is opened.
            root.SetNothingChanged();
            Assert.True(root.OpenFile(path));
            // The temporary file can go once OpenFile has succeeded, since the tests work only
            // through the loaded pack.
            File.Delete(path);
            root.ResourceEditBegin("#scene_1.dxscene");
            EditorInfo ei = root.FindEditor(root.FindMemoryPack("#scene_1.dxscene"));
            // The pause lets the new editor window finish creating its controls before the tests
            // look for them.
            Pump(100);
            return (SceneEdit2DForm)ei.control;
        }

        /// <summary>
        /// Processes messages in rounds with 10 ms sleeps until the time is up; Pump(50) runs about
        /// five rounds.
        /// </summary>
        static void Pump(int ms)
        {
            DateTime end = DateTime.Now.AddMilliseconds(ms);
            while (DateTime.Now < end)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        /// <summary>
        /// Searches depth first in Controls order and returns the first control of type T; a null
        /// name matches any control of that type.
        /// </summary>
        static T Find<T>(Control parent, string name) where T : Control
        {
            foreach (Control c in parent.Controls)
            {
                if (c is T && (name == null || c.Name == name))
                    return (T)c;
                T found = Find<T>(c, name);
                if (found != null)
                    return found;
            }
            return null;
        }

        static XmlNodeList Objects(SceneEditBaseForm se, string type)
        {
            // For example, "label" gives descendant::object[@type='label'], and null selects every
            // object at any depth.
            return se.MemPack.Root.SelectNodes("descendant::object" + (type == null ? "" : "[@type='" + type + "']"));
        }

        [Fact]
        public void InsertedTextAndImageAreObjectsOfTheScene()
        {
            SceneEdit2DForm se = OpenScene();
            DXStudioRootForm.Instance.MenuClick("Text");
            Assert.Equal(1, Objects(se, "text").Count);

            string file = Path.Combine(Path.GetTempPath(), "pic" + Guid.NewGuid().ToString("N") + ".png");
            using (Bitmap b = new Bitmap(4, 4))
                b.Save(file, ImageFormat.Png);
            // what a file dropped on the scene does
            se.sceneBitmaps1.BitmapAdd(true, file);
            File.Delete(file);
            XmlNode def = se.MemPack.Root.SelectSingleNode("child::objectdef[@src='" + Path.GetFileName(file) + "']");
            Assert.NotNull(def);
            // An inserted image is an object whose type is the id of the objectdef that names the
            // file.
            Assert.Equal(1, Objects(se, XmlRW.GetAString(def, "id")).Count);
        }

        [Fact]
        public void FreewareRefusesANinthObject()
        {
            DXStudioRootForm.Instance.edition = Edition.Freeware;
            SceneEdit2DForm se = OpenScene();
            for (int i = 0; i < 9; i++)
                DXStudioRootForm.Instance.MenuClick("Label");
            // Nine inserts leave eight objects in the scene, so the Freeware edition refuses the
            // ninth.
            Assert.Equal(8, Objects(se, null).Count);
        }

        [Fact]
        public void LabelTextTypedInTheLabelPanelIsInItsInit()
        {
            SceneEdit2DForm se = OpenScene();
            DXStudioRootForm.Instance.MenuClick("Label");
            RichTextBox box = Find<RichTextBox>(Find<LabelControl>(se.op, null), null);
            box.Focus();
            box.Text = "one\ntwo";
            XmlNode init = Objects(se, "label")[0].SelectSingleNode("child::init");
            string text = string.Empty;
            // The loop polls for up to about five seconds, 100 rounds of 50 ms, because the panel
            // writes its text only later. The newline is expected to be stored as "<br>".
            for (int i = 0; i < 100 && text != "one<br>two"; i++)
            {
                Pump(50);
                init = Objects(se, "label")[0].SelectSingleNode("child::init");
                XmlRW.GetStringProperty(init, "text", ref text);
            }
            Assert.Equal("one<br>two", text);
        }

        [Fact]
        public void ListItemsTypedOnePerLineAreJoinedWithBreaks()
        {
            SceneEdit2DForm se = OpenScene();
            DXStudioRootForm.Instance.MenuClick("List");
            TextBox box = Find<TextBox>(Find<DXStudio.Instruments.ListControl>(se.op, null), "textBoxItems");
            box.Focus();
            // Enter in Mono's text box types a lone "\n"
            box.Text = "one\ntwo";
            string text = string.Empty;
            for (int i = 0; i < 100 && text != "one<br>two"; i++)
            {
                Pump(50);
                XmlRW.GetStringProperty(Objects(se, "list")[0].SelectSingleNode("child::init"), "text", ref text);
            }
            Assert.Equal("one<br>two", text);
        }

        [Fact]
        public void GridSettingsAreKeptWithTheSceneAndUndone()
        {
            SceneEdit2DForm se = OpenScene();
            PropertiesScene2DGrid page = new PropertiesScene2DGrid();
            page.LinkWorld(se.SceneWorld);
            page.RefreshData();
            // Checking the box alone writes a grid node with snapgrid into the scene and sets
            // SnapGrid on the editor's world.
            Find<CheckBox>(page, "checkBoxSnapGrid").Checked = true;

            Assert.True(XmlRW.GetABool(se.MemPack.Root.SelectSingleNode("child::grid"), "snapgrid"));
            Assert.True(se.sceneworld.gridconfig.SnapGrid);
            // (the page may record its commit more than once)
            while (se.MemPack.UndoAvailable)
                se.Undo();
            // After every undo step the grid node is gone and SnapGrid is false, so undo restores
            // both the XML and the world's setting.
            Assert.Null(se.MemPack.Root.SelectSingleNode("child::grid"));
            Assert.False(se.sceneworld.gridconfig.SnapGrid);
        }
    }
}
