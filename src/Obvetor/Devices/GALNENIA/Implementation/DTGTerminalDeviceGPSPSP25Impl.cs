/*
 * Requests fresh GPS positions from a DTG terminal on a period-based refresh schedule.
 * RefreshRequest builds a terminal frame for the linked entity and sends it through the parent
 * terminal. Positions reach this capability separately, when the parent's ProcessFrame matches a
 * response frame to its linked entity.
 */
using Obvetor.Devices.Attributes;
using Obvetor.Devices.Enums;
using Obvetor.Devices.Facade;
using Obvetor.Devices.Implementation;
using Obvetor.Devices.GALNENIA.Abstract;
using Obvetor.DBAccess.Facade;
using System.Collections.Generic;
using static Obvetor.XACCv3.Frames.XTerminalDeviceFrame;

namespace Obvetor.Devices.GALNENIA.Implementation
{
    public class DTGTerminalDeviceGPSPSP25Impl : AbstractGPSPSP
    {
        public DTGTerminalDeviceGPSPSP25Impl(IDevice parentDevice, IGenericDBAccess dbAccess)
        {
            ParentDevice = parentDevice;
            DbAccess = dbAccess;
            AutoRefreshMode = DeviceAutoRefreshMode.PeriodBased;
        }

        public override long RefreshRequest()
        {
            // Nothing is sent while the parent is unavailable or no entity is linked, and -1 is
            // returned instead of a send result.
            if (ParentDevice.IsAvailable && LinkedEntity != null)
            {
                XTerminalDeviceData frameData = new XTerminalDeviceData();
                frameData.CommandNumber = XcnTerminalRefreshGPSRequest;
                frameData.TermKind = XTerminalDeviceData.TerminalKind.DTG;
                frameData.EntityId = LinkedEntity.Id;
                frameData.EntityExtraId = LinkedEntity.ExtraId;
                // The parent must be a DTGTerminalDevicePSP25Impl, as it is when created from that
                // terminal's capability templates; its ExtId identifies the terminal.
                frameData.TermId = ((ParentDevice as DTGTerminalDevicePSP25Impl).ExtId);

                List<int> resultCommandNumbers = new List<int>();
                resultCommandNumbers.Add(79);

                return (ParentDevice as AbstractDevicePSP).SendXaccFrame(frameData, resultCommandNumbers);
            }
            return -1;
        }

        public override object Clone()
        {
            var clone = new DTGTerminalDeviceGPSPSP25Impl(ParentDevice, DbAccess);
            CloneDeviceCapability(clone);
            return clone;
        }
    }
}
