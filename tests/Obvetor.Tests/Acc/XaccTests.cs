/*
 * The tests play the server side for XACC over a loopback socket and answer it frame by frame. The
 * constructor points the client at the listener. Connect opens the client, accepts its socket,
 * reads its registration ask and answers with system command 2, giving client id 5 and the
 * database settings; it then waits for ConnectionEstablished. ReadFrame cuts whole frames by their
 * length field, Data parses them into typed frame data, and Answer writes system frames addressed
 * to the client's id. xUnit builds a new instance for each test, so every test gets its own
 * listener and client, which Dispose closes.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Obvetor.XACCv3;
using Obvetor.XACCv3.Exceptions;
using Obvetor.XACCv3.Frames;
using Obvetor.XACCv3.Frames.Headers;
using Xunit;

namespace Obvetor.Tests.Acc
{
    /// <summary>
    /// XACC against a socket on 127.0.0.1 that the test answers frame by frame.
    /// </summary>
    public class XaccTests : IDisposable
    {
        /// <summary>
        /// Port 0 lets the system pick a free port; the constructor reads it back from
        /// LocalEndpoint.
        /// </summary>
        readonly TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
        readonly XACC xacc = new XACC(XClientType.Mapa);
        NetworkStream server;

        public XaccTests()
        {
            listener.Start();
            xacc.RemoteAddress = "127.0.0.1";
            xacc.RemotePort = ((IPEndPoint)listener.LocalEndpoint).Port;
            xacc.ClientUsername = "jan";
            // The registration ask must carry this group list; the first test checks it for -1.
            xacc.ClientGrups.Add(-1);
        }

        public void Dispose()
        {
            xacc.Close();
            listener.Stop();
        }

        /// <summary>
        /// The head is the synch string plus the fixed header. The length field follows the synch
        /// string and counts the whole frame, because the second read goes on from head.Length up
        /// to that length.
        /// </summary>
        internal static byte[] ReadFrame(Stream stream)
        {
            byte[] head = ReadExactly(stream, XFrameUtil.SynchStringSize + XFrame.XFHeaderSize, 0, null);
            int length = BitConverter.ToInt32(head, XFrameUtil.SynchStringSize);
            return ReadExactly(stream, length, head.Length, head);
        }

        /// <summary>
        /// A stream read may return fewer bytes than asked for, so the loop keeps reading. A read
        /// of 0 means the peer closed the socket, and it throws instead of returning a buffer with
        /// zero bytes left at its end.
        /// </summary>
        static byte[] ReadExactly(Stream stream, int length, int start, byte[] head)
        {
            byte[] buffer = new byte[length];
            if (head != null)
                Array.Copy(head, buffer, start);
            while (start < length)
            {
                int read = stream.Read(buffer, start, length - start);
                if (read == 0)
                    throw new EndOfStreamException();
                start += read;
            }
            return buffer;
        }

        /// <summary>
        /// Assert.IsType fails the test if the frame carries data of another type than T.
        /// </summary>
        static T Data<T>(byte[] raw, out XHeaderRec header) where T : XFrame.XFrameData
        {
            List<XExtHeader> ext;
            string xml;
            XFrame frame = XFrameUtil.GetFrame(raw, out ext, out xml);
            frame.DeserializeFrameData(xml);
            header = frame.Header;
            return Assert.IsType<T>(frame.FrameData);
        }

        void Answer(XFrame.XFrameData data)
        {
            // The frame goes to the client's current ClientID with priority 128.
            byte[] bytes = XFrameUtil.GetBytes(XFrameFactory.GetFrame(data, new List<int> { xacc.ClientID }, 128, 0), null);
            server.Write(bytes, 0, bytes.Length);
        }

        XSystemFrame.XSystemData Connect()
        {
            // The handler is attached before Open, so an early ConnectionEstablished event cannot
            // be missed.
            ManualResetEvent established = new ManualResetEvent(false);
            xacc.ConnectionEstablished += (s, e) => established.Set();
            xacc.Open();
            // The listener is already started, so the client's connection waits in the backlog
            // until it is accepted here.
            server = listener.AcceptTcpClient().GetStream();
            // A client that never sends makes the test fail after 10 s instead of hanging.
            server.ReadTimeout = 10000;

            XHeaderRec header;
            XSystemFrame.XSystemData ask = Data<XSystemFrame.XSystemData>(ReadFrame(server), out header);
            // The nested initializer sets ClientID on the existing MainClient object; the client
            // must take 5 as its id.
            Answer(new XSystemFrame.XSystemData { CommandNumber = 2, MainClient = { ClientID = 5 }, DBAddress = "127.0.0.1", DBPort = 3050, DBPath = "/db/swd.fdb" });
            Assert.True(established.WaitOne(10000));
            return ask;
        }

        [Fact]
        public void Open_RegistersTheClientAndTakesTheDatabaseFromTheAnswer()
        {
            XSystemFrame.XSystemData ask = Connect();

            Assert.Equal(1, ask.CommandNumber);
            Assert.Equal("jan", ask.MainClient.ClientUsername);
            Assert.Equal(XClientType.Mapa, ask.MainClient.ClientType);
            Assert.Equal(new[] { -1 }, ask.MainClient.ClientGroups);
            Assert.True(xacc.Connected);
            Assert.Equal(5, xacc.ClientID);
            Assert.Equal("127.0.0.1", xacc.DBAddress);
            Assert.Equal(3050, xacc.DBPort);
            Assert.Equal("/db/swd.fdb", xacc.DBPath);

            // The answer is followed by the time ask, whose answer sets the server time.
            XHeaderRec header;
            Assert.Equal(5, Data<XSystemFrame.XSystemData>(ReadFrame(server), out header).CommandNumber);
            Answer(new XSystemFrame.XSystemData { CommandNumber = 6, CurrentDateTime = DateTime.Now.AddHours(-1) });
            // This polls for up to 100 × 50 ms = 5 s.
            for (int i = 0; i < 100 && !xacc.IsTimeSynchronized(); i++)
                Thread.Sleep(50);
            // The server time was an hour behind, so the client's clock must run about 60 minutes
            // behind; the range allows for the delay.
            Assert.InRange((DateTime.Now - xacc.GetCurrentTime()).TotalMinutes, 59, 61);
        }

        [Fact]
        public void Frames_AreSentWithTheirHeaderAndRoutedToTheSubscribersOfTheirClass()
        {
            Connect();
            XHeaderRec header;
            // The time ask that follows registration is read and dropped, so the next frames read
            // are the subscription asks.
            Data<XSystemFrame.XSystemData>(ReadFrame(server), out header);   // time ask

            List<XMapFrame.XMapData> maps = new List<XMapFrame.XMapData>();
            ManualResetEvent got = new ManualResetEvent(false);
            bool avlu = false;
            // Each AddSubscription sends a command 9 with its class, in the order the
            // subscriptions are added.
            xacc.AddSubscription(XCommandClass.Map, (s, e) => { maps.Add((XMapFrame.XMapData)e.FrameData); got.Set(); }, false);
            xacc.AddSubscription(XCommandClass.AVLU, (s, e) => avlu = true, false);

            XSystemFrame.XSystemData subscribe = Data<XSystemFrame.XSystemData>(ReadFrame(server), out header);
            Assert.Equal(9, subscribe.CommandNumber);
            Assert.Equal(XCommandClass.CcMap, subscribe.Subscription);
            Assert.Equal(XCommandClass.CcAVLU, Data<XSystemFrame.XSystemData>(ReadFrame(server), out header).Subscription);

            // The frame is sent with priority 77 to receivers 9 and 11.
            xacc.Send(new XMapFrame.XMapData { CommandNumber = (byte)XMapFrame.XcnShowPoint, LayerName = "Zdarzenia", StartX = 21.5, Description = "zażółć" }, new List<int> { 9, 11 }, 77);
            byte[] raw = ReadFrame(server);
            XMapFrame.XMapData sent = Data<XMapFrame.XMapData>(raw, out header);
            Assert.Equal((int)XCommandClass.CcMap, header.CommandClass);
            Assert.Equal((byte)XMapFrame.XcnShowPoint, header.CommandNumber);
            Assert.Equal(77, header.Priority);
            Assert.Equal(5, header.SenderID);
            Assert.Equal(new[] { 9, 11 }, header.ReceiverIDList);
            Assert.Equal("zażółć", sent.Description);

            // The client must deliver the echoed frame only to its Map handler, with the sender id
            // 5 still set; the AVLU flag stays false.
            server.Write(raw, 0, raw.Length);   // routed back as the server would route it
            Assert.True(got.WaitOne(10000));
            XMapFrame.XMapData received = Assert.Single(maps);
            Assert.Equal("Zdarzenia", received.LayerName);
            Assert.Equal(21.5, received.StartX);
            Assert.Equal(5, received.SenderID);
            Assert.False(avlu);
        }

        [Fact]
        public void AServerThatDoesNotAnswerThePing_EndsTheConnection()
        {
            // This server answers nothing, not even the registration, so only the ping timeout can
            // end the connection.
            ManualResetEvent failed = new ManualResetEvent(false);
            Exception error = null;
            xacc.ExceptionOccured += (s, e) => { error = e.Exception; failed.Set(); };
            xacc.Open();
            server = listener.AcceptTcpClient().GetStream();

            // No frame for 10 s makes the guardian ask for a ping, which gets 15 s for its answer.
            Assert.True(failed.WaitOne(40000));
            Assert.IsType<PingServerException>(error);
            // The handlers are told before the connection is closed.
            for (int i = 0; i < 100 && xacc.Connected; i++)
                Thread.Sleep(50);
            Assert.False(xacc.Connected);
            // The loop ends only when Read returns 0, which happens once the client has closed its
            // socket. If the socket stayed open, the 5 s timeout would throw and fail the test.
            server.ReadTimeout = 5000;
            byte[] rest = new byte[4096];
            while (server.Read(rest, 0, rest.Length) > 0) { }   // the socket is closed
        }

        [Fact]
        public void BrokenFrames_AreRefused()
        {
            byte[] good = XFrameUtil.GetBytes(XFrameFactory.GetFrame(new XMapFrame.XMapData { CommandNumber = 1 }, new List<int> { 1 }, 128, 2), null);
            List<XExtHeader> ext;
            string xml;
            Assert.NotNull(XFrameUtil.GetFrame(good, out ext, out xml));

            byte[] badSynch = (byte[])good.Clone();
            // Flipping the lowest bit of byte 3 changes the synch string at the start of the
            // frame.
            badSynch[3] ^= 1;
            Assert.Throws<BadFrameException>(() => XFrameUtil.GetFrame(badSynch, out ext, out xml));

            // The frame is one byte shorter than its length field states.
            byte[] cut = new byte[good.Length - 1];
            Array.Copy(good, cut, cut.Length);
            Assert.Throws<BadFrameException>(() => XFrameUtil.GetFrame(cut, out ext, out xml));

            byte[] badXml = (byte[])good.Clone();
            // GetFrame still accepts a frame whose XML is broken; the failure comes only from
            // DeserializeFrameData, so the two steps check different things.
            badXml[badXml.Length - 1] = (byte)'<';
            XFrame frame = XFrameUtil.GetFrame(badXml, out ext, out xml);
            Assert.Throws<InvalidOperationException>(() => frame.DeserializeFrameData(xml));
        }
    }
}
