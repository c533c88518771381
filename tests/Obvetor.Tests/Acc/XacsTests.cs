using System;
using System.Collections.Generic;
using System.Threading;
using Obvetor.Shared.ACC;
using Obvetor.XACCv3;
using Obvetor.XACCv3.Frames;
using Xacs;
using Xunit;

namespace Obvetor.Tests.Acc
{
    /// <summary>
    /// Clients of this program against the XACS stand-in on 127.0.0.1.
    /// </summary>
    public class XacsTests : IDisposable
    {
        readonly XacsServer server = new XacsServer(0, "127.0.0.1", 3050, "/data/obvetor.fdb");
        /// <summary>
        /// Only XACC clients made through Connect are kept here, so that Dispose closes them before
        /// stopping the server. ACC clients opened directly are closed in each test's finally
        /// block.
        /// </summary>
        readonly List<XACC> clients = new List<XACC>();

        public XacsTests()
        {
            // The server is already running when any test body starts.
            server.Start();
        }

        public void Dispose()
        {
            foreach (XACC client in clients)
                client.Close();
            server.Stop();
        }

        /// <summary>
        /// The ConnectionEstablished handler is attached before Open, so an early event cannot be
        /// missed. The client is listed before Open, so Dispose still closes it if the wait below
        /// fails.
        /// </summary>
        XACC Connect(XClientType type, string name)
        {
            XACC xacc = new XACC(type) { RemoteAddress = "127.0.0.1", RemotePort = server.Port, ClientUsername = name };
            xacc.ClientGrups.Add(-1);
            ManualResetEvent established = new ManualResetEvent(false);
            xacc.ConnectionEstablished += (s, e) => established.Set();
            clients.Add(xacc);
            xacc.Open();
            // The test fails if the connection is not reported within ten seconds.
            Assert.True(established.WaitOne(10000));
            return xacc;
        }

        [Fact]
        public void AnonymousConnections_ReceiveTheDatabaseSettings()
        {
            XACC xacc = Connect(XClientType.Unknown, "Anonymous");
            // These values match the constructor arguments of the server field, which shows they
            // came from the server.
            Assert.Equal("127.0.0.1", xacc.DBAddress);
            Assert.Equal(3050, xacc.DBPort);
            Assert.Equal("/data/obvetor.fdb", xacc.DBPath);

            // The older client (AccAdapter's path) learns them from the handshake answer.
            ACC acc = new ACC("Anonymous", ApplicationType.Unknown, RodzajAdresu.XAF);
            // OnGetDBInfo firing is taken as the sign that the handshake answer arrived.
            ManualResetEvent dbInfo = new ManualResetEvent(false);
            acc.OnGetDBInfo += () => dbInfo.Set();
            acc.Open("127.0.0.1", server.Port);
            try
            {
                Assert.True(dbInfo.WaitOne(10000));
                Assert.True(acc.IsConnected);
                Assert.Equal("127.0.0.1", acc.DBIP);
                Assert.Equal("/data/obvetor.fdb", acc.DBPath);
                // The first two bytes of Address, read as a 16-bit integer, must be nonzero once
                // the handshake has assigned the client an address.
                Assert.NotEqual(0, BitConverter.ToInt16(acc.Address, 0));
            }
            finally
            {
                acc.Close();
            }
        }

        [Fact]
        public void AccFrames_ReachTheOtherAccClients()
        {
            ACC sender = new ACC("a", ApplicationType.DispatcherStation, RodzajAdresu.XAF);
            ACC receiver = new ACC("b", ApplicationType.DispatcherStation, RodzajAdresu.XAF);
            ManualResetEvent ready = new ManualResetEvent(false);
            ManualResetEvent got = new ManualResetEvent(false);
            CFrame received = null;
            // The receiver opens first and its handshake is awaited before sending, so it is
            // registered when the frame arrives.
            receiver.OnGetDBInfo += () => ready.Set();
            receiver.OnGetFrame += (frame, e) => { received = frame; got.Set(); };
            receiver.Open("127.0.0.1", server.Port);
            sender.Open("127.0.0.1", server.Port);
            try
            {
                Assert.True(ready.WaitOne(10000));
                // The payload is the 16-bit value 100, and the sender's own Address goes into the
                // frame. Of the four trailing numbers, the third (3) is what the receiver later
                // reads as IdWyj.
                sender.Send(FrameFactory.CreateFrameRW(Obvetor.Shared.ACC.Frames.CmdNoRW.ChangeWyjRep, BitConverter.GetBytes((short)100), sender.Address, 1, 2, 3, 4));

                Assert.True(got.WaitOne(10000));
                // Assert.IsType both checks the frame's type and returns it cast.
                Obvetor.Shared.ACC.Frames.FrameRW rw = Assert.IsType<Obvetor.Shared.ACC.Frames.FrameRW>(received);
                Assert.Equal(3, rw.IdWyj);
                Assert.Equal((byte)Obvetor.Shared.ACC.Frames.CmdNoRW.ChangeWyjRep, rw.Header.CmdNo);
            }
            finally
            {
                sender.Close();
                receiver.Close();
            }
        }

        [Fact]
        public void Frames_ReachTheClientsSubscribedToTheirClass()
        {
            XACC map = Connect(XClientType.Mapa, "mapa");
            XACC swd = Connect(XClientType.SWD, "swd");
            ManualResetEvent got = new ManualResetEvent(false);
            XMapFrame.XMapData received = null;
            bool avlu = false;
            map.AddSubscription(XCommandClass.Map, (s, e) => { received = (XMapFrame.XMapData)e.FrameData; got.Set(); }, false);
            // This flag would reveal a Map-class frame being delivered to the sender's AVLU
            // subscription.
            swd.AddSubscription(XCommandClass.AVLU, (s, e) => avlu = true, false);
            // The server answers in order, so the client list comes after the subscription is kept.
            ManualResetEvent list = new ManualResetEvent(false);
            // A System-class frame with CommandNumber 4 is taken as the answer to SendUserListAsk.
            map.AddSubscription(XCommandClass.System, (s, e) => { if (e.FrameData.CommandNumber == 4) list.Set(); }, false);
            map.SendUserListAsk();
            Assert.True(list.WaitOne(10000));

            // No recipient list is given, so the frame goes to every client subscribed to the Map
            // class.
            swd.Send(new XMapFrame.XMapData { CommandNumber = XMapFrame.XcnShowIncident, Id = "INC-7" });

            Assert.True(got.WaitOne(10000));
            Assert.Equal("INC-7", received.Id);
            // SenderID is filled in with the sending client's ClientID, which differs from the
            // receiver's.
            Assert.Equal(swd.ClientID, received.SenderID);
            Assert.NotEqual(map.ClientID, swd.ClientID);
            Assert.False(avlu);
        }

        [Fact]
        public void FramesNamingClients_ReachOnlyThoseClients_GroupFramesTheSubscribers()
        {
            XACC first = Connect(XClientType.Mapa, "mapa1");
            XACC second = Connect(XClientType.Mapa, "mapa2");
            XACC swd = Connect(XClientType.SWD, "swd");
            List<string> firstGot = new List<string>();
            List<string> secondGot = new List<string>();
            // There is one signal per map client, given once that client holds its expected count:
            // 3 for first and 2 for second.
            CountdownEvent done = new CountdownEvent(2);
            // firstGot is locked here and again at the final assertion, because handlers run off
            // the test thread.
            first.AddSubscription(XCommandClass.Map, (s, e) => { lock (firstGot) firstGot.Add(((XMapFrame.XMapData)e.FrameData).Id); if (firstGot.Count == 3) done.Signal(); }, false);
            second.AddSubscription(XCommandClass.Map, (s, e) => { secondGot.Add(((XMapFrame.XMapData)e.FrameData).Id); if (secondGot.Count == 2) done.Signal(); }, false);
            foreach (XACC client in new[] { first, second })
            {
                ManualResetEvent list = new ManualResetEvent(false);
                client.AddSubscription(XCommandClass.System, (s, e) => { if (e.FrameData.CommandNumber == 4) list.Set(); }, false);
                client.SendUserListAsk();
                Assert.True(list.WaitOne(10000));
            }

            // A map request to the first map only (as 031 answers its sender), then frames to the
            // clients' group: the server passes one sender's frames on in order.
            swd.Send(new XMapFrame.XMapData { CommandNumber = XMapFrame.XcnShowIncident, Id = "to-first" }, new List<int> { first.ClientID });
            swd.Send(new XMapFrame.XMapData { CommandNumber = XMapFrame.XcnShowIncident, Id = "group-1" });
            swd.Send(new XMapFrame.XMapData { CommandNumber = XMapFrame.XcnShowIncident, Id = "group-2" });

            // Each client's frames arrive over its own connection: both are awaited.
            Assert.True(done.Wait(10000));
            // The second client gets only the two group frames, in the order they were sent.
            Assert.Equal(new[] { "group-1", "group-2" }, secondGot);
            lock (firstGot)
                Assert.Equal(new[] { "to-first", "group-1", "group-2" }, firstGot);
        }
    }
}
