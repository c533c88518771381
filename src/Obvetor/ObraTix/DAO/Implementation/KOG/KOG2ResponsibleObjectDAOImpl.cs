/*
 * Reads and writes the rows that tie a KOG element to a contact object, with an optional
 * responsibility type held both as an id and as text. Read and AddProcedureParams handle the same
 * four fields in the same order, after the base entity fields.
 */
using System.Data;
using Obvetor.ObraTix.DAO.Abstract;
using Obvetor.ObraTix.Model.Entities.KOG;
using Obvetor.ObraTix.DAO.Facade.KOG;

namespace Obvetor.ObraTix.DAO.Implementation.KOG
{
    /// <summary>
    /// Implementation of KOG2ResponsibleObjectDAO interface
    /// </summary>
    [ClassName("SWD_GEO_KOG_2_PD_CONTACT")]
    public class KOG2ResponsibleObjectDAOImpl : AbstractDAO<KOG2ResponsibleObject>, IKOG2ResponsibleObjectDAO
    {
        public override bool Read(KOG2ResponsibleObject o, IDataReader rdr,
            bool initialRead, string columnSuffix)
        {
            // columnSuffix is added to every column name, so the same code can read rows whose
            // columns carry a suffix.
            if (!initialRead || rdr.Read())
            {
                ReadEntityFromReader(o, rdr, columnSuffix);

                o.KogId = DBAccess.GetColumnValue<long>(rdr, "kog_id" + columnSuffix);
                o.ContactObjectId = DBAccess.GetColumnValue<long>(rdr, "contact_object_id" + columnSuffix);
                // This is read as long? rather than long and passed on as it is to
                // p_responsibility_type_id, so a link may carry no responsibility type.
                o.ResponsibilityTypeId = DBAccess.GetColumnValue<long?>(rdr, "responsibility_type_id" + columnSuffix);
                o.ResponsibilityType = DBAccess.GetColumnValue<string>(rdr, "responsibility_type" + columnSuffix);

                return true;
            }
            else
                return false;
        }

        public override object Clone()
        {
            // A new DAO instance receives the base state through CloneDAO.
            KOG2ResponsibleObjectDAOImpl res = new KOG2ResponsibleObjectDAOImpl();
            CloneDAO<KOG2ResponsibleObject>(res);

            return res;
        }

        protected override void AddProcedureParams(KOG2ResponsibleObject o, IDbCommand cmd)
        {
            AddProcedureEntityParams(o, cmd);

            DBAccess.AddParameter("p_kog_id", o.KogId, DbType.Int64, cmd);
            DBAccess.AddParameter("p_contact_object_id", o.ContactObjectId, DbType.Int64, cmd);
            DBAccess.AddParameter("p_responsibility_type_id", o.ResponsibilityTypeId, DbType.Int64, cmd);
            DBAccess.AddParameter("p_responsibility_type", o.ResponsibilityType, DbType.String, cmd);
        }


        protected override string GetIOUProcedurePrefix()
        {
            return "SWD_GEO_KOG_2_PD_CONTACT";
        }
    }
}
