/*
 * Pairs an XML node with an id, and ToString returns that id.
 */
namespace DXStudio
{
	using System.Xml;
	using System.Xml.XPath;

	public class CameraInfo
	{
		public System.Xml.XmlNode node;
		public string id = string.Empty;

		public override string ToString()
		{
			return id;
		}
	}
}
