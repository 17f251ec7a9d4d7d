/*
 * Runs a 2D scene editor whose viewport is an embedded player control. Toolbar clicks, menu items
 * and keys become script strings sent to the player. The player's own events come back as text
 * commands that edit the scene's XML. Incoming commands are queued by the player's Receive handler
 * under a lock on the root form instance. A 50 ms timer drains that queue through ProcessCommands,
 * commits pending world changes and refreshes the panels. ChangedAll rebuilds every docked panel
 * from the pack and, once the player has loaded its scene, pushes the document, workspace colours
 * and grid to it. Link must be called with the form's Tag already holding an EditorInfo, and the
 * docked object and property panels are only built when the form loads.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using System.Xml;
using System.Xml.XPath;
using System.IO;
using System.IO.Compression;
using System.Management;

using Microsoft.Win32;
using AxDXStudioPlayerDLLLib;
using DXStudioPlayerDLLLib;
using System.Diagnostics;
using DevComponents.DotNetBar;
using DXStudio.Instruments;
using DXStudio.Instruments.Scene;
using DXStudio.Own3D;

namespace DXStudio
{
    public partial class SceneEdit2DForm : SceneEditBaseForm
    {
        /// <summary>
        /// Only builds the designer layout; the world, pack, live player and code-built panels are
        /// attached later by Link and the Load handler.
        /// </summary>
        public SceneEdit2DForm()
        {
            InitializeComponent();
       }
        
        /// <summary>
        /// Resolves the world on every read rather than caching it, so it follows whatever pack
        /// fullsrc currently names, and it yields null when that pack is missing, not a ZIP entry,
        /// or holds a world that is not a World2D.
        /// </summary>
        public World2D sceneworld
        {
            get
            {
                // An empty fullsrc (the state before Link) or "#" selects the root editor's own
                // pack instead of a named memory pack.
                if (fullsrc == "#" || fullsrc == String.Empty)
                {
                    return DXStudioRootForm.Instance.rooteditorinfo.pck.World as World2D;
                }
                else
                {
                    MemoryPackEntry mpe = DXStudioRootForm.Instance.FindMemoryPackEntry(fullsrc);
                    if (mpe == null)
                        return null;
                    // Only ZIP entries are looked up as packs with a world; any other entry kind
                    // makes the property return null.
                    if (mpe.IsZIP)
                    {
                        return DXStudioRootForm.Instance.FindMemoryPack(fullsrc).World as World2D;
                    }
                    return null;
                }
            }
        }

        public override WorldBase SceneWorld
        {
            get
            {
                return sceneworld;
            }
        }

        public override FileResourcesControl FileRes
        {
            get
            {
                return fileResources1;
            }
        }

        /// <summary>
        /// Returns the dock manager's current serialized layout, the same kind of text that the
        /// Load handler reads back from the registry and applies.
        /// </summary>
        public override string BarLayoutDefinition
        {
            get
            {
                return dotNetBarManager1.LayoutDefinition;
            }
        }
        
        /// <summary>
        /// Chooses which pack sceneworld reads. It stays empty until Link copies the world's own
        /// source path in.
        /// </summary>
        private string fullsrc = string.Empty;

        ArrayList activeviews = new ArrayList();

        /// <summary>
        /// Binds the form to a world and finishes setup. The steps run in a fixed order because
        /// later ones read state set by earlier ones. The Tag cast on this path needs an EditorInfo
        /// already stored in Tag. With null it fails with a NullReferenceException, and with
        /// another type with an InvalidCastException.
        /// </summary>
        public void Link(string editfilename, MemoryPack thispck, World2D thisworld2d)
        {
            // This is set first because the sceneworld getter depends on fullsrc; reading
            // sceneworld before this line would resolve against the root pack instead.
            fullsrc = thisworld2d.fullsrc;
            if (this.sceneworld != null)
            {
                sceneworld.se = this;
            }

            editFile = editfilename;

            // prs must exist before ChangedAll runs below, because UpdateWorld reads prs.Visible.
            prs = new PRS2DControl();
            prs.Owner = DXStudioRootForm.Instance;
            prs.Link(this);

            hideconsole = HideConsoleSetting();

            if (fileResources1 != null)
            {
                fileResources1.SetPack(((EditorInfo)this.Tag).FullSrc, this);
            }

            InitDoc();
            // Puts the tool buttons, player mode and world into the selection state before the
            // first full refresh.
            SetAction(DisplayAction.Select);

            panelViewWorld.BringToFront();

            UpdateTitle();

            // A full refresh that reloads the grid, repopulates every panel and, if the player is
            // already ready, sends the document to it.
            ChangedAll();
        }
        /// <summary>
        /// Cleared by SuspendWorldPanels and set again by ResumeWorldPanels; the viewport's
        /// SizeChanged handler returns early while it is false.
        /// </summary>
        private bool allowpaint = true;

        /// <summary>
        /// Built in code by CreateForms during Load, so it is null before the form has loaded;
        /// UpdateWorld checks for that.
        /// </summary>
        public ObjectProperties2DControl op;
        public PRS2DControl prs;
        /// <summary>
        /// Also created only in CreateForms; UpdatePanels, ChangedAll and SceneEdit_Closing all
        /// test it for null because they may run before Load.
        /// </summary>
        public SceneObjectsControl sceneObjects1;

        /// <summary>
        /// Captured in the Load handler from the designer-built layout before any saved layout
        /// replaces it, and used by ResetLayout, SetLayout and the fallback path of the registry
        /// read.
        /// </summary>
        string defaultlayout = String.Empty;

        /// <summary>
        /// Replaced in Link by HideConsoleSetting; while true, every SetLiveWindowData call tells
        /// the player to hide its console.
        /// </summary>
        bool hideconsole = true;

        /// <summary>
        /// Creates the object-properties control and the scene-objects list and docks them into
        /// their designer panels. It then hands this form to every instrument control through
        /// SetScene or Link, so they can call back into it. It finishes by creating the live player
        /// if it does not exist yet.
        /// </summary>
        private void CreateForms()
        {
            // To centralize the instrument UI under the Dock Container
            op = new ObjectProperties2DControl();
            op.AutoScroll = true;
            op.AutoScrollMinSize = new System.Drawing.Size(0, 200);
            op.AutoSize = true;
            op.BackColor = System.Drawing.SystemColors.InactiveCaptionText;
            op.Dock = System.Windows.Forms.DockStyle.Fill;
            op.Location = new System.Drawing.Point(0, 0);
            op.Name = "op";
            op.Size = new System.Drawing.Size(241, 539);
            op.TabIndex = 0;

            op.se = this;

            this.panelDockContainer3.Controls.Add(op);

            sceneObjects1 = new SceneObjectsControl();

            sceneObjects1.Dock = System.Windows.Forms.DockStyle.Fill;
            sceneObjects1.Location = new System.Drawing.Point(0, 0);
            sceneObjects1.Name = "sceneObjects1";
            sceneObjects1.ShowToolbar = true;
            sceneObjects1.Size = new System.Drawing.Size(241, 255);
            sceneObjects1.TabIndex = 0;

            this.panelDockContainer1.Controls.Add(this.sceneObjects1);

            sceneObjects1.SetScene(this);
            sceneSounds1.SetScene(this);
            sceneFonts1.SetScene(this);
            sceneBitmaps1.SetScene(this);
            sceneControls1.SetScene(this);
            this.fileResources1.SetPack(((EditorInfo)this.Tag).FullSrc, this);
            this.sceneObjectContextControl1.Link(this);

            // Guarded so that running CreateForms again does not build a second player inside
            // panelViewWorld.
            if(axDXStudioPlayer1 == null) InitLivePlayer();
        }

        public override SceneSoundsControl SceneSounds
        {
            get
            {
                return sceneSounds1;
            }
        }
        /// <summary>
        /// A re-entry guard shared by UpdatePanels and UpdateWorld. While either one runs, a nested
        /// call to either returns at once instead of recursing through the refreshes it triggers.
        /// </summary>
        bool systemchanging = false;
        public void UpdatePanels()
        {
            if (systemchanging) return;
            systemchanging = true;
  
            if (sceneObjects1 != null)
            {
                sceneObjects1.UpdateMenus();
            }

            systemchanging = false;
        }
        public void SaveWindowLayout()
        {
            SaveWindowLayout(dotNetBarManager1, "2D");
        }
        public void DoEditScript()
        {
            // Scripting only ever targets the first selected object; with nothing selected the
            // method does nothing.
            ObjectInfo oi = sceneworld.SelectionInfo(0); // Only Works On 1st ObjId Currently
            if (oi == null)
            {
                return;
            }

            EditScript(oi.id);
        }
        public void ResetLayout()
        {
            // Passing defaultlayout as both arguments restores the layout the designer produced,
            // ignoring any layout loaded from the registry.
            Utils.ApplyLayout(dotNetBarManager1, defaultlayout, defaultlayout);
        }
        public void SetLayout(string layoutkey)
        {
            SetLayout(dotNetBarManager1, defaultlayout, "2D", layoutkey);
        }
        /// <summary>
        /// The point is not used; positioning is left to sceneObjectContextControl1's own Popup.
        /// </summary>
        public void PopupContextMenu(Point p)
        {
            sceneObjectContextControl1.Popup(); 
        }
        public void ShowObjectProperties()
        {
            Utils.ShowPanel(dotNetBarManager1, "dcObjectProperties");
        }
        /// <summary>
        /// Adds this editor's menus to the host's main menu bar named "mainmenu", and does nothing
        /// if the manager or that bar is missing. RemoveMenus undoes it by item name, so the names
        /// given here must match the names removed there.
        /// </summary>
        public void AddMenus(DevComponents.DotNetBar.DotNetBarManager bm)
        {

            if (bm == null) return;
            Bar bMain = bm.Bars["mainmenu"];

            if (bMain == null) return;

            ButtonItem biTop;
            ButtonItem biItem;
            AddEditMenu(bMain);

            // Each ButtonItem is created with a name and a caption. The name is what ItemClick
            // switches on, so "Overview", "ZoomToFit" and the rest map straight to handlers there.
            biTop = new ButtonItem("View", "&View");
            biItem = new ButtonItem("Overview", "&Overview");
            biItem.Shortcuts.Add(eShortcut.CtrlShiftO);
            biTop.SubItems.Add(biItem);

            biItem = new ButtonItem("ActualPixels", "&Actual Pixels");
            biTop.SubItems.Add(biItem);
            biItem = new ButtonItem("ZoomToFit", "&Zoom To Fit");
            biTop.SubItems.Add(biItem);
          
            biItem = new ButtonItem("SelectAll", "&Select All");
            biItem.BeginGroup = true;
            biItem.Shortcuts.Add(eShortcut.CtrlA);
            biTop.SubItems.Add(biItem);

            biItem = new ButtonItem("SelectNone", "&Select None");
            biTop.SubItems.Add(biItem);

            biItem = new ButtonItem("LockSelection", "&Lock Selection");
            biItem.Shortcuts.Add(eShortcut.CtrlL);
            biItem.Image = DXStudio.Properties.Resources.lock_24;
            biTop.SubItems.Add(biItem);
            biItem = new ButtonItem("RestrictMouseToX", "&Restrict Mouse To X");
            biItem.BeginGroup = true;
            biTop.SubItems.Add(biItem);
            biItem = new ButtonItem("RestrictMouseToY", "&Restrict Mouse To Y");
            biTop.SubItems.Add(biItem);
            // View goes in at position 3 and Insert at position 4 of the main bar, so the main bar
            // must already hold at least three items, or Insert throws.
            bMain.Items.Insert(3, biTop);

            // Insert Menu
            biTop = new ButtonItem("Insert", "&Insert");

            biItem = new ButtonItem("AddBitmap", "Add &Bitmap...");
            biItem.BeginGroup = true;
            biItem.Image = DXStudio.Properties.Resources.paint_24;
            biTop.SubItems.Add(biItem);
            biItem = new ButtonItem("Label", "&Label");
            biItem.Image = DXStudio.Properties.Resources.text_24;
            biTop.SubItems.Add(biItem);
            biItem = new ButtonItem("Text", "&Text");
            biItem.Image = DXStudio.Properties.Resources.text_24;
            biTop.SubItems.Add(biItem);
            biItem = new ButtonItem("List", "L&ist");
            biItem.Image = DXStudio.Properties.Resources.text_24;
            biTop.SubItems.Add(biItem);
            biItem = new ButtonItem("AddBitmapButton", "&Bitmap Button");
            biItem.Image = DXStudio.Properties.Resources.bitmapbutton_24;
            biTop.SubItems.Add(biItem);

            biItem = new ButtonItem("EffectPoint", "Effect &Point");
            biItem.BeginGroup = true;
            biItem.Image = DXStudio.Properties.Resources.effect_point;
            biTop.SubItems.Add(biItem);
            biItem = new ButtonItem("EffectPlane", "Effect P&lane");
            biItem.Image = DXStudio.Properties.Resources.effect_plane;
            biTop.SubItems.Add(biItem);

            bMain.Items.Insert(4, biTop);

            // The Tools menu is expected to exist already; if GetItem returns null, the SubItems
            // access below throws.
            biTop = (ButtonItem)bMain.GetItem("Tools");
            biItem = new ButtonItem("EditXMLSource", "&Edit XML Source...");
            biItem.Image = DXStudio.Properties.Resources.script_xml_24;
            biTop.SubItems.Insert(0, biItem);
        
            biItem = new ButtonItem("MediaPlaylist", "&Media Playlist...");
            biItem.BeginGroup = true;
            biTop.SubItems.Insert(1, biItem);
           
            // Forces the main bar to re-measure after items were inserted, then lets UpdateMenus
            // set item states for the current selection.
            bMain.RecalcLayout();

            UpdateMenus();

            // The Load handler detaches both toolbars from the form, so here they are parented to
            // the root form's toolbar dock site, once only, while this editor's menus are showing.
            if (barToolsAction.Parent == null) DXStudioRootForm.Instance.GetToolBarDockSite().Controls.Add(barToolsAction);
            if (barToolsViewport.Parent == null) DXStudioRootForm.Instance.GetToolBarDockSite().Controls.Add(barToolsViewport);

            barToolsAction.Visible = true ;
            barToolsViewport.Visible = true ;
        }
        /// <summary>
        /// Reverses AddMenus by looking items up by name. The View, Insert and Tools items must be
        /// present, because the casts and removals do not check for null before use.
        /// </summary>
        public void RemoveMenus(DevComponents.DotNetBar.DotNetBarManager bm)
        {

            if (bm == null) return;
            Bar bMain = bm.Bars["mainmenu"];

            if (bMain == null) return;

            ButtonItem biTop;
            ButtonItem biItem;


            // The whole Edit submenu is emptied, not just the items this form added; AddEditMenu
            // refills it the next time AddMenus runs.
            biTop = (ButtonItem)bMain.GetItem("Edit");
            biTop.SubItems.Clear();

            biTop = (ButtonItem)bMain.GetItem("View");

            bMain.Items.Remove(biTop);

            biTop = (ButtonItem)bMain.GetItem("Insert");

            bMain.Items.Remove(biTop);

            biTop = (ButtonItem)bMain.GetItem("Tools");

            biItem = (ButtonItem)bMain.GetItem("EditXMLSource");


            biTop.SubItems.Remove(biItem);
        
            biItem = (ButtonItem)bMain.GetItem("MediaPlaylist");
          
            biTop.SubItems.Remove(biItem);
           
            // Takes both toolbars off the root form's dock site so the next editor can place its
            // own.
            DXStudioRootForm.Instance.GetToolBarDockSite().Controls.Remove(barToolsAction);
            DXStudioRootForm.Instance.GetToolBarDockSite().Controls.Remove(barToolsViewport);

        }

         /// <summary>
         /// Reorders the selected object's XML node so it becomes the first object child of its
         /// parent. It works only on a single selection, and records an undo step named "Send To
         /// Back" only when the order actually changed.
         /// </summary>
         public void SelSendToBack()
        {
            if (Som.Selection.Count != 1) return;
            // Finds the object anywhere under the pack root by matching its id attribute against
            // the first selected object's id.
            XmlNode xmln = XmlRW.FastGetNode(this.MemPack.Root, "descendant::object[attribute::id=\"" +
                this.sceneworld.SelectionInfo(0).id + "\"]");

            if (xmln == null) return;


            if (xmln.ParentNode == null) return;

            XPathNavigator xnav = xmln.ParentNode.CreateNavigator();
            XPathNodeIterator xni = xnav.Select("child::object");
            XmlNode focusnode = null;

            // Only the first object child is taken. For siblings [a, b, c] with c selected,
            // focusnode is a, and c is re-inserted before it, giving [c, a, b].
            if (xni.MoveNext())
                focusnode = ((IHasXmlNode)xni.Current).GetNode();

            bool changed = false;

            XmlNode xparen = xmln.ParentNode;

            // If the selected node is already the first object child, nothing moves and no change
            // is recorded.
            if (focusnode != null && focusnode != xmln)
            {
                xparen.RemoveChild(xmln);

                xparen.InsertBefore(xmln, focusnode);

                changed = true;
            }

            if (changed) this.ChangedDoc("Send To Back");
        }

        /// <summary>
        /// Mirror of SelSendToBack: moves the single selected object's node after the last object
        /// child of its parent. It records "Bring To Front" only if the order changed.
        /// </summary>
        public void SelBringToFront()
        {
            if (Som.Selection.Count != 1) return;
            XmlNode xmln = XmlRW.FastGetNode(this.MemPack.Root, "descendant::object[attribute::id=\"" +
                this.sceneworld.SelectionInfo(0).id + "\"]");

            if (xmln == null) return;

            if (xmln.ParentNode == null) return;

            XPathNavigator xnav = xmln.ParentNode.CreateNavigator();
            XPathNodeIterator xni = xnav.Select("child::object");
            XmlNode focusnode = null;

            // Walks every object child, leaving focusnode on the last one. With [a, b, c] and a
            // selected, a is removed and re-inserted after c, giving [b, c, a].
            while (
                xni.MoveNext())
            {
                XmlNode thisnode = ((IHasXmlNode)xni.Current).GetNode();
                focusnode = thisnode;
            }

            bool changed = false;

            XmlNode xparen = xmln.ParentNode;

            if (focusnode != null && focusnode != xmln)
            {
                xparen.RemoveChild(xmln);

                xparen.InsertAfter(xmln, focusnode);

                changed = true;
            }

            if (changed) this.ChangedDoc("Bring To Front");
        }

        /// <summary>
        /// Dispatches menu and toolbar clicks by the item's Name. The names match those created in
        /// AddMenus and the designer's button names, and several handlers accept two aliases, such
        /// as "AddBitmap" or "Bitmap". An unrecognised name falls through every branch and is
        /// ignored.
        /// </summary>
        public void ItemClick(Object sender, EventArgs e)
        {
            BaseItem item = (BaseItem)sender;
            if (item.Name == "Undo")
            {
                Undo();
            }
            else if (item.Name == "Redo")
            {
                Redo();
            }

            else if (item.Name == "Cut")
            {
                DoCut();
            }
            else if (item.Name == "Copy")
            {
                DoCopy();
            }
            else if (item.Name == "Paste")
            {
                DoPaste(0);
            }
            else if (item.Name == "Duplicate")
            {
                DuplicateSel();
            }

            else if (item.Name == "Remove")
            {
                SceneWorld.RemoveSelected();
            }
            else if (item.Name == "EditScript")
            {
                EditSceneScript();
            }

            else if (item.Name == "Properties")
            {
                EditSceneProperties();
            }

            else if (item.Name == "EditXMLSource")
            {
                ViewSource();
            }

            else if (item.Name == "MediaPlaylist")
            {
                EditMediaPlaylist();
            }

            else if (item.Name == "DefaultLayout")
            {
                ResetLayout();
            }

            else if (item.Name == "ToolSelect")
            {
                SetAction(DisplayAction.Select);
            }
            else if (item.Name == "Pan")
            {
                SetAction(DisplayAction.Pan);
            }
            else if (item.Name == "Zoom")
            {
                SetAction(DisplayAction.Zoom);
            }
            else if (item.Name == "Overview")
            {
                DoOverview();
            }
            else if (item.Name == "ActualPixels")
            {
                ResetView();
            }
            else if (item.Name == "ZoomToFit")
            {
                DoZoomToFitToggle();
            }
            else if (item.Name == "SelectNone")
            {
                Som.DoSelectNone();
            }
            else if (item.Name == "SelectAll")
            {
                Som.DoSelectAll();
            }
            else if (item.Name == "LockSelection")
            {
                DoLockSelectionToggle();
            }
            else if (item.Name == "RestrictMouseToX")
            {
                RestrictMouseXClick();
            }
            else if (item.Name == "RestrictMouseToY")
            {
                RestrictMouseYClick();
            }
            else if (item.Name == "AddBitmap" || item.Name == "Bitmap")
            {
                sceneBitmaps1.BitmapAdd(true);
            }
            else if (item.Name == "AddBitmapButton")
            {
                SceneWorld.WorldAdd("bitmapbutton");
            }
            else if (item.Name == "AddText" || item.Name == "Text")
            {
                SceneWorld.WorldAdd("text", true);
            }
            else if (item.Name == "Label")
            {
                SceneWorld.WorldAdd("label", true);
            }
            else if (item.Name == "List")
            {
                SceneWorld.WorldAdd("list", true);
            }
            else if (item.Name == "AddEffectPoint" || item.Name == "EffectPoint")
            {
                SceneWorld.WorldAdd("effectpoint", true);
            }
            else if (item.Name == "AddEffectPlane" || item.Name == "EffectPlane")
            {
                SceneWorld.WorldAdd("effectplane", true);
            }
            else if (item.Name == "MakeGroup")
            {
                GroupMake();
            }

            else if (item.Name == "BreakGroup")
            {
                GroupBreak();
            }

            else if (item.Name == "ToolSendToBack")
            {
                SelSendToBack();
            }
            else if (item.Name == "ToolBringToFront")
            {
                SelBringToFront();
            }

            else if (item.Name == "AlignLefts")
            {
                DoAlignLeft();
            }
            else if (item.Name == "AlignCentres")
            {
                DoAlignCentre();
            }
            else if (item.Name == "AlignRights")
            {
                DoAlignRight();
            }
            else if (item.Name == "AlignTops")
            {
                DoAlignTop();
            }
            else if (item.Name == "AlignMiddles")
            {
                DoAlignMiddle();
            }
            else if (item.Name == "AlignBottoms")
            {
                DoAlignBottom();
            }
            else if (item.Name == "SpaceHorizontally")
            {
                DoSpaceHorz();
            }
            else if (item.Name == "SpaceVertically")
            {
                DoSpaceVert();
            }
            else if (item.Name == "CentreHorizontally")
            {
                DoCentreDocHorz();
            }
            else if (item.Name == "CentreVertically")
            {
                DoCentreDocVert();
            }

        }

        /// <summary>
        /// Full refresh after any document change. The order is: reload grid settings from the
        /// pack, repopulate every resource and object panel, refresh the world view, menus,
        /// dialogs, title, source editor and property page. Finally, if asked and the player is
        /// ready, it pushes the document to the player. It returns straight away when no world
        /// resolves.
        /// </summary>
        internal override void ChangedAll(bool sendchange)
        {
            if (sceneworld == null) return;

            sceneworld.se = this;
            // The grid is reloaded first because SetLiveWindowData, at the end of this method,
            // sends sceneworld.gridconfig to the player.
            sceneworld.gridconfig.Load(pck.Root);
            Stopwatch SW2 = Stopwatch.StartNew();

            fileResources1.RefreshResources();
            sceneFonts1.RefreshFonts();
            sceneSounds1.RefreshSounds();
            sceneBitmaps1.RefreshDefs();
            if (sceneObjects1 != null)
            {
                sceneObjects1.RefreshWorld();
            }

            sceneControls1.RefreshDefs();
            UpdatePanels();
            UpdateWorld(true);

            UpdateMenus();

            sceneworld.RefreshDialogs();
            sceneworld.Changed();
            UpdateTitle();
            DXStudioRootForm.Instance.sourceedit.ChangedAll();
            DXStudioRootForm.Instance.UpdateProperties();

            // The elapsed milliseconds of the whole refresh, excluding the send to the player, are
            // kept in lastcommittime.
            lastcommittime = SW2.ElapsedMilliseconds;

            // Even when sendchange is true, nothing is sent before the player has reported its
            // scene loaded.
            if (livewindowready)
            {
                if (sendchange) SetLiveWindowData();
            }

        }

        /// <summary>
        /// Refreshes the selection-dependent state: document size, the keyframe menu tick, and the
        /// property and position panels. It is skipped entirely while systemchanging is set. The
        /// final flag is not read here.
        /// </summary>
        internal override void UpdateWorld(bool final)
        {
            if (systemchanging) return;
            systemchanging = true;

            sceneworld.GetDocSize();

            ObjectInfo oi = sceneworld.SelectionInfo(0); // Only handles 1st ObjId
            // The keyframe state is only shown for exactly one selected object; any other count
            // clears the tick in the else branch.
            if (oi != null && Som.Selection.Count == 1)
            {
                XmlNode objnode = XmlRW.FastGetNode(this.MemPack.Root,
                    "descendant::object[attribute::id=\"" + oi.id + "\"]");
                XmlNode xn = objnode.Attributes.GetNamedItem("type", String.Empty);
                string objtype;
                if (xn != null)
                    objtype = xn.Value;
                else
                    objtype = String.Empty;

                xn = objnode.Attributes.GetNamedItem("id", String.Empty);
                string objid;
                if (xn != null)
                    objid = xn.Value;
                else
                    objid = objtype;

                // Reads whether the object is in keyframe mode so the context menu tick can
                // reflect it.
                bool editkf = sceneworld.IsEditingKeyframe(oi.id);


                sceneworld.EditKeyframeNode(objnode, false);
                if (editkf)
                {
                    menuItemContextEditKeyframes.Checked = true;
                }
                else
                {
                    menuItemContextEditKeyframes.Checked = false;
                }


            }
            else
            {
                menuItemContextEditKeyframes.Checked = false;

            }


            int selectioncount = Som.Selection.Count;

            if (op != null)
            {

                op.RefreshData();
            }
            // prs is created in Link, so this line expects Link to have run before any world
            // update.
            if (prs.Visible) prs.RefreshData();
            systemchanging = false;
        }

        /// <summary>
        /// Paired with ResumeWorldPanels; between the two calls, panelViewWorld layout is suspended
        /// and its size handler does nothing.
        /// </summary>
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
        /// <summary>
        /// Intercepts keyboard messages to drive editor shortcuts, and always lets the base class
        /// see the key afterwards. Only four message codes are examined: the first pair sets
        /// dokeydown, the second pair leaves it false. Any other message goes straight to the base.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys thiskey)
        {
            if (msg.Msg != 0x100 && msg.Msg != 0x0104 && msg.Msg != 0x0101 && msg.Msg != 0x0105)
            {
                return base.ProcessCmdKey(ref msg, thiskey); 
            }

            // Escape resets to the select tool on both press and release, whatever control has
            // focus.
            if ((thiskey) == Keys.Escape)
            {
                SetAction(DisplayAction.Select);
            }


            bool dokeydown = false;

            if (msg.Msg == 0x100 || msg.Msg == 0x0104)
            {
                dokeydown = true;
            }
            if (msg.Msg == 0x0101 || msg.Msg == 0x0105)
            {
                dokeydown = false;
            }

            // The remaining shortcuts act only when the embedded player has focus and only on
            // key-down, so typing in docked panels does not trigger them.
            if (axDXStudioPlayer1.Focused)
            {
                if (dokeydown)
                {

                    // thiskey carries modifiers, so Ctrl+X equals Keys.Control | Keys.X but not
                    // Keys.X. That keeps the plain-letter branches below from also firing for the
                    // Control combinations.
                    if ((Control.ModifierKeys & Keys.Control) == Keys.Control)
                    {
                        if (thiskey == (Keys.Control | Keys.X))
                        {
                            DoCut();
                        }
                        else if (thiskey == (Keys.Control | Keys.C))
                        {
                            DoCopy();
                        }
                        else if (thiskey == (Keys.Control | Keys.V))
                        {
                            DoPaste(0);
                        }
                    }

                    if (thiskey == Keys.Delete)
                    {
                        MenuClick("Remove");
                    }
                    else if (thiskey == Keys.M)
                    {
                        // M selects the move action, which has no case in SetAction's switch. The
                        // tool buttons and the player's mode are left as they were, and only the
                        // world receives the new action.
                        SetAction(DisplayAction.Move);
                    }
                    else if (thiskey == Keys.P)
                    {
                        SetAction(DisplayAction.Pan);
                    }
                    else if (thiskey == Keys.Z)
                    {
                        SetAction(DisplayAction.Zoom);
                    }
                    else if (thiskey == Keys.L)
                    {
                        // Same effect as DoLockSelectionToggle: flip the button, then push the
                        // state to the selection manager and the player.
                        LockSelection.Checked = !LockSelection.Checked;
                        UpdateLockSelection();
                    }
                    else if (thiskey == Keys.X)
                    {
                        MenuClick("RestrictMouseToX");
                    }
                    else if (thiskey == Keys.Y)
                    {
                        MenuClick("RestrictMouseToY");
                    }
                }
            }

            return base.ProcessCmdKey(ref msg, thiskey);
        }

        /// <summary>
        /// Exposes the designer's Lock Selection button to the base form, which reads it through
        /// this property.
        /// </summary>
        protected override ButtonItem FlashLockButton
        {
            get
            {
                return LockSelection;
            }
        }

        /// <summary>
        /// Makes the tool buttons act as a radio group for select, pan and zoom. It tells the
        /// player which mode to use, and always forwards the action to the world, even when the
        /// player is not ready.
        /// </summary>
        private void SetAction(DisplayAction thisaction)
        {
            Cursor myCursor = Cursors.Default;

            switch (thisaction)
            {
                case (DisplayAction.Select):
                    myCursor = Cursors.Arrow;
                    ToolSelect.Checked = true;
                    Pan.Checked = false;
                    Zoom.Checked = false;
                    break;
                case (DisplayAction.Pan):
                    myCursor = Cursors.Cross;
                    ToolSelect.Checked = false;
                    Pan.Checked = true;
                    Zoom.Checked = false;
                    break;
                case (DisplayAction.Zoom):
                    myCursor = DXStudioRootForm.Instance.cursorzoom;
                    ToolSelect.Checked = false;
                    Pan.Checked = false;
                    Zoom.Checked = true;
                    break;
            }

            // The player only receives a mode string for the three tool actions; Move and any
            // other value send nothing.
            if (livewindowready)
            {
                if (thisaction == DisplayAction.Select)
                {
                    axDXStudioPlayer1.Send("system.script.setMode('select');");
                }
                else if (thisaction == DisplayAction.Pan)
                {
                    axDXStudioPlayer1.Send("system.script.setMode('pan');");
                }
                else if (thisaction == DisplayAction.Zoom)
                {
                    axDXStudioPlayer1.Send("system.script.setMode('zoom');");
                }
            }

            sceneworld.SetAction(thisaction);
        }

        public void SetSelVis(bool state)
        {
            // Depends on sceneObjects1, which exists only after the Load handler has run
            // CreateForms.
            sceneObjects1.SetSelVis(state);
        }
        public void SetSelVisToggle()
        {
            sceneObjects1.SetSelVisToggle();
        }

        /// <summary>
        /// Asks the player for a 1:1 view and always unticks Zoom To Fit, since an actual-pixels
        /// view replaces fit mode.
        /// </summary>
        private void ResetView()
        {
            if (livewindowready)
            {
                axDXStudioPlayer1.Send("system.script.goActual();");
            }

            ZoomToFit.Checked = false;
            UpdateMenus();
        }

        /// <summary>
        /// The button is flipped only when the player is ready, so its check state never moves
        /// ahead of what the player was told. UpdateMenus still runs either way.
        /// </summary>
        private void DoZoomToFitToggle()
        {
            if (livewindowready)
            {
                ZoomToFit.Checked = !ZoomToFit.Checked;
                axDXStudioPlayer1.Send("system.script.goZoomFit(" + ((ZoomToFit.Checked) ? "true" : "false") + ");");
            }
            UpdateMenus();
        }

        /// <summary>
        /// Each alignment method sends one keyword to the player's align function, which works on
        /// the player's current selection. If the player is not ready, the click has no effect.
        /// </summary>
        private void DoAlignLeft()
        {
            if (livewindowready)
            {
                axDXStudioPlayer1.Send("system.script.align('left');");
            }
        }
        private void DoAlignCentre()
        {
            if (livewindowready)
            {
                axDXStudioPlayer1.Send("system.script.align('centre');");
            }
        }
        private void DoAlignRight()
        {
            if (livewindowready)
            {
                axDXStudioPlayer1.Send("system.script.align('right');");
            }
        }
        private void DoAlignTop()
        {
            if (livewindowready)
            {
                axDXStudioPlayer1.Send("system.script.align('top');");
            }
        }
        private void DoAlignMiddle()
        {
            if (livewindowready)
            {
                axDXStudioPlayer1.Send("system.script.align('middle');");
            }
        }
        private void DoAlignBottom()
        {
            if (livewindowready)
            {
                axDXStudioPlayer1.Send("system.script.align('bottom');");
            }
        }
        private void DoSpaceHorz()
        {
            if (livewindowready)
            {
                axDXStudioPlayer1.Send("system.script.align('spaceH');");
            }
        }
        private void DoSpaceVert()
        {
            if (livewindowready)
            {
                axDXStudioPlayer1.Send("system.script.align('spaceV');");
            }
        }
        private void DoCentreDocHorz()
        {
            if (livewindowready)
            {
                axDXStudioPlayer1.Send("system.script.align('docH');");
            }
        }
        private void DoCentreDocVert()
        {
            if (livewindowready)
            {
                axDXStudioPlayer1.Send("system.script.align('docV');");
            }
        }

        /// <summary>
        /// Stores the button's state in the selection manager, mirrors it to the player, then runs
        /// a full ChangedAll. That refresh can also resend the document.
        /// </summary>
        private void UpdateLockSelection()
        {
            Som.LockSelection = LockSelection.Checked;

            if (livewindowready)
            {
                axDXStudioPlayer1.Send("system.script.setLockSelection(" + ((LockSelection.Checked) ? "true" : "false") + ");");
            }

            ChangedAll();
        }

        /// <summary>
        /// Toggles X-only restriction, and the two flags can never both be checked. Starting with
        /// both clear, a click sets X; the player then gets setEnableX(true) and setEnableY(false),
        /// so only horizontal movement is allowed. A second click clears both flags, and both axes
        /// are sent as enabled.
        /// </summary>
        private void RestrictMouseXClick()
        {
            if (RestrictMouseToX.Checked)
            {
                RestrictMouseToX.Checked = false;
                RestrictMouseToY.Checked = false;
            }
            else
            {
                RestrictMouseToX.Checked = true;
                RestrictMouseToY.Checked = false;
            }

            if (livewindowready)
            {
                axDXStudioPlayer1.Send("system.script.setEnableX(" + ((!RestrictMouseToY.Checked) ? "true" : "false") + ");");
                axDXStudioPlayer1.Send("system.script.setEnableY(" + ((!RestrictMouseToX.Checked) ? "true" : "false") + ");");
            }

            // The world gets the same flags, so its own mouse handling follows the restriction
            // whether or not the player is ready.
            sceneworld.mousexonly = RestrictMouseToX.Checked;
            sceneworld.mouseyonly = RestrictMouseToY.Checked;
        }

        /// <summary>
        /// Same toggle as RestrictMouseXClick with the axes swapped: Y-only is set or cleared, and
        /// X is always cleared. With Y set, setEnableX is false and setEnableY is true.
        /// </summary>
        private void RestrictMouseYClick()
        {
            if (RestrictMouseToY.Checked)
            {
                RestrictMouseToX.Checked = false;
                RestrictMouseToY.Checked = false;
            }
            else
            {
                RestrictMouseToX.Checked = false;
                RestrictMouseToY.Checked = true;
            }

            if (livewindowready)
            {
                axDXStudioPlayer1.Send("system.script.setEnableX(" + ((!RestrictMouseToY.Checked) ? "true" : "false") + ");");
                axDXStudioPlayer1.Send("system.script.setEnableY(" + ((!RestrictMouseToX.Checked) ? "true" : "false") + ");");
            }

            sceneworld.mousexonly = RestrictMouseToX.Checked;
            sceneworld.mouseyonly = RestrictMouseToY.Checked;
        }

        /// <summary>
        /// Sends the overview command to the player and, like ResetView, unticks Zoom To Fit.
        /// </summary>
        private void DoOverview()
        {
            if (livewindowready)
            {
                axDXStudioPlayer1.Send("system.script.goOverview();");
            }

            ZoomToFit.Checked = false;
            UpdateMenus();
        }

        private void DoLockSelectionToggle()
        {
            LockSelection.Checked = !LockSelection.Checked;
            UpdateLockSelection();
        }

        #region Group Functions
        /// <summary>
        /// Lets the user pick a target group in a modal dialog; any result other than OK leaves the
        /// selection where it is.
        /// </summary>
        public void DoGroupMove()
        {
            GroupListForm f = new GroupListForm(this);
            if (f.ShowDialog(this) != DialogResult.OK)
                return;

            string parentname = f.SelectedId;
            GroupMove(parentname);
        }

        #endregion

        /// <summary>
        /// Sets up the form once. It applies the colour scheme, detaches the two toolbars, restores
        /// the saved dock layout, hides the toolbar dock site, builds the code-made panels and
        /// starts the refresh timer. The order matters: defaultlayout must be captured before the
        /// saved layout overwrites it.
        /// </summary>
        private void SceneEdit_Load(object sender, System.EventArgs e)
        {
            // Setting the color table affects the appearance of the docked panels; some layout
            // parameters are set in the root form options so that the defaults look presentable.
            DevComponents.DotNetBar.Rendering.Office2007Renderer r = DevComponents.DotNetBar.Rendering.GlobalManager.Renderer as DevComponents.DotNetBar.Rendering.Office2007Renderer;
            if (r != null)
            {
                DevComponents.DotNetBar.Rendering.Office2007ColorTable mycolortable = new DevComponents.DotNetBar.Rendering.Office2007ColorTable(DevComponents.DotNetBar.Rendering.eOffice2007ColorScheme.Black);
                r.ColorTable = mycolortable;
                RibbonPredefinedColorSchemes.ApplyOffice2007ColorTable(this);
            }

            // In the designer only the colour scheme is applied; registry access, panel creation
            // and the player are skipped.
            if (this.DesignMode)
            {
                return;
            }

            this.Cursor = Cursors.WaitCursor;

            // Both toolbars are taken off the form and kept out of the saved layout, because
            // AddMenus re-hosts them on the root form's toolbar dock site.
            barToolsAction.SaveLayoutChanges = false;
            barToolsAction.Parent.Controls.Remove(barToolsAction);
            barToolsViewport.SaveLayoutChanges = false;
            barToolsViewport.Parent.Controls.Remove(barToolsViewport);

            // Captured before the registry read so that the catch block, ResetLayout and SetLayout
            // can fall back to the designer layout.
            defaultlayout = dotNetBarManager1.LayoutDefinition;

            try
            {
                using (RegistryKey rk = Registry.CurrentUser.OpenSubKey(@"Software\Zenrerix\DX Studio\Editor\2D\WindowLayout"))
                {
                    if (rk != null)
                    {

                        // If the value is missing, output is null and the IndexOf call throws; the
                        // catch block then applies the default layout.
                        string output = (string)rk.GetValue(@"_LastLayout");

                        // Trim out the dodgy bits of the state saved by dotnetbar
                        if (output.IndexOf("<bar name=\"bar7\"") >= 0)
                        {
                            // Each removal cuts from the start of that bar's tag up to and
                            // including the next "/>". For "x<bar name=\"bar7\" a=\"1\"/>y" the
                            // result is "xy".
                            int pos = output.IndexOf("<bar name=\"bar7\"");
                            output = output.Substring(0, pos) + output.Substring(output.IndexOf("/>", pos) + 2);
                        }
                        if (output.IndexOf("<bar name=\"bar6\"") >= 0)
                        {
                            int pos = output.IndexOf("<bar name=\"bar6\"");
                            output = output.Substring(0, pos) + output.Substring( output.IndexOf("/>", pos)+ 2);
                        }
                        
                        if (output != null && output.Length > 0)
                        {
                            dotNetBarManager1.LayoutDefinition = output;
                        }
                    }
                }

            }
            catch
            {
                dotNetBarManager1.LayoutDefinition = defaultlayout;
            }

            // The empty toolbar dock site is taken off the form and hidden, since the toolbars it
            // held now live on the root form.
            dockSite3.Parent.Controls.Remove(dockSite3);
            dockSite3.Visible = false;
            dockSite3.RecalcLayout();

            this.Cursor = Cursors.Default;

            // Built after the layout is applied, so the new controls are added to the dock panels
            // in their restored positions.
            CreateForms();

            timerUpdate.Enabled = true;

            // Stop then Start restarts the 50 ms interval from now.
            timerUpdate.Stop();
            timerUpdate.Start();
        }
        public void InitLivePlayer()
        {
            // Creates the player inside panelViewWorld from the viewport scene resource, and wires
            // the load and receive handlers that drive livewindowready and the command queue.
            CreateLivePlayer(ref axDXStudioPlayer1, panelViewWorld, @"res\viewport_scene2d.dxstudio", axDXStudioPlayer1_Load, axDXStudioPlayer1_Receive);
        }

        /// <summary>
        /// Stays null until InitLivePlayer runs from CreateForms; handlers that use it directly,
        /// such as ProcessCmdKey, expect the form to have loaded.
        /// </summary>
        AxDXStudioPlayerDLLLib.AxDXStudioPlayer axDXStudioPlayer1;
        DXStudioPlayerDLLLib.Scene s;

        /// <summary>
        /// The world's lastchanged value from the previous timer pass; the next pass refreshes the
        /// view only when the world reports a newer value.
        /// </summary>
        private float lastupdated = 0;


        private void panelViewWorld_SizeChanged(object sender, EventArgs e)
        {
            if(!allowpaint)
            {
                return;
            }
        }
        /// <summary>
        /// Runs every 50 ms while the form is visible and not closing. It first drains queued
        /// player commands. Then, under the root-form lock, it commits pending world changes and
        /// refreshes the view if the world changed since the last pass.
        /// </summary>
        private void timerUpdate_Tick(object sender, System.EventArgs e)
        {
           
            if(!this.Visible || this.Disposing)
            {

                return;
            }

            if (this.IsClosing)
            {
                return;
            }

            if (!this.Visible)
            {
                timerUpdate.Enabled = true;
                timerUpdate.Stop();
                timerUpdate.Start();
                return;
            }

            // Called before taking the lock here; ProcessCommands takes the same lock itself.
            ProcessCommands();

            lock (DXStudioRootForm.Instance)
            {
                // The timer is stopped while the work runs, so a slow pass cannot overlap the next
                // tick.
                timerUpdate.Enabled = false;
                // While the root form reports a save in progress (saving non-zero), the whole pass
                // is skipped, though the timer is still restarted below.
                if (DXStudioRootForm.Instance.saving == 0)
                    if (sceneworld != null)
                    {
                        if (livewindowready)
                        {
                            // Only the first send goes out from the timer; after SetLiveWindowData
                            // sets livewindowupdated, later sends come through ChangedAll.
                            if (!livewindowupdated) SetLiveWindowData();
                        }

                        // The world raises commitchanges with an action name, and the timer turns
                        // it into a recorded change here, then clears the flag below.
                        if (sceneworld.commitchanges)
                        {
                            ChangedDoc(sceneworld.commitaction);
                        }
                        if (sceneworld.lastchanged > lastupdated)
                        {
                            if (this.Visible && !this.Disposing) UpdateWorld(false);
                        }

                        sceneworld.commitchanges = false;
                        // Remembering lastchanged means the same world change triggers UpdateWorld
                        // only once.
                        lastupdated = sceneworld.lastchanged;
                    }

                timerUpdate.Enabled = true;
                timerUpdate.Stop();
                timerUpdate.Start();
            }
        }

        /// <summary>
        /// Handles drops from Windows Forms drag sources onto the viewport. The drop point is
        /// converted from screen pixels to document units. Then, by data format, the handler adds
        /// an object, a text object using a font, a control, or imported sound and image files.
        /// </summary>
        private void panelViewWorld_DragDrop(object sender, DragEventArgs e)
        {
            Rectangle ctlToScreen = ((Panel)sender).RectangleToScreen(((Panel)sender).ClientRectangle);
            // e.X and e.Y are screen coordinates, so the panel's screen origin is subtracted to
            // get a point inside the panel.
            System.Drawing.PointF p = new System.Drawing.PointF(e.X - ctlToScreen.X, e.Y - ctlToScreen.Y);


            // Scales panel pixels to document units. With a 1280-wide document in a 640-wide
            // panel, a drop at x = 100 becomes x = 200, which is later truncated by the int cast.
            p.X *= (float)SceneWorld.docsize.Width/(float)ctlToScreen.Width;
            p.Y *= (float)SceneWorld.docsize.Height / (float)ctlToScreen.Height;

            // The formats are tested in this order and only the first present one is handled, so a
            // payload carrying several formats is added once.
            if (e.Data.GetDataPresent(typeof(DXStudio.ObjectDefInfo)))
            {
                ObjectDefInfo obj = (DXStudio.ObjectDefInfo)e.Data.GetData(typeof(DXStudio.ObjectDefInfo));

                SceneWorld.WorldAdd(obj.id, new Point((int)p.X, (int)p.Y), true);
            }
            else if (e.Data.GetDataPresent(typeof(DXStudio.FontInfo)))
            {
                FontInfo f = (DXStudio.FontInfo)e.Data.GetData(typeof(DXStudio.FontInfo));
                // lastFontUsed is set before the "text" object is added.
                SceneWorld.lastFontUsed = f.id;

                SceneWorld.WorldAdd("text", new Point((int)p.X, (int)p.Y), true);
            }
            else if (e.Data.GetDataPresent(typeof(List<DXStudio.ObjectInfo>)))
            {
                List<ObjectInfo> objs = (List<ObjectInfo>)e.Data.GetData(typeof(List<DXStudio.ObjectInfo>));
                // Each dragged object is added by its type at the same drop point.
                foreach (ObjectInfo oi in objs)
                {
                    string ns = oi.id;
                    Utils.MakeNameUnique(this.MemPack, NameType.Object, ref ns);
                    SceneWorld.WorldAdd(oi.type, new Point((int)p.X, (int)p.Y), true);
                }
            }
            else if (e.Data.GetDataPresent(typeof(DevComponents.AdvTree.Node)))
            {
                DevComponents.AdvTree.Node tn = (DevComponents.AdvTree.Node)e.Data.GetData(typeof(DevComponents.AdvTree.Node));
                // Tree nodes carry their payload in Tag; a node without a Tag, or with an
                // unmatched Tag type, is ignored.
                if (tn.Tag != null)
                {
                    if (tn.Tag is FontInfo)
                    {
                        FontInfo fi = (FontInfo)tn.Tag;
                        SceneWorld.lastFontUsed = fi.id;
                        SceneWorld.WorldAdd("text", new Point((int)p.X, (int)p.Y), true);
                    }
                    else if (tn.Tag is ObjectDefInfo)
                    {
                        ObjectDefInfo oi = (ObjectDefInfo)tn.Tag;
                        SceneWorld.WorldAdd(oi.id, new Point((int)p.X, (int)p.Y), true);
                    }
                    else if (tn.Tag is ControlInfo)
                    {
                        ControlInfo ci = (ControlInfo)tn.Tag;
                        SceneWorld.ControlAdd(ci.id, new Point((int)p.X, (int)p.Y), true);
                    }
                }

            }
            else if (e.Data.GetDataPresent("FileDrop"))
            {
                string[] filenames = (string[])e.Data.GetData("FileDrop");
                foreach (string filename in filenames)
                {
                    // The extension is lowercased, so "Beep.WAV" matches ".wav". Files that are
                    // neither sounds nor supported images are skipped.
                    string ext = Path.GetExtension(filename).ToLower();
                    if (ext == ".wav" || ext == ".ogg")
                    {
                        sceneSounds1.SoundAddFile(filename);
                    }
                    else if (Utils.IsSupportedImageFile(filename))
                    {
                        sceneBitmaps1.BitmapAdd(true, filename);
                    }
                }
            }
            else if (e.Data.GetDataPresent(typeof(ControlInfo)))
            {
                ControlInfo obj = (DXStudio.ControlInfo)e.Data.GetData(typeof(DXStudio.ControlInfo));

                SceneWorld.ControlAdd(obj.id, new Point((int)p.X, (int)p.Y), true);
            }
        }

        /// <summary>
        /// Shows the copy cursor only for the six formats the DragDrop handler understands.
        /// Anything else gets None, so those drops never reach DragDrop.
        /// </summary>
        private void panelViewWorld_DragEnter(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(typeof(DXStudio.ObjectDefInfo)))
            {
                e.Effect = DragDropEffects.Copy;
            }
            else if (e.Data.GetDataPresent(typeof(DXStudio.FontInfo)))
            {
                e.Effect = DragDropEffects.Copy;
            }
            else if (e.Data.GetDataPresent("FileDrop"))
            {
                e.Effect = DragDropEffects.Copy;
            }

            else if (e.Data.GetDataPresent(typeof(List<DXStudio.ObjectInfo>)))
            {
                e.Effect = DragDropEffects.Copy;
            }
            else if (e.Data.GetDataPresent(typeof(DevComponents.AdvTree.Node)))
            {
                e.Effect = DragDropEffects.Copy;
            }
            else if (e.Data.GetDataPresent(typeof(ControlInfo)))
            {
                e.Effect = DragDropEffects.Copy;
            }
            else
            {
                e.Effect = DragDropEffects.None;
            }
        }
        private void SceneEdit2D_Activated(object sender, System.EventArgs e)
        {
            active = true;
        }

        private void SceneEdit2D_Deactivate(object sender, System.EventArgs e)
        {
            active = false;
            hideFloating = true;
        }

        private void SceneEdit2D_Resize(object sender, System.EventArgs e)
        {
        }

        /// <summary>
        /// Flips the checkbox on the properties control rather than changing keyframe state
        /// directly; the change takes effect through that checkbox.
        /// </summary>
        private void menuItemContextEditKeyframes_Click(object sender, System.EventArgs e)
        {
            op.checkBoxEditSequences.Checked = !op.checkBoxEditSequences.Checked;
        }

        private void barItemInsertText_Click(object sender, System.EventArgs e)
        {
            SceneWorld.WorldAdd("text", new Point(0, 0), true);
        }

        private void barItemInsertWebBrowser_Click(object sender, System.EventArgs e)
        {
            SceneWorld.WorldAdd("webbrowser", new Point(0, 0), true);
        }

        private void barItemInsertEffectPoint_Click(object sender, System.EventArgs e)
        {
            SceneWorld.WorldAdd("effectpoint", new Point(0, 0), true);
        }

        private void barItemInsertEffectPlane_Click(object sender, System.EventArgs e)
        {
            SceneWorld.WorldAdd("effectplane", new Point(0, 0), true);
        }

        private void contextMenuStandard_Popup(object sender, System.EventArgs e)
        {
            ObjectInfo oi = sceneworld.SelectionInfo(0);
            if (oi != null && Som.Selection.Count == 1)
            {
                bool editkf = sceneworld.IsEditingKeyframe(oi.id);
            }

        }




        private void menuItemContextObjectAdd_Click(object sender, System.EventArgs e)
        {
            sceneBitmaps1.BitmapAdd(true);
        }


        private void menuItemContextMenuEditKeyframes_Click(object sender, System.EventArgs e)
        {
        }

             /// <summary>
             /// Assumes at least one object is selected; with an empty selection, SelectionInfo(0)
             /// is dereferenced before any check.
             /// </summary>
             public void DoEditSequences()
        {
            sceneworld.EditSequences(this, this.sceneworld.SelectionInfo(0).id, true);
            UpdateWorld(true);
        }


        private void menuItemContextMenuEditScript_Click(object sender, System.EventArgs e)
        {
            DoEditScript();
        }

        private void menuItemContextMenuRemove_Click(object sender, System.EventArgs e)
        {
            sceneworld.RemoveSelected();
        }

        /// <summary>
        /// Ticks the keyframe item to match the object's keyframe state, and enables it only for a
        /// single selection. Otherwise it is unticked and disabled.
        /// </summary>
        private void contextMenuDefault_Popup(object sender, System.EventArgs e)
        {
            ObjectInfo oi = sceneworld.SelectionInfo(0); // Only handles 1st ObjId
            if (oi != null && Som.Selection.Count == 1)
            {
                bool editkf = sceneworld.IsEditingKeyframe(oi.id);
                if (editkf)
                {
                    menuItemContextEditKeyframes.Checked = true;
                }
                else
                {
                    menuItemContextEditKeyframes.Checked = false;
                }
                menuItemContextEditKeyframes.Enabled = true;
            }
            else
            {
                menuItemContextEditKeyframes.Checked = false;
                menuItemContextEditKeyframes.Enabled = false;
            }
        }

        private void menuItemContextStandardOrderSendToBack_Click(object sender, System.EventArgs e)
        {
            this.SelSendToBack();
        }

        private void menuItemContextStandardOrderBringToFront_Click(object sender, System.EventArgs e)
        {
            this.SelBringToFront();
        }

        private void menuItemContextStandardOriginTopLeft_Click(object sender, System.EventArgs e)
        {
            // Origin changes are applied through the position control, and only for exactly one
            // selected object.
            if (Som.Selection.Count != 1) return;
            this.prs.SetOriginTopLeft();
        }

        private void menuItemContextStandardOriginCentre_Click(object sender, System.EventArgs e)
        {
            if (Som.Selection.Count != 1) return;
            this.prs.SetOriginCentre();
        }

        private void menuItemStandardGroupMake_Click(object sender, System.EventArgs e)
        {
            GroupMake();
        }

        private void menuItemStandardGroupBreak_Click(object sender, System.EventArgs e)
        {
            GroupBreak();
        }

        private void menuItemStandardProperties_Click(object sender, System.EventArgs e)
        {
            ShowObjectProperties();
        }

        private void dotNetBarManager1_ItemClick(object sender, EventArgs e)
        {
            // Bar item clicks on this form's dock manager are passed to the root form's handler,
            // so one dispatcher serves all editors.
            DXStudioRootForm.Instance.dotNetBarManager1_ItemClick(sender, e);
        }

        private void menuItemContextMenuFreezeSelected_Click(object sender, System.EventArgs e)
        {
            DoFreezeSelected();
        }

        private void menuItemContextMenuFreezeUnselected_Click(object sender, System.EventArgs e)
        {
            DoFreezeUnselected();
        }

        private void menuItemContextMenuUnfreezeAll_Click(object sender, System.EventArgs e)
        {
            DoUnfreezeAll();
        }

        private void menuItemContextUnfreezeAll_Click(object sender, System.EventArgs e)
        {
            DoUnfreezeAll();
        }



        /// <summary>
        /// Called by the host when this editor closes. The window layout is saved first in every
        /// case. When the form is already closing, the world and the objects list are detached
        /// without asking. Otherwise TryClose decides, and a refusal sets cancel so the host keeps
        /// the editor open.
        /// </summary>
        public void SceneEdit_Closing(out bool cancel)
        {
            cancel = false;
            SaveWindowLayout();

            if (this.IsClosing)
            {
                if (sceneworld != null)
                {
                    // Clearing the world's back-reference stops it from calling into a closed
                    // editor.
                    sceneworld.se = null;
                }
                if (sceneObjects1 != null)
                {
                    sceneObjects1.Closing();
                }
                return;
            }
            else
                if (!TryClose())
            {
                cancel = true;
            }
            else
            {
                if (sceneworld != null)
                {
                    sceneworld.se = null;
                }
                if (sceneObjects1 != null)
                {
                    sceneObjects1.Closing();
                }
            }

            if (axDXStudioPlayer1 != null && !cancel)
            {
                // Once closing is confirmed, the ready flag is dropped, so the timer and most Send
                // paths stop talking to the player.
                livewindowready = false;
            }

        }

        public void ShowPRS()
        {
            // Data is refreshed before Show so the control opens with the current selection's
            // values.
            prs.RefreshData();
            prs.Show();
        }

        private void menuItemEditPRS_Click(object sender, System.EventArgs e)
        {
            ShowPRS();
        }

        /// <summary>
        /// Set by the player's load handler once the "scene_2" scene is found, and cleared on
        /// close. Most methods that send script to the player check it first.
        /// </summary>
        public bool livewindowready = false ;
        /// <summary>
        /// False until SetLiveWindowData first succeeds; the timer uses it to make exactly one
        /// initial send, and SendDocumentToPlayer receives it.
        /// </summary>
        bool livewindowupdated = false;
     
        public void PerformDisplayAction(DisplayAction da)
        {
        }

        private void sceneBitmaps1_Load(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// Runs when the player has loaded. It hooks the program's unhandled-exception handlers,
        /// and marks the live window ready only if the "scene_2" scene is found and stored in s.
        /// </summary>
        private void axDXStudioPlayer1_Load(object sender, _IDXStudioPlayerEvents_LoadEvent e)
        {

            System.AppDomain.CurrentDomain.UnhandledException += new UnhandledExceptionEventHandler(Program.MyHandler);
            Application.ThreadException += new System.Threading.ThreadExceptionEventHandler(Program.Application_ThreadException);

            if (axDXStudioPlayer1.GetScene("scene_2", out s))
            {
                livewindowready = true;
            }

        }

        /// <summary>
        /// Player events may arrive at any time, so the script text is only queued here under the
        /// root-form lock. The timer processes it later on the UI thread. Empty scripts are
        /// dropped.
        /// </summary>
        private void axDXStudioPlayer1_Receive(object sender, _IDXStudioPlayerEvents_ReceiveEvent e)
        {
            if (e.script.Length == 0) return;

            string thisscript = e.script;
            lock (DXStudioRootForm.Instance)
            {
                cmds.Add(thisscript);
            }
        }

        /// <summary>
        /// Parses one "prefix:data" command from the player and applies it. Each prefix is tested
        /// independently rather than as else-if, but one string starts with only one prefix.
        /// Geometry commands edit the object's XML through EditKeyframeNode and then record one
        /// named change for the whole batch.
        /// </summary>
        public void ProcessCommand(string cmd)
        {
            // Format "mousedown:x,y,button". Any press closes this editor's context popup and
            // every editor context menu; the parsed values are not otherwise used.
            if (cmd.StartsWith("mousedown:"))
            {
                string data = cmd.Substring("mousedown:".Length);
                string[] pieces = data.Split(',');
                int mousex = XmlRW.ParseInt(pieces[0]);
                int mousey = XmlRW.ParseInt(pieces[1]);
                int mousebutton = XmlRW.ParseInt(pieces[2]);

                sceneObjectContextControl1.Popdown();
                DXStudioRootForm.Instance.CloseAllEditorContextMenus();
            }
            if (cmd.StartsWith("mouseup:"))
            {
                string data = cmd.Substring("mouseup:".Length);
                string[] pieces = data.Split(',');
                int mousex = XmlRW.ParseInt(pieces[0]);
                int mousey = XmlRW.ParseInt(pieces[1]);
                int mousebutton = XmlRW.ParseInt(pieces[2]);

                // The popup opens only when bit value 2 of the button field is set; for example, 2
                // or 3 open it and 1 does not.
                if ((mousebutton & 2) > 0)
                {
                    Point p = new Point();

                    p.X = mousex;
                    p.Y = mousey;

                    PopupContextMenu(p);
                }
            }
            // Format "selection:id1,id2,...". The selection is replaced, not extended, and then
            // the change is announced once.
            if (cmd.StartsWith("selection:"))
            {
                string data = cmd.Substring("selection:".Length);
                string[] pieces = data.Split(',');

                Som.SelectionClear();
                for (int i = 0; i < pieces.Length; i++)
                {
                    Som.SelectionAdd(pieces[i]);
                }

                Som.SelChanged(false);

            }
            // Format "move:id,x,y" repeated, so pieces are read in threes. "move:a,10.6,3.2" sets
            // object a's pos to (11, 3). A list whose length is not a multiple of three makes the
            // index run past the end and throw.
            if (cmd.StartsWith("move:"))
            {
                string data = cmd.Substring("move:".Length);
                string[] pieces = data.Split(',');
                for (int i = 0; i < pieces.Length; i += 3)
                {
                    bool editkf = sceneworld.IsEditingKeyframe(pieces[i]);
                    XmlNode objnode;

                    objnode = XmlRW.FastGetNode(pck.Root, "descendant::object[attribute::id=\"" + pieces[i] + "\"]");
                    if (objnode != null)
                    {
                        // EditKeyframeNode(objnode, true) returns the node to write to; when it
                        // returns null the object is left unchanged.
                        XmlNode newnode = sceneworld.EditKeyframeNode(objnode, true);
                        if (newnode != null)
                        {
                            // Positions are rounded to whole units with Math.Round, which rounds
                            // halves to even by default, so 2.5 becomes 2 and 3.5 becomes 4.
                            XmlRW.SetVector2Property(newnode, "pos", new Vector2((float)Math.Round(XmlRW.ParseFloat(pieces[i + 1])), (float)Math.Round(XmlRW.ParseFloat(pieces[i + 2]))));
                        }
                    }


                }
                ChangedDoc("Move", false);

            }
            // Format "movescale:id,x,y,sx,sy" in groups of five. Position is rounded as in
            // "move:", but the scale values are stored unrounded.
            if (cmd.StartsWith("movescale:"))
            {
                string data = cmd.Substring("movescale:".Length);
                string[] pieces = data.Split(',');
                for (int i = 0; i < pieces.Length; i += 5)
                {
                    XmlNode objnode;

                    objnode = XmlRW.FastGetNode(pck.Root, "descendant::object[attribute::id=\"" + pieces[i] + "\"]");
                    if (objnode != null)
                    {
                        XmlNode newnode = sceneworld.EditKeyframeNode(objnode, true);
                        if (newnode != null)
                        {
                            XmlRW.SetVector2Property(newnode, "pos", new Vector2((float)Math.Round(XmlRW.ParseFloat(pieces[i + 1])), (float)Math.Round(XmlRW.ParseFloat(pieces[i + 2]))));
                            XmlRW.SetVector2Property(newnode, "scale", new Vector2(XmlRW.ParseFloat(pieces[i + 3]), XmlRW.ParseFloat(pieces[i + 4])));
                        }
                    }


                }
                ChangedDoc("Scale", false);

            }
            // Format "scale:id,sx,sy" in groups of three; only the scale property is written.
            if (cmd.StartsWith("scale:"))
            {
                string data = cmd.Substring("scale:".Length);
                string[] pieces = data.Split(',');
                for (int i = 0; i < pieces.Length; i += 3)
                {
                    XmlNode objnode;

                    objnode = XmlRW.FastGetNode(pck.Root, "descendant::object[attribute::id=\"" + pieces[i] + "\"]");
                    if (objnode != null)
                    {
                        XmlNode newnode = sceneworld.EditKeyframeNode(objnode, true);
                        if (newnode != null)
                        {
                            XmlRW.SetVector2Property(newnode, "scale", new Vector2(XmlRW.ParseFloat(pieces[i + 1]), XmlRW.ParseFloat(pieces[i + 2])));
                        }
                    }


                }
                ChangedDoc("Scale", false);

            }
            // Format "rotate:id,angle" in pairs; the angle is stored as given in the "rot"
            // property.
            if (cmd.StartsWith("rotate:"))
            {
                string data = cmd.Substring("rotate:".Length);
                string[] pieces = data.Split(',');
                for (int i = 0; i < pieces.Length; i += 2)
                {
                    XmlNode objnode;

                    objnode = XmlRW.FastGetNode(pck.Root, "descendant::object[attribute::id=\"" + pieces[i] + "\"]");
                    if (objnode != null)
                    {
                        XmlNode newnode = sceneworld.EditKeyframeNode(objnode, true);
                        if (newnode != null)
                        {
                            XmlRW.SetFloatProperty(newnode, "rot", XmlRW.ParseFloat( pieces[i + 1]));
                        }
                    }


                }
                ChangedDoc("Rotate", false);

            }
            // Format "textsize:id,width,height" in groups of three, written to the text bound
            // width and height properties.
            if (cmd.StartsWith("textsize:"))
            {
                string data = cmd.Substring("textsize:".Length);
                string[] pieces = data.Split(',');
                for (int i = 0; i < pieces.Length; i += 3)
                {
                    XmlNode objnode;

                    objnode = XmlRW.FastGetNode(pck.Root, "descendant::object[attribute::id=\"" + pieces[i] + "\"]");
                    if (objnode != null)
                    {
                        XmlNode newnode = sceneworld.EditKeyframeNode(objnode, true);
                        if (newnode != null)
                        {
                            XmlRW.SetFloatProperty(newnode, "ui.textBoundWidth", XmlRW.ParseFloat(pieces[i + 1]));
                            XmlRW.SetFloatProperty(newnode, "ui.textBoundHeight", XmlRW.ParseFloat(pieces[i + 2]));
                        }
                    }


                }
                ChangedDoc("Text Size", false);

            }

            // Format "drop:x,y,..." where x and y are already document coordinates from the
            // player, so no scaling is applied. The payload after ",file:" or ",text:" is taken to
            // the end of the string, so it may contain commas.
            if (cmd.StartsWith("drop:"))
            {
                string data = cmd.Substring("drop:".Length);
                string[] pieces = data.Split(',');
                int mousex = XmlRW.ParseInt(pieces[0]);
                int mousey = XmlRW.ParseInt(pieces[1]);

                if (cmd.IndexOf(",file:") >= 0)
                {
                    string del = cmd.Substring(cmd.IndexOf(",file:") + ",file:".Length);
                    DXStudioRootForm.Instance.DropFile(del, SceneWorld);
                }
                else if (cmd.IndexOf(",text:") >= 0)
                {
                    string dtxt = cmd.Substring(cmd.IndexOf(",text:") + ",text:".Length);
                    // Inside a text payload each marker is checked separately, so text containing
                    // both "objectdef:" and "fontdef:" would add two objects.
                    if (dtxt.IndexOf("objects:") >= 0)
                    {
                        string del = dtxt.Substring(dtxt.IndexOf("objects:") + "objects:".Length);
                    }
                    if (dtxt.IndexOf("objectdef:") >= 0)
                    {
                        string del = dtxt.Substring(dtxt.IndexOf("objectdef:") + "objectdef:".Length);

                        SceneWorld.WorldAdd(del, new Point(mousex, mousey), true);
                    }
                    if (dtxt.IndexOf("controldef:") >= 0)
                    {
                        string dtgt = dtxt.Substring(dtxt.IndexOf("controldef:") + "controldef:".Length);

                        SceneWorld.ControlAdd(dtgt, new Point(mousex, mousey), true);
                    }

                    if (dtxt.IndexOf("fontdef:") >= 0)
                    {
                        string dtgt = dtxt.Substring(dtxt.IndexOf("fontdef:") + "fontdef:".Length);

                        SceneWorld.lastFontUsed = dtgt;
                        SceneWorld.WorldAdd("text", new Point(mousex, mousey), true);
                    }
                }
            }

            // Format "key:name,ctrl,alt,shift". bool.Parse accepts "true" or "false" in any case
            // and throws on anything else.
            if (cmd.StartsWith("key:"))
            {
                string data = cmd.Substring("key:".Length);
                string[] pieces = data.Split(',');
                string dkey = pieces[0];
                bool dctrl = bool.Parse(pieces[1]);
                bool dalt = bool.Parse(pieces[2]);
                bool dshift = bool.Parse(pieces[3]);

                // The branches test exact modifier states. Ctrl+Z is matched before plain Z, and
                // "del" ignores modifiers entirely.
                if (dkey == "f12" && dctrl == false && dshift == false && dalt == false)
                {
                    DXStudioRootForm.Instance.DoPreview(false);
                }
                else if (dkey == "del")
                {
                    SceneWorld.RemoveSelected();
                }
                else if ((dkey == "z" && dctrl == true && dshift == false && dalt == false))
                {
                    Undo();
                }
                else if ((dkey == "y" && dctrl == true && dshift == false && dalt == false))
                {
                    Redo();
                }
                else if ((dkey == "x" && dctrl == true && dshift == false && dalt == false))
                {
                    DoCut();
                }
                else if ((dkey == "c" && dctrl == true && dshift == false && dalt == false))
                {
                    DoCopy();
                }
                else if ((dkey == "v" && dctrl == true && dshift == false && dalt == false))
                {
                    DoPaste(0);
                }
                else if ((dkey == "d" && dctrl == true && dshift == false && dalt == false))
                {
                    DuplicateSel();
                }
                else if ((dkey == "e" && dctrl == true && dshift == false && dalt == false))
                {
                    EditSceneScript();
                }
                else if ((dkey == "p" && dctrl == true && dshift == false && dalt == false))
                {
                    EditSceneProperties();
                }
                else if ((dkey == "s" && dctrl == true && dshift == false && dalt == false))
                {
                    DXStudioRootForm.Instance.SaveAll();
                }
                else if ((dkey == "escape" && dctrl == false && dshift == false && dalt == false))
                {
                    // Plain Escape, P and Z mirror the focused-player shortcuts in ProcessCmdKey,
                    // for keys the player sends back as commands.
                    SetAction(DisplayAction.Select);
                }
                else if ((dkey == "p" && dctrl == false && dshift == false && dalt == false))
                {
                    SetAction(DisplayAction.Pan);
                }
                else if ((dkey == "z" && dctrl == false && dshift == false && dalt == false))
                {
                    SetAction(DisplayAction.Zoom);
                }

            }
        }

        /// <summary>
        /// Guards ProcessCommands against a nested call on the same thread, which the lock alone
        /// would let through because a thread that holds a lock can enter it again.
        /// </summary>
        private bool processing = false;
        /// <summary>
        /// Filled by the Receive handler and emptied by ProcessCommands. Both touch it only under
        /// the lock on the root form instance.
        /// </summary>
        private List<string> cmds = new List<string>();

        /// <summary>
        /// Runs every queued command in arrival order, then removes exactly those from the queue.
        /// Holding the lock throughout keeps the Receive handler from adding to the list while it
        /// is being snapshotted and trimmed.
        /// </summary>
        public void ProcessCommands()
        {
            string[] cmdlist;
            lock (DXStudioRootForm.Instance)
            {
                if (processing) return;
                processing = true;
                cmdlist = cmds.ToArray();

                try
                {
                    foreach (string cmd in cmdlist)
                    {
                        ProcessCommand(cmd);
                    }
                }
                finally
                {
                    // Only the snapshot is removed, so a command added after the snapshot was
                    // taken is kept for the next call.
                    cmds.RemoveRange(0, cmdlist.Length);

                    processing = false;
                }

            }
        }

        private bool firstupdate = true;
        private PlayerStatus ps = new PlayerStatus();

        /// <summary>
        /// Sends one object's property text and id to the player as two script assignments. Empty
        /// id or properties send nothing.
        /// </summary>
        public void SendPropertiesToObject(string objectid, string properties)
        {
            if (objectid.Length == 0 || properties.Length == 0) return;

            string escapedprops = properties;
            // Script tags are renamed before the text is embedded in a script string.
            escapedprops = escapedprops.Replace("<script", "<dummyscript");
            escapedprops = escapedprops.Replace("</script>", "</dummyscript>");
            // Backslashes are doubled before quotes are escaped, so the added backslashes are not
            // doubled again. For example, O'Brien\x becomes O\'Brien\\x inside the single-quoted
            // literal.
            escapedprops = escapedprops.Replace("\\", "\\\\").Replace("'", "\\'");
            string escapedid = objectid.Replace("\\", "\\\\").Replace("'", "\\'");
            axDXStudioPlayer1.Send("system.script.readObjectProps='" + escapedprops + "';");
            axDXStudioPlayer1.Send("system.script.readObjectInfo='" + escapedid + "';");
        }

        /// <summary>
        /// Pushes the document, workspace colours and grid settings to the player. It does nothing
        /// until the player is ready and a pack is loaded, and it marks the live window as updated
        /// when done.
        /// </summary>
        private void SetLiveWindowData()
        {
            if (!livewindowready) return;
            if (this.pck == null) return;

            SendDocumentToPlayer(axDXStudioPlayer1, s, ps, livewindowupdated);

            // Update workspace colours and grid settings
            Color a = DXStudioRootForm.Instance.sct.GetColour(SystemColourType.Scene2DWorkspaceActive);
            Color b = DXStudioRootForm.Instance.sct.GetColour(SystemColourType.Scene2DWorkspaceInactive);

            // Colours are resent only on the first call or when either system colour differs from
            // the values cached in ps; the grid below is resent every time.
            if (firstupdate || ps.workspacecol != a || ps.workspacecoloutside != b)
            {
                // Each channel is written as two lowercase hex digits in R, G, B, A order; R=255,
                // G=128, B=0, A=255 gives "ff8000ff".
                string workspace = String.Format("{0:x2}{1:x2}{2:x2}{3:x2}", a.R, a.G, a.B, a.A);
                string outside = String.Format("{0:x2}{1:x2}{2:x2}{3:x2}", b.R, b.G, b.B, b.A);
                axDXStudioPlayer1.Send("system.script.setWorkspaceCol(new Color(\"#" + workspace + "\"), new Color(\"#" + outside + "\"));");
                ps.workspacecol = a;
                ps.workspacecoloutside = b;
            }

            if (hideconsole) axDXStudioPlayer1.Send("system.consoleHide=true;");

            GridConfig2D gc;
            gc = sceneworld.gridconfig;
            // Argument order: snap-to-grid flag, origin X and Y, spacing X and Y, edge-snap flag,
            // edge range, rotation-snap flag, rotation angle.
            axDXStudioPlayer1.Send("system.script.setGrid("
                + ((gc.SnapGrid) ? "true" : "false") + ","
                + XmlRW.MakeDecimal(gc.Origin.X.ToString()) + ","
                + XmlRW.MakeDecimal(gc.Origin.Y.ToString()) + ","
                + XmlRW.MakeDecimal(gc.Spacing.X.ToString()) + ","
                + XmlRW.MakeDecimal(gc.Spacing.Y.ToString()) + ","
                + ((gc.SnapEdge) ? "true" : "false") + ","
                + gc.EdgeRange.ToString() + ","
                + ((gc.SnapRotation) ? "true" : "false") + ","
                + XmlRW.MakeDecimal(gc.RotationAngle.ToString())
                + ")");

            firstupdate = false;

            livewindowupdated = true;

        }

        /// <summary>
        /// Has the player render the scene at document size into a resource named "zdxthumb.png",
        /// then polls for the bytes. It returns null if the player is not ready or no data arrives.
        /// </summary>
        public override Bitmap CapturePoster()
        {
            if (!livewindowready)
            {
                return null;
            }

            axDXStudioPlayer1.Send("scenes.scene_2.renderToResource('zdxthumb.png'," + sceneworld.docsize.Width.ToString() + "," + sceneworld.docsize.Height.ToString() + ");");
            object outdata = null;
            uint sizedata = 0;
            uint timeout = 1000;
            // Polls up to 1000 times with 10 ms sleeps, about ten seconds, on the calling thread.
            // It gives up when the counter reaches zero.
            while (!axDXStudioPlayer1.GetResourceData("zdxthumb.png", out outdata, out sizedata))
            {
                System.Threading.Thread.Sleep(10);
                timeout--;
                if (timeout == 0) break;
            }

            if (sizedata > 0)
            {
                
                Bitmap b = ImageUtils.LoadBitmap((byte[])outdata);
                return b;
            }
            else
                return null;
        }

        private void ShowEffects_Click(object sender, EventArgs e)
        {
            // The button is flipped even when the player is not ready, so the next effects command
            // sent will carry its current state.
            ShowEffects.Checked = !ShowEffects.Checked;
            if (livewindowready)
            {
                axDXStudioPlayer1.Send("system.script.showEffects(" + ((ShowEffects.Checked) ? "true" : "false") + ");");
            }
        }

        private void buttonItemGrid_Click(object sender, EventArgs e)
        {
            EditGridProperties();
        }

        private void buttonItemGrid_Click_1(object sender, EventArgs e)
        {
            // The grid toolbar button opens the root form's property page for this scene's 2D grid
            // settings.
            DXStudioRootForm.Instance.ShowProperties((SceneEditBaseForm)this, "PropertiesScene2DGrid");
        }
    }
}
