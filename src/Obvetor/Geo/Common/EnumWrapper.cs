using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace Obvetor.Geo.Common
{
    /// <summary>
    /// Represents class for wrapping enumerations.
    /// </summary>
    /// <typeparam name="TEnum">Source enumeration.</typeparam>
    public class EnumWrapper<TEnum>
    {
        /// <summary>
        /// Initializes class instance with enumeration value.
        /// </summary>
        /// <param name="enumeration">Enum item.</param>
        public EnumWrapper(TEnum enumeration)
        {
            this.enumeration = enumeration;
            // The attribute and the value are looked up once here, so the properties do no
            // reflection.
            this.enumAttribute = this.GetEnumAttribute(enumeration);
            this.enumValue = this.GetEnumValue(enumeration);
        }

        #region Properties

        /// <summary>
        /// Enum item.
        /// </summary>
        public TEnum Enumeration
        {
            get
            {
                return this.enumeration;
            }
        }

        /// <summary>
        /// Enum item value.
        /// </summary>
        public Int64 Value
        {
            get
            {
                return this.enumValue;
            }
        }

        /// <summary>
        /// Wrapped item name.
        /// </summary>
        public String Name
        {
            get
            {
                // Without the attribute, all three texts are the enum member name.
                if (this.enumAttribute == null)
                {
                    return this.enumeration.ToString();
                }
                return this.enumAttribute.Name;
            }
        }

        /// <summary>
        /// Wrapped item short name.
        /// </summary>
        public String ShortName
        {
            get
            {
                if (this.enumAttribute == null)
                {
                    return this.enumeration.ToString();
                }
                return this.enumAttribute.ShortName;
            }
        }

        /// <summary>
        /// Wrapped item description.
        /// </summary>
        public String Description
        {
            get
            {
                if (this.enumAttribute == null)
                {
                    return this.enumeration.ToString();
                }
                return this.enumAttribute.Description;
            }
        }

        #endregion

        #region Methods.Static

        /// <summary>
        /// Retrieves converted collection for specified enumerator.
        /// </summary>
        /// <returns><see cref="IEnumerable&lt;EnumWrapper&lt;TEnum&gt;&gt;"/>.</returns>
        public static List<EnumWrapper<TEnum>> GetListByEnum()
        {
            List<EnumWrapper<TEnum>> result = new List<EnumWrapper<TEnum>>();
            // Only public static fields are the enum members, listed in declaration order; the
            // instance value__ field is skipped.
            foreach (FieldInfo field in typeof(TEnum).GetFields(BindingFlags.Static | BindingFlags.Public))
            {
                // The raw constant has the underlying type, and unboxing it straight to TEnum
                // works only because an enum boxes as its underlying type.
                Object value = field.GetRawConstantValue();
                result.Add(new EnumWrapper<TEnum>((TEnum)value));
            }
            return result;
        }

        /// <summary>
        /// Retrieves converted collection for specified enumerator.
        /// </summary>
        /// <param name="enums">A collection of items that must be wrapped.</param>
        /// <returns>
        /// <see cref="List&lt;EnumWrapper&lt;TEnum&gt;&gt;"/>.
        /// </returns>
        public static List<EnumWrapper<TEnum>> GetListByEnum(IEnumerable<TEnum> enums)
        {
            return enums.Select(item => new EnumWrapper<TEnum>(item)).ToList();
        }

        #endregion

        #region Methods.Overrides

        /// <summary>
        /// Retrieves item user friendly name (name attribute).
        /// </summary>
        /// <returns>
        /// Returns item name.
        /// </returns>
        public override string ToString()
        {
            return this.Name;
        }

        #endregion

        #region Methods.Private

        private EnumItemAttribute GetEnumAttribute(TEnum enumeration)
        {
            // A value with no named member, such as a combination of flags or an undefined number,
            // finds no member and gets no attribute.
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

        private Int64 GetEnumValue(TEnum enumeration)
        {
            // The value is converted directly, so a value with no named member also has a value.
            return Convert.ToInt64(enumeration);
        }

        #endregion

        #region Private Members

        private TEnum enumeration;
        private EnumItemAttribute enumAttribute;
        private Int64 enumValue;

        #endregion
    }
}
