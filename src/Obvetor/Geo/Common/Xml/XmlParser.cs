using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using Obvetor.Geo.Common.Reflection;

namespace Obvetor.Geo.Common.Xml
{
	public class XmlParser
	{
		public XmlParser()
		{ }

		public void ParseXml(string xml, object target)
		{
			ParseXml(xml, null, target);
		}

		public void ParseXml(string xml, string initialNode, object target)
		{
			var root = XDocument.Parse(xml).Root;
			if (!string.IsNullOrEmpty(initialNode))
			{
				root = root.Element(initialNode);
			}
			Parse(root, target);
		}

		public void Parse(XElement xmlElement, object target)
		{
			var targetType = target.GetType();
			var members = DataMemberInfo.FindMembers(targetType, BindingFlags.Instance | BindingFlags.Public);
			foreach (var memberInfo in members)
			{
				var xmlMappingsAttributes = memberInfo.GetCustomAttributes(typeof(XmlMapAttribute), true).Cast<XmlMapAttribute>().ToArray();
				if (xmlMappingsAttributes.Any())
				{
					// Set the name of the mapping attribute to the name of the class member,
					// if the name is not specified in the mapping attribute.
					foreach (var xmlMappingsAttribute in xmlMappingsAttributes)
					{
						if (string.IsNullOrEmpty(xmlMappingsAttribute.Name))
						{
							// Mutates the shared attribute instance, so the member name becomes
							// its Name for later parses too.
							xmlMappingsAttribute.Name = memberInfo.Name;
						}
					}

					var xmlMappings = new List<XmlMapping>();
					foreach (var xmlMapAttribute in xmlMappingsAttributes)
					{
						// Map the object names to member names using custom attributes.
						var xmlObjects = new List<XmlMapping>();
						// Seed entry for the path walk; its null name and attribute are never read
						// because it is replaced after the first path segment.
						xmlObjects.Add(new XmlMapping(null, xmlElement, null));

						// A dotted Name walks nested levels, e.g. a.b looks for b under every a;
						// matches may be attributes or elements.
						foreach (var xmlObjectName in xmlMapAttribute.Name.Split(new[] { '.' }))
						{
							var xmlMappingsToElement = xmlObjects.Select(item => item.XmlObject).OfType<XElement>().ToList();
							// Once only attributes remain, later segments are skipped and the
							// attributes found so far are kept.
							if (xmlMappingsToElement.Any())
							{
								xmlObjects.Clear();
								foreach (var xmlObject in xmlMappingsToElement)
								{
									// Find all the objects with the specified object names.
									var subObjects = GetXmlMappings(xmlObject, xmlMapAttribute, xmlObjectName);
									xmlObjects.AddRange(subObjects);
								}
							}
						}

						xmlMappings.AddRange(xmlObjects);
						xmlObjects.Clear();
					}

					// Get all the objects related to the class member mapped to it's name by custom attributes.
					if (xmlMappings.Any())
					{
						var memberValue = memberInfo.GetValue(target);
						var memberType = memberInfo.MemberType;
						// Is the member a list? Create a new one if it's null.
						if (memberType.IsOfType<IList>())
						{
							var list = memberValue as IList;
							if (list == null)
							{
								list = Activator.CreateInstance(memberType) as IList;
								memberInfo.SetValue(target, list);
							}

							// Get the list type.
							var listType = memberType.GetGenericArguments().FirstOrDefault();

							// Extract the value from all the related objects that were found.
							foreach (var xmlMapping in xmlMappings)
							{
								var mappedType = xmlMapping.XmlMappingAttribute.MappedType ?? listType;
								if (mappedType == null)
								{
									throw new ApplicationException("Collection subitem type not specified");
								}
								var subItem = ExtractValue(null, mappedType, xmlMapping.XmlObject);
								list.Add(subItem);
							}
						}
						else
						{
							// Not a list, just pick the first object that was related.
							var xmlMapping = xmlMappings.First();

							// If we have more than one related object, we find the element that matches
							// the index specified in the class member's mapping attribute.
							if (xmlMappings.Count() > 1)
							{
								// The index counts only matches sharing the first match's name,
								// e.g. the second of several repeated elements.
								var xmlElementName = xmlMappings.First().XmlName;
								var elementIndex = xmlMappings.First().XmlMappingAttribute.ElementIndex;
								xmlMapping = xmlMappings.Where(item => item.XmlName == xmlElementName).ElementAt(elementIndex);
							}

							// Extract the value.
							var targetMemberType = xmlMapping.XmlMappingAttribute.MappedType ?? memberType;
							var value = ExtractValue(memberValue, targetMemberType, xmlMapping.XmlObject);

							// Set the extracted value.
							if (memberValue == null || memberType.IsValueType || memberType.IsOfType<string>())
							{
								memberInfo.SetValue(target, value);
							}
						}
					}
					else if (xmlMappingsAttributes.Any(item => item.MinOccurs > 0))
					{
						throw new ApplicationException("Missing XML elements");
					}
				}
			}
		}

		private List<XmlMapping> GetXmlMappings(XElement xmlElement, XmlMapAttribute mapAttribute, string elementName)
		{
			// Matching of names is case-insensitive.
			elementName = elementName.ToLower();
			var elementAttributes = from xAttribute in xmlElement.Attributes()
											where xAttribute.Name.LocalName.ToLower() == elementName
											select new XmlMapping(xAttribute.Name.LocalName, xAttribute, mapAttribute);

			var elementSubElements = from xElement in xmlElement.Elements()
											 where xElement.Name.LocalName.ToLower() == elementName
											 select new XmlMapping(xElement.Name.LocalName, xElement, mapAttribute);

			return elementAttributes.Concat(elementSubElements).ToList();
		}

		private object ExtractValue(object value, Type valueType, XObject xObject)
		{
			// Simple types are parsed from text; any other type is filled recursively as an
			// element, so mapping it to an attribute fails.
			if (Type.GetTypeCode(Nullable.GetUnderlyingType(valueType) ?? valueType) != TypeCode.Object)
			{
				var valueText = (xObject is XAttribute) ? (xObject as XAttribute).Value : (xObject as XElement).Value;
				return ParseValue(valueText, valueType);
			}
			else
			{
				if (value == null)
				{
					// Initialize the member if null.
					value = Activator.CreateInstance(valueType);
				}
				Parse(xObject as XElement, value);
				return value;
			}
		}

		private object ParseValue(string valueText, Type targetType)
		{
			var targetTypeCode = Type.GetTypeCode(Nullable.GetUnderlyingType(targetType) ?? targetType);

			// Empty text gives an empty string, the default of a non-nullable value type, or null
			// otherwise.
			if (string.IsNullOrEmpty(valueText))
			{
				if (targetTypeCode == TypeCode.String)
				{
					return valueText;
				}
				var isValueType = targetType.IsValueType;
				var nullableType = Nullable.GetUnderlyingType(targetType);
				if (isValueType && nullableType == null)
				{
					return Activator.CreateInstance(targetType);
				}
				else
				{
					return null;
				}
			}
			targetType = Nullable.GetUnderlyingType(targetType) ?? targetType;
			if (targetType.IsEnum)
			{
				return Enum.Parse(targetType, valueText, true);
			}
			if (targetTypeCode == TypeCode.Single || targetTypeCode == TypeCode.Double)
			{
				// Both dot and comma become the current culture's decimal separator, and N/E/S/W
				// hemisphere letters become a sign, so 12.5S parses as -12.5.
				var separator = CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;
				valueText = valueText.Replace(".", separator);
				valueText = valueText.Replace(",", separator);
				valueText = valueText.Replace("N", string.Empty);
				valueText = valueText.Replace("E", string.Empty);
				// Conversion for decimal coords emulating robot output:
				valueText = valueText.Replace("S", "-");
				valueText = valueText.Replace("W", "-");
			}
			switch (targetTypeCode)
			{
				case TypeCode.DateTime:
					return DateTime.Parse(valueText);
				case TypeCode.Boolean:
					return bool.Parse(valueText);
				case TypeCode.Byte:
					return byte.Parse(valueText, NumberStyles.Number);
				case TypeCode.Int16:
					return short.Parse(valueText, NumberStyles.Number);
				case TypeCode.Int32:
					return int.Parse(valueText, NumberStyles.Number);
				case TypeCode.Single:
					return float.Parse(valueText, NumberStyles.Number);
				case TypeCode.Double:
					return double.Parse(valueText, NumberStyles.Number);
				// Types not listed, such as decimal or long, come back as the raw string.
				default:
					return valueText;
			}
		}
	}
}
