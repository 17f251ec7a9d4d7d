/*
 * Keeps the editor's list of named colours, starting from hard-coded defaults and persisting them
 * per user in the Windows registry. The constructor calls Reset, so the list is never null after
 * construction. Load must be called afterwards to apply stored values, and Save writes the current
 * ones back. Lookups go through GetColour by type, while each registry value is keyed by the
 * colour's display name and holds its ARGB integer.
 */
using Microsoft.Win32;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

namespace DXStudio
{
	public class SystemColourTable
	{
        #region SystemColour

        /// <summary>
        /// Public and replaced wholesale by Reset, so any reference held to the old list stops
        /// reflecting the table after a reset.
        /// </summary>
        public List<SystemColour> systemcolours;

        #endregion

        #region C'tor

        public SystemColourTable()
        {
            this.Reset();
        }

        #endregion

        #region GetColour

        /// <summary>
        /// Linear scan returning the first entry whose type matches; a type with no entry yields
        /// white rather than throwing, and with duplicate types the earlier entry wins.
        /// </summary>
        public Color GetColour(SystemColourType type)
        {
            foreach (SystemColour syscol in this.systemcolours)
            {
                if (syscol.type == type) return syscol.col;
            }
            return Color.White;
        }

        #endregion



        #region Save and load the table from the registry

        /// <summary>
        /// CreateSubKey opens the key or creates it if absent; each entry is written as an integer
        /// value named by its display name, so renaming an entry leaves its old value behind under
        /// the old name.
        /// </summary>
        public void Save()
        {
            using (RegistryKey rk = Registry.CurrentUser.CreateSubKey("Software\\Zenrerix\\DX Studio\\Editor\\SystemColours"))
            {
                foreach (SystemColour this_syscol in this.systemcolours)
                {
                    rk.SetValue(this_syscol.name, this_syscol.col.ToArgb());
                }
            }
        }

        /// <summary>
        /// A missing key leaves every colour untouched, and a missing value leaves just that colour
        /// at its current value; a stored value that is not an int makes the cast throw
        /// InvalidCastException.
        /// </summary>
        public void Load()
        {
            using (RegistryKey rk = Registry.CurrentUser.OpenSubKey("Software\\Zenrerix\\DX Studio\\Editor\\SystemColours"))
            {
                if (rk != null)
                {
                    foreach (SystemColour this_syscol in this.systemcolours)
                    {
                        object storedvalue = rk.GetValue(this_syscol.name);
                        if (storedvalue != null)
                        {
                            this_syscol.col = Color.FromArgb((int)storedvalue);
                        }
                    }
                }
            }
        }

        #endregion

        #region Reset the colour table to the default values

        /// <summary>
        /// Rebuilds the list from scratch with nine defaults, discarding any loaded or edited
        /// colours, so Load must be called again to reapply stored ones.
        /// </summary>
        public void Reset()
        {
            this.systemcolours = new List<SystemColour>();
            SystemColour syscol;
            
            // The three-argument FromArgb implies alpha 255, so (66, 66, 66) is an opaque dark
            // grey.
            syscol = new SystemColour(SystemColourType.Scene3DWorkspace, "3D Workspace", Color.FromArgb(66, 66, 66));
            systemcolours.Add(syscol);
            syscol = new SystemColour(SystemColourType.Scene2DWorkspaceActive, "2D Workspace (active)", Color.White);
            systemcolours.Add(syscol);
            syscol = new SystemColour(SystemColourType.Scene2DWorkspaceInactive, "2D Workspace (inactive)", Color.FromArgb(66, 66, 66));
            systemcolours.Add(syscol);
            syscol = new SystemColour(SystemColourType.SourceEditorDefault, "Source Editor - Default Text", Color.FromArgb(0, 0, 0));
            systemcolours.Add(syscol);
            syscol = new SystemColour(SystemColourType.SourceEditorKeyword, "Source Editor - Keyword", Color.FromArgb(0, 0, 255));
            systemcolours.Add(syscol);
            syscol = new SystemColour(SystemColourType.SourceEditorEvent, "Source Editor - Event", Color.FromArgb(255, 0, 255));
            systemcolours.Add(syscol);
            syscol = new SystemColour(SystemColourType.SourceEditorComment, "Source Editor - Comment", Color.FromArgb(0, 128, 0));
            systemcolours.Add(syscol);
            syscol = new SystemColour(SystemColourType.SourceEditorError, "Source Editor - Error", Color.FromArgb(255, 0, 0));
            systemcolours.Add(syscol);
            syscol = new SystemColour(SystemColourType.SourceEditorBackground, "Source Editor - Background", Color.FromArgb(255, 255, 255));
            systemcolours.Add(syscol);
        }

        #endregion

	}
}
