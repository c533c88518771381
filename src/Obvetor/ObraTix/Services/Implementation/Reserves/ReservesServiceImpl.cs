/*
 * Reads and saves reserve records stored in SWD_BSIS_RESERVES. Both read methods keep only rows
 * with f_deleted = 'N', turn each row into a Reserve through Reserve.Read, and dispose the reader,
 * command and connection in finally. SaveReserveObject writes a reserve, its document link and its
 * two child relation lists inside one transaction. That transaction is committed on success and
 * rolled back on any exception. GetActiveReservesVisibleForOU is virtual and throws
 * NotImplementedException here, so callers need a subclass that overrides it.
 */
using System;
using System.Data;
using System.Collections.Generic;
using Obvetor.ObraTix.Model.Entities.Reserves;
using Obvetor.ObraTix.Services.Abstract;
using Obvetor.ObraTix.Services.Facade;
using Obvetor.ObraTix.Model.Entities.OU;
using Obvetor.ObraTix.Model.Abstract;
using Obvetor.ObraTix.Model.Entities.Main;
using Obvetor.ObraTix.Services.Facade.Reserves;


namespace Obvetor.ObraTix.Services.Implementation.Reserves
{
    public class ReservesServiceImpl : AbstractBusinessService<ISharedServicesFactory>,
        IReservesService
    {
        #region IReservesService Members

        /// <summary>
        /// Returns an empty list, not null, when no active reserve has the given administrator OU;
        /// the id is bound as an Int64 parameter rather than written into the SQL text.
        /// </summary>
        public List<Reserve> GetActiveReservesForAdministratorOU(long ouId)
        {
            IDbConnection cn = DBAccess.GetConnection();
            IDbCommand cm = null;
            IDataReader dr = null;
            try
            {
                string sql = @"SELECT * FROM SWD_BSIS_RESERVES WHERE f_deleted = 'N' AND administrator_ou_id = @id";
                cm = DBAccess.GetCommand(cn, sql);
                this.DBAccess.AddParameter("id", ouId, DbType.Int64, cm);
                dr = DBAccess.GetReader(cm);
                List<Reserve> retval = new List<Reserve>();
                while (dr.Read())
                {
                    Reserve feannReserve = new Reserve(); ;
                    feannReserve.Read(dr);
                    retval.Add(feannReserve);
                }
                return retval;
            }
            finally
            {
                if (dr != null) dr.Dispose();
                cm.Dispose();
                cn.Dispose();
            }

        }

        /// <summary>
        /// Same read as GetActiveReservesForAdministratorOU without the OU filter, so every
        /// non-deleted reserve is returned.
        /// </summary>
        public List<Reserve> GetActiveReserves()
        {
            IDbConnection cn = DBAccess.GetConnection();
            IDbCommand cm = null;
            IDataReader dr = null;
            try
            {
                string sql = @"SELECT * FROM SWD_BSIS_RESERVES WHERE f_deleted = 'N'";
                cm = DBAccess.GetCommand(cn, sql);
                dr = DBAccess.GetReader(cm);
                List<Reserve> retval = new List<Reserve>();
                while (dr.Read())
                {
                    Reserve feannReserve = new Reserve(); ;
                    feannReserve.Read(dr);
                    retval.Add(feannReserve);
                }
                return retval;
            }
            finally
            {
                if (dr != null) dr.Dispose();
                cm.Dispose();
                cn.Dispose();
            }

        }

        public virtual List<Reserve> GetActiveReservesVisibleForOU(long ouId)
        {
            throw new NotImplementedException("Brak implementacji w klasie bazowej!");
        }

        #endregion

        #region AbstractBusinessService Members

        public override object Clone()
        {
            // Creates a plain ReservesServiceImpl, so a subclass must override Clone to keep its
            // own type.
            ReservesServiceImpl clone = new ReservesServiceImpl();
            this.CloneBusinessService(clone);
            return clone;
        }

        #endregion

        #region IReservesService Members


        public bool SaveReserveObject(Reserve obj, URILink link)
        {
            // Both child lists are copied and the properties set to null before obj.Save(tran), so
            // the save runs without them. The copies are then handed, with obj's lists, to
            // ModifyEntitiesRelations under the same transaction.
            List<ReserveVisibility> visibilityList =
                new List<ReserveVisibility>(obj.ReserveVisibilityList);
            obj.ReserveVisibilityList = null;

            List<ReserveFormDirection> formDirectionList =
                new List<ReserveFormDirection>(obj.ReserveFormDirectionList);
            obj.ReserveFormDirectionList = null;

            IDbConnection cn = this.DBAccess.GetConnection();
            IDbTransaction tran = this.DBAccess.GetTransaction(cn);

            try
            {
                if (link != null)
                {
                    link.Save(tran);
                    // This check runs after link.Save(tran), so it compares link.Id as it stands
                    // after saving. For example, DocLinkId 5 and a saved link with Id 7 deletes
                    // link 5 and points the reserve at 7.
                    if (obj.DocLinkId != null && obj.DocLinkId != link.Id)
                    {
                        obj.DocLink.Delete(tran);
                    }
                    obj.DocLinkId = link.Id;
                    obj.DocLink = link;
                }
                else if (obj.DocLinkId != null)
                {
                    // No link was passed while one is attached, so the old link is deleted and the
                    // reserve is left with no link.
                    obj.DocLink.Delete(tran);
                    obj.DocLinkId = null;
                    obj.DocLink = null;
                }

                obj.Save(tran);

                ModifyEntitiesRelations(visibilityList, obj.ReserveVisibilityList, ref tran);
                ModifyEntitiesRelations(formDirectionList, obj.ReserveFormDirectionList, ref tran);

                tran.Commit();

                // Success is reported as true; failures reach the caller as the rethrown exception
                // after rollback, never as false.
                return true;
            }
            catch
            {
                tran.Rollback();
                throw;
            }
            finally
            {
                tran.Dispose();
                cn.Dispose();
                // Runs on success and on failure: the copied items are put back into obj's two
                // lists and VisibleOUList is reset to null, so the caller's object keeps its
                // children after the call.
                obj.ReserveVisibilityList.Clear();
                obj.ReserveVisibilityList.AddRange(visibilityList);
                obj.ReserveFormDirectionList.Clear();
                obj.ReserveFormDirectionList.AddRange(formDirectionList);
                obj.VisibleOUList = null;
            }
        }
        #endregion
    }
}
