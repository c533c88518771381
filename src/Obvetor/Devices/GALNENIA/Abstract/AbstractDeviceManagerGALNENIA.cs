/*
 * Turns stored device configuration records into live device objects and writes device state back
 * into configuration records. It also reacts to AVLU frames that arrive over the XACC channel.
 * ReadAvaibleDevices fills TemplateList by reflection, and ReadDevicesConfig then clones a
 * template for each stored root config whose TypeName matches. ReadDevicesConfig finds nothing to
 * load until ReadAvaibleDevices has put matching types in TemplateList. Saving runs
 * SaveDevicesConfig, then FillDeviceConfig, then FillDeviceCapabilityConfig, and hands both the
 * new and the stored record lists to the devices service. The constructor subscribes
 * ProcessAVLUFrame and asks for client availability. That handler updates the AVLU devices in
 * DeviceList, adds or updates entries in RequestList, or reloads DeviceList when another client
 * asks. Device events are re-raised through overrides that log exceptions from the base class
 * instead of throwing them.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml;
using Obvetor.AVLUniversal.DataModel;
using Obvetor.AVLUniversal.DataModel.ClientAvaibilityModel;
using Obvetor.AVLUniversal.DataModel.RequestModel;
using Obvetor.Devices.Attributes;
using Obvetor.Devices.Enums;
using Obvetor.Devices.EventArgs;
using Obvetor.Devices.Facade;
using Obvetor.Devices.Implementation;
using Obvetor.Devices.Abstract;
using Obvetor.Devices.GALNENIA.Abstract.AVLU;
using Obvetor.ObraTix.DictionaryFrameworks;
using Obvetor.ObraTix.Model.Entities.Devices;
using Obvetor.XACCv3;
using Obvetor.XACCv3.Frames;
using static Obvetor.XACCv3.Frames.XFrame;




namespace Obvetor.Devices.GALNENIA.Abstract
{
    /// <summary>
    /// Classe principal para o gerenciamento de dispositivos de GALNENIA.
    /// </summary>
    public abstract class AbstractDeviceManagerGALNENIA : AbstractDeviceManager
    {
        /// <summary>
        /// Converte a configuração do dispositivo para o formato XML.
        /// </summary>
        /// <param name="config">Configuração a ser convertida para XML.</param>
        /// <param name="privateConfig">Indica se será a configuração pública ou privada.</param>
        /// <returns>Configuração do dispositivo em formato XML.</returns>
        protected abstract string ConvertDeviceConfigToXML(DeviceConfig config, bool privateConfig);

        /// <summary>
        /// Construtor da classe.
        /// </summary>
        public AbstractDeviceManagerGALNENIA()
        {
            // The subscription is registered before the availability ask below is sent, so
            // ProcessAVLUFrame is already attached when the XcnAVLUClientAvaibility reply comes
            // back.
            DictionaryFramework.XACC.AddSubscription(XCommandClass.AVLU, ProcessAVLUFrame);

            // The frame carries only a command number and no record or XML payload. The answer
            // arrives as an XcnAVLUClientAvaibility frame and is spread over the AVLU devices in
            // DeviceList.
            XAVLUFrame.XAVLUData frameData = new XAVLUFrame.XAVLUData();
            frameData.CommandNumber = XAVLUFrame.XcnAVLUClientAvaibilityAsk;
            DictionaryFramework.XACC.Send(frameData);
        }

        #region AbstractDeviceManager Members

        /// <summary>
        /// Lê a configuração dos dispositivos.
        /// </summary>
        public override void ReadDevicesConfig()
        {
            // Devices from an earlier read are marked disabled before DeviceList is replaced. This
            // also runs when ProcessAVLUFrame reloads the configuration on an XcnAVLUReloadConfig
            // frame from another client.
            if (IsDeviceListSet())
            {
                // The cast assumes every listed device derives from AbstractDevice. Any other
                // IDevice implementation here would throw InvalidCastException.
                foreach (IDevice device in DeviceList)
                {
                    ((AbstractDevice)device).IsEnabled = false;
                }
            }

            // A fresh list is built, so a root config with no matching template leaves no device
            // behind from the earlier read.
            DeviceList = new List<IDevice>();
            // The service returns root and child configs in one flat list. Children are told apart
            // only by ParentId, which GetChildDevicesConfig uses below.
            List<DeviceConfig> deviceConfigList = DictionaryFramework.ServicesFactory.GetDevicesService().GetDevicesConfig();
            foreach (DeviceConfig deviceConfig in deviceConfigList)
            {
                // Only configs without ParentId become top-level devices. Child configs reach the
                // device only as XML strings passed into the root's LoadConfig.
                if (!deviceConfig.ParentId.HasValue)
                {
                    // The match is on the exact full type name, which FillDeviceConfig stores from
                    // device.GetType().FullName. A config whose type is missing from TemplateList,
                    // or whose template is a leaf, is skipped without any error.
                    IDevice template = TemplateList.FirstOrDefault(o => o.GetType().FullName.Equals(deviceConfig.TypeName));
                    if (template != null && !template.IsLeaf)
                    {
                        // Each root config gets its own clone of the shared template, and that
                        // clone is what goes into DeviceList.
                        IDevice device = (IDevice)template.Clone();

                        List<string> childrenPublicXmlConfig = new List<string>();
                        List<string> childrenPrivateXmlConfig = new List<string>();

                        // Descendants at every depth are collected depth first. For example, root
                        // 1 with children 2 and 4, where 2 has child 3, gives the order 2, 3, 4
                        // when 2 comes before 4 in the list. The public and private lists stay
                        // aligned by index.
                        GetChildDevicesConfig(deviceConfig.Id, deviceConfigList, ref childrenPublicXmlConfig, ref childrenPrivateXmlConfig);
                        // The root's public XML is built with false and its private XML with true,
                        // the same flag order GetChildDevicesConfig uses for the children.
                        device.LoadConfig(ConvertDeviceConfigToXML(deviceConfig, false), ConvertDeviceConfigToXML(deviceConfig, true), childrenPublicXmlConfig, childrenPrivateXmlConfig);

                        DeviceList.Add(device);

                        // Handlers are attached only to the new instances. Their events come back
                        // through RaiseDeviceChanged and RaiseTextDataUpdated, which log
                        // exceptions from the base class.
                        device.OnDeviceChanged += OnDeviceChangedEventHandler;
                        device.OnTextDataUpdated += OnTextDataUpdatedEventHandler;
                    }
                }
            }
        }

        /// <summary>
        /// Obtém a lista de entidades a serem exibidas no componente LinkedEntityConfig.
        /// </summary>
        /// <param name="entityKind">Tipo de entidade.</param>
        /// <param name="ouId">Identificador da OU.</param>
        /// <returns>Lista de entidades a serem exibidas.</returns>
        public override List<LinkedEntity> GetEntitiesToLink(LinkedEntityKind entityKind, long ouId)
        {
            // Passes the call straight to the devices service without filtering.
            return DictionaryFramework.ServicesFactory.GetDevicesService().GetEntitiesToLink(entityKind, ouId);
        }

        /// <summary>
        /// Salva a configuração dos dispositivos.
        /// </summary>
        public override bool SaveDevicesConfig(List<IDevice> deviceList)
        {
            // The stored records are read first so that devices with a known Id update their
            // existing record. This list is also passed to the service together with the new one.
            List<DeviceConfig> currentDeviceConfigList = DictionaryFramework.ServicesFactory.GetDevicesService().GetDevicesConfig(); 
            List<DeviceConfig> deviceConfigList = new List<DeviceConfig>();

            foreach (IDevice device in deviceList)
            {
                // A device with an Id reuses the stored record carrying that Id, so values that
                // FillDeviceConfig does not set stay as they were stored.
                if (device.Id.HasValue)
                {
                    DeviceConfig deviceConfig = currentDeviceConfigList.FirstOrDefault(o => o.Id == device.Id.Value);
                                
                    // An Id that matches no stored record is treated like a device without an Id.
                    // The device's Id is overwritten with the Id of the new DeviceConfig.
                    if(deviceConfig == null)
                    { 
                        deviceConfig = new DeviceConfig();
                        ((AbstractDevice)device).Id = deviceConfig.Id;
                    }

                    // FillDeviceConfig reads ParentDevice.Id at this point, so a child's ParentId
                    // is whatever Id its parent holds when the child is filled.
                    FillDeviceConfig(device, deviceConfig);
                    deviceConfigList.Add(deviceConfig);
                }
                else
                {
                    DeviceConfig deviceConfig = new DeviceConfig();
                    ((AbstractDevice)device).Id = deviceConfig.Id;

                    FillDeviceConfig(device, deviceConfig);
                    deviceConfigList.Add(deviceConfig);
                }
            }

            // Every device in deviceList has a record in deviceConfigList. The service's result is
            // returned unchanged.
            return DictionaryFramework.ServicesFactory.GetDevicesService().SaveDevicesConfig(deviceConfigList, currentDeviceConfigList);
        }

        /// <summary>
        /// Obtém a configuração padrão do dispositivo em formato xml.
        /// </summary>
        /// <param name="config">Configuração.</param>
        /// <returns>Configuração padrão em formato xml.</returns>
        protected XmlDocument GetDefaultDeviceXML(DeviceConfig config)
        {
            // Builds a DeviceConfiguration document with a fixed element order and a
            // CapabilityList at the end. Booleans are written as "Y" or "N", enums as their short
            // number, and a missing nullable id as an empty text node. For example, Enabled true
            // with no ParentId gives "Y" and an empty ParentId.
            XmlDocument xmlDoc = new XmlDocument();
            // cria o cabeçalho
            xmlDoc.AppendChild(xmlDoc.CreateXmlDeclaration("1.0", "UTF-8", "yes"));

            // cria o elemento raiz
            XmlElement rootNode = xmlDoc.CreateElement("DeviceConfiguration");

            XmlElement xmlElement = xmlDoc.CreateElement("Id");
            xmlElement.AppendChild(xmlDoc.CreateTextNode(config.Id.ToString()));
            rootNode.AppendChild(xmlElement);

            xmlElement = xmlDoc.CreateElement("Kind");
            // The cast writes the numeric value of Kind, not its name.
            xmlElement.AppendChild(xmlDoc.CreateTextNode(((short)config.Kind).ToString()));
            rootNode.AppendChild(xmlElement);

            xmlElement = xmlDoc.CreateElement("ExtId");
            xmlElement.AppendChild(xmlDoc.CreateTextNode(config.DeviceExtId));
            rootNode.AppendChild(xmlElement);

            xmlElement = xmlDoc.CreateElement("ParentId");
            xmlElement.AppendChild(xmlDoc.CreateTextNode(config.ParentId.HasValue ? config.ParentId.Value.ToString() : string.Empty));
            rootNode.AppendChild(xmlElement);

            xmlElement = xmlDoc.CreateElement("Name");
            xmlElement.AppendChild(xmlDoc.CreateTextNode(config.Name));
            rootNode.AppendChild(xmlElement);

            xmlElement = xmlDoc.CreateElement("Enabled");
            xmlElement.AppendChild(xmlDoc.CreateTextNode(config.Enabled ? "Y" : "N"));
            rootNode.AppendChild(xmlElement);

            xmlElement = xmlDoc.CreateElement("VirtualDevice");
            xmlElement.AppendChild(xmlDoc.CreateTextNode(config.VirtualDevice ? "Y" : "N"));
            rootNode.AppendChild(xmlElement);

            xmlElement = xmlDoc.CreateElement("Priority");
            // Priority is always written as 0, whatever the config holds.
            xmlElement.AppendChild(xmlDoc.CreateTextNode(0.ToString()));
            rootNode.AppendChild(xmlElement);

            xmlElement = xmlDoc.CreateElement("TypeName");
            xmlElement.AppendChild(xmlDoc.CreateTextNode(config.TypeName));
            rootNode.AppendChild(xmlElement);

            xmlElement = xmlDoc.CreateElement("Brand");
            xmlElement.AppendChild(xmlDoc.CreateTextNode(config.Brand));
            rootNode.AppendChild(xmlElement);

            xmlElement = xmlDoc.CreateElement("Model");
            xmlElement.AppendChild(xmlDoc.CreateTextNode(config.Model));
            rootNode.AppendChild(xmlElement);

            xmlElement = xmlDoc.CreateElement("FirmwareVersion");
            xmlElement.AppendChild(xmlDoc.CreateTextNode(config.FirmwareVersion));
            rootNode.AppendChild(xmlElement);

            XmlElement xmlCapabilityListElement = xmlDoc.CreateElement("CapabilityList");

            // Each capability becomes one Capability element, in the same order as
            // config.CapabilityList.
            foreach (DeviceCapabilityConfig deviceCapabilityConfig in config.CapabilityList)
            {
                XmlElement xmlDeviceCapabilityElement = xmlDoc.CreateElement("Capability");

                xmlElement = xmlDoc.CreateElement("Id");
                xmlElement.AppendChild(xmlDoc.CreateTextNode(deviceCapabilityConfig.Id.ToString()));
                xmlDeviceCapabilityElement.AppendChild(xmlElement);

                xmlElement = xmlDoc.CreateElement("IOPortId");
                xmlElement.AppendChild(xmlDoc.CreateTextNode(deviceCapabilityConfig.IOPortId.HasValue ? deviceCapabilityConfig.IOPortId.Value.ToString() : string.Empty));
                xmlDeviceCapabilityElement.AppendChild(xmlElement);

                xmlElement = xmlDoc.CreateElement("Name");
                xmlElement.AppendChild(xmlDoc.CreateTextNode(deviceCapabilityConfig.Name));
                xmlDeviceCapabilityElement.AppendChild(xmlElement);

                xmlElement = xmlDoc.CreateElement("Kind");
                xmlElement.AppendChild(xmlDoc.CreateTextNode(((short)deviceCapabilityConfig.Kind).ToString()));
                xmlDeviceCapabilityElement.AppendChild(xmlElement);

                xmlElement = xmlDoc.CreateElement("Description");
                xmlElement.AppendChild(xmlDoc.CreateTextNode(deviceCapabilityConfig.Description));
                xmlDeviceCapabilityElement.AppendChild(xmlElement);

                xmlElement = xmlDoc.CreateElement("IsAdHoc");
                // IsAdHoc is always "N" for every capability.
                xmlElement.AppendChild(xmlDoc.CreateTextNode("N"));
                xmlDeviceCapabilityElement.AppendChild(xmlElement);

                xmlElement = xmlDoc.CreateElement("EntityId");
                xmlElement.AppendChild(xmlDoc.CreateTextNode(deviceCapabilityConfig.EntityId.HasValue ? deviceCapabilityConfig.EntityId.Value.ToString() : string.Empty));
                xmlDeviceCapabilityElement.AppendChild(xmlElement);

                xmlElement = xmlDoc.CreateElement("EntityExtraId");
                xmlElement.AppendChild(xmlDoc.CreateTextNode(deviceCapabilityConfig.EntityExtraId.HasValue ? deviceCapabilityConfig.EntityExtraId.Value.ToString() : string.Empty));
                xmlDeviceCapabilityElement.AppendChild(xmlElement);

                xmlElement = xmlDoc.CreateElement("EntityName");
                xmlElement.AppendChild(xmlDoc.CreateTextNode(deviceCapabilityConfig.EntityName));
                xmlDeviceCapabilityElement.AppendChild(xmlElement);

                xmlElement = xmlDoc.CreateElement("EntityKind");
                // A capability with no linked entity has EntityKind null, as set by
                // FillDeviceCapabilityConfig, and gets an empty text node here.
                xmlElement.AppendChild(xmlDoc.CreateTextNode(deviceCapabilityConfig.EntityKind.HasValue ? ((short)deviceCapabilityConfig.EntityKind.Value).ToString() : string.Empty));
                xmlDeviceCapabilityElement.AppendChild(xmlElement);

                // The text of TypeName depends on both the capability kind and the device kind,
                // and is chosen in the switch below.
                xmlElement = xmlDoc.CreateElement("TypeName");

                // Only GPS, Navigate and IOPort capabilities get the TypeName element appended.
                // For any other kind the element is built but never added, and the capability also
                // gets no IsManualRefreshAvailable.
                switch (deviceCapabilityConfig.Kind)
                {
                    case DeviceCapabilityKind.GPS: 
                        
                        // A device kind that no case lists still gets the TypeName element
                        // appended, but with no text in it.
                        switch (config.Kind)
                        {
                            case Obvetor.Devices.Enums.DeviceKind.DTGTerm:
                                xmlElement.AppendChild(xmlDoc.CreateTextNode("Obvetor.Devices.GALNENIA.Implementation.DTGTerminalDeviceGPSPSP25Impl"));
                                break;

                            case Obvetor.Devices.Enums.DeviceKind.DTS300xTerm:
                                xmlElement.AppendChild(xmlDoc.CreateTextNode("Obvetor.Devices.GALNENIA.Implementation.DTS300xTerminalDeviceGPSPSP25Impl"));
                                break;

                            case Obvetor.Devices.Enums.DeviceKind.DTSTerm:
                                xmlElement.AppendChild(xmlDoc.CreateTextNode("Obvetor.Devices.GALNENIA.Implementation.DTSTerminalDeviceGPSPSP25Impl"));
                                break;
                            
                            case Obvetor.Devices.Enums.DeviceKind.ElteTerm:
                                xmlElement.AppendChild(xmlDoc.CreateTextNode("Obvetor.Devices.GALNENIA.Implementation.ElteTerminalDeviceGPSPSP25Impl"));
                                break;

                            case Obvetor.Devices.Enums.DeviceKind.ElteAvluTerm:
                            case Obvetor.Devices.Enums.DeviceKind.DTGAvluTerm:
                            case Obvetor.Devices.Enums.DeviceKind.AndroidTerm:
                                // Both AVLU device kinds and AndroidTerm share one GPS
                                // implementation.
                                xmlElement.AppendChild(xmlDoc.CreateTextNode("Obvetor.Devices.GALNENIA.Implementation.AVLU.AVLUGPS"));
                                break;   
                        }

                        xmlDeviceCapabilityElement.AppendChild(xmlElement);
                        
                        // GPS capabilities are always marked as refreshable by hand.
                        xmlElement = xmlDoc.CreateElement("IsManualRefreshAvailable");
                        xmlElement.AppendChild(xmlDoc.CreateTextNode("Y"));
                        xmlDeviceCapabilityElement.AppendChild(xmlElement);

                        break;
                  
                    case DeviceCapabilityKind.Navigate:

                        switch (config.Kind)
                        {
                            case Obvetor.Devices.Enums.DeviceKind.DTGTerm:
                                xmlElement.AppendChild(xmlDoc.CreateTextNode("Obvetor.Devices.GALNENIA.Implementation.DTGTerminalDeviceNavigatePSP25Impl"));
                                break;

                            case Obvetor.Devices.Enums.DeviceKind.DTS300xTerm:
                                xmlElement.AppendChild(xmlDoc.CreateTextNode("Obvetor.Devices.GALNENIA.Implementation.DTS300xTerminalDeviceNavigateGALNENIA25Impl"));
                                break;

                            case Obvetor.Devices.Enums.DeviceKind.ElteTerm:
                                xmlElement.AppendChild(xmlDoc.CreateTextNode("Obvetor.Devices.GALNENIA.Implementation.ElteTerminalDeviceNavigateGALNENIA25Impl"));
                                break;

                            case Obvetor.Devices.Enums.DeviceKind.ElteAvluTerm:
                            case Obvetor.Devices.Enums.DeviceKind.DTGAvluTerm:
                            case Obvetor.Devices.Enums.DeviceKind.AndroidTerm:
                                xmlElement.AppendChild(xmlDoc.CreateTextNode("Obvetor.Devices.GALNENIA.Implementation.AVLU.AVLUNavigate"));
                                break;

                            // DTSTerm has no Navigate implementation, so its TypeName element is
                            // appended empty.
                            case Obvetor.Devices.Enums.DeviceKind.DTSTerm:
                                break;
                        }

                        xmlDeviceCapabilityElement.AppendChild(xmlElement);

                        xmlElement = xmlDoc.CreateElement("IsManualRefreshAvailable");
                        xmlElement.AppendChild(xmlDoc.CreateTextNode("Y"));
                        xmlDeviceCapabilityElement.AppendChild(xmlElement);

                        break;
                    
                    case DeviceCapabilityKind.IOPort:
                      
                        // Only the AVLU kinds and AndroidTerm name an IOPort implementation. Every
                        // other device kind gets an empty TypeName.
                        switch (config.Kind)
                        {
                            case Obvetor.Devices.Enums.DeviceKind.ElteAvluTerm:
                            case Obvetor.Devices.Enums.DeviceKind.DTGAvluTerm:
                            case Obvetor.Devices.Enums.DeviceKind.AndroidTerm:
                            xmlElement.AppendChild(xmlDoc.CreateTextNode("Obvetor.Devices.GALNENIA.Implementation.AVLU.AVLUIOPort"));
                                break;
                        }

                        xmlDeviceCapabilityElement.AppendChild(xmlElement);
                      
                        // IOPort is the only kind written as not refreshable by hand and the only
                        // one that gets an IsReadOnly element, always "Y".
                        xmlElement = xmlDoc.CreateElement("IsManualRefreshAvailable");
                        xmlElement.AppendChild(xmlDoc.CreateTextNode("N"));
                        xmlDeviceCapabilityElement.AppendChild(xmlElement);

                        xmlElement = xmlDoc.CreateElement("IsReadOnly");
                        xmlElement.AppendChild(xmlDoc.CreateTextNode("Y"));
                        xmlDeviceCapabilityElement.AppendChild(xmlElement);

                        break;
                }

                xmlCapabilityListElement.AppendChild(xmlDeviceCapabilityElement);
            }

            rootNode.AppendChild(xmlCapabilityListElement);
            // The root element is added last, after the declaration, so the declaration stays the
            // document's first child.
            xmlDoc.AppendChild(rootNode);

            return xmlDoc;
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Lê a lista de dispositivos a serem utilizados como template.
        /// </summary>
        /// <param name="dllPath">Caminho para a DLL.</param>
        /// <param name="typeNameContains">texto que deve conter o typename.</param>
        protected void ReadAvaibleDevices(string dllPath, string typeNameContains)
        {
            // The template list is rebuilt from scratch on each call, so the old templates are
            // never kept.
            TemplateList = new List<IDevice>();

            // The device drivers are built into this program's own assembly; driver DLLs in the
            // folder are read as well.
            List<Assembly> assemblies = new List<Assembly> { typeof(AbstractDeviceManagerGALNENIA).Assembly };
            // If the folder does not exist, only the program's own assembly is scanned.
            if (Directory.Exists(dllPath))
            {
                // Directory.GetFiles without a search option lists only the top folder, so DLLs in
                // subfolders are not read.
                string[] files = Directory.GetFiles(dllPath);

                foreach (string file in files)
                {
                    // The extension check ignores case, so ".DLL" is accepted as well.
                    if (file.EndsWith(".dll", StringComparison.OrdinalIgnoreCase))
                    {
                        try
                        {
                            // A file that fails to load is skipped without notice, and the other
                            // files are still read.
                            assemblies.Add(Assembly.LoadFile(file));
                        }
                        catch
                        {
                        }
                    }
                }
            }

            foreach (Assembly assembly in assemblies)
            {
                try
                {
                    // If GetTypes throws, the outer catch skips the whole assembly, including any
                    // types in it that could have loaded.
                    Type[] types = assembly.GetTypes();

                    foreach (Type type in types)
                    {
                        try
                        {
                            // The interface is looked up by full name. Abstract classes pass
                            // IsClass here, but their CreateInstance call throws and the per-type
                            // catch skips them.
                            if (type.IsClass && type.GetInterface(typeof(IDevice).FullName) != null)
                            {
                                // Passing false reads only attributes declared on the type itself,
                                // not those inherited from base classes.
                                object[] customAttributes = type.GetCustomAttributes(false);
                                List<object> constructorArguments = new List<object>();

                                // The manager is always the first argument, followed by the XACC
                                // channel, DB access and a null parent, each added only when its
                                // attribute is present and always in that order. For example,
                                // DeviceNeedsXACC plus DeviceNeedsParent gives (this, XACC, null).
                                // A type without a constructor matching that sequence throws and
                                // is skipped.
                                constructorArguments.Add(this);
                                if (customAttributes.Any(o => o is DeviceNeedsXACC))
                                {
                                    constructorArguments.Add(DictionaryFramework.XACC);
                                }

                                if (customAttributes.Any(o => o is DeviceNeedsDBAccess))
                                {
                                    constructorArguments.Add(DictionaryFramework.FactoryProvider.GetDBAccess());
                                }

                                if (customAttributes.Any(o => o is DeviceNeedsParent))
                                {
                                    // A null placeholder fills the parent slot, so templates are
                                    // built without a parent device.
                                    constructorArguments.Add(null);
                                }

                                // Every class implementing IDevice is constructed, even leaf types
                                // and types whose name fails the check below, so all their
                                // constructors run during the scan.
                                IDevice device = Activator.CreateInstance(type, constructorArguments.ToArray()) as IDevice;
                                
                                // A template is kept only if it is a root device whose
                                // short type name contains typeNameContains. For example,
                                // "GALNENIA" keeps only types with that text in their
                                // name.
                                if (device != null && !device.IsLeaf && device.GetType().Name.Contains(typeNameContains))
                                {
                                    TemplateList.Add(device);
                                }
                            }
                        }
                        catch
                        {
                        }
                    }
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Obtém a lista de requisições.
        /// </summary>
        protected override void ReadRequests()
        {
            // Replaces the whole request list with what the service returns. Each item is cast to
            // IRequest, and the cast throws if an item does not implement it.
            RequestList = DictionaryFramework.ServicesFactory.GetDevicesService().GetRequestList().Cast<IRequest>().ToList();
        }

        /// <summary>
        /// Obtém a configuração dos filhos do dispositivo.
        /// </summary>
        /// <param name="parentDeviceId">Id do dispositivo pai.</param>
        /// <param name="deviceConfigList">Lista de configurações disponíveis.</param>
        /// <param name="childrenPublicXmlConfig">Retorna a configuração pública dos dispositivos filhos.</param>
        /// <param name="childrenPrivateXmlConfig">Retorna a configuração privada dos dispositivos filhos.</param>
        protected void GetChildDevicesConfig(long parentDeviceId, List<DeviceConfig> deviceConfigList, ref List<string> childrenPublicXmlConfig, ref List<string> childrenPrivateXmlConfig)
        {
            // Only direct children of parentDeviceId are selected here, and the recursive call
            // below reaches grandchildren and deeper levels.
            foreach (DeviceConfig deviceConfig in deviceConfigList.Where(o => o.ParentId.HasValue && o.ParentId.Value == parentDeviceId))
            {
                // Public XML and then private XML are added for the same config, which keeps both
                // lists aligned by index for LoadConfig.
                childrenPublicXmlConfig.Add(ConvertDeviceConfigToXML(deviceConfig, false));
                childrenPrivateXmlConfig.Add(ConvertDeviceConfigToXML(deviceConfig, true));

                GetChildDevicesConfig(deviceConfig.Id, deviceConfigList, ref childrenPublicXmlConfig, ref childrenPrivateXmlConfig);
            }
        }

        /// <summary>
        /// Manipulador do evento de alteração de dispositivo.
        /// </summary>
        /// <param name="sender">Objeto que originou o evento.</param>
        /// <param name="args">Argumentos com o dispositivo alterado e o tipo de alteração.</param>
        protected void OnDeviceChangedEventHandler(object sender, DeviceChangedEventArgs args)
        {
            // Forwards only the device and the change kind; the sender is dropped.
            RaiseDeviceChanged(args.Device, args.ChangeKind);
        }

        /// <summary>
        /// Avisa os observadores que um dispositivo foi alterado.
        /// </summary>
        /// <param name="device">Dispositivo alterado.</param>
        /// <param name="changeKind">Tipo de alteração.</param>
        protected override void RaiseDeviceChanged(IDevice device, DeviceChangeKind changeKind)
        {
            try
            {
                // An exception thrown by the base raise is logged and not passed on, so it does
                // not propagate back into the device whose event led here.
                base.RaiseDeviceChanged(device, changeKind);
            }
            catch (Exception ex)
            {
                DictionaryFramework.Logger.Error(ex);
            }
        }

        /// <summary>
        /// Manipulador do evento de atualização de dado do texto.
        /// </summary>
        /// <param name="sender">Texto que foi atualizado.</param>
        /// <param name="args">Argumentos com os dados de texto atualizados.</param>
        protected void OnTextDataUpdatedEventHandler(object sender, EventArgs.TextDataUpdatedEventArgs args)
        {
            // A sender that does not implement IText is passed on as null.
            RaiseTextDataUpdated(sender as IText, args.TextData);
        }

        /// <summary>
        /// Alerta os observadores caso ocorra alguma alteração em um dispositivo.
        /// </summary>
        /// <param name="textCapability">Texto.</param>
        /// <param name="textData">Dado de texto.</param>
        protected override void RaiseTextDataUpdated(IText textCapability, ITextPrintData textData)
        {
            try
            {
                base.RaiseTextDataUpdated(textCapability, textData);
            }
            catch (Exception ex)
            {
                DictionaryFramework.Logger.Error(ex);
            }
        }

        /// <summary>
        /// Configura as propriedades da entidade DeviceConfig.
        /// </summary>
        /// <param name="device">Dispositivo a ser configurado.</param>
        /// <param name="deviceConfig">Objeto DeviceConfig a ser configurado.</param>
        private void FillDeviceConfig(IDevice device, DeviceConfig deviceConfig)
        {
            // These values are copied straight from the device and overwrite whatever the reused
            // stored record held.
            deviceConfig.Configured = device.IsConfigured;
            deviceConfig.Enabled = device.IsEnabled;
            deviceConfig.DeviceExtId = device.ExtId;
            deviceConfig.Info = device.Info;
            deviceConfig.Name = device.Name;
            deviceConfig.Kind = device.Kind;
            // A device without a parent is saved with a null ParentId, which ReadDevicesConfig
            // treats as a root.
            deviceConfig.ParentId = device.ParentDevice != null ? device.ParentDevice.Id : null;
            deviceConfig.VirtualDevice = device.IsVirtual;
            // This is the exact string that ReadDevicesConfig compares with template type names
            // when loading.
            deviceConfig.TypeName = device.GetType().FullName;

            // Without InfoData, the four text fields are set to empty strings rather than null.
            if (device.InfoData != null)
            {
                deviceConfig.Brand = device.InfoData.Brand;
                deviceConfig.Model = device.InfoData.Model;
                deviceConfig.FirmwareVersion = device.InfoData.Version;
                deviceConfig.SpecificData = device.InfoData.SpecificData;
            }
            else
            {
                deviceConfig.Brand = string.Empty;
                deviceConfig.Model = string.Empty;
                deviceConfig.FirmwareVersion = string.Empty;
                deviceConfig.SpecificData = string.Empty;
            }

            // Device2Client is written only when an AVLU device has a value. Otherwise a reused
            // record keeps its stored value.
            if (device is AbstractAVLUDevice && ((AbstractAVLUDevice)device).Device2Client != null)
            {
                deviceConfig.Device2Client = ((AbstractAVLUDevice)device).Device2Client;
            }

            // The loop runs backwards so RemoveAt does not shift entries that have not been
            // visited yet. For example, stored ids 5, 6 and 7 with device capabilities 5 and 7
            // remove only 6.
            for (int i = deviceConfig.CapabilityList.Count - 1; i >= 0; i--)
            {
                if (!device.CapabilityList.Any(o => o.Id.HasValue && o.Id.Value == deviceConfig.CapabilityList[i].Id))
                {
                    deviceConfig.CapabilityList.RemoveAt(i);
                }
            }

            foreach (IDeviceCapability deviceCapability in device.CapabilityList)
            {
                // A capability with an Id updates the stored entry with that Id. If none exists, a
                // new entry is added and the capability's Id is replaced with the entry's Id, the
                // same as the branch for capabilities without an Id.
                if (deviceCapability.Id.HasValue)
                {
                    DeviceCapabilityConfig deviceCapabilityConfig = deviceConfig.CapabilityList.FirstOrDefault(o => o.Id == deviceCapability.Id.Value);

                    if (deviceCapabilityConfig == null)
                    {
                        deviceCapabilityConfig = new DeviceCapabilityConfig();
                        ((AbstractDeviceCapability)deviceCapability).Id = deviceCapabilityConfig.Id;
                        deviceConfig.CapabilityList.Add(deviceCapabilityConfig);
                    }

                    // Entries that already existed are updated in place, so their position in
                    // CapabilityList does not change.
                    FillDeviceCapabilityConfig(deviceCapability, deviceCapabilityConfig, deviceConfig.Id);
                }
                else
                {
                    DeviceCapabilityConfig deviceCapabilityConfig = new DeviceCapabilityConfig();
                    ((AbstractDeviceCapability)deviceCapability).Id = deviceCapabilityConfig.Id;

                    FillDeviceCapabilityConfig(deviceCapability, deviceCapabilityConfig, deviceConfig.Id);

                    deviceConfig.CapabilityList.Add(deviceCapabilityConfig);
                }
            }

            // The XML is read from the device last, after all the record fields and capability
            // entries are filled.
            deviceConfig.PublicConfiguration = device.GetPublicConfigAsXML();
            deviceConfig.PrivateConfiguration = device.GetPrivateConfigAsXML();
        }

        /// <summary>
        /// Configura as propriedades da entidade DeviceCapabilityConfig.
        /// </summary>
        /// <param name="deviceCapability">Funcionalidade de dispositivo a ser configurada.</param>
        /// <param name="deviceCapabilityConfig">Objeto DeviceCapabilityConfig a ser configurado.</param>
        /// <param name="deviceId">Id do dispositivo.</param>
        private void FillDeviceCapabilityConfig(IDeviceCapability deviceCapability, DeviceCapabilityConfig deviceCapabilityConfig, long deviceId)
        {
            // Each capability record is tied to the Id of the record it belongs to, which may be a
            // new Id given during this save.
            deviceCapabilityConfig.DeviceId = deviceId;
            deviceCapabilityConfig.IOPortId = deviceCapability.IOPortId;
            deviceCapabilityConfig.Description = deviceCapability.Description;   
            deviceCapabilityConfig.Name = deviceCapability.Name;
            deviceCapabilityConfig.Kind = deviceCapability.Kind;

            // A linked entity fills all four entity fields. Without one, the ids and kind are null
            // and the name is an empty string.
            if (deviceCapability.LinkedEntity != null)
            {
                deviceCapabilityConfig.EntityId = deviceCapability.LinkedEntity.Id;
                deviceCapabilityConfig.EntityExtraId = deviceCapability.LinkedEntity.ExtraId;
                deviceCapabilityConfig.EntityKind = deviceCapability.LinkedEntity.Kind;
                deviceCapabilityConfig.EntityName = deviceCapability.LinkedEntity.Name;
            }
            else
            {
                deviceCapabilityConfig.EntityId = null;
                deviceCapabilityConfig.EntityExtraId = null;
                deviceCapabilityConfig.EntityKind = null;
                deviceCapabilityConfig.EntityName = string.Empty;
            }
        }

        /// <summary>
        /// Processa os frames AVLU.
        /// </summary>
        /// <param name="sender">Objeto que originou o método.</param>
        /// <param name="eventArgs">Objeto contendo os argumentos.</param>
        private void ProcessAVLUFrame(object sender, FrameDataEventArgs eventArgs)
        {
            // frameData is null when the frame is not an XAVLUData. The command number is read
            // from eventArgs.FrameData, so the branch is picked before frameData is used.
            XAVLUFrame.XAVLUData frameData = eventArgs.FrameData as XAVLUFrame.XAVLUData;

            if (eventArgs.FrameData.CommandNumber == XAVLUFrame.XcnAVLUClientAvaibility)
            {
                // A payload that does not deserialize gives null and the frame is ignored.
                // Otherwise every client is passed to every AVLU device in DeviceList, so two
                // clients and three such devices make six calls.
                AvaibleClientList avaibleClientList = XMLSerializationUtility.DeserializeObject<AvaibleClientList>(frameData.XmlData);

                if (avaibleClientList != null)
                {
                    foreach (AvaibleClient avaibleClient in avaibleClientList.ClientList)
                    {
                        foreach (AbstractAVLUDevice device in DeviceList.Where(d => d is AbstractAVLUDevice))
                        {
                            device.ProcessClientAvaibility(avaibleClient);
                        }
                    }
                }
            }
            else if (eventArgs.FrameData.CommandNumber == XAVLUFrame.XcnAVLURequest && eventArgs.FrameData.SenderID != DictionaryFramework.XACC.ClientID)
            {
                // Request frames sent by this client itself are excluded by the SenderID check,
                // and an Id already in RequestList is ignored. A new request is added only if Read
                // returns true for its RecordID.
                if (!RequestList.Any(r => r.Id == frameData.RecordID))
                {
                    AVLURequest request = new AVLURequest();
                    request.Id = frameData.RecordID;

                    if (request.Read())
                    {
                        AddRequest(request);
                        return;
                    }
                }
            }
            else if (eventArgs.FrameData.CommandNumber == XAVLUFrame.XcnAVLURequestChanged)
            {
                // Unlike new-request frames, change frames are handled whatever their sender. An
                // unknown RecordID is read and added like a new request instead of being updated.
                if (!RequestList.Any(r => r.Id == frameData.RecordID))
                {
                    AVLURequest request = new AVLURequest();
                    request.Id = frameData.RecordID;

                    if (request.Read())
                    {
                        AddRequest(request);
                        return;
                    }
                }
                else
                {
                    // A known request is updated only when the reply deserializes and its status
                    // converts. Otherwise the frame changes nothing.
                    IRequest request = RequestList.FirstOrDefault(r => r.Id == frameData.RecordID);

                    if (request != null)
                    {
                        RequestReply reply = XMLSerializationUtility.DeserializeObject<RequestReply>(frameData.XmlData);

                        if (reply != null)
                        {
                            // A status that ConvertRequestStatus cannot map gives null, and the
                            // request is left as it was.
                            Obvetor.Devices.Enums.RequestStatusKind? status = ConvertRequestStatus(reply.CurrentStatus);

                            if (status.HasValue)
                            {
                                request.Status = status.Value;
                                request.Modified = reply.ChangeTime;

                                // AckRequest is passed when it is present, and DenyRequest
                                // otherwise.
                                RaiseRequestChanged(request, reply.AutomaticChange, reply.AckRequest != null ? reply.AckRequest : reply.DenyRequest);
                                return;
                            }
                        }
                    }
                }
            }
            else if (eventArgs.FrameData.CommandNumber == XAVLUFrame.XcnAVLUReloadConfig)
            {
                // A reload asked for by this client itself is ignored. One from another client
                // rebuilds DeviceList through ReadDevicesConfig.
                if (eventArgs.FrameData.SenderID != DictionaryFramework.XACC.ClientID)
                {
                    ReadDevicesConfig();
                }
            }
        }

        /// <summary>
        /// Converte o RequestStatus.
        /// </summary>
        /// <param name="requestStatus">Request status.</param>
        /// <returns>Request status.</returns>
        private Obvetor.Devices.Enums.RequestStatusKind? ConvertRequestStatus(Obvetor.AVLUniversal.DataModel.RequestModel.RequestStatusKind requestStatus)
        {
            // Maps each status to the value of the same name in the devices enum. Any value not
            // listed returns null, which ProcessAVLUFrame treats as a reason to leave the request
            // unchanged.
            switch (requestStatus)
            {
                case Obvetor.AVLUniversal.DataModel.RequestModel.RequestStatusKind.Handled:
                    return Obvetor.Devices.Enums.RequestStatusKind.Handled;

                case Obvetor.AVLUniversal.DataModel.RequestModel.RequestStatusKind.Pending:
                    return Obvetor.Devices.Enums.RequestStatusKind.Pending;

                case Obvetor.AVLUniversal.DataModel.RequestModel.RequestStatusKind.Cancelled:
                    return Obvetor.Devices.Enums.RequestStatusKind.Cancelled;

                case Obvetor.AVLUniversal.DataModel.RequestModel.RequestStatusKind.New:
                    return Obvetor.Devices.Enums.RequestStatusKind.New;

                case Obvetor.AVLUniversal.DataModel.RequestModel.RequestStatusKind.Send:
                    return Obvetor.Devices.Enums.RequestStatusKind.Send;

                case Obvetor.AVLUniversal.DataModel.RequestModel.RequestStatusKind.Timeout:
                    return Obvetor.Devices.Enums.RequestStatusKind.Timeout;

                default:
                    return null;
            } 
        }

        #endregion
    }
}
