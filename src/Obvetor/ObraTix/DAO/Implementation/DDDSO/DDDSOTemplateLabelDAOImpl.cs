namespace Obvetor.ObraTix.DAO.Implementation.DDDSO
{
    using System.Data;

    using Obvetor.ObraTix.DAO.Abstract;
    using Obvetor.ObraTix.DAO.Facade;
    using Obvetor.ObraTix.DAO.Facade.DDDSO;
    using Obvetor.ObraTix.Model.Entities.DDDSO;

    /// <summary>
    /// Data access for a single link row between a template and a label.
    /// </summary>
    public class DDDSOTemplateLabelDAOImpl : AbstractDAO<DDDSOTemplateLabel>, IDDDSOTemplateLabelDAO
    {
        /// <summary>
        /// Reads only the two foreign keys. DddsoTemplate and Label are cleared so a save never
        /// writes through them. GetTemplateLabelList sets the template again afterwards.
        /// </summary>
        public override bool Read(DDDSOTemplateLabel o, IDataReader rdr, bool initialRead, string columnSuffix)
        {
            if (initialRead && !rdr.Read())
                return false;

            this.ReadEntityFromReader(o, rdr, columnSuffix);

            o.DddsoTemplateId = this.DBAccess.GetColumnValue<long>(rdr, "dddso_tpl_id" + columnSuffix);
            o.LabelId = this.DBAccess.GetColumnValue<long>(rdr, "label_id" + columnSuffix);

            /* set all navigation stuff to null(our AutoSave will not save these, and based on state, eager fetch will re-read whats needed) */
            o.DddsoTemplate = null;
            o.Label = null;

            return true;
        }

        public override object Clone()
        {
            DDDSOTemplateLabelDAOImpl newDAO = new DDDSOTemplateLabelDAOImpl();
            this.CloneDAO<DDDSOTemplateLabel>(newDAO);

            return newDAO;
        }

        /// <summary>
        /// Returns the prefix for Insert, Update and Delete procedures.
        /// </summary>
        /// <returns>The procedure prefix(example "SWD_LANGUAGES")</returns>
        protected override string GetIOUProcedurePrefix()
        {
            // Prefix for the insert, update and delete procedures. It must match the procedure
            // names in the database.
            return "SWD_SUM_DDDSO_TPL_LABELS";
        }

        protected override void AddProcedureParams(DDDSOTemplateLabel o, IDbCommand cmd)
        {
            this.AddProcedureEntityParams(o, cmd);

            this.DBAccess.AddParameter("p_dddso_tpl_id", o.DddsoTemplateId, DbType.Int64, cmd);
            this.DBAccess.AddParameter("p_label_id", o.LabelId, DbType.Int64, cmd);
        }
    }
}
