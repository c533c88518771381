/*
 * Loads and persists client groups together with their membership links. GetClient2GroupList reads
 * one group's links from the same link table the client DAO uses, keyed here by group_id. Read
 * fills the name and description and resets the link list. UpdateNet and Delete then cascade to
 * whatever links the group holds, all within one transaction.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Obvetor.ObraTix.Model.Abstract;
using Obvetor.ObraTix.DAO.Abstract;
using Obvetor.ObraTix.DAO.Facade.Devices;
using Obvetor.ObraTix.Model.Entities.Devices;

namespace Obvetor.ObraTix.DAO.Implementation.Devices
{
    /// <summary>
    /// Implementation of AVLUClientGroupDAOImpl DAO
    /// </summary>
    public class AVLUClientGroupDAOImpl: AbstractDAO<AVLUClientGroup>, IAVLUClientGroupDAO
    {
        /// <summary>
        /// Opens a separate connection and queries live rows (f_deleted = 'N') for this group's Id.
        /// Returns a new list, which is empty if the group has no members.
        /// </summary>
        public List<AVLUClient2ClientGroup> GetClient2GroupList(AVLUClientGroup avluClientGroup)
        {
            IDbConnection connection = DBAccess.GetConnection();
            IDbCommand cmd = null;
            IDataReader rdr = null;
            try
            {
                string sql = "/* SWD:AVLUClientGroupDAOImpl */ SELECT * FROM "
                           + "swd_dev_avlu_client_2_groups"
                           + " WHERE group_id = @id AND f_deleted = 'N'";
                cmd = DBAccess.GetCommand(connection, sql);
                DBAccess.AddParameter("id", avluClientGroup.Id, DbType.Int64, cmd);
                rdr = DBAccess.GetReader(cmd);
                List<AVLUClient2ClientGroup> list = new List<AVLUClient2ClientGroup>();
                while (rdr.Read())
                {
                    AVLUClient2ClientGroup e = new AVLUClient2ClientGroup();
                    e.Read(rdr);
                    // Each link's Group is set to the passed instance; its Client stays as Read
                    // left it.
                    e.Group = avluClientGroup;
                    list.Add(e);
                }
                return list;
            }
            finally
            {
                if (rdr != null)
                {
                    rdr.Dispose();
                }
                cmd.Dispose();
                connection.Dispose();
            }
        }     
        
        public override bool Read(AVLUClientGroup o, IDataReader rdr, bool initialRead, string columnSuffix)
        {
            if (!initialRead || rdr.Read())
            {
                ReadEntityFromReader(o, rdr, columnSuffix);
                o.GroupName = DBAccess.GetColumnValue<String>(rdr, "group_name" + columnSuffix);
                o.GroupDesc = DBAccess.GetColumnValue<String>(rdr, "group_desc" + columnSuffix);
                // The link list is reset on every read, so a reused object does not keep the
                // members of an earlier row.
                o.Client2GroupList = default(List<AVLUClient2ClientGroup>);
                return true;
            }
            return false;
        }

        /// <summary>
        /// The group row is updated only in esModified state, and links are saved only if the list
        /// was set. The &amp;= operator keeps saving after a failure, so one false result makes the
        /// whole call false without skipping the rest.
        /// </summary>
        public override bool UpdateNet(AVLUClientGroup o, IDbTransaction transaction)
        {
            bool net_res = true;
            if (o.State == AbstractPersistentEntityWithLifeTime.EntityState.esModified)
            {
                net_res &= Update(o, transaction);
            }
            if (o.IsClient2GroupListSet())
            {
                foreach (AVLUClient2ClientGroup e in o.Client2GroupList)
                {
                    net_res &= e.SaveNet(transaction);
                }
            }
            return net_res;
        }
        
        public override bool Delete(AVLUClientGroup o, IDbTransaction transaction)
        {
            bool net_res = base.Delete(o, transaction);
            // Links are walked without checking IsClient2GroupListSet. Those in esNew state are
            // skipped, and the rest are deleted in the same transaction after the group itself.
            foreach (AVLUClient2ClientGroup e in o.Client2GroupList)
            {
                if (e.State != AbstractPersistentEntityWithLifeTime.EntityState.esNew)
                {
                    net_res &= e.Delete(transaction);
                }
            }
            return net_res;
        }
        
        public override object Clone()
        {
            AVLUClientGroupDAOImpl res = new AVLUClientGroupDAOImpl();
            CloneDAO<AVLUClientGroup>(res);
            return res;
        }
        protected override string GetIOUProcedurePrefix()
        {
            return "SWD_DEV_AVLU_GROUPS";
        }
        protected override void AddProcedureParams(AVLUClientGroup o, IDbCommand cmd)
        {
            AddProcedureEntityParams(o, cmd);
            DBAccess.AddParameter("p_group_name", o.GroupName, DbType.String, cmd);
            DBAccess.AddParameter("p_group_desc", o.GroupDesc, DbType.String, cmd);
        }
    }
}
