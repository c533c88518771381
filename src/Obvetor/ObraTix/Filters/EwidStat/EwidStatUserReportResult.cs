/*
 * Holds one row of computed report output: the report row it belongs to, the parameter, the
 * grouping value, and a list of numeric values. The grouping value is stored as a number, a
 * string, an administrative unit or an organisational unit. Constructors pre-fill ValueList with
 * zeros so values can be accumulated by index. UserName turns the grouping value into the row's
 * label according to the row kind, falling back to "<brak danych>" when nothing matches.
 */
using System;
using System.Linq;
using System.Xml.Serialization;
using System.Collections.Generic;
using System.Data.SqlClient;

using Obvetor.ObraTix.Model;
using DevExpress.XtraTreeList.Nodes;
using Obvetor.ObraTix.Model.Abstract.Dictionaries;
using Obvetor.ObraTix.Model.Entities.Dictionaries;
using Obvetor.ObraTix.Model.Entities.OU;
using Obvetor.ObraTix.Model.Entities.EWID;
using Obvetor.ObraTix.Extensions;

namespace Obvetor.ObraTix.Filters.EwidStat
{
    public class EwidStatUserReportResult
    {
        /// <summary>
        /// Leaves ValueList empty and ParameterValue at 0.
        /// </summary>
        public EwidStatUserReportResult() { }

        /// <summary>
        /// For rows without a grouping value; ParameterValue is set to 0.
        /// </summary>
        public EwidStatUserReportResult(EwidStatUserReportRow row, EwidStatParameter parameter, int valueListCount)
            : this(row, parameter, 0L, valueListCount)
        {
        }
        
        /// <summary>
        /// The unit's Id becomes ParameterValue, and the object itself is kept for the OU label.
        /// parameterValueOU must not be null, because its Id is read in the chained call.
        /// </summary>
        public EwidStatUserReportResult(EwidStatUserReportRow row, EwidStatParameter parameter, EwidStatUserReportOU parameterValueOU, int valueListCount)
            : this(row, parameter, parameterValueOU.Id, valueListCount)
        {
            this.parameterValueOU = parameterValueOU;
        }

        /// <summary>
        /// Works like the OU overload but for administrative units, so UserName can use the unit's
        /// own Name without a dictionary lookup.
        /// </summary>
        public EwidStatUserReportResult(EwidStatUserReportRow row, EwidStatParameter parameter, EwidStatUserReportADM parameterValueADM, int valueListCount)
            : this(row, parameter, parameterValueADM.Id, valueListCount)
        {
            this.parameterValueADM = parameterValueADM;
        }

        public EwidStatUserReportResult(EwidStatUserReportRow row, EwidStatParameter parameter, long parameterValue, int valueListCount)
        {
            this.row = row;
            this.parameter = parameter;
            this.parameterValue = parameterValue;

            // Adds valueListCount zeros; for example, 3 gives [0, 0, 0]. A count of zero or less
            // leaves the list empty.
            for (int i = 0; i < valueListCount; i++)
            {
                this.ValueList.Add(0d);
            }
        }
        
        /// <summary>
        /// The string is what UserName shows for ONZ rows; ParameterValue stays 0.
        /// </summary>
        public EwidStatUserReportResult(EwidStatUserReportRow row, EwidStatParameter parameter, string parameterStringValue, int valueListCount)
        {
            this.row = row;
            this.parameter = parameter;
            this.parameterStringValue = parameterStringValue;

            for (int i = 0; i < valueListCount; i++)
            {
                this.ValueList.Add(0d);
            }
        }

        EwidStatUserReportRow row;
        public EwidStatUserReportRow Row 
        {
            get { return row; }
            set { row = value; }
        }

        EwidStatParameter parameter;
        public EwidStatParameter Parameter
        {
            get { return parameter; }
            set { parameter = value; }
        }

        long parameterValue;
        public long ParameterValue
        {
            get { return parameterValue; }
            set { parameterValue = value; }
        }

        /// <summary>
        /// Starts as an empty string rather than null.
        /// </summary>
        string parameterStringValue = string.Empty;
        public string ParameterStringValue
        {
            get { return parameterStringValue; }
            set { parameterStringValue = value; }
        }

        EwidStatUserReportOU parameterValueOU;
        public EwidStatUserReportOU ParameterValueOU
        {
            get { return parameterValueOU; }
            set { parameterValueOU = value; }
        }

        EwidStatUserReportADM parameterValueADM;
        public EwidStatUserReportADM ParameterValueADM
        {
            get { return parameterValueADM; }
            set { parameterValueADM = value; }
        }

        /// <summary>
        /// Assigning null empties the current list instead of replacing it, so ValueList is never
        /// null.
        /// </summary>
        List<double> valueList = new List<double>();
        public List<double> ValueList
        {
            get { return valueList; }
            set 
            {
                if (value != null)
                {
                    this.valueList = value;
                }
                else
                {
                    this.valueList.Clear();
                }
            }
        }

        public string UserName
        {
            // Requires Row to be set. Parameter-based kinds also need Parameter, and the OU kind
            // needs ParameterValueOU, because these are read without null checks.
            get
            {
                switch (row.RowKind)
                {
                    case EwidStatUserReportRow.EwidStatUserReportRowKind.BoolParameterGroup:
                    case EwidStatUserReportRow.EwidStatUserReportRowKind.ParameterGroup:
                    case EwidStatUserReportRow.EwidStatUserReportRowKind.SummedParameterGroup:
                    case EwidStatUserReportRow.EwidStatUserReportRowKind.SingleParameter:
                        return parameter.UserName;
                    case EwidStatUserReportRow.EwidStatUserReportRowKind.ONZ:
                        return parameterStringValue;
                    case EwidStatUserReportRow.EwidStatUserReportRowKind.DayOfWeek:
                        // ParameterValue 1 to 7 maps Monday through Sunday; any other value leaves
                        // the switch and gets the no-data label.
                        switch (parameterValue)
                        {
                            case 1: return "Poniedziałek";
                            case 2: return "Wtorek";
                            case 3: return "Środa";
                            case 4: return "Czwartek";
                            case 5: return "Piątek";
                            case 6: return "Sobota";
                            case 7: return "Niedziela";
                        }
                        break;
                    case EwidStatUserReportRow.EwidStatUserReportRowKind.Region:
                    case EwidStatUserReportRow.EwidStatUserReportRowKind.District:
                    case EwidStatUserReportRow.EwidStatUserReportRowKind.Municipality:
                        // A preloaded ADM object takes priority; otherwise the id is looked up in
                        // the ADM dictionary. A municipality whose trimmed name is shared by
                        // another municipality in the same region gets its type name appended, so
                        // two municipalities named "Abc" give "Abc (T)". A unique name uses the
                        // ADM's ToString.
                        if (parameterValueADM != null)
                        {
                            return parameterValueADM.Name;
                        }
                        else
                        {
                            ADM adm = DataFramework.AdmDictionaryFramework.GetADM(parameterValue);

                            if (adm != null)
                            {
                                if (adm.AdmLevel == ADMLevel.Municipality && adm.AdmTypeName != null && adm.GetRegion() != null && adm.GetRegion().GetMunicipalities().Any(o => o.Id != adm.Id && o.Name.Trim().Equals(adm.Name.Trim())))
                                {
                                    return adm + " (" + adm.AdmTypeName.Name + ")";
                                }
                                else
                                {
                                    return adm.ToString();
                                }
                            }
                        }
                        // Reached when no ADM object was supplied and the dictionary has no entry
                        // for the id.
                        return "<brak danych>";
                    case EwidStatUserReportRow.EwidStatUserReportRowKind.DzialParents:
                    case EwidStatUserReportRow.EwidStatUserReportRowKind.FireCause:
                    case EwidStatUserReportRow.EwidStatUserReportRowKind.MzCause:
                    case EwidStatUserReportRow.EwidStatUserReportRowKind.Section:
                    case EwidStatUserReportRow.EwidStatUserReportRowKind.OwnerCode:
                    case EwidStatUserReportRow.EwidStatUserReportRowKind.ForestFireCauseUE:
                        // Dictionary-backed kinds look the id up in the row's DictValList.
                        // MeldunekDictionaryValue entries show the name with its code, other
                        // entries show the plain name, and a missing id gives the no-data label.
                        AbstractSimpleDictionaryValue dictVal = row.DictValList.FirstOrDefault(o => o.Id == parameterValue);

                        if (dictVal is MeldunekDictionaryValue)
                        {
                            return (dictVal as MeldunekDictionaryValue).NameWithCode;
                        }
                        else
                        {
                            return dictVal != null ? dictVal.Name : "<brak danych>";
                        }
                    case EwidStatUserReportRow.EwidStatUserReportRowKind.OU:
                        return parameterValueOU.Number + " - " + parameterValueOU.Name;
                    case EwidStatUserReportRow.EwidStatUserReportRowKind.Enum:
                        // Matches ParameterValue against the EnumValue of the row's bound enum
                        // values.
                        SimpleEnumTunnelObject enumVal = row.BoundEnumValueList.FirstOrDefault(o => o.EnumValue == parameterValue);

                        return enumVal != null ? enumVal.EnumValueName : "<brak danych>";
                    case EwidStatUserReportRow.EwidStatUserReportRowKind.Months:
                        // Values 1 to 12 map January through December; other values fall through
                        // to the no-data label.
                        switch (parameterValue)
                        {
                            case 1: return "Styczeń";
                            case 2: return "Luty";
                            case 3: return "Marzec";
                            case 4: return "Kwiecień";
                            case 5: return "Maj";
                            case 6: return "Czerwiec";
                            case 7: return "Lipiec";
                            case 8: return "Sierpień";
                            case 9: return "Wrzesień";
                            case 10: return "Październik";
                            case 11: return "Listopad";
                            case 12: return "Grudzień";
                        }
                        break;
                }
                // Final fallback for unmatched kinds and for out-of-range day or month numbers.
                return "<brak danych>";
            }
        }
    }
}
