/*
 * Extension methods that read custom attributes through reflection, plus two DateTime helpers.
 * Enum members are looked up by name to read municipality ids, description texts and an
 * EnumBsisSQL type. That type picks one of six lazily created DAOs whose SQL fragments are
 * returned or assembled into a filtered query. Int constants on a constants type are looked up the
 * same way to read the three form attributes declared at the end of the file. The only shared
 * state is the set of cached DAO instances, which are created on first use and then reused by
 * every SQL method.
 */
using System;
using System.Linq;
using System.Reflection;
using static Obvetor.ObraTix.DataFramework;
using Obvetor.ObraTix;
using Obvetor.ObraTix.Model.Entities.BSIS;
using Obvetor.ObraTix.DAO.Facade.BSIS;

namespace Obvetor.ObraTix.Extensions
{
    public static class ObvetorExtensions
    {

        /// <summary>
        /// Cached DAO instances, one per BSIS kind plus a base one for BSISElement; each stays null
        /// until its property is first read.
        /// </summary>
        static IBSISBaseDAO peopleDAO;
        static IBSISBaseDAO chemicalsDAO;
        static IBSISBaseDAO vehiclesDAO;
        static IBSISBaseDAO equipmentDAO;
        static IBSISBaseDAO logisticsDAO;
        static IBSISBaseDAO baseDAO;

        /// <summary>
        /// Each DAO property creates its DAO through DAOFactory on first read and returns the same
        /// instance afterwards, so the SQL methods never call the factory more than once per field
        /// while it stays set.
        /// </summary>
        static IBSISBaseDAO PeopleDAO
        {
            get
            {
                if (peopleDAO == null) { peopleDAO = DAOFactory.GetBSISPersonDAO(); }
                return peopleDAO;
            }
        }
        static IBSISBaseDAO ChemicalsDAO
        {
            get
            {
                if (chemicalsDAO == null) { chemicalsDAO = DAOFactory.GetBSISChemicalsDAO(); }
                return chemicalsDAO;
            }
        }
        static IBSISBaseDAO VehiclesDAO
        {
            get
            {
                if (vehiclesDAO == null) { vehiclesDAO = DAOFactory.GetBSISVehicleDAO(); }
                return vehiclesDAO;
            }
        }
        static IBSISBaseDAO EquipmentDAO
        {
            get
            {
                if (equipmentDAO == null) { equipmentDAO = DAOFactory.GetBSISEquipmentDAO(); }
                return equipmentDAO;
            }
        }
        static IBSISBaseDAO LogisticsDAO
        {
            get
            {
                if (logisticsDAO == null) { logisticsDAO = DAOFactory.GetBSISLogisticDAO(); }
                return logisticsDAO;
            }
        }
        static IBSISBaseDAO BaseDAO
        {
            get
            {
                if (baseDAO == null) { baseDAO = DAOFactory.GetBSISElementDAO(); }
                return baseDAO;
            }
        }


        /// <summary>
        /// Subtracts only the Millisecond component, so 12:00:00.250 becomes 12:00:00.000 plus any
        /// ticks finer than a millisecond; those ticks are kept.
        /// </summary>
        public static  DateTime GetWithoutMilliseconds(this DateTime dateTime)
        {
            return dateTime.AddMilliseconds(-1 * dateTime.Millisecond);
        }


        /// <summary>
        /// Compares Kind and every calendar field from year down to second, ignoring sub-second
        /// parts; 10:15:30.100 and 10:15:30.900 of the same Kind match, while identical fields with
        /// Utc versus Local Kind do not.
        /// </summary>
        public static bool EqualsToSeconds(this DateTime dateTimeThis, DateTime dateTime)
        {
            return dateTimeThis.Kind == dateTime.Kind &&
                dateTimeThis.Second == dateTime.Second &&
                dateTimeThis.Minute == dateTime.Minute &&
                dateTimeThis.Hour == dateTime.Hour && 
                dateTimeThis.Day == dateTime.Day &&
                dateTimeThis.Month == dateTime.Month &&
                dateTimeThis.Year == dateTime.Year;
        }

        public static bool EqualsToSeconds(this DateTime? dateTimeThis, DateTime? dateTime)
        {
            // Two nulls count as equal and exactly one null counts as unequal, so the Value reads
            // below only run when both sides have a value.
            if (!dateTimeThis.HasValue && !dateTime.HasValue) { return true; }
            if (!dateTimeThis.HasValue && dateTime.HasValue) { return false; }
            if (dateTimeThis.HasValue && !dateTime.HasValue) { return false; }

            // Same field-by-field rule as the non-nullable overload; any mismatch falls through to
            // the false at the end.
            if (dateTimeThis.Value.Kind == dateTime.Value.Kind)
            {
                if (dateTimeThis.Value.Second == dateTime.Value.Second)
                {
                    if (dateTimeThis.Value.Minute == dateTime.Value.Minute)
                    {
                            if (dateTimeThis.Value.Hour == dateTime.Value.Hour)
                            {
                                if (dateTimeThis.Value.Day == dateTime.Value.Day)
                                {
                                    if (dateTimeThis.Value.Month == dateTime.Value.Month)
                                    {
                                        if (dateTimeThis.Value.Year == dateTime.Value.Year)
                                        {
                                            return true;
                                        }
                                    }
                                }
                            }
                    }
                }
            } 
            return false;
        }


        /// <summary>
        /// Finds the enum member whose name equals the value's ToString; for a numeric value with
        /// no named member, or a combined flags value, ToString yields a number or comma list,
        /// GetMember finds nothing and the result is null.
        /// </summary>
        public static long? GetMunicipalityId(this Enum enumeration)
        {
            MemberInfo[] memInfo = enumeration.GetType().GetMember(
                                        enumeration.ToString());

            if (memInfo != null && memInfo.Length > 0)
            {
                // Reads only attributes declared directly on the member (inherit false) and uses
                // the first EnumMunicipalityId found.
                object[] attrs =
                    memInfo[0].GetCustomAttributes(
                                    typeof(EnumMunicipalityId), false);

                if (attrs != null && attrs.Length > 0)
                {
                    return ((EnumMunicipalityId)attrs[0]).MunicipalityId;
                }
            }

            return null;
        }

        /// <summary>
        /// Returns the Text of the member's EnumDescription, or the member name (or numeric text)
        /// from ToString when the attribute or member is missing.
        /// </summary>
        public static String ToDescription(this Enum enumeration)
        {
            MemberInfo[] memInfo = enumeration.GetType().GetMember(
                                        enumeration.ToString());

            if (memInfo != null && memInfo.Length > 0)
            {
                object[] attrs =
                    memInfo[0].GetCustomAttributes(
                                    typeof(EnumDescription), false);

                if (attrs != null && attrs.Length > 0)
                {
                    return ((EnumDescription)attrs[0]).Text;
                }
            }

            return enumeration.ToString();
        }


        /// <summary>
        /// Same lookup as ToDescription but returns ShortText; the ToString fallback applies only
        /// when there is no attribute, not when ShortText itself is null.
        /// </summary>
        public static string ToShortDescription(this Enum enumeration)
        {
            MemberInfo[] memInfo = enumeration.GetType().GetMember(
                                        enumeration.ToString());

            if (memInfo != null && memInfo.Length > 0)
            {
                object[] attrs =
                    memInfo[0].GetCustomAttributes(
                                    typeof(EnumDescription), false);

                if (attrs != null && attrs.Length > 0)
                {
                    return ((EnumDescription)attrs[0]).ShortText;
                }
            }

            return enumeration.ToString();
        }


        /// <summary>
        /// Same lookup as ToDescription but returns LongText, with the same ToString fallback
        /// rules.
        /// </summary>
        public static string ToLongDescription(this Enum enumeration)
        {
            MemberInfo[] memInfo = enumeration.GetType().GetMember(
                                        enumeration.ToString());

            if (memInfo != null && memInfo.Length > 0)
            {
                object[] attrs =
                    memInfo[0].GetCustomAttributes(
                                    typeof(EnumDescription), false);

                if (attrs != null && attrs.Length > 0)
                {
                    return ((EnumDescription)attrs[0]).LongText;
                }
            }

            return enumeration.ToString();
        }


        /// <summary>
        /// Converts the enum's underlying numeric value, e.g. a member declared as 3 gives 3;
        /// GetSQL(customWhere) uses this number as the BSIS_TYPE filter value.
        /// </summary>
        public static long ToValue(this Enum enumeration)
        {
            return Convert.ToInt64(enumeration);
        }

        /// <summary>
        /// Maps the member's EnumBsisSQL type to the matching DAO and returns its full BsisSQL; an
        /// empty string is returned when there is no attribute or the type is none of the six
        /// listed.
        /// </summary>
        public static string GetSQL(this Enum enumeration)
        {
            MemberInfo[] memInfo = enumeration.GetType().GetMember(
                                        enumeration.ToString());

            if (memInfo != null && memInfo.Length > 0)
            {
                object[] attrs =
                    memInfo[0].GetCustomAttributes(
                                    typeof(EnumBsisSQL), false);

                if (attrs != null && attrs.Length > 0)
                {
                    // The "as" cast cannot yield null here because GetCustomAttributes was asked
                    // for EnumBsisSQL only.
                    Type t = (attrs[0] as EnumBsisSQL).BsisType;

                    if (typeof(BSISElement).Equals(t))
                    {
                        return BaseDAO.BsisSQL;
                    }
                    else if (typeof(BSISPerson).Equals(t))
                    {
                        return PeopleDAO.BsisSQL;
                    }
                    else if (typeof(BSISVehicle).Equals(t))
                    {
                        return VehiclesDAO.BsisSQL;
                    }
                    else if (typeof(BSISEquipment).Equals(t))
                    {
                        return EquipmentDAO.BsisSQL;
                    }
                    else if (typeof(BSISChemicals).Equals(t))
                    {
                        return ChemicalsDAO.BsisSQL;
                    }
                    else if (typeof(BSISLogistic).Equals(t))
                    {
                        return LogisticsDAO.BsisSQL;
                    }
                }
            }

            return String.Empty;
        }

        /// <summary>
        /// Wraps a caller-supplied WHERE condition in a CTE that selects matching BSIS ids, then
        /// joins those ids back to SWD_BSIS_BSIS and appends the chosen DAO's SELECT and JOIN
        /// fragments.
        /// </summary>
        public static string GetSQL(this Enum enumeration, string customWhere)
        {
            MemberInfo[] memInfo = enumeration.GetType().GetMember(
                                        enumeration.ToString());

            if (memInfo != null && memInfo.Length > 0)
            {
                object[] attrs =
                    memInfo[0].GetCustomAttributes(
                                    typeof(EnumBsisSQL), false);

                if (attrs != null && attrs.Length > 0)
                {
                    Type t = (attrs[0] as EnumBsisSQL).BsisType;

                    // BaseDAO is the default, so a BSISElement type, or any type not matched
                    // below, uses the base fragments.
                    IBSISBaseDAO currentDAO = BaseDAO;
                    // The type filter is kept only for the five specific kinds; the fallback
                    // branch clears it so base queries cover all BSIS types.
                    bool useTypeOfWhere = true;

                    if (typeof(BSISPerson).Equals(t))
                    {
                        currentDAO = PeopleDAO;
                    }
                    else if (typeof(BSISVehicle).Equals(t))
                    {
                        currentDAO = VehiclesDAO;
                    }
                    else if (typeof(BSISEquipment).Equals(t))
                    {
                        currentDAO = EquipmentDAO;
                    }
                    else if (typeof(BSISChemicals).Equals(t))
                    {
                        currentDAO = ChemicalsDAO;
                    }
                    else if (typeof(BSISLogistic).Equals(t))
                    {
                        currentDAO = LogisticsDAO;
                    }
                    else
                    {
                        useTypeOfWhere = false;
                    }

                    // For example, a member with value 4 and type BSISVehicle plus customWhere "C"
                    // gives "WHERE B.BSIS_TYPE = 4 AND C"; with the filter off the WHERE holds
                    // customWhere alone, so customWhere must be a complete non-empty condition.
                    // The DAO's SELECT fragment follows the CTE's closing parenthesis, and its
                    // JOIN fragment comes after the alias B, so it can refer to B.
                    string selectSQL = @"WITH FILTERED_BSIS AS
                          (SELECT B.ID
                           FROM SWD_BSIS_BSIS B
                           LEFT JOIN SWD_BSIS_STATES BS ON BS.BSIS_ID = B.ID
                           WHERE " + ((useTypeOfWhere) ? "B.BSIS_TYPE = " + enumeration.ToValue() + " AND " : String.Empty) + customWhere + @") " 
                               + currentDAO.BsisSqlSELECT
                               + @" FROM FILTERED_BSIS FB JOIN SWD_BSIS_BSIS B ON B.ID = FB.ID "
                               + currentDAO.BsisSqlJOIN;

                    return selectSQL;

                }
            }

            return String.Empty;
        }

        /// <summary>
        /// Returns only the SELECT fragment of the DAO chosen by the same type mapping as GetSQL,
        /// or an empty string when nothing matches.
        /// </summary>
        public static string GetSqlSELECT(this Enum enumeration)
        {
            MemberInfo[] memInfo = enumeration.GetType().GetMember(
                                        enumeration.ToString());

            if (memInfo != null && memInfo.Length > 0)
            {
                object[] attrs =
                    memInfo[0].GetCustomAttributes(
                                    typeof(EnumBsisSQL), false);

                if (attrs != null && attrs.Length > 0)
                {
                    Type t = (attrs[0] as EnumBsisSQL).BsisType;

                    if (typeof(BSISElement).Equals(t))
                    {
                        return BaseDAO.BsisSqlSELECT;
                    }
                    else if (typeof(BSISPerson).Equals(t))
                    {
                        return PeopleDAO.BsisSqlSELECT;
                    }
                    else if (typeof(BSISVehicle).Equals(t))
                    {
                        return VehiclesDAO.BsisSqlSELECT;
                    }
                    else if (typeof(BSISEquipment).Equals(t))
                    {
                        return EquipmentDAO.BsisSqlSELECT;
                    }
                    else if (typeof(BSISChemicals).Equals(t))
                    {
                        return ChemicalsDAO.BsisSqlSELECT;
                    }
                    else if (typeof(BSISLogistic).Equals(t))
                    {
                        return LogisticsDAO.BsisSqlSELECT;
                    }
                }
            }

            return String.Empty;
        }

        /// <summary>
        /// Returns only the FROM fragment of the DAO chosen by the shared type mapping, or an empty
        /// string when nothing matches.
        /// </summary>
        public static string GetSqlFROM(this Enum enumeration)
        {
            MemberInfo[] memInfo = enumeration.GetType().GetMember(
                                        enumeration.ToString());

            if (memInfo != null && memInfo.Length > 0)
            {
                object[] attrs =
                    memInfo[0].GetCustomAttributes(
                                    typeof(EnumBsisSQL), false);

                if (attrs != null && attrs.Length > 0)
                {
                    Type t = (attrs[0] as EnumBsisSQL).BsisType;

                    if (typeof(BSISElement).Equals(t))
                    {
                        return BaseDAO.BsisSqlFROM;
                    }
                    else if (typeof(BSISPerson).Equals(t))
                    {
                        return PeopleDAO.BsisSqlFROM;
                    }
                    else if (typeof(BSISVehicle).Equals(t))
                    {
                        return VehiclesDAO.BsisSqlFROM;
                    }
                    else if (typeof(BSISEquipment).Equals(t))
                    {
                        return EquipmentDAO.BsisSqlFROM;
                    }
                    else if (typeof(BSISChemicals).Equals(t))
                    {
                        return ChemicalsDAO.BsisSqlFROM;
                    }
                    else if (typeof(BSISLogistic).Equals(t))
                    {
                        return LogisticsDAO.BsisSqlFROM;
                    }
                }
            }

            return String.Empty;
        }

        /// <summary>
        /// Returns only the JOIN fragment of the DAO chosen by the shared type mapping, or an empty
        /// string when nothing matches.
        /// </summary>
        public static string GetSqlJOIN(this Enum enumeration)
        {
            MemberInfo[] memInfo = enumeration.GetType().GetMember(
                                        enumeration.ToString());

            if (memInfo != null && memInfo.Length > 0)
            {
                object[] attrs =
                    memInfo[0].GetCustomAttributes(
                                    typeof(EnumBsisSQL), false);

                if (attrs != null && attrs.Length > 0)
                {
                    Type t = (attrs[0] as EnumBsisSQL).BsisType;

                    if (typeof(BSISElement).Equals(t))
                    {
                        return BaseDAO.BsisSqlJOIN;
                    }
                    else if (typeof(BSISPerson).Equals(t))
                    {
                        return PeopleDAO.BsisSqlJOIN;
                    }
                    else if (typeof(BSISVehicle).Equals(t))
                    {
                        return VehiclesDAO.BsisSqlJOIN;
                    }
                    else if (typeof(BSISEquipment).Equals(t))
                    {
                        return EquipmentDAO.BsisSqlJOIN;
                    }
                    else if (typeof(BSISChemicals).Equals(t))
                    {
                        return ChemicalsDAO.BsisSqlJOIN;
                    }
                    else if (typeof(BSISLogistic).Equals(t))
                    {
                        return LogisticsDAO.BsisSqlJOIN;
                    }
                }
            }

            return String.Empty;
        }


        /// <summary>
        /// Here FormTypesConsts is a generic parameter, not a concrete type. The int is matched
        /// against the raw values of its public static constant fields, and the matching field's
        /// FormTypeAttribute gives the result, or null when there is none.
        /// </summary>
        public static Type GetFormType<FormTypesConsts>(this int enumeration)
        {
            Type t = typeof(FormTypesConsts);

            MemberInfo[] memInfo = null;
            // Positive values are searched on the type itself and zero or negative values on its
            // direct base type. GetFields without FlattenHierarchy does not return the base type's
            // static fields, so the base is queried explicitly. For example, 5 resolves on
            // FormTypesConsts and -1 on its base.
            if (enumeration > 0)
            {
                // First throws InvalidOperationException when no field has the value. The cast
                // also requires every public static field on the searched type to be an int
                // constant; any other field fails GetRawConstantValue or the int cast.
                memInfo = t.GetMember(t.GetFields(BindingFlags.Public | BindingFlags.Static).First(o => ((int)o.GetRawConstantValue() == enumeration)).Name);
            }
            else
            {
                memInfo = t.BaseType.GetMember(t.BaseType.GetFields(BindingFlags.Public | BindingFlags.Static).First(o => ((int)o.GetRawConstantValue() == enumeration)).Name);
            }


            if (memInfo != null && memInfo.Length > 0)
            {
                object[] attrs =
                    memInfo[0].GetCustomAttributes(
                                    typeof(FormTypeAttribute), false);

                if (attrs != null && attrs.Length > 0)
                {
                    return ((FormTypeAttribute)attrs[0]).FormType;
                }
            }

            return null;
        }


        /// <summary>
        /// Uses the same constant lookup as GetFormType, including its exceptions for unknown
        /// values, and returns the FormMultiplicityAttribute value. It returns 0 when the field
        /// carries no such attribute, so 0 cannot be told apart from an explicit multiplicity of 0.
        /// </summary>
        public static int GetFormMultiplicity<FormTypesConsts>(this int enumeration)
        {
            Type t = typeof(FormTypesConsts);

            MemberInfo[] memInfo = null;
            if (enumeration > 0)
            {
                memInfo = t.GetMember(t.GetFields(BindingFlags.Public | BindingFlags.Static).First(o => ((int)o.GetRawConstantValue() == enumeration)).Name);
            }
            else
            {
                memInfo = t.BaseType.GetMember(t.BaseType.GetFields(BindingFlags.Public | BindingFlags.Static).First(o => ((int)o.GetRawConstantValue() == enumeration)).Name);
            }


            if (memInfo != null && memInfo.Length > 0)
            {
                object[] attrs =
                    memInfo[0].GetCustomAttributes(
                                    typeof(FormMultiplicityAttribute), false);

                if (attrs != null && attrs.Length > 0)
                {
                    return ((FormMultiplicityAttribute)attrs[0]).Multiplicity;
                }
            }

            return 0;
        }


        /// <summary>
        /// Uses the same constant lookup as GetFormType and returns the FormDescriptionAttribute
        /// text, or null when the field carries none.
        /// </summary>
        public static string GetFormDescription<FormTypesConsts>(this int enumeration)
        {
            Type t = typeof(FormTypesConsts);

            MemberInfo[] memInfo = null;
            if (enumeration > 0)
            {
                memInfo = t.GetMember(t.GetFields(BindingFlags.Public | BindingFlags.Static).First(o => ((int)o.GetRawConstantValue() == enumeration)).Name);
            }
            else
            {
                memInfo = t.BaseType.GetMember(t.BaseType.GetFields(BindingFlags.Public | BindingFlags.Static).First(o => ((int)o.GetRawConstantValue() == enumeration)).Name);
            }
            
            if (memInfo != null && memInfo.Length > 0)
            {
                object[] attrs =
                    memInfo[0].GetCustomAttributes(
                                    typeof(FormDescriptionAttribute), false);

                if (attrs != null && attrs.Length > 0)
                {
                    return ((FormDescriptionAttribute)attrs[0]).Text;
                }
            }

            return null;
        }

    }

    /// <summary>
    /// Holds a multiplicity number fixed at construction; GetFormMultiplicity reads it from
    /// constant fields.
    /// </summary>
    public class FormMultiplicityAttribute : Attribute
    {
        public FormMultiplicityAttribute(int multiplicity)
        {
            this.multiplicity = multiplicity;
        }

        private int multiplicity;
        public int Multiplicity
        {
            get { return multiplicity; }
        }
    }

    public class FormTypeAttribute : Attribute
    {
        /// <summary>
        /// The stored Type is returned unchanged by GetFormType; nothing here checks what kind of
        /// type it is.
        /// </summary>
        public FormTypeAttribute(Type formType)
        {
            this.formType = formType;
        }

        private Type formType;
        public Type FormType
        {
            get { return formType; }
        }
    }

    public class FormDescriptionAttribute : Attribute
    {
        /// <summary>
        /// Stores the text given at construction; GetFormDescription returns it unchanged,
        /// including null.
        /// </summary>
        public FormDescriptionAttribute(String text)
        {
            this.text = text;
        }

        private string text;
        public string Text
        {
            get { return text; }
        }
    }
}
