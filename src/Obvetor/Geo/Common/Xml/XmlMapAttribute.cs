/*
 * Marks a property or field for XmlParser; a member may carry several. The Name is a dot-separated
 * path of element or attribute names matched case-insensitively, and it defaults to the member's
 * name. MappedType overrides the member or list item type, and ElementIndex picks among same-named
 * matches for non-list members.
 */
using System;

namespace Obvetor.Geo.Common.Xml
{
	[AttributeUsage(AttributeTargets.Property | AttributeTargets.Field, AllowMultiple = true)]
	public class XmlMapAttribute : Attribute
	{
		private string name;
		private XmlElementKind elementKind;
		private int elementIndex;
		private Type mappedType;
		/// <summary>
		/// A value above zero, the default, makes XmlParser throw when none of the member's
		/// attributes finds a match.
		/// </summary>
		private int minOccurs = 1;
		private int maxOccurs = -1;

		public XmlMapAttribute()
		{
			elementKind = XmlElementKind.Node;
		}

		public string Name
		{
			get { return name; }
			set { name = value; }
		}

		public XmlElementKind ElementKind
		{
			get { return elementKind; }
			set { elementKind = value; }
		}

		public int ElementIndex
		{
			get { return elementIndex; }
			set { elementIndex = value; }
		}

		public int MinOccurs
		{
			get { return minOccurs; }
			set { minOccurs = value; }
		}

		public int MaxOccurs
		{
			get { return maxOccurs; }
			set { maxOccurs = value; }
		}

		public Type MappedType
		{
			get { return mappedType; }
			set { mappedType = value; }
		}
	}
}
