/*
 * Shows a list box of the installed effect profiles whose categories include the given one,
 * preselects the profile whose id matches sel, and on OK or a double-click stores the selected
 * profile in ep. With no matching profiles OK stays disabled, so ep stays null.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DXStudio
{
	/// <summary>
	/// Picks the kind of effect to add: the installed effect profiles that belong to the
	/// category. After OK, ep is the profile chosen.
	/// </summary>
	public class EffectTypeForm : System.Windows.Forms.Form
	{
		private System.Windows.Forms.ListBox listBoxEffects;
		private DevComponents.DotNetBar.ButtonX buttonOK;
		private DevComponents.DotNetBar.ButtonX buttonCancel;

		public EffectProfile ep;

		/// <summary>
		/// sel names the profile selected at first; an empty one selects the first.
		/// </summary>
		public EffectTypeForm(EffectCategory cat, string sel)
		{
			InitializeComponent();
			foreach (EffectProfile p in DXStudioRootForm.Instance.Effects)
			{
				if (p.categories.Contains(cat))
				{
					// If several ids match sel ignoring case, the last one added ends up selected.
					int i = listBoxEffects.Items.Add(p);
					if (string.Equals(p.id, sel, StringComparison.InvariantCultureIgnoreCase))
						listBoxEffects.SelectedIndex = i;
				}
			}
			if (listBoxEffects.SelectedIndex < 0 && listBoxEffects.Items.Count > 0)
				listBoxEffects.SelectedIndex = 0;
			buttonOK.Enabled = listBoxEffects.Items.Count > 0;
		}

		private void listBoxEffects_DrawItem(object sender, DrawItemEventArgs e)
		{
			// Guards the -1 index an owner-drawn list box can pass, such as when it is empty.
			if (e.Index < 0)
				return;
			EffectProfile p = (EffectProfile)listBoxEffects.Items[e.Index];
			UITools.DrawCell(e.Graphics, e.Bounds, e.State, p.id, p.desc, p.src, p.bmp);
		}

		private void buttonOK_Click(object sender, EventArgs e)
		{
			ep = (EffectProfile)listBoxEffects.SelectedItem;
		}

		private void InitializeComponent()
		{
			this.listBoxEffects = new System.Windows.Forms.ListBox();
			this.buttonOK = new DevComponents.DotNetBar.ButtonX();
			this.buttonCancel = new DevComponents.DotNetBar.ButtonX();
			this.SuspendLayout();
			this.listBoxEffects.DrawMode = DrawMode.OwnerDrawFixed;
			this.listBoxEffects.ItemHeight = 52;
			this.listBoxEffects.IntegralHeight = false;
			this.listBoxEffects.Location = new Point(12, 12);
			this.listBoxEffects.Size = new Size(396, 300);
			this.listBoxEffects.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			this.listBoxEffects.DrawItem += new DrawItemEventHandler(this.listBoxEffects_DrawItem);
			this.listBoxEffects.DoubleClick += delegate(object s, EventArgs a) { if (buttonOK.Enabled) { buttonOK_Click(s, a); this.DialogResult = DialogResult.OK; } };
			this.buttonOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			this.buttonOK.DialogResult = DialogResult.OK;
			this.buttonOK.Location = new Point(252, 322);
			this.buttonOK.Size = new Size(75, 23);
			this.buttonOK.Text = "OK";
			this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
			this.buttonCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			this.buttonCancel.DialogResult = DialogResult.Cancel;
			this.buttonCancel.Location = new Point(333, 322);
			this.buttonCancel.Size = new Size(75, 23);
			this.buttonCancel.Text = "Cancel";
			this.AcceptButton = this.buttonOK;
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new Size(420, 357);
			this.Controls.AddRange(new Control[] { this.listBoxEffects, this.buttonOK, this.buttonCancel });
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "Add Effect";
			this.ResumeLayout(false);
		}
	}
}
