using System.Xml;

namespace Obvetor.Shared.Licencing.Certificates
{
    /// <summary>
    /// Informacje dla wytwarzanej aplikacji
    /// </summary>
    public class CertParam : ICertParam
    {
        /// <summary>
        /// id and certificateId are set only by the four-argument constructor. When the object is
        /// built from XML they stay 0.
        /// </summary>
        private long id;
        private string paramName;
        private string paramValue;
        private long certificateId;

        public CertParam(long id, string paramName, string paramValue, long certificateId)
        {
            this.id = id;
            this.paramName = paramName;
            this.paramValue = paramValue;
            this.certificateId = certificateId;
        }

        /// <summary>
        /// Reads the attribute "name" and the element text, as written by ToXMLElement. A missing
        /// name attribute throws.
        /// </summary>
        public CertParam(XmlNode paramNode)
        {
            this.Name = paramNode.Attributes["name"].Value;
            this.Value = paramNode.InnerText;
        }

        public long ID
        {
            get
            {
                return this.id;
            }
        }


        /// <summary>
        /// Nazwa parametru aplikacji
        /// </summary>
        public string Name
        {
            get
            {
                return this.paramName;
            }
            set
            {
                this.paramName = value;
            }
        }

        /// <summary>
        /// Wartość parametru aplikacji
        /// </summary>
        public string Value
        {
            get
            {
                return this.paramValue;
            }
            set
            {
                this.paramValue = value;
            }
        }

        /// <summary>
        /// ID certyfikatu
        /// </summary>
        public long CertificateId
        {
            get
            {
                return this.certificateId;
            }
        }

        /// <summary>
        /// Zwraca reprezentację obiektu jako element XML dokumentu
        /// używany m.in. do odbioru z serwera WWW
        /// </summary>
        /// <param name="doc">Dokument do węzła XmlElement, którego należy utworzyć</param>
        /// <returns></returns>
        public XmlElement ToXMLElement(XmlDocument doc)
        {
            XmlElement ret = doc.CreateElement("param");
            ret.SetAttribute("name", this.Name);
            ret.InnerText = this.Value;

            return ret;
        }
    }
}
