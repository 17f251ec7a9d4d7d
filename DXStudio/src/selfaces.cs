/*
 * List of SelFace entries. AddFace wraps three vertices in a new SelFace and appends it.
 */
using System.Runtime.Serialization.Formatters;
using System.Collections.Generic;
using DXStudio.Own3D;

namespace DXStudio
{
	public sealed class SelFaces : List<SelFace>
	{
		public void AddFace(Vector3 v0, Vector3 v1, Vector3 v2)
		{
			this.Add(new SelFace(v0, v1, v2));
		}
	}
}
