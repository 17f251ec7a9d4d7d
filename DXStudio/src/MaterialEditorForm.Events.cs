/*
 * Connects the material editor's controls, menus and embedded preview player to a working list of
 * materials, `materials`, taken from the mesh object `od`. Pickers, sliders, menu items and the
 * per-texture panels write into the selected material `selmat` and then call Commit. Commit pulls
 * control values into the data, rebuilds the material tree, raises MaterialChanged and sets
 * `wantpreviewupdate`. UpdatePreview later turns the selected material into script calls and
 * resource uploads for the player. The `systemchanging` flag blocks commits and selection handling
 * while the code itself repopulates controls. Edits reach `od` only through FullCommit, which the
 * OK and Apply buttons run.
 */
using System;
using System.Management;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.Editors;
using System.IO;
using DevComponents.AdvTree;
using ICSharpCode.SharpZipLib.Zip;

namespace DXStudio
{
    /// <summary>
    /// Displays and allows edits to a material library item.
    /// </summary>
    internal partial class MaterialEditorForm : Form
    {
        /// <summary>
        /// Every picker, including the surface-detail and light-map ones, is linked to the same
        /// pack `pck`. This runs again whenever a map picker raises SceneModified, so the pickers
        /// are linked to the pack afresh.
        /// </summary>
        public void LinkResourcePickers()
        {
            // Load resources into the pickers.
            uxFXFileResourcePickerControl.Link(pck);
            uxDiffuseMapResourcePickerControl.Link(pck);
            uxBumpMapResourcePickerControl.Link(pck);
            uxOpacityMapResourcePickerControl.Link(pck);
            uxSpecularMapResourcePickerControl.Link(pck);
            uxEmissiveMapResourcePickerControl.Link(pck);
            resourcePickerSurfaceDetailLookup.Link(pck);
            resourcePickerSurfaceDetailXYZ.Link(pck);
            resourcePickerSurfaceDetailBillboardTexture.Link(pck);
            resourcePickerLightMap.Link(pck);
        }

        /// <summary>
        /// The full source path is stored in the form's `src` field before the pickers are relinked
        /// to `pck`.
        /// </summary>
        public void LinkMeshFile(string fullsrc)
        {
            src = fullsrc;
            LinkResourcePickers();
        }

        /// <summary>
        /// With no selected material the pick is dropped and nothing is committed. A non-empty
        /// FxFile also changes UpdateMenus, which hides the Basic and Textures tabs while an effect
        /// file is set.
        /// </summary>
        private void uxFXFileResourcePickerControl_ResourceChanged(object sender, EventArgs e)
        {
            if (selmat != null)
            {
                selmat.FxFile = uxFXFileResourcePickerControl.Resource;

                Commit();
            }
        }

        /// <summary>
        /// Follows the same pattern as the effect picker: it writes the picker's resource into the
        /// selection and commits only when a material is selected.
        /// </summary>
        private void uxDiffuseMapResourcePickerControl_ResourceChanged(object sender, EventArgs e)
        {
            if (selmat != null)
            {
                selmat.DiffuseSrc = uxDiffuseMapResourcePickerControl.Resource;

                Commit();
            }
        }

        private void uxBumpMapResourcePickerControl_ResourceChanged(object sender, EventArgs e)
        {
            if (selmat != null)
            {
                selmat.BumpSrc = uxBumpMapResourcePickerControl.Resource;

                Commit();
            }
        }

        private void uxOpacityMapResourcePickerControl_ResourceChanged(object sender, EventArgs e)
        {
            if (selmat != null)
            {
                selmat.OpacitySrc = uxOpacityMapResourcePickerControl.Resource;

                Commit();
            }
        }

        /// <summary>
        /// Only the five map pickers and the effect picker are refreshed here. The surface-detail
        /// and light-map pickers are left as they are.
        /// </summary>
        private void RefreshResources()
        {
            uxDiffuseMapResourcePickerControl.RefreshResources();
            uxBumpMapResourcePickerControl.RefreshResources();
            uxOpacityMapResourcePickerControl.RefreshResources();
            uxSpecularMapResourcePickerControl.RefreshResources();
            uxEmissiveMapResourcePickerControl.RefreshResources();
            uxFXFileResourcePickerControl.RefreshResources();
        }

        /// <summary>
        /// Closes without calling FullCommit, so any working-list edits not already applied are not
        /// written back to `od`. buttonOK_Click is the path that commits before closing.
        /// </summary>
        private void uxOKButtonX_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Shared change handler for plain controls. It is skipped while `systemchanging` is set,
        /// so values the code writes into controls during a rebuild do not start another Commit.
        /// </summary>
        private void anyControlChanged(object sender, EventArgs e)
        {
            if (!systemchanging)
                Commit();
        }

        /// <summary>
        /// The submenu is rebuilt each time it opens, with one item per material other than the
        /// selection. Each item is tagged with its material and wired to tsi_Click. With no
        /// selection the submenu stays empty. Materials are skipped by Name, not Id, so another
        /// material that has the selection's name is left out too.
        /// </summary>
        private void copyMaterialToolStripMenuItem_DropDownOpening(object sender, EventArgs e)
        {
            copyMaterialToolStripMenuItem.DropDownItems.Clear();

            foreach (DXMaterial mat in materials)
            {
                if ((SelectedMaterial != null) && (SelectedMaterial.Name != mat.Name))
                {
                    ToolStripItem it = copyMaterialToolStripMenuItem.DropDownItems.Add(mat.Name);
                    it.Tag = mat;
                    it.Click += new EventHandler(tsi_Click);
                }
            }
        }

        /// <summary>
        /// Copies only the listed appearance fields from the tagged material into the selection.
        /// Name, Id, BumpTextureIsNormalMap, ReflectionType and the surface-detail settings keep
        /// their current values. MultiTextures goes through Utils.Clone and a cast instead of a
        /// plain assignment like the other fields.
        /// </summary>
        void tsi_Click(object sender, EventArgs e)
        {
            DXMaterial src = (DXMaterial)((ToolStripItem)sender).Tag;
            // Copy the settings into the current material.
            DXMaterial mat = SelectedMaterial;

            mat.AmbientColor = src.AmbientColor;
            mat.BumpSrc = src.BumpSrc;
            mat.DiffuseColor = src.DiffuseColor;
            mat.DiffuseSrc = src.DiffuseSrc;
            mat.EmissiveColor = src.EmissiveColor;
            mat.EnvironmentOpacity = src.EnvironmentOpacity;
            mat.EnvironmentGradient = src.EnvironmentGradient;
            mat.FxFile = src.FxFile;
            mat.MultiTextures = (List<MultiTexture>)Utils.Clone(src.MultiTextures);
            mat.Opacity = src.Opacity;
            mat.OpacitySrc = src.OpacitySrc;
            mat.SpecularSrc = src.SpecularSrc;
            mat.EmissiveSrc = src.EmissiveSrc;
            mat.SpecularColor = src.SpecularColor;
            mat.SpecularSharpness = src.SpecularSharpness;

            // Refresh the UI
            RefreshControls();
            // RefreshControls runs first so the controls show the copied values. Commit starts
            // with CommitControls, which by its comment rebuilds the data from the controls, so
            // stale controls would replace what was just copied.
            Commit();
        }

        /// <summary>
        /// The button's Tag is the MultiTexture whose panel BuildMultiTextures created it for, so
        /// no index lookup is needed. Nothing is committed when either the tag or the selection is
        /// null.
        /// </summary>
        private void buttonItemRemove_Click(object sender, EventArgs e)
        {
            // What MultiTexture do we have selected?
            MultiTexture mt = (MultiTexture)((ButtonItem)sender).Tag;
            DXMaterial material = SelectedMaterial;

            if ((mt != null) && (material != null))
            {
                material.MultiTextures.Remove(mt);
                Commit();
            }
        }

        /// <summary>
        /// Moves the entry one place toward the front. Example: with [A, B, C], clicking B gives
        /// IndexOf 1 and pos 0. Remove leaves [A, C] and Insert(0, B) gives [B, A, C]. The first
        /// entry has pos 0, so it is left alone and no commit runs.
        /// </summary>
        private void buttonItemMoveUp_Click(object sender, EventArgs e)
        {
            // What MultiTexture do we have selected?
            MultiTexture mt = (MultiTexture)((ButtonItem)sender).Tag;
            DXMaterial material = SelectedMaterial;

            if ((mt != null) && (material != null))
            {
                // Move this one up by one.
                int pos = material.MultiTextures.IndexOf(mt);
                if (pos > 0)
                {
                    pos--;
                    material.MultiTextures.Remove(mt);
                    material.MultiTextures.Insert(pos, mt);

                    Commit();
                }
            }
        }

        /// <summary>
        /// Moves the entry one place toward the end. Example: with [A, B, C], B is at 1, which is
        /// below Count-1 = 2, so pos becomes 2. Remove leaves [A, C] with Count 2, and Insert(2, B)
        /// appends to give [A, C, B]. The last entry fails the test and nothing is committed.
        /// </summary>
        private void buttonItemMoveDown_Click(object sender, EventArgs e)
        {
            // What MultiTexture do we have selected?
            MultiTexture mt = (MultiTexture)((ButtonItem)sender).Tag;
            DXMaterial material = SelectedMaterial;

            if ((mt != null) && (material != null))
            {
                // Move this one down by one.
                int pos = material.MultiTextures.IndexOf(mt);
                if (pos < (material.MultiTextures.Count - 1))
                {
                    pos++;
                    material.MultiTextures.Remove(mt);
                    material.MultiTextures.Insert(pos, mt);

                    Commit();
                }
            }
        }

        /// <summary>
        /// Adds an extra texture layer to the selected material, up to a cap of three.
        /// </summary>
        private void buttonItemAdditionalAdd_Click(object sender, EventArgs e)
        {
            DXMaterial material = SelectedMaterial;
            if (material == null) return;

            // The cap of three matches UpdatePreview, which maps extra textures to the player's
            // setTextureMap2 to setTextureMap4 and clears those same three slots.
            if (material.MultiTextures.Count >= 3)
            {
                Utils.ShowMessageBox("Three additional maps is the maximum in this section with the current shaders.");
                return;
            }

            // A new layer starts with channel 0, alpha channel 0, Normal combine, an empty source
            // and full opacity of 1.0. The user then fills it in through its MultiTextureControl.
            MultiTexture mt = new MultiTexture();
            mt.channel = 0;
            mt.channelalpha = 0;
            mt.combine = MultiTextureCombine.Normal;
            mt.src = "";
            mt.opacity = 1.0f;
            material.MultiTextures.Add(mt);
            Commit();
        }

        /// <summary>
        /// Every edit funnels through here. The order matters. CommitControls first moves control
        /// values into the data. RebuildMaterials then repopulates the tree and re-establishes the
        /// selection. RefreshControls shows the result, and only after that do listeners hear
        /// MaterialChanged. The preview itself is not redrawn here: only `wantpreviewupdate` is
        /// set.
        /// </summary>
        private void Commit()
        {
            if (systemchanging) return;

            // Rebuild the settings in the data item + refresh the preview.
            CommitControls();
            RebuildMaterials();
            RefreshControls();

            OnMaterialChanged(EventArgs.Empty);

            UpdateMenus();
            wantpreviewupdate = true;
        }

        /// <summary>
        /// Rebuilds one panel per extra texture of the given material. The designer panel
        /// `xpPanelMap` serves only as a size template and is kept hidden. With a null material the
        /// container is cleared and its height is left unchanged.
        /// </summary>
        private void BuildMultiTextures(DXMaterial material)
        {
            // Hide the template so we don't see it
            xpPanelMap.Visible = false;

            // Clear the container.
            xpPanelContainer.Controls.Clear();

            // Create the UI for each MultiTexture.
            if (material == null) return;

            // Each panel gets its own Remove, Move Up and Move Down buttons, all tagged with the
            // same MultiTexture. The handlers above act on that object directly, so panel order
            // and list order never need to be matched by index.
            foreach (MultiTexture mt in material.MultiTextures)
            {
                // Create a family of widgets.
                DXStudio.Gadgets.XPPanel xpPanel = new DXStudio.Gadgets.XPPanel();
                xpPanel.Size = xpPanelMap.Size;

                ButtonItem buttonItemRemove = new ButtonItem();
                ButtonItem buttonItemMoveUp = new ButtonItem();
                ButtonItem buttonItemMoveDown = new ButtonItem();
                Bar bar1 = new Bar();
                Instruments.MultiTextureControl mtc = new DXStudio.Instruments.MultiTextureControl();

                // 
                // buttonItemRemove
                // 
                buttonItemRemove.Image = global::DXStudio.Properties.Resources.close2_24;
                buttonItemRemove.Name = "buttonItemRemove";
                buttonItemRemove.Text = "Remove";
                buttonItemRemove.Tooltip = "Remove";
                buttonItemRemove.Click += new System.EventHandler(this.buttonItemRemove_Click);
                buttonItemRemove.Tag = mt;
                // 
                // buttonItemMoveUp
                // 
                buttonItemMoveUp.Image = global::DXStudio.Properties.Resources.move_up;
                buttonItemMoveUp.Name = "buttonItemMoveUp";
                buttonItemMoveUp.Text = "Move Up";
                buttonItemMoveUp.Tooltip = "Move Up";
                buttonItemMoveUp.Click += new System.EventHandler(this.buttonItemMoveUp_Click);
                buttonItemMoveUp.Tag = mt;
                // 
                // buttonItemMoveDown
                // 
                buttonItemMoveDown.Image = global::DXStudio.Properties.Resources.move_down;
                buttonItemMoveDown.Name = "buttonItemMoveDown";
                buttonItemMoveDown.Text = "Move Down";
                buttonItemMoveDown.Tooltip = "Move Down";
                buttonItemMoveDown.Click += new System.EventHandler(this.buttonItemMoveDown_Click);
                buttonItemMoveDown.Tag = mt;

                // 
                // mtc
                // 
                mtc.Name = "mtc";
                // The control edits the MultiTexture object in place. Its ValueChanged goes to
                // mtc_ValueChanged, which commits, so each edit in a panel is written back and the
                // preview is flagged.
                mtc.mt = mt;
                mtc.Link(od);
                mtc.Dock = DockStyle.Fill;
                mtc.ValueChanged += new EventHandler(mtc_ValueChanged);

                // 
                // bar1
                // 
                bar1.Dock = System.Windows.Forms.DockStyle.Bottom;
                bar1.DockSide = DevComponents.DotNetBar.eDockSide.Top;
                bar1.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
                    buttonItemRemove,
                    buttonItemMoveUp,
                    buttonItemMoveDown});
                bar1.Location = new System.Drawing.Point(0, 158);
                bar1.Name = "bar1";
                bar1.Size = new System.Drawing.Size(477, 33);
                bar1.Stretch = true;
                bar1.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
                bar1.TabIndex = 2;
                bar1.TabStop = false;
                bar1.Text = "bar1";

                // Add the panel
                xpPanel.Controls.Add(mtc);
                xpPanel.Controls.Add(bar1);
                // Every panel docks to the top, and BringToFront is applied after each add.
                // WinForms lays docked controls out from the back of the z-order, so each later
                // panel lands below the earlier ones. Panels therefore read top to bottom in list
                // order, matching Move Up and Move Down.
                xpPanel.Dock = DockStyle.Top;
                xpPanelContainer.Controls.Add(xpPanel);

                xpPanel.BringToFront();
            }

            // Expand the parent container so the inner controls are all visible.
            xpPanelContainer.Height = (material.MultiTextures.Count * xpPanelMap.Height);
        }

        /// <summary>
        /// Any value change in a per-texture control goes through the normal Commit path.
        /// </summary>
        private void mtc_ValueChanged(object sender, EventArgs e)
        {
            Commit();
        }

        /// <summary>
        /// Saves the selected material into the user library folder as "&lt;Name&gt;.dxmaterial".
        /// The material name is used directly as the file name. The root form may refuse the
        /// feature for the current edition, and then nothing happens. An existing file is
        /// overwritten only after a Yes answer.
        /// </summary>
        private void copyToLocalLibraryToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DXMaterial mat = SelectedMaterial;
            if (mat == null) return;

            if (!DXStudioRootForm.Instance.FeatureAvailable("copy to the library", Edition.Standard))
                return;

            // Copy materials from the mesh library to the DXStudio library
            string matname = mat.Name;
            string filename = matname + ".dxmaterial";
            string fullpath = Path.Combine(DXStudioRootForm.PathToUserDXLibrary, filename);

            if (File.Exists(fullpath))
            {
                DialogResult dr = Utils.ShowMessageBox("File '" + filename + "' already exists in the library.  Do you want to overwrite it?",
                    "Confirm Overwrite", MessageBoxButtons.YesNo, MessageBoxIcon.Question);

                if (dr != DialogResult.Yes) return;
            }

            // Write it out.
            Utils.SaveMaterial(fullpath, mat, GetImage(), pck);

            Utils.ShowMessageBox("File '" + filename + "' copied to the library.", "Library Updated", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        /// <summary>
        /// Writes the same kind of file into the cache folder, uploads it and then deletes it.
        /// Because the file is temporary, there is no overwrite prompt. If saving or uploading
        /// throws, the Delete line is not reached and the file stays in the cache. The feature
        /// check uses the same "copy to the library" label as the local copy.
        /// </summary>
        private void uploadToOnlineLIbraryToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DXMaterial mat = SelectedMaterial;
            if (mat == null) return;

            if (!DXStudioRootForm.Instance.FeatureAvailable("copy to the library", Edition.Standard))
                return;

            // Copy materials from the mesh library to the DXStudio library
            string matname = mat.Name;
            string filename = matname + ".dxmaterial";
            string fullpath = Path.Combine(DXStudioRootForm.Instance.cachepath, filename);

            Utils.SaveMaterial(fullpath, mat, GetImage(), pck);
            Utils.UploadToLibrary(fullpath, string.Empty, string.Empty, string.Empty);

            // Now that it's up there, delete the temporary file
            File.Delete(fullpath);
        }

        /// <summary>
        /// Same pattern as the other map pickers: the specular map is written into the selection
        /// and committed only when a material is selected.
        /// </summary>
        private void uxSpecularMapResourcePickerControl_ResourceChanged(object sender, System.EventArgs e)
        {
            if (selmat != null)
            {
                DXMaterial mat = selmat;
                mat.SpecularSrc = uxSpecularMapResourcePickerControl.Resource;

                Commit();
            }
        }

        /// <summary>
        /// Both cleanup items act on the working list and then commit. RebuildMaterials falls back
        /// to the first material if the selected one was removed.
        /// </summary>
        private void removeDuplicatesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            RemoveDuplicateMaterials();
        }

        private void removeUnusedToolStripMenuItem_Click(object sender, EventArgs e)
        {
            RemoveUnusedMaterials();
        }

        /// <summary>
        /// Repopulates the material tree from `materials` and restores the selection by Id.
        /// `systemchanging` stays set throughout, so setting SelectedNode does not reach UpdateSel
        /// and control events do not commit.
        /// </summary>
        private void RebuildMaterials()
        {
            bool refreshcontrols = false;

            // Selection available?
            systemchanging = true;
            Guid selid = Guid.Empty;
            // With no selection yet, the first material becomes selected and the controls are
            // refreshed. An empty list leaves `selmatid` empty.
            if (selmatid == Guid.Empty)
            {
                if (materials.Count > 0) selmatid = materials[0].Id;
                refreshcontrols = true;
            }

            // Do we have the same one loaded right now?
            if (selmat != null) selid = selmat.Id;

            // Rebuild here.
            treeViewMaterials.SuspendLayout();
            treeViewMaterials.Nodes.Clear();

            Node selNode = null;

            Node tvi;
            foreach (DXMaterial mat in materials)
            {
                tvi = new Node();
                tvi.Text = mat.Name;
                // Each node's Tag holds the material's Guid Id rather than the material itself.
                // UpdateSel and the fallback below cast it back to a Guid.
                tvi.Tag = mat.Id;
                if (mat.Id == selid) selNode = tvi;

                treeViewMaterials.Nodes.Add(tvi);
            }

            // Select the right node.
            if (selNode != null)
            {
                treeViewMaterials.SelectedNode = selNode;
            }
            else if (treeViewMaterials.Nodes.Count > 0)
            {
                // Use the first node.
                selmatid = (Guid)treeViewMaterials.Nodes[0].Tag;
                treeViewMaterials.SelectedNode = treeViewMaterials.Nodes[0];
                refreshcontrols = true;
            }

            treeViewMaterials.ResumeLayout();
            systemchanging = false;

            // RefreshControls runs after `systemchanging` is cleared, so any change events it
            // raises can commit normally.
            if (refreshcontrols) RefreshControls();
            wantpreviewupdate = true;
        }

        /// <summary>
        /// Removes any materials from the library that are not used.
        /// </summary>
        public void RemoveUnusedMaterials()
        {
            // The working list goes in first and comes back without the removed materials, so
            // OK does not put them back.
            od.SetGlobalMaterials(materials);
            // `od` first receives the working list so its cleanup runs on current edits.
            // `materials` is then replaced by the list read back, so the tree and FullCommit both
            // see the reduced set.
            od.RemoveUnusedMaterials();
            materials = od.GetGlobalMaterials();
            Commit();
        }

        /// <summary>
        /// Removes any materials from the library that are not used and makes those that are equivalent 
        /// to the same.  Allows you to lower the number of materials in a scene or mesh.
        /// </summary>
        public void RemoveDuplicateMaterials()
        {
            // The working list goes in first and comes back without the removed materials, so
            // OK does not put them back.
            od.SetGlobalMaterials(materials);
            // Same round trip as RemoveUnusedMaterials, but `od` merges equivalent materials as
            // well as dropping unused ones.
            od.RemoveDuplicateMaterials();
            materials = od.GetGlobalMaterials();
            Commit();
        }

        /// <summary>
        /// Loads the form from `od`. With no `od` the editor cannot work, so it shows a message and
        /// closes before anything reads `od`.
        /// </summary>
        public void RefreshData()
        {
            if (od == null)
            {
                MessageBox.Show("Materials on a library object cannot be edited.");
                Close();
                return;
            }

            RebuildMaterials();

            // The title shows the Id of the object being edited, which FullCommit also puts in its
            // commit action text.
            this.Text = "Material Editor - '" + od.Id + "'";
            UpdateMenus();
        }

        /// <summary>
        /// A modified scene relinks every picker, not only the one that raised the event.
        /// </summary>
        private void uxDiffuseMapResourcePickerControl_SceneModified(object sender, EventArgs e)
        {
            LinkResourcePickers();
        }

        private void uxOpacityMapResourcePickerControl_SceneModified(object sender, EventArgs e)
        {
            LinkResourcePickers();
        }

        private void uxBumpMapResourcePickerControl_SceneModified(object sender, EventArgs e)
        {
            LinkResourcePickers();
        }

        private void uxSpecularMapResourcePickerControl_SceneModified(object sender, EventArgs e)
        {
            LinkResourcePickers();
        }

        /// <summary>
        /// Both radio handlers read radioButtonIsNormal.Checked. Switching buttons raises
        /// CheckedChanged on both, so two commits run with the same flag value.
        /// </summary>
        private void radioButtonIsBump_CheckedChanged(object sender, EventArgs e)
        {
            if (selmat != null)
            {
                selmat.BumpTextureIsNormalMap = radioButtonIsNormal.Checked;
                Commit();
            }
        }

        private void radioButtonIsNormal_CheckedChanged(object sender, EventArgs e)
        {
            if (selmat != null)
            {
                selmat.BumpTextureIsNormalMap = radioButtonIsNormal.Checked;
                Commit();
            }
        }

        private void uxEmissiveResourceMapPickerControl_ResourceChanged(object sender, EventArgs e)
        {
            if (selmat != null)
            {
                selmat.EmissiveSrc = uxEmissiveMapResourcePickerControl.Resource;
                Commit();
            }
        }

        private void uxEmissiveResourceMapPickerControl_SceneModified(object sender, EventArgs e)
        {
            LinkResourcePickers();
        }

        private void uxEnvironmentGradientValueSlider_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// UpdatePreview does nothing until the player has loaded. Setting `wantpreviewupdate` here
        /// makes the first preview show the current selection.
        /// </summary>
        private void axDXStudioPlayer1_Load(object sender, AxDXStudioPlayerDLLLib._IDXStudioPlayerEvents_LoadEvent e)
        {
            previewready = true;
            wantpreviewupdate = true;
        }

        /// <summary>
        /// Looks the name up in the pack of `od` through the root form. A null result means the
        /// resource is not there; callers then skip uploading but may still send the name.
        /// </summary>
        private MemoryPackEntry Find(string fn)
        {
            MemoryPackEntry mpe = DXStudioRootForm.Instance.FindMemoryPackEntry(fn,  od.DxPack);
            return mpe;
        }

        /// <summary>
        /// Pushes the selected material to the player as script calls on scene_1. Colors are turned
        /// into text by Utils.ColorToString, and numbers by XmlRW.MakeDecimal. Nothing happens
        /// before the player's Load event or without a selection.
        /// </summary>
        private void UpdatePreview()
        {
            if (!previewready)
                return;

            if (selmat != null)
            {
                DXMaterial mat = selmat;

                // Ambient
                axDXStudioPlayer1.Send("scenes.scene_1.script.setAmbient('" + Utils.ColorToString(mat.AmbientColor, true) + "')");

                // Diffuse
                axDXStudioPlayer1.Send("scenes.scene_1.script.setDiffuse('" + Utils.ColorToString(mat.DiffuseColor, true) + "')");

                // Specular
                axDXStudioPlayer1.Send("scenes.scene_1.script.setSpecular('" + Utils.ColorToString(mat.SpecularColor, true) + "')");

                // Emissive
                axDXStudioPlayer1.Send("scenes.scene_1.script.setEmissive('" + Utils.ColorToString(mat.EmissiveColor, true) + "')");

                // Specular Sharpness
                axDXStudioPlayer1.Send("scenes.scene_1.script.setSpecularSharpness(" + XmlRW.MakeDecimal(mat.SpecularSharpness) + ")");

                // Diffuse channel...
                if (checkBoxShowMaps.Checked)
                {
                    if (mat.DiffuseSrc.Length > 0)
                    {
                        string filename = Utils.DXPathGetFilename(mat.DiffuseSrc);

                        // Update us the map?
                        {
                            MemoryPackEntry mpe = Find(mat.DiffuseSrc);
                            if (mpe != null)
                            {
                                // Do we need to update this resource?
                                uint datalength;
                                uint crcvalue;
                                // Upload only when needed: if the player already holds a resource
                                // with this file name and the same CRC, the data is not sent
                                // again. If the CRC differs or the player reports no resource, the
                                // pack entry's bytes are uploaded. A missing pack entry uploads
                                // nothing but still sends the map name.
                                if (axDXStudioPlayer1.GetResourceInfo(filename, out datalength, out crcvalue))
                                {
                                    if (crcvalue != mpe.CRC)
                                        axDXStudioPlayer1.SetResourceData(filename, mpe.Data, (uint)mpe.DataLength);
                                }
                                else axDXStudioPlayer1.SetResourceData(filename, mpe.Data, (uint)mpe.DataLength);
                            }
                        }

                        axDXStudioPlayer1.Send("scenes.scene_1.script.setDiffuseMap('" + filename + "')");
                    }
                    else axDXStudioPlayer1.Send("scenes.scene_1.script.setDiffuseMap('')");

                    if (mat.OpacitySrc.Length > 0)
                    {
                        string filename = Utils.DXPathGetFilename(mat.OpacitySrc);

                        // Update us the map?
                        {
                            MemoryPackEntry mpe = Find(mat.OpacitySrc);
                            if (mpe != null)
                            {
                                // Do we need to update this resource?
                                uint datalength;
                                uint crcvalue;
                                if (axDXStudioPlayer1.GetResourceInfo(filename, out datalength, out crcvalue))
                                {
                                    if (crcvalue != mpe.CRC)
                                        axDXStudioPlayer1.SetResourceData(filename, mpe.Data, (uint)mpe.DataLength);
                                }
                                else axDXStudioPlayer1.SetResourceData(filename, mpe.Data, (uint)mpe.DataLength);
                            }
                        }

                        axDXStudioPlayer1.Send("scenes.scene_1.script.setOpacityMap('" + filename + "')");
                    }
                    else axDXStudioPlayer1.Send("scenes.scene_1.script.setOpacityMap('')");

                    if (mat.BumpSrc.Length > 0)
                    {
                        string filename = Utils.DXPathGetFilename(mat.BumpSrc);

                        // Update us the map?
                        {
                            MemoryPackEntry mpe = Find(mat.BumpSrc);
                            if (mpe != null)
                            {
                                // Do we need to update this resource?
                                uint datalength;
                                uint crcvalue;
                                if (axDXStudioPlayer1.GetResourceInfo(filename, out datalength, out crcvalue))
                                {
                                    if (crcvalue != mpe.CRC)
                                        axDXStudioPlayer1.SetResourceData(filename, mpe.Data, (uint)mpe.DataLength);
                                }
                                else axDXStudioPlayer1.SetResourceData(filename, mpe.Data, (uint)mpe.DataLength);
                            }
                        }

                        // The bump map call also passes BumpTextureIsNormalMap as a script true or
                        // false literal.
                        axDXStudioPlayer1.Send("scenes.scene_1.script.setBumpMap('" + filename + "', " + (mat.BumpTextureIsNormalMap ? "true" : "false") + ")");
                    }
                    else axDXStudioPlayer1.Send("scenes.scene_1.script.setBumpMap('')");

                    if (mat.SpecularSrc.Length > 0)
                    {
                        string filename = Utils.DXPathGetFilename(mat.SpecularSrc);

                        // Update us the map?
                        {
                            MemoryPackEntry mpe = Find(mat.SpecularSrc);
                            if (mpe != null)
                            {
                                // Do we need to update this resource?
                                uint datalength;
                                uint crcvalue;
                                if (axDXStudioPlayer1.GetResourceInfo(filename, out datalength, out crcvalue))
                                {
                                    if (crcvalue != mpe.CRC)
                                        axDXStudioPlayer1.SetResourceData(filename, mpe.Data, (uint)mpe.DataLength);
                                }
                                else axDXStudioPlayer1.SetResourceData(filename, mpe.Data, (uint)mpe.DataLength);
                            }
                        }

                        axDXStudioPlayer1.Send("scenes.scene_1.script.setSpecularMap('" + filename + "')");
                    }
                    else axDXStudioPlayer1.Send("scenes.scene_1.script.setSpecularMap('')");

                    if (mat.EmissiveSrc.Length > 0)
                    {
                        string filename = Utils.DXPathGetFilename(mat.EmissiveSrc);

                        // Update us the map?
                        {
                            MemoryPackEntry mpe = Find(mat.EmissiveSrc);
                            if (mpe != null)
                            {
                                // Do we need to update this resource?
                                uint datalength;
                                uint crcvalue;
                                if (axDXStudioPlayer1.GetResourceInfo(filename, out datalength, out crcvalue))
                                {
                                    if (crcvalue != mpe.CRC)
                                        axDXStudioPlayer1.SetResourceData(filename, mpe.Data, (uint)mpe.DataLength);
                                }
                                else axDXStudioPlayer1.SetResourceData(filename, mpe.Data, (uint)mpe.DataLength);
                            }
                        }

                        axDXStudioPlayer1.Send("scenes.scene_1.script.setEmissiveMap('" + filename + "')");
                    }
                    else axDXStudioPlayer1.Send("scenes.scene_1.script.setEmissiveMap('')");

                    // Multi textures.
                    for (int i = 0; i < mat.MultiTextures.Count; i++)
                    {
                        MemoryPackEntry mpe = Find(mat.MultiTextures[i].src);
                        string filename = Utils.DXPathGetFilename(mat.MultiTextures[i].src);
                        
                        if (mpe != null)
                        {
                            // Do we need to update this resource?
                            uint datalength;
                            uint crcvalue;
                            if (axDXStudioPlayer1.GetResourceInfo(filename, out datalength, out crcvalue))
                            {
                                if (crcvalue != mpe.CRC)
                                    axDXStudioPlayer1.SetResourceData(filename, mpe.Data, (uint)mpe.DataLength);
                            }
                            else axDXStudioPlayer1.SetResourceData(filename, mpe.Data, (uint)mpe.DataLength);
                        }

                        axDXStudioPlayer1.Send("scenes.scene_1.script.setTextureMap" + (i + 2).ToString() + "('" + filename + "')");
                        axDXStudioPlayer1.Send("scenes.scene_1.script.setTextureMap" + (i + 2).ToString() + "TargetCombineChannelOpacity('texture','" +
                        mat.MultiTextures[i].GetCombineAsPropertyString() + "'," +
                            mat.MultiTextures[i].channel + "," + XmlRW.MakeDecimal(mat.MultiTextures[i].opacity) + ");");
                    }

                    // Just so that there's no doubt that they're gone.
                    for (int i = mat.MultiTextures.Count; i < 3; i++)
                        axDXStudioPlayer1.Send("scenes.scene_1.script.setTextureMap" + (i + 2).ToString() + "('');");
                }
                else
                {
                    // With maps hidden, only the five main maps are cleared. The extra texture
                    // slots 2 to 4 are not sent anything in this branch.
                    axDXStudioPlayer1.Send("scenes.scene_1.script.setDiffuseMap('')");
                    axDXStudioPlayer1.Send("scenes.scene_1.script.setOpacityMap('')");
                    axDXStudioPlayer1.Send("scenes.scene_1.script.setBumpMap('')");
                    axDXStudioPlayer1.Send("scenes.scene_1.script.setSpecularMap('')");
                    axDXStudioPlayer1.Send("scenes.scene_1.script.setEmissiveMap('')");
                }

                // Shader?
                if (mat.FxFile.Length > 0)
                {
                    string filename = Utils.DXPathGetFilename(mat.FxFile);
                    MemoryPackEntry mpe = Find(mat.FxFile);

                    if (mpe != null)
                    {
                        // Load in textures - possibly more than one.
                        string firsttex = string.Empty;
                        string[] textures = MeshUtils.GetFXFileTextures(Utils.LoadStringFromBytes(mpe.Data), out firsttex);
                        foreach (string texture in textures)
                        {
                            MemoryPackEntry m2 = Find(texture);
                            if (m2 != null)
                                axDXStudioPlayer1.SetResourceData(Utils.DXPathGetFilename(texture), m2.Data, (uint)m2.DataLength);
                        }

                        axDXStudioPlayer1.SetResourceData(filename, mpe.Data, (uint)mpe.DataLength);
                        axDXStudioPlayer1.Send("scenes.scene_1.script.setFXFile('" + filename + "');");
                    }
                }
                else axDXStudioPlayer1.Send("scenes.scene_1.script.setFXFile('');");

                // Environment effects
                axDXStudioPlayer1.Send("scenes.scene_1.script.setEnvironmentOpacity(" + XmlRW.MakeDecimal(mat.EnvironmentOpacity / 100f) + ");");
                axDXStudioPlayer1.Send("scenes.scene_1.script.setEnvironmentGradient(" + XmlRW.MakeDecimal(mat.EnvironmentGradient / 100f) + ");");
                axDXStudioPlayer1.Send("scenes.scene_1.script.setReflectionType('" + mat.ReflectionType + "');");
            }
        }

        /// <summary>
        /// Takes the selection from the tree node's Guid tag. With no node selected the selection
        /// id is cleared and the controls are not refreshed. In every case the preview is flagged
        /// and the menus are updated.
        /// </summary>
        private void UpdateSel()
        {
            if (treeViewMaterials.SelectedNode == null)
                selmatid = Guid.Empty;
            else
            {
                selmatid = (Guid)treeViewMaterials.SelectedNode.Tag;

                RefreshControls();
            }

            wantpreviewupdate = true;
            UpdateMenus();
        }

        /// <summary>
        /// Flags the preview during an ongoing change without committing, so the material data is
        /// not rewritten on every intermediate value.
        /// </summary>
        private void anyControlChanging(object sender, EventArgs e)
        {
            if (systemchanging) return;

            wantpreviewupdate = true;
        }

        private void uxMaterialContextMenuStrip_Opening(object sender, CancelEventArgs e)
        {
            UpdateMenus();
        }

        /// <summary>
        /// All selection-dependent items are enabled only while a tree node is selected. The Basic
        /// and Textures tabs are shown only when the selected material has no effect file. With no
        /// selected material, tab visibility stays as it was.
        /// </summary>
        private void UpdateMenus()
        {
            uxRenameMaterialToolStripMenuItem.Enabled = (treeViewMaterials.SelectedNode != null);
            removeToolStripMenuItem.Enabled = (treeViewMaterials.SelectedNode != null);
            uxRemoveMaterialButton.Enabled = (treeViewMaterials.SelectedNode != null);
            uxSaveMaterialToolStripMenuItem.Enabled = (treeViewMaterials.SelectedNode != null);
            copyMaterialToolStripMenuItem.Enabled = (treeViewMaterials.SelectedNode != null);
            copyToLocalLibraryToolStripMenuItem.Enabled = (treeViewMaterials.SelectedNode != null);
            uploadToOnlineLIbraryToolStripMenuItem.Enabled = (treeViewMaterials.SelectedNode != null);

            if (selmat != null)
            {
                uxBasicTabItem.Visible = (selmat.FxFile.Length == 0);
                uxTexturesTabItem.Visible = (selmat.FxFile.Length == 0);
            }
        }

        private void treeViewMaterials_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Only the right mouse button opens the material context menu.
        /// </summary>
        private void treeViewMaterials_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Right) return;

            uxMaterialContextMenuStrip.Show(this, e.X, e.Y);
        }

        /// <summary>
        /// Enabled states are set before the `systemchanging` check, so they also follow values the
        /// code loads. Index 0 or no selection disables the environment sliders and their labels.
        /// With no item selected, ReflectionType keeps its value but a commit still runs.
        /// </summary>
        private void comboBoxReflection_SelectedIndexChanged(object sender, EventArgs e)
        {
            uxEnvironmentOpacityValueSlider.Enabled = (comboBoxReflection.SelectedIndex > 0);
            uxEnvironmentGradientValueSlider.Enabled = (comboBoxReflection.SelectedIndex > 0);
            labelGradient.Enabled = (comboBoxReflection.SelectedIndex > 0);
            labelReflection.Enabled = (comboBoxReflection.SelectedIndex > 0);

            if (systemchanging) return;

            if (comboBoxReflection.SelectedIndex >= 0)
                ReflectionType = (string)comboBoxReflection.SelectedItem;

            Commit();
        }

        /// <summary>
        /// The check mark flips even while `systemchanging` is set, but only user clicks write
        /// ClampUV and commit.
        /// </summary>
        private void clampUVToolStripMenuItem_Click(object sender, EventArgs e)
        {
            clampUVToolStripMenuItem.Checked = !clampUVToolStripMenuItem.Checked;

            if (systemchanging) return;

            ClampUV = clampUVToolStripMenuItem.Checked;

            Commit();
        }

        /// <summary>
        /// Node selections made by RebuildMaterials are ignored here, because that method sets the
        /// selection itself.
        /// </summary>
        private void treeViewMaterials_AfterNodeSelect(object sender, AdvTreeNodeEventArgs e)
        {
            if (systemchanging) return;

            UpdateSel();
        }

        /// <summary>
        /// OK writes the working list back to `od` and then closes. Cancel and uxOKButtonX only
        /// close.
        /// </summary>
        private void buttonOK_Click(object sender, EventArgs e)
        {
            FullCommit();
            Close();
        }

        /// <summary>
        /// Hands the working list to `od` and marks it changed. It then sets the world's commit
        /// action text and commit flag so the change is picked up as one named edit. With no `od`
        /// it does nothing. Apply runs this and keeps the form open.
        /// </summary>
        private void FullCommit()
        {
            // Send the edits back into the mesh.
            if (od != null)
            {
                od.SetGlobalMaterials(materials);

                od.Changed();
                ParentPack.World.commitaction = "Edit Materials in '" + od.Id + "'";
                ParentPack.World.commitchanges = true;
            }
        }

        private void buttonApply_Click(object sender, EventArgs e)
        {
            FullCommit();
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void valueSpinnerControl2_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// The dialog starts with an empty mesh id and shares the editor's pack. Cancelling adds
        /// nothing. On OK, a new surface-detail mesh takes the dialog's values, with ColorValue
        /// taken from the dialog's ColorIndex. It is then added to `sdms`, which is kept sorted.
        /// </summary>
        private void buttonSurfaceDetailMeshAdd_Click(object sender, EventArgs e)
        {
            MaterialSurfaceDetailMeshForm dlg = new MaterialSurfaceDetailMeshForm();
            
            dlg.pck = pck;
            dlg.MeshId = string.Empty;

            if (dlg.ShowDialog(this) != DialogResult.OK)
                return;

            // Add the mesh to the other stuff.
            DXMaterial.SurfaceDetailMesh mesh = new DXMaterial.SurfaceDetailMesh();

            mesh.MeshId = dlg.MeshId;
            mesh.AlignToNormal = dlg.AlignToNormal;

            mesh.ColorValue = dlg.ColorIndex;

            mesh.Physics = dlg.Physics;
            mesh.Sway = dlg.Sway;

            sdms.Add(mesh);

            // Re-sort them by ColorIndex.
            sdms.Sort(new SurfaceDetailMeshComparer());

            Commit();
        }

        private void groupPanel2_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Finds the mesh whose MeshId equals the second column of the first selected row. If
        /// several match, the last one found is removed. Commit runs even when no mesh matched.
        /// </summary>
        private void buttonSurfaceDetailMeshRemove_Click(object sender, EventArgs e)
        {
            if (listViewSurfaceDetailMeshes.SelectedItems.Count == 0)
                return;

            // Get rid of the item at this position
            DXMaterial.SurfaceDetailMesh mesh = null;
            foreach (DXMaterial.SurfaceDetailMesh m in sdms)
            {
                if (m.MeshId == listViewSurfaceDetailMeshes.SelectedItems[0].SubItems[1].Text)
                    mesh = m;
            }

            if (mesh != null)
                sdms.Remove(mesh);

            Commit();
        }

        private void resourcePickerSurfaceDetailLookup_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Surface-detail and billboard changes commit straight away and do not check `selmat`
        /// first.
        /// </summary>
        private void resourcePickerSurfaceDetailLookup_ResourceChanged(object sender, EventArgs e)
        {
            Commit();
        }

        private void resourcePickerSurfaceDetailBillboardTexture_ResourceChanged(object sender, EventArgs e)
        {
            Commit();
        }

        private void comboBoxSurfaceDetailBillboardSplit_SelectedIndexChanged(object sender, EventArgs e)
        {
            Commit();
        }

        private void valueSpinnerSurfaceDetaiBillboardlSway_ValueChanged(object sender, EventArgs e)
        {
            Commit();
        }

        private void valueSpinnerSurfaceDetailBillboardSize_ValueChanged(object sender, EventArgs e)
        {
            Commit();
        }

        /// <summary>
        /// Light-map options act as a group of check boxes. None commits only when it becomes
        /// checked, so the unchecking side of a switch does not add a second commit.
        /// </summary>
        private void checkBoxLightMapNone_CheckedChanged(object sender, EventArgs e)
        {
            // Only process checkbox for "none"
            if (checkBoxLightMapNone.Checked)
                Commit();
        }

        private void checkBoxLightMapImage_CheckedChanged(object sender, EventArgs e)
        {
            // Image commits when it becomes checked. It also commits when it is cleared and
            // neither None nor Generate is checked, leaving no option set.
            if (checkBoxLightMapImage.Checked || (!checkBoxLightMapNone.Checked && !checkBoxLightMapGenerate.Checked))
                Commit();
        }

        private void resourcePickerLightMap_ResourceChanged(object sender, EventArgs e)
        {
            Commit();
        }

        /// <summary>
        /// Every text change in the lights box commits, so each keystroke goes through Commit.
        /// </summary>
        private void textBoxLightMapLights_TextChanged(object sender, EventArgs e)
        {
            Commit();
        }
    }
}
