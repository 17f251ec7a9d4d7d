using System.ComponentModel;
using System.Drawing;

namespace DXStudio.Gadgets
{
    partial class ValueSpinnerControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;
        private System.Windows.Forms.TextBox textBox1;
        private DevComponents.DotNetBar.SuperTooltip superTooltip1;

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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ValueSpinnerControl));
			this.textBox1 = new System.Windows.Forms.TextBox();
			this.superTooltip1 = new DevComponents.DotNetBar.SuperTooltip();
			this.SuspendLayout();
			// 
			// textBox1
			// 
			this.textBox1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.textBox1.Location = new System.Drawing.Point(0, 0);
			this.textBox1.Name = "textBox1";
			this.textBox1.Size = new System.Drawing.Size(234, 20);
			this.superTooltip1.SetSuperTooltip(this.textBox1, new DevComponents.DotNetBar.SuperTooltipInfo("Value Spinner", "", resources.GetString("textBox1.SuperTooltip"), null, null, DevComponents.DotNetBar.eTooltipColor.Lemon, true, false, new System.Drawing.Size(0, 0)));
			this.textBox1.TabIndex = 0;
			this.textBox1.TextChanged += new System.EventHandler(this.doubleInput1_ValueChanged);
			this.textBox1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.doubleInput1_MouseMove);
			this.textBox1.Validated += new System.EventHandler(this.doubleInput1_Validated);
			this.textBox1.Leave += new System.EventHandler(this.doubleInput1_Leave);
			this.textBox1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.doubleInput1_MouseDown);
			this.textBox1.Enter += new System.EventHandler(this.doubleInput1_Enter);
			this.textBox1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.doubleInput1_MouseUp);
			this.textBox1.SizeChanged += new System.EventHandler(this.doubleInput1_SizeChanged);	
			// 
			// superTooltip1
			// 
			this.superTooltip1.LicenseKey = "YOUR-DOTNETBAR-LICENSE-KEY";
			// 
			// ValueSpinnerControl
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.AutoSize = true;
			this.Controls.Add(this.textBox1);
			this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Margin = new System.Windows.Forms.Padding(0);
			this.MinimumSize = new System.Drawing.Size(20, 20);
			this.Name = "ValueSpinnerControl";
			this.Size = new System.Drawing.Size(234, 20);
			this.Load += new System.EventHandler(this.ValueSpinner_Load);
			this.ResumeLayout(false);
			this.PerformLayout();

        }

        #endregion
    }
}
