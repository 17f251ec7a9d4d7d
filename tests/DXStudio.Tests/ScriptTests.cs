/*
 * Tests the script editor (SourceEditForm) on the shared main window. It links windows to scene
 * objects, animation keyframes and include files, edits their text, commits it and checks the
 * document. It also covers syntax validation, member completion, and find and replace. Other tests
 * cover the reference guide's HTML builder, called by reflection, and debug runs of the player
 * started from the main window. Each editor test builds its form through NewCodePad and removes
 * its windows and disposes the form at the end.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using Xunit;
using static DXStudio.Tests.TestApp;

namespace DXStudio.Tests
{
    // The script editor (CodePad): validating, committing a window into the document, find and replace.
    public class ScriptTests
    {
        /// <summary>
        /// The scene path NewScene creates, and the prefix expected in the fullsrc of object
        /// windows.
        /// </summary>
        const string SceneSrc = "#/scripttest.dxscene";

        static SourceEditForm NewCodePad()
        {
            // Configures the main window with no arguments before the form is made.
            DXStudioRootForm.Instance.Configure(new string[0]);
            return new SourceEditForm();
        }

        // A scene pack of the open document holding one object, as the scene editors see it.
        static WorldBase NewScene()
        {
            MemoryPack scene = DXStudioRootForm.Instance.CreatePack(SceneSrc);
            scene.showprogress = false;
            // button_10 begins with button_1, which the rename check in the commit test relies on.
            scene.Header = "<dxscene version=\"3.0\" type=\"2d\" width=\"640\" height=\"480\"><object id=\"button_1\" type=\"text\"/><object id=\"button_10\" type=\"text\"/></dxscene>";
            return scene.World;
        }

        [Fact]
        public void ValidateGivesTheLineAndPositionOfASyntaxError()
        {
            SourceEditForm sedit = NewCodePad();
            SourceEditWindowForm sew = new SourceEditWindowForm();
            sew.Link(sedit, "#");

            Script script = new Script(sew, "var a = 1;\nfunction f() {\n  return a +;\n}\n");
            string coloured;
            Assert.False(script.Validate(out coloured));
            Assert.Single(script.scripterrors);
            Assert.EndsWith(" at line 3, position 13", script.scripterrors[0].Description);

            // The same window accepts a script without errors.
            Assert.True(new Script(sew, "var a = 1;\nfunction f() { return a; }\n").Validate(out coloured));
            sedit.Dispose();
        }

        [Fact]
        public void CommittingAnObjectScriptWindowWritesTheObjectsScript()
        {
            SourceEditForm sedit = NewCodePad();
            WorldBase world = NewScene();
            sedit.LinkObject(world, "button_1");
            SourceEditWindowForm sew = sedit.ActiveSEW;
            // An object window's fullsrc is the scene path plus ?object= and the object id.
            Assert.Equal(SceneSrc + "?object=button_1", sew.fullsrc);

            sew.TextSource.Text = "function onClick()\n{\n\tscene.play();\n}\n";
            // Setting the text marks the window changed, and Commit clears that mark after writing
            // the script.
            Assert.True(sew.Changed);
            sew.Commit();

            string script = string.Empty;
            XmlRW.LoadScript(world.FindObjectNode("button_1"), ref script);
            // The stored script may come back with CRLF line ends, so these are turned into LF
            // before comparing.
            Assert.Equal("function onClick()\n{\n\tscene.play();\n}\n", script.Replace("\r\n", "\n"));
            Assert.False(sew.Changed);

            // a rename moves the window of that object and not one whose name it begins
            sedit.LinkObject(world, "button_10");
            // Only the exact source button_1 is renamed. The button_10 window, whose name begins
            // with it, keeps its source.
            sedit.NotifyRename(SceneSrc + "?object=button_1", SceneSrc + "?object=start");
            Assert.Equal(SceneSrc + "?object=start", sew.fullsrc);
            Assert.Equal(SceneSrc + "?object=button_10", sedit.ActiveSEW.fullsrc);

            // Commit with every window closed does nothing
            sedit.RemoveAllWindows();
            // The commit handler is called with no windows open and must not throw.
            Call(sedit, "buttonItemCommit_Click");
            sedit.Dispose();
        }

        [Fact]
        public void AnAnimationKeyframeScriptCommittedIsInTheSavedMesh()
        {
            SourceEditForm sedit = NewCodePad();
            DXStudioRootForm root = DXStudioRootForm.Instance;
            // A scene that defines box from box.dxmesh, packed together with a mesh holding one
            // 2-second animation.
            byte[] scenedata = PackData("<dxscene version=\"3.0\" type=\"3d\" width=\"640\" height=\"480\"><objectdef id=\"box\" src=\"box.dxmesh\"/></dxscene>",
                "box.dxmesh", PackData("<dxmesh version=\"3.0\"><animation id=\"anim_1\" duration=\"2\"/></dxmesh>"));
            MemoryPack doc = OpenDocument("<dxstudio version=\"3.0\"><scene id=\"anims\" src=\"anims.dxscene\"/></dxstudio>", "anims.dxscene", scenedata);

            // Opens a script window for the keyframe at time 0.5 of anim_1 on box.
            sedit.LinkAnimKeyframe(root.FindMemoryPack("#anims.dxscene").World, "box", "anim_1", 0.5f);
            sedit.ActiveSEW.TextSource.Text = "var k = 1;";
            sedit.ActiveSEW.Commit();
            sedit.RemoveAllWindows();
            sedit.Dispose();

            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".dxstudio");
            Assert.True(doc.SaveToFile(path));
            // Reloads the saved file into a fresh "#" pack, so the check below reads what was
            // saved, not the editor's copy.
            Assert.True(root.CreatePack("#").LoadFromFile(path));
            File.Delete(path);
            string script = string.Empty;
            XmlRW.LoadScript(root.FindMemoryPack("#anims.dxscene\\box.dxmesh").Root.SelectSingleNode("child::animation/child::keyframe[attribute::time=\"0.5\"]"), ref script);
            Assert.Equal("var k = 1;", script);
        }

        [Fact]
        public void ANewIncludeFileOpensEmpty()
        {
            SourceEditForm sedit = NewCodePad();
            // the script browser's Add Include File > New... starts the file as one zero byte
            OpenDocument("<dxstudio version=\"3.0\"/>", "new.js", new byte[] { 0 });
            sedit.LinkJS("#new.js");
            // The single zero byte must open as empty text.
            Assert.Equal(string.Empty, sedit.ActiveSEW.TextSource.Text);
            sedit.RemoveAllWindows();
            sedit.Dispose();
        }

        [Fact]
        public void MembersAfterADotComeFromTheReferenceDatabase()
        {
            SourceEditForm sedit = NewCodePad();
            WorldBase world = NewScene();
            sedit.LinkObject(world, "button_1");

            // a variable set from scene is taken as a scene
            string script = "var s = scene;\ns.";
            string partial;
            // The caret is at the end, right after s., so members of the type inferred for s are
            // listed.
            string[] items = sedit.GetValidItems(script, script.Length, false, out partial);
            // Entries hold a member name or signature, then // and further text.
            Assert.Contains(items, i => i.StartsWith("objects//"));
            Assert.Contains(items, i => i.StartsWith("renderToResource(resourceName, width, height)//"));
            // With no dot there are no members, but the word being typed, s, is returned as the
            // partial.
            Assert.Empty(sedit.GetValidItems("var s", 5, false, out partial));
            Assert.Equal("s", partial);
            sedit.RemoveAllWindows();
            sedit.Dispose();
        }

        [Fact]
        public void ReferencePageLinksWithCaptionsOfSeveralWords()
        {
            // BuildHTML is a static method found by name on ReferenceGuide and invoked with no
            // target. Its arguments are the wiki text and the page name.
            string html = (string)typeof(DXStudioRootForm).Assembly.GetType("DXStudio.Classes.ReferenceGuide").GetMethod("BuildHTML")
                .Invoke(null, new object[] { "See [[media:intro.ogv|Watch the intro]] or [[docs/start.html|Getting started]].", "reference.aspx" });

            // A media link becomes a showvideo span, and the text after the bar becomes the
            // caption of either link.
            Assert.Contains("showvideo('intro.ogv')\">Watch the intro</span>", html);
            Assert.Contains(">Getting started</a>", html);
        }

        [Fact]
        public void ReplaceAllChangesEveryWholeWordMatchInTheWindow()
        {
            SourceEditForm sedit = NewCodePad();
            WorldBase world = NewScene();
            sedit.LinkObject(world, "button_1");
            SourceEditWindowForm sew = sedit.ActiveSEW;
            // count appears three times, plus Count and counter. Whole-word matching without match
            // case gives four matches and leaves counter alone.
            sew.TextSource.Text = "var count = 0;\ncount = count + 1; // Count the counter\n";

            FindReplaceForm frf = new FindReplaceForm(sedit, true);
            frf.FindText = "count";
            frf.Controls["textBoxReplace"].Text = "total";
            ((CheckBox)frf.Controls["checkBoxMatchWord"]).Checked = true;
            Assert.Equal(4, frf.ReplaceAll());
            // Count is replaced with the lower-case total, not with case kept.
            Assert.Equal("var total = 0;\ntotal = total + 1; // total the counter\n", sew.TextSource.Text);

            ((CheckBox)frf.Controls["checkBoxMatchCase"]).Checked = true;
            frf.FindText = "total";
            sew.TextSource.Select(0, 0);
            // With match case on and the caret at 0, the first total found is at index 4, length
            // 5.
            Assert.Equal(FindResult.Found, frf.FindNext());
            Assert.Equal(4, sew.TextSource.SelectionStart);
            Assert.Equal(5, sew.TextSource.SelectionLength);

            frf.Dispose();
            sedit.RemoveAllWindows();
            sedit.Dispose();
        }

        [Fact]
        public void ADebugRunKeepsThePlayerProgramUntilTheDebuggerCloses()
        {
            DXStudioRootForm root = DXStudioRootForm.Instance;
            root.Configure(new string[0]);
            // Starts a debug run of the welcome document shipped in the install's res folder.
            root.DoLaunchPreview(Path.Combine(Path.Combine(root.installpath, "res"), "welcome.dxstudio"), true);
            Assert.True(root.IsDebugging);
            // A runtime breakpoint can be added while the run is active, before the debugger is
            // closed.
            root.debugger.BreakpointAddRuntime("#,3");
            root.debugger.Close();
            Assert.False(root.IsDebugging);
        }

        [Fact]
        public void F5WhileDebuggingContinuesTheRunItHas()
        {
            DXStudioRootForm root = DXStudioRootForm.Instance;
            root.Configure(new string[0]);
            root.DoLaunchPreview(Path.Combine(Path.Combine(root.installpath, "res"), "welcome.dxstudio"), true);
            // The player of the debug run is kept, to check that the same one goes on after F5.
            object run = Field(root.debugger, "player");
            root.BreakpointAddTemp("#,2");
            Call(root, "buttonItemDebug_Click");
            // the step's stop is dropped and the same player goes on
            Assert.Equal(string.Empty, Field(root, "tempbreakpoint"));
            Assert.Same(run, Field(root.debugger, "player"));
            root.debugger.Close();
        }
    }
}
