/*
 * Maps incident dealing procedures in swd_main_dealing_procedures between database rows and entity
 * objects. Rows form a parent/child tree through parent_id and point to a URI link entity through
 * link_id. Read fills only scalar columns and clears every navigation property, so GetChildrenList
 * fetches children on demand and ties each one back to the given parent. Create, UpdateNet and
 * Delete run inside the caller's transaction and pass the work on to the URI link or to the loaded
 * children. Each of them folds the success of every step into one boolean.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Collections.Generic;
using System.Web;
using Obvetor.ObraTix.DAO.Abstract;
using Obvetor.ObraTix.DAO.Facade;
using Obvetor.ObraTix.DAO.Facade.Incidents;
using Obvetor.ObraTix.Model;
using Obvetor.ObraTix.Model.Entities.Incidents;
using Obvetor.ObraTix.Model.Abstract;
using Obvetor.ObraTix.Model.Facade;

namespace Obvetor.ObraTix.DAO.Implementation.Incidents
{
    public class IncidentDealingProcedureDAOImpl : AbstractDAO<IncidentDealingProcedure>, IIncidentDealingProcedureDAO
    {
        #region  public methods

        public List<IncidentDealingProcedure> GetChildrenList(IncidentDealingProcedure incidentDealingProcedure)
        {
            // The connection is obtained before the try block, so if GetConnection throws there is
            // nothing to release; everything created after it is disposed in finally.
            IDbConnection connection = DBAccess.GetConnection();
            IDbCommand command = null;
            IDataReader rdr = null;
            try
            {
                // Load the linked entities
                String sql = @"/* SWD:IncidentDealingProcedureDAOImpl */ SELECT * FROM swd_main_dealing_procedures WHERE parent_id = @id AND f_deleted = 'N'";
                command = DBAccess.GetCommand(connection, sql);
                
                // The entity's Id selects its children, and only rows whose f_deleted flag is 'N'
                // are returned, so soft-deleted children never appear in the list.
                DBAccess.AddParameter("id", incidentDealingProcedure.Id, DbType.Int64, command);
                rdr = DBAccess.GetReader(command);
                
                // When no rows match, the loop never runs and the caller gets an empty list rather
                // than null.
                List<IncidentDealingProcedure> ret = new List<IncidentDealingProcedure>();
                
                while (rdr.Read())
                {
                    // Read the values into target object
                    IncidentDealingProcedure it = new IncidentDealingProcedure();
                    it.Read(rdr);
                    // Parent is set to the caller's own object instead of being reloaded, so all
                    // children share that one instance.
                    it.Parent = incidentDealingProcedure;
                    ret.Add(it);
                }
                return ret; 
            }
            finally
            {
                // Disposal runs in reverse order of creation: reader, then command, then
                // connection. The null checks cover a failure that happens before those objects
                // were assigned.
                if (rdr != null)
                {
                    rdr.Dispose();
                }
                if (command != null)
                {
                    command.Dispose();
                }
                connection.Dispose();
            }
        }

        /// <summary>
        /// With initialRead true, the reader is advanced first and false is returned when the
        /// result is empty; with false, the caller has already positioned the reader on a row.
        /// columnSuffix is appended to every column name, so the suffix "_p" reads parent_id_p and
        /// link_id_p.
        /// </summary>
        public override bool Read(IncidentDealingProcedure o, IDataReader rdr, bool initialRead, string columnSuffix)
        {
            // Load first record in case of single entity is to be read
            if (!initialRead || rdr.Read()) 
            {
                ReadEntityFromReader(o, rdr, columnSuffix);
                // parent_id is read as nullable, so a row without a parent gives null, while
                // link_id is read as a plain long.
                o.ParentId = DBAccess.GetColumnValue<long?>(rdr, "parent_id" + columnSuffix);

                o.UriLinkId = DBAccess.GetColumnValue<long>(rdr, "link_id" + columnSuffix);
                // Do not preload linked entities
                o.Parent = null;
                o.UriLink = null;
                o.ChildrenList = null;
                return true;
            }
            return false;
        }
        public override bool Create(IncidentDealingProcedure o, IDbTransaction transaction)
        {
          // ret starts true and each step is combined with &=, which does not short-circuit. The
          // base insert therefore still runs after a failed link save, and the result is true only
          // if both steps succeeded.
          bool ret = true;
          // The URI link is saved first, in the same transaction, and only when it has been set on
          // the entity.
          if (o.IsUriLinkSet())
          {
             ret &= o.UriLink.Save(transaction);
          }
          ret &= base.Create(o, transaction);
          return ret;
        }

        public override bool UpdateNet(IncidentDealingProcedure o, IDbTransaction transaction)
        {
          bool ret = true;
          // The procedure's own row is updated only in state esModified, but Save on the URI link
          // is called in every case.
          if (o.State == AbstractPersistentEntityWithLifeTime.EntityState.esModified)
          {
             ret &= Update(o, transaction);
          }
          ret &= o.UriLink.Save(transaction);
          return ret;
        }

        public override bool Delete(IncidentDealingProcedure o, IDbTransaction transaction)
        {
            // The procedure's own row is deleted first, then every child that is not esNew; new
            // children have no stored row, so they are skipped.
            bool ret = base.Delete(o, transaction);
            foreach (IncidentDealingProcedure it in o.ChildrenList)
            {
                if (it.State != AbstractPersistentEntityWithLifeTime.EntityState.esNew)
                {
                    ret &= it.Delete(transaction);
                }
            }
            return ret;
        }

        public override Object Clone() 
        {
            // Creates a fresh DAO of this concrete type and hands it to the base CloneDAO before
            // returning it.
            IncidentDealingProcedureDAOImpl ret = new IncidentDealingProcedureDAOImpl();
            CloneDAO(ret);
            return ret;
        }
        #endregion

        #region  Protected methods

        protected override string GetIOUProcedurePrefix()
        {
            // This is the procedure name prefix that this DAO returns to the base class.
            return "SWD_MAIN_DEALING_PROCEDU";
        }

        protected override void AddProcedureParams(IncidentDealingProcedure o, IDbCommand cmd)
        {
            // The common entity parameters come first, followed by the parent id and link id,
            // mirroring the columns Read takes from a row.
            AddProcedureEntityParams(o, cmd);
            DBAccess.AddParameter("p_parent_id",o.ParentId, DbType.Int64, cmd);
            DBAccess.AddParameter("p_link_id",o.UriLinkId, DbType.Int64, cmd);
        }

        #endregion
    }
}
