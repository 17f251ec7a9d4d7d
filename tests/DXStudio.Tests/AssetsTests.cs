/*
 * Tests of the 3D scene editor's asset editors. OpenScene builds a fresh scene pack holding one
 * box object whose definition is a small mesh pack, opens it in the shown main window, and returns
 * its SceneEdit3DForm. The tests then drive forms by naming their private handlers and fields
 * (Call, Field, SetField), and check the scene or mesh XML that results. The static scenename is
 * set by OpenScene and read by MeshRoot, so MeshRoot only finds the right mesh after OpenScene has
 * run in the same test. Edits made in the floating editors are looked for in the mesh only after
 * SceneTimerTick.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;
using DevComponents.DotNetBar;
using DXStudio;
using Xunit;
using static DXStudio.Tests.TestApp;

namespace DXStudio.Tests
{
	// The asset editors as the 3D scene editor opens them, on a scene holding a mesh pack.
	public class AssetsTests
	{
		/// <summary>
		/// One frame named body with an identity matrix and one material, paint, whose diffuse map
		/// has an empty src. The subgroup test expects body as the first child node of the mesh
		/// tree, and the material test reads this material back.
		/// </summary>
		const string MeshHeader = "<dxmesh version=\"3.0\"><frame name=\"body\" matrix=\"1 0 0 0 0 1 0 0 0 0 1 0 0 0 0 1\"/>"
			+ "<material id=\"paint\"><map type=\"diffuse\" src=\"\"/></material></dxmesh>";

		/// <summary>
		/// Holds the name of the scene that the last OpenScene call made.
		/// </summary>
		static string scenename;

		static SceneEdit3DForm OpenScene()
		{
			// shown, so the scene editor's update timer does its work
			DXStudioRootForm root = ShowMainWindow();
			// The mesh pack is stored inside the scene pack as box.dxmesh, which is the file named
			// by the box object definition that box_1 uses.
			byte[] data = PackData("<dxscene version=\"3.0\" type=\"3d\" width=\"640\" height=\"480\"><objectdef id=\"box\" src=\"box.dxmesh\"/>"
				+ "<object id=\"box_1\" type=\"box\"><init/></object></dxscene>", "box.dxmesh", PackData(MeshHeader));
			// a scene of its own, so no editor of another test is found for it
			scenename = "scene_" + Guid.NewGuid().ToString("N");
			OpenDocument("<dxstudio version=\"3.0\"><scene id=\"" + scenename + "\" src=\"" + scenename + ".dxscene\"/></dxstudio>", scenename + ".dxscene", data);

			root.ResourceEditBegin("#" + scenename + ".dxscene");
			// The same "#" name is looked up as a memory pack, and the editor found for that pack
			// must be a SceneEdit3DForm; otherwise Assert.IsType fails the test.
			EditorInfo ei = root.FindEditor(root.FindMemoryPack("#" + scenename + ".dxscene"));
			SceneEdit3DForm se = Assert.IsType<SceneEdit3DForm>(ei.control);
			// Builds the object definitions from the scene, so later lookups such as
			// FindObjectDef("box") have them. DoEvents then runs pending window messages before
			// the test goes on.
			se.SceneWorld.BuildObjectDefs();
			Application.DoEvents();
			return se;
		}

		static void SetField(object o, string name, object value)
		{
			// GetField searches the runtime type only, so a private field declared on a base class
			// is not found. An unknown name gives null, and SetValue then throws a
			// NullReferenceException.
			o.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).SetValue(o, value);
		}

		// the floating editors the scene's world keeps open (editmaterials, editanimations...)
		static object Editor(SceneEdit3DForm se, string list)
		{
			// The property is looked up on WorldBase, not on the world's runtime type. Only the
			// first entry of the list is taken, so an empty list throws.
			return ((System.Collections.ArrayList)typeof(WorldBase).GetProperty(list, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(se.SceneWorld))[0];
		}

		// the sequence editor opened on box_1
		static EditSequencesForm EditBoxSequences(SceneEdit3DForm se)
		{
			se.Som.SelectionSet("box_1");
			se.DoEditSequences();
			// box_1 must be selected before the call so that the sequence editor opens on it.
			return (EditSequencesForm)Editor(se, "editkeyframes");
		}

		// what the scene editor's update timer does with edits its floating editors commit
		static void SceneTimerTick(SceneEdit3DForm se)
		{
			Call(se, "timerUpdate_Tick");
		}

		// the animation editor of box_1 with a new animation, anim_1
		static EditAnimationsForm AddAnimation(SceneEdit3DForm se)
		{
			se.Som.SelectionSet("box_1");
			se.DoEditAnimations();
			EditAnimationsForm ea = (EditAnimationsForm)Editor(se, "editanimations");
			// One click of the add button. The tests below expect the new animation to be named
			// anim_1.
			Call(ea, "buttonAnimationAdd_Click");
			return ea;
		}

		static XmlNode MeshRoot()
		{
			// The mesh pack inside the scene pack, named by the scene's "#" name, a backslash, and
			// box.dxmesh.
			return DXStudioRootForm.Instance.FindMemoryPack("#" + scenename + ".dxscene\\box.dxmesh").Root;
		}

		// an instance of the effect pack of a header and its fx file, saved to file (deleted by the caller)
		static EffectInstance InstalledEffect(string header, string fxname, string fxsource, out string file)
		{
			MemoryPack fx = new MemoryPack();
			fx.Header = header;
			fx.AddFile(fxname, System.Text.Encoding.ASCII.GetBytes(fxsource));
			file = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".dxeffect");
			// The pack is saved and then loaded again from the file, so LoadPluginInfo reads a
			// pack as it comes from disk, together with its path. Assert.True fails the test if
			// either step returns false.
			Assert.True(fx.SaveToFile(file));
			MemoryPack installed = new MemoryPack();
			Assert.True(installed.LoadFromFile(file));
			EffectInstance ei = new EffectInstance();
			ei.ep = new EffectProfile();
			ei.ep.pp = DXStudioRootForm.LoadPluginInfo(installed, file);
			ei.ep.id = ei.ep.pp.id;
			return ei;
		}

		// the widget of type T in the rows of the FX properties form
		static T EffectWidget<T>(FXPropertiesForm form) where T : Control
		{
			T widget = null;
			// Looks through the child controls of every row. When more than one matches, the last
			// one found wins, and none gives null.
			foreach (Control row in ((Control)Field(form, "panelShortcuts")).Controls)
				foreach (Control c in row.Controls)
					if (c is T)
						widget = (T)c;
			return widget;
		}

		[Fact]
		public void TerrainGeneratorWritesASizedHillyHeightMapIntoTheTerrain()
		{
			SceneEdit3DForm se = OpenScene();
			// The Terrain item adds a terrain object. The first object of type hbterrain is then
			// found and selected by its id.
			se.ItemClick(new ButtonItem("Terrain", "Terrain"), EventArgs.Empty);
			XmlNode terrain = se.MemPack.Root.SelectSingleNode("descendant::object[attribute::type=\"hbterrain\"]");
			se.Som.SelectionSet(XmlRW.GetAString(terrain, "id"));

			TerrainGeneratorForm tg = new TerrainGeneratorForm();
			tg.Link(se);
			// A fixed seed makes the generated map the same on every run.
			SetField(tg, "random", new Random(11));
			// nothing to export before a map is made or imported
			string bmp = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".bmp");
			AnswerDialogs(delegate { Call(tg, "btExport_Click"); }, DialogResult.OK, delegate(Form f)
			{
				// the file name box and Save of the file dialog
				f.Controls.OfType<ComboBox>().First(c => c.Text.Length == 0).Text = bmp;
				f.Controls.OfType<Button>().First(c => c.Text == "Save").PerformClick();
			});
			// No file means that the export wrote nothing.
			Assert.False(File.Exists(bmp));
			// one cell has no second point for a fault line
			((Gadgets.ValueSpinnerControl)Field(tg, "vsTerrainSize")).Value = 1;
			Call(tg, "vsTerrainSize_ValueChanged");
			// A size of 1 is read back as a terrainSize of 2.
			Assert.Equal(2, (int)Field(tg, "terrainSize"));
			// not a power of two
			((Gadgets.ValueSpinnerControl)Field(tg, "vsTerrainSize")).Value = 100;
			Call(tg, "vsTerrainSize_ValueChanged");
			tg.cbModeSelect.SelectedIndex = 2;
			// The mode at index 2 is chosen before OK writes the map into the terrain.
			Call(tg, "btnOK_Click");

			// The terraindef attribute names a file in the scene pack, and that file is itself a
			// pack holding the generation settings and hm.png.
			string resname = XmlRW.GetAString(terrain, "terraindef");
			MemoryPack tp = new MemoryPack();
			Assert.True(tp.LoadFromFile(se.MemPack.ReadFile(resname)));
			// The size is kept at 100; it is not rounded to a power of two.
			Assert.Equal(100, XmlRW.GetAInt(tp.Root.SelectSingleNode("child::settings/child::generation"), "terrainSize"));
			using (Bitmap hm = new Bitmap(new MemoryStream(tp.ReadFile("hm.png"))))
			{
				Assert.Equal(100, hm.Width);
				Assert.Equal(100, hm.Height);
				// Because low starts at 255 and high at 0, the first pixel sets both. Only the red
				// channel is read.
				int low = 255, high = 0;
				for (int x = 0; x < hm.Width; x++)
					for (int y = 0; y < hm.Height; y++)
					{
						low = Math.Min(low, hm.GetPixel(x, y).R);
						high = Math.Max(high, hm.GetPixel(x, y).R);
					}
				// A spread of more than 50 levels shows that the map is hilly rather than flat.
				Assert.True(high - low > 50);
			}
		}

		[Fact]
		public void MaterialCommittedThroughTheEditorIsInTheMesh()
		{
			SceneEdit3DForm se = OpenScene();
			se.DoEditMaterials("box");
			Form me = (Form)Editor(se, "editmaterials");
			Application.DoEvents();

			// the preview, under a culture that writes a decimal comma
			System.Globalization.CultureInfo culture = System.Threading.Thread.CurrentThread.CurrentCulture;
			System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("de-DE");
			try
			{
				((DXMaterial)me.GetType().GetProperty("selmat", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(me)).SpecularSharpness = 0.5f;
				SetField(me, "previewready", true);
				SetField(me, "wantpreviewupdate", true);
				Call(me, "timer1_Tick");
			}
			finally
			{
				// Restored in finally, so that the German culture does not reach code that runs
				// later on this thread.
				System.Threading.Thread.CurrentThread.CurrentCulture = culture;
			}
			// Under de-DE, 0.5 would be written as 0,5, so this text shows the number was
			// formatted with a decimal point.
			Assert.Contains("scenes.scene_1.script.setSpecularSharpness(0.5)", (System.Collections.Generic.List<string>)Field(Field(me, "axDXStudioPlayer1"), "sent"));

			((Gadgets.ColorSwatchControl)Field(me, "colorSwatchControlDiffuse")).Color = Color.FromArgb(200, 40, 10);
			Call(me, "anyControlChanged");
			Call(me, "buttonOK_Click");

			// Without this tick, the committed material would not yet be in the mesh.
			SceneTimerTick(se);

			DXMaterial m;
			XmlRW.GetAMaterial(MeshRoot().SelectSingleNode("child::material"), out m);
			Assert.Equal(Color.FromArgb(200, 40, 10).ToArgb(), m.DiffuseColor.ToArgb());
			// The commit is recorded as one undo step named after the edit and the mesh.
			Assert.Equal("Edit Materials in 'box'", se.MemPack.UndoText);
		}

		[Fact]
		public void KeyframeAddedThroughTheAnimationEditorIsInTheAnimationXml()
		{
			SceneEdit3DForm se = OpenScene();
			EditAnimationsForm ea = AddAnimation(se);

			// the key dialog answers with a position key
			EventHandler answer = null;
			// Runs on each idle while the modal key dialog is open. It removes itself first so
			// that it answers only once, and setting DialogResult closes the modal dialog.
			answer = delegate
			{
				foreach (Form f in Application.OpenForms)
				{
					if (f is KeyframeAddForm && f.Visible)
					{
						Application.Idle -= answer;
						((CheckBox)Field(f, "checkBoxPosition")).Checked = true;
						((Control)Field(f, "buttonOK")).Focus();
						Call(f, "buttonOK_Click");
						f.DialogResult = DialogResult.OK;
						return;
					}
				}
			};
			// Registered before the click, because the click does not return until the dialog is
			// closed.
			Application.Idle += answer;
			Call(ea, "menuItemKeyframeAdd_Click");
			SceneTimerTick(se);

			XmlNode anim = MeshRoot().SelectSingleNode("child::animation");
			Assert.NotNull(anim);
			Assert.Equal("anim_1", XmlRW.GetAString(anim, "id"));
			Assert.Contains("keyframe", anim.InnerXml);
		}

		[Fact]
		public void ShiftDraggedKeyMovesToTheDropTime()
		{
			SceneEdit3DForm se = OpenScene();
			EditAnimationsForm ea = AddAnimation(se);
			ObjectDef3D od = (ObjectDef3D)se.SceneWorld.FindObjectDef("box");
			XGroupAnimation ga = od.AnimController.GetXAnimationSetById("anim_1").CreateGroupAnimation(string.Empty);
			// A position key at 0 s with Y = 2. The move should keep this value.
			ga.SetPositionKey(0f, new DXStudio.Own3D.Vector3(1, 2, 3));

			// a Shift drag from the key at 0 s let go at 0.5 s
			ea.edittime = 0f;
			ea.RefreshProperties();
			Type dragmode = ea.GetType().GetNestedType("DragMode", BindingFlags.NonPublic);
			// DragMode is a private nested enum, so MoveKey is obtained through reflection.
			// ghosttime is where the drag was let go.
			SetField(ea, "dragmode", Enum.Parse(dragmode, "MoveKey"));
			SetField(ea, "ghosttime", 0.5f);
			ea.GetType().GetMethod("CommitCopyMove", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(ea, null);

			ga = od.AnimController.GetXAnimationSetById("anim_1").GetGroupAnimation(string.Empty);
			// Exactly one key remains, at 0.5 s, so the key was moved rather than copied.
			Assert.Single(ga.keyframes);
			XKeyframe k = (XKeyframe)ga.keyframes[0];
			Assert.True(XKeyframe.SameTime(0.5f, k.time));
			Assert.Equal(2f, k.pos.Y);
		}

		[Fact]
		public void ParticleDialogOkForANewIdWritesTheDefinition()
		{
			SceneEdit3DForm se = OpenScene();
			// spark is an id that the scene does not have yet.
			ParticlePropertiesForm pf = new ParticlePropertiesForm(se, "spark");
			Call(pf, "EffectConfig_Load");
			Call(pf, "buttonOK_Click");

			XmlNode def = se.MemPack.Root.SelectSingleNode("descendant::particledef[attribute::id=\"spark\"]");
			Assert.NotNull(def);
			// The definition is written with combine set to Normal.
			Assert.Equal("Normal", XmlRW.GetAString(def, "combine"));
		}

		[Fact]
		public void PropertyWrittenWhileEditingSequencesGoesIntoTheKeyframeAtTheEditTime()
		{
			SceneEdit3DForm se = OpenScene();
			EditSequencesForm es = EditBoxSequences(se);
			es.edittime = 0.5f;

			XmlNode obj = se.MemPack.Root.SelectSingleNode("descendant::object[attribute::id=\"box_1\"]");
			// With true, a keyframe is made at the edit time in box_1's edited sequence. The
			// property is written there, not into the object's init.
			XmlNode k = se.SceneWorld.EditKeyframeNode(obj, true, "position");
			XmlRW.SetVectorProperty(k, "position", new DXStudio.Own3D.Vector3(4, 5, 6));
			se.ChangedDoc("Move");

			// The keyframe is read back from the sequence whose id the editor is currently
			// editing.
			XmlNode key = obj.SelectSingleNode("child::sequence[attribute::id=\"" + es.editsequence + "\"]/child::keyframe");
			Assert.True(XKeyframe.SameTime(0.5f, XmlRW.GetAFloat(key, "time")));
			DXStudio.Own3D.Vector3 pos = new DXStudio.Own3D.Vector3(0, 0, 0);
			XmlRW.GetVectorProperty(key, "pos", ref pos);
			Assert.Equal(5f, pos.Y);
			// the object's own init is untouched
			Assert.Null(obj.SelectSingleNode("child::init/child::prop[attribute::id=\"pos\"]"));
		}

		[Fact]
		public void SnapWithAdjustPutsEveryKeyOnTheGridAndMergesThoseThatMeet()
		{
			SceneEdit3DForm se = OpenScene();
			EditSequencesForm es = EditBoxSequences(se);
			XmlNode obj = se.MemPack.Root.SelectSingleNode("descendant::object[attribute::id=\"box_1\"]");
			foreach (float t in new float[] { 0f, 0.1f, 0.3f, 0.45f, 0.6f, 0.8f, 1f, 1.2f, 1.3f, 1.6f, 1.9f, 2f })
			{
				es.edittime = t;
				se.SceneWorld.EditKeyframeNode(obj, true, "position");
			}
			XmlNode seq = obj.SelectSingleNode("child::sequence[attribute::id=\"" + es.editsequence + "\"]");
			// Twelve keys show that each edit time made a key of its own.
			Assert.Equal(12, seq.SelectNodes("child::keyframe").Count);

			Answer<EditSequencesSnapForm>(delegate { Call(es, "buttonSnapSet_Click"); }, delegate(EditSequencesSnapForm f)
			{
				((DXStudio.Gadgets.ValueSpinnerControl)Field(f, "valueSpinnerSnapNew")).Value = 0.25f;
				((RadioButton)Field(f, "radioButtonAdjust")).Checked = true;
				Call(f, "buttonOK_Click");
				f.DialogResult = DialogResult.OK;
			});

			System.Collections.Generic.List<float> times = new System.Collections.Generic.List<float>();
			foreach (XmlNode k in seq.SelectNodes("child::keyframe"))
				times.Add(XmlRW.GetAFloat(k, "time"));
			// Each time moves to the nearest multiple of 0.25: 0.1 becomes 0, 0.3 becomes 0.25,
			// 0.45 and 0.6 become 0.5, 0.8 becomes 0.75, 1.2 and 1.3 become 1.25, 1.6 becomes 1.5,
			// and 1.9 becomes 2. Keys that land on the same time merge, so 12 keys become these 8,
			// in order.
			Assert.Equal(new float[] { 0f, 0.25f, 0.5f, 0.75f, 1f, 1.25f, 1.5f, 2f }, times);
		}

		[Fact]
		public void OrbitAndSpinStartAtAnEditTimePastTheirDesignedLimit()
		{
			SceneEdit3DForm se = OpenScene();
			EditSequencesForm es = EditBoxSequences(se);
			es.duration = 200f;
			es.edittime = 150f;

			KeyframeOrbitForm orbit = new KeyframeOrbitForm(es);
			Call(orbit, "KeyframeOrbit_Load");
			Assert.Equal(150f, orbit.StartTime);
			// The duration is what is left of the sequence: 200 − 150 = 50.
			Assert.Equal(50f, orbit.Duration);
			KeyframeSpinForm spin = new KeyframeSpinForm(es);
			Call(spin, "KeyframeSpin_Load");
			Assert.Equal(150f, spin.StartTime);
			Assert.Equal(50f, spin.Duration);
		}

		[Fact]
		public void EffectSettingsShowTheParametersTheEffectPackDeclares()
		{
			OpenScene();
			string file;
			EffectInstance ei = InstalledEffect("<dxeffect id=\"glow\" fx=\"glow.fx\"><category type=\"Object3D\"/>"
				+ "<param id=\"strength\" type=\"float\" friendlyname=\"Strength\" uiwidget=\"slider\" uimin=\"0\" uimax=\"4\" value=\"2\"/></dxeffect>",
				"glow.fx", "float strength = 2;", out file);

			FXPropertiesForm form = new FXPropertiesForm();
			// The temporary pack is deleted once the form has been filled, and the checks use only
			// the form.
			form.Link(ei, null);
			form.RefreshData();
			File.Delete(file);

			Gadgets.ValueSliderControl slider = EffectWidget<Gadgets.ValueSliderControl>(form);
			Assert.NotNull(slider);
			Assert.Equal("strength", ((EffectProperty)slider.Tag).id);
			// The slider takes the param's value="2" and uimax="4", and its Tag holds the effect
			// property.
			Assert.Equal(2f, slider.Value);
			Assert.Equal(4f, slider.Max);
		}

		[Fact]
		public void AResourcePickedInEffectSettingsIsSavedAndShownAgain()
		{
			SceneEdit3DForm se = OpenScene();
			// Added so that the resource picker lists noise.png.
			se.MemPack.AddFile("noise.png", new byte[] { 1, 2, 3 });
			string file;
			EffectInstance ei = InstalledEffect("<dxeffect id=\"ripple\" fx=\"ripple.fx\"><category type=\"Object3D\"/>"
				+ "<param id=\"noisemap\" type=\"string\" friendlyname=\"Noise\" uiwidget=\"resource\" value=\"\"/></dxeffect>",
				"ripple.fx", "texture noisemap;", out file);
			Instruments.EffectsControl ec = new Instruments.EffectsControl();
			ec.Link(se.SceneWorld, "box_1");

			// Each call builds a new form from ei.config, so the second call shows only what the
			// first form saved.
			Func<Instruments.ResourcePickerControl> open = delegate
			{
				FXPropertiesForm form = new FXPropertiesForm();
				form.Link(ei, ec);
				form.Config = ei.config;
				form.RefreshData();
				return EffectWidget<Instruments.ResourcePickerControl>(form);
			};
			Instruments.ResourcePickerControl first = open();
			DevComponents.DotNetBar.Controls.ComboTree tree = (DevComponents.DotNetBar.Controls.ComboTree)Field(first, "comboResource");
			foreach (DevComponents.AdvTree.Node n in tree.Nodes)
				if (n.Text == "noise.png")
					tree.AdvTree.SelectedNode = n;
			// OK on the first form writes the picked resource into ei.config.
			Call(first.FindForm(), "buttonOK_Click");

			Assert.Contains("noise.png", ei.config);
			Assert.Equal("noise.png", open().Resource);
			File.Delete(file);
		}

		[Fact]
		public void ABadSettingNameKeepsTheEffectSettingsDialogOpenWithItsRows()
		{
			ShowMainWindow();
			EffectConfigLensFlareForm dlg = new EffectConfigLensFlareForm(null, "<settings/>");
			DataGridView grid = System.Linq.Enumerable.Single(System.Linq.Enumerable.OfType<DataGridView>(dlg.Controls));
			Button ok = (Button)dlg.AcceptButton;
			DialogResult result = DialogResult.None;
			bool closed = false, closedAtRefusal = true;
			int rows = 0, messages = 0;
			dlg.FormClosed += delegate { closed = true; };
			Answer<EffectConfigLensFlareForm>(delegate { result = dlg.ShowDialog(DXStudioRootForm.Instance); }, delegate(EffectConfigLensFlareForm f)
			{
				grid.Rows.Add("size", "2");
				grid.Rows.Add("bad name", "1");
				// Queued before OK is clicked, so it runs while the message that OK raises is
				// modal. The list is copied first, so that closing a form does not change the
				// collection being walked.
				f.BeginInvoke((MethodInvoker)delegate
				{
					foreach (Form m in new System.Collections.ArrayList(Application.OpenForms))
						if (m != f && m.Modal) { messages++; m.DialogResult = DialogResult.OK; } // the message
				});
				ok.PerformClick();
				// The first OK, with the row named "bad name", must leave the dialog open.
				closedAtRefusal = closed;
				rows = grid.Rows.Count;
				grid.Rows.RemoveAt(1);
				// With the bad row removed, OK closes the dialog, and its config keeps size = 2.
				ok.PerformClick();
			});

			Assert.Equal(1, messages);
			Assert.False(closedAtRefusal);
			Assert.Equal(3, rows); // with the new row
			Assert.Equal(DialogResult.OK, result);
			Assert.Equal("2", XmlRW.GetAString(XmlRW.FastGetNode(new XmlDocument { InnerXml = dlg.config }, "settings"), "size"));
		}

		[Fact]
		public void SubgroupStaysSelectedWhenTheMeshListIsRebuilt()
		{
			SceneEdit3DForm se = OpenScene();
			se.SceneMeshes.RefreshDefs();
			TreeView tree = (TreeView)Field(se.SceneMeshes, "treeMeshes");
			// The first child of the mesh node is the body frame.
			tree.SelectedNode = tree.Nodes[0].Nodes[0];

			se.SceneMeshes.RefreshDefs();

			// After the rebuild, the selection is still the same frame.
			Assert.Equal("body", se.SceneMeshes.GetSelectedFrame().Name);
		}

		[Fact]
		public void AReopenedAnimationEditorShowsTheSavedAnimationSelected()
		{
			SceneEdit3DForm se = OpenScene();
			AddAnimation(se);
			// The tick saves anim_1 into the mesh before the editor is closed and opened again.
			SceneTimerTick(se);
			((Form)Editor(se, "editanimations")).Close();

			se.DoEditAnimations();
			Assert.Equal("anim_1", ((ComboBox)Field(Editor(se, "editanimations"), "comboBoxAnimation")).Text);
		}
	}
}
