/*
 * Property page that edits the 2D world's grid settings: the snap switches, origin, spacing, edge
 * range and snap angle. RefreshData copies the GridConfig2D values into the controls between
 * RefreshDataBegin and RefreshDataEnd. Every control change marks the page as changed and updates
 * which inputs are enabled. CommitData writes the values back, saves them into the package root
 * and records a document change. The world is cast to World2D throughout, so the page only works
 * with a 2D world.
 */
using System;
using System.Windows.Forms;

namespace DXStudio.Instruments.Properties
{
	public partial class PropertiesScene2DGrid : UserControlProperties
	{
		public PropertiesScene2DGrid()
		{
			InitializeComponent();
		}
		#region Internal Event Handlers
		/// <summary>
		/// Every change handler in this region does the same two steps: flag the page as changed,
		/// then re-sync the enabled state of dependent inputs.
		/// </summary>
		private void checkBoxSnapGrid_CheckedChanged(object sender, EventArgs e)
		{
			this.Changed(true);
			this.UpdateMenus();
		}
		private void checkBoxSnapRotations_CheckedChanged(object sender, EventArgs e)
		{
			this.Changed(true);
			this.UpdateMenus();
		}
		private void angleEntrySnapRotation_AngleChanged(object sender, EventArgs e)
		{
			this.Changed(true);
			this.UpdateMenus();
		}
		private void checkBoxSnapEdges_CheckedChanged(object sender, EventArgs e)
		{
			this.Changed(true);
			this.UpdateMenus();
		}
		private void valueSpinnerEdgeRange_ValueChanged(object sender, EventArgs e)
		{
			this.Changed(true);
			this.UpdateMenus();
		}
		private void vector2EntryGridOrigin_ValueChanged(object sender, EventArgs e)
		{
			this.Changed(true);
			this.UpdateMenus();
		}
		private void vector2EntryGridSpacing_ValueChanged(object sender, EventArgs e)
		{
			this.Changed(true);
			this.UpdateMenus();
		}
		private void buttonGridSaveDefault_Click(object sender, EventArgs e)
		{
			// Commits first, so any pending edits are in the config before it is written to the
			// registry as the new default.
			this.CommitData();
			GridConfig2D cd = ((World2D)this.world).gridconfig;
			cd.SaveRegistry();
			Utils.ShowMessageBox("Current grid settings have been saved as the default for new documents.", "Grid Settings Saved", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
		}
		private void buttonGridLoadFactory_Click(object sender, EventArgs e)
		{
			// Wrapped in the same Begin/End bracket as RefreshData while the controls are reloaded
			// from the config.
			this.RefreshDataBegin();
			GridConfig2D cd = ((World2D)this.world).gridconfig;
			// This resets the in-memory config to factory values. The handler neither saves it to
			// the package nor records a document change.
			cd.LoadFactory();
			this.checkBoxSnapGrid.Checked = cd.SnapGrid;
			this.checkBoxSnapEdges.Checked = cd.SnapEdge;
			this.checkBoxSnapRotations.Checked = cd.SnapRotation;
			this.vector2EntryGridOrigin.Value = new Own3D.Vector2(cd.Origin.X, cd.Origin.Y);
			this.vector2EntryGridSpacing.Value = new Own3D.Vector2(cd.Spacing.X, cd.Spacing.Y);
			this.valueSpinnerEdgeRange.Value = cd.EdgeRange;
			this.angleEntrySnapRotation.Angle = cd.RotationAngle;
			this.UpdateMenus();
			this.RefreshDataEnd();
		}
		#endregion
		#region Abstract Members
		// refresh the control with current data
		public override void RefreshData()
		{
			this.RefreshDataBegin();
			GridConfig2D cd = ((World2D)this.world).gridconfig;
			this.checkBoxSnapGrid.Checked = cd.SnapGrid;
			this.checkBoxSnapEdges.Checked = cd.SnapEdge;
			this.checkBoxSnapRotations.Checked = cd.SnapRotation;
			this.vector2EntryGridOrigin.Value = new Own3D.Vector2(cd.Origin.X, cd.Origin.Y);
			this.vector2EntryGridSpacing.Value = new Own3D.Vector2(cd.Spacing.X, cd.Spacing.Y);
			this.valueSpinnerEdgeRange.Value = cd.EdgeRange;
			this.angleEntrySnapRotation.Angle = cd.RotationAngle;
			this.UpdateMenus();
			this.RefreshDataEnd();
		}
		// send data back to the app
		public override void CommitData()
		{
			// Nothing is written back unless ShouldCommit allows it.
			if(this.ShouldCommit())
			{
				GridConfig2D cd = ((World2D)this.world).gridconfig;
				cd.SnapGrid = this.checkBoxSnapGrid.Checked;
				cd.SnapEdge = this.checkBoxSnapEdges.Checked;
				cd.SnapRotation = this.checkBoxSnapRotations.Checked;
				// The entries show 3 decimals and the values commit as shown: 2.75 commits as 2.75
				// and -1.5 as -1.5. Spacing below is kept the same way.
				cd.Origin = new Own3D.Vector2((float)this.vector2EntryGridOrigin.Value.X, (float)this.vector2EntryGridOrigin.Value.Y);
				cd.Spacing = new Own3D.Vector2((float)this.vector2EntryGridSpacing.Value.X, (float)this.vector2EntryGridSpacing.Value.Y);
				// The cast truncates toward zero, so 15.9 would store 15; the spinner is set for
				// whole numbers.
				cd.EdgeRange = (int)this.valueSpinnerEdgeRange.Value;
				cd.RotationAngle = this.angleEntrySnapRotation.Angle;
				// Saves into the package root first, then records a document change with this
				// label.
				cd.Save(this.world.pck.Root);
				this.world.ChangedDoc("Set Grid Scene Properties");
			}
		}
		/// <summary>
		/// The edge range can only be edited while Snap edges is checked, and the angle only while
		/// Snap rotations is checked.
		/// </summary>
		private void UpdateMenus()
		{
			this.valueSpinnerEdgeRange.Enabled = this.checkBoxSnapEdges.Checked;
			this.angleEntrySnapRotation.Enabled = this.checkBoxSnapRotations.Checked;
		}
		#endregion
	}
}
