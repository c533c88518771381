using System.Xml.Linq;

namespace Obvetor.MapaSTv3.Core.WMS.Capabilities
{
    /// <summary>
    /// The "ContactPersonPrimary" indicates that ContactPerson and ContactOrganization 
    /// should be treated as one combined element but with the names written in either order.
    /// </summary>
    public class ContactPersonPrimaryInfo : BaseInfo
    {
        private string contactPerson;
        private string contactOrganization;

        /// <summary>
        /// Name of the person to contact in the organization with which the service is affiliated.
        /// </summary>
        public string ContactPerson
        {
            get { return this.contactPerson; }
        }

        /// <summary>
        /// Name of the organization with which the service is affiliated.
        /// </summary>
        public string ContactOrganization
        {
            get { return this.contactOrganization; }
        }

        /// <summary>
        /// Initializes a new instance of the ContactPersonPrimaryInfo class.
        /// </summary>
        /// <param name="parent">
        /// Parent caps info object.
        /// </param>
        public ContactPersonPrimaryInfo(ContactInfo parent)
            : base(parent)
        {
        }

        /// <summary>
        /// Initializes a new instance of the ContactPersonPrimaryInfo class.
        /// </summary>
        /// <param name="parent">
        /// Parent caps info object.
        /// </param>
        /// <param name="xmlElement">
        /// Input data XML element.
        /// </param>
        public ContactPersonPrimaryInfo(ContactInfo parent, XElement xmlElement)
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

            xmlChild = xmlElement.ElementByName("ContactPerson");
            // Absent names become empty strings, not null, unlike other text fields in this
            // hierarchy.
            contactPerson = xmlChild != null ? xmlChild.Value : string.Empty;

            xmlChild = xmlElement.ElementByName("ContactOrganization");
            contactOrganization = xmlChild != null ? xmlChild.Value : string.Empty;
        }
    }
}
