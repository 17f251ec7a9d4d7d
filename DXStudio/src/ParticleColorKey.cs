/**
 * DXStudio - Particle Emitters
 */

using System;
using System.Drawing;


namespace DXStudio
{
    /// <summary>
    ///  color linear interpolation key
    /// </summary>
    public class ParticleColorKey : IComparable
    {
        /// <summary>
        /// Orders keys by ascending timeprop, so sorting a key list puts colours in time order. The
        /// argument must be a ParticleColorKey, or the cast throws.
        /// </summary>
        public int CompareTo(Object obj)
        {
            if (timeprop < ((ParticleColorKey) obj).timeprop) return -1;
            if (timeprop == ((ParticleColorKey)obj).timeprop) return 0;
            return 1;
        }

        public float timeprop = 0;
        public Color col = Color.White;
    }
}
