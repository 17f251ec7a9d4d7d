/*
 * Shows three editor preference check boxes and moves their states to and from fields on the
 * shared DXStudioRootForm.Instance. RefreshData copies the fields into the check boxes, and each
 * wired CheckedChanged handler marks the page as changed. CommitData writes the states back only
 * when ShouldCommit allows it, then persists them with SaveRegistry.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using DXStudio.Gadgets;

namespace DXStudio.Instruments.Properties
{
	/// <summary>
	/// Property page for the editor display preferences.
	/// </summary>
	public class PropertiesPreferencesDisplay : UserControlProperties
	{
		private GroupPanel groupBox4;
		private GroupPanel groupPanel1;
		private System.Windows.Forms.CheckBox checkBoxSuspend;
		private System.Windows.Forms.CheckBox checkBoxNoTextures3D;
		private System.Windows.Forms.CheckBox checkBoxJoystick;

		private System.ComponentModel.IContainer components;

		/// <summary>
		/// Constructor.
		/// </summary>
		public PropertiesPreferencesDisplay()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// Update the GUI controls from the workspace.
		/// </summary>
		public override void RefreshData()
		{
			RefreshDataBegin();

			// The suspend check box is backed by the waitforpreviewexit field, so its label and
			// the field name differ; keep this pairing in step with the one in CommitData.
			checkBoxSuspend.Checked = DXStudioRootForm.Instance.waitforpreviewexit;
			checkBoxNoTextures3D.Checked = DXStudioRootForm.Instance.notextures3d;
			checkBoxJoystick.Checked = DXStudioRootForm.Instance.allowjoystick;
			

			RefreshDataEnd();
		}

		/// <summary>
		/// Commit the GUI data to the world.
		/// </summary>
		public override void CommitData()
		{
			// If the data hasn't changed, do nothing.
			if (ShouldCommit() == false) return ;
		
			// All three fields are assigned before SaveRegistry runs, so the saved settings
			// include every value from this page.
			DXStudioRootForm.Instance.notextures3d = checkBoxNoTextures3D.Checked;
			DXStudioRootForm.Instance.waitforpreviewexit = checkBoxSuspend.Checked;
			DXStudioRootForm.Instance.allowjoystick = checkBoxJoystick.Checked;
			DXStudioRootForm.Instance.SaveRegistry();
		}

		private void checkBoxAcceleration_CheckedChanged(object sender, System.EventArgs e)
		{
			Changed(true);
		}

		private void checkBoxSuspend_CheckedChanged(object sender, System.EventArgs e)
		{
			// This only marks the page as changed; the check box's value itself is read later, in
			// CommitData.
			Changed(true);
		}

		private void checkBoxNoViewportTooltips_CheckedChanged(object sender, System.EventArgs e)
		{
			Changed(true);
		}

		private void checkBoxNoTextures3D_CheckedChanged(object sender, System.EventArgs e)
		{
			Changed(true);
		}

		private void checkBoxJoystick_CheckedChanged(object sender, System.EventArgs e)
		{
			Changed(true);
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.groupBox4 = new DXStudio.Gadgets.GroupPanel();
            this.checkBoxJoystick = new System.Windows.Forms.CheckBox();
            this.checkBoxNoTextures3D = new System.Windows.Forms.CheckBox();
            this.groupPanel1 = new DXStudio.Gadgets.GroupPanel();
            this.checkBoxSuspend = new System.Windows.Forms.CheckBox();
            this.groupBox4.SuspendLayout();
            this.groupPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox4
            // 
            this.groupBox4.AutoSize = true;
            this.groupBox4.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(157)))), ((int)(((byte)(185)))));
            this.groupBox4.BorderTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(44)))), ((int)(((byte)(55)))), ((int)(((byte)(92)))));
            this.groupBox4.Controls.Add(this.checkBoxJoystick);
            this.groupBox4.Controls.Add(this.checkBoxNoTextures3D);
            this.groupBox4.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox4.Location = new System.Drawing.Point(0, 0);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Padding = new System.Windows.Forms.Padding(6);
            this.groupBox4.Size = new System.Drawing.Size(384, 59);
            this.groupBox4.TabIndex = 1;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Editor";
            // 
            // checkBoxJoystick
            // 
            this.checkBoxJoystick.AutoSize = true;
            this.checkBoxJoystick.Dock = System.Windows.Forms.DockStyle.Top;
            this.checkBoxJoystick.Location = new System.Drawing.Point(6, 36);
            this.checkBoxJoystick.Name = "checkBoxJoystick";
            this.checkBoxJoystick.Size = new System.Drawing.Size(372, 17);
            this.checkBoxJoystick.TabIndex = 1;
            this.checkBoxJoystick.Text = "Allow joystick control of viewports";
            this.checkBoxJoystick.CheckedChanged += new System.EventHandler(this.checkBoxJoystick_CheckedChanged);
            // 
            // checkBoxNoTextures3D
            // 
            this.checkBoxNoTextures3D.AutoSize = true;
            this.checkBoxNoTextures3D.Dock = System.Windows.Forms.DockStyle.Top;
            this.checkBoxNoTextures3D.Location = new System.Drawing.Point(6, 19);
            this.checkBoxNoTextures3D.Name = "checkBoxNoTextures3D";
            this.checkBoxNoTextures3D.Size = new System.Drawing.Size(372, 17);
            this.checkBoxNoTextures3D.TabIndex = 0;
            this.checkBoxNoTextures3D.Text = "Don\'t load textures into the 3D editor (faster)";
            this.checkBoxNoTextures3D.CheckedChanged += new System.EventHandler(this.checkBoxNoTextures3D_CheckedChanged);
            // 
            // groupPanel1
            // 
            this.groupPanel1.AutoSize = true;
            this.groupPanel1.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(157)))), ((int)(((byte)(185)))));
            this.groupPanel1.BorderTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(44)))), ((int)(((byte)(55)))), ((int)(((byte)(92)))));
            this.groupPanel1.Controls.Add(this.checkBoxSuspend);
            this.groupPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupPanel1.Location = new System.Drawing.Point(0, 59);
            this.groupPanel1.Name = "groupPanel1";
            this.groupPanel1.Padding = new System.Windows.Forms.Padding(6);
            this.groupPanel1.Size = new System.Drawing.Size(384, 42);
            this.groupPanel1.TabIndex = 2;
            this.groupPanel1.TabStop = false;
            this.groupPanel1.Text = "Preview";
            // 
            // checkBoxSuspend
            // 
            this.checkBoxSuspend.AutoSize = true;
            this.checkBoxSuspend.Dock = System.Windows.Forms.DockStyle.Top;
            this.checkBoxSuspend.Location = new System.Drawing.Point(6, 19);
            this.checkBoxSuspend.Name = "checkBoxSuspend";
            this.checkBoxSuspend.Size = new System.Drawing.Size(372, 17);
            this.checkBoxSuspend.TabIndex = 0;
            this.checkBoxSuspend.Text = "Save video memory by suspending editor while the player is active";
            this.checkBoxSuspend.CheckedChanged += new System.EventHandler(this.checkBoxSuspend_CheckedChanged);
            // 
            // PropertiesPreferencesDisplay
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupPanel1);
            this.Controls.Add(this.groupBox4);
            this.Name = "PropertiesPreferencesDisplay";
            this.Size = new System.Drawing.Size(384, 438);
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.groupPanel1.ResumeLayout(false);
            this.groupPanel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion
	}
}
