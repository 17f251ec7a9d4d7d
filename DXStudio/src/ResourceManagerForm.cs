/*
 * A modal dialog that shows resource entries in a three-column list and lets the user move the
 * selected ones out of Resources into Removes or Marks. Load builds the rows through
 * RefreshResources. Each button handler moves the selected entries and then rebuilds the rows. The
 * dialog closes with OK once Resources is empty, or with Cancel through the Ignore button, whose
 * DialogResult and role as CancelButton need no handler. The caller reads Removes and Marks
 * afterwards.
 */
using System.Windows.Forms;
using DevComponents.DotNetBar;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;

namespace DXStudio
{
    /// <summary>
    /// Lists resources that appear unreferenced or duplicated. The caller fills Resources. Each entry ends up in
    /// Removes or Marks, or stays in Resources if the dialog is ignored.
    /// </summary>
    public class ResourceManagerForm : System.Windows.Forms.Form
    {
        private System.ComponentModel.Container components;
        private DevComponents.DotNetBar.PanelEx uxResourcesPanel;
        private System.Windows.Forms.Label uxTitleLabel;
        private System.Windows.Forms.ListView uxResourcesListView;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private ButtonX uxIgnoreButton;
        private ButtonX uxMarkButton;
        private ButtonX uxRemoveButton;
        private SuperTooltip superTooltip1;
        private List<MemoryPackEntry> _resources;
        private List<MemoryPackEntry> _removes;
        private List<MemoryPackEntry> _marks;

        /// <summary>
        /// Components are disposed only when disposing is true, meaning an explicit Dispose rather
        /// than finalization; the base class then disposes the child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The empty placeholder row added here never reaches the user, because RefreshResources
        /// clears the list view on Load. ControlBox is false, so Ignore or the Escape key is the
        /// only way to cancel.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.ListViewItem listViewItem1 = new System.Windows.Forms.ListViewItem("");
            this.uxTitleLabel = new System.Windows.Forms.Label();
            this.uxResourcesListView = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.uxRemoveButton = new DevComponents.DotNetBar.ButtonX();
            this.uxMarkButton = new DevComponents.DotNetBar.ButtonX();
            this.uxResourcesPanel = new DevComponents.DotNetBar.PanelEx();
            this.uxIgnoreButton = new DevComponents.DotNetBar.ButtonX();
            this.superTooltip1 = new DevComponents.DotNetBar.SuperTooltip();
            this.uxResourcesPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // uxTitleLabel
            // 
            this.uxTitleLabel.AutoSize = true;
            this.uxTitleLabel.Location = new System.Drawing.Point(9, 12);
            this.uxTitleLabel.Name = "uxTitleLabel";
            this.uxTitleLabel.Size = new System.Drawing.Size(375, 13);
            this.uxTitleLabel.TabIndex = 0;
            this.uxTitleLabel.Text = "The following resources appear to be unreferenced or duplicates of others...";
            // 
            // uxResourcesListView
            // 
            this.uxResourcesListView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.uxResourcesListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3});
            this.uxResourcesListView.FullRowSelect = true;
            this.uxResourcesListView.GridLines = true;
            this.uxResourcesListView.HideSelection = false;
            this.uxResourcesListView.Items.AddRange(new System.Windows.Forms.ListViewItem[] {
            listViewItem1});
            this.uxResourcesListView.Location = new System.Drawing.Point(12, 28);
            this.uxResourcesListView.Name = "uxResourcesListView";
            this.uxResourcesListView.Size = new System.Drawing.Size(390, 197);
            this.uxResourcesListView.TabIndex = 1;
            this.uxResourcesListView.UseCompatibleStateImageBehavior = false;
            this.uxResourcesListView.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Name";
            this.columnHeader1.Width = 230;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Date";
            this.columnHeader2.Width = 80;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "Size (bytes)";
            this.columnHeader3.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.columnHeader3.Width = 74;
            // 
            // uxRemoveButton
            // 
            this.uxRemoveButton.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.uxRemoveButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.uxRemoveButton.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.uxRemoveButton.Location = new System.Drawing.Point(335, 231);
            this.uxRemoveButton.Name = "uxRemoveButton";
            this.uxRemoveButton.Size = new System.Drawing.Size(75, 23);
            this.superTooltip1.SetSuperTooltip(this.uxRemoveButton, new DevComponents.DotNetBar.SuperTooltipInfo("Remove From Document", "", "Removes the selected resources from the document.", global::DXStudio.Properties.Resources.textbubble_24, null, DevComponents.DotNetBar.eTooltipColor.System, true, false, new System.Drawing.Size(0, 0)));
            this.uxRemoveButton.TabIndex = 4;
            this.uxRemoveButton.Text = "Remove";
            this.uxRemoveButton.Click += new System.EventHandler(this.buttonRemove_Click);
            // 
            // uxMarkButton
            // 
            this.uxMarkButton.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.uxMarkButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.uxMarkButton.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.uxMarkButton.Location = new System.Drawing.Point(254, 231);
            this.uxMarkButton.Name = "uxMarkButton";
            this.uxMarkButton.Size = new System.Drawing.Size(75, 23);
            this.superTooltip1.SetSuperTooltip(this.uxMarkButton, new DevComponents.DotNetBar.SuperTooltipInfo("Mark As Needed", "", "Marks the selected resources as needed.", global::DXStudio.Properties.Resources.textbubble_24, null, DevComponents.DotNetBar.eTooltipColor.System, true, false, new System.Drawing.Size(0, 0)));
            this.uxMarkButton.TabIndex = 3;
            this.uxMarkButton.Text = "Mark";
            this.uxMarkButton.Click += new System.EventHandler(this.buttonMark_Click);
            // 
            // uxResourcesPanel
            // 
            this.uxResourcesPanel.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.uxResourcesPanel.Controls.Add(this.uxTitleLabel);
            this.uxResourcesPanel.Controls.Add(this.uxResourcesListView);
            this.uxResourcesPanel.Controls.Add(this.uxIgnoreButton);
            this.uxResourcesPanel.Controls.Add(this.uxMarkButton);
            this.uxResourcesPanel.Controls.Add(this.uxRemoveButton);
            this.uxResourcesPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uxResourcesPanel.Location = new System.Drawing.Point(0, 0);
            this.uxResourcesPanel.Name = "uxResourcesPanel";
            this.uxResourcesPanel.Size = new System.Drawing.Size(414, 266);
            // 
            // 
            // 
            this.uxResourcesPanel.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.uxResourcesPanel.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.uxResourcesPanel.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.uxResourcesPanel.Style.BackgroundImagePosition = DevComponents.DotNetBar.eBackgroundImagePosition.TopRight;
            this.uxResourcesPanel.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.uxResourcesPanel.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.uxResourcesPanel.Style.GradientAngle = 90;
            this.uxResourcesPanel.TabIndex = 0;
            // 
            // uxIgnoreButton
            // 
            this.uxIgnoreButton.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.uxIgnoreButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.uxIgnoreButton.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.uxIgnoreButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.uxIgnoreButton.Location = new System.Drawing.Point(173, 231);
            this.uxIgnoreButton.Name = "uxIgnoreButton";
            this.uxIgnoreButton.Size = new System.Drawing.Size(75, 23);
            this.superTooltip1.SetSuperTooltip(this.uxIgnoreButton, new DevComponents.DotNetBar.SuperTooltipInfo("Ignore", "", "Closes this dialog without performing any action.", global::DXStudio.Properties.Resources.textbubble_24, null, DevComponents.DotNetBar.eTooltipColor.System, true, false, new System.Drawing.Size(0, 0)));
            this.uxIgnoreButton.TabIndex = 2;
            this.uxIgnoreButton.Text = "Ignore";
            // 
            // superTooltip1
            // 
            this.superTooltip1.LicenseKey = "YOUR-DOTNETBAR-LICENSE-KEY";
            // 
            // ResourceManagerForm
            // 
            this.AcceptButton = this.uxRemoveButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.uxIgnoreButton;
            this.ClientSize = new System.Drawing.Size(414, 266);
            this.ControlBox = false;
            this.Controls.Add(this.uxResourcesPanel);
            this.MaximumSize = new System.Drawing.Size(430, 800);
            this.MinimumSize = new System.Drawing.Size(430, 200);
            this.Name = "ResourceManagerForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Resource Manager";
            this.Load += new System.EventHandler(this.ResourceManager_Load);
            this.uxResourcesPanel.ResumeLayout(false);
            this.uxResourcesPanel.PerformLayout();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// The setter stores the caller's list itself, so Remove and Mark take entries out of that
        /// same list.
        /// </summary>
        public List<MemoryPackEntry> Resources
        {
            // With no assignment, this returns a new empty list, so the dialog closes itself with
            // OK as soon as it loads.
            get
            {
                if (_resources == null)
                {
                    _resources = new List<MemoryPackEntry>();
                }
                return _resources;
            }
            set
            {
                // Assigning null is accepted, but the next get swaps in a fresh list that the
                // caller does not hold.
                _resources = value;
            }
        }

        /// <summary>
        /// Removes and Marks are created on first use and are never null.
        /// </summary>
        public List<MemoryPackEntry> Removes
        {
            get
            {
                if (_removes == null)
                {
                    _removes = new List<MemoryPackEntry>();
                }
                return _removes;
            }
        }

        public List<MemoryPackEntry> Marks
        {
            get
            {
                if (_marks == null)
                {
                    _marks = new List<MemoryPackEntry>();
                }
                return _marks;
            }
        }

        public ResourceManagerForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Load runs once, so Resources must be set before ShowDialog; later outside changes appear
        /// only after a button rebuilds the rows.
        /// </summary>
        private void ResourceManager_Load(object sender, EventArgs e)
        {
            RefreshResources();
        }

        private void RefreshResources()
        {
            uxResourcesListView.Items.Clear();
            foreach (MemoryPackEntry mpe in Resources)
            {
                System.Windows.Forms.ListViewItem lvi = new System.Windows.Forms.ListViewItem();
                lvi.Text = mpe.FullSrc;
                // The date uses the current culture's default format, and the size is the raw
                // DataLength.
                lvi.SubItems.Add(mpe.DateTime.ToString());
                lvi.SubItems.Add(mpe.DataLength.ToString());
                // Every row starts selected, so Remove or Mark without another choice applies to
                // all remaining entries. Remove is the accept button, so Enter removes them.
                lvi.Selected = true;
                // Tag maps a row back to its entry, and List.Remove finds that entry with
                // MemoryPackEntry's default equality.
                lvi.Tag = mpe;
                uxResourcesListView.Items.Add(lvi);
            }
            // Once nothing is left, including a list that was empty on load, the dialog closes
            // itself with OK.
            if (Resources.Count == 0)
            {
                DialogResult = DialogResult.OK;
                Close();
            }
        }

        private void buttonRemove_Click(object sender, EventArgs e)
        {
            // The loop only changes Resources. The list view is rebuilt afterwards, so the
            // selection being iterated stays intact.
            foreach (System.Windows.Forms.ListViewItem lvi in uxResourcesListView.SelectedItems)
            {
                MemoryPackEntry mpe = (MemoryPackEntry)lvi.Tag;
                // Remove drops only the first match, so an entry listed twice leaves Resources
                // only if both rows are selected, and it then appears twice in Removes.
                Resources.Remove(mpe);
                Removes.Add(mpe);
            }
            RefreshResources();
        }

        private void buttonMark_Click(object sender, EventArgs e)
        {
            // With nothing selected, no entry moves, and the rebuild selects every row again.
            foreach (System.Windows.Forms.ListViewItem lvi in uxResourcesListView.SelectedItems)
            {
                MemoryPackEntry mpe = (MemoryPackEntry)lvi.Tag;
                Resources.Remove(mpe);
                Marks.Add(mpe);
            }
            RefreshResources();
        }

    }

}
