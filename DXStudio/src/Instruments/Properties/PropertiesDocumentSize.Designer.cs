namespace DXStudio.Instruments.Properties
{
	public partial class PropertiesDocumentSize
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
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
			this.docSize1 = new DXStudio.Gadgets.DocumentSizeControl();
			this.groupBox6 = new DXStudio.Gadgets.GroupPanel();
			this.checkBoxDisplayChangeResolution = new System.Windows.Forms.CheckBox();
			this.checkBoxDisplayWorkarea = new System.Windows.Forms.CheckBox();
			this.checkBoxDisplayUserResize = new System.Windows.Forms.CheckBox();
			this.checkBoxWindowMask = new System.Windows.Forms.CheckBox();
			this.checkBoxDisplayFrame = new System.Windows.Forms.CheckBox();
			this.groupPanel1 = new DXStudio.Gadgets.GroupPanel();
			this.comboBoxDesktopDock = new System.Windows.Forms.ComboBox();
			this.label1 = new System.Windows.Forms.Label();
			this.groupBox6.SuspendLayout();
			this.groupPanel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// docSize1
			// 
			this.docSize1.AutoSize = true;
			this.docSize1.Dock = System.Windows.Forms.DockStyle.Top;
			this.docSize1.DocumentHeight = 768;
			this.docSize1.DocumentWidth = 1024;
			this.docSize1.Location = new System.Drawing.Point(0, 0);
			this.docSize1.MinimumSize = new System.Drawing.Size(299, 103);
			this.docSize1.Name = "docSize1";
			this.docSize1.Size = new System.Drawing.Size(384, 149);
			this.docSize1.TabIndex = 0;
			this.docSize1.Load += new System.EventHandler(this.docSize1_Load);
			this.docSize1.DocumentSizeChanged += new System.EventHandler(this.docSize1_DocSizeChanged);
			// 
			// groupBox6
			// 
			this.groupBox6.AutoSize = true;
			this.groupBox6.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(157)))), ((int)(((byte)(185)))));
			this.groupBox6.BorderTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(44)))), ((int)(((byte)(55)))), ((int)(((byte)(92)))));
			this.groupBox6.Controls.Add(this.checkBoxDisplayChangeResolution);
			this.groupBox6.Controls.Add(this.checkBoxDisplayWorkarea);
			this.groupBox6.Controls.Add(this.checkBoxDisplayUserResize);
			this.groupBox6.Controls.Add(this.checkBoxWindowMask);
			this.groupBox6.Controls.Add(this.checkBoxDisplayFrame);
			this.groupBox6.Dock = System.Windows.Forms.DockStyle.Top;
			this.groupBox6.Location = new System.Drawing.Point(0, 149);
			this.groupBox6.Name = "groupBox6";
			this.groupBox6.Padding = new System.Windows.Forms.Padding(6);
			this.groupBox6.Size = new System.Drawing.Size(384, 110);
			this.groupBox6.TabIndex = 1;
			this.groupBox6.TabStop = false;
			this.groupBox6.Text = "Preferred Display Settings (Standalone player)";
			// 
			// checkBoxDisplayChangeResolution
			// 
			this.checkBoxDisplayChangeResolution.AutoSize = true;
			this.checkBoxDisplayChangeResolution.Dock = System.Windows.Forms.DockStyle.Top;
			this.checkBoxDisplayChangeResolution.Location = new System.Drawing.Point(6, 87);
			this.checkBoxDisplayChangeResolution.Name = "checkBoxDisplayChangeResolution";
			this.checkBoxDisplayChangeResolution.Size = new System.Drawing.Size(372, 17);
			this.checkBoxDisplayChangeResolution.TabIndex = 4;
			this.checkBoxDisplayChangeResolution.Text = "Change screen resolution to fit document";
			this.checkBoxDisplayChangeResolution.CheckedChanged += new System.EventHandler(this.checkBoxDisplayChangeResolution_CheckedChanged);
			// 
			// checkBoxDisplayWorkarea
			// 
			this.checkBoxDisplayWorkarea.AutoSize = true;
			this.checkBoxDisplayWorkarea.Dock = System.Windows.Forms.DockStyle.Top;
			this.checkBoxDisplayWorkarea.Location = new System.Drawing.Point(6, 70);
			this.checkBoxDisplayWorkarea.Name = "checkBoxDisplayWorkarea";
			this.checkBoxDisplayWorkarea.Size = new System.Drawing.Size(372, 17);
			this.checkBoxDisplayWorkarea.TabIndex = 3;
			this.checkBoxDisplayWorkarea.Text = "Set window size to workspace size";
			this.checkBoxDisplayWorkarea.CheckedChanged += new System.EventHandler(this.checkBoxDisplayWorkarea_CheckedChanged);
			// 
			// checkBoxDisplayUserResize
			// 
			this.checkBoxDisplayUserResize.AutoSize = true;
			this.checkBoxDisplayUserResize.Dock = System.Windows.Forms.DockStyle.Top;
			this.checkBoxDisplayUserResize.Location = new System.Drawing.Point(6, 53);
			this.checkBoxDisplayUserResize.Name = "checkBoxDisplayUserResize";
			this.checkBoxDisplayUserResize.Size = new System.Drawing.Size(372, 17);
			this.checkBoxDisplayUserResize.TabIndex = 2;
			this.checkBoxDisplayUserResize.Text = "Allow user resize (framed window only)";
			this.checkBoxDisplayUserResize.CheckedChanged += new System.EventHandler(this.checkBoxDisplayUserResize_CheckedChanged);
			// 
			// checkBoxWindowMask
			// 
			this.checkBoxWindowMask.AutoSize = true;
			this.checkBoxWindowMask.Dock = System.Windows.Forms.DockStyle.Top;
			this.checkBoxWindowMask.Location = new System.Drawing.Point(6, 36);
			this.checkBoxWindowMask.Name = "checkBoxWindowMask";
			this.checkBoxWindowMask.Size = new System.Drawing.Size(372, 17);
			this.checkBoxWindowMask.TabIndex = 1;
			this.checkBoxWindowMask.Text = "Use window mask (frameless window only)";
			this.checkBoxWindowMask.CheckedChanged += new System.EventHandler(this.checkBoxWindowMask_CheckedChanged);
			// 
			// checkBoxDisplayFrame
			// 
			this.checkBoxDisplayFrame.AutoSize = true;
			this.checkBoxDisplayFrame.Dock = System.Windows.Forms.DockStyle.Top;
			this.checkBoxDisplayFrame.Location = new System.Drawing.Point(6, 19);
			this.checkBoxDisplayFrame.Name = "checkBoxDisplayFrame";
			this.checkBoxDisplayFrame.Size = new System.Drawing.Size(372, 17);
			this.checkBoxDisplayFrame.TabIndex = 0;
			this.checkBoxDisplayFrame.Text = "Show window frame";
			this.checkBoxDisplayFrame.CheckedChanged += new System.EventHandler(this.checkBoxDisplayFrame_CheckedChanged);
			// 
			// groupPanel1
			// 
			this.groupPanel1.AutoSize = true;
			this.groupPanel1.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(157)))), ((int)(((byte)(185)))));
			this.groupPanel1.BorderTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(44)))), ((int)(((byte)(55)))), ((int)(((byte)(92)))));
			this.groupPanel1.Controls.Add(this.comboBoxDesktopDock);
			this.groupPanel1.Controls.Add(this.label1);
			this.groupPanel1.Dock = System.Windows.Forms.DockStyle.Top;
			this.groupPanel1.Location = new System.Drawing.Point(0, 259);
			this.groupPanel1.Name = "groupPanel1";
			this.groupPanel1.Padding = new System.Windows.Forms.Padding(6);
			this.groupPanel1.Size = new System.Drawing.Size(384, 59);
			this.groupPanel1.TabIndex = 2;
			this.groupPanel1.TabStop = false;
			this.groupPanel1.Text = "Desktop Docking (Standalone player, Pro Edition)";
			// 
			// comboBoxDesktopDock
			// 
			this.comboBoxDesktopDock.Dock = System.Windows.Forms.DockStyle.Top;
			this.comboBoxDesktopDock.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxDesktopDock.FormattingEnabled = true;
			this.comboBoxDesktopDock.Items.AddRange(new object[] {
            "none",
            "top",
            "left",
            "right",
            "bottom"});
			this.comboBoxDesktopDock.Location = new System.Drawing.Point(6, 32);
			this.comboBoxDesktopDock.Name = "comboBoxDesktopDock";
			this.comboBoxDesktopDock.Size = new System.Drawing.Size(372, 21);
			this.comboBoxDesktopDock.TabIndex = 5;
			this.comboBoxDesktopDock.SelectedIndexChanged += new System.EventHandler(this.comboBoxDesktopDock_SelectedIndexChanged);
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Dock = System.Windows.Forms.DockStyle.Top;
			this.label1.Location = new System.Drawing.Point(6, 19);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(94, 13);
			this.label1.TabIndex = 6;
			this.label1.Text = "Dock into desktop";
			// 
			// PropertiesDocumentSize
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.groupPanel1);
			this.Controls.Add(this.groupBox6);
			this.Controls.Add(this.docSize1);
			this.Name = "PropertiesDocumentSize";
			this.Size = new System.Drawing.Size(384, 323);
			this.groupBox6.ResumeLayout(false);
			this.groupBox6.PerformLayout();
			this.groupPanel1.ResumeLayout(false);
			this.groupPanel1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		private DXStudio.Gadgets.DocumentSizeControl docSize1;
		private DXStudio.Gadgets.GroupPanel groupBox6;
		private System.Windows.Forms.CheckBox checkBoxWindowMask;
		private System.Windows.Forms.CheckBox checkBoxDisplayFrame;
		private System.Windows.Forms.CheckBox checkBoxDisplayUserResize;
		private System.Windows.Forms.CheckBox checkBoxDisplayWorkarea;
		private System.Windows.Forms.CheckBox checkBoxDisplayChangeResolution;
		private Gadgets.GroupPanel groupPanel1;
		private System.Windows.Forms.ComboBox comboBoxDesktopDock;
		private System.Windows.Forms.Label label1;
	}
}
