/*
 * Persists a DDDSO template, made of a name and a text, together with its label link rows. Read
 * maps the template's own columns and leaves the label list null. GetTemplateLabelList loads the
 * labels with one query. UpdateNet and Delete cascade from the template to the labels held in that
 * list.
 */
namespace Obvetor.ObraTix.DAO.Implementation.DDDSO
{
    using System.Collections.Generic;
    using System.Data;

    using Obvetor.ObraTix.DAO.Abstract;
    using Obvetor.ObraTix.DAO.Facade;
    using Obvetor.ObraTix.DAO.Facade.DDDSO;
    using Obvetor.ObraTix.Model.Abstract;
    using Obvetor.ObraTix.Model.Entities.DDDSO;

    public class DDDSOTemplateDAOImpl : AbstractDAO<DDDSOTemplate>, IDDDSOTemplateDAO
    {
        public System.Collections.Generic.List<DDDSOTemplateLabel> GetTemplateLabelList(DDDSOTemplate dddsoTemplate)
        {
            // Only link rows with f_deleted = 'N' for this template's Id are selected.
            const string sqlQuery = "/* SWD:DDDSOTemplateDAOImpl */ SELECT * FROM swd_sum_dddso_tpl_labels WHERE dddso_tpl_id = @id AND f_deleted = 'N'";

            IDbConnection cn = this.DBAccess.GetConnection();

            IDbCommand cmd = null;
            IDataReader rdr = null;
            try
            {
                cmd = this.DBAccess.GetCommand(cn, sqlQuery);
                this.DBAccess.AddParameter("id", dddsoTemplate.Id, DbType.Int64, cmd);

                rdr = this.DBAccess.GetReader(cmd);

                // A new list is built on every call, and it stays empty, not null, when no row
                // matches.
                System.Collections.Generic.List<DDDSOTemplateLabel> listDDDSOTemplateLabel = new List<DDDSOTemplateLabel>();
                while (rdr.Read())
                {
                    DDDSOTemplateLabel dddsoTemplateLabel = new DDDSOTemplateLabel();
                    dddsoTemplateLabel.Read(rdr);
                    // The owner is assigned after Read, because the template label DAO's Read sets
                    // DddsoTemplate to null.
                    dddsoTemplateLabel.DddsoTemplate = dddsoTemplate;

                    listDDDSOTemplateLabel.Add(dddsoTemplateLabel);
                }

                return listDDDSOTemplateLabel;
            }
            finally
            {
                // rdr is null if the command or reader could not be created, so it is checked
                // before disposal; the connection is disposed last.
                if (rdr != null)
                    rdr.Dispose();

                cmd.Dispose();
                cn.Dispose();
            }
        }

        public override bool Read(DDDSOTemplate o, IDataReader rdr, bool initialRead, string columnSuffix)
        {
            if (initialRead && !rdr.Read())
                return false;

            this.ReadEntityFromReader(o, rdr, columnSuffix);

            // The template name and text come from tpl_name and tpl_text, matching p_tpl_name and
            // p_tpl_text in AddProcedureParams.
            o.TemplateName = this.DBAccess.GetColumnValue<string>(rdr, "tpl_name" + columnSuffix);
            o.TemplateText = this.DBAccess.GetColumnValue<string>(rdr, "tpl_text" + columnSuffix);

            /* set all navigation stuff to null(our AutoSave will not save these, and based on state, eager fetch will re-read whats needed) */
            o.TemplateLabelList = null;

            return true;
        }

        public override bool UpdateNet(DDDSOTemplate o, IDbTransaction transaction)
        {
            bool retVal = true;
            // The template row is written only when its state is esModified, but a label list that
            // has been set is saved whatever the template's state.
            if (o.State == AbstractPersistentEntityWithLifeTime.EntityState.esModified)
                retVal &= this.Update(o, transaction);

            if (o.IsTemplateLabelListSet())
            {
                foreach (var dddsoTemplateLabel in o.TemplateLabelList)
                {
                    // &= evaluates SaveNet for every label even after an earlier failure, so the
                    // result is false if any single save failed.
                    retVal &= dddsoTemplateLabel.SaveNet(transaction);
                }
            }

            return retVal;
        }

        public override bool Delete(DDDSOTemplate o, IDbTransaction transaction)
        {
            // The template row is deleted first, then each label that is not esNew, all in the
            // given transaction.
            var retVal = base.Delete(o, transaction);

            foreach (var dddsoTemplateLabel in o.TemplateLabelList)
            {
                if (dddsoTemplateLabel.State != AbstractPersistentEntityWithLifeTime.EntityState.esNew)
                {
                    retVal &= dddsoTemplateLabel.Delete(transaction);
                }
            }

            return retVal;
        }

        public override object Clone()
        {
            DDDSOTemplateDAOImpl newDAO = new DDDSOTemplateDAOImpl();
            this.CloneDAO<DDDSOTemplate>(newDAO);

            return newDAO;
        }

        /// <summary>
        /// Returns the prefix for Insert, Update and Delete procedures.
        /// </summary>
        /// <returns>The procedure prefix(example "SWD_LANGUAGES")</returns>
        protected override string GetIOUProcedurePrefix()
        {
            return "SWD_SUM_DDDSO_TPL";
        }

        protected override void AddProcedureParams(DDDSOTemplate o, IDbCommand cmd)
        {
            // Entity-level parameters go first, then the template's name and text as strings.
            this.AddProcedureEntityParams(o, cmd);

            this.DBAccess.AddParameter("p_tpl_name", o.TemplateName, DbType.String, cmd);
            this.DBAccess.AddParameter("p_tpl_text", o.TemplateText, DbType.String, cmd);
        }
    }
}
