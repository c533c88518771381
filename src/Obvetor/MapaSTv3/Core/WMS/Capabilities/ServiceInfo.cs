/*
 * Reads the service description of a capabilities document into private fields that are exposed
 * through read-only properties. ReadXmlCore assigns all eleven fields in one pass from the given
 * element. Scalar values are overwritten and the keyword list is cleared first, so a second read
 * replaces the earlier values rather than adding to them. Nested contact details are handed to
 * ContactInfo, which gets this object as its parent.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Xml.Linq;
using Obvetor.Geo.Common.Helpers;

namespace Obvetor.MapaSTv3.Core.WMS.Capabilities
{
    /// <summary>
    /// Service section of the document. Name, Title and OnlineResource are required and throw when
    /// missing. The other text values stay null when absent. ContactInformation is always created,
    /// and is empty if the element is missing.
    /// </summary>
    public class ServiceInfo : BaseInfo
    {
        #region Fields

        private string name = null;
        private string title = null;
        private string summary = null;
        /// <summary>
        /// The same list instance is kept for the object's lifetime. Keywords wraps it in a new
        /// read-only view on each call, so a later read also shows through in views handed out
        /// earlier.
        /// </summary>
        private List<string> keywords = new List<string>();
        private string onlineResource = null;
        private ContactInfo contactInformation = null;
        private string fees = null;
        private string accessConstraints = null;
        private int? layerLimit = null;
        private int? maxWidth = null;
        private int? maxHeight = null;

        #endregion

        #region Constructors

        public ServiceInfo(WmsCapabilitiesInfo parent) : base(parent) { }
        public ServiceInfo(WmsCapabilitiesInfo parent, XElement xmlElement) : base(parent, xmlElement) { }

        #endregion

        #region Properties

        public string Name => name;
        public string Title => title;
        public string Summary => summary;
        public ReadOnlyCollection<string> Keywords => keywords.AsReadOnly();
        public string OnlineResource => onlineResource;
        public ContactInfo ContactInformation => contactInformation;
        public string Fees => fees;
        public string AccessConstraints => accessConstraints;
        public int? LayerLimit => layerLimit;
        public int? MaxWidth => maxWidth;
        public int? MaxHeight => maxHeight;


        #endregion

        #region Methodss

        protected override void ReadXmlCore(XElement xmlElement)
        {
            // Name and Title are dereferenced without a null check, so a Service element lacking
            // either one fails before any later field is assigned, and those fields keep their
            // earlier values.
            name = xmlElement.ElementByName("Name").Value;
            title = xmlElement.ElementByName("Title").Value;
            var xa = xmlElement.ElementByName("Abstract");
            summary = xa != null ? xa.Value : null;            
            var xka = xmlElement.ElementByName("KeywordList");
            // The list is cleared before the optional KeywordList check, so re-reading an element
            // without keywords empties it instead of keeping the old entries.
            keywords.Clear();
            if (xka != null)
            {
                foreach (var item2 in xka.ElementsByName("Keyword"))
                    keywords.Add(item2.Value);
            }
            onlineResource = xmlElement.ElementByName("OnlineResource").HrefOrValue();
            var xci = xmlElement.ElementByName("ContactInformation");
            contactInformation = xci != null ? new ContactInfo(this, xci) : new ContactInfo(this);
            // Fees and AccessConstraints are kept as the raw element text, with no trimming or
            // parsing.
            var xff = xmlElement.ElementByName("Fees");
            fees = xff != null ? xff.Value : null;
            var xac = xmlElement.ElementByName("AccessConstraints");
            accessConstraints = xac != null ? xac.Value : null;
            // The limits are parsed with int.Parse, so a non-integer value throws. An absent
            // element leaves the limit null, meaning no limit is declared.
            var xll = xmlElement.ElementByName("LayerLimit");
            layerLimit = xll != null ? int.Parse(xll.Value) : null;
            var xmax = xmlElement.ElementByName("MaxWidth");
            maxWidth = xmax != null ? int.Parse(xmax.Value) : null;
            var xmxh = xmlElement.ElementByName("MaxHeight");
            maxHeight = xmxh != null ? int.Parse(xmxh.Value) : null;
        }

        #endregion
    }
}
