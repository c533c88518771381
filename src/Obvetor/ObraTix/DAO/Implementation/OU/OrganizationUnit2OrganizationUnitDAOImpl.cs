/*
 * Maps links between two organization units, each with a cooperation category id, between database
 * rows and OrganizationUnit2OrganizationUnit entities. Read fills an entity from the current
 * reader row, AddProcedureParams turns an entity into stored-procedure parameters, and
 * GetIOUProcedurePrefix gives the base class the prefix for those procedures.
 */
using System;
using System.Data;
using Obvetor.ObraTix.Model.Entities.OU;
using Obvetor.ObraTix.DAO.Facade.OU;
using Obvetor.ObraTix.DAO.Abstract;

namespace Obvetor.ObraTix.DAO.Implementation.OU
{
    /// <summary>
    /// Implementacja interface'u IOrganizationUnit2OrganizationUnitDAO.
    /// </summary>
    [Serializable()]
    public class OrganizationUnit2OrganizationUnitDAOImpl : AbstractDAO<OrganizationUnit2OrganizationUnit>, IOrganizationUnit2OrganizationUnitDAO
    {
        /// <see cref="AbstractEntity.Read(AbstractEntity, IDataReader, bool, string)"/> 
        public override bool Read(OrganizationUnit2OrganizationUnit o, IDataReader rdr, bool initialRead, string columnSuffix)
        {
            // When initialRead is true, the reader is advanced here and false is returned if there
            // is no row. When it is false, the caller must already have moved the reader onto the
            // row to read.
            if (initialRead) { if (!rdr.Read()) return false; }

            ReadEntityFromReader(o, rdr, columnSuffix);

            // columnSuffix is appended to every column name, so a suffix of "_t" reads
            // ou_source_id_t. The base columns read just above get the same suffix.
            o.OUSourceId = this.DBAccess.GetColumnValue<long>(rdr, "ou_source_id" + columnSuffix);
            o.OUTargetId = this.DBAccess.GetColumnValue<long>(rdr, "ou_target_id" + columnSuffix);
            o.CooperationCatId = this.DBAccess.GetColumnValue<long>(rdr, "cooperation_cat_id" + columnSuffix);

            return true;
        }

        /// <see cref="AbstractEntity.Clone()"/> 
        public override object Clone()
        {
            OrganizationUnit2OrganizationUnitDAOImpl result = new OrganizationUnit2OrganizationUnitDAOImpl();
            this.CloneDAO<OrganizationUnit2OrganizationUnit>(result);
            return result;
        }

        protected override void AddProcedureParams(OrganizationUnit2OrganizationUnit o, IDbCommand cmd)
        {
            AddProcedureEntityParams(o, cmd);

            this.DBAccess.AddParameter("p_ou_target_id", o.OUTargetId, DbType.Int64, cmd);
            this.DBAccess.AddParameter("p_ou_source_id", o.OUSourceId, DbType.Int64, cmd);
            this.DBAccess.AddParameter("p_cooperation_cat_id", o.CooperationCatId, DbType.Int64, cmd);
        }

        /// <see cref="AbstractDAO.GetIOUProcedurePrefix()"/>
        protected override string GetIOUProcedurePrefix()
        {
            return "SWD_OU_COOPERATION";
        }
    }
}
