/*
 * Loads and saves User records and works with their child rows. Read maps a user row, and Create,
 * UpdateNet and Delete extend the base operations so the integration user and the service code
 * list are handled in the same transaction. GetServiceCodeList and GetLastPasswordHistory run
 * their own SQL on a new connection, build the child entities through those entities' own Read,
 * and set the back-reference to the user that was passed in. ForcePassChange runs a single stored
 * procedure.
 */
using System;
using System.Collections.Generic;
using System.Data;

using Obvetor.ObraTix.DAO.Abstract;
using Obvetor.ObraTix.DAO.Facade.Users;
using Obvetor.ObraTix.Model.Abstract;
using Obvetor.ObraTix.Model.Entities.Users;


namespace Obvetor.ObraTix.DAO.Implementation.Users
{
    public class UserDAOImpl : AbstractDAO<User>, IUserDAO
    {
        /// <summary>
        /// Returns an empty list, not null, when the user has no service codes that are not
        /// deleted.
        /// </summary>
        public List<UserServiceCode> GetServiceCodeList(User user)
        {
            IDbConnection conn = DBAccess.GetConnection();
            IDbCommand cmd = null;
            IDataReader rdr = null;
            try
            {
                // Only rows with f_deleted = 'N' are returned; the user id is bound as a
                // parameter, not spliced into the text.
                string sql = @"/* SWD:UserDAOImpl */ SELECT * FROM swd_auth_service_codes WHERE service_user_id = @id AND f_deleted = 'N'";

                cmd = DBAccess.GetCommand(conn, sql);
                DBAccess.AddParameter("id", user.Id, DbType.Int64, cmd);
                rdr = DBAccess.GetReader(cmd);

                List<UserServiceCode> serviceCodes = new List<UserServiceCode>();
                while (rdr.Read())
                {
                    UserServiceCode userServiceCode = new UserServiceCode();
                    userServiceCode.Read(rdr);
                    // UserServiceCodeDAOImpl.Read sets ServiceUser to null, so the link to this
                    // user has to be set after Read.
                    userServiceCode.ServiceUser = user;
                    serviceCodes.Add(userServiceCode);
                }
                return serviceCodes;
            }
            finally
            {
                // The reader is disposed before the command and the connection that it depends on.
                if (rdr != null)
                {
                    rdr.Dispose();
                }
                cmd.Dispose();
                conn.Dispose();
            }
        }

        /// <summary>
        /// Calls SWD_AUTH_FORCE_PASS_CHANGE with the user's id as its only parameter and reads
        /// nothing back.
        /// </summary>
        public virtual void ForcePassChange(User user)
        {
            IDbConnection conn = DBAccess.GetConnection();
            IDbCommand cmd = null;
            try
            {
                string cmdString = "SWD_AUTH_FORCE_PASS_CHANGE";
                cmd = DBAccess.GetCommand(conn, cmdString);
                cmd.CommandType = CommandType.StoredProcedure;

                DBAccess.AddParameter("PN_AUTH_USER_ID", user.Id, DbType.Int64, cmd);
                DBAccess.ExecuteCommandNonQuery(cmd);
            }
            finally
            {
                cmd.Dispose();
                conn.Dispose();
            }
        }

        public virtual UserPasswordHistory GetLastPasswordHistory(User user)
        {
            IDbConnection conn = DBAccess.GetConnection();
            IDbCommand cmd = null;
            IDataReader rdr = null;
            try
            {
                // ORDER BY sits in the inner query because Oracle numbers rows before an ORDER BY
                // at the same level; ROWNUM = 1 outside then picks the newest password_change row.
                string sql = @"/* SWD:UserDAOImpl */ SELECT * FROM (SELECT * FROM swd_auth_users_pass_history
                    WHERE auth_user_id = @id AND f_deleted = 'N' ORDER BY password_change DESC) WHERE ROWNUM = 1";
                cmd = DBAccess.GetCommand(conn, sql);
                DBAccess.AddParameter("id", user.Id, DbType.Int64, cmd);
                rdr = DBAccess.GetReader(cmd);

                if (rdr.Read())
                {
                    UserPasswordHistory userPassHistory = new UserPasswordHistory();
                    userPassHistory.Read(rdr);
                    userPassHistory.AuthUser = user;
                    return userPassHistory;
                }
                // null means the user has no history row that is not deleted.
                return null;
            }
            finally
            {
                if (rdr != null)
                {
                    rdr.Dispose();
                }
                cmd.Dispose();
                conn.Dispose();
            }
        }

        public override object Clone()
        {
            UserDAOImpl userdaoimpl = new UserDAOImpl();
            CloneDAO(userdaoimpl);
            return userdaoimpl;
        }

        public override bool Read(User o, IDataReader rdr, bool initialRead, string columnSuffix)
        {
            if (!initialRead || rdr.Read())
            {
                ReadEntityFromReader(o, rdr, columnSuffix);
                o.BSISUserId = DBAccess.GetColumnValue<long?>(rdr, "bsis_id" + columnSuffix);
                o.IntegrationUserId = DBAccess.GetColumnValue<long?>(rdr, "integration_user_id" + columnSuffix);
                o.Login = DBAccess.GetColumnValue<string>(rdr, "login" + columnSuffix);
                o.Password = DBAccess.GetColumnValue<string>(rdr, "password" + columnSuffix);
                o.CanLogin = "Y".Equals(DBAccess.GetColumnValue<string>(rdr, "f_can_login" + columnSuffix), StringComparison.OrdinalIgnoreCase);
                o.DisplayOrder = DBAccess.GetColumnValue<int?>(rdr, "display_order" + columnSuffix);
                o.OUId = DBAccess.GetColumnValue<long?>(rdr, "ou_id" + columnSuffix);

                // auth_type is read only when the result set contains it, so queries without that
                // column still map, and AuthType keeps its previous value.
                if (CheckIfColumnExists(rdr, "auth_type" + columnSuffix))
                {
                    o.AuthType = (UserAuthType)DBAccess.GetColumnValue<Int16>(rdr, "auth_type" + columnSuffix);
                }

                // Related objects are cleared so a reused User does not keep children that belong
                // to an earlier row.
                o.BSISUser = null;
                o.IntegrationUser = null;
                o.ServiceCodeList = null;
                return true;
            }
            else
            {
                return false;
            }
        }

        public override bool Create(User o, IDbTransaction transaction)
        {
            bool success = true;
            // The integration user is saved before the user row, in the same transaction. Because
            // &= always evaluates its right side, the user is still created after a failed child
            // save, and the method then returns false.
            if (o.IsIntegrationUserSet())
                success &= o.IntegrationUser.Save(transaction);
            success &= base.Create(o, transaction);
            return success;
        }

        public override bool UpdateNet(User o, IDbTransaction transaction)
        {
            // The user row is updated before its children. Each service code is saved even if an
            // earlier step returned false, and one false makes the whole result false.
            bool success = base.UpdateNet(o, transaction);
            if (o.IsIntegrationUserSet())
                success &= o.IntegrationUser.SaveNet(transaction);

            if (o.IsServiceCodeListSet())
                foreach (UserServiceCode o2 in o.ServiceCodeList)
                {
                    success &= o2.SaveNet(transaction);
                }

            return success;
        }

        public override bool Delete(User o, IDbTransaction transaction)
        {
            bool success = base.Delete(o, transaction);
            // Children never saved (esNew) have no row and are not deleted with the user.
            if (o.IntegrationUser != null && (o.IntegrationUser.State != AbstractPersistentEntityWithLifeTime.EntityState.esNew))
                success &= o.IntegrationUser.Delete(transaction);

            // Service codes are deleted only if they were saved before and IsCurrentDBRecOwner
            // returns true for them.
            foreach (UserServiceCode o2 in o.ServiceCodeList)
                if (o2.State != AbstractPersistentEntityWithLifeTime.EntityState.esNew && o2.IsCurrentDBRecOwner())
                {
                    success &= o2.Delete(transaction);
                }
            return success;
        }
        #region "Procedures"

        protected override void AddProcedureParams(User o, IDbCommand cmd)
        {
            AddProcedureEntityParams(o, cmd);
            DBAccess.AddParameter("p_bsis_id", o.BSISUserId, DbType.Int64, cmd);
            DBAccess.AddParameter("p_integration_user_id", o.IntegrationUserId, DbType.Int64, cmd);
            DBAccess.AddParameter("p_login", o.Login, DbType.String, cmd);
            DBAccess.AddParameter("p_password", o.Password, DbType.String, cmd);
            DBAccess.AddParameter("p_f_can_login", o.CanLogin, cmd);
            DBAccess.AddParameter("p_ou_id", o.OUId, DbType.Int64, cmd);
            DBAccess.AddParameter("p_display_order", o.DisplayOrder, DbType.Int32, cmd);
            // AuthType is sent as Int16, the same type Read uses for auth_type.
            DBAccess.AddParameter("p_auth_type", (Int16)o.AuthType, DbType.Int16, cmd);
        }

        /// <summary>
        /// AbstractDAO asks for this prefix; the p_ parameters added above have to match the
        /// procedures it names.
        /// </summary>
        protected override string GetIOUProcedurePrefix()
        {
            return "SWD_AUTH_USERS";
        }
        #endregion "Procedures"

    }

}
