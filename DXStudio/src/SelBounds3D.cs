/*
 * Adds a z range, z1 to z2, to the 2D selection bounds. Extend widens both z ends to cover the
 * given values and then passes x and y on to the base.
 */
namespace DXStudio {
	using DXStudio.Own3D;

	public class SelBounds3D : SelBounds2D {
		public float z1, z2;

		public SelBounds3D() {
			z1 = 0f;
			z2 = 0f;
		}
		public SelBounds3D( float thisx1, float thisy1, float thisz1, float thisx2, float thisy2, float thisz2 )
			: base( thisx1, thisy1, thisx2, thisy2 )
		{
			z1 = thisz1;
			z2 = thisz2;
		}

		public void Extend( float thisx1, float thisy1, float thisz1, float thisx2, float thisy2, float thisz2 ) {
			// With no extensions yet, the z range is first set to the given values, so the default
			// zeros are not kept.
			if( extensions == 0 ) {
				z1 = thisz1;
				z2 = thisz2;
			}
			if( thisz1 < z1 )
				z1 = thisz1;
			if( thisz2 < z1 )
				z1 = thisz2;
			if( thisz1 > z2 )
				z2 = thisz1;
			if( thisz2 > z2 )
				z2 = thisz2;
			base.Extend( thisx1, thisy1, thisx2, thisy2 );
		}
		
		public void ExtendTV( Vector3 pos, Matrix mcom ) {
			// The point is transformed by mcom and added as a zero-size box.
			pos.TransformCoordinate( mcom );
			Extend( pos.X, pos.Y, pos.Z, pos.X, pos.Y, pos.Z );
		}
	}
}
