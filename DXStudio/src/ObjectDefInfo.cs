namespace DXStudio
{
	/// <summary>
	/// What an entry of a mesh or bitmap list stands for.
	/// </summary>
	public enum MeshInfoType
	{
		Definition
	}

	/// <summary>
	/// A list entry for an object definition (objectdef); dragged out as "objectdef:" + id.
	/// </summary>
	public class ObjectDefInfo : GeneralInfo
	{
		public MeshInfoType infotype = MeshInfoType.Definition;

		public string DragDropString
		{
			get { return "objectdef:" + id; }
		}

		public override string ToString()
		{
			return id;
		}
	}
}
