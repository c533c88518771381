namespace Obvetor.ObraTix.DAO.Implementation.DDDSO
{
    using System.Data;

    using Obvetor.ObraTix.DAO.Abstract;
    using Obvetor.ObraTix.DAO.Facade;
    using Obvetor.ObraTix.DAO.Facade.DDDSO;
    using Obvetor.ObraTix.Model.Entities.DDDSO;

    /// <summary>
    /// Data access for a single link row between a report entry and a label.
    /// </summary>
    public class DDDSOElementLabelDAOImpl : AbstractDAO<DDDSOElementLabel>, IDDDSOElementLabelDAO
    {
        /// <summary>
        /// Only the two foreign keys are read. Navigation references are cleared and filled in
        /// later by the owner, for example GetElementLabelList sets Dddso.
        /// </summary>
        public override bool Read(DDDSOElementLabel o, IDataReader rdr, bool initialRead, string columnSuffix)
        {
            if (initialRead && !rdr.Read())
                return false;

            this.ReadEntityFromReader(o, rdr, columnSuffix);

            o.DddsoId = this.DBAccess.GetColumnValue<long>(rdr, "dddso_id" + columnSuffix);
            o.LabelId = this.DBAccess.GetColumnValue<long>(rdr, "label_id" + columnSuffix);

            /* set all navigation stuff to null(our AutoSave will not save these, and based on state, eager fetch will re-read whats needed) */
            o.Dddso = null;
            o.Label = null;

            return true;
        }

        public override object Clone()
        {
            var newDAO = new DDDSOElementLabelDAOImpl();
            this.CloneDAO<DDDSOElementLabel>(newDAO);

            return newDAO;
        }

        /// <summary>
        /// Returns the prefix for Insert, Update and Delete procedures.
        /// </summary>
        /// <returns>The procedure prefix(example "SWD_LANGUAGES")</returns>
        protected override string GetIOUProcedurePrefix()
        {
            // Prefix for this table's insert, update and delete procedures. It must match the
            // procedure names in the database.
            return "SWD_SUM_DDDSO_2_LABELS";
        }

        protected override void AddProcedureParams(DDDSOElementLabel o, IDbCommand cmd)
        {
            this.AddProcedureEntityParams(o, cmd);

            this.DBAccess.AddParameter("p_dddso_id", o.DddsoId, DbType.Int64, cmd);
            this.DBAccess.AddParameter("p_label_id", o.LabelId, DbType.Int64, cmd);
        }
    }
}
