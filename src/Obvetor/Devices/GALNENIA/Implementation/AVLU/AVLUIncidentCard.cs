/*
 * Sends an incident card to an AVLU device, either for its display or for its printer. Both public
 * send methods go through SendIncidentCard, which differs between them only in the
 * TextDestinationType it stamps on the request. That method copies the incident fields into an
 * IncidentDataRequestTypeIncident and converts the location with AVLUNavigate.CreateLocation. It
 * then wraps the incident in an IncidentDataRequest with device ids and business time, serializes
 * it to XML and hands it to the parent's MakeRequest.
 */
using Obvetor.Devices.Enums;
using Obvetor.Devices.Abstract;

using Obvetor.Devices.GALNENIA.Abstract;

using Obvetor.AVLUniversal.XsdModel.Requests;
using Obvetor.Devices.GALNENIA.Abstract.AVLU;
using Obvetor.Devices.Facade;
using Obvetor.XACCv3.Frames;
using Obvetor.ObraTix;
using Obvetor.ObraTix.DictionaryFrameworks;
using Obvetor.ObraTix.Model.Entities.OU;

namespace Obvetor.Devices.GALNENIA.Implementation.AVLU
{
    public class AVLUIncidentCard : AbstractIncidentCardGALNENIA
    {
        /// <summary>
        /// Sent as Dev_ext_id in every incident request; null until DeviceExtId is set.
        /// </summary>
        private string deviceExtId;

        public AVLUIncidentCard(IDevice parentDevice)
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

        public override long SendIncidentCardDisplay(IIncidentCardData incidentCardData)
        {
            return SendIncidentCard(incidentCardData, TextDestinationType.DISPLAY);
        }

        public override long SendIncidentCardPrint(IIncidentCardData incidentCardData)
        {
            return SendIncidentCard(incidentCardData, TextDestinationType.PRINTER);
        }

        public override object Clone()
        {
            var retVal = new AVLUIncidentCard(ParentDevice);

            CloneDeviceCapability(retVal);
            // The external id is not part of the base-class state copied by CloneDeviceCapability,
            // so it is copied explicitly.
            retVal.deviceExtId = this.deviceExtId;

            return retVal;
        }

        /// <summary>
        /// Returns -1 and sends nothing unless the data is non-null, the parent exists and has an
        /// Id, and the location is non-null. The location must also carry at least one of a full
        /// address, a free-text address or coordinates. For example, a location that has only
        /// coordinates set is still sent. Otherwise the result of MakeRequest is returned.
        /// </summary>
        private long SendIncidentCard(IIncidentCardData incidentCardData, TextDestinationType destination)
        {
            if (incidentCardData != null)
            {
                if (ParentDevice != null)
                {
                    if (ParentDevice.Id.HasValue && incidentCardData.Location != null)
                    {
                        // At least one navigation target must be present; a location with all
                        // three of these null is not sent.
                        if (incidentCardData.Location.NavigateAddressFull != null || incidentCardData.Location.NavigateAddressFreeText != null ||
                            incidentCardData.Location.NavigateCoordinates != null)
                        {
                            var incidentData = new IncidentDataRequestTypeIncident();

                            incidentData.IncidentNo = incidentCardData.IncidentNo;
                            incidentData.HandlingOU = incidentCardData.HandlingOU;
                            incidentData.AreaOU = incidentCardData.AreaOU;
                            incidentData.IncidentType = incidentCardData.IncidentType;
                            incidentData.IncidentSubtype = incidentCardData.IncidentSubtype;
                            incidentData.Planned = incidentCardData.Planned;
                            incidentData.Inception = incidentCardData.Inception;
                            incidentData.Localized = incidentCardData.Localized;
                            incidentData.Finished = incidentCardData.Finished;
                            incidentData.Description = incidentCardData.Description;
                            incidentData.ObjectName = incidentCardData.ObjectName;
                            incidentData.NavigateTo = incidentCardData.NavigateTo;
                            incidentData.IsDispatched = incidentCardData.IsDispatched;
                            // The location is converted into the request's own location type
                            // rather than assigned directly.
                            incidentData.Location = AVLUNavigate.CreateLocation(incidentCardData.Location);

                            var incidentReq = new IncidentDataRequest();
                            incidentReq.Dev_swd_id = ParentDevice.Id.Value.ToString();
                            incidentReq.Dev_ext_id = deviceExtId;
                            // The timestamp comes from DataFramework's business time, not from the
                            // local clock.
                            incidentReq.RequestTime = DataFramework.GetBusinessTime();
                            // DISPLAY for SendIncidentCardDisplay, PRINTER for
                            // SendIncidentCardPrint.
                            incidentReq.IncidentDestination = destination;
                            incidentReq.Incident = incidentData;

                            var reqStr = XMLSerializationUtility.SerializeObject<IncidentDataRequest>(incidentReq);
                            return (ParentDevice as AbstractAVLUDevice).MakeRequest(reqStr, "IncidentDataRequest");
                        }
                    }
                }
            }
            return -1;
        }
    }
}
