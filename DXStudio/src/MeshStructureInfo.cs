/*
 * Holds an ObjectDef3D's id and a FrameInfo's id, copied when constructed.
 */
using System;

namespace DXStudio
{
	public class MeshStructureInfo
	{
		public string odid; //objectdef id
		public Guid frameid; //frame id

		public MeshStructureInfo(ObjectDef3D thisod, FrameInfo thisframe)
		{
			odid = thisod.Id;
			frameid = thisframe.Id;
		}
	}
}
