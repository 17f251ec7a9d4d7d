/*
 * Declares nested helper types for the root form: a warning-type enumeration, a comparer that
 * orders TrueTypeFontInfo entries by font name, and delegate signatures for transfer and refresh
 * callbacks.
 */
using System;
using System.Windows.Forms;

using DevComponents.DotNetBar;
using System.Collections.Generic;

namespace DXStudio
{
	/// <summary>
	/// The root form for the DXStudio application.
	/// </summary>
	public partial class DXStudioRootForm : System.Windows.Forms.Form, IMessageFilter
	{
        public enum DXWarningType
        {
			JustText,
            Unused,
            Duplicates,
        }

		#region file actions

		private class TrueTypeFontInfoComparer : System.Collections.Generic.IComparer<TrueTypeFontInfo> 
		{ 
			public int Compare(TrueTypeFontInfo o1, TrueTypeFontInfo o2) 
			{ 
				// Ordinal comparison compares character codes, so it is case-sensitive: "Zeta"
				// sorts before "arial" because 'Z' (90) is less than 'a' (97).
				return String.CompareOrdinal(o1.fontName, o2.fontName);
			} 
		} 
		#endregion

		#region unused resources

		public delegate void TransferCallback(string filename, DiskEditEntry refobj);

		#endregion

        private delegate void LicenseBreachCallback();

        private delegate void RefreshDataCallback();
        private delegate void SimpleCallback();

    }
}
