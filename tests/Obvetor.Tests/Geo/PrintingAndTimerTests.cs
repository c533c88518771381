/*
 * Covers two helpers: PageConfig's drawing area, worked out from margins and orientation in
 * several units and kept through an XML round trip, and TimerSafe's tick delivery as it is enabled
 * and then suspended.
 */
using System.Drawing;
using System.Threading;
using System.Xml.Linq;
using Obvetor.Geo.Common.Drawing;
using Obvetor.Geo.Common.Printing;
using Obvetor.Geo.Common.Threading;
using Xunit;

namespace Obvetor.Tests.Geo
{
    public class PrintingAndTimerTests
    {
        [Fact]
        public void PageConfig_DrawingAreaIsThePageInsideTheMarginsTurnedWithTheOrientation()
        {
            var page = new PageConfig { Margins = GeoMargins.Moderate };
            // Moderate margins put the area's corner at 19 by 25 mm and leave 172 by 246 mm in the
            // default orientation.
            Assert.Equal(new Rectangle(19, 25, 172, 246), page.GetDrawingArea(GeoGraphicsUnit.Millimeter));

            page.PageOrientation = GeoPageOrientation.Horizontal;
            // Horizontal, in display units: the area is now wider (1019) than it is tall (627).
            Assert.Equal(new Rectangle(75, 100, 1019, 627), page.GetDrawingArea(GeoGraphicsUnit.Display));

            var element = new XElement("page");
            page.WriteXml(element);
            var read = new PageConfig();
            read.ReadXml(element);
            // Compared in a third unit, so both orientation and margins have to survive the XML.
            Assert.Equal(page.GetDrawingArea(GeoGraphicsUnit.Point), read.GetDrawingArea(GeoGraphicsUnit.Point));
            Assert.True(read.Margins.Equals(GeoMargins.Moderate));
        }

        [Fact]
        public void TimerSafe_TicksWhileEnabledAndNotWhileSuspended()
        {
            // No synchronization context: a form made earlier on this test thread leaves one whose
            // posts nobody pumps, and the ticks would wait in it.
            var previous = SynchronizationContext.Current;
            SynchronizationContext.SetSynchronizationContext(null);
            try
            {
                TicksWhileEnabledAndNotWhileSuspended();
            }
            finally
            {
                // Puts back whatever context the thread had, even if the test fails.
                SynchronizationContext.SetSynchronizationContext(previous);
            }
        }

        private static void TicksWhileEnabledAndNotWhileSuspended()
        {
            using (var timer = new TimerSafe("test", 10))
            using (var ticked = new AutoResetEvent(false))
            {
                timer.Tick += (s, e) => ticked.Set();
                // Created but not enabled: no tick within 100 ms.
                Assert.False(ticked.WaitOne(100));

                timer.Enabled = true;
                Assert.True(ticked.WaitOne(2000));

                timer.Suspended = true;
                // Waits out a tick that may already be running, then checks the count holds over
                // the next 100 ms, ten periods at 10 ms.
                Thread.Sleep(50);
                long count = timer.TickCount;
                Thread.Sleep(100);
                Assert.Equal(count, timer.TickCount);
            }
        }
    }
}
