using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ICSharpCode.SharpZipLib.Zip;
using System.Resources;
using System.Web.Services.Protocols;
using System.Xml.Schema;
using System.Security.Cryptography;
using DXStudio.Own3D;
using System.Management;
namespace DXStudio.Instruments
{
	public partial class AttachmentControl : System.Windows.Forms.UserControl
	{
		#region Component Designer generated code
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
        private void InitializeComponent()
        {
            DXStudio.Own3D.Vector3 offsetRotInitial = new DXStudio.Own3D.Vector3();
            DXStudio.Own3D.Vector3 offsetPosInitial = new DXStudio.Own3D.Vector3();
            this.uxTargetOptionsGroupPanel = new DXStudio.Gadgets.GroupPanel();
            this.panelAttachOptions = new System.Windows.Forms.Panel();
            this.panelBox = new System.Windows.Forms.Panel();
            this.buttonOffsetRotGet = new System.Windows.Forms.Button();
            this.xyzOffsetRot = new DXStudio.Gadgets.XYZControl();
            this.label3 = new System.Windows.Forms.Label();
            this.buttonOffsetPosGet = new System.Windows.Forms.Button();
            this.xyzOffsetPos = new DXStudio.Gadgets.XYZControl();
            this.label2 = new System.Windows.Forms.Label();
            this.checkBoxAttachScale = new System.Windows.Forms.CheckBox();
            this.checkBoxAttachRot = new System.Windows.Forms.CheckBox();
            this.checkBoxAttachPos = new System.Windows.Forms.CheckBox();
            this.textBoxSubgroup = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.label6 = new System.Windows.Forms.Label();
            this.panelObject = new System.Windows.Forms.Panel();
            this.uxObjectSetFlowLayoutPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.labelObject = new System.Windows.Forms.Label();
            this.buttonObject = new DevComponents.DotNetBar.ButtonX();
            this.label5 = new System.Windows.Forms.Label();
            this.uxTargetOptionsGroupPanel.SuspendLayout();
            this.panelAttachOptions.SuspendLayout();
            this.panelBox.SuspendLayout();
            this.panelObject.SuspendLayout();
            this.uxObjectSetFlowLayoutPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // uxTargetOptionsGroupPanel
            // 
            this.uxTargetOptionsGroupPanel.AutoSize = true;
            this.uxTargetOptionsGroupPanel.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(157)))), ((int)(((byte)(185)))));
            this.uxTargetOptionsGroupPanel.BorderTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(44)))), ((int)(((byte)(55)))), ((int)(((byte)(92)))));
            this.uxTargetOptionsGroupPanel.Controls.Add(this.panelAttachOptions);
            this.uxTargetOptionsGroupPanel.Controls.Add(this.panelObject);
            this.uxTargetOptionsGroupPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.uxTargetOptionsGroupPanel.Location = new System.Drawing.Point(0, 0);
            this.uxTargetOptionsGroupPanel.Name = "uxTargetOptionsGroupPanel";
            this.uxTargetOptionsGroupPanel.Size = new System.Drawing.Size(256, 263);
            this.uxTargetOptionsGroupPanel.TabIndex = 2;
            this.uxTargetOptionsGroupPanel.TabStop = false;
            this.uxTargetOptionsGroupPanel.Text = "Attach To";
            // 
            // panelAttachOptions
            // 
            this.panelAttachOptions.AutoSize = true;
            this.panelAttachOptions.Controls.Add(this.panelBox);
            this.panelAttachOptions.Controls.Add(this.checkBoxAttachScale);
            this.panelAttachOptions.Controls.Add(this.checkBoxAttachRot);
            this.panelAttachOptions.Controls.Add(this.checkBoxAttachPos);
            this.panelAttachOptions.Controls.Add(this.textBoxSubgroup);
            this.panelAttachOptions.Controls.Add(this.label6);
            this.panelAttachOptions.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelAttachOptions.Location = new System.Drawing.Point(3, 52);
            this.panelAttachOptions.Name = "panelAttachOptions";
            this.panelAttachOptions.Size = new System.Drawing.Size(250, 208);
            this.panelAttachOptions.TabIndex = 15;
            // 
            // panelBox
            // 
            this.panelBox.AutoSize = true;
            this.panelBox.Controls.Add(this.buttonOffsetRotGet);
            this.panelBox.Controls.Add(this.xyzOffsetRot);
            this.panelBox.Controls.Add(this.label3);
            this.panelBox.Controls.Add(this.buttonOffsetPosGet);
            this.panelBox.Controls.Add(this.xyzOffsetPos);
            this.panelBox.Controls.Add(this.label2);
            this.panelBox.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelBox.Location = new System.Drawing.Point(0, 84);
            this.panelBox.Name = "panelBox";
            this.panelBox.Size = new System.Drawing.Size(250, 124);
            this.panelBox.TabIndex = 20;
            // 
            // buttonOffsetRotGet
            // 
            this.buttonOffsetRotGet.Dock = System.Windows.Forms.DockStyle.Top;
            this.buttonOffsetRotGet.Location = new System.Drawing.Point(0, 101);
            this.buttonOffsetRotGet.Name = "buttonOffsetRotGet";
            this.buttonOffsetRotGet.Size = new System.Drawing.Size(250, 23);
            this.buttonOffsetRotGet.TabIndex = 24;
            this.buttonOffsetRotGet.Text = "Get From Current Rotation";
            this.buttonOffsetRotGet.UseVisualStyleBackColor = true;
            this.buttonOffsetRotGet.Click += new System.EventHandler(this.buttonOffsetRotGet_Click);
            // 
            // xyzOffsetRot
            // 
            this.xyzOffsetRot.Dock = System.Windows.Forms.DockStyle.Top;
            this.xyzOffsetRot.Location = new System.Drawing.Point(0, 75);
            this.xyzOffsetRot.Name = "xyzOffsetRot";
            this.xyzOffsetRot.Size = new System.Drawing.Size(250, 26);
            this.xyzOffsetRot.TabIndex = 3;
            this.xyzOffsetRot.UseZ = true;
            this.xyzOffsetRot.Value = offsetRotInitial;
            this.xyzOffsetRot.X = 0F;
            this.xyzOffsetRot.Y = 0F;
            this.xyzOffsetRot.Z = 0F;
            this.xyzOffsetRot.ValueChanged += new System.EventHandler(this.xyzOffsetRot_ValueChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Dock = System.Windows.Forms.DockStyle.Top;
            this.label3.Location = new System.Drawing.Point(0, 62);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(143, 13);
            this.label3.TabIndex = 15;
            this.label3.Text = "Offset Rotation XYZ degrees";
            // 
            // buttonOffsetPosGet
            // 
            this.buttonOffsetPosGet.Dock = System.Windows.Forms.DockStyle.Top;
            this.buttonOffsetPosGet.Location = new System.Drawing.Point(0, 39);
            this.buttonOffsetPosGet.Name = "buttonOffsetPosGet";
            this.buttonOffsetPosGet.Size = new System.Drawing.Size(250, 23);
            this.buttonOffsetPosGet.TabIndex = 23;
            this.buttonOffsetPosGet.Text = "Get From Current Position";
            this.buttonOffsetPosGet.UseVisualStyleBackColor = true;
            this.buttonOffsetPosGet.Click += new System.EventHandler(this.buttonOffsetPosGet_Click);
            // 
            // xyzOffsetPos
            // 
            this.xyzOffsetPos.Dock = System.Windows.Forms.DockStyle.Top;
            this.xyzOffsetPos.Location = new System.Drawing.Point(0, 13);
            this.xyzOffsetPos.Name = "xyzOffsetPos";
            this.xyzOffsetPos.Size = new System.Drawing.Size(250, 26);
            this.xyzOffsetPos.TabIndex = 2;
            this.xyzOffsetPos.UseZ = true;
            this.xyzOffsetPos.Value = offsetPosInitial;
            this.xyzOffsetPos.X = 0F;
            this.xyzOffsetPos.Y = 0F;
            this.xyzOffsetPos.Z = 0F;
            this.xyzOffsetPos.ValueChanged += new System.EventHandler(this.xyzOffsetPos_ValueChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Dock = System.Windows.Forms.DockStyle.Top;
            this.label2.Location = new System.Drawing.Point(0, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(99, 13);
            this.label2.TabIndex = 15;
            this.label2.Text = "Offset Position XYZ";
            // 
            // checkBoxAttachScale
            // 
            this.checkBoxAttachScale.AutoSize = true;
            this.checkBoxAttachScale.Dock = System.Windows.Forms.DockStyle.Top;
            this.checkBoxAttachScale.Location = new System.Drawing.Point(0, 67);
            this.checkBoxAttachScale.Name = "checkBoxAttachScale";
            this.checkBoxAttachScale.Size = new System.Drawing.Size(250, 17);
            this.checkBoxAttachScale.TabIndex = 19;
            this.checkBoxAttachScale.Text = "Attach scale";
            this.checkBoxAttachScale.UseVisualStyleBackColor = true;
            this.checkBoxAttachScale.CheckedChanged += new System.EventHandler(this.checkBoxAttachScale_CheckedChanged);
            // 
            // checkBoxAttachRot
            // 
            this.checkBoxAttachRot.AutoSize = true;
            this.checkBoxAttachRot.Dock = System.Windows.Forms.DockStyle.Top;
            this.checkBoxAttachRot.Location = new System.Drawing.Point(0, 50);
            this.checkBoxAttachRot.Name = "checkBoxAttachRot";
            this.checkBoxAttachRot.Size = new System.Drawing.Size(250, 17);
            this.checkBoxAttachRot.TabIndex = 17;
            this.checkBoxAttachRot.Text = "Attach rot";
            this.checkBoxAttachRot.UseVisualStyleBackColor = true;
            this.checkBoxAttachRot.CheckedChanged += new System.EventHandler(this.checkBoxAttachRot_CheckedChanged);
            // 
            // checkBoxAttachPos
            // 
            this.checkBoxAttachPos.AutoSize = true;
            this.checkBoxAttachPos.Dock = System.Windows.Forms.DockStyle.Top;
            this.checkBoxAttachPos.Location = new System.Drawing.Point(0, 33);
            this.checkBoxAttachPos.Name = "checkBoxAttachPos";
            this.checkBoxAttachPos.Size = new System.Drawing.Size(250, 17);
            this.checkBoxAttachPos.TabIndex = 16;
            this.checkBoxAttachPos.Text = "Attach pos";
            this.checkBoxAttachPos.UseVisualStyleBackColor = true;
            this.checkBoxAttachPos.CheckedChanged += new System.EventHandler(this.checkBoxAttachPos_CheckedChanged);
            // 
            // textBoxSubgroup
            // 
            this.textBoxSubgroup.Border.Class = "TextBoxBorder";
            this.textBoxSubgroup.Dock = System.Windows.Forms.DockStyle.Top;
            this.textBoxSubgroup.Location = new System.Drawing.Point(0, 13);
            this.textBoxSubgroup.Name = "textBoxSubgroup";
            this.textBoxSubgroup.Size = new System.Drawing.Size(250, 20);
            this.textBoxSubgroup.TabIndex = 18;
            this.textBoxSubgroup.TextChanged += new System.EventHandler(this.textBoxSubgroup_Validated);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Dock = System.Windows.Forms.DockStyle.Top;
            this.label6.Location = new System.Drawing.Point(0, 0);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(53, 13);
            this.label6.TabIndex = 15;
            this.label6.Text = "Subgroup";
            // 
            // panelObject
            // 
            this.panelObject.AutoSize = true;
            this.panelObject.Controls.Add(this.uxObjectSetFlowLayoutPanel);
            this.panelObject.Controls.Add(this.label5);
            this.panelObject.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelObject.Location = new System.Drawing.Point(3, 16);
            this.panelObject.Name = "panelObject";
            this.panelObject.Size = new System.Drawing.Size(250, 36);
            this.panelObject.TabIndex = 13;
            // 
            // uxObjectSetFlowLayoutPanel
            // 
            this.uxObjectSetFlowLayoutPanel.Controls.Add(this.labelObject);
            this.uxObjectSetFlowLayoutPanel.Controls.Add(this.buttonObject);
            this.uxObjectSetFlowLayoutPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.uxObjectSetFlowLayoutPanel.Location = new System.Drawing.Point(0, 13);
            this.uxObjectSetFlowLayoutPanel.Name = "uxObjectSetFlowLayoutPanel";
            this.uxObjectSetFlowLayoutPanel.Size = new System.Drawing.Size(250, 23);
            this.uxObjectSetFlowLayoutPanel.TabIndex = 3;
            // 
            // labelObject
            // 
            this.labelObject.AutoSize = true;
            this.labelObject.Location = new System.Drawing.Point(3, 5);
            this.labelObject.Margin = new System.Windows.Forms.Padding(3, 5, 3, 0);
            this.labelObject.Name = "labelObject";
            this.labelObject.Size = new System.Drawing.Size(50, 13);
            this.labelObject.TabIndex = 0;
            this.labelObject.Text = "[Nothing]";
            this.labelObject.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // buttonObject
            // 
            this.buttonObject.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonObject.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.buttonObject.Location = new System.Drawing.Point(59, 0);
            this.buttonObject.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.buttonObject.Name = "buttonObject";
            this.buttonObject.Size = new System.Drawing.Size(28, 23);
            this.buttonObject.TabIndex = 1;
            this.buttonObject.Text = "...";
            this.buttonObject.Click += new System.EventHandler(this.buttonObject_Click);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Dock = System.Windows.Forms.DockStyle.Top;
            this.label5.Location = new System.Drawing.Point(0, 0);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(38, 13);
            this.label5.TabIndex = 5;
            this.label5.Text = "Object";
            // 
            // AttachmentControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.Controls.Add(this.uxTargetOptionsGroupPanel);
            this.Name = "AttachmentControl";
            this.Size = new System.Drawing.Size(256, 263);
            this.uxTargetOptionsGroupPanel.ResumeLayout(false);
            this.uxTargetOptionsGroupPanel.PerformLayout();
            this.panelAttachOptions.ResumeLayout(false);
            this.panelAttachOptions.PerformLayout();
            this.panelBox.ResumeLayout(false);
            this.panelBox.PerformLayout();
            this.panelObject.ResumeLayout(false);
            this.panelObject.PerformLayout();
            this.uxObjectSetFlowLayoutPanel.ResumeLayout(false);
            this.uxObjectSetFlowLayoutPanel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
		#endregion

        private DXStudio.Gadgets.GroupPanel uxTargetOptionsGroupPanel;
		private System.Windows.Forms.Panel panelObject;
		private System.Windows.Forms.FlowLayoutPanel uxObjectSetFlowLayoutPanel;
		private System.Windows.Forms.Label labelObject;
		private DevComponents.DotNetBar.ButtonX buttonObject;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Panel panelAttachOptions;
		private System.Windows.Forms.Panel panelBox;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label2;
		private DXStudio.Gadgets.XYZControl xyzOffsetRot;
		private DXStudio.Gadgets.XYZControl xyzOffsetPos;
		private System.Windows.Forms.CheckBox checkBoxAttachScale;
		private System.Windows.Forms.CheckBox checkBoxAttachRot;
		private System.Windows.Forms.CheckBox checkBoxAttachPos;
		private DevComponents.DotNetBar.Controls.TextBoxX textBoxSubgroup;
		private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Button buttonOffsetRotGet;
        private System.Windows.Forms.Button buttonOffsetPosGet;
	}
}
