/*
 * Reads and writes user data in SWD_AUTH_USERS, mostly scoped to rec_owner = DataFramework.DBProd
 * and to rows with f_deleted = 'N'. Reads dispose their connection, command and reader in finally.
 * Writes wrap a whole list of users in a single transaction that is rolled back and rethrown on
 * any error. CheckUserCountEdit and CheckUserCountAdd only build SQL text; the private
 * CheckUserCount binds the parameters that text uses and folds the rows into a 0, 1 or 2 result.
 * The class also reads per-OU system parameters and per-form settings XML.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Obvetor.ObraTix.Model.Entities.Main;
using Obvetor.ObraTix.Model.Entities.OU;
using Obvetor.ObraTix.Model.Entities.Users;
using Obvetor.ObraTix.Services.Abstract;
using Obvetor.ObraTix.Services.Facade;
using Obvetor.ObraTix.Services.Facade.Users;

namespace Obvetor.ObraTix.Services.Implementation
{
    public class UsersServiceImpl : AbstractBusinessService<ISharedServicesFactory>, IUsersService
    {
        #region IUsersService Members

        /// <summary>
        /// Creates a plain UsersServiceImpl, so a subclass must override Clone to keep its own
        /// type.
        /// </summary>
        public override object Clone()
        {
            UsersServiceImpl clone = new UsersServiceImpl();
            this.CloneBusinessService(clone);
            return clone;
        }
        public User GetUserByLogin(string login)
        {
            // login is passed by ref, so the value bound to @login is whatever RemoveSingleQuots
            // leaves in it.
            RemoveSingleQuots(ref login);
            IDbConnection cn = DBAccess.GetConnection();
            IDbCommand cm = null;
            IDataReader dr = null;

            try
            {
                string sql = @"SELECT * FROM SWD_AUTH_USERS WHERE login = @login AND f_deleted = 'N' AND rec_owner = @rec_owner";
                cm = DBAccess.GetCommand(cn, sql);
                DBAccess.AddParameter("login",login, DbType.String,cm);
                DBAccess.AddParameter("rec_owner", DataFramework.DBProd, DbType.Int32, cm);
                dr = DBAccess.GetReader(cm);

                User result = null;

                // Only the first matching row is read; null means no active user with that login
                // for this rec_owner.
                if(dr.Read())
                {
                    result = new User();
                    result.Read(dr);
                }

                return result;
            }
            finally
            {
                if(dr!=null) dr.Dispose();
                cm.Dispose();
                cn.Dispose();
            }


        }

        public int CheckUserCountEdit(long userId, string login, long? bsisId, long? ouId)
        {
            string sql = string.Empty;
            // Without a bsis_id only the login is checked. With one, a UNION adds a second row set
            // counting other users with the same bsis_id, optionally within @ou_id, and
            // CheckUserCount sums both kinds of row.
            if (!bsisId.HasValue)
            {
                sql = @"SELECT COUNT(*) as user_count_login
                            FROM SWD_AUTH_USERS
                            WHERE login = @login
                            AND id != @id
                            AND f_deleted = 'N'
                            AND rec_owner = @rec_owner";
            }
            else
            {
                //LOGIN - sprawdzenie czy użytkownicy istnieją, PESEL - czy są na innym OU
                //jeżeli login nie został zmodyfikowany to zwróci 1, gdy pesel nie zostanie zmodyfikowany - 2
                sql = @"SELECT login, COUNT(id) as user_count_login, null as bsis_count
                            FROM SWD_AUTH_USERS
                            WHERE login = @login
                            AND id != @id
                            AND f_deleted = 'N'
                            AND rec_owner = @rec_owner GROUP BY login
                            UNION
                            SELECT login, null, COUNT(bsis_id) as bsis_count
                            FROM SWD_AUTH_USERS
                            WHERE bsis_id = @bsis_id
                            AND id != @id
                            AND f_deleted = 'N'" + (ouId.HasValue ? " AND ou_id = @ou_id " : string.Empty) +
                      "AND rec_owner = @rec_owner GROUP BY login";
            }
            // userId fills @id so the edited user's own row is excluded. The result is 0 when
            // free, 1 when the login is taken and 2 when only the bsis_id is.
            return this.CheckUserCount(sql, login, userId, bsisId, ouId);
        }


        public int CheckUserCountAdd(string login, long? bsisId, long? ouId)
        {
            string sql = string.Empty;
            if (!bsisId.HasValue)
            {
                sql = @"SELECT COUNT(*) as user_count_login
                            FROM SWD_AUTH_USERS
                            WHERE login = @login
                            AND f_deleted = 'N'
                            AND rec_owner = @rec_owner";
            }
            else
            {
                //LOGIN - sprawdzenie czy użytkownicy istnieją, PESEL - czy są na innym OU
                //jeżeli login nie został zmodyfikowany to zwróci 1, gdy pesel nie zostanie zmodyfikowany - 2
                sql = @"SELECT login, COUNT(id) as user_count_login, null as bsis_count
                            FROM SWD_AUTH_USERS
                            WHERE login = @login
                            AND f_deleted = 'N'
                            AND rec_owner = @rec_owner GROUP BY login
                            UNION
                            SELECT login, null, COUNT(bsis_id) as bsis_count
                            FROM SWD_AUTH_USERS
                            WHERE bsis_id = @bsis_id
                            AND f_deleted = 'N'" + (ouId.HasValue ? " AND ou_id = @ou_id " : string.Empty) +
                      "AND rec_owner = @rec_owner GROUP BY login";
            }
            // No id is excluded here, so null is passed and CheckUserCount binds no @id parameter.
            return this.CheckUserCount(sql, login, null, bsisId, ouId);
        }

        public void SaveUsers(List<User> users)
        {
            IDbConnection cn = DBAccess.GetConnection();
            IDbTransaction tran = DBAccess.GetTransaction(cn);

            try
            {
                foreach (User user in users)
                {

                    // Users flagged Deleted are skipped rather than saved. All others are saved in
                    // one transaction, so one failed save undoes the whole batch.
                    if (!user.Deleted)
                    {
                        user.Save(tran);
                    }
                }

                tran.Commit();
            }
            catch
            {
                tran.Rollback();
                throw;
            }
            finally
            {
                tran.Dispose();
                cn.Dispose();
            }
        }

        public virtual DataFramework.LoggedUserRecord LoginUserDetails(string login, string password, string applicationName, bool forceLogin, string applicationVersion)
        {
            throw new NotImplementedException("Brak implementacji w klasie bazowej!");
        }

        public virtual void SaveUserSettings(long userId, string formName, string xml)
        {
            throw new NotImplementedException("Brak implementacji w klasie bazowej!");
        }

        public virtual void SetSystemParameter(SystemParameterKind kind, SystemParameterType valueType, object value, long ouId)
        {
            throw new NotImplementedException("Brak implementacji w klasie bazowej!");
        }

        public SystemParameter<ValueType> GetSystemParameter<ValueType>(SystemParameterKind kind, SystemParameterType valueType, long ouId)
        {
            IDbConnection cn = DBAccess.GetConnection();
            IDbCommand cm = null;
            IDataReader dr = null;

            try
            {
                // param_name holds the enum member name of kind, as produced by kind.ToString().
                string sql = @"SELECT * FROM swd_ou_system_data WHERE ou_id = @id AND param_name = @name";
                cm = DBAccess.GetCommand(cn, sql);
                DBAccess.AddParameter("id", ouId, DbType.Int64, cm);
                DBAccess.AddParameter("name", kind.ToString(), DbType.String, cm);

                dr = DBAccess.GetReader(cm);

                if (dr.Read())
                {
                    object value = default(ValueType);
                    // The column read depends on valueType. The final (ValueType)value cast only
                    // succeeds when ValueType matches what was read: bool for boolType, DateTime
                    // for dateTimeType, string for xmlType and the default case, and the caller's
                    // own type for numeric and floating values.
                    switch (valueType)
                    {
                        case SystemParameterType.boolType:
                            // Only Y or y counts as true; any other string, including null, gives
                            // false.
                            value = "Y".Equals(DBAccess.GetColumnValue<string>(dr, "param_bool_value"), StringComparison.OrdinalIgnoreCase);
                            break;
                        case SystemParameterType.dateTimeType:
                            value = DBAccess.GetColumnValue<DateTime>(dr, "param_datetime_value");
                            break;
                        case SystemParameterType.floatingType:
                        case SystemParameterType.numericType:
                            value = DBAccess.GetColumnValue<ValueType>(dr, "param_numeric_value");
                            break;
                        case SystemParameterType.xmlType:
                            value = DBAccess.GetColumnValue<string>(dr, "param_xml_value");
                            break;
                        default:
                            value = DBAccess.GetColumnValue<string>(dr, "param_string_value");
                            break;
                    }
                    return new SystemParameter<ValueType>
                    {
                        Value = (ValueType)value,
                        ModifierId = DBAccess.GetColumnValue<long>(dr, "modifier_id"),
                        Modified = DBAccess.GetColumnValue<DateTime>(dr, "modified")
                    };
                }
                // No row for this OU and name gives null, not a parameter holding a default value.
                return null;
            }
            finally
            {
                if (dr != null) dr.Dispose();
                cm.Dispose();
                cn.Dispose();
            }
        }

        public void DeleteUsers(List<User> users)
        {
            IDbConnection cn = DBAccess.GetConnection();
            IDbTransaction tran = DBAccess.GetTransaction(cn);

            try
            {
                foreach (User user in users)
                {

                    // Every user in the list is deleted, whatever its Deleted flag, inside one
                    // transaction that is rolled back in full on the first failure.
                    user.Delete(tran);
                }

                tran.Commit();
            }
            catch
            {
                tran.Rollback();
                throw;
            }
            finally
            {
                tran.Dispose();
                cn.Dispose();
            }
        }

        public virtual bool AuthorizeConnections(string userSessionHash)
        {
            throw new NotImplementedException("Brak implementacji w klasie bazowej!");
        }

        public virtual void LogOutUser()
        {
            throw new NotImplementedException("Brak implementacji w klasie bazowej!");
        }

        public virtual bool CheckIfPersonIsLastAdmin(long bsisId)
        {
            throw new NotImplementedException("Brak implementacji w klasie bazowej!");
        }

        public virtual bool CheckIfUserIsLastAdmin(long userId)
        {
            throw new NotImplementedException("Brak implementacji w klasie bazowej!");
        }

        public string LoadUserSettings(long userId, string formName)
        {
            IDbConnection cn = DBAccess.GetConnection();
            IDbCommand cm = null;

            try
            {
                string sql = @"SELECT xml_data FROM SWD_MAIN_USER_STATE_SETTINGS
                    WHERE (user_id = @user_id) AND (form_name = @form_name) AND (f_deleted = 'N')";
                cm = DBAccess.GetCommand(cn, sql);
                DBAccess.AddParameter("user_id", userId, DbType.Int64, cm);
                DBAccess.AddParameter("form_name", formName, DbType.String, cm);

                // Only the first matching row's xml_data is used. A null scalar result is returned
                // as null, anything else as its string form.
                object result = DBAccess.ExecuteCommandScalar(cm);

                if (result != null)
                {
                    return result.ToString();
                }

                return null;
            }
            finally
            {
                cm.Dispose();
                cn.Dispose();
            }
        }

        public List<User> GetUsers()
        {
            // The four list methods differ only in the arguments they pass to GetUsersFromQuery.
            // false keeps active users, true keeps deleted ones, a null flag keeps both, and an OU
            // id replaces the rec_owner filter.
            return this.GetUsersFromQuery(false, null);
        }

        public List<User> GetUsersByOuId(long ouId)
        {
            return this.GetUsersFromQuery(false, ouId);
        }

        public List<User> GetDeletedUsers()
        {
            return this.GetUsersFromQuery(true, null);
        }

        public List<User> GetAllUsers()
        {
            return this.GetUsersFromQuery(null, null);
        }

        /// <summary>
        /// Delegates to DataFramework.SHA1Encrypt and returns its result unchanged.
        /// </summary>
        public string SHA1Encrypt(string phrase)
        {
            return DataFramework.SHA1Encrypt(phrase);
        }

        #endregion

        private int CheckUserCount(string sql, string login, long? userId, long? bsisId, long? ouId)
        {
            IDbConnection cn = DBAccess.GetConnection();
            IDbCommand cm = null;
            IDataReader dr = null;
            try
            {
                cm = DBAccess.GetCommand(cn, sql);

                DBAccess.AddParameter("login", login, DbType.String, cm);
                DBAccess.AddParameter("rec_owner", DataFramework.DBProd, DbType.Int32, cm);

                // Parameters are bound only when the SQL built by the caller refers to them:
                // @bsis_id and @ou_id only in the bsis_id form, and @id only from
                // CheckUserCountEdit.
                if (bsisId.HasValue)
                {
                    DBAccess.AddParameter("bsis_id", bsisId.Value, DbType.Int64, cm);
                    if (ouId.HasValue)
                        DBAccess.AddParameter("ou_id", ouId.Value, DbType.Int64, cm);
                }

                if (userId.HasValue)
                {
                    DBAccess.AddParameter("id", userId.Value, DbType.Int64, cm);
                }

                dr = DBAccess.GetReader(cm);

                int loginCount = 0;
                int bsisCount = 0;
                while (dr.Read())
                {
                    // user_count_login is null on the bsis_id rows of the UNION, so nulls are
                    // skipped and the rest summed. bsis_count is read only when bsisId is set,
                    // since the plain COUNT query has no such column.
                    int? readLoginCount = DBAccess.GetColumnValue<int?>(dr, "user_count_login");
                    if (readLoginCount.HasValue)
                        loginCount += readLoginCount.Value;

                    if (bsisId.HasValue)
                    {
                        int? readBsisCount = DBAccess.GetColumnValue<int?>(dr, "bsis_count");
                        if (readBsisCount.HasValue)
                            bsisCount += readBsisCount.Value;
                    }
                }

                int retval = 0;
                // A login match wins over a bsis_id match: loginCount 1 and bsisCount 3 give 1,
                // loginCount 0 and bsisCount 2 give 2, and both 0 give 0.
                if (loginCount > 0)
                    retval = 1;
                else if (bsisCount > 0)
                    retval = 2;

                return retval;
            }
            finally
            {
                if (dr != null)
                    dr.Dispose();
                cm.Dispose();
                cn.Dispose();
            }
        }

        private List<User> GetUsersFromQuery(bool? deleted, long? ouId)
        {
            IDbConnection cn = DBAccess.GetConnection();
            IDbCommand cm = null;
            IDataReader dr = null;

            try
            {
                List<User> users = new List<User>();

                string sql = "SELECT * FROM SWD_AUTH_USERS";
                // With an OU id the rec_owner filter is dropped, so rows of that OU are returned
                // whatever their rec_owner.
                if (ouId.HasValue)
                    sql += " WHERE ou_id = @OU_ID";
                else
                    sql += " WHERE rec_owner = @DB_PROD";

                // Only the fixed literals Y or N are formatted into the text; a null flag adds no
                // f_deleted filter.
                if (deleted.HasValue)
                    sql += string.Format(" AND f_deleted = '{0}'",
                        deleted.Value ? "Y" : "N");

                // Sorting on f_deleted first puts N rows before Y rows when both are returned;
                // login is compared lower-cased so ordering ignores case.
                sql += " ORDER BY f_deleted, display_order, lower(login)";

                cm = DBAccess.GetCommand(cn, sql);
                // Binds whichever of @OU_ID or @DB_PROD the WHERE clause above chose. For
                // GetUsersByOuId(3) the text is SELECT * FROM SWD_AUTH_USERS WHERE ou_id = @OU_ID
                // AND f_deleted = 'N' ORDER BY f_deleted, display_order, lower(login), with 3
                // bound to @OU_ID.
                if (ouId.HasValue)
                    DBAccess.AddParameter("OU_ID", ouId.Value, DbType.Int64, cm);
                else
                    DBAccess.AddParameter("DB_PROD", DataFramework.DBProd, DbType.Int32, cm);

                dr = DBAccess.GetReader(cm);

                while (dr.Read())
                {
                    User user = new User();
                    user.Read(dr);
                    users.Add(user);
                }

                return users;
            }
            finally
            {
                if (dr != null) dr.Dispose();
                cm.Dispose();
                cn.Dispose();
            }
        }
    }
}
