/*
 * Maps the link between a client and a device to and from the database, and can look one link up
 * by its device id. ReadByDeviceId runs its own query and feeds the reader to Read, which fills
 * dev_id, client_id and the access level and clears both linked objects.
 */
using System;
using System.Data;
using Obvetor.ObraTix.Model.Abstract;
using Obvetor.ObraTix.DAO.Abstract;
using Obvetor.ObraTix.DAO.Facade.Devices;
using Obvetor.ObraTix.Model.Entities.Devices;

namespace Obvetor.ObraTix.DAO.Implementation.Devices
{
    /// <summary>
    /// Implementation of AVLUClientDeviceDAOImpl DAO
    /// </summary>
    public class AVLUClientDeviceDAOImpl: AbstractDAO<AVLUClientDevice>, IAVLUClientDeviceDAO
    {
        /// <summary>
        /// Fills o in place from a live row whose dev_id equals o.DevId, so DevId must be set
        /// before the call; the return value comes from Read.
        /// </summary>
        public bool ReadByDeviceId(AVLUClientDevice o)
        {
            IDbConnection connection = DBAccess.GetConnection();
            IDbCommand cmd = null;
            IDataReader rdr = null;
            try
            {
                string sql = "SELECT * FROM " + o.GetDBTableName() + " WHERE dev_id = @id AND f_deleted = 'N'";
                cmd = DBAccess.GetCommand(connection, sql);
                DBAccess.AddParameter("id", o.DevId, DbType.Int64, cmd);
                rdr = DBAccess.GetReader(cmd);                
                // The cast selects the Read overload declared for StandardPersistentEntity;
                // rdr.Read() is not called here first.
                return Read((StandardPersistentEntity) o, rdr);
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
        
        public override bool Read(AVLUClientDevice o, IDataReader rdr, bool initialRead, string columnSuffix)
        {
            if (!initialRead || rdr.Read())
            {
                ReadEntityFromReader(o, rdr, columnSuffix);
                o.DevId = DBAccess.GetColumnValue<Int64>(rdr, "dev_id" + columnSuffix);
                o.ClientId = DBAccess.GetColumnValue<Int64>(rdr, "client_id" + columnSuffix);
                // client_dev_acl is stored as Int16 and cast to AVLUClientACLLevels;
                // AddProcedureParams casts it back to Int16.
                o.ClientDevAcl = (AVLUClientACLLevels) DBAccess.GetColumnValue<Int16>(rdr, "client_dev_acl" + columnSuffix);
                o.Dev = null;
                o.Client = default(AVLUClient);
                return true;
            }
            return false;
        }
        public override object Clone()
        {
            AVLUClientDeviceDAOImpl res = new AVLUClientDeviceDAOImpl();
            CloneDAO<AVLUClientDevice>(res);
            return res;
        }
        protected override string GetIOUProcedurePrefix()
        {
            return "SWD_DEV_AVLU_CLIENT_2_DE";
        }
        protected override void AddProcedureParams(AVLUClientDevice o, IDbCommand cmd)
        {
            AddProcedureEntityParams(o, cmd);
            DBAccess.AddParameter("p_dev_id", o.DevId, DbType.Int64, cmd);
            DBAccess.AddParameter("p_client_id", o.ClientId, DbType.Int64, cmd);
            DBAccess.AddParameter("p_client_dev_acl", (Int16) o.ClientDevAcl, DbType.Int16, cmd);
        }
    }
}
