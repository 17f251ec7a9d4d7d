/*
 * Shows a tool window with a tree of property categories on the left and one property page on the
 * right. RefreshData clears and rebuilds the tree from a fixed preferences branch plus a recursive
 * walk of memory packs starting at the root editor's pack. Each tree node carries a PropNodeInfo
 * tag holding a page class name and a source key. Selecting a node commits and disposes the
 * current page, then creates the named page by reflection. selsource/seltype remember the last
 * selection and expandedsources the expanded branches, so a rebuilt tree can be restored. The form
 * is hidden rather than closed when the user closes it.
 */
using System.Collections.Generic;
using System;
using System.Windows.Forms;
using DevComponents.AdvTree;
using DevComponents.DotNetBar;
namespace DXStudio.Instruments.Properties
{
    /// <summary>
    /// Het applicatie Properties window
    /// </summary>
    public class PropertiesEditorForm : Form
    {
        #region Controls
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Placed in xpPanel1 by the designer; PropertiesEditor_Load clears the panel, so pages are
        /// afterwards added only by ShowNodePanel.
        /// </summary>
        private PropertiesDocumentGeneral propertiesDocumentGeneral1;
        /// <summary>
        /// Holds the current property page. CommitCurrentPage and RefreshCurrentPage act only when
        /// exactly one control is in it, and ProcessDialogKey reads the first control when there is
        /// any.
        /// </summary>
        private DXStudio.Gadgets.XPPanel xpPanel1;
        /// <summary>
        /// Rebuilt from scratch by RefreshData; every node the builders create has a PropNodeInfo
        /// tag, which FindNodeBySrc and ShowPanelForNode cast without a type check.
        /// </summary>
        private AdvTree treeView1;
        private DevComponents.AdvTree.NodeConnector nodeConnector1;
        private DevComponents.DotNetBar.ElementStyle elementStyle1;
        /// <summary>
        /// Docked after the panel and the left-docked tree so that it sits between them and resizes
        /// the tree.
        /// </summary>
        private System.Windows.Forms.Splitter splitter1;
        #endregion

        #region Variables
        /// <summary>
        /// Lower-cased source keys of expanded branches: "" for preferences, "#" for the root node,
        /// otherwise a pack's full source. The node builders read it to restore expansion after
        /// RefreshData clears the tree, and user closing empties it.
        /// </summary>
        private List<string> expandedsources = new List<string>();//Lijst met uitgebreide items in de boomstructuur
        #endregion

        #region Protected

        /// <summary>
        /// Werkt de memory managed resources af.
        /// </summary>
        /// <param name="disposing">Door de gebruiker gedefinieerde wijze wanneer de methode word geoproepen door de code of door het vuilnisruimer.</param>
        protected override void Dispose(bool disposing)
        {
            // Designer components are disposed only when disposing is true, that is, on an
            // explicit Dispose call and not from the finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The base Form disposal releases the child controls, including the tree and whatever
            // page is in the panel.
            base.Dispose(disposing);
        }
        #endregion

        #region Component Designer generated code
        /// <summary>
        /// Component van het windows designer edit window
        /// </summary>
        private void InitializeComponent()
        {
            // Create components
            this.treeView1 = new DevComponents.AdvTree.AdvTree();
            this.nodeConnector1 = new DevComponents.AdvTree.NodeConnector();
            this.elementStyle1 = new DevComponents.DotNetBar.ElementStyle();
            this.xpPanel1 = new DXStudio.Gadgets.XPPanel();
            this.propertiesDocumentGeneral1 = new PropertiesDocumentGeneral();
            this.splitter1 = new System.Windows.Forms.Splitter();
            ((System.ComponentModel.ISupportInitialize)(this.treeView1)).BeginInit();
            this.xpPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // treeView1
            // 
            // 
            // 
            // 
            this.treeView1.AccessibleRole = System.Windows.Forms.AccessibleRole.Outline;
            this.treeView1.AllowDrop = true;
            this.treeView1.BackColor = System.Drawing.SystemColors.Window;
            // 
            // 
            // 
            this.treeView1.BackgroundStyle.Class = "TreeBorderKey";
            this.treeView1.Dock = System.Windows.Forms.DockStyle.Left;
            this.treeView1.DragDropEnabled = false;
            this.treeView1.ExpandWidth = 8;
            this.treeView1.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
            this.treeView1.Location = new System.Drawing.Point(0, 0);
            this.treeView1.Name = "treeView1";
            this.treeView1.NodesConnector = this.nodeConnector1;
            this.treeView1.NodeStyle = this.elementStyle1;
            this.treeView1.PathSeparator = ";";
            this.treeView1.Size = new System.Drawing.Size(164, 454);
            this.treeView1.Styles.Add(this.elementStyle1);
            this.treeView1.TabIndex = 5;
            this.treeView1.Text = "advTree1";
            this.treeView1.AfterNodeSelect += new DevComponents.AdvTree.AdvTreeNodeEventHandler(this.treeView1_AfterNodeSelect);
            this.treeView1.AfterCollapse += new DevComponents.AdvTree.AdvTreeNodeEventHandler(this.treeView1_AfterCollapse);
            this.treeView1.AfterExpand += new DevComponents.AdvTree.AdvTreeNodeEventHandler(this.treeView1_AfterExpand);
            // 
            // nodeConnector1
            // 
            this.nodeConnector1.LineColor = System.Drawing.SystemColors.ControlText;
            // 
            // elementStyle1
            // 
            this.elementStyle1.Name = "elementStyle1";
            this.elementStyle1.TextColor = System.Drawing.SystemColors.ControlText;
            // 
            // xpPanel1
            // 
            this.xpPanel1.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.propertiesDocumentGeneral1});
            this.xpPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xpPanel1.Location = new System.Drawing.Point(164, 0);
            this.xpPanel1.Name = "xpPanel1";
            this.xpPanel1.Padding = new System.Windows.Forms.Padding(8);
            this.xpPanel1.Size = new System.Drawing.Size(404, 454);
            this.xpPanel1.TabIndex = 4;
            // 
            // propertiesDocumentGeneral1
            // 
            this.propertiesDocumentGeneral1.AutoScroll = true;
            this.propertiesDocumentGeneral1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.propertiesDocumentGeneral1.Location = new System.Drawing.Point(8, 8);
            this.propertiesDocumentGeneral1.Name = "propertiesDocumentGeneral1";
            this.propertiesDocumentGeneral1.Size = new System.Drawing.Size(388, 438);
            this.propertiesDocumentGeneral1.TabIndex = 0;
            // 
            // splitter1
            // 
            this.splitter1.Location = new System.Drawing.Point(164, 0);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(3, 454);
            this.splitter1.TabIndex = 6;
            this.splitter1.TabStop = false;
            // 
            // PropertiesEditorForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(568, 454);
            this.Controls.Add(this.splitter1);
            this.Controls.Add(this.xpPanel1);
            this.Controls.Add(this.treeView1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.MinimumSize = new System.Drawing.Size(400, 300);
            this.Name = "PropertiesEditorForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Properties";
            this.Load += new System.EventHandler(this.PropertiesEditor_Load);
            this.VisibleChanged += new System.EventHandler(this.PropertiesEditorForm_VisibleChanged);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.PropertiesEditor_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.treeView1)).EndInit();
            this.xpPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion

        #region New methods

        /// <summary>
        /// Maakt de properties editor form aan, tevens nodige UI zaken
        /// </summary>
        public PropertiesEditorForm()
        {
            // Only the designer controls are built here; the tree stays empty until RefreshData
            // runs while the form is visible.
            InitializeComponent();
        }

        // Hulp functie om de preferences node te maken
        private DevComponents.AdvTree.Node AddPreferencesNode()
        {
            // Builds a fixed parent with six children, each child tagged with a page type and the
            // empty source. RefreshData adds this branch first, so it is Nodes[0], the node
            // FindNodeBySrc returns for an empty source.
            DevComponents.AdvTree.Node preferences = new DevComponents.AdvTree.Node();
            DevComponents.AdvTree.Node preferencesglobal = new DevComponents.AdvTree.Node();
            DevComponents.AdvTree.Node preferencesdisplay = new DevComponents.AdvTree.Node();
            DevComponents.AdvTree.Node preferencescolors = new DevComponents.AdvTree.Node();
            DevComponents.AdvTree.Node preferenceseditor = new DevComponents.AdvTree.Node();
            DevComponents.AdvTree.Node preferenceslayout = new DevComponents.AdvTree.Node();
            DevComponents.AdvTree.Node preferencesonline = new DevComponents.AdvTree.Node();
            // Preferences (nodes)
            preferences.Expanded = this.expandedsources.Contains(string.Empty);
            // Expansion above reads the empty key, which is the lower-cased doc value ExpandSource
            // stores when this node is expanded.
            preferences.Name = "NodePreferences";
            preferences.Nodes.AddRange(new DevComponents.AdvTree.Node[] { preferencesglobal, preferencesdisplay, preferencescolors, preferenceseditor, preferenceslayout, preferencesonline });
            // Unlike the other parents, this one carries a real page type, so selecting it loads a
            // page itself, and SetSel with type "PropertiesPreferences" keeps the parent selected
            // because no child matches.
            preferences.Tag = new PropNodeInfo("PropertiesPreferences", string.Empty);
            preferences.Text = "Preferences";
            preferencesglobal.Name = "NodePreferencesGeneral";
            preferencesglobal.Text = "General";
            preferencesglobal.Tag = new PropNodeInfo("PropertiesPreferencesGeneral", string.Empty);
            preferencesdisplay.Name = "NodePreferencesDisplay";
            preferencesdisplay.Text = "Display";
            preferencesdisplay.Tag = new PropNodeInfo("PropertiesPreferencesDisplay", string.Empty);
            preferencescolors.Name = "NodePreferencesColors";
            preferencescolors.Text = "Colors";
            preferencescolors.Tag = new PropNodeInfo("PropertiesPreferencesColors", string.Empty);
            preferenceseditor.Name = "NodePreferencesEditors";
            preferenceseditor.Text = "Editors";
            preferenceseditor.Tag = new PropNodeInfo("PropertiesPreferencesEditors", string.Empty);
            preferenceslayout.Name = "NodePreferencesLayout";
            preferenceslayout.Text = "Layout";
            preferenceslayout.Tag = new PropNodeInfo("PropertiesPreferencesLayout", string.Empty);
            preferencesonline.Name = "NodePreferencesOnline";
            preferencesonline.Text = "Online";
            preferencesonline.Tag = new PropNodeInfo("PropertiesPreferencesOnline", string.Empty);
            // Toevoegen
            this.treeView1.Nodes.Add(preferences);
            // RefreshData ignores the returned node; the branch is always added at top level.
            return preferences;
        }

        // Hulp functie om de document startup node te maken
        private DevComponents.AdvTree.Node AddDocumentNode(string src)
        {
            // Builds the document branch: a parent with six children, all tagged with the same
            // source, in the order SetSel relies on when it falls back to the first child
            // (General).
            DevComponents.AdvTree.Node doc = new DevComponents.AdvTree.Node();
            DevComponents.AdvTree.Node docgeneral = new DevComponents.AdvTree.Node();
            DevComponents.AdvTree.Node docoptions = new DevComponents.AdvTree.Node();
            DevComponents.AdvTree.Node docsize = new DevComponents.AdvTree.Node();
            DevComponents.AdvTree.Node docloading = new DevComponents.AdvTree.Node();
            DevComponents.AdvTree.Node docnetwork = new DevComponents.AdvTree.Node();
            DevComponents.AdvTree.Node docsecurity = new DevComponents.AdvTree.Node();
            // Document (nodes)
            docgeneral.Name = "NodeDocumentGeneral";
            docgeneral.Text = "General";
            docgeneral.Tag = new PropNodeInfo("PropertiesDocumentGeneral", src);
            docoptions.Name = "NodeDocumentOptions";
            docoptions.Text = "Options";
            docoptions.Tag = new PropNodeInfo("PropertiesDocumentOptions", src);
            docsize.Name = "NodeDocumentSize";
            docsize.Text = "Size";
            docsize.Tag = new PropNodeInfo("PropertiesDocumentSize", src);
            docloading.Name = "NodeDocumentLoading";
            docloading.Text = "Loading";
            docloading.Tag = new PropNodeInfo("PropertiesDocumentLoading", src);
            docnetwork.Name = "NodeDocumentNetwork";
            docnetwork.Text = "Network";
            docnetwork.Tag = new PropNodeInfo("PropertiesDocumentNetwork", src);
            docsecurity.Name = "NodeDocumentSecurity";
            docsecurity.Text = "Security";
            docsecurity.Tag = new PropNodeInfo("PropertiesDocumentSecurity", src);
            // Expansion is keyed on "#", not on src; the only shown caller passes "#" anyway.
            doc.Expanded = this.expandedsources.Contains("#");
            doc.Name = "NodeDocument";
            doc.Nodes.AddRange(new DevComponents.AdvTree.Node[] { docgeneral, docoptions, docsize, docloading, docnetwork, docsecurity });
            doc.Text = "Document Properties";
            // An empty type makes the parent a pure grouping node: clicking it leaves the current
            // page in place, and SetSel on this source moves the selection to a child.
            doc.Tag = new PropNodeInfo("", src);
            // Toevoegen
            this.treeView1.Nodes.Add(doc);
            return doc;
        }

        // Hulp functie om de scene node 3d te maken
        private DevComponents.AdvTree.Node AddScene3DNode(string src, DevComponents.AdvTree.Node parent)
        {
            // Builds a 3D scene branch with nine child pages. The instance goes under parent when
            // one is given, otherwise at the top of the tree, which lets AddFormMemoryPack nest
            // packs found inside other packs.
            DevComponents.AdvTree.Node sceneinstance = new DevComponents.AdvTree.Node();
            DevComponents.AdvTree.Node scenegeneral = new DevComponents.AdvTree.Node();
            DevComponents.AdvTree.Node scenesize = new DevComponents.AdvTree.Node();
            DevComponents.AdvTree.Node scenebackground = new DevComponents.AdvTree.Node();
            DevComponents.AdvTree.Node scenelighting = new DevComponents.AdvTree.Node();
            DevComponents.AdvTree.Node scenefog = new DevComponents.AdvTree.Node();
            DevComponents.AdvTree.Node scenegrid = new DevComponents.AdvTree.Node();
            DevComponents.AdvTree.Node sceneeffects = new DevComponents.AdvTree.Node();
            DevComponents.AdvTree.Node scenephysics = new DevComponents.AdvTree.Node();
            DevComponents.AdvTree.Node modulepart = new DevComponents.AdvTree.Node();
            // Scene 3D (nodes)
            scenegeneral.Name = "NodeScene3DGeneral";
            scenegeneral.Text = "General";
            scenegeneral.Tag = new PropertiesEditorForm.PropNodeInfo("PropertiesScene3DGeneral", src);
            scenesize.Name = "NodeScene3DSize";
            scenesize.Text = "Size";
            scenesize.Tag = new PropertiesEditorForm.PropNodeInfo("PropertiesScene3DSize", src);
            scenebackground.Name = "NodeScene3DBackground";
            scenebackground.Text = "Background";
            scenebackground.Tag = new PropertiesEditorForm.PropNodeInfo("PropertiesScene3DBackground", src);
            scenelighting.Name = "NodeScene3DLighting";
            scenelighting.Text = "Lighting";
            scenelighting.Tag = new PropertiesEditorForm.PropNodeInfo("PropertiesScene3DLighting", src);
            scenefog.Name = "NodeScene3DFog";
            scenefog.Text = "Fog";
            scenefog.Tag = new PropertiesEditorForm.PropNodeInfo("PropertiesScene3DFog", src);
            scenegrid.Name = "NodeScene3DGrid";
            scenegrid.Text = "Grid";
            scenegrid.Tag = new PropertiesEditorForm.PropNodeInfo("PropertiesScene3DGrid", src);
            sceneeffects.Name = "NodeScene3DEffects";
            sceneeffects.Text = "Effects";
            sceneeffects.Tag = new PropertiesEditorForm.PropNodeInfo("PropertiesScene3DEffects", src);
            scenephysics.Name = "NodeScene3DPhysics";
            scenephysics.Text = "Physics";
            scenephysics.Tag = new PropertiesEditorForm.PropNodeInfo("PropertiesScene3DPhysics", src);
            modulepart.Name = "NodeScene3DModule";
            modulepart.Text = "Module";
            modulepart.Tag = new PropertiesEditorForm.PropNodeInfo("PropertiesScene3DModule", src);
            // Expansion is keyed on the lower-cased source, matching how ExpandSource stores it.
            sceneinstance.Expanded = this.expandedsources.Contains(src.ToLower());
            sceneinstance.Name = "NodeScene3DInstance";
            sceneinstance.Nodes.AddRange(new DevComponents.AdvTree.Node[] { scenegeneral, scenesize, scenebackground, scenelighting, scenefog, scenegrid, sceneeffects, scenephysics, modulepart });
            // The root pack shows a fixed label; any other source shows the text
            // Utils.DXPathGetFilename returns for it.
            if (src == "#") sceneinstance.Text = "Scene";
            else sceneinstance.Text = Utils.DXPathGetFilename(src);
            // The empty type makes the instance a grouping node, as with the document branch.
            sceneinstance.Tag = new PropertiesEditorForm.PropNodeInfo("", src);
            // Toevoegen
            if (parent != null) parent.Nodes.Add(sceneinstance);
            else this.treeView1.Nodes.Add(sceneinstance);
            // AddFormMemoryPack passes this node on as the parent for packs nested in this one.
            return sceneinstance;
        }

        // Hulp functie om de scene node 2d te maken
        private DevComponents.AdvTree.Node AddScene2DNode(string src, DevComponents.AdvTree.Node parent)
        {
            // Same structure as AddScene2DNode's 3D counterpart but with six child pages;
            // "General" stays first, so SetSel's first-child fallback lands on it.
            DevComponents.AdvTree.Node sceneinstance = new DevComponents.AdvTree.Node();
            DevComponents.AdvTree.Node scenegeneral = new DevComponents.AdvTree.Node();
            DevComponents.AdvTree.Node scenesize = new DevComponents.AdvTree.Node();
            DevComponents.AdvTree.Node scenebackground = new DevComponents.AdvTree.Node();
            DevComponents.AdvTree.Node scenegrid = new DevComponents.AdvTree.Node();
            DevComponents.AdvTree.Node sceneeffects = new DevComponents.AdvTree.Node();
            DevComponents.AdvTree.Node sceneattr = new DevComponents.AdvTree.Node();
            // Scene 2D (nodes)
            scenegeneral.Name = "NodeScene2DGeneral";
            scenegeneral.Text = "General";
            scenegeneral.Tag = new PropertiesEditorForm.PropNodeInfo("PropertiesScene2DGeneral", src);
            scenesize.Name = "NodeScene2DSize";
            scenesize.Text = "Size";
            scenesize.Tag = new PropertiesEditorForm.PropNodeInfo("PropertiesScene2DSize", src);
            scenebackground.Name = "NodeScene2DBackground";
            scenebackground.Text = "Background";
            scenebackground.Tag = new PropertiesEditorForm.PropNodeInfo("PropertiesScene2DBackground", src);
            scenegrid.Name = "NodeScene2DGrid";
            scenegrid.Text = "Grid";
            scenegrid.Tag = new PropertiesEditorForm.PropNodeInfo("PropertiesScene2DGrid", src);
            sceneeffects.Name = "NodeScene2DEffects";
            sceneeffects.Text = "Effects";
            sceneeffects.Tag = new PropertiesEditorForm.PropNodeInfo("PropertiesScene2DEffects", src);
            sceneattr.Name = "NodeScene2DControl";
            sceneattr.Text = "Control";
            sceneattr.Tag = new PropertiesEditorForm.PropNodeInfo("PropertiesScene2DControl", src);
            // Expansion is looked up by lower-cased source so that a rebuilt branch reopens as the
            // user left it.
            sceneinstance.Expanded = this.expandedsources.Contains(src.ToLower());
            sceneinstance.Name = "NodeScene2DInstance";
            sceneinstance.Nodes.AddRange(new DevComponents.AdvTree.Node[] { scenegeneral, scenesize, scenebackground, scenegrid, sceneeffects, sceneattr });
            // The root pack is labelled "Scene"; nested packs use the text Utils.DXPathGetFilename
            // returns for their source.
            if (src == "#") sceneinstance.Text = "Scene";
            else sceneinstance.Text = Utils.DXPathGetFilename(src);
            sceneinstance.Tag = new PropertiesEditorForm.PropNodeInfo("", src);
            // Toevoegen
            if (parent != null) parent.Nodes.Add(sceneinstance);
            else treeView1.Nodes.Add(sceneinstance);
            // Returned so nested packs can be attached below this instance.
            return sceneinstance;
        }

        /// <summary>
        /// Does some linking of the properties window with external objects
        /// </summary>
        public void Link()
        {
            // As an owned form, this window stays in front of the root form and is minimized and
            // restored together with it.
            this.Owner = DXStudioRootForm.Instance;
        }

        /// <summary>
        /// Zoek in de boomstructuur een node met een bepaalde source om op te selecteren
        /// </summary>
        /// <param name="src">De source van de node</param>
        /// <returns>De node met de ingegeven source</returns>
        public DevComponents.AdvTree.Node FindNodeBySrc(string src)
        {
            // Searches the whole tree from the top-level nodes.
            return FindNodeBySrc(src, treeView1.Nodes);
        }

        /// <summary>
        /// Zoek in de boomstructuur een node met een bepaalde source om op te selecteren
        /// </summary>
        /// <param name="src">De source van de node</param>
        /// <param name="nodes">De collectie van nodes van waaruit te zoeken</param>
        /// <returns>De node met de ingegeven source</returns>
        public DevComponents.AdvTree.Node FindNodeBySrc(string src, DevComponents.AdvTree.NodeCollection nodes)
        {
            // Module is root
            if (src.Length == 0) return treeView1.Nodes[0];
            // Search the actual document
            DevComponents.AdvTree.Node n = null;
            // Within one level a later matching sibling replaces an earlier match, and children
            // are searched only while nothing is found yet. Searching "#" therefore returns the
            // document or root scene node, not its children, whose tags carry the same "#". The
            // empty-source shortcut above needs a non-empty tree, which the preferences branch of
            // GotoCat checks first.
            foreach (DevComponents.AdvTree.Node node in nodes)
            {
                if (node.Tag != null)
                {
                    if (((PropNodeInfo)node.Tag).doc == src)
                        n = node;
                }
                if (node.Nodes != null && node.Nodes.Count > 0 && n == null)
                {
                    n = FindNodeBySrc(src, node.Nodes);
                }
            }
            return n;
        }

        /// <summary>
        /// Ga naar een bepaald object met een properties panel
        /// </summary>
        /// <param name="cat">De categorie waarvan de properties getoond moeten worden</param>
        /// <param name="panelType">Het type van de panel</param>
        public void GotoCat(PropertiesEditorCategory cat, string panelType)
        {
            // Show properties editor
            Show();
            // Refresh data
            RefreshData();
            // Show comes before RefreshData because RefreshData returns at once while the form is
            // hidden. Showing a hidden form also runs VisibleChanged, which rebuilds the tree and
            // restores the previous selection before the requested one is applied below.
            DevComponents.AdvTree.Node n = null;
            switch (cat)
            {
                // The root pack is always keyed "#", whether it was built as a document or as a
                // scene node.
                case PropertiesEditorCategory.Document: // Document category
                    // Zoek document node
                    n = this.FindNodeBySrc("#");
                    // ExpandSource and SetSel look the node up again themselves; this lookup only
                    // guards against a missing branch.
                    if (n != null)
                    {
                        // Select node
                        ExpandSource("#");
                        SetSel("#", panelType);
                    }
                    break;
                // An empty panelType lets SetSel reuse the remembered seltype or fall back to
                // "General".
                case PropertiesEditorCategory.Preferences: // Preferences category
                    if (treeView1.Nodes.Count > 0)
                    {
                        // Zoek preferences node
                        n = this.FindNodeBySrc("");
                        if (n != null)
                        {
                            // Select node
                            ExpandSource(string.Empty);
                            SetSel(string.Empty, panelType);
                        }
                    }
                    break;
            }
            // Inzoomen
            if ((treeView1 != null) && (treeView1.SelectedNode != null))
                treeView1.SelectedNode.EnsureVisible();
            else
                // Leegmaken
                DisposePage();
        }

        /// <summary>
        /// Ga naar een bepaald object met een properties panel
        /// </summary>
        /// <param name="scene">De scene waarvan de properties getoond moeten worden</param>
        /// <param name="panelType">Het type van de panel</param>
        public void GotoCat(SceneEditBaseForm scene, string panelType)
        {
            // Scherm laten zien
            Show();
            // Data refreshen
            RefreshData();
            // The window is shown and refreshed even when the scene has no EI, in which case the
            // selection is left unchanged.
            if (scene == null || scene.EI == null) return;
            // Zoek scene node
            DevComponents.AdvTree.Node n = this.FindNodeBySrc(scene.EI.FullSrc);
            if (n != null)
            {
                // Select node
                ExpandSource(scene.EI.FullSrc);
                SetSel(scene.EI.FullSrc, panelType);
            }
            // Inzoomen
            if ((treeView1 != null) && (treeView1.SelectedNode != null))
                treeView1.SelectedNode.EnsureVisible();
            else
                // Leegmaken
                DisposePage();
        }
        #endregion

        #region Events

        /// <summary>
        /// Runs for every close reason; the current page is committed without forcing before
        /// anything else.
        /// </summary>
        private void PropertiesEditor_FormClosing(object sender, FormClosingEventArgs e)
        {
            CommitCurrentPage(false);
            // Verbergen, maar niet afsluiten, want we moeten blijven gebruiken
            if (e.CloseReason == CloseReason.UserClosing)
            {
                // Only a user close is turned into a hide, so the same instance can be shown
                // again; other close reasons let the form close.
                e.Cancel = true;
                Hide();
                // Forgetting the expanded branches means the next show starts with every branch
                // collapsed.
                this.expandedsources.Clear();
            }
            DXStudioRootForm.Instance.MayLoseFocus();
        }

        /// <summary>
        /// Removes the designer-placed page so the panel starts empty and only selection fills it.
        /// </summary>
        private void PropertiesEditor_Load(object sender, EventArgs e)
        {
            xpPanel1.Controls.Clear();
        }

        // Toont een bepaalde panel voor de huidige geselecteerde object
        private void ShowNodePanel(string typeName, string fullsrc)
        {
            // The page's world is looked up from the node's source; when no pack is found the page
            // is created without LinkWorld. A node with an empty type does nothing here, leaving
            // the previous page shown.
            WorldBase w = null; MemoryPack m = DXStudioRootForm.Instance.FindMemoryPack(fullsrc);
            if (m != null) w = m.World;
            // Voor een bepaalde panel kiezen
            if (typeName != null && typeName != string.Empty)
            {
                // Bestaat hij ?
                typeName = "DXStudio.Instruments.Properties." + typeName;
                // Oude commiten
                this.CommitCurrentPage(false);
                // Leegmaken
                DisposePage();
                // CreateInstance with a null assembly name looks in the executing assembly. The
                // old page is committed and removed before the new one is built, so a failure here
                // is reported and leaves the panel empty.
                try
                {
                    // Het object maken
                    UserControlProperties p = (UserControlProperties)Activator.CreateInstance(
                         null,
                        typeName).Unwrap();
                    // Toevoegen
                    p.Parent = xpPanel1;
                    // Added to the panel before LinkWorld and RefreshData, so if either throws the
                    // catch block's DisposePage removes the half-built page.
                    p.Dock = DockStyle.Fill;
                    // Linken met de world
                    if (w != null) p.LinkWorld(w);
                    // Refreshen
                    p.RefreshData();
                }
                catch (Exception ex)
                {
                    DisposePage();
                    MessageBox.Show(this, ex.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }
        }

        // The page (and anything else in the panel) is disposed, not only removed.
        private void DisposePage()
        {
            while (xpPanel1.Controls.Count > 0) xpPanel1.Controls[0].Dispose();
        }

        // Commit de huidige pagina
        private void CommitCurrentPage(bool force)
        {
            // Exactly one control means a page is loaded. force is true from F5/F12 and false when
            // switching pages or closing.
            if (xpPanel1.Controls.Count == 1)
            {
                UserControlProperties p = (UserControlProperties)xpPanel1.Controls[0];
                p.Changed(force);
            }
        }

        // Refresh de huidige pagina
        private void RefreshCurrentPage()
        {
            // Skipped when the panel is empty, e.g. right after DisposePage.
            if (xpPanel1.Controls.Count == 1)
            {
                UserControlProperties p = (UserControlProperties)xpPanel1.Controls[0];
                p.RefreshData();
            }
        }

        /// <summary>
        /// Hervernieuwt de data opnieuw
        /// </summary>
        public void RefreshData()
        {
            // Skipped while hidden; VisibleChanged calls this again when the form is shown.
            if (!this.Visible) return;
            // The open page is refreshed first; it is kept across the tree rebuild below.
            RefreshCurrentPage();
            // Opnieuw opvullen
            treeView1.SuspendLayout();
            // Clearing drops every node, so expansion comes back only through expandedsources and
            // selection only through SetSel or a new select.
            treeView1.Nodes.Clear();
            // Preferences
            AddPreferencesNode();
            // Without a root editor info the tree holds only the preferences branch.
            if (DXStudioRootForm.Instance.rooteditorinfo != null)
                AddFormMemoryPack(DXStudioRootForm.Instance.rooteditorinfo.MemPack, null);
            treeView1.ResumeLayout();
            // A page is created from the selected node only when none is shown, so an already open
            // page is not rebuilt.
            if (xpPanel1.Controls.Count == 0 && treeView1.SelectedNode != null)
                ShowPanelForNode(treeView1.SelectedNode);
        }

        // Toon memory pack in boom
        private void AddFormMemoryPack(MemoryPack mp, DevComponents.AdvTree.Node parent)
        {
            // Root ?
            string v = mp.FullSrc.ToLower();
            // n stays null for packs that are not scene, control or module files or have no World;
            // their nested packs then attach at the top of the tree.
            DevComponents.AdvTree.Node n = null;
            // For the root pack: with a director it becomes a document branch; otherwise the
            // root's "type" value picks a scene, where "2D" in any case gives a 2D scene and
            // anything else a 3D scene.
            if (v == "#")
            {
                // Is een document ?
                if (DXStudioRootForm.Instance.director != null)
                    n = AddDocumentNode("#");
                else if (XmlRW.GetAString(mp.Root, "type").ToLower() == "2d")
                    n = AddScene2DNode("#", null);
                else n = AddScene3DNode("#", null);
            }
            else
            {
                // Scene 3D, Scne 2D of control
                if (v.EndsWith(".dxscene") || v.EndsWith(".dxcontrol") || v.EndsWith(".dxmodule"))
                {
                    // File kind only admits the pack; the node type comes from the World, e.g.
                    // "a.dxcontrol" whose World is a World2D gets a 2D branch under parent.
                    if (mp.World != null)
                    {
                        if (mp.World is World2D)
                            n = AddScene2DNode(mp.FullSrc, parent);
                        else
                            n = AddScene3DNode(mp.FullSrc, parent);
                    }
                }
            }
            // Files onderliggend
            foreach (MemoryPackEntry mpe in mp.Contents)
            {
                // Only ZIP entries are walked, each through the pack found for its FullSrc, with
                // this pack's node as parent.
                if (mpe.IsZIP) AddFormMemoryPack(DXStudioRootForm.Instance.FindMemoryPack(mpe.FullSrc), n);
            }
        }

        // Keyboard commands
        protected override bool ProcessDialogKey(Keys keyData)
        {
            // A preferences page that is grabbing the keyboard swallows every key, including
            // Escape, F5 and F12. The check is an exact type match, so a subclass of that page is
            // not covered.
            if (xpPanel1.Controls.Count > 0)
            {
                UserControlProperties p = (UserControlProperties)xpPanel1.Controls[0];
                if (p != null && p.GetType() == typeof(PropertiesPreferencesInterface) &&
                    ((PropertiesPreferencesInterface)p).GrabbingKeyboard) return true;
            }
            // Processen
            if (keyData == Keys.Escape)
                Close();
            // F12 and F5 both force-commit the open page before calling DoPreview, with false for
            // F12 and true for F5.
            if (keyData == Keys.F12)
            {
                CommitCurrentPage(true);
                DXStudioRootForm.Instance.DoPreview(false);
            }
            if (keyData == Keys.F5)
            {
                CommitCurrentPage(true);
                DXStudioRootForm.Instance.DoPreview(true);
            }
            // Keys handled above still reach the base handler.
            return base.ProcessDialogKey(keyData);
        }

        // Als de properties editor zichtbaar wordt
        private void PropertiesEditorForm_VisibleChanged(object sender, EventArgs e)
        {
            // Runs on both show and hide. The page is disposed each time; on show RefreshData
            // rebuilds the tree and SetSel reselects the remembered source and page, which loads
            // the page through AfterNodeSelect.
            DisposePage();
            RefreshData();
            RefreshCurrentPage();
            SetSel(selsource, seltype);
        }

        // Helper class om info te bewaren
        private class PropNodeInfo
        {
            /// <summary>
            /// type is the page class name without namespace, empty for grouping nodes; doc is the
            /// source key: "" for preferences, "#" for the root pack, otherwise a pack's full
            /// source.
            /// </summary>
            public string type;
            public string doc;
            public PropNodeInfo(string type, string doc)
            {
                this.type = type;
                this.doc = doc;
            }
        }

        /// <summary>
        /// Last selection, updated by user clicks and by SetSel, and restored by VisibleChanged.
        /// </summary>
        private string selsource = string.Empty;
        private string seltype = string.Empty;
        /// <summary>
        /// True only while SetSel assigns SelectedNode, so the select handler does not overwrite
        /// the source and type SetSel has already resolved.
        /// </summary>
        private bool systemchanging = false;

        // Als een node geselecteerd wordt
        private void treeView1_AfterNodeSelect(object sender, DevComponents.AdvTree.AdvTreeNodeEventArgs e)
        {
            // Only the remembered selection is skipped during a programmatic change; the page is
            // still loaded below.
            if (e.Node == null) return;
            if (!systemchanging && e.Node.Tag is PropNodeInfo)
            {
                PropNodeInfo p = (PropNodeInfo)e.Node.Tag;
                selsource = p.doc;
                seltype = p.type;
            }
            ShowPanelForNode(e.Node);
        }

        // Toont een panel voor de huidige geselecteerde node
        private void ShowPanelForNode(DevComponents.AdvTree.Node n)
        {
            // Grouping nodes have an empty type, for which ShowNodePanel does nothing.
            if (n == null) return;
            // Tag ?
            if (n.Tag != null)
                // Panel tonen
                ShowNodePanel(((PropNodeInfo)n.Tag).type, ((PropNodeInfo)n.Tag).doc);
        }
        // Handmatig een source expanden
        private void ExpandSource(string src)
        {
            // Expands the node if it is in the tree, and records the lower-cased source either way
            // so a later rebuild reopens it.
            DevComponents.AdvTree.Node n = FindNodeBySrc(src);
            if (n != null) n.Expand();
            // Onthouden
            src = src.ToLower();
            // The Contains check keeps the list free of duplicate keys.
            if (!this.expandedsources.Contains(src))
                this.expandedsources.Add(src);
        }
        // Handmatig een source collapsen
        private void CollapseSource(string src)
        {
            // Counterpart of ExpandSource: collapses the node if found and drops its lower-cased
            // key.
            DevComponents.AdvTree.Node n = FindNodeBySrc(src);
            if (n != null) n.Collapse();
            // Vergeten
            src = src.ToLower();
            // Remove deletes one entry, which is enough since ExpandSource never adds duplicates.
            if (this.expandedsources.Contains(src))
                this.expandedsources.Remove(src);
        }

        // Gebeurt na een uitgebreiding
        private void treeView1_AfterExpand(object sender, DevComponents.AdvTree.AdvTreeNodeEventArgs e)
        {
            // Keeps expandedsources in step with expansion by the user in the tree.
            if (e.Node.Tag is PropNodeInfo)
                ExpandSource(((PropNodeInfo)e.Node.Tag).doc);
        }

        // Gebeurt na een collapse
        private void treeView1_AfterCollapse(object sender, DevComponents.AdvTree.AdvTreeNodeEventArgs e)
        {
            // Keeps expandedsources in step with collapse by the user in the tree.
            if (e.Node.Tag is PropNodeInfo)
                CollapseSource(((PropNodeInfo)e.Node.Tag).doc);
        }

        // Dwingt een selectie af
        private void SetSel(string src, string type)
        {
            // Finds the branch for src, then picks a child in this order: the given type, the
            // remembered seltype, the first child. Example: src "#", type "" and seltype
            // "PropertiesDocumentSize" select Size; if the root was built as a scene there is no
            // match, so General is chosen and seltype becomes "PropertiesScene3DGeneral".
            DevComponents.AdvTree.Node n = FindNodeBySrc(src);
            if (n == null) return;
            // If a non-empty type matches no child, z stays on the branch node itself and that
            // type is still remembered.
            DevComponents.AdvTree.Node z = n;
            bool found;
            // Opzet
            if (type.Length > 0)
            {
                // Zoek
                foreach (DevComponents.AdvTree.Node t in n.Nodes)
                    if ((t.Tag is PropNodeInfo) &&
                        (((PropNodeInfo)t.Tag).type == type))
                        z = t;
            }
            else if (seltype.Length > 0)
            {
                found = false;
                foreach (DevComponents.AdvTree.Node t in n.Nodes)
                    if ((t.Tag is PropNodeInfo) &&
                        (((PropNodeInfo)t.Tag).type == seltype))
                    {
                        z = t;
                        type = seltype;
                        found = true;
                    }
                if (!found)
                {
                    // Every branch the builders create has children, so Nodes[0] exists for any
                    // node FindNodeBySrc returns.
                    z = n.Nodes[0];
                    if (z.Tag is PropNodeInfo)
                        type = ((PropNodeInfo)z.Tag).type;
                }
            }
            else
            {
                // Neither a type nor a remembered one: the first child is selected and its type
                // remembered.
                z = n.Nodes[0];
                if (z.Tag is PropNodeInfo)
                    type = ((PropNodeInfo)z.Tag).type;
            }
            // Zet sel
            this.selsource = src;
            // The resolved pair is stored before selecting so AfterNodeSelect, suppressed by
            // systemchanging, leaves it unchanged.
            this.seltype = type;
            // Select
            systemchanging = true;
            // Assigning SelectedNode raises AfterNodeSelect, which loads the page for z.
            treeView1.SelectedNode = z;
            systemchanging = false;
        }
        #endregion
    }
}
