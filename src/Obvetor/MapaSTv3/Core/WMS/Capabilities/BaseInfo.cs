using System;
using System.Xml.Linq;
using Obvetor.Geo.Common.Serialization;
using Obvetor.MapaSTv3.Core.WMS.Common;

namespace Obvetor.MapaSTv3.Core.WMS.Capabilities
{
    /// <summary>
    /// A base class for WMS capability info objects.
    /// </summary>
    public abstract class BaseInfo: IXmlReadable
    {
        private BaseInfo parent;
        private WmsVersion? version;
        /// <summary>
        /// Starts true and only becomes false once ReadXml runs, so objects built without XML
        /// report themselves empty.
        /// </summary>
        private bool isEmpty = true;

        /// <summary>
        /// Parent caps info object.
        /// </summary>
        public BaseInfo Parent
        {
            get { return this.parent; }
        }

        /// <summary>
        /// Version of the WMS specification, eg. 1.0.0, 1.1.0, 1.1.1, 1.3.0.
        /// </summary>
        public WmsVersion Version
        {
            get
            {
                // An unset version is inherited from the parent chain and cached; the root must
                // set it, or Value throws when no ancestor has one.
                if (version == null && parent != null)
                    version = parent.Version;

                return version.Value;
            }
            protected set
            {
                this.version = value;
            }
        }

        /// <summary>
        /// Indicates whether the object is empty - was not read from any input.
        /// </summary>
        public bool IsEmpty
        {
            get { return isEmpty; }
        }

        /// <summary>
        /// Gets root info element - normaly the WMS capabilities info.
        /// </summary>
        /// <returns>
        /// Root capabilities info object.
        /// </returns>
        public BaseInfo GetRoot()
        {
            return GetRoot(this);
        }

        /// <summary>
        /// Initializes a new instance of the BaseInfo class.
        /// </summary>
        /// <param name="parent">Parent caps info object.</param>
        public BaseInfo(BaseInfo parent)
            : this(parent, null)
        {
        }

        /// <summary>
        /// Initializes a new instance of the BaseInfo class.
        /// </summary>
        /// <param name="parent">Parent caps info object.</param>
        /// <param name="xmlElement">Input data XML element.</param>
        public BaseInfo(BaseInfo parent, XElement xmlElement)
        {
            this.parent = parent;

            if (xmlElement != null)
                ReadXml(xmlElement);
        }

        /// <summary>
        /// Reads info data from an XML element.
        /// </summary>
        /// <param name="xmlElement">Input data XML element.</param>
        public void ReadXml(XElement xmlElement)
        {
            // Marked non-empty before reading, so a ReadXmlCore that throws still leaves IsEmpty
            // false.
            this.isEmpty = false;
            ReadXmlCore(xmlElement);
        }

        /// <summary>
        /// Performs actual info data reading from an XML element.
        /// </summary>
        /// <param name="xmlElement">Input data XML element.</param>
        protected abstract void ReadXmlCore(XElement xmlElement);

        private BaseInfo GetRoot(BaseInfo info)
        {
            // Walks up the parents recursively until one has no parent.
            if (info.parent != null)
                return GetRoot(info.parent);
            else
                return info;
        }
    }
}
