namespace DXStudio.Gadgets
{
    partial class FontSelectionControl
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

        private void InitializeComponent()
        {
            this.buttonFontChange = new System.Windows.Forms.Button();
            this.textBoxFontFamily = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.valueSpinnerFontSize = new ValueSpinnerControl();
            this.SuspendLayout();
            // 
            // buttonFontChange
            // 
            this.buttonFontChange.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonFontChange.Location = new System.Drawing.Point(202, 25);
            this.buttonFontChange.Name = "buttonFontChange";
            this.buttonFontChange.Size = new System.Drawing.Size(25, 23);
            this.buttonFontChange.TabIndex = 11;
            this.buttonFontChange.Text = "...";
            this.buttonFontChange.UseVisualStyleBackColor = true;
            this.buttonFontChange.Click += new System.EventHandler(this.buttonFontChange_Click);
            // 
            // textBoxFontFamily
            // 
            this.textBoxFontFamily.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxFontFamily.Location = new System.Drawing.Point(14, 27);
            this.textBoxFontFamily.Name = "textBoxFontFamily";
            this.textBoxFontFamily.ReadOnly = true;
            this.textBoxFontFamily.Size = new System.Drawing.Size(182, 20);
            this.textBoxFontFamily.TabIndex = 10;
            // 
            // label6
            // 
            this.label6.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(230, 11);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(30, 13);
            this.label6.TabIndex = 8;
            this.label6.Text = "&Size:";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(11, 11);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(63, 13);
            this.label5.TabIndex = 7;
            this.label5.Text = "&Font Family:";
            // 
            // valueSpinnerFontSize
            // 
            this.valueSpinnerFontSize.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.valueSpinnerFontSize.BackColor = System.Drawing.Color.Transparent;
            this.valueSpinnerFontSize.DecimalPlaces = 0;
            this.valueSpinnerFontSize.IgnoreDecimalPlaces = 0;
            this.valueSpinnerFontSize.Location = new System.Drawing.Point(233, 27);
            this.valueSpinnerFontSize.Max = 48F;
            this.valueSpinnerFontSize.MaximumSize = new System.Drawing.Size(1280, 20);
            this.valueSpinnerFontSize.Min = 8F;
            this.valueSpinnerFontSize.MinimumSize = new System.Drawing.Size(32, 20);
            this.valueSpinnerFontSize.Name = "valueSpinnerFontSize";
            this.valueSpinnerFontSize.Size = new System.Drawing.Size(54, 20);
            this.valueSpinnerFontSize.TabIndex = 9;
            this.valueSpinnerFontSize.UseChanging = false;
            this.valueSpinnerFontSize.Value = 10F;
            this.valueSpinnerFontSize.ValueChanged += new System.EventHandler(this.valueSpinnerFontSize_ValueChanged);
            // 
            // FontSelectionControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.buttonFontChange);
            this.Controls.Add(this.textBoxFontFamily);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.valueSpinnerFontSize);
            this.Name = "FontSelectionControl";
            this.Size = new System.Drawing.Size(303, 61);
            this.Load += new System.EventHandler(this.FontSelectionControl_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button buttonFontChange;
        private System.Windows.Forms.TextBox textBoxFontFamily;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private ValueSpinnerControl valueSpinnerFontSize;
    }
}
