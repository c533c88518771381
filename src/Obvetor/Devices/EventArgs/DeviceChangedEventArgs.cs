/*
 * Immutable event data that pairs a changed device with the kind of change; both values are fixed
 * at construction and exposed read-only.
 */
using System;
using Obvetor.Devices.Facade;
using Obvetor.Devices.Enums;

namespace Obvetor.Devices.EventArgs
{
    public class DeviceChangedEventArgs : System.EventArgs
    {
        private IDevice device;
        private DeviceChangeKind changeKind;

        /// <summary>
        /// The device is not checked and may be null.
        /// </summary>
        public DeviceChangedEventArgs(IDevice device, DeviceChangeKind changeKind)
        {
            this.device = device;
            this.changeKind = changeKind;
        }

        public IDevice Device
        {
            get { return device; }
        }

        public DeviceChangeKind ChangeKind
        {
            get { return changeKind; }
        }
    }
}
