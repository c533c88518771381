/*
 * Reads and writes the synonym rows of a KOG element. Read takes the owning kog_id and the synonym
 * name from the current reader row after the base entity fields. AddProcedureParams sends the same
 * two values as p_kog_id and p_name.
 */
using System.Data;
using Obvetor.ObraTix.DAO.Abstract;
using Obvetor.ObraTix.DAO.Facade.KOG;
using Obvetor.ObraTix.Model.Entities.KOG;

namespace Obvetor.ObraTix.DAO.Implementation.KOG
{
    /// <summary>
    /// Implementation of KOGSynonymDAO interface
    /// </summary>
    [ClassName("swd_geo_kog_synonyms")]
    public class KOGSynonymDAOImpl : AbstractDAO<KOGSynonym>, IKOGSynonymDAO
    {
        public override bool Read(KOGSynonym o, IDataReader rdr, bool initialRead, string columnSuffix)
        {
            // When initialRead is true, the reader is advanced here and false means no row was
            // left. Otherwise the caller has already moved the reader to the row.
            if (!initialRead || rdr.Read())
            {
                ReadEntityFromReader(o, rdr, columnSuffix);

                o.KogId = DBAccess.GetColumnValue<long>(rdr, "kog_id" + columnSuffix);
                o.Name = DBAccess.GetColumnValue<string>(rdr, "name" + columnSuffix);
                
                return true;
            }
            else
                return false;
        }

        public override object Clone()
        {
            KOGSynonymDAOImpl res = new KOGSynonymDAOImpl();
            CloneDAO<KOGSynonym>(res);
            return res;
        }

        protected override void AddProcedureParams(KOGSynonym o, IDbCommand cmd)
        {
            AddProcedureEntityParams(o, cmd);

            DBAccess.AddParameter("p_kog_id", o.KogId, DbType.Int64, cmd);
            DBAccess.AddParameter("p_name", o.Name, DbType.String, cmd);
        }

        protected override string GetIOUProcedurePrefix()
        {
            return "swd_geo_kog_synonyms";
        }

	}
}
