/*
 * Runs the 3D scene editor and keeps the scene world, the docked panels, the root window's menus
 * and an embedded viewport player in step. Link binds a World3D, builds the panels through
 * CreateForms, picks the Select tool and refreshes everything through ChangedAll. The viewport is
 * drawn by the player, which takes script text through Send. SetLiveWindowData pushes the
 * document, viewport toggles, grid and layout to it, and only once the player is ready and a pack
 * is loaded. SetAction keeps the tool bar checks, the player's mouse mode and the world's action
 * in agreement, and sends paint settings for the two paint tools. AddMenus and RemoveMenus put
 * items into the root menu bar and take them out again by name.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DXStudio.Instruments;
using DXStudio.Instruments.Scene;

namespace DXStudio
{
	/// <summary>
	/// The editor's own state and its bindings to the scene world, the panels, the root window's
	/// menus and the viewport player.
	/// </summary>
	public partial class SceneEdit3DForm : SceneEditBaseForm
	{
		/// <summary>
		/// Builds only the designer controls; the world, the extra panels and the player come later
		/// from Link.
		/// </summary>
		public SceneEdit3DForm()
		{
			InitializeComponent();
		}

		/// <summary>
		/// The world being edited; set by Link.
		/// </summary>
		public World3D sceneworld;

		/// <summary>
		/// Null until Link assigns sceneworld.
		/// </summary>
		public override WorldBase SceneWorld
		{
			get { return sceneworld; }
		}

		/// <summary>
		/// Null until CreateForms has run.
		/// </summary>
		public override FileResourcesControl FileRes
		{
			get { return fileResources1; }
		}

		public override SceneSoundsControl SceneSounds
		{
			get { return sceneSounds1; }
		}

		public SceneMeshesControl SceneMeshes
		{
			get { return sceneMeshes1; }
		}

		public override string BarLayoutDefinition
		{
			get { return dotNetBarManager1.LayoutDefinition; }
		}

		/// <summary>
		/// Applied by ResetLayout as both the layout and its fallback, and passed to SetLayout as
		/// the fallback; it starts empty.
		/// </summary>
		string defaultlayout = string.Empty;
		/// <summary>
		/// Cleared by SuspendWorldPanels and set again by ResumeWorldPanels.
		/// </summary>
		bool allowpaint = true;
		/// <summary>
		/// Starts true and is replaced in Link by HideConsoleSetting(); while true, each
		/// SetLiveWindowData send also hides the player's console.
		/// </summary>
		bool hideconsole = true;
		private List<string> cmds = new List<string>();
		/// <summary>
		/// What was last handed to the player, so unchanged resources are not sent again.
		/// </summary>
		private PlayerStatus ps = new PlayerStatus();
		/// <summary>
		/// The file inside the painted terrain mesh's pack that the player's scatter painting
		/// rewrites ("paint:" messages).
		/// </summary>
		private string sdpaintlookupfilename = string.Empty;
		/// <summary>
		/// Made in CreateForms together with op, so the op null checks also stand for this field
		/// being set.
		/// </summary>
		private LayoutManagerControl layoutManager1;

		/// <summary>
		/// Order matters: the world and its back reference come first, then the panels, then
		/// SetAction, and ChangedAll runs last so it finds both the world and the panels in place.
		/// </summary>
		public void Link(string editfilename, MemoryPack thispck, World3D thisworld3d)
		{
			sceneworld = thisworld3d;
			sceneworld.se = this;

			editFile = editfilename;

			prs = new PRS3DControl();
			prs.Owner = DXStudioRootForm.Instance;
			prs.Link(this);

			hideconsole = HideConsoleSetting();

			// The panels are made on Load; a form linked before it is shown gets them now.
			CreateForms();
			LoadSettings();

			InitDoc();
			// CreateForms has run by now, so the tool bar buttons exist and sceneworld is set, so
			// the world also receives the Select action.
			SetAction(DisplayAction.Select);

			panelViewWorld.BringToFront();
			UpdateTitle();
			ChangedAll();
		}

		/// <summary>
		/// Makes the panels the designer leaves empty and puts them in their dock containers.
		/// </summary>
		private void CreateForms()
		{
			// Makes repeat calls return at once: once op is set, a second call, such as one made
			// on Load after Link, keeps the existing panels.
			if (op != null) return;

			op = new ObjectProperties3DControl();
			op.AutoScroll = true;
			op.Dock = DockStyle.Top;
			op.Name = "op";
			op.se = this;
			panelDockContainerOP.Controls.Add(op);

			sceneObjects1 = new SceneObjectsControl();
			sceneObjects1.Dock = DockStyle.Fill;
			sceneObjects1.Name = "sceneObjects1";
			sceneObjects1.ShowToolbar = true;
			panelDockContainer1.Controls.Add(sceneObjects1);

			sceneMeshes1 = new SceneMeshesControl();
			sceneMeshes1.Dock = DockStyle.Fill;
			panelDockContainer6.Controls.Add(sceneMeshes1);

			sceneParticles1 = new SceneParticlesControl();
			sceneParticles1.Dock = DockStyle.Fill;
			panelDockContainer8.Controls.Add(sceneParticles1);

			sceneSounds1 = new SceneSoundsControl();
			sceneSounds1.Dock = DockStyle.Fill;
			panelDockContainer9.Controls.Add(sceneSounds1);

			sceneEnvironments1 = new SceneEnvironmentsControl();
			sceneEnvironments1.Dock = DockStyle.Fill;
			panelDockContainer10.Controls.Add(sceneEnvironments1);

			sceneFonts1 = new SceneFontsControl();
			sceneFonts1.Dock = DockStyle.Fill;
			panelDockContainer11.Controls.Add(sceneFonts1);

			sceneModules1 = new SceneModulesControl();
			sceneModules1.Dock = DockStyle.Fill;
			panelDockContainer3.Controls.Add(sceneModules1);

			sceneControls1 = new SceneControlsControl();
			sceneControls1.Dock = DockStyle.Fill;
			panelDockContainer2.Controls.Add(sceneControls1);

			fileResources1 = new FileResourcesControl();
			fileResources1.Dock = DockStyle.Fill;
			panelDockContainer13.Controls.Add(fileResources1);

			sceneObjectContextControl1 = new SceneObjectContextControl();
			// Zero size keeps it out of view; it is only there so PopupContextMenu can call its
			// Popup.
			sceneObjectContextControl1.Size = new Size(0, 0);
			Controls.Add(sceneObjectContextControl1);

			// The layout manager is a further tab of the properties bar, "dcLayoutManager".
			layoutManager1 = new LayoutManagerControl();
			layoutManager1.Dock = DockStyle.Fill;
			layoutManager1.Link(DXStudioRootForm.Instance.director, this); // before its Load fills the window layouts
			// The tab needs its container both in the bar's Controls and as the item's Control to
			// show its content.
			PanelDockContainer pdcLayout = new PanelDockContainer();
			pdcLayout.Controls.Add(layoutManager1);
			DockContainerItem dcLayoutManager = new DockContainerItem();
			dcLayoutManager.Name = "dcLayoutManager";
			dcLayoutManager.Text = "Layout";
			dcLayoutManager.Control = pdcLayout;
			barProperties.Controls.Add(pdcLayout);
			barProperties.Items.Add(dcLayoutManager);

			// Every panel is created before any of them is handed the scene.
			sceneObjects1.SetScene(this);
			sceneMeshes1.SetScene(this);
			sceneParticles1.SetScene(this);
			sceneSounds1.SetScene(this);
			sceneEnvironments1.SetScene(this);
			sceneFonts1.SetScene(this);
			sceneModules1.SetScene(this);
			sceneControls1.SetScene(this);
			// Requires Tag to already hold an EditorInfo. Any other object makes the cast throw,
			// and a null Tag fails on FullSrc.
			fileResources1.SetPack(((EditorInfo)this.Tag).FullSrc, this);
			sceneObjectContextControl1.Link(this);
			// The layouts are loaded and the default is chosen here because SetLiveWindowData
			// reads CurrentLayout.
			layoutManager1.RefreshViewportLayouts();
			layoutManager1.GotoDefault();

			// The player is created only once; later calls keep the existing one.
			if (axDXStudioPlayer1 == null) CreateLivePlayer(ref axDXStudioPlayer1, panelViewWorld, @"res\viewport_scene3d.dxstudio", axDXStudioPlayer1_Load, axDXStudioPlayer1_Receive);
		}

		/// <summary>
		/// Pushes the document and the selection to the viewport player, then the viewport settings.
		/// </summary>
		private void SetLiveWindowData()
		{
			// Nothing is sent before the player reports ready or while no pack is loaded; the
			// early return also leaves livewindowupdated unchanged.
			if (!livewindowready) return;
			if (this.pck == null) return;

			// livewindowupdated stays false until the first complete send reaches the end of this
			// method. LayoutActiveViews(true) clears it again.
			SendDocumentToPlayer(axDXStudioPlayer1, s, ps, livewindowupdated);

			if (hideconsole) axDXStudioPlayer1.Send("system.consoleHide=true;");

			// The viewport toggles kept on the tool bar.
			axDXStudioPlayer1.Send("system.script.showEffects(" + (ShowEffects.Checked ? "true" : "false") + ");");
			axDXStudioPlayer1.Send("system.script.showPlugins(" + (ShowPlugins.Checked ? "true" : "false") + ");");
			axDXStudioPlayer1.Send("system.script.setWireframe(" + (RenderWireframe.Checked ? "true" : "false") + ");");
			axDXStudioPlayer1.Send("system.script.playAnimations(" + (buttonItemPlay.Checked ? "true" : "false") + ");");
			axDXStudioPlayer1.Send("system.script.playSound(" + (buttonItemSound.Checked ? "true" : "false") + ");");

			GridConfig3D gc = sceneworld.GridConfig;
			// Thirteen positional arguments in a fixed order: snap flag, origin X Y Z, spacing X Y
			// Z, edge snap and range, rotation snap and angle, move factor, then the XZ grid flag.
			// The player must read them in this same order.
			axDXStudioPlayer1.Send("system.script.setGrid("
				+ (gc.SnapGrid ? "true" : "false") + ","
				+ XmlRW.MakeDecimal(gc.Origin.X) + ","
				+ XmlRW.MakeDecimal(gc.Origin.Y) + ","
				+ XmlRW.MakeDecimal(gc.Origin.Z) + ","
				+ XmlRW.MakeDecimal(gc.Spacing.X) + ","
				+ XmlRW.MakeDecimal(gc.Spacing.Y) + ","
				+ XmlRW.MakeDecimal(gc.Spacing.Z) + ","
				+ (gc.SnapEdge ? "true" : "false") + ","
				+ XmlRW.MakeDecimal(gc.EdgeRange) + ","
				+ (gc.SnapRotation ? "true" : "false") + ","
				+ XmlRW.MakeDecimal(gc.RotationAngle) + ","
				+ XmlRW.MakeDecimal(gc.MoveFactor) + ","
				+ (gc.GridDrawXZ ? "true" : "false")
				+ ");");

			// The viewport layout: its arrangement, its splitters and the settings of its four views.
			ViewportLayout vl = layoutManager1.CurrentLayout;
			// Builds a comma-joined list of object literals: the first pass adds no comma, so two
			// views give "{...},{...}", and an empty settings list gives an empty array.
			string views = string.Empty;
			foreach (ViewportCameraSettings vcs in vl.settings)
			{
				views += (views.Length > 0 ? "," : "") + "{type:" + (int)vcs.type + ",subtype:" + vcs.subtype + ",cameraid:'" + vcs.cameraid + "'"
					+ ",lighting:" + (vcs.lighting ? "true" : "false") + ",solid:" + (vcs.solid ? "true" : "false")
					+ ",normals:" + (vcs.normals ? "true" : "false") + ",backfaces:" + (vcs.backfaces ? "true" : "false")
					+ ",perspective:" + (vcs.perspective ? "true" : "false") + ",showdocsize:" + (vcs.showdocsize ? "true" : "false")
					+ ",textures:" + (vcs.textures ? "true" : "false") + ",grid:" + (vcs.grid ? "true" : "false")
					+ ",gridxy:" + (vcs.gridxy ? "true" : "false") + ",gridxz:" + (vcs.gridxz ? "true" : "false")
					+ ",gridyz:" + (vcs.gridyz ? "true" : "false") + "}";
			}
			// Sent as setLayout('arrangement', h0, h1, v0, v1, [views]): the two horizontal
			// splitters come before the two vertical ones.
			axDXStudioPlayer1.Send("system.script.setLayout('" + vl.arrangement + "',"
				+ XmlRW.MakeDecimal(vl.splitterh0) + ","
				+ XmlRW.MakeDecimal(vl.splitterh1) + ","
				+ XmlRW.MakeDecimal(vl.splitterv0) + ","
				+ XmlRW.MakeDecimal(vl.splitterv1) + ",["
				+ views + "]);");

			livewindowupdated = true;
		}

		/// <summary>
		/// Sets the tool: the tool bar's checks, the player's mouse mode and the world's action.
		/// </summary>
		private void SetAction(DisplayAction thisaction)
		{
			// Each button is checked only for its own action, so at most one of these nine stays
			// checked. Any other action leaves all nine unchecked.
			ToolSelect.Checked = (thisaction == DisplayAction.Select);
			ToolMove.Checked = (thisaction == DisplayAction.Move);
			ToolScale.Checked = (thisaction == DisplayAction.Scale);
			Rotate.Checked = (thisaction == DisplayAction.Rotate);
			Pan.Checked = (thisaction == DisplayAction.Pan);
			Zoom.Checked = (thisaction == DisplayAction.Zoom);
			OrbitSelection.Checked = (thisaction == DisplayAction.OrbitSelection);
			buttonItemSD.Checked = (thisaction == DisplayAction.PaintSD);
			buttonPaint.Checked = (thisaction == DisplayAction.PaintTexture);

			if (livewindowready)
			{
				// Select, and any action not named in the switch, reaches the player as "select".
				string mode = "select";
				switch (thisaction)
				{
					case DisplayAction.Move: mode = "move"; break;
					case DisplayAction.Scale: mode = "scale"; break;
					case DisplayAction.Rotate: mode = "rotate"; break;
					case DisplayAction.Pan: mode = "pan"; break;
					case DisplayAction.Zoom: mode = "zoom"; break;
					case DisplayAction.OrbitSelection: mode = "orbit"; break;
					case DisplayAction.PaintSD: mode = "paintsd"; break;
					case DisplayAction.PaintTexture: mode = "painttexture"; break;
				}
				// If the player is not ready, the mode is not sent at all.
				axDXStudioPlayer1.Send("system.script.setMode('" + mode + "');");
			}

			// Null before Link, in which case only the tool bar changes.
			if (sceneworld != null) sceneworld.SetAction(thisaction);

			// Entering either paint tool sends the current paint settings, so the player starts
			// with the values shown in the popups.
			if ((thisaction == DisplayAction.PaintSD) || (thisaction == DisplayAction.PaintTexture))
			{
				SetPaintData();
			}
		}

		/// <summary>
		/// Takes the mesh of the selected object as the paint target and sends the scatter and
		/// texture paint settings to the player.
		/// </summary>
		private void SetPaintData()
		{
			// Returns before anything is reset, so updates made by the program leave the paint
			// target and file name as they were.
			if (systemchanging) return;

			// Stays null when the world is unset, nothing is selected, or the first selected
			// object's definition is not an ObjectDef3D. Only the first selected object counts.
			sdpaintod = null;
			if ((sceneworld != null) && (Som.Selection.Count > 0))
			{
				sdpaintod = sceneworld.FindObjectDefForObject(Som.Selection[0].id) as ObjectDef3D;
			}
			sdpaintmapindex = (int)valueSliderPaintMapIndex.Value;
			// Example: mode index 1 with map index 2 gives "sdmap2.dtef", and any other mode index
			// with map index 2 gives "sdxyz2.dtef".
			sdpaintlookupfilename = (comboBoxSDMode.SelectedIndex == 1 ? "sdmap" : "sdxyz") + sdpaintmapindex + ".dtef";

			// The target and file name above are updated even without a ready player; only the
			// send is skipped.
			if (!livewindowready) return;

			Color c = colorSwatchPaintCol.Color;
			// sdmode uses the same SelectedIndex == 1 test as the file name, so "map" always pairs
			// with an sdmap file.
			string paintdata =
				"system.script.setPaintData({" +
				"sdmode:'" + (comboBoxSDMode.SelectedIndex == 1 ? "map" : "xyz") + "'," +
				"sdfile:'" + sdpaintlookupfilename + "'," +
				"billboard:" + (checkBoxSDBillboard.Checked ? "true" : "false") + "," +
				"billboardtype:" + XmlRW.MakeDecimal(valueSliderSDBillboardType.Value) + "," +
				"billboardsizefrom:" + XmlRW.MakeDecimal(valueSliderSDBillboardSizeFrom.Value) + "," +
				"billboardsizeto:" + XmlRW.MakeDecimal(valueSliderSDBillboardSizeTo.Value) + "," +
				"mesh:" + (checkBoxSDMesh.Checked ? "true" : "false") + "," +
				"meshindex:" + comboBoxSDMeshIndex.SelectedIndex + "," +
				"meshsizefrom:" + XmlRW.MakeDecimal(valueSliderSDMeshSizeFrom.Value) + "," +
				"meshsizeto:" + XmlRW.MakeDecimal(valueSliderSDMeshSizeTo.Value) + "," +
				"meshrotfrom:" + XmlRW.MakeDecimal(valueSliderSDMeshRotFrom.Value) + "," +
				"meshrotto:" + XmlRW.MakeDecimal(valueSliderSDMeshRotTo.Value) + "," +
				"alignnormal:" + (sdpaintalignsurfacenormal ? "true" : "false") + "," +
				"eraser:" + (checkBoxSDEraser.Checked ? "true" : "false") + "," +
				"eraserdiameter:" + XmlRW.MakeDecimal(valueSliderPaintEraserDiameter.Value) + "," +
				"paintmap:" + (checkBoxPaintMap.Checked ? "true" : "false") + "," +
				"mapindex:" + sdpaintmapindex + "," +
				"mapdiameter:" + XmlRW.MakeDecimal(valueSliderPaintMapDiameter.Value) + "," +
				"colour:'#" + string.Format("{0:x2}{1:x2}{2:x2}{3:x2}", c.R, c.G, c.B, c.A) + "'," +
				"channelcolor:" + (checkBoxPaintChannelColor.Checked ? "true" : "false") + "," +
				"channelalpha:" + (checkBoxPaintChannelAlpha.Checked ? "true" : "false") +
				"});";
			axDXStudioPlayer1.Send(paintdata);
		}

		/// <summary>
		/// Does nothing before Link or before CreateForms. The resource and definition panels are
		/// refreshed before the object tree, then the world view, menus and dialogs follow. The
		/// player is sent the data only when sendchange is true and it is ready.
		/// </summary>
		internal override void ChangedAll(bool sendchange)
		{
			if (sceneworld == null) return;
			if (op == null) return;

			sceneworld.se = this;
			layoutManager1.SyncGlobalProperties(true);

			fileResources1.RefreshResources();
			sceneFonts1.RefreshFonts();
			sceneSounds1.RefreshSounds();
			sceneMeshes1.RefreshDefs();
			sceneParticles1.RefreshParticles();
			sceneEnvironments1.RefreshDefs();
			sceneModules1.RefreshDefs();
			sceneControls1.RefreshDefs();
			sceneObjects1.RefreshWorld();
			sceneObjects1.UpdateMenus();

			UpdateWorld(true);
			UpdateMenus();

			sceneworld.RefreshDialogs();
			sceneworld.Changed();
			UpdateTitle();
			// Also refreshes the root window's source editor and property grid, which show this
			// document as well.
			DXStudioRootForm.Instance.sourceedit.ChangedAll();
			DXStudioRootForm.Instance.UpdateProperties();

			if (livewindowready && sendchange) SetLiveWindowData();
		}

		internal override void EditGridProperties()
		{
			DXStudioRootForm.Instance.ShowProperties((SceneEditBaseForm)this, "PropertiesScene3DGrid");
		}

		/// <summary>
		/// The viewports are drawn by the player; a new layout is sent to it.
		/// </summary>
		internal override void LayoutActiveViews(bool forceNew)
		{
			// Clearing the flag makes the next send treat the player as not yet updated.
			if (forceNew) livewindowupdated = false;
			if (livewindowready) SetLiveWindowData();
		}

		internal override void SuspendWorldPanels()
		{
			// Calls must come in pairs with ResumeWorldPanels, because the WinForms SuspendLayout
			// and ResumeLayout calls nest.
			allowpaint = false;
			panelViewWorld.SuspendLayout();
		}

		internal override void ResumeWorldPanels()
		{
			allowpaint = true;
			// Passing true runs any pending layout right away.
			panelViewWorld.ResumeLayout(true);
		}

		public void SetSelVis(bool state)
		{
			sceneObjects1.SetSelVis(state);
		}

		public void SetSelVisToggle()
		{
			sceneObjects1.SetSelVisToggle();
		}

		/// <summary>
		/// The point is not used; Popup decides its own position.
		/// </summary>
		public void PopupContextMenu(Point p)
		{
			sceneObjectContextControl1.Popup();
		}

		public void ShowObjectProperties()
		{
			// The dock item is found by its name, so it must match the name in the bar layout.
			Utils.ShowPanel(dotNetBarManager1, "dcObjectProperties");
		}

		/// <summary>
		/// New objects are made from the objects panel's Add Object menu, so it is brought forward.
		/// </summary>
		public void ShowCreatePanel()
		{
			Utils.ShowPanel(dotNetBarManager1, "dcObjects");
		}

		public void ShowModifyPanel()
		{
			ShowObjectProperties();
		}

		/// <summary>
		/// An object still being created was removed: the panels show the selection without it.
		/// </summary>
		public void CreateCancel()
		{
			// Passes false, so the panels refresh but nothing is sent to the player.
			ChangedAll(false);
		}

		public void ViewSceneAll()
		{
			if (livewindowready)
			{
				// The request is dropped if the player is not ready.
				axDXStudioPlayer1.Send("system.script.goOverview();");
			}
		}

		public void DoViewSelectionAll()
		{
			if (livewindowready)
			{
				axDXStudioPlayer1.Send("system.script.goSelection();");
			}
		}

		public void SaveWindowLayout()
		{
			// The key "3D" is the same one SetLayout reads.
			SaveWindowLayout(dotNetBarManager1, "3D");
		}

		public void ResetLayout()
		{
			Utils.ApplyLayout(dotNetBarManager1, defaultlayout, defaultlayout);
		}

		/// <summary>
		/// Applies a tool window layout saved by the layout manager.
		/// </summary>
		public void SetLayout(string layoutkey)
		{
			SetLayout(dotNetBarManager1, defaultlayout, "3D", layoutkey);
		}

		/// <summary>
		/// Adds this editor's items to the root menu bar; RemoveMenus takes the same items out by
		/// name.
		/// </summary>
		public void AddMenus(DotNetBarManager bm)
		{
			// Does nothing without a bar manager or a bar named "mainmenu".
			if (bm == null) return;
			Bar bMain = bm.Bars["mainmenu"];
			if (bMain == null) return;

			ButtonItem biTop;
			ButtonItem biItem;

			// AddEditMenu fills Edit; RemoveMenus later clears Edit's sub items but leaves the
			// Edit item in the bar.
			AddEditMenu(bMain);

			biTop = new ButtonItem("View", "&View");
			biItem = new ButtonItem("Overview", "&Overview");
			biItem.Shortcuts.Add(eShortcut.CtrlShiftO);
			biTop.SubItems.Add(biItem);
			biItem = new ButtonItem("ViewSelectionAll", "View &Selection");
			biTop.SubItems.Add(biItem);
			biItem = new ButtonItem("SelectAll", "&Select All");
			biItem.BeginGroup = true;
			biItem.Shortcuts.Add(eShortcut.CtrlA);
			biTop.SubItems.Add(biItem);
			biItem = new ButtonItem("SelectNone", "Select &None");
			biTop.SubItems.Add(biItem);
			biItem = new ButtonItem("LockSelection", "&Lock Selection");
			biItem.Shortcuts.Add(eShortcut.CtrlL);
			biItem.Image = DXStudio.Properties.Resources.lock_24;
			biTop.SubItems.Add(biItem);
			biItem = new ButtonItem("DefaultLayout", "&Default Window Layout");
			biItem.BeginGroup = true;
			biTop.SubItems.Add(biItem);
			biItem = new ButtonItem("LayoutManager", "Layout &Manager");
			// It is the only item here given a Click handler, and it shares the handler of the
			// viewport settings button.
			biItem.Click += new EventHandler(buttonViewSettings0_Click);
			biTop.SubItems.Add(biItem);
			// Index 3 places View after the bar's first three items, and Insert goes at index 4,
			// right after View.
			bMain.Items.Insert(3, biTop);

			biTop = new ButtonItem("Insert", "&Insert");
			biItem = new ButtonItem("Mesh", "&Mesh...");
			biItem.Image = DXStudio.Properties.Resources.objects_16;
			biTop.SubItems.Add(biItem);
			biItem = new ButtonItem("Camera", "&Camera");
			biItem.BeginGroup = true;
			biTop.SubItems.Add(biItem);
			biItem = new ButtonItem("Light", "&Light");
			biTop.SubItems.Add(biItem);
			biItem = new ButtonItem("Text", "&Text");
			biItem.Image = DXStudio.Properties.Resources.text_24;
			biTop.SubItems.Add(biItem);
			biItem = new ButtonItem("Effect Point", "Effect &Point");
			biItem.BeginGroup = true;
			biItem.Image = DXStudio.Properties.Resources.effect_point;
			biTop.SubItems.Add(biItem);
			biItem = new ButtonItem("Effect Plane", "Effect P&lane");
			biItem.Image = DXStudio.Properties.Resources.effect_plane;
			biTop.SubItems.Add(biItem);
			biItem = new ButtonItem("Effect Cube", "Effect C&ube");
			biTop.SubItems.Add(biItem);
			biItem = new ButtonItem("Waypoint", "&Waypoint");
			biItem.BeginGroup = true;
			biTop.SubItems.Add(biItem);
			biItem = new ButtonItem("Emitter", "&Emitter");
			biTop.SubItems.Add(biItem);
			biItem = new ButtonItem("Terrain", "Te&rrain");
			biTop.SubItems.Add(biItem);
			bMain.Items.Insert(4, biTop);

			// The Tools item must already be in the bar; if it is missing, the cast yields null
			// and SubItems throws.
			biTop = (ButtonItem)bMain.GetItem("Tools");
			biItem = new ButtonItem("EditXMLSource", "&Edit XML Source...");
			biItem.Image = DXStudio.Properties.Resources.script_xml_24;
			// Indexes 0 to 4 put these five items at the top of Tools, in this order, above its
			// existing items.
			biTop.SubItems.Insert(0, biItem);
			biItem = new ButtonItem("MediaPlaylist", "&Media Playlist...");
			biItem.BeginGroup = true;
			biTop.SubItems.Insert(1, biItem);
			biItem = new ButtonItem("ModuleManager", "Module Mana&ger...");
			biTop.SubItems.Insert(2, biItem);
			biItem = new ButtonItem("Optimize", "&Optimize Scene...");
			biTop.SubItems.Insert(3, biItem);
			biItem = new ButtonItem("TerrainGenerator", "&Terrain Generator...");
			biTop.SubItems.Insert(4, biItem);

			bMain.RecalcLayout();

			UpdateMenus();

			// The Parent check stops a repeat call from adding the tool bars to the root dock site
			// twice.
			if (barToolsAction.Parent == null) DXStudioRootForm.Instance.GetToolBarDockSite().Controls.Add(barToolsAction);
			if (barToolsViewport.Parent == null) DXStudioRootForm.Instance.GetToolBarDockSite().Controls.Add(barToolsViewport);
			barToolsAction.Visible = true;
			barToolsViewport.Visible = true;
		}

		public void RemoveMenus(DotNetBarManager bm)
		{
			if (bm == null) return;
			Bar bMain = bm.Bars["mainmenu"];
			if (bMain == null) return;

			ButtonItem biTop = (ButtonItem)bMain.GetItem("Edit");
			// Only the sub items are cleared, so the Edit item stays in the bar for the next
			// AddMenus to fill.
			biTop.SubItems.Clear();

			bMain.Items.Remove(bMain.GetItem("View"));
			bMain.Items.Remove(bMain.GetItem("Insert"));

			biTop = (ButtonItem)bMain.GetItem("Tools");
			// These names must match the ones AddMenus gives the Tools items, because they are
			// removed by name.
			foreach (string name in new string[] { "EditXMLSource", "MediaPlaylist", "ModuleManager", "Optimize", "TerrainGenerator" })
			{
				biTop.SubItems.Remove(bMain.GetItem(name));
			}

			// This clears the bars' Parent, so a later AddMenus docks them again.
			DXStudioRootForm.Instance.GetToolBarDockSite().Controls.Remove(barToolsAction);
			DXStudioRootForm.Instance.GetToolBarDockSite().Controls.Remove(barToolsViewport);
		}
	}
}
