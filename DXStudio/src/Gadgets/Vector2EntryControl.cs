using DXStudio.Own3D;

namespace DXStudio.Gadgets
{
	/// <summary>
	/// Vector3EntryControl with the X and Y boxes only, giving and taking a Vector2.
	/// </summary>
	public class Vector2EntryControl : Vector3EntryControl
	{
		public Vector2EntryControl()
		{
			this.UseZ = false;
			this.Name = "Vector2EntryControl";
			this.Size = new System.Drawing.Size(130, 72);
		}

		public new Vector2 Value
		{
			get
			{
				Vector3 v = base.Value;
				return new Vector2(v.X, v.Y);
			}
			set
			{
				base.Value = new Vector3(value.X, value.Y, 0);
			}
		}
	}
}
