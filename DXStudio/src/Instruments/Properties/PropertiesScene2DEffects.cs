/*
 * A 2D scene properties panel. Its upper EffectsControl is linked to the world, and its lower list
 * shows the src of each effectdef element directly under the package root. Removing an entry
 * deletes that effectdef node and drops the matching package entry when IsMarkUsed reports it
 * unused. It then marks the panel changed. CommitData records a "Set Scene Effects" change on the
 * world only when ShouldCommit allows it.
 */
using System;
using System.Xml;
using System.Xml.XPath;

namespace DXStudio.Instruments.Properties
{
	public class PropertiesScene2DEffects : UserControlProperties
	{
		private System.ComponentModel.IContainer components;
        private EffectsControl effects1;
        private System.Windows.Forms.Panel panelEffectDefs;
		private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
		private System.Windows.Forms.ToolStripMenuItem removeToolStripMenuItem;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.ListBox listBoxEffectDefs;

        public PropertiesScene2DEffects()
		{
			InitializeComponent();
		}

        public override void RefreshData()
        {
            // The Begin and End calls bracket the whole rebuild, including the link and the list
            // refill.
            RefreshDataBegin();
            
            this.effects1.Link(this.world);

            XPathNavigator nav = world.pck.Root.CreateNavigator();
            // child:: only finds effectdef elements that are direct children of the root, not
            // deeper ones.
            XPathNodeIterator iterator = nav.Select("child::effectdef");
            this.listBoxEffectDefs.Items.Clear();
            while (iterator.MoveNext())
            {
                XmlNode node = ((IHasXmlNode)iterator.Current).GetNode();
                string src = XmlRW.GetAString(node, "src");
                this.listBoxEffectDefs.Items.Add(src);
            }

            RefreshDataEnd();
        }
        public override void CommitData()
        {
            if (!ShouldCommit())
                return;

            // Tell the world a change has been made
			world.ChangedDoc("Set Scene Effects");
        }

		private void removeToolStripMenuItem_Click(object sender, EventArgs e)
		{
			if (listBoxEffectDefs.SelectedItem == null)
				return;

			// The selected src text is placed inside double quotes in the XPath predicate to find
			// the node again.
			XmlNode node = XmlRW.FastGetNode(world.pck.Root, "child::effectdef[attribute::src=\"" + (string)listBoxEffectDefs.SelectedItem + "\"]");
			if (node == null)
				return;

			// Perform garbage collection across the Memory Package
			string src = XmlRW.GetAString(node, "src");
			// The package entry goes only when IsMarkUsed reports it unused. The XML node is
			// removed either way.
			if (!world.pck.IsMarkUsed(src))
				world.pck.Remove(src);
			node.ParentNode.RemoveChild(node);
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
		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
            this.effects1 = new DXStudio.Instruments.EffectsControl();
            this.panelEffectDefs = new System.Windows.Forms.Panel();
            this.listBoxEffectDefs = new System.Windows.Forms.ListBox();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.removeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.label1 = new System.Windows.Forms.Label();
            this.panelEffectDefs.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // effects1
            // 
            this.effects1.BackColor = System.Drawing.SystemColors.Control;
            this.effects1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.effects1.Location = new System.Drawing.Point(0, 0);
            this.effects1.Name = "effects1";
            this.effects1.Size = new System.Drawing.Size(384, 314);
            this.effects1.TabIndex = 0;
            // 
            // panelEffectDefs
            // 
            this.panelEffectDefs.Controls.Add(this.listBoxEffectDefs);
            this.panelEffectDefs.Controls.Add(this.label1);
            this.panelEffectDefs.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelEffectDefs.Location = new System.Drawing.Point(0, 314);
            this.panelEffectDefs.Name = "panelEffectDefs";
            this.panelEffectDefs.Size = new System.Drawing.Size(384, 124);
            this.panelEffectDefs.TabIndex = 1;
            // 
            // listBoxEffectDefs
            // 
            this.listBoxEffectDefs.ContextMenuStrip = this.contextMenuStrip1;
            this.listBoxEffectDefs.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listBoxEffectDefs.FormattingEnabled = true;
            this.listBoxEffectDefs.Location = new System.Drawing.Point(0, 13);
            this.listBoxEffectDefs.Name = "listBoxEffectDefs";
            this.listBoxEffectDefs.Size = new System.Drawing.Size(384, 108);
            this.listBoxEffectDefs.TabIndex = 4;
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.removeToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(118, 26);
            // 
            // removeToolStripMenuItem
            // 
            this.removeToolStripMenuItem.Name = "removeToolStripMenuItem";
            this.removeToolStripMenuItem.Size = new System.Drawing.Size(117, 22);
            this.removeToolStripMenuItem.Text = "&Remove";
            this.removeToolStripMenuItem.Click += new System.EventHandler(this.removeToolStripMenuItem_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Dock = System.Windows.Forms.DockStyle.Top;
            this.label1.Location = new System.Drawing.Point(0, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(109, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Effect files embedded";
            // 
            // PropertiesScene2DEffects
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.effects1);
            this.Controls.Add(this.panelEffectDefs);
            this.Name = "PropertiesScene2DEffects";
            this.Size = new System.Drawing.Size(384, 438);
            this.panelEffectDefs.ResumeLayout(false);
            this.panelEffectDefs.PerformLayout();
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion
	}
}
