/*
 * Maps number prefix entities: Read copies the common entity columns and then type id, subtype id,
 * prefix name and prefix from one row, and AddProcedureParams sends the same four values after the
 * common entity parameters to the SWD_MAIN_CTI_PREFIXES insert and update procedures.
 */
using System.Data;
using Obvetor.ObraTix.DAO.Abstract;
using Obvetor.ObraTix.DAO.Facade.TAPI;
using Obvetor.ObraTix.Model.Entities.TAPI;


namespace Obvetor.ObraTix.DAO.Implementation.TAPI
{
    /// <summary>
    /// Maps number prefix rows; TypeId is required while SubtypeId may be null.
    /// </summary>
    public class TapiPrefixDAOImpl : AbstractDAO<TapiPrefix>, ITapiPrefixDAO
    {

        public override bool Read(TapiPrefix o, IDataReader rdr, bool initialRead, string columnSuffix)
        {
            // An initialRead of true advances the reader first, so an empty result returns false
            // and leaves the entity untouched.
            if (!initialRead || rdr.Read())
            {
                ReadEntityFromReader(o, rdr, columnSuffix);
                o.TypeId = DBAccess.GetColumnValue<long>(rdr, "type_id" + columnSuffix);
                o.SubtypeId = DBAccess.GetColumnValue<long?>(rdr, "subtype_id" + columnSuffix);
                o.PrefixName = DBAccess.GetColumnValue<string>(rdr, "prefix_name" + columnSuffix);
                o.Prefix = DBAccess.GetColumnValue<string>(rdr, "prefix" + columnSuffix);
                return true;
            }
            else
            {
                return false;
            }
        }

        public override object Clone()
        {
            // Clone builds a fresh TapiPrefixDAOImpl and hands it to CloneDAO before returning it
            // as object.
            TapiPrefixDAOImpl tapiprefixdaoimpl = new TapiPrefixDAOImpl();
            CloneDAO(tapiprefixdaoimpl);
            return tapiprefixdaoimpl;
        }

        #region "Procedures"

        protected override string GetIOUProcedurePrefix()
        {
            // The procedure group name differs from the entity name and must match the database.
            return "SWD_MAIN_CTI_PREFIXES";
        }

        protected override void AddProcedureParams(TapiPrefix o, IDbCommand cmd)
        {
            AddProcedureEntityParams(o, cmd);
            DBAccess.AddParameter("p_type_id", o.TypeId, DbType.Int64, cmd);
            // SubtypeId is passed as a nullable long with DbType.Int64, mirroring the long? read
            // of subtype_id.
            DBAccess.AddParameter("p_subtype_id", o.SubtypeId, DbType.Int64, cmd);
            DBAccess.AddParameter("p_prefix_name", o.PrefixName, DbType.String, cmd);
            DBAccess.AddParameter("p_prefix", o.Prefix, DbType.String, cmd);
        }
        #endregion "Procedures"
    }
}
