/*
 * Persists the link between a KOG element and a URILink entity, and carries saves and deletes
 * through to that URILink. UpdateNet writes the link row through the base class, then saves the
 * URILink if one is set. Delete removes the row, then the URILink unless it was never saved.
 */
using System.Data;
using Obvetor.ObraTix.DAO.Abstract;
using Obvetor.ObraTix.DAO.Facade.KOG;
using Obvetor.ObraTix.Model.Entities.KOG;


namespace Obvetor.ObraTix.DAO.Implementation.KOG
{
    using EntityState = Obvetor.ObraTix.Model.Abstract.AbstractPersistentEntityWithLifeTime.EntityState;

    /// <summary>
    /// Implementation of KOG2URILinkDAO interface
    /// </summary>
    [ClassName("swd_geo_kog_2_main_links")]
    public class KOG2URILinkDAOImpl : AbstractDAO<KOG2URILink>, IKOG2URILinkDAO
    {
        #region General
        public override bool Read(KOG2URILink o, IDataReader rdr, bool initialRead, string columnSuffix)
        {
            if (!initialRead || rdr.Read())
            {
                ReadEntityFromReader(o, rdr, columnSuffix);

                o.KogId = DBAccess.GetColumnValue<long>(rdr, "kog_id" + columnSuffix);
                o.URILinkId = DBAccess.GetColumnValue<long>(rdr, "link_id" + columnSuffix);

                return true;
            }
            else
                return false;
        }

        public override bool UpdateNet(KOG2URILink o, IDbTransaction transaction)
        {
            // res &= evaluates its right side every time. So the URILink is still saved after a
            // failed base update, and the result is false if either step failed.
            bool res = base.UpdateNet(o, transaction);

            if (o.IsURILinkSet())
                res &= o.URILink.SaveNet(transaction);

            return res;
        }

        public override bool Delete(KOG2URILink o, IDbTransaction transaction)
        {
            bool res = base.Delete(o, transaction);

            // URILink is dereferenced without a null check, so the entity must carry a link when
            // it is deleted. A link never saved (esNew) is left alone.
            if (o.URILink.State != EntityState.esNew)
                res &= o.URILink.Delete(transaction);

            return res;
        }

        public override object Clone()
        {
            KOG2URILinkDAOImpl res = new KOG2URILinkDAOImpl();
            CloneDAO<KOG2URILink>(res);

            return res;
        }

        protected override void AddProcedureParams(KOG2URILink o, IDbCommand cmd)
        {
            AddProcedureEntityParams(o, cmd);

            DBAccess.AddParameter("p_kog_id", o.KogId, DbType.Int64, cmd);
            // URILinkId is read from and written to the link_id column, not a column named after
            // the property.
            DBAccess.AddParameter("p_link_id", o.URILinkId, DbType.Int64, cmd);
        }


        protected override string GetIOUProcedurePrefix()
        {
            // This is the same string as the ClassName attribute on the class.
            return "swd_geo_kog_2_main_links";
        }
        #endregion
    }
}
