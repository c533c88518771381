/*
 * Declares the device service: reading and saving device configuration, listing entities to link,
 * and reading or saving AVLU clients, URI resources and access protocols. It also covers listing
 * requests and querying device messages.
 */
using Obvetor.ObraTix.Model.Abstract.Communicator;
using Obvetor.ObraTix.Model.Entities.Devices;
using Obvetor.ObraTix.Services.Facade;
using Obvetor.Devices.Enums;
using Obvetor.Devices.Implementation;
using System;
using System.Collections.Generic;
using Obvetor.ObraTix.Filters;

namespace Obvetor.ObraTix.Services.Facade.Devices
{

    public interface IDevicesService : IGenericBusinessService<ISharedServicesFactory>
    {
        List<DeviceConfig> GetDevicesConfig();

        List<DeviceConfig> GetSimpleDevicesConfig();

        DeviceConfig GetSimpleDeviceConfig(long deviceId);

        /// <summary>
        /// Receives both the edited and the previous list of configurations.
        /// </summary>
        bool SaveDevicesConfig(List<DeviceConfig> newDeviceList, List<DeviceConfig> oldDeviceList);

        List<LinkedEntity> GetEntitiesToLink(LinkedEntityKind entityKind, long ouId);

        List<AVLUClient> GetClients();

        List<AVLUURIResource> GetURIResources();

        List<AVLUURIAccessProtocol> GetURIAccessProtocols();

        List<AVLURequest> GetRequestList();

        List<DeviceMessage> GetCurrentDeviceMessages();

        /// <summary>
        /// This overload filters communicator messages by direction flags, an IFilterList for dates
        /// and an archived-only flag. Its search string applies to the fields chosen by the three
        /// search flags. The other overload returns device messages between two times, with extra
        /// WHERE text.
        /// </summary>
        List<ICommunicatorMessage> GetDeviceMessages(string prioritySql, bool incoming, bool outgoing, IFilterList dateSql, string searchString,
            bool searchTitleString, bool searchSenderNameString, bool searchRecipientNameString, bool archivedOnly);

        List<DeviceMessage> GetDeviceMessages(DateTime from, DateTime to, string additionalWhere);
        
        bool SaveURIResources(List<AVLUURIResource> uriResourceList);

        bool SaveAVLUClients(List<AVLUClient> avluClientList);

        bool SaveAVLUAccessProtocols(bool httpEnabled, bool httpsEnabled, bool x509Enabled);

        string CheckDeviceExtId(string devExtId, long? deviceId);

    }

}
