using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Obvetor.XACCv3.Frames
{
    /// <summary>
    /// System frames between a client and the XACS server. Commands: 1 registration (the client
    /// in MainClient), 2 its answer (ClientID, DBAddress, DBPort, DBPath), 3/4 client list ask and
    /// answer, 5/6 time ask and answer (CurrentDateTime), 7/8 server list ask and answer, 9/10
    /// subscribe and unsubscribe a command class (Subscription), 11 logout of a user (MainClient),
    /// 13/14 subscribe and unsubscribe BSIS units (BSISOUIds), 18/19 ping ask and answer
    /// (CheckData; the answer's first line is the server's name, the second starts with the
    /// asked text).
    /// </summary>
    public class XSystemFrame : XFrame
    {
        public XSystemFrame()
        {
            SetCommandClassInternal(XCommandClass.System);
            FrameData = new XSystemFrame.XSystemData();
        }

        new public XSystemFrame.XSystemData FrameData
        {
            get { return (XSystemFrame.XSystemData)base.FrameData; }
            set { base.FrameData = value; }
        }

        public override void DeserializeFrameData(String xml)
        {
            this.FrameData = XMLSerializationUtility.DeserializeObject<XSystemFrame.XSystemData>(xml);
        }

        public override String SerializeFrameData()
        {
            return XMLSerializationUtility.SerializeObject<XSystemFrame.XSystemData>(this.FrameData);
        }

        public class XSystemData : XFrameData
        {
            public override XCommandClass CommandClass
            {
                get { return XCommandClass.System; }
            }

            /// <summary>
            /// One client of the server.
            /// </summary>
            public class XSystemDataClient
            {
                public int ClientID { get; set; }

                /// <summary>
                /// Sent as its number, as the type has several names for one value.
                /// </summary>
                [XmlIgnore]
                public XClientType ClientType { get; set; }

                [XmlElement("ClientType")]
                public int ClientTypeValue
                {
                    get { return (int)ClientType; }
                    set { ClientType = (XClientType)value; }
                }

                public string ClientUsername { get; set; }
                public string SenderAdditionalInfo { get; set; }
                public string SenderIPAddress { get; set; }
                public string MapWebServiceAddress { get; set; }
                public long OUId { get; set; }
                public long UserID { get; set; }

                [XmlIgnore]
                public long UsernameId
                {
                    get { return UserID; }
                    set { UserID = value; }
                }

                private List<int> clientGroups = new List<int>();

                public List<int> ClientGroups
                {
                    get { return clientGroups; }
                    set { clientGroups = value; }
                }
            }

            private XSystemDataClient mainClient = new XSystemDataClient();
            private List<XSystemDataClient> clientList = new List<XSystemDataClient>();

            public XSystemDataClient MainClient
            {
                get { return mainClient; }
                set { mainClient = value; }
            }

            public List<XSystemDataClient> ClientList
            {
                get { return clientList; }
                set { clientList = value; }
            }

            public string DBAddress { get; set; }
            public int DBPort { get; set; }
            public string DBPath { get; set; }
            public DateTime CurrentDateTime { get; set; }
            public string CheckData { get; set; }

            [XmlIgnore]
            public XCommandClass Subscription { get; set; }

            [XmlElement("Subscription")]
            public int SubscriptionValue
            {
                get { return (int)Subscription; }
                set { Subscription = (XCommandClass)value; }
            }

            public List<long> BSISOUIds { get; set; }
        }
    }
}
