using System;
using System.Xml;
using Microsoft.Win32;
using DXStudio.Own3D;

namespace DXStudio
{
	/// <summary>
	/// Grid and snap settings of a 2D scene. A new one starts from the factory values, then takes
	/// the user's default saved by SaveRegistry.
	/// </summary>
	public class GridConfig2D : GridConfig
	{
		public Vector2 Origin;
		public Vector2 Spacing;
		public int EdgeRange;

		public GridConfig2D() : base("Software\\Zenrerix\\DX Studio\\Editor\\2D\\Grid")
		{
			LoadFactory();
			LoadRegistry();
		}

		public override void LoadFactory()
		{
			base.LoadFactory();
			Origin = new Vector2(0f, 0f);
			Spacing = new Vector2(10f, 10f);
			EdgeRange = 15;
		}

		protected override void SaveRegistry(RegistryKey rk)
		{
			SetFloat(rk, "OriginX", Origin.X);
			SetFloat(rk, "OriginY", Origin.Y);
			SetFloat(rk, "SpacingX", Spacing.X);
			SetFloat(rk, "SpacingY", Spacing.Y);
			rk.SetValue("EdgeRange", EdgeRange);
		}

		protected override void LoadRegistry(RegistryKey rk)
		{
			Origin.X = GetFloat(rk, "OriginX", Origin.X);
			Origin.Y = GetFloat(rk, "OriginY", Origin.Y);
			Spacing.X = GetFloat(rk, "SpacingX", Spacing.X);
			Spacing.Y = GetFloat(rk, "SpacingY", Spacing.Y);
			EdgeRange = Convert.ToInt32(rk.GetValue("EdgeRange", EdgeRange));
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
	}
}
