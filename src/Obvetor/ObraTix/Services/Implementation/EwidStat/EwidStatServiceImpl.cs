/*
 * Reads statistics parameters and counts reports for the statistics module from the database. The
 * parameter list is a plain query that maps each non-deleted row to an entity. The report count
 * builds its SQL in order: base join, an optional description join, the filter's own conditions,
 * an area limit taken from the logged-in user's unit, and fixed flag checks. The SQL then goes
 * through ChangeParamPrefix before it runs.
 */
using System.Collections.Generic;
using System.Data;
using Obvetor.ObraTix.Filters.EwidStat;
using Obvetor.ObraTix.Model.Entities.EWID;
using Obvetor.ObraTix.Services.Abstract;
using Obvetor.ObraTix.Services.Facade;
using Obvetor.ObraTix.Services.Facade.EwidStat;

namespace Obvetor.ObraTix.Services.Implementation.EwidStat
{
    public class EwidStatServiceImpl : AbstractBusinessService<ISharedServicesFactory>, IEwidStatService
    {
        #region EwidStatParameter
        public List<EwidStatParameter> GetEwidStatParameterList()
        {
            string query = "SELECT * FROM swd_sum_ewid_stat_params WHERE f_deleted = 'N'";

            // The stacked usings dispose the reader first, then the command, then the connection.
            using (IDbConnection cn = this.DBAccess.GetConnection())
            using (IDbCommand cmd = DBAccess.GetCommand(cn, query))
            using (IDataReader dr = DBAccess.GetReader(cmd))
            {
                List<EwidStatParameter> resultList = new List<EwidStatParameter>();

                while (dr.Read())
                {
                    EwidStatParameter data = new EwidStatParameter();
                    // Each entity fills its own fields from the current row.
                    data.Read(dr);
                    resultList.Add(data);
                }

                return resultList;
            }
        }
        #endregion

        #region meldunek stat
        public int CountMeldunekByFilter(EwidStatFilterLogic ewidStatFilter)
        {
            using (IDbConnection cn = this.DBAccess.GetConnection())
            using (IDbCommand cmd = DBAccess.GetCommand(cn))
            {
                string query = "SELECT COUNT(M.id) FROM SWD_REP_MELDUNEK M JOIN SWD_GEO_ADM MADM ON MADM.id = M.id_gminy ";
                // The description table is joined only when the filter asks for it.
                if (ewidStatFilter != null && ewidStatFilter.JoinWithMeldunekOpis())
                {
                    query += "LEFT JOIN SWD_REP_MELDUNEK_OPIS MO ON MO.meldunek_id = M.id " +
                             "AND MO.f_deleted = 'N' ";
                }

                query += "WHERE " + ewidStatFilter.GetFilterSQL(DBAccess, cmd);

                // KW units are limited to their region (nuts2) and other units that are not KG to
                // their district (lau1). KG units get no area limit, and neither does any unit
                // whose ADMElement is null.
                if (DataFramework.LoggedUser.OU.Type.PSPOUType == Model.Entities.OU.OrganizationUnitTypes.KW && DataFramework.LoggedUser.OU.ADMElement != null)
                {
                    query += " AND MADM.nuts2 = '" + EscapeSqlLiteral(DataFramework.LoggedUser.OU.ADMElement.Region) + "'";
                }
                else if (DataFramework.LoggedUser.OU.Type.PSPOUType != Model.Entities.OU.OrganizationUnitTypes.KG && DataFramework.LoggedUser.OU.ADMElement != null)
                {
                    query += " AND MADM.lau1 = '" + EscapeSqlLiteral(DataFramework.LoggedUser.OU.ADMElement.District) + "'";
                }

                // Deleted, sketch and preliminary reports are never counted.
                query += " AND M.f_deleted = 'N' AND M.f_sketch = 'N' AND M.f_preliminary = 'N'";


                cmd.CommandText = ChangeParamPrefix(query);

                using (IDataReader dr = DBAccess.GetReader(cmd))
                {
                    int resultCount = 0;
                    // With no row returned, the count stays 0.
                    if (dr.Read())
                    {
                        resultCount = DBAccess.GetColumnValue<int>(dr, 0);
                    }

                    return resultCount;
                }
            }
        }

        private static string EscapeSqlLiteral(object value)
        {
            // Null becomes an empty string, and each single quote is doubled, so O'Neil becomes
            // O''Neil.
            return value == null ? string.Empty : value.ToString().Replace("'", "''");
        }
        #endregion
        #region ICloneable Members

        public override object Clone()
        {
            EwidStatServiceImpl clone = new EwidStatServiceImpl();

            // The base class's CloneBusinessService is called with the new instance.
            this.CloneBusinessService(clone);

            return clone;
        }

        #endregion
    }
}
