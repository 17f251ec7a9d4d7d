namespace DXStudio
{
	/// <summary>
	/// The branches of the properties window that can be opened without a scene editor.
	/// </summary>
	public enum PropertiesEditorCategory
	{
		Document,
		Preferences
	}
}
