/*
 * Describes one request operation of the service. ReadXmlCore collects the text of every Format
 * child and wraps each DCPType child in a DcpTypeInfo whose parent is this object, then exposes
 * both as read-only views.
 */
using Obvetor.Geo.Common.Helpers;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Xml.Linq;

namespace Obvetor.MapaSTv3.Core.WMS.Capabilities
{
    public class OperationTypeInfo : BaseInfo
    {
        #region Fields

        private List<string> formats = new List<string>();
        private List<DcpTypeInfo> dcpTypes = new List<DcpTypeInfo>();

        #endregion

        #region Constructors

        public OperationTypeInfo(RequestInfo parent) : base(parent) { }
        public OperationTypeInfo(RequestInfo parent, XElement xmlElement) : base(parent, xmlElement) { }

        #endregion

        #region Properties

        public ReadOnlyCollection<string> Formats => formats.AsReadOnly();
        public ReadOnlyCollection<DcpTypeInfo> DCPTypes => dcpTypes.AsReadOnly();

        #endregion

        #region Methodss

        protected override void ReadXmlCore(XElement xmlElement)
        {
            // Both lists are cleared first, so a repeated read replaces earlier content. An
            // element with no Format or DCPType children leaves the matching list empty.
            formats.Clear();
            foreach (var item in xmlElement.ElementsByName("Format"))
                formats.Add(item.Value);
            dcpTypes.Clear();
            foreach (var item in xmlElement.ElementsByName("DCPType"))
                dcpTypes.Add(new DcpTypeInfo(this, item));
        }

        #endregion
    }
}
