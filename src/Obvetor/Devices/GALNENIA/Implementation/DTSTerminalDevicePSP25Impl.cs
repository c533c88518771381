/*
 * A leaf terminal device under the service device that owns a single GPS capability template and
 * turns XACC response frames into GPS updates. LoadExtraConfig subscribes ProcessFrame to
 * Trans-class frames. A frame passes only if it is a Response from another client, arrives while
 * the device is available, and carries this device's ExtId as TermId. Each GPS capability whose
 * linked entity id equals the frame's EntityId then takes the frame's refresh mode and a new
 * GPSData stamped with business time from the DB access.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Obvetor.Devices.Attributes;
using Obvetor.Devices.Enums;
using Obvetor.Devices.Facade;
using Obvetor.Devices.GALNENIA.Abstract;
using Obvetor.XACCv3;
using Obvetor.XACCv3.Enums;
using Obvetor.XACCv3.Facade;
using Obvetor.XACCv3.Frames;
using Obvetor.DBAccess.Facade;
using static Obvetor.XACCv3.Frames.XTerminalDeviceFrame;
using System.Xml;
using Obvetor.Devices.Implementation;
using Obvetor.Devices.Abstract;

namespace Obvetor.Devices.GALNENIA.Implementation
{
    [DeviceNeedsXACC, DeviceNeedsDBAccess, DeviceNeedsParent]
    public class DTSTerminalDevicePSP25Impl : AbstractDevicePSP
    {
        /// <summary>
        /// This DB access goes to the GPS capability template and to clones. ProcessFrame also uses
        /// it to stamp each received position with business time.
        /// </summary>
        private IGenericDBAccess dbAccess;

        public DTSTerminalDevicePSP25Impl(IDeviceManager manager, IXACC xacc, IGenericDBAccess dbAccess, DTSDevicePSP25Impl parentDevice)
        {
            InfoData = new DeviceInfoData("Contoso", "DTS", "1.0");
            Manager = manager;
            XACC = xacc;
            this.dbAccess = dbAccess;
            // The parent is kept as the service device; Clone casts it back with as, so a parent
            // of any other type would become null in the copy.
            ParentDevice = parentDevice;
        }

        public override bool IsLeaf
        {
            get
            {
                return true;
            }
        }

        public override bool IsVirtual
        {
            get
            {
                return false;
            }
        }

        public override Enums.DeviceKind Kind
        {
            get
            {
                return DeviceKind.DTSTerm;
            }
        }

        public override bool MakeConfig(List<IDevice> otherDevices)
        {
            return false;
        }

        public override void LoadExtraConfig(XmlDocument publicXmlConfig, XmlDocument privateXmlConfig)
        {
            // Until this runs, the instance gets no frames. Each call adds ProcessFrame as a
            // handler for Trans command-class frames.
            XACC.AddSubscription(XCommandClass.Trans, ProcessFrame);
        }

        public override object Clone()
        {
            // The copy gets the same manager, XACC, DB access and parent, and the base class's
            // CloneDevice is then applied to it.
            DTSTerminalDevicePSP25Impl result = new DTSTerminalDevicePSP25Impl(Manager, XACC, dbAccess, ParentDevice as DTSDevicePSP25Impl);

            CloneDevice(result);

            return result;
        }

        protected override void FillDeviceExtraPublicConfig(XmlDocument configXML, XmlElement rootElement)
        {
        }

        protected override void FillDeviceExtraPrivateConfig(XmlDocument configXML, XmlElement rootElement)
        {
        }

        protected override void ReadCapabilitiesTemplates()
        {
            CapabilityTemplateList = new List<IDeviceCapability>();

            // The capability takes this terminal as its parent, so its RefreshRequest reads this
            // ExtId and sends through this device.
            CapabilityTemplateList.Add(new DTSTerminalDeviceGPSPSP25Impl(this, dbAccess));
        }

        protected override void ReadChildDevicesTemplates()
        {
            ChildDevicesTemplates = new List<IDevice>();
        }

        /// <summary>
        /// Select the right action regarding the event data
        /// </summary>
        /// <param name="sender">the sender object</param>
        /// <param name="eventArgs">the sender args</param>
        private void ProcessFrame(object sender, FrameDataEventArgs eventArgs)
        {
            // Only Response frames are handled, and those whose SenderID equals this XACC client's
            // own ClientID are skipped.
            if (eventArgs.FrameData.CommandNumber == TerminalDeviceCommandNumber.Response &&
                 eventArgs.FrameData.SenderID != XACC.ClientID)
            {
                // Responses that arrive while the device is unavailable are dropped, not kept for
                // later.
                if (IsAvailable)
                {
                    // The frame is read as terminal data to get TermId, EntityId, the refresh mode
                    // and the GPS fields.
                    XTerminalDeviceData frameData = eventArgs.FrameData as XTerminalDeviceData;

                    // A null or empty ExtId never matches, so such a device ignores every frame.
                    // Example: with ExtId "T1" and a frame whose TermId is "T1" and EntityId is 5,
                    // only GPS capabilities linked to entity 5 are updated; one linked to entity 6
                    // is left alone.
                    if (!string.IsNullOrEmpty(ExtId) && ExtId.Equals(frameData.TermId))
                    {
                        // se il terminale é quello puntato dal device..
                        // cerco la capability gps..

                        foreach (var cap in CapabilityList.Where(c => c.Kind == DeviceCapabilityKind.GPS && c.LinkedEntity != null && c.LinkedEntity.Id == frameData.EntityId))
                        {
                            (cap as AbstractGPS).AutoRefreshMode = (DeviceAutoRefreshMode)frameData.RefreshMode;

                            // The reception time comes from GetBusinessTime, while GpsTime,
                            // position, speed, altitude and the device-specific XML come from the
                            // frame. Validity and aerial status are set to Unknown. The frame's
                            // RefreshMode number is cast straight to DeviceAutoRefreshMode, so its
                            // values must line up with that enum.
                            GPSData gpsData = new GPSData(dbAccess.GetBusinessTime(),
                                frameData.GpsTime,
                                frameData.Bearing == null ? (int?)null : frameData.Bearing,
                                frameData.Latitude,
                                frameData.Longitude,
                                frameData.Accuracy == null ? (int?)null : frameData.Accuracy,
                                frameData.Speed,
                                frameData.Altitude,
                                GpsValidity.Unknown,
                                GpsAerialStatus.Unknown,
                                frameData.DeviceSpecificDataAsXML);

                            (cap as AbstractGPS).RefreshGpsData(gpsData);
                        }
                    }
                }
            }
        }
    }
}
