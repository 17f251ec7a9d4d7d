/*
 * A base dialog for a span of time. The constructor caps the start spinner at the editor's
 * duration, sets it to the editor's current time, then calls the virtual LimitDuration.
 * LimitDuration runs again on each start change, so a subclass can cap the duration spinner; the
 * base version does nothing. StartTime and Duration read the spinners live, so the caller reads
 * them after ShowDialog returns OK.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DXStudio
{
	/// <summary>
	/// Asks for a span of time (start and length, in seconds) in the editor's timeline; the
	/// start begins at the editor's current time. Shared by the insert and remove time dialogs.
	/// </summary>
	public class KeyframeTimeSpanForm : System.Windows.Forms.Form
	{
		protected DXStudio.Gadgets.ValueSpinnerControl valueSpinnerStartTime;
		protected DXStudio.Gadgets.ValueSpinnerControl valueSpinnerDuration;
		private DevComponents.DotNetBar.ButtonX buttonOK;
		private DevComponents.DotNetBar.ButtonX buttonCancel;
		protected EditAnimSeqBaseForm ek;

		public float StartTime
		{
			get { return valueSpinnerStartTime.Value; }
		}

		public float Duration
		{
			get { return valueSpinnerDuration.Value; }
		}

		public KeyframeTimeSpanForm(EditAnimSeqBaseForm thisek, string title)
		{
			ek = thisek;
			InitializeComponent();
			this.Text = title;
			valueSpinnerStartTime.Max = ek.duration;
			valueSpinnerStartTime.Value = ek.edittime;
			LimitDuration();
		}

		/// <summary>
		/// The largest span the dialog allows for the current start.
		/// </summary>
		protected virtual void LimitDuration()
		{
		}

		/// <summary>
		/// Keeps the duration limit in step with the start on each edit.
		/// </summary>
		private void valueSpinnerStartTime_ValueChanged(object sender, EventArgs e)
		{
			LimitDuration();
		}

		private void InitializeComponent()
		{
			Label label1 = new Label();
			Label label2 = new Label();
			this.valueSpinnerStartTime = new DXStudio.Gadgets.ValueSpinnerControl();
			this.valueSpinnerDuration = new DXStudio.Gadgets.ValueSpinnerControl();
			this.buttonOK = new DevComponents.DotNetBar.ButtonX();
			this.buttonCancel = new DevComponents.DotNetBar.ButtonX();
			this.SuspendLayout();
			label1.AutoSize = true;
			label1.Location = new Point(12, 16);
			label1.Text = "Start Time (s):";
			this.valueSpinnerStartTime.DecimalPlaces = 3;
			this.valueSpinnerStartTime.Min = 0F;
			this.valueSpinnerStartTime.Max = 65535F;
			this.valueSpinnerStartTime.Location = new Point(110, 13);
			this.valueSpinnerStartTime.Size = new Size(120, 20);
			this.valueSpinnerStartTime.UseChanging = false;
			this.valueSpinnerStartTime.ValueChanged += new System.EventHandler(this.valueSpinnerStartTime_ValueChanged);
			label2.AutoSize = true;
			label2.Location = new Point(12, 44);
			label2.Text = "Duration (s):";
			this.valueSpinnerDuration.DecimalPlaces = 3;
			this.valueSpinnerDuration.Min = 0F;
			this.valueSpinnerDuration.Max = 65535F;
			this.valueSpinnerDuration.Value = 1F;
			this.valueSpinnerDuration.Location = new Point(110, 41);
			this.valueSpinnerDuration.Size = new Size(120, 20);
			this.valueSpinnerDuration.UseChanging = false;
			this.buttonOK.DialogResult = DialogResult.OK;
			this.buttonOK.Location = new Point(74, 76);
			this.buttonOK.Size = new Size(75, 23);
			this.buttonOK.Text = "OK";
			this.buttonCancel.DialogResult = DialogResult.Cancel;
			this.buttonCancel.Location = new Point(155, 76);
			this.buttonCancel.Size = new Size(75, 23);
			this.buttonCancel.Text = "Cancel";
			this.AcceptButton = this.buttonOK;
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new Size(244, 111);
			this.Controls.AddRange(new Control[] { label1, this.valueSpinnerStartTime, label2, this.valueSpinnerDuration, this.buttonOK, this.buttonCancel });
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}

	/// <summary>
	/// Time to open up at StartTime: the caller pushes later keys on by Duration.
	/// </summary>
	public class KeyframeInsertTimeForm : KeyframeTimeSpanForm
	{
		/// <summary>
		/// Only the title is set here, so the duration stays bounded only by the designer's 0 to
		/// 65535 range.
		/// </summary>
		public KeyframeInsertTimeForm(EditAnimSeqBaseForm thisek)
			: base(thisek, "Insert Time")
		{
		}
	}
}
