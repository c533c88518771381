/*
 * Maps link records, each with an optional type id, a name and a value, between reader rows and
 * stored-procedure parameters.
 */
using System.Data;
using Obvetor.ObraTix.Model.Entities.Main;
using Obvetor.ObraTix.DAO.Abstract;
using Obvetor.ObraTix.DAO.Facade.Main;

namespace Obvetor.ObraTix.DAO.Implementation.Main
{
    public class URILinkDAOImpl : AbstractDAO<URILink>, IURILinkDAO
    {
        /// <summary>
        /// When initialRead is true the reader is advanced, and false is returned when no row is
        /// left; columnSuffix is appended to each column name.
        /// </summary>
        public override bool Read(URILink o, IDataReader rdr, bool initialRead, string columnSuffix)
        {
            if (!initialRead || rdr.Read())
            {
                ReadEntityFromReader(o, rdr, columnSuffix);
                o.TypeId = this.DBAccess.GetColumnValue<long?>(rdr, "type_id" + columnSuffix);
                o.Name = this.DBAccess.GetColumnValue<string>(rdr, "name" + columnSuffix);
                // The value column is held in LinkValue and is sent back as p_value.
                o.LinkValue = this.DBAccess.GetColumnValue<string>(rdr, "value" + columnSuffix);
                return true;
            }
            return false;
        }
        public override object Clone()
        {
            URILinkDAOImpl clone = new URILinkDAOImpl();
            base.CloneDAO(clone);
            return clone;
        }

        /// <summary>
        /// Base entity parameters go first, and TypeId may be null and is sent as Int64.
        /// </summary>
        protected override void AddProcedureParams(URILink o, IDbCommand cmd)
        {
            AddProcedureEntityParams(o, cmd);
            this.DBAccess.AddParameter("p_type_id", o.TypeId, DbType.Int64, cmd);
            this.DBAccess.AddParameter("p_name", o.Name, DbType.String, cmd);
            this.DBAccess.AddParameter("p_value", o.LinkValue, DbType.String, cmd);
        }

        protected override string GetIOUProcedurePrefix()
        {
            return "swd_main_links";
        }
    }
}
