/*
 * Maps a DDDSO label, made of a name and an icon held as bytes, between reader rows and the
 * insert, update and delete procedures named by its prefix.
 */
namespace Obvetor.ObraTix.DAO.Implementation.DDDSO
{
    using System.Data;

    using Obvetor.ObraTix.DAO.Abstract;
    using Obvetor.ObraTix.DAO.Facade;
    using Obvetor.ObraTix.DAO.Facade.DDDSO;
    using Obvetor.ObraTix.Model.Entities.DDDSO;

    public class DDDSOLabelDAOImpl : AbstractDAO<DDDSOLabel>, IDDDSOLabelDAO
    {
        public override bool Read(DDDSOLabel o, IDataReader rdr, bool initialRead, string columnSuffix)
        {
            // With initialRead true, the method moves to the first row itself and returns false
            // when there is none.
            if (initialRead && !rdr.Read())
                return false;

            this.ReadEntityFromReader(o, rdr, columnSuffix);

            o.LabelName = this.DBAccess.GetColumnValue<string>(rdr, "label_name" + columnSuffix);
            // The icon is read as a raw byte array and written back with DbType.Binary, so Read
            // and AddProcedureParams must keep the same byte[] type.
            o.LabelIco = this.DBAccess.GetColumnValue<byte[]>(rdr, "label_ico" + columnSuffix);

            // This entity has no navigation fields, so, unlike the link DAOs, nothing is cleared
            // before returning.
            return true;
        }

        public override object Clone()
        {
            var newDAO = new DDDSOLabelDAOImpl();
            this.CloneDAO<DDDSOLabel>(newDAO);

            return newDAO;
        }

        /// <summary>
        /// Returns the prefix for Insert, Update and Delete procedures.
        /// </summary>
        /// <returns>The procedure prefix(example "SWD_LANGUAGES")</returns>
        protected override string GetIOUProcedurePrefix()
        {
            return "SWD_SUM_DDDSO_LABELS";
        }

        protected override void AddProcedureParams(DDDSOLabel o, IDbCommand cmd)
        {
            this.AddProcedureEntityParams(o, cmd);

            this.DBAccess.AddParameter("p_label_name", o.LabelName, DbType.String, cmd);
            this.DBAccess.AddParameter("p_label_ico", o.LabelIco, DbType.Binary, cmd);
        }
    }
}
