// Stand-in for the XACS message server. It accepts the clients on 127.0.0.1 and tells each the
// database (address, port, path) from its settings. XACC clients (frames starting with the synch
// string) are registered by system command 1 (answer 2 with their id and the database), get the
// client list (3/4), the time (5/6), the server list (7/8), the ping answer (18/19) and a logout
// (11) of another client; they subscribe to command classes (9/10); every other frame goes to
// the connected clients its receivers name, and a frame naming none of them (a group such as the
// clients' -1) to the clients subscribed to its class, its sender included. ACC clients (frames of
// 008) introduce themselves with a handshake frame, which is answered with their address, the
// database address (DBIP) and path; their other frames go to the client they are addressed to,
// or to every ACC client, the sender included (the clients drop their own echoes).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Obvetor.Shared.ACC;
using Obvetor.Shared.ACC.Frames;
using Obvetor.XACCv3;
using Obvetor.XACCv3.Frames;
using Obvetor.XACCv3.Frames.Headers;

namespace Xacs
{
    public class XacsServer
    {
        private readonly TcpListener listener;
        private readonly string dbAddress;
        private readonly int dbPort;
        private readonly string dbPath;
        private readonly List<Session> sessions = new List<Session>();
        private volatile bool running;

        public XacsServer(int port, string dbAddress, int dbPort, string dbPath)
        {
            listener = new TcpListener(IPAddress.Loopback, port);
            this.dbAddress = dbAddress;
            this.dbPort = dbPort;
            this.dbPath = dbPath;
        }

        public TextWriter Log { get; set; }

        public int Port { get { return ((IPEndPoint)listener.LocalEndpoint).Port; } }

        public void Start()
        {
            listener.Start();
            running = true;
            new Thread(Accept) { IsBackground = true, Name = "XacsAccept" }.Start();
        }

        public void Stop()
        {
            running = false;
            listener.Stop();
            lock (sessions)
            {
                foreach (Session session in sessions)
                    session.Client.Close();
                sessions.Clear();
            }
        }

        private void Accept()
        {
            while (running)
            {
                TcpClient client;
                try
                {
                    client = listener.AcceptTcpClient();
                }
                catch (Exception)
                {
                    return;
                }
                Session session = new Session(client);
                lock (sessions)
                {
                    // The lowest id no connected client holds: ids stay few, below the numbers
                    // that the terminals' frames name as receivers (72, 79, 83) and the byte of
                    // an ACC address.
                    session.Id = Enumerable.Range(1, int.MaxValue - 1).First(id => sessions.All(o => o.Id != id));
                    sessions.Add(session);
                }
                new Thread(() => Serve(session)) { IsBackground = true, Name = "XacsClient" + session.Id }.Start();
            }
        }

        private void Serve(Session session)
        {
            try
            {
                byte[] start = session.Read(4, null);
                session.Xacc = Encoding.ASCII.GetString(start) == XFrameUtil.SynchString.Substring(0, 4);
                while (running)
                {
                    if (session.Xacc)
                    {
                        byte[] head = session.Read(XFrameUtil.SynchStringSize + XFrame.XFHeaderSize, start);
                        byte[] raw = session.Read(BitConverter.ToInt32(head, XFrameUtil.SynchStringSize), head);
                        ProcessXaccFrame(session, raw);
                    }
                    else
                    {
                        byte[] head = session.Read(FrameHeader.HeaderLength, start);
                        byte[] raw = session.Read(BitConverter.ToInt32(head, FrameHeader.LengthPos), head);
                        ProcessAccFrame(session, raw);
                    }
                    start = null;
                }
            }
            catch (Exception ex)
            {
                Write("client " + session.Id + " left: " + ex.Message);
            }
            finally
            {
                session.Client.Close();
                lock (sessions)
                    sessions.Remove(session);
            }
        }

        private void ProcessXaccFrame(Session session, byte[] raw)
        {
            XHeaderRec header = XFrameUtil.GetHeader(raw);
            if (header.CommandClass != (int)XCommandClass.System)
            {
                // A frame naming connected clients goes to those only; one naming none of them (a
                // group, as the clients' -1) goes to the clients subscribed to its class.
                List<Session> xaccSessions = Others(null).Where(o => o.Xacc).ToList();
                List<Session> named = xaccSessions.Where(o => header.ReceiverIDList.Contains(o.Id)).ToList();
                foreach (Session other in named.Any() ? named : xaccSessions.Where(o => o.Subscriptions.Contains(header.CommandClass)))
                    other.Write(raw);
                return;
            }

            List<XExtHeader> extHeaders;
            string xml;
            XSystemFrame frame = (XSystemFrame)XFrameUtil.GetFrame(raw, out extHeaders, out xml);
            frame.DeserializeFrameData(xml);
            XSystemFrame.XSystemData ask = frame.FrameData;
            XSystemFrame.XSystemData answer = new XSystemFrame.XSystemData();
            switch (ask.CommandNumber)
            {
                case 1:
                    session.Info = ask.MainClient;
                    session.Info.ClientID = session.Id;
                    session.Info.SenderIPAddress = ((IPEndPoint)session.Client.Client.RemoteEndPoint).Address.ToString();
                    answer.CommandNumber = 2;
                    answer.MainClient = session.Info;
                    answer.DBAddress = dbAddress;
                    answer.DBPort = dbPort;
                    answer.DBPath = dbPath;
                    Write("client " + session.Id + " registered: " + session.Info.ClientUsername + " (" + session.Info.ClientType + ")");
                    break;
                case 3:
                case 7:
                    answer.CommandNumber = ask.CommandNumber + 1;
                    foreach (Session other in Others(null).Where(o => o.Info != null))
                        if (ask.CommandNumber == 3 || IsServer(other.Info.ClientType))
                            answer.ClientList.Add(other.Info);
                    break;
                case 5:
                    answer.CommandNumber = 6;
                    answer.CurrentDateTime = DateTime.Now;
                    break;
                case 9:
                    session.Subscriptions.Add((int)ask.Subscription);
                    return;
                case 10:
                    session.Subscriptions.Remove((int)ask.Subscription);
                    return;
                case 11:
                    foreach (Session other in Others(session).Where(o => o.Xacc))
                        other.Write(raw);
                    return;
                case 13:
                case 14:
                    foreach (long ouId in ask.BSISOUIds ?? new List<long>())
                        if (ask.CommandNumber == 13)
                            session.BsisOuIds.Add(ouId);
                        else
                            session.BsisOuIds.Remove(ouId);
                    return;
                case 18:
                    answer.CommandNumber = 19;
                    answer.CheckData = Environment.MachineName + "\n" + ask.CheckData + "," + DateTime.Now.ToString("o");
                    break;
                default:
                    return;
            }
            session.Write(XFrameUtil.GetBytes(XFrameFactory.GetFrame(answer, new List<int> { session.Id }, 200, 0), null));
        }

        private void ProcessAccFrame(Session session, byte[] raw)
        {
            FrameHeader header = new FrameHeader(raw);
            if (header.CmdClass == CmdClass.ccHandShaking)
            {
                // The answer is built like the client's own handshake; its DBIP element carries
                // the database address.
                FrameHandShaking answer = FrameFactory.CreateFrameIAm("XACS", (byte)session.Id, 0, 0, 0, 0, string.Empty, dbAddress);
                answer.Header.RecipientAddress = BitConverter.GetBytes((short)session.Id);
                answer.DBPath = Encoding.GetEncoding(1250).GetBytes(dbPath);
                answer.DBPathLength = BitConverter.GetBytes(answer.DBPath.Length);
                byte[] bytes = answer.GetByteStream();
                Array.Copy(BitConverter.GetBytes(bytes.Length), 0, bytes, FrameHeader.LengthPos, 4);
                FrameHandShaking iam = (FrameHandShaking)FrameFactory.CreateFrame(raw);
                session.Info = new XSystemFrame.XSystemData.XSystemDataClient { ClientID = session.Id };
                System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
                doc.LoadXml(Encoding.GetEncoding(1250).GetString(iam.Text));
                session.Info.ClientUsername = doc.SelectSingleNode("HS/NAME")?.InnerText;
                session.Write(bytes);
                Write("client " + session.Id + " introduced: " + session.Info.ClientUsername);
                return;
            }

            short recipient = BitConverter.ToInt16(header.RecipientAddress, 0);
            List<Session> accSessions = Others(null).Where(o => !o.Xacc).ToList();
            Session addressed = accSessions.FirstOrDefault(o => o.Id == recipient);
            foreach (Session other in addressed != null ? new List<Session> { addressed } : accSessions)
                other.Write(raw);
        }

        private static bool IsServer(XClientType type)
        {
            return type == XClientType.AvluServer || type == XClientType.SmsServer || type == XClientType.KickerServer
                || type == XClientType.KwapiServer || type == XClientType.TapiServer || type == XClientType.SSPServer;
        }

        private List<Session> Others(Session except)
        {
            lock (sessions)
                return sessions.Where(s => s != except).ToList();
        }

        private void Write(string line)
        {
            if (Log != null)
                lock (Log)
                    Log.WriteLine(line);
        }

        private class Session
        {
            private readonly object writeLock = new object();

            public Session(TcpClient client)
            {
                Client = client;
            }

            public TcpClient Client { get; private set; }
            public int Id { get; set; }
            public bool Xacc { get; set; }
            public XSystemFrame.XSystemData.XSystemDataClient Info { get; set; }
            public HashSet<int> Subscriptions { get; } = new HashSet<int>();
            public HashSet<long> BsisOuIds { get; } = new HashSet<long>();

            /// <summary>
            /// The next bytes up to length, after the ones already read (start).
            /// </summary>
            public byte[] Read(int length, byte[] start)
            {
                byte[] buffer = new byte[length];
                int read = 0;
                if (start != null)
                {
                    Array.Copy(start, buffer, start.Length);
                    read = start.Length;
                }
                NetworkStream stream = Client.GetStream();
                while (read < length)
                {
                    int count = stream.Read(buffer, read, length - read);
                    if (count == 0)
                        throw new EndOfStreamException("connection closed");
                    read += count;
                }
                return buffer;
            }

            public void Write(byte[] bytes)
            {
                try
                {
                    lock (writeLock)
                        Client.GetStream().Write(bytes, 0, bytes.Length);
                }
                catch (Exception)
                {
                    Client.Close();
                }
            }
        }
    }
}
