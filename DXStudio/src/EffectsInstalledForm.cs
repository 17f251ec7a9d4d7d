/*
 * Fills a five-column list view on Load with every effect profile from the root form (id, source,
 * categories, parameter help strings and description), then shows a count line.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DXStudio
{
	/// <summary>
	/// Help > List All Installed Effects: every effect profile the editor knows (the built-in
	/// ones and one per installed player plug-in), with where it comes from, where it can be
	/// used and the parameters a plug-in declares.
	/// </summary>
	public class EffectsInstalledForm : System.Windows.Forms.Form
	{
		private System.Windows.Forms.ListView listViewEffects;
		private System.Windows.Forms.Label labelCount;
		private DevComponents.DotNetBar.ButtonX buttonClose;

		public EffectsInstalledForm()
		{
			InitializeComponent();
		}

		private void EffectsInstalledForm_Load(object sender, EventArgs e)
		{
			listViewEffects.BeginUpdate();
			listViewEffects.Items.Clear();
			foreach (EffectProfile ep in DXStudioRootForm.Instance.Effects)
			{
				ListViewItem lvi = new ListViewItem(ep.id);
				// Source is the plug-in's file name when the profile has a player plug-in,
				// otherwise its src.
				lvi.SubItems.Add(ep.pp != null ? ep.pp.filename : ep.src);
				string cats = string.Empty;
				foreach (object c in ep.categories)
					cats += (cats.Length > 0 ? ", " : "") + c.ToString();
				lvi.SubItems.Add(cats);
				string parms = string.Empty;
				if (ep.helpstrings != null)
					foreach (string h in ep.helpstrings)
						parms += (parms.Length > 0 ? ", " : "") + h.Replace("//", " - ");
				lvi.SubItems.Add(parms);
				lvi.SubItems.Add(ep.desc);
				listViewEffects.Items.Add(lvi);
			}
			listViewEffects.EndUpdate();
			// The second number is the count of player plug-ins, not a count of profiles that have
			// pp set.
			labelCount.Text = DXStudioRootForm.Instance.Effects.Count + " effects, " + DXStudioRootForm.Instance.playerplugins.Count + " of them from installed player plug-ins.";
		}

		private void InitializeComponent()
		{
			this.listViewEffects = new System.Windows.Forms.ListView();
			this.labelCount = new System.Windows.Forms.Label();
			this.buttonClose = new DevComponents.DotNetBar.ButtonX();
			this.SuspendLayout();
			this.listViewEffects.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			this.listViewEffects.Columns.Add("Effect", 110);
			this.listViewEffects.Columns.Add("Source", 150);
			this.listViewEffects.Columns.Add("Used On", 120);
			this.listViewEffects.Columns.Add("Parameters", 140);
			this.listViewEffects.Columns.Add("Description", 260);
			this.listViewEffects.FullRowSelect = true;
			this.listViewEffects.View = View.Details;
			this.listViewEffects.Location = new Point(12, 12);
			this.listViewEffects.Size = new Size(596, 300);
			this.labelCount.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			this.labelCount.AutoSize = true;
			this.labelCount.Location = new Point(12, 327);
			this.buttonClose.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			this.buttonClose.DialogResult = DialogResult.Cancel;
			this.buttonClose.Location = new Point(533, 322);
			this.buttonClose.Size = new Size(75, 23);
			this.buttonClose.Text = "Close";
			this.CancelButton = this.buttonClose;
			this.ClientSize = new Size(620, 357);
			this.Controls.AddRange(new Control[] { this.listViewEffects, this.labelCount, this.buttonClose });
			this.MinimizeBox = false;
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "Installed Effects";
			this.Load += new System.EventHandler(this.EffectsInstalledForm_Load);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
