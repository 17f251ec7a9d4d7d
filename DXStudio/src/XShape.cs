/*
 * Serializable shape record whose id doubles as its text form.
 */
using System;

namespace DXStudio
{
	[Serializable()]public class XShape
	{
		/// <summary>
		/// Starts empty, not null, until a caller assigns it.
		/// </summary>
		public string id = string.Empty;

		public override string ToString()
		{		  
			return id;
		}
	}
}
