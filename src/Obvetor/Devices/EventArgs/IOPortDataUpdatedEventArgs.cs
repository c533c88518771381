/*
 * Immutable event data carrying one IO port reading as the given reference; if the reading is an
 * IOPortData, later use of its ModifyStatus or Value setters shows through here.
 */
using System;
using Obvetor.Devices.Facade;

namespace Obvetor.Devices.EventArgs
{
    public class IOPortDataUpdatedEventArgs : System.EventArgs
    {
        private IIOPortData ioPortData;

        public IOPortDataUpdatedEventArgs(IIOPortData ioPortData)
        {
            this.ioPortData = ioPortData;
        }

        public IIOPortData IOPortData
        {
            get { return ioPortData; }
        }
    }
}
