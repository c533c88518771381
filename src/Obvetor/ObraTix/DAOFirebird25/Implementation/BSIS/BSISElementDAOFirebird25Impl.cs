/*
 * Supplies the Firebird SQL that the inherited BSISElementDAOImpl uses to read BSIS elements: a
 * SELECT list, a FROM clause built from bazasis plus left joins, and the filters for Read and
 * ReadByDetailId. Identifiers stored as a pair of columns (an id and its id_prod) become a single
 * value in one of two ways: through the selectable procedure convert_old_id_to_new, or through the
 * arithmetic id * 1000000 + id_prod. Column aliases carry a numeric suffix for their source group.
 * This keeps same-named columns from different tables, such as REC_VER_NO, distinct within one
 * result row.
 */
using System;
using System.Linq;
using Obvetor.ObraTix.Model.Entities.BSIS;
using Obvetor.DBAccess.Facade;
using Obvetor.DBAccess;
using Obvetor.ObraTix.DAO.Implementation.BSIS;

namespace Obvetor.ObraTix.DAOFirebird25.Implementation.BSIS {
    #region BSISElementDAOFirebird25Impl

    public class BSISElementDAOFirebird25Impl :
                                BSISElementDAOImpl
    {

        #region IBSISElementDAO Members

            /// <summary>
            /// Columns ending in _1 come from bazasis (B), _2 from sis_states (BS), _3 from
            /// sis_storages (BM) and _5 from geopos_local (BGP). Group _4 has no table in this
            /// query, so each of its columns is NULL on every row. DISPATCH_REQUEST_COUNT_1 and
            /// ACTION_ICON_COLOR_2 are the constant 0.
            /// </summary>
            public override string BsisSqlSELECT {
                get {
                    // Each paired key is passed to convert_old_id_to_new, and that procedure's
                    // full_id column becomes the output value. ID_1 and DETAIL_ID_1 use the same
                    // expression, so for an element they are always equal. The text ends in a
                    // space because the FROM clause is appended with no separator.
                    return @"SELECT
                        (select full_id from convert_old_id_to_new(B.id, B.id_prod)) AS ID_1,
                        (select full_id from convert_old_id_to_new(B.id, B.id_prod)) AS DETAIL_ID_1,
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
                        BGP.TRANSFER_ID AS ACTIVE_TRANSFER_ID_5 ";
                }
            }

            /// <summary>
            /// Reads BsisSqlJOIN through the virtual property. A subclass that overrides only the
            /// join text therefore also changes this FROM clause.
            /// </summary>
            public override string BsisSqlFROM {
                get {
                    return " FROM bazasis B" + BsisSqlJOIN;
                }
            }

            public override string BsisSqlJOIN {
                get {
                    // Left joins keep every bazasis row even when it has no state, storage or
                    // position, and the missing group comes back as NULLs. A bazasis row with
                    // several matching rows in one joined table appears once per match. Each
                    // fragment starts with a space so it can follow "FROM bazasis B" directly.
                    // geopos_local holds a single object_id, which is matched against B's pair
                    // folded as id * 1000000 + id_prod: id 42 with id_prod 7 gives 42000007.
                    return @" LEFT JOIN sis_states BS ON BS.bsis_id = B.id AND BS.bsis_id_prod = B.id_prod
                        LEFT JOIN sis_storages BM ON B.storage_id = BM.id AND B.storage_id_prod = BM.id_prod
                        LEFT JOIN geopos_local BGP ON BGP.object_id = (B.id * 1000000) + B.id_prod ";
                }
            }


            override public bool Read(BSISElement o) {
                return InternalRead(o, "(B.id * 1000000) + B.id_prod = @id", o.Id);
            }

            /// <summary>
            /// For an element the detail id is the bazasis id itself (DETAIL_ID_1 equals ID_1). So
            /// this reads by o.Id with exactly the filter Read uses, not by o.DetailId.
            /// </summary>
            public override bool ReadByDetailId(BSISElement o) {
                return InternalRead(o, "(B.id * 1000000) + B.id_prod = @id", o.Id);
            }

        #endregion

        #region ICloneable Members

            /// <summary>
            /// Builds an instance of this class rather than the base DAO, so the copy keeps the SQL
            /// defined in this file. It then hands the instance to CloneDAO typed for BSISElement
            /// and returns it.
            /// </summary>
            public override object Clone() {
                BSISElementDAOFirebird25Impl result = new BSISElementDAOFirebird25Impl();

                this.CloneDAO<BSISElement>(result);

                return result;
            }

        #endregion

        #region BSISElementDAOFirebird25Impl Constructors

            /// <summary>
            /// The factory's GetBSISElementDAO creates the DAO through this constructor and then
            /// passes it to SetUpDAO.
            /// </summary>
            public BSISElementDAOFirebird25Impl() { }

        #endregion
	
    }

    #endregion

}
