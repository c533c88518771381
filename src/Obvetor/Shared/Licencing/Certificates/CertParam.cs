/*
 * Holds one named string parameter of a certificate and converts it to and from a param XML
 * element, where the name is an attribute and the value is the element text.
 */
using System;
using System.Xml;

namespace Obvetor.Shared.Licencing.Certificates
{
    /// <summary>
    /// Parametr certyfikatu
    /// </summary>
    public class CertParam : ICertParam
    {
        #region private fields
        Int64 id;
        String name;
        String value;
        Int64 certificateId;
        #endregion

        public CertParam(Int64 id, String name, String value, Int64 certificateId)
        {
            this.id = id;
            this.name = name;
            this.value = value;
            this.certificateId = certificateId;
        }

        /// <summary>
        /// Built from XML, only Name and Value are set; ID and CertificateId stay 0 because the
        /// param element carries neither.
        /// </summary>
        public CertParam(XmlNode node)
        {
            Name = node.Attributes["name"].Value;
            Value = node.InnerText;
        }

        public Int64 ID
        {
            get { return id; }
            set { id = value; }
        }

        public String Name
        {
            get { return name; }
            set { name = value; }
        }

        public String Value
        {
            get { return value; }
            set { this.value = value; }
        }

        public Int64 CertificateId
        {
            get { return certificateId; }
            set { certificateId = value; }
        }

        /// <summary>
        /// Writes the inverse of the XmlNode constructor, so an XML round trip keeps Name and Value
        /// and drops ID and CertificateId.
        /// </summary>
        public XmlElement ToXMLElement(XmlDocument doc)
        {
            XmlElement paramNode = doc.CreateElement("param");
            paramNode.SetAttribute("name", Name);
            paramNode.InnerText = Value;
            return paramNode;
        }
    }
}
