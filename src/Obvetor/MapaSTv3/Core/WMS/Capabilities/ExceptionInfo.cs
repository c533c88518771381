using System.Collections.Generic;
using System.Xml.Linq;

namespace Obvetor.MapaSTv3.Core.WMS.Capabilities
{
    /// <summary>
    /// Information on which formats are available for reporting Exception messages..
    /// </summary>
    public class ExceptionInfo : BaseInfo
    {
        private List<string> formats = new List<string>();

        /// <summary>
        /// A list of MIME types for exception messages.
        /// </summary>
        public List<string> Formats
        {
            get { return formats; }
        }

        /// <summary>
        /// Initializes a new instance of the ExceptionInfo class.
        /// </summary>
        /// <param name="parent">
        /// Parent caps info object.
        /// </param>
        public ExceptionInfo(CapabilityInfo parent)
            : base(parent)
        {
        }

        /// <summary>
        /// Initializes a new instance of the ExceptionInfo class.
        /// </summary>
        /// <param name="parent">Parent caps info object.</param>
        /// <param name="xmlElement">Input data XML element.</param>
        public ExceptionInfo(CapabilityInfo parent, XElement xmlElement)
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
            // Cleared so that reading again does not append duplicates.
            formats.Clear();

            foreach (var childXml in xmlElement.ElementsByName("Format"))
            {
                formats.Add(childXml.Value);
            }
        }
    }
}
