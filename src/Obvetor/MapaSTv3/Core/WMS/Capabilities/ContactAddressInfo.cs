using System.Xml.Linq;
namespace Obvetor.MapaSTv3.Core.WMS.Capabilities
{
    /// <summary>
    /// The "ContactAddress"	indicates that ContactAddress 
    /// element should be interpreted as a mailing address type.
    /// </summary>
    public class ContactAddressInfo : BaseInfo
    {
        private string addressType;
        private string address;
        private string city;
        private string stateOrProvince;
        private string postCode;
        private string country;

        /// <summary>
        /// Address type, for example, postal, street, or both.
        /// </summary>
        public string AddressType
        {
            get { return this.addressType; }
        }

        /// <summary>
        /// Address line, for example, P.O. Box, company name, or street number and name.
        /// </summary>
        public string Address
        {
            get { return this.address; }
        }

        /// <summary>
        /// City of the location.
        /// </summary>
        public string City
        {
            get { return this.city; }
        }

        /// <summary>
        /// State or province of the location.
        /// </summary>
        public string StateOrProvince
        {
            get { return this.stateOrProvince; }
        }

        /// <summary>
        /// ZIP or other postal code of the location. 
        /// Not required for a physical address (where buildings have known street addresses and do not require postal box numbers).
        /// </summary>
        public string PostCode
        {
            get { return this.postCode; }
        }

        /// <summary>
        /// Country of the physical address.
        /// </summary>
        public string Country
        {
            get { return this.country; }
        }

        /// <summary>
        /// Initializes a new instance of the ContactAddressInfo class.
        /// </summary>
        /// <param name="parent">
        /// Parent caps info object.
        /// </param>
        public ContactAddressInfo(ContactInfo parent)
            : base(parent)
        {
        }

        /// <summary>
        /// Initializes a new instance of the ContactAddressInfo class.
        /// </summary>
        /// <param name="parent">
        /// Parent caps info object.
        /// </param>
        /// <param name="xmlElement">
        /// Input data XML element.
        /// </param>
        public ContactAddressInfo(ContactInfo parent, XElement xmlElement)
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
            XElement xmlChild = xmlElement.ElementByName("AddressType");
            // Only AddressType is optional here and defaults to an empty string.
            addressType = xmlChild != null ? xmlChild.Value : string.Empty;
            // The remaining five address lines are required; a missing one fails the whole read.
            address = xmlElement.ElementByName("Address").Value;
            city = xmlElement.ElementByName("City").Value;
            stateOrProvince = xmlElement.ElementByName("StateOrProvince").Value;
            postCode = xmlElement.ElementByName("PostCode").Value;
            country = xmlElement.ElementByName("Country").Value;
        }
    }
}
