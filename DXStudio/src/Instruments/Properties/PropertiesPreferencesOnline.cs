/*
 * RefreshData shows the stored update flag and the time of the last check. Ticking the box marks
 * the page changed, and CommitData stores the flag through the root form's SaveRegistry. "Check
 * now" runs a check at once and then refreshes the page.
 */
using System;
using System.Windows.Forms;

namespace DXStudio.Instruments.Properties
{
	/// <summary>
	/// Online preferences: the daily check for updates.
	/// </summary>
	public class PropertiesPreferencesOnline : UserControlProperties
	{
		private CheckBox checkBoxAutoCheckUpdates;
		private Label labelLastCheck;
		private Button buttonCheckNow;

		public PropertiesPreferencesOnline()
		{
			InitializeComponent();
		}

		public override void RefreshData()
		{
			RefreshDataBegin();
			checkBoxAutoCheckUpdates.Checked = DXStudioRootForm.Instance.autocheckupdates;
			DateTime last = DXStudioRootForm.Instance.autocheckupdateslast;
			// DateTime.MinValue is taken to mean that no check has run yet.
			labelLastCheck.Text = "Last checked: " + (last == DateTime.MinValue ? "never" : last.ToString());
			RefreshDataEnd();
		}

		public override void CommitData()
		{
			if (!ShouldCommit())
				return;
			DXStudioRootForm.Instance.autocheckupdates = checkBoxAutoCheckUpdates.Checked;
			DXStudioRootForm.Instance.SaveRegistry();
		}

		private void checkBoxAutoCheckUpdates_CheckedChanged(object sender, EventArgs e)
		{
			Changed(true);
		}

		private void buttonCheckNow_Click(object sender, EventArgs e)
		{
			DXStudioRootForm.Instance.CheckForUpdates(true);
			// This shows the new check time, and also resets the checkbox to the stored flag.
			RefreshData();
		}

		private void InitializeComponent()
		{
			this.checkBoxAutoCheckUpdates = new CheckBox();
			this.labelLastCheck = new Label();
			this.buttonCheckNow = new Button();
			this.SuspendLayout();
			this.checkBoxAutoCheckUpdates.Location = new System.Drawing.Point(8, 8);
			this.checkBoxAutoCheckUpdates.Name = "checkBoxAutoCheckUpdates";
			this.checkBoxAutoCheckUpdates.Size = new System.Drawing.Size(360, 20);
			this.checkBoxAutoCheckUpdates.Text = "Check for updates once a day";
			this.checkBoxAutoCheckUpdates.CheckedChanged += new EventHandler(this.checkBoxAutoCheckUpdates_CheckedChanged);
			this.labelLastCheck.Location = new System.Drawing.Point(8, 34);
			this.labelLastCheck.Name = "labelLastCheck";
			this.labelLastCheck.Size = new System.Drawing.Size(360, 16);
			this.buttonCheckNow.Location = new System.Drawing.Point(8, 56);
			this.buttonCheckNow.Name = "buttonCheckNow";
			this.buttonCheckNow.Size = new System.Drawing.Size(120, 23);
			this.buttonCheckNow.Text = "Check now";
			this.buttonCheckNow.Click += new EventHandler(this.buttonCheckNow_Click);
			this.Controls.Add(this.checkBoxAutoCheckUpdates);
			this.Controls.Add(this.labelLastCheck);
			this.Controls.Add(this.buttonCheckNow);
			this.Name = "PropertiesPreferencesOnline";
			this.Size = new System.Drawing.Size(384, 438);
			this.ResumeLayout(false);
		}
	}
}
