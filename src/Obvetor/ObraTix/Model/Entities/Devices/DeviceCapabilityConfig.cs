/*
 * Holds one capability record of a device: the owning device id, an optional I/O port id, name,
 * kind, description and an optional link to another entity given by id, extra id, name and kind.
 * Each scalar setter passes the old and new value to the base class's SetChanged before storing.
 * The Device navigation object is only a cache, loaded lazily from DeviceId. InternalClone copies
 * all fields and clones the cached device only when one is already loaded.
 */
using System;
using Obvetor.ObraTix.Model.Abstract;
using Obvetor.Devices.Enums;
using Obvetor.ObraTix.Model.Entities.Devices;

namespace Obvetor.ObraTix.Model.Entities.Devices
{
    public class DeviceCapabilityConfig : StandardPersistentEntity
    {
        /// <summary>
        /// Foreign key of the owning device; it is a plain long, so the Device getter always has an
        /// id to read by.
        /// </summary>
        private long deviceId;
        /// <summary>
        /// Cache behind Device; null until first loaded or assigned, which is what IsDeviceSet
        /// checks.
        /// </summary>
        private DeviceConfig device = null;
        private long? ioPortId = null;
        private string name = null;
        private DeviceCapabilityKind kind;
        private string description = null;
        private long? entityId = null;
        private long? entityExtraId = null;
        private string entityName = null;
        private LinkedEntityKind? entityKind = null;

        public long DeviceId
        {
            get
            {
                return deviceId;
            }
            set
            {
                base.SetChanged(deviceId, value);
                deviceId = value;
            }
        }

        public DeviceConfig Device
        {
            get
            {
                // Reloads when nothing is cached or the cached device's Id no longer matches
                // deviceId; e.g. after DeviceId changes from 5 to 7, the next read fetches device
                // 7. A failed Read leaves the cache null, so each later access tries the read
                // again.
                if (device == null || (device != null && !device.Id.Equals(deviceId)))
                {
                    device = new DeviceConfig();
                    device.Id = deviceId;
                    if (!device.Read())
                    {
                        device = null;
                    }
                }
                return device;
            }
            set
            {
                // Only an object whose Id equals deviceId is accepted, and null clears the cache.
                // Neither path calls SetChanged, so assigning Device changes neither DeviceId nor
                // the tracked state.
                if (value != null)
                {
                    if (value.Id != deviceId)
                    {
                        throw new ArgumentException("Ustawiany obiekt Device ma inny Id niż zapisany!", "Device");
                    }
                }
                device = value;
            }
        }

        public long? IOPortId
        {
            get
            {
                return ioPortId;
            }
            set
            {
                base.SetChanged(ioPortId, value);
                ioPortId = value;
            }
        }

        public string Name
        {
            get
            {
                return name;
            }
            set
            {
                base.SetChanged(name, value);
                name = value;
            }
        }

        public DeviceCapabilityKind Kind
        {
            get
            {
                return kind;
            }
            set
            {
                base.SetChanged(kind, value);
                kind = value;
            }
        }

        public string Description
        {
            get
            {
                return description;
            }
            set
            {
                base.SetChanged(description, value);
                description = value;
            }
        }

        public long? EntityId
        {
            get
            {
                return entityId;
            }
            set
            {
                base.SetChanged(entityId, value);
                entityId = value;
            }
        }

        public long? EntityExtraId
        {
            get
            {
                return entityExtraId;
            }
            set
            {
                base.SetChanged(entityExtraId, value);
                entityExtraId = value;
            }
        }

        public string EntityName
        {
            get
            {
                return entityName;
            }
            set
            {
                base.SetChanged(entityName, value);
                entityName = value;
            }
        }

        public LinkedEntityKind? EntityKind
        {
            get
            {
                return entityKind;
            }
            set
            {
                base.SetChanged(entityKind, value);
                entityKind = value;
            }
        }

        /// <summary>
        /// Reports whether a device object is cached, without triggering the load the Device getter
        /// would do.
        /// </summary>
        public bool IsDeviceSet()
        {
            return (device != null);
        }

        public override string GetDBTableName()
        {
            return "SWD_DEV_DEVICE_CAPABILITIES";
        }

        /// <summary>
        /// Fields are copied directly rather than through the setters, so the copy gets no
        /// SetChanged calls. The device is cloned in the same readOnly mode only if it is already
        /// loaded; otherwise the copy loads its own on first access.
        /// </summary>
        protected override Object InternalClone(bool readOnly)
        {
            DeviceCapabilityConfig cap = new DeviceCapabilityConfig();
            CloneEntity(cap, readOnly);
            cap.deviceId = deviceId;
            cap.ioPortId = ioPortId;
            if (IsDeviceSet())
            {
                if (readOnly)
                {
                    cap.device = (DeviceConfig)device.CloneReadOnly();
                }
                else
                {
                    cap.device = (DeviceConfig)device.Clone();
                }
            }
            cap.name = name;
            cap.kind = kind;
            cap.description = description;
            cap.entityId = entityId;
            cap.entityExtraId = entityExtraId;
            cap.entityName = entityName;
            cap.entityKind = entityKind;
            return cap;
        }
    }
}
