/*
 * Holds one device's configuration record: descriptive strings, enabled, configured and virtual
 * flags, public and private configuration text, and ids of an optional parent device, BSIS element
 * and user. Each id has a navigation property that loads and caches the related object on first
 * access and reloads it when the id changes. The client link is found by this device's Id, and the
 * capability list comes through the entity's DAO. Scalar setters report old and new values to
 * SetChanged, while navigation setters only replace their cache. InternalClone deep-copies every
 * cached related object.
 */
using System;
using System.Collections.Generic;
using Obvetor.ObraTix.Model.Abstract;
using Obvetor.ObraTix.DAO.Facade.Devices;
using Obvetor.ObraTix.Model.Entities.BSIS;
using Obvetor.ObraTix.Model.Entities.Users;
using Obvetor.Devices.Enums;

namespace Obvetor.ObraTix.Model.Entities.Devices
{
    public class DeviceConfig : StandardPersistentEntity
    {
        /// <summary>
        /// Nullable: a device without a parent has no parentId, and the Parent getter then clears
        /// its cache.
        /// </summary>
        private long? parentId = null;
        private DeviceConfig parent = null;
        private string deviceExtId = null;
        private bool enabled = false;
        private bool configured = false;
        private bool virtualDevice = false;
        private string name = null;
        private string brand = null;
        private string model = null;
        private string firmwareVersion = null;
        private string info = null;
        private string specificData = null;
        private string publicConfiguration = null;
        private string privateConfiguration = null;
        private long? bsisId = null;
        private BSISElement bsis = null;
        private long? userId = null;
        private User user = null;
        private string guid = null;
        private string typeName = null;
        private DeviceKind kind;
        /// <summary>
        /// Null means not loaded yet; once a non-null list is stored, it is reused until replaced
        /// through the setter.
        /// </summary>
        private List<DeviceCapabilityConfig> capabilityList = null;
        /// <summary>
        /// Cache for the client link found by this device's Id; null until loaded or assigned.
        /// </summary>
        private AVLUClientDevice device2client = null;


        public long? ParentId
        {
            get
            {
                return parentId;
            }
            set
            {
                base.SetChanged(parentId, value);
                parentId = value;
            }
        }

        public DeviceConfig Parent
        {
            get
            {
                // With no parentId the cached parent is dropped, so Parent follows ParentId being
                // cleared.
                if (!parentId.HasValue)
                {
                    parent = null;
                }
                else if (parent == null || (parent != null && !parent.Id.Equals(parentId.Value)))
                {
                    // A fresh DeviceConfig is read by the parent id. If Read fails the cache stays
                    // null, and the next access reads again.
                    parent = new DeviceConfig();
                    parent.Id = parentId.Value;
                    if (!parent.Read())
                    {
                        parent = null;
                    }

                }
                return parent;
            }
            set
            {
                if (value != null)
                {
                    // value.Id is compared with the nullable parentId, so while parentId is null
                    // any non-null value fails the check and throws. Set ParentId first, then
                    // Parent.
                    if (value.Id != parentId)
                    {
                        throw new ArgumentException("Ustawiany obiekt Parent ma inny Id niż zapisany!", "Parent");
                    }
                }
                parent = value;
            }
        }

        public string DeviceExtId
        {
            get
            {
                return deviceExtId;
            }
            set
            {
                base.SetChanged(deviceExtId, value);
                deviceExtId = value;
            }
        }

        public bool Enabled
        {
            get
            {
                return enabled;
            }
            set
            {
                base.SetChanged(enabled, value);
                enabled = value;
            }
        }

        public bool Configured
        {
            get
            {
                return configured;
            }
            set
            {
                base.SetChanged(configured, value);
                configured = value;
            }
        }

        public bool VirtualDevice
        {
            get
            {
                return virtualDevice;
            }
            set
            {
                base.SetChanged(virtualDevice, value);
                virtualDevice = value;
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

        public string Brand
        {
            get
            {
                return brand;
            }
            set
            {
                base.SetChanged(brand, value);
                brand = value;
            }
        }

        public string Model
        {
            get
            {
                return model;
            }
            set
            {
                base.SetChanged(model, value);
                model = value;
            }
        }

        public string FirmwareVersion
        {
            get
            {
                return firmwareVersion;
            }
            set
            {
                base.SetChanged(firmwareVersion, value);
                firmwareVersion = value;
            }
        }

        public string Info
        {
            get
            {
                return info;
            }
            set
            {
                base.SetChanged(info, value);
                info = value;
            }
        }

        public string SpecificData
        {
            get
            {
                return specificData;
            }
            set
            {
                base.SetChanged(specificData, value);
                specificData = value;
            }
        }

        public string PublicConfiguration
        {
            get
            {
                return publicConfiguration;
            }
            set
            {
                base.SetChanged(publicConfiguration, value);
                publicConfiguration = value;
            }
        }

        public string PrivateConfiguration
        {
            get
            {
                return privateConfiguration;
            }
            set
            {
                base.SetChanged(privateConfiguration, value);
                privateConfiguration = value;
            }
        }

        public long? BsisId
        {
            get
            {
                return bsisId;
            }
            set
            {
                base.SetChanged(bsisId, value);
                bsisId = value;
            }
        }

        public BSISElement Bsis
        {
            get
            {
                if (!bsisId.HasValue)
                {
                    bsis = null;
                }
                else if (bsis == null || (bsis != null && !bsis.Id.Equals(bsisId.Value)))
                {

                    // Loading goes through BSISElement's factory, and whatever it returns, null
                    // included, is cached.
                    bsis = BSISElement.CreateAndReadBSISElement(bsisId.Value);
                }
                return bsis;
            }
            set
            {
                if (value != null)
                {
                    // Same rule as Parent: the object must carry the id already stored in BsisId,
                    // and assigning it is not tracked by SetChanged.
                    if (value.Id != bsisId)
                    {
                        throw new ArgumentException("Ustawiany obiekt DevBsis ma inny Id niż zapisany!", "DevBsis");
                    }
                }
                bsis = value;
            }
        }

        public long? UserId
        {
            get
            {
                return userId;
            }
            set
            {
                base.SetChanged(userId, value);
                userId = value;
            }
        }

        public User User
        {
            get
            {
                if (!userId.HasValue)
                {
                    user = null;
                }
                else if (user == null || (user != null && !user.Id.Equals(userId.Value)))
                {
                    user = new User();
                    user.Id = userId.Value;
                    if (!user.Read())
                    {
                        user = null;
                    }

                }
                return user;
            }
            set
            {
                if (value != null)
                {
                    if (value.Id != userId)
                    {
                        throw new ArgumentException("Ustawiany obiekt DevAuthUser ma inny Id niż zapisany!", "DevAuthUser");
                    }
                }
                user = value;
            }
        }

        public string Guid
        {
            get
            {
                return guid;
            }
            set
            {
                base.SetChanged(guid, value);
                guid = value;
            }
        }

        public string TypeName
        {
            get
            {
                return typeName;
            }
            set
            {
                base.SetChanged(typeName, value);
                typeName = value;
            }
        }

        public DeviceKind Kind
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

        public AVLUClientDevice Device2Client
        {
            get
            {
                // Unlike the other links there is no id check here. A cached client link is kept
                // as it is, and a failed ReadByDeviceId leaves null, so the lookup repeats on the
                // next access.
                if (device2client == null)
                {
                    device2client = new AVLUClientDevice();
                    // The lookup key is set on the new object before it is read.
                    device2client.DevId = Id;
                    if (!device2client.ReadByDeviceId())
                    {
                        device2client = null;
                    }
                }
                return device2client;
            }
            set
            {
                device2client = value;
                // Only an object in the esRegular state gets its DevId overwritten with this
                // device's Id; objects in other states keep their own DevId.
                if (device2client != null && device2client.State == EntityState.esRegular)
                {
                    device2client.DevId = Id;
                }
            }
        }

        public List<DeviceCapabilityConfig> CapabilityList
        {
            get
            {
                if (capabilityList == null)
                {
                    // The cast requires this entity's DAO to implement IDeviceConfigDAO, otherwise
                    // an InvalidCastException is thrown. The DAO receives this device to select
                    // its capabilities.
                    capabilityList = ((IDeviceConfigDAO)DAO).GetCapabilityList(this);
                }
                return capabilityList;
            }
            set
            {
                // Replacing the list is not change-tracked and does not touch any capability's
                // DeviceId.
                capabilityList = value;
            }
        }

        /// <summary>
        /// Like the other Is...Set methods, this checks only the cache and never loads anything.
        /// </summary>
        public bool IsParentSet()
        {
            return (parent != null);
        }

        public bool IsDevBsisSet()
        {
            return (bsis != null);
        }

        public bool IsDevAuthUserSet()
        {
            return (user != null);
        }

        public bool IsCapabilityListSet()
        {
            return (capabilityList != null);
        }

        public bool IsDevice2ClientSet()
        {
            return (device2client != null);
        }

        public override string GetDBTableName()
        {
            return "SWD_DEV_DEVICES";
        }

        /// <summary>
        /// Scalar fields are copied directly. Each related object is cloned in the same readOnly
        /// mode only when already cached, so unloaded links stay unloaded in the copy and load
        /// lazily there.
        /// </summary>
        protected override Object InternalClone(bool readOnly)
        {
            DeviceConfig dev = new DeviceConfig();
            CloneEntity(dev, readOnly);
            dev.parentId = parentId;
            if (IsParentSet())
            {
                if (readOnly)
                {
                    dev.parent = (DeviceConfig)parent.CloneReadOnly();
                }
                else
                {
                    dev.parent = (DeviceConfig)parent.Clone();
                }
            }
            dev.deviceExtId = deviceExtId;
            dev.enabled = enabled;
            dev.configured = configured;
            dev.virtualDevice = virtualDevice;
            dev.name = name;
            dev.brand = brand;
            dev.model = model;
            dev.firmwareVersion = firmwareVersion;
            dev.info = info;
            dev.specificData = specificData;
            dev.publicConfiguration = publicConfiguration;
            dev.privateConfiguration = privateConfiguration;
            dev.bsisId = bsisId;
            if (IsDevBsisSet())
            {
                if (readOnly)
                {
                    dev.bsis = (BSISElement)bsis.CloneReadOnly();
                }
                else
                {
                    dev.bsis = (BSISElement)bsis.Clone();
                }
            }
            dev.userId = userId;
            if (IsDevAuthUserSet())
            {
                if (readOnly)
                {
                    dev.user = (User)user.CloneReadOnly();
                }
                else
                {
                    dev.user = (User)user.Clone();
                }
            }
            dev.guid = guid;
            dev.typeName = typeName;
            dev.kind = kind;
            if (IsDevice2ClientSet())
            {
                if (readOnly)
                {
                    dev.device2client = (AVLUClientDevice)device2client.CloneReadOnly();
                }
                else
                {
                    dev.device2client = (AVLUClientDevice)device2client.Clone();
                }
            }
            if (IsCapabilityListSet())
            {
                dev.capabilityList = new List<DeviceCapabilityConfig>();
                foreach (DeviceCapabilityConfig devCap in capabilityList)
                {
                    // Detaching the source capability first stops its own InternalClone from
                    // cloning this device, which would clone its capabilities again and recurse
                    // without end.
                    devCap.Device = null;
                    if (readOnly)
                    {
                        DeviceCapabilityConfig newCap = (DeviceCapabilityConfig)devCap.CloneReadOnly();
                        // The clone is attached to the new device; the Device setter throws unless
                        // dev.Id equals the capability's DeviceId.
                        newCap.Device = dev;
                        dev.capabilityList.Add(newCap);
                    }
                    else
                    {
                        DeviceCapabilityConfig newCap = (DeviceCapabilityConfig)devCap.Clone();
                        newCap.Device = dev;
                        dev.capabilityList.Add(newCap);
                    }
                    // Reattaches the source capability to this device. After cloning, every source
                    // capability has this as its cached Device, even if none was cached before;
                    // this needs this.Id to equal its DeviceId, or the setter throws.
                    devCap.Device = this;
                }
            }
            return dev;
        }
    }

}
