/*
 * Shows and edits the properties of the scene objects that are selected, picking which property
 * panels appear from each object's type attribute in the XML document under se.MemPack.Root.
 * RefreshData is the entry point: it runs Setup once to build the panel list and the type-to-panel
 * map, keeps only the panels that every selected type shares, switches panel visibility, and then
 * fills the controls from the first object while systemchanging is set. User edits come back
 * through the event handlers. These either call rename, type-change or script methods on se, or go
 * through Commit, which writes opacity or visible for every selected object and then reports the
 * change to se. The se field must be assigned before RefreshData can do anything beyond Setup.
 */
namespace DXStudio.Instruments
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Resources;
    using System.Windows.Forms;
    using System.Xml;
    using System.Xml.XPath;
    using DevComponents.DotNetBar;
    using DXStudio.Gadgets;

    /// <summary>
    /// Side panel for the selected scene objects. It shows only the property panels that suit the
    /// object types selected and writes edits back into the scene document.
    /// </summary>
    public class ObjectProperties2DControl : UserControl
    {
        // Fields
        public SceneEdit2DForm se;
        /// <summary>
        /// True while the panel fills its own controls from the document, or while Commit writes
        /// values. Change handlers check it, so filling a checkbox or slider is not recorded as a
        /// user edit. Commit also cannot re-enter itself.
        /// </summary>
        private bool systemchanging;
        /// <summary>
        /// Node of the first selected object, filled only by GetNodes and read by the URL handlers
        /// right after that call. When the selection is empty it keeps its last value.
        /// </summary>
        private XmlNode objnode;
        /// <summary>
        /// Keyframe node of the first selected object, set by GetNodes. RefreshData also overwrites
        /// it while comparing visibility, so its value depends on which of the two ran last.
        /// </summary>
        private XmlNode ninit;
        /// <summary>
        /// Holds components that are disposed with this control, such as the image list. Dispose
        /// releases it.
        /// </summary>
        private IContainer components;
        /// <summary>
        /// Public, so other code can read or set it. A change still goes through
        /// checkBoxObjectKeyframeEdit_CheckedChanged, which only acts when systemchanging is false.
        /// </summary>
        public CheckBox checkBoxEditSequences;
        private CheckBox checkBoxVisible;
        private ImageList imageList1;
        private ButtonItem buttonItemScriptEdit;
        private TextBox textBoxWorldObjectName;
        private Label label28;
        private TextEntryControl textEntry1;
        private LabelControl labelControl1;
        private TextBox textBoxWorldObjectType;
        private Label label27;
        private ContextMenu contextMenuProperties;
        private MenuItem menuItemPropertyAdd;
        private MenuItem menuItemPropertyEdit;
        private MenuItem menuItem4;
        private MenuItem menuItemPropertyRemove;
        /// <summary>
        /// Linked in RefreshData to the id of the first selected object only.
        /// </summary>
        private EffectsControl effects1;
        /// <summary>
        /// Range is 0 to 1 and UseChanging is on, so it raises ValueChanging during a drag and
        /// ValueChanged at the end. Both events lead into Commit.
        /// </summary>
        private ValueSliderControl valueSliderOpacity;
        /// <summary>
        /// Container for every property panel. All the panels are docked Top, so their stacking
        /// order on screen follows the z-order of its children.
        /// </summary>
        private XPPanel xpPanelEverything;
        private XPPanel xpPanelPropType;
        private XPPanel xpPanelPropId;
        private XPPanel xpPanelPropVisible;
        private XPPanel xpPanelPropSequences;
        private XPPanel xpPanelText;
        private XPPanel xpPanelLabel;
        private XPPanel xpPanelOpacity;
        private Label label1;
        private XPPanel xpPanelEffects;
        private XPPanel xpPanelBitmapButton;
        private BitmapButtonControl bitmapButtonControl1;
        private XPPanel xpPanelCollision;
        private CollisionControl collisionControl1;
        /// <summary>
        /// Created in Setup rather than in InitializeComponent, so it stays null until the first
        /// RefreshData has run Setup.
        /// </summary>
        private PropertyControl propertyControl1;
        private XPPanel xpPanelList;
        private ListControl listControl1;
        /// <summary>
        /// Built in Setup with the Set URL and Test URL buttons. Only the webbrowser type maps to
        /// it.
        /// </summary>
        private XPPanel xpPanelURL;
        private SuperTooltip superTooltip1;
        /// <summary>
        /// Maps an object type to its panels. One panel is usually listed under many types. Entries
        /// with the type "" are the fallback for types that have no entries of their own.
        /// </summary>
        private List<TypeHasPropPanel> typepanels = new List<TypeHasPropPanel>();
        /// <summary>
        /// Only panels in this list have their visibility switched by RefreshData. A new panel must
        /// be added here as well as to the type map.
        /// </summary>
        private List<Control> allpanels = new List<Control>();
        /// <summary>
        /// Panel list from the previous refresh. Layout is redone only when the new list differs in
        /// content or order.
        /// </summary>
        private List<Control> lastpanels = new List<Control>();
        /// <summary>
        /// Forces the first refresh to set every panel's visibility. Without it, an empty first
        /// panel list would equal the empty lastpanels, and the designer panels would stay visible.
        /// </summary>
        private bool firstrefresh = true;
        /// <summary>
        /// Set at the end of Setup. Both RefreshData and Setup check it, so the map is filled only
        /// once.
        /// </summary>
        private bool setup;

        // Methods
        public ObjectProperties2DControl()
        {
            // Builds only the designer controls. The type map and the two code-built panels wait
            // until Setup runs on the first RefreshData.
            InitializeComponent();
        }

        /// <summary>
        /// Hands the type change for the selection to se, passing no value. The text box handlers
        /// pass the typed text instead.
        /// </summary>
        private void buttonChangeType_Click(object sender, EventArgs e)
        {
            this.se.ChangeTypeSel();
        }

        /// <summary>
        /// Attached to the Edit button item in InitializeComponent. Script editing itself is left
        /// to se.DoEditScript.
        /// </summary>
        private void buttonItemScriptEdit_Click(object sender, EventArgs e)
        {
            this.se.DoEditScript();
        }

        /// <summary>
        /// Hands renaming of the selection to se without a new name. The Id text box handlers pass
        /// the typed name instead.
        /// </summary>
        private void buttonObjectRename_Click(object sender, EventArgs e)
        {
            this.se.RenameSel();
        }

        private void buttonURLSet_Click(object sender, EventArgs e)
        {
            // A new dialog is created for each click. The URL is written only when the user
            // confirms with OK.
            URLEntryForm form = new URLEntryForm();
            if (form.ShowDialog(this) == DialogResult.OK)
            {
                // Reloads the node of the first selected object before writing, so the URL goes to
                // the current selection and not a stale node. Only that first object gets the URL.
                this.GetNodes();
                XmlRW.SetStringProperty(this.objnode, "url", form.URL);
                // Records the edit under the name "Edit Web Settings" after the property has been
                // set.
                this.se.ChangedDoc("Edit Web Settings");
            }
        }

        private void buttonURLTest_Click(object sender, EventArgs e)
        {
            // Refreshes objnode from the current selection first. If nothing is selected, objnode
            // keeps whatever node it held before.
            this.GetNodes();
            // Starts empty, so if the read leaves it unchanged, the empty string is what gets
            // passed to Run.
            string url = string.Empty;
            XmlRW.GetStringProperty(this.objnode, "url", ref url);
            new IE().Run(url);
        }

        private void checkBoxObjectKeyframeEdit_CheckedChanged(object sender, EventArgs e)
        {
            // Ignored while RefreshData sets the checkbox from the document.
            if (!(this.systemchanging))
            {
                // Sequence editing is switched for every selected object. The world is updated
                // once after the loop rather than once per object.
                for (int i = 0; (i < this.se.Som.Selection.Count); i++)
                {
                    // A null result is skipped, so only selections that resolve have sequence
                    // editing switched.
                    DXStudio.ObjectInfo info1 = this.se.sceneworld.SelectionInfo(i);
                    if ((info1 != null))
                    {
                        // Passes se, the object id and the box's current state, so every resolved
                        // object gets the same on or off value.
                        this.se.sceneworld.EditSequences(this.se, info1.id, this.checkBoxEditSequences.Checked);
                    }
                }
                this.se.UpdateWorld(true);
            }
        }

        private void checkBoxVisible_CheckedChanged(object sender, EventArgs e)
        {
            // Goes through Commit, which ignores the change while RefreshData is setting the box.
            this.Commit("visible");
        }

        /// <summary>
        /// One-argument form records a named change in the document.
        /// </summary>
        private void Commit(string propname)
        {
            this.Commit(propname, true);
        }

        /// <summary>
        /// Writes the opacity and/or visible property to each selected object. Each write goes to
        /// the node that EditKeyframeNode returns for that object. With final false only the world
        /// is told of the change, so a slider drag does not record one change per step. The
        /// ValueChanged at the end records a single change instead.
        /// </summary>
        private void Commit(string propname, bool final)
        {
            if (!(this.systemchanging))
            {
                this.systemchanging = true;
                bool nodechanged = false;
                for (int i = 0; (i < this.se.Som.Selection.Count); i++)
                {
                    XmlNode objnode1;
                    DXStudio.ObjectInfo info1 = this.se.sceneworld.SelectionInfo(i);
                    // Finds the object by its id attribute anywhere below the root. The id is
                    // placed as text between double quotes in the XPath.
                    XmlNode node2 = XmlRW.FastGetNode(this.se.MemPack.Root, ("descendant::object[attribute::id=\"" + info1.id + "\"]"));
                    // propname picks which property is written. Only the control value for that
                    // property is copied to all selected objects.
                    if ((nodechanged || string.Equals(propname, "opacity")))
                    {
                        // Called with true and the property name when writing. RefreshData and
                        // GetNodes call it with false and an empty name when they only read.
                        objnode1 = this.se.SceneWorld.EditKeyframeNode(node2, true, "opacity");
                        // Every selected object gets the same slider value. Example: dragging to
                        // 0.5 with three objects selected sets opacity 0.5 on all three.
                        XmlRW.SetFloatProperty(objnode1, "opacity", this.valueSliderOpacity.Value);
                    }
                    if ((nodechanged || string.Equals(propname, "visible")))
                    {
                        objnode1 = this.se.SceneWorld.EditKeyframeNode(node2, true, "visible");
                        // Every selected object gets the box's Checked value, so a selection with
                        // mixed visibility becomes uniform after one click.
                        XmlRW.SetBooleanProperty(objnode1, "visible", this.checkBoxVisible.Checked);
                    }
                }
                this.systemchanging = false;
                if (final)
                {
                    // The recorded change name includes the property. For example, propname
                    // "opacity" gives "Edit 'opacity' Object Property".
                    this.se.ChangedDoc(("Edit '" + propname + "' Object Property"));
                }
                else
                {
                    this.se.sceneworld.Changed();
                }
            }
        }

        /// <summary>
        /// The components container is disposed only on an explicit Dispose call. Base disposal
        /// then handles the child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Caches the first selected object's node and its keyframe node. Nothing changes if the
        /// selection is empty.
        /// </summary>
        private void GetNodes()
        {
            // Only index 0 is looked at, so the cached nodes always belong to the first selected
            // object.
            DXStudio.ObjectInfo info1 = this.se.sceneworld.SelectionInfo(0);
            if ((info1 != null))
            {
                string str1 = info1.id;
                // Uses SelectSingleNode directly, whereas the other lookups in this class go
                // through XmlRW.FastGetNode with the same XPath.
                this.objnode = this.se.MemPack.Root.SelectSingleNode(("descendant::object[attribute::id=\"" + str1 + "\"]"));
                // A read-only lookup with false and an empty property name, the same arguments
                // RefreshData uses when reading opacity and visible.
                this.ninit = this.se.SceneWorld.EditKeyframeNode(this.objnode, false, "");
            }
        }

        /// <summary>
        /// Creates every designer control, suspends layout on each panel, sets properties and wires
        /// events, then resumes layout panel by panel. The panels are added to xpPanelEverything
        /// from bottom to top. With Dock Top, the last child added docks first, so the Id panel
        /// ends up at the top.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager manager1 = new ComponentResourceManager(typeof(ObjectProperties2DControl));
            this.contextMenuProperties = new ContextMenu();
            this.menuItemPropertyAdd = new MenuItem();
            this.menuItemPropertyEdit = new MenuItem();
            this.menuItem4 = new MenuItem();
            this.menuItemPropertyRemove = new MenuItem();
            this.imageList1 = new ImageList(this.components);
            this.buttonItemScriptEdit = new ButtonItem();
            this.superTooltip1 = new SuperTooltip();
            this.textBoxWorldObjectType = new TextBox();
            this.textBoxWorldObjectName = new TextBox();
            this.xpPanelEverything = new XPPanel();
            this.xpPanelList = new XPPanel();
            this.listControl1 = new ListControl();
            this.xpPanelCollision = new XPPanel();
            this.collisionControl1 = new CollisionControl();
            this.xpPanelBitmapButton = new XPPanel();
            this.bitmapButtonControl1 = new BitmapButtonControl();
            this.xpPanelEffects = new XPPanel();
            this.effects1 = new EffectsControl();
            this.xpPanelText = new XPPanel();
            this.textEntry1 = new TextEntryControl();
            this.xpPanelLabel = new XPPanel();
            this.labelControl1 = new LabelControl();
            this.xpPanelOpacity = new XPPanel();
            this.valueSliderOpacity = new ValueSliderControl();
            this.label1 = new Label();
            this.xpPanelPropVisible = new XPPanel();
            this.checkBoxVisible = new CheckBox();
            this.xpPanelPropSequences = new XPPanel();
            this.checkBoxEditSequences = new CheckBox();
            this.xpPanelPropType = new XPPanel();
            this.label27 = new Label();
            this.xpPanelPropId = new XPPanel();
            this.label28 = new Label();
            this.xpPanelEverything.SuspendLayout();
            this.xpPanelList.SuspendLayout();
            this.xpPanelCollision.SuspendLayout();
            this.xpPanelBitmapButton.SuspendLayout();
            this.xpPanelEffects.SuspendLayout();
            this.xpPanelText.SuspendLayout();
            this.xpPanelLabel.SuspendLayout();
            this.xpPanelOpacity.SuspendLayout();
            this.xpPanelPropVisible.SuspendLayout();
            this.xpPanelPropSequences.SuspendLayout();
            this.xpPanelPropType.SuspendLayout();
            this.xpPanelPropId.SuspendLayout();
            base.SuspendLayout();
            this.menuItemPropertyAdd.Index = -1;
            this.menuItemPropertyAdd.Text = "";
            this.menuItemPropertyEdit.Index = -1;
            this.menuItemPropertyEdit.Text = "";
            this.menuItem4.Index = -1;
            this.menuItem4.Text = "";
            this.menuItemPropertyRemove.Index = -1;
            this.menuItemPropertyRemove.Text = "";
            this.imageList1.ImageStream = ((ImageListStreamer)(manager1.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "");
            this.imageList1.Images.SetKeyName(1, "");
            this.imageList1.Images.SetKeyName(2, "");
            this.imageList1.Images.SetKeyName(3, "");
            this.imageList1.Images.SetKeyName(4, "");
            this.imageList1.Images.SetKeyName(5, "");
            this.imageList1.Images.SetKeyName(6, "");
            this.imageList1.Images.SetKeyName(7, "");
            this.buttonItemScriptEdit.ButtonStyle = eButtonStyle.ImageAndText;
            this.buttonItemScriptEdit.Image = ((Image)(DXStudio.Properties.Resources.hand_24));
            this.buttonItemScriptEdit.Name = "buttonItemScriptEdit";
            this.buttonItemScriptEdit.Text = "Edit";
            this.buttonItemScriptEdit.Click += new EventHandler(this.buttonItemScriptEdit_Click);
            this.superTooltip1.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
            this.superTooltip1.PositionBelowControl = false;
            this.textBoxWorldObjectType.Dock = DockStyle.Top;
            this.textBoxWorldObjectType.Location = new Point(0, 15);
            this.textBoxWorldObjectType.Name = "textBoxWorldObjectType";
            this.textBoxWorldObjectType.Size = new Size(355, 20);
            this.superTooltip1.SetSuperTooltip(this.textBoxWorldObjectType, new SuperTooltipInfo("The type of the object.", "", "Build in types include 'effectpoint', 'text', 'label'.  You can also use the id of a bitmap here.\r\n\r\nPress ENTER to commit any changes.", null, null, eTooltipColor.Gray));
            this.textBoxWorldObjectType.TabIndex = 0x3d;
            this.textBoxWorldObjectType.Text = "snowman";
            this.textBoxWorldObjectType.Validated += new EventHandler(this.textBoxWorldObjectType_Validated);
            this.textBoxWorldObjectType.KeyDown += new KeyEventHandler(this.textBoxWorldObjectType_KeyDown);
            this.textBoxWorldObjectType.Leave += new EventHandler(this.textBoxWorldObjectType_Leave);
            this.textBoxWorldObjectType.Validating += new CancelEventHandler(this.textBoxWorldObjectType_Validating);
            this.textBoxWorldObjectName.Dock = DockStyle.Top;
            this.textBoxWorldObjectName.Location = new Point(0, 15);
            this.textBoxWorldObjectName.Name = "textBoxWorldObjectName";
            this.textBoxWorldObjectName.Size = new Size(355, 20);
            this.superTooltip1.SetSuperTooltip(this.textBoxWorldObjectName, new SuperTooltipInfo("The string id of the object.", "", "Press ENTER to commit any change.", null, null, eTooltipColor.Gray));
            this.textBoxWorldObjectName.TabIndex = 0x41;
            this.textBoxWorldObjectName.Text = "snowman1";
            this.textBoxWorldObjectName.Validated += new EventHandler(this.textBoxWorldObjectName_Validated);
            this.textBoxWorldObjectName.KeyDown += new KeyEventHandler(this.textBoxWorldObjectName_KeyDown);
            this.textBoxWorldObjectName.Leave += new EventHandler(this.textBoxWorldObjectName_Leave);
            this.textBoxWorldObjectName.KeyPress += new KeyPressEventHandler(this.textBoxWorldObjectName_KeyPress);
            this.textBoxWorldObjectName.Validating += new CancelEventHandler(this.textBoxWorldObjectName_Validating);
            this.xpPanelEverything.AutoSize = true;
            this.xpPanelEverything.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.xpPanelEverything.Controls.Add(this.xpPanelList);
            this.xpPanelEverything.Controls.Add(this.xpPanelCollision);
            this.xpPanelEverything.Controls.Add(this.xpPanelBitmapButton);
            this.xpPanelEverything.Controls.Add(this.xpPanelEffects);
            this.xpPanelEverything.Controls.Add(this.xpPanelText);
            this.xpPanelEverything.Controls.Add(this.xpPanelLabel);
            this.xpPanelEverything.Controls.Add(this.xpPanelOpacity);
            this.xpPanelEverything.Controls.Add(this.xpPanelPropVisible);
            this.xpPanelEverything.Controls.Add(this.xpPanelPropSequences);
            this.xpPanelEverything.Controls.Add(this.xpPanelPropType);
            this.xpPanelEverything.Controls.Add(this.xpPanelPropId);
            this.xpPanelEverything.Dock = DockStyle.Fill;
            this.xpPanelEverything.Location = new Point(0, 0);
            this.xpPanelEverything.Name = "xpPanelEverything";
            this.xpPanelEverything.Size = new Size(0x163, 0x985);
            this.xpPanelEverything.TabIndex = 0x4e;
            this.xpPanelList.Controls.Add(this.listControl1);
            this.xpPanelList.Dock = DockStyle.Top;
            this.xpPanelList.Location = new Point(0, 0x78b);
            this.xpPanelList.Name = "xpPanelList";
            this.xpPanelList.Size = new Size(0x163, 480);
            this.xpPanelList.TabIndex = 0x5b;
            this.listControl1.AutoScroll = true;
            this.listControl1.AutoScrollMinSize = new Size(0xbf, 200);
            this.listControl1.BackColor = Color.Transparent;
            this.listControl1.Dock = DockStyle.Fill;
            this.listControl1.Location = new Point(0, 0);
            this.listControl1.Name = "listControl1";
            this.listControl1.Size = new Size(0x163, 480);
            this.listControl1.TabIndex = 0x5b;
            this.xpPanelCollision.AutoSize = true;
            this.xpPanelCollision.Controls.Add(this.collisionControl1);
            this.xpPanelCollision.Dock = DockStyle.Top;
            this.xpPanelCollision.Location = new Point(0, 0x750);
            this.xpPanelCollision.Name = "xpPanelCollision";
            this.xpPanelCollision.Size = new Size(0x163, 0x3b);
            this.xpPanelCollision.TabIndex = 0x58;
            this.collisionControl1.AutoSize = true;
            this.collisionControl1.Dock = DockStyle.Top;
            this.collisionControl1.Location = new Point(0, 0);
            this.collisionControl1.Name = "collisionControl1";
            this.collisionControl1.Padding = new Padding(3, 0, 3, 0);
            this.collisionControl1.Size = new Size(0x163, 0x3b);
            this.collisionControl1.TabIndex = 0x58;
            this.xpPanelBitmapButton.Controls.Add(this.bitmapButtonControl1);
            this.xpPanelBitmapButton.Dock = DockStyle.Top;
            this.xpPanelBitmapButton.Location = new Point(0, 0x56d);
            this.xpPanelBitmapButton.Name = "xpPanelBitmapButton";
            this.xpPanelBitmapButton.Size = new Size(0x163, 0x1e3);
            this.xpPanelBitmapButton.TabIndex = 0x56;
            this.bitmapButtonControl1.AutoSize = true;
            this.bitmapButtonControl1.Dock = DockStyle.Fill;
            this.bitmapButtonControl1.Location = new Point(0, 0);
            this.bitmapButtonControl1.Name = "bitmapButtonControl1";
            this.bitmapButtonControl1.Size = new Size(0x163, 0x1e3);
            this.bitmapButtonControl1.TabIndex = 0;
            this.xpPanelEffects.Controls.Add(this.effects1);
            this.xpPanelEffects.Dock = DockStyle.Top;
            this.xpPanelEffects.Location = new Point(0, 0x4ff);
            this.xpPanelEffects.Name = "xpPanelEffects";
            this.xpPanelEffects.Size = new Size(0x163, 110);
            this.xpPanelEffects.TabIndex = 0x54;
            this.effects1.BackColor = SystemColors.Control;
            this.effects1.Dock = DockStyle.Fill;
            this.effects1.Location = new Point(0, 0);
            this.effects1.Name = "effects1";
            this.effects1.Size = new Size(0x163, 110);
            this.effects1.TabIndex = 0;
            this.xpPanelText.Controls.Add(this.textEntry1);
            this.xpPanelText.Dock = DockStyle.Top;
            this.xpPanelText.Location = new Point(0, 0x2f7);
            this.xpPanelText.Name = "xpPanelText";
            this.xpPanelText.Padding = new Padding(3);
            this.xpPanelText.Size = new Size(0x163, 520);
            this.xpPanelText.TabIndex = 0x53;
            this.textEntry1.AutoScroll = true;
            this.textEntry1.AutoScrollMinSize = new Size(0xbf, 200);
            this.textEntry1.BackColor = Color.Transparent;
            this.textEntry1.Dock = DockStyle.Fill;
            this.textEntry1.Location = new Point(3, 3);
            this.textEntry1.Name = "textEntry1";
            this.textEntry1.Size = new Size(0x15d, 514);
            this.textEntry1.TabIndex = 0;
            this.xpPanelLabel.Controls.Add(this.labelControl1);
            this.xpPanelLabel.Dock = DockStyle.Top;
            this.xpPanelLabel.Location = new Point(0, 0x9f);
            this.xpPanelLabel.Name = "xpPanelLabel";
            this.xpPanelLabel.Padding = new Padding(3);
            this.xpPanelLabel.Size = new Size(0x163, 0x258);
            this.xpPanelLabel.TabIndex = 0x53;
            this.labelControl1.AutoScroll = true;
            this.labelControl1.AutoScrollMinSize = new Size(0xbf, 200);
            this.labelControl1.BackColor = Color.Transparent;
            this.labelControl1.Dock = DockStyle.Fill;
            this.labelControl1.Location = new Point(3, 3);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new Size(0x15d, 0x252);
            this.labelControl1.TabIndex = 0;
            this.xpPanelOpacity.AutoSize = true;
            this.xpPanelOpacity.Controls.Add(this.valueSliderOpacity);
            this.xpPanelOpacity.Controls.Add(this.label1);
            this.xpPanelOpacity.Dock = DockStyle.Top;
            this.xpPanelOpacity.Location = new Point(0, 0x74);
            this.xpPanelOpacity.Name = "xpPanelOpacity";
            this.xpPanelOpacity.Size = new Size(0x163, 43);
            this.xpPanelOpacity.TabIndex = 0x52;
            this.valueSliderOpacity.AutoSize = true;
            this.valueSliderOpacity.BackColor = Color.Transparent;
            this.valueSliderOpacity.Caption = "Opacity (0-1)";
            this.valueSliderOpacity.DecimalPlaces = 3;
            this.valueSliderOpacity.Dock = DockStyle.Top;
            this.valueSliderOpacity.IgnoreDecimalPlaces = 1;
            this.valueSliderOpacity.Location = new Point(0, 13);
            this.valueSliderOpacity.Max = 1f;
            this.valueSliderOpacity.Min = 0f;
            this.valueSliderOpacity.MinimumSize = new Size(0, 30);
            this.valueSliderOpacity.Name = "valueSliderOpacity";
            this.valueSliderOpacity.Size = new Size(0x163, 30);
            this.valueSliderOpacity.TabIndex = 0x4d;
            this.valueSliderOpacity.TickFrequency = 10f;
            this.valueSliderOpacity.UseChanging = true;
            this.valueSliderOpacity.Value = 0f;
            this.valueSliderOpacity.ValueChanging += new EventHandler(this.valueSliderOpacity_ValueChanging);
            this.valueSliderOpacity.ValueChanged += new EventHandler(this.valueSliderOpacity_ValueChanged);
            this.label1.AutoSize = true;
            this.label1.Dock = DockStyle.Top;
            this.label1.Location = new Point(0, 0);
            this.label1.Name = "label1";
            this.label1.Size = new Size(0x2b, 13);
            this.label1.TabIndex = 0x4e;
            this.label1.Text = "Opacity";
            this.xpPanelPropVisible.AutoSize = true;
            this.xpPanelPropVisible.Controls.Add(this.checkBoxVisible);
            this.xpPanelPropVisible.Dock = DockStyle.Top;
            this.xpPanelPropVisible.Location = new Point(0, 0x63);
            this.xpPanelPropVisible.Name = "xpPanelPropVisible";
            this.xpPanelPropVisible.Size = new Size(0x163, 0x11);
            this.xpPanelPropVisible.TabIndex = 0x51;
            this.checkBoxVisible.AutoSize = true;
            this.checkBoxVisible.BackColor = Color.Transparent;
            this.checkBoxVisible.Dock = DockStyle.Top;
            this.checkBoxVisible.Location = new Point(0, 0);
            this.checkBoxVisible.Name = "checkBoxVisible";
            this.checkBoxVisible.Size = new Size(0x163, 0x11);
            this.checkBoxVisible.TabIndex = 0x4c;
            this.checkBoxVisible.Text = "Visible (run-time)";
            this.checkBoxVisible.UseVisualStyleBackColor = false;
            this.checkBoxVisible.CheckedChanged += new EventHandler(this.checkBoxVisible_CheckedChanged);
            this.xpPanelPropSequences.AutoSize = true;
            this.xpPanelPropSequences.Controls.Add(this.checkBoxEditSequences);
            this.xpPanelPropSequences.Dock = DockStyle.Top;
            this.xpPanelPropSequences.Location = new Point(0, 70);
            this.xpPanelPropSequences.Name = "xpPanelPropSequences";
            this.xpPanelPropSequences.Padding = new Padding(3);
            this.xpPanelPropSequences.Size = new Size(0x163, 0x1d);
            this.xpPanelPropSequences.TabIndex = 0x50;
            this.checkBoxEditSequences.Appearance = Appearance.Button;
            this.checkBoxEditSequences.AutoSize = true;
            this.checkBoxEditSequences.BackColor = SystemColors.Control;
            this.checkBoxEditSequences.Cursor = Cursors.Default;
            this.checkBoxEditSequences.Dock = DockStyle.Top;
            this.checkBoxEditSequences.Location = new Point(3, 3);
            this.checkBoxEditSequences.Name = "checkBoxEditSequences";
            this.checkBoxEditSequences.Size = new Size(0x15d, 0x17);
            this.checkBoxEditSequences.TabIndex = 0x1a;
            this.checkBoxEditSequences.Text = "Edit Sequences";
            this.checkBoxEditSequences.TextAlign = ContentAlignment.MiddleCenter;
            this.checkBoxEditSequences.UseVisualStyleBackColor = true;
            this.checkBoxEditSequences.CheckedChanged += new EventHandler(this.checkBoxObjectKeyframeEdit_CheckedChanged);
            this.xpPanelPropType.AutoSize = true;
            this.xpPanelPropType.Controls.Add(this.textBoxWorldObjectType);
            this.xpPanelPropType.Controls.Add(this.label27);
            this.xpPanelPropType.Dock = DockStyle.Top;
            this.xpPanelPropType.Location = new Point(0, 0x23);
            this.xpPanelPropType.Name = "xpPanelPropType";
            this.xpPanelPropType.Size = new Size(0x163, 0x23);
            this.xpPanelPropType.TabIndex = 0x4f;
            this.label27.AutoSize = true;
            this.label27.Dock = DockStyle.Top;
            this.label27.Location = new Point(0, 0);
            this.label27.Name = "label27";
            this.label27.Padding = new Padding(0, 2, 0, 0);
            this.label27.Size = new Size(0x1f, 15);
            this.label27.TabIndex = 60;
            this.label27.Text = "Type";
            this.label27.TextAlign = ContentAlignment.MiddleLeft;
            this.xpPanelPropId.AutoSize = true;
            this.xpPanelPropId.Controls.Add(this.textBoxWorldObjectName);
            this.xpPanelPropId.Controls.Add(this.label28);
            this.xpPanelPropId.Dock = DockStyle.Top;
            this.xpPanelPropId.Location = new Point(0, 0);
            this.xpPanelPropId.Name = "xpPanelPropId";
            this.xpPanelPropId.Size = new Size(0x163, 0x23);
            this.xpPanelPropId.TabIndex = 0x4e;
            this.label28.AutoSize = true;
            this.label28.Dock = DockStyle.Top;
            this.label28.Location = new Point(0, 0);
            this.label28.Name = "label28";
            this.label28.Padding = new Padding(0, 2, 0, 0);
            this.label28.Size = new Size(0x10, 15);
            this.label28.TabIndex = 0x40;
            this.label28.Text = "Id";
            this.label28.TextAlign = ContentAlignment.MiddleLeft;
            this.AutoScaleMode = AutoScaleMode.Inherit;
            this.AutoSize = true;
            base.Controls.Add(this.xpPanelEverything);
            base.Name = "ObjectProperties2DControl";
            base.Size = new Size(0x163, 0x985);
            base.Load += new EventHandler(this.ObjectProperties2D_Load);
            base.Scroll += new ScrollEventHandler(this.ObjectProperties2DControl_Scroll);
            this.xpPanelEverything.ResumeLayout(false);
            this.xpPanelEverything.PerformLayout();
            this.xpPanelList.ResumeLayout(false);
            this.xpPanelCollision.ResumeLayout(false);
            this.xpPanelCollision.PerformLayout();
            this.xpPanelBitmapButton.ResumeLayout(false);
            this.xpPanelBitmapButton.PerformLayout();
            this.xpPanelEffects.ResumeLayout(false);
            this.xpPanelText.ResumeLayout(false);
            this.xpPanelLabel.ResumeLayout(false);
            this.xpPanelOpacity.ResumeLayout(false);
            this.xpPanelOpacity.PerformLayout();
            this.xpPanelPropVisible.ResumeLayout(false);
            this.xpPanelPropVisible.PerformLayout();
            this.xpPanelPropSequences.ResumeLayout(false);
            this.xpPanelPropSequences.PerformLayout();
            this.xpPanelPropType.ResumeLayout(false);
            this.xpPanelPropType.PerformLayout();
            this.xpPanelPropId.ResumeLayout(false);
            this.xpPanelPropId.PerformLayout();
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        /// <summary>
        /// Wired to Load but has no body. All filling happens in RefreshData.
        /// </summary>
        private void ObjectProperties2D_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Repaints at once, so the panel does not lag behind the scroll position.
        /// </summary>
        private void ObjectProperties2DControl_Scroll(object sender, ScrollEventArgs e)
        {
            this.Update();
        }

        /// <summary>
        /// Rebuilds the panel from the current selection. It does nothing until the editor, its
        /// selection, world and document all exist and the editor is not closing. Setup still runs
        /// once, even in design mode.
        /// </summary>
        public void RefreshData()
        {
            if (!(this.setup))
            {
                this.Setup();
            }
            if (!(base.DesignMode))
            {
                if ((this.se != null))
                {
                    if (!(this.se.IsClosing))
                    {
                        if ((this.se.Som != null))
                        {
                            if (((this.se.sceneworld != null) && (this.se.MemPack != null)))
                            {
                                // Starts empty. If no selected object resolves, it stays empty and
                                // every panel in allpanels is hidden.
                                List<Control> collection = new List<Control>();
                                // Control values set from here on must not be committed back. The
                                // flag is cleared again after the controls are linked.
                                this.systemchanging = true;
                                for (int i = 0; (i < this.se.Som.Selection.Count); i++)
                                {
                                    DXStudio.ObjectInfo info = this.se.sceneworld.SelectionInfo(i);
                                    if ((info != null))
                                    {
                                        // The type attribute of this document node chooses the
                                        // panels, not info.type. A missing attribute gives the
                                        // empty string, which matches the fallback entries
                                        // directly.
                                        XmlNode node = XmlRW.FastGetNode(this.se.MemPack.Root, ("descendant::object[attribute::id=\"" + info.id + "\"]"));
                                        XmlNode node3 = node.Attributes.GetNamedItem("type", "");
                                        string text1 = (node3 != null) ? node3.Value : string.Empty;
                                        // GetTypePanels returns a new list on every call, so
                                        // removing items from it below does not change the type
                                        // map.
                                        List<Control> collection2 = this.GetTypePanels(text1);
                                        // Example: a text object first and a label object second.
                                        // The list starts with the seven text panels, and the loop
                                        // below drops the text panel because label lacks it,
                                        // leaving id, type, sequences, visible, opacity and
                                        // effects.
                                        if ((i == 0))
                                        {
                                            collection = collection2;
                                            // Effects are linked to the first selected object
                                            // only. That is one reason the effects panel is hidden
                                            // when more than one object is selected.
                                            this.effects1.Link(this.se.SceneWorld, info.id);
                                        }
                                        else
                                        {
                                            // For later objects, panels their type does not have
                                            // are dropped from the first object's list.
                                            for (int j = 0; (j < collection.Count); j++)
                                            {
                                                if (!(collection2.Contains(collection[j])))
                                                {
                                                    collection.RemoveAt(j);
                                                    j = 0;
                                                }
                                            }
                                        }
                                    }
                                }
                                // Id, type, sequences and effects act on a single object, so they
                                // are hidden when more than one object is selected.
                                if ((this.se.Som.Selection.Count > 1))
                                {
                                    // Continuing the text-plus-label example, only the visible and
                                    // opacity panels remain after these removals.
                                    collection.Remove(this.xpPanelPropId);
                                    collection.Remove(this.xpPanelPropType);
                                    collection.Remove(this.xpPanelPropSequences);
                                    collection.Remove(this.xpPanelEffects);
                                }
                                // Set when the new panel list differs from lastpanels in length or
                                // at any position.
                                bool flag1 = false;
                                // Compared in order. Both lists come from the same pass over the
                                // type map, so the same set always comes in the same order.
                                if ((this.lastpanels.Count == collection.Count))
                                {
                                    for (int k = 0; (k < this.lastpanels.Count); k++)
                                    {
                                        if ((this.lastpanels[k] != collection[k]))
                                        {
                                            flag1 = true;
                                        }
                                    }
                                }
                                else
                                {
                                    flag1 = true;
                                }
                                // Stored even when nothing changed, so the next refresh compares
                                // against this selection.
                                this.lastpanels = collection;
                                if ((flag1 || this.firstrefresh))
                                {
                                    this.xpPanelEverything.SuspendLayout();
                                    for (int m = 0; (m < this.allpanels.Count); m++)
                                    {
                                        // Layout is suspended around the switch, so the stacked
                                        // panels are laid out once rather than once per panel.
                                        this.allpanels[m].Visible = collection.Contains(this.allpanels[m]);
                                    }
                                    this.xpPanelEverything.ResumeLayout();
                                    this.firstrefresh = false;
                                }
                                // Id, type and the sequence count come from the first selected
                                // object even when several are selected, although their panels are
                                // hidden in that case.
                                if ((this.se.Som.Selection.Count > 0))
                                {
                                    DXStudio.ObjectInfo info2 = this.se.sceneworld.SelectionInfo(0);
                                    if ((info2 != null))
                                    {
                                        this.textBoxWorldObjectName.Text = info2.id;
                                        this.textBoxWorldObjectType.Text = info2.type;
                                        XmlNode node4 = XmlRW.FastGetNode(this.se.MemPack.Root, ("descendant::object[attribute::id=\"" + info2.id + "\"]"));
                                        // Opacity and visible are read from this keyframe node
                                        // rather than from the object node itself.
                                        XmlNode node5 = this.se.sceneworld.EditKeyframeNode(node4, false, "");
                                        XPathNavigator navigator = node4.CreateNavigator();
                                        // Counts only the direct sequence children of the object's
                                        // node, for the button caption.
                                        XPathNodeIterator iterator = navigator.Select("child::sequence");
                                        // Example: an object node with three sequence children
                                        // gives the caption "Edit Sequences (3)".
                                        int num2 = 0;
                                        while (iterator.MoveNext())
                                        {
                                            num2++;
                                        }
                                        this.checkBoxEditSequences.Text = ("Edit Sequences (" + num2 + ")");
                                        // Setting Checked raises
                                        // checkBoxObjectKeyframeEdit_CheckedChanged. Because
                                        // systemchanging is still true, the handler does not ask
                                        // the world to switch editing again.
                                        bool flag2 = this.se.SceneWorld.IsEditingKeyframe(info2.id);
                                        this.checkBoxEditSequences.Checked = flag2;
                                        // If no keyframe node comes back, the slider and the
                                        // visible box keep their previous values.
                                        if ((node5 != null))
                                        {
                                            // Defaults if the keyframe node does not supply a
                                            // value: fully opaque and visible.
                                            float singleValue = 1f;
                                            bool flag3 = true;
                                            XmlRW.GetFloatProperty(node5, "opacity", ref singleValue);
                                            XmlRW.GetBooleanProperty(node5, "visible", ref flag3);
                                            // Assigning the slider can raise its change events.
                                            // Those reach Commit, which returns at once because
                                            // systemchanging is set.
                                            this.valueSliderOpacity.Value = singleValue;
                                            this.checkBoxVisible.CheckState = flag3 ? CheckState.Checked : CheckState.Unchecked;
                                        }
                                    }
                                }
                                // With several objects, the visible box turns indeterminate if any
                                // other object's visible value differs from the first one's.
                                // Opacity still shows the first object's value.
                                if ((this.se.Som.Selection.Count > 1))
                                {
                                    DXStudio.ObjectInfo info3 = this.se.SceneWorld.SelectionInfo(0);
                                    if ((info3 != null))
                                    {
                                        XmlNode node6 = XmlRW.FastGetNode(this.se.MemPack.Root, ("descendant::object[attribute::id=\"" + info3.id + "\"]"));
                                        XmlNode node7 = this.se.SceneWorld.EditKeyframeNode(node6, false, "");
                                        // Starts at 1 because object 0 is the reference that the
                                        // others are compared against.
                                        for (int n = 1; (n < this.se.Som.Selection.Count); n++)
                                        {
                                            DXStudio.ObjectInfo info4 = this.se.SceneWorld.SelectionInfo(n);
                                            if ((info4 != null))
                                            {
                                                XmlNode node8 = XmlRW.FastGetNode(this.se.MemPack.Root, ("descendant::object[attribute::id=\"" + info4.id + "\"]"));
                                                // Reuses the ninit field as a scratch node for each
                                                // compared object. After the loop it holds the last
                                                // selected object's node, not the first's.
                                                this.ninit = this.se.sceneworld.EditKeyframeNode(node8, false, "");
                                                // Example: three objects with visible true, true and
                                                // false. The third comparison fails and the box
                                                // becomes indeterminate. A null keyframe node is not
                                                // counted as a difference.
                                                if (((this.ninit != null) && !(XmlRW.NodePropertiesEqual(node7, this.ninit, "visible"))))
                                                {
                                                    this.checkBoxVisible.CheckState = CheckState.Indeterminate;
                                                }
                                            }
                                        }
                                    }
                                }
                                // Each sub-panel is given se, whether or not it is visible.
                                // propertyControl1 is not null here because Setup ran at the top
                                // of this method.
                                this.textEntry1.Link(this.se);
                                this.labelControl1.Link(this.se);
                                this.listControl1.Link(this.se);
                                this.bitmapButtonControl1.Link(this.se);
                                this.collisionControl1.Link(this.se);
                                this.propertyControl1.Link(this.se);
                                // Cleared only after the Link calls, so change events raised while
                                // they run are still ignored by this control's handlers.
                                this.systemchanging = false;
                                // The parent must be a PanelDockContainer, or the casts below
                                // throw. Its scroll minimum is set to the stacked panels'
                                // preferred height, so the container scrolls over all visible
                                // panels.
                                if ((this.Parent != null))
                                {
                                    // Layout is forced first, so PreferredSize reflects the panels
                                    // that were just shown or hidden.
                                    this.PerformLayout();
                                    ((PanelDockContainer)this.Parent).AutoScroll = true;
                                    ((PanelDockContainer)this.Parent).AutoScrollMinSize = new Size(0, this.xpPanelEverything.PreferredSize.Height);
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Fires the button item's click handlers as if the user had clicked it.
        /// </summary>
        private void SelectButton(ButtonItem bi)
        {
            bi.RaiseClick();
        }

        /// <summary>
        /// Runs once. It adds the code-built property panel and fills the type-to-panel map.
        /// </summary>
        private void Setup()
        {
            if (!(this.setup))
            {
                // Layout is suspended while the two code-built panels join xpPanelEverything. It
                // is resumed before the map is filled, because the map does not affect layout.
                base.SuspendLayout();
                // Docked Top and auto-sized like the designer panels, so it stacks by z-order
                // together with them.
                this.propertyControl1 = new PropertyControl();
                this.propertyControl1.Dock = DockStyle.Top;
                this.propertyControl1.AutoSize = true;
                this.xpPanelEverything.Controls.Add(this.propertyControl1);
                // With Dock Top, the control at the front of the z-order docks last. This puts the
                // property panel below all the designer panels.
                this.propertyControl1.BringToFront();
                // The web settings of a webbrowser object: its address, set and tried here.
                this.xpPanelURL = new XPPanel();
                this.xpPanelURL.AutoSize = true;
                this.xpPanelURL.Dock = DockStyle.Top;
                // Test is added first and Set second. With Dock Top, the Set URL button ends up
                // above the Test URL button.
                Button buttonURLTest = new Button();
                buttonURLTest.Dock = DockStyle.Top;
                buttonURLTest.Text = "Test URL";
                buttonURLTest.Click += new EventHandler(this.buttonURLTest_Click);
                Button buttonURLSet = new Button();
                buttonURLSet.Dock = DockStyle.Top;
                buttonURLSet.Text = "Set URL...";
                buttonURLSet.Click += new EventHandler(this.buttonURLSet_Click);
                this.xpPanelURL.Controls.Add(buttonURLTest);
                this.xpPanelURL.Controls.Add(buttonURLSet);
                this.xpPanelEverything.Controls.Add(this.xpPanelURL);
                // Brought to the front after propertyControl1, so it docks last and sits below it
                // at the very bottom of the stack.
                this.xpPanelURL.BringToFront();
                // The order of this list does not set screen order. It is only the list that
                // RefreshData walks to show or hide panels.
                this.allpanels.Add(this.xpPanelURL);
                this.allpanels.Add(this.xpPanelPropId);
                this.allpanels.Add(this.xpPanelPropType);
                this.allpanels.Add(this.xpPanelPropSequences);
                this.allpanels.Add(this.xpPanelPropVisible);
                this.allpanels.Add(this.xpPanelOpacity);
                this.allpanels.Add(this.xpPanelText);
                this.allpanels.Add(this.xpPanelList);
                this.allpanels.Add(this.xpPanelLabel);
                this.allpanels.Add(this.xpPanelEffects);
                this.allpanels.Add(this.xpPanelBitmapButton);
                this.allpanels.Add(this.xpPanelCollision);
                this.allpanels.Add(this.propertyControl1);
                base.ResumeLayout();
                // Fallback set for types with no entries of their own, such as a bitmap id used as
                // the type.
                this.SetTypeHasPanel("", this.xpPanelPropId);
                this.SetTypeHasPanel("", this.xpPanelPropType);
                this.SetTypeHasPanel("", this.xpPanelPropSequences);
                this.SetTypeHasPanel("", this.xpPanelPropVisible);
                this.SetTypeHasPanel("", this.xpPanelOpacity);
                // Collision is listed only in this fallback set, so only types with no entries of
                // their own show the collision panel.
                this.SetTypeHasPanel("", this.xpPanelCollision);
                this.SetTypeHasPanel("", this.xpPanelEffects);
                // Each type lists the panels it shows. GetTypePanels returns a type's entries in
                // the order they are added here.
                this.SetTypeHasPanel("text", this.xpPanelPropId);
                this.SetTypeHasPanel("text", this.xpPanelPropType);
                this.SetTypeHasPanel("text", this.xpPanelPropSequences);
                this.SetTypeHasPanel("text", this.xpPanelPropVisible);
                this.SetTypeHasPanel("text", this.xpPanelOpacity);
                this.SetTypeHasPanel("text", this.xpPanelText);
                this.SetTypeHasPanel("text", this.xpPanelEffects);
                this.SetTypeHasPanel("label", this.xpPanelPropId);
                this.SetTypeHasPanel("label", this.xpPanelPropType);
                this.SetTypeHasPanel("label", this.xpPanelPropSequences);
                this.SetTypeHasPanel("label", this.xpPanelPropVisible);
                this.SetTypeHasPanel("label", this.xpPanelOpacity);
                this.SetTypeHasPanel("label", this.xpPanelLabel);
                this.SetTypeHasPanel("label", this.xpPanelEffects);
                this.SetTypeHasPanel("list", this.xpPanelPropId);
                this.SetTypeHasPanel("list", this.xpPanelPropType);
                this.SetTypeHasPanel("list", this.xpPanelPropSequences);
                this.SetTypeHasPanel("list", this.xpPanelPropVisible);
                this.SetTypeHasPanel("list", this.xpPanelOpacity);
                this.SetTypeHasPanel("list", this.xpPanelList);
                this.SetTypeHasPanel("list", this.xpPanelEffects);
                // Cameras get no visible, opacity or effects panels. Group folders further down
                // get only id and type.
                this.SetTypeHasPanel("camera", this.xpPanelPropId);
                this.SetTypeHasPanel("camera", this.xpPanelPropType);
                this.SetTypeHasPanel("camera", this.xpPanelPropSequences);
                this.SetTypeHasPanel("group", this.xpPanelPropId);
                this.SetTypeHasPanel("group", this.xpPanelPropType);
                this.SetTypeHasPanel("group", this.xpPanelPropSequences);
                this.SetTypeHasPanel("group", this.xpPanelPropVisible);
                this.SetTypeHasPanel("group", this.xpPanelOpacity);
                this.SetTypeHasPanel("group", this.xpPanelEffects);
                this.SetTypeHasPanel("groupfolder", this.xpPanelPropId);
                this.SetTypeHasPanel("groupfolder", this.xpPanelPropType);
                // Effect points get no visible, opacity or collision panel. Effect planes below
                // add visible and opacity.
                this.SetTypeHasPanel("effectpoint", this.xpPanelPropId);
                this.SetTypeHasPanel("effectpoint", this.xpPanelPropType);
                this.SetTypeHasPanel("effectpoint", this.xpPanelPropSequences);
                this.SetTypeHasPanel("effectpoint", this.xpPanelEffects);
                this.SetTypeHasPanel("effectplane", this.xpPanelPropId);
                this.SetTypeHasPanel("effectplane", this.xpPanelPropType);
                this.SetTypeHasPanel("effectplane", this.xpPanelPropVisible);
                this.SetTypeHasPanel("effectplane", this.xpPanelOpacity);
                this.SetTypeHasPanel("effectplane", this.xpPanelPropSequences);
                this.SetTypeHasPanel("effectplane", this.xpPanelEffects);
                this.SetTypeHasPanel("bitmapbutton", this.xpPanelPropId);
                this.SetTypeHasPanel("bitmapbutton", this.xpPanelPropType);
                this.SetTypeHasPanel("bitmapbutton", this.xpPanelPropSequences);
                this.SetTypeHasPanel("bitmapbutton", this.xpPanelPropVisible);
                this.SetTypeHasPanel("bitmapbutton", this.xpPanelOpacity);
                this.SetTypeHasPanel("bitmapbutton", this.xpPanelBitmapButton);
                this.SetTypeHasPanel("bitmapbutton", this.xpPanelEffects);
                // Only the control type maps to the code-built property panel.
                this.SetTypeHasPanel("control", this.xpPanelPropId);
                this.SetTypeHasPanel("control", this.xpPanelPropType);
                this.SetTypeHasPanel("control", this.xpPanelPropSequences);
                this.SetTypeHasPanel("control", this.xpPanelPropVisible);
                this.SetTypeHasPanel("control", this.xpPanelOpacity);
                this.SetTypeHasPanel("control", this.propertyControl1);
                this.SetTypeHasPanel("control", this.xpPanelEffects);
                // Web browsers show id, type, sequences and the URL panel, with no visible,
                // opacity or effects panel.
                this.SetTypeHasPanel("webbrowser", this.xpPanelPropId);
                this.SetTypeHasPanel("webbrowser", this.xpPanelPropType);
                this.SetTypeHasPanel("webbrowser", this.xpPanelPropSequences);
                this.SetTypeHasPanel("webbrowser", this.xpPanelURL);
                // Set last, so a later call from RefreshData skips all of the work above.
                this.setup = true;
            }
        }

        private void SetTypeHasPanel(string type, Control panel)
        {
            // Pairs are not checked for duplicates. Adding the same pair twice lists that panel
            // twice for the type.
            this.typepanels.Add(new TypeHasPropPanel(type, panel));
        }

        /// <summary>
        /// Matching is exact and case-sensitive. Example: type "label" gives its seven entries in
        /// the order they were added, while an unlisted type gives the seven "" entries: id, type,
        /// sequences, visible, opacity, collision and effects.
        /// </summary>
        private List<Control> GetTypePanels(string type)
        {
            List<Control> list1 = new List<Control>();
            for (int i = 0; (i < this.typepanels.Count); i++)
            {
                if ((this.typepanels[i].type == type))
                {
                    list1.Add(this.typepanels[i].proppanel);
                }
            }
            // The fallback applies only when nothing matched. It is never added on top of a type's
            // own entries.
            if ((list1.Count == 0))
            {
                for (int j = 0; (j < this.typepanels.Count); j++)
                {
                    if ((this.typepanels[j].type == ""))
                    {
                        list1.Add(this.typepanels[j].proppanel);
                    }
                }
            }
            return list1;
        }

        /// <summary>
        /// Enter applies the rename at once. Validated applies it again when focus leaves the box.
        /// </summary>
        private void textBoxWorldObjectName_KeyDown(object sender, KeyEventArgs e)
        {
            if ((e.KeyCode == Keys.Return))
            {
                this.se.RenameSel(this.textBoxWorldObjectName.Text);
            }
        }

        /// <summary>
        /// Wired in InitializeComponent but has no body. Renames come only from KeyDown and
        /// Validated.
        /// </summary>
        private void textBoxWorldObjectName_KeyPress(object sender, KeyPressEventArgs e)
        {
        }

        private void textBoxWorldObjectName_Leave(object sender, EventArgs e)
        {
        }

        private void textBoxWorldObjectName_Validated(object sender, EventArgs e)
        {
            this.se.RenameSel(this.textBoxWorldObjectName.Text);
        }

        /// <summary>
        /// Never sets e.Cancel, so focus always leaves the box and Validated follows.
        /// </summary>
        private void textBoxWorldObjectName_Validating(object sender, CancelEventArgs e)
        {
        }

        /// <summary>
        /// Enter applies the type change at once. Validated applies it again when focus leaves the
        /// box.
        /// </summary>
        private void textBoxWorldObjectType_KeyDown(object sender, KeyEventArgs e)
        {
            if ((e.KeyCode == Keys.Return))
            {
                this.se.ChangeTypeSel(this.textBoxWorldObjectType.Text);
            }
        }

        private void textBoxWorldObjectType_Leave(object sender, EventArgs e)
        {
        }

        private void textBoxWorldObjectType_Validated(object sender, EventArgs e)
        {
            this.se.ChangeTypeSel(this.textBoxWorldObjectType.Text);
        }

        /// <summary>
        /// Never cancels, so Validated always follows and passes the typed text to ChangeTypeSel.
        /// </summary>
        private void textBoxWorldObjectType_Validating(object sender, CancelEventArgs e)
        {
        }

        /// <summary>
        /// Fires when the slider settles. Commit with final true records one named change in the
        /// document.
        /// </summary>
        private void valueSliderOpacity_ValueChanged(object sender, EventArgs e)
        {
            this.Commit("opacity");
        }

        /// <summary>
        /// Fires repeatedly during a drag. Only the world is notified here, and the document change
        /// is recorded on ValueChanged.
        /// </summary>
        private void valueSliderOpacity_ValueChanging(object sender, EventArgs e)
        {
            this.Commit("opacity", false);
        }

        /// <summary>
        /// Pairs one object type with one panel. A type has as many pairs as it has panels.
        /// </summary>
        private class TypeHasPropPanel
        {
            // Fields
            public string type;
            /// <summary>
            /// The panel control itself. Lists are matched and intersected by reference to it.
            /// </summary>
            public Control proppanel;

            // Methods
            public TypeHasPropPanel(string type, Control proppanel)
            {
                this.type = type;
                this.proppanel = proppanel;
            }
        }
    }
}
