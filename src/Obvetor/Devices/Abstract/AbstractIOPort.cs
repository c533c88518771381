/*
 * Base for input/output port capabilities. It holds the latest port data, and when new data
 * arrives through RefreshIOPortData it first marks it Modified or Unchanged against the previous
 * value, then stores it and raises OnIOPortDataUpdated. Changing the linked entity to a different
 * one clears the stored data. The manual-refresh and read-only flags are persisted after TypeName
 * through FillExtraConfig and LoadExtraConfig, while the auto-refresh mode and the change
 * threshold are only copied by cloning. Subclasses supply RefreshRequest and SetIO.
 */
using System;
using System.Xml;
using Obvetor.Devices.Enums;
using Obvetor.Devices.EventArgs;
using Obvetor.Devices.Facade;
using Obvetor.Devices.Implementation;

namespace Obvetor.Devices.Abstract
{
    /// <summary>
    /// Wejście/Wyjście.
    /// </summary>
    public abstract class AbstractIOPort : AbstractDeviceCapability, IIOPort
    {
        private IIOPortData ioPortData;
        private bool isManualRefreshAvailable;
        private bool isReadOnly;
        /// <summary>
        /// Kept as object with no type rule here; it is not saved to config, and cloning copies the
        /// reference.
        /// </summary>
        private object valueChangeTreshold;

        public event IOPortDataUpdatedEventHandler OnIOPortDataUpdated;
        /// <summary>
        /// Starts as Unknown; it is not saved to config and is only copied on clone.
        /// </summary>
        private DeviceAutoRefreshMode autoRefreshMode = DeviceAutoRefreshMode.Unknown;

        public DeviceAutoRefreshMode AutoRefreshMode
        {
            get { return autoRefreshMode; }
            set { autoRefreshMode = value; }
        }

        /// <summary>
        /// Dane ze wejścia/wyjścia.
        /// </summary>
        public IIOPortData IOPortData
        {
            get { return ioPortData; }
            protected set { ioPortData = value; }
        }

        /// <summary>
        /// Flaga ręcznego odśwież
        /// </summary>
        public bool IsManualRefreshAvailable
        {
            get { return isManualRefreshAvailable; }
            set { isManualRefreshAvailable = value; }
        }

        /// <summary>
        /// Flaga informująca czy dane wyjściowe mogą być modyfikowane.
        /// </summary>
        public virtual bool IsReadOnly
        {
            get { return isReadOnly; }
            set { isReadOnly = value; }
        }

        /// <summary>
        /// Próg zmiany wartości do wyzwolenia zdarzenia zmiany stanu wejścia.
        /// </summary>
        public object ValueChangeTreshold
        {
            get { return valueChangeTreshold; }
            set { valueChangeTreshold = value; }
        }

        /// <summary>
        /// Podłączony zasób w sposób unikalny określa stan urządzenia.
        /// </summary>
        public override LinkedEntity LinkedEntity
        {
            get
            {
                return base.LinkedEntity;
            }
            set  //!!! ustawienie podłączonego zasobu reinicjuje dane wejścia/wyjścia
            {
                // Port data is cleared when the entity is removed, when none was linked before, or
                // when the Id differs; a new object with the same Id keeps it.
                if (value == null || base.LinkedEntity == null || base.LinkedEntity.Id != value.Id)
                {
                    ioPortData = null;
                }
                base.LinkedEntity = value;
            }
        }

        /// <summary>
        /// Typ kapabilności.
        /// </summary>
        public override DeviceCapabilityKind Kind
        {
            get
            {
                return DeviceCapabilityKind.IOPort;
            }
        }

        /// <summary>
        /// Metoda pobierająca bieżące dane wejścia/wyjścia.
        /// </summary>
        /// <returns>Requestd ID.</returns>
        public abstract long RefreshRequest();

        /// <summary>
        /// Metoda wywoływana po otrzymaniu danych z wejścia/wyjścia.
        /// </summary>
        /// <param name="newIOPortData">Dane z wejścia/wyjścia.</param>
        public virtual void RefreshIOPortData(IIOPortData newIOPortData)
        {
            if (newIOPortData != null)
            {
                // The status must be set before the field is replaced, because it compares against
                // the previous data still held in ioPortData.
                SetIOPortDataModifyStatus(ref newIOPortData);
                ioPortData = newIOPortData;
                RaiseIOPortDataUpdated();
            }
        }

        /// <summary>
        /// Metoda wysyłająca zlecenie zmiany danych wyjściowych.
        /// </summary>
        /// <param name="ioPortData">Stan wyjścia.</param>
        /// <returns>Id requestu.</returns>
        public abstract long SetIO(IIOPortData ioPortData);

        protected override void LoadExtraConfig(XmlNode xmlConfig)
        {
            if (xmlConfig != null)
            {
                XmlNode xmlElem = xmlConfig.SelectSingleNode("IsManualRefreshAvailable");
                if (xmlElem != null && !String.IsNullOrEmpty(xmlElem.InnerText))
                    isManualRefreshAvailable = "Y".Equals(xmlElem.InnerText, StringComparison.OrdinalIgnoreCase);
                else
                    isManualRefreshAvailable = false;

                // A missing or empty IsReadOnly element makes the port read-only, unlike
                // IsManualRefreshAvailable, which then defaults to false.
                xmlElem = xmlConfig.SelectSingleNode("IsReadOnly");
                if (xmlElem != null && !String.IsNullOrEmpty(xmlElem.InnerText))
                    isReadOnly = "Y".Equals(xmlElem.InnerText, StringComparison.OrdinalIgnoreCase);
                else
                    isReadOnly = true;
            }
        }

        protected override void FillExtraConfig(XmlDocument configXML, XmlElement configElement)
        {
            if (configXML != null && configElement != null)
            {
                XmlElement configElem = configXML.CreateElement("IsManualRefreshAvailable");
                configElem.AppendChild(configXML.CreateTextNode(isManualRefreshAvailable ? "Y" : "N"));
                configElement.AppendChild(configElem);

                configElem = configXML.CreateElement("IsReadOnly");
                configElem.AppendChild(configXML.CreateTextNode(isReadOnly ? "Y" : "N"));
                configElement.AppendChild(configElem);
            }
        }

        /// <summary>
        /// Metoda ustawiająca status modyfikacji stanu IO.
        /// </summary>
        /// <param name="newIOPortData">Nowe dane IO.</param>
        protected void SetIOPortDataModifyStatus(ref IIOPortData newIOPortData)
        {
            if (newIOPortData != null)
            {
                // Modified is the default, and it stays when there is no previous data or when the
                // value differs.
                newIOPortData.ModifyStatus = IOPortModifyStatus.Modified;
                if (ioPortData != null)
                {
                    // Uses Equals on the previous value, and two null values also count as
                    // unchanged. For example, previous 1 and new 1 give Unchanged, while previous
                    // null and new 1 give Modified.
                    if ((ioPortData.Value != null && ioPortData.Value.Equals(newIOPortData.Value)) ||
                        (ioPortData.Value == null && newIOPortData.Value == null))
                    {
                        newIOPortData.ModifyStatus = IOPortModifyStatus.Unchanged;
                    }
                }
            }
        }

        /// <summary>
        /// Metoda zwracająca informację o ustawieniu zdarzenia OnIOPortDataUpdated.
        /// </summary>
        /// <returns>Informacja.</returns>
        protected bool IsIOPortDataUpdatedEventHandlerPresent()
        {
            return OnIOPortDataUpdated != null;
        }

        /// <summary>
        /// Metoda uruchamiająca zdarzenie OnIOPortDataUpdated.
        /// </summary>
        protected virtual void RaiseIOPortDataUpdated()
        {
            if (OnIOPortDataUpdated != null)
            {
                // Passes the stored data, which already carries the modify status set during the
                // refresh.
                OnIOPortDataUpdated(this, new IOPortDataUpdatedEventArgs(ioPortData));
            }
        }

        protected override void CloneDeviceCapability(AbstractDeviceCapability capability)
        {
            base.CloneDeviceCapability(capability);
            // Port fields are copied only when the target's Kind is IOPort. The data is cloned,
            // and a null source leaves the target's data as it was.
            if (capability.Kind == DeviceCapabilityKind.IOPort)
            {
                (capability as AbstractIOPort).autoRefreshMode = this.autoRefreshMode;
                (capability as AbstractIOPort).isManualRefreshAvailable = this.isManualRefreshAvailable;
                (capability as AbstractIOPort).isReadOnly = this.isReadOnly;
                (capability as AbstractIOPort).valueChangeTreshold = this.valueChangeTreshold;
                if (this.ioPortData != null)
                {
                    (capability as AbstractIOPort).ioPortData = this.ioPortData.Clone() as IIOPortData;
                }
            }
        }
    }
}
