/*
 * Loads the reserves visible to one organizational unit through Oracle, each with at most one
 * attached status. The query method first stores the unit id in a package variable with a PL/SQL
 * block. It then reads a table function left-joined to the status table, on the same connection
 * and transaction. The flat joined rows are folded into Reserve objects, with each status linked
 * both ways to its reserve. Clone yields another instance of this Oracle subclass, so copies keep
 * this override.
 */
using System.Collections.Generic;
using System.Data;
using Obvetor.ObraTix.Model.Entities.Reserves;
using Obvetor.ObraTix.Services.Implementation.Reserves;

namespace Obvetor.ObraTix.ServicesOracle.Implementation.Reserves
{
    public class ReservesServiceOracleImpl : ReservesServiceImpl
    {
        /// <summary>
        /// Creates a fresh instance of this Oracle subclass and has the base class copy its
        /// business-service state into it, so the clone keeps the Oracle-specific overrides.
        /// </summary>
        public override object Clone()
        {
            var service = new ReservesServiceOracleImpl();
            base.CloneBusinessService(service);

            return service;
        }

        /// <summary>  
        /// Metoda zwraca wszytskie nadpisania oraz wykazy widoczne dla danej jednostki organizacyjnej.
        /// </summary>
        /// <returns> Lista zawierająca instancje wykazów widoczne w strukturze danej jednostki organizacyjnej</returns>
        public override List<Reserve> GetActiveReservesVisibleForOU(long ouId)
        {
            var result = new List<Reserve>();

            // Both commands below share this connection and transaction; Oracle package variables
            // live per session, so the value set by the first command is seen by the second only
            // because they run on the same session.
            var conn = DBAccess.GetConnection();
            var trans = DBAccess.GetTransaction(conn);
            IDbCommand cmdPrc = null;
            IDbCommand cmd = null;
            IDataReader reader = null;
            try
            {                
                // Ustawienie ou_id w zmiennej pakietu SWD_TOOLS_PKG.
                var sqlPrc = @"begin 
                                    swd_tools_pkg.set_list_reserves_ou_id(@ouId);
                               end;";
                cmdPrc = DBAccess.GetCommand(trans, sqlPrc);
                DBAccess.AddParameter("ouId", ouId, DbType.Int64, cmdPrc);
                // Must run before the SELECT below, because the table function is read after the
                // package value has been set on this session.
                cmdPrc.ExecuteNonQuery();

                // Właściwe pobranie danych.
                var sql = @"SELECT
                        R.ID AS ID_1,
                        R.PARENT_ID AS PARENT_ID_1,
                        R.RESERVE_TYPE AS RESERVE_TYPE_1,
                        R.ADMINISTRATOR_OU_ID AS ADMINISTRATOR_OU_ID_1,
                        R.RESPONSIBLE_OU_ID AS RESPONSIBLE_OU_ID_1,
                        R.RESERVE_NAME AS RESERVE_NAME_1,
                        R.RESERVE_USERID AS RESERVE_USERID_1,
                        R.VARIATION AS VARIATION_1,
                        R.CRYPTONYM AS CRYPTONYM_1,
                        R.F_GS_MAIN_AVAILABLE AS F_GS_MAIN_AVAILABLE_1,
                        R.ORDER_NO AS ORDER_NO_1,
                        R.SORT_KEY AS SORT_KEY_1,
                        R.F_INHERIT_PERMISSIONS AS F_INHERIT_PERMISSIONS_1,
                        R.REC_VER_NO AS REC_VER_NO_1,
                        R.DOC_LINK_ID AS DOC_LINK_ID_1,
                        R.CREATED AS CREATED_1,
                        R.CREATOR_ID AS CREATOR_ID_1,
                        R.MODIFIED AS MODIFIED_1,
                        R.MODIFIER_ID AS MODIFIER_ID_1,
                        R.F_DELETED AS F_DELETED_1,
                        R.REC_OWNER AS REC_OWNER_1,
                        R.ACTIVE_TRANSFER_ID AS ACTIVE_TRANSFER_ID_1,
                        R.COO_KW_OU_ID AS COO_KW_OU_ID_1,
                        RS.ID AS ID_2,
                        RS.RESERVE_ID AS RESERVE_ID_2,
                        RS.GS_STATUS_OU_ID AS GS_STATUS_OU_ID_2,
                        RS.GS_STATUS_REPORTER_BSIS_ID AS GS_STATUS_REPORTER_BSIS_ID_2,
                        RS.F_GS_AVAILABLE AS F_GS_AVAILABLE_2,
                        RS.REC_VER_NO AS REC_VER_NO_2,
                        RS.CREATED AS CREATED_2,
                        RS.CREATOR_ID AS CREATOR_ID_2,
                        RS.MODIFIED AS MODIFIED_2,
                        RS.MODIFIER_ID AS MODIFIER_ID_2,
                        RS.F_DELETED AS F_DELETED_2,
                        RS.REC_OWNER AS REC_OWNER_2,
                        RS.ACTIVE_TRANSFER_ID AS ACTIVE_TRANSFER_ID_2
                      FROM TABLE(swd_tools_pkg.get_reserves_ou_id(@ouId)) R
                      LEFT JOIN SWD_BSIS_RESERVE_STATUS RS ON RS.RESERVE_ID = R.ID AND RS.F_DELETED = 'N'
                      ORDER BY ID_1, ID_2";

                // The LEFT JOIN keeps reserves with no undeleted status, giving null ID_2 columns
                // for them. ORDER BY ID_1 places all rows of one reserve next to each other, so
                // the loop builds each reserve once and attaches its status rows to it.
                cmd = DBAccess.GetCommand(trans, sql);
                DBAccess.AddParameter("ouId", ouId, DbType.Int64, cmd);

                reader = DBAccess.GetReader(cmd);
                Reserve currentReserve = null;
                while (reader.Read())
                {
                    // When AddFromJoin returns true for the current reserve and the ID_1 column, a
                    // new Reserve is read from the columns ending in _1 and appended. Otherwise
                    // the row belongs to the reserve already being built.
                    if (Obvetor.ObraTix.DAO.Abstract.AbstractDAO<Reserve>.AddFromJoin(currentReserve, reader, "ID_1", DBAccess))
                    {
                        currentReserve = new Reserve();
                        currentReserve.Read(reader, "_1");
                        result.Add(currentReserve);
                    }
                    // A status is read from the _2 columns and linked both ways to the current
                    // reserve. Status holds a single object, so a later status row for the same
                    // reserve replaces the earlier one.
                    if (Obvetor.ObraTix.DAO.Abstract.AbstractDAO<ReserveStatus>.AddFromJoin(null, reader, "ID_2", DBAccess))
                    {
                        var status = new ReserveStatus();
                        status.Read(reader, "_2");
                        status.Reserve = currentReserve;
                        currentReserve.Status = status;
                    }
                }
                // Commits and returns only after every row has been consumed; any failure,
                // including in the package call, rolls back and rethrows the original exception.
                trans.Commit();
                return result;
            }
            catch
            {
                trans.Rollback();
                throw;
            }
            finally
            {
                // Cleanup releases the reader, then the transaction, then the two commands (either
                // may still be null if setup failed early), then the connection.
                if (reader != null)
                {
                    reader.Dispose();
                }

                trans.Dispose();
                if (cmdPrc != null)
                {
                    cmdPrc.Dispose();
                }
                if (cmd != null)
                {
                    cmd.Dispose();
                }
                conn.Dispose();
            }
        }
    }
}
