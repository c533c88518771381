/*
 * Maps the link between a URI resource and an access protocol. Read takes the two Int64 ids from a
 * row, using the same column-suffix handling as the other device DAOs, and AddProcedureParams
 * writes them back as p_uri_res_id and p_uri_access_proto_id.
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
    /// Implementation of AVLUURIResource2AccessProtocolDAOImpl DAO
    /// </summary>
    public class AVLUURIResource2AccessProtocolDAOImpl: AbstractDAO<AVLUURIResource2AccessProtocol>, IAVLUURIResource2AccessProtocolDAO
    {   
        public override bool Read(AVLUURIResource2AccessProtocol o, IDataReader rdr, bool initialRead, string columnSuffix)
        {
            // When initialRead is false, the caller has already moved the reader to the row. When
            // it is true, the reader advances once and false is returned if no row is left.
            if (!initialRead || rdr.Read())
            {
                ReadEntityFromReader(o, rdr, columnSuffix);
                // A suffix such as "_2" makes this read the column uri_res_id_2.
                o.UriResId = DBAccess.GetColumnValue<Int64>(rdr, "uri_res_id" + columnSuffix);
                o.UriAccessProtoId = DBAccess.GetColumnValue<Int64>(rdr, "uri_access_proto_id" + columnSuffix);
                // Both linked objects are reset; only their ids are kept from the row.
                o.UriRes = default(AVLUURIResource);
                o.UriAccessProto = default(AVLUURIAccessProtocol);
                return true;
            }
            return false;
        }
        public override object Clone()
        {
            AVLUURIResource2AccessProtocolDAOImpl res = new AVLUURIResource2AccessProtocolDAOImpl();
            CloneDAO<AVLUURIResource2AccessProtocol>(res);
            return res;
        }
        protected override string GetIOUProcedurePrefix()
        {
            return "SWD_DEV_AVLU_URI_ALLOW_P";
        }
        protected override void AddProcedureParams(AVLUURIResource2AccessProtocol o, IDbCommand cmd)
        {
            AddProcedureEntityParams(o, cmd);
            DBAccess.AddParameter("p_uri_res_id", o.UriResId, DbType.Int64, cmd);
            DBAccess.AddParameter("p_uri_access_proto_id", o.UriAccessProtoId, DbType.Int64, cmd);
        }
    }
}
