/*
 * Reads, creates, updates and deletes equipment records that sit on top of a shared BSIS element
 * row. For reads, InternalRead joins BsisSqlSELECT, BsisSqlFROM and BsisSqlJOIN into one query,
 * filters it by element or detail id and passes the first row to the entity's
 * ReadWithStateAndStorage. The Read overload that takes a column suffix maps the equipment detail
 * columns. Create and Update run the base element's stored procedure and then the equipment's own,
 * in that order, inside the caller's transaction. Delete removes the element through the base
 * class and then saves its linked equipment and chemicals in the same transaction.
 */
using System;
using System.Data;
using System.Data.Common;
using Obvetor.ObraTix.DAO.Facade;
using Obvetor.ObraTix.DAO.Facade.BSIS;
using Obvetor.ObraTix.Model.Abstract;
using Obvetor.ObraTix.Model.Entities;
using Obvetor.ObraTix.Model.Entities.BSIS;

namespace Obvetor.ObraTix.DAO.Implementation.BSIS
{
    /// <summary>
    /// The equipment-specific DAO: it adds the SWD_BSIS_EQUIPMENTS detail table to the generic BSIS
    /// element handling it inherits.
    /// </summary>
    public class BSISEquipmentDAOImpl : BSISBaseDAOImpl<BSISEquipment>, IBSISEquipmentDAO
    {
        #region Constants

        /// <summary>
        /// The full query, without a WHERE clause. BsisSqlFROM already includes the joins, and
        /// InternalRead appends " WHERE " and a condition.
        /// </summary>
        public override string BsisSQL
        {
            get { return BsisSqlSELECT + BsisSqlFROM; }
        }

        /// <summary>
        /// Column aliases carry a group suffix: _1 for the element and equipment detail, _2 for
        /// state, _3 for storage, _4 for display settings and _5 for geoposition. The Read overload
        /// depends on these names. With columnSuffix "_1", for example, it looks up
        /// "overhaul_date_1" for the OVERHAUL_DATE_1 alias. The logged user's OU id is concatenated
        /// in whenever the property is read, so the text reflects the user current at that moment.
        /// </summary>
        public override string BsisSqlSELECT
        {
            get
            {
                // DISPATCH_REQUEST_COUNT_1 counts undeleted, not-done messages of one fixed type
                // whose 'bsisId' attribute equals B.ID. A message counts where the current OU sent
                // it as an original (no original_message_id), or where the current OU is a
                // recipient and is also the state's operator OU. ACTION_ICON_COLOR_2 is 2 when the
                // dispatch has neither EVENT_20 nor EVENT_30, otherwise 1 for one fixed incident
                // type and 0 for any other. It is NULL when there is no undeleted dispatch and
                // incident for BS.DISPATCH_ID.
                return @"SELECT
                        B.ID AS ID_1,
                        B.PARENT_ID AS PARENT_ID_1,
                        B.BSIS_TYPE AS BSIS_TYPE_1,
                        B.BSIS_CAT_ID AS BSIS_CAT_ID_1,
                        B.OWNER_OU_ID AS OWNER_OU_ID_1,
                        B.USER_OU_ID AS USER_OU_ID_1,
                        B.STORAGE_ID AS STORAGE_ID_1,
                        B.COMPARTMENT_ID AS COMPARTMENT_ID_1,
                        B.EQ_NAME AS EQ_NAME_1,
                        B.EQ_CUSTOM_NAME AS EQ_CUSTOM_NAME_1,
                        B.LOCATION AS LOCATION_1,
                        B.OPERATIVE_NO AS OPERATIVE_NO_1,
                        B.CRYPTONYM AS CRYPTONYM_1,
                        B.F_INCLUDE_IN_FF AS F_INCLUDE_IN_FF_1,
                        B.F_IN_VOIVODESHIP_BASE AS F_IN_VOIVODESHIP_BASE_1,
                        B.F_MULTIPLICITY AS F_MULTIPLICITY_1,
                        B.USER_INDEX AS USER_INDEX_1,
                        B.ADMISSION_CERTIFICATE AS ADMISSION_CERTIFICATE_1,
                        B.REC_VER_NO AS REC_VER_NO_1,
                        B.CREATED AS CREATED_1,
                        B.CREATOR_ID AS CREATOR_ID_1,
                        B.MODIFIED AS MODIFIED_1,
                        B.MODIFIER_ID AS MODIFIER_ID_1,
                        B.F_DELETED AS F_DELETED_1,
                        B.REC_OWNER AS REC_OWNER_1,
                        B.ACTIVE_TRANSFER_ID AS ACTIVE_TRANSFER_ID_1,
                        BE.ID AS DETAIL_ID_1,
                        BE.EQ_REGISTRATION_NO AS EQ_REGISTRATION_NO_1,
                        BE.EQ_PRODUCER AS EQ_PRODUCER_1,
                        BE.EQ_BRAND AS EQ_BRAND_1,
                        BE.EQ_TYPE AS EQ_TYPE_1,
                        BE.EQ_PARAMETERS AS EQ_PARAMETERS_1,
                        BE.EQ_SERIAL_NO AS EQ_SERIAL_NO_1,
                        BE.EQ_ENGINE_NO AS EQ_ENGINE_NO_1,
                        BE.PRODUCE_YEAR AS PRODUCE_YEAR_1,
                        BE.WEIGTH AS WEIGTH_1,
                        BE.OVERHAUL_DATE AS OVERHAUL_DATE_1,
                        BE.F_CAN_GROUP AS F_CAN_GROUP_1,
                        (SELECT COUNT(m.id)
                          FROM swd_msg_messages m
                          JOIN swd_msg_message_recipients mr ON mr.message_id = m.id
                          JOIN swd_msg_message_attributes ma_bsis ON ma_bsis.message_id = m.id
                          WHERE m.f_deleted = 'N' AND m.f_done = 'N'
                          AND m.message_type = " + 11134100001L + @"
                          AND ((m.sender_ou = " + DataFramework.LoggedUser.OUId + @" AND m.original_message_id IS NULL)
                            OR (mr.recipient_ou_id = " + DataFramework.LoggedUser.OUId + @" AND
                                bs.operator_ou_id = " + DataFramework.LoggedUser.OUId + @"))
                          AND ma_bsis.attr_name = 'bsisId' AND ma_bsis.attr_numeric_value = B.ID) AS DISPATCH_REQUEST_COUNT_1,
                        BS.ID AS ID_2,
                        BS.BSIS_ID AS BSIS_ID_2,
                        BS.OPERATOR_OU_ID AS OPERATOR_OU_ID_2,
                        BS.TMP_USER_OU_ID AS TMP_USER_OU_ID_2,
                        BS.DISPATCH_ID AS DISPATCH_ID_2,
                        BS.NO_TOTAL AS NO_TOTAL_2,
                        BS.NO_AVAILABLE AS NO_AVAILABLE_2,
                        BS.NO_ACTION AS NO_ACTION_2,
                        BS.SHOW_ORDER AS SHOW_ORDER_2,
                        BS.STANDBY AS STANDBY_2,
                        BS.STANDBY_REQUESTOR_OU_ID AS STANDBY_REQUESTOR_OU_ID_2,
                        BS.NOMINAL_OPERATOR_OU_ID AS NOMINAL_OPERATOR_OU_ID_2,
                        (SELECT (CASE WHEN D.EVENT_20 IS NULL AND D.EVENT_30 IS NULL THEN 2 ELSE CASE WHEN
                             I.INCIDENT_TYPE = " + 1484100001L + @" THEN 1 ELSE 0 END END)
                         FROM SWD_INC_INCIDENTS I
                         JOIN SWD_INC_DISPATCHES D ON I.ID = D.INCIDENT_ID AND D.F_DELETED = 'N'
                         WHERE D.ID = BS.DISPATCH_ID AND I.F_DELETED = 'N') AS ACTION_ICON_COLOR_2,
                        BS.REC_VER_NO AS REC_VER_NO_2,
                        BS.CREATED AS CREATED_2,
                        BS.CREATOR_ID AS CREATOR_ID_2,
                        BS.MODIFIED AS MODIFIED_2,
                        BS.MODIFIER_ID AS MODIFIER_ID_2,
                        BS.F_DELETED AS F_DELETED_2,
                        BS.REC_OWNER AS REC_OWNER_2,
                        BS.ACTIVE_TRANSFER_ID AS ACTIVE_TRANSFER_ID_2,
                        BM.ID AS ID_3,
                        BM.OU_ID AS OU_ID_3,
                        BM.STORAGE_NAME AS STORAGE_NAME_3,
                        BM.REC_VER_NO AS REC_VER_NO_3,
                        BM.CREATED AS CREATED_3,
                        BM.CREATOR_ID AS CREATOR_ID_3,
                        BM.MODIFIED AS MODIFIED_3,
                        BM.MODIFIER_ID AS MODIFIER_ID_3,
                        BM.F_DELETED AS F_DELETED_3,
                        BM.REC_OWNER AS REC_OWNER_3,
                        BM.ACTIVE_TRANSFER_ID AS ACTIVE_TRANSFER_ID_3,
                        BRD.ID AS ID_4,
                        BRD.OU_ID AS OU_ID_4,
                        BRD.BSIS_ID AS BSIS_ID_4,
                        BRD.F_BUFFER AS F_BUFFER_4,
                        BRD.F_QUICK_DISPATCH AS F_QUICK_DISPATCH_4,
                        BRD.REC_VER_NO AS REC_VER_NO_4,
                        BRD.CREATED AS CREATED_4,
                        BRD.CREATOR_ID AS CREATOR_ID_4,
                        BRD.MODIFIED AS MODIFIED_4,
                        BRD.MODIFIER_ID AS MODIFIER_ID_4,
                        BRD.F_DELETED AS F_DELETED_4,
                        BRD.REC_OWNER AS REC_OWNER_4,
                        BRD.ACTIVE_TRANSFER_ID AS ACTIVE_TRANSFER_ID_4,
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
                        BGP.ACTIVE_TRANSFER_ID AS ACTIVE_TRANSFER_ID_5 ";
            }
        }

        /// <summary>
        /// The joins are appended here, so BsisSQL is only SELECT plus FROM.
        /// </summary>
        public override string BsisSqlFROM
        {
            get { return " FROM SWD_BSIS_BSIS B" + BsisSqlJOIN; }
        }

        public override string BsisSqlJOIN
        {
            get
            {
                // The inner JOIN returns only elements that have an equipment detail row. The LEFT
                // JOINs keep the row when state, storage, geoposition or display data is missing,
                // and those columns are then NULL. Display rows are limited to the logged user's
                // OU and to rows not flagged deleted.
                return @" JOIN SWD_BSIS_EQUIPMENTS BE ON BE.BSIS_ID = B.ID
                        LEFT JOIN SWD_BSIS_STATES BS ON BS.BSIS_ID = B.ID
                        LEFT JOIN SWD_BSIS_STORAGES BM ON B.STORAGE_ID = BM.ID
                        LEFT JOIN SWD_DEV_GEOPOS_LOCAL BGP ON BGP.OBJECT_ID = B.ID
                        LEFT JOIN SWD_BSIS_RW_DISPLAY BRD ON BRD.BSIS_ID = B.ID AND BRD.OU_ID = " + DataFramework.LoggedUser.OUId + @" AND BRD.F_DELETED = 'N' ";
            }
        }

        #endregion

        #region Read and ReadByDetailId methods

        /// <summary>
        /// Loads by the element id (B.ID). The result is false when no row matches.
        /// </summary>
        public override bool Read(BSISEquipment o)
        {
            return InternalRead(o, "B.ID = @id", o.Id);
        }

        /// <summary>
        /// Loads by the equipment detail id (BE.ID) taken from o.DetailId. The cast throws if o is
        /// not a BSISEquipment.
        /// </summary>
        public override bool ReadByDetailId(BSISElement o)
        {
            return InternalRead((BSISEquipment) o, "BE.ID = @id", o.DetailId);
        }

        /// <summary>
        /// When initialRead is true, this method advances the reader itself and returns false on an
        /// empty result. When it is false, the caller must already have positioned the reader on a
        /// row. The base overload fills the shared element fields first, under the same suffix.
        /// </summary>
        public override bool Read(BSISEquipment o, IDataReader rdr, bool initialRead, string columnSuffix)
        {
            if (initialRead && !rdr.Read()) return false;
            base.Read(o, rdr, initialRead, columnSuffix);

            o.OverhaulDate = DBAccess.GetColumnValue<DateTime?>(rdr, "overhaul_date" + columnSuffix);
            o.Weigth = DBAccess.GetColumnValue<double?>(rdr, "weigth" + columnSuffix);
            o.ProductionYear = DBAccess.GetColumnValue<short?>(rdr, "produce_year" + columnSuffix);
            o.EngineNo = DBAccess.GetColumnValue<string>(rdr, "eq_engine_no" + columnSuffix);
            o.SerialNo = DBAccess.GetColumnValue<string>(rdr, "eq_serial_no" + columnSuffix);
            o.Parameters = DBAccess.GetColumnValue<string>(rdr, "eq_parameters" + columnSuffix);
            o.Type = DBAccess.GetColumnValue<string>(rdr, "eq_type" + columnSuffix);
            o.Brand = DBAccess.GetColumnValue<string>(rdr, "eq_brand" + columnSuffix);
            o.Producer = DBAccess.GetColumnValue<string>(rdr, "eq_producer" + columnSuffix);
            o.RegistrationNo = DBAccess.GetColumnValue<string>(rdr, "eq_registration_no" + columnSuffix);

            // Only "Y" in any letter case sets CanGroup. "N", NULL or any other value gives false.
            o.CanGroup = "Y".Equals(DBAccess.GetColumnValue<string>(rdr, "f_can_group" + columnSuffix), StringComparison.OrdinalIgnoreCase);

            // Both linked lists are set to null here rather than loaded, so reading an item never
            // brings in its linked equipment or chemicals; their getters load them from the DAO
            // when they are first read (as Delete does).
            o.LinkedChemicalsList = null;
            o.LinkedEquipmentList = null;

            return true;
        }

        #endregion

        #region ZOD create/update/delete

        /// <summary>
        /// The boolean results are combined with &amp;=, which does not short-circuit. Every step
        /// still runs after an earlier one returns false, and the method returns false if any step
        /// did. Exceptions propagate after cmd is disposed.
        /// </summary>
        public override bool Create(BSISEquipment o, IDbTransaction transaction)
        {
            bool result = true;

            //Wykonanie komendy ZOD
            string sprocName = base.GetIOUProcedurePrefix() + "_I_PRC";

            IDbCommand cmd = DBAccess.GetCommand(transaction, sprocName);

            try
            {
                result &= ExecuteIOUProcedure(o, transaction, false, base.AddProcedureParams, cmd);

                // The first call ran the base element's "_I_PRC" (base.GetIOUProcedurePrefix); this
                // overload runs the equipment's own "_I_PRC" for the detail row, separate from cmd,
                // and the return values are then read from cmd, the command built by the first call.
                sprocName = GetIOUProcedurePrefix() + "_I_PRC";
                result &= ExecuteIOUProcedure(o, sprocName, transaction, false);
                ReadProcedureReturningParams(o, cmd);
                // The base Create runs after both procedures and after the returned values have
                // been copied onto o.
                result &= base.Create(o, transaction);
            }
            finally
            {
                cmd.Dispose();
            }

            return result;
        }

        /// <summary>
        /// The steps mirror Create with "_U_PRC" procedure names, for example
        /// "SWD_BSIS_EQUIPMENTS_U_PRC" for the detail row. The results are combined the same way.
        /// </summary>
        public override bool Update(BSISEquipment o, IDbTransaction transaction)
        {
            bool result = true;

            //Wykonanie komendy ZOD
            string sprocName = base.GetIOUProcedurePrefix() + "_U_PRC";

            IDbCommand cmd = DBAccess.GetCommand(transaction, sprocName);
            try
            {
                result &= ExecuteIOUProcedure(o, transaction, false, base.AddProcedureParams, cmd);

                // As in Create, the base element's "_U_PRC" and then the equipment's own "_U_PRC" run,
                // and the return values are read from cmd. Unlike Create, the base Update is not called.
                sprocName = GetIOUProcedurePrefix() + "_U_PRC";
                result &= ExecuteIOUProcedure(o, sprocName, transaction, false);
                ReadProcedureReturningParams(o, cmd);
            }
            finally
            {
                cmd.Dispose();
            }

            return result;
        }

        #endregion

        #region Delete

        /// <summary>
        /// The element is deleted first. The linked lists are then walked, which makes their
        /// getters load them.
        /// </summary>
        public override bool Delete(BSISEquipment o, IDbTransaction transaction)
        {
            bool result = base.Delete(o, transaction);

            foreach (BSISEquipment equipment in o.LinkedEquipmentList)
            {
                // Only linked items that already exist in the database, are not marked deleted and
                // are owned by the current database record owner are touched. New or deleted items
                // are left alone.
                if (equipment.State != BSISEquipment.EntityState.esNew && equipment.State != BSISEquipment.EntityState.esDeleted &&
                    equipment.IsCurrentDBRecOwner())
                {
                    // Each qualifying item gets its own Id as its ParentId and is saved in the
                    // caller's transaction. A failed save makes the method return false but does
                    // not stop the loop.
                    equipment.ParentId = equipment.Id;
                    result &= equipment.Save(transaction);
                }
            }

            // Chemicals are checked against the same BSISEquipment.EntityState values and the
            // ownership test used for equipment.
            foreach (BSISChemicals chemicals in o.LinkedChemicalsList)
            {
                if (chemicals.State != BSISEquipment.EntityState.esNew && chemicals.State != BSISEquipment.EntityState.esDeleted &&
                    chemicals.IsCurrentDBRecOwner())
                {
                    chemicals.ParentId = chemicals.Id;
                    result &= chemicals.Save(transaction);                    
                }
            }

            return result;
        }

        #endregion

        #region Clone, GetIOUProcedurePrefix and AddProcedureParams methods

        /// <summary>
        /// The clone is a fresh instance, and CloneDAO copies this DAO's settings into it.
        /// </summary>
        public override object Clone()
        {
            var clone = new BSISEquipmentDAOImpl();
            CloneDAO(clone);
            return clone;
        }

        /// <summary>
        /// The stored-procedure names are built from this prefix with "_I_PRC" or "_U_PRC" appended
        /// in Create and Update.
        /// </summary>
        protected override string GetIOUProcedurePrefix()
        {
            return "SWD_BSIS_EQUIPMENTS";
        }

        /// <summary>
        /// AddProcedureEntityParams must add a "p_id" parameter before the indexer below, which
        /// then sets it to the detail id. The equipment procedures therefore receive the detail row
        /// id as p_id and the element id as p_bsis_id. The nullable values (year, weight, overhaul
        /// date) are passed as they are held on the entity.
        /// </summary>
        protected override void AddProcedureParams(BSISEquipment o, IDbCommand cmd)
        {
            AddProcedureEntityParams(o, cmd);

            (cmd.Parameters["p_id"] as DbParameter).Value = o.DetailId;
            DBAccess.AddParameter("p_bsis_id", o.Id, DbType.Int64, cmd);
            DBAccess.AddParameter("p_eq_registration_no", o.RegistrationNo, DbType.String, cmd);
            DBAccess.AddParameter("p_eq_producer", o.Producer, DbType.String, cmd);
            DBAccess.AddParameter("p_eq_brand", o.Brand, DbType.String, cmd);
            DBAccess.AddParameter("p_eq_type", o.Type, DbType.String, cmd);
            DBAccess.AddParameter("p_eq_parameters", o.Parameters, DbType.String, cmd);
            DBAccess.AddParameter("p_eq_serial_no", o.SerialNo, DbType.String, cmd);
            DBAccess.AddParameter("p_eq_engine_no", o.EngineNo, DbType.String, cmd);
            DBAccess.AddParameter("p_produce_year", o.ProductionYear, DbType.Int16, cmd);
            DBAccess.AddParameter("p_weigth", o.Weigth, DbType.Double, cmd);
            DBAccess.AddParameter("p_overhaul_date", o.OverhaulDate, DbType.DateTime, cmd);
            DBAccess.AddParameter("p_f_can_group", o.CanGroup, cmd);
        }

        #endregion

        /// <summary>
        /// Runs the full query with one condition bound to the "id" parameter and uses only the
        /// first row returned. If there are no rows, the method returns false and leaves o
        /// unfilled. The reader, command and connection are disposed even when an exception is
        /// thrown.
        /// </summary>
        private bool InternalRead(BSISEquipment o, string whereCondition, long id)
        {
            IDbConnection dbConnection = DBAccess.GetConnection();
            IDbCommand cmd = null;
            IDataReader rdr = null;

            try
            {
                // whereCondition refers to the table aliases from BsisSqlFROM ("B.ID" or "BE.ID"),
                // and its @id placeholder matches the "id" parameter added next.
                cmd = DBAccess.GetCommand(dbConnection, BsisSQL + " WHERE " + whereCondition);

                DBAccess.AddParameter("id", id, DbType.Int64, cmd);

                rdr = DBAccess.GetReader(cmd);

                bool result = false;
                if (rdr.Read())
                {
                    result = o.ReadWithStateAndStorage(rdr);
                }

                return result;
            }
            finally
            {
                // rdr stays null when GetReader throws, which is why it is checked before
                // disposal.
                if (rdr != null) rdr.Dispose();
                cmd.Dispose();
                dbConnection.Dispose();
            }
        }
    }
}
