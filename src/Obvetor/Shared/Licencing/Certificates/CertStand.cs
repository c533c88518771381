using System.Xml;

namespace Obvetor.Shared.Licencing.Certificates
{
    /// <summary>
    /// Informacja o stanowisku, na którym jest zainstalowana aplikacja
    /// </summary>
    public class CertStand : ICertStand
    {
        /// <summary>
        /// The defaults are as follows: id stays 0 when the object is built from XML, and ID is not
        /// serialized.
        /// </summary>
        private long id;
        private string machineName;
        private string machineUserFriendlyName;
        private string machineId;

        /// <summary>
        /// Kostuktor używany przez magazyn certyfikatów
        /// </summary>
        /// <param name="id">ID stanowiska</param>
        /// <param name="machineName">nazwa stanowiska wpisana przez producenta</param>
        /// <param name="machineUserFriendlyName">nazwa wpisana przez użytkownika </param>
        /// <param name="machineId">identyfikator stanowiska</param>
        public CertStand(long id, string machineName, string machineUserFriendlyName, string machineId)
        {
            this.id = id;
            this.machineName = machineName;
            this.machineUserFriendlyName = machineUserFriendlyName;
            this.machineId = machineId;
        }

        /// <summary>
        /// Konstruktor używany przez serializację XML
        /// </summary>
        /// <param name="node"></param>
        public CertStand(XmlNode node)
        {
            // Reads the attributes pcName and userFriendlyName and the element text, matching
            // ToXMLElement. A missing attribute throws a null reference.
            this.PCName = node.Attributes["pcName"].Value;
            this.PCUserFriendlyName = node.Attributes["userFriendlyName"].Value;
            this.MachineId = node.InnerText;
        }

        /// <summary>
        ///  identyfikator stanowiska
        /// </summary>
        public long ID
        {
            get
            {
                return this.id;
            }
            set
            {
                this.id = value;
            }
        }

        /// <summary>
        /// nazwa stanowiska wpisana przez producenta
        /// </summary>
        public string PCName
        {
            get
            {
                return this.machineName;
            }
            set
            {
                this.machineName = value;
            }
        }

        /// <summary>
        /// nazwa stanowiska wpisana przez użytkownika
        /// </summary>
        public string PCUserFriendlyName
        {
            get
            {
                return this.machineUserFriendlyName;
            }
            set
            {
                this.machineUserFriendlyName = value;
            }
        }

        /// <summary>
        /// identyfikator stanowiska w aplikacji
        /// </summary>
        public string MachineId
        {
            get
            {
                return this.machineId;
            }
            set
            {
                this.machineId = value;
            }
        }

        /// <summary>
        /// Zwraca reprezentację zamawianego stanowiska w postaci węzła XML 
        /// używanego przy pobieraniu certyfikatów z witryny
        /// </summary>
        /// <param name="doc">Dokument XML, do którego ma być dodany nowy węzeł</param>
        /// <returns></returns>
        public XmlElement ToXMLElement(XmlDocument doc)
        {
            XmlElement stand = doc.CreateElement("stand");
            stand.SetAttribute("pcName", this.PCName);
            stand.SetAttribute("userFriendlyName", this.PCUserFriendlyName);
            stand.InnerText = this.MachineId;

            return stand;
        }
    }
}
