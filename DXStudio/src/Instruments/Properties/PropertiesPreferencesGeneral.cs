/*
 * Edits application-wide preferences kept as fields on DXStudioRootForm.Instance. RefreshData
 * copies each field into its check box or spinner, and every change handler reports the edit
 * through Changed(true). CommitData writes the controls back and persists them with SaveRegistry,
 * returning at once when ShouldCommit says there is nothing to commit. The clear-cache button acts
 * immediately instead of waiting for a commit.
 */
using System;
using System.Windows.Forms;

namespace DXStudio.Instruments.Properties
{
	public partial class PropertiesPreferencesGeneral : UserControlProperties
	{
		public PropertiesPreferencesGeneral()
		{
			InitializeComponent();
		}

        private void buttonCacheClear_Click(object sender, EventArgs e)
        {
            // Runs at once on click; it does not go through Changed or CommitData.
            DXStudioRootForm.Instance.ClearCache();
        }

        public override void RefreshData()
        {
            RefreshDataBegin();
            // The form stores "hide" flags while the page shows "show" boxes, so both directions
            // negate: hidewelcome true leaves the box unchecked.
            checkBoxShowWelcome.Checked = !DXStudioRootForm.Instance.hidewelcome;
            checkBoxShowNewSceneWizard.Checked = !DXStudioRootForm.Instance.hideautowizardnewscene;
            checkBoxUndoEnabled.Checked = DXStudioRootForm.Instance.undoenabled;
            // The designer limits this spinner to 1 to 512 with no decimals and a default of 128,
            // and the label gives the unit as MB.
            valueSpinnerUndoBufferSize.Value = DXStudioRootForm.Instance.maxundobuffersize;
            checkBoxAutosave.Checked = DXStudioRootForm.Instance.autosave;
            valueSpinnerControlAutoSaveMinutes.Value = DXStudioRootForm.Instance.autosaveminutes;
            checkBoxLoadLast.Checked = DXStudioRootForm.Instance.loadlastdocument;

            RefreshDataEnd();
        }

        public override void CommitData()
        {
            // Nothing is written, and the registry is not saved, unless ShouldCommit returns true.
            if (ShouldCommit() == false) { return; }


            DXStudioRootForm.Instance.undoenabled = checkBoxUndoEnabled.Checked;
            DXStudioRootForm.Instance.hidewelcome = !checkBoxShowWelcome.Checked;
            DXStudioRootForm.Instance.hideautowizardnewscene = !checkBoxShowNewSceneWizard.Checked;
            // The spinners hold floats, so the casts truncate (12.7 would become 12), though with
            // zero decimal places they normally hold whole numbers.
            DXStudioRootForm.Instance.maxundobuffersize = (int)valueSpinnerUndoBufferSize.Value;
            DXStudioRootForm.Instance.loadlastdocument = checkBoxLoadLast.Checked;
            DXStudioRootForm.Instance.autosave = checkBoxAutosave.Checked;
            DXStudioRootForm.Instance.autosaveminutes = (int)valueSpinnerControlAutoSaveMinutes.Value;
            // Called once, after every field has been assigned.
            DXStudioRootForm.Instance.SaveRegistry();
        }

        /// <summary>
        /// Each wired handler only marks the page as changed; values are read from the controls
        /// later, in CommitData.
        /// </summary>
        private void checkBoxShowWelcome_CheckedChanged(object sender, EventArgs e)
        {
            Changed(true);
        }

        private void checkBoxShowNewSceneWizard_CheckedChanged(object sender, EventArgs e)
        {
            Changed(true);
        }

        private void checkBoxUndoEnabled_CheckedChanged(object sender, EventArgs e)
        {
            Changed(true);
        }

        private void valueSpinnerUndoBufferSize_ValueChanged(object sender, EventArgs e)
        {
            Changed(true);
        }

        private void checkBoxEmail_CheckedChanged(object sender, EventArgs e)
        {
            Changed(true);
        }
        private void checkBoxPassword_CheckedChanged(object sender, EventArgs e)
        {
            Changed(true);
        }

        private void PropertiesPreferencesGeneral_Load(object sender, EventArgs e)
        {

        }

        private void checkBoxLoadLast_CheckedChanged(object sender, EventArgs e)
        {
            Changed(true);
        }

        private void checkBoxAutosave_CheckedChanged(object sender, EventArgs e)
        {
            Changed(true);
        }

        private void valueSpinnerControlAutoSaveMinutes_ValueChanged(object sender, EventArgs e)
        {
            Changed(true);
        }
    }
}
