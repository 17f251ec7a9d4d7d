using System;
using System.Globalization;
using System.Xml;
using Microsoft.Win32;
using DXStudio.Own3D;

namespace DXStudio
{
	/// <summary>
	/// Grid and snap settings of a 2D scene. A new one starts from the factory values, then takes
	/// the user's default saved by SaveRegistry.
	/// </summary>
	public class GridConfig2D
	{
		private const string RegistryPath = "Software\\Zenrerix\\DX Studio\\Editor\\2D\\Grid";

		public bool SnapGrid;
		public Vector2 Origin;
		public Vector2 Spacing;
		public bool SnapEdge;
		public int EdgeRange;
		public bool SnapRotation;
		/// <summary>
		/// Rotation snap step in degrees.
		/// </summary>
		public float RotationAngle;

		public GridConfig2D()
		{
			LoadFactory();
			LoadRegistry();
		}

		public void LoadFactory()
		{
			SnapGrid = false;
			Origin = new Vector2(0f, 0f);
			Spacing = new Vector2(10f, 10f);
			SnapEdge = false;
			EdgeRange = 15;
			SnapRotation = false;
			RotationAngle = 15f;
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
				rk.SetValue("SpacingX", Spacing.X.ToString(CultureInfo.InvariantCulture));
				rk.SetValue("SpacingY", Spacing.Y.ToString(CultureInfo.InvariantCulture));
				rk.SetValue("SnapEdge", SnapEdge ? 1 : 0);
				rk.SetValue("EdgeRange", EdgeRange);
				rk.SetValue("SnapRotation", SnapRotation ? 1 : 0);
				rk.SetValue("RotationAngle", RotationAngle.ToString(CultureInfo.InvariantCulture));
			}
		}

		/// <summary>
		/// Stores these settings with the scene, in a grid element under its root.
		/// </summary>
		public void Save(XmlNode root)
		{
			XmlNode n = root.SelectSingleNode("child::grid");
			if (n == null)
				n = root.AppendChild(root.OwnerDocument.CreateElement("grid"));
			XmlRW.SetABool(n, "snapgrid", SnapGrid);
			XmlRW.SetAFloat(n, "originx", Origin.X);
			XmlRW.SetAFloat(n, "originy", Origin.Y);
			XmlRW.SetAFloat(n, "spacingx", Spacing.X);
			XmlRW.SetAFloat(n, "spacingy", Spacing.Y);
			XmlRW.SetABool(n, "snapedge", SnapEdge);
			XmlRW.SetAInt(n, "edgerange", EdgeRange);
			XmlRW.SetABool(n, "snaprotation", SnapRotation);
			XmlRW.SetAFloat(n, "rotationangle", RotationAngle);
		}

		/// <summary>
		/// Takes the settings stored with the scene; a scene without them gets the defaults a new
		/// one starts with.
		/// </summary>
		public void Load(XmlNode root)
		{
			XmlNode n = root.SelectSingleNode("child::grid");
			if (n == null)
			{
				LoadFactory();
				LoadRegistry();
				return;
			}
			SnapGrid = XmlRW.GetABool(n, "snapgrid");
			Origin = new Vector2(XmlRW.GetAFloat(n, "originx"), XmlRW.GetAFloat(n, "originy"));
			Spacing = new Vector2(XmlRW.GetAFloat(n, "spacingx"), XmlRW.GetAFloat(n, "spacingy"));
			SnapEdge = XmlRW.GetABool(n, "snapedge");
			EdgeRange = XmlRW.GetAInt(n, "edgerange");
			SnapRotation = XmlRW.GetABool(n, "snaprotation");
			RotationAngle = XmlRW.GetAFloat(n, "rotationangle");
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
				Spacing.X = Convert.ToSingle(rk.GetValue("SpacingX", Spacing.X), CultureInfo.InvariantCulture);
				Spacing.Y = Convert.ToSingle(rk.GetValue("SpacingY", Spacing.Y), CultureInfo.InvariantCulture);
				SnapEdge = Convert.ToInt32(rk.GetValue("SnapEdge", SnapEdge ? 1 : 0)) > 0;
				EdgeRange = Convert.ToInt32(rk.GetValue("EdgeRange", EdgeRange));
				SnapRotation = Convert.ToInt32(rk.GetValue("SnapRotation", SnapRotation ? 1 : 0)) > 0;
				RotationAngle = Convert.ToSingle(rk.GetValue("RotationAngle", RotationAngle), CultureInfo.InvariantCulture);
			}
		}
	}
}
