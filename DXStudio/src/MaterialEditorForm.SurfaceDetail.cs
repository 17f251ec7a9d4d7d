/*
 * Handles the material editor's light map and surface detail controls: most edits call Commit at
 * once, while preview refreshes are deferred. Changes only set wantpreviewupdate, and timer1 later
 * polls that flag and runs UpdatePreview. The Show Maps choice is also saved per user in the
 * registry. SDEdit finds the selected surface detail mesh, edits a copy of its settings in a modal
 * dialog, and writes them back and commits only on OK.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Microsoft.Win32;

namespace DXStudio
{
    /// <summary>
    /// Material Editor form.
    /// </summary>
    partial class MaterialEditorForm : Form
    {
        private void checkBoxLightMapGenerate_CheckedChanged(object sender, EventArgs e)
        {
            // Unticking only commits when no other choice took over, as that choice commits.
            if (this.checkBoxLightMapGenerate.Checked || (!this.checkBoxLightMapNone.Checked && !this.checkBoxLightMapImage.Checked))
                this.Commit();
		}

		private void comboBoxLightMapResolution_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.Commit();
		}

		private void comboBoxLightMapUVChannel_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.Commit();
		}

		private void resourcePickerSurfaceDetailXYZ_ResourceChanged(object sender, EventArgs e)
		{
			this.Commit();
		}

		private void timer1_Tick(object sender, EventArgs e)
        {
			// Stopping and restarting makes the next tick come a full interval after this tick's
			// work ends.
			timer1.Stop();
			if (this.wantpreviewupdate)
            {
				// Clearing the flag first merges any number of changes between ticks into one
				// preview update.
				this.wantpreviewupdate = false;
				this.UpdatePreview();
			}
			timer1.Start();
		}

		private void checkBoxShowMaps_CheckedChanged(object sender, EventArgs e)
		{
			// While systemchanging is set, the change is ignored, so nothing is saved and no
			// preview is requested.
			if (this.systemchanging)
			{
				return;
			}

			using (RegistryKey key = Registry.CurrentUser.CreateSubKey("Software\\Zenrerix\\DX Studio\\Editor\\3D"))
			{
				// If the key cannot be opened, saving is skipped but the preview still refreshes.
				if (key != null)
				{
					key.SetValue("MaterialEditorShowMaps", this.checkBoxShowMaps.Checked ? 1 : 0);
				}
			}

			this.wantpreviewupdate = true;
		}

		private void listViewSurfaceDetailMeshes_DoubleClick(object sender, EventArgs e)
		{
			this.SDEdit();
		}

		private void buttonSurfaceDetailMeshEdit_Click(object sender, EventArgs e)
		{
			this.SDEdit();
		}

		private void SDEdit()
		{
			if (this.listViewSurfaceDetailMeshes.SelectedItems.Count == 0)
			{
				return;
			}

			DXMaterial.SurfaceDetailMesh sdm = null;

			// Matches on the selected row's second column, with no early exit, so with duplicate
			// ids the last match wins.
			foreach (DXMaterial.SurfaceDetailMesh sdm2 in this.sdms)
			{
				if (sdm2.MeshId == this.listViewSurfaceDetailMeshes.SelectedItems[0].SubItems[1].Text)
				{
					sdm = sdm2;
				}
			}

			if (sdm == null)
			{
				return;
			}

			MaterialSurfaceDetailMeshForm form = new MaterialSurfaceDetailMeshForm();
			form.pck = this.pck;
			form.MeshId = sdm.MeshId;
			form.AlignToNormal = sdm.AlignToNormal;
			form.ColorIndex = sdm.ColorValue;
			form.Physics = sdm.Physics;
			form.Sway = sdm.Sway;
			// On cancel, sdm stays unchanged and nothing is committed.
			if (form.ShowDialog(this) != System.Windows.Forms.DialogResult.OK)
			{
				form.Dispose();
				return;
			}

			// These write into the object held in sdms, so Commit sees the edited values.
			sdm.MeshId = form.MeshId;
			sdm.AlignToNormal = form.AlignToNormal;
			sdm.ColorValue = form.ColorIndex;
			sdm.Physics = form.Physics;
			sdm.Sway = form.Sway;
			form.Dispose();
			this.Commit();
		}

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
