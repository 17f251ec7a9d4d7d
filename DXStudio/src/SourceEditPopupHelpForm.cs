using System;
using System.Drawing;
using System.Windows.Forms;

namespace DXStudio
{
	/// <summary>
	/// The description of the entry chosen in the autocomplete popup, shown beside it. It shows
	/// itself without taking the focus from the editor while it has text, and hides when it has none.
	/// </summary>
	public class SourceEditPopupHelpForm : Form
	{
		private Label labelInfo;

		public SourceEditPopupHelpForm()
		{
			InitializeComponent();
		}

		protected override bool ShowWithoutActivation
		{
			get { return true; }
		}

		public void SetInfo(string info)
		{
			labelInfo.Text = info;
			if (info.Length == 0)
			{
				Hide();
				return;
			}
			ClientSize = labelInfo.GetPreferredSize(new Size(300, 0)) + new Size(2, 2);
			if (!Visible && Owner != null && Owner.Visible)
				Show(Owner);
		}

		private void InitializeComponent()
		{
			this.labelInfo = new Label();
			this.SuspendLayout();
			this.labelInfo.Dock = DockStyle.Fill;
			this.labelInfo.Padding = new Padding(2);
			this.BackColor = SystemColors.Info;
			this.ForeColor = SystemColors.InfoText;
			this.ClientSize = new Size(200, 40);
			this.ControlBox = false;
			this.Controls.Add(this.labelInfo);
			this.FormBorderStyle = FormBorderStyle.FixedSingle;
			this.Name = "SourceEditPopupHelpForm";
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.Manual;
			this.ResumeLayout(false);
		}
	}
}
