/*
 * Loads organization units from a Firebird 2.5 schema for the inherited OU dictionary service,
 * together with each unit's address, PSP unit, contact object and register name. SelectOUPhrase
 * holds one wide SELECT over JEDNOSTKI with LEFT JOINs and no WHERE. Each lookup method appends
 * its own JOIN and WHERE text, collects named DBParameters and hands both to the inherited
 * GetValuesBySqlStatement. Units are addressed by a single long id, which the methods split into
 * the ID and ID_PROD key columns. The last method instead reads ids and names from another table
 * into a Hashtable, using a condition supplied by the caller.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;

using Obvetor.ObraTix.Services.Implementation.Dictionaries;
using Obvetor.ObraTix.Model.Entities.Dictionaries;
using Obvetor.ObraTix.Model;
using Obvetor.ObraTix.Model.Abstract;
using Obvetor.ObraTix.Model.Entities.OU;
using Obvetor.ObraTix.Services.Facade;
using Obvetor.ObraTix.Services.Abstract;
using Obvetor.ObraTix.ServicesFirebird.Implementation.Dictionaries;

namespace Obvetor.ObraTix.ServicesFirebird25.Implementation.Dictionaries
{
    /// <summary>
    /// Klasa realizująca operacje zwiazane z podpisanym obiektem OU dla bazy danych Firebird
    /// </summary>
    public class OUDictionaryServiceFirebird25Impl : OUDictionaryServiceFirebirdImpl
    {
        /// <summary>
        /// Gets the select OU phrase.
        /// </summary>
        /// <value>The select OU phrase.</value>
        protected override string SelectOUPhrase
        {
            // Alias suffixes group the columns by source: _1 for the unit, _2 for its address
            // (OA), _3 for its PSP unit with TABELA8/TABELA9 extras (OP, T8, T9) and _4 for the
            // address's contact object (CO). This keeps same-named columns such as REC_VER_NO
            // apart. Each (id, prod) key pair goes through convert_old_id_to_new, and its full_id
            // is selected, so identifiers leave the query as one value. All joins are LEFT and
            // require F_DELETED = 'N', so a unit without an address or PSP row still comes back,
            // with those columns null.
            get
            {
                // CHILDREN_COUNT_1 counts non-deleted units whose pop/pop_prod pair points at this
                // unit, leaving out the unit itself when it names itself as parent. The T8 CASE
                // expressions map a value of 1 to 'Y' and anything else, including null from a
                // missing row, to 'N'.
                return string.Format(@"SELECT
                        (SELECT full_id FROM convert_old_id_to_new(OU.id, OU.id_prod)) AS ID_1,
                        (SELECT full_id FROM convert_old_id_to_new(OU.pop, OU.pop_prod)) AS PARENT_ID_1,
                        OU.TYPE_ID AS TYPE_ID_1,
                        OU.nr_jrg AS OU_NR_1,
                        OU.nazwa AS NAME_1,
                        OU.NAME_FULL AS NAME_FULL_1,
                        OU.REC_VER_NO AS REC_VER_NO_1,
                        OU.CREATED AS CREATED_1,
                        OU.CREATOR_ID AS CREATOR_ID_1,
                        OU.MODIFIED AS MODIFIED_1,
                        OU.MODIFIER_ID AS MODIFIER_ID_1,
                        OU.F_DELETED AS F_DELETED_1,
                        OU.REC_OWNER AS REC_OWNER_1,
                        OU.transfer_id AS ACTIVE_TRANSFER_ID_1,
                        OU.DATE_FROM AS DATE_FROM_1,
                        OU.DATE_TO AS DATE_TO_1,
                        OU.id_adm AS ADM_ID_1,
                        OU.ksrg AS F_KSRG_1,
                        OU.DELETION_REASON AS DELETION_REASON_1,
                        OU.DB_PROD AS DB_PROD_1,
                        OU.F_CPR AS F_CPR_1,
                        (SELECT full_id FROM convert_old_id_to_new(OU.related_ou_id, OU.related_ou_id_prod)) AS RELATED_OU_ID_1,
                        ODN.DB_NAME AS DB_NAME_1,
                        (SELECT FIRST 2 COUNT(OU2.ID)
                         FROM JEDNOSTKI OU2
                         WHERE OU2.pop = OU.id AND OU2.pop_prod = OU.id_prod AND OU2.F_DELETED = 'N'
                            AND (OU2.id != OU.id OR OU2.id_prod != OU.id_prod)) AS CHILDREN_COUNT_1,
                        OA.ID AS ID_2,
                        (SELECT full_id FROM convert_old_id_to_new(OA.id_jedn, OA.id_prod_jedn)) AS OU_ID_2,
                        OA.CONTACT_OBJECT_ID AS CONTACT_OBJECT_ID_2,
                        OA.REC_VER_NO AS REC_VER_NO_2,
                        OA.CREATED AS CREATED_2,
                        OA.CREATOR_ID AS CREATOR_ID_2,
                        OA.MODIFIED AS MODIFIED_2,
                        OA.MODIFIER_ID AS MODIFIER_ID_2,
                        OA.F_DELETED AS F_DELETED_2,
                        OA.REC_OWNER AS REC_OWNER_2,
                        OA.transfer_id AS ACTIVE_TRANSFER_ID_2,
                        (SELECT full_id FROM convert_old_id_to_new(OP.id, OP.id_prod)) AS ID_3,
                        (SELECT full_id FROM convert_old_id_to_new(OP.id, OP.id_prod)) AS OU_ID_3,
                        OP.kategoria AS CATEGORY_3,
                        OP.kryptonim AS CRYPTONYM_3,
                        OP.kanal AS RCTCSS_CHANNEL_3,
                        OP.powterch AS PROTECTED_AREA_3,
                        OP.lmieszktch AS PROTECTED_CITIZENS_3,
                        OP.REC_VER_NO AS REC_VER_NO_3,
                        OP.CREATED AS CREATED_3,
                        OP.CREATOR_ID AS CREATOR_ID_3,
                        OP.MODIFIED AS MODIFIED_3,
                        OP.MODIFIER_ID AS MODIFIER_ID_3,
                        OP.F_DELETED AS F_DELETED_3,
                        OP.REC_OWNER AS REC_OWNER_3,
                        OP.transfer_id AS ACTIVE_TRANSFER_ID_3,
                        T8.ilosc AS OSP_MEMBER_COUNT_3,
                        T8.dow AS OSP_COMMANDER_COUNT_3,
                        T8.naczel AS OSP_CHIEF_COUNT_3,
                        T8.straz AS OSP_FIREMAN_COUNT_3,
                        T8.silnik AS OSP_ENGINE_TRAINED_COUNT_3,
                        T8.kurs AS OSP_OTHER_COURSES_COUNT_3,
                        T8.ratmed AS OSP_MEDICAL_TRAINING_COUNT_3,
                        CASE WHEN T8.alar = 1 THEN 'Y' ELSE 'N' END AS F_OSP_PHONE_3,
                        CASE WHEN T8.ciep_b = 1 THEN 'Y' ELSE 'N' END AS F_OSP_HEATING_3,
                        CASE WHEN T8.nr_sel = 1 THEN 'Y' ELSE 'N' END AS F_OSP_DSP_3,
                        T8.dsp15 AS OSP_DSP_CODE_3,
                        T8.dsp15t AS OSP_DSP_TEST_CODE_3,
                        T8.adr_pager AS OSP_DSP_PAGER_3,
                        CASE WHEN T8.syr = 1 THEN 'Y' ELSE 'N' END AS F_OSP_ALARM_3,
                        T8.pager AS OSP_PAGER_COUNT_3,
                        CASE WHEN T8.rad = 1 THEN 'Y' ELSE 'N' END AS F_OSP_RADIO_3,
                        T8.boks AS OSP_OVERNIGHT_COUNT_3,
                        T8.miesz AS OSP_LIVING_ROOM_COUNT_3,
                        T8.pow_b AS OSP_BETWEEN_COUNT_3,
                        T8.dyzur AS OSP_BETWEEN_INPLACE_COUNT_3,
                        T8.kier AS OSP_DRIVERS_COUNT_3,
                        T9.podmiot AS ZSP_ENTITY_NAME_3,
                        T9.data_z1 AS ZSP_FIRST_ACCEPT_DATE_3,
                        T9.organ1 AS ZSP_FIRST_ACCEPT_ENTITY_NAME_3,
                        T9.data_u1 AS ZSP_FIRST_REGULATIONS_DATE_3,
                        T9.data_z2 AS ZSP_LAST_ACCEPT_DATE_3,
                        T9.organ2 AS ZSP_LAST_ACCEPT_ENTITY_NAME_3,
                        T9.data_u2 AS ZSP_LAST_REGULATIONS_DATE_3,
                        OP.SHIFT_SYSTEM_ID AS SHIFT_SYSTEM_ID_3,
                        T8.data_k AS OSP_KSRG_SINCE_3,
                        T8.decyzj AS OSP_KSRG_DOCUMENT_3,
                        OP.MSG_DIRECT AS MSG_DIRECT_3,
                        (SELECT full_id FROM convert_old_id_to_new(OP.msg_direct_2_ou_id, OP.msg_direct_2_ou_id_prod)) AS MSG_REDIRECT_2_OU_ID_3,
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
                        CO.transfer_id AS ACTIVE_TRANSFER_ID_4,
                        CO.CONTACT_OBJECT_SUBTYPE_ID AS CONTACT_OBJECT_SUBTYPE_ID_4,
                        CO.PERSONAL_DATA_SOURCE AS PERSONAL_DATA_SOURCE_4,
                        (SELECT full_id FROM convert_old_id_to_new(CO.bsis_id, CO.bsis_id_prod)) AS BSIS_ID_4,
                        CO.PESEL AS PESEL_4, 
                        CO.NIP AS NIP_4, 
                        CO.EU_NIP AS EU_NIP_4, 
                        CO.REGON AS REGON_4,
                        CO.PERSONAL_DATA_DATE AS PERSONAL_DATA_DATE_4,
                        CO.F_PERSONAL_DATA_COLLECT_OK AS F_PERSONAL_DATA_COLLECT_OK_4,
                        (SELECT full_id FROM convert_old_id_to_new(OA.id_jedn, OA.id_prod_jedn)) AS BOUND_OU_ID_4
                    FROM JEDNOSTKI OU
                    LEFT JOIN OU_ADDRESS OA ON OA.id_jedn = OU.id AND OA.id_prod_jedn = OU.id_prod AND OA.F_DELETED = 'N'
                    LEFT JOIN JEDN_PSP OP ON OP.id = OU.id AND OP.id_prod = OU.id_prod AND OP.F_DELETED = 'N'
                    LEFT JOIN TABELA8 T8 ON T8.id = OP.id and T8.id_prod = OP.id_prod AND T8.F_DELETED = 'N'
                    LEFT JOIN TABELA9 T9 ON T9.id = OP.id and T9.id_prod = OP.id_prod AND T9.F_DELETED = 'N'
                    LEFT JOIN CONTACT_OBJECTS CO ON CO.ID = OA.CONTACT_OBJECT_ID AND CO.F_DELETED = 'N'
                    LEFT JOIN OU_DB_NAMES ODN ON ODN.DB_PROD = OU.DB_PROD AND ODN.F_DELETED = 'N' ");
            }
        }

        #region IBusinessService Members

        /// <summary>
        /// Clones this instance.
        /// </summary>
        /// <returns></returns>
        public override object Clone()
        {
            // Constructing this concrete type keeps the Firebird 2.5 query overrides in the clone;
            // the inherited CloneBusinessService receives the new instance before it is returned.
            var clonedService = new OUDictionaryServiceFirebird25Impl();
            base.CloneBusinessService(clonedService);
            return clonedService;
        }

        #endregion

        #region IOUDictionaryService Members

        /// <summary>
        /// Pobiera jednostkę organizacyjną po ID.
        /// </summary>
        /// <param name="ouId">Identyfikator OU.</param>
        /// <returns>jednostka organizacyjna.</returns>
        public override OrganizationUnit GetOUById(long ouId)
        {
            // The combined id is split by 1000000: for 12000034, ID is 12 and ID_PROD is 34. No
            // F_DELETED or date condition is added, so the lookup matches the unit whatever its
            // state.
            var whereClause = SelectOUPhrase + " WHERE OU.ID = @ou_id AND OU.ID_PROD = @ou_id_prod";

            var queryParameters = new List<DBParameter>
            {
                new DBParameter("ou_id", Convert.ToInt64(ouId / 1000000L)),
                new DBParameter("ou_id_prod", Convert.ToInt32(ouId % 1000000L))
            };

            // The alive flag is false here, and only the split id pair is bound.
            List<OrganizationUnit> ouList = GetValuesBySqlStatement(whereClause, false, queryParameters);
            // Returns the first entry of the list, or null when no unit matches.
            if (ouList.Count > 0)
                return ouList[0];

            return null;
        }

        /// <summary>
        /// Pobiera listę jednostek organizacyjnych po id
        /// </summary>
        /// <param name="ouIds">identyfikatory jednostek</param>
        /// <returns>listę jednostek organizacyjnych, które spełniają warunek wyszukiwania</returns>
        public override List<OrganizationUnit> GetOUsByIds(List<long> ouIds)
        {
            // Conditions are OR-ed, one per id, so a unit matching any listed pair is returned;
            // dates and the deleted flag are not filtered.
            var whereClause = SelectOUPhrase + " WHERE ";
            var queryParameters = new List<DBParameter>();
            // Index-suffixed parameter names keep each pair bound separately. For [5000001,
            // 7000002] the clause becomes (OU.ID = @ou_id_0 AND OU.ID_PROD = @ou_id_prod_0) OR
            // (OU.ID = @ou_id_1 AND OU.ID_PROD = @ou_id_prod_1), with values 5/1 and 7/2.
            for (var i = 0; i < ouIds.Count; i++)
            {
                if (i != 0)
                    whereClause += " OR ";

                whereClause += "(OU.ID = @ou_id_" + i + " AND OU.ID_PROD = @ou_id_prod_" + i + ")";
                queryParameters.Add(new DBParameter("ou_id_" + i, Convert.ToInt64(ouIds[i] / 1000000L)));
                queryParameters.Add(new DBParameter("ou_id_prod_" + i, Convert.ToInt32(ouIds[i] % 1000000L)));
            }

            return GetValuesBySqlStatement(whereClause, false, queryParameters);
        }

        /// <summary>
        /// Pobiera listę jednostek organizacyjnych podległych odpowiedniemu ADM-owi.
        /// </summary>
        /// <param name="admId">Identyfikator ADM-a.</param>
        /// <param name="aliveValuesOnly">if set to <c>true</c> [alive values only].</param>
        /// <returns>lista jednostek organizacyjnych.</returns>
        public override List<OrganizationUnit> GetOUsByADM(long admId, bool aliveValuesOnly)
        {
            // Both variants exclude deleted units. The alive variant also requires date_from on or
            // before @current_date, and date_to on or after it or null.
            var whereClause = SelectOUPhrase + " WHERE OU.ID_ADM = @adm_id AND OU.F_DELETED = 'N'";
            if (aliveValuesOnly)
                whereClause = SelectOUPhrase +
                              " WHERE OU.ID_ADM = @adm_id AND OU.F_DELETED = 'N' AND OU.date_from <= @current_date AND (OU.date_to >= @current_date OR OU.date_to IS NULL)";

            // adm_id is bound unsplit, because it is compared with the single ID_ADM column.
            var queryParameters = new List<DBParameter>
            {
                new DBParameter("adm_id", admId)
            };

            // @current_date is not put into queryParameters here. Only the alive statement
            // references it, and aliveValuesOnly is passed on together with that statement.
            return GetValuesBySqlStatement(whereClause, aliveValuesOnly, queryParameters);
        }

        /// <summary>
        /// Pobiera listę jednostek organizacyjnych podległych odpowiedniej usłudze.
        /// </summary>
        /// <param name="serviceId">Identyfikator usługi.</param>
        /// <param name="aliveValuesOnly">if set to <c>true</c> [alive values only].</param>
        /// <returns>lista jednostek organizacyjnych.</returns>
        public override List<OrganizationUnit> GetOUsByService(long serviceId, bool aliveValuesOnly)
        {
            // The inner JOIN to DICTIONARY_VALUES keeps only units whose TYPE_ID has a dictionary
            // row, and the service is matched through that row's VALUE1.
            var whereClause = SelectOUPhrase + " JOIN DICTIONARY_VALUES DV ON DV.ID = OU.TYPE_ID WHERE DV.VALUE1 = @service_id AND OU.F_DELETED = 'N'";
            if (aliveValuesOnly)
                whereClause = SelectOUPhrase + " JOIN DICTIONARY_VALUES DV ON DV.ID = OU.TYPE_ID WHERE DV.VALUE1 = @service_id AND OU.F_DELETED = 'N' AND OU.date_from <= @current_date AND (OU.date_to >= @current_date OR OU.date_to IS NULL)";

            // The service id is bound as its decimal string, for example 7 as "7", for the
            // comparison with DV.VALUE1.
            var queryParameters = new List<DBParameter>
            {
                new DBParameter("service_id", serviceId.ToString())
            };

            return GetValuesBySqlStatement(whereClause, aliveValuesOnly, queryParameters);
        }

        /// <summary>
        /// Pobiera listę jednostek organizacyjnych nadległych dla wszystkich jednostek organizacyjnych,
        ///  reprezentujących daną służbę (jeśli służba nie jest podana - dla wszystkich jednostek).
        /// </summary>
        /// <param name="serviceId">Identyfikator usługi.</param>
        /// <param name="aliveValuesOnly">if set to <c>true</c> [alive values only].</param>
        /// <returns>lista jednostek organizacyjnych.</returns>
        public override List<OrganizationUnit> GetRootsByService(long? serviceId, bool aliveValuesOnly)
        {
            // Roots are units whose parent pair pop/pop_prod is 0/0. Without a service the query
            // spans every non-deleted root; otherwise the DICTIONARY_VALUES join narrows it to
            // roots of that service.
            var whereClause = string.Empty;
            var queryParameters = new List<DBParameter>();
            if (!serviceId.HasValue)
            {
                whereClause = SelectOUPhrase + " WHERE OU.pop = 0 AND OU.pop_prod = 0 AND OU.F_DELETED = 'N'";
                if (aliveValuesOnly)
                    whereClause = SelectOUPhrase + " WHERE OU.pop = 0 AND OU.pop_prod = 0 AND OU.F_DELETED = 'N' AND OU.date_from <= @current_date AND (OU.date_to >= @current_date OR OU.date_to IS NULL)";
            }
            else
            {
                whereClause = SelectOUPhrase + " JOIN DICTIONARY_VALUES DV ON DV.ID = OU.TYPE_ID WHERE OU.pop = 0 AND OU.pop_prod = 0 AND DV.VALUE1 = @service_id AND OU.F_DELETED = 'N'";
                if (aliveValuesOnly)
                    whereClause = SelectOUPhrase + " JOIN DICTIONARY_VALUES DV ON DV.ID = OU.TYPE_ID WHERE OU.pop = 0 AND OU.pop_prod = 0 AND DV.VALUE1 = @service_id AND OU.F_DELETED = 'N' AND OU.date_from <= @current_date AND (OU.date_to >= @current_date OR OU.date_to IS NULL)";

                // service_id is bound only in the branch whose statement references it.
                queryParameters.Add(new DBParameter("service_id", serviceId.Value.ToString()));
            }

            return GetValuesBySqlStatement(whereClause, aliveValuesOnly, queryParameters);
        }

        /// <summary>
        /// Pobiera listę jednostek organizacyjnych odpowiedniego typu.
        /// </summary>
        /// <param name="serviceTypeId">Identyfikator typu jednostki.</param>
        /// <param name="aliveValuesOnly">if set to <c>true</c> [alive values only].</param>
        /// <returns>lista jednostek organizacyjnych.</returns>
        public override List<OrganizationUnit> GetOUsByOUType(long serviceTypeId, bool aliveValuesOnly)
        {
            // Matches OU.TYPE_ID directly, without the DICTIONARY_VALUES join the service lookups
            // use.
            var whereClause = SelectOUPhrase + " WHERE OU.TYPE_ID = @service_type_id AND OU.F_DELETED = 'N'";
            if (aliveValuesOnly)
                whereClause = SelectOUPhrase + " WHERE OU.TYPE_ID = @service_type_id AND OU.F_DELETED = 'N' AND OU.date_from <= @current_date AND (OU.date_to >= @current_date OR OU.date_to IS NULL)";

            // serviceTypeId is bound as a number, unlike the text-bound service_id.
            var queryParameters = new List<DBParameter>
            {
                new DBParameter("service_type_id", serviceTypeId)
            };

            return GetValuesBySqlStatement(whereClause, aliveValuesOnly, queryParameters);
        }

        /// <summary>
        /// Pobiera listę jednostek organizacyjnych należących bezpośrednio do jednostki organizacyjnej
        /// parent o identyfikatorze parentId oraz danego typu lub wszystkich typów. 
        /// </summary>
        /// <param name="parentId">Identyfikator jednostki nadrzędnej.</param>
        /// <param name="serviceTypeId">Identyfikator typu jednostki OU. Jeśli null to brane będą wszysktie typy usług.</param>
        /// <param name="aliveValuesOnly">if set to <c>true</c> [alive values only].</param>
        /// <returns>lista jednostek organizacyjnych.</returns>
        public override List<OrganizationUnit> GetOUsByParentId(long parentId, long? serviceTypeId, bool aliveValuesOnly)
        {
            // Without a type, children are units whose own pop/pop_prod pair equals the split
            // parent id. With a type, the link goes through JEDN_PARENT rows whose ID_P/ID_PROD_P
            // pair is the parent. Both variants exclude the parent row itself.
            string whereClause;
            var queryParameters = new List<DBParameter>();
            if (!serviceTypeId.HasValue)
            {
                whereClause = SelectOUPhrase + " WHERE OU.pop = @parent_id AND OU.pop_prod = @parent_id_prod AND (OU.ID <> @parent_id OR OU.ID_PROD <> @parent_id_prod) AND OU.F_DELETED = 'N'";
                if (aliveValuesOnly)
                    whereClause = SelectOUPhrase + " WHERE OU.pop = @parent_id AND OU.pop_prod = @parent_id_prod AND (OU.ID <> @parent_id OR OU.ID_PROD <> @parent_id_prod) AND OU.F_DELETED = 'N' AND OU.date_from <= @current_date AND (OU.date_to >= @current_date OR OU.date_to IS NULL)";
            }
            else
            {
                // The inner join to JEDN_PARENT drops typed units that have no link row for this
                // unit.
                whereClause = SelectOUPhrase + @" JOIN JEDN_PARENT JP ON JP.ID = OU.ID AND JP.ID_PROD = OU.ID_PROD 
                    WHERE OU.type_id = @service_type_id AND OU.F_DELETED = 'N' AND (OU.ID <> @parent_id OR OU.ID_PROD <> @parent_id_prod) AND JP.ID_P = @parent_id AND JP.ID_PROD_P = @parent_id_prod";
                if (aliveValuesOnly)
                    whereClause = SelectOUPhrase + @" JOIN JEDN_PARENT JP ON JP.ID = OU.ID AND JP.ID_PROD = OU.ID_PROD 
                        WHERE OU.type_id = @service_type_id AND OU.F_DELETED = 'N' AND OU.date_from <= @current_date AND (OU.date_to >= @current_date OR OU.date_to IS NULL) AND (OU.ID <> @parent_id OR OU.ID_PROD <> @parent_id_prod) AND JP.ID_P = @parent_id AND JP.ID_PROD_P = @parent_id_prod";

                queryParameters.Add(new DBParameter("service_type_id", serviceTypeId.Value));
            }

            // The parent pair is bound after either branch because both statements use it; for
            // 3000017, parent_id is 3 and parent_id_prod is 17.
            queryParameters.Add(new DBParameter("parent_id", Convert.ToInt64(parentId / 1000000L)));
            queryParameters.Add(new DBParameter("parent_id_prod", Convert.ToInt32(parentId % 1000000L)));

            return GetValuesBySqlStatement(whereClause, aliveValuesOnly, queryParameters);
        }

        /// <summary>
        /// Pobiera listę jednostek organizacyjnych, do których należy bezpośrednio jednostka organizacyjna childId 
        /// o danym typie lub wszystkich typach.
        /// </summary>
        /// <param name="childId">Identyfikator jednostki bezpośrednio w niej zawartej.</param>
        /// <param name="parentType">Typ jednostki nadrzędnej. Jeśli null to brane będą wszysktie typy usług.</param>
        /// <returns>listę jednostek organizacyjnych.</returns>
        public override List<OrganizationUnit> GetOUParentByChildIdAndType(long childId, long? parentType)
        {
            // Walks JEDN_PARENT in the opposite direction. The row keyed by the child pair
            // supplies ID_P/ID_PROD_P, and the unit with that pair is returned, never the child
            // itself.
            var whereClause = string.Empty;
            var queryParameters = new List<DBParameter>();
            if (!parentType.HasValue)
                whereClause = SelectOUPhrase + @" JOIN JEDN_PARENT JP ON JP.ID_P = OU.ID AND JP.ID_PROD_P = OU.ID_PROD 
                    WHERE OU.F_DELETED = 'N' AND (OU.ID <> @child_id OR OU.ID_PROD <> @child_id_prod) AND JP.ID = @child_id AND JP.ID_PROD = @child_id_prod";
            else
            {
                whereClause = SelectOUPhrase + @" JOIN JEDN_PARENT JP ON JP.ID_P = OU.ID AND JP.ID_PROD_P = OU.ID_PROD 
                    WHERE OU.F_DELETED = 'N' AND OU.TYPE_ID = @parent_type AND (OU.ID <> @child_id OR OU.ID_PROD <> @child_id_prod) AND JP.ID = @child_id AND JP.ID_PROD = @child_id_prod";

                // parent_type is bound only in the branch that filters OU.TYPE_ID.
                queryParameters.Add(new DBParameter("parent_type", parentType.Value));
            }

            queryParameters.Add(new DBParameter("child_id", Convert.ToInt64(childId / 1000000L)));
            queryParameters.Add(new DBParameter("child_id_prod", Convert.ToInt32(childId % 1000000L)));

            // No date filter is applied here; only deleted units are left out.
            return GetValuesBySqlStatement(whereClause, false, queryParameters);
        }


        /// <summary>
        /// Pobiera listę jednostek organizacyjnych na podstawie nazwy lub numeru identyfikacyjnego (jeśli podano).
        /// </summary>
        /// <param name="name">Nazwa jednostki.</param>
        /// <param name="number">Numer identyfikacyjny jednostki.</param>
        /// <param name="aliveValuesOnly">if set to <c>true</c> [alive values only].</param>
        /// <returns>lista jednostek organizacyjnych.</returns>
        public override List<OrganizationUnit> GetOUsByNameOrNumber(string name, string number, bool aliveValuesOnly, bool cprOnly)
        {
            //Zamiana znaków innych niż litery i cyfry na '%'
            char[] chars= (name ?? string.Empty).ToCharArray();
            // For example, "Unit-3 A" becomes "Unit%3%A" and also matches "Unit 3/A". A null name
            // becomes empty, and a name of only punctuation such as "--" becomes "%%", which
            // matches every name.
            for (int i = 0; i < chars.Length; i++)
            {
                if (!char.IsLetter(chars[i]) && !char.IsDigit(chars[i]))
                    chars[i]= '%';
            }
            name = new string(chars);

            //Usunięcie pojedynczych apostrofów
            RemoveSingleQuots(ref name);
            // number is not character-mapped, so apart from the quote removal its text goes into
            // the LIKE pattern as typed.
            RemoveSingleQuots(ref number);

            var whereClausePart = string.Empty;
            var whereClausePart2 = string.Empty;
            var queryParameters = new List<DBParameter>();
            // With both terms, a unit matches on either name or number; with one term, only that
            // term filters. With neither, no extra condition is added and every non-deleted unit
            // is returned, subject to the date and CPR flags. Patterns are uppercased and wrapped
            // in %, so "jrg" becomes "%JRG%" and is compared against the uppercased column.
            if (!string.IsNullOrEmpty(name) && !string.IsNullOrEmpty(number))
            {
                whereClausePart += " AND (UPPER(OU.nazwa) LIKE @ou_name OR UPPER(OU.nr_jrg) LIKE @ou_number)";
                queryParameters.Add(new DBParameter("ou_name", "%" + name.ToUpper() + "%"));
                queryParameters.Add(new DBParameter("ou_number", "%" + number.ToUpper() + "%"));
            }
            else
            {
                if (!string.IsNullOrEmpty(name))
                {
                    whereClausePart += " AND UPPER(OU.nazwa) LIKE @ou_name";
                    queryParameters.Add(new DBParameter("ou_name", "%" + name.ToUpper() + "%"));
                }
                if (!string.IsNullOrEmpty(number))
                {
                    whereClausePart += " AND UPPER(OU.nr_jrg) LIKE @ou_number";
                    queryParameters.Add(new DBParameter("ou_number", "%" + number.ToUpper() + "%"));
                }
            }

            // whereClausePart begins with AND, so it attaches after the base F_DELETED condition
            // in either variant.
            if (aliveValuesOnly)
                whereClausePart2 = SelectOUPhrase + " WHERE OU.F_DELETED = 'N' AND OU.date_from <= @current_date AND (OU.date_to >= @current_date OR OU.date_to IS NULL)" + whereClausePart;
            else
                whereClausePart2 = SelectOUPhrase + " WHERE OU.F_DELETED = 'N'" + whereClausePart;

            // The CPR condition is appended last and applies regardless of aliveValuesOnly.
            if (cprOnly)
            {
                whereClausePart2 += " AND OU.F_CPR = 'Y'";
            }

            return GetValuesBySqlStatement(whereClausePart2, aliveValuesOnly, queryParameters);
        }

        /// <summary>
        /// Pobiera listę jednostek organizacyjnych danego centralnego rejestru
        /// </summary>
        /// <param name="dbProd">identyfikator centralnego rejestru</param>
        /// <param name="aliveValuesOnly">Flaga, czy pobierać tylko rekordy aktywne</param>
        /// <returns>listę jednostek organizacyjnych</returns>
        public override List<OrganizationUnit> GetOUsByDbProd(int dbProd, bool aliveValuesOnly)
        {
            // Filters on the same DB_PROD column that SelectOUPhrase joins to OU_DB_NAMES to
            // obtain DB_NAME.
            var whereClause = string.Empty;
            if (aliveValuesOnly)
                whereClause = SelectOUPhrase + " WHERE OU.F_DELETED = 'N' AND OU.date_from <= @current_date AND (OU.date_to >= @current_date OR OU.date_to IS NULL) AND OU.DB_PROD = @db_prod";
            else
                whereClause = SelectOUPhrase + " WHERE OU.F_DELETED = 'N' AND OU.DB_PROD = @db_prod";

            // dbProd is bound as an int and not split.
            var queryParameters = new List<DBParameter>
            {
                new DBParameter("db_prod", dbProd)
            };

            return GetValuesBySqlStatement(whereClause, aliveValuesOnly, queryParameters);
        }

        /// <summary>
        /// Pobiera listę identyfikatorów oraz nazw jednostek organizacyjnych o podanych warunkach
        /// </summary>
        /// <param name="whereClause">arunki wyszukiwania</param>
        /// <returns>listę jednostek organizacyjnych</returns>
        public override Hashtable GetOrganizationUnitsIdsByFilterWhereClause(string whereClause)
        {
            // Reads only ID and NAME from SWD_OU_ORGANIZATION_UNITS, not the JEDNOSTKI tables
            // behind SelectOUPhrase. The caller's text follows WHERE unchanged and no parameters
            // are bound, so it has to be a complete condition over alias OU.
            var connection = DBAccess.GetConnection();
            IDbCommand command = null;
            IDataReader dataReader = null;
            try
            {
                var sqlStatement = "SELECT OU.ID AS ID_1, OU.NAME AS NAME_1 FROM SWD_OU_ORGANIZATION_UNITS OU WHERE " + whereClause;
                command = DBAccess.GetCommand(connection, sqlStatement);

                dataReader = DBAccess.GetReader(command);
                var resultList = new Hashtable();
                while (dataReader.Read())
                    resultList.Add(Int64.Parse(dataReader["ID_1"].ToString()), dataReader["NAME_1"].ToString());

                return resultList;
            }
            finally
            {
                // Reader, command and connection are released here whether the loop completes or
                // throws.
                if (dataReader != null)
                    dataReader.Dispose();
                command.Dispose();
                connection.Dispose();
            }
        }

        #endregion
    }
}
