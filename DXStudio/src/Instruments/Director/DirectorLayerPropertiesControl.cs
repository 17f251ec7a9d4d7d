/*
 * Edits the director's selected layer, an XML node, through a panel of WinForms controls.
 * UpdateLayerProperties copies the layer's id, sceneid, cameraid, x, y, width, height and absolute
 * attributes into the controls. Each control's change handler then calls CommitLayerProperties,
 * which writes every attribute back and reports one document change. The systemchanging flag is
 * shared by loading and the handlers, so values filled in by code are not written straight back.
 * The camera list is built from the world of the memory pack found as "#" plus the scene's src.
 * SetDirector must be called first, since the work that needs the director returns early without
 * one.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Xml;
using DXStudio.Gadgets;

namespace DXStudio.Instruments.Director
{
  /// <summary>
  /// Property panel for the director's selected layer. Control changes are written straight back to
  /// the layer's XML attributes.
  /// </summary>
  public class DirectorLayerPropertiesControl : UserControl
  {
    /// <summary>
    /// Supplies the selected layer, the loaded package, the document size and change reporting;
    /// null until SetDirector is called.
    /// </summary>
    private DirectorForm director;
    /// <summary>
    /// True while the controls are being filled by code. Handlers that see it return early, so only
    /// user edits reach CommitLayerProperties.
    /// </summary>
    private bool systemchanging;
    private IContainer components;
    private Label label3;
    private Label label8;
    private Label labelCamera;
    private TextBox textBoxLayerName;
    private ComboBox comboBoxLayerCamera;
    private Vector2EntryControl vector2EntryPos;
    private Vector2EntryControl vector2EntrySize;
    private XPPanel panel1;
    private DevComponents.DotNetBar.SuperTooltip superTooltip1;
    private TableLayoutPanel tableLayoutPanel1;
    private Button buttonPosterUpdate;
    private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxAbsolute;
    private Button buttonPosterClear;
    /// <summary>
    /// Its SceneId chooses which scene's cameras UpdateLayerCameraCombo lists.
    /// </summary>
    private ScenePickerControl scenePickerControl1;

    public DirectorLayerPropertiesControl()
    {
      this.InitializeComponent();
    }

    /// <summary>
    /// Until this is called, UpdateLayerProperties and the commit paths do nothing.
    /// </summary>
    public void SetDirector(DirectorForm thisdirector)
    {
      this.director = thisdirector;
    }

    /// <summary>
    /// Loads the controls from the selected layer. With no selection, the panel is hidden and the
    /// control disabled. Does nothing without a director or a loaded root, or while a load or
    /// commit is already running.
    /// </summary>
    public void UpdateLayerProperties()
    {
      if (this.director == null)
        return;
      if (this.director.pck == null)
        return;
      if (this.director.pck.Root == null)
        return;
      if (this.systemchanging)
        return;
      // Set before any control is written, so the change events raised while filling the controls
      // return early instead of writing half-loaded values back to the layer.
      this.systemchanging = true;
      this.director.pck.Root.CreateNavigator();
      // A null result means no layer is selected and selects the clearing branch below.
      XmlNode selectedLayer = this.director.GetSelectedLayer();
      SceneInfo sceneInfo;
      if (selectedLayer != null)
      {
        string astring1 = XmlRW.GetAString(selectedLayer, "id");
        string astring2 = XmlRW.GetAString(selectedLayer, "sceneid");
        this.Enabled = true;
        this.textBoxLayerName.Text = astring1;
        // The picker's SceneId must be set before UpdateLayerCameraCombo runs, because the rebuild
        // reads the scene from the picker rather than from the layer.
        this.scenePickerControl1.SceneId = astring2;
        this.scenePickerControl1.RefreshScenes();
        sceneInfo = this.director.GetSceneInfoFull(astring2);
        // The combo is rebuilt before the stored camera is looked up, because the rebuild clears
        // its items.
        this.UpdateLayerCameraCombo();
        // With an unknown scene, the combo stays as the rebuild left it, which is empty and
        // disabled.
        if (sceneInfo != null)
        {
          string aString = XmlRW.GetAString(selectedLayer, "cameraid");
          // With no stored camera id, the "[none]" entry is selected.
          if (aString != "")
          {
            // If the pack or its world is missing, the selection the rebuild chose is kept.
            MemoryPack memoryPack = DXStudioRootForm.Instance.FindMemoryPack("#" + sceneInfo.src);
            if (memoryPack != null && memoryPack.World != null)
            {
              CameraInfo cameraInfo = memoryPack.World.FindCamera(aString);
              if (cameraInfo != null)
                this.comboBoxLayerCamera.SelectedIndex = this.comboBoxLayerCamera.FindString(cameraInfo.id);
              else if (this.comboBoxLayerCamera.Items.Count > 0)
                this.comboBoxLayerCamera.SelectedIndex = 0;
            }
          }
          else if (this.comboBoxLayerCamera.Items.Count > 0)
            this.comboBoxLayerCamera.SelectedIndex = 0;
        }
        float aFloat1 = XmlRW.GetAFloat(selectedLayer, "x");
        float aFloat2 = XmlRW.GetAFloat(selectedLayer, "y");
        float aFloat3 = XmlRW.GetAFloat(selectedLayer, "width");
        float aFloat4 = XmlRW.GetAFloat(selectedLayer, "height");
        // A stored width or height of zero is shown as the full document size. For example, width
        // 0 in an 800-wide document shows 800. Any later commit writes the shown value, so the
        // zero is replaced.
        if ((double) aFloat3 == 0.0)
          aFloat3 = (float) this.director.DocumentSize.Width;
        if ((double) aFloat4 == 0.0)
          aFloat4 = (float) this.director.DocumentSize.Height;
        // Any ValueChanged raised by these assignments returns early because systemchanging is
        // set.
        this.vector2EntryPos.Value = new DXStudio.Own3D.Vector2(aFloat1, aFloat2);
        this.vector2EntrySize.Value = new DXStudio.Own3D.Vector2(aFloat3, aFloat4);
        this.checkBoxAbsolute.Checked = XmlRW.GetABool(selectedLayer, "absolute");
        this.panel1.Visible = true;
      }
      else
      {
        // Clearing the controls also runs with systemchanging set, so the now-empty values are not
        // committed.
        this.panel1.Visible = false;
        this.Enabled = false;
        this.textBoxLayerName.Text = string.Empty;
        this.comboBoxLayerCamera.SelectedIndex = -1;
        this.checkBoxAbsolute.Checked = false;
        this.scenePickerControl1.SceneId = string.Empty;
        this.scenePickerControl1.RefreshScenes();
      }
      // Cleared so that later user edits are committed again.
      this.systemchanging = false;
    }

    /// <summary>
    /// Rebuilds the camera list for the scene in the picker. Where possible, the previous index is
    /// kept; otherwise the first entry is chosen.
    /// </summary>
    private void UpdateLayerCameraCombo()
    {
      if (this.director == null)
        return;
      if (this.scenePickerControl1.SceneId != string.Empty)
      {
        SceneInfo sceneInfoFull = this.director.GetSceneInfoFull(this.scenePickerControl1.SceneId);
        if (sceneInfoFull != null)
        {
          // 2D scenes have no starting camera, so the list is emptied and disabled.
          if (!sceneInfoFull.Is2D)
          {
            // Remembers the old position to reapply after the rebuild. For example, index 2 with a
            // new scene that has one camera gives items "[none]" and that camera, a count of 2.
            // Because 2 < 2 fails and the camera count is 1, the code falls back to index 0,
            // "[none]".
            int num = this.comboBoxLayerCamera.SelectedIndex;
            if (num < 0)
              num = 0;
            // Suspends drawing while the items are replaced.
            this.comboBoxLayerCamera.BeginUpdate();
            // Both callers set systemchanging first, so index changes caused by the rebuild do not
            // commit.
            this.comboBoxLayerCamera.Items.Clear();
            // "[none]" always sits at index 0, ahead of the scene's cameras.
            this.comboBoxLayerCamera.Items.Add((object) "[none]");
            MemoryPack memoryPack = DXStudioRootForm.Instance.FindMemoryPack("#" + sceneInfoFull.src);
            // With no pack or world, only "[none]" is listed and no index is set after the clear.
            if (memoryPack != null && memoryPack.World != null)
            {
              foreach (CameraInfo cameraInfo in memoryPack.World.CameraInfo)
                this.comboBoxLayerCamera.Items.Add((object) cameraInfo.id);
              if (num < this.comboBoxLayerCamera.Items.Count)
                this.comboBoxLayerCamera.SelectedIndex = num;
              else if (memoryPack.World.CameraInfo.Count > 0)
                this.comboBoxLayerCamera.SelectedIndex = 0;
            }
            this.comboBoxLayerCamera.EndUpdate();
            // "[none]" was already added, so in the 3D branch this always enables the combo, even
            // when no cameras were found.
            this.comboBoxLayerCamera.Enabled = this.comboBoxLayerCamera.Items.Count > 0;
          }
          else
          {
            this.comboBoxLayerCamera.Items.Clear();
            this.comboBoxLayerCamera.Enabled = false;
            this.labelCamera.Enabled = false;
          }
        }
        else
        {
          // The scene id is not known to the director.
          this.comboBoxLayerCamera.Items.Clear();
          this.comboBoxLayerCamera.Enabled = false;
          this.labelCamera.Enabled = false;
        }
      }
      else
      {
        // No scene is picked, so there are no cameras to offer.
        this.comboBoxLayerCamera.Items.Clear();
        this.comboBoxLayerCamera.Enabled = false;
      }
      // The label always follows the combo's enabled state.
      this.labelCamera.Enabled = this.comboBoxLayerCamera.Enabled;
    }

    /// <summary>
    /// Writes every field, not just the one that changed, then reports a single document change.
    /// </summary>
    private void CommitLayerProperties()
    {
      // Only the currently selected layer is written; with none selected, nothing changes.
      if (this.director == null)
        return;
      XmlNode selectedLayer = this.director.GetSelectedLayer();
      if (selectedLayer == null)
        return;
      // The id is written as it stands. WriteLayerName and LayerRename make the name unique before
      // they call this.
      XmlRW.SetAString(selectedLayer, "id", this.textBoxLayerName.Text);
      XmlRW.SetAString(selectedLayer, "sceneid", this.scenePickerControl1.SceneId);
      // Index 0 is the "[none]" entry, so only later entries store a camera id; "[none]" or no
      // selection stores an empty id.
      if (this.comboBoxLayerCamera.SelectedIndex >= 1)
        XmlRW.SetAString(selectedLayer, "cameraid", (string) this.comboBoxLayerCamera.SelectedItem);
      else
        XmlRW.SetAString(selectedLayer, "cameraid", "");
      float x1 = this.vector2EntryPos.Value.X;
      float y1 = this.vector2EntryPos.Value.Y;
      // The size is written as shown. A stored zero that was displayed as the document size is
      // saved as that size.
      float x2 = this.vector2EntrySize.Value.X;
      float y2 = this.vector2EntrySize.Value.Y;
      XmlRW.SetAFloat(selectedLayer, "x", x1);
      XmlRW.SetAFloat(selectedLayer, "y", y1);
      XmlRW.SetAFloat(selectedLayer, "width", x2);
      XmlRW.SetAFloat(selectedLayer, "height", y2);
      XmlRW.SetABool(selectedLayer, "absolute", this.checkBoxAbsolute.Checked);
      // One undoable change covers all the attributes written above.
      this.director.ChangedDoc("Modify Layer Properties");
    }

    /// <summary>
    /// Renames through a dialog. A name changed by MakeNameUnique is only used if the user accepts
    /// it.
    /// </summary>
    public void LayerRename()
    {
      if (this.director == null)
        return;
      XmlNode selectedLayer = this.director.GetSelectedLayer();
      if (selectedLayer == null)
        return;
      RenameForm renameForm = new RenameForm("Layer", this.textBoxLayerName.Text);
      if (renameForm.ShowDialog((IWin32Window) this) != DialogResult.OK)
        return;
      // Cancelling the dialog or keeping the old name leaves the layer untouched.
      if (renameForm.EntityName == renameForm.EntityOldName)
        return;
      string entityName = renameForm.EntityName;
      string name = entityName;
      // MakeNameUnique may change name in place, and that change is detected by comparing it with
      // entityName.
      Utils.MakeNameUnique(this.director.pck, NameType.Layer, ref name);
      if (name != entityName && Utils.ShowMessageBox("The name '" + entityName + "' is already in use or contains invalid characters.  Do you want to set it to '" + name + "' instead?", "Name Duplicate Found", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
        return;
      // The commit reads the id from the text box, so the box is updated first.
      this.textBoxLayerName.Text = name;
      this.CommitLayerProperties();
    }

    /// <summary>
    /// Changes made by code during a load or a scene change are ignored by the check below.
    /// </summary>
    private void comboBoxLayerCamera_SelectedIndexChanged(object sender, EventArgs e)
    {
      if (this.director == null)
        return;
      if (this.systemchanging)
        return;
      this.CommitLayerProperties();
    }

    private void buttonLayerRename_Click(object sender, EventArgs e)
    {
    }

    /// <summary>
    /// Any position change commits the whole layer, not only x and y.
    /// </summary>
    private void vector2EntryPos_ValueChanged(object sender, EventArgs e)
    {
      if (this.systemchanging)
        return;
      this.CommitLayerProperties();
    }

    private void vector2EntrySize_ValueChanged(object sender, EventArgs e)
    {
      if (this.systemchanging)
        return;
      this.CommitLayerProperties();
    }

    /// <summary>
    /// Rebuilds the preview image of the layer's stored scene and marks the document changed.
    /// </summary>
    private void buttonPosterUpdate_Click(object sender, EventArgs e)
    {
      if (this.director == null)
        return;
      XmlNode selectedLayer = this.director.GetSelectedLayer();
      if (selectedLayer == null)
        return;
      // The preview is built from the scene id stored on the layer, not from the picker's current
      // value.
      this.director.PosterRegenerate(XmlRW.GetAString(selectedLayer, "sceneid"));
      this.director.ChangedDoc("Build Layer Preview");
    }

    private void checkBoxAbsolute_CheckedChanged(object sender, EventArgs e)
    {
      if (this.systemchanging)
        return;
      this.CommitLayerProperties();
    }

    /// <summary>
    /// Removes the preview of the layer's stored scene and marks the document changed.
    /// </summary>
    private void buttonPosterClear_Click(object sender, EventArgs e)
    {
      if (this.director == null)
        return;
      XmlNode selectedLayer = this.director.GetSelectedLayer();
      if (selectedLayer == null)
        return;
      this.director.PosterRemove(XmlRW.GetAString(selectedLayer, "sceneid"));
      this.director.ChangedDoc("Remove Layer Preview");
    }

    private void scenePickerControl1_SelChanged(object sender, EventArgs e)
    {
      if (this.director == null)
        return;
      if (this.systemchanging)
        return;
      // Suppresses the combo's change event while its items are rebuilt. The single commit that
      // follows then writes the new scene and camera together.
      this.systemchanging = true;
      this.UpdateLayerCameraCombo();
      this.CommitLayerProperties();
      // Turned off again so later user edits commit.
      this.systemchanging = false;
    }

    /// <summary>
    /// Runs when the text box loses focus and passes validation, including after Enter sends Tab.
    /// </summary>
    private void textBoxLayerName_Validated(object sender, EventArgs e)
    {
      this.WriteLayerName();
    }

    private void textBoxLayerName_KeyDown(object sender, KeyEventArgs e)
    {
      if (e.KeyCode != Keys.Return)
        return;
      // Enter moves focus on by sending Tab. Losing focus raises Validated, which writes the name.
      SendKeys.Send("{TAB}");
    }

    private void textBoxLayerName_Leave(object sender, EventArgs e)
    {
    }

    /// <summary>
    /// Applies a typed layer name to the selected layer, keeping names unique within the package.
    /// </summary>
    private void WriteLayerName()
    {
      if (this.director == null)
        return;
      XmlNode selectedLayer = this.director.GetSelectedLayer();
      if (selectedLayer == null)
        return;
      // The stored id, not the text box, is the baseline for deciding whether anything changed.
      string aString = XmlRW.GetAString(selectedLayer, "id");
      string text = this.textBoxLayerName.Text;
      // An unchanged or empty name is ignored and the layer keeps its current id.
      if (aString == text || text.Length == 0)
        return;
      string myname = text;
      // Adjusts myname in place when the typed name clashes or has invalid characters.
      Utils.MakeNameUnique(this.director.pck, NameType.Layer, ref myname);
      // Declining the suggested name leaves the typed text in the box but does not change the
      // layer.
      if (myname != text && Utils.ShowMessageBox("The name '" + text + "' is already in use or contains invalid characters.  Do you want to set it to '" + myname + "' instead?", "Name Duplicate Found", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
        return;
      this.textBoxLayerName.Text = myname;
      // Kept equal to the new id written to the layer just below.
      this.director.sellayerid = myname;
      XmlRW.SetAString(selectedLayer, "id", myname);
      // Writes the remaining fields and reports the change. Because the id was set just above, the
      // document and the box agree.
      this.CommitLayerProperties();
    }

    /// <summary>
    /// Disposes the designer container if it exists, then the base control.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing && this.components != null)
        this.components.Dispose();
      base.Dispose(disposing);
    }

    /// <summary>
    /// Builds the controls. Top-docked controls stack in reverse order of adding, so label8, added
    /// last, sits at the top, as the Location values show. The camera items set here are replaced
    /// at the first rebuild of the combo.
    /// </summary>
    private void InitializeComponent()
    {
      this.superTooltip1 = new DevComponents.DotNetBar.SuperTooltip();
      this.vector2EntryPos = new Vector2EntryControl();
      this.vector2EntrySize = new Vector2EntryControl();
      this.comboBoxLayerCamera = new ComboBox();
      this.textBoxLayerName = new TextBox();
      this.panel1 = new XPPanel();
      this.buttonPosterClear = new Button();
      this.buttonPosterUpdate = new Button();
      this.checkBoxAbsolute = new DevComponents.DotNetBar.Controls.CheckBoxX();
      this.tableLayoutPanel1 = new TableLayoutPanel();
      this.labelCamera = new Label();
      this.scenePickerControl1 = new ScenePickerControl();
      this.label3 = new Label();
      this.label8 = new Label();
      this.panel1.SuspendLayout();
      this.tableLayoutPanel1.SuspendLayout();
      this.SuspendLayout();
      this.superTooltip1.DefaultFont = new System.Drawing.Font("Tahoma", 8.25f);
      this.superTooltip1.LicenseKey = "YOUR-DOTNETBAR-LICENSE-KEY";
      this.superTooltip1.MinimumTooltipSize = new System.Drawing.Size(150, 50);
      this.superTooltip1.PositionBelowControl = false;
      this.vector2EntryPos.AutoSize = true;
      this.vector2EntryPos.BackColor = System.Drawing.Color.Transparent;
      this.vector2EntryPos.DecimalPlaces = 0;
      this.vector2EntryPos.DefaultValueX = 0.0f;
      this.vector2EntryPos.DefaultValueY = 0.0f;
      this.vector2EntryPos.Dock = DockStyle.Fill;
      this.vector2EntryPos.IgnoreDecimalPlaces = 0;
      this.vector2EntryPos.Location = new System.Drawing.Point(3, 3);
      this.vector2EntryPos.Name = "vector2EntryPos";
      this.vector2EntryPos.Padding = new Padding(1);
      this.vector2EntryPos.Size = new System.Drawing.Size(96, 74);
      this.superTooltip1.SetSuperTooltip((Component) this.vector2EntryPos, new DevComponents.DotNetBar.SuperTooltipInfo("The x,y position of the layer in the document.", "", "", (System.Drawing.Image) null, (System.Drawing.Image) null, DevComponents.DotNetBar.eTooltipColor.System));
      this.vector2EntryPos.TabIndex = 4;
      this.vector2EntryPos.Title = "Position:";
      this.vector2EntryPos.UseChanging = false;
      this.vector2EntryPos.Value = new DXStudio.Own3D.Vector2();
      this.vector2EntryPos.ValueChanged += new EventHandler(this.vector2EntryPos_ValueChanged);
      this.vector2EntrySize.AutoSize = true;
      this.vector2EntrySize.BackColor = System.Drawing.Color.Transparent;
      this.vector2EntrySize.DecimalPlaces = 0;
      this.vector2EntrySize.DefaultValueX = 0.0f;
      this.vector2EntrySize.DefaultValueY = 0.0f;
      this.vector2EntrySize.Dock = DockStyle.Fill;
      this.vector2EntrySize.IgnoreDecimalPlaces = 0;
      this.vector2EntrySize.Location = new System.Drawing.Point(105, 3);
      this.vector2EntrySize.Name = "vector2EntrySize";
      this.vector2EntrySize.Padding = new Padding(1);
      this.vector2EntrySize.Size = new System.Drawing.Size(97, 74);
      this.superTooltip1.SetSuperTooltip((Component) this.vector2EntrySize, new DevComponents.DotNetBar.SuperTooltipInfo("The width and height of the layer in the document.", "", "", (System.Drawing.Image) null, (System.Drawing.Image) null, DevComponents.DotNetBar.eTooltipColor.System));
      this.vector2EntrySize.TabIndex = 5;
      this.vector2EntrySize.Title = "Size:";
      this.vector2EntrySize.UseChanging = false;
      this.vector2EntrySize.Value = new DXStudio.Own3D.Vector2();
      this.vector2EntrySize.ValueChanged += new EventHandler(this.vector2EntrySize_ValueChanged);
      this.comboBoxLayerCamera.Dock = DockStyle.Top;
      this.comboBoxLayerCamera.DropDownStyle = ComboBoxStyle.DropDownList;
      this.comboBoxLayerCamera.IntegralHeight = false;
      this.comboBoxLayerCamera.ItemHeight = 13;
      this.comboBoxLayerCamera.Items.AddRange(new object[3]
      {
        (object) "overview",
        (object) "outside",
        (object) "fireplace"
      });
      this.comboBoxLayerCamera.Location = new System.Drawing.Point(0, 112);
      this.comboBoxLayerCamera.Name = "comboBoxLayerCamera";
      this.comboBoxLayerCamera.Size = new System.Drawing.Size(205, 21);
      this.superTooltip1.SetSuperTooltip((Component) this.comboBoxLayerCamera, new DevComponents.DotNetBar.SuperTooltipInfo("Initial Camera", "", "Select the camera from the given scene to view the scene through initially.  The camera can then be changed at runtime via script.", (System.Drawing.Image) null, (System.Drawing.Image) null, DevComponents.DotNetBar.eTooltipColor.System, true, false, new System.Drawing.Size(0, 0)));
      this.comboBoxLayerCamera.TabIndex = 3;
      this.comboBoxLayerCamera.SelectedIndexChanged += new EventHandler(this.comboBoxLayerCamera_SelectedIndexChanged);
      this.textBoxLayerName.Dock = DockStyle.Top;
      this.textBoxLayerName.Location = new System.Drawing.Point(0, 13);
      this.textBoxLayerName.Name = "textBoxLayerName";
      this.textBoxLayerName.Size = new System.Drawing.Size(205, 20);
      this.superTooltip1.SetSuperTooltip((Component) this.textBoxLayerName, new DevComponents.DotNetBar.SuperTooltipInfo("The string id of the layer.", "", "Press ENTER to commit any changes to the id.", (System.Drawing.Image) null, (System.Drawing.Image) null, DevComponents.DotNetBar.eTooltipColor.System, true, false, new System.Drawing.Size(0, 0)));
      this.textBoxLayerName.TabIndex = 1;
      this.textBoxLayerName.Validated += new EventHandler(this.textBoxLayerName_Validated);
      this.textBoxLayerName.KeyDown += new KeyEventHandler(this.textBoxLayerName_KeyDown);
      this.textBoxLayerName.Leave += new EventHandler(this.textBoxLayerName_Leave);
      this.panel1.AutoSize = true;
      this.panel1.AutoSizeMode = AutoSizeMode.GrowAndShrink;
      this.panel1.Controls.Add((Control) this.buttonPosterClear);
      this.panel1.Controls.Add((Control) this.buttonPosterUpdate);
      this.panel1.Controls.Add((Control) this.checkBoxAbsolute);
      this.panel1.Controls.Add((Control) this.tableLayoutPanel1);
      this.panel1.Controls.Add((Control) this.comboBoxLayerCamera);
      this.panel1.Controls.Add((Control) this.labelCamera);
      this.panel1.Controls.Add((Control) this.scenePickerControl1);
      this.panel1.Controls.Add((Control) this.label3);
      this.panel1.Controls.Add((Control) this.textBoxLayerName);
      this.panel1.Controls.Add((Control) this.label8);
      this.panel1.Dock = DockStyle.Fill;
      this.panel1.Location = new System.Drawing.Point(0, 0);
      this.panel1.Name = "panel1";
      this.panel1.Size = new System.Drawing.Size(205, 282);
      this.panel1.TabIndex = 98;
      this.buttonPosterClear.Dock = DockStyle.Top;
      this.buttonPosterClear.Location = new System.Drawing.Point(0, 259);
      this.buttonPosterClear.Name = "buttonPosterClear";
      this.buttonPosterClear.Size = new System.Drawing.Size(205, 23);
      this.buttonPosterClear.TabIndex = 8;
      this.buttonPosterClear.Text = "Clear Preview";
      this.buttonPosterClear.UseVisualStyleBackColor = true;
      this.buttonPosterClear.Click += new EventHandler(this.buttonPosterClear_Click);
      this.buttonPosterUpdate.Dock = DockStyle.Top;
      this.buttonPosterUpdate.Location = new System.Drawing.Point(0, 236);
      this.buttonPosterUpdate.Name = "buttonPosterUpdate";
      this.buttonPosterUpdate.Size = new System.Drawing.Size(205, 23);
      this.buttonPosterUpdate.TabIndex = 7;
      this.buttonPosterUpdate.Text = "Update Preview";
      this.buttonPosterUpdate.UseVisualStyleBackColor = true;
      this.buttonPosterUpdate.Click += new EventHandler(this.buttonPosterUpdate_Click);
      this.checkBoxAbsolute.Dock = DockStyle.Top;
      this.checkBoxAbsolute.Location = new System.Drawing.Point(0, 213);
      this.checkBoxAbsolute.Name = "checkBoxAbsolute";
      this.checkBoxAbsolute.Size = new System.Drawing.Size(205, 23);
      this.checkBoxAbsolute.TabIndex = 6;
      this.checkBoxAbsolute.Text = "Absolute pixels for pos and size";
      this.checkBoxAbsolute.CheckedChanged += new EventHandler(this.checkBoxAbsolute_CheckedChanged);
      this.tableLayoutPanel1.ColumnCount = 2;
      this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50f));
      this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50f));
      this.tableLayoutPanel1.Controls.Add((Control) this.vector2EntryPos, 0, 0);
      this.tableLayoutPanel1.Controls.Add((Control) this.vector2EntrySize, 1, 0);
      this.tableLayoutPanel1.Dock = DockStyle.Top;
      this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 133);
      this.tableLayoutPanel1.Name = "tableLayoutPanel1";
      this.tableLayoutPanel1.RowCount = 1;
      this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 50f));
      this.tableLayoutPanel1.Size = new System.Drawing.Size(205, 80);
      this.tableLayoutPanel1.TabIndex = 98;
      this.labelCamera.AutoSize = true;
      this.labelCamera.Dock = DockStyle.Top;
      this.labelCamera.Location = new System.Drawing.Point(0, 99);
      this.labelCamera.Name = "labelCamera";
      this.labelCamera.Size = new System.Drawing.Size(96, 13);
      this.labelCamera.TabIndex = 93;
      this.labelCamera.Text = "Initial Camera (3D):";
      this.scenePickerControl1.AllowNone = false;
      this.scenePickerControl1.AutoSize = true;
      this.scenePickerControl1.Dock = DockStyle.Top;
      this.scenePickerControl1.Location = new System.Drawing.Point(0, 46);
      this.scenePickerControl1.Name = "scenePickerControl1";
      this.scenePickerControl1.SceneId = "";
      this.scenePickerControl1.Size = new System.Drawing.Size(205, 53);
      this.scenePickerControl1.TabIndex = 2;
      this.scenePickerControl1.SelChanged += new EventHandler(this.scenePickerControl1_SelChanged);
      this.label3.AutoSize = true;
      this.label3.Dock = DockStyle.Top;
      this.label3.Location = new System.Drawing.Point(0, 33);
      this.label3.Name = "label3";
      this.label3.Size = new System.Drawing.Size(41, 13);
      this.label3.TabIndex = 93;
      this.label3.Text = "Scene:";
      this.label8.AutoSize = true;
      this.label8.Dock = DockStyle.Top;
      this.label8.Location = new System.Drawing.Point(0, 0);
      this.label8.Name = "label8";
      this.label8.Size = new System.Drawing.Size(38, 13);
      this.label8.TabIndex = 96;
      this.label8.Text = "Name:";
      this.AutoScaleMode = AutoScaleMode.Inherit;
      this.AutoSize = true;
      this.Controls.Add((Control) this.panel1);
      this.Name = "DirectorLayerPropertiesControl";
      this.Size = new System.Drawing.Size(205, 282);
      this.panel1.ResumeLayout(false);
      this.panel1.PerformLayout();
      this.tableLayoutPanel1.ResumeLayout(false);
      this.tableLayoutPanel1.PerformLayout();
      this.ResumeLayout(false);
      this.PerformLayout();
    }
  }
}
