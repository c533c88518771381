/*
 * Turns enum members into display objects by reading their attributes through reflection.
 * EnumDescription stores up to three texts per enum field. EnumTunnelObject wraps one enum value
 * and finds its field by the name ToString returns. It exposes Text as Name, LongText as
 * LongDescription and the underlying number as Value, and falls back to the member name when no
 * description is attached. GetListByEnum builds one wrapper per public static field of the enum.
 * EnumBsisSQL separately carries a Type on whatever it decorates.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

namespace Obvetor.ObraTix.Extensions
{
    /// <summary>
    /// No AttributeUsage is declared, so this may be applied to any target; the stored Type is read
    /// back through BsisType.
    /// </summary>
    public class EnumBsisSQL : Attribute
    {
        private Type bsisType;

        public EnumBsisSQL(System.Type bsisType)
        {
            this.bsisType = bsisType;
        }

        public Type BsisType
        {
            get { return bsisType; }
            
        }

    }
    
    public class EnumTunnelObject<EnumType>
    {
        
        private EnumType enumeration; 
        

        public EnumTunnelObject(EnumType enumeration)
        {
            this.enumeration = enumeration;
            
        }

        public EnumType Enumeration
        {
            get { return enumeration;}
        }

        /// <summary>
        /// Computed by reflection on every read; nothing is cached in the wrapper.
        /// </summary>
        public long Value
        {
            get { return GetValue(enumeration); }
        }

        public string Name
        {
            get { return GetDescription(enumeration); }
        }

        public string LongDescription
        {
            get { return GetLongDescription(enumeration); }
        }

        public static List<EnumTunnelObject<EnumType>> GetListByEnum()
        {
            List<EnumTunnelObject<EnumType>> returnList = new List<EnumTunnelObject<EnumType>>();

            // The public static fields of an enum are exactly its members; these flags exclude the
            // instance field that holds the value.
            FieldInfo[] tmpList = typeof(EnumType).GetFields(BindingFlags.Static | BindingFlags.Public);


            for (int i = 0; i < tmpList.Length; i++)
            {
                // The raw constant comes boxed in the enum's underlying type, e.g. an int 2, and
                // unboxing it as EnumType is allowed because an enum unboxes from its underlying
                // type.
                object raw = tmpList[i].GetRawConstantValue();
                
                returnList.Add(new EnumTunnelObject<EnumType>( (EnumType) raw));
            }

            return returnList;
        }

        /// <summary>
        /// Wraps the given values as they come, keeping their order and any duplicates; no
        /// reflection runs until a property is read.
        /// </summary>
        public static List<EnumTunnelObject<EnumType>> GetListByEnum(List<EnumType> enumList)
        {
            List<EnumTunnelObject<EnumType>> returnList = new List<EnumTunnelObject<EnumType>>();

            foreach (EnumType en in enumList)
            {
                returnList.Add(new EnumTunnelObject<EnumType>(en));
            }

            return returnList;
        }


        /// <summary>
        /// Returns the EnumDescription Text, so string formatting shows the display text rather
        /// than the member name.
        /// </summary>
        public override string ToString()
        {
            return Name;
        }

        private string GetDescription(EnumType enumeration)
        {
            // Looks up the member by the name ToString returns; a value that matches no member
            // name, e.g. an undefined 7, finds nothing here and the fallback below returns "7".
            MemberInfo[] memInfo = enumeration.GetType().GetMember(enumeration.ToString());

            if (memInfo != null && memInfo.Length > 0)
            {
                // If the field has no EnumDescription, control falls through to the member name.
                object[] attrs = memInfo[0].GetCustomAttributes(typeof(EnumDescription), false);

                if (attrs != null && attrs.Length > 0)
                {
                    return ((EnumDescription)attrs[0]).Text;
                }
            }

            return enumeration.ToString();
        }

        /// <summary>
        /// Same lookup as GetDescription but returns ShortText, which equals Text unless the
        /// three-argument EnumDescription constructor was used.
        /// </summary>
        private string GetShortDescription(EnumType enumeration)
        {
            MemberInfo[] memInfo = enumeration.GetType().GetMember(enumeration.ToString());

            if (memInfo != null && memInfo.Length > 0)
            {
                object[] attrs = memInfo[0].GetCustomAttributes(typeof(EnumDescription), false);

                if ( attrs != null &&  attrs.Length > 0)
                {
                    return ((EnumDescription)attrs[0]).ShortText;
                }
            }

            return enumeration.ToString();
        }

        /// <summary>
        /// Returns LongText, which equals Text unless a two- or three-argument constructor supplied
        /// a separate long text.
        /// </summary>
        private string GetLongDescription(EnumType enumeration)
        {
            MemberInfo[] memInfo = enumeration.GetType().GetMember(enumeration.ToString());

            if (memInfo != null && memInfo.Length > 0)
            {
                object[] attrs = memInfo[0].GetCustomAttributes(typeof(EnumDescription), false);

                if (attrs != null && attrs.Length > 0)
                {
                    return ((EnumDescription)attrs[0]).LongText;
                }
            }

            return enumeration.ToString();
        }

        private long GetValue(EnumType enumeration)
        {
            // Reads the field's literal value and widens it to long, e.g. a byte-backed member 3
            // gives 3L. There is no fallback here: the value must equal a named member, because
            // GetField with an unmatched name yields null.
            return Convert.ToInt64(enumeration.GetType().GetField(enumeration.ToString()).GetRawConstantValue());
        }
    }

    [AttributeUsage(AttributeTargets.Field)]
    public class EnumDescription : Attribute
    {
        private string text;
        private string longText;
        private string shortText;

        /// <summary>
        /// One text fills all three slots, e.g. "Open" gives "Open" for Text, ShortText and
        /// LongText.
        /// </summary>
        public EnumDescription(string text)
        {
            this.text = text;
            this.shortText = text;
            this.longText = text;
        }

        /// <summary>
        /// ShortText follows text; only LongText gets its own string.
        /// </summary>
        public EnumDescription(string text, string longText)
        {
            this.text = text;
            this.shortText = text;
            this.longText = longText;
        }

        /// <summary>
        /// Mind the argument order: the short text comes first, then the main text, then the long
        /// text.
        /// </summary>
        public EnumDescription(string shortText, string text, string longText)
        {
            this.text = text;
            this.shortText = shortText;
            this.longText = longText;
        }

        public string Text
        {
            get { return text; }
        }

        public string ShortText
        {
            get { return shortText; }
        }

        public string LongText
        {
            get { return longText; }
        }

        /// <summary>
        /// SimpleEnumTunnelObject takes this ToString as its display name, so it has to keep
        /// returning Text.
        /// </summary>
        public override string ToString()
        {
            return text;
        }
    }
}
