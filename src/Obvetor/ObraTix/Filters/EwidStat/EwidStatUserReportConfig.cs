/*
 * Holds a user report definition as two lists, rows and columns, and can produce an independent
 * deep copy of itself.
 */
using System;
using System.Xml.Serialization;
using System.Collections.Generic;
using System.Data.SqlClient;

using Obvetor.ObraTix.Model;
using DevExpress.XtraTreeList.Nodes;
using Obvetor.ObraTix.Model.Entities.Dictionaries;
using Obvetor.ObraTix.Model.Entities.OU;
using Obvetor.ObraTix.Model.Entities.EWID;

namespace Obvetor.ObraTix.Filters.EwidStat
{
    public class EwidStatUserReportConfig : ICloneable
    {
        /// <summary>
        /// Assigning null keeps the current list object and empties it, so ColumnList is never
        /// null. This also empties the list for any other holder of that same reference.
        /// </summary>
        List<EwidStatUserReportColumn> columnList = new List<EwidStatUserReportColumn>();
        public List<EwidStatUserReportColumn> ColumnList
        {
            get { return this.columnList; }
            set
            {
                if (value != null)
                {
                    this.columnList = value;
                }
                else
                {
                    this.columnList.Clear();
                }
            }
        }

        /// <summary>
        /// Follows the same rule as ColumnList: null clears the existing list rather than replacing
        /// it.
        /// </summary>
        List<EwidStatUserReportRow> rowList = new List<EwidStatUserReportRow>();
        public List<EwidStatUserReportRow> RowList
        {
            get { return this.rowList; }
            set
            {
                if (value != null)
                {
                    this.rowList = value;
                }
                else
                {
                    this.rowList.Clear();
                }
            }
        }

        /// <summary>
        /// Builds new lists and fills them with each row's and column's own Clone result, so edits
        /// to the copy leave this configuration unchanged.
        /// </summary>
        public object Clone()
        {
            EwidStatUserReportConfig o = new EwidStatUserReportConfig();

            foreach (EwidStatUserReportRow row in this.rowList)
            {
                o.rowList.Add((EwidStatUserReportRow)row.Clone());
            }

            foreach (EwidStatUserReportColumn column in this.columnList)
            {
                o.columnList.Add((EwidStatUserReportColumn)column.Clone());
            }

            return o;
        }
    }
}
