/*
 * Loads and saves dictionary data through DBAccess: catalog headers, typed catalog values, and
 * local group definitions. Every read method builds a parameterised SELECT and passes it to one of
 * two private readers, which open a connection, run the query and turn each row into an entity by
 * calling its Read method. GetValuesBySqlStatement chooses the concrete value class for each row
 * from the row's DICTIONARY_CATALOG_ID, so one query can return a mix of subclasses.
 * SaveLocalCatSSGroups is the only write path; it runs all its deletes and saves in one
 * transaction.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

using Obvetor.ObraTix.Model.Entities.Dictionaries;
using Obvetor.ObraTix.Model.Abstract;
using Obvetor.ObraTix.Model.Abstract.Dictionaries;
using Obvetor.ObraTix.Services.Abstract;
using Obvetor.ObraTix.Services.Facade.Dictionaries;
using Obvetor.ObraTix.Services.Facade;

namespace Obvetor.ObraTix.Services.Implementation.Dictionaries
{
    /// <summary>
    /// Service that holds no state of its own; each public method opens and disposes its own
    /// connection, so calls do not depend on each other or on their order.
    /// </summary>
    public class GenericDictionaryServiceImpl : AbstractBusinessService<ISharedServicesFactory>, IGenericDictionaryService
    {
        #region ICloneable Members

        /// <summary>
        /// Builds a fresh instance and hands it to CloneBusinessService before returning it; no
        /// fields are declared in this class, so nothing else needs copying here.
        /// </summary>
        public override object Clone()
        {
            GenericDictionaryServiceImpl cloned = new GenericDictionaryServiceImpl();
            CloneBusinessService(cloned);
            return cloned;
        }

        #endregion

        #region public methods


        /// <summary>
        /// Returns every row of the local group table, sorted by group_name, with each row filled
        /// by LocalCatSSGroup.Read; an empty table gives an empty list, not null.
        /// </summary>
        public List<LocalCatSSGroup> GetLocalCatSSGroups()
        {
            // read the dictionaries
            string sql = "SELECT * FROM swd_cat_local_katss_groups ORDER BY group_name";

            // The connection and command are created outside the try, so if either call throws
            // there is nothing yet for the finally block to dispose.
            IDbConnection conn = DBAccess.GetConnection();
            IDbCommand cmd = DBAccess.GetCommand(conn, sql);
            IDataReader rdr = null;

            try
            {
                rdr = DBAccess.GetReader(cmd);	// reads
                List<LocalCatSSGroup> ret = new List<LocalCatSSGroup>();
                while (rdr.Read())
                {
                    LocalCatSSGroup group = new LocalCatSSGroup();
                    group.Read(rdr);
                    ret.Add(group);
                }

                return ret;
            }
            finally
            {
                // Objects are released in reverse order of creation: reader, then command, then
                // connection; the reader may still be null if GetReader threw.
                if (rdr != null) rdr.Dispose();
                cmd.Dispose();
                conn.Dispose();
            }

        }

        /// <summary>
        /// Deletes the given associations and then saves every group, all inside one transaction,
        /// so either all changes are committed or none are; the method returns true on success and
        /// otherwise rethrows, so it never returns false.
        /// </summary>
        public bool SaveLocalCatSSGroups(
            List<LocalCatSSGroup> groups,
            List<LocalCatSSGroup2CatSS> toDelete)
        {
            IDbConnection conn = DBAccess.GetConnection();
            // Despite its name, cmd is the transaction object, and it is passed to every Delete
            // and SaveNet call so that they all share it.
            IDbTransaction cmd = DBAccess.GetTransaction(conn);

            try
            {
                // usunac najpierw
                foreach (LocalCatSSGroup2CatSS assoc in toDelete)
                {
                    // Associations already flagged Deleted are skipped, so an entry listed twice
                    // or deleted earlier is not deleted a second time.
                    if (assoc.Deleted) continue;

                    assoc.Delete(cmd);
                }

                // update grup i zwiazanych assocjacji
                foreach (LocalCatSSGroup grp in groups)
                {
                    // Groups are saved only after the deletions have run, so any association
                    // removed above is gone before the groups and their associations are written.
                    grp.SaveNet(cmd);
                }

                // zakonczenie ok.
                cmd.Commit();

                return true;
            }
            catch
            {
                // Any exception from a delete, a save or the commit rolls back the whole batch and
                // is rethrown unchanged to the caller.
                cmd.Rollback();
                throw;
            }
            finally
            {
                cmd.Dispose();
                conn.Dispose();
            }
        }


        /// <summary>
        /// Loads one catalog header by id; returns null when Read reports that no row was found,
        /// for example an id that does not exist.
        /// </summary>
        public SimpleDictionary GetDictionaryById(long id)
        {
            SimpleDictionary d = new SimpleDictionary();
            d.Id = id;

            if (!d.Read())
                return null;

            return d;
        }

        /// <summary>
        /// Returns the non-deleted dictionaries (F_DELETED = 'N') under one parent catalog, sorted
        /// by display_order and then by name.
        /// </summary>
        public List<SimpleDictionary> GetDictionariesByParentId(long dictionaryParentId)
        {
            string sql = @"SELECT * FROM SWD_CAT_DICTIONARY
                WHERE dictionary_catalog_id = @dictionary_catalog_id AND F_DELETED = 'N'
                ORDER BY display_order ASC, name ASC ";

            return GetDictionariesBySqlStatement(sql, new List<DBParameter>() 
            { 
                new DBParameter("dictionary_catalog_id", dictionaryParentId) 
            });
        }

        /// <summary>
        /// Same filter and sort as GetDictionariesByParentId, but the rows are selected by
        /// dictionary_kind instead of by parent.
        /// </summary>
        public List<SimpleDictionary> GetDictionariesByKind(DictionaryKinds dictionaryKind)
        {
            string sql = @"SELECT * FROM SWD_CAT_DICTIONARY
                WHERE dictionary_kind = @dictionary_kind AND F_DELETED = 'N'
                ORDER BY display_order ASC, name ASC ";

            // The enum is cast to short before binding, so the parameter carries the enum's
            // numeric value.
            return GetDictionariesBySqlStatement(sql, new List<DBParameter>() 
                { 
                    new DBParameter("dictionary_kind", (short)dictionaryKind) 
                });
        }

        /// <summary>
        /// Looks up a single value by id and returns null when no row matches; when several rows
        /// come back, only the first is returned.
        /// </summary>
        public DictionaryValueType GetValueById<DictionaryValueType>(long valueId, bool aliveValuesOnly)
            where DictionaryValueType : AbstractSimpleDictionaryValue
        {
            string sql = "SELECT * FROM SWD_CAT_DICTIONARY_VALUES WHERE id = @value_id ";
            // With aliveValuesOnly, the row must be valid at the current time: date_from at or
            // before it, and date_to at or after it or NULL. For example, date_from yesterday with
            // date_to NULL passes, while date_to yesterday fails. This query does not test
            // F_DELETED.
            if (aliveValuesOnly)
            {
                sql = @"SELECT * FROM SWD_CAT_DICTIONARY_VALUES
                    WHERE id = @value_id AND date_from <= @current_date AND (date_to >= @current_date OR date_to IS NULL) ";
            }

            // aliveValuesOnly is passed along so the reader binds @current_date, which only the
            // date-filtered query uses.
            List<DictionaryValueType> list = GetValuesBySqlStatement<DictionaryValueType>(sql,
                    aliveValuesOnly,
                    new List<DBParameter>() { 
                        new DBParameter("value_id", valueId) 
                    });

            DictionaryValueType val = null;
            if (list.Count > 0) val = list[0];
            return val;
        }

        /// <summary>
        /// Returns a catalog's non-deleted values sorted by display_order and then by name,
        /// optionally narrowed to values valid now.
        /// </summary>
        public List<DictionaryValueType> GetValuesByDictionaryId<DictionaryValueType>(long dictionaryId, 
            bool aliveValuesOnly)
            where DictionaryValueType : AbstractSimpleDictionaryValue
        {
            string sql = @"SELECT * FROM SWD_CAT_DICTIONARY_VALUES
                WHERE dictionary_catalog_id = @dictionary_id AND F_DELETED = 'N'
                ORDER BY display_order ASC, name ASC ";

            // Only the query text changes here; the @current_date parameter the new query needs is
            // added inside GetValuesBySqlStatement.
            if (aliveValuesOnly)
            {
                sql = @"SELECT * FROM SWD_CAT_DICTIONARY_VALUES
                    WHERE dictionary_catalog_id = @dictionary_id AND F_DELETED = 'N' AND date_from <= @current_date AND (date_to >= @current_date OR date_to IS NULL)
                    ORDER BY display_order ASC, name ASC ";
            }


            return GetValuesBySqlStatement<DictionaryValueType>(sql,
                aliveValuesOnly,
                new List<DBParameter>() { 
                    new DBParameter("dictionary_id", dictionaryId) 
                });
        }

        /// <summary>
        /// Returns the non-deleted child values of one parent value; there is no date filter, so
        /// expired children are included.
        /// </summary>
        public List<DictionaryValueType> GetValuesByParentId<DictionaryValueType>(long parentValueId)
            where DictionaryValueType : AbstractSimpleDictionaryValue
        {
            string sql = @"SELECT * FROM SWD_CAT_DICTIONARY_VALUES
                WHERE dictionary_value_id = @parent_id AND F_DELETED = 'N'
                ORDER BY display_order ASC, name ASC ";

            // false is required here: this query has no @current_date placeholder, so no date
            // parameter should be added.
            return GetValuesBySqlStatement<DictionaryValueType>(sql, 
                false, 
                new List<DBParameter>() { 
                    new DBParameter("parent_id", parentValueId) 
                });
        }


        /// <summary>
        /// Shared reader for catalog headers: it binds the given parameters, runs the SQL and maps
        /// each row with SimpleDictionary.Read, in the order the query returns them.
        /// </summary>
        private List<SimpleDictionary> GetDictionariesBySqlStatement(string sql, List<DBParameter> paramList)
        {
            IDbConnection conn = DBAccess.GetConnection();
            IDbCommand cmd = null;
            IDataReader rdr = null;

            try
            {
                cmd = DBAccess.GetCommand(conn, sql);
                // A CommandTimeout of 0 removes the time limit, so a slow query waits rather than
                // failing.
                cmd.CommandTimeout = 0;

                // A null or empty list simply adds no parameters, which suits SQL that has no
                // placeholders.
                if (paramList != null && paramList.Count > 0)
                {
                    foreach (DBParameter param in paramList)
                    {
                        DBAccess.AddParameter(param.ParamName, param.ParamValue, param.ParamType, cmd);
                    }
                }


                rdr = DBAccess.GetReader(cmd);	// reads
                List<SimpleDictionary> ret = new List<SimpleDictionary>();
                while (rdr.Read())
                {
                    SimpleDictionary dict = new SimpleDictionary();
                    dict.Read(rdr);
                    ret.Add(dict);
                }

                return ret;
            }
            finally
            {
                if (rdr != null) rdr.Dispose();
                cmd.Dispose();
                conn.Dispose();
            }
        }

        /// <summary>
        /// Shared reader for catalog values. Each row is turned into the subclass that matches its
        /// own catalog id, then cast to DictionaryValueType. The caller's type argument must be
        /// compatible with every subclass the query can return, otherwise the cast throws
        /// InvalidCastException for that row.
        /// </summary>
        private List<DictionaryValueType> GetValuesBySqlStatement<DictionaryValueType>(string sql, 
            bool aliveValuesOnly,
            List<DBParameter> paramList)
            where DictionaryValueType : AbstractSimpleDictionaryValue
        {
            IDbConnection conn = DBAccess.GetConnection();
            IDbCommand cmd = null;
            IDataReader rdr = null;

            try
            {
                cmd = DBAccess.GetCommand(conn, sql); 
                cmd.CommandTimeout = 0;

                if (paramList != null && paramList.Count > 0)
                {
                    foreach (DBParameter param in paramList)
                    {
                        DBAccess.AddParameter(param.ParamName, param.ParamValue, param.ParamType, cmd);
                    }
                }

                // Binds the value from GetBusinessTime as @current_date; callers set
                // aliveValuesOnly only when their SQL contains that placeholder.
                if (aliveValuesOnly)
                {
                    DBAccess.AddParameter("current_date", GetBusinessTime(), DbType.DateTime, cmd);
                }

                rdr = DBAccess.GetReader(cmd);	// reads
                List<DictionaryValueType> ret = new List<DictionaryValueType>();
                while (rdr.Read())
                {
                    AbstractSimpleDictionaryValue dictValue = null;
                	
                	// The catalog id is read per row, so one result set can mix catalogs and
                	// produce different subclasses.
                	long parentCatalogId = DBAccess.GetColumnValue<long>(rdr, "DICTIONARY_CATALOG_ID");
                	
                	// Maps the row's catalog id to a factory method. Several catalog ids can share
                	// one class, and any id that is not listed falls to SimpleDictionaryValue.
                	switch (parentCatalogId)
                	{
                		case (long)DictionaryConstants.CAT_ADM_SUBTYPES:
                			dictValue = GetADMSubtypeDictVal(rdr);
                			break;
                		case (long)DictionaryConstants.CAT_ADM_TYPES:
                			dictValue = GetADMTypeDictVal(rdr);
                			break;
                		case (long)DictionaryConstants.CAT_ZEST:
                			dictValue = GetReportDictVal(rdr);
                			break;
                		case (long)DictionaryConstants.CAT_OU_TYPES:
                			dictValue = GetOUTypeDictionaryVal(rdr);
                			break;
                		case (long)DictionaryConstants.CAT_CONTACT_TYPES:
                			dictValue = GetContactTypeDictionaryVal(rdr);
                			break;
                		case (long)DictionaryConstants.CAT_CONTACT_SUBTYPES:
                			dictValue = GetContactSubTypeDictionaryVal(rdr);
                			break;
                		case (long)DictionaryConstants.CAT_OU_SERVICES:
                			dictValue = GetOUServiceDictionaryVal(rdr);
                			break;
						case (long)DictionaryConstants.CAT_RANKS:
                			dictValue = GetWorkTitleDictionaryVal(rdr);
                			break;
						case (long)DictionaryConstants.CAT_COUNTRY_DIAL:	
                			dictValue = GetCountryDialCodeDictionaryVal(rdr);
							break;
						case (long)DictionaryConstants.CAT_RETIRE:			
                			dictValue = GetWithdrawTypeDictionaryVal(rdr);
							break;
						case (long)DictionaryConstants.CAT_MEDICAL_EXAMINATION:
							dictValue = GetPersonMedicalExaminationDictionaryVal(rdr);
							break;
						case (long)DictionaryConstants.CAT_COURSES:
							dictValue = GetPersonCourseDictionaryVal(rdr);
							break;
						case (long)DictionaryConstants.CAT_BSIS_TYPES:
							dictValue = GetBSISCatSSDictionaryVal(rdr);
							break;
						case (long)DictionaryConstants.CAT_BSIS_PARAMS:
							dictValue = GetBSISCatSSParameterDictionaryVal(rdr);
							break;
						case (long)DictionaryConstants.CAT_JM:
							dictValue = GetBSISMeasureDictionaryVal(rdr);
							break;
						case (long)DictionaryConstants.CAT_BT:
							dictValue = GetBTDictionaryVal(rdr);
							break;
						// The management, occupation and crew function catalogs all produce
						// PersonFunctionDictionaryValue, while the equipment crew and action
						// catalogs below produce SimplePersonFunctionDictionaryValue.
						case (long)DictionaryConstants.CAT_FUNCTION_MANAGEMENT:
							dictValue = GetPersonFunctionDictionaryVal(rdr);
							break;
						case (long)DictionaryConstants.CAT_FUNCTION_OCCUPATION:
							dictValue = GetPersonFunctionDictionaryVal(rdr);
							break;
						case (long)DictionaryConstants.CAT_FUNCTION_CREW:
							dictValue = GetPersonFunctionDictionaryVal(rdr);
							break;	
						case (long)DictionaryConstants.CAT_FUNCTION_EQ_CREW:
							dictValue = GetSimplePersonFunctionDictionaryVal(rdr);
							break;					
						case (long)DictionaryConstants.CAT_FUNCTION_ACTION:
							dictValue = GetSimplePersonFunctionDictionaryVal(rdr);
							break;					
						case (long)DictionaryConstants.CAT_FX_IN_OO:
							dictValue = GetFunctionInOO(rdr);
							break;	
						case (long)DictionaryConstants.CAT_TERMINAL_IO:
							dictValue = GetDeviceIODictionaryVal(rdr);
							break;	
						// These four catalog ids stack on one branch, so rows from any of them
						// become MeldunekDictionaryValue.
						case (long)DictionaryConstants.CAT_SECTION:
						case (long)DictionaryConstants.CAT_OWNER_CODE:
						case (long)DictionaryConstants.CAT_INCIDENT_CAUSE:
						case (long)DictionaryConstants.CAT_FIRE_CAUSE_UE:
							dictValue = GetMeldunekDictionaryVal(rdr);
							break;	
						case (long)DictionaryConstants.CAT_INCIDENT_SUBTYPE:
							dictValue = GetIncidentSubTypeDictionaryVal(rdr);
							break;	
                		case (long)DictionaryConstants.CAT_INC_CATEGORY:
                			dictValue = GetIncidentSiWcprKindDictionaryVal(rdr);
                			break;	
						case (long)DictionaryConstants.CAT_FOREIGN_LANGUAGES_TIER:
							dictValue = GetLanguageTierDictVal(rdr);
							break;	
						// A catalog without its own class, for example a plain list of names, is
						// read as SimpleDictionaryValue, which must then fit the caller's type
						// argument.
						default:
							dictValue = GetSimpleDictVal(rdr);
							break;
                	}
                	
                    // Rows are added in query order, so the ORDER BY in the caller's SQL sets the
                    // order of the returned list.
                    if (dictValue != null)
                        ret.Add((DictionaryValueType)dictValue);
                }

                return ret;
            }
            finally
            {
                if (rdr != null) rdr.Dispose();
                cmd.Dispose();
                conn.Dispose();
            }
        }
        

        /// <summary>
        /// Each factory below follows the same pattern: create an empty instance, let its Read
        /// method fill it from the reader's current row, and return it; the reader must already be
        /// positioned on a row.
        /// </summary>
        private SimpleDictionaryValue GetSimpleDictVal(IDataReader rdr)
        {
            SimpleDictionaryValue dictValue = new SimpleDictionaryValue();
            dictValue.Read(rdr);
            return dictValue;
        }

		private FunctionInOOValue GetFunctionInOO(IDataReader rdr)
		{
            FunctionInOOValue dictValue = new FunctionInOOValue();
            dictValue.Read(rdr);
            return dictValue;
		}

        private ADMSubtypeDictionaryValue GetADMSubtypeDictVal(IDataReader rdr)
        {
            ADMSubtypeDictionaryValue dictValue = new ADMSubtypeDictionaryValue();
            dictValue.Read(rdr);
            return dictValue;
        }

        private ADMTypeDictionaryValue GetADMTypeDictVal(IDataReader rdr)
        {
            ADMTypeDictionaryValue dictValue = new ADMTypeDictionaryValue();
            dictValue.Read(rdr);
            return dictValue;
        }

        private ReportDictionaryValue GetReportDictVal(IDataReader rdr)
        {
            ReportDictionaryValue dictValue = new ReportDictionaryValue();
            dictValue.Read(rdr);
            return dictValue;
        }

		private LanguageTierDictionaryValue GetLanguageTierDictVal(IDataReader rdr)
		{
            LanguageTierDictionaryValue dictValue = new LanguageTierDictionaryValue();
            dictValue.Read(rdr);
            return dictValue;
		}

        private OUTypeDictionaryValue GetOUTypeDictionaryVal(IDataReader rdr)
        {
            OUTypeDictionaryValue dictValue = new OUTypeDictionaryValue();
            dictValue.Read(rdr);
            return dictValue;
        }

        private ContactSubTypeDictionaryValue GetContactSubTypeDictionaryVal(IDataReader rdr)
        {
            ContactSubTypeDictionaryValue dictValue = new ContactSubTypeDictionaryValue();
            dictValue.Read(rdr);
            return dictValue;
        }

        private ContactTypeDictionaryValue GetContactTypeDictionaryVal(IDataReader rdr)
        {
            ContactTypeDictionaryValue dictValue = new ContactTypeDictionaryValue();
            dictValue.Read(rdr);
            return dictValue;
        }

		private RankDictionaryValue GetWorkTitleDictionaryVal(IDataReader rdr)
		{
			RankDictionaryValue dictValue = new RankDictionaryValue();
            dictValue.Read(rdr);
            return dictValue;
		}

        private OUServiceDictionaryValue GetOUServiceDictionaryVal(IDataReader rdr)
        {
            OUServiceDictionaryValue dictValue = new OUServiceDictionaryValue();
            dictValue.Read(rdr);
            return dictValue;
        }

		private CountryDialCodeDictionaryValue GetCountryDialCodeDictionaryVal(IDataReader rdr)
		{
            CountryDialCodeDictionaryValue dictValue = new CountryDialCodeDictionaryValue();
            dictValue.Read(rdr);
            return dictValue;
		}
		
		/// <summary>
		/// Shared by four catalog ids in the switch above, so these rows must carry whatever
		/// columns MeldunekDictionaryValue.Read expects.
		/// </summary>
		private MeldunekDictionaryValue GetMeldunekDictionaryVal(IDataReader rdr)
		{
            MeldunekDictionaryValue dictValue = new MeldunekDictionaryValue();
            dictValue.Read(rdr);
            return dictValue;
		}

        private IncidentSiWcprKindDictionaryValue GetIncidentSiWcprKindDictionaryVal(IDataReader rdr)
        {
            IncidentSiWcprKindDictionaryValue dictValue = new IncidentSiWcprKindDictionaryValue();
            dictValue.Read(rdr);
            return dictValue;
        }

		private IncidentSubTypeDictionaryValue GetIncidentSubTypeDictionaryVal(IDataReader rdr)
		{
            IncidentSubTypeDictionaryValue dictValue = new IncidentSubTypeDictionaryValue();
            dictValue.Read(rdr);
            return dictValue;
		}
		
		private WithdrawTypeDictionaryValue GetWithdrawTypeDictionaryVal(IDataReader rdr)
		{
            WithdrawTypeDictionaryValue dictValue = new WithdrawTypeDictionaryValue();
            dictValue.Read(rdr);
            return dictValue;
		}
		
		/// <summary>
		/// Used for three different function catalogs, so its Read is applied to rows from each of
		/// them.
		/// </summary>
		private PersonFunctionDictionaryValue GetPersonFunctionDictionaryVal(IDataReader rdr)
		{
            PersonFunctionDictionaryValue dictValue = new PersonFunctionDictionaryValue();
            dictValue.Read(rdr);
            return dictValue;		
		}
		
		/// <summary>
		/// Used for both the equipment crew and the action function catalogs.
		/// </summary>
		private SimplePersonFunctionDictionaryValue GetSimplePersonFunctionDictionaryVal(IDataReader rdr)
		{
            SimplePersonFunctionDictionaryValue dictValue = new SimplePersonFunctionDictionaryValue();
            dictValue.Read(rdr);
            return dictValue;		
		}
		
		private PersonCourseDictionaryValue GetPersonCourseDictionaryVal(IDataReader rdr)
		{
            PersonCourseDictionaryValue dictValue = new PersonCourseDictionaryValue();
            dictValue.Read(rdr);
            return dictValue;
		}
		
		private BSISCatSSDictionaryValue GetBSISCatSSDictionaryVal(IDataReader rdr)
		{
			BSISCatSSDictionaryValue dictValue = new BSISCatSSDictionaryValue();
			dictValue.Read(rdr);
			return dictValue;
		}
		
		private BSISCatSSParameterDictionaryValue GetBSISCatSSParameterDictionaryVal(IDataReader rdr)
		{
			BSISCatSSParameterDictionaryValue dictValue = new BSISCatSSParameterDictionaryValue();
			dictValue.Read(rdr);
			return dictValue;
		}
		
		private DeviceIODictionaryValue GetDeviceIODictionaryVal(IDataReader rdr)
		{
			DeviceIODictionaryValue dictValue = new DeviceIODictionaryValue();
			dictValue.Read(rdr);
			return dictValue;
		}
		
		private BSISMeasureDictionaryValue GetBSISMeasureDictionaryVal(IDataReader rdr)
		{
			BSISMeasureDictionaryValue dictValue = new BSISMeasureDictionaryValue();
			dictValue.Read(rdr);
			return dictValue;
		}
		
		private BTDictionaryValue GetBTDictionaryVal(IDataReader rdr)
		{
			BTDictionaryValue dictValue = new BTDictionaryValue();
			dictValue.Read(rdr);
			return dictValue;
		}

		/// <summary>
		/// Reached only from the CAT_MEDICAL_EXAMINATION branch of the switch.
		/// </summary>
		private PersonMedicalExaminationDictionaryValue GetPersonMedicalExaminationDictionaryVal(IDataReader rdr)
		{
            PersonMedicalExaminationDictionaryValue dictValue = new PersonMedicalExaminationDictionaryValue();
            dictValue.Read(rdr);
            return dictValue;
		}


        #endregion
    }
}
