/*
 * Serializable particle settings, listed by id: fps, scale, opacity and life default to one, wind
 * and fade-out to zero, plus a gravity flag and colour keys.
 */
using System;
using System.Collections.Generic;

namespace DXStudio
{
    [Serializable]
    public class XParticle
    {
        #region Public Members

        
        public string id = string.Empty;

        
        public float fps = 1f;

        
        public float scale = 1f;

        
        public float opacity = 1f;

        
        public float life = 1f;

        
        public float windfactor = 0f;
        
        public float fadeoutperiod = 0f;
        
        public bool gravity;

        
        /// <summary>
        /// Starts as an empty list, so a new instance never holds null here.
        /// </summary>
        public List<ParticleColorKey> colorkeys = new List<ParticleColorKey>();

        #endregion

        #region New

        public override string ToString()
        {
            return id;
        }


        #endregion
    }
}
