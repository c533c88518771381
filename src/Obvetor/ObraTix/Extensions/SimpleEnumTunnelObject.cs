/*
 * Flattens an enum type into a list of plain value objects, each holding the member's number as a
 * long plus a name, a long description and a short description. The builders walk the public
 * static fields of the type. They take the texts from an EnumDescription attribute when one is
 * present and otherwise use the field name for all three strings. The EwidStat variants also drop
 * fields marked with EnumEwidIgnore, and the name-based overloads first resolve the type with
 * Type.GetType.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

namespace Obvetor.ObraTix.Extensions
{
    public class SimpleEnumTunnelObject
    {
        private long enumValue;
        private string enumValueName;
        

        private string enumLongDescription;
        private string enumShortDescription;
        

        /// <summary>
        /// The long description comes before the short one in the parameter list; the builders
        /// below pass LongText then ShortText to match.
        /// </summary>
        public SimpleEnumTunnelObject(long enumValue, string enumValueName, string enumLongDescription, string enumShortDescription)
        {
            this.enumValue = enumValue;
            this.enumValueName = enumValueName;
            this.enumLongDescription = enumLongDescription;
            this.enumShortDescription = enumShortDescription;
        }

        public long EnumValue
        {
            get { return enumValue; }
        }

        public string EnumValueName
        {
            get { return enumValueName; }
        }

        public string EnumShortDescription
        {
            get { return enumShortDescription; }
        }

        public string EnumLongDescription
        {
            get { return enumLongDescription; }
        }

        /// <summary>
        /// Type.GetType returns null for a name it cannot resolve, e.g. a type outside this
        /// assembly given without its assembly name, and that null yields an empty list rather than
        /// an error.
        /// </summary>
        public static List<SimpleEnumTunnelObject> GetListByEnumTypeNameForEwidStat(string enumTypeName)
        {
            return GetListByEnumTypeForEwidStat(Type.GetType(enumTypeName));
        }

        public static List<SimpleEnumTunnelObject> GetListByEnumTypeName(string enumTypeName)
        {
            return GetListByEnumType(Type.GetType(enumTypeName));
        }
        
        
        public static List<SimpleEnumTunnelObject> GetListByEnumTypeForEwidStat(Type enumType)
        {
            List<SimpleEnumTunnelObject> returnList = new List<SimpleEnumTunnelObject>();

            // A null type is treated like an enum with no members and gives an empty list.
            if (enumType != null)
            {

                FieldInfo[] tmpList = enumType.GetFields(BindingFlags.Static | BindingFlags.Public);

                for (int i = 0; i < tmpList.Length; i++)
                {
                    // The constant comes boxed in the underlying type, and Convert.ToInt64 below
                    // widens it, e.g. a short 4 becomes 4L.
                    object raw = tmpList[i].GetRawConstantValue();

                    // Fields carrying EnumEwidIgnore are skipped entirely, so their values never
                    // appear in this list.
                    if (tmpList[i].GetCustomAttributes(typeof(EnumEwidIgnore), false).Length == 0 )
                    {

                        object[] tmp = tmpList[i].GetCustomAttributes(typeof(EnumDescription), false);

                        if (tmp.Length > 0)
                        {
                            // tmp[0].ToString() returns the attribute's Text, so the name is the
                            // display text and not the field name.
                            returnList.Add(new SimpleEnumTunnelObject(Convert.ToInt64(raw), tmp[0].ToString(), ((EnumDescription)tmp[0]).LongText, ((EnumDescription)tmp[0]).ShortText));
                        }
                        else
                        {
                            // Without a description, all three strings are the field name, e.g. a
                            // member Closed yields Closed, Closed, Closed.
                            returnList.Add(new SimpleEnumTunnelObject(Convert.ToInt64(raw), tmpList[i].Name, tmpList[i].Name, tmpList[i].Name));
                        }
                    }
                }
            }

            return returnList;
        }

        /// <summary>
        /// Same walk as the EwidStat variant, but it keeps every public static field, whether it is
        /// marked with EnumEwidIgnore or not.
        /// </summary>
        public static List<SimpleEnumTunnelObject> GetListByEnumType(Type enumType)
        {
            List<SimpleEnumTunnelObject> returnList = new List<SimpleEnumTunnelObject>();

            if (enumType != null)
            {

                FieldInfo[] tmpList = enumType.GetFields(BindingFlags.Static | BindingFlags.Public);

                for (int i = 0; i < tmpList.Length; i++)
                {
                    object raw = tmpList[i].GetRawConstantValue();

                    object[] tmp = tmpList[i].GetCustomAttributes(typeof(EnumDescription), false);

                    if ( tmp.Length > 0)
                    {
                        returnList.Add(new SimpleEnumTunnelObject(Convert.ToInt64(raw), tmp[0].ToString(), ((EnumDescription)tmp[0]).LongText, ((EnumDescription)tmp[0]).ShortText));
                    }
                    else
                    {
                        returnList.Add(new SimpleEnumTunnelObject(Convert.ToInt64(raw), tmpList[i].Name, tmpList[i].Name, tmpList[i].Name));
                    }
                }
            }

            return returnList;
        }

        /// <summary>
        /// Shows the display name, which is either the EnumDescription text or the field name.
        /// </summary>
        public override string ToString()
        {
            return enumValueName;
        }
    }
}
