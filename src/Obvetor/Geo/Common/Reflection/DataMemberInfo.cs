/*
 * Wraps a reflected field or property behind one API for its name, value type, attributes and
 * value, so callers can walk a type's data members without branching on the kind of member. The
 * constructor refuses any other kind of member, which is what lets every later cast to
 * PropertyInfo hold. FindMembers builds the wrappers for a whole type.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace Obvetor.Geo.Common.Reflection
{
    /// <summary>
    /// A field or a property seen alike: its name, its value type, its attributes and its value.
    /// </summary>
    public class DataMemberInfo
    {
        private readonly MemberInfo member;

        public DataMemberInfo(MemberInfo member)
        {
            if (!(member is FieldInfo) && !(member is PropertyInfo))
            {
                throw new ArgumentException("Only fields and properties are data members.", "member");
            }
            this.member = member;
        }

        public String Name
        {
            get { return member.Name; }
        }

        /// <summary>
        /// The type of the value the member holds.
        /// </summary>
        public Type MemberType
        {
            get
            {
                var fieldInfo = member as FieldInfo;
                // Anything that is not a field is a property here, because the constructor let
                // nothing else through.
                return fieldInfo != null ? fieldInfo.FieldType : ((PropertyInfo)member).PropertyType;
            }
        }

        public Object[] GetCustomAttributes(Type attributeType, Boolean inherit)
        {
            return member.GetCustomAttributes(attributeType, inherit);
        }

        public Object GetValue(Object target)
        {
            var fieldInfo = member as FieldInfo;
            // Properties are read with no index arguments; FindMembers leaves indexers out, so its
            // wrappers never need them.
            return fieldInfo != null ? fieldInfo.GetValue(target) : ((PropertyInfo)member).GetValue(target, null);
        }

        public void SetValue(Object target, Object value)
        {
            var fieldInfo = member as FieldInfo;
            if (fieldInfo != null)
            {
                fieldInfo.SetValue(target, value);
            }
            else
            {
                ((PropertyInfo)member).SetValue(target, value, null);
            }
        }

        /// <summary>
        /// The fields and the indexer-free properties of a type.
        /// </summary>
        public static IEnumerable<DataMemberInfo> FindMembers(Type type, BindingFlags bindingFlags)
        {
            // Fields come before properties, and ToList builds every wrapper at once. Read-only
            // properties are included, and calling SetValue on one of them throws.
            return type.GetFields(bindingFlags).Cast<MemberInfo>()
                .Concat(type.GetProperties(bindingFlags).Where(item => item.GetIndexParameters().Length == 0))
                .Select(item => new DataMemberInfo(item))
                .ToList();
        }
    }
}
