using System.Collections.Generic;
using System.Linq;

namespace System.Xml.Linq
{
    /// <summary>
    /// Represents <see cref="T:System.Xml.Linq.XElement"/> extension methods.
    /// </summary>
    public static class XElementExtensions
    {
        /// <summary>
        /// Gets the first (in document order) child element with the specified XName.
        /// </summary>
        /// <param name="thisElement"><see cref="T:System.Xml.Linq.XElement"/>.</param>
        /// <param name="localName"><see cref="T:System.String"/>.</param>
        /// <returns><see cref="T:System.Xml.Linq.XElement"/>.</returns>
        public static XElement ElementByName(this XElement thisElement, String localName)
        {
            XName name = GetNamespaceName(thisElement, localName);
            return thisElement.Element(name);
        }

        /// <summary>
        /// Gets a filtered collection of child element with the specified XName.
        /// </summary>
        /// <param name="thisElement"><see cref="T:System.Xml.Linq.XElement"/>.</param>
        /// <param name="localName"><see cref="T:System.String"/>.</param>
        /// <returns>A collection of <see cref="T:System.Xml.Linq.XElement"/> elements.</returns>
        public static IEnumerable<XElement> ElementsByName(this XElement thisElement, String localName)
        {
            XName name = GetNamespaceName(thisElement, localName);
            return thisElement.Elements(name);
        }

        /// <summary>
        /// Gets the address a link element holds: its href attribute (as xlink:href), else its text.
        /// </summary>
        /// <param name="thisElement"><see cref="T:System.Xml.Linq.XElement"/>.</param>
        /// <returns><see cref="T:System.String"/>.</returns>
        public static String HrefOrValue(this XElement thisElement)
        {
            XAttribute href = thisElement.Attributes().FirstOrDefault(a => a.Name.LocalName == "href");
            return (href != null) ? href.Value : thisElement.Value;
        }

        private static XName GetNamespaceName(XElement xmlElement, String localName)
        {
            // The child is looked up in the element's default namespace, so bare names still match
            // in documents with an xmlns.
            return XName.Get(localName, xmlElement.GetDefaultNamespace().NamespaceName);
        }
    }
}
