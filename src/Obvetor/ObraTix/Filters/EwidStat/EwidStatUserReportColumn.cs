/*
 * Describes one column of a user-defined statistics report: either a count of matching reports, or
 * a sum, average or scaled sum of one numeric parameter. GetAllUserReportColumns builds the
 * catalogue of selectable columns from DataFramework.EwidStatParameterList, Name derives the
 * header text, and Clone copies a column independently. Only ParameterId and the scalar fields are
 * serialized to XML. The Parameter object is resolved lazily from the shared parameter list, so
 * ParameterId must be set before Parameter.
 */
using System;
using System.Linq;
using System.Xml.Serialization;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Data;

using Obvetor.ObraTix.Model;
using DevExpress.XtraTreeList.Nodes;
using Obvetor.ObraTix.Model.Entities.Dictionaries;
using Obvetor.ObraTix.Model.Entities.OU;
using Obvetor.ObraTix.Model.Entities.EWID;

namespace Obvetor.ObraTix.Filters.EwidStat
{
    public class EwidStatUserReportColumn : ICloneable
    {
        /// <summary>
        /// Count columns carry no parameter, and SumDivide columns are paired with a Divider value.
        /// </summary>
        public enum EwidStatUserReportColumnType { Count, Sum, Avg, SumDivide }
        EwidStatUserReportColumnType columnType;
        public EwidStatUserReportColumnType ColumnType
        {
            get { return columnType; }
            set { columnType = value; }
        }

        long? parameterId;
        public long? ParameterId
        {
            get { return parameterId; }
            set { parameterId = value; }
        }

        EwidStatParameter parameter;
        [XmlIgnore]
        public EwidStatParameter Parameter
        {
            // Keeps the cached object in step with ParameterId. It is null when no id is set, and
            // is looked up again whenever the cache is empty or holds a different Id, so changing
            // ParameterId alone switches the parameter. An id missing from the list yields null.
            get
            {
                if (!parameterId.HasValue)
                {
                    parameter = null;
                }
                else
                {
                    if (parameter == null || (parameter != null && !parameter.Id.Equals(parameterId.Value)))
                    {
                        parameter = DataFramework.EwidStatParameterList.FirstOrDefault(o => o.Id == parameterId.Value);
                    }
                }
                return parameter;
            }
            set
            {
                // Only an object whose Id equals ParameterId is accepted, so ParameterId must be
                // assigned first; while ParameterId is null, any non-null value throws. Assigning
                // null just clears the cache, and the getter then looks the parameter up again.
                if (value != null)
                {
                    if (value.Id != parameterId)
                    {
                        throw new ArgumentException("Ustawiany obiekt Parameter ma inny Id niż zapisany!", "Parameter");
                    }
                }

                parameter = value;
            }
        }

        double? divider;
        public double? Divider
        {
            get { return divider; }
            set { divider = value; }
        }

        /// <summary>
        /// Builds the full selectable set: one Count column first, then a Sum column for each
        /// qualifying parameter, immediately followed by an Avg or SumDivide column for the
        /// parameters that have one. Parameters are taken in order of category, then user name.
        /// </summary>
        public static List<EwidStatUserReportColumn> GetAllUserReportColumns()
        {
            List<EwidStatUserReportColumn> list = new List<EwidStatUserReportColumn>();
            EwidStatUserReportColumn column = new EwidStatUserReportColumn();
            column.ColumnType = EwidStatUserReportColumnType.Count;
            list.Add(column);

            foreach (EwidStatParameter o in DataFramework.EwidStatParameterList.OrderBy(o => (short)o.Category).ThenBy(o => o.UserName))
            {
                // A parameter qualifies only if it is Float or Integer and stored in a table whose
                // name starts with SWD_REP in any letter case; the listed constants are then
                // excluded by id.
                if (o.AppDataType == EwidStatParameterDataType.Float || o.AppDataType == EwidStatParameterDataType.Integer)
                {
                    if (o.DbTableName.ToUpper().StartsWith("SWD_REP"))
                    {
                        if (o.Id != (long)EwidStatParameterConstants.NumerMeldunku &&
                            o.Id != (long)EwidStatParameterConstants.MeldunekCount &&
                            o.Id != (long)EwidStatParameterConstants.DlGeogr &&
                            o.Id != (long)EwidStatParameterConstants.SzGeogr &&
                            o.Id != (long)EwidStatParameterConstants.LiczbaBledow &&
                            o.Id != (long)EwidStatParameterConstants.LiczbaOstrzezen &&
                            o.Id != (long)EwidStatParameterConstants.PikietazDrogi)
                        {
                            column = new EwidStatUserReportColumn();
                            column.ColumnType = EwidStatUserReportColumnType.Sum;
                            column.ParameterId = o.Id;
                            // Each column gets its own clone, so later edits do not touch the
                            // shared list entry. ParameterId is set first because the Parameter
                            // setter checks it.
                            column.Parameter = (EwidStatParameter)o.Clone();
                            list.Add(column);

                            // Three parameters also get an average column, and the event area gets
                            // a column scaled to hectares; these two branches never both apply.
                            if (o.Id == (long)EwidStatParameterConstants.LiczbaKilometrowPierwszejJednostki ||
                                o.Id == (long)EwidStatParameterConstants.CzasTrwaniaAkcji ||
                                o.Id == (long)EwidStatParameterConstants.CzasDojazduJednostek)
                            {
                                column = new EwidStatUserReportColumn();
                                column.ColumnType = EwidStatUserReportColumnType.Avg;
                                column.ParameterId = o.Id;
                                column.Parameter = (EwidStatParameter)o.Clone();
                                list.Add(column);
                            }
                            else if (o.Id == (long)EwidStatParameterConstants.PowierzchniaZdarzenia)
                            {
                                column = new EwidStatUserReportColumn();
                                column.ColumnType = EwidStatUserReportColumnType.SumDivide;
                                column.ParameterId = o.Id;
                                column.Parameter = (EwidStatParameter)o.Clone();
                                column.Divider = 10000d; //1 ha = 10 000 m2
                                list.Add(column);
                            }
                        }
                    }
                }
            }

            return list;
        }

        [XmlIgnore]
        public string Name
        {
            get 
            {
                if (this.columnType == EwidStatUserReportColumnType.Count)
                {
                    return "Meldunki spełniające warunki";
                }
                else if (this.columnType == EwidStatUserReportColumnType.Avg)
                {
                    // Lower-cases the first letter so the name reads naturally after the
                    // adjective. The last letter of the first word then picks the Polish adjective
                    // form: 'a' gives "Średnia", 'e' gives "Średnie", and anything else gives
                    // "Średni". For example, a name "Czas dojazdu" has first word "czas", ending
                    // in 's', so the header is "Średni czas dojazdu".
                    string paramName = this.Parameter.UserName.Substring(0, 1).ToLower() + this.Parameter.UserName.Substring(1, this.Parameter.UserName.Length - 1);
                    string[] splittedParamName = paramName.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);

                    if (splittedParamName.Length > 0)
                    {
                        if (splittedParamName[0][splittedParamName[0].Length - 1] == 'a')
                        {
                            return "Średnia " + paramName;
                        }
                        else if (splittedParamName[0][splittedParamName[0].Length - 1] == 'e')
                        {
                            return "Średnie " + paramName;
                        }
                    }

                    return "Średni " + paramName;
                }
                else if (this.columnType == EwidStatUserReportColumnType.SumDivide)
                {
                    // Only the area parameter has its unit text rewritten from m2 to ha, matching
                    // the hectare divider; any other SumDivide column keeps the plain name.
                    if (this.parameterId.HasValue && this.parameterId.Value == (long)EwidStatParameterConstants.PowierzchniaZdarzenia)
                    {
                        return this.Parameter.UserName.Replace("m2", "ha");
                    }
                    else
                    {
                        return this.Parameter.UserName;
                    }
                }
                else
                {
                    // Sum columns use the parameter name unchanged.
                    return this.Parameter.UserName;
                }                
            }
        }

        /// <summary>
        /// Copies the scalar fields and deep-copies Parameter only when one is cached; otherwise
        /// the copy resolves it from ParameterId on first access.
        /// </summary>
        public object Clone()
        {
            EwidStatUserReportColumn o = new EwidStatUserReportColumn();
            o.columnType = this.columnType;
            o.parameterId = this.parameterId;
            o.divider = this.divider;

            if (this.parameter != null)
            {
                o.parameter = (EwidStatParameter)this.parameter.Clone();
            }

            return o;
        }
    }
}
