/*
 * Maps service code rows to UserServiceCode objects and back. Read fills the entity from one
 * reader row, and AddProcedureParams sends the same fields to the stored procedures that
 * AbstractDAO names with the prefix given here. UserDAOImpl loads lists of these through
 * GetServiceCodeList, saves them in UpdateNet and deletes them in Delete.
 */
using System;
using System.Data;

using Obvetor.ObraTix.DAO.Abstract;
using Obvetor.ObraTix.DAO.Facade.Users;
using Obvetor.ObraTix.Model.Entities.Users;


namespace Obvetor.ObraTix.DAO.Implementation.Users
{
    public class UserServiceCodeDAOImpl : AbstractDAO<UserServiceCode>, IUserServiceCodeDAO
    {
        public override bool Read(UserServiceCode o, IDataReader rdr, bool initialRead, string columnSuffix)
        {
            if (!initialRead || rdr.Read())
            {
                ReadEntityFromReader(o, rdr, columnSuffix);
                // The ids and both validity dates are read as non-nullable values, so a row needs
                // all of them.
                o.OuId = DBAccess.GetColumnValue<Int64>(rdr, "ou_id" + columnSuffix);
                o.ServiceOuId = DBAccess.GetColumnValue<Int64>(rdr, "service_ou_id" + columnSuffix);
                o.ServiceUserId = DBAccess.GetColumnValue<Int64>(rdr, "service_user_id" + columnSuffix);
                o.ValidFrom = DBAccess.GetColumnValue<DateTime>(rdr, "valid_from" + columnSuffix);
                o.ValidTo = DBAccess.GetColumnValue<DateTime>(rdr, "valid_to" + columnSuffix);
                o.Code = DBAccess.GetColumnValue<string>(rdr, "code" + columnSuffix);
                // The user is not loaded here; GetServiceCodeList sets ServiceUser after each
                // Read.
                o.ServiceUser = null;
                return true;
            }
            else
            {
                return false;
            }
        }

        public override object Clone()
        {
            UserServiceCodeDAOImpl userservicecodedaoimpl = new UserServiceCodeDAOImpl();
            // CloneDAO copies the base class state into the new DAO; this class declares no fields
            // of its own.
            CloneDAO(userservicecodedaoimpl);
            return userservicecodedaoimpl;
        }

        #region "Procedures"


        protected override string GetIOUProcedurePrefix()
        {
            return "SWD_AUTH_SERVICE_CODES";
        }

        protected override void AddProcedureParams(UserServiceCode o, IDbCommand cmd)
        {
            AddProcedureEntityParams(o, cmd);
            DBAccess.AddParameter("p_ou_id", o.OuId, DbType.Int64, cmd);
            DBAccess.AddParameter("p_service_ou_id", o.ServiceOuId, DbType.Int64, cmd);
            // ServiceUserId is the column that GetServiceCodeList filters on, so a code is listed
            // under the user whose id is written here.
            DBAccess.AddParameter("p_service_user_id", o.ServiceUserId, DbType.Int64, cmd);
            DBAccess.AddParameter("p_valid_from", o.ValidFrom, DbType.DateTime, cmd);
            DBAccess.AddParameter("p_valid_to", o.ValidTo, DbType.DateTime, cmd);
            DBAccess.AddParameter("p_code", o.Code, DbType.String, cmd);
        }
        #endregion "Procedures"

    }

}
