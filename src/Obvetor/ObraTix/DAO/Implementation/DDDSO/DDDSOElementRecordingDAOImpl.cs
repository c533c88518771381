namespace Obvetor.ObraTix.DAO.Implementation.DDDSO
{
    using System.Data;

    using Obvetor.ObraTix.DAO.Abstract;
    using Obvetor.ObraTix.DAO.Facade;
    using Obvetor.ObraTix.DAO.Facade.DDDSO;
    using Obvetor.ObraTix.Model.Entities.DDDSO;

    /// <summary>
    /// Data access for a single link row between a report entry and a recording. Only the key
    /// columns are persisted.
    /// </summary>
    public class DDDSOElementRecordingDAOImpl : AbstractDAO<DDDSOElementRecording>, IDDDSOElementRecordingDAO
    {
        /// <summary>
        /// Reads only the foreign keys. Dddso and Rec are cleared and filled in again by the caller
        /// when needed.
        /// </summary>
        public override bool Read(DDDSOElementRecording o, IDataReader rdr, bool initialRead, string columnSuffix)
        {
            if (initialRead && !rdr.Read())
                return false;

            this.ReadEntityFromReader(o, rdr, columnSuffix);

            o.DddsoId = this.DBAccess.GetColumnValue<long>(rdr, "dddso_id" + columnSuffix);
            o.RecId = this.DBAccess.GetColumnValue<long>(rdr, "rec_id" + columnSuffix);

            /* set all navigation stuff to null(our AutoSave will not save these, and based on state, eager fetch will re-read whats needed) */
            o.Dddso = null;
            o.Rec = null;

            return true;
        }

        public override object Clone()
        {
            DDDSOElementRecordingDAOImpl newDAO = new DDDSOElementRecordingDAOImpl();
            this.CloneDAO<DDDSOElementRecording>(newDAO);

            return newDAO;
        }

        /// <summary>
        /// Returns the prefix for Insert, Update and Delete procedures.
        /// </summary>
        /// <returns>The procedure prefix(example "SWD_LANGUAGES")</returns>
        protected override string GetIOUProcedurePrefix()
        {
            // Shorter than the table name swd_sum_dddso_2_recordings. The procedures are named
            // from this exact string, so it must not be "corrected" to the full table name.
            return "SWD_SUM_DDDSO_2_RECORDIN";
        }

        protected override void AddProcedureParams(DDDSOElementRecording o, IDbCommand cmd)
        {
            this.AddProcedureEntityParams(o, cmd);

            this.DBAccess.AddParameter("p_dddso_id", o.DddsoId, DbType.Int64, cmd);
            this.DBAccess.AddParameter("p_rec_id", o.RecId, DbType.Int64, cmd);
        }
    }
}
