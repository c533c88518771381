/*
 * Maps integration accounts: Read fills the common entity columns and the name from one row, and
 * AddProcedureParams sends that same name after the common parameters to the
 * SWD_AUTH_INTEGRATION_USE procedures.
 */
using System.Data;

using Obvetor.ObraTix.DAO.Abstract;
using Obvetor.ObraTix.DAO.Facade.Users;
using Obvetor.ObraTix.Model.Entities.Users;

namespace Obvetor.ObraTix.DAO.Implementation.Users
{
    /// <summary>
    /// Maps integration accounts, which carry only a name beyond the common entity columns.
    /// </summary>
    public class IntegrationUserDAOImpl : AbstractDAO<IntegrationUser>, IIntegrationUserDAO
    {
        public override object Clone()
        {
            // Clone returns a fresh IntegrationUserDAOImpl after CloneDAO has been applied to it.
            IntegrationUserDAOImpl integrationuserdaoimpl = new IntegrationUserDAOImpl();
            CloneDAO(integrationuserdaoimpl);
            return integrationuserdaoimpl;
        }

        public override bool Read(IntegrationUser o, IDataReader rdr, bool initialRead, string columnSuffix)
        {
            // When initialRead is true the reader is advanced here and false comes back for an
            // empty result; otherwise the current row is read.
            if (!initialRead || rdr.Read())
            {
                ReadEntityFromReader(o, rdr, columnSuffix);
                o.Name = DBAccess.GetColumnValue<string>(rdr, "name" + columnSuffix);
                return true;
            }
            else
            {
                return false;
            }
        }


        #region "Procedures"

        protected override void AddProcedureParams(IntegrationUser o, IDbCommand cmd)
        {
            AddProcedureEntityParams(o, cmd);
            DBAccess.AddParameter("p_name", o.Name, DbType.String, cmd);
        }

        protected override string GetIOUProcedurePrefix()
        {
            // Must match the procedure names in the database exactly as spelled here.
            return "SWD_AUTH_INTEGRATION_USE";
        }

        #endregion "Procedures"

    }

}
