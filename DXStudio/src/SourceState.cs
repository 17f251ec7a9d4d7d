namespace DXStudio
{
	/// <summary>
	/// A snapshot of a script window's text and selection, kept in the window's undo buffer.
	/// </summary>
	public sealed class SourceState
	{
		private readonly string text;
		private readonly int selectionstart;
		private readonly int selectionlength;

		public SourceState(string text, int selectionStart, int selectionLength)
		{
			this.text = text;
			selectionstart = selectionStart;
			selectionlength = selectionLength;
		}

		public string Text
		{
			get { return text; }
		}

		public int SelectionStart
		{
			get { return selectionstart; }
		}

		public int SelectionLength
		{
			get { return selectionlength; }
		}
	}
}
