/*
 * Holds the data every device capability shares and converts it to and from a Capability XML
 * element: ids, name, description, ad hoc flag, linked entity and parent device. GetConfig writes
 * the shared elements, ending with TypeName, and then lets the subclass append its own through
 * FillExtraConfig. LoadConfig reads them back only when TypeName equals the runtime type's full
 * name, and then calls LoadExtraConfig. Subclasses supply Kind, the two extra-config hooks and
 * Clone, and can chain CloneDeviceCapability to copy the shared fields into a new instance.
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
    /// Kapability urządzenia (abstrakcyjna klasa bazowa).
    /// </summary>
    public abstract class AbstractDeviceCapability : IDeviceCapability, ICloneable
    {
        /// <summary>
        /// Nullable so a capability that has not been saved yet has no Id; GetConfig then writes an
        /// empty Id element, and LoadConfig reads it back as null.
        /// </summary>
        private long? id;
        /// <summary>
        /// Written as an empty IOPortId element when null; LoadConfig maps an empty or missing
        /// element back to null.
        /// </summary>
        private long? ioPortId;
        private bool isAdHoc;
        private string name;
        private string description;
        /// <summary>
        /// Null means no linked entity; GetConfig then omits all five Entity elements.
        /// </summary>
        private LinkedEntity linkedEntity;
        /// <summary>
        /// Neither written by GetConfig nor read by LoadConfig; CloneDeviceCapability copies the
        /// reference, so a clone points to the same parent device.
        /// </summary>
        private IDevice parentDevice;

        /// <summary>
        /// Typ kapabilności.
        /// </summary>
        public abstract DeviceCapabilityKind Kind { get; }

        /// <summary>
        /// Id kapabilności.
        /// </summary>
        public long? Id
        {
            get { return id; }
            set { id = value; }
        }

        /// <summary>
        /// Id wejscia/wyjscia
        /// </summary>
        public long? IOPortId
        {
            get { return ioPortId; }
            set { ioPortId = value; }
        }

        /// <summary>
        /// Urządzenie-matka.
        /// </summary>
        public IDevice ParentDevice
        {
            get { return parentDevice; }
            set { parentDevice = value; }
        }

        /// <summary>
        /// Flaga ustawienia funkcjonalności dla formatki.
        /// </summary>
        public bool IsAdHoc
        {
            get { return isAdHoc; }
            set { isAdHoc = value; }
        }

        /// <summary>
        /// Nazwa.
        /// </summary>
        public virtual string Name
        {
            get
            {
                // The default is stored into the field, so later reads return it without the
                // switch. GetConfig writes the field rather than this property, so it saves the
                // default only after Name has been read. A Kind with no case here leaves the value
                // null or empty.
                if (String.IsNullOrEmpty(name))    //generowanie wartości domyślnej
                {
                    switch (Kind)
                    {
                        case DeviceCapabilityKind.Alarm:
                            name = "Funkcjonalność alarmowania";
                            break;
                        case DeviceCapabilityKind.GPS:
                            name = "Funkcjonalność GPS";
                            break;
                        case DeviceCapabilityKind.IOPort:
                            name = "Funkcjonalność wejścia/wyjścia";
                            break;
                        case DeviceCapabilityKind.Printer:
                            name = "Funkcjonalność drukowania";
                            break;
                        case DeviceCapabilityKind.Status:
                            name = "Funkcjonalność statusów";
                            break;
                        case DeviceCapabilityKind.Text:
                            name = "Funkcjonalność komunikatów";
                            break;
                        case DeviceCapabilityKind.Navigate:
                            name = "Funkcjonalność nawigowania";
                            break;
                        case DeviceCapabilityKind.IncidentCard:
                            name = "Funkcjonalność karty zdarzenia";
                            break;
                    }
                }
                return name;
            }
            set { name = value; }
        }

        /// <summary>
        /// Opis.
        /// </summary>
        public string Description
        {
            get { return description; }
            set { description = value; }
        }

        /// <summary>
        /// Podłączone zasoby.
        /// </summary>
        public virtual LinkedEntity LinkedEntity
        {
            get { return linkedEntity; }
            set { linkedEntity = value; }
        }

        /// <summary>
        /// Raised only through RaiseCapabilityInvalidated, with this capability as sender.
        /// </summary>
        public event CapabilityInvalidatedEventHandler OnCapabilityInvalidated;

        /// <summary>
        /// Metoda zwracająca konfigurację kapabilności w postaci XML.
        /// </summary>
        /// <returns>Konfiguracja kapabilności w postaci XML.</returns>
        public virtual XmlElement GetConfig(XmlDocument configXML)
        {
            XmlElement configCapability = configXML.CreateElement("Capability");

            XmlElement configElement = configXML.CreateElement("Id");
            // A null Id gives an empty string through Nullable.ToString, so the element is still
            // written, just empty.
            configElement.AppendChild(configXML.CreateTextNode(id.ToString()));
            configCapability.AppendChild(configElement);

            configElement = configXML.CreateElement("IOPortId");
            configElement.AppendChild(configXML.CreateTextNode(ioPortId.HasValue ? ioPortId.Value.ToString() : String.Empty));
            configCapability.AppendChild(configElement);

            configElement = configXML.CreateElement("Name");
            configElement.AppendChild(configXML.CreateTextNode(name));
            configCapability.AppendChild(configElement);

            configElement = configXML.CreateElement("Kind");
            // Kind is stored as its short numeric value, not its name; LoadConfig does not read it
            // back, because a loaded object's Kind comes from its own type.
            configElement.AppendChild(configXML.CreateTextNode(((short)Kind).ToString()));
            configCapability.AppendChild(configElement);

            configElement = configXML.CreateElement("Description");
            configElement.AppendChild(configXML.CreateTextNode(description));
            configCapability.AppendChild(configElement);

            configElement = configXML.CreateElement("IsAdHoc");
            // Stored as Y or N; LoadConfig treats Y in any case as true and any other text as
            // false.
            configElement.AppendChild(configXML.CreateTextNode(isAdHoc ? "Y" : "N"));
            configCapability.AppendChild(configElement);

            //na podłączone zasoby
            if (linkedEntity != null)
            {
                // Entity elements are written only for a linked entity; LoadConfig treats a
                // non-empty EntityId as the sign that one exists.
                configElement = configXML.CreateElement("EntityId");
                configElement.AppendChild(configXML.CreateTextNode(linkedEntity.Id.ToString()));
                configCapability.AppendChild(configElement);

                configElement = configXML.CreateElement("EntityExtraId");
                configElement.AppendChild(configXML.CreateTextNode(linkedEntity.ExtraId.HasValue ? linkedEntity.ExtraId.Value.ToString() : String.Empty));
                configCapability.AppendChild(configElement);

                configElement = configXML.CreateElement("EntityName");
                configElement.AppendChild(configXML.CreateTextNode(linkedEntity.Name));
                configCapability.AppendChild(configElement);

                configElement = configXML.CreateElement("EntityExtraData");
                configElement.AppendChild(configXML.CreateTextNode(linkedEntity.ExtraData));
                configCapability.AppendChild(configElement);

                configElement = configXML.CreateElement("EntityKind");
                configElement.AppendChild(configXML.CreateTextNode(((short)linkedEntity.Kind).ToString()));
                configCapability.AppendChild(configElement);
            }

            configElement = configXML.CreateElement("TypeName");
            // LoadConfig compares this full type name with its own, so a config saved under a
            // different type name loads nothing into the object.
            configElement.AppendChild(configXML.CreateTextNode(GetType().FullName));
            configCapability.AppendChild(configElement);

            // Subclass elements are appended after TypeName inside the same Capability element.
            FillExtraConfig(configXML, configCapability);

            return configCapability;
        }

        /// <summary>
        /// Metoda ładowania konfiguracji kapabilności z XML.
        /// </summary>
        /// <param name="xmlConfig">Konfiguracja kapabilności w postaci XML.</param>
        public virtual void LoadConfig(XmlNode xmlConfig)
        {
            if (xmlConfig != null)
            {
                XmlNode xmlElem = xmlConfig.SelectSingleNode("TypeName");
                // When TypeName is missing, empty or names another type, the method returns
                // without changing any field. Only an object of exactly that runtime type accepts
                // the element; a base or derived type does not.
                if (xmlElem != null && !String.IsNullOrEmpty(xmlElem.InnerText) && GetType().FullName == xmlElem.InnerText)  //w zależności od typu kapabilności
                {
                    xmlElem = xmlConfig.SelectSingleNode("Id");
                    // Throws if the Id element is missing; an empty one, for example in a config
                    // saved before an Id was set, reads back as null.
                    if (!String.IsNullOrEmpty(xmlElem.InnerText))
                        id = Int64.Parse(xmlElem.InnerText);
                    else
                        id = null;

                    xmlElem = xmlConfig.SelectSingleNode("IOPortId");
                    if (xmlElem != null && !String.IsNullOrEmpty(xmlElem.InnerText))
                        ioPortId = Int64.Parse(xmlElem.InnerText);
                    else
                        ioPortId = null;

                    // Name, Description and IsAdHoc are read without null checks, so these
                    // elements must be present once TypeName matches.
                    xmlElem = xmlConfig.SelectSingleNode("Name");
                    name = xmlElem.InnerText;

                    xmlElem = xmlConfig.SelectSingleNode("Description");
                    description = xmlElem.InnerText;

                    xmlElem = xmlConfig.SelectSingleNode("IsAdHoc");
                    isAdHoc = "Y".Equals(xmlElem.InnerText, StringComparison.OrdinalIgnoreCase);

                    // When EntityId is missing or empty, the existing linkedEntity is kept, not
                    // cleared.
                    xmlElem = xmlConfig.SelectSingleNode("EntityId");
                    if (xmlElem != null && !String.IsNullOrEmpty(xmlElem.InnerText))    //na podłączone zasoby
                    {
                        Int64 entityId = Int64.Parse(xmlElem.InnerText);
                        long? entityExtraId = null;
                        string entityName = String.Empty;
                        string extraData = String.Empty;
                        // These defaults apply when the optional EntityExtraId, EntityExtraData or
                        // EntityKind elements are missing or empty; EntityName has no default and
                        // must be present.
                        LinkedEntityKind kind = LinkedEntityKind.SisVehicle;

                        xmlElem = xmlConfig.SelectSingleNode("EntityExtraId");
                        if (xmlElem != null && !String.IsNullOrEmpty(xmlElem.InnerText))
                        {
                            entityExtraId = Int64.Parse(xmlElem.InnerText);
                        }

                        xmlElem = xmlConfig.SelectSingleNode("EntityName");
                        entityName = xmlElem.InnerText;

                        xmlElem = xmlConfig.SelectSingleNode("EntityExtraData");
                        if (xmlElem != null)
                        {
                            extraData = xmlElem.InnerText;
                        }

                        xmlElem = xmlConfig.SelectSingleNode("EntityKind");
                        if (xmlElem != null && !String.IsNullOrEmpty(xmlElem.InnerText))
                        {
                            kind = (LinkedEntityKind)Int16.Parse(xmlElem.InnerText);
                        }

                        LinkedEntity le = new LinkedEntity(entityId, entityExtraId, entityName, extraData, kind);
                        // Sets the field directly and bypasses the virtual LinkedEntity setter, so
                        // subclass reset logic, such as clearing GPS or I/O data, does not run
                        // here.
                        linkedEntity = le;
                    }

                    // Called only after the shared fields have loaded, and only for a matching
                    // TypeName.
                    LoadExtraConfig(xmlConfig);
                }
            }
        }

        /// <summary>
        /// Metoda wyzwalajaca zdarzenie kapabilnosci.
        /// </summary>
        public virtual void RaiseCapabilityInvalidated()
        {
            // With no subscribers the call does nothing.
            if (OnCapabilityInvalidated != null)
            {
                OnCapabilityInvalidated(this, new CapabilityInvalidatedEventArgs());
            }
        }

        /// <summary>
        /// Copies the shared state into an instance created by a subclass. The linked entity is
        /// cloned rather than shared, while a null source entity leaves the target's own entity in
        /// place. The overrides shown call this base first and then copy their own fields.
        /// </summary>
        protected virtual void CloneDeviceCapability(AbstractDeviceCapability capability)
        {
            capability.description = this.description;
            capability.id = this.id;
            capability.ioPortId = this.ioPortId;
            capability.isAdHoc = this.isAdHoc;
            capability.name = this.name;
            capability.parentDevice = this.parentDevice;
            if (this.linkedEntity != null)
            {
                capability.linkedEntity = this.linkedEntity.Clone() as LinkedEntity;
            }
        }

        /// <summary>
        /// Metoda uzupełniająca konfigurację kapabilności w postaci XML.
        /// </summary>
        /// <returns>Konfiguracja kapabilności w postaci XML.</returns>
        protected abstract void FillExtraConfig(XmlDocument configXML, XmlElement configElement);

        /// <summary>
        /// Metoda ładowania konfiguracji kapabilności z XML.
        /// </summary>
        /// <param name="xmlConfig">Konfiguracja kapabilności w postaci XML.</param>
        protected abstract void LoadExtraConfig(XmlNode xmlConfig);


        #region ICloneable Members

        /// <summary>
        /// Each subclass creates the copy; CloneDeviceCapability can fill the shared fields of the
        /// new object.
        /// </summary>
        public abstract object Clone();

        #endregion
    }
}
