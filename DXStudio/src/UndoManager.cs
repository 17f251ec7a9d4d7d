/*
 * A dialog that lists the undo and redo states of one memory pack, showing each size in kilobytes
 * along with the total undo size and managed memory. Link must be called before the form loads.
 * RefreshData reads the scene editor's pack when one is linked, and otherwise the director's pack.
 * Loading the form and clicking the GC button both rebuild the display. Close hides the form
 * instead of disposing it, so it can be shown again.
 */
using System;
using System.Drawing;
using System.ComponentModel;

using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;

namespace DXStudio
{
	public class UndoManager : System.Windows.Forms.Form
	{
		private System.ComponentModel.IContainer components;

		private DirectorForm director;
		private SceneEditBaseForm se;
		private DevComponents.DotNetBar.PanelEx panelEx1;
        private DevComponents.DotNetBar.Controls.ListViewEx listViewEx1;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private ButtonX buttonOK;
        private LabelX labelInfo;
        private LabelX labelTotals;
        private DevComponents.DotNetBar.LabelX labelPerformance;
        private DevComponents.DotNetBar.ButtonX buttonGC;
        private DevComponents.DotNetBar.LabelX labelDocInfo;

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
            System.Windows.Forms.ListViewGroup listViewGroup3 = new System.Windows.Forms.ListViewGroup("Undo", System.Windows.Forms.HorizontalAlignment.Left);
            System.Windows.Forms.ListViewGroup listViewGroup4 = new System.Windows.Forms.ListViewGroup("Redo", System.Windows.Forms.HorizontalAlignment.Left);
            this.panelEx1 = new DevComponents.DotNetBar.PanelEx();
            this.labelInfo = new DevComponents.DotNetBar.LabelX();
            this.buttonOK = new DevComponents.DotNetBar.ButtonX();
            this.listViewEx1 = new DevComponents.DotNetBar.Controls.ListViewEx();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.labelTotals = new DevComponents.DotNetBar.LabelX();
            this.labelPerformance = new DevComponents.DotNetBar.LabelX();
            this.buttonGC = new DevComponents.DotNetBar.ButtonX();
            this.labelDocInfo = new DevComponents.DotNetBar.LabelX();
            this.panelEx1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelEx1
            // 
            this.panelEx1.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelEx1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2003;
            this.panelEx1.Controls.Add(this.buttonGC);
            this.panelEx1.Controls.Add(this.labelDocInfo);
            this.panelEx1.Controls.Add(this.labelPerformance);
            this.panelEx1.Controls.Add(this.labelTotals);
            this.panelEx1.Controls.Add(this.labelInfo);
            this.panelEx1.Controls.Add(this.listViewEx1);
            this.panelEx1.Controls.Add(this.buttonOK);
            this.panelEx1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx1.Location = new System.Drawing.Point(0, 0);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Size = new System.Drawing.Size(410, 426);
            this.panelEx1.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelEx1.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.panelEx1.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.panelEx1.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelEx1.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelEx1.Style.GradientAngle = 90;
            this.panelEx1.TabIndex = 9;
            // 
            // labelInfo
            // 
            this.labelInfo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.labelInfo.Location = new System.Drawing.Point(3, 277);
            this.labelInfo.Name = "labelInfo";
            this.labelInfo.Size = new System.Drawing.Size(404, 18);
            this.labelInfo.TabIndex = 7;
            this.labelInfo.Text = "labelX1";
            // 
            // buttonOK
            // 
            this.buttonOK.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonOK.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.Location = new System.Drawing.Point(332, 391);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 23);
            this.buttonOK.TabIndex = 4;
            this.buttonOK.Text = "Close";
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // listViewEx1
            // 
            this.listViewEx1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.listViewEx1.Border.Class = "ListViewBorder";
            this.listViewEx1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2});
            this.listViewEx1.GridLines = true;
            listViewGroup3.Header = "Undo";
            listViewGroup3.Name = "listViewGroupUndo";
            listViewGroup4.Header = "Redo";
            listViewGroup4.Name = "listViewGroupRedo";
            this.listViewEx1.Groups.AddRange(new System.Windows.Forms.ListViewGroup[] {
            listViewGroup3,
            listViewGroup4});
            this.listViewEx1.Location = new System.Drawing.Point(3, 3);
            this.listViewEx1.Name = "listViewEx1";
            this.listViewEx1.Size = new System.Drawing.Size(404, 268);
            this.listViewEx1.TabIndex = 6;
            this.listViewEx1.UseCompatibleStateImageBehavior = false;
            this.listViewEx1.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Description";
            this.columnHeader1.Width = 300;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Memory (k)";
            this.columnHeader2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.columnHeader2.Width = 100;
            // 
            // labelTotals
            // 
            this.labelTotals.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.labelTotals.Location = new System.Drawing.Point(34, 300);
            this.labelTotals.Name = "labelTotals";
            this.labelTotals.Size = new System.Drawing.Size(373, 18);
            this.labelTotals.TabIndex = 7;
            this.labelTotals.Text = "labelX1";
            // 
            // labelPerformance
            // 
            this.labelPerformance.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.labelPerformance.Location = new System.Drawing.Point(3, 325);
            this.labelPerformance.Name = "labelPerformance";
            this.labelPerformance.Size = new System.Drawing.Size(404, 18);
            this.labelPerformance.TabIndex = 7;
            this.labelPerformance.Text = "labelX1";
            // 
            // buttonGC
            // 
            this.buttonGC.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonGC.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonGC.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.buttonGC.Location = new System.Drawing.Point(0, 297);
            this.buttonGC.Name = "buttonGC";
            this.buttonGC.Size = new System.Drawing.Size(28, 23);
            this.buttonGC.TabIndex = 8;
            this.buttonGC.Text = "GC";
            this.buttonGC.Click += new System.EventHandler(this.buttonGC_Click);
            // 
            // labelDocInfo
            // 
            this.labelDocInfo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.labelDocInfo.Location = new System.Drawing.Point(3, 343);
            this.labelDocInfo.Name = "labelDocInfo";
            this.labelDocInfo.Size = new System.Drawing.Size(404, 44);
            this.labelDocInfo.TabIndex = 7;
            this.labelDocInfo.Text = "labelX1";
            this.labelDocInfo.TextLineAlignment = System.Drawing.StringAlignment.Near;
            this.labelDocInfo.WordWrap = true;
            // 
            // UndoManager
            // 
            this.AcceptButton = this.buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonOK;
            this.ClientSize = new System.Drawing.Size(410, 426);
            this.ControlBox = false;
            this.Controls.Add(this.panelEx1);
            this.Name = "UndoManager";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Undo Manager";
            this.Load += new System.EventHandler(this.UndoManager_Load);
            this.panelEx1.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion

        public UndoManager()
		{
            InitializeComponent();
		}

        /// <summary>
        /// One argument may be null if the other is not, and se takes precedence in RefreshData.
        /// Making the root form the Owner keeps this dialog above it.
        /// </summary>
        public void Link(DirectorForm director, SceneEditBaseForm se)
        {
            this.director = director;
            this.se = se;
            Owner = DXStudioRootForm.Instance;
        }

        private void UndoManager_Load(object sender, EventArgs e)
        {
            RefreshData();
        }

        public void RefreshData()
        {
            MemoryPack pck;
            if (se != null)
                pck = se.MemPack;
            else
                pck = director.pck;


            listViewEx1.BeginUpdate();
            listViewEx1.Items.Clear();

            // MaxUndoSize is multiplied by 1024 twice, so it is treated as megabytes. A value of
            // 64 becomes 67108864 bytes and is shown as 65536k.
            labelInfo.Text = "Total Undo: " + FormatK(pck.UndoBuffer.TotalSize) + "   Max Total: " + FormatK((pck.MaxUndoSize * 1024) * 1024);

            ListViewItem li;

            foreach (UndoBuffer.UndoState us in pck.UndoBuffer.UndoStates)
            {
                li = new ListViewItem();
                li.Text = us.Name;
                li.SubItems.Add(FormatK(us.Size));
                // Groups[0] is Undo and Groups[1] is Redo, matching the order in which
                // InitializeComponent adds them.
                li.Group = listViewEx1.Groups[0];
                listViewEx1.Items.Add(li);

            }
            foreach (UndoBuffer.UndoState us in pck.UndoBuffer.RedoStack)
            {
                li = new ListViewItem();
                li.Text = us.Name;
                li.SubItems.Add(FormatK(us.Size));
                li.Group = listViewEx1.Groups[1];
                listViewEx1.Items.Add(li);


            }
            listViewEx1.EndUpdate();

            // GetTotalMemory(false) reports managed heap bytes without forcing a collection first.
            labelTotals.Text = "Total Application Memory: " + FormatK(System.GC.GetTotalMemory(false));

            // Without a linked scene editor, this label keeps whatever text it had before.
            if (se != null)
                labelPerformance.Text = "Draw Time: " + se.lastdrawtime + "ms, Commit Time: " + se.lastcommittime + "ms";
        }

        /// <summary>
        /// Integer division truncates, so 1535 bytes shows as 1k and anything under 1024 shows as
        /// 0k.
        /// </summary>
        private string FormatK(long val)
        {
            return (val / 1024).ToString() + "k";
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            Hide();
        }

        private void buttonGC_Click(object sender, EventArgs e)
        {
            // Collecting before the refresh lets the totals shown reflect memory that the
            // collection freed.
            System.GC.Collect();
            RefreshData();
        }
    }
}
