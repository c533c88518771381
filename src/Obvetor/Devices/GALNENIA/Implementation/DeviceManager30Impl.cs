using System;
using System.Collections.Generic;
using System.Linq;
using Obvetor.Devices.GALNENIA.Abstract;
using Obvetor.Devices.GALNENIA.Implementation.AVLU;
using Obvetor.ObraTix.DictionaryFrameworks;
using Obvetor.ObraTix.Model.Entities.Devices;
using Obvetor.ObraTix.Model.Entities.Users;
using Obvetor.Shared.Licencing.Certificates;
using Obvetor.XACCv3;
using Obvetor.XACCv3.Frames;

namespace Obvetor.Devices.GALNENIA.Implementation
{
    /// <summary>
    /// Сервисный менеджер для устройств типа "PSP 30Impl". 
    /// </summary>
    public class DeviceManager30Impl : AbstractDeviceManagerGALNENIA
    {
        /// <summary>
        /// Конструктор.
        /// </summary>
        public DeviceManager30Impl()
        {
            ReadAvaibleDevices();
            ReadDevicesConfig();
            ReadRequests();
            // Live alarm-button tracking is subscribed only when the logged-in user and its OU
            // exist, the OU type matches and the certificate holds a valid AVLU_TERMINALS
            // module at business time; otherwise no frames reach ProcessAVLUFrame.
            if (((DictionaryFramework.LoggedUser != null) && (DictionaryFramework.LoggedUser.OU != null)) &&
                (DictionaryFramework.LoggedUser.OU.TypeId == 624100001L) && 
                (DictionaryFramework.CertUserData != null) &&
                (DictionaryFramework.CertUserData.ContainsModCert(LicencedModule.AVLU_TERMINALS, String.Empty, DictionaryFramework.GetBusinessTime())))
            {
                DictionaryFramework.XACC.AddSubscription(XCommandClass.DataQueryOptions, this.ProcessAVLUFrame);
            }
        }

        /// <summary>
        /// Чтение конфигурации устройств из БД.
        /// </summary>
        public override void ReadDevicesConfig()
        {
            base.ReadDevicesConfig();
            // The same licence check as in the constructor; without it, simple devices would load
            // for users who get no add, update or remove frames.
            if (((DictionaryFramework.LoggedUser != null) && (DictionaryFramework.LoggedUser.OU != null)) &&
                (DictionaryFramework.LoggedUser.OU.TypeId == 624100001L) && 
                (DictionaryFramework.CertUserData != null) &&
                (DictionaryFramework.CertUserData.ContainsModCert(LicencedModule.AVLU_TERMINALS, String.Empty, DictionaryFramework.GetBusinessTime())))
            {
                this.ReadSimpleDevicesConfig();
            }
        }

        /// <summary>
        /// Чтение имен всех имеющихся DLL с драйверами устройств.
        /// </summary>
        protected override void ReadAvaibleDevices()
        {
            this.ReadAvaibleDevices(System.Windows.Forms.Application.StartupPath + @"\Devices\", "30Impl");
        }

        /// <summary>
        /// Преобразование конфигурации устройства в XML.
        /// </summary>
        /// <param name="config">Конфигурация устройства.</param>
        /// <param name="privateConfig">Признак получения закрытой конфигурации</param>
        /// <returns>XML, представляющий данную конфигурацию.</returns>
        protected override string ConvertDeviceConfigToXML(DeviceConfig config, bool privateConfig)
        {
            if (privateConfig)
            {
                // The stored configuration strings are returned as they are, with no XML built
                // here.
                return config.PrivateConfiguration;
            }
            return config.PublicConfiguration;
        }

        /// <summary>
        /// Чтение простой конфигурации устройств из БД.
        /// </summary>
        private void ReadSimpleDevicesConfig()
        {
            List<DeviceConfig> lstSimpleDevicesConfig = DictionaryFramework.ServicesFactory.GetDevicesService().
                    GetSimpleDevicesConfig();
            foreach (DeviceConfig oDeviceConfig in lstSimpleDevicesConfig)
            {
                // Only root devices (no ParentId) become SimpleAVLUDevice objects; children are
                // passed to their root and are not added to DeviceList on their own.
                if (oDeviceConfig.ParentId == null)
                {
                    //находим дочерние устройства для текущего 
                    SimpleAVLUDevice oAVLUParentDevice = new SimpleAVLUDevice(this, DictionaryFramework.XACC, DictionaryFramework.FactoryProvider.GetDBAccess(), null);
                    //Дочерние элементы для этой группы
                    List<DeviceConfig> lstChildrenDevicesConfig = new List<DeviceConfig>();
                    //получение всех дочерних элементов текущего устройства и помещение
                    //в список lstChildrenDevicesConfig
                    this.GetSimpleChildDevicesConfig(oDeviceConfig.Id, lstSimpleDevicesConfig,
                        ref lstChildrenDevicesConfig);
                    //Передаем дочерние устройства
                    oAVLUParentDevice.LoadConfig(oDeviceConfig, lstChildrenDevicesConfig);
                    //Подписываем прибор на события по смене конфигурации и значений на нем
                    if (oAVLUParentDevice.IsConfigured)
                    {
                        // A device that fails to configure is neither listed nor subscribed to.
                        this.DeviceList.Add(oAVLUParentDevice);
                        oAVLUParentDevice.OnDeviceChanged +=
                            OnDeviceChangedEventHandler;
                        oAVLUParentDevice.OnTextDataUpdated +=
                            OnTextDataUpdatedEventHandler;
                    }
                }
            }
        }

        /// <summary>
        /// Загружает рекурсивно для каждого устройства его дочерние устройства
        /// </summary>
        /// <param name="parentDeviceId">Идентификатор родительского устройства</param>
        /// <param name="deviceConfigList">Список всех устройств в БД</param>
        /// <param name="childrenDeviceConfigList">Результирующий список устройств, 
        /// в который будут загружены дочерние устройства parentDeviceId</param>
        private void GetSimpleChildDevicesConfig(long parentDeviceId, List<DeviceConfig> deviceConfigList,
            ref List<DeviceConfig> childrenDeviceConfigList)
        {
            // Depth-first walk: each child is added before its own descendants, so a parent with
            // children A and B, where A has A1, gives A, A1, B. A cycle in ParentId would recurse
            // without end.
            foreach (DeviceConfig oDeviceConfig in deviceConfigList.Where(o => o.ParentId.HasValue && o.ParentId.Value == parentDeviceId))
            {
                childrenDeviceConfigList.Add(oDeviceConfig);
                GetSimpleChildDevicesConfig(oDeviceConfig.Id, deviceConfigList, ref childrenDeviceConfigList);
            }
        }

        /// <summary>
        /// Handles alarm-button frames: command 10 adds a device, 11 reloads it when the frame's
        /// record version is newer, 12 removes it. Other command numbers are ignored.
        /// </summary>
        private void ProcessAVLUFrame(object sender, FrameDataEventArgs eventArgs)
        {
            try
            {
                // frmData is null if the frame is not XAVLU data; its DeviceId is then read
                // without a check.
                var frmData = (eventArgs.FrameData as XAVLUFrame.XAVLUData);
                
                //Добавление устройства при появлении фрейма
                if (eventArgs.FrameData.CommandNumber == XAVLUFrame.XcnAVLUDeviceAdded)
                {
                    //Добавляем только те устройства, которых еще нет в списке
                    if (!this.DeviceList.Any(d => d.Id == frmData.DeviceId))
                    {
                        // Devices loaded this way get no child list, unlike those read at startup.
                        DeviceConfig deviceAVLU =
                            DictionaryFramework.ServicesFactory.GetDevicesService().GetSimpleDeviceConfig(frmData.DeviceId);
                        
                        if (deviceAVLU != null)
                        {
                            SimpleAVLUDevice avluDevice = new SimpleAVLUDevice(this,
                                DictionaryFramework.XACC, DictionaryFramework.FactoryProvider.GetDBAccess(), null);
                            avluDevice.LoadConfig(deviceAVLU, null);

                            if (avluDevice.IsConfigured)
                            {
                                this.DeviceList.Add(avluDevice);
                                avluDevice.OnDeviceChanged +=
                                    OnDeviceChangedEventHandler;
                                avluDevice.OnTextDataUpdated +=
                                    OnTextDataUpdatedEventHandler;

                                // Subscribers are told only after the device is listed and its
                                // handlers are attached.
                                this.RaiseDeviceChanged(avluDevice, Enums.DeviceChangeKind.DeviceAddedToList);
                            }
                        }
                    }
                }
                    
                //Изменение конфигурации устройства
                else if (eventArgs.FrameData.CommandNumber == XAVLUFrame.XcnAVLUDeviceModified)
                {
                    // Only a device already in the list is updated; an update frame for an unknown
                    // device adds nothing.
                    var device = this.DeviceList.FirstOrDefault(d => d.Id == frmData.DeviceId);
                    
                    //Если устройство уже есть в списке и его текущая версиия меньше версии из фрейма - обновляем конфигурацию
                    if (device != null && device is SimpleAVLUDevice && 
                        ((device as SimpleAVLUDevice).DBVersion < frmData.RecordVersion))
                    {
                        //Удаляем из списка старую версию устройства
                        (device as SimpleAVLUDevice).IsEnabled = false;
                        // Handlers are detached before removal so the old instance no longer
                        // raises events through this manager.
                        device.OnDeviceChanged -=
                            OnDeviceChangedEventHandler;
                        device.OnTextDataUpdated -=
                            OnTextDataUpdatedEventHandler;
                        this.DeviceList.Remove(device);

                        //Добавляем новую версию устройия в список
                        DeviceConfig deviceAVLU =
                            DictionaryFramework.ServicesFactory.GetDevicesService().GetSimpleDeviceConfig(frmData.DeviceId);

                        // If the new configuration cannot be read, the old device stays removed
                        // and nothing replaces it.
                        if (deviceAVLU != null)
                        {
                            SimpleAVLUDevice avluDevice = new SimpleAVLUDevice(this,
                                DictionaryFramework.XACC, DictionaryFramework.FactoryProvider.GetDBAccess(), null);
                            avluDevice.LoadConfig(deviceAVLU, null);

                            if (avluDevice.IsConfigured)
                            {
                                this.DeviceList.Add(avluDevice);
                                avluDevice.OnDeviceChanged +=
                                    OnDeviceChangedEventHandler;
                                avluDevice.OnTextDataUpdated +=
                                    OnTextDataUpdatedEventHandler;
                                
                                this.RaiseDeviceChanged(avluDevice, Enums.DeviceChangeKind.DeviceAddedToList);
                            }
                        }
                    }
                }
                
                //Удаление устройства из списка
                else if (eventArgs.FrameData.CommandNumber == XAVLUFrame.XcnAVLUDeviceRemoved)
                {
                    var device = this.DeviceList.FirstOrDefault(d => d.Id == frmData.DeviceId);
                    // Only SimpleAVLUDevice entries can be removed by a frame; other devices with
                    // the same Id stay.
                    if (device != null && device is SimpleAVLUDevice)
                    {
                        (device as SimpleAVLUDevice).IsEnabled = false;
                        device.OnDeviceChanged -=
                            OnDeviceChangedEventHandler;
                        device.OnTextDataUpdated -=
                            OnTextDataUpdatedEventHandler;
                        this.DeviceList.Remove(device);
                    }
                }
                    
            }
            catch (Exception ex)
            {
                if (DictionaryFramework.Logger != null)
                    DictionaryFramework.Logger.Error(ex);
                // The error is logged and rethrown to the subscription caller.
                throw;
            }
        }
    }
}
