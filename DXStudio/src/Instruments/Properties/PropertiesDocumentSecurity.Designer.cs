using DXStudio.Gadgets;
namespace DXStudio.Instruments.Properties
{
    using System;
    using System.Windows.Forms;
    using DXStudio.Gadgets;

    partial class PropertiesDocumentSecurity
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
            this.groupBoxEncryption = new GroupPanel();
            this.checkBoxAllowPlayerDecrypt = new System.Windows.Forms.CheckBox();
            this.checkBoxEncrypt = new System.Windows.Forms.CheckBox();
            this.textBoxPassword = new System.Windows.Forms.TextBox();
            this.groupBoxCache = new GroupPanel();
            this.checkBoxNoCache = new System.Windows.Forms.CheckBox();
            this.groupBoxEncryption.SuspendLayout();
            this.groupBoxCache.SuspendLayout();
            this.SuspendLayout();

            this.groupBoxEncryption.AutoSize = true;
            this.groupBoxEncryption.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(157)))), ((int)(((byte)(185)))));
            this.groupBoxEncryption.BorderTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(44)))), ((int)(((byte)(55)))), ((int)(((byte)(92)))));
            this.groupBoxEncryption.Controls.Add(this.checkBoxAllowPlayerDecrypt);
            this.groupBoxEncryption.Controls.Add(this.textBoxPassword);
            this.groupBoxEncryption.Controls.Add(this.checkBoxEncrypt);
            this.groupBoxEncryption.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBoxEncryption.Location = new System.Drawing.Point(0, 0);
            this.groupBoxEncryption.Name = "groupBoxEncryption";
            this.groupBoxEncryption.Padding = new System.Windows.Forms.Padding(6);
            this.groupBoxEncryption.Size = new System.Drawing.Size(384, 79);
            this.groupBoxEncryption.TabIndex = 0;
            this.groupBoxEncryption.TabStop = false;
            this.groupBoxEncryption.Text = "Document Encryption (Standard/Pro Editions)";

            this.checkBoxAllowPlayerDecrypt.AutoSize = true;
            this.checkBoxAllowPlayerDecrypt.BackColor = System.Drawing.Color.Transparent;
            this.checkBoxAllowPlayerDecrypt.Dock = System.Windows.Forms.DockStyle.Top;
            this.checkBoxAllowPlayerDecrypt.Location = new System.Drawing.Point(6, 56);
            this.checkBoxAllowPlayerDecrypt.Name = "checkBoxAllowPlayerDecrypt";
            this.checkBoxAllowPlayerDecrypt.Size = new System.Drawing.Size(372, 17);
            this.checkBoxAllowPlayerDecrypt.TabIndex = 2;
            this.checkBoxAllowPlayerDecrypt.Text = "Allow DX Studio Player to decrypt without password";
            this.checkBoxAllowPlayerDecrypt.UseVisualStyleBackColor = false;
            this.checkBoxAllowPlayerDecrypt.CheckedChanged += new System.EventHandler(this.checkBoxAllowPlayerDecrypt_CheckedChanged);
            // 
            // checkBoxEncrypt
            // 
            this.checkBoxEncrypt.AutoSize = true;
            this.checkBoxEncrypt.BackColor = System.Drawing.Color.Transparent;
            this.checkBoxEncrypt.Dock = System.Windows.Forms.DockStyle.Top;
            this.checkBoxEncrypt.Location = new System.Drawing.Point(6, 19);
            this.checkBoxEncrypt.Name = "checkBoxEncrypt";
            this.checkBoxEncrypt.Size = new System.Drawing.Size(372, 17);
            this.checkBoxEncrypt.TabIndex = 0;
            this.checkBoxEncrypt.Text = "Encrypt with password:";
            this.checkBoxEncrypt.UseVisualStyleBackColor = false;

            this.textBoxPassword.Dock = System.Windows.Forms.DockStyle.Top;
            this.textBoxPassword.Location = new System.Drawing.Point(6, 36);
            this.textBoxPassword.Name = "textBoxPassword";
            this.textBoxPassword.Size = new System.Drawing.Size(372, 20);
            this.textBoxPassword.TabIndex = 1;
            this.checkBoxEncrypt.CheckedChanged += new System.EventHandler(this.checkBoxEncrypt_CheckedChanged);
            this.textBoxPassword.TextChanged += new System.EventHandler(this.textBoxPassword_TextChanged);

            this.groupBoxCache.AutoSize = true;
            this.groupBoxCache.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(157)))), ((int)(((byte)(185)))));
            this.groupBoxCache.BorderTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(44)))), ((int)(((byte)(55)))), ((int)(((byte)(92)))));
            this.groupBoxCache.Controls.Add(this.checkBoxNoCache);
            this.groupBoxCache.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBoxCache.Location = new System.Drawing.Point(0, 79);
            this.groupBoxCache.Name = "groupBoxCache";
            this.groupBoxCache.Padding = new System.Windows.Forms.Padding(6);
            this.groupBoxCache.Size = new System.Drawing.Size(384, 42);
            this.groupBoxCache.TabIndex = 1;
            this.groupBoxCache.TabStop = false;
            this.groupBoxCache.Text = "Document Cache (Standard/Pro Editions)";
            this.groupBoxCache.Enter += new System.EventHandler(this.groupBoxCache_Enter);
            // 
            // checkBoxNoCache
            // 
            this.checkBoxNoCache.AutoSize = true;
            this.checkBoxNoCache.BackColor = System.Drawing.Color.Transparent;
            this.checkBoxNoCache.Dock = System.Windows.Forms.DockStyle.Top;
            this.checkBoxNoCache.Location = new System.Drawing.Point(6, 19);
            this.checkBoxNoCache.Name = "checkBoxNoCache";
            this.checkBoxNoCache.Size = new System.Drawing.Size(372, 17);
            this.checkBoxNoCache.TabIndex = 0;
            this.checkBoxNoCache.Text = "Do not save temporary files to cache";
            this.checkBoxNoCache.UseVisualStyleBackColor = false;
            this.checkBoxNoCache.CheckedChanged += new System.EventHandler(this.checkBoxNoCache_CheckedChanged);
            
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBoxCache);
            this.Controls.Add(this.groupBoxEncryption);
            this.Name = "PropertiesDocumentSecurity";
            this.Size = new System.Drawing.Size(384, 438);

            this.groupBoxEncryption.ResumeLayout(false);
            this.groupBoxEncryption.PerformLayout();
            this.groupBoxCache.ResumeLayout(false);
            this.groupBoxCache.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
