/*
 * Exercises the 3D scene editor end to end on the shared main window. Each test opens a new
 * document holding one 3D scene through OpenScene. It then drives the editor with simulated button
 * clicks, panel control changes and direct handler calls. Results are read back from the scene XML
 * in the editor's MemPack, from its undo text, or from a document saved and reopened. Panel tests
 * usually refresh the Object Properties panel, link the sub-panel to the editor, change one
 * control and read the object's init node. Tests that touch the registry keep their keys inside
 * RegistryValues scopes.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using DevComponents.DotNetBar;
using DXStudio;
using DXStudio.Instruments;
using Xunit;
using static DXStudio.Tests.TestApp;

namespace DXStudio.Tests
{
    // The 3D scene editor as the main window opens it for a scene of the document.
    public class Scene3DTests
    {
        /// <summary>
        /// Wraps content in a 640x480 3D dxscene root and adds it as scene_3d.dxscene to a new
        /// document. It opens that pack for editing and returns its editor. The assertions fail the
        /// test if no editor is found or if it is not a SceneEdit3DForm. With the default empty
        /// content the scene starts with no objects.
        /// </summary>
        static SceneEdit3DForm OpenScene(string content = "")
        {
            DXStudioRootForm root = DXStudioRootForm.Instance;
            // The file name added here must match the "#scene_3d.dxscene" path that
            // ResourceEditBegin and FindMemoryPack look up below.
            NewDocument().pck.AddFile("scene_3d.dxscene", PackData("<dxscene version=\"3.0\" type=\"3d\" width=\"640\" height=\"480\">" + content + "</dxscene>"));

            root.ResourceEditBegin("#scene_3d.dxscene");
            EditorInfo ei = root.FindEditor(root.FindMemoryPack("#scene_3d.dxscene"));
            Assert.NotNull(ei);
            return Assert.IsType<SceneEdit3DForm>(ei.control);
        }

        static void Click(SceneEdit3DForm se, string item)
        {
            // Stands in for a toolbar or menu button by passing ItemClick a new ButtonItem whose
            // name and text are both item. The editor therefore sees the same call a real button
            // of that name would make.
            se.ItemClick(new ButtonItem(item, item), EventArgs.Empty);
        }

        static XmlNode ObjectOfType(SceneEdit3DForm se, string type)
        {
            // A descendant search, so objects nested inside groups are found too. It returns the
            // first match in document order, or null when none exists. type is spliced into the
            // query as is, so it must not contain a double quote.
            return se.MemPack.Root.SelectSingleNode("descendant::object[attribute::type=\"" + type + "\"]");
        }

        [Fact]
        public void LightAndCameraAddedThroughTheEditorAreObjectsOfTheScene()
        {
            SceneEdit3DForm se = OpenScene();

            // Each click inserts one object of that type into the scene XML, which the lookups
            // below then find.
            Click(se, "Light");
            Click(se, "Camera");

            XmlNode light = ObjectOfType(se, "light");
            XmlNode camera = ObjectOfType(se, "camera");
            Assert.NotNull(light);
            Assert.NotNull(camera);
            // The two inserted objects must not share a generated id.
            Assert.NotEqual(XmlRW.GetAString(light, "id"), XmlRW.GetAString(camera, "id"));
            // the document the main window saves holds them too
            Assert.Contains("type=\"light\"", se.MemPack.Header);
            // The insertions are also expected to be recorded as an undoable change.
            Assert.True(se.MemPack.UndoAvailable);
        }

        [Fact]
        public void LightPanelCommitWritesIntoTheObjectsInitNode()
        {
            SceneEdit3DForm se = OpenScene();
            Click(se, "Light");
            XmlNode light = ObjectOfType(se, "light");

            // Rebuilds the Object Properties panel for the current state before its
            // lightProperties1 sub-panel is taken and linked to the editor.
            se.op.RefreshData(true);
            LightPropertiesControl panel = (LightPropertiesControl)Field(se.op, "lightProperties1");
            panel.Link(se);
            ComboBox type = (ComboBox)Field(panel, "comboBoxType");
            // Only SelectedItem is set, and no commit call follows, so the change event alone must
            // write the value into the document.
            type.SelectedItem = "spot";

            XmlNode init = light.SelectSingleNode("child::init");
            // The value is stored as the light.type property of the light's init child. The empty
            // default makes a missing property fail the comparison.
            Assert.Equal("spot", XmlRW.GetPropString(init, "light.type", string.Empty));
            Assert.Equal("Edit Light Settings", se.MemPack.UndoText);
        }

        [Fact]
        public void CutThenPastedObjectsGetNewUniqueIds()
        {
            SceneEdit3DForm se = OpenScene();
            Click(se, "Light");
            string id = XmlRW.GetAString(ObjectOfType(se, "light"), "id");

            se.Som.SelectionSet(id);
            se.DoCut();
            Assert.Null(ObjectOfType(se, "light"));

            // Two pastes from the one cut give two lights. The assertion below checks that the
            // second paste does not reuse the id of the first.
            se.DoPaste(0);
            se.DoPaste(0);
            XmlNodeList lights = se.MemPack.Root.SelectNodes("descendant::object[attribute::type=\"light\"]");
            Assert.Equal(2, lights.Count);
            Assert.NotEqual(XmlRW.GetAString(lights[0], "id"), XmlRW.GetAString(lights[1], "id"));
        }

        [Fact]
        public void APastedGroupsMembersGetIdsOfTheirOwn()
        {
            SceneEdit3DForm se = OpenScene();
            Click(se, "Light");
            Click(se, "Light");
            XmlNodeList lights = se.MemPack.Root.SelectNodes("descendant::object[attribute::type=\"light\"]");
            se.Som.SelectionSet(XmlRW.GetAString(lights[0], "id"));
            se.Som.SelectionAdd(XmlRW.GetAString(lights[1], "id"));
            // GroupMake puts the two selected lights under a group. That group is then selected
            // through the parent of the first light.
            se.GroupMake();
            se.Som.SelectionSet(XmlRW.GetAString(lights[0].ParentNode, "id"));

            se.DoCopy();
            se.DoPaste(0);
            lights = se.MemPack.Root.SelectNodes("descendant::object[attribute::type=\"light\"]");
            // Four lights are expected: the two originals plus the two copies inside the pasted
            // group.
            Assert.Equal(4, lights.Count);
            System.Collections.Generic.HashSet<string> ids = new System.Collections.Generic.HashSet<string>();
            // HashSet.Add returns false for a value already present, so any id shared by two of
            // the four lights fails the test.
            foreach (XmlNode light in lights) Assert.True(ids.Add(XmlRW.GetAString(light, "id")));
        }

        [Fact]
        public void ASoundAddedThroughThePositionedPickerButNotPositionedLeavesTheObjectsSound()
        {
            SceneEdit3DForm se = OpenScene();
            // A positioned sounddef with id hum is appended straight into the scene root, so the
            // picker has a positioned sound to list.
            XmlNode hum = se.MemPack.Root.AppendChild(se.MemPack.Root.OwnerDocument.CreateElement("sounddef"));
            XmlRW.SetAString(hum, "id", "hum");
            XmlRW.SetAString(hum, "usage", "positioned");
            Click(se, "Light");
            XmlNode light = ObjectOfType(se, "light");
            se.Som.SelectionSet(XmlRW.GetAString(light, "id"));
            se.op.RefreshData(true);
            SoundPickerControl picker = (SoundPickerControl)Field(se.op, "soundPickerControl1");
            picker.Link(se);
            ComboBox sounds = (ComboBox)Field(picker, "comboBoxSound");
            string wav = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "beep.wav");
            // Three dummy bytes are enough for the add dialog to take beep.wav. The sounddef is
            // expected to get the id beep, taken from the file name.
            System.IO.File.WriteAllBytes(wav, new byte[] { 1, 2, 3 });

            // "[add...]", a new sound from a file, its usage left as Simple
            AnswerDialogs(delegate { sounds.SelectedIndex = sounds.Items.Count - 1; }, DialogResult.OK, delegate(Form f)
            {
                // Only the GenericAddForm is given the file; any other dialog shown during the
                // selection is just answered with OK.
                GenericAddForm add = f as GenericAddForm;
                if (add != null) { add.loadfile = true; add.loadfilename = wav; }
            });
            System.IO.File.Delete(wav);

            Assert.NotNull(se.MemPack.Root.SelectSingleNode("child::sounddef[attribute::id=\"beep\"]"));
            string sound = string.Empty;
            XmlRW.GetStringProperty(light.SelectSingleNode("child::init"), "sound", ref sound);
            // Because the new sound was not made positioned, the light keeps its old empty sound.
            // Both the init node's sound property and the picker's SelSound stay empty.
            Assert.Equal(string.Empty, sound);
            Assert.Equal(string.Empty, picker.SelSound);
        }

        [Fact]
        public void CameraPanelEditKeepsTheStoredFieldOfView()
        {
            SceneEdit3DForm se = OpenScene();
            Click(se, "Camera");
            XmlNode init = ObjectOfType(se, "camera").SelectSingleNode("child::init");
            // The field of view is stored under the plain fov property, not under the
            // camera.fovVertical name the panel writes.
            XmlRW.SetFloatProperty(init, "fov", 60f);

            se.op.RefreshData(true);
            DXStudio.Instruments.ObjectProperties3D.CameraControl panel = (DXStudio.Instruments.ObjectProperties3D.CameraControl)Field(se.op, "uxCameraControl");
            panel.Link(se);
            CheckBox mouselook = (CheckBox)Field(panel, "checkBoxMouseLook");
            // Toggling mouse look makes the panel commit all camera settings, including the field
            // of view it read.
            mouselook.Checked = !mouselook.Checked;

            Assert.Equal("Edit Camera Settings", se.MemPack.UndoText);
            // The commit must carry the stored 60 into camera.fovVertical rather than write some
            // other value.
            Assert.Equal(60f, XmlRW.GetPropFloat(init, "camera.fovVertical", 0f));
        }

        [Fact]
        public void TerrainPanelOpensForATerrainJustInserted()
        {
            SceneEdit3DForm se = OpenScene();
            Click(se, "Terrain");
            XmlNode terrain = ObjectOfType(se, "hbterrain");

            // a new terrain has no terrain resource yet; the panel gives it the generator's name
            TerrainPropertiesControl panel = new TerrainPropertiesControl();
            // Linking alone is expected to set terraindef. An object with id t gets terraindef
            // t.dxterrain.
            panel.Link(se);
            Assert.Equal(XmlRW.GetAString(terrain, "id") + ".dxterrain", XmlRW.GetAString(terrain, "terraindef"));

            // layer 3 starts at 50 of 100: moved up to 70, it stays there
            ((DXStudio.Gadgets.ValueSliderControl)Field(panel, "vsLayer3Start")).Value = 70;
            // The handler is invoked directly after the slider's value is set. layer3Start holds
            // the value over 100, so 70 becomes 0.7, compared to three decimals.
            Call(panel, "vsLayer3Start_ValueChanged");
            Assert.Equal(0.7f, (float)Field(panel, "layer3Start"), 3);

            // the same mesh three times as a feature, then one of them removed
            for (int i = 0; i < 3; i++)
                Call(panel, "btAddFeature_Click");
            DevComponents.AdvTree.AdvTree features = (DevComponents.AdvTree.AdvTree)Field(panel, "advFeatureList");
            // Selects the middle of the three identical features before removing it.
            features.SelectedNode = features.Nodes[1];
            Call(panel, "btFeatureRemove_Click");
            Assert.Equal(2, features.Nodes.Count);
            // Both the tree and the panel's features collection must drop to two, so the two stay
            // in step after a removal.
            Assert.Equal(2, ((System.Collections.ICollection)Field(panel, "features")).Count);

            // a preview made on this terrain is not what Generate saves into another one
            Call(panel, "btPreview_Click");
            // A second terrain is inserted, and the panel is refreshed for it. All three texture
            // slots then point at a one-byte grass.png added to the pack.
            Click(se, "Terrain");
            panel.RefreshData();
            se.MemPack.AddFile("grass.png", new byte[] { 1 });
            for (int i = 0; i < 3; i++)
                ((string[])Field(panel, "textTerrain"))[i] = "grass.png";
            Call(panel, "btGenerate_Click");
            XmlNodeList terrains = se.MemPack.Root.SelectNodes("descendant::object[attribute::type=\"hbterrain\"]");
            MemoryPack first = new MemoryPack(), second = new MemoryPack();
            // Each terrain's terraindef names a file in the scene pack whose bytes load as a pack
            // of their own. Each must hold an hm.png.
            Assert.True(first.LoadFromFile(se.MemPack.ReadFile(XmlRW.GetAString(terrains[0], "terraindef"))));
            Assert.True(second.LoadFromFile(se.MemPack.ReadFile(XmlRW.GetAString(terrains[1], "terraindef"))));
            // The second terrain's heightmap must not be the preview bytes made on the first.
            Assert.NotEqual(first.ReadFile("hm.png"), second.ReadFile("hm.png"));
        }

        [Fact]
        public void ARenamedObjectStaysInALockedSelection()
        {
            SceneEdit3DForm se = OpenScene();
            Click(se, "Light");
            se.Som.SelectionSet(XmlRW.GetAString(ObjectOfType(se, "light"), "id"));
            // With the selection locked, the rename below must still leave the renamed object
            // selected.
            se.Som.LockSelection = true;
            se.op.RefreshData(true);
            ((Control)Field(se.op, "textBoxWorldObjectName")).Text = "lamp";
            // The Validated handler is what commits the name typed into the text box.
            Call(se.op, "textBoxWorldObjectName_Validated");
            Assert.Equal("lamp", se.Som.Selection[0].id);

            // a selection never read saves as an empty one
            SelectedObjectManager fresh = new SelectedObjectManager(se.SceneWorld);
            // A manager built on the world with nothing selected is saved, and its own output is
            // loaded back.
            fresh.Load(fresh.Save());
            Assert.Empty(fresh.Selection);
        }

        [Fact]
        public void PhysicsPageEditsTheEngineOfTheScenesPhysicsElement()
        {
            SceneEdit3DForm se = OpenScene();
            // as a new 3D scene holds it
            XmlNode physics = se.MemPack.Root.AppendChild(se.MemPack.Root.OwnerDocument.CreateElement("physics"));
            XmlRW.SetPropString(physics, "engine", "physx");

            DXStudio.Instruments.Properties.PropertiesScene3DPhysics page = new DXStudio.Instruments.Properties.PropertiesScene3DPhysics();
            // The page is linked to the world and refreshed before its combo is read, so it shows
            // the engine stored in the physics element.
            page.LinkWorld(se.SceneWorld);
            page.RefreshData();
            ComboBox engine = (ComboBox)Field(page, "comboBoxEngine");
            Assert.Equal("physx", engine.SelectedItem);
            engine.SelectedItem = "none";
            // CommitData writes the combo's choice back into the same physics element.
            page.CommitData();
            Assert.Equal("none", XmlRW.GetPropString(physics, "engine", string.Empty));
        }

        [Fact]
        public void ARenamedSubgroupReachesTheSavedDocument()
        {
            SceneEdit3DForm se = OpenScene();
            // A mesh with one frame named body and an identity matrix, added beside the scene
            // file.
            se.MemPack.AddFile("box.dxmesh", PackData("<dxmesh version=\"3.0\"><frame name=\"body\" matrix=\"1 0 0 0 0 1 0 0 0 0 1 0 0 0 0 1\"/></dxmesh>"));
            XmlRW.SetAString(se.MemPack.Root.AppendChild(se.MemPack.Root.OwnerDocument.CreateElement("objectdef")), "id", "box");
            XmlRW.SetAString(se.MemPack.Root.SelectSingleNode("child::objectdef"), "src", "box.dxmesh");
            // The objectdef is written into the XML by hand, so BuildObjectDefs must run before
            // FindObjectDef can return it.
            se.SceneWorld.BuildObjectDefs();
            ObjectDef3D od = (ObjectDef3D)se.SceneWorld.FindObjectDef("box");

            // what FrameRename does once its dialog gives the new name
            od.FrameRename(od.RootFrame, "hull");
            // Marks the document changed under that undo text, so the rename is part of what is
            // saved.
            se.ChangedDoc("Rename Subgroup");

            DXStudioRootForm root = DXStudioRootForm.Instance;
            string path = System.IO.Path.Combine(System.IO.Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".dxstudio");
            Assert.True(root.SaveFile(path, false, true));
            // Reopening replaces the open document. The nested mesh pack is then reached with a
            // backslash after the scene path.
            Assert.True(root.OpenFile(path));
            System.IO.File.Delete(path);
            XmlNode meshroot = root.FindMemoryPack("#scene_3d.dxscene\\box.dxmesh").Root;
            // The root frame, the only frame in the mesh, must carry the new name after the round
            // trip.
            Assert.Equal("hull", XmlRW.GetAString(meshroot.SelectSingleNode("child::frame"), "name"));
        }

        [Fact]
        public void ANewParticleHasTheParticleDefaultsTheListShows()
        {
            SceneEdit3DForm se = OpenScene();
            // The add form is driven without being shown: createnew with a name, then DoAdd.
            GenericAddForm add = new GenericAddForm(se.MemPack, AddMode.AddParticle);
            add.createnew = true;
            add.newfilename = "smoke";
            add.DoAdd();

            XmlNode def = se.MemPack.Root.SelectSingleNode("child::particledef[attribute::id=\"smoke\"]");
            Assert.NotNull(def);
            // A new particledef must get scale and opacity of 1 written as attributes.
            Assert.Equal(1f, XmlRW.GetAFloat(def, "scale"));
            Assert.Equal(1f, XmlRW.GetAFloat(def, "opacity"));
        }

        [Fact]
        public void RemoveKeepsAParticleThatAnEmitterUses()
        {
            // a reopened scene: its particles listed, none selected
            SceneEdit3DForm se = OpenScene("<particledef id=\"smoke\"/><particledef id=\"spark\"/><object id=\"emitter_1\" type=\"emitter\"><emitter particledefid=\"smoke\"/></object>");
            // Shows the particles panel through the editor's DotNetBarManager. DoEvents then pumps
            // pending messages before its list is read.
            Utils.ShowPanel((DevComponents.DotNetBar.DotNetBarManager)Field(se, "dotNetBarManager1"), "dcParticles");
            Application.DoEvents();
            DXStudio.Gadgets.SuperListBox list = (DXStudio.Gadgets.SuperListBox)Field(se.sceneParticles1, "superListBox1");
            // Counts each dialog answered for the two removals.
            int dialogs = 0;
            foreach (string name in new string[] { "smoke", "spark" })
            {
                // Selects the list entry whose GeneralInfo id matches the name. Any earlier
                // selection is left if none matches.
                for (int i = 0; i < list.Items.Count; i++)
                    if (((GeneralInfo)list.Items[i]).id == name) list.SelectedIndex = i;
                AnswerDialogs(delegate { Call(se.sceneParticles1, "menuItemParticleRemove_Click"); }, DialogResult.Yes, delegate { dialogs++; });
            }
            // the in-use message after the first confirmation
            Assert.Equal(3, dialogs);
            Assert.NotNull(se.MemPack.Root.SelectSingleNode("child::particledef[attribute::id=\"smoke\"]"));
            Assert.Null(se.MemPack.Root.SelectSingleNode("child::particledef[attribute::id=\"spark\"]"));
        }

        [Fact]
        public void AnEnvironmentAddedUnderATakenNameGetsAnIdOfItsOwn()
        {
            SceneEdit3DForm se = OpenScene();
            for (int i = 0; i < 2; i++)
                Answer<EnvironmentPropertiesForm>(se.sceneEnvironments1.EnvironmentAdd, delegate(EnvironmentPropertiesForm f)
                {
                    // Both adds type the same name, environment_1. The second must still be stored
                    // under an id of its own.
                    Find<TextBox>(f, "textBoxName").Text = "environment_1";
                    Find<Button>(f, "buttonOK").PerformClick();
                });

            XmlNodeList environments = se.MemPack.Root.SelectNodes("child::environment");
            Assert.Equal(2, environments.Count);
            Assert.NotEqual(XmlRW.GetAString(environments[0], "id"), XmlRW.GetAString(environments[1], "id"));
        }

        [Fact]
        public void StoredViewportLayoutsAreOfferedAtOpeningAndTheOneInUseKeptAtClosing()
        {
            NewDocument(); // an editor left open stores its own layout as it closes
            Microsoft.Win32.RegistryKey user = Microsoft.Win32.Registry.CurrentUser;
            // The last-used arrangement and one named layout, modelling, are present while the
            // editor opens and closes.
            using (new RegistryValues(user, EditorKey + @"3D\LastViewportLayout", "Arrangement", "TwoHorizontal"))
            using (new RegistryValues(user, EditorKey + @"3D\ViewportLayouts\modelling", "Arrangement", "Four"))
            {
                SceneEdit3DForm se = OpenScene();
                LayoutManagerControl layout = (LayoutManagerControl)Field(se, "layoutManager1");
                // Opening applies the arrangement stored as the last viewport layout.
                Assert.Equal(ViewportArrangement.TwoHorizontal, layout.CurrentLayout.arrangement);
                Assert.Contains("modelling", ((ComboBox)Field(layout, "cboViewportLayout")).Items.Cast<object>().Select(l => l.ToString()));

                Call(se, "buttonViewSettings0_Click"); // View > Layout Manager
                Application.DoEvents();
                // The user picks a new arrangement in the layout manager's arrangement combo.
                Find<ComboBox>(layout, "cboViewportArrangement").SelectedItem = ViewportArrangement.ThreeTopSplit;
                NewDocument();
                // Closing the editor through NewDocument must write the arrangement's enum name as
                // the last layout.
                Assert.Equal("ThreeTopSplit", user.OpenSubKey(EditorKey + @"3D\LastViewportLayout").GetValue("Arrangement"));
            }
        }

        [Fact]
        public void StoredWindowLayoutsAreOfferedAtOpeningAndPickingOneAppliesIt()
        {
            // One named window layout, wide, is stored with a bar layout string.
            using (new RegistryValues(Microsoft.Win32.Registry.CurrentUser, EditorKey + @"3D\WindowLayouts\wide", "Layout", "barProperties,0,0,200,300;"))
            {
                SceneEdit3DForm se = OpenScene();
                ComboBox list = (ComboBox)Field(Field(se, "layoutManager1"), "cboWindowLayout");
                // The built-in [Default] entry comes first, with stored layouts after it.
                Assert.Equal("[Default]", list.Items[0]);
                Assert.Contains("wide", list.Items.Cast<object>());
                list.SelectedItem = "wide";
                // Picking wide copies its stored definition into the editor's bar layout. Only its
                // barProperties prefix is checked.
                Assert.Contains("barProperties,0,", se.BarLayoutDefinition);
            }
        }

        [Fact]
        public void ExitClosesASceneEditorWithoutAnErrorOrAChange()
        {
            SceneEdit3DForm se = OpenScene();
            Click(se, "Light");
            se.Som.SelectionSet(XmlRW.GetAString(ObjectOfType(se, "light"), "id"));
            se.op.RefreshData(true);
            DXStudioRootForm root = DXStudioRootForm.Instance;
            string path = System.IO.Path.Combine(System.IO.Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".dxstudio");
            // Saving leaves the document with no unsaved change, so the close below is expected to
            // show no dialog at all.
            Assert.True(root.SaveFile(path, false, true));
            System.IO.File.Delete(path);

            Exception error = null;
            int dialogs = 0;
            // Records any exception reported on the UI thread during the close, so it can be
            // checked afterwards.
            System.Threading.ThreadExceptionEventHandler onerror = delegate(object s, System.Threading.ThreadExceptionEventArgs e) { error = e.Exception; };
            // the document closes; the main window stays for the other tests
            FormClosingEventHandler keep = delegate(object s, FormClosingEventArgs e) { e.Cancel = true; };
            Application.ThreadException += onerror;
            root.FormClosing += keep;
            try
            {
                // The editor key is scoped for the close, since closing editors store their
                // layouts under it.
                using (new RegistryValues(Microsoft.Win32.Registry.CurrentUser, EditorKey))
                    AnswerDialogs(root.Close, DialogResult.No, delegate { dialogs++; });
            }
            finally
            {
                // The handlers are removed in finally, so later tests on the same main window keep
                // normal closing and error handling even if Close throws.
                Application.ThreadException -= onerror;
                root.FormClosing -= keep;
            }
            Assert.Null(error);
            Assert.Equal(0, dialogs);
            // The scene editor must be disposed even though the main window's own closing was
            // cancelled.
            Assert.True(se.IsDisposed);
        }

        // The Object Properties panel shown, a box added (and selected) and the panel refreshed by the editor's update; its physics panel.
        static DXStudio.Instruments.ObjectProperties3D.PhysicsControl AddBox(SceneEdit3DForm se)
        {
            // Clicks Modify, adds a box to the world, and runs the editor's update tick directly
            // so the panel reflects the new selection. Returns that panel's physics sub-panel.
            Click(se, "Modify");
            se.SceneWorld.WorldAdd("box", true);
            Call(se, "timerUpdate_Tick");
            return (DXStudio.Instruments.ObjectProperties3D.PhysicsControl)Field(se.op, "physicsControl1");
        }

        [Fact]
        public void WheelShapeChosenInThePhysicsPanelIsSavedAndReloadsAsWheel()
        {
            SceneEdit3DForm se = OpenScene();
            DXStudio.Instruments.ObjectProperties3D.PhysicsControl panel = AddBox(se);
            ((CheckBox)Field(panel, "checkBoxPhysicsSolid")).Checked = true;
            ComboBox shape = (ComboBox)Field(panel, "comboBoxPhysicsShape");
            // The combo shows Wheel, while the document stores the lower-case type wheel.
            shape.SelectedItem = "Wheel";
            ((DXStudio.Instruments.ObjectProperties3D.PhysicsShapeWheelControl)Field(panel, "physicsShapeWheelControl1")).WheelRadius = 0.4f;
            // Setting WheelRadius is followed by a direct call to the change handler, which writes
            // physics.shape.wheelRadius.
            Call(panel, "physicsShapeWheelControl1_ValueChanged");
            XmlNode init = ObjectOfType(se, "box").SelectSingleNode("child::init");
            Assert.Equal("wheel", XmlRW.GetPropString(init, "physics.shape.type", string.Empty));
            Assert.Equal(0.4f, XmlRW.GetPropFloat(init, "physics.shape.wheelRadius", 0f));

            // another object shown, then the wheel's again: it reloads as Wheel and takes later edits
            AddBox(se);
            // Reselects the first box by the id box_1, then refreshes the panel for it.
            se.Som.SelectionSet("box_1");
            se.op.RefreshData(true);
            // The same combo instance must show Wheel again after another object was shown in
            // between.
            Assert.Equal("Wheel", shape.SelectedItem);
            ((DXStudio.Gadgets.ValueSpinnerControl)Field(panel, "uxFrictionValueSpinnerControl")).ValueString = "0.9";
            // ObjectOfType returns the first box in document order, which is the wheel box, so the
            // friction edit must reach it.
            Assert.Equal(0.9f, XmlRW.GetPropFloat(ObjectOfType(se, "box").SelectSingleNode("child::init"), "friction", 0f));
        }

        [Fact]
        public void SelectingTwoObjectsThatDifferLeavesBothAsTheyWere()
        {
            SceneEdit3DForm se = OpenScene();
            AddBox(se);
            AddBox(se);
            XmlNodeList boxes = se.MemPack.Root.SelectNodes("descendant::object[attribute::type=\"box\"]");
            // Gets the keyframe node of each box to edit. The true argument is passed unchanged by
            // both calls.
            XmlNode first = se.SceneWorld.EditKeyframeNode(boxes[0], true);
            XmlNode second = se.SceneWorld.EditKeyframeNode(boxes[1], true);
            // in the older form of a stored scene, which is what the comparison reads
            first.InnerXml = "<shadowcast state=\"no\"/>";
            second.InnerXml = "<shadowcast state=\"yes\"/>";

            se.Som.SelectionSet(XmlRW.GetAString(boxes[0], "id"));
            se.Som.SelectionAdd(XmlRW.GetAString(boxes[1], "id"));
            // Refreshing for two differing objects must not write either one's value onto the
            // other.
            se.op.RefreshData(true);

            bool shadowcast = true;
            XmlRW.GetBooleanProperty(first, "shadowcast", ref shadowcast);
            // The first box still reads shadowcast no after the refresh.
            Assert.False(shadowcast);
            // The differing values show as an indeterminate check box.
            Assert.Equal(CheckState.Indeterminate, ((CheckBox)Field(se.op, "checkBoxShadowCast")).CheckState);
        }

        [Fact]
        public void EnablingPhysicsShowsTheConstraintsPanelWhichKeepsTheObjectsConstraint()
        {
            SceneEdit3DForm se = OpenScene();
            CheckBox enable = (CheckBox)Field(AddBox(se), "checkBoxPhysicsSolid");
            Control attach = (Control)Field(se.op, "attachmentControl1");
            AttachmentControlPhysics constraints = (AttachmentControlPhysics)Field(se.op, "attachmentControlPhysics1");

            enable.Checked = true;
            // The update tick is run after each toggle, so the panel switches between the
            // attachment and constraint controls.
            Call(se, "timerUpdate_Tick");
            Assert.True(constraints.Visible);
            Assert.False(attach.Visible);
            ((ComboBox)Field(constraints, "comboBoxConstraint")).SelectedIndex = 1;
            // Index 1 of the constraint combo is stored as point in the box's init node.
            Assert.Equal("point", XmlRW.GetPropString(ObjectOfType(se, "box").SelectSingleNode("child::init"), "physics.constraintType", string.Empty));
            enable.Checked = false;
            Call(se, "timerUpdate_Tick");
            Assert.True(attach.Visible);
            Assert.False(constraints.Visible);
        }
    }
}
