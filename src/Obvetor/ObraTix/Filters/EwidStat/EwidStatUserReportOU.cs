/*
 * Holds one organisational unit used as a report row value: its id, optional parent id, name,
 * number, unit type and a period running from DateFrom to an optional DateTo.
 */
using System;
using System.Xml.Serialization;
using System.Data.SqlClient;

using Obvetor.ObraTix.Model;
using DevExpress.XtraTreeList.Nodes;
using Obvetor.ObraTix.Model.Entities.Dictionaries;
using Obvetor.ObraTix.Model.Entities.OU;
using Obvetor.ObraTix.Model.Entities.EWID;

namespace Obvetor.ObraTix.Filters.EwidStat
{
    public class EwidStatUserReportOU
    {
        long id;
        public long Id
        {
            get { return id; }
            set { id = value; }
        }

        long? parentId;
        public long? ParentId
        {
            get { return parentId; }
            set { parentId = value; }
        }

        string name;
        public string Name
        {
            get { return name; }
            set { name = value; }
        }

        string number;
        /// <summary>
        /// Result labels for OU rows are built as Number, a dash, then Name.
        /// </summary>
        public string Number
        {
            get { return number; }
            set { number = value; }
        }

        OrganizationUnitTypes ouType;
        public OrganizationUnitTypes OuType
        {
            get { return ouType; }
            set { ouType = value; }
        }

        DateTime dateFrom;
        public DateTime DateFrom
        {
            get { return dateFrom; }
            set { dateFrom = value; }
        }

        /// <summary>
        /// DateTo is nullable while DateFrom is not, so only the end of the period may be absent.
        /// </summary>
        DateTime? dateTo;
        public DateTime? DateTo
        {
            get { return dateTo; }
            set { dateTo = value; }
        }
    }
}
