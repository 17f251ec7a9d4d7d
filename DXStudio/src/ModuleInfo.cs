/*
 * Module definition info whose drag-and-drop text is "moduledef:" followed by its id.
 */
namespace DXStudio
{
	class ModuleInfo : GeneralInfo
	{
		public string DragDropString { get { return "moduledef:" + id; } }
	}
}
