namespace DXStudio
{
	/// <summary>
	/// A list entry for a particle definition (particledef); dragged out as "particledef:" + id.
	/// </summary>
	public class ParticleInfo : GeneralInfo
	{
		public ParticleInfo(SceneEditBaseForm se, string id)
		{
			this.se = se;
			this.id = id;
		}

		public string DragDropString
		{
			get { return "particledef:" + id; }
		}

		public override string ToString()
		{
			return id;
		}
	}
}
