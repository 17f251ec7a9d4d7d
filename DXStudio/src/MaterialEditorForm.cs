/*
 * Edits the list of materials held by a pack's 3D object definition, showing one selected material
 * at a time in tabbed controls beside a player preview. On load the list comes from the object
 * definition's global materials. The selection is held only as a Guid, so every read of the
 * selected material searches the list again. RefreshControls copies the selected material into the
 * controls and CommitControls copies the controls back, with surface detail meshes passing through
 * a separate working list in both directions. Adding, removing and renaming change the list and
 * then call Commit; removal also raises MaterialRemoved.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;

using DevComponents.AdvTree;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;

using DXStudio.Gadgets;

using ICSharpCode.SharpZipLib.Zip;


using Microsoft.Win32;

namespace DXStudio
{
    internal partial class MaterialEditorForm : Form
    {
		#region constants and file scope fields

		/// <summary>
		/// Source path of the pack being edited; pck resolves it through the root form on every
		/// read, and the window title shows its file name.
		/// </summary>
		public string src = string.Empty;
        /// <summary>
        /// Backing store for ReflectionType. The combo box shows index 0 for this default and for
        /// any string other than "environment" or "cubic".
        /// </summary>
        private string reflectiontype = "none";
        
        /// <summary>
        /// Replaced on load by the object definition's global materials when one is found;
        /// otherwise it stays empty.
        /// </summary>
        private List<DXMaterial> materials = new List<DXMaterial>();
		/// <summary>
		/// Id of the selected material. Guid.Empty, or an id no longer in the list, makes selmat
		/// return null.
		/// </summary>
		private Guid selmatid = Guid.Empty;

        /// <summary>
        /// Working copies of the selected material's surface detail meshes, sorted and shown in the
        /// list view. CommitControls writes clones of them back, so edits here stay off the
        /// material until then.
        /// </summary>
        private List<DXMaterial.SurfaceDetailMesh> sdms = new List<DXMaterial.SurfaceDetailMesh>();

        /// <summary>
        /// Set true while controls are filled from code, in RefreshControls and the load handler,
        /// and reset to false afterwards.
        /// </summary>
        private bool systemchanging;
        private bool previewready;
        private bool clampuv;
        private bool wantpreviewupdate;

        private System.ComponentModel.IContainer components;
        private DevComponents.DotNetBar.TabControl uxOptionsTabControl;
        private DevComponents.DotNetBar.TabControlPanel uxBaseTabControlPanel;
        private DevComponents.DotNetBar.TabItem uxBasicTabItem;
        private DevComponents.DotNetBar.TabControlPanel uxTexturesTabControlPanel;
        private DevComponents.DotNetBar.TabItem uxTexturesTabItem;
        private DevComponents.DotNetBar.ButtonItem buttonItem4;
        private DevComponents.DotNetBar.PanelEx uxPreviewPanelEx;
        private DevComponents.DotNetBar.Bar uxPreviewButtonsBar;
        private DevComponents.DotNetBar.ButtonItem uxAddMaterialButton;
        private DevComponents.DotNetBar.ButtonItem uxRemoveMaterialButton;
        private System.Windows.Forms.ContextMenuStrip uxMaterialContextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem uxRenameMaterialToolStripMenuItem;
        private System.Windows.Forms.OpenFileDialog uxChooseMapOpenFileDialog;
        private System.Windows.Forms.ImageList uxTextureMapImageList;
        private System.Windows.Forms.ToolStripMenuItem uxSaveMaterialToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem uxLoadMaterialToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator uxSep1ToolStripMenuItem;
        private System.Windows.Forms.OpenFileDialog uxMaterialFilenameOpenFileDialog;
        private System.Windows.Forms.SaveFileDialog uxMaterialFilenameSaveFileDialog;
        private DevComponents.DotNetBar.TabControlPanel tabControlPanel1;
        private DevComponents.DotNetBar.TabItem uxFXFileTabControlPanel;
        private DXStudio.Instruments.ResourcePickerControl uxFXFileResourcePickerControl;
        private DXStudio.Instruments.ResourcePickerControl uxBumpMapResourcePickerControl;
        private DXStudio.Instruments.ResourcePickerControl uxDiffuseMapResourcePickerControl;
        private DXStudio.Instruments.ResourcePickerControl uxOpacityMapResourcePickerControl;
        private DXStudio.Gadgets.ValueSliderControl uxEnvironmentOpacityValueSlider;
        private DevComponents.DotNetBar.Controls.GroupPanel groupBoxColour;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label7;
        private DXStudio.Gadgets.ValueSpinnerControl valueSpinnerSharpness;
        private DevComponents.DotNetBar.Controls.GroupPanel groupBox1;
        private DXStudio.Gadgets.ValueSliderControl valueSliderOpacity;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel1;
        private System.Windows.Forms.Label label1;
        private DXStudio.Gadgets.ColorSwatchControl colorSwatchControlEmissive;
        private DXStudio.Gadgets.ColorSwatchControl colorSwatchControlSpecular;
        private DXStudio.Gadgets.ColorSwatchControl colorSwatchControlDiffuse;
        private DXStudio.Gadgets.ColorSwatchControl colorSwatchControlAmbient;
        private System.Windows.Forms.Label labelOpacityMap;
        private System.Windows.Forms.Label labelDiffuse;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem copyMaterialToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem dynamicToolStripMenuItem;
        private System.Windows.Forms.Label label10;
        private DevComponents.DotNetBar.TabControlPanel tabControlPanel2;
        private DXStudio.Gadgets.XPPanel xpPanelMap;
        private DevComponents.DotNetBar.TabItem tabItem1;
        private DevComponents.DotNetBar.Bar bar1;
        private DevComponents.DotNetBar.ButtonItem buttonItemRemove;
        private DevComponents.DotNetBar.ButtonItem buttonItemMoveUp;
        private DevComponents.DotNetBar.ButtonItem buttonItemMoveDown;
        private DevComponents.DotNetBar.Bar bar2;
        private DevComponents.DotNetBar.ButtonItem buttonItemAdditionalAdd;
        private DXStudio.Gadgets.XPPanel xpPanelContainer;
        private System.Windows.Forms.ToolStripMenuItem uploadToOnlineLIbraryToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem copyToLocalLibraryToolStripMenuItem;
        private System.Windows.Forms.Label labelSpecularMap;
        private DXStudio.Instruments.ResourcePickerControl uxSpecularMapResourcePickerControl;
        private System.Windows.Forms.ToolStripMenuItem removeDuplicatesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem removeUnusedToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem removeToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.RadioButton radioButtonIsNormal;
        private System.Windows.Forms.RadioButton radioButtonIsBump;
        private System.Windows.Forms.Label labelEmissiveMap;
        private DXStudio.Instruments.ResourcePickerControl uxEmissiveMapResourcePickerControl;
        private DXStudio.Gadgets.ValueSliderControl uxEnvironmentGradientValueSlider;
        private AxDXStudioPlayerDLLLib.AxDXStudioPlayer axDXStudioPlayer1;
        private System.Windows.Forms.Panel panelList;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.ComboBox comboBoxReflection;
        private System.Windows.Forms.Label labelGradient;
        private System.Windows.Forms.Label labelReflection;
        private System.Windows.Forms.ToolStripMenuItem clampUVToolStripMenuItem;
        private DevComponents.AdvTree.AdvTree treeViewMaterials;
        private DevComponents.AdvTree.Node node1;
        private DevComponents.AdvTree.NodeConnector nodeConnector1;
        private DevComponents.DotNetBar.ElementStyle elementStyle1;
        private DevComponents.AdvTree.ColumnHeader columnHeader1;
        private DevComponents.DotNetBar.PanelEx panelExButtons;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.Button buttonOK;
        private DevComponents.DotNetBar.TabControlPanel tabControlPanel3;
        private DevComponents.DotNetBar.TabItem tabItem2;
        private DXStudio.Instruments.ResourcePickerControl resourcePickerSurfaceDetailLookup;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Panel panelBumpType;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel2;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel3;
        private DXStudio.Gadgets.ValueSpinnerControl valueSpinnerSurfaceDetaiBillboardlSway;
        private System.Windows.Forms.Label label17;
        private DXStudio.Gadgets.ValueSpinnerControl valueSpinnerSurfaceDetailBillboardSize;
        private System.Windows.Forms.Label label15;
        private DXStudio.Instruments.ResourcePickerControl resourcePickerSurfaceDetailBillboardTexture;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.ComboBox comboBoxSurfaceDetailBillboardSplit;
        private System.Windows.Forms.Label label16;
        private DevComponents.DotNetBar.Controls.ListViewEx listViewSurfaceDetailMeshes;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private DevComponents.DotNetBar.Bar bar3;
        private DevComponents.DotNetBar.ButtonItem buttonSurfaceDetailMeshAdd;
        private DevComponents.DotNetBar.ButtonItem buttonSurfaceDetailMeshRemove;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private DevComponents.DotNetBar.TabControlPanel tabControlPanel4;
        private DevComponents.DotNetBar.TabItem tabItem3;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel4;
        private DevComponents.DotNetBar.Controls.ComboBoxEx comboBoxLightMapUVChannel;
        private DevComponents.Editors.ComboItem comboItem5;
        private DevComponents.Editors.ComboItem comboItem6;
        private DevComponents.DotNetBar.PanelEx panelEx1;
        private DevComponents.DotNetBar.Controls.ComboBoxEx comboBoxLightMapResolution;
        private DevComponents.Editors.ComboItem comboItem1;
        private DevComponents.Editors.ComboItem comboItem2;
        private DevComponents.Editors.ComboItem comboItem3;
        private DevComponents.Editors.ComboItem comboItem4;
        private DevComponents.DotNetBar.LabelX labelX1;
        private DXStudio.Instruments.ResourcePickerControl resourcePickerLightMap;
        private DevComponents.DotNetBar.LabelX labelX2;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxLightMapGenerate;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxLightMapImage;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxLightMapNone;
        private DevComponents.DotNetBar.Controls.TextBoxX textBoxLightMapLights;
        private DevComponents.DotNetBar.LabelX labelX3;
        private System.Windows.Forms.ColumnHeader columnHeader5;
        private System.Windows.Forms.ColumnHeader columnHeader6;
        private DXStudio.Instruments.ResourcePickerControl resourcePickerSurfaceDetailXYZ;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Button buttonApply;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxShowMaps;
        private DevComponents.DotNetBar.ButtonItem buttonSurfaceDetailMeshEdit;
		#endregion

		#region constructors/destructors

		/// <summary>
		/// Setting Owner ties this window to the main editor window, so it stays above that window
		/// and minimizes with it.
		/// </summary>
		public MaterialEditorForm()
        {
            InitializeComponent();

            this.Owner = DXStudioRootForm.Instance;
        }
		#endregion

		#region implementation of instance methods

		/// <summary>
		/// Does nothing when there is no selection. selmatid is left unchanged, so after removal
		/// selmat finds no material and returns null.
		/// </summary>
		private void RemoveSelectedMaterial()
        {
            if (this.selmat != null)
            {
                this.materials.Remove(this.selmat);
                this.OnMaterialRemoved(EventArgs.Empty);
                this.Commit();
            }
        }

        /// <summary>
        /// Maps the billboard split combo index to a count that grows fourfold per entry, so index
        /// 2 gives 16. No selection (-1) or an index past 4 falls through to 1.
        /// </summary>
        int GetSplit()
        {

            switch (comboBoxSurfaceDetailBillboardSplit.SelectedIndex)
            {
                case 0:
                    return 1;
                case 1:
                    return 4;
                case 2:
                    return 16;
                case 3:
                    return 64;
                case 4:
                    return 256;
            }
            return 1;
        }

        /// <summary>
        /// Inverse of GetSplit. Values other than 1, 4, 16, 64 and 256 leave the combo selection
        /// unchanged, so a stored 8 keeps whatever the previous material showed.
        /// </summary>
        void SetSplit(int val)
        {

            switch (val)
            {
                case 1:
                    comboBoxSurfaceDetailBillboardSplit.SelectedIndex = 0;
                    break;
                case 4:
                    comboBoxSurfaceDetailBillboardSplit.SelectedIndex = 1;
                    break;
                case 16:
                    comboBoxSurfaceDetailBillboardSplit.SelectedIndex = 2;
                    break;
                case 64:
                    comboBoxSurfaceDetailBillboardSplit.SelectedIndex = 3;
                    break;
                case 256:
                    comboBoxSurfaceDetailBillboardSplit.SelectedIndex = 4;
                    break;
            }
        }

        /// <summary>
        /// Copies every setting of the selected material into the controls. With no selection, only
        /// the map pickers and the surface detail list view are cleared; colours, sliders and
        /// lightmap controls keep the previous material's values.
        /// </summary>
        private void RefreshControls()
        {
            // The flag is raised for the whole fill and lowered only at the end, after
            // BuildMultiTextures.
            this.systemchanging = true;

            if (this.selmat != null)
            {
                DXMaterial thismaterial = this.selmat;

                this.AmbientColor = thismaterial.AmbientColor;
                this.DiffuseColor = thismaterial.DiffuseColor;
                this.SpecularColor = thismaterial.SpecularColor;
                this.EmissiveColor = thismaterial.EmissiveColor;
                this.SpecularSharpness = thismaterial.SpecularSharpness;
                this.MaterialOpacity = thismaterial.Opacity;
                this.EnvironmentOpacity = thismaterial.EnvironmentOpacity;
                this.EnvironmentGradient = thismaterial.EnvironmentGradient;
                this.ReflectionType = thismaterial.ReflectionType;
                this.ClampUV = this.ClampUV = thismaterial.ClampUV;

                // Each map picker receives the material's source string for that map.
                this.uxFXFileResourcePickerControl.Resource = thismaterial.FxFile;
                this.uxDiffuseMapResourcePickerControl.Resource = thismaterial.DiffuseSrc;
                this.uxBumpMapResourcePickerControl.Resource = thismaterial.BumpSrc;
                this.uxOpacityMapResourcePickerControl.Resource = thismaterial.OpacitySrc;
                this.uxSpecularMapResourcePickerControl.Resource = thismaterial.SpecularSrc;
                this.uxEmissiveMapResourcePickerControl.Resource = thismaterial.EmissiveSrc;

                // The two radio buttons are set to opposite values, so exactly one is checked for
                // any material.
                radioButtonIsNormal.Checked = thismaterial.BumpTextureIsNormalMap;
                radioButtonIsBump.Checked = !thismaterial.BumpTextureIsNormalMap;

                valueSpinnerSurfaceDetaiBillboardlSway.Value = thismaterial.surfacedetailbillboardsway;

                valueSpinnerSurfaceDetailBillboardSize.Value = thismaterial.surfacedetailbillboardsize;
                
                resourcePickerSurfaceDetailLookup.Resource = thismaterial.surfacedetailmapsrc;
                resourcePickerSurfaceDetailXYZ.Resource = thismaterial.surfacedetailxyzsrc;

                resourcePickerSurfaceDetailBillboardTexture.Resource = thismaterial.surfacedetailbillboardtexturesrc;

                SetSplit(thismaterial.surfacedetailbillboardsplit);

                listViewSurfaceDetailMeshes.Items.Clear();

                this.sdms.Clear();

                // Copies field by field rather than keeping the material's own instances, so list
                // edits don't reach the material before CommitControls.
                foreach (DXMaterial.SurfaceDetailMesh s in thismaterial.surfacedetailmeshes)
                {
                    DXMaterial.SurfaceDetailMesh sdm = new DXMaterial.SurfaceDetailMesh();
                    sdm.AlignToNormal = s.AlignToNormal;
                    sdm.ColorValue = s.ColorValue;
                    sdm.MeshId = s.MeshId;
                    sdm.Physics = s.Physics;
                    sdm.Sway = s.Sway;

                    sdms.Add(sdm);
                }

                // Sorted before display so the row order of the list view matches the order of
                // sdms.
                sdms.Sort(new SurfaceDetailMeshComparer());

                foreach (DXMaterial.SurfaceDetailMesh sdm in this.sdms)
                {
                    // The first column is the colour value; the sub items follow as mesh id,
                    // align-to-normal, sway and physics.
                    ListViewItem lvi = new ListViewItem();
                    lvi.Text = sdm.ColorValue.ToString();

                    lvi.SubItems.Add(sdm.MeshId.ToString());
                    lvi.SubItems.Add(sdm.AlignToNormal.ToString());
                    lvi.SubItems.Add(sdm.Sway.ToString());
                    lvi.SubItems.Add(sdm.Physics.ToString());

                    listViewSurfaceDetailMeshes.Items.Add(lvi);
                }

                

                // Baked lightmaps


                comboBoxLightMapResolution.SelectedIndex = 0;


                // The resolution index was reset to 0 just above, so a material with an unlisted
                // generate size, or with no generation, shows 256.
                textBoxLightMapLights.Text = thismaterial.lightmaplights;

                
                // An image source takes precedence over a generate size. A material with both
                // shows as image-based, and committing with that choice sets the size to 0.
                if (thismaterial.lightmapsrc.Length > 0)
                {
                    checkBoxLightMapImage.Checked = true;
                    this.resourcePickerLightMap.Resource = thismaterial.lightmapsrc;
                }
                else
                {
                    if (thismaterial.lightmapgenerate > 0)
                    {
                        checkBoxLightMapGenerate.Checked = true;

                        // Sizes 256, 512, 1024 and 2048 map to indexes 0 to 3; any other positive
                        // size keeps index 0.
                        if (thismaterial.lightmapgenerate == 256)
                        {
                            comboBoxLightMapResolution.SelectedIndex = 0;
                        }
                        else
                        if (thismaterial.lightmapgenerate == 512)
                        {
                            comboBoxLightMapResolution.SelectedIndex = 1;
                        }
                        else
                        if (thismaterial.lightmapgenerate == 1024)
                        {
                            comboBoxLightMapResolution.SelectedIndex = 2;
                        }
                        else
                        if (thismaterial.lightmapgenerate == 2048)
                        {
                            comboBoxLightMapResolution.SelectedIndex = 3;
                        }
                    }
                    else
                    {
                        checkBoxLightMapNone.Checked = true;
                    }
                }


                // Lightmap channel
                comboBoxLightMapUVChannel.SelectedIndex = thismaterial.lightmapuvchannel;

				BuildMultiTextures(thismaterial);
            }
            else
            {
                this.uxFXFileResourcePickerControl.Resource = string.Empty;
                this.uxDiffuseMapResourcePickerControl.Resource = string.Empty;
                this.uxBumpMapResourcePickerControl.Resource = string.Empty;
                this.uxOpacityMapResourcePickerControl.Resource = string.Empty;
                this.uxSpecularMapResourcePickerControl.Resource = string.Empty;
                this.uxEmissiveMapResourcePickerControl.Resource = string.Empty;

               listViewSurfaceDetailMeshes.Items.Clear();
            }

            this.systemchanging = false;
        }
		/// <summary>
		/// Writes the controls back into the selected material, mirroring RefreshControls. Nothing
		/// is written when there is no selection, and it does not call Commit itself.
		/// </summary>
		void CommitControls()
        {
            if (this.selmat != null)
            {
                DXMaterial thismaterial = this.selmat;

                thismaterial.AmbientColor = this.AmbientColor;
                thismaterial.DiffuseColor = this.DiffuseColor;
                thismaterial.SpecularColor = this.SpecularColor;
                thismaterial.EmissiveColor = this.EmissiveColor;
                thismaterial.SpecularSharpness = this.SpecularSharpness;
                thismaterial.Opacity = this.MaterialOpacity;
                thismaterial.EnvironmentOpacity = this.EnvironmentOpacity;
                thismaterial.EnvironmentGradient = this.EnvironmentGradient;
                thismaterial.ReflectionType = this.ReflectionType;
                thismaterial.ClampUV = this.ClampUV;

                thismaterial.surfacedetailbillboardsway = valueSpinnerSurfaceDetaiBillboardlSway.Value;
                thismaterial.surfacedetailbillboardsize = valueSpinnerSurfaceDetailBillboardSize.Value;
                

                thismaterial.surfacedetailmapsrc = resourcePickerSurfaceDetailLookup.Resource;
                thismaterial.surfacedetailxyzsrc = resourcePickerSurfaceDetailXYZ.Resource;
                thismaterial.surfacedetailbillboardtexturesrc = resourcePickerSurfaceDetailBillboardTexture.Resource;

                thismaterial.surfacedetailbillboardsplit = GetSplit();

                // The lightmap checkboxes are tested in the order generate, image, none. The first
                // checked one wins and the other setting is zeroed, so the material keeps only one
                // lightmap source.
                if (checkBoxLightMapGenerate.Checked == true)
                {
                    thismaterial.lightmapsrc = "";

                    // Index 2 stores 1024, meaning a 1024 x 1024 map. An index outside 0 to 3
                    // leaves lightmapgenerate at its previous value, while lightmapsrc is still
                    // cleared.
                    switch (comboBoxLightMapResolution.SelectedIndex)
                    {
                        case 0:
                            thismaterial.lightmapgenerate = 256;	// 256 x 256
                            break;
                        case 1:
                            thismaterial.lightmapgenerate = 512;	// 512 x 512
                            break;
                        case 2:
                            thismaterial.lightmapgenerate = 1024;	// 1024 x 1024
                            break;
                        case 3:
                            thismaterial.lightmapgenerate = 2048;	// 2048 x 2048
                            break;
                    }
                }



                
                else if (checkBoxLightMapImage.Checked == true)
                {
                    thismaterial.lightmapgenerate = 0;

                    thismaterial.lightmapsrc = this.resourcePickerLightMap.Resource;
                }
                else
                {

                    thismaterial.lightmapgenerate = 0;
                    thismaterial.lightmapsrc = string.Empty;
                }


                // uv channel

                thismaterial.lightmapuvchannel = comboBoxLightMapUVChannel.SelectedIndex;





                thismaterial.lightmaplights = textBoxLightMapLights.Text;

                // The mesh list is rebuilt from clones of sdms, so the material and the working
                // list never share instances.
                thismaterial.surfacedetailmeshes.Clear();

                foreach (DXMaterial.SurfaceDetailMesh s in sdms)
                {
                    thismaterial.surfacedetailmeshes.Add((DXMaterial.SurfaceDetailMesh)Utils.Clone(s));
                }
            }
        }
        
        // Materials
        private void uxAddMaterialButton_Click(object sender, EventArgs e)
        {
            this.AddMaterial();
        }
        /// <summary>
        /// Shows the add dialog for the current pack and object definition, and on OK adds the
        /// result under a unique name. The dialog is disposed and the root form activated whether
        /// or not the user confirmed.
        /// </summary>
        private void AddMaterial()
        {
            GenericAddForm gaf = new GenericAddForm(pck, AddMode.AddMaterial);
			gaf.od = od;

            if (gaf.ShowDialog(this) == DialogResult.OK)
            {
                gaf.DoAdd();

                DXMaterial newmat = gaf.MaterialResult;
                // The name is legalized before the duplicate check so that the comparison sees its
                // final form.
                newmat.Name = StringUtils.Legalize(newmat.Name);
                bool tryagain = true;
                // After each rename the whole list is scanned again, because the next numerical
                // name may itself clash. Comparison ignores case, so "Stone" clashes with "stone".
                do
                {
                    tryagain = false;
                    for (int c = 0; c < this.materials.Count; c++) if (string.Equals(this.materials[c].Name, newmat.Name, StringComparison.InvariantCultureIgnoreCase)) tryagain = true;
                    if (tryagain) newmat.Name = Utils.GetNextNumericalName(newmat.Name);
                } while (tryagain);
                // The new material is appended; resources are refreshed before Commit runs.
                this.materials.Add(newmat);
                this.RefreshResources();
                this.Commit();
            }
            gaf.Dispose();
            DXStudioRootForm.Instance.Activate();
        }

        /// <summary>
        /// F12 and F5 close the editor and start a preview, passing false and true respectively; F2
        /// renames the selected material. Every key still goes to the base handler afterwards.
        /// </summary>
        protected override bool ProcessCmdKey(ref System.Windows.Forms.Message msg, System.Windows.Forms.Keys thiskey)
        {
            if (thiskey == System.Windows.Forms.Keys.F12)
            {
                this.Close();
                DXStudioRootForm.Instance.DoPreview(false);
            }
            else
            if (thiskey == Keys.F5)
            {
                this.Close();
                DXStudioRootForm.Instance.DoPreview(true);
            }
            else
                if (thiskey == Keys.F2)
                {
                    DoRename();
                }
            
            return base.ProcessCmdKey(ref msg, thiskey);
        }

        /// <summary>
        /// Closes the form on an Escape key-down. It returns false in every case, so the message is
        /// still dispatched normally.
        /// </summary>
        public bool PreFilterMessage(ref Message m)
        {
            // The WParam of a key message carries the virtual key; masking with Keys.KeyCode drops
            // the modifier bits.
            System.Windows.Forms.Keys keyCode =
               (System.Windows.Forms.Keys)(int)m.WParam & System.Windows.Forms.Keys.KeyCode;
            if (m.Msg == NativeMethods.WM_KEYDOWN)
            {
                switch (keyCode)
                {
                    case System.Windows.Forms.Keys.Escape:
                        this.Close();
                        return false;
                }
            }

            return false;
        }
        private void uxRemoveMaterialButton_Click(object sender, EventArgs e)
        {
            RemoveSelectedMaterial();
        }

       
        #region MaterialAdded event
        /// <summary>
        /// Raised through OnMaterialAdded; subscribers receive this form as the sender.
        /// </summary>
        public event EventHandler MaterialAdded;
        
        private void OnMaterialAdded(EventArgs e)
        {
            if (MaterialAdded != null)
                MaterialAdded(this, e);
        }
        #endregion

        #region MaterialRemoved event
        /// <summary>
        /// Raised after the selected material has left the list and before Commit.
        /// </summary>
        public event EventHandler MaterialRemoved;

        private void OnMaterialRemoved(EventArgs e)
        {
            if (MaterialRemoved != null)
                MaterialRemoved(this, e);
        }
        #endregion

        #region MaterialChanged event
        public event EventHandler MaterialChanged;

        private void OnMaterialChanged(EventArgs e)
        {
            if (MaterialChanged != null)
                MaterialChanged(this, e);
        }
        #endregion

        #region ClosingForm event
        /// <summary>
        /// Raised from FormClosing, before the root form is told that focus may move.
        /// </summary>
        public event EventHandler ClosingForm;

        private void OnClosingForm(EventArgs e)
        {
            if (ClosingForm != null)
                ClosingForm(this, e);
        }
        #endregion
        #endregion

        #region implementation of EventHandler methods

        private void uxRenameMaterialToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DoRename();
        }

        /// <summary>
        /// Shared by F2 and the context menu. Runs only when a material is selected; the name is
        /// taken from the dialog as typed, then Commit runs.
        /// </summary>
        void DoRename()
        {
            if (this.selmat != null)
            {
                RenameForm rf = new RenameForm();
                rf.EntityName = this.selmat.Name;
                if (rf.ShowDialog(this) == DialogResult.OK)
                {
                    this.selmat.Name = rf.EntityName;
                    this.Commit();
                }
                rf.Dispose();
                DXStudioRootForm.Instance.Activate();
            }
        }

        /// <summary>
        /// Leaves a single placeholder image keyed by the string form of Guid.Empty, so a lookup
        /// with that key finds the no-map picture.
        /// </summary>
        void ResetImageList()
        {
            this.uxTextureMapImageList.Images.Clear();
            this.uxTextureMapImageList.Images.Add(Guid.Empty.ToString(), global::DXStudio.Properties.Resources.nomap_64);
        }

        /// <summary>
        /// Reads the show-maps preference, loads the materials, points the preview player at the
        /// material scene under the install path, then calls RefreshData.
        /// </summary>
        private void MaterialEditorForm_Load(object sender, EventArgs e)
        {
            this.Text = "Edit Materials - '" + Utils.DXPathGetFilename(this.src) + "'";

			// show maps?

			bool showmaps = true;
			// A missing key or value keeps the default of true, and a stored integer above 0 means
			// show. The value is cast to int, so it must be stored as a DWORD.
			using (RegistryKey regkey = Registry.CurrentUser.OpenSubKey("Software\\Zenrerix\\DX Studio\\Editor\\3D"))
			{
				if (regkey != null && regkey.GetValue("MaterialEditorShowMaps") != null)
					showmaps = (int)regkey.GetValue("MaterialEditorShowMaps") > 0;
			}
			
			// The flag stays set while the materials are loaded and the show-maps checkbox is
			// assigned.
			this.systemchanging = true;
			
            // Without an object definition the list stays as constructed, which is empty.
            if (this.od != null)
            {
                this.materials = od.GetGlobalMaterials();
            }

			// show maps?
			this.checkBoxShowMaps.Checked = showmaps;


			this.systemchanging = false;

			// The preview scene is a fixed file under the install path, not the pack being edited.
			string chm = Path.Combine(DXStudioRootForm.Instance.installpath, "res\\material.dxstudio");
            this.axDXStudioPlayer1.src = chm;

            ResetImageList();

            this.RefreshData();
        }

        

        /// <summary>
        /// Raises ClosingForm, then tells the root form that it may lose focus.
        /// </summary>
        private void MaterialEditorForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            OnClosingForm(EventArgs.Empty);
            DXStudioRootForm.Instance.MayLoseFocus();
        }

        private void uxLoadMaterialToolStripMenuItem_Click(object sender, EventArgs e)
        {
            AddMaterial();
        }

        /// <summary>
        /// Saves the selected material to the chosen file together with a captured preview image
        /// and the current pack.
        /// </summary>
        private void uxSaveMaterialToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (this.selmat != null)
            {
                if (this.uxMaterialFilenameSaveFileDialog.ShowDialog(this) == DialogResult.OK)
                {
                    Utils.SaveMaterial(this.uxMaterialFilenameSaveFileDialog.FileName, this.selmat, this.GetImage(), pck);
                }
            }
        }
        
        /// <summary>
        /// Asks the player to write a screen capture into the cache folder and waits for the file.
        /// It returns the loaded image, or a blank 128 by 128 bitmap if none appears. The UI thread
        /// is blocked while waiting.
        /// </summary>
        private Image GetImage()
        {
            string imagepath = Path.Combine(DXStudioRootForm.Instance.cachepath, "matcapture.png");

            // Backslashes are doubled because the path is embedded in a script string literal, so
            // C:\cache becomes C:\\cache.
            this.axDXStudioPlayer1.Send("system.saveScreenCapture(\"" + imagepath.Replace("\\", "\\\\") + "\")");

            int count = 0;

            // Polls every 100 ms. The count passes 30 after 31 sleeps, so the wait ends after
            // about 3.1 seconds.
            while (!File.Exists(imagepath))
            {
                Thread.Sleep(100);

                count++;

                if (count > 30)
                {
                    break;
                }
            }
            
            Image i = null;

            if (File.Exists(imagepath)) 
            {
                i = ImageUtils.LoadBitmap(imagepath);

                // The delete is best effort: a failure is ignored and the loaded image is still
                // returned.
                try
                {
                    File.Delete(imagepath);
                }
                catch
                {
                }
            }
            else
            {
                i = new Bitmap(128, 128);
            }

            return i;
        }
		#endregion

		#region implementation of properties

		/// <summary>
		/// Looked up through the root form on every read; it may be null when no pack matches src.
		/// </summary>
		public MemoryPack pck
		{
			get 
			{ 
				return DXStudioRootForm.Instance.FindMemoryPack(this.src);
			}
		}

		/// <summary>
		/// Finds the 3D object definition whose source matches this pack by searching the parent
		/// pack's world. It is null when there is no parent pack, no world or no match, or when the
		/// first match is not an ObjectDef3D.
		/// </summary>
		private ObjectDef3D od
		{
			get
			{
				ObjectDef3D objectdef = null;

				MemoryPack parentpack = ParentPack;

				if (parentpack != null)
				{
					if (parentpack.World != null)
					{
						// Do so pack objectdefs are built
						parentpack.World.BuildObjectDefs();

						// Only the first match is used.
						List<ObjectDefBase> obdefs = parentpack.World.FindObjectDefsSrc(pck.FullSrc);

						if (obdefs != null && obdefs.Count > 0)
						{
							objectdef = obdefs[0] as ObjectDef3D;
						}
					}
				}

				return objectdef;
			}
		}

        
        
        /// <summary>
        /// Searches the list on each read and returns null when nothing is selected.
        /// </summary>
        DXMaterial selmat
		{
			get
			{
				return GetMaterialById(this.selmatid);
			}
		}


        string SelMatName
		{
			get
			{
				DXMaterial mat = GetMaterialById(this.selmatid);

				if (mat != null)
					return mat.Name;
				else
					return string.Empty;
			}
			// Selection by name ignores case and takes the first match; an unknown name clears the
			// selection.
			set
			{
				DXMaterial mat = GetMaterialByName(value);
				
				if (mat != null)
				{
					this.selmatid = mat.Id;
					return;
				}

				this.selmatid = Guid.Empty;

				return;
			}
		}


        DXMaterial GetMaterialById(Guid id)
		{
			foreach(DXMaterial m in this.materials)
			{
				if (m.Id == id)
					return m;
			}

			return null;
		}

        /// <summary>
        /// Returns the first material whose name matches, ignoring case, or null.
        /// </summary>
        DXMaterial GetMaterialByName(string n)
		{
			foreach(DXMaterial m in this.materials)
			{
				if (string.Equals(m.Name, n, StringComparison.InvariantCultureIgnoreCase))
					return m;

			}

			return null;
		}


		/// <summary>
		/// Null when the pack or its parent entry is missing.
		/// </summary>
		public MemoryPack ParentPack
		{
			get
			{
				if (pck != null && pck.parententry != null)
				{
					return pck.parententry.MemoryPack;
				}
				else

					return null;
			}
		}

		
		/// <summary>
		/// Read-only public view of the current selection, with the same null cases as selmat.
		/// </summary>
		public DXMaterial SelectedMaterial
		{
			get
			{
				return selmat;
			}
		}

		/// <summary>
		/// The setter rebuilds the colour from R, G and B only. Any alpha in the incoming value is
		/// dropped, and the swatch gets an opaque colour.
		/// </summary>
		public Color AmbientColor
        {
            get
            {
                return this.colorSwatchControlAmbient.Color;
            }
            set
            {
                this.colorSwatchControlAmbient.Color = Color.FromArgb(value.R, value.G, value.B);
            }
        }

        public Color DiffuseColor
        {
            get
            {
                return this.colorSwatchControlDiffuse.Color;
            }
            set
            {
                this.colorSwatchControlDiffuse.Color = Color.FromArgb(value.R, value.G, value.B);
            }
        }

        public Color SpecularColor
        {
            get
            {
                return this.colorSwatchControlSpecular.Color;
            }
            set
            {
                this.colorSwatchControlSpecular.Color = Color.FromArgb(value.R, value.G, value.B);
            }
        }

        public Color EmissiveColor
        {
            get
            {
                return this.colorSwatchControlEmissive.Color;
            }
            set
            {
                this.colorSwatchControlEmissive.Color = Color.FromArgb(value.R, value.G, value.B);
            }
        }

        /// <summary>
        /// The getter casts the spinner value to float.
        /// </summary>
        public float SpecularSharpness
        {
            get
            {
                return (float)this.valueSpinnerSharpness.Value;
            }
            set
            {
                this.valueSpinnerSharpness.Value = value;
            }
        }

        public float MaterialOpacity
        {
            get
            {
                return (float)this.valueSliderOpacity.Value;
            }
            set
            {
                this.valueSliderOpacity.Value = value;
            }
        }

        /// <summary>
        /// The string is kept as given. Only "environment" and "cubic" match, compared exactly and
        /// with case, so "Cubic" shows index 0 yet is stored and committed unchanged.
        /// </summary>
        public string ReflectionType
        {
            get
            {
                return this.reflectiontype;
            }
            set
            {
                this.reflectiontype = value;
                if (string.Equals(this.reflectiontype, "environment"))
                {
                    this.comboBoxReflection.SelectedIndex = 1;
                }
                else if (string.Equals(this.reflectiontype, "cubic"))
                {
                    this.comboBoxReflection.SelectedIndex = 2;
                }
                else
                {
                    this.comboBoxReflection.SelectedIndex = 0;
                }
            }
        }

        /// <summary>
        /// The setter clamps into the slider range: with Min 0 and Max 1, an input of 1.5 becomes
        /// Math.Min(1, Math.Max(0, 1.5)) = 1. The getter returns the slider value directly.
        /// </summary>
        public float EnvironmentOpacity
        {
            get
            {
                return this.uxEnvironmentOpacityValueSlider.Value;
            }
            set
            {
                float min = this.uxEnvironmentOpacityValueSlider.Min;
                float max = this.uxEnvironmentOpacityValueSlider.Max;
                this.uxEnvironmentOpacityValueSlider.Value = Math.Min(max, Math.Max(min, value));
            }
        }

        /// <summary>
        /// Uses the same clamping as EnvironmentOpacity, against this slider's own Min and Max.
        /// </summary>
        public float EnvironmentGradient
        {
            get
            {
                return this.uxEnvironmentGradientValueSlider.Value;
            }
            set
            {
                float min = this.uxEnvironmentGradientValueSlider.Min;
                float max = this.uxEnvironmentGradientValueSlider.Max;
                this.uxEnvironmentGradientValueSlider.Value = Math.Min(max, Math.Max(min, value));
            }
        }

        /// <summary>
        /// Backed by clampuv; every set also updates the check mark on the context menu item.
        /// </summary>
        public bool ClampUV
        {
            get
            {
                return this.clampuv;
            }
            set
            {
                this.clampuv = value;
                this.clampUVToolStripMenuItem.Checked = this.clampuv;
            }
        }
		#endregion
	}
}
