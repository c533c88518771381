/*
 * Feeds map frames straight into MapCommunicationService's frame handler, with a null sender, and
 * checks two cases. A WKT show command calls the ShowWktShapeMethod delegate with the frame's id,
 * description and shape. A WKB command, for which no delegate is set, adds nothing.
 */
using System.Collections.Generic;
using Obvetor.MapaSTv3.CommunicationService;
using Obvetor.XACCv3;
using Obvetor.XACCv3.Frames;
using Xunit;

namespace Obvetor.Tests.Map
{
    public class MapCommunicationTests
    {
        [Fact]
        public void ReceivedShapeFrame_ReachesTheRegisteredHandlerAsAPendingShow()
        {
            // The client has an unknown type and no connection is opened, since the test calls the
            // frame handler itself.
            var service = new MapCommunicationService(true, new XACC(XClientType.Unknown));
            var pending = new List<PendingMapShowObject>();
            service.ShowWktShapeMethod = (id, description, wkt) => pending.Add(new PendingMapShowObject(PendingMapShowObjectKinds.WKT, id, description, wkt));

            service.XACC_ProcessMapFrame(null, new FrameDataEventArgs(new XMapFrame.XMapData
            {
                CommandNumber = XMapFrame.XcnShowWktShape, Id = "A1", Description = "strefa", Shape = "POINT (1 2)"
            }));
            // A frame whose handler is not registered is dropped.
            service.XACC_ProcessMapFrame(null, new FrameDataEventArgs(new XMapFrame.XMapData { CommandNumber = XMapFrame.XcnShowWkbShape, Shape = "00" }));

            var show = Assert.Single(pending);
            Assert.Equal(PendingMapShowObjectKinds.WKT, show.Kind);
            Assert.Equal("A1", show.Id);
            Assert.Equal("strefa", show.Description);
            Assert.Equal("POINT (1 2)", show.Argument);
        }
    }
}
