/*
 * Maps five kinds of BSIS organization-unit records (crew outlines, outline entries, crew
 * templates, management links and personnel limits) between database rows and stored-procedure
 * parameters. Each DAO fills its entity from the current reader row in Read, which takes an
 * optional column-name suffix. Its AddProcedureParams pushes the entity's fields as p_-named
 * parameters after the common entity ones. GetIOUProcedurePrefix returns the procedure name
 * prefix, and Clone returns a fresh DAO prepared by CloneDAO. Only the outline DAO has a custom
 * query, GetCrewOutlineEntryList, and it alone passes save and delete on to its entries.
 */
namespace Obvetor.ObraTix.DAO.Implementation.BSIS
{
    using Model.Abstract;
    using Model.Entities.BSIS;
    using System;
    using System.Collections.Generic;
    using System.Data;

    /// <summary>
    /// DAO for crew outlines; an outline owns a list of entries, which this class loads by query
    /// and saves or deletes together with the outline.
    /// </summary>
    public class BSISOrganizationUnitCrewOutlineDAOImpl : DAO.Abstract.AbstractDAO <Model.Entities.BSIS.BSISOrganizationUnitCrewOutline>
,Obvetor.ObraTix.DAO.Facade.BSIS.IBSISOrganizationUnitCrewOutlineDAO
    {
        
        /// <summary>
        /// Отдает список вхождений экипажей в шаблон.
        /// Это все, что относится к одной строке (одной строке экипажа) в шаблонном документе.
        /// </summary>
        /// <param name="bsisOrganizationUnitCrewOutline"></param>
        /// <returns></returns>
        public List <BSISOrganizationUnitCrewOutlineEntry> GetCrewOutlineEntryList (BSISOrganizationUnitCrewOutline bsisOrganizationUnitCrewOutline)
        {
            // Takes its own connection and no transaction parameter, then releases the reader,
            // command and connection in the finally block whether or not reading succeeds.
            IDbConnection conn = DBAccess.GetConnection();
            IDbCommand cmd = null;
            IDbDataParameter id = null;
            IDataReader rdr = null;
            string query;
            List <BSISOrganizationUnitCrewOutlineEntry> res;
            try
            {
                // Returns only the rows of this outline whose f_deleted flag is 'N'. The leading
                // SQL comment travels with the query text and does not change the result.
                query = @"/* SWD:BSISOrganizationUnitCrewOutlineDAOImpl */ SELECT * FROM swd_bsis_ou_co_entry WHERE outline_id = @id AND f_deleted = 'N'";
                cmd = DBAccess.GetCommand(conn, query);

                // Binds the outline's Id as a 64-bit value to the @id placeholder in the query.
                DBAccess.AddParameter ("id", bsisOrganizationUnitCrewOutline.Id, DbType.Int64, cmd);

                rdr = DBAccess.GetReader (cmd);
                // The list exists before the loop, so an outline with no matching rows gives an
                // empty list rather than null.
                res = new List <BSISOrganizationUnitCrewOutlineEntry>();
                while (rdr.Read())
                    {
                        BSISOrganizationUnitCrewOutlineEntry entry = new BSISOrganizationUnitCrewOutlineEntry();
                        entry.Read (rdr);
                        // Assigned after the row is read, because the entry DAO's Read sets
                        // Outline to null; any read path that runs it would undo an earlier
                        // assignment.
                        entry.Outline = bsisOrganizationUnitCrewOutline;
                    
                        res.Add (entry);
                    }
            }
            finally
            {
                // rdr stays null if an exception is thrown before GetReader returns, so it is
                // disposed only when it was obtained.
                if (rdr != null)
                {
                    rdr.Dispose();
                }
          
                cmd.Dispose();
                
                conn.Dispose();
            }
            
            return res;
        }      
        
        /// <summary>
        /// With initialRead true the reader is advanced first and false comes back when no row is
        /// left. With false the caller has already positioned the reader, and the method always
        /// returns true. With columnSuffix "_o", for example, it reads "ou_id_o" and "shift_no_o".
        /// </summary>
        public override bool Read (Model.Entities.BSIS.BSISOrganizationUnitCrewOutline o, System.Data.IDataReader rdr, bool initialRead, string columnSuffix)
        {
            if ((!initialRead || rdr.Read()))
            {
                ReadEntityFromReader(o, rdr, columnSuffix);

                // Unlike the management and limits DAOs, ou_id is read here as nullable, so an
                // outline may have no unit.
                o.OuId = DBAccess.GetColumnValue<long?> (rdr, "ou_id" + columnSuffix);

                o.ShiftStart = DBAccess.GetColumnValue<DateTime> (rdr, "shift_start" + columnSuffix);
                o.ShiftId = DBAccess.GetColumnValue<long> (rdr, "shift_id" + columnSuffix);
                o.ShiftNo = DBAccess.GetColumnValue<short> (rdr, "shift_no" + columnSuffix);
                // The stored short becomes a Shift1224Kind here and is cast back to short in
                // AddProcedureParams, so both directions use the same numeric values.
                o.Shift0dn = (Shift1224Kind) DBAccess.GetColumnValue<short> (rdr, "shift_0dn" + columnSuffix);
                // Entries are not part of the outline row; the list is cleared and must be loaded
                // separately, for example through GetCrewOutlineEntryList.
                o.CrewOutlineEntryList = null;
                
                return true;
            }
            
            return false;
        }

        /// Для сложных объектов когда мы делаем апдейт их нужно обновить и всех его предков.
        /// Нетто - за один сеанс соединения с БД.
        public override bool UpdateNet (BSISOrganizationUnitCrewOutline o, IDbTransaction transaction)
        {
            // Saves entries first, then the outline. A modified outline gets a full Update; an
            // outline that is neither modified nor new but has a new or modified entry is only
            // touched. Example: an unchanged outline with one esNew entry saves that entry and
            // calls Touch. A new outline gets neither call here. Since &= does not short-circuit,
            // one failed save still lets the others run, and the result becomes false.
            bool OK = true;
            
            bool crewOutlineEntryListModified = false;
            
            // Entries are walked only when the list has been set, so an outline read without its
            // entries saves just itself.
            if (o.IsCrewOutlineEntryListSet())
            {
                foreach (BSISOrganizationUnitCrewOutlineEntry p in o.CrewOutlineEntryList)
                {
                    // The state is checked before that entry's SaveNet call, so the flag reflects
                    // the entry's state before saving.
                    crewOutlineEntryListModified |= p.State == AbstractPersistentEntityWithLifeTime.EntityState.esModified || p.State == AbstractPersistentEntityWithLifeTime.EntityState.esNew;
                    OK &= p.SaveNet (transaction);
                }
            }
            
            if (o.State == AbstractPersistentEntityWithLifeTime.EntityState.esModified)
            {
                OK &= Update (o, transaction);
            } else if (crewOutlineEntryListModified && o.State != AbstractPersistentEntityWithLifeTime.EntityState.esNew)
            {
                OK &= o.Touch(transaction);
            }
            
            return OK;
        }

        /// <summary>
        /// Deletes the outline through the base class first, then each entry not in esNew state.
        /// Entry deletes still run when the base delete returns false, and any failure makes the
        /// result false.
        /// </summary>
        public override bool Delete (BSISOrganizationUnitCrewOutline o, IDbTransaction transaction)
        {
            bool OK = base.Delete (o, transaction);                
            
            foreach (BSISOrganizationUnitCrewOutlineEntry p in o.CrewOutlineEntryList)
            {
                if (p.State != AbstractPersistentEntityWithLifeTime.EntityState.esNew)
                {
                    OK &= p.Delete (transaction);
                }
            }
            
        
            return OK;
        }
        
        /// <summary>
        /// Builds a new DAO of the same class and hands it to CloneDAO.
        /// </summary>
        public override object Clone ()
        {
            Obvetor.ObraTix.DAO.Implementation.BSIS.BSISOrganizationUnitCrewOutlineDAOImpl clone = new Obvetor.ObraTix.DAO.Implementation.BSIS.BSISOrganizationUnitCrewOutlineDAOImpl();
            this.CloneDAO <Model.Entities.BSIS.BSISOrganizationUnitCrewOutline>(clone);
            return clone;
        }
        
        /// <summary>
        /// Name prefix handed to the base class for the stored procedures that write outlines.
        /// </summary>
        protected override string GetIOUProcedurePrefix ()
        {
            return "SWD_BSIS_OU_CREW_OUTLINE";
        }

        /// <summary>
        /// Common entity parameters are added first, then the outline's own fields. Each name must
        /// match a parameter of the stored procedure, and values mirror the columns that Read
        /// reads.
        /// </summary>
        protected override void AddProcedureParams (Model.Entities.BSIS.BSISOrganizationUnitCrewOutline o, System.Data.IDbCommand cmd)
        {
            AddProcedureEntityParams (o, cmd);
            DBAccess.AddParameter ("p_ou_id", o.OuId, DbType.Int64, cmd);
            DBAccess.AddParameter ("p_shift_start", o.ShiftStart, DbType.DateTime, cmd);
            DBAccess.AddParameter ("p_shift_id", o.ShiftId, DbType.Int64, cmd);
            DBAccess.AddParameter ("p_shift_no", o.ShiftNo, DbType.Int16, cmd);
            DBAccess.AddParameter ("p_shift_0dn", (short) o.Shift0dn, DbType.Int16, cmd);
        }
    }

    /// <summary>
    /// DAO for a single outline entry: one crew line within an outline, with an optional working
    /// period and copies of the crew's names.
    /// </summary>
    public class BSISOrganizationUnitCrewOutlineEntryDAOImpl : DAO.Abstract.AbstractDAO <Model.Entities.BSIS.BSISOrganizationUnitCrewOutlineEntry>
,Obvetor.ObraTix.DAO.Facade.BSIS.IBSISOrganizationUnitCrewOutlineEntryDAO
    {
        
        public override bool Read (Model.Entities.BSIS.BSISOrganizationUnitCrewOutlineEntry o, System.Data.IDataReader rdr, bool initialRead, string columnSuffix)
        {
            if ((!initialRead || rdr.Read()))
            {
                ReadEntityFromReader(o, rdr, columnSuffix);

                o.OutlineId = DBAccess.GetColumnValue<long> (rdr, "outline_id" + columnSuffix);
                // crew_fx_id is nullable for entries, while the template DAO reads the same column
                // as a required long.
                o.CrewFxId = DBAccess.GetColumnValue<long?> (rdr, "crew_fx_id" + columnSuffix);
                o.BsisId = DBAccess.GetColumnValue<long> (rdr, "bsis_id" + columnSuffix);
                o.WorkSince = DBAccess.GetColumnValue<DateTime?> (rdr, "work_since" + columnSuffix);
                o.WorkTill = DBAccess.GetColumnValue<DateTime?> (rdr, "work_till" + columnSuffix);
                // The crew_fx_copy_cat_name column maps to CrewFxCopyName; AddProcedureParams
                // writes it back under p_crew_fx_copy_cat_name, keeping the pair symmetric.
                o.CrewFxCopyName = DBAccess.GetColumnValue<string> (rdr, "crew_fx_copy_cat_name" + columnSuffix);
                o.CrewFxCopyLocalName = DBAccess.GetColumnValue<string> (rdr, "crew_fx_copy_loc_name" + columnSuffix);
                // Only foreign-key ids come from the row; the related Outline, CrewFx and Bsis
                // objects are cleared, so none left over from a previous read stays attached.
                o.Outline = null;
                o.CrewFx = null;
                o.Bsis = null;
                
                return true;
            }
            
            return false;
        }

        public override object Clone ()
        {
            Obvetor.ObraTix.DAO.Implementation.BSIS.BSISOrganizationUnitCrewOutlineEntryDAOImpl clone = new Obvetor.ObraTix.DAO.Implementation.BSIS.BSISOrganizationUnitCrewOutlineEntryDAOImpl();
            this.CloneDAO <Model.Entities.BSIS.BSISOrganizationUnitCrewOutlineEntry>(clone);
            return clone;
        }
        
        protected override string GetIOUProcedurePrefix ()
        {
            return "SWD_BSIS_OU_CO_ENTRY";
        }

        protected override void AddProcedureParams (Model.Entities.BSIS.BSISOrganizationUnitCrewOutlineEntry o, System.Data.IDbCommand cmd)
        {
            AddProcedureEntityParams (o, cmd);
            
            DBAccess.AddParameter ("p_outline_id", o.OutlineId, DbType.Int64, cmd);
            // A null CrewFxId is passed on unchanged, matching the nullable column read above.
            DBAccess.AddParameter ("p_crew_fx_id", o.CrewFxId, DbType.Int64, cmd);
            DBAccess.AddParameter ("p_bsis_id", o.BsisId, DbType.Int64, cmd);
            DBAccess.AddParameter ("p_work_since", o.WorkSince, DbType.DateTime, cmd);
            DBAccess.AddParameter ("p_work_till", o.WorkTill, DbType.DateTime, cmd);
            DBAccess.AddParameter ("p_crew_fx_copy_cat_name", o.CrewFxCopyName, DbType.String, cmd);
            DBAccess.AddParameter ("p_crew_fx_copy_loc_name", o.CrewFxCopyLocalName, DbType.String, cmd);
        }
    }

    /// <summary>
    /// DAO for crew templates, which link a shift number to a crew and a BSIS record. It has no
    /// child list and no custom save or delete.
    /// </summary>
    public class BSISOrganizationUnitCrewTemplateDAOImpl : DAO.Abstract.AbstractDAO<Model.Entities.BSIS.BSISOrganizationUnitCrewTemplate>, Obvetor.ObraTix.DAO.Facade.BSIS.IBSISOrganizationUnitCrewTemplateDAO
    {
        
        public override bool Read (Model.Entities.BSIS.BSISOrganizationUnitCrewTemplate o, System.Data.IDataReader rdr, bool initialRead, string columnSuffix)
        {
            if ((!initialRead || rdr.Read()))
            {
                ReadEntityFromReader(o, rdr, columnSuffix);
                
                // All four ids are read as non-nullable values, unlike the nullable ids in the
                // outline and entry DAOs.
                o.ShiftId = DBAccess.GetColumnValue<long> (rdr, "shift_id" + columnSuffix);
                o.ShiftNo = DBAccess.GetColumnValue<short> (rdr, "shift_no" + columnSuffix);
                o.CrewFxId = DBAccess.GetColumnValue<long> (rdr, "crew_fx_id" + columnSuffix);
                o.BsisId = DBAccess.GetColumnValue<long> (rdr, "bsis_id" + columnSuffix);
                
                // Related objects are cleared after each read; only their ids come from the row.
                o.CrewFx = null;
                o.Bsis = null;
                
                return true;
            }
            
            return false;
        }

        public override object Clone ()
        {
            Obvetor.ObraTix.DAO.Implementation.BSIS.BSISOrganizationUnitCrewTemplateDAOImpl clone = new Obvetor.ObraTix.DAO.Implementation.BSIS.BSISOrganizationUnitCrewTemplateDAOImpl();
            this.CloneDAO <Model.Entities.BSIS.BSISOrganizationUnitCrewTemplate>(clone);
            return clone;
        }
        
        protected override string GetIOUProcedurePrefix ()
        {
            return "SWD_BSIS_OU_CREW_TPL";
        }

        protected override void AddProcedureParams (Model.Entities.BSIS.BSISOrganizationUnitCrewTemplate o, System.Data.IDbCommand cmd)
        {
            AddProcedureEntityParams (o, cmd);
        DBAccess.AddParameter ("p_shift_id", o.ShiftId, DbType.Int64, cmd);
        DBAccess.AddParameter ("p_shift_no", o.ShiftNo, DbType.Int16, cmd);
        DBAccess.AddParameter ("p_crew_fx_id", o.CrewFxId, DbType.Int64, cmd);
        DBAccess.AddParameter ("p_bsis_id", o.BsisId, DbType.Int64, cmd);
        
        }
    }

    /// <summary>
    /// DAO for management links between an organization unit, a BSIS record and a function. Unlike
    /// the crew DAOs, its Read clears no related objects.
    /// </summary>
    public class BSISOrganizationUnitManagementDAOImpl : DAO.Abstract.AbstractDAO <Model.Entities.BSIS.BSISOrganizationUnitManagement>
,Obvetor.ObraTix.DAO.Facade.BSIS.IBSISOrganizationUnitManagementDAO
    {
        
        public override bool Read (Model.Entities.BSIS.BSISOrganizationUnitManagement o, System.Data.IDataReader rdr, bool initialRead, string columnSuffix)
        {
            if ((!initialRead || rdr.Read()))
            {
                ReadEntityFromReader(o, rdr, columnSuffix);
                
                // ou_id is read as a required long here, while the outline DAO reads it as
                // nullable.
                o.OuId = DBAccess.GetColumnValue<long> (rdr, "ou_id" + columnSuffix);
                o.BsisId = DBAccess.GetColumnValue<long> (rdr, "bsis_id" + columnSuffix);
                o.FunctionId = DBAccess.GetColumnValue<long> (rdr, "function_id" + columnSuffix);
                
                
                return true;
            }
            
            return false;
        }

        public override object Clone ()
        {
            Obvetor.ObraTix.DAO.Implementation.BSIS.BSISOrganizationUnitManagementDAOImpl clone = new Obvetor.ObraTix.DAO.Implementation.BSIS.BSISOrganizationUnitManagementDAOImpl();
            this.CloneDAO <Model.Entities.BSIS.BSISOrganizationUnitManagement>(clone);
            return clone;
        }
        
        protected override string GetIOUProcedurePrefix ()
        {
            return "SWD_BSIS_OU_MANAGEMENTS";
        }

        /// <summary>
        /// Parameter order follows the columns read in Read: unit, BSIS record, then function.
        /// </summary>
        protected override void AddProcedureParams (Model.Entities.BSIS.BSISOrganizationUnitManagement o, System.Data.IDbCommand cmd)
        {
            AddProcedureEntityParams (o, cmd);
            DBAccess.AddParameter ("p_ou_id", o.OuId, DbType.Int64, cmd);
            DBAccess.AddParameter ("p_bsis_id", o.BsisId, DbType.Int64, cmd);
            DBAccess.AddParameter ("p_function_id", o.FunctionId, DbType.Int64, cmd);
        }
    }

    /// <summary>
    /// DAO for a unit's minimum personnel count, with a legal basis and an optional validity
    /// period.
    /// </summary>
    public class BSISOrganizationUnitPersonnelLimitsDAOImpl : DAO.Abstract.AbstractDAO <Model.Entities.BSIS.BSISOrganizationUnitPersonnelLimits>
,Obvetor.ObraTix.DAO.Facade.BSIS.IBSISOrganizationUnitPersonnelLimitsDAO
    {
        
        public override bool Read (Model.Entities.BSIS.BSISOrganizationUnitPersonnelLimits o, System.Data.IDataReader rdr, bool initialRead, string columnSuffix)
        {
            if ((!initialRead || rdr.Read()))
            {
                ReadEntityFromReader(o, rdr, columnSuffix);
                
                o.OuId = DBAccess.GetColumnValue<long> (rdr, "ou_id" + columnSuffix);
        o.MinPersonnel = DBAccess.GetColumnValue<int> (rdr, "min_personnel" + columnSuffix);
        o.LegalBasis = DBAccess.GetColumnValue<string> (rdr, "legal_basis" + columnSuffix);
        // Both ends of the validity period are nullable and are written back unchanged by
        // AddProcedureParams.
        o.ValidFrom = DBAccess.GetColumnValue<DateTime?> (rdr, "valid_from" + columnSuffix);
        o.ValidTill = DBAccess.GetColumnValue<DateTime?> (rdr, "valid_till" + columnSuffix);
                
                return true;
            }
            
            return false;
        }

        public override object Clone ()
        {
            Obvetor.ObraTix.DAO.Implementation.BSIS.BSISOrganizationUnitPersonnelLimitsDAOImpl clone = new Obvetor.ObraTix.DAO.Implementation.BSIS.BSISOrganizationUnitPersonnelLimitsDAOImpl();
            this.CloneDAO <Model.Entities.BSIS.BSISOrganizationUnitPersonnelLimits>(clone);
            return clone;
        }
        
        protected override string GetIOUProcedurePrefix ()
        {
            return "SWD_BSIS_OU_PERSONNEL_LI";
        }

        /// <summary>
        /// Common entity parameters first, then the limit's fields; MinPersonnel is bound as a
        /// 32-bit value to match the int read from min_personnel.
        /// </summary>
        protected override void AddProcedureParams (Model.Entities.BSIS.BSISOrganizationUnitPersonnelLimits o, System.Data.IDbCommand cmd)
        {
            AddProcedureEntityParams (o, cmd);
            DBAccess.AddParameter ("p_ou_id", o.OuId, DbType.Int64, cmd);
            DBAccess.AddParameter ("p_min_personnel", o.MinPersonnel, DbType.Int32, cmd);
            DBAccess.AddParameter ("p_legal_basis", o.LegalBasis, DbType.String, cmd);
            DBAccess.AddParameter ("p_valid_from", o.ValidFrom, DbType.DateTime, cmd);
            DBAccess.AddParameter ("p_valid_till", o.ValidTill, DbType.DateTime, cmd);
        }
    }
}
