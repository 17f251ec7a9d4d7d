namespace DXStudio
{
	/// <summary>
	/// One file dialog filter entry, "Label (*.ext)|*.ext".
	/// </summary>
	public class FileExtensionFilter
	{
		public string filter;

		public FileExtensionFilter(string filter)
		{
			this.filter = filter;
		}

		public override string ToString()
		{
			return filter;
		}
	}
}
