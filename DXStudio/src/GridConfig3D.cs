/*
 * Holds the 3D scene's grid, snap, move-factor and XZ-drawing settings on top of the shared snap
 * flags and rotation step. The constructor sets the factory values first, then overlays what is
 * stored under the user's registry key, so each value missing there keeps its factory default. The
 * base class opens the key, writes or reads the shared values, then calls these overrides with the
 * same open key.
 */
using Microsoft.Win32;
using DXStudio.Own3D;

namespace DXStudio
{
	/// <summary>
	/// Grid and snap settings of a 3D scene. A new one starts from the factory values, then takes
	/// the user's default saved by SaveRegistry.
	/// </summary>
	public class GridConfig3D : GridConfig
	{
		public Vector3 Origin;
		public Vector3 Spacing;
		public float EdgeRange;
		public float MoveFactor;
		public bool GridDrawXZ;

		public GridConfig3D() : base("Software\\Zenrerix\\DX Studio\\Editor\\3D\\Grid")
		{
			LoadFactory();
			LoadRegistry();
		}

		public override void LoadFactory()
		{
			base.LoadFactory();
			Origin = new Vector3(0f, 0f, 0f);
			Spacing = new Vector3(1f, 1f, 1f);
			EdgeRange = 0f;
			MoveFactor = 2f;
			GridDrawXZ = true;
		}

		protected override void SaveRegistry(RegistryKey rk)
		{
			SetFloat(rk, "OriginX", Origin.X);
			SetFloat(rk, "OriginY", Origin.Y);
			SetFloat(rk, "OriginZ", Origin.Z);
			SetFloat(rk, "SpacingX", Spacing.X);
			SetFloat(rk, "SpacingY", Spacing.Y);
			SetFloat(rk, "SpacingZ", Spacing.Z);
			SetFloat(rk, "EdgeRange", EdgeRange);
			SetFloat(rk, "MoveFactor", MoveFactor);
			rk.SetValue("GridDrawXZ", GridDrawXZ ? 1 : 0);
		}

		protected override void LoadRegistry(RegistryKey rk)
		{
			Origin.X = GetFloat(rk, "OriginX", Origin.X);
			Origin.Y = GetFloat(rk, "OriginY", Origin.Y);
			Origin.Z = GetFloat(rk, "OriginZ", Origin.Z);
			Spacing.X = GetFloat(rk, "SpacingX", Spacing.X);
			Spacing.Y = GetFloat(rk, "SpacingY", Spacing.Y);
			Spacing.Z = GetFloat(rk, "SpacingZ", Spacing.Z);
			// Unlike the 2D settings' int DWORD, EdgeRange here is a float kept as an
			// invariant-culture string.
			EdgeRange = GetFloat(rk, "EdgeRange", EdgeRange);
			MoveFactor = GetFloat(rk, "MoveFactor", MoveFactor);
			GridDrawXZ = GetFlag(rk, "GridDrawXZ", GridDrawXZ);
		}
	}
}
