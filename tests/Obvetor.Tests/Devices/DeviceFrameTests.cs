/*
 * Integration tests that start a XacsServer on the local machine, connect XACC clients to it and
 * drive terminal devices loaded from configuration XML. In each test Connect opens a device-side
 * client and a host-side client. A service is then loaded through LoadConfig with one terminal
 * child and one capability, and Sync makes sure the subscriptions made so far are in place before
 * any frame is sent. The host sends terminal or AVLU frames, and the test either polls the
 * capability or waits on its own subscription to see the effect. The server and each client made
 * by Connect belong to one test instance and are closed in Dispose.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Obvetor.AVLUniversal.DataModel.ClientAvaibilityModel;
using Obvetor.DBAccess.Implementation;
using Obvetor.Devices.Abstract;
using Obvetor.Devices.Enums;
using Obvetor.Devices.Facade;
using Obvetor.Devices.Implementation;
using Obvetor.Devices.GALNENIA.Implementation;
using Obvetor.XACCv3;
using Obvetor.XACCv3.Frames;
using Xacs;
using Xunit;

namespace Obvetor.Tests.Devices
{
    /// <summary>
    /// The terminal devices talking through XACC to the XACS stand-in on 127.0.0.1: the terminal's
    /// host is another XACC client of the server.
    /// </summary>
    public class DeviceFrameTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance for each fact, so each test gets its own server; clients
        /// connect to server.Port rather than to a fixed number.
        /// </summary>
        readonly XacsServer server = new XacsServer(0, "127.0.0.1", 3050, "/data/obvetor.fdb");
        /// <summary>
        /// Every client made by Connect goes here, so Dispose can close it before the server stops.
        /// </summary>
        readonly List<XACC> clients = new List<XACC>();

        public DeviceFrameTests()
        {
            // The server is started in the constructor so it is running before a fact's first
            // Connect.
            server.Start();
        }

        public void Dispose()
        {
            // Clients are closed first and the server afterwards, so no connection is still open
            // when the server stops.
            foreach (XACC client in clients)
                client.Close();
            server.Stop();
        }

        XACC Connect(string name)
        {
            // Each client is an SWD-type XACC pointed at the test server under the given username,
            // with group -1 added as for every client here.
            XACC xacc = new XACC(XClientType.SWD) { RemoteAddress = "127.0.0.1", RemotePort = server.Port, ClientUsername = name };
            xacc.ClientGrups.Add(-1);
            // The handler is attached before Open, so the ConnectionEstablished signal cannot fire
            // before anyone listens; the test fails if it does not come within 10 seconds.
            ManualResetEvent established = new ManualResetEvent(false);
            xacc.ConnectionEstablished += (s, e) => established.Set();
            // The client is registered before Open, so Dispose still closes it when the wait below
            // fails.
            clients.Add(xacc);
            xacc.Open();
            Assert.True(established.WaitOne(10000));
            return xacc;
        }

        // The server answers in order: once the client list comes back, the subscriptions sent
        // before it are kept.
        static void Sync(XACC xacc)
        {
            ManualResetEvent list = new ManualResetEvent(false);
            // The handler reacts only to System frames with command number 4, which are taken as
            // the reply to SendUserListAsk. It is subscribed before the ask, so the reply cannot
            // arrive ahead of the handler.
            xacc.AddSubscription(XCommandClass.System, (s, e) => { if (e.FrameData.CommandNumber == 4) list.Set(); }, false);
            xacc.SendUserListAsk();
            Assert.True(list.WaitOne(10000));
        }

        /// <summary>
        /// Builds the XML by plain concatenation: ParentId appears only when parentId has a value,
        /// Name is "d" plus the id, and the capabilities text is inserted as given. For example,
        /// Config(type, 2, 1, "T-1", gps) gives Id 2, ParentId 1, ExtId T-1 and Name d2. Nothing is
        /// escaped, so arguments must not contain XML markup characters.
        /// </summary>
        static string Config(string typeName, long id, long? parentId, string extId, string capabilities)
        {
            return "<DeviceConfiguration><TypeName>" + typeName + "</TypeName><FirmwareVersion>1.0</FirmwareVersion>" +
                "<Id>" + id + "</Id>" + (parentId.HasValue ? "<ParentId>" + parentId + "</ParentId>" : "") +
                "<ExtId>" + extId + "</ExtId><Name>d" + id + "</Name><Enabled>Y</Enabled><Priority>1</Priority>" +
                capabilities + "</DeviceConfiguration>";
        }

        [Fact]
        public void TerminalResponseFrame_UpdatesTheGpsOfTheLinkedEntity()
        {
            // The service listens on deviceXacc, and host stands in for the terminal's side that
            // sends frames to it.
            XACC deviceXacc = Connect("swd");
            XACC host = Connect("dts");
            ObvetorDBAccess dbAccess = new ObvetorDBAccess(ObvetorDBProviderKind.Firebird25, "DataSource=localhost");

            // The DTS service with its terminal, loaded from their configuration as the device
            // manager loads them; the terminal's GPS is linked to entity 42.
            DTSDevicePSP25Impl service = new DTSDevicePSP25Impl(null, deviceXacc, dbAccess);
            // The capability names the GPS implementation by its full type name, and its EntityId
            // 42 is the value the frames below carry.
            string gps = "<Capabilities><Capability><TypeName>" + typeof(DTSTerminalDeviceGPSPSP25Impl).FullName +
                "</TypeName><Id>7</Id><Name>gps</Name><Description/><IsAdHoc>N</IsAdHoc><EntityId>42</EntityId>" +
                "<EntityName>car</EntityName><EntityKind>0</EntityKind></Capability></Capabilities>";
            string terminal = Config(typeof(DTSTerminalDevicePSP25Impl).FullName, 2, 1, "T-1", gps);
            // Each of the two child lists has one entry, so exactly one terminal is built, which
            // the Single() calls below require.
            service.LoadConfig(Config(typeof(DTSDevicePSP25Impl).FullName, 1, null, "S", ""), "<DeviceConfiguration/>",
                new List<string> { terminal }, new List<string> { "<DeviceConfiguration/>" });
            // The cast assumes the terminal's only capability derives from AbstractGPS; Single
            // throws if the configuration yields none or more than one.
            AbstractGPS gpsCapability = (AbstractGPS)service.ChildDevices.Single().CapabilityList.Single();
            Assert.True(service.ChildDevices.Single().IsAvailable);
            // Sync runs after LoadConfig, so any subscriptions LoadConfig made on deviceXacc are
            // in place before the host sends.
            Sync(deviceXacc);

            DateTime gpsTime = new DateTime(2026, 1, 2, 3, 4, 5);
            // A response for another terminal is ignored; the one for T-1 reaches its GPS.
            host.Send(new XTerminalDeviceFrame.XTerminalDeviceData { CommandNumber = 3, TermId = "T-9", EntityId = 42, Latitude = 1, Longitude = 1 });
            host.Send(new XTerminalDeviceFrame.XTerminalDeviceData
            {
                CommandNumber = 3, TermId = "T-1", EntityId = 42, GpsTime = gpsTime,
                Latitude = 50.25, Longitude = 19.5, Speed = 12.5, RefreshMode = (short)DeviceAutoRefreshMode.PeriodBased
            });

            // The loop polls up to 100 times at 100 ms, about 10 seconds, and stops as soon as
            // GpsData is set. Because the T-9 frame is sent first, if it were applied GpsData
            // would turn non-null with latitude 1, and the latitude check could catch it.
            for (int i = 0; i < 100 && gpsCapability.GpsData == null; i++)
                Thread.Sleep(100);
            Assert.NotNull(gpsCapability.GpsData);
            Assert.Equal(50.25, gpsCapability.GpsData.Latitude);
            Assert.Equal(19.5, gpsCapability.GpsData.Longitude);
            Assert.Equal(gpsTime, gpsCapability.GpsData.GpsTime);
            // RefreshMode is sent in the frame as a short and is read back as the capability's
            // AutoRefreshMode enum.
            Assert.Equal(DeviceAutoRefreshMode.PeriodBased, gpsCapability.AutoRefreshMode);
        }

        [Fact]
        public void NavigateSentToAnElteTerminal_GoesOutAsItsScreenTextFrame()
        {
            XACC deviceXacc = Connect("swd");
            XACC host = Connect("elte");
            ManualResetEvent got = new ManualResetEvent(false);
            XTerminalDeviceFrame.XTerminalDeviceData frame = null;
            // The host subscribes before Sync, so it receives the terminal-device frame the
            // service sends; the handler stores the frame and then signals.
            host.AddSubscription(XCommandClass.CcTerminalDevice, (s, e) => { frame = (XTerminalDeviceFrame.XTerminalDeviceData)e.FrameData; got.Set(); }, false);
            Sync(host);

            // This service gets null for its database access, unlike the DTS and Android services.
            ElteDeviceGALNENIA25Impl service = new ElteDeviceGALNENIA25Impl(null, deviceXacc, null);
            string navigate = "<Capabilities><Capability><TypeName>" + typeof(ElteTerminalDeviceNavigateGALNENIA25Impl).FullName +
                "</TypeName><Id>9</Id><Name>nav</Name><Description/><IsAdHoc>N</IsAdHoc><EntityId>42</EntityId>" +
                "<EntityName>car</EntityName></Capability></Capabilities>";
            string terminal = Config(typeof(ElteTerminalDeviceGALNENIA25Impl).FullName, 2, 1, "E-1", navigate);
            service.LoadConfig(Config(typeof(ElteDeviceGALNENIA25Impl).FullName, 1, null, "S", ""), "<DeviceConfiguration/>",
                new List<string> { terminal }, new List<string> { "<DeviceConfiguration/>" });
            // The cast requires the terminal's single capability to implement INavigate.
            INavigate navigateCapability = (INavigate)service.ChildDevices.Single().CapabilityList.Single();

            // The returned request number, 1 here, is the same number the outgoing frame carries
            // as RequestNumber.
            long request = navigateCapability.SendNavigate(new NavigateData(new NavigateCoordinates(52.2295m, 21.0122m)));

            Assert.Equal(1, request);
            Assert.True(got.WaitOne(10000));
            // The message text checked last puts longitude before latitude. Tracing 21.0122:
            // 0.0122 × 60 = 0.732 minutes, giving 0 whole minutes, and 0.732 × 60 ≈ 43.9 seconds,
            // which appears as 44. Tracing 52.2295: 0.2295 × 60 = 13.77 minutes, giving 13, and
            // 0.77 × 60 ≈ 46.2 seconds, which appears as 46.
            Assert.Equal(7, frame.CommandNumber);
            Assert.Equal(XTerminalDeviceFrame.XTerminalDeviceData.TerminalKind.ELTE, frame.TermKind);
            Assert.Equal("E-1", frame.TermId);
            Assert.Equal(42, frame.EntityId);
            Assert.Equal(1, frame.RequestNumber);
            // The target travels in the terminal's message as degrees, minutes and seconds.
            Assert.Contains("<id_elte>E-1</id_elte><wiadomosc>&lt;NAVIG=21,00,44;52,13,46;Punkt: ", frame.ScreenText);
        }

        [Fact]
        public void AvluGpsFrame_ReachesTheTerminalOnceItsClientIsConnected()
        {
            XACC deviceXacc = Connect("swd");
            XACC host = Connect("avlu");
            // Unlike the ELTE service, this Android service is given a database access.
            AndroidDevicePSP30Impl service = new AndroidDevicePSP30Impl(null, deviceXacc, new ObvetorDBAccess(ObvetorDBProviderKind.Firebird25, "DataSource=localhost"));
            // This GPS capability carries no EntityId, unlike the capabilities in the other tests.
            string gps = "<Capabilities><Capability><TypeName>" + typeof(Obvetor.Devices.GALNENIA.Implementation.AVLU.AVLUGPS).FullName +
                "</TypeName><Id>7</Id><Name>gps</Name><Description/><IsAdHoc>N</IsAdHoc></Capability></Capabilities>";
            string terminal = Config(typeof(AndroidTerminalDeviceGALNENIA30Impl).FullName, 2, 1, "T-1", gps);
            service.LoadConfig(Config(typeof(AndroidDevicePSP30Impl).FullName, 1, null, "S", ""), "<DeviceConfiguration/>",
                new List<string> { terminal }, new List<string> { "<DeviceConfiguration/>" });
            // The cast to the concrete terminal type is needed because ProcessClientAvaibility is
            // called on it below.
            AndroidTerminalDeviceGALNENIA30Impl device = (AndroidTerminalDeviceGALNENIA30Impl)service.ChildDevices.Single();
            AbstractGPS gpsCapability = (AbstractGPS)device.CapabilityList.Single();
            Sync(deviceXacc);

            Obvetor.AVLUniversal.XsdModel.Gps.AVLUData data = new Obvetor.AVLUniversal.XsdModel.Gps.AVLUData
            {
                Validity = Obvetor.AVLUniversal.XsdModel.Gps.GpsValidityEnum.Fix3D, Aerial = Obvetor.AVLUniversal.XsdModel.Gps.GpsAerialStatusEnum.OK,
                Latitude = 50.25m, Longitude = 19.5m, GpsTime = new DateTime(2026, 1, 2, 3, 4, 5), Speed = "40"
            };
            // DeviceId 2 matches the terminal's Id in its configuration, and XmlData holds the
            // serialized AVLUData under the given namespace.
            XAVLUFrame.XAVLUData frame = new XAVLUFrame.XAVLUData
            {
                CommandNumber = 1, DeviceId = 2, DataNamespace = "http://schemas.example/xsd/swd/avlu/devices/GPSData.xsd",
                XmlData = XMLSerializationUtility.SerializeObject(data)
            };
            // The terminal starts offline: its position is taken only once its client is connected.
            host.Send(frame);
            // Syncing both clients means the first frame has passed the server and reached the
            // device side before GpsData is checked. Because replies come in order, a null here
            // means the frame was not applied, not that it is still on its way.
            Sync(host);
            Sync(deviceXacc);
            Assert.Null(gpsCapability.GpsData);

            // This reports client status OK with device id 2 in the list, which the next assertion
            // expects to make the terminal with Id 2 available.
            device.ProcessClientAvaibility(new AvaibleClient { Status = Obvetor.AVLUniversal.XsdModel.Base.ClientStatus.OK, DeviceIdList = new List<long> { 2 } });
            Assert.True(device.IsAvailable);
            // The same frame object is sent a second time; now that the client is connected, it
            // must reach the GPS.
            host.Send(frame);

            for (int i = 0; i < 100 && gpsCapability.GpsData == null; i++)
                Thread.Sleep(100);
            Assert.NotNull(gpsCapability.GpsData);
            Assert.Equal(50.25, gpsCapability.GpsData.Latitude);
            // Validity and aerial status are translated from the AVLU enums to the device enums.
            // The AVLUData here sets no refresh mode, so AutoRefreshMode is expected to stay
            // Unknown.
            Assert.Equal(GpsValidity.Fix3D, gpsCapability.GpsData.Validity);
            Assert.Equal(GpsAerialStatus.OK, gpsCapability.GpsData.AerialStatus);
            Assert.Equal(DeviceAutoRefreshMode.Unknown, gpsCapability.AutoRefreshMode);
        }
    }
}
