/*
 * Oracle variant of the organization-unit dictionary service, which fetches organization units
 * together with their address, PSP details, contact object and database name in one row each.
 * Every lookup builds only a WHERE fragment. GetOuSqlByCustomWhere wraps that fragment in a
 * FILTERED_OU common table expression that selects matching IDs, then joins those IDs back to the
 * full SELECT and the LEFT JOINs. GetValuesBySqlStatement runs the result with the named
 * parameters. Time-window filters reference @current_date, which none of these methods add
 * themselves; they pass aliveValuesOnly to GetValuesBySqlStatement alongside the SQL.
 * SelectOUPhrase exposes the plain SELECT without the filtering wrapper.
 */
using System;
using System.Collections.Generic;
using Obvetor.ObraTix.Services.Implementation.Dictionaries;
using Obvetor.ObraTix.Model.Entities.OU;
using Obvetor.ObraTix.Services.Facade;

namespace Obvetor.ObraTix.ServicesOracle.Implementation.Dictionaries
{
    /// <summary>
    /// Implementacja us³ugi s³ownika jednostek organizacyjnych (Oracle)
    /// </summary>
    public class OUDictionaryServiceOracleImpl : OUDictionaryServiceImpl
    {
        /// <summary>
        /// Full query with no filter, built from the same column list and joins as the filtered
        /// queries, so results map the same way.
        /// </summary>
        protected override string SelectOUPhrase
        {
            get
            {
                return SelectSQL + FromSQL;
            }
        }

        private string SelectSQL
        {
            get
            {
                // Column suffixes tell the mapper which entity a value belongs to: _1 organization
                // unit, _2 address, _3 PSP, _4 contact object. BOUND_OU_ID_4 repeats OA.OU_ID so
                // the contact object knows its unit. CHILDREN_COUNT_1 skips the unit itself, since
                // roots are their own parent, and stops counting at two.
                return
                    @"SELECT
                    OU.ID AS ID_1,
                    OU.PARENT_ID AS PARENT_ID_1,
                    OU.TYPE_ID AS TYPE_ID_1,
                    OU.OU_NR AS OU_NR_1,
                    OU.NAME AS NAME_1,
                    OU.NAME_FULL AS NAME_FULL_1,
                    OU.REC_VER_NO AS REC_VER_NO_1,
                    OU.CREATED AS CREATED_1,
                    OU.CREATOR_ID AS CREATOR_ID_1,
                    OU.MODIFIED AS MODIFIED_1,
                    OU.MODIFIER_ID AS MODIFIER_ID_1,
                    OU.F_DELETED AS F_DELETED_1,
                    OU.REC_OWNER AS REC_OWNER_1,
                    OU.ACTIVE_TRANSFER_ID AS ACTIVE_TRANSFER_ID_1,
                    OU.DATE_FROM AS DATE_FROM_1,
                    OU.DATE_TO AS DATE_TO_1,
                    OU.ADM_ID AS ADM_ID_1,
                    OU.F_KSRG AS F_KSRG_1,
                    OU.DELETION_REASON AS DELETION_REASON_1,
                    OU.DB_PROD AS DB_PROD_1,
                    OU.F_CPR AS F_CPR_1,
                    OU.RELATED_OU_ID AS RELATED_OU_ID_1,
                    ODN.DB_NAME AS DB_NAME_1,
                    (SELECT COUNT(OU2.ID)
                     FROM SWD_OU_ORGANIZATION_UNITS OU2
                     WHERE OU2.PARENT_ID = OU.ID AND OU2.F_DELETED = 'N' AND OU2.ID != OU.ID AND ROWNUM < 3) AS CHILDREN_COUNT_1,
                    OA.ID AS ID_2,
                    OA.OU_ID AS OU_ID_2,
                    OA.CONTACT_OBJECT_ID AS CONTACT_OBJECT_ID_2,
                    OA.REC_VER_NO AS REC_VER_NO_2,
                    OA.CREATED AS CREATED_2,
                    OA.CREATOR_ID AS CREATOR_ID_2,
                    OA.MODIFIED AS MODIFIED_2,
                    OA.MODIFIER_ID AS MODIFIER_ID_2,
                    OA.F_DELETED AS F_DELETED_2,
                    OA.REC_OWNER AS REC_OWNER_2,
                    OA.ACTIVE_TRANSFER_ID AS ACTIVE_TRANSFER_ID_2,
                    OP.ID AS ID_3,
                    OP.OU_ID AS OU_ID_3,
                    OP.CATEGORY AS CATEGORY_3,
                    OP.CRYPTONYM AS CRYPTONYM_3,
                    OP.RCTCSS_CHANNEL AS RCTCSS_CHANNEL_3,
                    OP.PROTECTED_AREA AS PROTECTED_AREA_3,
                    OP.PROTECTED_CITIZENS AS PROTECTED_CITIZENS_3,
                    OP.REC_VER_NO AS REC_VER_NO_3,
                    OP.CREATED AS CREATED_3,
                    OP.CREATOR_ID AS CREATOR_ID_3,
                    OP.MODIFIED AS MODIFIED_3,
                    OP.MODIFIER_ID AS MODIFIER_ID_3,
                    OP.F_DELETED AS F_DELETED_3,
                    OP.REC_OWNER AS REC_OWNER_3,
                    OP.ACTIVE_TRANSFER_ID AS ACTIVE_TRANSFER_ID_3,
                    OP.OSP_MEMBER_COUNT AS OSP_MEMBER_COUNT_3,
                    OP.OSP_COMMANDER_COUNT AS OSP_COMMANDER_COUNT_3,
                    OP.OSP_CHIEF_COUNT AS OSP_CHIEF_COUNT_3,
                    OP.OSP_FIREMAN_COUNT AS OSP_FIREMAN_COUNT_3,
                    OP.OSP_ENGINE_TRAINED_COUNT AS OSP_ENGINE_TRAINED_COUNT_3,
                    OP.OSP_OTHER_COURSES_COUNT AS OSP_OTHER_COURSES_COUNT_3,
                    OP.OSP_MEDICAL_TRAINING_COUNT AS OSP_MEDICAL_TRAINING_COUNT_3,
                    OP.F_OSP_PHONE AS F_OSP_PHONE_3,
                    OP.F_OSP_HEATING AS F_OSP_HEATING_3,
                    OP.F_OSP_DSP AS F_OSP_DSP_3,
                    OP.OSP_DSP_CODE AS OSP_DSP_CODE_3,
                    OP.OSP_DSP_TEST_CODE AS OSP_DSP_TEST_CODE_3,
                    OP.OSP_DSP_PAGER AS OSP_DSP_PAGER_3,
                    OP.F_OSP_ALARM AS F_OSP_ALARM_3,
                    OP.OSP_PAGER_COUNT AS OSP_PAGER_COUNT_3,
                    OP.F_OSP_RADIO AS F_OSP_RADIO_3,
                    OP.OSP_OVERNIGHT_COUNT AS OSP_OVERNIGHT_COUNT_3,
                    OP.OSP_LIVING_ROOM_COUNT AS OSP_LIVING_ROOM_COUNT_3,
                    OP.OSP_BETWEEN_COUNT AS OSP_BETWEEN_COUNT_3,
                    OP.OSP_BETWEEN_INPLACE_COUNT AS OSP_BETWEEN_INPLACE_COUNT_3,
                    OP.OSP_DRIVERS_COUNT AS OSP_DRIVERS_COUNT_3,
                    OP.ZSP_ENTITY_NAME AS ZSP_ENTITY_NAME_3,
                    OP.ZSP_FIRST_ACCEPT_DATE AS ZSP_FIRST_ACCEPT_DATE_3,
                    OP.ZSP_FIRST_ACCEPT_ENTITY_NAME AS ZSP_FIRST_ACCEPT_ENTITY_NAME_3,
                    OP.ZSP_FIRST_REGULATIONS_DATE AS ZSP_FIRST_REGULATIONS_DATE_3,
                    OP.ZSP_LAST_ACCEPT_DATE AS ZSP_LAST_ACCEPT_DATE_3,
                    OP.ZSP_LAST_ACCEPT_ENTITY_NAME AS ZSP_LAST_ACCEPT_ENTITY_NAME_3,
                    OP.ZSP_LAST_REGULATIONS_DATE AS ZSP_LAST_REGULATIONS_DATE_3,
                    OP.SHIFT_SYSTEM_ID AS SHIFT_SYSTEM_ID_3,
                    OP.OSP_KSRG_SINCE AS OSP_KSRG_SINCE_3,
                    OP.OSP_KSRG_DOCUMENT AS OSP_KSRG_DOCUMENT_3,
                    OP.MSG_DIRECT AS MSG_DIRECT_3,
                    OP.MSG_REDIRECT_2_OU_ID AS MSG_REDIRECT_2_OU_ID_3,
                    OP.EX_SN_1 AS EX_SN_1_3,
                    OP.EX_SN_2 AS EX_SN_2_3,
                    OP.EX_N_1 AS EX_N_1_3,
                    OP.EX_N_2 AS EX_N_2_3,
                    OP.EX_S_1 AS EX_S_1_3,
                    OP.EX_S_2 AS EX_S_2_3,
                    CO.ID AS ID_4,
                    CO.CONTACT_OBJECT_KIND AS CONTACT_OBJECT_KIND_4,
                    CO.ACADEMIC_TITLE_CAT_ID AS ACADEMIC_TITLE_CAT_ID_4,
                    CO.WORK_TITLE_CAT_ID AS WORK_TITLE_CAT_ID_4,
                    CO.NAME AS NAME_4,
                    CO.FIRST_NAME AS FIRST_NAME_4,
                    CO.SURNAME AS SURNAME_4,
                    CO.REC_VER_NO AS REC_VER_NO_4,
                    CO.CREATED AS CREATED_4,
                    CO.CREATOR_ID AS CREATOR_ID_4,
                    CO.MODIFIED AS MODIFIED_4,
                    CO.MODIFIER_ID AS MODIFIER_ID_4,
                    CO.F_DELETED AS F_DELETED_4,
                    CO.REC_OWNER AS REC_OWNER_4,
                    CO.ACTIVE_TRANSFER_ID AS ACTIVE_TRANSFER_ID_4,
                    CO.CONTACT_OBJECT_SUBTYPE_ID AS CONTACT_OBJECT_SUBTYPE_ID_4,
                    CO.PERSONAL_DATA_SOURCE AS PERSONAL_DATA_SOURCE_4,
                    CO.BSIS_ID AS BSIS_ID_4,
                    CO.PESEL AS PESEL_4, 
                    CO.NIP AS NIP_4, 
                    CO.EU_NIP AS EU_NIP_4, 
                    CO.REGON AS REGON_4,
                    CO.PERSONAL_DATA_DATE AS PERSONAL_DATA_DATE_4,
                    CO.F_PERSONAL_DATA_COLLECT_OK AS F_PERSONAL_DATA_COLLECT_OK_4,
                    OA.OU_ID AS BOUND_OU_ID_4 ";
            }
        }

        private string FromSQL
        {
            get
            {
                // Starts from the organization-unit table aliased OU, which the WHERE fragments
                // and JoinSQL rely on.
                return 
                    @" FROM SWD_OU_ORGANIZATION_UNITS OU" + JoinSQL;
            }
        }

        private string JoinSQL
        {
            get
            {
                // The F_DELETED conditions sit in the ON clauses rather than in WHERE, so a unit
                // whose address, PSP or contact row is deleted is still returned, just with null
                // columns for that part. The contact object hangs off the address, so a unit
                // without an address has no contact either.
                return
                    @" LEFT JOIN SWD_OU_ADDRESS OA ON OA.OU_ID = OU.ID AND OA.F_DELETED = 'N'
                       LEFT JOIN SWD_OU_PSP OP ON OP.OU_ID = OU.ID AND OP.F_DELETED = 'N'
                       LEFT JOIN SWD_PD_CONTACT_OBJECTS CO ON CO.ID = OA.CONTACT_OBJECT_ID AND CO.F_DELETED = 'N'
                       LEFT JOIN SWD_OU_DB_NAMES ODN ON ODN.DB_PROD = OU.DB_PROD AND ODN.F_DELETED = 'N' ";
            }
        }

        #region public methods

        /// <summary>
        /// Pobiera wpis jednostki organizacyjnej b±d¼ D¯W w wybranej hierarchii b±d¼ g³ówny po identyfikatorze
        /// </summary>
        /// <param name="parentType">strë¿enia -> domy¶lnie g³ówna / D¯W</param>
        /// <returns>Wpis jednostki organizacyjnej /D¯W</returns>
        public override List<OrganizationUnit> GetOUParentByChildIdAndType(long childId, long? parentType)
        {
            string customWhere = string.Empty;
            List<DBParameter> parameters = new List<DBParameter>();

            // Without a type, returns every unit that SWD_OU_PARENT lists as a parent of the
            // child, except the child itself.
            if (parentType == null)
            {
                customWhere =
                    @"OU.ID <> @child_id AND OU.F_DELETED = 'N' AND OU.ID IN (SELECT ou_parent_id FROM SWD_OU_PARENT WHERE ou_id = @child_id)";
            }
            else
            {
                // With a type, selects the single parent of the child whose own TYPE_ID equals
                // parentType, found through SWD_OU_PARENT joined back to the unit table.
                customWhere =
                    @"OU.ID <> @child_id AND OU.F_DELETED = 'N' AND OU.ID = (SELECT ou_parent_id FROM SWD_OU_PARENT OU_P JOIN SWD_OU_ORGANIZATION_UNITS OU2 ON OU2.id = OU_P.ou_parent_id WHERE OU2.type_id = @parent_type AND OU_P.ou_id = @child_id)";
                parameters.Add(new DBParameter("parent_type", parentType.Value));
            }
            parameters.Add(new DBParameter("child_id", childId));

            // No date-window filter is used here, so false is passed as the alive flag.
            return GetValuesBySqlStatement(GetOuSqlByCustomWhere(customWhere), false, parameters);
        }

        /// <summary>
        /// Pobiera listê jednostek organizacyjnych po ADM (bez uwzglêdnienia ról OU)
        /// </summary>
        /// <param name="admId">Id ADM</param>
        /// <param name="aliveValuesOnly">Czy uwzglêdniaæ tylko jednostki organizacyjne niepodlegaj±ce wyeliminowaniu</param>
        /// <returns>Lista jednostek organizacyjnych</returns>
        public override List<OrganizationUnit> GetOUsByADM(long admId, bool aliveValuesOnly)
        {
            string customWhere = @"OU.ADM_ID = @adm_id AND OU.F_DELETED = 'N'";

            // The alive form keeps units whose validity window contains the current date:
            // date_from not later than it, and date_to either null (open-ended) or not earlier.
            if (aliveValuesOnly)
                customWhere = @"OU.ADM_ID = @adm_id AND OU.F_DELETED = 'N' AND OU.date_from <= @current_date AND (OU.date_to >= @current_date OR OU.date_to IS NULL)";

            return GetValuesBySqlStatement(GetOuSqlByCustomWhere(customWhere), aliveValuesOnly, new List<DBParameter>(new DBParameter[] {new DBParameter("adm_id", admId)}));
        }

        /// <summary>
        /// Pobiera listê jednostek organizacyjnych po numeerze bazy produkcyjnej
        /// </summary>
        /// <param name="dbProd">Nr bazy produkcyjnej</param>
        /// <param name="aliveValuesOnly">Czy uwzglêdniaæ tylko jednostki organizacyjne niepodlegaj±ce wyeliminowaniu</param>
        /// <returns>Lista jednostek organizacyjnych</returns>
        public override List<OrganizationUnit> GetOUsByDbProd(int dbProd, bool aliveValuesOnly)
        {
            // Same pattern as the other lookups: the unit must be undeleted and on the given
            // production database number, with the validity window applied only when alive values
            // are requested.
            string customWhere = string.Empty;
            if (aliveValuesOnly)
            {
                customWhere =
                    @"OU.F_DELETED = 'N' AND OU.date_from <= @current_date AND (OU.date_to >= @current_date OR OU.date_to IS NULL) AND OU.DB_PROD = @db_prod";
            }
            else
            {
                customWhere =
                    @"OU.F_DELETED = 'N' AND OU.DB_PROD = @db_prod";
            }

            return GetValuesBySqlStatement(GetOuSqlByCustomWhere(customWhere), aliveValuesOnly, new List<DBParameter>(new DBParameter[] { new DBParameter("db_prod", dbProd) }));
        }

        /// <summary>
        /// Pobiera listê jednostek organizacyjnych po typie
        /// </summary>
        /// <param name="serviceTypeId">Typ jednostki organizacyjnej</param>
        /// <param name="aliveValuesOnly">Czy uwzglêdniaæ tylko jednostki organizacyjne niepodlegaj±ce wyeliminowaniu</param>
        /// <returns>Lista jednostek organizacyjnych</returns>
        public override List<OrganizationUnit> GetOUsByOUType(long serviceTypeId, bool aliveValuesOnly)
        {
            // Filters on the unit's own TYPE_ID, the same column the FILTERED_OU join uses to
            // reach its dictionary entry.
            string customWhere = @"OU.TYPE_ID = @service_type_id AND OU.F_DELETED = 'N'";

            if (aliveValuesOnly)
                customWhere = @"OU.TYPE_ID = @service_type_id AND OU.F_DELETED = 'N' AND OU.date_from <= @current_date AND (OU.date_to >= @current_date OR OU.date_to IS NULL)";

            return GetValuesBySqlStatement(GetOuSqlByCustomWhere(customWhere), aliveValuesOnly, new List<DBParameter>(new DBParameter[] { new DBParameter("service_type_id", serviceTypeId) }));
        }

        /// <summary>
        /// Pobiera listê jednostek organizacyjnych podlegaj±cych danej jednostce organizacyjnej lub pasuj±cych do typu
        /// </summary>
        /// <param name="parentId">Id jednostki nadrzêdnej (OUKind)</param>
        /// <param name="serviceTypeId">Typ jednostki organizacyjnej</param>
        /// <param name="aliveValuesOnly">Czy uwzglêdniaæ tylko jednostki organizacyjne niepodlegaj±ce wyeliminowaniu</param>
        /// <returns>Lista jednostek organizacyjnych</returns>
        public override List<OrganizationUnit> GetOUsByParentId(long parentId, long? serviceTypeId, bool aliveValuesOnly)
        {
            string customWhere = string.Empty;
            List<DBParameter> parameters = new List<DBParameter>();
            // Without a type, returns direct children by PARENT_ID. OU.ID <> parent_id drops the
            // parent itself, since a root's PARENT_ID equals its own ID.
            if (serviceTypeId == null)
            {
                customWhere = @"OU.PARENT_ID = @parent_id AND OU.ID <> @parent_id AND OU.F_DELETED = 'N'";
                if (aliveValuesOnly)
                    customWhere = @"OU.PARENT_ID = @parent_id AND OU.ID <> @parent_id AND OU.F_DELETED = 'N' AND OU.date_from <= @current_date AND (OU.date_to >= @current_date OR OU.date_to IS NULL)";
            }
            else
            {
                // With a type, returns units of that type listed under the parent in
                // SWD_OU_PARENT, skipping rows that link a unit to itself.
                customWhere = @"OU.type_id = @service_type_id AND OU.F_DELETED = 'N' AND OU.ID IN (SELECT ou_id FROM SWD_OU_PARENT WHERE ou_parent_id = @parent_id AND ou_id <> ou_parent_id)";
                if (aliveValuesOnly)
                    customWhere = @"OU.type_id = @service_type_id AND OU.F_DELETED = 'N' AND OU.date_from <= @current_date AND (OU.date_to >= @current_date OR OU.date_to IS NULL) AND OU.ID IN (SELECT ou_id FROM SWD_OU_PARENT WHERE ou_parent_id = @parent_id AND ou_id <> ou_parent_id)";

                parameters.Add(new DBParameter("service_type_id", serviceTypeId));
            }
            parameters.Add(new DBParameter("parent_id", parentId));

            return GetValuesBySqlStatement(GetOuSqlByCustomWhere(customWhere), aliveValuesOnly, parameters);
        }

        /// <summary>
        /// Pobiera listê jednostek organizacyjnych wykonuj±cych daw us³ugê
        /// </summary>
        /// <param name="serviceId">Id us³ugi</param>
        /// <param name="aliveValuesOnly">Czy uwzglêdniaæ tylko jednostki organizacyjne niepodlegaj±ce wyeliminowaniu</param>
        /// <returns>Lista jednostek organizacyjnych</returns>
        public override List<OrganizationUnit> GetOUsByService(long serviceId, bool aliveValuesOnly)
        {
            // DV is the dictionary entry of the unit's type, joined inside FILTERED_OU. Its VALUE1
            // must equal the service id.
            string customWhere = @"DV.VALUE1 = @service_id AND OU.F_DELETED = 'N'";

            if (aliveValuesOnly)
                customWhere = @"DV.VALUE1 = @service_id AND OU.F_DELETED = 'N' AND OU.date_from <= @current_date AND (OU.date_to >= @current_date OR OU.date_to IS NULL)";

            // The service id is bound as a string, because it is compared with DV.VALUE1.
            return GetValuesBySqlStatement(GetOuSqlByCustomWhere(customWhere), aliveValuesOnly, new List<DBParameter>(new DBParameter[] { new DBParameter("service_id", serviceId.ToString()) }));
        }

        /// <summary>
	    /// Pobiera wpisy g³ównych jednostek organizacyjnych (centrów stroSenia) dla danej us³ugi
	    /// </summary>
	    /// <param name="serviceId">Id u¿³ugi</param>
	    /// <param name="aliveValuesOnly">Czy uwzglêdniaæ tylko jednostki organizacyjne niepodlegaj±ce wyeliminowaniu</param>
		/// <returns>Lista jednostek organizacyjnych</returns>
        public override List<OrganizationUnit> GetRootsByService(long? serviceId, bool aliveValuesOnly)
        {
            string customWhere = string.Empty;
            List<DBParameter> parameters = new List<DBParameter>();

            // A root is a unit whose parent_id equals its own id. With no service id, all
            // undeleted roots are returned.
            if (serviceId == null)
            {
                customWhere =
                    @"OU.parent_id = OU.id AND OU.F_DELETED = 'N'";
                if (aliveValuesOnly)
                {
                    customWhere =
                  @"OU.parent_id = OU.id AND OU.F_DELETED = 'N' AND OU.date_from <= @current_date AND (OU.date_to >= @current_date OR OU.date_to IS NULL)";
                }
            }
            else
            {
                // With a service id, roots are further limited to those whose type dictionary
                // entry has VALUE1 equal to that id, bound as text.
                customWhere =
                    @"OU.parent_id = OU.id AND DV.VALUE1 = @service_id AND OU.F_DELETED = 'N'";
                if (aliveValuesOnly)
                {
                    customWhere =
                        @"OU.parent_id = OU.id AND DV.VALUE1 = @service_id AND OU.F_DELETED = 'N' AND OU.date_from <= @current_date AND (OU.date_to >= @current_date OR OU.date_to IS NULL)";
                }

                parameters.Add(new DBParameter("service_id", serviceId.Value.ToString()));
            }

            return GetValuesBySqlStatement(GetOuSqlByCustomWhere(customWhere), aliveValuesOnly, parameters);
        }

        /// <summary>
        /// Pobiera listê jednostek organizacyjnych po nazwie i/lub numerze
        /// </summary>
        /// <param name="name">Nazwa jednostki</param>
        /// <param name="number">Numer jednostki</param>
        /// <param name="aliveValuesOnly">Czy uwzglêdniaæ tylko jednostki organizacyjne niepodlegaj±ce wyeliminowaniu</param>
        /// <param name="cprOnly">Czy brac pod uwage tylko CPR</param>
        /// <returns>Lista jednostek organizacyjnych</returns>
        public override List<OrganizationUnit> GetOUsByNameOrNumber(string name, string number, bool aliveValuesOnly, bool cprOnly)
        {
            #region special chars in name

            // Rebuilds the name so that each run of characters that are not letters or digits
            // becomes a single '%' wildcard. Letters, including national ones, and digits are
            // kept. For "St. Jan", the ". " run becomes one '%', giving "St%Jan".
            if (!String.IsNullOrEmpty(name))
            {
                char[] nameChars = name.ToCharArray();
                name = String.Empty;

                for (int i = 0; i < nameChars.Length; i++)
                {
                    if (!Char.IsLetter(nameChars[i]) && !Char.IsDigit(nameChars[i]))
                    {
                        // A special character adds '%' only when the previous position was not
                        // already a special character, which collapses runs into one wildcard.
                        if (i == 0 || nameChars[i - 1] != '%') // wstawiamy jeden '%' w miejscu znaków specjalnych, gdy wystêpuj± po sobie
                        {
                            name += "%";
                        }
                        // Marks this position as '%' so the next character sees that a special
                        // character preceded it.
                        nameChars[i] = '%';
                    }
                    else
                    {
                        name += nameChars[i].ToString();
                    }
                }
            }

            #endregion

            #region clear quotes

            RemoveSingleQuots(ref name);
            RemoveSingleQuots(ref number);

            #endregion

            #region WHERE Clause

            string likeWhere = String.Empty;
            string customWhere = String.Empty;
            List<DBParameter> parameters = new List<DBParameter>();

            // With both name and number, a unit matches if either one matches. Both comparisons
            // upper-case the column and the phrase, so the match ignores case.
            if (!String.IsNullOrEmpty(name) && !String.IsNullOrEmpty(number))
            {
                likeWhere += " AND (UPPER(OU.name) LIKE @name_phrase OR UPPER(OU.ou_nr) LIKE @number_phrase)";
                // The phrase is wrapped in '%' on both sides, so "st%jan" becomes "%ST%JAN%" and
                // matches anywhere in the name.
                parameters.Add(new DBParameter("name_phrase", String.Format("%{0}%", name.ToUpper())));
                parameters.Add(new DBParameter("number_phrase", String.Format("%{0}%", number.ToUpper())));
            }
            else
            {
                // With only one of the two given, just that condition is added. With neither
                // given, no LIKE filter applies and every undeleted unit in range is returned.
                if (!String.IsNullOrEmpty(name))
                {
                    likeWhere += " AND UPPER(OU.name) LIKE @name_phrase";
                    parameters.Add(new DBParameter("name_phrase", String.Format("%{0}%", name.ToUpper())));
                }
                if (!String.IsNullOrEmpty(number))
                {
                    likeWhere += " AND UPPER(OU.ou_nr) LIKE @number_phrase";
                    parameters.Add(new DBParameter("number_phrase", String.Format("%{0}%", number.ToUpper())));
                }
            }
            // The LIKE conditions already start with AND, so they are appended right after the
            // base deletion and, when alive values are requested, date-window filter.
            if (aliveValuesOnly)
                customWhere = @"OU.F_DELETED = 'N' AND OU.date_from <= @current_date AND (OU.date_to >= @current_date OR OU.date_to IS NULL)"
                    + likeWhere;
            else
                customWhere = @"OU.F_DELETED = 'N'"
                    + likeWhere;

            // Restricts the result to units flagged with F_CPR = 'Y'.
            if (cprOnly)
                customWhere += " AND OU.F_CPR = 'Y'";

            #endregion
            
            // Name and number reach the SQL only through @name_phrase and @number_phrase.
            return GetValuesBySqlStatement(GetOuSqlByCustomWhere(customWhere), aliveValuesOnly, parameters);
        }

        #endregion
        #region public override methods

        /// <summary>
        /// Klonowanie
        /// </summary>
        public override Object Clone()
        {
            // Builds an instance of this Oracle type, so the copy keeps these query overrides, and
            // lets CloneBusinessService fill it.
            OUDictionaryServiceOracleImpl newInstance = new OUDictionaryServiceOracleImpl();

            this.CloneBusinessService(newInstance);

            return newInstance;
        }

        #endregion
        #region private methods

        private string GetOuSqlByCustomWhere(string customWhere)
        {
            // FILTERED_OU picks the matching IDs first, and the wide SELECT and LEFT JOINs run
            // only for those IDs. The inner JOIN to SWD_CAT_DICTIONARY_VALUES lets a WHERE
            // fragment refer to DV columns, and it drops units whose TYPE_ID has no dictionary
            // row. customWhere is inserted as SQL text, so it must be one of the fixed fragments
            // above, with values passed as parameters.
            return 
                @"WITH FILTERED_OU AS
                          (SELECT OU.ID
                           FROM SWD_OU_ORGANIZATION_UNITS OU
                           JOIN SWD_CAT_DICTIONARY_VALUES DV ON DV.ID = OU.TYPE_ID
                           WHERE " + customWhere + ") " 
                
                + SelectSQL + 
                  " FROM FILTERED_OU FOU JOIN SWD_OU_ORGANIZATION_UNITS OU ON OU.ID = FOU.ID " + JoinSQL;
        }

        #endregion
    }


}
