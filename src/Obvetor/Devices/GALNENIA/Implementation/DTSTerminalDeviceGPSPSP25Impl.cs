/*
 * A GPS capability for a terminal device that refreshes on a period basis by sending a GPS refresh
 * request frame through its parent terminal. RefreshRequest fills an XTerminalDeviceData with the
 * linked entity's ids and the parent's ExtId. It returns whatever SendXaccFrame returns, or -1
 * when nothing is sent. Responses come back through the terminal's ProcessFrame, which updates
 * every GPS capability whose linked entity matches.
 */
using System.Collections.Generic;
using Obvetor.Devices.Enums;
using Obvetor.Devices.Facade;
using Obvetor.Devices.Implementation;
using Obvetor.Devices.GALNENIA.Abstract;
using Obvetor.XACCv3.Facade;
using Obvetor.XACCv3.Frames;
using static Obvetor.XACCv3.Frames.XTerminalDeviceFrame;
using Obvetor.DBAccess.Facade;

namespace Obvetor.Devices.GALNENIA.Implementation
{
    public class DTSTerminalDeviceGPSPSP25Impl : AbstractGPSPSP
    {
        public DTSTerminalDeviceGPSPSP25Impl(IDevice parentDevice, IGenericDBAccess dbAccess)
        {
            ParentDevice = parentDevice;
            DbAccess = dbAccess;
            // This starts as period-based, but the terminal's ProcessFrame overwrites it with the
            // refresh mode carried in each matching response.
            AutoRefreshMode = DeviceAutoRefreshMode.PeriodBased;
        }

        public override long RefreshRequest()
        {
            // Nothing is sent while the parent is unavailable or no entity is linked, and -1 is
            // returned in place of a send result.
            if (ParentDevice.IsAvailable && LinkedEntity != null)
            {
                XTerminalDeviceFrame.XTerminalDeviceData gpsFrameData = new XTerminalDeviceFrame.XTerminalDeviceData();

                gpsFrameData.CommandNumber = XTerminalDeviceFrame.XcnTerminalRefreshGPSRequest;
                gpsFrameData.TermKind = XTerminalDeviceFrame.XTerminalDeviceData.TerminalKind.DTS;
                gpsFrameData.EntityId = LinkedEntity.Id;
                gpsFrameData.EntityExtraId = LinkedEntity.ExtraId;
                // The parent must be a DTSTerminalDevicePSP25Impl. Its ExtId is the same value the
                // terminal later compares with the TermId of incoming responses.
                gpsFrameData.TermId = (ParentDevice as DTSTerminalDevicePSP25Impl).ExtId;

                // The frame-number list holds a single fixed entry and travels with the frame data
                // to SendXaccFrame.
                List<int> frameNumberList = new List<int>();
                frameNumberList.Add(72);

                return (ParentDevice as AbstractDevicePSP).SendXaccFrame(gpsFrameData, frameNumberList);
            }

            return -1;
        }

        public override object Clone()
        {
            // The clone keeps the same parent terminal and DB access.
            DTSTerminalDeviceGPSPSP25Impl result = new DTSTerminalDeviceGPSPSP25Impl(ParentDevice, DbAccess);

            CloneDeviceCapability(result);
            
            return result;
        }

    }
}
