/*
 * Requests GPS data from an AVLU device. RefreshRequest builds a GPSDataRequest from the parent
 * device's numeric id and the external id set through DeviceExtId. It serializes the request to
 * XML and passes it, with the type name "GPSDataRequest", to the parent's MakeRequest. DeviceExtId
 * should be set before a refresh, or the request carries a null external id.
 */
using Obvetor.Devices.Enums;
using Obvetor.Devices.Abstract;

using Obvetor.Devices.GALNENIA.Abstract;

using Obvetor.AVLUniversal.XsdModel.Requests;
using Obvetor.Devices.GALNENIA.Abstract.AVLU;
using Obvetor.Devices.Facade;
using Obvetor.XACCv3.Frames;
using Obvetor.DBAccess.Facade;

namespace Obvetor.Devices.GALNENIA.Implementation.AVLU
{
    public class AVLUGPS : AbstractGPSPSP
    {
        /// <summary>
        /// Sent as Dev_ext_id; null until DeviceExtId is assigned.
        /// </summary>
        private string deviceExtId;

        public AVLUGPS(IDevice parentDevice, IGenericDBAccess dbAccess)
        {
            ParentDevice = parentDevice;
            DbAccess = dbAccess;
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
        /// Returns whatever MakeRequest returns, or -1 without sending anything when there is no
        /// parent or the parent has no Id.
        /// </summary>
        public override long RefreshRequest()
        {
            if (ParentDevice != null)
            {
                if (ParentDevice.Id.HasValue)
                {
                        var gpsReq = new GPSDataRequest();
                        gpsReq.Dev_swd_id = ParentDevice.Id.Value.ToString();
                        gpsReq.Dev_ext_id = deviceExtId;
                        var reqStr = XMLSerializationUtility.SerializeObject<GPSDataRequest>(gpsReq);
                        return (ParentDevice as AbstractAVLUDevice).MakeRequest(reqStr, "GPSDataRequest");               
                }
            }
            return -1;
        }

        public override object Clone()
        {
            var retVal = new AVLUGPS(ParentDevice, DbAccess);

            CloneDeviceCapability(retVal);
            // The external id lives only in this class, so it is copied here after
            // CloneDeviceCapability copies the base-class state.
            retVal.deviceExtId = this.deviceExtId;

            return retVal;
        }
    }
}
