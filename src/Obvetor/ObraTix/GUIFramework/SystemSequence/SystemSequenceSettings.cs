using System.Xml.Serialization;
using Obvetor.DBAccess.Implementation;

namespace Obvetor.ObraTix.GUIFramework.SystemSequence
{
    /// <summary>
    /// The start settings of the client (main_settings.xml in the common application data folder): the
    /// address and port of the XACS server, the kind of the database and the connection options that
    /// the start sequence reads.
    /// </summary>
    [XmlRoot("SystemSequenceSettings")]
    public class SystemSequenceSettings
    {
        public SystemSequenceSettings()
        {
            XacsIp = "127.0.0.1";
            ProviderKind = ObvetorDBProviderKind.Firebird25;
            XacsPort = 2525;
            TimeSynchronizationInterval = 300;
        }

        /// <summary>Address of the XACS server.</summary>
        public string XacsIp { get; set; }

        /// <summary>Port of the XACS server.</summary>
        public int XacsPort { get; set; }

        /// <summary>Kind of the database the client works on.</summary>
        public ObvetorDBProviderKind ProviderKind { get; set; }

        /// <summary>Seconds between time synchronizations with the database (the sequence keeps it within 45..300).</summary>
        public int TimeSynchronizationInterval { get; set; }

        /// <summary>Whether the additional database connections are refreshed in a thread of their own (after sleep mode).</summary>
        public bool RefreshDBConnections { get; set; }
    }
}
