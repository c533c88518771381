/*
 * Pairs one matched XML element or attribute with its local name and the mapping attribute that
 * found it, so XmlParser can select by name and index and read MappedType; the starting entry has
 * a null name and attribute.
 */
using System.Xml.Linq;

namespace Obvetor.Geo.Common.Xml
{
	internal class XmlMapping
	{
		private string xmlName;
		private XObject xmlObject;
		private XmlMapAttribute xmlMappingAttribute;

		public XmlMapping(string xmlName, XObject xmlObject, XmlMapAttribute xmlMappingAttribute)
		{
			this.xmlName = xmlName;
			this.xmlObject = xmlObject;
			this.xmlMappingAttribute = xmlMappingAttribute;
		}

		public string XmlName { get { return xmlName; } }

		public XObject XmlObject { get { return xmlObject; } }

		public XmlMapAttribute XmlMappingAttribute { get { return xmlMappingAttribute; } }
	}
}
