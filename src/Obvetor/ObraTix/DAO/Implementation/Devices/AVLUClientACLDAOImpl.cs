/*
 * Converts client access rules between reader rows and AVLUClientACL objects, and back into
 * stored-procedure parameters. Read and AddProcedureParams handle the same six fields, so a column
 * added on one side needs a matching change on the other.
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
    /// Implementation of AVLUClientACLDAOImpl DAO
    /// </summary>
    public class AVLUClientACLDAOImpl: AbstractDAO<AVLUClientACL>, IAVLUClientACLDAO
    {   
        public override bool Read(AVLUClientACL o, IDataReader rdr, bool initialRead, string columnSuffix)
        {
            if (!initialRead || rdr.Read())
            {
                ReadEntityFromReader(o, rdr, columnSuffix);
                o.ClientId = DBAccess.GetColumnValue<Int64>(rdr, "client_id" + columnSuffix);
                // proto_id is read as Int64?, so a null column yields a rule with no protocol id;
                // the same nullable value goes back out as p_proto_id.
                o.ProtoId = DBAccess.GetColumnValue<Int64?>(rdr, "proto_id" + columnSuffix);
                o.RuleName = DBAccess.GetColumnValue<String>(rdr, "rule_name" + columnSuffix);
                // rule_type is stored as Int16 and cast straight to the enum with no range check,
                // so a number the enum does not define is kept as is.
                o.RuleType = (AVLUClientAclRuleType) DBAccess.GetColumnValue<Int16>(rdr, "rule_type" + columnSuffix);
                o.SrcIp = DBAccess.GetColumnValue<String>(rdr, "src_ip" + columnSuffix);
                o.SrcIpMask = DBAccess.GetColumnValue<String>(rdr, "src_ip_mask" + columnSuffix);
                o.Client = default(AVLUClient);
                o.Proto = default(AVLUURIAccessProtocol);
                return true;
            }
            return false;
        }
        public override object Clone()
        {
            AVLUClientACLDAOImpl res = new AVLUClientACLDAOImpl();
            CloneDAO<AVLUClientACL>(res);
            return res;
        }
        protected override string GetIOUProcedurePrefix()
        {
            return "SWD_DEV_AVLU_CLIENT_ACC_";
        }
        protected override void AddProcedureParams(AVLUClientACL o, IDbCommand cmd)
        {
            AddProcedureEntityParams(o, cmd);
            DBAccess.AddParameter("p_client_id", o.ClientId, DbType.Int64, cmd);
            DBAccess.AddParameter("p_proto_id", o.ProtoId, DbType.Int64, cmd);
            DBAccess.AddParameter("p_rule_name", o.RuleName, DbType.String, cmd);
            // The enum is cast back to Int16 to match the type Read expects for rule_type.
            DBAccess.AddParameter("p_rule_type", (Int16) o.RuleType, DbType.Int16, cmd);
            DBAccess.AddParameter("p_src_ip", o.SrcIp, DbType.String, cmd);
            DBAccess.AddParameter("p_src_ip_mask", o.SrcIpMask, DbType.String, cmd);
        }
    }
}
