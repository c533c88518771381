/*
 * Attribute that attaches a display name and an optional description to an enum member;
 * DevicesExtensions and DeviceEnumTunnelObject read it back by reflection.
 */
using System;

namespace Obvetor.Devices.Attributes
{
    public class DeviceEnumDescription : Attribute
    {
        private string name;
        private string description;

        /// <summary>
        /// Description becomes String.Empty, so GetDeviceEnumDescription returns "" for such a
        /// member rather than its enum name.
        /// </summary>
        public DeviceEnumDescription(string name) : this(name, String.Empty)
        {            
        }

        public DeviceEnumDescription(string name, string description)
        {
            this.name = name;
            this.description = description;
        }

        public string Name
        {
            get { return name; }
            set { name = value; }
        }

        public string Description
        {
            get { return description; }
            set { description = value; }
        }
    }
}
