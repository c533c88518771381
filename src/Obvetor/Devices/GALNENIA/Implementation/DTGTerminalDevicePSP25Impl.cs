/*
 * Represents one DTG terminal: a leaf device whose GPS and navigation capabilities are created
 * with this terminal as their parent, so they can read its ExtId and send frames through it. After
 * LoadExtraConfig has subscribed ProcessFrame to FB_KOM frames, terminal responses that carry this
 * terminal's ExtId are turned into GPSData. That data is pushed into each GPS capability linked to
 * the reported entity, and each of those capabilities also takes the refresh mode the frame
 * reports.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using Obvetor.Devices.Abstract;
using Obvetor.Devices.Attributes;
using Obvetor.Devices.Enums;
using Obvetor.Devices.Facade;
using Obvetor.Devices.Implementation;
using Obvetor.Devices.GALNENIA.Abstract;
using Obvetor.DBAccess.Facade;
using Obvetor.XACCv3;
using Obvetor.XACCv3.Frames;
using static Obvetor.XACCv3.Frames.XTerminalDeviceFrame;

namespace Obvetor.Devices.GALNENIA.Implementation
{
    [DeviceNeedsXACC]
    [DeviceNeedsDBAccess]
    [DeviceNeedsParent]
    public class DTGTerminalDevicePSP25Impl : AbstractDevicePSP
    {
        /// <summary>
        /// Supplies the business timestamp for each received position and is handed on to the GPS
        /// capability and to clones.
        /// </summary>
        private IGenericDBAccess dbAccess;

        public DTGTerminalDevicePSP25Impl(IDeviceManager manager, IXACC xacc, IGenericDBAccess dbAccess, DTGDevicePSP25Impl parentDevice)
        {
            InfoData = new DeviceInfoData("Platan", "DTG", "1.0");
            Manager = manager;
            XACC = xacc;
            this.dbAccess = dbAccess;
            ParentDevice = parentDevice;
        }

        public override bool IsLeaf
        {
            get { return true; }
        }

        public override bool IsVirtual
        {
            get { return false; }
        }

        public override DeviceKind Kind
        {
            get { return DeviceKind.DTGTerm; }
        }

        public override bool MakeConfig(List<IDevice> otherDevices)
        {
            return false;
        }

        public override void LoadExtraConfig(XmlDocument publicXmlConfig,
            XmlDocument privateXmlConfig)
        {
            // Incoming positions are only processed after this subscription, so before
            // LoadExtraConfig runs this device handles no terminal responses.
            XACC.AddSubscription(XCommandClass.FB_KOM, ProcessFrame);
        }

        public override object Clone()
        {
            var clone = new DTGTerminalDevicePSP25Impl(Manager, XACC, dbAccess, ParentDevice as DTGDevicePSP25Impl);
            CloneDevice(clone);
            return clone;
        }

        protected override void FillDeviceExtraPublicConfig(XmlDocument configXML,
            XmlElement rootElement)
        {
        }

        protected override void FillDeviceExtraPrivateConfig(XmlDocument configXML,
            XmlElement rootElement)
        {
        }

        protected override void ReadCapabilitiesTemplates()
        {
            CapabilityTemplateList = new List<IDeviceCapability>();
            CapabilityTemplateList.Add(new DTGTerminalDeviceGPSPSP25Impl(this, dbAccess));
            CapabilityTemplateList.Add(new DTGTerminalDeviceNavigatePSP25Impl(this));
        }

        protected override void ReadChildDevicesTemplates()
        {
            ChildDevicesTemplates = new List<IDevice>();
        }

        private void ProcessFrame(object sender, FrameDataEventArgs eventArgs)
        {
            // Only responses from other clients are taken, so frames this client sent itself are
            // ignored, and nothing is processed while the terminal is unavailable.
            if (eventArgs.FrameData.CommandNumber == TerminalDeviceCommandNumber.Response
                && eventArgs.FrameData.SenderID != XACC.ClientID
                && IsAvailable)
            {
                var frameData = eventArgs.FrameData as XTerminalDeviceData;

                // Frames for other terminals are skipped by comparing TermId with ExtId, and a
                // terminal with an empty ExtId accepts none.
                if ((!String.IsNullOrEmpty(ExtId)) && (ExtId.Equals(frameData.TermId)))
                {
                    // Several GPS capabilities may match the same entity, and each of them
                    // receives the same position.
                    var gpsList = CapabilityList.Where(c => c.Kind == DeviceCapabilityKind.GPS && c.LinkedEntity != null && c.LinkedEntity.Id == frameData.EntityId);
                    // The refresh mode is converted through its integer value, so the frame's
                    // values must match DeviceAutoRefreshMode numerically; the same holds for
                    // Validity and GpsValidity.
                    foreach (var gps in gpsList)
                    {
                        (gps as AbstractGPS).AutoRefreshMode = (DeviceAutoRefreshMode)((int)(frameData.RefreshMode));

                        // Bearing and Accuracy stay null when the frame has none and are otherwise
                        // cast to int, while the aerial status is set to Unknown.
                        GPSData gpsData = new GPSData(
                            dbAccess.GetBusinessTime()      //Czas businessowy
                            , frameData.GpsTime             //Czas UTC pozycji GPS
                            , frameData.Bearing == null ? null : ((int)(frameData.Bearing))  //Kierunek jazdy
                            , frameData.Latitude            //Szerokość geograficzna
                            , frameData.Longitude           //Długość geograficzna
                            , frameData.Accuracy == null ? null : ((int)(frameData.Accuracy))  //Dokładność
                            , frameData.Speed               //Prędkość
                            , frameData.Altitude            //Wysokość
                            , (GpsValidity)((int)(frameData.Validity))  //Ważność
                            , GpsAerialStatus.Unknown  //Stan Anteny
                            , frameData.DeviceSpecificDataAsXML); //Dodatkowe, specyficzne cechy urządzenia
                        (gps as AbstractGPS).RefreshGpsData(gpsData);
                    }
                }
            }
        }
    }
}
