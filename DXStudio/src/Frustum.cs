namespace DXStudio {
	using System;
	using DXStudio.Own3D;

	/// <summary>
	/// View volume made of six normalised planes. A point counts as inside a plane when its signed
	/// distance is zero or more.
	/// </summary>
	public class Frustum {
		// The six planes of a frustum.
		private Plane[] p = new Plane[6];

		/// <summary>
		/// Needs at least eight corner points. The order of points in each triple sets which way
		/// each normal faces, and the tests treat the positive side as inside.
		/// </summary>
		public Frustum( Vector3[] v ) {
			p[0] = Plane.FromPoints( v[0], v[1], v[2] );
			p[1] = Plane.FromPoints( v[5], v[4], v[6] );
			p[2] = Plane.FromPoints( v[4], v[0], v[6] );
			p[3] = Plane.FromPoints( v[5], v[7], v[1] );
			p[4] = Plane.FromPoints( v[4], v[5], v[0] );
			p[5] = Plane.FromPoints( v[3], v[7], v[6] );
			for( int i=0; i<6; i++ )
				p[i].Normalize();
		}

		/// <summary>
		/// Returns false only when all eight corners lie outside one single plane. Otherwise it
		/// returns true, whether the box is fully or only partly inside. A box beyond a corner of
		/// the volume can therefore still pass.
		/// </summary>
		public bool FrustumContainsBox( Vector3 min, Vector3 max ) {
			/// Create an array of eight points - we will check every single
			/// one of these against our containment rectangle.
			Vector3[] v = new Vector3[8];

			v[0]=new Vector3( min.X, min.Y, min.Z );
			v[1]=new Vector3( max.X, min.Y, min.Z );
			v[2]=new Vector3( min.X, max.Y, min.Z );
			v[3]=new Vector3( max.X, max.Y, min.Z );
			v[4]=new Vector3( min.X, min.Y, max.Z );
			v[5]=new Vector3( max.X, min.Y, max.Z );
			v[6]=new Vector3( min.X, max.Y, max.Z );
			v[7]=new Vector3( max.X, max.Y, max.Z );

			int got_inside = 0;

			//Now throw all six sides of the plane at this box.
			for( int i = 0; i < 6; i++ ) {
				int num_outside = 8;
				int got_this_inside = 1;

				for (int j = 0; j < 8; j++) {
					if (SideOfPlane (p[i], v[j]) == true) {
						got_this_inside = 0;
						num_outside--;
					}
				}
				// None of the points were in this side - completely outside frustum.
				if (num_outside == 0) {
					return false;
				}
				got_inside += got_this_inside;
			}
			// The box is not wholly outside any one side, so it is treated
			// as at least partially inside the frustum.
			if( got_inside == 6 )
				return true;
			else
				return true;
		}
		
		/// <summary>
		/// A point is inside only if no plane rejects it. A point lying exactly on a plane counts
		/// as inside.
		/// </summary>
		public bool FrustumContainsVector( Vector3 point ) {
			bool IsInside = false;
			for( int j = 0; j < 6; j++ ) {
				// Examine the plane - by definition the frustum is the volume
				// where all the planes are facing inwards. If we're outside,
				// we could not possibly have been inside. Drop out immediately
				// and handle accordingly.
				if (SideOfPlane( p[j], point )==true)
					return false;
				IsInside = true;
			}
			return IsInside;
		}
		/// <summary>
		/// A triangle is rejected only when some point-in-volume test fails for all three corners
		/// and all three also lie outside one shared plane.
		/// </summary>
		public bool FrustumContainsTriangle( Vector3 p0, Vector3 p1, Vector3 p2 ) {
			// If any of the points are inside the frustum, the triangle 
			// is (partially) inside the frustum.
			if( FrustumContainsVector(p0)==true || 
				FrustumContainsVector(p1)==true || 
				FrustumContainsVector(p2)==true )
				return true;
			else {
				/** If none of the points are inside the frustum, then one 
				 * of these two cases is true; either the triangle is wholly 
				 * outside the frustum, or the triangle intersects one or more 
				 * of the frustum planes outside the bounds of the frustum.
				 * 
				 * To determine this we need to check whether all three 
				 * points are outside of any one of the frustum planes; if 
				 * they're *all outside one plane*, then the triangle must be 
				 * outside the frustum. Otherwise, it's partially in the 
				 * frustum, but outside one of the edges.
				 */ 
				
				for( int i = 0; i < 6; i++ ) {
					bool side1 = SideOfPlane( p[i], p0 );
					bool side2 = SideOfPlane( p[i], p1 ); 
					bool side3 = SideOfPlane( p[i], p2 );

					// If all three are on the same side...
					if (side1==side2 && side2==side3)
						// ...and that side is the outside of this plane,
						// the triangle cannot be in the frustum.
						if(side1==true) 
							// Points are all on the outside side of one of the planes.
							return false; 
				}
			}
			/// assume we 'partially' passed. 
			return true; 
		}

		/// <summary>
		/// Returns true for the outside. Example: for the plane z = 1 with normal (0,0,1) and D =
		/// -1, the point (0,0,0.5) gives t = -0.5, which is outside.
		/// </summary>
		public bool SideOfPlane( Plane p, Vector3 v ) { 
			float t = Vector3.Dot( new Vector3( p.A, p.B, p.C ), v ) + p.D;
			if( t >= 0f )
				return false; 
			else
				return true;
		}
	} 
}
