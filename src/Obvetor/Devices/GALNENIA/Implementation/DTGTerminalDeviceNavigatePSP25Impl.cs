/*
 * Sends a navigation target to a DTG terminal. SendNavigate writes the target's coordinates twice
 * into an XML text carried as the frame's screen text: once as readable degree strings for display
 * and once as fixed-width digit strings made by FormatWspForDTG. The frame then goes out through
 * the parent terminal.
 */
using System;
using System.Collections.Generic;
using Obvetor.Devices.Attributes;
using Obvetor.Devices.Enums;
using Obvetor.Devices.Facade;
using Obvetor.Devices.Implementation;
using Obvetor.Devices.GALNENIA.Abstract;
using static Obvetor.XACCv3.Frames.XTerminalDeviceFrame;

namespace Obvetor.Devices.GALNENIA.Implementation
{
    public class DTGTerminalDeviceNavigatePSP25Impl : AbstractNavigateGALNENIA
    {
        public DTGTerminalDeviceNavigatePSP25Impl(IDevice parentDevice)
        {
            ParentDevice = parentDevice;
        }

        public override long SendNavigate(INavigateData navigateData)
        {
            // Returns -1 without sending when there are no coordinates, the parent is unavailable
            // or no entity is linked.
            if ((navigateData != null) && (navigateData.GetCoordinates() != null)
                 && ParentDevice.IsAvailable && LinkedEntity != null)
            {
                XTerminalDeviceData frameData = new XTerminalDeviceData();
                frameData.CommandNumber = XcnTerminalNavigate;
                frameData.TermKind = XTerminalDeviceData.TerminalKind.DTG;
                frameData.EntityId = LinkedEntity.Id;
                frameData.EntityExtraId = LinkedEntity.ExtraId;
                frameData.TermId = ((ParentDevice as DTGTerminalDevicePSP25Impl).ExtId);

                var coordinates = navigateData.GetCoordinates();
                string formattedLongitude = FormatWspForDTG(coordinates.Longitude);
                string formattedLatitude = FormatWspForDTG(coordinates.Latitude);
                string humanReadableLongitude = Obvetor.ObraTix.StandardOperations.CoordinatesDoubleToString(Convert.ToDouble(coordinates.Longitude)) + " E";
                string humanReadableLatitude = Obvetor.ObraTix.StandardOperations.CoordinatesDoubleToString(Convert.ToDouble(coordinates.Latitude)) + " N";
                string textToSend =
                     "<DTG_Frame>" +
                     "<DtgID>" + (ParentDevice as DTGTerminalDevicePSP25Impl).ExtId + "</DtgID>" +
                     "<TextToSend>Punkt: " + humanReadableLongitude + "   " + humanReadableLatitude + "</TextToSend>" +
                     "<WspX>" + formattedLongitude + "</WspX>" +
                     "<WspY>" + formattedLatitude + "</WspY>" +
                     "</DTG_Frame>";

                // The whole XML text travels in ScreenText, while the other frame fields only
                // address the entity and the terminal.
                frameData.ScreenText = textToSend;

                List<int> resultCommandNumbers = new List<int>();
                resultCommandNumbers.Add(79);

                return (ParentDevice as AbstractDevicePSP).SendXaccFrame(frameData, resultCommandNumbers);
            }
            return -1;
        }

        public override object Clone()
        {
            var clone = new DTGTerminalDeviceNavigatePSP25Impl(ParentDevice);
            CloneDeviceCapability(clone);
            return clone;
        }

        /// <summary>
        /// Converts decimal degrees into degrees, minutes and ten-thousandths of a minute. The
        /// value is rounded to hundredths of an arc second, with 360000 per degree and 6000 per
        /// minute. The remainder below a whole minute, 0 to 5999, is scaled by 1.667 toward 0 to
        /// 9999. For 21.01 this gives 7563600 units: 21 degrees, 0 minutes, and a remainder of 3600
        /// times 1.667 = 6001.2, so the result is 21006001.
        /// </summary>
        private string FormatWspForDTG(decimal input)
        {
            int tempValue = Convert.ToInt32(Math.Round(input * 360000));
            return string.Format("{0:00}", tempValue / 360000) +
                   string.Format("{0:00}", (tempValue % 360000) / 6000) +
                   string.Format("{0:0000}", ((tempValue % 36000) % 6000) * 1.667);
        }
    }
}
