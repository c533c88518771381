/*
 * Maps password history rows to UserPasswordHistory objects and back. Read fills the entity from
 * one row, and AddProcedureParams sends the same fields to the stored procedures that AbstractDAO
 * names with the prefix given here. UserDAOImpl.GetLastPasswordHistory relies on this Read for its
 * single row.
 */
using System;
using System.Data;

using Obvetor.ObraTix.DAO.Abstract;
using Obvetor.ObraTix.DAO.Facade.Users;
using Obvetor.ObraTix.Model.Entities.Users;

namespace Obvetor.ObraTix.DAO.Implementation.Users
{
    public class UserPasswordHistoryDAOImpl : AbstractDAO<UserPasswordHistory>, IUserPasswordHistoryDAO
    {
        public override bool Read(UserPasswordHistory o, IDataReader rdr, bool initialRead, string columnSuffix)
        {
            if (!initialRead || rdr.Read())
            {
                ReadEntityFromReader(o, rdr, columnSuffix);
                o.AuthUserId = DBAccess.GetColumnValue<Int64>(rdr, "auth_user_id" + columnSuffix);
                // AuthUserId and PasswordChange are read as non-nullable values, so each row must
                // have them.
                o.PasswordChange = DBAccess.GetColumnValue<DateTime>(rdr, "password_change" + columnSuffix);
                o.PasswordHash = DBAccess.GetColumnValue<string>(rdr, "password_hash" + columnSuffix);
                // The flag is read from f_must_be_changed but written back as p_must_be_changed,
                // without the f_.
                o.MustBeChanged = "Y".Equals(DBAccess.GetColumnValue<string>(rdr, "f_must_be_changed" + columnSuffix), StringComparison.OrdinalIgnoreCase);
                // AuthUser is cleared here; GetLastPasswordHistory sets it to the user it queried
                // for.
                o.AuthUser = null;
                return true;
            }
            else
            {
                return false;
            }
        }

        public override object Clone()
        {
            UserPasswordHistoryDAOImpl userpasswordhistorydaoimpl = new UserPasswordHistoryDAOImpl();
            CloneDAO(userpasswordhistorydaoimpl);
            return userpasswordhistorydaoimpl;
        }

        #region "Procedures"


        protected override string GetIOUProcedurePrefix()
        {
            return "SWD_AUTH_USERS_PASS_HIST";
        }

        protected override void AddProcedureParams(UserPasswordHistory o, IDbCommand cmd)
        {
            AddProcedureEntityParams(o, cmd);
            DBAccess.AddParameter("p_auth_user_id", o.AuthUserId, DbType.Int64, cmd);
            DBAccess.AddParameter("p_password_change", o.PasswordChange, DbType.DateTime, cmd);
            DBAccess.AddParameter("p_password_hash", o.PasswordHash, DbType.String, cmd);
            DBAccess.AddParameter("p_must_be_changed", o.MustBeChanged, cmd);
        }
        #endregion "Procedures"

    }

}
