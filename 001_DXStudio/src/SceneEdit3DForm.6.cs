using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Microsoft.Win32;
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
		public SceneEdit3DForm()
		{
			InitializeComponent();
		}

		/// <summary>
		/// The world being edited; set by Link.
		/// </summary>
		public World3D sceneworld;

		public override WorldBase SceneWorld
		{
			get { return sceneworld; }
		}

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

		string defaultlayout = string.Empty;
		bool allowpaint = true;
		bool hideconsole = true;
		bool firstupdate = true;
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
		private LayoutManagerControl layoutManager1;

		public void Link(string editfilename, MemoryPack thispck, World3D thisworld3d)
		{
			sceneworld = thisworld3d;
			sceneworld.se = this;

			editFile = editfilename;

			prs = new PRS3DControl();
			prs.Owner = DXStudioRootForm.Instance;
			prs.Link(this);

			using (RegistryKey rk = Registry.CurrentUser.CreateSubKey("Software\\Zenrerix\\DX Studio\\Editor"))
			{
				if (rk != null && rk.GetValue("NoHideConsole") != null)
				{
					hideconsole = (((int)rk.GetValue("NoHideConsole")) > 0) ? false : true;
				}
			}

			// The panels are made on Load; a form linked before it is shown gets them now.
			if (op == null) CreateForms();
			LoadSettings();

			InitDoc();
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
			sceneObjectContextControl1.Size = new Size(0, 0);
			Controls.Add(sceneObjectContextControl1);

			// The layout manager is a further tab of the properties bar, "dcLayoutManager".
			layoutManager1 = new LayoutManagerControl();
			layoutManager1.Dock = DockStyle.Fill;
			PanelDockContainer pdcLayout = new PanelDockContainer();
			pdcLayout.Controls.Add(layoutManager1);
			DockContainerItem dcLayoutManager = new DockContainerItem();
			dcLayoutManager.Name = "dcLayoutManager";
			dcLayoutManager.Text = "Layout";
			dcLayoutManager.Control = pdcLayout;
			barProperties.Controls.Add(pdcLayout);
			barProperties.Items.Add(dcLayoutManager);

			sceneObjects1.SetScene(this);
			sceneMeshes1.SetScene(this);
			sceneParticles1.SetScene(this);
			sceneSounds1.SetScene(this);
			sceneEnvironments1.SetScene(this);
			sceneFonts1.SetScene(this);
			sceneModules1.SetScene(this);
			sceneControls1.SetScene(this);
			fileResources1.SetPack(((EditorInfo)this.Tag).FullSrc, this);
			sceneObjectContextControl1.Link(this);
			layoutManager1.Link(DXStudioRootForm.Instance.director, this);

			// The player is created only once; later calls keep the existing one.
			if (axDXStudioPlayer1 == null) InitLivePlayer();
		}

		/// <summary>
		/// Creates the viewport player in panelViewWorld and loads the 3D viewport document from
		/// the install path.
		/// </summary>
		public void InitLivePlayer()
		{
			try
			{
				axDXStudioPlayer1 = new AxDXStudioPlayerDLLLib.AxDXStudioPlayer();
				axDXStudioPlayer1.Dock = DockStyle.Fill;
				panelViewWorld.Controls.Add(axDXStudioPlayer1);

				((System.ComponentModel.ISupportInitialize)(axDXStudioPlayer1)).BeginInit();
				axDXStudioPlayer1.Enabled = true;
				axDXStudioPlayer1.Name = "axDXStudioPlayer1";
				axDXStudioPlayer1.TabIndex = 2;

				axDXStudioPlayer1.Load += new AxDXStudioPlayerDLLLib._IDXStudioPlayerEvents_LoadEventHandler(axDXStudioPlayer1_Load);
				axDXStudioPlayer1.Receive += new AxDXStudioPlayerDLLLib._IDXStudioPlayerEvents_ReceiveEventHandler(axDXStudioPlayer1_Receive);

				axDXStudioPlayer1.DisplaySettings = "<display frame='yes' hidecursor='no' hideconsole='no' hidecontext='yes' maxfps='30' unthrottled='no' priority='normal' syncrefresh='yes' changeresolution='no' userresize='yes' workarea='no' windowmask='no' src='' multisampling='no' only2d='no' embeddeddocument=\"" + DXStudioRootForm.Instance.currentfilename + "\"/>";
				axDXStudioPlayer1.CustomStreamBackgroundCol = "#606060";
				axDXStudioPlayer1.HideInactiveInfo = true;

				((System.ComponentModel.ISupportInitialize)(axDXStudioPlayer1)).EndInit();

				axDXStudioPlayer1.src = Path.Combine(DXStudioRootForm.Instance.installpath, @"res\viewport_scene3d.dxstudio");
				axDXStudioPlayer1.DoVerb(0);
			}
			catch
			{
				if (axDXStudioPlayer1 != null)
				{
					if (panelViewWorld.Controls.Contains(axDXStudioPlayer1))
					{
						panelViewWorld.Controls.Remove(axDXStudioPlayer1);
					}
					axDXStudioPlayer1 = null;
				}
				Utils.ShowMessageBox("The DX Studio Player is not correctly installed for this editor.  Please reinstall the editor, or reinstall a version of the player to match.");

				bool cancel = false;
				DXStudioRootForm.Instance.RemoveEditor(this.EI, out cancel);
			}
		}

		/// <summary>
		/// Pushes the document to the viewport player as the 2D editor does: library and scene
		/// resources that changed, the header with scripts and sequences renamed so they don't run,
		/// then the selection and the viewport settings.
		/// </summary>
		private void SetLiveWindowData()
		{
			if (!livewindowready) return;
			if (this.pck == null) return;

			byte[] headerData = null;
			foreach (MemoryPack mpl in DXStudioRootForm.Instance.AllPacks)
			{
				if (mpl.FullSrc.ToLower().EndsWith(".dxlibrary"))
				{
					foreach (MemoryPackEntry mpe in mpl.Contents)
					{
						if (ps.ShouldUpdate(mpe.FullSrc, mpe.DataLength, mpe.CRC))
						{
							byte[] data = mpe.DataUnexpanded;
							if (data != null)
							{
								s.SetResourceData(mpe.FullSrc, data, (uint)data.Length);
							}
						}
					}
				}
			}
			pck.CommitSubPacks(pck);
			foreach (MemoryPackEntry mpe in pck.Contents)
			{
				if (mpe.Name == "header.xml")
				{
					if (pck.SendHeader || !livewindowupdated)
					{
						string headerString = pck.Header;
						headerString = headerString.Replace("<script>", "<dummyscript>");
						headerString = headerString.Replace("<script ", "<dummyscript ");
						headerString = headerString.Replace("</script>", "</dummyscript>");
						headerString = headerString.Replace("<sequence ", "<dummysequence ");
						headerString = headerString.Replace("</sequence>", "</dummysequence>");
						// Physics engines are off in the viewport.
						headerString = headerString.Replace("<prop id=\"engine\" type=\"string\" value=\"physx\" />", "<prop id=\"engine\" type=\"string\" value=\"none\" />");
						headerString = headerString.Replace("<prop id=\"engine\" type=\"string\" value=\"bullet\" />", "<prop id=\"engine\" type=\"string\" value=\"none\" />");

						using (MemoryStream ms = new MemoryStream())
						{
							byte[] headerRawData = System.Text.Encoding.UTF8.GetBytes(headerString);
							ms.Write(System.Text.Encoding.UTF8.GetPreamble(), 0, System.Text.Encoding.UTF8.GetPreamble().Length);
							ms.Write(headerRawData, 0, headerRawData.Length);
							headerData = ms.ToArray();
						}
						pck.SendHeader = false;
					}
				}
				else
				{
					if (ps.ShouldUpdate(mpe.FullSrc, mpe.DataLength, mpe.CRC))
					{
						byte[] data = mpe.Data;
						if (data != null)
						{
							s.SetResourceData(mpe.Name, data, (uint)data.Length);
						}
					}
				}
			}

			if (headerData != null)
			{
				s.SetResourceData("header.xml", headerData, (uint)headerData.Length);
			}

			string selectiondata = string.Empty;
			foreach (SelectedObjectInfo soi in Som.Selection)
			{
				selectiondata = (selectiondata.Length == 0) ? soi.id : selectiondata + "," + soi.id;
			}
			axDXStudioPlayer1.Send("system.script.selectionSet('" + selectiondata + "')");

			if (hideconsole) axDXStudioPlayer1.Send("system.consoleHide=true;");

			// The viewport toggles kept on the tool bar.
			axDXStudioPlayer1.Send("system.script.showEffects(" + (ShowEffects.Checked ? "true" : "false") + ");");
			axDXStudioPlayer1.Send("system.script.showPlugins(" + (ShowPlugins.Checked ? "true" : "false") + ");");
			axDXStudioPlayer1.Send("system.script.setWireframe(" + (RenderWireframe.Checked ? "true" : "false") + ");");
			axDXStudioPlayer1.Send("system.script.playAnimations(" + (buttonItemPlay.Checked ? "true" : "false") + ");");
			axDXStudioPlayer1.Send("system.script.playSound(" + (buttonItemSound.Checked ? "true" : "false") + ");");

			GridConfig3D gc = sceneworld.GridConfig;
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

			firstupdate = false;
			livewindowupdated = true;
		}

		/// <summary>
		/// Sets the tool: the tool bar's checks, the player's mouse mode and the world's action.
		/// </summary>
		private void SetAction(DisplayAction thisaction)
		{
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
				axDXStudioPlayer1.Send("system.script.setMode('" + mode + "');");
			}

			if (sceneworld != null) sceneworld.SetAction(thisaction);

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
			if (systemchanging) return;

			sdpaintod = null;
			if ((sceneworld != null) && (Som.Selection.Count > 0))
			{
				sdpaintod = sceneworld.FindObjectDefForObject(Som.Selection[0].id) as ObjectDef3D;
			}
			sdpaintmapindex = (int)valueSliderPaintMapIndex.Value;
			sdpaintlookupfilename = (comboBoxSDMode.SelectedIndex == 1 ? "sdmap" : "sdxyz") + sdpaintmapindex + ".dtef";

			if (!livewindowready) return;

			Color c = colorSwatchPaintCol.Color;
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

		internal override void ChangedAll(bool sendchange)
		{
			if (sceneworld == null) return;
			if (op == null) return;

			sceneworld.se = this;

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
			DXStudioRootForm.Instance.sourceedit.ChangedAll();
			DXStudioRootForm.Instance.UpdateProperties();

			if (livewindowready && sendchange) SetLiveWindowData();
		}

		internal override void UpdateMenus()
		{
			if (!DXStudioRootForm.Instance.EditorActive(this)) return;

			if (MemPack != null)
			{
				MenuSetText("Undo", MemPack.UndoAvailable ? "Undo " + MemPack.UndoText : "Undo");
				MenuSetEnabled("Undo", MemPack.UndoAvailable);
				MenuSetText("Redo", MemPack.RedoAvailable ? "Redo " + MemPack.RedoText : "Redo");
				MenuSetEnabled("Redo", MemPack.RedoAvailable);
			}

			MenuSetEnabled("EditXMLSource", true);
			MenuSetEnabled("EditScript", true);

			if (sceneworld != null)
			{
				sceneworld.ShowKeyframes(this, !hideFloating);
			}

			IDataObject idataObject = Clipboard.GetDataObject();
			MenuSetEnabled("Paste", (idataObject != null) && idataObject.GetDataPresent(DataFormats.UnicodeText));

			bool anysel = (Som != null) && (Som.Selection.Count > 0);
			MenuSetEnabled("Cut", anysel);
			MenuSetEnabled("Copy", anysel);
			MenuSetEnabled("Duplicate", anysel);
			MenuSetEnabled("Remove", anysel);
		}

		internal override void EditSceneProperties()
		{
			DXStudioRootForm.Instance.ShowProperties((SceneEditBaseForm)this);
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
			if (forceNew) livewindowupdated = false;
			if (livewindowready) SetLiveWindowData();
		}

		internal override void SuspendWorldPanels()
		{
			allowpaint = false;
			panelViewWorld.SuspendLayout();
		}

		internal override void ResumeWorldPanels()
		{
			allowpaint = true;
			panelViewWorld.ResumeLayout(true);
		}

		public void DoCut()
		{
			string cj = sceneworld.Copy();
			try
			{
				Clipboard.SetDataObject(cj, true);
			}
			catch
			{
				Utils.ShowMessageBox("Unable to copy to the Windows clipboard - operation failed.", "Clipboard Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}
			sceneworld.RemoveSelected();
		}

		public void DoCopy()
		{
			string cj = sceneworld.Copy();
			try
			{
				Clipboard.SetDataObject(cj, true);
			}
			catch
			{
				Utils.ShowMessageBox("Unable to copy to the Windows clipboard - operation failed.", "Clipboard Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		public void DoPaste(int pos)
		{
			IDataObject idataObject = Clipboard.GetDataObject();
			if ((idataObject == null) || !idataObject.GetDataPresent(DataFormats.UnicodeText)) return;
			string cj = (string)idataObject.GetData(DataFormats.UnicodeText);

			if (sceneworld.Paste(pos, cj))
				ChangedDoc("Paste");
		}

		public void SetSelVis(bool state)
		{
			sceneObjects1.SetSelVis(state);
		}

		public void SetSelVisToggle()
		{
			sceneObjects1.SetSelVisToggle();
		}

		public void PopupContextMenu(Point p)
		{
			sceneObjectContextControl1.Popup();
		}

		public void ShowObjectProperties()
		{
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
			ChangedAll(false);
		}

		public void ViewSceneAll()
		{
			if (livewindowready)
			{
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
			if (this.Disposing) return;
			try
			{
				using (RegistryKey rk = Registry.CurrentUser.CreateSubKey(@"Software\Zenrerix\DX Studio\Editor\3D\WindowLayout"))
				{
					if (rk != null)
					{
						rk.SetValue(@"_LastLayout", dotNetBarManager1.LayoutDefinition);
					}
				}
			}
			catch
			{
			}
		}

		public void ResetLayout()
		{
			Utils.ApplyLayout(dotNetBarManager1, defaultlayout, defaultlayout);
		}

		/// <summary>
		/// Applies a tool window layout saved by the layout manager; a key starting with "[" is
		/// the designer's default.
		/// </summary>
		public void SetLayout(string layoutkey)
		{
			if (layoutkey.StartsWith("["))
			{
				ResetLayout();
				return;
			}
			using (RegistryKey rk = Registry.CurrentUser.OpenSubKey(@"Software\Zenrerix\DX Studio\Editor\3D\WindowLayouts\" + layoutkey))
			{
				if (rk != null)
				{
					string output = (string)rk.GetValue("Layout");
					if (output != null && output.Length > 0)
					{
						Utils.ApplyLayout(dotNetBarManager1, output, defaultlayout);
					}
				}
			}
		}

		/// <summary>
		/// Adds this editor's items to the root menu bar; RemoveMenus takes the same items out by
		/// name.
		/// </summary>
		public void AddMenus(DotNetBarManager bm)
		{
			if (bm == null) return;
			Bar bMain = bm.Bars["mainmenu"];
			if (bMain == null) return;

			ButtonItem biTop;
			ButtonItem biItem;

			biTop = (ButtonItem)bMain.GetItem("Edit");
			biItem = new ButtonItem("Undo", "&Undo");
			biItem.Image = DXStudio.Properties.Resources.Undo;
			biItem.Shortcuts.Add(eShortcut.CtrlZ);
			biTop.SubItems.Add(biItem);
			biItem = new ButtonItem("Redo", "&Redo");
			biItem.Image = DXStudio.Properties.Resources.Redo;
			biItem.Shortcuts.Add(eShortcut.CtrlY);
			biTop.SubItems.Add(biItem);
			biItem = new ButtonItem("Cut", "Cu&t");
			biItem.BeginGroup = true;
			biItem.Image = DXStudio.Properties.Resources.scissors_24;
			biTop.SubItems.Add(biItem);
			biItem = new ButtonItem("Copy", "&Copy");
			biItem.Image = DXStudio.Properties.Resources.copy_24;
			biTop.SubItems.Add(biItem);
			biItem = new ButtonItem("Paste", "&Paste");
			biItem.Image = DXStudio.Properties.Resources.paste_24;
			biTop.SubItems.Add(biItem);
			biItem = new ButtonItem("Duplicate", "&Duplicate");
			biItem.BeginGroup = true;
			biItem.Shortcuts.Add(eShortcut.CtrlD);
			biTop.SubItems.Add(biItem);
			biItem = new ButtonItem("Remove", "&Remove");
			biItem.Image = DXStudio.Properties.Resources.close2_24;
			biTop.SubItems.Add(biItem);
			biItem = new ButtonItem("EditScript", "&Edit Scene Script...");
			biItem.BeginGroup = true;
			biItem.Image = DXStudio.Properties.Resources.script_24;
			biTop.SubItems.Add(biItem);
			biItem = new ButtonItem("Properties", "&Scene Properties...");
			biItem.Image = DXStudio.Properties.Resources.gear_24;
			biTop.SubItems.Add(biItem);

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
			biItem.Click += new EventHandler(buttonViewSettings0_Click);
			biTop.SubItems.Add(biItem);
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

			biTop = (ButtonItem)bMain.GetItem("Tools");
			biItem = new ButtonItem("EditXMLSource", "&Edit XML Source...");
			biItem.Image = DXStudio.Properties.Resources.script_xml_24;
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
			biTop.SubItems.Clear();

			bMain.Items.Remove(bMain.GetItem("View"));
			bMain.Items.Remove(bMain.GetItem("Insert"));

			biTop = (ButtonItem)bMain.GetItem("Tools");
			foreach (string name in new string[] { "EditXMLSource", "MediaPlaylist", "ModuleManager", "Optimize", "TerrainGenerator" })
			{
				biTop.SubItems.Remove(bMain.GetItem(name));
			}

			DXStudioRootForm.Instance.GetToolBarDockSite().Controls.Remove(barToolsAction);
			DXStudioRootForm.Instance.GetToolBarDockSite().Controls.Remove(barToolsViewport);
		}
	}
}
