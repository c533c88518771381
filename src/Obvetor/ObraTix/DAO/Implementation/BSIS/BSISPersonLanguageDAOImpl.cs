/*
 * Maps BSISPersonLanguage rows to and from procedures prefixed "SWD_BSIS_SPOKEN_FOREIGN_". Each
 * row holds three long ids: a language tier, a language and a BSIS person.
 */
using System;
using System.Data;
using Obvetor.ObraTix.DAO;
using Obvetor.ObraTix.DAO.Abstract;
using Obvetor.ObraTix.DAO.Facade;
using Obvetor.ObraTix.DAO.Facade.BSIS;
using Obvetor.ObraTix.Model.Entities;
using Obvetor.ObraTix.Model.Entities.BSIS;

namespace Obvetor.ObraTix.DAO.Implementation.BSIS
{
    public class BSISPersonLanguageDAOImpl :
        AbstractDAO<BSISPersonLanguage>,
        IBSISPersonLanguageDAO
    {
        override public bool Read(BSISPersonLanguage o, IDataReader rdr, bool initialRead, String columnSuffix)
        {

            // When initialRead is false, the caller must already have placed rdr on a row, since
            // no Read() call happens here.
            if ( !initialRead || rdr.Read() )
            {
                ReadEntityFromReader(o, rdr, columnSuffix);
                o.LanguageTierId = DBAccess.GetColumnValue<long>(rdr, "language_tier_id" + columnSuffix);
                o.LanguageId = DBAccess.GetColumnValue<long>(rdr, "language_id" + columnSuffix);
                // bsis_id fills BsisPersonId, the same column-to-property pairing used by
                // BSISPersonCoursesDAOImpl.
                o.BsisPersonId = DBAccess.GetColumnValue<long>(rdr, "bsis_id" + columnSuffix);
				return true;
			}
            return false;
        }

        override public Object Clone()
        {
            BSISPersonLanguageDAOImpl dao = new BSISPersonLanguageDAOImpl();
            this.CloneDAO<BSISPersonLanguage>(dao);
            return dao;
        }

        override protected string GetIOUProcedurePrefix()
        {
            // procedure name without ID/INSERT/UPDATE suffix
            return "SWD_BSIS_SPOKEN_FOREIGN_"; 
        }

        override protected void AddProcedureParams(BSISPersonLanguage o, IDbCommand cmd)
        {
            AddProcedureEntityParams(o, cmd);               
            // All three ids go out as Int64, in the order they are read above.
            DBAccess.AddParameter("p_language_tier_id", o.LanguageTierId, DbType.Int64, cmd);
            DBAccess.AddParameter("p_language_id", o.LanguageId, DbType.Int64, cmd);
            DBAccess.AddParameter("p_bsis_id", o.BsisPersonId, DbType.Int64, cmd);
        }
    }
}
