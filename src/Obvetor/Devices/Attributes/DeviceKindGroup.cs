/*
 * Attribute that tags a DeviceKind member with its DevicesGroup; GetDeviceKindGroup reads it and
 * falls back to DevicesGroup.Services when it is absent.
 */
using System;
using Obvetor.Devices.Enums;

namespace Obvetor.Devices.Attributes
{
    public class DeviceKindGroup : Attribute
    {
        private DevicesGroup group;

        public DeviceKindGroup(DevicesGroup group)
        {
            this.group = group;
        }

        public DevicesGroup Group
        {
            get { return group; }
        }
    }    
}
