/*
 * Holds three independent axis flags, all set together by the one constructor.
 */
namespace DXStudio
{
    public class Vector3Flags 
    {
        public Vector3Flags(bool x, bool y, bool z)
        {
            X=x;
            Y=y;
            Z=z;
        }

        public bool X;
        public bool Y;
        public bool Z;
    }
}
