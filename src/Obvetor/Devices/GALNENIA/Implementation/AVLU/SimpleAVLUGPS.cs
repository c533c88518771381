/*
 * A GPS capability for a terminal device that can be configured in two ways: from a database
 * configuration entity or from an XML node. Both loaders fill the same identity fields and, when
 * an entity id is present, build a LinkedEntity. The XML loader then passes the node on to
 * LoadExtraConfig. Clone builds a new instance on the same parent device and data access and
 * copies DeviceExtId onto it.
 */
using System;
using System.Xml;
using Obvetor.ObraTix.Model.Entities.Devices;
using Obvetor.Devices.Abstract;
using Obvetor.Devices.Implementation;
using Obvetor.Devices.Enums;
using Obvetor.Devices.Facade;
using Obvetor.DBAccess.Facade;

namespace Obvetor.Devices.GALNENIA.Implementation.AVLU
{
    /// <summary>
    /// GPS в терминале ПСП-03А
    /// </summary>
    public class SimpleAVLUGPS : AVLUGPS
    {
        /// <summary>
        /// Конструктор
        /// </summary>
        /// <param name="parentDevice">Устройство, к которому привязана возможность</param>
        /// <param name="dbAccess">Доступ к данным</param>
        public SimpleAVLUGPS(IDevice parentDevice, IGenericDBAccess dbAccess)
            : base(parentDevice, dbAccess)
        { }
        /// <summary>
        /// Клонирует текущую возможность
        /// </summary>
        /// <returns>Созданная возможность</returns>
        public override object Clone()
        {
            SimpleAVLUGPS cap = new SimpleAVLUGPS(ParentDevice, DbAccess);
            // The base helper is given the new instance first, and DeviceExtId is assigned
            // explicitly afterwards.
            CloneDeviceCapability(cap);
            cap.DeviceExtId = this.DeviceExtId;
            return cap;
        }
        /// <summary>
        /// Загрузка конфигурации возможности из сущности БД
        /// </summary>
        /// <param name="config">Конфигурация возможности</param>
        public void LoadConfig(DeviceCapabilityConfig config)
        {
            // A null config, or a config of any kind other than GPS, leaves this object unchanged
            // without raising an error.
            if (config != null && config.Kind == DeviceCapabilityKind.GPS)
            {
                this.Id = config.Id;
                this.Name = config.Name;
                this.Description = config.Description;
                // A capability loaded from the database is always marked not ad hoc and without
                // manual refresh, whatever the stored config says.
                this.IsAdHoc = false;
                this.IsManualRefreshAvailable = false;

                // назначим возможности объект привязки
                if (config.EntityId.HasValue)
                {
                    // A missing EntityKind becomes LinkedEntityKind.Unknown. If EntityId has no
                    // value, any LinkedEntity already set is kept.
                    LinkedEntity lEntity = new LinkedEntity(config.EntityId.Value, config.EntityExtraId,
                                                            config.EntityName, string.Empty,
                                                            config.EntityKind.HasValue ? config.EntityKind.Value : LinkedEntityKind.Unknown);
                    this.LinkedEntity = lEntity;
                }
            }
        }
        /// <summary>
        /// Загрузка конфигурации возможности из XML
        /// </summary>
        /// <param name="xmlConfig">Элемент конфигурации</param>
        public override void LoadConfig(XmlNode xmlConfig)
        {
            // A null node is ignored. Below it, the Id, Name, Description and IsAdHoc nodes are
            // read without null checks, so a missing node throws. A non-numeric Id makes
            // long.Parse throw.
            if (xmlConfig != null)
            {
                // Идентификатор
                XmlNode idNode = xmlConfig.SelectSingleNode("Id");
                this.Id = long.Parse(idNode.InnerText);

                // Наименование
                idNode = xmlConfig.SelectSingleNode("Name");
                this.Name = idNode.InnerText;

                // Описание
                idNode = xmlConfig.SelectSingleNode("Description");
                this.Description = idNode.InnerText;

                // Is AdHoc
                idNode = xmlConfig.SelectSingleNode("IsAdHoc");
                // Only "Y" or "y" gives true. Any other text, including "N" or an empty string,
                // gives false.
                this.IsAdHoc = "Y".Equals(idNode.InnerText, StringComparison.OrdinalIgnoreCase);

                // Возможности необходимо назначить объект привязки
                idNode = xmlConfig.SelectSingleNode("EntityId");
                // The linked entity is optional: if EntityId is absent or empty, the entity block
                // is skipped and any existing LinkedEntity stays.
                if (idNode != null && !string.IsNullOrEmpty(idNode.InnerText))
                {
                    long entityId = long.Parse(idNode.InnerText);
                    long? entityExtraId = null;
                    string entityName = string.Empty;
                    LinkedEntityKind entityKind = LinkedEntityKind.Unknown;
                    // Вспомогательный идентификатор объекта привязки
                    idNode = xmlConfig.SelectSingleNode("EntityExtraId");
                    if (idNode != null && !string.IsNullOrEmpty(idNode.InnerText))
                    {
                        entityExtraId = long.Parse(idNode.InnerText);
                    }
                    // Имя объекта привязки
                    idNode = xmlConfig.SelectSingleNode("EntityName");
                    // When EntityId is given, EntityName must also be present.
                    entityName = idNode.InnerText;
                    // Тип объекта привязки
                    idNode = xmlConfig.SelectSingleNode("EntityKind");
                    if (idNode != null && !string.IsNullOrEmpty(idNode.InnerText))
                    {
                        // The text is parsed as a short and cast straight to the enum, so "2"
                        // becomes value 2 even if no member has that value.
                        entityKind = (LinkedEntityKind)short.Parse(idNode.InnerText);
                    }
                    LinkedEntity lEntity = new LinkedEntity(entityId, entityExtraId,
                                                            entityName, string.Empty, entityKind);
                    this.LinkedEntity = lEntity;
                }
                // This runs whether or not an entity was linked. Unlike the database loader, this
                // path leaves IsManualRefreshAvailable untouched.
                LoadExtraConfig(xmlConfig);
            }
        }
    }
}
