/*
 * Loads and saves chemical-agent resources. Each read builds one SQL statement from BsisSqlSELECT
 * and BsisSqlFROM, which already ends with BsisSqlJOIN, and adds a WHERE clause on the @id
 * parameter. The entity then fills itself from the first row, while the reader override adds the
 * chemicals columns on top of the base reader. Create and Update run two stored procedures in the
 * caller's transaction: first the common-record procedure, then the chemicals one, whose
 * parameters come from AddProcedureParams. The logged user's OU id is built into the SQL text, so
 * each read of the property gives a statement for the current user.
 */
using System;
using System.Data;
using Obvetor.ObraTix.Model.Entities.BSIS;
using static Obvetor.ObraTix.DataFramework;
using Obvetor.ObraTix.DAO.Facade;
using Obvetor.ObraTix.DAO.Facade.BSIS;
using Obvetor.ObraTix.DAO.Abstract;
using Obvetor.ObraTix.DAO.Implementation.OU;
using Obvetor.ObraTix.DAO.Facade.OU;
using Obvetor.ObraTix.Model.Entities.OU;
using Obvetor.ObraTix.DAO.Implementation;
using Obvetor.Devices;

namespace Obvetor.ObraTix.DAO.Implementation.BSIS
{
    /// <summary>
    /// Chemical-agent resource: the common BSIS record is joined one-to-one with its
    /// SWD_BSIS_CHEMICALS detail row, together with state, storage, position and display settings.
    /// </summary>
    public class BSISChemicalsDAOImpl : BSISBaseDAOImpl<BSISChemicals>, IBSISChemicalsDAO
    {
        #region IDAO implementation

        public override string BsisSQL
        {
            // BsisSqlFROM already contains every join and no WHERE, so callers such as
            // InternalRead append " WHERE " plus a condition straight after this text.
            get { return BsisSqlSELECT + BsisSqlFROM; }
        } // BsisSQL

        /// <summary>
        /// DISPATCH_REQUEST_COUNT_1 counts messages that are not deleted or done, are of the
        /// dispatch-request type and have a bsisId attribute equal to this resource's id. Each must
        /// either have been sent by the user's OU without an original message, or have been
        /// received by it while the same OU is the resource's operator in the left-joined state row
        /// BS.
        /// </summary>
        public override string BsisSqlSELECT
        {
            // ACTION_ICON_COLOR_2 is 2 when the state's dispatch has neither EVENT_20 nor
            // EVENT_30. Otherwise it is 1 for an exercise incident and 0 for any other incident.
            // It is NULL when no undeleted dispatch and incident match, for example when
            // DISPATCH_ID is NULL.
            get
            {
                // Every column is aliased with a numeric suffix per table (_1 resource and detail,
                // _2 state, _3 storage, _4 display, _5 position) so that each entity reader can
                // pick its own columns by suffix.
                return @"/* SWD:BSISChemicalsDAOImpl */ SELECT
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
                        BC.ID AS DETAIL_ID_1,
                        BC.PRODUCE_YEAR AS PRODUCE_YEAR_1,
                        BC.EXPIRY_DATE AS EXPIRY_DATE_1,
                        BC.TRANSPORT_METHOD AS TRANSPORT_METHOD_1,
                        BC.DELIVERY_CONTRACT AS DELIVERY_CONTRACT_1,
                        BC.CONTRACT_EXPIRY_DATE AS CONTRACT_EXPIRY_DATE_1,
                        BC.DENSITY AS DENSITY_1,
                        BC.DISPOSITION AS DISPOSITION_1,
                        BC.QUANTITY AS QUANTITY_1,
                        (SELECT B2.EQ_NAME FROM SWD_BSIS_BSIS B2 WHERE B2.ID = SWD_BSIS_GET_VEHICLE_FNC(B.ID)) VEHICLE_ANCESTOR_NAME_1,
                        (SELECT COUNT(m.id)
                          FROM swd_msg_messages m
                          JOIN swd_msg_message_recipients mr ON mr.message_id = m.id
                          JOIN swd_msg_message_attributes ma_bsis ON ma_bsis.message_id = m.id
                          WHERE m.f_deleted = 'N' AND m.f_done = 'N'
                          AND m.message_type = " + (long)Obvetor.ObraTix.Model.Entities.Msg.MsgBaseMessage.MessageTypeEnum.BSIS_DISPATCH_REQ + @"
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
                             I.INCIDENT_TYPE = " + (long)Obvetor.ObraTix.Model.Entities.Incidents.IncidentType.Excersices + @" THEN 1 ELSE 0 END END)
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
        } // BsisSqlSELECT

        public override string BsisSqlFROM
        {
            // The base table gets the alias B, which the joins, the SELECT subqueries and the
            // WHERE conditions passed to InternalRead all refer to.
            get { return " FROM SWD_BSIS_BSIS B" + BsisSqlJOIN; }
        } // BsisSqlFROM

        public override string BsisSqlJOIN
        {
            // The OU and deletion filters for the display row are in the ON clause rather than in
            // a WHERE, so a resource with no display row for this OU still comes back, with NULL
            // _4 columns.
            get
            {
                // An inner join on the detail table, so resources with no chemicals row are never
                // returned; the other tables are left-joined and may give NULL columns.
                return @" JOIN SWD_BSIS_CHEMICALS BC ON BC.BSIS_ID = B.ID
                        LEFT JOIN SWD_BSIS_STATES BS ON BS.BSIS_ID = B.ID
                        LEFT JOIN SWD_BSIS_STORAGES BM ON B.STORAGE_ID = BM.ID
                        LEFT JOIN SWD_DEV_GEOPOS_LOCAL BGP ON BGP.OBJECT_ID = B.ID
                        LEFT JOIN SWD_BSIS_RW_DISPLAY BRD ON BRD.BSIS_ID = B.ID AND BRD.OU_ID = " + LoggedUser.OUId + " AND BRD.F_DELETED = 'N' ";
            }
        } // BsisSqlJOIN

        public override bool Read(BSISChemicals o)
        {
            // Looks the record up by the common resource id, the B.ID column.
            return InternalRead(o, "B.ID = @id", o.Id);
        } // Read(.)

        /// <summary>
        /// Looks the record up by the chemicals detail id rather than the resource id; the cast
        /// throws if the element is not a BSISChemicals.
        /// </summary>
        public override bool ReadByDetailId(BSISElement o)
        {
            // The detail id is matched against BC.ID, which BsisSqlSELECT returns as DETAIL_ID_1.
            return InternalRead((BSISChemicals)o, "BC.ID = @id", o.DetailId);
        } // ReadByDetailId(.)

        /// <summary>
        /// The columnSuffix picks which aliased column set to read. For example, "_1" makes
        /// "density" + "_1" name the DENSITY_1 alias, which differs only in letter case.
        /// </summary>
        public override bool Read(BSISChemicals o, IDataReader rdr, bool initialRead, string columnSuffix)
        {
            // When initialRead is false, the reader is taken as already positioned and the method
            // goes on without checking whether a row exists.
            if (!initialRead || rdr.Read())
            {
                // The base reader fills the common resource fields and decides whether a row is
                // present; the values below are then read from that same row without advancing it.
                base.Read(o, rdr, initialRead, columnSuffix);
                // The nullable types here, DateTime?, Int16? and double?, let NULL columns reach
                // the entity as null values.
                o.ContractExpirationDate = DBAccess.GetColumnValue<DateTime?>(rdr, "contract_expiry_date" + columnSuffix);
                o.DeliveryContract = DBAccess.GetColumnValue<string>(rdr, "delivery_contract" + columnSuffix);
                o.Disposition = DBAccess.GetColumnValue<string>(rdr, "disposition" + columnSuffix);
                o.ExpirationDate = DBAccess.GetColumnValue<DateTime?>(rdr, "expiry_date" + columnSuffix);
                // The production year is held in a 16-bit integer, which matches the Int16
                // parameter that AddProcedureParams sends back.
                o.ProductionYear = DBAccess.GetColumnValue<Int16?>(rdr, "produce_year" + columnSuffix);
                o.TransportMethod = DBAccess.GetColumnValue<string>(rdr, "transport_method" + columnSuffix);
                o.Density = DBAccess.GetColumnValue<double?>(rdr, "density" + columnSuffix);
                // Quantity is read as a non-nullable double, unlike density, so it is always set.
                o.Quantity = DBAccess.GetColumnValue<double>(rdr, "quantity" + columnSuffix);
                // This value comes from the VEHICLE_ANCESTOR_NAME_1 subquery, so it is read-only:
                // AddProcedureParams has no matching parameter.
                o.VehicleAncestorName = DBAccess.GetColumnValue<string>(rdr, "vehicle_ancestor_name" + columnSuffix);

                // The value returned by base.Read is not used; once a row is present, this method
                // returns true.
                return true;
            }

            // Reached only on an initial read where the reader had no row.
            return false;
        } // Read(.)

        public override bool Create(BSISChemicals o, IDbTransaction transaction)
        {
            // Each step is and-ed into result, so one false makes Create return false, but the
            // later steps still run.
            bool result = true;

            // Insertion happens in two steps: the base prefix first writes the common resource
            // record, then this type's prefix writes the chemicals detail row. The order matters
            // because the detail is linked to the resource id.
            string functionName = base.GetIOUProcedurePrefix() + "_I_PRC";
            // This first command is kept in a variable, unlike the detail call, so that its
            // returned parameters can be read after both procedures have run.
            IDbCommand cmd = DBAccess.GetCommand(transaction, functionName);
            try
            {
                	// Passing base.AddProcedureParams fills this command with the common-record
                	// parameters, not with this class's chemicals parameters.
                	result &= ExecuteIOUProcedure(o, transaction, false, base.AddProcedureParams, cmd);

                    // The name becomes "SWD_BSIS_CHEMICALS_I_PRC", from the GetIOUProcedurePrefix
                    // override below.
                    functionName = GetIOUProcedurePrefix() + "_I_PRC";
                    // The detail procedure runs within the same transaction, so it commits or
                    // rolls back together with the common record.
                    result &= ExecuteIOUProcedure(o, functionName, transaction, false);

                    // The parameters returned on the base command are copied back into the entity,
                    // so values produced by the first procedure reach the object.
                    ReadProcedureReturningParams(o, cmd);

                    // The base Create is called last, after both procedures have run.
                    result &= base.Create(o, transaction);
            }
            finally
            {
                // The command is disposed even when a procedure throws, and the exception still
                // reaches the caller.
                cmd.Dispose();
            }

            return result;
        } // Create(.)

        /// <summary>
        /// The update follows the same two-step order as Create, except that the base Update is not
        /// called afterwards.
        /// </summary>
        public override bool Update(BSISChemicals o, IDbTransaction transaction)
        {
            bool result = true;

            // The same base-prefix-then-detail order as in Create, using the "_U_PRC" procedures.
            string functionName = base.GetIOUProcedurePrefix() + "_U_PRC";
            IDbCommand cmd = DBAccess.GetCommand(transaction, functionName);
            try
            {
                result &= ExecuteIOUProcedure(o, transaction, false, base.AddProcedureParams, cmd);

                functionName = GetIOUProcedurePrefix() + "_U_PRC";
                // Resolves to "SWD_BSIS_CHEMICALS_U_PRC".
                result &= ExecuteIOUProcedure(o, functionName, transaction, false);

                // As in Create, the returned parameters are read from the first command, not from
                // the detail call.
                ReadProcedureReturningParams(o, cmd);
            }
            finally
            {
                cmd.Dispose();
            }

            // False if either procedure call returned false.
            return result;
        } // Update(.)


        public override object Clone()
        {
            // Clone returns a new DAO rather than an entity; CloneDAO<BSISChemicals> is given the
            // new instance to set up from this one.
            BSISChemicalsDAOImpl daoObj = new BSISChemicalsDAOImpl();
            CloneDAO<BSISChemicals>(daoObj);
            return daoObj;
        }

        protected override string GetIOUProcedurePrefix()
        {
            // Combined with "_I_PRC" or "_U_PRC" to name the detail procedures used by Create and
            // Update.
            return "SWD_BSIS_CHEMICALS";
        }

        /// <summary>
        /// The detail procedure's p_id is overwritten with the detail id; the resource id is passed
        /// separately as p_bsis_id.
        /// </summary>
        protected override void AddProcedureParams(BSISChemicals o, IDbCommand cmd)
        {
            // The common entity parameters must be added first, because the next line looks up the
            // "p_id" parameter by name and only changes its value.
            AddProcedureEntityParams(o, cmd);
            (cmd.Parameters["p_id"] as global::System.Data.Common.DbParameter).Value = o.DetailId;

            // The resource id goes in its own parameter, because p_id now holds the detail id.
            DBAccess.AddParameter("p_bsis_id", o.Id, DbType.Int64, cmd);
            DBAccess.AddParameter("p_disposition", o.Disposition, DbType.String, cmd);
            // Density is nullable, but quantity below is a plain double, so the detail procedure
            // always gets a quantity value.
            DBAccess.AddParameter("p_density", o.Density, DbType.Double, cmd);
            DBAccess.AddParameter("p_quantity", o.Quantity, DbType.Double, cmd);
            // The two date parameters take nullable DateTime values from the entity.
            DBAccess.AddParameter("p_contract_expiry_date", o.ContractExpirationDate, DbType.DateTime, cmd);
            DBAccess.AddParameter("p_delivery_contract", o.DeliveryContract, DbType.String, cmd);
            DBAccess.AddParameter("p_transport_method", o.TransportMethod, DbType.String, cmd);
            DBAccess.AddParameter("p_expiry_date", o.ExpirationDate, DbType.DateTime, cmd);
            // Sent as Int16, the same type the reader uses for PRODUCE_YEAR.
            DBAccess.AddParameter("p_produce_year", o.ProductionYear, DbType.Int16, cmd);
        }

        private bool InternalRead(BSISChemicals o, string whereCondition, long id)
        {
            IDbConnection conn = DBAccess.GetConnection();
            IDbCommand cmd = null;
            IDataReader rdr = null;
            try
            {
                // For example, "B.ID = @id" gives the full SELECT and joins followed by " WHERE
                // B.ID = @id".
                cmd = DBAccess.GetCommand(conn, BsisSQL + " WHERE " + whereCondition);
                // The parameter is named "id" without the @ sign and is bound as Int64, whatever
                // column the condition compares.
                DBAccess.AddParameter("id", id, DbType.Int64, cmd);
                rdr = DBAccess.GetReader(cmd);
                bool result = false;
                // Only the first row is used; if the joins give several rows for one id, the rest
                // are ignored.
                if (rdr.Read())
                {
                    // Reads the resource together with its state and storage from the row that has
                    // just been positioned.
                    result = o.ReadWithStateAndStorage(rdr);
                }
                // False when no row matched; otherwise the result of ReadWithStateAndStorage.
                return result;
            }
            finally
            {
                // The reader is null if the command or query failed before it was created.
                if (rdr != null) rdr.Dispose();
                // Resources are released in the reverse order of creation: the reader, then the
                // command, then the connection.
                cmd.Dispose();
                conn.Dispose();
            }
        } // InternalRead(.)

        #endregion IDAO implementation

    } // class BSISChemicalsDAOImpl
}
