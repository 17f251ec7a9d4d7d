/*
 * Exercises document editing the way the main window drives it. Scenes are created through
 * GenericAddForm and layers through the Layers pane. The checks read the XML under pck.Root, the
 * memory packs the root form finds by '#'-prefixed names, and the editors it opens. Several tests
 * reach private members through the TestApp Field and Call helpers, or by reflection, to invoke
 * tab, menu and toolbar handlers directly. Ids turns nodes into id/src or id/sceneid strings, so
 * whole lists can be compared in order.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;
using DXStudio.Instruments.Properties;
using Xunit;
using static DXStudio.Tests.TestApp;

namespace DXStudio.Tests
{
	// The document jobs as the main window does them: a new document in the Director, scenes added
	// the way the New Scene Wizard adds them, layers, undo through the Edit menu, saving and
	// opening, the document's property pages and the unused and duplicate resource scan.
	public class DirectorTests
	{
		// what the wizard's "Create a new 2D/3D scene" does with the name typed
		static void AddNewScene(DirectorForm director, AddMode mode, string name)
		{
			// With createnew set, the add makes a blank scene file named after the name and a
			// scene entry with that id, so menu gives menu/menu.dxscene.
			GenericAddForm add = new GenericAddForm(director.pck, mode);
			add.createnew = true;
			add.newfilename = name;
			add.DoAdd();
		}

		static List<string> Ids(XmlNode root, string element)
		{
			List<string> ids = new List<string>();
			foreach (XmlNode n in root.SelectNodes("child::" + element))
				ids.Add(XmlRW.GetAString(n, "id") + "/" + XmlRW.GetAString(n, element == "layer" ? "sceneid" : "src"));
			return ids;
		}

		[Fact]
		public void ANewDocumentWithTwoScenesAndALayerComesBackFromItsFile()
		{
			DXStudioRootForm root = DXStudioRootForm.Instance;
			DirectorForm director = NewDocument();
			AddNewScene(director, AddMode.AddScene2D, "menu");
			AddNewScene(director, AddMode.AddScene3D, "world");
			// The first layer gets the id layer_1 and refers to its scene by the scene's id.
			director.directorLayers1.LayerAdd("world");
			List<string> scenes = Ids(director.pck.Root, "scene");
			List<string> layers = Ids(director.pck.Root, "layer");
			Assert.Equal(new string[] { "menu/menu.dxscene", "world/world.dxscene" }, scenes);
			Assert.Equal(new string[] { "layer_1/world" }, layers);

			string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".dxstudio");
			// Saving makes the path the current file name; opening it replaces root.director,
			// which is why the director is fetched again below.
			Assert.True(root.SaveFile(path, false, true));
			Assert.Equal(path, root.currentfilename);
			Assert.True(root.OpenFile(path));
			File.Delete(path);

			director = root.director;
			Assert.Equal(scenes, Ids(director.pck.Root, "scene"));
			Assert.Equal(layers, Ids(director.pck.Root, "layer"));
			// The 2D or 3D kind survives the round trip, and the 3D scene is loaded with a
			// World3D.
			Assert.True(director.GetSceneInfoFull("menu").Is2D);
			Assert.False(director.GetSceneInfoFull("world").Is2D);
			Assert.IsType<World3D>(root.FindMemoryPack("#world.dxscene").World);
			// The Scenes pane list is refilled from the opened file.
			Assert.Equal(2, director.directorScenes1.listBoxScenes.Items.Count);
		}

		[Fact]
		public void UndoFromTheEditMenuTakesBackTheLayerJustAdded()
		{
			DirectorForm director = NewDocument();
			AddNewScene(director, AddMode.AddScene3D, "world");
			int before = director.pck.Root.SelectNodes("child::layer").Count;
			director.directorLayers1.LayerAdd("world");
			Assert.Equal(before + 1, director.pck.Root.SelectNodes("child::layer").Count);

			// Undo goes through the menu command rather than the pack; only the layer is taken
			// back, and the scene added before it stays.
			DXStudioRootForm.Instance.MenuClick("Undo");
			Assert.Equal(before, director.pck.Root.SelectNodes("child::layer").Count);
			Assert.Equal(1, director.pck.Root.SelectNodes("child::scene").Count);

			// the layer still named as selected is gone: moving it does nothing
			director.directorLayers1.LayerMove(true);
			Assert.Equal(before, director.pck.Root.SelectNodes("child::layer").Count);
		}

		[Fact]
		public void RenamingASceneFileInTheResourcesPaneKeepsTheSceneOnIt()
		{
			DirectorForm director = NewDocument();
			AddNewScene(director, AddMode.AddScene3D, "world");
			// Renaming the file carries the scene entry's src along with it, and the memory pack
			// is then found under the new name.
			director.fileResources1.DoRename("world.dxscene", "castle.dxscene");

			Assert.Null(director.pck.Find("world.dxscene"));
			Assert.Equal("castle.dxscene", director.GetSceneInfoFull("world").src);
			Assert.NotNull(DXStudioRootForm.Instance.FindMemoryPack("#castle.dxscene").World);
		}

		[Fact]
		public void TheVisibilityBoxHidesTheLayerItBelongsTo()
		{
			DirectorForm director = NewDocument();
			AddNewScene(director, AddMode.AddScene2D, "menu");
			director.directorLayers1.LayerAdd("menu");
			director.directorLayers1.LayerAdd("menu");
			XmlNodeList layers = director.pck.Root.SelectNodes("child::layer");
			string first = XmlRW.GetAString(layers[0], "id");
			string second = XmlRW.GetAString(layers[1], "id");
			// A new layer becomes the selected one, so after two adds the second is selected.
			Assert.Equal(second, director.sellayerid);

			DevComponents.AdvTree.AdvTree tree = Find<DevComponents.AdvTree.AdvTree>(director.directorLayers1, "treeViewLayers");
			// Unchecking the first tree node sets hidden on the first layer only.
			tree.Nodes[0].Checked = false;

			Assert.True(XmlRW.GetABool(XmlRW.FastGetNode(director.pck.Root, "child::layer[attribute::id=\"" + first + "\"]"), "hidden"));
			Assert.False(XmlRW.GetABool(XmlRW.FastGetNode(director.pck.Root, "child::layer[attribute::id=\"" + second + "\"]"), "hidden"));
		}

		[Fact]
		public void ADocumentPageWritesItsPropertyIntoTheDocument()
		{
			DirectorForm director = NewDocument();
			PropertiesDocumentGeneral page = new PropertiesDocumentGeneral();
			// RefreshData loads the page from the current document before the box is edited;
			// CommitData writes the box back into the document.
			page.RefreshData();
			Find<Control>(page, "textBoxGeneralSummary").Text = "A tour of the castle";
			page.CommitData();

			Assert.Equal("A tour of the castle", XmlRW.FastGetNode(director.pck.Root, "child::summary").InnerText);
			// UndoText names the last recorded change, so the commit was recorded for undo under
			// the page's own label.
			Assert.Equal("Set General Document Properties", director.pck.UndoText);
		}

		[Fact]
		public void AnalyzeResourcesOffersOnlyWhatNothingRefersTo()
		{
			DirectorForm director = NewDocument();
			AddNewScene(director, AddMode.AddScene2D, "menu");
			MemoryPack doc = director.pck;
			MemoryPack scene = DXStudioRootForm.Instance.FindMemoryPack("#menu.dxscene");
			doc.AddFile("stray.txt", new byte[] { 1, 2, 3 });
			doc.AddFile("logo.png", new byte[] { 4, 5, 6 });
			XmlNode def = scene.Root.OwnerDocument.CreateElement("objectdef");
			XmlRW.SetAString(def, "id", "logo");
			// The scene refers to the logo by a path one level up from its own pack, so logo.png
			// counts as used.
			XmlRW.SetAString(def, "src", "..\\logo.png");
			scene.Root.AppendChild(def);
			// Commits the edited XML so that the scan sees the new reference.
			scene.CommitXml();

			List<string> offered = new List<string>();
			Answer<ResourceManagerForm>(delegate { DXStudioRootForm.Instance.MenuClick("buttonItemAnalyze"); }, delegate(ResourceManagerForm rm)
			{
				foreach (MemoryPackEntry mpe in rm.Resources)
					offered.Add(mpe.FullSrc);
				rm.Close();
			});

			// stray.txt is referred to by nothing; logo.png is used by the scene, and the scene by
			// the document, so neither of them is offered.
			Assert.Contains("#stray.txt", offered);
			Assert.DoesNotContain("#logo.png", offered);
			Assert.DoesNotContain("#menu.dxscene", offered);
		}

		[Fact]
		public void AnalyzeResourcesRemovesADuplicateAndPointsItsUsersAtTheCopyKept()
		{
			DirectorForm director = NewDocument();
			MemoryPack doc = director.pck;
			doc.AddFile("a.png", new byte[] { 4, 5, 6 });
			doc.AddFile("b.png", new byte[] { 4, 5, 6 });
			// Both files are referenced, so only their identical bytes can make one of them
			// removable.
			foreach (string src in new string[] { "a.png", "b.png" })
			{
				XmlNode n = doc.Root.OwnerDocument.CreateElement("thumbnail");
				XmlRW.SetAString(n, "src", src);
				doc.Root.AppendChild(n);
			}
			doc.CommitXml();

			List<string> offered = new List<string>();
			Answer<ResourceManagerForm>(delegate { DXStudioRootForm.Instance.MenuClick("buttonItemAnalyze"); }, delegate(ResourceManagerForm rm)
			{
				foreach (MemoryPackEntry mpe in rm.Resources)
					offered.Add(mpe.FullSrc);
				Find<Button>(rm, "uxRemoveButton").PerformClick();
			});

			// Of the two identical files, b.png is offered; removing it moves its thumbnail onto
			// a.png, which leaves two nodes pointing at a.png.
			Assert.Equal(new string[] { "#b.png" }, offered);
			Assert.Null(doc.Find("b.png"));
			Assert.Equal(2, doc.Root.SelectNodes("child::thumbnail[attribute::src=\"a.png\"]").Count);
		}

		[Fact]
		public void ClosingASceneTabClosesItsEditorSoTheSceneCanBeRenamed()
		{
			DXStudioRootForm root = DXStudioRootForm.Instance;
			DirectorForm director = NewDocument();
			AddNewScene(director, AddMode.AddScene3D, "world");
			// Opening the scene for editing makes a 3D editor for its memory pack.
			root.ResourceEditBegin("#world.dxscene");
			EditorInfo ei = root.FindEditor(root.FindMemoryPack("#world.dxscene"));
			Assert.IsType<SceneEdit3DForm>(ei.control);

			// the close button on the scene editor's tab
			List<DevComponents.DotNetBar.TabItem> tabs = (List<DevComponents.DotNetBar.TabItem>)Field(root, "editortabs");
			DevComponents.DotNetBar.TabItem tab = tabs.Find(t => t.AttachedControl == ei.control);
			// The close handler is private, so it is invoked by reflection with the tab and a
			// default action argument.
			typeof(DXStudioRootForm).GetMethod("tabStrip1_TabItemClose", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(root, new object[] { tab, new DevComponents.DotNetBar.TabStripActionEventArgs() });

			// Closing drops the editor, clears the pack's link to it and removes the tab from the
			// root's list.
			Assert.Null(root.FindEditor(root.FindMemoryPack("#world.dxscene")));
			Assert.Null(root.FindMemoryPack("#world.dxscene").ei);
			Assert.DoesNotContain(tab, tabs);
		}

		[Fact]
		public void BatchEditRemovesNodesFromADocumentWithANestedScene()
		{
			DXStudioRootForm root = DXStudioRootForm.Instance;
			DirectorForm director = NewDocument();
			AddNewScene(director, AddMode.AddScene2D, "menu");
			director.directorLayers1.LayerAdd("menu");
			string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".dxstudio");
			// The document is saved to a file because the batch editor works on the files listed
			// in it.
			Assert.True(root.SaveFile(path, false, true));

			Answer<Form>(delegate { root.MenuClick("BatchEdit"); }, delegate(Form f)
			{
				((ListView)Field(f, "uxFilesListView")).Items.Add(path);
				((TabControl)Field(f, "uxControlFunctionTabControl")).SelectedTab = (TabPage)Field(f, "tabPageRemoveNodes");
				((TextBox)Field(f, "textBoxRemove")).Text = "child::layer";
				// Execute runs the node removal on each listed file; any message box it shows is
				// answered OK.
				AnswerDialogs(delegate { Call(f, "buttonExecute_Click"); }, DialogResult.OK, null);
				f.Close();
			});

			// After reopening, the layer nodes are gone, while the scene entry and its loaded
			// world remain.
			Assert.True(root.OpenFile(path));
			File.Delete(path);
			Assert.Empty(Ids(root.director.pck.Root, "layer"));
			Assert.Equal(new string[] { "menu/menu.dxscene" }, Ids(root.director.pck.Root, "scene"));
			Assert.NotNull(root.FindMemoryPack("#menu.dxscene").World);
		}

		[Fact]
		public void AnInstalledLibraryIsAddedThroughTheLibraryManagersNew()
		{
			DirectorForm director = NewDocument();
			string name = "lib" + Guid.NewGuid().ToString("N") + ".dxlibrary";
			string file = Path.Combine(Path.GetTempPath(), name);
			// PackData builds a library pack from a root element and one one-byte file.
			File.WriteAllBytes(file, PackData("<dxlibrary version=\"1.0\"/>", "note.txt", new byte[] { 65 }));
			// Installing puts a copy in the user library folder, so the temp source can be deleted
			// at once and the installed copy removed in the finally.
			DXStudioRootForm.InstallLibrary(file, false);
			File.Delete(file);
			try
			{
				Answer<DocumentLibraryManagerForm>(delegate { DXStudioRootForm.Instance.MenuClick("DocumentLibraryManager"); }, delegate(DocumentLibraryManagerForm m)
				{
					Answer<GenericAddForm>(Find<Button>(m, "buttonNew").PerformClick, delegate(GenericAddForm g)
					{
						((RadioButton)Field(g, "radioLibrary")).Checked = true;
						ListBox list = (ListBox)Field(g, "listBoxLibrary");
						// Items are matched by their text, which is the library file name.
						foreach (object item in list.Items)
							if (item.ToString() == name)
								list.SelectedItem = item;
						// buttonOK_Click is called directly, as a click on OK would call it.
						Call(g, "buttonOK_Click");
					});
					m.Close();
				});
			}
			finally
			{
				File.Delete(Path.Combine(DXStudioRootForm.PathToUserDXLibrary, name));
			}
			// The library file is added to the document, and the root then knows it by its name
			// without the extension.
			Assert.NotNull(director.pck.Find(name));
			Assert.Contains(Path.GetFileNameWithoutExtension(name), DXStudioRootForm.Instance.GetLibraryPackNames());
			Assert.NotNull(DXStudioRootForm.Instance.GetLibraryPackByName(Path.GetFileNameWithoutExtension(name)));
		}

		// a press on the arrow of each split button of the wizard's "New" bar, at the point the strip passes on
		[Fact]
		public void TheWizardsArrowsOpenAndThe3DSceneGetsTheNameTypedThere()
		{
			DirectorForm director = NewDocument();
			List<string> opened = new List<string>();
			Answer<NewSceneForm>(director.DoWizardNewScene, delegate(NewSceneForm wizard)
			{
				// Single() asserts that the ribbon bar hosts exactly one ToolStrip, whose split
				// buttons are the ones pressed.
				ToolStrip strip = Find<DevComponents.DotNetBar.RibbonBar>(wizard, "ribbonBar1").Controls.OfType<ToolStrip>().Single();
				foreach (ToolStripSplitButton split in strip.Items.OfType<ToolStripSplitButton>())
				{
					// The point lies 3 pixels inside the right edge at mid-height, over the arrow
					// rather than the button body; a button spanning x 0 to 100 is pressed at x
					// 97.
					MouseEventArgs e = new MouseEventArgs(MouseButtons.Left, 1, split.Bounds.Right - 3, split.Bounds.Top + split.Height / 2, 0);
					foreach (string name in new string[] { "OnMouseMove", "OnMouseDown" })
						typeof(ToolStrip).GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(strip, new object[] { e });
					if (split.DropDown.Visible)
						opened.Add(split.Text);
					// Each drop-down is hidden again before the next button is tried.
					split.HideDropDown();
				}
				((DevComponents.DotNetBar.TextBoxItem)Field(wizard, "textBoxItem3DSceneName")).ControlText = "moon";
				// The name typed in the ribbon's text box and the New 3D handler together give the
				// scene moon/moon.dxscene.
				Call(wizard, "buttonItemNew3D_Click");
			});

			// Both split buttons open a drop-down, in strip order.
			Assert.Equal(new string[] { "Create a new 2D scene...", "Create a new 3D scene..." }, opened);
			Assert.Contains("moon/moon.dxscene", Ids(director.pck.Root, "scene"));
		}
	}
}
