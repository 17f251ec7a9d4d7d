namespace DXStudio.Instruments.Properties
{
    partial class PropertiesPreferencesColors
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.listBoxColours = new System.Windows.Forms.ListBox();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.editToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.buttonDefault = new DevComponents.DotNetBar.ButtonX();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // listBoxColours
            // 
            this.listBoxColours.ContextMenuStrip = this.contextMenuStrip1;
            this.listBoxColours.Cursor = System.Windows.Forms.Cursors.Hand;
            this.listBoxColours.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listBoxColours.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.listBoxColours.IntegralHeight = false;
            this.listBoxColours.ItemHeight = 21;
            this.listBoxColours.Location = new System.Drawing.Point(0, 0);
            this.listBoxColours.Name = "listBoxColours";
            this.listBoxColours.ScrollAlwaysVisible = true;
            this.listBoxColours.Size = new System.Drawing.Size(384, 415);
            this.listBoxColours.TabIndex = 0;
            this.listBoxColours.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.listBoxColours_DrawItem);
            this.listBoxColours.SelectedIndexChanged += new System.EventHandler(this.listBoxColours_SelectedIndexChanged);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.editToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(116, 26);
            // 
            // editToolStripMenuItem
            // 
            this.editToolStripMenuItem.Name = "editToolStripMenuItem";
            this.editToolStripMenuItem.Size = new System.Drawing.Size(115, 22);
            this.editToolStripMenuItem.Text = "&Edit...";
            this.editToolStripMenuItem.Click += new System.EventHandler(this.editToolStripMenuItem_Click);
            // 
            // buttonDefault
            // 
            this.buttonDefault.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonDefault.ColorScheme.DockSiteBackColorGradientAngle = 0;
            this.buttonDefault.ColorTable = DevComponents.DotNetBar.eButtonColor.Flat;
            this.buttonDefault.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.buttonDefault.Location = new System.Drawing.Point(0, 415);
            this.buttonDefault.Name = "buttonDefault";
            this.buttonDefault.Size = new System.Drawing.Size(384, 23);
            this.buttonDefault.TabIndex = 1;
            this.buttonDefault.Text = "Reset To Defaults";
            this.buttonDefault.Click += new System.EventHandler(this.buttonDefault_Click);
            // 
            // PropertiesPreferencesColors
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.listBoxColours);
            this.Controls.Add(this.buttonDefault);
            this.Name = "PropertiesPreferencesColors";
            this.Size = new System.Drawing.Size(384, 438);
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ListBox listBoxColours;
        private DevComponents.DotNetBar.ButtonX buttonDefault;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem editToolStripMenuItem;
    }
}
