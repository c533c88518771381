using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace Obvetor.Geo.Common
{
    public static class EnumExtensions
    {
        /// <summary>
        /// Checks, there is enum value in enumValues.
        /// </summary>
        /// <param name="val">Checking enumeration value.</param>
        /// <param name="enumValues">Checked values.</param>
        /// <returns>True if value present.</returns>
        public static Boolean IsOneOf(this Enum val, params Enum[] enumValues)
        {
            return IsOneOf(val, (IEnumerable<Enum>)enumValues);
        }

        /// <summary>
        /// Checks, there is enum value in enumValues.
        /// </summary>
        /// <param name="val">Checking enumeration value.</param>
        /// <param name="enumValues">Checked values.</param>
        /// <returns>True if value present.</returns>
        public static Boolean IsOneOf(this Enum val, IEnumerable<Enum> enumValues)
        {
            // The result is discarded; this call has no effect on the check.
            val.GetType().GetFields();
            // Values are compared by name, ignoring case, so the same name in two different enum
            // types also matches.
            return enumValues.Any(item => item.ToString().ToLower() == val.ToString().ToLower());
        }

        /// <summary>
        /// Retrieves item user friendly name (name attribute).
        /// </summary>
        /// <param name="enumeration"></param>
        /// <returns>Returns item name.</returns>
        public static String ToName(this Enum enumeration)
        {
            EnumItemAttribute attribute = GetEnumAttribute(enumeration);
            if (attribute == null)
            {
                return enumeration.ToString();
            }
            return attribute.Name;
        }

        /// <summary>
        /// Retrieves item user friendly short name (shortName attribute).
        /// </summary>
        /// <param name="enumeration"></param>
        /// <returns>Returns item short name.</returns>
        public static String ToShortName(this Enum enumeration)
        {
            EnumItemAttribute attribute = GetEnumAttribute(enumeration);
            if (attribute == null)
            {
                return enumeration.ToString();
            }
            return attribute.ShortName;
        }

        /// <summary>
        /// Retrieves item user friendly description (description attribute).
        /// </summary>
        /// <param name="enumeration"></param>
        /// <returns>Returns item description.</returns>
        public static String ToDescription(this Enum enumeration)
        {
            EnumItemAttribute attribute = GetEnumAttribute(enumeration);
            if (attribute == null)
            {
                return enumeration.ToString();
            }
            return attribute.Description;
        }

        #region Private methods

        private static EnumItemAttribute GetEnumAttribute(Enum enumeration)
        {
            // As in EnumWrapper, a value with no single named member yields no attribute and falls
            // back to ToString.
            MemberInfo[] members = enumeration.GetType().GetMember(enumeration.ToString());
            if (members != null && members.Length > 0)
            {
                Object[] attributes = members.First().GetCustomAttributes(typeof(EnumItemAttribute), false);
                if (attributes != null && attributes.Length > 0)
                {
                    return attributes.First() as EnumItemAttribute;
                }
            }
            return null;
        }

        #endregion
    }
}
