using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.Reflection;
using Obvetor.Devices.Implementation;
using Obvetor.Devices.Enums;
using Obvetor.Devices.Facade;
using Obvetor.Devices.EventArgs;

namespace Obvetor.Devices.Abstract {
    /// <summary>
    /// Abstrakter generischer Device-Container.
    /// </summary>
    public abstract class AbstractDevice : IDevice, ICloneable {
        #region Constructors
        /// <summary>
        /// Konstruktor.
        /// </summary>
        protected AbstractDevice() {
        }
        #endregion

        #region Public members
        /// <summary>
        /// Gibt den Device-Zustand an.
        /// </summary>
        public virtual DeviceAvailabilityState AvaibilityState {
            get {
                // New is only a starting value; every branch below overwrites it.
                DeviceAvailabilityState result = DeviceAvailabilityState.New;

                if (parentDevice != null) {
                    if ((parentDevice.AvaibilityState & DeviceAvailabilityState.Available) == DeviceAvailabilityState.Available) {
                        // When the parent has Available, that bit is removed from the parent's
                        // flags and only this device's own flags decide it; any other parent flag
                        // is still inherited. With a Disabled parent (Available not set), all
                        // parent flags are merged in, so the child can never look more available
                        // than its parent lets it.
                        result = (parentDevice.AvaibilityState ^ DeviceAvailabilityState.Available) | avaibilityState;
                    }
                    else {
                        result = parentDevice.AvaibilityState | avaibilityState;
                    }
                }
                else {
                    // With no parent, the result is the raw state of this device alone.
                    result = avaibilityState;
                }
            
                return result;
            }
            protected set {
                // The comparison is made before assigning, so setting the same value again raises
                // no DeviceChanged event.
                bool changes = avaibilityState != value;
                
                avaibilityState = value;

                if (changes) {
                    // A change of state is passed down to all child devices as well, because their
                    // combined state depends on this one.
                    RaiseDeviceChanged(this, DeviceChangeKind.AvaibilityState, true);
                }
            }
        }

        /// <summary>
        /// Id des Devices aus der DB (lokale Devices) oder der Connection-Config Datei.
        /// </summary>
        public long? Id {
            get {
                return id;
            }
            set {
                id = value;
            }
        }

        /// <summary>
        /// Externe Id des Device im RequestManager.
        /// </summary>
        public string ExtId {
            get {
                return extId;
            }
            set {
                extId = value;
            }
        }

        /// <summary>
        /// Name des Device (wird vom User bestimmt).
        /// Muss optionell sein, da der User im Obvetor-Service spaeter ein Device umbenennen kann.
        /// </summary>
        public string Name {
            get {
                return name;
            }
            set {
                name = value;
            }
        }

        /// <summary>
        /// Eine numerische Bezeichnung der Prioritaet eines Device..
        ///  Je kleiner die Zahl, desto hoeher die Prioritaet.
        /// </summary>
        public int Priority {
            get {
                return priority;
            }
            set {
                priority = value;
            }
        }

        /// <summary>
        /// Freitext zum Device (wird von den Apps gefuellt).
        /// </summary>
        public string Info {
            get {
                return info;
            }
            set {
                info = value;
            }
        }

        /// <summary>
        /// Zusaezliche Informationen zu diesem Geraet.
        /// </summary>
        public DeviceInfoData InfoData {
            get {
                if (infoData != null) {
                    // A copy is handed out, so changing the returned object never changes this
                    // device.
                    return (DeviceInfoData)infoData.Clone();
                }

                return null;
            }
            set {
                infoData = value;
            }
        }

        /// <summary>
        /// Gibt an, ob das Device aus meinem DB kommt.
        /// </summary>
        public virtual bool IsFromMyDB {
            get {
                return true;
            }
        }

        /// <summary>
        /// Gibt an, ob das Device verfuegbar ist.
        /// </summary>
        public virtual bool IsAvailable {
            // All three parts read the combined state, so a parent that is disabled, unconfigured
            // or not available makes this device unavailable too.
            get {
                return IsConfigured && IsEnabled && (AvaibilityState & DeviceAvailabilityState.Available) == DeviceAvailabilityState.Available;
            }
        }

        /// <summary>
        /// Gibt an, ob das Device konfiguriert ist.
        /// </summary>
        public virtual bool IsConfigured {
            get {
                return (AvaibilityState & DeviceAvailabilityState.Unconfigured) != DeviceAvailabilityState.Unconfigured;
            }
            set {
                // XOR clears the flag only when it is set; without the check, XOR would set it
                // when it was already clear.
                if (value && (avaibilityState & DeviceAvailabilityState.Unconfigured) == DeviceAvailabilityState.Unconfigured) {
                    // Only this device's own state is read and written here; the parent's flags stay out of it.
                    AvaibilityState = avaibilityState ^ DeviceAvailabilityState.Unconfigured;
                }
                else if (!value) {
                    AvaibilityState = avaibilityState | DeviceAvailabilityState.Unconfigured;
                }
            }
        }

        /// <summary>
        /// Gibt an, ob das Device enabled ist.
        /// </summary>
        public virtual bool IsEnabled {
            get {
                return (AvaibilityState & DeviceAvailabilityState.Disabled) != DeviceAvailabilityState.Disabled;
            }
            set {
                // As with IsConfigured, the flag is checked first so that XOR only ever clears it.
                if (value && (avaibilityState & DeviceAvailabilityState.Disabled) == DeviceAvailabilityState.Disabled) {
                    // Only this device's own state is read and written here; the parent's flags stay out of it.
                    AvaibilityState = avaibilityState ^ DeviceAvailabilityState.Disabled;
                }
                else if (!value) {
                    AvaibilityState = avaibilityState | DeviceAvailabilityState.Disabled;
                }
            }
        }

        /// <summary>
        /// Gibt das Parent Device.
        /// </summary>
        public IDevice ParentDevice {
            get {
                return parentDevice;
            }
            set {
                parentDevice = value;
            }
        }

        /// <summary>
        /// Liste der Child Devices. 
        /// </summary>
        public List<IDevice> ChildDevices {
            get {
                return childDevices;
            }
            protected set {
                // Null is replaced with an empty list, so callers can go through the list without
                // a null check.
                if (value != null) {
                    childDevices = value;
                }
                else {
                    childDevices = new List<IDevice>();
                }
            }
        }

        /// <summary>
        /// Liste der Device-Capabilities bekommt.
        /// </summary>
        public List<IDeviceCapability> CapabilityList {
            get {
                return capabilityList;
            }
            protected set {
                // Null is replaced with an empty list, for the same reason as ChildDevices.
                if (value != null) {
                    capabilityList = value;
                }
                else {
                    capabilityList = new List<IDeviceCapability>();
                }
            }
        }

        /// <summary>
        /// Liste der Teildevice-Template bekommt.
        /// </summary>
        public List<IDevice> ChildDevicesTemplates {
            get {
                // Loaded lazily on first access; after that the cached list is kept until the
                // setter replaces it.
                if (childDevicesTemplates == null) {
                    ReadChildDevicesTemplates();
                }

                return childDevicesTemplates;
            }
            set {
                childDevicesTemplates = value;
            }
        }

        /// <summary>
        /// Liste der Device-Capability-Template bekommt.
        /// </summary>
        public List<IDeviceCapability> CapabilityTemplateList {
            get {
                // Loaded lazily on first access, as with ChildDevicesTemplates.
                if (capabilityTemplateList == null) {
                    ReadCapabilitiesTemplates();
                }

                return capabilityTemplateList;
            }
            set {
                capabilityTemplateList = value;
            }
        }

        /// <summary>
        /// Liefert die Device-Hierarchie als XML.
        /// Diese ist auf der DB nicht direkt vorhanden und wird immer erst hier aufgebaut.
        /// </summary>
        /// <returns>
        /// ATTENTION: Der Inhalt von privateXmlConfig muss geheim bleiben.
        /// </returns>
        public virtual string GetPrivateConfigAsXML() {
            // Only the declaration and the root element are written here; all content comes from
            // FillDeviceExtraPrivateConfig.
            XmlDocument privateXmlConfig = new XmlDocument();

            privateXmlConfig.AppendChild(privateXmlConfig.CreateXmlDeclaration("1.0", "UTF-8", "yes"));

            XmlElement deviceConfigElement = privateXmlConfig.CreateElement("DeviceConfiguration");
            
            // The subclass adds its content before the root is attached to the document.
            FillDeviceExtraPrivateConfig(privateXmlConfig, deviceConfigElement);
            
            privateXmlConfig.AppendChild(deviceConfigElement);
            
            return privateXmlConfig.InnerXml;
        }

        /// <summary>
        /// Liefert die Device-Hierarchie als XML.
        /// Diese ist auf der DB nicht direkt vorhanden und wird immer erst hier aufgebaut.
        /// </summary>
        /// <returns>
        /// Die öffentliche Konfiguration.
        /// </returns>
        public virtual string GetPublicConfigAsXML() {
            XmlDocument publicXmlConfig = new XmlDocument();

            publicXmlConfig.AppendChild(publicXmlConfig.CreateXmlDeclaration("1.0", "UTF-8", "yes"));

            XmlElement deviceConfigElement = publicXmlConfig.CreateElement("DeviceConfiguration");

            XmlElement paramElement = publicXmlConfig.CreateElement("Id");

            // A device without an Id gives an empty Id element, because ToString on a null long?
            // returns an empty string.
            paramElement.AppendChild(publicXmlConfig.CreateTextNode(id.ToString()));
            deviceConfigElement.AppendChild(paramElement);

            paramElement = publicXmlConfig.CreateElement("ExtId");
            paramElement.AppendChild(publicXmlConfig.CreateTextNode(extId));
            deviceConfigElement.AppendChild(paramElement);

            paramElement = publicXmlConfig.CreateElement("ParentId");
            // ParentId is empty when there is no parent or the parent has no Id. LoadConfig skips
            // child entries with an empty ParentId.
            paramElement.AppendChild(publicXmlConfig.CreateTextNode(parentDevice != null && parentDevice.Id.HasValue ? parentDevice.Id.Value.ToString() : string.Empty));
            deviceConfigElement.AppendChild(paramElement);

            paramElement = publicXmlConfig.CreateElement("Name");
            paramElement.AppendChild(publicXmlConfig.CreateTextNode(name));
            deviceConfigElement.AppendChild(paramElement);

            paramElement = publicXmlConfig.CreateElement("Enabled");
            // Y/N is what LoadConfig reads back; any value other than "Y" (case ignored) counts as
            // disabled.
            paramElement.AppendChild(publicXmlConfig.CreateTextNode(IsEnabled ? "Y" : "N"));
            deviceConfigElement.AppendChild(paramElement);

            paramElement = publicXmlConfig.CreateElement("Priority");
            paramElement.AppendChild(publicXmlConfig.CreateTextNode(priority.ToString()));
            deviceConfigElement.AppendChild(paramElement);

            paramElement = publicXmlConfig.CreateElement("TypeName");
            // The full type name is checked on load; a device of another type is marked
            // Unconfigured.
            paramElement.AppendChild(publicXmlConfig.CreateTextNode(GetType().FullName));
            deviceConfigElement.AppendChild(paramElement);
            
            paramElement = publicXmlConfig.CreateElement("Info");
            paramElement.AppendChild(publicXmlConfig.CreateTextNode(info));
            deviceConfigElement.AppendChild(paramElement);

            // These elements are only written when InfoData is set. LoadConfig still reads
            // FirmwareVersion, so a config saved without InfoData will not match the version on
            // reload.
            if (infoData != null) {
                paramElement = publicXmlConfig.CreateElement("Brand");
                paramElement.AppendChild(publicXmlConfig.CreateTextNode(infoData.Brand));
                deviceConfigElement.AppendChild(paramElement);

                paramElement = publicXmlConfig.CreateElement("Model");
                paramElement.AppendChild(publicXmlConfig.CreateTextNode(infoData.Model));
                deviceConfigElement.AppendChild(paramElement);

                paramElement = publicXmlConfig.CreateElement("SpecificData");
                paramElement.AppendChild(publicXmlConfig.CreateTextNode(infoData.SpecificData));
                deviceConfigElement.AppendChild(paramElement);

                paramElement = publicXmlConfig.CreateElement("FirmwareVersion");
                paramElement.AppendChild(publicXmlConfig.CreateTextNode(infoData.Version));
                deviceConfigElement.AppendChild(paramElement);
            }

            // Subclass elements come after the base fields and before CapabilityList.
            FillDeviceExtraPublicConfig(publicXmlConfig, deviceConfigElement);

            XmlElement capabilityListElement = publicXmlConfig.CreateElement("CapabilityList");

            foreach (IDeviceCapability capability in capabilityList) {
                capabilityListElement.AppendChild(capability.GetConfig(publicXmlConfig));
            }

            deviceConfigElement.AppendChild(capabilityListElement);
           
            publicXmlConfig.AppendChild(deviceConfigElement);
           
            return publicXmlConfig.InnerXml;
        }

        /// <summary>
        /// Load device config.
        /// </summary>
        /// <param name="publicXmlConfig">Public config (also used for sending to application).</param>
        /// <param name="privateXmlConfig">Private config (must not be send to applications).</param>
        /// <param name="childrenPublicXmlConfig">Children public Configurations.</param>
        /// <param name="childrenPrivateXmlConfig">Children private Configurations.</param>
        public virtual void LoadConfig(
            string publicXmlConfig, string privateXmlConfig, 
            List<string> childrenPublicXmlConfig, List<string> childrenPrivateXmlConfig) {
            XmlDocument publicXmlDocument = new XmlDocument();
            XmlDocument privateXmlDocument = new XmlDocument();
            // Setting the resolver to null keeps LoadXml from fetching external DTDs or entities
            // named in the loaded text.
            publicXmlDocument.XmlResolver = null;
            privateXmlDocument.XmlResolver = null;

            // Both configs must be present; if either one is empty the device is marked
            // Unconfigured. Child devices are still read below if Id is already set.
            if (!string.IsNullOrEmpty(publicXmlConfig) && !string.IsNullOrEmpty(privateXmlConfig)) {
                // Set device configuration
                publicXmlDocument.LoadXml(publicXmlConfig);
                privateXmlDocument.LoadXml(privateXmlConfig);

                XmlNode dataNode = publicXmlDocument.SelectSingleNode("/DeviceConfiguration/TypeName");
                if (GetType().FullName != dataNode.InnerText) {
                    // Plain assignment replaces all flags, so a device whose type does not match
                    // loses every other state bit it had.
                    AvaibilityState = DeviceAvailabilityState.Unconfigured;
                }
                else {
                    dataNode = publicXmlDocument.SelectSingleNode("/DeviceConfiguration/FirmwareVersion");
                    // The firmware version saved in the config must match the current InfoData.
                    // Any difference marks the device Unconfigured and skips loading the rest of
                    // the fields.
                    if (infoData == null || dataNode == null || infoData.Version != dataNode.InnerText) {
                        AvaibilityState = DeviceAvailabilityState.Unconfigured;
                    }
                    else {
                        dataNode = publicXmlDocument.SelectSingleNode("/DeviceConfiguration/Id");
                        // An empty Id, for example when it was saved from a device with no Id,
                        // leaves the Id unset.
                        Id = string.IsNullOrEmpty(dataNode.InnerText) ? null : long.Parse(dataNode.InnerText);

                        dataNode = publicXmlDocument.SelectSingleNode("/DeviceConfiguration/ExtId");
                        ExtId = dataNode.InnerText;

                        dataNode = publicXmlDocument.SelectSingleNode("/DeviceConfiguration/Name");
                        Name = dataNode.InnerText;

                        dataNode = publicXmlDocument.SelectSingleNode("/DeviceConfiguration/Enabled");
                        if (!string.Equals(dataNode.InnerText, "Y", StringComparison.OrdinalIgnoreCase)) {
                            // This only ever sets Disabled; a config that says "Y" never clears a
                            // Disabled flag that was already there.
                            AvaibilityState = avaibilityState | DeviceAvailabilityState.Disabled;
                        }

                        dataNode = publicXmlDocument.SelectSingleNode("/DeviceConfiguration/Priority");
                        Priority = int.Parse(dataNode.InnerText);

                        // Set exclusive capabilities
                        foreach (XmlNode capabilityNode in publicXmlDocument.SelectNodes("//Capability")) {
                            // find capability implementation to load
                            dataNode = capabilityNode.SelectSingleNode("TypeName");

                            // Capabilities with no TypeName, or whose type has no matching
                            // template, are skipped without any error.
                            if (dataNode != null && !string.IsNullOrEmpty(dataNode.InnerText)) {
                                IDeviceCapability foundCapability = CapabilityTemplateList.FirstOrDefault(
                                    o => o.GetType().FullName.Equals(dataNode.InnerText));

                                if (foundCapability != null) {
                                    // Load capability
                                    AbstractDeviceCapability readCapability = foundCapability.Clone() as AbstractDeviceCapability;

                                    if (readCapability != null) {
                                        readCapability.LoadConfig(capabilityNode);

                                        // Loaded capabilities are added to the existing list, so
                                        // calling LoadConfig twice creates duplicate entries.
                                        CapabilityList.Add(readCapability);

                                        // Text capabilities pass their print events up through
                                        // this device.
                                        if (readCapability.Kind == DeviceCapabilityKind.Text) {
                                            ((IText)readCapability).OnTextDataUpdated
                                               += OnTextDataUpdatedEventHandler;
                                        }
                                    }
                                }
                            }
                        }

                        // The state bits from the subclass are added with OR; flags set earlier,
                        // such as Disabled, stay in place.
                        AvaibilityState = avaibilityState | GetDeviceStateAfterConfiguration();
                    }
                }
            }
            else {
                AvaibilityState = DeviceAvailabilityState.Unconfigured;
            }

            // Read all children devices
            if (Id.HasValue && childrenPublicXmlConfig != null && childrenPrivateXmlConfig != null) { 
                // Both lists are indexed by the same i, so the private list must be at least as
                // long as the public one, and its entries must match in order.
                for (int i = 0; i < childrenPublicXmlConfig.Count; i++) {
                    if (!string.IsNullOrEmpty(childrenPublicXmlConfig[i]) && !string.IsNullOrEmpty(childrenPrivateXmlConfig[i])) {
                        XmlDocument publicChildXmlDocument = new XmlDocument();
                        XmlDocument privateChildXmlDocument = new XmlDocument();
                        publicChildXmlDocument.XmlResolver = null;
                        privateChildXmlDocument.XmlResolver = null;

                        publicChildXmlDocument.LoadXml(childrenPublicXmlConfig[i]);
                        privateChildXmlDocument.LoadXml(childrenPrivateXmlConfig[i]);

                        XmlNode dataNode = publicChildXmlDocument.SelectSingleNode("/DeviceConfiguration/ParentId");
                        if (dataNode != null && !string.IsNullOrEmpty(dataNode.InnerText)) {
                            // Only children whose ParentId equals this device's Id are taken. The
                            // full lists are passed on, so each child picks out its own children.
                            if (long.Parse(dataNode.InnerText) == Id.Value) {
                                // find device implementation to load
                                dataNode = publicChildXmlDocument.SelectSingleNode("/DeviceConfiguration/TypeName");

                                if (dataNode != null && !string.IsNullOrEmpty(dataNode.InnerText)) {
                                    IDevice foundDevice = ChildDevicesTemplates.FirstOrDefault(
                                        o => o.GetType().FullName.Equals(dataNode.InnerText));

                                    // Only leaf templates become children, so loading goes down
                                    // one level from here.
                                    if (foundDevice != null && foundDevice.IsLeaf) {
                                        // Each child is cloned from its template and then loads
                                        // its own config.
                                        IDevice readChildDevice = (IDevice)foundDevice.Clone();

                                        readChildDevice.LoadConfig(childrenPublicXmlConfig[i], childrenPrivateXmlConfig[i],
                                            childrenPublicXmlConfig, childrenPrivateXmlConfig);

                                        ChildDevices.Add(readChildDevice);

                                        // Events are hooked up after loading, so the child's
                                        // Config event raised during its own LoadConfig is not
                                        // passed on.
                                        readChildDevice.OnDeviceChanged += OnDeviceChangedEventHandler;
                                        readChildDevice.OnTextDataUpdated += OnTextDataUpdatedEventHandler;
                                    }
                                }
                            }
                        }
                    }
                }
            }

            // Extra config is loaded only when this device ended up configured; the documents may
            // be empty if the strings were empty.
            if (IsConfigured) {
                LoadExtraConfig(publicXmlDocument, privateXmlDocument);
            }

            // A Config change is raised at the end even when loading failed.
            RaiseDeviceChanged(this, DeviceChangeKind.Config, true);
        }

        /// <summary>
        /// Gibt die Liste der IDeviceCapability, weche die geforderte Art Entity enthalten.
        /// </summary>
        /// <param name="id">Ueiginal Id of the entity</param>        
        /// <returns>Liste der Entity-Capabilities </returns>
        public virtual List<IDeviceCapability> GetCapabilityByEntityId(long id) {
            List<IDeviceCapability> capabilityList = new List<IDeviceCapability>();

            GetCapabilityByEntityId<IDeviceCapability>(id, this, ref capabilityList);

            return capabilityList;
        }

        /// <summary>
        /// Gibt die Liste der IDeviceCapability, weche die geforderte Art Entity enthalten.
        /// </summary>
        /// <typeparam name="DeviceCapabilityType">Art der IDeviceCapability</typeparam>
        /// <param name="id">Ueiginal Id of the entity</param>        
        /// <returns>Liste der Entity-Capabilities </returns>
        public virtual List<DeviceCapabilityType> GetCapabilityByEntityId<DeviceCapabilityType>(long id) where DeviceCapabilityType : IDeviceCapability {
            List<DeviceCapabilityType> capabilityList = new List<DeviceCapabilityType>();

            GetCapabilityByEntityId<DeviceCapabilityType>(id, this, ref capabilityList);

            return capabilityList;
        }

        /// <summary>
        /// Gibt an, ob die als Link geforderte Entity in den vorhandenen verfuegbaren Entities vorkommt.
        /// </summary>
        /// <param name="entityId"></param>
        /// <returns></returns>
        public virtual bool IsEntityDevicePresentAndAvaible(long entityId) {
            return IsEntityDevicePresentAndAvaible(this, entityId);
        }

        /// <summary>
        /// Clone.
        /// </summary>
        /// <returns>Cloned instance.</returns>
        public abstract object Clone();
        #endregion

        #region Public properties
        /// <summary>
        /// Zeigt an, ob das Device ein Leaf ist.
        /// </summary>
        public abstract bool IsLeaf {
            get;
        }

        /// <summary>
        /// Gibt an, ob Device ist virtuell ist.
        /// </summary>
        public abstract bool IsVirtual {
            get;
        }

        /// <summary>
        /// Device-Kind Obvetor2.0.
        /// </summary>
        public abstract DeviceKind Kind {
            get;
        }
        #endregion
        
        #region Public methods
        /// <summary>
        /// Die Konfiguration des idspezifischen Device-Teils.
        /// </summary>
        /// <param name="otherDevices">Alle anderen Devices, die schon konfiguriert wurden.</param>
        public abstract bool MakeConfig(List<IDevice> otherDevices);

        /// <summary>
        /// Loads extra configuration if needed.
        /// </summary>
        /// <param name="publicXmlConfig">Public config (also used for sending to application).</param>
        /// <param name="privateXmlConfig">Private config (must not be send to applications).</param>
        public abstract void LoadExtraConfig(XmlDocument publicXmlConfig, XmlDocument privateXmlConfig);
        #endregion

        #region Protected members
        /// <summary>
        /// Device manager.
        /// </summary>
        protected IDeviceManager Manager {
            get {
                return manager;
            }
            set {
                manager = value;
            }
        }

        /// <summary>
        /// Eigener Device-Zustand ohne Beruecksichtigung des Parent Device und ohne Event.
        /// </summary>
        protected DeviceAvailabilityState RawAvaibilityState {
            get {
                return avaibilityState;
            }
            set {
                avaibilityState = value;
            }
        }

        /// <summary>
        /// Liest die Device-Capabilities Templates aus der DB.
        /// </summary>
        protected abstract void ReadCapabilitiesTemplates();

        /// <summary>
        /// Liest die Device-Teil Templates aus der DB.
        /// </summary>
        protected abstract void ReadChildDevicesTemplates();

        /// <summary>
        /// Serialize extra config for device.
        /// </summary>
        /// <param name="configXML">Device configuration XML document.</param>
        /// <param name="rootElement">Root element of the existing configuration XML document.</param>
        protected abstract void FillDeviceExtraPublicConfig(XmlDocument configXML, XmlElement rootElement);

        /// <summary>
        /// Serialize extra config for device.
        /// </summary>
        /// <param name="configXML">Device configuration XML document.</param>
        /// <param name="rootElement">Root element of the existing configuration XML document.</param>
        protected abstract void FillDeviceExtraPrivateConfig(XmlDocument configXML, XmlElement rootElement);

        /// <summary>
        /// Liefert den DeviceAvailabilityState nach erfolgreicher Konfigurationsladung.
        /// </summary>
        /// <returns></returns>
        protected virtual DeviceAvailabilityState GetDeviceStateAfterConfiguration() {
            return DeviceAvailabilityState.Available;
        }

        /// <summary>
        /// Daten von diesem Objekt der Instanz des Methodparameter uebertragen.
        /// </summary>
        /// <param name="device">Device-Klon.</param>
        protected virtual void CloneDevice(AbstractDevice device) {
            // The raw state is copied, not the combined one, so the clone's combined state depends
            // on the parent it gets later.
            device.avaibilityState = avaibilityState;
            device.parentDevice = parentDevice;
            device.id = id;
            device.extId = extId;
            device.info = info;
            device.manager = manager;
            device.name = name;
            device.priority = priority;

            if (infoData != null) {
                device.infoData = (DeviceInfoData)infoData.Clone();
            }

            if (childDevicesTemplates != null) {
                device.childDevicesTemplates = new List<IDevice>();

                foreach (AbstractDevice idchildDeviceTemplate in childDevicesTemplates) {
                    // The template's parent is set to null for the duration of Clone, so a
                    // CloneDevice that copies parentDevice does not carry the old parent into the
                    // clone. It is set back to this afterwards.
                    idchildDeviceTemplate.parentDevice = null;
                    IDevice idchildDevice = (IDevice)idchildDeviceTemplate.Clone();
                    ((AbstractDevice)idchildDevice).parentDevice = device;

                    device.childDevicesTemplates.Add(idchildDevice);

                    // Setting the parent to this, rather than the previous value, also claims a
                    // template whose parent was something else.
                    idchildDeviceTemplate.parentDevice = this;
                }
            }

            if (childDevices != null) {
                device.childDevices = new List<IDevice>();
                foreach (AbstractDevice idchildDevice in childDevices) {
                    // Same detach, clone and reattach order as for the templates.
                    idchildDevice.parentDevice = null;
                    IDevice idclonedChildDevice = (IDevice)idchildDevice.Clone();
                    ((AbstractDevice)idclonedChildDevice).parentDevice = device;

                    device.childDevices.Add(idclonedChildDevice);

                    idchildDevice.parentDevice = this;
                }
            }

            if (capabilityTemplateList != null) {
                device.capabilityTemplateList = new List<IDeviceCapability>();
                foreach (AbstractDeviceCapability idcapabilityTemplate in capabilityTemplateList) {
                    // Capabilities are detached and reattached the same way, so each cloned
                    // capability points to the cloned device.
                    idcapabilityTemplate.ParentDevice = null;
                    IDeviceCapability idcapability = (IDeviceCapability)idcapabilityTemplate.Clone();
                    ((AbstractDeviceCapability)idcapability).ParentDevice = device;

                    device.capabilityTemplateList.Add(idcapability);

                    idcapabilityTemplate.ParentDevice = this;
                }
            }

            if (capabilityList != null) {
                device.capabilityList = new List<IDeviceCapability>();
                foreach (AbstractDeviceCapability idcapability in capabilityList) {
                    // Same pattern for the live capabilities; the loop cast fails for any entry
                    // that is not an AbstractDeviceCapability.
                    idcapability.ParentDevice = null;
                    IDeviceCapability idclonedCapability = (IDeviceCapability)idcapability.Clone();
                    ((AbstractDeviceCapability)idclonedCapability).ParentDevice = device;

                    device.capabilityList.Add(idclonedCapability);

                    idcapability.ParentDevice = this;
                }
            }
        }
        #endregion
        
        #region Events
        /// <summary>
        /// Event handler for DeviceChanged-Event.
        /// Force evening of device changed if any capability or child device changes.
        /// </summary>
        /// <param name="sender">Event sender.</param>
        /// <param name="args">Event arguments describing device change.</param>
        protected void OnDeviceChangedEventHandler(object sender, DeviceChangedEventArgs args) {
            // Events from children keep the original device in args but are raised with this as
            // sender; withChildren is false so the event does not go back down to the children.
            RaiseDeviceChanged(args.Device, args.ChangeKind, false);
        }

        /// <summary>
        /// Raise DeviceChanged event.
        /// </summary>
        /// <param name="device">Device that has changed.</param>
        /// <param name="changeKind">Kind of the change.</param>
        /// <param name="withChildren">If the change kind must be related to the childrent too.</param>
        protected virtual void RaiseDeviceChanged(IDevice device, DeviceChangeKind changeKind, bool withChildren) {
            if (OnDeviceChanged != null) {
                // Listeners are notified first, before capabilities are invalidated or children
                // are told.
                OnDeviceChanged(this, new DeviceChangedEventArgs(device, changeKind));
            }

            if (changeKind == DeviceChangeKind.AvaibilityState) {
                // Availability is the combined value, so a parent that goes unavailable
                // invalidates the capabilities here as well.
                if (!IsAvailable) {
                    // Raise CapabilityInvalidated event for all capabilities.
                    foreach (AbstractDeviceCapability idcapabilityTemplate in CapabilityList) {
                        idcapabilityTemplate.RaiseCapabilityInvalidated();
                    }
                }

                // Force change through child devices
                if (withChildren) {
                    // Each child raises the event itself and goes down further. Because child
                    // events are hooked up to this device, this device gets each of them again
                    // through OnDeviceChangedEventHandler.
                    foreach (AbstractDevice idchildDevice in ChildDevices) {
                        idchildDevice.RaiseDeviceChanged(idchildDevice, changeKind, true);
                    }
                }
            }
        }

        /// <summary>
        /// Event handler for Text event.
        /// </summary>
        /// <param name="sender">Event sender.</param>
        /// <param name="args">Event arguments describing device change.</param>
        protected void OnTextDataUpdatedEventHandler(object sender, TextDataUpdatedEventArgs args) {
            // Sender is passed on as the capability, so a text event coming from a child device
            // keeps the original capability, since child devices raise with the capability as
            // sender.
            RaiseTextDataUpdated(sender as IText, args.TextData);
        }

        /// <summary>
        /// Raise TextDataUpdated event.
        /// </summary>
        /// <param name="textCapability">Text capability that fired the event.</param>
        protected virtual void RaiseTextDataUpdated(IText textCapability, ITextPrintData textData) {
            if (OnTextDataUpdated != null) {
                OnTextDataUpdated(textCapability, new TextDataUpdatedEventArgs(textData));
            }
        }

        /// <summary>
        /// Event wenn das Device sich aendert.
        /// </summary>
        public event DeviceChangedEventHandler OnDeviceChanged;

        /// <summary>
        /// Event wenn das Device Text drucken will.
        /// </summary>
        public event TextDataUpdatedEventHandler OnTextDataUpdated;
        #endregion
        
        #region Private methods
        /// <summary>
        /// Gibt die Liste der IDeviceCapability, weche die geforderte Art Entity enthalten.
        /// </summary>
        /// <typeparam name="DeviceCapabilityType">Art der IDeviceCapability</typeparam>
        /// <param name="id">Original Id of the entity</param>        
        /// <param name="device">Device</param>
        /// <param name="capabilityList">Liste der Entity-Capabilities</param>
        private void GetCapabilityByEntityId<DeviceCapabilityType>(
            long id, IDevice device, ref List<DeviceCapabilityType> capabilityList) where DeviceCapabilityType : IDeviceCapability {
            // An unavailable device is skipped together with its whole subtree, even if some
            // children would be available on their own.
            if (device.IsAvailable) {
                foreach (IDeviceCapability capability in device.CapabilityList) {
                    // Capabilities with no LinkedEntity are skipped.
                    if (capability.LinkedEntity != null && capability.LinkedEntity.Id == id && 
                        capability.GetType().GetInterfaces().Contains(typeof(DeviceCapabilityType))) {
                        capabilityList.Add((DeviceCapabilityType)capability);
                    }
                }

                foreach (IDevice childDevice in device.ChildDevices) {
                    GetCapabilityByEntityId<DeviceCapabilityType>(id, childDevice, ref capabilityList);
                }
            }
        }

        /// <summary>
        /// Gibt an, ob die als Link geforderte Entity in den vorhandenen verfuegbaren Entities vorkommt und damit gefunden wird.
        /// </summary>
        /// <param name="device">Device</param>
        /// <param name="entityId">Entity</param>
        /// <returns></returns>
        private bool IsEntityDevicePresentAndAvaible(IDevice device, long entityId) {
            // Same pruning as the capability search: an unavailable device hides all its children.
            if (device.IsAvailable) {
                foreach (IDeviceCapability capability in device.CapabilityList) {
                    if (capability.LinkedEntity != null && capability.LinkedEntity.Id == entityId) {
                        return true;
                    }
                }

                foreach (IDevice childDevice in device.ChildDevices) {
                    // Returns at the first match found in depth-first order.
                    if (IsEntityDevicePresentAndAvaible(childDevice, entityId)) {
                        return true;
                    }
                }
            }

            return false;
        }
        #endregion

        #region Private fields
        /// <summary>
        /// Device manager.
        /// </summary>
        private IDeviceManager manager;

        /// <summary>
        /// Id des Elterngeraetes.
        /// </summary>
        private IDevice parentDevice;

        /// <summary>
        /// Die Templates von den möglichen Teilgeräten.
        /// </summary>
        private List<IDevice> childDevicesTemplates;

        /// <summary>
        /// Die Liste der aktuellen Teilgeräten (für die App sichtbar).
        /// </summary>
        private List<IDevice> childDevices = new List<IDevice>();

        /// <summary>
        /// Liste der Device-Capability Template.
        /// </summary>
        private List<IDeviceCapability> capabilityTemplateList;

        /// <summary>
        /// Liste der Device-Capabilities (für die App sichtbar).
        /// </summary>
        private List<IDeviceCapability> capabilityList = new List<IDeviceCapability>();

        /// <summary>
        /// Avaibility state.
        /// </summary>
        private DeviceAvailabilityState avaibilityState;

        private long? id;
        private string extId;
        private string name;
        private int priority;
        private string info;
        private DeviceInfoData infoData;
        #endregion
    }
}
