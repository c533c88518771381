/*
 * Requests I/O port data from an AVLU device. RefreshRequest fills an IOPortDataRequest with the
 * parent device's numeric id and the external id set through DeviceExtId. It serializes the
 * request to XML and sends it, with the type name "IOPortDataRequest", through the parent's
 * MakeRequest. Clone carries the external id over to the copy.
 */
using Obvetor.Devices.Enums;
using Obvetor.Devices.Abstract;

using Obvetor.Devices.GALNENIA.Abstract;

using Obvetor.AVLUniversal.XsdModel.Requests;
using Obvetor.Devices.GALNENIA.Abstract.AVLU;
using Obvetor.Devices.Facade;
using Obvetor.XACCv3.Frames;

namespace Obvetor.Devices.GALNENIA.Implementation.AVLU
{
    public class AVLUIOPort : AbstractIOPortPSP
    {
        /// <summary>
        /// Sent as Dev_ext_id; null until DeviceExtId is assigned.
        /// </summary>
        private string deviceExtId;

        public AVLUIOPort(IDevice parentDevice)
        {
            ParentDevice = parentDevice;
        }

        public string DeviceExtId 
        {
            get 
            {
                return deviceExtId;
            }
            set 
            {
                deviceExtId = value;
            }
        }

        /// <summary>
        /// Returns MakeRequest's result, or -1 when the parent is missing or has no Id, in which
        /// case nothing is sent.
        /// </summary>
        public override long RefreshRequest()
        {
            if (ParentDevice != null)
            {
                if (ParentDevice.Id.HasValue)
                {
                    var ioPortReq = new IOPortDataRequest();
                    ioPortReq.Dev_swd_id = ParentDevice.Id.Value.ToString();
                    ioPortReq.Dev_ext_id = deviceExtId;
                    var reqStr = XMLSerializationUtility.SerializeObject<IOPortDataRequest>(ioPortReq);
                    return (ParentDevice as AbstractAVLUDevice).MakeRequest(reqStr, "IOPortDataRequest");
                }
            }
            return -1;
        }

        public override long SetIO(IIOPortData ioPortData)
        {
            return -1;
        }

        public override object Clone()
        {
            var retVal = new AVLUIOPort(ParentDevice);

            CloneDeviceCapability(retVal);
            // CloneDeviceCapability copies the base-class state; the external id is kept only here
            // and must be copied separately.
            retVal.deviceExtId = this.deviceExtId;

            return retVal;
        }
    }
}
