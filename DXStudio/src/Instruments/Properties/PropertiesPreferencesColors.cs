using System;
using System.Drawing;
using System.Windows.Forms;
using DXStudio.Gadgets;
using System.Xml.XPath;

namespace DXStudio.Instruments.Properties
{
    /// <summary>
    /// Provides an editor for the colors used by the DXStudio environment.
    /// </summary>
    public partial class PropertiesPreferencesColors : UserControlProperties
    {
        // ------------------------
        // Constructors
        // ------------------------

        /// <summary>
        /// Creates a new PropertiesPreferencesColors control.
        /// </summary>
        public PropertiesPreferencesColors()
        {
            InitializeComponent();
        }

        // ------------------------
        // Public methods
        // ------------------------

        /// <summary>
        /// Refreshes the user interface with data from the xml.
        /// </summary>
        public override void RefreshData()
        {
            RefreshDataBegin();
            RefreshColours();
            RefreshDataEnd();
        }

        // ------------------------
        // Private methods
        // ------------------------

        // do the refresh
        private void RefreshColours()
        {
            // The list is rebuilt from the editor's shared colour table, not from the project
            // document.
            listBoxColours.Items.Clear();

            foreach (SystemColour sysCol in DXStudioRootForm.Instance.sct.systemcolours)
            {
                listBoxColours.Items.Add(sysCol);
            }
        }

        /// <summary>
        /// Commits the data to the world xml document.
        /// </summary>
        public override void CommitData()
        {
        }

        /// <summary>
        /// Draws an item in the list.
        /// </summary>
        private void listBoxColours_DrawItem(object sender, DrawItemEventArgs e)
        {
            // Owner drawing can be asked for index -1 when the list is empty or has no selection.
            if (e.Index < 0) return;

            SystemColour sysCol = (SystemColour)listBoxColours.Items[e.Index];

            UITools.DrawColourCell(DXStudioRootForm.Instance.director, e.Graphics, e.Bounds, e.State, sysCol.name, sysCol.col);
        }

        /// <summary>
        /// A confirmed edit is saved to the colour table at once, which is why CommitData has
        /// nothing to do.
        /// </summary>
        private void DoEdit()
        {
            if (listBoxColours.SelectedIndex < 0) return;

            SystemColour sysCol = (SystemColour)listBoxColours.SelectedItem;

            ColorPickerForm dlg = new ColorPickerForm();
            dlg.Owner = this.ParentForm;
            dlg.Color = sysCol.col;

            // Cancelling the dialog leaves the colour unchanged and saves nothing.
            if (DXStudioRootForm.Instance.ShowColorDialog(this.ParentForm, dlg) != DialogResult.OK) return;
            sysCol.col = dlg.Color;
            DXStudioRootForm.Instance.sct.Save();

            listBoxColours.Invalidate();

            DXStudioRootForm.Instance.ChangedAll();
        }

        /// <summary>
        /// Handles the opening of a colour entry.
        /// </summary>
        private void listBoxColours_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Selecting an entry opens the editor straight away. Selecting the same entry again
            // raises no event, so the context menu's Edit item reopens it.
            DoEdit();
        }

        private void editToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DoEdit();
        }

        private void buttonDefault_Click(object sender, EventArgs e)
        {
            // The defaults are saved immediately. The list is then rebuilt from the table rather
            // than only repainted.
            DXStudioRootForm.Instance.sct.Reset();
            DXStudioRootForm.Instance.sct.Save();

            RefreshColours();
            listBoxColours.Invalidate();

            // The director can be null here, so its repaint and change notice are skipped when
            // there is none.
            if (DXStudioRootForm.Instance.director != null)
            {
                DXStudioRootForm.Instance.director.Invalidate();
                DXStudioRootForm.Instance.director.ChangedAll();
            }
        }
    }
}
