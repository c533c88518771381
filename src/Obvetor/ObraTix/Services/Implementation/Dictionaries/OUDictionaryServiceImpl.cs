/*
 * Loads organization units from the database by appending WHERE clauses, and sometimes a JOIN, to
 * SelectOUPhrase, which a derived class must supply because the base getter throws. Most lookups
 * pass their SQL and parameters to GetValuesBySqlStatement. That method appends an ORDER BY, binds
 * @current_date when alive-only filtering is asked for, and rebuilds each unit with its address,
 * PSP data and contact from joined rows. GetNewOUNumber works out the next free unit number under
 * a parent by scanning existing numbers, and GetOUParentByChildIdAndType orders ancestors by
 * following ParentId links. Every query opens its own connection and disposes the reader, command
 * and connection in finally.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;

using Obvetor.ObraTix.DAO.Abstract;
using Obvetor.ObraTix.DAO.Factory;
using Obvetor.ObraTix.Model.Entities.OU;
using Obvetor.ObraTix.Model.Entities.Dictionaries;
using Obvetor.ObraTix.Model.Entities.Contacts;
using Obvetor.ObraTix.Services.Abstract;
using Obvetor.ObraTix.Services.Facade.Dictionaries;

namespace Obvetor.ObraTix.Services.Implementation.Dictionaries
{
    public class OUDictionaryServiceImpl:AbstractBusinessService<Facade.ISharedServicesFactory>, IOUDictionaryService
    {
        /// <summary>
        /// The phrase must end before any WHERE, because callers append either " WHERE ..." or "
        /// JOIN ... WHERE ..." to it and filter through the alias OU. Its columns must carry the
        /// suffixes _1 to _4, including ID_1 to ID_4, which GetValuesBySqlStatement orders by and
        /// reads.
        /// </summary>
        protected virtual string SelectOUPhrase 
        { 
            get
            {
                throw new NotImplementedException("Brak implementacji w klasie bazowej!");
            } 
        }

        public override object Clone()
        {
            // CloneBusinessService receives the new instance so it can be set up from this one.
            OUDictionaryServiceImpl srv = new OUDictionaryServiceImpl();

            CloneBusinessService(srv);

            return srv;
        }

        #region IOUDictionaryService Members

        public virtual OrganizationUnit GetOUById(long ouId)
        {
            // No F_DELETED filter is applied here, so a deleted unit can still be found by its ID.
            // The first mapped unit is returned, or null when no row matches.
            string sql = SelectOUPhrase + " WHERE OU.ID = @ou_id";

            List<DBParameter> param = new List<DBParameter>();

            param.Add(new DBParameter("ou_id", ouId));

            List<OrganizationUnit> lst = GetValuesBySqlStatement(sql, false, param);

            if (lst.Count > 0)
                return lst[0];

            return null;
        }

        public virtual List<OrganizationUnit> GetOUsByIds(List<long> ouIds)
        {
            // The IDs are inlined as comma-separated decimal text, e.g. [5, 12] becomes "OU.ID IN
            // (5,12)". No parameters are bound.
            string sql = string.Format(SelectOUPhrase + " WHERE OU.ID IN ({0})", ConvertListToStrArr(ouIds));

            return GetValuesBySqlStatement(sql, false, null);
        }

        public virtual List<OrganizationUnit> GetOUsByADM(long admId, bool aliveValuesOnly)
        {
            string sql = SelectOUPhrase + " WHERE OU.ADM_ID = @adm_id AND OU.F_DELETED = 'N'";

            // The alive variant keeps units whose date_from is not after now and whose date_to is
            // null or not before now. Passing aliveValuesOnly on to GetValuesBySqlStatement is
            // what binds @current_date, so the flag and the SQL must agree. The same pattern
            // repeats in the lookups below.
            if (aliveValuesOnly)
                sql = SelectOUPhrase + " WHERE OU.ADM_ID = @adm_id AND OU.F_DELETED = 'N' AND OU.date_from <= @current_date AND (OU.date_to >= @current_date OR OU.date_to IS NULL)";

            List<DBParameter> param = new List<DBParameter>();

            param.Add(new DBParameter("adm_id", admId));

            return GetValuesBySqlStatement(sql, aliveValuesOnly, param);
        }

        public virtual List<OrganizationUnit> GetOUsByService(long serviceId, bool aliveValuesOnly)
        {
            // The service is matched through the unit type's dictionary row, whose VALUE1 holds
            // the service id as text. That is why serviceId is bound as a string below.
            string sql = SelectOUPhrase + " JOIN SWD_CAT_DICTIONARY_VALUES DV ON DV.ID = OU.TYPE_ID WHERE DV.VALUE1 = @service_id AND OU.F_DELETED = 'N'";

            if (aliveValuesOnly)
                sql = SelectOUPhrase + " JOIN SWD_CAT_DICTIONARY_VALUES DV ON DV.ID = OU.TYPE_ID WHERE DV.VALUE1 = @service_id AND OU.F_DELETED = 'N' AND OU.date_from <= @current_date AND (OU.date_to >= @current_date OR OU.date_to IS NULL)";

            List<DBParameter> param = new List<DBParameter>();

            param.Add(new DBParameter("service_id", serviceId.ToString()));

            return GetValuesBySqlStatement(sql, aliveValuesOnly, param);
        }
	
        public virtual List<OrganizationUnit> GetRootsByService(long? serviceId, bool aliveValuesOnly)
        {
            string sql = string.Empty;

            List<DBParameter> param = new List<DBParameter>();

            if (serviceId == null)
            {
                // A root is a unit whose parent_id points to its own id.
                sql = SelectOUPhrase + " WHERE OU.parent_id = OU.id AND OU.F_DELETED = 'N'";

                if (aliveValuesOnly)
                    sql = SelectOUPhrase + " WHERE OU.parent_id = OU.id AND OU.F_DELETED = 'N' AND OU.date_from <= @current_date AND (OU.date_to >= @current_date OR OU.date_to IS NULL)";
            }
            else
            {
                sql = SelectOUPhrase + " JOIN SWD_CAT_DICTIONARY_VALUES DV ON DV.ID = OU.TYPE_ID WHERE OU.parent_id = OU.id AND DV.VALUE1 = @service_id AND OU.F_DELETED = 'N'";

                if (aliveValuesOnly)
                    sql = SelectOUPhrase + " JOIN SWD_CAT_DICTIONARY_VALUES DV ON DV.ID = OU.TYPE_ID WHERE OU.parent_id = OU.id AND DV.VALUE1 = @service_id AND OU.F_DELETED = 'N' AND OU.date_from <= @current_date AND (OU.date_to >= @current_date OR OU.date_to IS NULL)";

                param.Add(new DBParameter("service_id", serviceId.Value.ToString()));
            }

            return GetValuesBySqlStatement(sql, aliveValuesOnly, param);
        }
	
        public virtual List<OrganizationUnit> GetOUsByOUType(long serviceTypeId, bool aliveValuesOnly)
        {
            string sql = SelectOUPhrase + " WHERE OU.TYPE_ID = @service_type_id AND OU.F_DELETED = 'N'";

            if (aliveValuesOnly)
                sql = SelectOUPhrase + " WHERE OU.TYPE_ID = @service_type_id AND OU.F_DELETED = 'N' AND OU.date_from <= @current_date AND (OU.date_to >= @current_date OR OU.date_to IS NULL)";

            List<DBParameter> param = new List<DBParameter>();

            param.Add(new DBParameter("service_type_id", serviceTypeId));

            return GetValuesBySqlStatement(sql, aliveValuesOnly, param);
        }
	
        public virtual List<OrganizationUnit> GetOUsByParentId(long parentId, long? serviceTypeId, bool aliveValuesOnly)
        {
            string sql = string.Empty;
            
            List<DBParameter> param = new List<DBParameter>();

            if (serviceTypeId == null)
            {
                // Direct children come from the PARENT_ID column. The OU.ID <> @parent_id
                // condition drops a root that is its own parent.
                sql = SelectOUPhrase + " WHERE OU.PARENT_ID = @parent_id AND OU.ID <> @parent_id AND OU.F_DELETED = 'N'";

                if(aliveValuesOnly)
                    sql = SelectOUPhrase + " WHERE OU.PARENT_ID = @parent_id AND OU.ID <> @parent_id AND OU.F_DELETED = 'N' AND OU.date_from <= @current_date AND (OU.date_to >= @current_date OR OU.date_to IS NULL)";
            }
            else
            {
                // When a type is given, children come from the SWD_OU_PARENT link table instead of
                // the PARENT_ID column, and self-links are excluded.
                sql = SelectOUPhrase + " WHERE OU.type_id = @service_type_id AND OU.F_DELETED = 'N' AND OU.ID IN (SELECT ou_id FROM SWD_OU_PARENT WHERE ou_parent_id = @parent_id AND ou_id <> ou_parent_id)";

                if(aliveValuesOnly)
                    sql = SelectOUPhrase + " WHERE OU.type_id = @service_type_id AND OU.F_DELETED = 'N' AND OU.date_from <= @current_date AND (OU.date_to >= @current_date OR OU.date_to IS NULL) AND OU.ID IN (SELECT ou_id FROM SWD_OU_PARENT WHERE ou_parent_id = @parent_id AND ou_id <> ou_parent_id)";

                param.Add(new DBParameter("service_type_id", serviceTypeId.Value));
            }

            // @parent_id is used in both branches, so it is bound after the branch.
            param.Add(new DBParameter("parent_id", parentId));

            return GetValuesBySqlStatement(sql, aliveValuesOnly, param);
        }

        public virtual bool CheckIfOUNumberExists(string number, long? excludeId)
        {
            RemoveSingleQuots(ref number);

            List<DBParameter> param = new List<DBParameter>();

            // There is no date_from condition, so a unit that has not started yet but is not
            // expired still counts as a clash. The call passes true so @current_date gets bound.
            string sql = SelectOUPhrase + " WHERE OU.OU_NR = @ou_number AND OU.F_DELETED = 'N' AND (OU.DATE_TO >= @current_date OR OU.DATE_TO IS NULL)";

            if(excludeId != null)
            {
                // excludeId leaves one unit out of the check, such as the unit whose own number is
                // being validated.
                sql += " AND OU.ID != @exclude_id";

                param.Add(new DBParameter("exclude_id", excludeId.Value));
            }

            param.Add(new DBParameter("ou_number", number));

            List<OrganizationUnit> lst = GetValuesBySqlStatement(sql, true, param);

            if (lst.Count > 0) return true;

            return false;
        }

        public string GetNewOUNumber(OrganizationUnit parentOU, OUTypeDictionaryValue newOuType)
        {
            // Only PSP unit types receive a generated number. Every other service, and the KG and
            // KW PSP types, get an empty string.
            if(newOuType.OUServiceId != (long)OrganizationUnitServices.PSP)
                return string.Empty;

            if (newOuType.OUServiceId == (long)OrganizationUnitServices.PSP && ((newOuType.PSPOUType == Model.Entities.OU.OrganizationUnitTypes.KG) || (newOuType.PSPOUType == Model.Entities.OU.OrganizationUnitTypes.KW)))
            {
                return string.Empty;
            }

            IDbConnection con = DBAccess.GetConnection();
            IDbCommand liczba = null;
            IDataReader r1 = null;
            try
            {
                // Collects the numbers of non-deleted, unexpired units linked to the parent in
                // SWD_OU_PARENT whose type is one of two bound type ids.
                string sqlL = @"SELECT ou.ou_nr FROM swd_ou_organization_units ou
                               JOIN swd_ou_parent op ON op.ou_id = ou.id
                               WHERE op.ou_parent_id = @id AND (ou.type_id = @type_id OR ou.type_id = @type_id2)
                                 AND ou.f_deleted = 'N' AND (ou.date_to >= @current_date OR ou.date_to IS NULL) ";
                bool filterByPrefix = false;
                // Obsluga numeracji dla mobilnego
                if (parentOU.Type.PSPOUType == Model.Entities.OU.OrganizationUnitTypes.KM_KP || parentOU.Type.PSPOUType == Model.Entities.OU.OrganizationUnitTypes.Sztab)
                {
                    sqlL = sqlL + " AND SUBSTR(ou.ou_nr, 1, 4) = @nr_prefix";
                    filterByPrefix = true;
                }
                liczba = DBAccess.GetCommand(con, sqlL);
                DBAccess.AddParameter("id", parentOU.Id, DbType.Int64, liczba);
                // The date is bound here directly because this query does not go through
                // GetValuesBySqlStatement.
                DBAccess.AddParameter("current_date", DataFramework.GetBusinessTime(), DbType.DateTime, liczba);
                if (filterByPrefix)
                    DBAccess.AddParameter("nr_prefix", parentOU.Number.Substring(0, 4), DbType.String, liczba);
                // OSP and OSP_KSRG share one numbering sequence, and POSP and POSP_KSRG share
                // another. Any other type binds its own id twice, so the OR in the SQL matches
                // just that type.
                if (newOuType.PSPOUType == Model.Entities.OU.OrganizationUnitTypes.OSP || newOuType.PSPOUType == Model.Entities.OU.OrganizationUnitTypes.OSP_KSRG)
                {
                    DBAccess.AddParameter("type_id", (long)Model.Entities.OU.OrganizationUnitTypes.OSP, DbType.Int64, liczba);
                    DBAccess.AddParameter("type_id2", (long)Model.Entities.OU.OrganizationUnitTypes.OSP_KSRG, DbType.Int64, liczba);
                }
                else if (newOuType.PSPOUType == Model.Entities.OU.OrganizationUnitTypes.POSP || newOuType.PSPOUType == Model.Entities.OU.OrganizationUnitTypes.POSP_KSRG)
                {
                    DBAccess.AddParameter("type_id", (long)Model.Entities.OU.OrganizationUnitTypes.POSP, DbType.Int64, liczba);
                    DBAccess.AddParameter("type_id2", (long)Model.Entities.OU.OrganizationUnitTypes.POSP_KSRG, DbType.Int64, liczba);
                }
                else
                {
                    DBAccess.AddParameter("type_id", newOuType.Id, DbType.Int64, liczba);
                    DBAccess.AddParameter("type_id2", newOuType.Id, DbType.Int64, liczba);
                }

                r1 = DBAccess.GetReader(liczba);

                // maxLicz sets the floor of each sequence. With no existing units, a JRG gets 21,
                // an OSP 61 and a ZSP 401, while the other types start from 1.
                int maxLicz = 0;
                switch (newOuType.PSPOUType)
                {
                    case OrganizationUnitTypes.SiOS:
                        maxLicz = 0;
                        break;
                    case OrganizationUnitTypes.JRG:
                        maxLicz = 20;
                        break;
                    case OrganizationUnitTypes.OSP:
                        maxLicz = 60;
                        break;
                    case OrganizationUnitTypes.OSP_KSRG:
                        maxLicz = 60;
                        break;
                    case OrganizationUnitTypes.ZSP:
                        maxLicz = 400;
                        break;
                    case OrganizationUnitTypes.PJRG:
                        maxLicz = 0;
                        break;
                    case OrganizationUnitTypes.POSP:
                    case OrganizationUnitTypes.POSP_KSRG:
                        maxLicz = 0;
                        break;
                }

                while (r1.Read())
                {
                    string szukana = DBAccess.GetColumnValue<string>(r1, 0);
                    if (!String.IsNullOrEmpty(szukana))
                    {
                        // For PJRG, POSP and POSP_KSRG, the counter is the text after index 8 of
                        // numbers at least 9 characters long, e.g. "1234021P3" gives 3. For other
                        // types, only 7-character numbers count, read from index 4, e.g. "1234057"
                        // gives 57. A non-numeric tail makes Convert.ToInt32 throw a
                        // FormatException.
                        if (szukana.Length >= 9 && (newOuType.PSPOUType == OrganizationUnitTypes.PJRG || newOuType.PSPOUType == OrganizationUnitTypes.POSP || newOuType.PSPOUType == OrganizationUnitTypes.POSP_KSRG))
                        {
                            if (Convert.ToInt32(r1.GetString(0).Substring(8)) > maxLicz)
                                maxLicz = Convert.ToInt32(r1.GetString(0).Substring(8));
                        }
                        else
                            if (szukana.Length == 7 && Convert.ToInt32(r1.GetString(0).Substring(4)) > maxLicz)
                                maxLicz = Convert.ToInt32(r1.GetString(0).Substring(4));
                    }
                }

                if (newOuType.PSPOUType == OrganizationUnitTypes.PJRG || newOuType.PSPOUType == OrganizationUnitTypes.POSP || newOuType.PSPOUType == OrganizationUnitTypes.POSP_KSRG)
                {
                    // Unpadded suffix on the full parent number: after "1234021P3" the next number
                    // is "1234021P4".
                    return parentOU.Number + "P" + string.Format("{0}", maxLicz + 1);
                }

                // The first four characters of the parent number plus the counter padded to at
                // least three digits: after 57 the next number is "1234058". A counter above 999
                // simply grows wider.
                return parentOU.Number.Substring(0, 4) + string.Format("{0:000}", maxLicz + 1);
            }
            finally
            {
                if (r1 != null) r1.Dispose();
                liczba.Dispose();
                con.Dispose();
            }
        }

        public virtual List<OrganizationUnit> GetOUParentByChildIdAndType(long childId, long? parentType)
        {
            string sql = string.Empty;

            List<DBParameter> param = new List<DBParameter>();

            // Without a type, every unit linked as a parent of the child in SWD_OU_PARENT is
            // returned. With a type, only the linked parent of that type is returned.
            if (parentType == null)
                sql = SelectOUPhrase + " WHERE OU.ID <> @child_id AND OU.F_DELETED = 'N' AND OU.ID IN (SELECT ou_parent_id FROM SWD_OU_PARENT WHERE ou_id = @child_id)";
            else
            {
                sql = SelectOUPhrase + " WHERE OU.ID <> @child_id AND OU.F_DELETED = 'N' AND OU.ID =  (SELECT ou_parent_id FROM SWD_OU_PARENT OU_P " +
                      " JOIN SWD_OU_ORGANIZATION_UNITS OU2 ON OU2.id = OU_P.ou_parent_id " +
                      " WHERE OU2.type_id = @parent_type AND OU_P.ou_id = @child_id)";

                param.Add(new DBParameter("parent_type", parentType.Value));
            }

            param.Add(new DBParameter("child_id", childId));

            List <OrganizationUnit> result = new List<OrganizationUnit>();

            // uzyskane OU trzeba posortować wg hierachii tj. od ostatnie dodanego do pierwszego
            List<OrganizationUnit> lst = GetValuesBySqlStatement(sql, false, param);

            // The walk starts from the child itself, loaded through DataFramework.
            OrganizationUnit lastAddedOU = DataFramework.OUDictionaryFramework.GetOUById(childId);

            // This ordering, by PSP display order or otherwise by TypeId with the highest first,
            // only decides where units not reached by the walk end up.
            lst = lst.OrderByDescending(o => o.IsOUServicePSP ? o.Type.DisplayOrder : o.TypeId).ToList();

            // Each step finds the unit whose Id equals the previous unit's ParentId, then moves it
            // from lst into result. For example, child C with parent B, and B with parent A where
            // A is its own parent, gives [B, A]. Removing A stops its self-reference from matching
            // again, which ends the loop. If the child is not found, the walk is skipped.
            while (lastAddedOU != null && lst.Count > 0)
            {
                lastAddedOU = lst.FirstOrDefault(o => o.Id == lastAddedOU.ParentId);

                if (lastAddedOU != null)
                {
                    result.Add(lastAddedOU);

                    lst.Remove(lastAddedOU);
                }
            }

            // Units not reached through the ParentId chain are appended in the sorted order.
            if (lst.Count > 0) result.AddRange(lst);
            
            return result;
        }

        public virtual List<OrganizationUnit> GetOUsByNameOrNumber(string name, string number, bool aliveValuesOnly, bool cprOnly)
        {
            if (!string.IsNullOrEmpty(name))
            {
                // Each run of characters that are neither letters nor digits becomes one %
                // wildcard. Writing '%' back into the array lets the next character see that a
                // wildcard was just added. For example, "Fire  St." becomes "Fire%St%", which is
                // bound below as "%FIRE%ST%%".
                char[] nameArr = name.ToCharArray();

                name = string.Empty;

                for (int i = 0; i < nameArr.Length; i++)
                {
                    if (!char.IsLetter(nameArr[i]) && !char.IsDigit(nameArr[i]))
                    {
                        if (i == 0 || nameArr[i - 1] != '%') name += "%";

                        nameArr[i] = '%';
                    }
                    else
                    {
                        name += nameArr[i].ToString();
                    }
                }
            }
            RemoveSingleQuots(ref name);
            RemoveSingleQuots(ref number);

            string nameNumberPhrase = string.Empty;

            string sql = string.Empty;

            List<DBParameter> param = new List<DBParameter>();

            // Given both a name and a number, a unit matching either one is returned. Given only
            // one, only that condition applies. Both comparisons are upper-cased on each side, so
            // the match ignores case.
            if (!string.IsNullOrEmpty(name) && !string.IsNullOrEmpty(number))
            {
                nameNumberPhrase += " AND (UPPER(OU.name) LIKE @ou_name_pattern OR UPPER(OU.ou_nr) LIKE @ou_nr_pattern)";
            }
            else
            {
                nameNumberPhrase += !string.IsNullOrEmpty(name) ? " AND UPPER(OU.name) LIKE @ou_name_pattern" : string.Empty;

                nameNumberPhrase += !string.IsNullOrEmpty(number) ? " AND UPPER(OU.ou_nr) LIKE @ou_nr_pattern" : string.Empty;
            }

            if (!string.IsNullOrEmpty(name))
                param.Add(new DBParameter("ou_name_pattern", "%" + name.ToUpper() + "%"));

            if (!string.IsNullOrEmpty(number))
                param.Add(new DBParameter("ou_nr_pattern", "%" + number.ToUpper() + "%"));

            if (aliveValuesOnly)
                sql = SelectOUPhrase + " WHERE OU.F_DELETED = 'N' AND OU.date_from <= @current_date AND (OU.date_to >= @current_date OR OU.date_to IS NULL)" + nameNumberPhrase;
            else
                sql = SelectOUPhrase + " WHERE OU.F_DELETED = 'N'" + nameNumberPhrase;

            // cprOnly narrows the result to units flagged F_CPR = 'Y'.
            if (cprOnly)
                sql += " AND OU.F_CPR = 'Y'";

            return GetValuesBySqlStatement(sql, aliveValuesOnly, param);
        }

        public virtual List<OrganizationUnit> GetOUsByDbProd(int dbProd, bool aliveValuesOnly)
        {
            string sql = string.Empty;

            // Same alive-window rule as the other lookups, filtered on the DB_PROD column.
            if (aliveValuesOnly)
                sql = SelectOUPhrase + " WHERE OU.F_DELETED = 'N' AND OU.date_from <= @current_date AND (OU.date_to >= @current_date OR OU.date_to IS NULL) AND OU.DB_PROD = @db_prod";
            else
                sql = SelectOUPhrase + " WHERE OU.F_DELETED = 'N' AND OU.DB_PROD = @db_prod";

            return GetValuesBySqlStatement(sql, aliveValuesOnly, new List<DBParameter>() { new DBParameter("db_prod", dbProd) });
        }

        public virtual Hashtable GetOrganizationUnitsIdsByFilterWhereClause(string whereClause)
        {
            IDbConnection con = DBAccess.GetConnection();
            IDbCommand com = null;
            IDataReader rea = null;
            try
            {
                // whereClause is placed after WHERE exactly as given, with no parameters. It must
                // be complete SQL that uses the alias OU.
                string sql = "SELECT OU.ID AS ID_1, OU.NAME AS NAME_1 FROM SWD_OU_ORGANIZATION_UNITS OU WHERE " + whereClause;

                com = DBAccess.GetCommand(con, sql);

                rea = DBAccess.GetReader(com);

                Hashtable hash = new Hashtable();

                while (rea.Read())
                {
                    // The result maps each ID to its NAME. Hashtable.Add throws an
                    // ArgumentException if the clause returns the same ID twice.
                    hash.Add(long.Parse(rea["ID_1"].ToString()), rea["NAME_1"].ToString());
                }

                return hash;
            }
            finally
            {
                if (rea != null) rea.Dispose();
                com.Dispose();
                con.Dispose();
            }
        }

        public string GetDBName(int dbProd)
        {
            IDbConnection con = DBAccess.GetConnection();
            IDbCommand com = null;
            IDataReader rea = null;
            try
            {
                string sql = "SELECT db_name FROM SWD_OU_DB_NAMES WHERE db_prod = @db_prod";

                com = DBAccess.GetCommand(con, sql);

                DBAccess.AddParameter("db_prod", dbProd, DbType.Int32, com);

                rea = DBAccess.GetReader(com);
                // Only the first row is read. Null is returned when there is no row for dbProd.
                if (rea.Read())
                    return DBAccess.GetColumnValue<string>(rea, 0);

                return null;
            }
            finally
            {
                if (rea != null) rea.Dispose();
                com.Dispose();
                con.Dispose();
            }
        }

        #endregion

        protected List<OrganizationUnit> GetValuesBySqlStatement(string sql, bool aliveValuesOnly, List<DBParameter> paramList)
        {
            IDbConnection con = DBAccess.GetConnection();
            IDbCommand com = null;
            IDataReader rea = null;
            try
            {
                // Sorting by the four id columns keeps the rows of one unit, address, PSP record
                // and contact next to each other. The merging loop below depends on that grouping.
                sql += " ORDER BY ID_1, ID_2, ID_3, ID_4";

                com = DBAccess.GetCommand(con, sql);
                // A CommandTimeout of 0 lets the command wait without a time limit.
                com.CommandTimeout = 0;

                if (paramList != null)
                {
                    if (paramList.Count > 0)
                    {
                        foreach (DBParameter item in paramList)
                        {
                            DBAccess.AddParameter(item.ParamName, item.ParamValue, item.ParamType, com);
                        }
                    }
                }

                // @current_date is bound only when aliveValuesOnly is true. Any SQL that refers to
                // it must therefore be run with true.
                if (aliveValuesOnly)
                    DBAccess.AddParameter("current_date", GetBusinessTime(), DbType.DateTime, com);

                rea = DBAccess.GetReader(com);

                List<OrganizationUnit> ret = new List<OrganizationUnit>();

                OrganizationUnit temp = null;
                OrganizationUnitAddress tempAd = null;
                OrganizationUnitPSP tempPSP = null;
                ContactObject tempContact = null;

                while (rea.Read())
                {

                    // A new unit is read from the _1 columns when AddFromJoin returns true. Its
                    // address and PSP holders are then cleared, so the next checks read those
                    // records for this unit.
                    if (AbstractDAO<OrganizationUnit>.AddFromJoin(temp, rea, "id_1", DBAccess))
                    {
                        temp = new OrganizationUnit();
                        temp.Read(rea, "_1");

                        ret.Add(temp);
                        tempAd = null;
                        tempPSP = null;
                    }

                    // The address is read from the _2 columns. Clearing tempContact means the
                    // contact is read again for the new address.
                    if (AbstractDAO<OrganizationUnitAddress>.AddFromJoin(tempAd, rea, "id_2", DBAccess))
                    {
                        tempAd = new OrganizationUnitAddress();
                        tempAd.Read(rea, "_2");
                        temp.Address = tempAd;
                        tempContact = null;
                    }

                    // PSP data is read from the _3 columns and attached to the current unit.
                    if (AbstractDAO<OrganizationUnitPSP>.AddFromJoin(tempPSP, rea, "id_3", DBAccess))
                    {
                        tempPSP = new OrganizationUnitPSP();
                        tempPSP.Read(rea, "_3");
                        temp.PSPData = tempPSP;
                    }

                    // The contact is read from the _4 columns and hangs off the current unit's
                    // Address, not the unit itself.
                    if (AbstractDAO<ContactObject>.AddFromJoin(tempContact, rea, "id_4", DBAccess))
                    {
                        tempContact = new ContactObject();
                        tempContact.Read(rea, "_4");
                        temp.Address.ContactObject = tempContact;
                    }
                }

                return ret;
            }
            finally
            {
                if (rea != null) rea.Dispose();
                com.Dispose();
                con.Dispose();
            }
        }

        protected string ConvertListToStrArr(List<long> lst)
        {
            // Turns the ids into a comma-separated list of decimal text, e.g. [3, 17] becomes
            // "3,17", for use inside an IN clause.
            string[] idStr = new string[lst.Count];

            int i = 0;

            foreach (long id in lst)
            {
                idStr[i] = id.ToString();

                i++;
            }

            return string.Join<string>(",", idStr);
        }
    }
}
