/*
 * Loads and saves dispatch records, each with its dispatched BSIS rows, crew, events and reserve.
 * One joined query returns one row per live dispatched BSIS row; Read(Dispatch) builds the
 * dispatch from the first row and collects the child and reserve columns from every row. The
 * column-suffix Read override maps the "_1" columns onto the entity and clears all navigation
 * properties, so related data must be loaded afterwards, either by the joined read or by the list
 * getters. UpdateNet and AddProcedureParams work in the other direction: they write the dispatch
 * through base-class procedures and then cascade saves to any child lists that were loaded.
 */
using System;
using System.Data;
using System.Collections.Generic;

using Obvetor.ObraTix.DAO.Abstract;
using Obvetor.ObraTix.DAO.Facade.Incidents;
using Obvetor.ObraTix.Model.Entities.Incidents;
using Obvetor.ObraTix.Model.Entities.Reserves;

namespace Obvetor.ObraTix.DAO.Implementation.Incidents
{
    /// <summary>
    /// Relies on AbstractDAO for connection access, entity-level columns, procedure naming and the
    /// Update call.
    /// </summary>
    public class DispatchDAOImpl : AbstractDAO<Dispatch>, IDispatchDAO
    {
        /// <summary>
        /// Constant concatenation is resolved at compile time, so declaring it before its parts is
        /// fine. Callers append their own WHERE and ORDER BY clauses, as Read(Dispatch) does.
        /// </summary>
        public const string DispatchSQL = DispatchSELECT + DispatchFROM;

        /// <summary>
        /// Every column carries a suffix naming the entity it belongs to: "_1" for the dispatch,
        /// "_2" for a dispatched BSIS row and "_3" for the reserve. The Read methods pass that
        /// suffix so one reader row can fill three objects. NO_ALL_CREW_1 and DISPATCH_STATE_1 are
        /// computed by subqueries, not stored on the dispatch. DISPATCH_STATE_1 looks at the
        /// top-level BSIS row (parent null, not deleted). It is 0 when that BSIS has no
        /// SWD_BSIS_STATES row, 1 when the state row points at this dispatch, and 2 when it points
        /// at another dispatch.
        /// </summary>
        public const string DispatchSELECT =
            @"/* SWD:DispatchDAOImpl */ SELECT
                D.ID AS ID_1,
                D.INCIDENT_ID AS INCIDENT_ID_1,
                D.OPERATOR_OU_ID AS OPERATOR_OU_ID_1,
                D.RETURN_2_OU_ID AS RETURN_2_OU_ID_1,
                D.BSIS_USER_OU_ID AS BSIS_USER_OU_ID_1,
                D.BSIS_TMP_USER_OU_ID AS BSIS_TMP_USER_OU_ID_1,
                D.RESERVE_ID AS RESERVE_ID_1,
                D.NO_CREW AS NO_CREW_1,
                (SELECT COUNT (DB_CREW.ID)
                 FROM SWD_INC_DISPATCHED_CREW DB_CREW
                 WHERE DB_CREW.F_DELETED = 'N'
                   AND DB_CREW.DISPATCH_ID = D.ID) NO_ALL_CREW_1,
                D.EVENT_00 AS EVENT_00_1,
                D.EVENT_10 AS EVENT_10_1,
                D.EVENT_20 AS EVENT_20_1,
                D.EVENT_22 AS EVENT_22_1,
                D.EVENT_25 AS EVENT_25_1,
                D.EVENT_27 AS EVENT_27_1,
                D.EVENT_30 AS EVENT_30_1,
                D.EVENT_40 AS EVENT_40_1,
                D.EVENT_45 AS EVENT_45_1,
                D.EVENT_50 AS EVENT_50_1,
                D.EVENT_90 AS EVENT_90_1,
                D.EVENT_SET AS EVENT_SET_1,
                D.F_EVENTS_OK AS F_EVENTS_OK_1,
                D.TRANSPORT AS TRANSPORT_1,
                D.F_NO_CALL AS F_NO_CALL_1,
                D.F_OPERATIONAL_GROUP AS F_OPERATIONAL_GROUP_1,
                D.F_CREW_EXCHANGE AS F_CREW_EXCHANGE_1,
                D.F_LITE AS F_LITE_1,
                D.SOURCE_INCIDENT_ID AS SOURCE_INCIDENT_ID_1,
                D.REC_VER_NO AS REC_VER_NO_1,
                D.CREATED AS CREATED_1,
                D.CREATOR_ID AS CREATOR_ID_1,
                D.MODIFIED AS MODIFIED_1,
                D.MODIFIER_ID AS MODIFIER_ID_1,
                D.F_DELETED AS F_DELETED_1,
                D.REC_OWNER AS REC_OWNER_1,
                D.ACTIVE_TRANSFER_ID AS ACTIVE_TRANSFER_ID_1,
                D.RESERVE_DIRECTION AS RESERVE_DIRECTION_1,
                D.RESERVE_CHECK_IN_SPOT AS RESERVE_CHECK_IN_SPOT_1,
                D.RESERVE_DELAY AS RESERVE_DELAY_1,
                D.RESERVE_LATITUDE AS RESERVE_LATITUDE_1,
                D.RESERVE_LONGITUDE AS RESERVE_LONGITUDE_1,
                D.FROM_SERVICE_ID AS FROM_SERVICE_ID_1,
                D.BSIS_SERVICE_ID AS BSIS_SERVICE_ID_1,
                D.MESSAGE_ID AS MESSAGE_ID_1,
                D.OUTCOME AS OUTCOME_1,
                D.OUTCOME_NOTE AS OUTCOME_NOTE_1,
                D.IN_PROTECTED_AREA AS IN_PROTECTED_AREA_1,
                D.IN_PROTECTED_REGION AS IN_PROTECTED_REGION_1,
                D.REDIRECTED_FROM_ID AS REDIRECTED_FROM_ID_1,
                (SELECT CASE WHEN BS.BSIS_ID IS NULL THEN 0
                             WHEN BS.DISPATCH_ID = DB_MAIN.DISPATCH_ID THEN 1
                             ELSE 2 END
                 FROM SWD_INC_DISPATCHED_BSIS DB_MAIN
                 LEFT JOIN SWD_BSIS_STATES BS ON BS.BSIS_ID = DB_MAIN.BSIS_ID
                 WHERE DB_MAIN.DISPATCHED_BSIS_PARENT IS NULL
                   AND DB_MAIN.F_DELETED = 'N'
                   AND DB_MAIN.DISPATCH_ID = D.ID) DISPATCH_STATE_1,
                D.EX_SID_N_1 AS EX_SID_N_1_1,
                D.EX_SID_N_2 AS EX_SID_N_2_1,
                D.EX_SID_S_1 AS EX_SID_S_1_1,
                D.EX_SID_S_2 AS EX_SID_S_2_1,
                D.DATA_VERSION AS DATA_VERSION_1,
                D.DATA_METADATA AS DATA_METADATA_1,
                DB.ID AS ID_2,
                DB.DISPATCH_ID AS DISPATCH_ID_2,
                DB.BSIS_ID AS BSIS_ID_2,
                DB.BSIS_REC_VER_NO AS BSIS_REC_VER_NO_2,
                DB.DISPATCHED_BSIS_PARENT AS DISPATCHED_BSIS_PARENT_2,
                DB.OU_NAME AS OU_NAME_2,
                DB.OU_NUMBER AS OU_NUMBER_2,
                DB.BSIS_TYPE AS BSIS_TYPE_2,
                DB.BSIS_NAME AS BSIS_NAME_2,
                DB.BSIS_OPERATIVE_NO AS BSIS_OPERATIVE_NO_2,
                DB.BSIS_CRYPTONYM AS BSIS_CRYPTONYM_2,
                DB.BSIS_USER_INDEX AS BSIS_USER_INDEX_2,
                DB.BSIS_CAT_ID AS BSIS_CAT_ID_2,
                DB.BSIS_NO_TOTAL AS BSIS_NO_TOTAL_2,
                DB.BSIS_NO_AVAILABLE AS BSIS_NO_AVAILABLE_2,
                DB.BSIS_NO_ACTION AS BSIS_NO_ACTION_2,
                DB.REC_VER_NO AS REC_VER_NO_2,
                DB.CREATED AS CREATED_2,
                DB.CREATOR_ID AS CREATOR_ID_2,
                DB.MODIFIED AS MODIFIED_2,
                DB.MODIFIER_ID AS MODIFIER_ID_2,
                DB.F_DELETED AS F_DELETED_2,
                DB.REC_OWNER AS REC_OWNER_2,
                DB.ACTIVE_TRANSFER_ID AS ACTIVE_TRANSFER_ID_2,
                R.ID AS ID_3,
                R.PARENT_ID AS PARENT_ID_3,
                R.RESERVE_TYPE AS RESERVE_TYPE_3,
                R.ADMINISTRATOR_OU_ID AS ADMINISTRATOR_OU_ID_3,
                R.RESPONSIBLE_OU_ID AS RESPONSIBLE_OU_ID_3,
                R.RESERVE_NAME AS RESERVE_NAME_3,
                R.VARIATION AS VARIATION_3,
                R.CRYPTONYM AS CRYPTONYM_3,
                R.F_GS_MAIN_AVAILABLE AS F_GS_MAIN_AVAILABLE_3,
                R.ORDER_NO AS ORDER_NO_3,
                R.F_INHERIT_PERMISSIONS AS F_INHERIT_PERMISSIONS_3,
                R.REC_VER_NO AS REC_VER_NO_3,
                R.DOC_LINK_ID AS DOC_LINK_ID_3,
                R.CREATED AS CREATED_3,
                R.CREATOR_ID AS CREATOR_ID_3,
                R.MODIFIED AS MODIFIED_3,
                R.MODIFIER_ID AS MODIFIER_ID_3,
                R.F_DELETED AS F_DELETED_3,
                R.REC_OWNER AS REC_OWNER_3,
                R.ACTIVE_TRANSFER_ID AS ACTIVE_TRANSFER_ID_3,
                R.COO_KW_OU_ID AS COO_KW_OU_ID_3,
                R.RESERVE_USERID AS RESERVE_USERID_3,
                R.SORT_KEY AS SORT_KEY_3 ";

        /// <summary>
        /// Both joins are LEFT joins, so a dispatch with no live BSIS rows and no reserve still
        /// returns one row, with its _2 and _3 columns null. With three live BSIS rows it returns
        /// three rows, and the dispatch and reserve columns repeat on each of them.
        /// </summary>
        public const string DispatchFROM =
            @" FROM SWD_INC_DISPATCHES D
            LEFT JOIN SWD_INC_DISPATCHED_BSIS DB ON DB.DISPATCH_ID = D.ID AND DB.F_DELETED = 'N'
            LEFT JOIN SWD_BSIS_RESERVES R ON R.ID = D.RESERVE_ID ";

        /// <summary>
        /// Returns the dispatch's non-deleted event rows, each pointing back at the given dispatch
        /// instance, or an empty list when there are none. The list is not stored on the dispatch;
        /// the caller decides whether to assign it. The dispatch must be non-null, because its Id
        /// is read.
        /// </summary>
        public List<DispatchEvent> GetDispatchEventList(Dispatch dispatch)
        {
            using (IDbConnection conn = DBAccess.GetConnection())
            {
                // SELECT * yields unsuffixed column names, which is why each item is read with the
                // no-suffix Read(rdr).
                const string textCommand = "/* SWD:DispatchDAOImpl */ SELECT * FROM swd_inc_dispatch_events WHERE dispatch_id = @id AND f_deleted = 'N'";
                using (IDbCommand cmd = DBAccess.GetCommand(conn, textCommand))
                {
                    DBAccess.AddParameter("id", dispatch.Id, DbType.Int64, cmd);

                    using (IDataReader rdr = DBAccess.GetReader(cmd))
                    {
                        List<DispatchEvent> result = new List<DispatchEvent>();
                        while (rdr.Read())
                        {
                            DispatchEvent item = new DispatchEvent();
                            item.Read(rdr);
                            // Sets the back-reference to the caller's object, so children share
                            // that one instance instead of a reloaded copy.
                            item.Dispatch = dispatch;
                            result.Add(item);
                        }
                        return result;
                    }
                }
            }
        }

        /// <summary>
        /// Same pattern as the event list, for dispatched BSIS rows. Unlike the joined Read, this
        /// returns child rows whatever their DISPATCHED_BSIS_PARENT value, in whatever order the
        /// database returns them.
        /// </summary>
        public List<DispatchedBSIS> GetDispatchedBSISList(Dispatch dispatch)
        {
            using (IDbConnection conn = DBAccess.GetConnection())
            {
                const string textCommand = "/* SWD:DispatchDAOImpl */ SELECT * FROM swd_inc_dispatched_bsis WHERE dispatch_id = @id AND f_deleted = 'N'";
                using (IDbCommand cmd = DBAccess.GetCommand(conn, textCommand))
                {
                    DBAccess.AddParameter("id", dispatch.Id, DbType.Int64, cmd);

                    using (IDataReader rdr = DBAccess.GetReader(cmd))
                    {
                        List<DispatchedBSIS> result = new List<DispatchedBSIS>();
                        while (rdr.Read())
                        {
                            DispatchedBSIS item = new DispatchedBSIS();
                            item.Read(rdr);
                            item.Dispatch = dispatch;
                            result.Add(item);
                        }
                        return result;
                    }
                }
            }
        }

        /// <summary>
        /// Same pattern, for non-deleted crew rows. Its count should match NO_ALL_CREW_1 from the
        /// joined query, which counts the same rows.
        /// </summary>
        public List<DispatchedCrew> GetDispatchedCrewList(Dispatch dispatch)
        {
            using (IDbConnection conn = DBAccess.GetConnection())
            {
                const string textCommand = "/* SWD:DispatchDAOImpl */ SELECT * FROM swd_inc_dispatched_crew WHERE dispatch_id = @id AND f_deleted = 'N'";
                using (IDbCommand cmd = DBAccess.GetCommand(conn, textCommand))
                {
                    DBAccess.AddParameter("id", dispatch.Id, DbType.Int64, cmd);

                    using (IDataReader rdr = DBAccess.GetReader(cmd))
                    {
                        List<DispatchedCrew> result = new List<DispatchedCrew>();
                        while (rdr.Read())
                        {
                            DispatchedCrew item = new DispatchedCrew();
                            item.Read(rdr);
                            item.Dispatch = dispatch;
                            result.Add(item);
                        }
                        return result;
                    }
                }
            }
        }

        /// <summary>
        /// Reloads the dispatch whose Id is already set on o, together with its dispatched BSIS
        /// rows and its reserve. Returns false when no row matches, or when any BSIS row fails to
        /// read. The reserve's read result is not checked.
        /// </summary>
        public override bool Read(Dispatch o)
        {
            using (IDbConnection conn = DBAccess.GetConnection())
            {
                // Ordering by the three ids keeps the rows for one dispatch together and adds BSIS
                // rows to the list in ascending id order.
                const string textCommand = DispatchSQL +
                                           ""
                                           + " WHERE D.ID = @id ORDER BY ID_1, ID_2, ID_3";

                using (IDbCommand cmd = DBAccess.GetCommand(conn, textCommand))
                {
                    DBAccess.AddParameter("id", o.Id, DbType.Int64, cmd);

                    using (IDataReader rdr = DBAccess.GetReader(cmd))
                    {
                        bool result = false;
                        while (rdr.Read())
                        {
                            // Only the first row fills the dispatch fields; later rows repeat them
                            // and add only child data.
                            if (!result)
                            {
                                result = o.Read(rdr, "_1");
                                // The list is created after the dispatch columns are read because
                                // the Read override below sets DispatchedBSISList to null.
                                // Creating it first would lose the list.
                                o.DispatchedBSISList = new List<DispatchedBSIS>();
                            }

                            // Decides from id_2 whether this row carries a BSIS row to add to the
                            // list. The child's read result is AND-ed into the overall result, so
                            // one failed child makes the method return false.
                            if (AbstractDAO<DispatchedBSIS>.AddFromJoin(o.DispatchedBSISList, rdr, "id_2", DBAccess))
                            {
                                DispatchedBSIS item = new DispatchedBSIS();
                                result &= item.Read(rdr, "_2");
                                item.Dispatch = o;
                                o.DispatchedBSISList.Add(item);
                            }
                            // No list is passed for the reserve. Because the reserve is joined on
                            // D.RESERVE_ID, every row carries the same reserve, and each
                            // qualifying row overwrites o.Reserve with an equal object.
                            if (AbstractDAO<Reserve>.AddFromJoin(null, rdr, "id_3", DBAccess))
                            {
                                Reserve item = new Reserve();
                                item.Read(rdr, "_3");
                                o.Reserve = item;
                            }
                        }
                        return result;
                    }
                }
            }
        }

        /// <summary>
        /// Maps one reader row onto o, reading each column as its lower-case name plus
        /// columnSuffix. For example, "_1" turns "incident_id" into "incident_id_1", matching the
        /// alias INCIDENT_ID_1 in DispatchSELECT. With initialRead true the reader is advanced
        /// first, and false is returned when no row is left. With initialRead false the current row
        /// is read, and true is always returned.
        /// </summary>
        public override bool Read(Dispatch o, IDataReader rdr, bool initialRead, string columnSuffix)
        {
            if (!initialRead || rdr.Read())
            {
                ReadEntityFromReader(o, rdr, columnSuffix);
                o.IncidentId = DBAccess.GetColumnValue<long>(rdr, "incident_id" + columnSuffix);
                o.OperatorOuId = DBAccess.GetColumnValue<long?>(rdr, "operator_ou_id" + columnSuffix);
                o.Return2OuId = DBAccess.GetColumnValue<long?>(rdr, "return_2_ou_id" + columnSuffix);
                o.BsisUserOuId = DBAccess.GetColumnValue<long?>(rdr, "bsis_user_ou_id" + columnSuffix);
                o.BsisTmpUserOuId = DBAccess.GetColumnValue<long?>(rdr, "bsis_tmp_user_ou_id" + columnSuffix);
                o.ReserveId = DBAccess.GetColumnValue<long?>(rdr, "reserve_id" + columnSuffix);
                o.ReserveDirection = DBAccess.GetColumnValue<string>(rdr, "reserve_direction" + columnSuffix);
                o.ReserveCheckInSpot = DBAccess.GetColumnValue<string>(rdr, "reserve_check_in_spot" + columnSuffix);
                o.ReserveDelay = DBAccess.GetColumnValue<string>(rdr, "reserve_delay" + columnSuffix);
                o.ReserveLatitude = DBAccess.GetColumnValue<double?>(rdr, "reserve_latitude" + columnSuffix);
                o.ReserveLongitude = DBAccess.GetColumnValue<double?>(rdr, "reserve_longitude" + columnSuffix);
                o.NoCrew = DBAccess.GetColumnValue<int>(rdr, "no_crew" + columnSuffix);
                o.NoAllCrew = DBAccess.GetColumnValue<int>(rdr, "no_all_crew" + columnSuffix);
                o.Event00 = DBAccess.GetColumnValue<DateTime?>(rdr, "event_00" + columnSuffix);
                o.Event10 = DBAccess.GetColumnValue<DateTime?>(rdr, "event_10" + columnSuffix);
                o.Event20 = DBAccess.GetColumnValue<DateTime?>(rdr, "event_20" + columnSuffix);
                o.Event22 = DBAccess.GetColumnValue<DateTime?>(rdr, "event_22" + columnSuffix);
                o.Event25 = DBAccess.GetColumnValue<DateTime?>(rdr, "event_25" + columnSuffix);
                o.Event27 = DBAccess.GetColumnValue<DateTime?>(rdr, "event_27" + columnSuffix);
                o.Event30 = DBAccess.GetColumnValue<DateTime?>(rdr, "event_30" + columnSuffix);
                o.Event40 = DBAccess.GetColumnValue<DateTime?>(rdr, "event_40" + columnSuffix);
                o.Event45 = DBAccess.GetColumnValue<DateTime?>(rdr, "event_45" + columnSuffix);
                o.Event50 = DBAccess.GetColumnValue<DateTime?>(rdr, "event_50" + columnSuffix);
                o.Event90 = DBAccess.GetColumnValue<DateTime?>(rdr, "event_90" + columnSuffix);
                o.EventSet = DBAccess.GetColumnValue<int?>(rdr, "event_set" + columnSuffix);
                // Flag columns are true only for "Y" in either case; "N", null or any other text
                // gives false.
                o.EventsOk = "Y".Equals(DBAccess.GetColumnValue<string>(rdr, "f_events_ok" + columnSuffix), StringComparison.OrdinalIgnoreCase);
                o.Transport = DBAccess.GetColumnValue<string>(rdr, "transport" + columnSuffix);
                o.NoCall = "Y".Equals(DBAccess.GetColumnValue<string>(rdr, "f_no_call" + columnSuffix), StringComparison.OrdinalIgnoreCase);
                o.OperationalGroup = "Y".Equals(DBAccess.GetColumnValue<string>(rdr, "f_operational_group" + columnSuffix), StringComparison.OrdinalIgnoreCase);
                o.CrewExchange = "Y".Equals(DBAccess.GetColumnValue<string>(rdr, "f_crew_exchange" + columnSuffix), StringComparison.OrdinalIgnoreCase);
                o.Lite = "Y".Equals(DBAccess.GetColumnValue<string>(rdr, "f_lite" + columnSuffix), StringComparison.OrdinalIgnoreCase);
                o.BsisServiceId = DBAccess.GetColumnValue<long?>(rdr, "bsis_service_id" + columnSuffix);
                // FromServiceId is read as non-nullable long, unlike BsisServiceId just above.
                o.FromServiceId = DBAccess.GetColumnValue<long>(rdr, "from_service_id" + columnSuffix);
                // Outcome and the protected-area kinds are stored as small integers and cast
                // straight to their enums, mirroring the (short) casts in AddProcedureParams.
                o.Outcome = (DispatchOutcome)DBAccess.GetColumnValue<short>(rdr, "outcome" + columnSuffix);
                o.OutcomeNote = DBAccess.GetColumnValue<string>(rdr, "outcome_note" + columnSuffix);
                o.MessageId = DBAccess.GetColumnValue<long?>(rdr, "message_id" + columnSuffix);
                o.SourceIncidentId = DBAccess.GetColumnValue<long?>(rdr, "source_incident_id" + columnSuffix);
                o.InProtectedArea = (DispatchProtectedAreaRegionKind)DBAccess.GetColumnValue<short>(rdr, "in_protected_area" + columnSuffix);
                o.InProtectedRegion = (DispatchProtectedAreaRegionKind)DBAccess.GetColumnValue<short>(rdr, "in_protected_region" + columnSuffix);
                o.RedirectedFromId = DBAccess.GetColumnValue<long?>(rdr, "redirected_from_id" + columnSuffix);
                // DISPATCH_STATE exists only as a subquery column in DispatchSELECT, and a SELECT
                // * from the dispatch table would not return it. When it is absent, DispatchState
                // is left with whatever value o already held.
                if (CheckIfColumnExists(rdr, "dispatch_state" + columnSuffix))
                {
                    o.DispatchState = (DispatchState)DBAccess.GetColumnValue<short>(rdr, "dispatch_state" + columnSuffix);
                }

                o.ExSidN1 = DBAccess.GetColumnValue<long?>(rdr, "ex_sid_n_1" + columnSuffix);
                o.ExSidN2 = DBAccess.GetColumnValue<long?>(rdr, "ex_sid_n_2" + columnSuffix);
                o.ExSidS1 = DBAccess.GetColumnValue<string>(rdr, "ex_sid_s_1" + columnSuffix);
                o.ExSidS2 = DBAccess.GetColumnValue<string>(rdr, "ex_sid_s_2" + columnSuffix);

                o.DataVersion = DBAccess.GetColumnValue<int?>(rdr, "data_version" + columnSuffix);
                o.DataMetadata = DBAccess.GetColumnValue<string>(rdr, "data_metadata" + columnSuffix);

                // All navigation properties are cleared so that a reused entity keeps no related
                // objects from an earlier load. Callers such as Read(Dispatch) refill the ones
                // they fetch after this returns.
                o.Incident = null;
                o.Reserve = null;
                o.DispatchEventList = null;
                o.DispatchedBSISList = null;
                o.DispatchedCrewList = null;
                o.SourceIncident = null;
                o.RedirectedFrom = null;
                return true;
            }
            return false;
        }

        /// <summary>
        /// Saves the dispatch and its loaded children in the caller's transaction. The dispatch row
        /// itself is updated only when its state is esModified. The BSIS and crew lists are saved
        /// only when they have been set, and events are not saved here. &amp;= does not
        /// short-circuit, so every item's SaveNet still runs after a failure, and the method
        /// returns false if any step failed.
        /// </summary>
        public override bool UpdateNet(Dispatch o, IDbTransaction transaction)
        {
            bool result = true;
            if (o.State == Dispatch.EntityState.esModified)
            {
                result &= Update(o, transaction);
            }
            if (o.IsDispatchedBSISListSet())
            {
                foreach (DispatchedBSIS item in o.DispatchedBSISList)
                {
                    result &= item.SaveNet(transaction);
                }
            }
            if (o.IsDispatchedCrewListSet())
            {
                foreach (DispatchedCrew item in o.DispatchedCrewList)
                {
                    result &= item.SaveNet(transaction);
                }
            }
            return result;
        }

        /// <summary>
        /// Gives a new DAO instance that shares this one's base configuration through CloneDAO,
        /// without copying entity data.
        /// </summary>
        public override object Clone()
        {
            DispatchDAOImpl result = new DispatchDAOImpl();
            CloneDAO(result);
            return result;
        }

        /// <summary>
        /// The dispatch table name; the base class uses it to build the names of the stored
        /// procedures that AddProcedureParams feeds.
        /// </summary>
        protected override string GetIOUProcedurePrefix()
        {
            return "SWD_INC_DISPATCHES";
        }
        /// <summary>
        /// Parameter names are the table column names prefixed with "p_", after the entity-level
        /// parameters added by AddProcedureEntityParams. Nullable values go through the same calls
        /// as non-null ones. NoAllCrew and DispatchState have no parameter, because DispatchSELECT
        /// computes both by subqueries rather than reading them from the dispatch table.
        /// </summary>
        protected override void AddProcedureParams(Dispatch o, IDbCommand cmd)
        {
            AddProcedureEntityParams(o, cmd);
            DBAccess.AddParameter("p_incident_id", o.IncidentId, DbType.Int64, cmd);
            DBAccess.AddParameter("p_operator_ou_id", o.OperatorOuId, DbType.Int64, cmd);
            DBAccess.AddParameter("p_return_2_ou_id", o.Return2OuId, DbType.Int64, cmd);
            DBAccess.AddParameter("p_bsis_user_ou_id", o.BsisUserOuId, DbType.Int64, cmd);
            DBAccess.AddParameter("p_bsis_tmp_user_ou_id", o.BsisTmpUserOuId, DbType.Int64, cmd);
            DBAccess.AddParameter("p_reserve_id", o.ReserveId, DbType.Int64, cmd);
            DBAccess.AddParameter("p_reserve_direction", o.ReserveDirection, DbType.String, cmd);
            DBAccess.AddParameter("p_reserve_check_in_spot", o.ReserveCheckInSpot, DbType.String, cmd);
            DBAccess.AddParameter("p_reserve_delay", o.ReserveDelay, DbType.String, cmd);
            DBAccess.AddParameter("p_reserve_latitude", o.ReserveLatitude, DbType.Double, cmd);
            DBAccess.AddParameter("p_reserve_longitude", o.ReserveLongitude, DbType.Double, cmd);
            DBAccess.AddParameter("p_no_crew", o.NoCrew, DbType.Int32, cmd);
            DBAccess.AddParameter("p_event_00", o.Event00, DbType.DateTime, cmd);
            DBAccess.AddParameter("p_event_10", o.Event10, DbType.DateTime, cmd);
            DBAccess.AddParameter("p_event_20", o.Event20, DbType.DateTime, cmd);
            DBAccess.AddParameter("p_event_22", o.Event22, DbType.DateTime, cmd);
            DBAccess.AddParameter("p_event_25", o.Event25, DbType.DateTime, cmd);
            DBAccess.AddParameter("p_event_27", o.Event27, DbType.DateTime, cmd);
            DBAccess.AddParameter("p_event_30", o.Event30, DbType.DateTime, cmd);
            DBAccess.AddParameter("p_event_40", o.Event40, DbType.DateTime, cmd);
            DBAccess.AddParameter("p_event_45", o.Event45, DbType.DateTime, cmd);
            DBAccess.AddParameter("p_event_50", o.Event50, DbType.DateTime, cmd);
            DBAccess.AddParameter("p_event_90", o.Event90, DbType.DateTime, cmd);
            DBAccess.AddParameter("p_event_set", o.EventSet, DbType.Int32, cmd);
            // Boolean flags use the AddParameter overload without a DbType, which handles their
            // conversion for the f_ columns.
            DBAccess.AddParameter("p_f_events_ok", o.EventsOk, cmd);
            DBAccess.AddParameter("p_transport", o.Transport, DbType.String, cmd);
            DBAccess.AddParameter("p_f_no_call", o.NoCall, cmd);
            DBAccess.AddParameter("p_f_operational_group", o.OperationalGroup, cmd);
            DBAccess.AddParameter("p_f_crew_exchange", o.CrewExchange, cmd);
            DBAccess.AddParameter("p_f_lite", o.Lite, cmd);
            DBAccess.AddParameter("p_bsis_service_id", o.BsisServiceId, DbType.Int64, cmd);
            DBAccess.AddParameter("p_from_service_id", o.FromServiceId, DbType.Int64, cmd);
            // Enums are cast to short and sent as Int16, matching the GetColumnValue<short> reads
            // in the Read override.
            DBAccess.AddParameter("p_outcome", (short)o.Outcome, DbType.Int16, cmd);
            DBAccess.AddParameter("p_outcome_note", o.OutcomeNote, DbType.String, cmd);
            DBAccess.AddParameter("p_message_id", o.MessageId, DbType.Int64, cmd);
            DBAccess.AddParameter("p_source_incident_id", o.SourceIncidentId, DbType.Int64, cmd);
            DBAccess.AddParameter("p_in_protected_area", (short)o.InProtectedArea, DbType.Int16, cmd);
            DBAccess.AddParameter("p_in_protected_region", (short)o.InProtectedRegion, DbType.Int16, cmd);
            DBAccess.AddParameter("p_redirected_from_id", o.RedirectedFromId, DbType.Int64, cmd);

            DBAccess.AddParameter("p_ex_sid_n_1", o.ExSidN1, DbType.Int64, cmd);
            DBAccess.AddParameter("p_ex_sid_n_2", o.ExSidN2, DbType.Int64, cmd);
            DBAccess.AddParameter("p_ex_sid_s_1", o.ExSidS1, DbType.String, cmd);
            DBAccess.AddParameter("p_ex_sid_s_2", o.ExSidS2, DbType.String, cmd);

            DBAccess.AddParameter("p_data_version", o.DataVersion, DbType.Int32, cmd);
            DBAccess.AddParameter("p_data_metadata", o.DataMetadata, DbType.String, cmd);
        }
    }
}
