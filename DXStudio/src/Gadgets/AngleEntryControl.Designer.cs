namespace DXStudio.Gadgets
{
    partial class AngleEntryControl
    {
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
            this.uxResetAngleButton = new DevComponents.DotNetBar.ButtonX();
            this.uxAngleEntryContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.uxOffToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ux10ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ux1125ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ux2250ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ux45ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ux90ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.uxAnglePanel = new DBPanel();
            this.uxAngleTextBox = new DXStudio.Gadgets.NumericTextBox();
            this.uxAngleEntryContextMenuStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // uxResetAngleButton
            // 
            this.uxResetAngleButton.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.uxResetAngleButton.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.uxResetAngleButton.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.uxResetAngleButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.uxResetAngleButton.Location = new System.Drawing.Point(132, 130);
            this.uxResetAngleButton.Name = "uxResetAngleButton";
            this.uxResetAngleButton.Size = new System.Drawing.Size(18, 19);
            this.uxResetAngleButton.TabIndex = 2;
            this.uxResetAngleButton.Text = "0";
            this.uxResetAngleButton.Click += new System.EventHandler(this.uxResetAngleButton_Click);
            // 
            // uxAngleEntryContextMenuStrip
            // 
            this.uxAngleEntryContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.uxOffToolStripMenuItem,
            this.ux10ToolStripMenuItem,
            this.ux1125ToolStripMenuItem,
            this.ux2250ToolStripMenuItem,
            this.ux45ToolStripMenuItem,
            this.ux90ToolStripMenuItem});
            this.uxAngleEntryContextMenuStrip.Name = "uxAngleEntryContextMenuStrip";
            this.uxAngleEntryContextMenuStrip.Size = new System.Drawing.Size(102, 136);
            this.uxAngleEntryContextMenuStrip.Text = "Snap";
            // 
            // uxOffToolStripMenuItem
            // 
            this.uxOffToolStripMenuItem.Name = "uxOffToolStripMenuItem";
            this.uxOffToolStripMenuItem.Size = new System.Drawing.Size(101, 22);
            this.uxOffToolStripMenuItem.Tag = "0";
            this.uxOffToolStripMenuItem.Text = "Off";
            this.uxOffToolStripMenuItem.Click += new System.EventHandler(this.uxSnapToolStripMenuItem_Click);
            // 
            // ux10ToolStripMenuItem
            // 
            this.ux10ToolStripMenuItem.Name = "ux10ToolStripMenuItem";
            this.ux10ToolStripMenuItem.Size = new System.Drawing.Size(101, 22);
            this.ux10ToolStripMenuItem.Tag = "10";
            this.ux10ToolStripMenuItem.Text = "10.00";
            this.ux10ToolStripMenuItem.Click += new System.EventHandler(this.uxSnapToolStripMenuItem_Click);
            // 
            // ux1125ToolStripMenuItem
            // 
            this.ux1125ToolStripMenuItem.Name = "ux1125ToolStripMenuItem";
            this.ux1125ToolStripMenuItem.Size = new System.Drawing.Size(101, 22);
            this.ux1125ToolStripMenuItem.Tag = "11.25";
            this.ux1125ToolStripMenuItem.Text = "11.25";
            this.ux1125ToolStripMenuItem.Click += new System.EventHandler(this.uxSnapToolStripMenuItem_Click);
            // 
            // ux2250ToolStripMenuItem
            // 
            this.ux2250ToolStripMenuItem.Name = "ux2250ToolStripMenuItem";
            this.ux2250ToolStripMenuItem.Size = new System.Drawing.Size(101, 22);
            this.ux2250ToolStripMenuItem.Tag = "22.50";
            this.ux2250ToolStripMenuItem.Text = "22.50";
            this.ux2250ToolStripMenuItem.Click += new System.EventHandler(this.uxSnapToolStripMenuItem_Click);
            // 
            // ux45ToolStripMenuItem
            // 
            this.ux45ToolStripMenuItem.Name = "ux45ToolStripMenuItem";
            this.ux45ToolStripMenuItem.Size = new System.Drawing.Size(101, 22);
            this.ux45ToolStripMenuItem.Tag = "45";
            this.ux45ToolStripMenuItem.Text = "45.00";
            this.ux45ToolStripMenuItem.Click += new System.EventHandler(this.uxSnapToolStripMenuItem_Click);
            // 
            // ux90ToolStripMenuItem
            // 
            this.ux90ToolStripMenuItem.Name = "ux90ToolStripMenuItem";
            this.ux90ToolStripMenuItem.Size = new System.Drawing.Size(101, 22);
            this.ux90ToolStripMenuItem.Tag = "90";
            this.ux90ToolStripMenuItem.Text = "90.00";
            this.ux90ToolStripMenuItem.Click += new System.EventHandler(this.uxSnapToolStripMenuItem_Click);
            // 
            // uxAnglePanel
            // 
            this.uxAnglePanel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.uxAnglePanel.BackColor = System.Drawing.SystemColors.Window;
            this.uxAnglePanel.ContextMenuStrip = this.uxAngleEntryContextMenuStrip;
            this.uxAnglePanel.Cursor = System.Windows.Forms.Cursors.Cross;
            this.uxAnglePanel.Location = new System.Drawing.Point(0, 0);
            this.uxAnglePanel.Name = "uxAnglePanel";
            this.uxAnglePanel.Size = new System.Drawing.Size(150, 129);
            this.uxAnglePanel.TabIndex = 0;
            this.uxAnglePanel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.uxAnglePanel_MouseDown);
            this.uxAnglePanel.MouseMove += new System.Windows.Forms.MouseEventHandler(this.uxAnglePanel_MouseMove);
            this.uxAnglePanel.Paint += new System.Windows.Forms.PaintEventHandler(this.uxAnglePanel_Paint);
            this.uxAnglePanel.MouseUp += new System.Windows.Forms.MouseEventHandler(this.uxAnglePanel_MouseUp);
            // 
            // uxAngleTextBox
            // 
            this.uxAngleTextBox.AcceptsReturn = true;
            this.uxAngleTextBox.AllowDot = true;
            this.uxAngleTextBox.AllowGroupSeparator = true;
            this.uxAngleTextBox.AllowMinus = true;
            this.uxAngleTextBox.AllowSpace = false;
            this.uxAngleTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.uxAngleTextBox.Location = new System.Drawing.Point(0, 130);
            this.uxAngleTextBox.Name = "uxAngleTextBox";
            this.uxAngleTextBox.Size = new System.Drawing.Size(131, 20);
            this.uxAngleTextBox.TabIndex = 1;
            this.uxAngleTextBox.Text = "0";
            this.uxAngleTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.uxAngleTextBox.TextChanged += new System.EventHandler(this.uxAngleTextBox_TextChanged);
            // 
            // AngleEntryControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.uxAnglePanel);
            this.Controls.Add(this.uxAngleTextBox);
            this.Controls.Add(this.uxResetAngleButton);
            this.Name = "AngleEntryControl";
            this.Load += new System.EventHandler(this.AngleEntry_Load);
            this.SizeChanged += new System.EventHandler(this.AngleEntryControl_SizeChanged);
            this.uxAngleEntryContextMenuStrip.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.ComponentModel.IContainer components;
        private DBPanel uxAnglePanel;
        private NumericTextBox uxAngleTextBox;
        private DevComponents.DotNetBar.ButtonX uxResetAngleButton;
        private System.Windows.Forms.ContextMenuStrip uxAngleEntryContextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem uxOffToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ux10ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ux1125ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ux2250ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ux45ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ux90ToolStripMenuItem;

    }
}
