/*
 * Reflection helpers that read the device attributes off enum members: each looks up the member
 * whose name matches the value's ToString text and takes the first matching attribute.
 * GetDeviceKindGroup returns that attribute's DevicesGroup and defaults to DevicesGroup.Services;
 * the other two return the DeviceEnumDescription Name or Description and default to the value's
 * ToString text.
 */
using System;
using Obvetor.Devices.Attributes;
using Obvetor.Devices.Enums;
using System.Reflection;

namespace Obvetor.Devices.Extensions
{
    public static class DevicesExtensions
    {
        public static DevicesGroup GetDeviceKindGroup(this DeviceKind enumeration)
        {
            MemberInfo[] memInfo = enumeration.GetType().GetMember(enumeration.ToString());

            if (memInfo != null && memInfo.Length > 0)
            {
                object[] attrs = memInfo[0].GetCustomAttributes(typeof(DeviceKindGroup), false);
                if (attrs != null && attrs.Length > 0)
                    return ((DeviceKindGroup)attrs[0]).Group;
            }
            // A DeviceKind member with no DeviceKindGroup attribute, or a value that names no
            // member, lands in Services.
            return DevicesGroup.Services;
        }

        public static string GetDeviceEnumName(this Enum enumeration)
        {
            MemberInfo[] memInfo = enumeration.GetType().GetMember(enumeration.ToString());

            if (memInfo != null && memInfo.Length > 0)
            {
                object[] attrs = memInfo[0].GetCustomAttributes(typeof(DeviceEnumDescription), false);
                if (attrs != null && attrs.Length > 0)
                    return ((DeviceEnumDescription)attrs[0]).Name;
            }
            return enumeration.ToString();
        }

        public static string GetDeviceEnumDescription(this Enum enumeration)
        {
            MemberInfo[] memInfo = enumeration.GetType().GetMember(enumeration.ToString());

            if (memInfo != null && memInfo.Length > 0)
            {
                object[] attrs = memInfo[0].GetCustomAttributes(typeof(DeviceEnumDescription), false);
                if (attrs != null && attrs.Length > 0)
                    return ((DeviceEnumDescription)attrs[0]).Description;
            }
            // Reached only when no attribute is found; a member tagged through the one-argument
            // constructor returns String.Empty from the branch above, e.g.
            // [DeviceEnumDescription("X")] gives Name "X" and Description "".
            return enumeration.ToString();
        }
    }
}
