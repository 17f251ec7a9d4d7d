namespace DXStudio
{
	/// <summary>
	/// A list entry for a control definition (controldef); dragged out as "controldef:" + id.
	/// </summary>
	public class ControlInfo : GeneralInfo
	{
		public string DragDropString
		{
			get { return "controldef:" + id; }
		}

		public override string ToString()
		{
			return id;
		}
	}
}
