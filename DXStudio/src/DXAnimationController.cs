using System.Collections.Generic;

namespace DXStudio
{
	/// <summary>
	/// An animation controller, which can contain one or more animation sets
	/// </summary>
	public class DXAnimationController
	{
		/// <summary>
		/// Dispose of controller
		/// </summary>
		public void Dispose()
		{
		}

		/// <summary>
		/// List of XAnimation sets
		/// </summary>
		public List<DXKeyframedAnimationSet> xasets = new List<DXKeyframedAnimationSet>();

		/// <summary>
		/// Create a new XAnimation set and add to the animation controller
		/// </summary>
		/// <param name="name">ID of animation set to create</param>
		/// <returns>The XAnimation set created</returns>
		public DXKeyframedAnimationSet CreateXAnimationSet(string name)
		{
			// Ids are not checked for duplicates, and lookups by id return the first match.
			DXKeyframedAnimationSet xaset = new DXKeyframedAnimationSet(this, name);
			xasets.Add(xaset);
			return xaset;
		}

		/// <summary>
		/// Get an existing XAnimationSet by its index in the xasets list
		/// </summary>
		/// <param name="index">Index of XAnimationSet in the list of xasets</param>
		/// <returns>XAnimationSet to retrieve</returns>
		public DXKeyframedAnimationSet GetXAnimationSet(int index)
		{
			// An out-of-range index returns null instead of throwing.
			if ((index < 0) || (index >= xasets.Count))
				return null;

			return xasets[index];
		}

		/// <summary>
		/// Get an existing XAnimationSet by its ID
		/// </summary>
		/// <param name="id">ID of XAnimationSet to retrieve</param>
		/// <returns>The XAnimationSet found or null if it does not exist</returns>
		public DXKeyframedAnimationSet GetXAnimationSetById(string id)
		{
			for (int i=0; i<xasets.Count; i++)
			{
				DXKeyframedAnimationSet thisxaset = xasets[i];
				// The comparison ignores case. A null id throws on ToLower.
				if (thisxaset.id.ToLower() == id.ToLower())
					return thisxaset;
			}
			return null;
		}

		/// <summary>
		/// Rename an XAnimationSet
		/// </summary>
		/// <param name="oldname">Set to rename</param>
		/// <param name="newname">New name to give to set</param>
		public void RenameXAnimationSet(string oldname, string newname)
		{
			// An unknown oldname is ignored, and newname is not checked against existing ids.
			DXKeyframedAnimationSet xaset = GetXAnimationSetById(oldname);

			if (xaset == null)
				return;

			xaset.id = newname;
		}

		/// <summary>
		/// Remove an existing XAnimationSet from the controller
		/// </summary>
		/// <param name="index">Index in xasets of XAnimationSet to remove</param>
		public void RemoveXAnimationSet(int index)
		{
			DXKeyframedAnimationSet thisxaset = GetXAnimationSet(index);
			// For a bad index the set is null, which is not in the list, so nothing is removed.
			xasets.Remove(thisxaset);
		}

	}
}
