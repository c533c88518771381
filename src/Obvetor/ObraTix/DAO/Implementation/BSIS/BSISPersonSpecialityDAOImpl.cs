/*
 * Maps a person-speciality entity to and from the database. Read fills an entity from a reader
 * row, looking up each column by name plus an optional suffix. AddProcedureParams binds the same
 * fields as stored-procedure parameters after the base class adds the shared entity ones.
 */
using System;
using System.Data;
using Obvetor.ObraTix.DAO.Facade.BSIS;
using Obvetor.ObraTix.Model.Entities.BSIS;
using Obvetor.ObraTix.DAO.Abstract;

namespace Obvetor.ObraTix.DAO.Implementation.BSIS
{
    public class BSISPersonSpecialityDAOImpl : AbstractDAO<BSISPersonSpeciality>, IBSISPersonSpecialityDAO
    {
        public override bool Read(BSISPersonSpeciality o, IDataReader rdr, bool initialRead, String columnSuffix)
        {
            // With initialRead false the caller has already positioned the reader, so the row is
            // read as is; otherwise the next row is fetched here, and false is returned when none
            // remains.
            if (!initialRead || rdr.Read())
            {
                this.ReadEntityFromReader(o, rdr, columnSuffix);
                // The level is stored as a short and cast to the enum; the Int16 parameter below
                // writes it back the same way.
                o.SpecialityLevel = (SpecialityLevelKind)this.DBAccess.GetColumnValue<short>(rdr, "speciality_level" + columnSuffix);
                o.SpecialityId = this.DBAccess.GetColumnValue<long>(rdr, "speciality_id" + columnSuffix);
                o.GrantedByDocument = this.DBAccess.GetColumnValue<String>(rdr, "granted_by_document" + columnSuffix);
                o.GrantedDT = this.DBAccess.GetColumnValue<DateTime?>(rdr, "granted_dt" + columnSuffix);
                o.GrantedByOuId = this.DBAccess.GetColumnValue<long>(rdr, "granted_by_ou_id" + columnSuffix);
                // The column is bsis_id while the property is BsisPersonId; the matching parameter
                // is p_bsis_id.
                o.BsisPersonId = this.DBAccess.GetColumnValue<long>(rdr, "bsis_id" + columnSuffix);

                return true;
            }

            return false;
        }

        #region ICloneable Members

        public override Object Clone()
        {
            BSISPersonSpecialityDAOImpl clone = new BSISPersonSpecialityDAOImpl();
            // CloneDAO fills the new instance with this DAO's base-class state.
            this.CloneDAO<BSISPersonSpeciality>(clone);
            return clone;
        }

        #endregion

        protected override String GetIOUProcedurePrefix()
        {
            // The base class uses this prefix to find the procedures that receive the parameters
            // added below.
            return "SWD_BSIS_SPECIALISTS";
        }

        protected override void AddProcedureParams(BSISPersonSpeciality o, IDbCommand cmd)
        {
            base.AddProcedureEntityParams(o, cmd);
            this.DBAccess.AddParameter("p_speciality_level", (Int16)o.SpecialityLevel, DbType.Int16, cmd);
            this.DBAccess.AddParameter("p_speciality_id", o.SpecialityId, DbType.Int64, cmd);
            this.DBAccess.AddParameter("p_granted_by_document", o.GrantedByDocument, DbType.String, cmd);
            this.DBAccess.AddParameter("p_granted_dt", o.GrantedDT, DbType.DateTime, cmd);
            this.DBAccess.AddParameter("p_granted_by_ou_id", o.GrantedByOuId, DbType.Int64, cmd);
            this.DBAccess.AddParameter("p_bsis_id", o.BsisPersonId, DbType.Int64, cmd);
        }

    }

}
