using System.Xml.Linq;

namespace Obvetor.MapaSTv3.Core.WMS.Capabilities
{
    /// <summary>
    /// The "ContactInformation" gives information about the service provider organization and person.
    /// </summary>
    public class ContactInfo : BaseInfo
    {
        private ContactPersonPrimaryInfo contactPersonPrimary;
        private ContactAddressInfo contactAddress;
        private string contactPosition;
        private string contactVoiceTelephone;
        private string contactFacsimileTelephone;
        private string contactElectronicMailAddress;

        /// <summary>
        /// Primary contact person and organization.
        /// </summary>
        public ContactPersonPrimaryInfo ContactPersonPrimary
        {
            get { return this.contactPersonPrimary; }
        }

        /// <summary>
        /// This is an address-information element.
        /// </summary>
        public ContactAddressInfo ContactAddress
        {
            get { return this.contactAddress; }
        }

        /// <summary>
        /// Position title of the contact person.
        /// </summary>
        public string ContactPosition
        {
            get { return this.contactPosition; }
        }

        /// <summary>
        /// Telephone number at which the contact person or organization can be contacted.
        /// </summary>
        public string ContactVoiceTelephone
        {
            get { return this.contactVoiceTelephone; }
        }

        /// <summary>
        /// Telephone number of a facsimile machine at the provider.
        /// </summary>
        public string ContactFacsimileTelephone
        {
            get { return this.contactFacsimileTelephone; }
        }

        /// <summary>
        /// Electronic mailbox address for the contact person or organization.
        /// </summary>
        public string ContactElectronicMailAddress
        {
            get { return this.contactElectronicMailAddress; }
        }

        /// <summary>
        /// Initializes a new instance of the ContactInfo class.
        /// </summary>
        /// <param name="parent">
        /// Parent caps info object.
        /// </param>
        public ContactInfo(ServiceInfo parent)
            : base(parent)
        {
        }

        /// <summary>
        /// Initializes a new instance of the ContactInfo class.
        /// </summary>
        /// <param name="parent">
        /// Parent caps info object.
        /// </param>
        /// <param name="xmlElement">
        /// Input data XML element.
        /// </param>
        public ContactInfo(ServiceInfo parent, XElement xmlElement)
            : base(parent, xmlElement)
        {
        }

        /// <summary>
        /// Performs actual XML data serialization.
        /// </summary>
        /// <param name="xmlElement">
        /// Input data XML element.
        /// </param>
        protected override void ReadXmlCore(XElement xmlElement)
        {
            XElement xmlChild;

            xmlChild = xmlElement.ElementByName("ContactPersonPrimary");
            // A missing primary contact yields an empty object, never null.
            contactPersonPrimary = xmlChild != null ?
                new ContactPersonPrimaryInfo(this, xmlChild) : new ContactPersonPrimaryInfo(this);

            xmlChild = xmlElement.ElementByName("ContactAddress");
            // The address follows the same rule, so it can be read without a null check.
            contactAddress = xmlChild != null ?
                new ContactAddressInfo(this, xmlChild) : new ContactAddressInfo(this);
            
            xmlChild = xmlElement.ElementByName("ContactPosition");
            // Plain text fields are null when their element is absent.
            contactPosition = xmlChild != null ? xmlChild.Value : null;
            xmlChild = xmlElement.ElementByName("ContactVoiceTelephone");
            contactVoiceTelephone = xmlChild != null ? xmlChild.Value : null;
            xmlChild = xmlElement.ElementByName("ContactFacsimileTelephone");
            contactFacsimileTelephone = xmlChild != null ? xmlChild.Value : null;

            xmlChild = xmlElement.ElementByName("ContactElectronicMailAddress");
            contactElectronicMailAddress = xmlChild != null ? xmlChild.Value : null;
        }
    }
}
