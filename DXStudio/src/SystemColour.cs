/*
 * Describes one editable editor colour: its SystemColourType key, a display name and the current
 * Color, all public and mutable.
 */
using System.Drawing;

namespace DXStudio
{
	public class SystemColour
	{
        #region Fields

        public SystemColourType type;
        public string name;
        public Color col;
        
        #endregion

        #region C'tor

        public SystemColour(SystemColourType type, string name, Color col)
        {
            this.type = type;
            this.name = name;
            this.col = col;
        }
        
        #endregion

        #region ToString

        /// <summary>
        /// Returns the display name; SystemColourTable also uses this same name as the registry
        /// value name when saving and loading.
        /// </summary>
        public override string ToString()
        {
            return this.name;
        }
        
        #endregion
	}
}
