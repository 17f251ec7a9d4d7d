/*
 * Geometry and parsing helpers for the editor: splitting a matrix into position, rotation and
 * scale, triangle–triangle intersection in 3D, point, angle and segment tests in 2D and 3D,
 * ray–plane intersection, culture-independent number parsing, and quaternion-to-Euler conversion.
 * The 3D triangle test runs through GetTriangleIntersection, which calls
 * compute_intervals_isectline once per triangle; that method picks a lone vertex and calls isect2.
 * The coplanar test coplanar_tri_tri fans out to EDGE_AGAINST_TRI_EDGES, EDGE_EDGE_TEST and
 * POINT_IN_TRI, all of which read coordinates through GET. MathUtils keeps no state, so its
 * methods can be called in any order. SelBounds2D is the one mutable type, a 2D box that grows
 * with each Extend call.
 */
using System;
using DXStudio;
using DXStudio.Own3D;
using System.Drawing;
using System.Globalization;

namespace DXStudio
{
    public static class MathUtils
    {
        /// <summary>
        /// Splits an affine transform into translation, rotation quaternion and per-axis scale. The
        /// rotation branch is picked by the trace or, when the trace is not positive, by the
        /// largest diagonal entry. This builds S from the biggest square root, so the divisions
        /// stay well away from zero. Scale is not removed from the matrix first; the Normalize
        /// afterwards brings the quaternion back to unit length.
        /// </summary>
        public static void GetPRSFromMatrix(Matrix m, out Vector3 pos, out Quaternion rot, out Vector3 scale)
        {
            pos = new Vector3();
            rot = new Quaternion();
            scale = new Vector3();

            // Trace is one plus the diagonal sum; for an identity matrix it is 4, giving S = 0.25
            // and W = 1 with X, Y and Z at zero.
            double Trace = 1.0f + m.M11 + m.M22 + m.M33;

            if (Trace > 0)
            {
                double S = 0.5f / Math.Sqrt(Trace);

                rot.X = (float)((m.M32 - m.M23) * S);
                rot.Y = (float)((m.M13 - m.M31) * S);
                rot.Z = (float)((m.M21 - m.M12) * S);
                rot.W = (float)(0.25 / S);
            }
            else if ((m.M11 > m.M22) && (m.M11 > m.M33))
            {
                double S = Math.Sqrt(1.0f + m.M11 - m.M22 - m.M33) * 2;

                rot.X = (float)(0.25f * S);
                rot.Y = (float)((m.M12 + m.M21) / S);
                rot.Z = (float)((m.M13 + m.M31) / S);
                rot.W = (float)((m.M23 - m.M32) / S);
            }
            else if (m.M22 > m.M33)
            {
                double S = Math.Sqrt(1.0f + m.M22 - m.M11 - m.M33) * 2;

                rot.X = (float)((m.M12 + m.M21) / S);
                rot.Y = (float)(0.25 * S);
                rot.Z = (float)((m.M23 + m.M32) / S);
                rot.W = (float)((m.M13 - m.M31) / S);
            }
            else
            {
                double S = Math.Sqrt(1.0f + m.M33 - m.M11 - m.M22) * 2;

                rot.X = (float)((m.M13 + m.M31) / S);
                rot.Y = (float)((m.M23 + m.M32) / S);
                rot.Z = (float)(0.25 * S);
                rot.W = (float)((m.M12 - m.M21) / S);
            }

            rot.Normalize();

            // Negating X, Y and Z conjugates the unit quaternion, so the returned rotation is the
            // inverse of the one the branches above produce.
            rot.X = -rot.X;
            rot.Y = -rot.Y;
            rot.Z = -rot.Z;

            // Translation is read from the fourth row, the layout of a row-vector matrix.
            pos.X = m.M41;
            pos.Y = m.M42;
            pos.Z = m.M43;

            // Each scale component is the length of a matrix column; a matrix with diagonal 2, 3,
            // 4 and no rotation yields (2, 3, 4). Signs are lost, so a mirrored axis still reports
            // positive scale.
            scale.X = (float)Math.Sqrt(m.M11 * m.M11 + m.M21 * m.M21 + m.M31 * m.M31);
            scale.Y = (float)Math.Sqrt(m.M12 * m.M12 + m.M22 * m.M22 + m.M32 * m.M32);
            scale.Z = (float)Math.Sqrt(m.M13 * m.M13 + m.M23 * m.M23 + m.M33 * m.M33);
        }

        /// <summary>
        /// Finds where the other triangle's plane cuts the two edges leaving VTX0, which must be
        /// the vertex alone on its side. D0, D1 and D2 are signed plane distances, and VV0..VV2 are
        /// the vertex coordinates on the projection axis. The outputs are the interpolated
        /// coordinate and the 3D point on each edge. D0 - D1 and D0 - D2 must be nonzero.
        /// </summary>
        public static void isect2(Vector3 VTX0, Vector3 VTX1, Vector3 VTX2, float VV0, float VV1, float VV2, float D0, float D1, float D2, out float isect0, out float isect1, out Vector3 isectpoint0, out Vector3 isectpoint1)
        {
            // tmp is the fraction along VTX0→VTX1 where the distance reaches zero: with D0 = 2 and
            // D1 = -2 it is 0.5, the edge midpoint.
            float tmp = D0 / (D0 - D1);
            isect0 = VV0 + (VV1 - VV0) * tmp;
            Vector3 diff = VTX1 - VTX0;
            diff = Vector3.Scale(diff, tmp);
            isectpoint0 = diff + VTX0;
            // Same interpolation on the edge VTX0→VTX2.
            tmp = D0 / (D0 - D2);
            isect1 = VV0 + (VV2 - VV0) * tmp;
            diff = VTX2 - VTX0;
            diff = Vector3.Scale(diff, tmp);
            isectpoint1 = VTX0 + diff;
        }

        /// <summary>
        /// Orders the vertices so that the one alone on its side of the other plane goes first into
        /// isect2, judged from the sign products D0D1 = D0*D1 and D0D2 = D0*D2. It returns true,
        /// with all outputs zeroed, only when all three distances are zero, which means the
        /// triangles are coplanar. Otherwise it fills the interval and returns false.
        /// </summary>
        public static bool compute_intervals_isectline(Vector3 VERT0, Vector3 VERT1, Vector3 VERT2, float VV0, float VV1, float VV2, float D0, float D1, float D2, float D0D1, float D0D2, out float isect0, out float isect1, out Vector3 isectpoint0, out Vector3 isectpoint1)
        {
            // D0 and D1 on the same nonzero side leave VERT2 alone, e.g. D = (1, 2, -1).
            if (D0D1 > 0.0f)
            {
                isect2(VERT2, VERT0, VERT1, VV2, VV0, VV1, D2, D0, D1, out isect0, out isect1, out isectpoint0, out isectpoint1);
            }
            else if (D0D2 > 0.0f)
            {
                isect2(VERT1, VERT0, VERT2, VV1, VV0, VV2, D1, D0, D2, out isect0, out isect1, out isectpoint0, out isectpoint1);
            }
            else if (D1 * D2 > 0.0f || D0 != 0.0f)
            {
                isect2(VERT0, VERT1, VERT2, VV0, VV1, VV2, D0, D1, D2, out isect0, out isect1, out isectpoint0, out isectpoint1);
            }
            else if (D1 != 0.0f)
            {
                isect2(VERT1, VERT0, VERT2, VV1, VV0, VV2, D1, D0, D2, out isect0, out isect1, out isectpoint0, out isectpoint1);
            }
            else if (D2 != 0.0f)
            {
                isect2(VERT2, VERT0, VERT1, VV2, VV0, VV1, D2, D0, D1, out isect0, out isect1, out isectpoint0, out isectpoint1);
            }
            else
            {
                isect0 = 0.0f;
                isect1 = 0.0f;
                isectpoint0 = new Vector3(0.0f, 0.0f, 0.0f);
                isectpoint1 = new Vector3(0.0f, 0.0f, 0.0f);
                return true;
            }

            return false;
        }

        /// <summary>
        /// Reads a coordinate by index: 0 gives X, 1 gives Y and any other value gives Z.
        /// </summary>
        public static float GET(Vector3 v, int i)
        {
            if (i == 0)
                return v.X;
            else if (i == 1)
                return v.Y;

            return v.Z;
        }

        /// <summary>
        /// Tests whether the 2D segment from V0 along direction (Ax, Ay) crosses edge U0–U1, using
        /// only coordinates i0 and i1. d and e are the crossing parameters on each segment scaled
        /// by f, so a hit means both d/f and e/f lie in [0, 1]. Comparing against f with its sign
        /// avoids a division. When f is zero the segments are parallel and the test reports no hit.
        /// </summary>
        public static bool EDGE_EDGE_TEST(float Ax, float Ay, int i0, int i1, Vector3 V0, Vector3 U0, Vector3 U1)
        {
            float Bx = GET(U0, i0) - GET(U1, i0);
            float By = GET(U0, i1) - GET(U1, i1);
            float Cx = GET(V0, i0) - GET(U0, i0);
            float Cy = GET(V0, i1) - GET(U0, i1);
            float f, d, e;

            f = Ay * Bx - Ax * By;
            d = By * Cx - Bx * Cy;

            // The two clauses are the same range check, one for positive f and one for negative f.
            if ((f > 0.0f && d >= 0.0f && d <= f) ||
                (f < 0.0f && d <= 0.0f && d >= f))
            {
                e = Ax * Cy - Ay * Cx;
                if (f > 0.0f)
                {
                    if (e >= 0.0f && e <= f)
                        return true;
                }
                else
                {
                    if (e <= 0.0f && e >= f)
                        return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Tests segment V0–V1 against each edge of triangle U0, U1, U2 in the projected plane and
        /// returns on the first crossing. (Ax, Ay) is computed once and shared by the three calls.
        /// </summary>
        public static bool EDGE_AGAINST_TRI_EDGES(int i0, int i1, Vector3 V0, Vector3 V1, Vector3 U0, Vector3 U1, Vector3 U2)
        {
            float Ax, Ay;
            Ax = GET(V1, i0) - GET(V0, i0);
            Ay = GET(V1, i1) - GET(V0, i1);
            /* test edge U0,U1 against V0,V1 */
            if (MathUtils.EDGE_EDGE_TEST(Ax, Ay, i0, i1, V0, U0, U1) == true)
                return true;
            /* test edge U1,U2 against V0,V1 */
            if (MathUtils.EDGE_EDGE_TEST(Ax, Ay, i0, i1, V0, U1, U2) == true)
                return true;
            /* test edge U2,U0 against V0,V1 */
            if (MathUtils.EDGE_EDGE_TEST(Ax, Ay, i0, i1, V0, U2, U0) == true)
                return true;

            return false;
        }

        /// <summary>
        /// Tests whether V0 lies strictly inside triangle U0, U1, U2 in the projected plane. For
        /// each edge it builds a line equation Ax*x + Ay*y + Bx = 0 whose normal is the edge
        /// direction turned a quarter turn, then evaluates it at V0 into d, e and f. Inside means
        /// all three share a sign, which works for either winding; a point on an edge gives zero
        /// and counts as outside.
        /// </summary>
        public static bool POINT_IN_TRI(int i0, int i1, Vector3 V0, Vector3 U0, Vector3 U1, Vector3 U2)
        {
            float Ax, Ay, Bx, By, Cx, Cy, e, d, f;
            Ax = GET(U1, i1) - GET(U0, i1);
            Ay = -(GET(U1, i0) - GET(U0, i0));
            Bx = -Ax * GET(U0, i0) - Ay * GET(U0, i1);
            d = Ax * GET(V0, i0) + Ay * GET(V0, i1) + Bx;
            Ax = GET(U2, i1) - GET(U1, i1);
            Ay = -(GET(U2, i0) - GET(U1, i0));
            Bx = -Ax * GET(U1, i0) - Ay * GET(U1, i1);
            e = Ax * GET(V0, i0) + Ay * GET(V0, i1) + Bx;
            Ax = GET(U0, i1) - GET(U2, i1);
            Ay = -(GET(U0, i0) - GET(U2, i0));
            Bx = -Ax * GET(U2, i0) - Ay * GET(U2, i1);
            f = Ax * GET(V0, i0) + Ay * GET(V0, i1) + Bx;
            if (d * e > 0.0 && d * f > 0.0) return true;
            return false;
        }

        /// <summary>
        /// Intersects triangle V0, V1, V2 with U0, U1, U2 and, on a hit, returns the two end points
        /// of the shared segment. First, each triangle's vertices are classified against the
        /// other's plane. Then both triangles are cut by the line where the planes meet, giving one
        /// interval each; the triangles intersect when the intervals overlap. Coplanar input
        /// returns false with coplanar set to true.
        /// </summary>
        public static bool GetTriangleIntersection(Vector3 V0, Vector3 V1, Vector3 V2,
                Vector3 U0, Vector3 U1, Vector3 U2, out bool coplanar, out Vector3 isectpt1, out Vector3 isectpt2)
        {
            Vector3 E1, E2, caDir, obDir;
            float d, du0, du1, du2, e, dv0, dv1, dv2;
            Vector3 D;
            float[] isect1 = new float[2];
            float[] isect2 = new float[2];
            Vector3 isect1pt1, isect1pt2, isect2pt1, isect2pt2;
            float du0du1, du0du2, dv0dv1, dv0dv2, vp0, vp1, vp2, up0, up1, up2, max;
            int indexint, smallest1, smallest2;
            // Plane distances here are multiplied by the length of the unnormalized normal, so the
            // meaning of this threshold changes with triangle size.
            float EPSILON = 0.000001f;

            coplanar = false;
            isectpt1 = new Vector3(0.0f, 0.0f, 0.0f);
            isectpt2 = new Vector3(0.0f, 0.0f, 0.0f);

            /* compute plane of triangle (V0,V1,V2) */
            E1 = V1 - V0;
            E2 = V2 - V0;
            caDir = Vector3.Cross(E1, E2);
            d = -Vector3.Dot(caDir, V0);
            /* plane equation 1: N1.X+d1=0 */

            /* put U0,U1,U2 into plane equation 1 to compute signed distances to the plane*/
            du0 = (Vector3.Dot(caDir, U0) + d);
            du1 = (Vector3.Dot(caDir, U1) + d);
            du2 = (Vector3.Dot(caDir, U2) + d);

            /* coplanarity robustness check */
            if (System.Math.Abs(du0) < EPSILON) du0 = 0.0f;
            if (System.Math.Abs(du1) < EPSILON) du1 = 0.0f;
            if (System.Math.Abs(du2) < EPSILON) du2 = 0.0f;

            du0du1 = du0 * du1;
            du0du2 = du0 * du2;

            // If all three U vertices are strictly on one side of V's plane, the triangles cannot
            // touch.
            if (du0du1 > 0.0f && du0du2 > 0.0f) /* same sign on all of them + not equal 0 ? */
                return false; /* no intersection occurs */

            /* compute plane of triangle (U0,U1,U2) */
            E1 = U1 - U0;
            E2 = U2 - U0;
            obDir = Vector3.Cross(E1, E2);
            e = -Vector3.Dot(obDir, U0);
            /* plane equation 2: N2.X+d2=0 */

            /* put V0,V1,V2 into plane equation 2 */
            dv0 = (Vector3.Dot(obDir, V0) + e);
            dv1 = (Vector3.Dot(obDir, V1) + e);
            dv2 = (Vector3.Dot(obDir, V2) + e);

            if (System.Math.Abs(dv0) < EPSILON) dv0 = 0.0f;
            if (System.Math.Abs(dv1) < EPSILON) dv1 = 0.0f;
            if (System.Math.Abs(dv2) < EPSILON) dv2 = 0.0f;

            dv0dv1 = dv0 * dv1;
            dv0dv2 = dv0 * dv2;

            if (dv0dv1 > 0.0f && dv0dv2 > 0.0f) /* same sign on all of them + not equal 0 ? */
                return false; /* no intersection occurs */

            // D is the direction of the line shared by both planes.
            D = Vector3.Cross(caDir, obDir);

            // Instead of projecting onto D, the code uses the coordinate in which D is largest.
            // This keeps the order of points along the line, needs no dot product and avoids an
            // axis where D is near zero.
            max = System.Math.Abs(D.X);
            indexint = 0;

            float cby = System.Math.Abs(D.Y);
            float cbz = System.Math.Abs(D.Z);

            if (cby > max)
            {
                max = cby;
                indexint = 1;

            }
            if (cbz > max)
            {
                max = cbz;
                indexint = 2;
            }

            if (indexint == 0)
            {
                vp0 = V0.X;
                vp1 = V1.X;
                vp2 = V2.X;

                up0 = U0.X;
                up1 = U1.X;
                up2 = U2.X;
            }
            else if (indexint == 1)
            {
                vp0 = V0.Y;
                vp1 = V1.Y;
                vp2 = V2.Y;

                up0 = U0.Y;
                up1 = U1.Y;
                up2 = U2.Y;
            }
            else
            {
                vp0 = V0.Z;
                vp1 = V1.Z;
                vp2 = V2.Z;

                up0 = U0.Z;
                up1 = U1.Z;
                up2 = U2.Z;
            }

            // Interval of triangle V on the line, from V's distances to U's plane. A true result
            // means all distances were zero, which is reported as coplanar with no intersection
            // points.
            coplanar = MathUtils.compute_intervals_isectline(V0, V1, V2, vp0, vp1, vp2, dv0, dv1, dv2, dv0dv1, dv0dv2, out isect1[0], out isect1[1], out isect1pt1, out isect1pt2);
            if (coplanar == true) return false;

            coplanar = MathUtils.compute_intervals_isectline(U0, U1, U2, up0, up1, up2, du0, du1, du2, du0du1, du0du2, out isect2[0], out isect2[1], out isect2pt1, out isect2pt2);
            if (coplanar == true) return false;

            // Each interval is sorted ascending. smallest1 and smallest2 record whether a swap
            // happened, so the 3D point matching each end can still be found.
            smallest1 = 0;
            if (isect1[0] > isect1[1])
            {
                float sv = isect1[0];
                isect1[0] = isect1[1];
                isect1[1] = sv;
                smallest1 = 1;
            }
            smallest2 = 0;
            if (isect2[0] > isect2[1])
            {
                float sv = isect2[0];
                isect2[0] = isect2[1];
                isect2[1] = sv;
                smallest2 = 1;
            }

            // Disjoint intervals, e.g. [1, 2] and [3, 5], mean the triangles miss each other.
            if (isect1[1] < isect2[0] || isect2[1] < isect1[0])
                return false;

            // If we get here, there is some intersection
            // We sort and assign

            if (isect2[0] < isect1[0])
            {
                // smallest1 == 0 means index 0 held the lower value, so isect1pt1 is the point at
                // the start of V's interval.
                if (smallest1 == 0)
                    isectpt1 = isect1pt1;
                else
                    isectpt1 = isect1pt2;

                if (isect2[1] < isect1[1])
                {
                    if (smallest2 == 0)
                        isectpt2 = isect2pt2;
                    else
                        isectpt2 = isect2pt1;
                }
                else
                {
                    if (smallest1 == 0)
                        isectpt2 = isect1pt2;
                    else
                        isectpt2 = isect1pt1;
                }
            }
            else
            {
                if (smallest2 == 0)
                    isectpt1 = isect2pt1;
                else
                    isectpt1 = isect2pt2;

                if (isect2[1] > isect1[1])
                {
                    if (smallest1 == 0)
                        isectpt2 = isect1pt2;
                    else
                        isectpt2 = isect1pt1;
                }
                else
                {
                    if (smallest2 == 0)
                        isectpt2 = isect2pt2;
                    else
                        isectpt2 = isect2pt1;
                }
            }

            return true;
        }

        /// <summary>
        /// Tests coplanar triangles for overlap in 2D. N is the shared normal; the axis where it is
        /// largest is dropped so the projection keeps the greatest area, and coordinates i0 and i1
        /// then feed the edge and point tests. Any crossing between an edge of V and an edge of U
        /// reports overlap. If there is none, one triangle may still hold the other entirely, which
        /// is checked by testing one vertex of each inside the other.
        /// </summary>
        public static bool coplanar_tri_tri(Vector3 N, Vector3 V0, Vector3 V1, Vector3 V2, Vector3 U0, Vector3 U1, Vector3 U2)
        {
            Vector3 A = new Vector3();
            A.X = (float)System.Math.Abs(N.X);
            A.Y = (float)System.Math.Abs(N.Y);
            A.Z = (float)System.Math.Abs(N.Z);

            short i0, i1;

            // If X is largest, Y and Z are kept (1, 2); if Z is largest, X and Y are kept (0, 1);
            // otherwise Y is dropped and X and Z are kept (0, 2). Ties fall to the later branch,
            // e.g. N = (1, 1, 0) keeps X and Z.
            if (A.X > A.Y)
            {
                if (A.X > A.Z)
                {
                    i0 = 1;
                    i1 = 2;
                }
                else
                {
                    i0 = 0;
                    i1 = 1;
                }
            }
            else
            {
                if (A.Z > A.Y)
                {
                    i0 = 0;
                    i1 = 1;
                }
                else
                {
                    i0 = 0;
                    i1 = 2;
                }
            }

            if (MathUtils.EDGE_AGAINST_TRI_EDGES(i0, i1, V0, V1, U0, U1, U2)) return true;
            if (MathUtils.EDGE_AGAINST_TRI_EDGES(i0, i1, V1, V2, U0, U1, U2)) return true;
            if (MathUtils.EDGE_AGAINST_TRI_EDGES(i0, i1, V2, V0, U0, U1, U2)) return true;

            if (MathUtils.POINT_IN_TRI(i0, i1, V0, U0, U1, U2)) return true;
            if (MathUtils.POINT_IN_TRI(i0, i1, U0, V0, V1, V2)) return true;

            return false;
        }

        //A function to get the angle of the line between 2 points with 0 being up
        public static float Angle(float x, float y)
        {
            // Returns the angle of (x, y) in radians within [0, 2π), counted from +x toward +y.
            // For example, (1, 0) gives 0, (0, 1) gives π/2, (-1, 0) gives π and (0, -1) gives
            // 3π/2. Each branch divides by the larger-magnitude component, so Atan always gets an
            // argument in [-1, 1].
            if (Math.Abs(y) <= Math.Abs(x))
            {
                if (x < 0)
                    return (float)(Math.Atan(y / x) + Math.PI); //180 Degrees 
                else if (y < 0)
                    return (float)(Math.Atan(y / x) + 2 * Math.PI); //360 Degrees 

                return (float)Math.Atan(y / x);
            }
            else
            {
                if (y < 0)
                    return (float)((3.0f * Math.PI / 2.0f) - Math.Atan(x / y)); //270 Degrees 

                return (float)((Math.PI / 2.0) - Math.Atan(x / y)); //90 Degrees
            }
        }

        /// <summary>
        /// Tests whether angle a lies in the half-open range from astart to aend. When astart is
        /// greater than aend, the range wraps through zero: with astart 5.5 and aend 0.5, a = 6 and
        /// a = 0.2 are inside and a = 3 is outside. No wrapping is applied to the inputs
        /// themselves, so all three must use the same range.
        /// </summary>
        public static bool AngleBetween(float a, float astart, float aend)
        {
            if (astart <= aend)
            {
                if (astart <= a && aend > a)
                    return true;
            }
            else
            {
                if (a >= astart || a < aend)
                    return true;
            }

            return false;
        }

        /// <summary>
        /// Converts the integer Point arguments to Vector2 and uses the float overload.
        /// </summary>
        public static bool PointInTriangle2D(Point p, Point tp1, Point tp2, Point tp3)
        {
            return PointInTriangle2D(new Vector2(p.X, p.Y), new Vector2(tp1.X, tp1.Y), new Vector2(tp2.X, tp2.Y), new Vector2(tp3.X, tp3.Y));
        }

        /// <summary>
        /// Tests p against triangle tp1, tp2, tp3 using the edge functions of tp1→tp2, tp2→tp3 and
        /// tp3→tp1. d, e and the reused e must all fall in the same class, negative or
        /// non-negative; this works for either winding and returns early on the first mismatch.
        /// Zero counts as non-negative, so whether a point on an edge counts as inside depends on
        /// the winding.
        /// </summary>
        public static bool PointInTriangle2D(Vector2 p, Vector2 tp1, Vector2 tp2, Vector2 tp3)
        {
            float ax = p.X;
            float ay = p.Y;
            float x0 = tp1.X;
            float y0 = tp1.Y;
            float x1 = tp2.X;
            float y1 = tp2.Y;
            float x2 = tp3.X;
            float y2 = tp3.Y;

            float d = (y0 - y1) * (ax - x1) + (x1 - x0) * (ay - y1);

            float e = (y1 - y2) * (ax - x2) + (x2 - x1) * (ay - y2);

            if ((d < 0 && e >= 0) ||
                (d >= 0 && e < 0))
                return false;

            e = (y2 - y0) * (ax - x0) + (x0 - x2) * (ay - y0);

            if ((d < 0 && e >= 0) ||
                (d >= 0 && e < 0))
                return false;

            return true;
        }

        /// <summary>
        /// Distance from point to the segment lstart–lend rather than the infinite line, because
        /// the nearest point is clamped to the ends. With ends (0,0,0) and (10,0,0), point (4,3,0)
        /// is 3 away.
        /// </summary>
        public static float DistPointFromLine(Vector3 point, Vector3 lstart, Vector3 lend)
        {
            Vector3 nearest = NearestPointOnLine(point, lstart, lend);
            float dist = Vector3.GetLength(point - nearest);
            return dist;
        }

        /// <summary>
        /// Projects point onto the segment. tval is its distance along the unit direction from
        /// lstart, clamped to the ends. With ends (0,0,0) and (10,0,0), point (4,3,0) gives
        /// (4,0,0), (-2,1,0) gives lstart and (12,0,0) gives lend.
        /// </summary>
        public static Vector3 NearestPointOnLine(Vector3 point, Vector3 lstart, Vector3 lend)
        {
            Vector3 lineVec = lend - lstart;
            // The length is taken before Normalize so that tval can be compared to it.
            float len = Vector3.GetLength(lineVec);
            lineVec.Normalize();

            Vector3 ptVec = point - lstart;

            float tval = Vector3.Dot(ptVec, lineVec);

            if (tval <= 0.0f) return lstart;

            if (tval >= len) return lend;

            return lstart + Vector3.Scale(lineVec, tval);
        }

        /// <summary>
        /// Reports whether two segments lie on one line. Either their ends match within 0.001 in
        /// either order, or both directions are parallel and l1start lies on the line through
        /// l2start along lVec2. Collinear segments that do not overlap still count. The
        /// cross-product thresholds are absolute, so they get stricter as segments get longer.
        /// </summary>
        public static bool SameLine(Vector3 l1start, Vector3 l1end, Vector3 l2start, Vector3 l2end)
        {
            if((Vector3.GetLength(l1start-l2start) < 0.001f) && (Vector3.GetLength(l1end-l2end) < 0.001f))
                return true;

            if ((Vector3.GetLength(l1start - l2end) < 0.001f) && (Vector3.GetLength(l1end - l2start) < 0.001f))
                return true;

            Vector3 lVec1 = l1end - l1start;
            Vector3 lVec2 = l2end - l2start;

            Vector3 nonParallel = Vector3.Cross(lVec1, lVec2);
            Vector3 crossTest = Vector3.Cross(l2start - l1start, lVec2);

            if (Vector3.GetLength(nonParallel) > 0.001f)
                return false;

            if (Vector3.GetLength(crossTest) > 0.001f)
                return false;

            return true;
        }

        public static int WhichSide(Vector2[] akV, Vector2 rkP,
            Vector2 rkD)
        {
            int iPositive = 0, iNegative = 0;
            for (int i = 0; i < 3; i++)
            {
            }

            if (iNegative != 0) return 0;
            if (iPositive <= 0) return -1;

            return 1;
        }

        public static bool TrianglesIntersect2D(Vector2 rkTri0a, Vector2 rkTri0b,
            Vector2 rkTri0c, Vector2 rkTri1a, Vector2 rkTri1b, Vector2 rkTri1c)
        {
            Vector2[] akTri0 = new Vector2[3];
            Vector2[] akTri1 = new Vector2[3];

            akTri0[0] = rkTri0a;
            akTri0[1] = rkTri0b;
            akTri0[2] = rkTri0c;
            akTri1[0] = rkTri1a;
            akTri1[1] = rkTri1b;
            akTri1[2] = rkTri1c;

            int i0, i1;
            Vector2 kEdge = new Vector2();

            // Test direction of triangle0.
            i0 = 0;
            i1 = 2;
            // i1 trails i0, so the edges visited are (2,0), (0,1) and (1,2). kEdge is the edge
            // from vertex i1 to vertex i0 rotated a quarter turn, with (ex, ey) becoming (ey,
            // -ex).
            for (; i0 < 3; i0++)
            {
                kEdge.X = akTri0[i0].Y - akTri0[i1].Y;
                kEdge.Y = akTri0[i1].X - akTri0[i0].X;
                if (WhichSide(akTri1, akTri0[i1], kEdge) > 0)
                {
                    return false;
                }
                i1 = i0;
            }

            // Test direction of triangle1.
            i0 = 0;
            i1 = 2;
            for (; i0 < 3; i0++)
            {
                kEdge.X = akTri1[i0].Y - akTri1[i1].Y;
                kEdge.Y = akTri1[i1].X - akTri1[i0].X;
                if (WhichSide(akTri0, akTri1[i1], kEdge) > 0)
                {
                    return false;
                }
                i1 = i0;
            }

            return true;
        }

        /// <summary>
        /// Intersects the line through raypos along raydir with the plane A*x + B*y + C*z + D = 0.
        /// DV is how fast the plane value changes along raydir and D is the plane value at raypos,
        /// so the hit lies at parameter -D/DV, possibly behind raypos. It returns false only when
        /// raydir is parallel to the plane. For plane (0, 1, 0, 0), raypos (0, 5, 0) and raydir (0,
        /// -1, 0): DV = -1, D = 5 and v = (0, 0, 0).
        /// </summary>
        public static bool VectorIntersectsPlane(Vector3 raypos, Vector3 raydir, Plane p, out Vector3 v)
        {
            v = new Vector3();
            float DV = p.A * raydir.X + p.B * raydir.Y + p.C * raydir.Z;
            float D = p.A * raypos.X + p.B * raypos.Y + p.C * raypos.Z + p.D;
            if (DV != 0)
            {
                v.X = raypos.X - raydir.X * D / DV;
                v.Y = raypos.Y - raydir.Y * D / DV;
                v.Z = raypos.Z - raydir.Z * D / DV;
            }
            else
                return false;
            return true;
        }


        /// <summary>
        /// Like VectorIntersectsPlane, but only accepts hits ahead of raypos. DV and D must have
        /// opposite signs, which makes the parameter -D/DV positive. A ray starting on the plane,
        /// parallel to it or pointing away returns false; reversing raydir in the example above
        /// gives DV = 1 and D = 5, so there is no hit.
        /// </summary>
        public static bool VectorIntersectsPlaneFwd(Vector3 raypos, Vector3 raydir, Plane p, out Vector3 v)
        {
            v = new Vector3();
            float DV = p.A * raydir.X + p.B * raydir.Y + p.C * raydir.Z;
            float D = p.A * raypos.X + p.B * raypos.Y + p.C * raypos.Z + p.D;
            if ((DV < 0 && D > 0) || (DV > 0 && D < 0))
            {
                v.X = raypos.X - raydir.X * D / DV;
                v.Y = raypos.Y - raydir.Y * D / DV;
                v.Z = raypos.Z - raydir.Z * D / DV;
            }
            else
                return false;
            return true;
        }


        /// <summary>
        /// Limits val to [min, max]. min is checked first, so if min exceeds max, a value below min
        /// returns min and any other value above max returns max.
        /// </summary>
        public static float Clamp(float val, float min, float max)
        {
            if (val < min)
                return min;

            if (val > max)
                return max;

            return val;
        }

        // convert string to float using standard format, but always use the invariant culture, regardless of OS language
        public static float StringToFloat(string s, float v)
        {
            float f;

            if (float.TryParse(s, NumberStyles.Float, CultureInfo.InvariantCulture, out f))
                return f;

            return v;
        }

        // convert string to an integer using standard format, but always use the invariant culture, regardless of OS language
        public static int StringToInteger(string s, int v)
        {
            int f;

            if (int.TryParse(s, NumberStyles.Integer, CultureInfo.InvariantCulture, out f))
                return f;

            return v;
        }

        /// <summary>
        /// Convert.ToDecimal throws OverflowException, an ArithmeticException, for NaN, infinities
        /// and magnitudes beyond decimal's range; those inputs return the fallback d.
        /// </summary>
        public static decimal SingleToDecimal(float s, decimal d)
        {
            try
            {
                decimal n = Convert.ToDecimal(s);
                return n;
            }
            catch (ArithmeticException)
            {
                return d;
            }
        }

        /// <summary>
        /// Converts a unit quaternion into heading, attitude and bank angles in radians. test is
        /// half the sine of attitude. Past ±0.499 (attitude within about 3.6 degrees of ±90),
        /// heading absorbs the remaining rotation and bank is set to 0. The general path relies on
        /// unit length, since w² + x² - y² - z² equals 1 - 2y² - 2z². The identity (0, 0, 0, 1)
        /// gives zero for all three angles.
        /// </summary>
        public static void QuaternionToHBA(Quaternion q1,
                                   out float heading,
                                   out float bank,
                                   out float attitude)
        {
            float sqx = q1.X * q1.X;
            float sqy = q1.Y * q1.Y;
            float sqz = q1.Z * q1.Z;
            float test = q1.X * q1.Y + q1.Z * q1.W;
            if (test > 0.499f)
            { // singularity at north pole
                heading = 2f * (float)Math.Atan2(q1.X, q1.W);
                attitude = (float)Math.PI / 2f;
                bank = 0f;
                return;
            }
            if (test < -0.499f)
            { // singularity at south pole
                heading = -2f * (float)Math.Atan2(q1.X, q1.W);
                attitude = -(float)Math.PI / 2f;
                bank = 0;
                return;
            }
            heading = (float)Math.Atan2((float)(2f * q1.Y * q1.W - 2f * q1.X * q1.Z), (float)(1f - 2f * sqy - 2f * sqz));
            attitude = (float)Math.Asin(2f * test);
            bank = (float)Math.Atan2((float)(2f * q1.X * q1.W - 2f * q1.Y * q1.Z), (float)(1f - 2f * sqx - 2f * sqz));
        }
    }

    /// <summary>
    /// Axis-aligned 2D bounds that grow to cover every rectangle passed to Extend. extensions
    /// counts merged rectangles; zero marks an empty box whose stored coordinates are not yet
    /// meaningful.
    /// </summary>
    public class SelBounds2D
    {
        public float x1;
        public float y1;
        public float x2;
        public float y2;
        public int extensions;

        /// <summary>
        /// Starts empty: extensions 0 makes the first Extend replace the zeroed box, so the origin
        /// is not pulled into the bounds.
        /// </summary>
        public SelBounds2D()
        {
            x1 = 0.0f;
            x2 = 0.0f;
            y1 = 0.0f;
            y2 = 0.0f;
            extensions = 0;
        }

        /// <summary>
        /// Starts from a given box, counted as one extension, so later calls merge into it. The
        /// corners are stored as given and are not reordered.
        /// </summary>
        public SelBounds2D(float x1, float y1, float x2, float y2)
        {
            this.x1 = x1;
            this.y1 = y1;
            this.x2 = x2;
            this.y2 = y2;
            this.extensions = 1;
        }

        /// <summary>
        /// Merges both corners, (thisx1, thisy1) and (thisx2, thisy2), into the box, comparing each
        /// on its own, so the corners may come in any order. From an empty box, Extend(3, 4, 1, 2)
        /// first collapses the box to (3, 4), then widens it to x1 = 1, y1 = 2, x2 = 3, y2 = 4,
        /// with extensions = 1.
        /// </summary>
        public virtual void Extend(float thisx1, float thisy1, float thisx2, float thisy2)
        {
            if (extensions == 0)
            {
                x1 = thisx1;
                y1 = thisy1;
                x2 = thisx1;
                y2 = thisy1;
            }

            if (thisx1 < x1)
                x1 = thisx1;

            if (thisy1 < y1)
                y1 = thisy1;

            if (thisx1 > x2)
                x2 = thisx1;

            if (thisy1 > y2)
                y2 = thisy1;

            if (thisx2 < x1)
                x1 = thisx2;

            if (thisy2 < y1)
                y1 = thisy2;

            if (thisx2 > x2)
                x2 = thisx2;

            if (thisy2 > y2)
                y2 = thisy2;

            extensions += 1;
        }
    }
}
