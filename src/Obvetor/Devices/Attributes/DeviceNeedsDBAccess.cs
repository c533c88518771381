/*
 * Marker attribute with no state, so reading it can only tell whether it is applied to a target.
 */
using System;
using Obvetor.Devices.Enums;

namespace Obvetor.Devices.Attributes
{
    public class DeviceNeedsDBAccess : Attribute
    {
        public DeviceNeedsDBAccess()
        {
        }
    }    
}
