namespace DXStudio.Gadgets
{
	/// <summary>
	/// What ManagedComboBox reports when an item is stored (ItemAdd) or deleted (ItemRemove).
	/// Update is true when the typed name matched an existing item, which is then at Index.
	/// </summary>
	public class ManagedComboBoxEventArgs
	{
		public string ItemName = string.Empty;
		public object Item;
		public int Index = -1;
		public bool Update;
	}

	public delegate void ManagedComboBoxEventHandler(ManagedComboBoxEventArgs e);
}
