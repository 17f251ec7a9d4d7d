/*
 * Serializable environment-map record holding an id, a map type and source strings; ToString
 * returns the id.
 */
using System;

namespace DXStudio
{
    [Serializable]
    public class XEnvironment
    {
        #region Public Members

        
        public string id = string.Empty;

        
        public XEnvironmentMapType maptype = XEnvironmentMapType.CubeMapFaces;

        
        public string cubemapddssrc = string.Empty;

        
        /// <summary>
        /// Six entries, each null until assigned, unlike the empty-string defaults of the other
        /// string fields.
        /// </summary>
        public string[] cubemapfacesrc = new string[6];

        #endregion

        #region New

        public override string ToString()
        {
            return id;
        }


        #endregion
    }
}
