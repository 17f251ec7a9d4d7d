namespace DXStudio
{
	/// <summary>
	/// Asks for the file name of a new library.
	/// </summary>
	public class NewLibraryForm : RenameForm
	{
		public NewLibraryForm()
		{
			Title = "New Library";
			Caption = "Library file name";
		}

		public string LibraryName
		{
			get { return EntityName; }
			set { EntityName = value; }
		}
	}
}
