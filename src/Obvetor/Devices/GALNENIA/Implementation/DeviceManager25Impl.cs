using System.Xml;
using Obvetor.Devices.GALNENIA.Abstract;
using Obvetor.ObraTix.Model.Entities.Devices;

namespace Obvetor.Devices.GALNENIA.Implementation
{
    /// <summary>
    /// Сервисный менеджер для устройств типа "PSP 25Impl". 
    /// </summary>
    public class DeviceManager25Impl : AbstractDeviceManagerGALNENIA
    {
        /// <summary>
        /// Конструктор.
        /// </summary>
        public DeviceManager25Impl()
        {
            // The three reads run in this order on every construction; the driver list,
            // configurations and requests are loaded before the manager is used.
            ReadAvaibleDevices();
            ReadDevicesConfig();
            ReadRequests();
        }

        /// <summary>
        /// Чтение имен всех имеющихся DLL с драйверами устройств.
        /// </summary>
        protected override void ReadAvaibleDevices()
        {
            this.ReadAvaibleDevices(System.Windows.Forms.Application.StartupPath + @"\Devices\", "25Impl");
        }

        /// <summary>
        /// Преобразование конфигурации устройства в XML.
        /// </summary>
        /// <param name="config">Конфигурация устройства.</param>
        /// <param name="privateConfig">Признак получения закрытой конфигурации</param>
        /// <returns>XML, представляющий данную конфигурацию.</returns>
        protected override string ConvertDeviceConfigToXML(DeviceConfig config, bool privateConfig)
        {
            // A private configuration for this device type is always an empty DeviceConfiguration
            // element under an XML declaration; nothing from config is written into it.
            if (privateConfig)
            {
                XmlDocument deviceConfig = new XmlDocument();
                deviceConfig.AppendChild(deviceConfig.CreateXmlDeclaration("1.0", "UTF-8", "yes"));
                XmlElement configRoot = deviceConfig.CreateElement("DeviceConfiguration");
                deviceConfig.AppendChild(configRoot);
                return deviceConfig.InnerXml;
            }
            // The public configuration is built from the default device XML for config.
            return this.GetDefaultDeviceXML(config).InnerXml;
        }
    }
}
