namespace DXStudio
{
	/// <summary>
	/// Time to cut out from StartTime: the caller drops the keys inside the span and pulls later
	/// ones back by Duration. The span cannot run past the end.
	/// </summary>
	public class KeyframeRemoveTimeForm : KeyframeTimeSpanForm
	{
		public KeyframeRemoveTimeForm(EditAnimSeqBaseForm thisek)
			: base(thisek, "Remove Time")
		{
		}

		protected override void LimitDuration()
		{
			valueSpinnerDuration.Max = ek.duration - valueSpinnerStartTime.Value;
		}
	}
}
