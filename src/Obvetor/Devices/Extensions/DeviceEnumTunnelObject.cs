/*
 * Wraps a single enum value so it can be listed and displayed: Name resolves the
 * DeviceEnumDescription name by reflection, Value yields the member's underlying number, and
 * ToString returns Name. The static GetListByEnum overloads build wrapper lists either from every
 * member of the enum or from a subset the caller picks. EnumType has no constraint but is treated
 * as an enum throughout.
 */
using System;
using System.Collections.Generic;
using Obvetor.Devices.Attributes;
using System.Reflection;

namespace Obvetor.Devices.Extensions
{
    public class DeviceEnumTunnelObject<EnumType>
    {
        private EnumType enumeration;

        public DeviceEnumTunnelObject(EnumType enumeration)
        {
            this.enumeration = enumeration;
        }

        public EnumType Enumeration
        {
            get { return enumeration; }
        }
                
        public long Value
        {
            get { return GetValue(enumeration); }
        }

        public string Name
        {
            get { return GetDescription(enumeration); }
        }

        public static List<DeviceEnumTunnelObject<EnumType>> GetListByEnum()
        {
            var res = new List<DeviceEnumTunnelObject<EnumType>>();

            // The public static fields of an enum type are its named members; GetRawConstantValue
            // yields each one's underlying integral value, which the cast unboxes back to
            // EnumType.
            foreach(var fi in typeof(EnumType).GetFields(BindingFlags.Static | BindingFlags.Public))
            {
                var enumObj = fi.GetRawConstantValue();
                res.Add(new DeviceEnumTunnelObject<EnumType>((EnumType)enumObj));
            }

            return res;            
        }

        public static List<DeviceEnumTunnelObject<EnumType>> GetListByEnum(List<EnumType> enumList)
        {
            var res = new List<DeviceEnumTunnelObject<EnumType>>();

            foreach (var v in enumList)
            {
                res.Add(new DeviceEnumTunnelObject<EnumType>(v));
            }

            return res;
        }

        public override string ToString()
        {
            return Name;
        }

        private string GetDescription(EnumType enumeration)
        {
            // A value that matches no named member gives an empty array here, so the fallback
            // returns its ToString text.
            MemberInfo[] memInfo = enumeration.GetType().GetMember(enumeration.ToString());

            if (memInfo != null && memInfo.Length > 0)
            {
                object[] attrs = memInfo[0].GetCustomAttributes(typeof(DeviceEnumDescription), false);
                if (attrs != null && attrs.Length > 0)
                    return ((DeviceEnumDescription)attrs[0]).Name;
            }
            return enumeration.ToString();
        }

        private long GetValue(EnumType enumeration)
        {
            // Example: a member declared as 5 on a byte-based enum yields a boxed byte 5, widened
            // to 5L. A value with no single named member makes GetField return null, so reading
            // Value throws.
            var field = enumeration.GetType().GetField(enumeration.ToString());
            return Convert.ToInt64(field.GetRawConstantValue());
        }
    }
}
