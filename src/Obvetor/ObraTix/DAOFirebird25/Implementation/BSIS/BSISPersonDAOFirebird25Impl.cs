/*
 * Supplies the Firebird SQL that BSISPersonDAOImpl uses to read BSIS persons: a bazasis row with
 * its sis_ludz person details, plus its state, contact object, storage and position rows where
 * they exist. It differs from the element query in three ways: the person table is inner-joined,
 * DETAIL_ID_1 comes from the sis_ludz row, and a contact-object group _6 is added. Read selects by
 * the bazasis key in o.Id, and ReadByDetailId by the sis_ludz key in o.DetailId. Both use the
 * folded form id * 1000000 + id_prod. Clone produces a fresh DAO of this class.
 */
using System;
using System.Linq;
using Obvetor.ObraTix.Model.Entities.BSIS;
using Obvetor.DBAccess.Facade;
using Obvetor.DBAccess;
using Obvetor.ObraTix.DAO.Implementation.BSIS;

namespace Obvetor.ObraTix.DAOFirebird25.Implementation.BSIS {
    #region BSISPersonDAOFirebird25Impl

    public class BSISPersonDAOFirebird25Impl :
                                BSISPersonDAOImpl
    {

        #region IBSISPersonDAO Members

            /// <summary>
            /// Group _1 mixes bazasis (B) and sis_ludz (BP) columns, _2 is sis_states, _3
            /// sis_storages, _5 geopos_local and _6 contact_objects. Group _4 and BOUND_OU_ID_6 are
            /// NULL on every row, and DISPATCH_REQUEST_COUNT_1 and ACTION_ICON_COLOR_2 are always
            /// 0. LATITUDE_1 and LONGITUDE_1 come from the person row, while LATITUDE_5 and
            /// LONGITUDE_5 come from geopos_local.
            /// </summary>
            public override string BsisSqlSELECT {
                get {
                    // DETAIL_ID_1 is built from BP's pair rather than B's, so unlike the element
                    // query it can differ from ID_1. It belongs to the same row that
                    // ReadByDetailId filters on. CO.bsis_id is converted through
                    // convert_old_id_to_new, while CO.ID is returned as stored. The text ends in a
                    // space because FROM is appended with no separator.
                    return @"SELECT
                        (select full_id from convert_old_id_to_new(B.id, B.id_prod)) AS ID_1,
                        (select full_id from convert_old_id_to_new(B.pop, B.pop_prod)) AS PARENT_ID_1,
                        B.rodzaj AS BSIS_TYPE_1,
                        B.BSIS_CAT_ID AS BSIS_CAT_ID_1,
                        (select full_id from convert_old_id_to_new(B.id_jedn, B.id_prod_jedn)) AS OWNER_OU_ID_1,
                        (select full_id from convert_old_id_to_new(B.id_jedn_u, B.id_prod_jedn_u)) AS USER_OU_ID_1,
                        (select full_id from convert_old_id_to_new(B.storage_id, B.storage_id_prod)) AS STORAGE_ID_1,
                        B.COMPARTMENT_ID AS COMPARTMENT_ID_1,
                        B.nazwa AS EQ_NAME_1,
                        B.LOCATION AS LOCATION_1,
                        B.nr_oper AS OPERATIVE_NO_1,
                        B.kryptonim AS CRYPTONYM_1,
                        B.ADMISSION_CERTIFICATE AS ADMISSION_CERTIFICATE_1,
                        B.EQ_CUSTOM_NAME AS EQ_CUSTOM_NAME_1,
                        B.F_INCLUDE_IN_FF AS F_INCLUDE_IN_FF_1,
                        B.F_IN_VOIVODESHIP_BASE AS F_IN_VOIVODESHIP_BASE_1,
                        B.F_MULTIPLICITY AS F_MULTIPLICITY_1,
                        B.indeks AS USER_INDEX_1,
                        B.REC_VER_NO AS REC_VER_NO_1,
                        B.CREATED AS CREATED_1,
                        B.CREATOR_ID AS CREATOR_ID_1,
                        B.MODIFIED AS MODIFIED_1,
                        B.MODIFIER_ID AS MODIFIER_ID_1,
                        B.F_DELETED AS F_DELETED_1,
                        B.REC_OWNER AS REC_OWNER_1,
                        B.TRANSFER_ID AS ACTIVE_TRANSFER_ID_1,
                        (select full_id from convert_old_id_to_new(BP.id, BP.id_prod)) AS DETAIL_ID_1,
                        BP.EMPLOYMENT_NOMINATOR AS EMPLOYMENT_NOMINATOR_1,
                        BP.EMPLOYMENT_DENOMINATOR AS EMPLOYMENT_DENOMINATOR_1,
                        BP.opis AS DESCRIPTION_1,
                        BP.dowoz AS TRANSPORT_1,
                        BP.data_start AS EMPLOYMENT_START_1,
                        BP.data_end AS EMPLOYMENT_END_1,
                        BP.data_urodz AS BIRTH_DATE_1,
                        BP.miejsce_u AS BIRTH_PLACE_1,
                        BP.imie_ojca AS FATHER_NAME_1,
                        BP.BLOOD_TYPE_CAT_ID AS BLOOD_TYPE_CAT_ID_1,
                        BP.nr_legit AS CARD_NUMBER_1,
                        BP.OCCUPATION_CAT_ID AS OCCUPATION_CAT_ID_1,
                        BP.FIRE_FIGHTER_CAT_ID AS FIRE_FIGHTER_CAT_ID_1,
                        BP.data_05 AS DATE_05_1,
                        BP.kadra AS F_CADRE_1,
                        BP.CADRE_USERID AS CADRE_USERID_1,
                        BP.wydzial AS DEPARTMENT_1,
                        BP.nr_ewid_prac AS WORKER_USERID_1,
                        BP.WORKING_SHIFT AS WORKING_SHIFT_1,
                        BP.LATITUDE AS LATITUDE_1,
                        BP.LONGITUDE AS LONGITUDE_1,
                        0 AS DISPATCH_REQUEST_COUNT_1,
                        (select full_id from convert_old_id_to_new(BS.id, BS.id_prod)) AS ID_2,
                        (select full_id from convert_old_id_to_new(BS.bsis_id, BS.bsis_id_prod)) AS BSIS_ID_2,
                        (select full_id from convert_old_id_to_new(BS.operator_ou_id, BS.operator_ou_id_prod)) AS OPERATOR_OU_ID_2,
                        (select full_id from convert_old_id_to_new(BS.nominal_operator_ou_id, BS.nominal_operator_ou_id_prod)) AS NOMINAL_OPERATOR_OU_ID_2,
                        (select full_id from convert_old_id_to_new(BS.tmp_user_ou_id, BS.tmp_user_ou_id_prod)) AS TMP_USER_OU_ID_2,
                        BS.DISPATCH_ID AS DISPATCH_ID_2,
                        BS.NO_TOTAL AS NO_TOTAL_2,
                        BS.NO_AVAILABLE AS NO_AVAILABLE_2,
                        BS.NO_ACTION AS NO_ACTION_2,
                        BS.STANDBY AS STANDBY_2,
                        (select full_id from convert_old_id_to_new(BS.standby_requestor_ou_id, BS.standby_requestor_ou_id_prod)) AS STANDBY_REQUESTOR_OU_ID_2,
                        BS.showorder AS SHOW_ORDER_2,
                        0 AS ACTION_ICON_COLOR_2,
                        BS.REC_VER_NO AS REC_VER_NO_2,
                        BS.CREATED AS CREATED_2,
                        BS.CREATOR_ID AS CREATOR_ID_2,
                        BS.MODIFIED AS MODIFIED_2,
                        BS.MODIFIER_ID AS MODIFIER_ID_2,
                        BS.F_DELETED AS F_DELETED_2,
                        BS.REC_OWNER AS REC_OWNER_2,
                        BS.TRANSFER_ID AS ACTIVE_TRANSFER_ID_2,
                        (select full_id from convert_old_id_to_new(BM.id, BM.id_prod)) AS ID_3,
                        (select full_id from convert_old_id_to_new(BM.ou_id, BM.ou_id_prod)) AS OU_ID_3,
                        BM.STORAGE_NAME AS STORAGE_NAME_3,
                        BM.REC_VER_NO AS REC_VER_NO_3,
                        BM.CREATED AS CREATED_3,
                        BM.CREATOR_ID AS CREATOR_ID_3,
                        BM.MODIFIED AS MODIFIED_3,
                        BM.MODIFIER_ID AS MODIFIER_ID_3,
                        BM.F_DELETED AS F_DELETED_3,
                        BM.REC_OWNER AS REC_OWNER_3,
                        BM.TRANSFER_ID AS ACTIVE_TRANSFER_ID_3,
                        NULL AS ID_4,
                        NULL AS OU_ID_4,
                        NULL AS BSIS_ID_4,
                        NULL AS F_BUFFER_4,
                        NULL AS F_QUICK_DISPATCH_4,
                        NULL AS REC_VER_NO_4,
                        NULL AS CREATED_4,
                        NULL AS CREATOR_ID_4,
                        NULL AS MODIFIED_4,
                        NULL AS MODIFIER_ID_4,
                        NULL AS F_DELETED_4,
                        NULL AS REC_OWNER_4,
                        NULL AS ACTIVE_TRANSFER_ID_4,
                        BGP.ID AS ID_5,
                        BGP.OBJECT_ID AS OBJECT_ID_5,
                        BGP.OBJECT_TYPE AS OBJECT_TYPE_5,
                        BGP.OBJECT_NAME AS OBJECT_NAME_5,
                        BGP.OBJECT_DATA AS OBJECT_DATA_5,
                        BGP.TERMINAL_ID AS TERMINAL_ID_5,
                        BGP.TERMINAL_IMPORTANCE AS TERMINAL_IMPORTANCE_5,
                        BGP.GPS_TIME AS GPS_TIME_5,
                        BGP.LATITUDE AS LATITUDE_5,
                        BGP.LONGITUDE AS LONGITUDE_5,
                        BGP.LOC_ACCURACY AS LOC_ACCURACY_5,
                        BGP.SPEED AS SPEED_5,
                        BGP.COURSE AS COURSE_5,
                        BGP.ALTITUDE AS ALTITUDE_5,
                        BGP.LOC_ADM_ID AS LOC_ADM_ID_5,
                        BGP.EX_ADM_ID AS EX_ADM_ID_5,
                        BGP.VALID_TO AS VALID_TO_5,
                        BGP.UPDATE_POSTPONED_TO AS UPDATE_POSTPONED_TO_5,
                        BGP.REC_VER_NO AS REC_VER_NO_5,
                        BGP.CREATED AS CREATED_5,
                        BGP.CREATOR_ID AS CREATOR_ID_5,
                        BGP.MODIFIED AS MODIFIED_5,
                        BGP.MODIFIER_ID AS MODIFIER_ID_5,
                        BGP.F_DELETED AS F_DELETED_5,
                        BGP.REC_OWNER AS REC_OWNER_5,
                        BGP.TRANSFER_ID AS ACTIVE_TRANSFER_ID_5,
                        CO.ID AS ID_6,
                        CO.CONTACT_OBJECT_KIND AS CONTACT_OBJECT_KIND_6,
                        CO.ACADEMIC_TITLE_CAT_ID AS ACADEMIC_TITLE_CAT_ID_6,
                        CO.WORK_TITLE_CAT_ID AS WORK_TITLE_CAT_ID_6,
                        CO.NAME AS NAME_6,
                        CO.FIRST_NAME AS FIRST_NAME_6,
                        CO.SURNAME AS SURNAME_6,
                        CO.REC_VER_NO AS REC_VER_NO_6,
                        CO.CREATED AS CREATED_6,
                        CO.CREATOR_ID AS CREATOR_ID_6,
                        CO.MODIFIED AS MODIFIED_6,
                        CO.MODIFIER_ID AS MODIFIER_ID_6,
                        CO.F_DELETED AS F_DELETED_6,
                        CO.REC_OWNER AS REC_OWNER_6,
                        CO.TRANSFER_ID AS ACTIVE_TRANSFER_ID_6,
                        CO.CONTACT_OBJECT_SUBTYPE_ID AS CONTACT_OBJECT_SUBTYPE_ID_6,
                        CO.PERSONAL_DATA_SOURCE AS PERSONAL_DATA_SOURCE_6,
                        (select full_id from convert_old_id_to_new(CO.bsis_id, CO.bsis_id_prod)) AS BSIS_ID_6,
                        CO.PESEL AS PESEL_6,
                        CO.NIP AS NIP_6,
                        CO.EU_NIP AS EU_NIP_6,
                        CO.REGON AS REGON_6,
                        CO.PERSONAL_DATA_DATE AS PERSONAL_DATA_DATE_6,
                        CO.F_PERSONAL_DATA_COLLECT_OK AS F_PERSONAL_DATA_COLLECT_OK_6,
                        NULL AS BOUND_OU_ID_6 ";
                }
            }

            /// <summary>
            /// Built the same way as in the element DAO: the virtual BsisSqlJOIN is appended, so
            /// overriding the join alone also changes this clause.
            /// </summary>
            public override string BsisSqlFROM {
                get {
                    return " FROM bazasis B" + BsisSqlJOIN;
                }
            }

            public override string BsisSqlJOIN {
                get {
                    // The plain JOIN on sis_ludz drops any bazasis row without a person row, so
                    // this DAO returns only elements that have person details. The other joins are
                    // LEFT and yield NULL groups when nothing matches. Contact objects are joined
                    // only where f_deleted is 'N', so a person with no such contact object gets an
                    // all-NULL group _6. Several matches in any joined table repeat the person row
                    // once per match. geopos_local is matched on the folded key: id 42 with
                    // id_prod 7 gives object_id 42000007.
                    return @" JOIN sis_ludz BP ON BP.bsis_id = B.id AND BP.bsis_id_prod = B.id_prod
                        LEFT JOIN sis_states BS ON BS.bsis_id = B.id AND BS.bsis_id_prod = B.id_prod
                        LEFT JOIN contact_objects CO ON CO.bsis_id = B.id AND CO.bsis_id_prod = B.id_prod AND CO.f_deleted = 'N'
                        LEFT JOIN sis_storages BM ON B.storage_id = BM.id AND B.storage_id_prod = BM.id_prod
                        LEFT JOIN geopos_local BGP ON BGP.object_id = (B.id * 1000000) + B.id_prod ";
                }
            }

            override public bool Read(BSISPerson o) {
                return InternalRead(o, "(B.id * 1000000) + B.id_prod = @id", o.Id);
            }

            /// <summary>
            /// Takes a BSISElement to match the overridden signature but casts it to BSISPerson.
            /// Passing any other BSISElement subtype therefore throws InvalidCastException before
            /// InternalRead runs.
            /// </summary>
            public override bool ReadByDetailId(BSISElement o) {
                // Filters on the sis_ludz pair folded the same way and binds o.DetailId to @id.
                // For example, BP.id 5 with BP.id_prod 3 matches a DetailId of 5000003.
                return InternalRead((BSISPerson)o, "(BP.id * 1000000) + BP.id_prod = @id", o.DetailId);
            }

        #endregion

        #region ICloneable Members

            /// <summary>
            /// Instantiates this class rather than the base DAO, so the copy carries the person SQL
            /// from this file. CloneDAO is called typed for BSISPerson, and the new instance is
            /// returned.
            /// </summary>
            public override object Clone() {
                BSISPersonDAOFirebird25Impl result = new BSISPersonDAOFirebird25Impl();

                this.CloneDAO<BSISPerson>(result);

                return result;
            }

        #endregion

        #region BSISPersonDAOFirebird25Impl Constructors

            /// <summary>
            /// Used by the factory's GetBSISPersonDAO, which passes the new instance to SetUpDAO
            /// before returning it.
            /// </summary>
            public BSISPersonDAOFirebird25Impl() { }

        #endregion
	
    }

    #endregion

}
