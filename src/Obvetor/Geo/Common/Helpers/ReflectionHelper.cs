using System;
using System.Reflection;

namespace Obvetor.Geo.Common.Helpers
{
    public static class ReflectionHelper
    {
        /// <summary>
        /// The value of an object's public property or field; the object itself for an empty
        /// member name, null for a null object.
        /// </summary>
        public static Object GetObjectMemberValue(Object item, String memberName)
        {
            if (item == null || String.IsNullOrEmpty(memberName))
            {
                return item;
            }
            Type type = item.GetType();
            PropertyInfo property = type.GetProperty(memberName, BindingFlags.Instance | BindingFlags.Public);
            if (property != null)
            {
                return property.GetValue(item, null);
            }
            FieldInfo field = type.GetField(memberName, BindingFlags.Instance | BindingFlags.Public);
            if (field != null)
            {
                return field.GetValue(item);
            }
            throw new ArgumentException(String.Format("Type '{0}' has no member '{1}'.", type, memberName), "memberName");
        }
    }
}
