namespace DXStudio
{
	/// <summary>
	/// A list entry for an environment definition (environmentdef); dragged out as
	/// "environmentdef:" + id.
	/// </summary>
	public class EnvironmentInfo : GeneralInfo
	{
		public string DragDropString
		{
			get { return "environmentdef:" + id; }
		}

		public override string ToString()
		{
			return id;
		}
	}
}
