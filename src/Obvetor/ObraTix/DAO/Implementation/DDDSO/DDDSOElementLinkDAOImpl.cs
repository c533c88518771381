namespace Obvetor.ObraTix.DAO.Implementation.DDDSO
{
    using System.Data;

    using Obvetor.ObraTix.DAO.Abstract;
    using Obvetor.ObraTix.DAO.Facade;
    using Obvetor.ObraTix.DAO.Facade.DDDSO;
    using Obvetor.ObraTix.Model.Entities.DDDSO;

    /// <summary>
    /// Data access for a single link row between a report entry and a link. Only the key columns
    /// are persisted.
    /// </summary>
    public class DDDSOElementLinkDAOImpl : AbstractDAO<DDDSOElementLink>, IDDDSOElementLinkDAO
    {
        /// <summary>
        /// Reads only the foreign keys. Dddso and Link are cleared so a save never writes through
        /// them. GetElementLinkList sets Dddso again afterwards.
        /// </summary>
        public override bool Read(DDDSOElementLink o, IDataReader rdr, bool initialRead, string columnSuffix)
        {
            if (initialRead && !rdr.Read())
                return false;

            this.ReadEntityFromReader(o, rdr, columnSuffix);

            o.DddsoId = this.DBAccess.GetColumnValue<long>(rdr, "dddso_id" + columnSuffix);
            o.LinkId = this.DBAccess.GetColumnValue<long>(rdr, "link_id" + columnSuffix);

            /* set all navigation stuff to null(our AutoSave will not save these, and based on state, eager fetch will re-read whats needed) */
            o.Dddso = null;
            o.Link = null;

            return true;
        }

        public override object Clone()
        {
            DDDSOElementLinkDAOImpl newDAO = new DDDSOElementLinkDAOImpl();
            this.CloneDAO<DDDSOElementLink>(newDAO);

            return newDAO;
        }

        /// <summary>
        /// Returns the prefix for Insert, Update and Delete procedures.
        /// </summary>
        /// <returns>The procedure prefix(example "SWD_LANGUAGES")</returns>
        protected override string GetIOUProcedurePrefix()
        {
            // Prefix for the insert, update and delete procedures. It must match the procedure
            // names exactly.
            return "SWD_SUM_DDDSO_2_LINKS";
        }

        protected override void AddProcedureParams(DDDSOElementLink o, IDbCommand cmd)
        {
            this.AddProcedureEntityParams(o, cmd);

            this.DBAccess.AddParameter("p_dddso_id", o.DddsoId, DbType.Int64, cmd);
            this.DBAccess.AddParameter("p_link_id", o.LinkId, DbType.Int64, cmd);
        }
    }
}
