/*
 * Persists a DDDSO element together with its label, recording and link child rows. Read maps the
 * element's own columns and leaves the three child lists null. The Get...List methods each run one
 * query to load a child collection. UpdateNet and Delete cascade from the element to the children
 * held in those lists. GetNoticeRecordingList differs from the other getters: it returns the
 * recording rows themselves through a join, not the link rows.
 */
namespace Obvetor.ObraTix.DAO.Implementation.DDDSO
{
    using System;
    using System.Collections.Generic;
    using System.Data;

    using Obvetor.ObraTix.DAO.Abstract;
    using Obvetor.ObraTix.DAO.Facade;
    using Obvetor.ObraTix.DAO.Facade.DDDSO;
    using Obvetor.ObraTix.Model.Abstract;
    using Obvetor.ObraTix.Model.Entities.DDDSO;
    using Obvetor.ObraTix.Model.Entities.Incidents;

    public class DDDSOElementDAOImpl : AbstractDAO<DDDSOElement>, IDDDSOElementDAO
    {
        /// <summary>
        /// Loads the label link rows for the element's Id that have f_deleted = 'N'. It returns an
        /// empty list, not null, when there are none, and every call builds a new list.
        /// </summary>
        public System.Collections.Generic.List<DDDSOElementLabel> GetElementLabelList(DDDSOElement dddsoElement)
        {
            const string sqlQuery = "/* SWD:DDDSOElementDAOImpl */ SELECT * FROM swd_sum_dddso_2_labels WHERE dddso_id = @id AND f_deleted = 'N'";

            // The connection is fetched before the try block, and the finally block disposes it
            // after the reader and the command.
            IDbConnection cn = this.DBAccess.GetConnection();

            IDbCommand cmd = null;
            IDataReader rdr = null;
            try
            {
                cmd = this.DBAccess.GetCommand(cn, sqlQuery);
                this.DBAccess.AddParameter("id", dddsoElement.Id, DbType.Int64, cmd);

                rdr = this.DBAccess.GetReader(cmd);

                System.Collections.Generic.List<DDDSOElementLabel> listDDDSOElementLabel = new List<DDDSOElementLabel>();
                // Each loop turn moves the reader to the next row before the label's Read maps
                // that row.
                while (rdr.Read())
                {
                    DDDSOElementLabel dddsoElementLabel = new DDDSOElementLabel();
                    dddsoElementLabel.Read(rdr);
                    // The back-reference is set after Read because the label DAO's Read clears
                    // Dddso; if that path runs, a value set earlier would be lost.
                    dddsoElementLabel.Dddso = dddsoElement;

                    listDDDSOElementLabel.Add(dddsoElementLabel);
                }

                return listDDDSOElementLabel;
            }
            finally
            {
                // rdr is still null if GetCommand or GetReader throws, which is why it is checked.
                // The reader is disposed before its command and connection.
                if (rdr != null)
                    rdr.Dispose();

                cmd.Dispose();
                cn.Dispose();
            }
        }

        /// <summary>
        /// Follows the same pattern as GetElementLabelList against the recordings link table: only
        /// rows with f_deleted = 'N' come back, each pointing back to the given element.
        /// </summary>
        public System.Collections.Generic.List<DDDSOElementRecording> GetElementRecordingList(DDDSOElement dddsoElement)
        {
            const string sqlQuery = "/* SWD:DDDSOElementDAOImpl */ SELECT * FROM swd_sum_dddso_2_recordings WHERE dddso_id = @id AND f_deleted = 'N'";

            IDbConnection cn = this.DBAccess.GetConnection();

            IDbCommand cmd = null;
            IDataReader rdr = null;
            try
            {
                cmd = this.DBAccess.GetCommand(cn, sqlQuery);
                this.DBAccess.AddParameter("id", dddsoElement.Id, DbType.Int64, cmd);

                rdr = this.DBAccess.GetReader(cmd);

                var listDDDSOElementRecording = new List<DDDSOElementRecording>();
                while (rdr.Read())
                {
                    var dddsoElementRecording = new DDDSOElementRecording();
                    dddsoElementRecording.Read(rdr);
                    dddsoElementRecording.Dddso = dddsoElement;

                    listDDDSOElementRecording.Add(dddsoElementRecording);
                }

                return listDDDSOElementRecording;
            }
            finally
            {
                if (rdr != null)
                    rdr.Dispose();

                cmd.Dispose();
                cn.Dispose();
            }
        }

        /// <summary>
        /// Returns the recording rows themselves, joined through the element-to-recording link
        /// table. Only the link row's deletion flag is filtered, and no back-reference is set on
        /// the results.
        /// </summary>
        public System.Collections.Generic.List<NoticeRecording> GetNoticeRecordingList(DDDSOElement ddsoElement)
        {
            const string sqlQuery = @"/* SWD:NoticeDAOImpl */ SELECT R.* FROM swd_inc_recordings R
                    JOIN SWD_SUM_DDDSO_2_RECORDINGS DR ON DR.rec_id = R.id
                    WHERE DR.dddso_id = @id AND DR.f_deleted = 'N'";

            IDbConnection cn = this.DBAccess.GetConnection();

            IDbCommand cmd = null;
            IDataReader rdr = null;
            try
            {
                cmd = this.DBAccess.GetCommand(cn, sqlQuery);
                this.DBAccess.AddParameter("id", ddsoElement.Id, DbType.Int64, cmd);

                rdr = this.DBAccess.GetReader(cmd);

                System.Collections.Generic.List<NoticeRecording> noticeRecordingList = new List<NoticeRecording>();
                while (rdr.Read())
                {
                    NoticeRecording noticeRecording = new NoticeRecording();
                    // Only R.* is selected, so Read sees recording columns alone, with no suffix.
                    noticeRecording.Read(rdr);
                    noticeRecordingList.Add(noticeRecording);
                }

                return noticeRecordingList;
            }
            finally
            {
                if (rdr != null)
                    rdr.Dispose();

                cmd.Dispose();
                cn.Dispose();
            }
        }

        /// <summary>
        /// Loads the link rows that are not deleted for the element, and sets each row's Dddso to
        /// the given element after its Read.
        /// </summary>
        public System.Collections.Generic.List<DDDSOElementLink> GetElementLinkList(DDDSOElement dddsoElement)
        {
            const string sqlQuery = "/* SWD:DDDSOElementDAOImpl */ SELECT * FROM swd_sum_dddso_2_links WHERE dddso_id = @id AND f_deleted = 'N'";

            IDbConnection cn = this.DBAccess.GetConnection();

            IDbCommand cmd = null;
            IDataReader rdr = null;
            try
            {
                cmd = this.DBAccess.GetCommand(cn, sqlQuery);
                this.DBAccess.AddParameter("id", dddsoElement.Id, DbType.Int64, cmd);

                rdr = this.DBAccess.GetReader(cmd);

                System.Collections.Generic.List<DDDSOElementLink> listDDDSOElementLink = new List<DDDSOElementLink>();
                while (rdr.Read())
                {
                    DDDSOElementLink dddsoElementLink = new DDDSOElementLink();
                    dddsoElementLink.Read(rdr);
                    dddsoElementLink.Dddso = dddsoElement;

                    listDDDSOElementLink.Add(dddsoElementLink);
                }

                return listDDDSOElementLink;
            }
            finally
            {
                if (rdr != null)
                    rdr.Dispose();

                cmd.Dispose();
                cn.Dispose();
            }
        }

        public override bool Read(DDDSOElement o, IDataReader rdr, bool initialRead, string columnSuffix)
        {
            // Follows the usual positioning rule: with initialRead true, an exhausted reader gives
            // false and the entity is left as it was.
            if (initialRead && !rdr.Read())
                return false;

            this.ReadEntityFromReader(o, rdr, columnSuffix);

            o.ShiftId = this.DBAccess.GetColumnValue<long>(rdr, "shift_id" + columnSuffix);
            // shift_no is read as a short and written back as Int16 in AddProcedureParams.
            o.ShiftNo = this.DBAccess.GetColumnValue<short>(rdr, "shift_no" + columnSuffix);
            o.Notes = this.DBAccess.GetColumnValue<string>(rdr, "notes" + columnSuffix);
            o.EntryCreatorName = this.DBAccess.GetColumnValue<string>(rdr, "entry_creator_name" + columnSuffix);
            o.Reporter = this.DBAccess.GetColumnValue<string>(rdr, "reporter" + columnSuffix);
            o.UserDate = this.DBAccess.GetColumnValue<DateTime>(rdr, "user_date" + columnSuffix);
            // incident_id, sms_id and msg_id are read as long? so the entity can hold an absent
            // id. The MessageId property maps to the msg_id column.
            o.IncidentId = this.DBAccess.GetColumnValue<long?>(rdr, "incident_id" + columnSuffix);
            // Only "Y", in either letter case, gives true; "N", any other text or a null string
            // gives false.
            o.Migrated = "Y".Equals(this.DBAccess.GetColumnValue<string>(rdr, "f_migrated" + columnSuffix), StringComparison.OrdinalIgnoreCase);
            o.SmsId = this.DBAccess.GetColumnValue<long?>(rdr, "sms_id" + columnSuffix);
            o.MessageId = this.DBAccess.GetColumnValue<long?>(rdr, "msg_id" + columnSuffix);

            /* set all navigation stuff to null(our AutoSave will not save these, and based on state, eager fetch will re-read whats needed) */
            o.Incident = null;
            // The element's id fields stay set, so the cleared navigation objects and child lists
            // can be loaded again from them.
            o.Sms = null;
            o.ElementLabelList = null;
            o.ElementRecordingList = null;
            o.ElementLinkList = null;

            return true;
        }

        /// <summary>
        /// Writes the element only when its state is esModified. It then saves every child in each
        /// list that has been set, whatever the element's state, so changed children are saved even
        /// under an unchanged element. A list that was never set is skipped.
        /// </summary>
        public override bool UpdateNet(DDDSOElement o, IDbTransaction transaction)
        {
            bool retVal = true;
            if (o.State == AbstractPersistentEntityWithLifeTime.EntityState.esModified)
                retVal &= this.Update(o, transaction);

            if (o.IsElementLabelListSet())
            {
                foreach (var dddsoElementLabel in o.ElementLabelList)
                {
                    retVal &= dddsoElementLabel.SaveNet(transaction);
                }
            }

            if (o.IsElementRecordingListSet())
            {
                foreach (var dddsoElementRecording in o.ElementRecordingList)
                {
                    retVal &= dddsoElementRecording.SaveNet(transaction);
                }
            }

            if (o.IsElementLinkListSet())
            {
                foreach (var dddsoElementLink in o.ElementLinkList)
                {
                    retVal &= dddsoElementLink.SaveNet(transaction);
                }
            }

            return retVal;
        }

        public override bool Delete(DDDSOElement o, IDbTransaction transaction)
        {
            // The element row is deleted through the base DAO first, and its children follow
            // inside the same transaction.
            var retVal = base.Delete(o, transaction);

            foreach (var dddsoElementLabel in o.ElementLabelList)
            {
                // Children still in esNew state are skipped, so Delete is called only for children
                // in some other state.
                if (dddsoElementLabel.State != AbstractPersistentEntityWithLifeTime.EntityState.esNew)
                {
                    retVal &= dddsoElementLabel.Delete(transaction);
                }
            }

            foreach (var dddsoElementRecording in o.ElementRecordingList)
            {
                if (dddsoElementRecording.State != AbstractPersistentEntityWithLifeTime.EntityState.esNew)
                {
                    retVal &= dddsoElementRecording.Delete(transaction);
                }
            }

            foreach (var dddsoElementLink in o.ElementLinkList)
            {
                if (dddsoElementLink.State != AbstractPersistentEntityWithLifeTime.EntityState.esNew)
                {
                    retVal &= dddsoElementLink.Delete(transaction);
                }
            }

            return retVal;
        }

        public override object Clone()
        {
            // The fresh DAO is passed to CloneDAO with this instance as the source.
            DDDSOElementDAOImpl newDAO = new DDDSOElementDAOImpl();
            this.CloneDAO<DDDSOElement>(newDAO);

            return newDAO;
        }

        /// <summary>
        /// Returns the prefix for Insert, Update and Delete procedures.
        /// </summary>
        /// <returns>The procedure prefix(example "SWD_LANGUAGES")</returns>
        protected override string GetIOUProcedurePrefix()
        {
            // Names the insert, update and delete procedures that the base DAO calls for elements.
            return "SWD_SUM_DDDSO";
        }

        protected override void AddProcedureParams(DDDSOElement o, IDbCommand cmd)
        {
            // Entity-level parameters go first, then one p_ parameter for each column that Read
            // maps.
            this.AddProcedureEntityParams(o, cmd);

            this.DBAccess.AddParameter("p_shift_id", o.ShiftId, DbType.Int64, cmd);
            this.DBAccess.AddParameter("p_shift_no", o.ShiftNo, DbType.Int16, cmd);
            this.DBAccess.AddParameter("p_notes", o.Notes, DbType.String, cmd);
            this.DBAccess.AddParameter("p_entry_creator_name", o.EntryCreatorName, DbType.String, cmd);
            this.DBAccess.AddParameter("p_reporter", o.Reporter, DbType.String, cmd);
            this.DBAccess.AddParameter("p_user_date", o.UserDate, DbType.DateTime, cmd);
            // IncidentId, SmsId and MessageId are nullable and are still declared as Int64.
            this.DBAccess.AddParameter("p_incident_id", o.IncidentId, DbType.Int64, cmd);
            // Migrated is a bool and uses the AddParameter overload without a DbType, unlike the
            // other parameters; Read turns the stored f_migrated flag back into true only for "Y".
            this.DBAccess.AddParameter("p_f_migrated", o.Migrated, cmd);
            this.DBAccess.AddParameter("p_sms_id", o.SmsId, DbType.Int64, cmd);
            this.DBAccess.AddParameter("p_msg_id", o.MessageId, DbType.Int64, cmd);
        }
    }
}
