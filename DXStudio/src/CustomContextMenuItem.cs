/*
 * Serializable record for a custom context menu item, holding its name, scripts, icon source and
 * condition scripts; ToString returns the name.
 */
using System;

namespace DXStudio
{
    [Serializable]
    public class CustomContextMenuItem
    {
        public override string ToString()
        {
            return name;
        }

		public string name = string.Empty;

		public string script = string.Empty;

		public string itemconditionscript = string.Empty;

		public string iconsrc = string.Empty;

		public string iconconditionscript = string.Empty;
    }
}
