using System;
using System.Globalization;
using Microsoft.Win32;

namespace DXStudio
{
	/// <summary>
	/// The grid and snap settings 2D and 3D scenes share. SaveRegistry stores them as the user's
	/// default for new scenes (flags as DWORD 0 or 1, numbers as invariant-culture strings);
	/// LoadRegistry takes that default, a missing value keeping what is set.
	/// </summary>
	public abstract class GridConfig
	{
		private readonly string registrypath;

		public bool SnapGrid;
		public bool SnapEdge;
		public bool SnapRotation;
		/// <summary>
		/// Rotation snap step in degrees.
		/// </summary>
		public float RotationAngle;

		protected GridConfig(string registrypath)
		{
			this.registrypath = registrypath;
		}

		public virtual void LoadFactory()
		{
			SnapGrid = false;
			SnapEdge = false;
			SnapRotation = false;
			RotationAngle = 15f;
		}

		public void SaveRegistry()
		{
			using (RegistryKey rk = Registry.CurrentUser.CreateSubKey(registrypath))
			{
				if (rk == null)
					return;
				rk.SetValue("SnapGrid", SnapGrid ? 1 : 0);
				rk.SetValue("SnapEdge", SnapEdge ? 1 : 0);
				rk.SetValue("SnapRotation", SnapRotation ? 1 : 0);
				SetFloat(rk, "RotationAngle", RotationAngle);
				SaveRegistry(rk);
			}
		}

		protected void LoadRegistry()
		{
			using (RegistryKey rk = Registry.CurrentUser.OpenSubKey(registrypath))
			{
				if (rk == null)
					return;
				SnapGrid = GetFlag(rk, "SnapGrid", SnapGrid);
				SnapEdge = GetFlag(rk, "SnapEdge", SnapEdge);
				SnapRotation = GetFlag(rk, "SnapRotation", SnapRotation);
				RotationAngle = GetFloat(rk, "RotationAngle", RotationAngle);
				LoadRegistry(rk);
			}
		}

		/// <summary>
		/// Stores the settings of the kind of scene.
		/// </summary>
		protected abstract void SaveRegistry(RegistryKey rk);

		/// <summary>
		/// Takes the settings of the kind of scene.
		/// </summary>
		protected abstract void LoadRegistry(RegistryKey rk);

		protected static void SetFloat(RegistryKey rk, string name, float value)
		{
			rk.SetValue(name, value.ToString(CultureInfo.InvariantCulture));
		}

		protected static float GetFloat(RegistryKey rk, string name, float value)
		{
			return Convert.ToSingle(rk.GetValue(name, value), CultureInfo.InvariantCulture);
		}

		protected static bool GetFlag(RegistryKey rk, string name, bool value)
		{
			return Convert.ToInt32(rk.GetValue(name, value ? 1 : 0)) > 0;
		}
	}
}
