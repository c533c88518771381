/*
 * Reads and writes BSIS state rows. A load by id runs its own SQL that adds a computed
 * ACTION_ICON_COLOR column, and the reader overload maps a row's columns onto a BSISState. Saving
 * goes through the base class, which names the stored procedures from GetIOUProcedurePrefix and
 * fills their parameters through AddProcedureParams. Each column read has a matching p_ parameter
 * on save, except action_icon_color, which is only read.
 */
using System;
using System.Data;
using Obvetor.ObraTix.DAO.Facade.BSIS;
using Obvetor.ObraTix.Model.Entities.BSIS;
using Obvetor.ObraTix.DAO.Abstract;
using Obvetor.ObraTix.Model.Abstract;

namespace Obvetor.ObraTix.DAO.Implementation.BSIS
{
    public class BSISStateDAOImpl : AbstractDAO<BSISState>, IBSISStateDAO
    {
        /// <summary>
        /// Loads one state by id together with an ACTION_ICON_COLOR column computed from its
        /// current dispatch.
        /// </summary>
        public override bool Read(BSISState o)
        {
            // The nested using blocks dispose the reader, then the command, then the connection,
            // and only after the mapping call returns. The entity is therefore fully filled while
            // the connection is still open.
            using (IDbConnection connection = this.DBAccess.GetConnection())
            {
                // The subquery yields 2 when the dispatch has neither EVENT_20 nor EVENT_30 set.
                // Otherwise it yields 1 when the incident type equals the inlined constant and 0
                // for any other type. For example, a dispatch with EVENT_20 set on an incident of
                // another type gives 0. Dispatch and incident rows whose F_DELETED is not 'N' are
                // left out.
                using (IDbCommand cmd = this.DBAccess.GetCommand(connection,
                     @"SELECT
                        BS.*,
                        (SELECT (CASE WHEN D.EVENT_20 IS NULL AND D.EVENT_30 IS NULL THEN 2 ELSE CASE WHEN
                            I.INCIDENT_TYPE = " + 1484100001L + @" THEN 1 ELSE 0 END END)
                         FROM SWD_INC_INCIDENTS I
                         JOIN SWD_INC_DISPATCHES D ON I.ID = D.INCIDENT_ID AND D.F_DELETED = 'N'
                         WHERE D.ID = BS.DISPATCH_ID AND I.F_DELETED = 'N') AS ACTION_ICON_COLOR
                      FROM swd_bsis_states BS
                      WHERE BS.id = @id"))
                {
                    // The name "id" must match the @id placeholder in the query text.
                    this.DBAccess.AddParameter("id", o.Id, DbType.Int64, cmd);
                    using (IDataReader rdr = this.DBAccess.GetReader(cmd))
                    {
                        // Cast to StandardPersistentEntity selects the base overload that reads
                        // the first row.
                        return this.Read((StandardPersistentEntity)o, rdr);
                    }
                }
            }
        }

        /// <summary>
        /// Same reader contract as the other DAOs: initialRead false means the row is already
        /// current.
        /// </summary>
        public override bool Read(BSISState o, IDataReader rdr, bool initialRead, String columnSuffix)
        {
            if (!initialRead || rdr.Read())
            {
                this.ReadEntityFromReader(o, rdr, columnSuffix);
                o.BsisId = this.DBAccess.GetColumnValue<long>(rdr, "bsis_id" + columnSuffix);
                o.OperatorOuId = this.DBAccess.GetColumnValue<long>(rdr, "operator_ou_id" + columnSuffix);
                // The property TemporaryUserOuId maps to the shorter column tmp_user_ou_id, and
                // AddProcedureParams writes it back as p_tmp_user_ou_id.
                o.TemporaryUserOuId = this.DBAccess.GetColumnValue<long>(rdr, "tmp_user_ou_id" + columnSuffix);
                o.NominalOperatorOuId = this.DBAccess.GetColumnValue<long>(rdr, "nominal_operator_ou_id" + columnSuffix);
                // DispatchId is nullable because a unit may have no current dispatch.
                o.DispatchId = this.DBAccess.GetColumnValue<long?>(rdr, "dispatch_id" + columnSuffix);
                // NoTotal, NoAvailable and NoAction are read as non-nullable Int32, unlike
                // ShowOrder, which is nullable.
                o.NoTotal = this.DBAccess.GetColumnValue<Int32>(rdr, "no_total" + columnSuffix);
                o.NoAvailable = this.DBAccess.GetColumnValue<Int32>(rdr, "no_available" + columnSuffix);
                o.NoAction = this.DBAccess.GetColumnValue<Int32>(rdr, "no_action" + columnSuffix);
                o.ShowOrder = this.DBAccess.GetColumnValue<Int32?>(rdr, "show_order" + columnSuffix);
                o.Standby = this.DBAccess.GetColumnValue<DateTime?>(rdr, "standby" + columnSuffix);
                o.StandbyRequestorOuId = this.DBAccess.GetColumnValue<long?>(rdr, "standby_requestor_ou_id" + columnSuffix);
                // Cast from Int16 into ActionIconColor; this column only exists in result sets
                // built like the query in Read(BSISState).
                o.IconColor = (BSISState.ActionIconColor)this.DBAccess.GetColumnValue<Int16>(rdr, "action_icon_color" + columnSuffix);
                return true;
            }

            // Reached only when initialRead is true and the reader has no further row. In that
            // case o is left untouched.
            return false;
        }

        #region ICloneable Members

        /// <summary>
        /// The new instance is created here, not in the base, so the clone keeps the concrete type
        /// BSISStateDAOImpl. CloneDAO then copies the base state into it.
        /// </summary>
        public override Object Clone()
        {
            BSISStateDAOImpl clone = new BSISStateDAOImpl();
            this.CloneDAO<BSISState>(clone);
            return clone;
        }

        #endregion

        protected override String GetIOUProcedurePrefix()
        {
            // This prefix must match the database procedure names that the base class builds from
            // it.
            return "SWD_BSIS_STATES";
        }

        /// <summary>
        /// IconColor is derived in SQL and never saved, so it has no parameter here.
        /// </summary>
        protected override void AddProcedureParams(BSISState o, IDbCommand cmd)
        {
            // The entity-level parameters are added first, followed by the state's own fields,
            // each named after its column with a p_ prefix.
            base.AddProcedureEntityParams(o, cmd);
            this.DBAccess.AddParameter("p_bsis_id", o.BsisId, DbType.Int64, cmd);
            this.DBAccess.AddParameter("p_operator_ou_id", o.OperatorOuId, DbType.Int64, cmd);
            this.DBAccess.AddParameter("p_tmp_user_ou_id", o.TemporaryUserOuId, DbType.Int64, cmd);
            this.DBAccess.AddParameter("p_nominal_operator_ou_id", o.NominalOperatorOuId, DbType.Int64, cmd);
            this.DBAccess.AddParameter("p_dispatch_id", o.DispatchId, DbType.Int64, cmd);
            this.DBAccess.AddParameter("p_no_total", o.NoTotal, DbType.Int32, cmd);
            this.DBAccess.AddParameter("p_no_available", o.NoAvailable, DbType.Int32, cmd);
            this.DBAccess.AddParameter("p_no_action", o.NoAction, DbType.Int32, cmd);
            this.DBAccess.AddParameter("p_show_order", o.ShowOrder, DbType.Int32, cmd);
            this.DBAccess.AddParameter("p_standby", o.Standby, DbType.DateTime, cmd);
            this.DBAccess.AddParameter("p_standby_requestor_ou_id", o.StandbyRequestorOuId, DbType.Int64, cmd);
        }

    }

}
