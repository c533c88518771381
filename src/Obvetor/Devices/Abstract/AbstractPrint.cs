using Obvetor.Devices.Facade;
using Obvetor.Devices.Enums;
using System.Xml;

namespace Obvetor.Devices.Abstract
{
    /// <summary>
    /// Funkcjonalność drukowania.
    /// </summary>
    public abstract class AbstractPrint : AbstractDeviceCapability, IPrint
    {
        /// <summary>
        /// Metoda wysyłająca zlecenie wydruku.
        /// </summary>
        /// <param name="printData">Dane do wydrukowania.</param>
        /// <returns>Kolejkowane Id requestu.</returns>
        public abstract long SendPrint(ITextPrintData printData);

        /// <summary>
        /// Fixed for this class, so the default name and the saved Kind always say Printer.
        /// </summary>
        public override DeviceCapabilityKind Kind
        {
            get { return DeviceCapabilityKind.Printer; }
        }

        /// <summary>
        /// Printing has no settings of its own; both overrides are left empty on purpose so that
        /// only the base fields are saved.
        /// </summary>
        protected override void LoadExtraConfig(XmlNode xmlConfig)
        {
            // na razie nie ma nic do konfiguracji
        }

        protected override void FillExtraConfig(XmlDocument configXML, XmlElement configElement)
        {
            // na razie nie ma nic do konfiguracji
        }
    }
}
