using System;
using System.Net;
using System.Xml.Linq;
using Obvetor.MapaSTv3.Core.Configuration;

namespace Obvetor.MapaSTv3.Core.Web
{
    /// <summary>
    /// The user's proxy for web requests (map servers, geocoding, routing). No address means no
    /// proxy.
    /// </summary>
    public class ProxyConfig : SecureConfig
    {
        #region Fields

        private string address;

        #endregion

        #region Properties

        /// <summary>
        /// Proxy address, e.g. http://host:port.
        /// </summary>
        public string Address
        {
            get { return address; }
            set { address = value; }
        }

        public override bool IsEmpty
        {
            get { return string.IsNullOrEmpty(address); }
        }

        #endregion

        #region Methods

        /// <summary>
        /// The proxy with the stored credentials, or null when no address is set.
        /// </summary>
        public IWebProxy GetProxy()
        {
            if (IsEmpty)
                return null;

            WebProxy proxy = new WebProxy(address);
            if (HasCredentials)
                proxy.Credentials = new NetworkCredential(UserName, DecryptPassword());
            return proxy;
        }

        public override void WriteXml(XElement xmlElement)
        {
            base.WriteXml(xmlElement);
            xmlElement.Add(new XElement("address", address));
        }

        public override void ReadXml(XElement xmlElement)
        {
            base.ReadXml(xmlElement);
            XElement addressXE = xmlElement.Element("address");
            address = addressXE != null ? addressXE.Value : null;
        }

        #endregion
    }
}
