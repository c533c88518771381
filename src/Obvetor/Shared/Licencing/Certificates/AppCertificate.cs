using System;
using System.Collections.Generic;
using System.Data;
using System.Xml;

namespace Obvetor.Shared.Licencing.Certificates
{
    /// <summary>
    /// Certyfikat aplikacji
    /// </summary>
    public class AppCertificate : Certificate, IAppCertificate
    {
        private LicenceKind licenceKind;
        private Int32 licenceValue;
        private List<IModuleCertificate> modCerts;

        #region Konstruktory
        /// <summary>
        /// Konstruktor klasy AppCertificate
        /// </summary>
        public AppCertificate()
        {
        }

        /// <summary>
        /// Konstruktor AppCertificate kopiujący
        /// </summary>
        /// <param name="cert"></param>
        public AppCertificate(ICertificate cert) : base(cert) { }

        /// <summary>
        /// Konstruktor klasy AppCertificate na podstawie wiersza danych z tabeli MAN_LICENCE.CERTS_APPS
        /// </summary>
        /// <param name="dr">wiersz danych reprezentujący obiekt AppCertificate</param>
        public AppCertificate(DataRow dr)
            : base(dr)
        {
            // LICENCE_TYPE must be non-null; LICENCE_VALUE may be null and then stays 0.
            licenceKind = (LicenceKind)dr["LICENCE_TYPE"];
            if (dr["LICENCE_VALUE"] != System.DBNull.Value)
                licenceValue = (Int32)dr["LICENCE_VALUE"];
        }

        /// <summary>
        /// Konstruktor klasy AppCertificate na podstawie węzła XML aplikacji
        /// </summary>
        /// <param name="applicationNode">węzeł XML reprezentujący obiekt AppCertificate</param>
        public AppCertificate(XmlNode applicationNode)
        {
            // Expects an appCert child with id, name and description attributes and a licence
            // child; a missing one throws a NullReferenceException.
            XmlNode appCertNode = applicationNode.SelectSingleNode("appCert");
            ID = Convert.ToInt32(appCertNode.Attributes["id"].Value);
            Name = appCertNode.Attributes["name"].Value;
            Description = appCertNode.Attributes["description"].Value;

            XmlNode lNode = appCertNode.SelectSingleNode("licence");
            LicenceKind = (LicenceKind)Enum.Parse(typeof(LicenceKind), lNode.Attributes["type"].Value);
            LicenceValue = Convert.ToInt32(lNode.InnerText);

            // standardowe nody
            DeserializeStandardFields(appCertNode);            
            // parametry
            DeserializeParams(appCertNode);

            // Module and stand lists are created only when nodes exist, so both stay null for an
            // application without them.
            XmlNodeList modCertNodes = applicationNode.SelectNodes("modCert");
            if (modCertNodes.Count > 0)
            {
                modCerts = new List<IModuleCertificate>();
                foreach (XmlNode currNode in modCertNodes)
                {
                    ModuleCertificate mCert = new ModuleCertificate((XmlNode)currNode);
                    modCerts.Add(mCert);
                }
            }

            // stanowiska
            XmlNodeList standNodes = applicationNode.SelectNodes("stands/stand");
            if (standNodes.Count > 0)
            {
                this.CertStands = new List<ICertStand>();
                foreach (XmlNode currNode in standNodes)
                {
                    CertStand sCert = new CertStand((XmlNode)currNode);
                    this.CertStands.Add(sCert);
                }
            }
        }
        #endregion // Konstruktory

        public LicenceKind LicenceKind
        {
            get { return licenceKind; }
            set { licenceKind = value; }
        }

        public Int32 LicenceValue
        {
            get { return licenceValue; }
            set { licenceValue = value; }
        }


        /// <summary>
        /// Przypisuje listę certyfikatów modułów
        /// </summary>
        /// <param name="certificates"></param>
        public void AssignModCerts(List<IModuleCertificate> certificates)
        {
            // Clearing before replacing also empties any list a caller obtained earlier from this
            // object.
            if (modCerts != null)
                modCerts.Clear();
            modCerts = new List<IModuleCertificate>();
            // Each entry is copied into a new ModuleCertificate, so later changes to the passed
            // list do not reach this certificate.
            certificates.ForEach(cert => modCerts.Add(new ModuleCertificate(cert)));
        }

        /// <summary>
        /// Builds the Application element read back by the XmlNode constructor: appCert first, then
        /// the modCert elements, then stands.
        /// </summary>
        public override XmlNode ToXmlNode(XmlDocument doc)
        {
            XmlNode rootNode = doc.CreateElement("Application");

            XmlElement appCertElem = doc.CreateElement("appCert");
            appCertElem.SetAttribute("id", ID.ToString());
            appCertElem.SetAttribute("name", Name);
            appCertElem.SetAttribute("description", Description);

            XmlElement lNode = doc.CreateElement("licence");
            lNode.SetAttribute("type", Enum.GetName(typeof(LicenceKind), LicenceKind));
            lNode.InnerText = LicenceValue.ToString();

            appCertElem.AppendChild(lNode);

            // standardowe parametry
            AppendStandardNodes(ref appCertElem, doc);
            
            // parametry dodatkowe
            if (CertParams != null && CertParams.Count > 0)            
                appCertElem.AppendChild(GetCertParams(doc));            

            rootNode.AppendChild(appCertElem);

            // moduły 
            if (modCerts != null && modCerts.Count > 0)
                modCerts.ForEach(modCert => rootNode.AppendChild(modCert.ToXmlElement(doc)));

            // stanowiska jeżeli licencja stanowiskowa
            if (LicenceKind == LicenceKind.lkPerStandCountLimit && CertStands != null && CertStands.Count > 0)
                rootNode.AppendChild(GetCertStands(doc));

            return rootNode;
        }

        #region Helper meths

        public XmlNode GetCertStands(XmlDocument doc)
        {
            XmlNode rootNode = doc.CreateElement("stands");

            if (CertStands != null && CertStands.Count > 0)            
                CertStands.ForEach(s => rootNode.AppendChild(s.ToXMLElement(doc)));
            
            return rootNode;
        }

        /// <summary>
        /// Zwracane listę certyfikatów modułów na podstawie danych modułu i daty bieżącej
        /// </summary>
        /// <param name="mod">moduł</param>
        /// <param name="current">data bieżąca</param>
        /// <returns>zwraca listę certyfikatów modułów</returns>
        public List<IModuleCertificate> GetModCerts(LicencedModule mod, DateTime current)
        {
            return GetModCerts((int)mod, current);
        }

        /// <summary>
        /// Zwracane listę certyfikatów modułów na podstawie ID modułu i daty bieżącej
        /// </summary>
        /// <param name="modID">id modułu</param>
        /// <param name="current">data bieżąca</param>
        /// <returns>zwraca listę certyfikatów modułów</returns>
        public List<IModuleCertificate> GetModCerts(Int32 modID, DateTime current)
        {
            List<IModuleCertificate> result = new List<IModuleCertificate>();
            if (modCerts != null && modCerts.Count > 0)
            {
                foreach (IModuleCertificate modCert in modCerts)
                {
                    if (modCert.ID == modID && modCert.AccordsToDate(current))
                        result.Add(modCert);
                }
            }
            return result;
        }

        /// <summary>
        /// Sprawdza czy istnieje określony certyfikat modułu o określonym ID i wersji oraz czy certyfikat jest aktywny pod względem daty bieżącej
        /// </summary>
        /// <param name="mod">moduł</param>
        /// <param name="modVersion">wersja modułu</param>
        /// <param name="current">data bieżąca</param>
        /// <returns>zwraca true jeżeli dany certyfikat modułu istnieje</returns>
        public bool ContainsModCert(LicencedModule mod, String modVersion, DateTime current)
        {
            return ContainsModCert((int)mod, modVersion, current);
        }

        /// <summary>
        /// Sprawdza czy istnieje określony certyfikat modułu o określonym ID i wersji oraz czy certyfikat jest aktywny pod względem daty bieżącej
        /// </summary>
        /// <param name="modID">id modułu</param>
        /// <param name="modVersion">wersja modułu</param>
        /// <param name="current">data bieżąca</param>
        /// <returns>zwraca true jeżeli dany certyfikat modułu istnieje</returns>
        public bool ContainsModCert(Int32 modID, String modVersion, DateTime current)
        {
            if (modCerts != null && modCerts.Count > 0)
            {
                foreach (IModuleCertificate modCert in modCerts)
                {
                    // The first match by ID, date and version is enough; an empty or null version
                    // matches any range.
                    if (modCert.ID == modID && modCert.AccordsToDate(current) && modCert.AccordsToVersion(modVersion))
                        return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Sprawdza czy istnieje określony certyfikat stanowiska
        /// </summary>
        /// <param name="machineID">id komputera</param>
        /// <param name="current">data bieżąca</param>
        /// <returns>zwraca true jeżeli dany certyfikat stanowiska istnieje</returns>
        public bool ContainsCertStand(String machineID, DateTime current)
        {
            if (CertStands != null && CertStands.Count > 0)
            {
                foreach (ICertStand standCert in CertStands)
                {
                    if (standCert.MachineId == machineID)
                        return true;
                }
            }
            return false;
        }
        #endregion
    }
}
