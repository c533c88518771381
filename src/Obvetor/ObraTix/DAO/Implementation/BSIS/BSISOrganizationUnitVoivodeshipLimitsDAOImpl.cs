/*
 * Maps BSISOrganizationUnitVoivodeshipLimits between a reader row and a stored-procedure command
 * whose name begins with "SWD_BSIS_VOIVODESHIP_LIM". Besides the inherited shared fields and OuId,
 * the entity carries only a minimum and a maximum personnel count. Read and AddProcedureParams
 * list these fields in the same order.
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
    public class BSISOrganizationUnitVoivodeshipLimitsDAOImpl :
        AbstractDAO<BSISOrganizationUnitVoivodeshipLimits>,
        IBSISOrganizationUnitVoivodeshipLimitsDAO
    {
        override public bool Read(BSISOrganizationUnitVoivodeshipLimits o, IDataReader rdr, bool initialRead, String columnSuffix)
        {

            // Same reader contract as the other DAOs: the reader is advanced only when initialRead
            // is true, and false means no row was there.
            if ( !initialRead || rdr.Read() )
            {
                ReadEntityFromReader(o, rdr, columnSuffix);
                o.OuId = DBAccess.GetColumnValue<long>(rdr, "ou_id" + columnSuffix);
                // Both limits are read as plain Int32. This class does not compare them, so a
                // minimum above the maximum passes through unchanged.
                o.VoivodeshipMinPersonnel = DBAccess.GetColumnValue<Int32>(rdr, "voivodeship_min_personnel" + columnSuffix);
                o.VoivodeshipMaxPersonnel = DBAccess.GetColumnValue<Int32>(rdr, "voivodeship_max_personnel" + columnSuffix);
				return true;
			}
            return false;
        }

        override public Object Clone()
        {
            BSISOrganizationUnitVoivodeshipLimitsDAOImpl dao = new BSISOrganizationUnitVoivodeshipLimitsDAOImpl();
            this.CloneDAO<BSISOrganizationUnitVoivodeshipLimits>(dao);
            return dao;
        }

        override protected string GetIOUProcedurePrefix()
        {
            // procedure name without ID/INSERT/UPDATE suffix
            return "SWD_BSIS_VOIVODESHIP_LIM"; 
        }

        override protected void AddProcedureParams(BSISOrganizationUnitVoivodeshipLimits o, IDbCommand cmd)
        {
            AddProcedureEntityParams(o, cmd);               
            DBAccess.AddParameter("p_ou_id", o.OuId, DbType.Int64, cmd);
            DBAccess.AddParameter("p_voivodeship_min_personnel", o.VoivodeshipMinPersonnel, DbType.Int32, cmd);
            DBAccess.AddParameter("p_voivodeship_max_personnel", o.VoivodeshipMaxPersonnel, DbType.Int32, cmd);
        }
    }
}
