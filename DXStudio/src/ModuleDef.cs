namespace DXStudio
{
	/// <summary>
	/// A 3D module definition: a nested 3D scene pack (.dxmodule) whose header lists the module's
	/// properties and methods.
	/// </summary>
	public sealed class ModuleDef : ObjectDefBase
	{
		public World3D subworld;

		/// <summary>
		/// The module's own pack.
		/// </summary>
		public MemoryPack ControlPack
		{
			get { return MP; }
		}

		/// <summary>
		/// Always true; without a loaded pack there is no sub world.
		/// </summary>
		public override bool Load(string id, string fullsrc)
		{
			Id = id;
			this.fullsrc = fullsrc;
			MemoryPackEntry mpe = MPE;
			if (mpe != null)
			{
				CRC = mpe.CRC;
			}
			if (MP != null)
			{
				subworld = MP.World as World3D;
			}
			return true;
		}

		public override void Save()
		{
		}

		public override void Dispose()
		{
			subworld = null;
		}
	}
}
