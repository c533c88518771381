/*
 * Declares the contracts for device configurations in the GUI facade. A base config exposes
 * identity, enabled state, parent device, info and client objects, and validation, loading and
 * client-update calls. A terminal variant adds a linked entity. I/O port and incident card
 * capability configs mix in flags for manual refresh and geocoding.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Obvetor.Devices.Facade;
using Obvetor.Devices.Implementation;
using Obvetor.ObraTix.Model.Entities.Dictionaries;
using Obvetor.ObraTix.Model.Entities.Devices;

namespace Obvetor.Devices.GALNENIA.Facade.GUI
{
    public interface IDeviceConfig
    {
        string DeviceName { get; }
        string DeviceExtId { get; }
        bool IsEnabled { get; }

        IDevice ParentDevice { get; }
        string DeviceInfo { get; }
        DeviceInfoData InfoData { get; }

        AVLUClient Client { get; }
        AVLUClientDevice DeviceClient { get; }

        bool ValidateDevice();
        void LoadDevice(IDevice device, List<IDevice> otherDevices);
        void UpdateDeviceClient();
    }

    //Конфигурация, связанная с пользовательским устройством.
    //Могут быть и другие типы конфигураций, не связанные с конкретным устройством (глобальные настройки)
    public interface IDeviceTerminalConfig : IDeviceConfig
    {
        LinkedEntity LinkedTo { get; }
    }

    public interface IRefreshableCapability
    {
        bool IsManualRefreshAvailable { get; }        
    }

    public interface IIOPortCapabilityConfig: ICapabilityConfig, IRefreshableCapability
    {
        bool IsReadOnly {get;}
        DeviceIODictionaryValue IOPort { get; }
        /// <summary>
        /// Typed as object, so each implementation chooses the threshold's actual type.
        /// </summary>
        object ValueChangeTreshold { get; }
    }

    /// <summary>
    /// Through IGeocodingCapability, incident card configs also expose IsGeocodingAvailable
    /// alongside the printing flag.
    /// </summary>
    public interface IIncidentCardCapabilityConfig: ICapabilityConfig, IGeocodingCapability
    {
        bool IsIncidentCardPrintingAvailable { get; }
    }
    
    public interface IGeocodingCapability
    {
        bool IsGeocodingAvailable { get; }
    }
}
