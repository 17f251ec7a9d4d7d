namespace DXStudio.Instruments
{
    partial class MeshPickerControl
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
            this.comboBoxMesh = new System.Windows.Forms.ComboBox();
            this.bar1 = new DevComponents.DotNetBar.Bar();
            this.buttonItemMeshAdd = new DevComponents.DotNetBar.ButtonItem();
            ((System.ComponentModel.ISupportInitialize)(this.bar1)).BeginInit();
            this.SuspendLayout();
            // 
            // comboBoxMesh
            // 
            this.comboBoxMesh.Dock = System.Windows.Forms.DockStyle.Top;
            this.comboBoxMesh.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBoxMesh.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxMesh.IntegralHeight = false;
            this.comboBoxMesh.ItemHeight = 51;
            this.comboBoxMesh.Location = new System.Drawing.Point(0, 0);
            this.comboBoxMesh.Name = "comboBoxMesh";
            this.comboBoxMesh.Size = new System.Drawing.Size(150, 57);
            this.comboBoxMesh.TabIndex = 27;
            this.comboBoxMesh.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.comboBoxMesh_DrawItem);
            this.comboBoxMesh.SelectedIndexChanged += new System.EventHandler(this.comboBoxMesh_SelectedIndexChanged);
            // 
            // bar1
            // 
            this.bar1.CanCustomize = false;
            this.bar1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.bar1.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.buttonItemMeshAdd});
            this.bar1.Location = new System.Drawing.Point(0, 57);
            this.bar1.Name = "bar1";
            this.bar1.RoundCorners = false;
            this.bar1.Size = new System.Drawing.Size(150, 33);
            this.bar1.Stretch = true;
            this.bar1.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.bar1.TabIndex = 29;
            this.bar1.TabStop = false;
            this.bar1.Text = "bar1";
            // 
            // buttonItemMeshAdd
            // 
            this.buttonItemMeshAdd.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.buttonItemMeshAdd.Image = global::DXStudio.Properties.Resources.add_24;
            this.buttonItemMeshAdd.Name = "buttonItemMeshAdd";
            this.buttonItemMeshAdd.SubItemsExpandWidth = 11;
            this.buttonItemMeshAdd.Text = "Add Mesh";
            this.buttonItemMeshAdd.Click += new System.EventHandler(this.buttonItemResourceAdd_Click);
            // 
            // MeshPicker
            // 
            this.Controls.Add(this.comboBoxMesh);
            this.Controls.Add(this.bar1);
            this.Name = "MeshPicker";
            this.Size = new System.Drawing.Size(150, 90);
            ((System.ComponentModel.ISupportInitialize)(this.bar1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ComboBox comboBoxMesh;
        private DevComponents.DotNetBar.Bar bar1;
        private DevComponents.DotNetBar.ButtonItem buttonItemMeshAdd;
    }
}
