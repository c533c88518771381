using System;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Security.Cryptography.Xml;
using System.Xml;

namespace Obvetor.Shared.Licencing.Certificates
{
    /// <summary>
    /// Kontener certyfikatów
    /// </summary>
    public class CertsContainer
    {
        private List<UserCert> usrCertsList;

        /// <summary>
        /// Keeps the list passed in without copying it, so later changes by the caller show
        /// through.
        /// </summary>
        public CertsContainer(List<UserCert> usrCertContainers)
        {
            if (usrCertContainers == null)
                throw new System.ArgumentNullException("Nie podano listy certyfikatów użytkowników");

            this.usrCertsList = usrCertContainers;
        }

        /// <summary>
        /// Konstruktor
        /// </summary>
        /// <remarks>W konstruktorze sprawdzany jest podpis - jeżeli nie zostanie pomyślnie zweryfikowany rzucany jest wyjątek CertException.</remarks>
        /// <param name="xmlString">dane XML jako string</param>
        /// <param name="rsaPublicKey">klucze RSA zawierające klucz publiczny</param>
        public CertsContainer(String xmlString, RSACryptoServiceProvider rsaPublicKey)
        {
            // Create a new SignedXml object and pass it
            // the XML document class.
            XmlDocument xmlDocument = new XmlDocument();
            xmlDocument.LoadXml(xmlString);
            SignedXml signedXml = new SignedXml(xmlDocument);
            // Find the "Signature" node and create a new
            // XmlNodeList object.
            XmlNodeList nodeList = xmlDocument.GetElementsByTagName("Signature");
            // Throw an exception if no signature was found.
            if (nodeList.Count <= 0)
            {
                throw new ArgumentException("Nie znaleziono podpisu");
            }

            // Only one signature for the entire XML document
            // is supported.  Throw an exception 
            // if more than one signature was found.
            if (nodeList.Count >= 2)
            {
                throw new ArgumentException("Znaleziono więcej niż jeden podpis");
            }

            // Load the first <signature> node.  
            signedXml.LoadXml((XmlElement)nodeList[0]);

            // Check the signature and return the result.
            if (!signedXml.CheckSignature(rsaPublicKey))
            {
                throw new CertException("Weryfikacja podpisu certyfikatu nie powiodła się");
            }
            this.Deserialize(xmlDocument);

        }

        public int CertUsersCount
        {
            get { return usrCertsList.Count; }
        }

        public long[] GetUsersIDs()
        {
            long[] ids = new long[usrCertsList.Count];
            int i = 0;
            foreach (UserCert userContainer in usrCertsList)
            {
                ids[i++] = userContainer.UserID;
            }

            return ids;
        }

        /// <summary>
        /// Returns null when no entry matches, and as a side effect first sets the stored customer
        /// ID to 0 and saves the settings.
        /// </summary>
        public IUserCertData GetUserCertData(long userID)
        {
            foreach (UserCert userContainer in usrCertsList)
            {
                if (userContainer.UserID == userID)
                    return userContainer;
            }
            // no "udanie się" zerujemy id klienta
            LicSettings.Instance.CustomerId = 0;
            LicSettings.Serialize();
            return null;
        }

        /// <summary>
        /// Zwraca dokument XML z podpisem
        /// </summary>
        /// <param name="rsaKey">klucze z podpisem</param>
        /// <param name="userID">id użytkownika</param>
        /// <returns>zwraca dane w postaci dokumentu XML z podpisem</returns>
        public XmlDocument GetSignedXMLDocument(RSACryptoServiceProvider rsaKey, long userID)
        {
            return this.GetSignedXml(ToXml(userID), rsaKey);
        }

        /// <summary>
        /// Zwraca dokument XML z podpisem
        /// </summary>
        /// <param name="rsaKey">klucze</param>
        /// <returns>zwraca dane w postaci dokumentu XML z podpisem</returns>
        public XmlDocument GetSignedXMLDocument(RSACryptoServiceProvider rsaKey)
        {
            // A user ID of 0 puts every user into the signed document.
            return this.GetSignedXMLDocument(rsaKey, 0);
        }

        #region Private meths

        /// <summary>
        /// Appends the signature into doc itself and returns the same instance, not a copy.
        /// </summary>
        private XmlDocument GetSignedXml(XmlDocument doc, RSA key)
        {
            if (doc == null)
                throw new ArgumentNullException("Nie podano dokumentu XML");
            if (key == null)
                throw new ArgumentNullException("Podano pustą parę kluczy");

            // Create a SignedXml object.
            SignedXml signedXml = new SignedXml(doc);

            // Add the key to the SignedXml document.
            signedXml.SigningKey = key;


            // Create a reference to be signed.
            Reference reference = new Reference();
            // An empty Uri with the enveloped transform covers the whole document except the
            // signature element, which is what the verifying constructor expects.
            reference.Uri = "";

            // Add an enveloped transformation to the reference.
            XmlDsigEnvelopedSignatureTransform env = new XmlDsigEnvelopedSignatureTransform();
            reference.AddTransform(env);

            // Add the reference to the SignedXml object.
            signedXml.AddReference(reference);

            // Compute the signature.
            signedXml.ComputeSignature();

            // Get the XML representation of the signature and save
            // it to an XmlElement object.
            XmlElement xmlDigitalSignature = signedXml.GetXml();

            // Append the element to the XML document.
            doc.DocumentElement.AppendChild(doc.ImportNode(xmlDigitalSignature, true));

            return doc;
        }

        private XmlDocument ToXml(Int64 userID)
        {
            XmlDocument doc = new XmlDocument();

            XmlDeclaration decl = doc.CreateXmlDeclaration("1.0", null, null);
            doc.AppendChild(decl);

            XmlElement root = doc.CreateElement("CertContainer");
            doc.AppendChild(root);

            foreach (UserCert userTable in usrCertsList)
            {
                // Any userID of 0 or below includes all users; a positive one keeps only matching
                // users.
                if(userID <= 0 || userID == userTable.UserID)
                    root.AppendChild(userTable.ToXmlNode(doc));
            }

            return doc;
        }

        private XmlDocument ToXml()
        {
            return ToXml(0);
        }

        private void Deserialize(XmlDocument doc)
        {
            // The path starting with // selects Cert elements at any depth in the document.
            XmlNodeList userTableNodeList = doc.DocumentElement.SelectNodes("//Cert");
            {
                try
                {
                    this.usrCertsList = new List<UserCert>();
                    foreach (XmlNode currNode in userTableNodeList)
                    {
                        UserCert userTable = new UserCert(currNode);
                        this.usrCertsList.Add(userTable);
                    }
                }
                catch (Exception ex)
                {
                    // throw ex restarts the stack trace at this line.
                    throw ex;
                }
            }
        }
        #endregion
    }
}
