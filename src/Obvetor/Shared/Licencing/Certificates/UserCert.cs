/*
 * Holds one client's application certificates and answers licence queries over them. An instance
 * comes either from a client plus a certificate list checked to belong to that client, or from an
 * XML node whose client attributes and Application elements are read. ToXmlNode writes back the
 * same attribute names the XML constructor reads. Every query walks appCerts in list order,
 * matching on certificate ID, and the enum overloads cast to int and delegate to the int versions.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using Obvetor.Shared.Licencing.Info;

namespace Obvetor.Shared.Licencing.Certificates
{
    public class UserCert : IUserCertData
    {
        private CertificateClient client;
        private List<IAppCertificate> appCerts;

        public UserCert(CertificateClient client, List<IAppCertificate> certificates)
        {
            if (client == null)
                throw new ArgumentNullException("Nie podano użytkownika");

            // An empty list is refused as well as null, so every query below has at least one
            // certificate to scan.
            if (certificates == null || certificates.Count == 0)
                throw new ArgumentException("Lista certyfikatów użytkownika jest pusta");

            foreach (IAppCertificate cert in certificates)
            {
                // Every certificate must carry the client's ID as CustomerId. One mismatch rejects
                // the whole list, so no instance mixes owners.
                if (cert.CustomerId != client.ID)
                    throw new CertException(
                        "Co najmniej jeden z certyfikatów ma innego właściciela niż podany klient");
            }

            this.appCerts = certificates;
            this.client = client;
        }

        public UserCert(XmlNode userCertNode)
        {
            // Mirrors ToXmlNode: clientID, clientName and clientOUNo become the client's ID, Name
            // and Destination.
            this.client = new CertificateClient();
            this.client.ID = Convert.ToInt32(userCertNode.Attributes["clientID"].Value);
            this.client.Name = userCertNode.Attributes["clientName"].Value;
            this.client.Destination = userCertNode.Attributes["clientOUNo"].Value;

            XmlNodeList appCertNodes = userCertNode.SelectNodes("//Application");

            try
            {
                this.appCerts = new List<IAppCertificate>();
                foreach (XmlNode cert in appCertNodes)
                {
                    // Each Application node is parsed by AppCertificate in document order, so the
                    // list order here sets which duplicate the ID lookups find first.
                    AppCertificate appCert = new AppCertificate(cert);
                    this.appCerts.Add(appCert);
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public long UserID
        {
            get
            {
                return this.client.ID;
            }
        }

        public XmlNode ToXmlNode(XmlDocument doc)
        {
            XmlElement userCertElement = doc.CreateElement("Cert");
            userCertElement.SetAttribute("clientID", this.client.ID.ToString());
            userCertElement.SetAttribute("clientName", this.client.Name);
            userCertElement.SetAttribute("clientOUNo", this.client.Destination);

            foreach (IAppCertificate appCert in this.appCerts)
            {
                userCertElement.AppendChild(appCert.ToXmlNode(doc));
            }

            return userCertElement;
        }

        public bool ContainsAppCert(int appID, string appVersion, DateTime current)
        {
            foreach (IAppCertificate cert in this.appCerts)
            {
                if (cert.ID == appID)
                {
                    // Only the first certificate with a matching ID decides. If it fails the date
                    // or version test, the result is false even when a later certificate with the
                    // same ID would pass.
                    return cert.AccordsToDate(current)
                        && cert.AccordsToVersion(appVersion);
                }
            }

            return false;
        }

        public LicenceKind GetAppLicenceKind(int appID)
        {
            foreach (IAppCertificate cert in this.appCerts)
            {
                if (cert.ID == appID)
                {
                    return cert.LicenceKind;
                }
            }

            // Unlike the boolean lookups, a missing application is an error here rather than a
            // default kind.
            throw new CertException("Nie znaleziono w magazynie aplikacji o podanym ID");
        }

        public bool ContainsModCert(int modID, string modVersion, DateTime current)
        {
            foreach (IAppCertificate cert in this.appCerts)
            {
                // Unlike ContainsAppCert, no application ID narrows the search. Any application
                // certificate that holds a valid module certificate is enough.
                if (cert.ContainsModCert(modID, modVersion, current))
                    return true;
            }

            return false;
        }

        public List<IModuleCertificate> GetModCerts(int appID, int modID, DateTime current)
        {
            foreach (IAppCertificate cert in this.appCerts)
            {
                if (cert.ID == appID)
                {
                    return cert.GetModCerts(modID, current);
                }
            }

            // Returns null, not an empty list, when no certificate has the application ID. Callers
            // must tell the two apart.
            return null;
        }

        /// <summary>
        /// Określa zależnie od trybu licencji czy można uruchomić aplikację 
        /// na podanym Klienckim systemie operacyjnym
        /// </summary>
        /// <param name="appID">ID App do sprawdzenia</param>
        /// <param name="clientDestination">ID Klienckiego OU</param>
        /// <param name="current">Aktualny czas na stacji klienta</param>
        /// <returns>True - wszystko OK, False - Nie można uruchomić takiej aplikacji</returns>
        public bool CanRunApp(int appID, string clientDestination, DateTime current)
        {
			// Destination is compared with string Equals, which is exact and case-sensitive. A
			// different destination denies every application.
			if (this.client.Destination.Equals(clientDestination))
			{
				foreach (IAppCertificate cert in appCerts)
				{
					if (cert.ID == appID)
					{
						switch (cert.LicenceKind)
						{
							case (LicenceKind.lkUnlimited):
								// An unlimited licence permits the run without any date or version
								// check.
								return true;

							case (LicenceKind.lkConcurentCountLimit):
                                throw new NotImplementedException("Zrobić jak już będzie sieciowy manedżer licencji...");

							case (LicenceKind.lkPerStandCountLimit):
                                // A per-stand licence is checked against this machine's GUID, not
                                // against the clientDestination argument.
                                return cert.ContainsCertStand(MachineInfo.GetMachineGuid(), current);

							default:
								return false;
						}
					}
				}
			}

			return false;
		}

        /// <summary>
        /// Counts application certificates, not seats. For kinds [unlimited, per-stand,
        /// concurrent], the loop yields 2.
        /// </summary>
        public int GetNotPerStandLicencesCount()
        {
            int count = 0;

            foreach (IAppCertificate appCert in this.appCerts)
            {
                if (appCert.LicenceKind != LicenceKind.lkPerStandCountLimit)
                    count++;
            }

            return count;
        }

        public bool ContainsAppCert(LicencedApp app, string appVersion, DateTime current)
        {
            // The enum value is used as the ID. For example, LicencedApp.MapaMini is looked up as
            // 15.
            return ContainsAppCert((int)app, appVersion, current);
        }

        public bool ContainsModCert(LicencedModule mod, string modversion, DateTime current)
        {
            return ContainsModCert((int)mod, modversion, current);
        }

        public List<IModuleCertificate> GetModCerts(LicencedApp app, LicencedModule mod, DateTime current)
        {
            return GetModCerts((int)app, (int)mod, current);
        }

        public LicenceKind GetAppLicenceKind(LicencedApp appID)
        {
            return GetAppLicenceKind((int)appID);
        }

        public bool CanRunApp(LicencedApp appID, string clientDestination, DateTime current)
        {
            return CanRunApp((int)appID, clientDestination, current);
        }
    }
}
