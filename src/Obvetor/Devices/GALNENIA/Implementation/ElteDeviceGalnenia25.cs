/*
 * Models a two-level ELTE GPS service tree: a parent service device with one terminal child
 * template, and a terminal that owns a GPS refresh capability and a navigation capability. Each
 * capability builds an XACC terminal-device frame from its linked entity and the terminal's ExtId
 * and sends it through the terminal's SendXaccFrame. It returns -1 instead when the terminal is
 * unavailable or no entity is linked. Once LoadExtraConfig has subscribed the terminal to XACC
 * event frames, ProcessFrame matches response frames by terminal and entity id and pushes each
 * position into the matching GPS capabilities.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;

using Obvetor.Devices.Implementation;
using Obvetor.Devices.Abstract;
using Obvetor.Devices.Facade;
using Obvetor.Devices.Enums;
using Obvetor.Devices.Attributes;
using Obvetor.Devices.GALNENIA.Abstract;

using Obvetor.XACCv3;
using Obvetor.XACCv3.Frames;

using Obvetor.DBAccess.Facade;
using Obvetor.ObraTix;

namespace Obvetor.Devices.GALNENIA.Implementation
{
    [DeviceNeedsXACC]
    [DeviceNeedsDBAccess]
    public class ElteDeviceGALNENIA25Impl : AbstractDevicePSP
    {
        /// <summary>
        /// Kept in a private field rather than a base property; Clone and the terminal child
        /// template read it from here.
        /// </summary>
        private IGenericDBAccess dbAccess;

        public ElteDeviceGALNENIA25Impl(IDeviceManager manager, IXACC xacc, 
            IGenericDBAccess dbAccess)
        {
            InfoData = new DeviceInfoData("ELTE GPS", "SMOK Service", "1.0");

            Manager = manager;
            XACC = xacc;

            this.dbAccess = dbAccess;
        }

        public override bool IsLeaf { get { return false; } }
        public override bool IsVirtual { get { return false; } }
        public override DeviceKind Kind { get { return DeviceKind.ElteService; } }

        /// <summary>
        /// Offers no configuration dialog, so callers always get false, meaning nothing changed.
        /// </summary>
        public override bool MakeConfig(List<IDevice> otherDevices)
        {
            return false;
        }

        public override void LoadExtraConfig(XmlDocument publicXmlConfig, XmlDocument privateXmlConfig)
        {
        }

        public override object Clone()
        {
            ElteDeviceGALNENIA25Impl clone = new ElteDeviceGALNENIA25Impl(Manager, XACC, dbAccess);

            CloneDevice(clone);

            return clone;
        }

        protected override void 
            FillDeviceExtraPublicConfig(XmlDocument configXML, XmlElement rootElement)
        {
        }

        protected override void 
            FillDeviceExtraPrivateConfig(XmlDocument configXML, XmlElement rootElement)
        {
        }

        protected override void ReadCapabilitiesTemplates()
        {
            CapabilityTemplateList = new List<IDeviceCapability>();
        }

        protected override void ReadChildDevicesTemplates()
        {
            ChildDevicesTemplates = new List<IDevice>();

            ChildDevicesTemplates.Add(new ElteTerminalDeviceGALNENIA25Impl(Manager, XACC, dbAccess, this));
        }
    }

    //GPS capability
    public class ElteTerminalDeviceGPSPSP25Impl : AbstractGPSPSP
    {
        public ElteTerminalDeviceGPSPSP25Impl(IDevice parentDevice, IGenericDBAccess dbAccess)
        {
            ParentDevice = parentDevice;
            DbAccess = dbAccess;

            // This is only the starting mode; ProcessFrame replaces it with the refresh mode
            // reported in each matching response frame.
            AutoRefreshMode = DeviceAutoRefreshMode.Other;
        }

        /// <summary>
        /// Requests a fresh position for the linked entity; no position is returned here. Returns
        /// -1 when the parent terminal is unavailable or no entity is linked, otherwise whatever
        /// SendXaccFrame returns.
        /// </summary>
        public override long RefreshRequest()
        {
            if (ParentDevice.IsAvailable && LinkedEntity != null)
            {
                XACCv3.Frames.XTerminalDeviceFrame.XTerminalDeviceData frameData
                    = new XACCv3.Frames.XTerminalDeviceFrame.XTerminalDeviceData();
                frameData.CommandNumber = XTerminalDeviceFrame.XcnTerminalRefreshGPSRequest;
                frameData.TermKind = XACCv3.Frames.XTerminalDeviceFrame.XTerminalDeviceData.TerminalKind.ELTE;
                frameData.EntityId = LinkedEntity.Id;
                frameData.EntityExtraId = LinkedEntity.ExtraId;
                // The parent must be an ElteTerminalDeviceGALNENIA25Impl, as set up by that
                // class's capability templates, because its ExtId identifies the terminal in the
                // frame.
                frameData.TermId = (ParentDevice as ElteTerminalDeviceGALNENIA25Impl).ExtId;

                List<int> reqEventActionTypes = new List<int>();
                reqEventActionTypes.Add(83);

                return (ParentDevice as AbstractDevicePSP).SendXaccFrame(frameData, reqEventActionTypes);
            }
            else return -1;
        }

        public override object Clone()
        {
            ElteTerminalDeviceGPSPSP25Impl clone = new ElteTerminalDeviceGPSPSP25Impl(ParentDevice, DbAccess);

            CloneDeviceCapability(clone);

            return clone;
        }
    }

    public class ElteTerminalDeviceNavigateGALNENIA25Impl : AbstractNavigateGALNENIA
    {
        public ElteTerminalDeviceNavigateGALNENIA25Impl(IDevice parentDevice)
        {
            ParentDevice = parentDevice;
        }

        /// <summary>
        /// Sends a navigation target to the terminal as an XML message in the frame's screen text.
        /// Nothing is sent and -1 is returned when the data or its coordinates are null, the
        /// terminal is unavailable or no entity is linked.
        /// </summary>
        public override long SendNavigate(INavigateData navigateData)
        {
            if (navigateData != null && navigateData.GetCoordinates() != null
                && ParentDevice.IsAvailable && LinkedEntity != null)
            {
                XACCv3.Frames.XTerminalDeviceFrame.XTerminalDeviceData frameData
                    = new XACCv3.Frames.XTerminalDeviceFrame.XTerminalDeviceData();
                frameData.CommandNumber = XTerminalDeviceFrame.XcnTerminalNavigate;
                frameData.TermKind = XACCv3.Frames.XTerminalDeviceFrame.XTerminalDeviceData.TerminalKind.ELTE;
                frameData.EntityId = LinkedEntity.Id;
                frameData.EntityExtraId = LinkedEntity.ExtraId;
                frameData.TermId = (ParentDevice as ElteTerminalDeviceGALNENIA25Impl).ExtId;

                INavigateCoordinates navigationCoordinates = navigateData.GetCoordinates();
                // Coordinates go into the message twice: as comma-separated degree, minute and
                // second fields, and as a readable label from CoordinatesDoubleToString with fixed
                // E and N suffixes.
                string lonStr = FormatWspForELTE(navigationCoordinates.Longitude);
                string latStr = FormatWspForELTE(navigationCoordinates.Latitude);

                string longDegStr = StandardOperations.CoordinatesDoubleToString(Convert.ToDouble(navigationCoordinates.Longitude))
                    + " E";

                string latDegStr = StandardOperations.CoordinatesDoubleToString(Convert.ToDouble(navigationCoordinates.Latitude))
                    + " N";

                // The whole NAVIG tag is escaped by Encje before it goes inside the wiadomosc
                // element, so it travels as text and not as nested XML.
                string messageText = "<NAVIG=" + lonStr + ";" + latStr + ";Punkt: " + longDegStr + "   " + latDegStr + " />";
                string navigationMessage = "<?xml version=\"1.0\" encoding=\"windows-1250\"?>" +
                    "<elte>" +
                        "<id_elte>" + (ParentDevice as ElteTerminalDeviceGALNENIA25Impl).ExtId + "</id_elte>" +
                        "<wiadomosc>" + Encje(messageText) + "</wiadomosc>" +
                    "</elte>";

                frameData.ScreenText = navigationMessage;

                List<int> reqEventActionTypes = new List<int>();
                reqEventActionTypes.Add(83);

                return (ParentDevice as AbstractDevicePSP).SendXaccFrame(frameData, reqEventActionTypes);
            }
            else return -1;
        }

        public override object Clone()
        {
            ElteTerminalDeviceNavigateGALNENIA25Impl clone = new ElteTerminalDeviceNavigateGALNENIA25Impl(ParentDevice);

            CloneDeviceCapability(clone);

            return clone;
        }

        /// <summary>
        /// Escapes the five XML special characters. The ampersand is replaced first; replacing it
        /// later would turn entities already produced, such as &amp;lt;, into &amp;amp;lt;.
        /// </summary>
        private string Encje(string textIn)
        {
            return textIn.Replace("&", "&amp;").Replace("<", "&lt;").Replace(">", "&gt;").Replace("'", "&apos;").Replace("\"", "&quot;");
        }

        /// <summary>
        /// Rounds decimal degrees once to whole seconds, then splits them into two-digit degrees,
        /// minutes and seconds. For example, 21.5125 gives 77445 seconds, and 77445 / 3600 = 21,
        /// 1845 / 60 = 30 and 1845 % 60 = 45, producing 21,30,45. Because rounding happens first,
        /// 21.99999 becomes 79200 seconds and prints 22,00,00 rather than 60 seconds.
        /// </summary>
        private string FormatWspForELTE(decimal input)
        {
            int sec = Convert.ToInt32(Math.Round(input * 3600.0M));
            return string.Format("{0:00}", sec / 3600) + "," + string.Format("{0:00}", (sec % 3600) / 60) + "," + string.Format("{0:00}", Math.Round((decimal)sec % 60M));
        }
    }

    //Child device that represents a single terminal device
    [DeviceNeedsXACC]
    [DeviceNeedsDBAccess]
    [DeviceNeedsParent]
    public class ElteTerminalDeviceGALNENIA25Impl : AbstractDevicePSP
    {
        IGenericDBAccess dbAccess;

        public ElteTerminalDeviceGALNENIA25Impl(IDeviceManager manager, IXACC xacc,
            IGenericDBAccess dbAccess, ElteDeviceGALNENIA25Impl parentDevice)
        {
            InfoData = new DeviceInfoData("ELTE GPS", "SMOK", "1.0");

            Manager = manager;
            XACC = xacc;
            this.dbAccess = dbAccess;

            ParentDevice = parentDevice;
        }

        public override bool IsLeaf { get { return true; } }
        public override bool IsVirtual { get { return false; } }
        public override DeviceKind Kind { get { return DeviceKind.ElteTerm; } }
        
        public override bool MakeConfig(List<IDevice> otherDevices)
        {
            return false;
        }

        public override void LoadExtraConfig(XmlDocument publicXmlConfig, XmlDocument privateXmlConfig)
        {
            // Subscribes ProcessFrame to XEvent frames from XACC. Until this runs, this terminal
            // does not receive the frames ProcessFrame handles.
            XACC.AddSubscription(XCommandClass.XEvent, new ACCNewFrameEventHandler(ProcessFrame));
        }

        public override object Clone()
        {
            ElteTerminalDeviceGALNENIA25Impl clone = new ElteTerminalDeviceGALNENIA25Impl(Manager, XACC, dbAccess,
                ParentDevice as ElteDeviceGALNENIA25Impl);

            CloneDevice(clone);

            return clone;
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
            // Both capabilities get this terminal as their parent, which their frame building
            // relies on to read ExtId and to call SendXaccFrame.
            CapabilityTemplateList.Add(new ElteTerminalDeviceGPSPSP25Impl(this, dbAccess));
            CapabilityTemplateList.Add(new ElteTerminalDeviceNavigateGALNENIA25Impl(this));
        }

        protected override void ReadChildDevicesTemplates()
        {
            ChildDevicesTemplates = new List<IDevice>();
        }

        //Implementation of specific events
        private void ProcessFrame(object sender, XACCv3.FrameDataEventArgs eventArgs)
        {
            // Handles only response frames from another XACC client, so frames this client sent
            // itself are ignored, and only while the terminal is available.
            if (eventArgs.FrameData.CommandNumber == TerminalDeviceCommandNumber.Response
                && eventArgs.FrameData.SenderID != XACC.ClientID
                && this.IsAvailable)
            {
                XACCv3.Frames.XTerminalDeviceFrame.XTerminalDeviceData frameData =
                eventArgs.FrameData as XACCv3.Frames.XTerminalDeviceFrame.XTerminalDeviceData;

                // A response belongs to this terminal only when its TermId equals this ExtId; an
                // empty or null ExtId matches nothing.
                if(!String.IsNullOrEmpty(ExtId) && ExtId.Equals(frameData.TermId))
                {
                    // Every GPS capability whose linked entity has the frame's EntityId is
                    // updated, so two capabilities linked to the same entity both receive the
                    // position.
                    foreach(IDeviceCapability c in CapabilityList.Where(
                            c => c.Kind == DeviceCapabilityKind.GPS && c.LinkedEntity != null
                            && (c.LinkedEntity.Id == frameData.EntityId) ))
                    {
                        (c as AbstractGPS).AutoRefreshMode = (DeviceAutoRefreshMode)frameData.RefreshMode;

                        // Each position carries both the server business time at arrival and the
                        // GPS time from the frame.
                        DateTime serverDate = dbAccess.GetBusinessTime();
                        DateTime gpsDateTime = frameData.GpsTime;

                        (c as AbstractGPS).RefreshGpsData(new GPSData(serverDate, gpsDateTime,
                            frameData.Bearing == null ? null : frameData.Bearing, frameData.Latitude, frameData.Longitude,
                            frameData.Accuracy == null ? null : frameData.Accuracy, frameData.Speed,
                            frameData.Altitude, (GpsValidity)frameData.Validity, (GpsAerialStatus)frameData.AerialStatus,
                            frameData.DeviceSpecificDataAsXML));
                    }
                }
            }
        }
    }
}
