using System;
using System.Collections.Generic;

using Obvetor.ObraTix.Model.Entities.Dictionaries;
using Obvetor.XACCv3;
using static Obvetor.XACCv3.Frames.XFrame;
using static Obvetor.XACCv3.Frames.XTerminalDeviceFrame;
using Obvetor.Devices.Abstract;
using Obvetor.Devices.Facade;
using Obvetor.Devices.Enums;
using Obvetor.ObraTix.DictionaryFrameworks;

namespace Obvetor.Devices.GALNENIA.Abstract
{
    /// <summary>
    /// Abstract class for PSP device
    /// </summary>
    public abstract class AbstractDevicePSP : AbstractDevice
    {
        #region Protected fields

        /// <summary>
        /// Xacc connector
        /// </summary>
        private IXACC xacc;

        /// <summary>
        /// Counter of sent requests
        /// </summary>
        private long requestCounter;

        #endregion

        #region Protected properties

        /// <summary>
        /// Xacc connector
        /// </summary>
        protected IXACC XACC
        {
            get { return xacc; }
            set { xacc = value; }
        }

        #endregion

        #region Protected methods

        /// <summary>
        /// Send information by XACC
        /// </summary>
        /// <param name="frameData">Frame data of information, which will be send</param>
        /// <returns>Number of request</returns>
        public long SendXaccFrame(XFrameData frameData)
        {
            // The counter is incremented before use, so the first request sent is numbered 1 and
            // each send gets a new number. It is not synchronized, so concurrent sends can race.
            requestCounter++;
            if (frameData is XTerminalDeviceData)
            {
                (frameData as XTerminalDeviceData).RequestNumber = requestCounter;
            }
            // Only terminal device frames carry the number; other frames are sent unnumbered, but
            // the number is still used up and returned.
            xacc.Send(frameData);
            return requestCounter;
        }

        /// <summary>
        /// Send information by XACC
        /// </summary>
        /// <param name="frameData">Frame data of information, which will be send</param>
        /// <param name="receiverIDList">Identifiers list of frame receivers</param>
        /// <returns>Number of request</returns>
        public long SendXaccFrame(XFrameData frameData, List<int> receiverIDList)
        {
            requestCounter++;
            if (frameData is XTerminalDeviceData)
            {
                (frameData as XTerminalDeviceData).RequestNumber = requestCounter;
            }
            // Same numbering rule as the single-receiver overload; the receiver list is handed to
            // the connector as given.
            xacc.Send(frameData, receiverIDList);
            return requestCounter;
        }

        /// <summary>
        /// Clone device
        /// </summary>
        /// <param name="device">Device, with clone to</param>
        protected override void CloneDevice(AbstractDevice device)
        {
            base.CloneDevice(device);

            // The connector is shared by reference with the clone, not copied, so both devices
            // send through the same connection. The request counter is not copied and stays at
            // zero on the clone.
            if (device is AbstractDevicePSP)
            {
                (device as AbstractDevicePSP).xacc = this.xacc;
            }
        }

        /// <summary>
        /// Raise onDeviceChange event
        /// </summary>
        /// <param name="device">Device interface, which triggered event</param>
        /// <param name="changeKind">Kind of change</param>
        /// <param name="withChildren">Logical constant. Notification is sent with children</param>
        protected override void RaiseDeviceChanged(IDevice device, DeviceChangeKind changeKind, bool withChildren)
        {
            // Exceptions thrown by subscribers are logged and swallowed, so a failing listener
            // cannot break the device code that raised the change.
            try
            {
                base.RaiseDeviceChanged(device, changeKind, withChildren);
            }
            catch (Exception e)
            {
                DictionaryFramework.Logger.Error(e);
            }
        }

        /// <summary>
        /// Raise event when text data had been updated
        /// </summary>
        /// <param name="textCapability">Object, which raise event</param>
        /// <param name="textData">Text data, which must be printed</param>
        protected override void RaiseTextDataUpdated(IText textCapability, ITextPrintData textData)
        {
            // Same rule as for device changes: subscriber failures in text updates are logged, not
            // rethrown.
            try
            {
                base.RaiseTextDataUpdated(textCapability, textData);
            }
            catch (Exception e)
            {
                DictionaryFramework.Logger.Error(e);
            }
        }

        #endregion
    }
}
