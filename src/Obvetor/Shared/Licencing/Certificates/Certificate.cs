/*
 * Holds the data every certificate shares (identifiers, name, version range, licence and upgrade
 * dates, invoice, customer, plus lists of parameters and stands) and fills it from a database row,
 * from another certificate or from XML. AppCertificate and ModuleCertificate call
 * DeserializeStandardFields and DeserializeParams when reading XML and AppendStandardNodes and
 * GetCertParams when writing it, so the element names on both sides must match. AccordsToDate and
 * AccordsToVersion check a moment and a version string against the stored range. FillParams and
 * FillStands replace the parameter and stand lists from separate data tables after the certificate
 * itself is built.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Xml;

namespace Obvetor.Shared.Licencing.Certificates
{
    public class Certificate : ICertificate
    {
        #region Data
        /// <summary>
        /// Row key from the CERTIFICATE_ID column, kept apart from id, which comes from the ID
        /// column.
        /// </summary>
        private Int64 certId;
        private Int64 id;
        private String name;
        private String description;
        private String minVersion;
        private String maxVersion;
        private DateTime licenceStart;
        private DateTime licenceEnd;
        private DateTime upgradeEnd;
        private String invoiceNumber;
        private DateTime invoiceIssueDate;
        private Int64 customerId;
        private List<ICertParam> certParams;
        private List<ICertStand> certStands;
        #endregion

        #region Konstruktory

        public Certificate()
        {
        }

        public Certificate(DataRow dr)
        {
            // CERTIFICATE_ID and ID are unboxed as Int32 before widening, so those columns must
            // hold 32-bit integers; unboxing them straight to Int64 would throw.
            certId = (Int32)dr["CERTIFICATE_ID"];
            id = (Int32)dr["ID"];
            name = dr["NAME"].ToString();
            if (dr["DESCRIPTION"] != System.DBNull.Value)
                description = dr["DESCRIPTION"].ToString();
            // Missing version bounds become empty strings, while a missing DESCRIPTION leaves
            // description null.
            minVersion = dr["MIN_VERSION"] == System.DBNull.Value ? String.Empty : (String)dr["MIN_VERSION"];
            maxVersion = dr["MAX_VERSION"] == System.DBNull.Value ? String.Empty : (String)dr["MAX_VERSION"];
            licenceStart = (DateTime)dr["LICENCE_START"];
            licenceEnd = (DateTime)dr["LICENCE_END"];
            upgradeEnd = (DateTime)dr["UPGRADE_END"];
            customerId = Convert.ToInt64(dr["CUSTOMER_ID"]);
            // The issue date is read only together with an invoice number; without one both
            // invoice fields keep their defaults, null and DateTime.MinValue.
            if (dr["INVOICE_NUMBER"] != System.DBNull.Value)
            {
                invoiceNumber = (String)dr["INVOICE_NUMBER"];
                invoiceIssueDate = (DateTime)dr["INVOICE_ISSUED"];
            }
        }

        /// <summary>
        /// CertID is not among the copied values and stays 0. CertParams and CertStands are
        /// assigned by reference, so the copy and the source share the same list objects and a
        /// change through one is seen by the other.
        /// </summary>
        public Certificate(ICertificate cert)
        {
            this.id = cert.ID;
            this.name = cert.Name;
            this.description = cert.Description;
            this.minVersion = cert.MinVersion;
            this.maxVersion = cert.MaxVersion;
            this.licenceStart = cert.LicenceStart;
            this.licenceEnd = cert.LicenceEnd;
            this.upgradeEnd = cert.UpgradeEnd;
            this.customerId = cert.CustomerId;
            this.invoiceNumber = cert.InvoiceNumber;
            this.invoiceIssueDate = cert.InvoiceIssueDate;
            this.CertParams = cert.CertParams;
            this.CertStands = cert.CertStands;
        }

        #endregion

        public Int64 CertID
        {
            get { return certId; }
            set { certId = value; }
        }

        public static String PublicXMLRSAKey
        {
            get
            {
                return "<RSAKeyValue><Modulus>vgz2VCKidD45I1uG/Byvk7teXWHJ/SCUiSHY4K3AotgHjtMOS9Gxx4eZ/Mkg/0SZyUgaIVa5B/2xcjuWBU9BE6aS5pBneNVRapJrO3GaJafIArv1MKoQJBZ+qTo8UYSd3bEeE2fnMAp/EJCIEyk0UXeiMPQZ4Bze+L425dap+B0=</Modulus><Exponent>AQAB</Exponent></RSAKeyValue>";
            }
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

        public String Description
        {
            get { return description; }
            set { description = value; }
        }

        public String MinVersion
        {
            get { return minVersion; }
            set { minVersion = value; }
        }

        public String MaxVersion
        {
            get { return maxVersion; }
            set { maxVersion = value; }
        }

        /// <summary>
        /// Ważna od
        /// </summary>
        public DateTime LicenceStart
        {
            get { return licenceStart; }
            set { licenceStart = value; }
        }

        /// <summary>
        /// Ważna do
        /// </summary>
        public DateTime LicenceEnd
        {
            get { return licenceEnd; }
            set { licenceEnd = value; }
        }

        public DateTime UpgradeEnd
        {
            get { return upgradeEnd; }
            set { upgradeEnd = value; }
        }

        public String InvoiceNumber
        {
            get { return invoiceNumber; }
            set { invoiceNumber = value; }
        }

        public DateTime InvoiceIssueDate
        {
            get { return invoiceIssueDate; }
            set { invoiceIssueDate = value; }
        }

        public Int64 CustomerId
        {
            get { return customerId; }
            set { customerId = value; }
        }

        public List<ICertParam> CertParams
        {
            get { return certParams; }
            set { certParams = value; }
        }

        public List<ICertStand> CertStands
        {
            get { return certStands; }
            set { certStands = value; }
        }
        #region static

        /// <summary>
        /// Maps each licence kind to its Polish display label; any value outside the three cases
        /// gets null.
        /// </summary>
        public static String GetLicenceKindDescription(LicenceKind lk)
        {
            switch (lk)
            {
                case LicenceKind.lkUnlimited:
                    return "Nieograniczona";
                case LicenceKind.lkConcurentCountLimit:
                    return "Ilościowa";
                case LicenceKind.lkPerStandCountLimit:
                    return "Stanowiskowa";
                default:
                    return null;
            }
        }

        /// <summary>
        /// Builds a new dictionary on each call, with one entry per licence kind that has a label.
        /// </summary>
        public static Dictionary<LicenceKind, string> GetLicenceKindDictionary()
        {
            return new Dictionary<LicenceKind, string> { { LicenceKind.lkUnlimited, GetLicenceKindDescription(LicenceKind.lkUnlimited) }, { LicenceKind.lkConcurentCountLimit, GetLicenceKindDescription(LicenceKind.lkConcurentCountLimit) }, { LicenceKind.lkPerStandCountLimit, GetLicenceKindDescription(LicenceKind.lkPerStandCountLimit) } };
        }
        #endregion

        /// <summary>
        /// na podstawie danych z bazy uzupełnia kontener parametrów certyfikatu
        /// </summary>
        /// <param name="paramsDataTable">tabela z danymi</param>
        /// <returns>zwraca liczbę uzupełnionych wierszy</returns>
        public int FillParams(DataTable paramsDataTable)
        {
            // The old list is cleared before being replaced, which also empties it for any other
            // holder of the same instance, such as a certificate made with the copy constructor.
            if (CertParams != null)
                CertParams.Clear();
            CertParams = new List<ICertParam>();
            if (paramsDataTable != null)
            {
                // ID and CERTIFICATE_ID are unboxed as Int32 and then widened, so those columns
                // must hold Int32 values; NAME and VALUE must not be null, since casting DBNull to
                // String throws.
                foreach (DataRow paramRow in paramsDataTable.Rows)
                    CertParams.Add(new CertParam((Int64)(Int32)paramRow["ID"], (String)paramRow["NAME"],
                                                 (String)paramRow["VALUE"], (Int64)(Int32)paramRow["CERTIFICATE_ID"]));
            }
            // Returns the row count, or 0 when no table is given; either way CertParams ends as a
            // new list, possibly empty.
            return paramsDataTable != null ? paramsDataTable.Rows.Count : 0;
        }


        /// <summary>
        /// na podstawie danych z bazy uzupełnia kontener stanowisk
        /// </summary>
        /// <param name="standsDataTable">tabela z danymi</param>
        /// <returns>zwraca liczbę uzupełnionych wierszy</returns>
        public int FillStands(DataTable standsDataTable)
        {
            // Unlike FillParams, an existing stand list is kept and emptied in place, so every
            // holder of that instance sees the new contents.
            if (CertStands == null)
                CertStands = new List<ICertStand>();
            else
                CertStands.Clear();
            if (standsDataTable != null)
            {
                // Each row needs an Int32 ID and non-null PC_NAME, PC_USER_FRIENDLY_NAME and
                // MACHINE_ID strings.
                foreach (DataRow standRow in standsDataTable.Rows)
                    CertStands.Add(new CertStand((Int64)(Int32)standRow["ID"], (String)standRow["PC_NAME"],
                                                 (String)standRow["PC_USER_FRIENDLY_NAME"], (String)standRow["MACHINE_ID"]));
            }
            return standsDataTable != null ? standsDataTable.Rows.Count : 0;
        }

        /// <summary>
        /// The base versions return null; AppCertificate overrides ToXmlNode and ModuleCertificate
        /// overrides ToXmlElement to produce real XML.
        /// </summary>
        public virtual XmlNode ToXmlNode(XmlDocument doc)
        {
            return null;
        }

        public virtual XmlElement ToXmlElement(XmlDocument doc)
        {
            return null;
        }

        /// <summary>
        /// Generuje xmla z parametrami certyfikatu
        /// </summary>
        /// <param name="doc"></param>
        /// <returns></returns>
        public XmlNode GetCertParams(XmlDocument doc)
        {
            // Always returns a params element, with no children when there are no parameters, so
            // callers check CertParams before appending it.
            XmlNode rootNode = doc.CreateElement("params");
            if (CertParams != null && CertParams.Count > 0)
                CertParams.ForEach(p => rootNode.AppendChild(p.ToXMLElement(doc)));
            return rootNode;
        }


        /// <summary>
        /// Checks that the moment lies between LicenceStart and LicenceEnd, both ends inclusive.
        /// </summary>
        public bool AccordsToDate(DateTime current)
        {
            // The milliseconds of the given moment are removed before comparing: 10:15:30.750
            // becomes 10:15:30.000, so a licence ending at exactly 10:15:30 still accords at
            // 10:15:30.750.
            DateTime currentTime = new DateTime(current.Ticks);
            currentTime = currentTime.AddMilliseconds(-1 * currentTime.Millisecond);
            if ((currentTime < licenceStart) || (currentTime > licenceEnd))
                return false;
            else
                return true;
        }

        /// <summary>
        /// Compares the version with MinVersion and MaxVersion number by number over dot-separated
        /// parts, treating parts missing from a bound as 0; a null or empty version, or a
        /// certificate with neither bound, accords with everything.
        /// </summary>
        public bool AccordsToVersion(string version)
        {
            if (String.IsNullOrEmpty(version))
                return true;

            bool minVersionIsNull = String.IsNullOrEmpty(minVersion);
            bool maxVersionIsNull = String.IsNullOrEmpty(maxVersion);

            if (minVersionIsNull && maxVersionIsNull)
                return true;

            string[] minParts = minVersion.Split('.');
            string[] maxParts = maxVersion.Split('.');

            // Empty parts are dropped from the checked version, so 2..5 is read as 2.5, and a
            // string of only dots gives no parts and fails. Each part must be an integer, or
            // Convert.ToInt32 throws FormatException.
            string[] parts = version.Split(new char[] { '.' }, StringSplitOptions.RemoveEmptyEntries);

            if (parts.Length < 1)
                return false;
            int i = 0;
            foreach (string part in parts)
            {
                int v = Convert.ToInt32(part.Trim());
                // Once a part exceeds the minimum's part, the lower bound is met and later parts
                // are not compared with it; an equal part moves on to the next position. With
                // MinVersion 2.5 and version 2.7.1: 2 equals 2, then 7 is above 5, so the lower
                // bound holds.
                if (!minVersionIsNull)
                {
                    int minV = (minParts.Length > i) ? Convert.ToInt32(minParts[i].Trim()) : 0;
                    if (v < minV)
                        return false;
                    else if (v > minV)
                        minVersionIsNull = true;
                }

                // The upper bound works the same way in reverse. With MaxVersion 3.1, version 3.1
                // passes and 3.2 fails at its second part; 3.1.4 fails too, because the missing
                // third part of the bound counts as 0.
                if (!maxVersionIsNull)
                {
                    int maxV = (maxParts.Length > i) ? Convert.ToInt32(maxParts[i].Trim()) : 0;
                    if (v > maxV)
                        return false;
                    else if (v < maxV)
                        maxVersionIsNull = true;
                }
                i++;
            }
            // Reached when no part fell below the minimum or rose above the maximum, so a version
            // equal to a bound also accords.
            return true;
        }

        /// <summary>
        /// Deserializacja standardowych parametrów ceryfikatu
        /// </summary>
        /// <param name="rootNode"></param>
        protected void DeserializeStandardFields(XmlNode rootNode)
        {
            // verMin, verMax, licenceStart, licenceEnd and upgradeEnd must all be present, since
            // SelectSingleNode returns null for a missing child and the InnerText access then
            // throws. Dates are parsed with DateTime.Parse under the current culture.
            XmlNode currNode = rootNode.SelectSingleNode("verMin");
            this.MinVersion = currNode.InnerText;

            currNode = rootNode.SelectSingleNode("verMax");
            this.MaxVersion = currNode.InnerText;

            currNode = rootNode.SelectSingleNode("licenceStart");
            this.LicenceStart = DateTime.Parse(currNode.InnerText);

            currNode = rootNode.SelectSingleNode("licenceEnd");
            this.LicenceEnd = DateTime.Parse(currNode.InnerText);

            currNode = rootNode.SelectSingleNode("upgradeEnd");
            this.UpgradeEnd = DateTime.Parse(currNode.InnerText);

            // The invoice element is optional; when it has text, its date attribute is required.
            currNode = rootNode.SelectSingleNode("invoice");
            if (currNode != null && currNode.InnerText != null && currNode.InnerText.Length > 0)
            {
                this.InvoiceNumber = currNode.InnerText;// -> nr
                this.InvoiceIssueDate = DateTime.Parse(currNode.Attributes["date"].Value); // -> data wystawienia
            }

        }

        /// <summary>
        /// Deserializacja parametrów certyfikatu
        /// </summary>
        /// <param name="rootNode"></param>
        protected void DeserializeParams(XmlNode rootNode)
        {
            // CertParams is replaced only when at least one params/param element exists; otherwise
            // it keeps its previous value, which may be null.
            XmlNodeList paramNodes = rootNode.SelectNodes("params/param");
            if (paramNodes.Count > 0)
            {
                this.CertParams = new List<ICertParam>();
                foreach (XmlNode currNode in paramNodes)
                {
                    CertParam sp = new CertParam((XmlNode)currNode);
                    this.CertParams.Add(sp);
                }
            }
        }

        /// <summary>
        /// Dodaje standardowe parametry certyfikatu
        /// </summary>
        /// <param name="rootNode"></param>
        /// <param name="doc"></param>
        protected void AppendStandardNodes(ref XmlElement rootNode, XmlDocument doc)
        {
            // Writes the same element names that DeserializeStandardFields reads back.
            XmlElement vMinNode = doc.CreateElement("verMin");
            vMinNode.InnerText = this.MinVersion;
            rootNode.AppendChild(vMinNode);

            XmlElement vMaxNode = doc.CreateElement("verMax");
            vMaxNode.InnerText = this.MaxVersion;
            rootNode.AppendChild(vMaxNode);

            XmlElement lsNode = doc.CreateElement("licenceStart");
            // Dates are written as yyyy-MM-ddTHH:mm:ss with no fraction or zone, a form
            // DateTime.Parse reads back under any culture; milliseconds are lost in the round
            // trip.
            lsNode.InnerText = this.LicenceStart.ToString("yyyy-MM-ddTHH:mm:ss");
            rootNode.AppendChild(lsNode);

            XmlElement leNode = doc.CreateElement("licenceEnd");
            leNode.InnerText = this.LicenceEnd.ToString("yyyy-MM-ddTHH:mm:ss");
            rootNode.AppendChild(leNode);

            XmlElement ueNode = doc.CreateElement("upgradeEnd");
            ueNode.InnerText = this.UpgradeEnd.ToString("yyyy-MM-ddTHH:mm:ss");
            rootNode.AppendChild(ueNode);

            if (this.InvoiceIssueDate != null)
            {
                XmlElement invNode = doc.CreateElement("invoice");

                // The invoice date uses ToShortDateString, a culture-dependent form, and is read
                // back by DateTime.Parse, so it round-trips only under matching culture settings.
                invNode.SetAttribute("date", this.InvoiceIssueDate.ToShortDateString());
                invNode.InnerText = this.InvoiceNumber;
                rootNode.AppendChild(invNode);
            }
        }
    }
}
