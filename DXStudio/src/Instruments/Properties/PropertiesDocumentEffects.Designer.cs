namespace DXStudio.Instruments.Properties
{
    partial class PropertiesDocumentEffects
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
            this.effects1 = new EffectsControl();
            this.SuspendLayout();
            // 
            // effects1
            // 
            this.effects1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.effects1.Location = new System.Drawing.Point(0, 0);
            this.effects1.Name = "effects1";
            this.effects1.Size = new System.Drawing.Size(384, 438);
            this.effects1.TabIndex = 0;
            // 
            // PropertiesDocumentEffects
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.effects1);
            this.Name = "PropertiesDocumentEffects";
            this.Size = new System.Drawing.Size(384, 438);
            this.ResumeLayout(false);

        }
 
        #endregion
        private EffectsControl effects1;
    }
}
