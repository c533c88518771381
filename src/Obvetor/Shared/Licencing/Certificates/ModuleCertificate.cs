using System;
using System.Data;
using System.Xml;

namespace Obvetor.Shared.Licencing.Certificates
{
    /// <summary>
    /// Certyfikat modułu
    /// </summary>
    public class ModuleCertificate : Certificate, IModuleCertificate
    {
        #region Konstruktory

        public ModuleCertificate(ICertificate cert) : base(cert) { }

        /// <summary>
        /// Konstruktor ModuleCertificate
        /// </summary>
        /// <param name="dr">wiersz danych, którego pola odpowiadają polom obiektu ModuleCertificate</param>
        public ModuleCertificate(DataRow dr) : base(dr)
        {
        }

        /// <summary>
        /// Konstruktor ModuleCertificate na podstawie xmlNode
        /// </summary>
        /// <param name="moduleNode"></param>
        public ModuleCertificate(XmlNode moduleNode)
        {
            // Expects id, name and description attributes; a missing one throws
            // NullReferenceException.
            this.ID = Convert.ToInt32(moduleNode.Attributes["id"].Value);
            this.Name = moduleNode.Attributes["name"].Value;
            this.Description = moduleNode.Attributes["description"].Value;

            // standardowe nody
            DeserializeStandardFields(moduleNode);
            // parametry
            DeserializeParams(moduleNode);
        }
        #endregion // Konstruktory

        public override XmlElement ToXmlElement(XmlDocument doc)
        {
            XmlElement modCertElem = doc.CreateElement("modCert");
            modCertElem.SetAttribute("id", ID.ToString());
            modCertElem.SetAttribute("name", Name);
            modCertElem.SetAttribute("description", Description);

            // standardowe parametry
            AppendStandardNodes(ref modCertElem, doc);


            // These four module IDs always get a TERMINALS_COUNT of 2 added to their parameters
            // when serialised.
            if (ID == 49 || ID == 54 || ID == 76 || ID == 77)
            // dla harmonogramu pracy, publikacji internetowej i paczek CEKOD, epozycji zawsze używana jest podwójna instancja modułu
            {
                if (CertParams == null)
                    CertParams = new System.Collections.Generic.List<ICertParam>();
                // The parameter is added to the certificate's own list, so each call adds another
                // copy and the output repeats it.
                this.CertParams.Add(new CertParam(1, "TERMINALS_COUNT", "2", ID));
            }

            // parametry dodatkowe
            if (CertParams != null && CertParams.Count > 0)
                modCertElem.AppendChild(GetCertParams(doc));

            return modCertElem;
        }
    }
}
