using System;
using System.Xml.Linq;
using Obvetor.Geo.Common.Helpers;
using Obvetor.MapaSTv3.Core.Configuration;

namespace Obvetor.MapaSTv3.Data.Common
{
    /// <summary>
    /// A database connection: address, port, database name, credentials and timeout. Each
    /// provider builds its own connection string and client.
    /// </summary>
    public abstract class DbConnectionConfig : SecureConfig, IDbConnectionConfig
    {
        #region Fields

        private string name;
        private string ipAddress;
        private string port;
        private string databaseName;
        private int connectionTimeout = 15;

        #endregion

        #region Constructors

        protected DbConnectionConfig()
        {
        }

        protected DbConnectionConfig(string name, string ipAddress, string port, string user, string password, string databaseName)
            : base(user, password)
        {
            this.name = name;
            this.ipAddress = ipAddress;
            this.port = port;
            this.databaseName = databaseName;
        }

        #endregion

        #region Properties

        public string Name { get { return name; } set { name = value; } }
        public string IpAddress { get { return ipAddress; } set { ipAddress = value; } }
        public string Port { get { return port; } set { port = value; } }
        public string DatabaseName { get { return databaseName; } set { databaseName = value; } }
        public int ConnectionTimeout { get { return connectionTimeout; } set { connectionTimeout = value; } }

        public override bool IsEmpty
        {
            get { return string.IsNullOrEmpty(ipAddress) && string.IsNullOrEmpty(databaseName); }
        }

        #endregion

        #region Methods

        public abstract string GetConnectionString();
        public abstract IDbClient GetDbClient();

        public override bool Equals(object obj)
        {
            DbConnectionConfig other = obj as DbConnectionConfig;
            return other != null && base.Equals(obj) && name == other.name && ipAddress == other.ipAddress
                && port == other.port && databaseName == other.databaseName && connectionTimeout == other.connectionTimeout;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        public override void WriteXml(XElement xmlElement)
        {
            base.WriteXml(xmlElement);
            xmlElement.Add(new XElement("name", name));
            xmlElement.Add(new XElement("ipAddress", ipAddress));
            xmlElement.Add(new XElement("port", port));
            xmlElement.Add(new XElement("databaseName", databaseName));
            xmlElement.Add(new XElement("connectionTimeout", connectionTimeout));
        }

        public override void ReadXml(XElement xmlElement)
        {
            base.ReadXml(xmlElement);
            name = (string)xmlElement.Element("name");
            ipAddress = (string)xmlElement.Element("ipAddress");
            port = (string)xmlElement.Element("port");
            databaseName = (string)xmlElement.Element("databaseName");
            XElement timeoutXE = xmlElement.Element("connectionTimeout");
            if (timeoutXE != null)
                connectionTimeout = ConvertHelper.ToInteger(timeoutXE.Value);
        }

        #endregion
    }
}
