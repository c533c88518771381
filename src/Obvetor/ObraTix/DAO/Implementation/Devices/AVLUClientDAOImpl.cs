/*
 * Loads and persists a client record together with three child collections: device links, access
 * rules and group memberships. Each Get...List method runs a parameterized query on one child
 * table by client_id, keeps only rows whose f_deleted is 'N', and points every loaded child back
 * at the passed client. Read fills only the scalar columns and resets the three lists. UpdateNet
 * and Delete then walk the lists and combine every child result into one bool through the shared
 * transaction.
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
    /// Implementation of AVLUClientDAOImpl DAO
    /// </summary>
    public class AVLUClientDAOImpl: AbstractDAO<AVLUClient>, IAVLUClientDAO
    {
        /// <summary>
        /// Opens its own connection instead of taking a transaction. Returns a new list, which is
        /// empty when the client has no live device links; the list is not stored on avluClient.
        /// </summary>
        public List<AVLUClientDevice> GetDeviceList(AVLUClient avluClient)
        {
            IDbConnection connection = DBAccess.GetConnection();
            IDbCommand cmd = null;
            IDataReader rdr = null;
            try
            {
                string sql = "/* SWD:AVLUClientDAOImpl */ SELECT * FROM "
                           + "swd_dev_avlu_client_2_dev_acl"
                           + " WHERE client_id = @id AND f_deleted = 'N'";
                cmd = DBAccess.GetCommand(connection, sql);
                DBAccess.AddParameter("id", avluClient.Id, DbType.Int64, cmd);
                rdr = DBAccess.GetReader(cmd);
                List<AVLUClientDevice> list = new List<AVLUClientDevice>();
                while (rdr.Read())
                {
                    AVLUClientDevice e = new AVLUClientDevice();
                    e.Read(rdr);
                    // Every child points to the passed client instance, which matches the row's
                    // client_id because the query filtered on avluClient.Id.
                    e.Client = avluClient;
                    list.Add(e);
                }
                return list;
            }
            finally
            {
                // The reader stays null when an earlier step threw, so it is disposed only if it
                // was created; the command and connection are disposed after it.
                if (rdr != null)
                {
                    rdr.Dispose();
                }
                cmd.Dispose();
                connection.Dispose();
            }
        }     
        
        /// <summary>
        /// Follows the same pattern as GetDeviceList against the access-rule table; each row
        /// becomes an AVLUClientACL tied back to avluClient.
        /// </summary>
        public List<AVLUClientACL> GetAclList(AVLUClient avluClient)
        {
            IDbConnection connection = DBAccess.GetConnection();
            IDbCommand cmd = null;
            IDataReader rdr = null;
            try
            {
                string sql = "/* SWD:AVLUClientDAOImpl */ SELECT * FROM "
                           + "swd_dev_avlu_client_acc_rules"
                           + " WHERE client_id = @id AND f_deleted = 'N'";
                cmd = DBAccess.GetCommand(connection, sql);
                DBAccess.AddParameter("id", avluClient.Id, DbType.Int64, cmd);
                rdr = DBAccess.GetReader(cmd);
                List<AVLUClientACL> list = new List<AVLUClientACL>();
                while (rdr.Read())
                {
                    AVLUClientACL e = new AVLUClientACL();
                    e.Read(rdr);
                    e.Client = avluClient;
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
        
        /// <summary>
        /// Follows the same pattern for group memberships, filtered by client_id;
        /// AVLUClientGroupDAOImpl queries the same table by group_id instead.
        /// </summary>
        public List<AVLUClient2ClientGroup> GetClient2GroupList(AVLUClient avluClient)
        {
            IDbConnection connection = DBAccess.GetConnection();
            IDbCommand cmd = null;
            IDataReader rdr = null;
            try
            {
                string sql = "/* SWD:AVLUClientDAOImpl */ SELECT * FROM "
                           + "swd_dev_avlu_client_2_groups"
                           + " WHERE client_id = @id AND f_deleted = 'N'";
                cmd = DBAccess.GetCommand(connection, sql);
                DBAccess.AddParameter("id", avluClient.Id, DbType.Int64, cmd);
                rdr = DBAccess.GetReader(cmd);
                List<AVLUClient2ClientGroup> list = new List<AVLUClient2ClientGroup>();
                while (rdr.Read())
                {
                    AVLUClient2ClientGroup e = new AVLUClient2ClientGroup();
                    e.Read(rdr);
                    e.Client = avluClient;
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
        
        public override bool Read(AVLUClient o, IDataReader rdr, bool initialRead, string columnSuffix)
        {
            if (!initialRead || rdr.Read())
            {
                ReadEntityFromReader(o, rdr, columnSuffix);
                o.Login = DBAccess.GetColumnValue<String>(rdr, "login" + columnSuffix);
                o.Key = DBAccess.GetColumnValue<String>(rdr, "key" + columnSuffix);
                o.SrcAccessRules = (AVLUClientAccessType) DBAccess.GetColumnValue<Int16>(rdr, "src_access_rules" + columnSuffix);
                // f_enabled counts as true only for "Y" in either case; "N", null or any other
                // text gives false.
                o.Enabled = "Y".Equals(DBAccess.GetColumnValue<String>(rdr, "f_enabled" + columnSuffix), StringComparison.OrdinalIgnoreCase);
                // The three child lists are reset, so a reused object drops lists from an earlier
                // row; they are not loaded here.
                o.DeviceList = default(List<AVLUClientDevice>);
                o.AclList = default(List<AVLUClientACL>);
                o.Client2GroupList = default(List<AVLUClient2ClientGroup>);
                return true;
            }
            return false;
        }

        /// <summary>
        /// The &amp;= operator does not short-circuit, so every save still runs after one fails,
        /// and the result is true only if all succeed. For example, if Update returns false and all
        /// children save, the children are written but the method returns false.
        /// </summary>
        public override bool UpdateNet(AVLUClient o, IDbTransaction transaction)
        {
            bool net_res = true;
            // The client row itself is written only when its state is esModified; any other state
            // goes straight to the children.
            if (o.State == AbstractPersistentEntityWithLifeTime.EntityState.esModified)
            {
                net_res &= Update(o, transaction);
            }
            // A collection is saved only when its IsSet check reports it set, so lists that were
            // never assigned are left untouched.
            if (o.IsDeviceListSet())
            {
                foreach (AVLUClientDevice e in o.DeviceList)
                {
                    net_res &= e.SaveNet(transaction);
                }
            }
            if (o.IsAclListSet())
            {
                foreach (AVLUClientACL e in o.AclList)
                {
                    net_res &= e.SaveNet(transaction);
                }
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
        
        /// <summary>
        /// The client is deleted through the base class first, then each child not in esNew state.
        /// Unlike UpdateNet, this method iterates the lists without the IsSet checks.
        /// </summary>
        public override bool Delete(AVLUClient o, IDbTransaction transaction)
        {
            bool net_res = base.Delete(o, transaction);
            foreach (AVLUClientDevice e in o.DeviceList)
            {
                if (e.State != AbstractPersistentEntityWithLifeTime.EntityState.esNew)
                {
                    net_res &= e.Delete(transaction);
                }
            }
            foreach (AVLUClientACL e in o.AclList)
            {
                if (e.State != AbstractPersistentEntityWithLifeTime.EntityState.esNew)
                {
                    net_res &= e.Delete(transaction);
                }
            }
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
            AVLUClientDAOImpl res = new AVLUClientDAOImpl();
            CloneDAO<AVLUClient>(res);
            return res;
        }
        /// <summary>
        /// Returns the prefix the base class asks for through this override; it differs from the
        /// table names used in the queries above.
        /// </summary>
        protected override string GetIOUProcedurePrefix()
        {
            return "SWD_DEV_AVLU_CLIENTS";
        }
        protected override void AddProcedureParams(AVLUClient o, IDbCommand cmd)
        {
            AddProcedureEntityParams(o, cmd);
            DBAccess.AddParameter("p_login", o.Login, DbType.String, cmd);
            DBAccess.AddParameter("p_key", o.Key, DbType.String, cmd);
            DBAccess.AddParameter("p_src_access_rules", (Int16) o.SrcAccessRules, DbType.Int16, cmd);
            // Enabled is passed through the AddParameter overload that takes no DbType, unlike the
            // other parameters.
            DBAccess.AddParameter("p_f_enabled", o.Enabled, cmd);
        }
    }
}
