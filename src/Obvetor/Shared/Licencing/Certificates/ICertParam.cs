using System.Xml;

namespace Obvetor.Shared.Licencing.Certificates
{
    /// <summary>
    /// Informacje dla wytwarzanej aplikacji
    /// </summary>
    public interface ICertParam
    {
        /// <summary>
        /// ID certyfikatu
        /// </summary>
        long ID
        {
            // Despite its comment, this is the parameter's own ID. The certificate it belongs to
            // is given by CertificateId.
            get;
        }

        /// <summary>
        /// Nazwa parametru aplikacji
        /// </summary>
        string Name
        {
            get;
        }

        /// <summary>
        /// Wartość parametru aplikacji
        /// </summary>
        string Value
        {
            get;
        }

        /// <summary>
        /// ID certyfikatu
        /// </summary>
        long CertificateId
        {
            get;
        }

        /// <summary>
        /// Zwraca reprezentację obiektu jako element XML dokumentu
        /// używany m.in. do odbioru z serwera WWW
        /// </summary>
        /// <param name="doc">Dokument do węzła XmlElement, którego należy utworzyć</param>
        /// <returns></returns>
        XmlElement ToXMLElement(XmlDocument doc);
    }
}
