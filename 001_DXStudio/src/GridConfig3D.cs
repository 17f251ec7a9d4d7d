using System;
using System.Globalization;
using Microsoft.Win32;
using DXStudio.Own3D;

namespace DXStudio
{
	/// <summary>
	/// Grid and snap settings of a 3D scene. A new one starts from the factory values, then takes
	/// the user's default saved by SaveRegistry.
	/// </summary>
	public class GridConfig3D
	{
		private const string RegistryPath = "Software\\Zenrerix\\DX Studio\\Editor\\3D\\Grid";

		public bool SnapGrid;
		public Vector3 Origin;
		public Vector3 Spacing;
		public bool SnapEdge;
		public float EdgeRange;
		public bool SnapRotation;
		/// <summary>
		/// Rotation snap step in degrees.
		/// </summary>
		public float RotationAngle;
		public float MoveFactor;
		public bool GridDrawXZ;

		public GridConfig3D()
		{
			LoadFactory();
			LoadRegistry();
		}

		public void LoadFactory()
		{
			SnapGrid = false;
			Origin = new Vector3(0f, 0f, 0f);
			Spacing = new Vector3(1f, 1f, 1f);
			SnapEdge = false;
			EdgeRange = 0f;
			SnapRotation = false;
			RotationAngle = 15f;
			MoveFactor = 2f;
			GridDrawXZ = true;
		}

		/// <summary>
		/// Stores these settings as the default for new scenes. Flags are DWORD 0 or 1, numbers
		/// are invariant-culture strings.
		/// </summary>
		public void SaveRegistry()
		{
			using (RegistryKey rk = Registry.CurrentUser.CreateSubKey(RegistryPath))
			{
				if (rk == null)
					return;
				rk.SetValue("SnapGrid", SnapGrid ? 1 : 0);
				rk.SetValue("OriginX", Origin.X.ToString(CultureInfo.InvariantCulture));
				rk.SetValue("OriginY", Origin.Y.ToString(CultureInfo.InvariantCulture));
				rk.SetValue("OriginZ", Origin.Z.ToString(CultureInfo.InvariantCulture));
				rk.SetValue("SpacingX", Spacing.X.ToString(CultureInfo.InvariantCulture));
				rk.SetValue("SpacingY", Spacing.Y.ToString(CultureInfo.InvariantCulture));
				rk.SetValue("SpacingZ", Spacing.Z.ToString(CultureInfo.InvariantCulture));
				rk.SetValue("SnapEdge", SnapEdge ? 1 : 0);
				rk.SetValue("EdgeRange", EdgeRange.ToString(CultureInfo.InvariantCulture));
				rk.SetValue("SnapRotation", SnapRotation ? 1 : 0);
				rk.SetValue("RotationAngle", RotationAngle.ToString(CultureInfo.InvariantCulture));
				rk.SetValue("MoveFactor", MoveFactor.ToString(CultureInfo.InvariantCulture));
				rk.SetValue("GridDrawXZ", GridDrawXZ ? 1 : 0);
			}
		}

		/// <summary>
		/// Missing values keep what is set.
		/// </summary>
		private void LoadRegistry()
		{
			using (RegistryKey rk = Registry.CurrentUser.OpenSubKey(RegistryPath))
			{
				if (rk == null)
					return;
				SnapGrid = Convert.ToInt32(rk.GetValue("SnapGrid", SnapGrid ? 1 : 0)) > 0;
				Origin.X = Convert.ToSingle(rk.GetValue("OriginX", Origin.X), CultureInfo.InvariantCulture);
				Origin.Y = Convert.ToSingle(rk.GetValue("OriginY", Origin.Y), CultureInfo.InvariantCulture);
				Origin.Z = Convert.ToSingle(rk.GetValue("OriginZ", Origin.Z), CultureInfo.InvariantCulture);
				Spacing.X = Convert.ToSingle(rk.GetValue("SpacingX", Spacing.X), CultureInfo.InvariantCulture);
				Spacing.Y = Convert.ToSingle(rk.GetValue("SpacingY", Spacing.Y), CultureInfo.InvariantCulture);
				Spacing.Z = Convert.ToSingle(rk.GetValue("SpacingZ", Spacing.Z), CultureInfo.InvariantCulture);
				SnapEdge = Convert.ToInt32(rk.GetValue("SnapEdge", SnapEdge ? 1 : 0)) > 0;
				EdgeRange = Convert.ToSingle(rk.GetValue("EdgeRange", EdgeRange), CultureInfo.InvariantCulture);
				SnapRotation = Convert.ToInt32(rk.GetValue("SnapRotation", SnapRotation ? 1 : 0)) > 0;
				RotationAngle = Convert.ToSingle(rk.GetValue("RotationAngle", RotationAngle), CultureInfo.InvariantCulture);
				MoveFactor = Convert.ToSingle(rk.GetValue("MoveFactor", MoveFactor), CultureInfo.InvariantCulture);
				GridDrawXZ = Convert.ToInt32(rk.GetValue("GridDrawXZ", GridDrawXZ ? 1 : 0)) > 0;
			}
		}
	}
}
