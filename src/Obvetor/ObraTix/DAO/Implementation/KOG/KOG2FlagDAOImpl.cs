/*
 * Maps a row linking a KOG element to a dictionary value. Read fills a KOG2Flag from a reader row.
 * AddProcedureParams sends the same two ids back as p_ parameters. Both handle the shared entity
 * fields first, through the base class helpers.
 */
using System.Data;
using Obvetor.ObraTix.DAO.Abstract;
using Obvetor.ObraTix.DAO.Facade.KOG;
using Obvetor.ObraTix.Model.Entities.KOG;

namespace Obvetor.ObraTix.DAO.Implementation.KOG
{
    /// <summary>
    /// Implementation of KOG2FlagDAO interface
    /// </summary>
    [ClassName("SWD_GEO_KOG_2_CAT_DICT_V")]
    public class KOG2FlagDAOImpl : AbstractDAO<KOG2Flag>, IKOG2FlagDAO
    {
        public override bool Read(KOG2Flag o, IDataReader rdr, bool initialRead, string columnSuffix)
        {
            // When initialRead is true, the method advances the reader itself and returns false if
            // no row is left. When it is false, the caller has already placed the reader on a row.
            if (!initialRead || rdr.Read())
            {
                ReadEntityFromReader(o, rdr, columnSuffix);

                o.KogId = DBAccess.GetColumnValue<long>(rdr, "kog_id" + columnSuffix);
                o.DictionaryValueId = DBAccess.GetColumnValue<long>(rdr, "dictionary_value_id" + columnSuffix);
                
                return true;
            }
            else
                return false;
        }

        public override object Clone()
        {
            KOG2FlagDAOImpl res = new KOG2FlagDAOImpl();
            CloneDAO<KOG2Flag>(res);
            return res;
        }

        protected override void AddProcedureParams(KOG2Flag o, IDbCommand cmd)
        {
            AddProcedureEntityParams(o, cmd);

            DBAccess.AddParameter("p_kog_id", o.KogId, DbType.Int64, cmd);
            DBAccess.AddParameter("p_dictionary_value_id", o.DictionaryValueId, DbType.Int64, cmd);
        }


        protected override string GetIOUProcedurePrefix()
        {
            return "SWD_GEO_KOG_2_CAT_DICT_V";
        }
	}
}
