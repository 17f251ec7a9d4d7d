/*
 * Binds the GridConfig3D of the current World3D to the grid, snapping and movement controls.
 * RefreshData copies the config into the controls, and CommitData copies the controls back and
 * reports the edit with ChangedDoc. Every control handler calls Changed(true) and then
 * UpdateMenus. Save as Default commits first and then writes the config to the registry. Load
 * Factory Default resets the config and refills the controls inside the same
 * RefreshDataBegin/RefreshDataEnd bracket that RefreshData uses.
 */
using System;
using System.Windows.Forms;

namespace DXStudio.Instruments.Properties
{
    public partial class PropertiesScene3DGrid : UserControlProperties
    {
        public PropertiesScene3DGrid()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Each handler below follows the same two steps: report the change, then update which
        /// dependent controls are enabled.
        /// </summary>
        private void checkBoxSnapGrid_CheckedChanged(object sender, EventArgs e)
        {
            Changed(true);
            UpdateMenus();
        }

        private void checkBoxSnapRotations_CheckedChanged(object sender, EventArgs e)
        {
            Changed(true);
            UpdateMenus();
        }

        private void angleEntrySnapRotation_AngleChanged(object sender, EventArgs e)
        {
            Changed(true);
            UpdateMenus();
        }

        private void vector3EntryGridOrigin_ValueChanged(object sender, EventArgs e)
        {
            Changed(true);
            UpdateMenus();
        }

        private void vector3EntryGridSpacing_ValueChanged(object sender, EventArgs e)
        {
            Changed(true);
            UpdateMenus();
        }

        private void checkBoxSnapEdges_CheckedChanged(object sender, EventArgs e)
        {
            Changed(true);
            UpdateMenus();
        }

        private void valueSpinnerSnapRange_ValueChanged(object sender, EventArgs e)
        {
            Changed(true);
            UpdateMenus();
        }

        private void valueSpinnerMoveFactor_ValueChanged(object sender, EventArgs e)
        {
            Changed(true);
            UpdateMenus();
        }

        private void buttonGridSaveDefault_Click(object sender, EventArgs e)
        {
            // Committing first means the registry receives the values shown on screen. When
            // ShouldCommit returns false, the config is saved as it already is.
            CommitData();
            GridConfig3D gridConfig = (world as World3D).GridConfig;
            gridConfig.SaveRegistry();
            Utils.ShowMessageBox("Current grid settings have been saved as the default for new documents.", "Grid Settings Saved", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void buttonGridLoadFactory_Click(object sender, EventArgs e)
        {
            RefreshDataBegin();
            GridConfig3D gridConfig = (world as World3D).GridConfig;
            // LoadFactory changes the world's config object itself. The controls are then refilled
            // from it, but ChangedDoc is not called here.
            gridConfig.LoadFactory();
            checkBoxSnapGrid.Checked = gridConfig.SnapGrid;
            checkBoxSnapEdges.Checked = gridConfig.SnapEdge;
            checkBoxSnapRotations.Checked = gridConfig.SnapRotation;
            vector3EntryGridOrigin.Value = gridConfig.Origin;
            vector3EntryGridSpacing.Value = gridConfig.Spacing;
            valueSpinnerSnapRange.Value = gridConfig.EdgeRange;
            angleEntrySnapRotation.Angle = gridConfig.RotationAngle;
            valueSpinnerMoveFactor.Value = gridConfig.MoveFactor;
            checkBoxGridDrawXZ.Checked = gridConfig.GridDrawXZ;
            UpdateMenus();
            RefreshDataEnd();
        }

        public override void RefreshData()
        {
            RefreshDataBegin();
            // The cast requires world to be a World3D; any other world makes gridConfig null and
            // the next line throws.
            GridConfig3D gridConfig = (world as World3D).GridConfig;
            checkBoxSnapGrid.Checked = gridConfig.SnapGrid;
            checkBoxSnapEdges.Checked = gridConfig.SnapEdge;
            checkBoxSnapRotations.Checked = gridConfig.SnapRotation;
            vector3EntryGridOrigin.Value = gridConfig.Origin;
            vector3EntryGridSpacing.Value = gridConfig.Spacing;
            valueSpinnerSnapRange.Value = gridConfig.EdgeRange;
            angleEntrySnapRotation.Angle = gridConfig.RotationAngle;
            valueSpinnerMoveFactor.Value = gridConfig.MoveFactor;
            checkBoxGridDrawXZ.Checked = gridConfig.GridDrawXZ;
            UpdateMenus();
            RefreshDataEnd();
        }

        public override void CommitData()
        {
            if (!ShouldCommit())
                return;
            GridConfig3D gridConfig = (world as World3D).GridConfig;
            gridConfig.SnapGrid = checkBoxSnapGrid.Checked;
            gridConfig.SnapEdge = checkBoxSnapEdges.Checked;
            gridConfig.SnapRotation = checkBoxSnapRotations.Checked;
            // If one of these four setters throws, the exception is swallowed and the setters
            // after it are skipped. MoveFactor and GridDrawXZ below are still written.
            try
            {
                gridConfig.Origin = vector3EntryGridOrigin.Value;
                gridConfig.Spacing = vector3EntryGridSpacing.Value;
                gridConfig.EdgeRange = valueSpinnerSnapRange.Value;
                gridConfig.RotationAngle = angleEntrySnapRotation.Angle;
            }
            catch
            {
            }
            gridConfig.MoveFactor = valueSpinnerMoveFactor.Value;
            gridConfig.GridDrawXZ = checkBoxGridDrawXZ.Checked;
            world.ChangedDoc("Set Grid Scene Properties");
        }

        /// <summary>
        /// Snap range can only be edited while edge snapping is checked, and the rotation angle
        /// only while rotation snapping is checked. This runs after every change and every refresh
        /// so the enabled state follows the checkboxes.
        /// </summary>
        private void UpdateMenus()
        {
            valueSpinnerSnapRange.Enabled = checkBoxSnapEdges.Checked;
            angleEntrySnapRotation.Enabled = checkBoxSnapRotations.Checked;
        }

        private void checkBoxGridDrawXZ_CheckedChanged(object sender, EventArgs e)
        {
            Changed(true);
            UpdateMenus();
        }
    }
}
