using System;
using System.Windows.Forms;

namespace DXStudio.Instruments.Properties
{
	/// <summary>
	/// Preferences of the editor's interface: the tooltips shown over the layout canvas and the
	/// viewports.
	/// </summary>
	public class PropertiesPreferencesInterface : UserControlProperties
	{
		private CheckBox checkBoxViewportTooltips;

		public PropertiesPreferencesInterface()
		{
			InitializeComponent();
		}

		/// <summary>
		/// True while the page takes key presses for itself, so the properties window leaves them
		/// alone. No control of this page takes keys.
		/// </summary>
		public bool GrabbingKeyboard
		{
			get { return false; }
		}

		public override void RefreshData()
		{
			RefreshDataBegin();
			checkBoxViewportTooltips.Checked = !DXStudioRootForm.Instance.noviewporttooltips;
			RefreshDataEnd();
		}

		public override void CommitData()
		{
			if (!ShouldCommit())
				return;
			DXStudioRootForm.Instance.noviewporttooltips = !checkBoxViewportTooltips.Checked;
			DXStudioRootForm.Instance.SaveRegistry();
		}

		private void checkBoxViewportTooltips_CheckedChanged(object sender, EventArgs e)
		{
			Changed(true);
		}

		private void InitializeComponent()
		{
			this.checkBoxViewportTooltips = new CheckBox();
			this.SuspendLayout();
			this.checkBoxViewportTooltips.Dock = DockStyle.Top;
			this.checkBoxViewportTooltips.Name = "checkBoxViewportTooltips";
			this.checkBoxViewportTooltips.Text = "Show tooltips over the layout and the viewports";
			this.checkBoxViewportTooltips.CheckedChanged += new EventHandler(this.checkBoxViewportTooltips_CheckedChanged);
			this.Controls.Add(this.checkBoxViewportTooltips);
			this.Name = "PropertiesPreferencesInterface";
			this.Size = new System.Drawing.Size(384, 438);
			this.ResumeLayout(false);
		}
	}
}
