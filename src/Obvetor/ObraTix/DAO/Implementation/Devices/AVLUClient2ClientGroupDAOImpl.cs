/*
 * Maps one client-to-group link between database rows and AVLUClient2ClientGroup objects. Read
 * fills the two Int64 ids from a reader row and resets the linked objects. AddProcedureParams
 * writes the same ids as p_-prefixed procedure parameters after the shared entity parameters.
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
    /// Implementation of AVLUClient2ClientGroupDAOImpl DAO
    /// </summary>
    public class AVLUClient2ClientGroupDAOImpl: AbstractDAO<AVLUClient2ClientGroup>, IAVLUClient2ClientGroupDAO
    {   
        public override bool Read(AVLUClient2ClientGroup o, IDataReader rdr, bool initialRead, string columnSuffix)
        {
            // When initialRead is false, the caller has already positioned the reader and no row
            // is consumed. When it is true, one row is advanced, and false is returned if none is
            // left.
            if (!initialRead || rdr.Read())
            {
                ReadEntityFromReader(o, rdr, columnSuffix);
                o.ClientId = DBAccess.GetColumnValue<Int64>(rdr, "client_id" + columnSuffix);
                o.GroupId = DBAccess.GetColumnValue<Int64>(rdr, "group_id" + columnSuffix);
                // The linked objects are reset rather than loaded, so only the ids come from the
                // row.
                o.Client = default(AVLUClient);
                o.Group = default(AVLUClientGroup);
                return true;
            }
            return false;
        }
        public override object Clone()
        {
            AVLUClient2ClientGroupDAOImpl res = new AVLUClient2ClientGroupDAOImpl();
            CloneDAO<AVLUClient2ClientGroup>(res);
            return res;
        }
        protected override string GetIOUProcedurePrefix()
        {
            return "SWD_DEV_AVLU_CLIENT_2_GR";
        }
        protected override void AddProcedureParams(AVLUClient2ClientGroup o, IDbCommand cmd)
        {
            AddProcedureEntityParams(o, cmd);
            DBAccess.AddParameter("p_client_id", o.ClientId, DbType.Int64, cmd);
            DBAccess.AddParameter("p_group_id", o.GroupId, DbType.Int64, cmd);
        }
    }
}
