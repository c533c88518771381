/*
 * Holds one IO port reading: acquisition and change times, port id, a value of any type, a modify
 * status and device-specific XML. Unlike the other data classes, ModifyStatus and Value can be
 * changed after construction. Clone copies the current fields into a new instance through the full
 * constructor.
 */
using System;
using Obvetor.Devices.Facade;
using Obvetor.Devices.Enums;

namespace Obvetor.Devices.Implementation
{
    public class IOPortData : IIOPortData
    {
        private DateTime aquireTime;
        private DateTime ioChangeTime;
        private IOPortModifyStatus modifyStatus;
        private long ioPortId;
        /// <summary>
        /// Typed as object, so it may hold a boxed number, a reference type or null; nothing checks
        /// it against the port.
        /// </summary>
        private object value;
        private string deviceSpecificDataAsXML = String.Empty;

        /// <summary>
        /// The device-specific XML defaults to String.Empty.
        /// </summary>
        public IOPortData(DateTime aquireTime, DateTime ioChangeTime, IOPortModifyStatus modifyStatus, long ioPortId, object value)
            : this(aquireTime, ioChangeTime, modifyStatus, ioPortId, value, String.Empty)
        {
        }

        public IOPortData(DateTime aquireTime, DateTime ioChangeTime, IOPortModifyStatus modifyStatus, long ioPortId, object value, string deviceSpecificDataAsXML)
        {
            this.aquireTime = aquireTime;
            this.deviceSpecificDataAsXML = deviceSpecificDataAsXML;
            this.ioChangeTime = ioChangeTime;
            this.ioPortId = ioPortId;
            this.modifyStatus = modifyStatus;
            this.value = value;
        }

        public DateTime AquireTime
        {
            get { return aquireTime; }
        }

        public DateTime IOChangeTime
        {
            get { return ioChangeTime; }
        }

        public IOPortModifyStatus ModifyStatus
        {
            get { return modifyStatus; }
            set { modifyStatus = value; }
        }

        public long IOPortId
        {
            get { return ioPortId; }
        }

        public object Value
        {
            get { return value; }
            set { this.value = value; }
        }

        public string DeviceSpecificDataAsXML
        {
            get { return deviceSpecificDataAsXML; }
        }

        #region ICloneable Members

        public object Clone()
        {
            // The value reference is copied as is, so a mutable object in Value is shared by the
            // original and the clone, while later assignments to either one's Value or
            // ModifyStatus stay separate.
            return new IOPortData(aquireTime, ioChangeTime, modifyStatus, ioPortId, value, deviceSpecificDataAsXML);
        }

        #endregion
    }
}
