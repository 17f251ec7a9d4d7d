/*
 * Serializable record of a selected object's id, with its type starting as Standard.
 */
namespace DXStudio
{
	[System.Serializable]
	public sealed class SelectedObjectInfo
	{
		public SelectedObjectType type;
		public string id;

		public SelectedObjectInfo(string thisid)
		{
			this.id = thisid;
			type = SelectedObjectType.Standard;
		}
	}
}
