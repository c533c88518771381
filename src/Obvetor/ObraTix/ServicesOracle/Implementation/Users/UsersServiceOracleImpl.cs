/*
 * Oracle-specific user operations: saving per-form user settings as XML, writing typed system
 * parameters for an organizational unit, and logging in through a table function. It also checks
 * whether someone is the last active system administrator, and authorizes or logs out the database
 * sessions used by the client. Writes run in a transaction that commits on success, and rolls back
 * and rethrows on failure; reads open and dispose their own connection. Session authorization and
 * logout apply a stored procedure to the technical connection and to connections taken from
 * DBAccess, then dispose the latter. The private helpers perform the per-connection step and leave
 * the connection for the caller to dispose.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Oracle.DataAccess.Client;
using Obvetor.ObraTix.Model.Entities.OU;
using Obvetor.ObraTix.Model.Entities.Roles;
using Obvetor.ObraTix.Services.Implementation;

namespace Obvetor.ObraTix.ServicesOracle.Implementation.Users
{
    public class UsersServiceOracleImpl : UsersServiceImpl
    {
        /// <summary>
        /// Returns a new instance of this subclass whose business-service state is copied in by the
        /// base class.
        /// </summary>
        public override object Clone()
        {
            var service = new UsersServiceOracleImpl();
            base.CloneBusinessService(service);

            return service;
        }

        public override void SaveUserSettings(long userId, string formName, string xml)
        {
            var conn = DBAccess.GetConnection();
            var trans = DBAccess.GetTransaction(conn);

            IDbCommand cmd = null;
            try
            {
                cmd = DBAccess.GetCommand(trans, "SWD_MAIN_USER_STATE_SE_IOU_PRC");
                cmd.CommandType = CommandType.StoredProcedure;

                // A new id from DBAccess.GetId is generated on every call, so each save passes a
                // different p_id along with the user and form name.
                DBAccess.AddParameter("p_id", DBAccess.GetId(), DbType.Int64, cmd);
                DBAccess.AddParameter("p_user_id", userId, DbType.Int64, cmd);
                DBAccess.AddParameter("p_form_name", formName, DbType.String, cmd);

                // The XML goes in as an OracleParameter typed XmlType, added directly to the
                // command rather than through DBAccess.AddParameter, which ties this call to the
                // Oracle provider.
                var param = new OracleParameter("p_xml_data", xml);
                param.OracleDbType = OracleDbType.XmlType;
                cmd.Parameters.Add(param);

                DBAccess.ExecuteCommandNonQuery(cmd);

                trans.Commit();
            }
            catch
            {
                trans.Rollback();
                throw;
            }
            finally
            {
                trans.Dispose();
                cmd.Dispose();
                conn.Dispose();
            }
        }

        /// <summary>
        /// Metoda zapewnia parametr systemowy dla jedostki organizacyjnej
        /// </summary>
        /// <param name="kind">rodzaj parametru</param>
        /// <param name="valueType">typ parametru</param>
        /// <param name="value">wartość parametru</param>
        /// <param name="ouId">ID jednostki organizacyjnej</param>
        public override void SetSystemParameter(SystemParameterKind kind, SystemParameterType valueType, object value, long ouId)
        {
            // The procedure always receives all five value parameters; only the one matching
            // valueType carries the value, and the others are sent as null. Example: boolType with
            // true sends Y in p_param_bool_value and nulls in the string, xml, numeric and
            // datetime slots.
            var conn = DBAccess.GetConnection();
            var trans = DBAccess.GetTransaction(conn);

            IDbCommand cmd = null;
            try
            {
                cmd = DBAccess.GetCommand(trans, "SWD_OU_SYSTEM_DATA_IOU_PRC");
                cmd.CommandType = CommandType.StoredProcedure;

                DBAccess.AddParameter("p_id", DBAccess.GetId(), DbType.Int64, cmd);
                DBAccess.AddParameter("p_ou_id", ouId, DbType.Int64, cmd);
                // The parameter name sent is the enum member's name text produced by
                // kind.ToString().
                DBAccess.AddParameter("p_param_name", kind.ToString(), DbType.String, cmd);

                if (valueType == SystemParameterType.stringType)
                {                    
                    // The casts here and below throw InvalidCastException when value is not of the
                    // type valueType names. Because this happens inside the try, the transaction
                    // is rolled back and the exception rethrown.
                    DBAccess.AddParameter("p_param_string_value", (string)value, DbType.String, cmd);
                }
                else
                    DBAccess.AddParameter("p_param_string_value", null, DbType.String, cmd);

                if (valueType == SystemParameterType.xmlType)
                {
                    var param = new OracleParameter("p_param_xml_value", OracleDbType.XmlType, (string)value, ParameterDirection.Input);
                    cmd.Parameters.Add(param);
                }
                else
                {
                    var param = new OracleParameter("p_param_xml_value", OracleDbType.XmlType, null, ParameterDirection.Input);
                    cmd.Parameters.Add(param);
                }
                

                // Integer and floating values share p_param_numeric_value, differing only in
                // DbType; Convert accepts convertible input, so a string value "12" with
                // numericType is sent as 12.
                if (valueType == SystemParameterType.numericType)
                {
                    DBAccess.AddParameter("p_param_numeric_value", Convert.ToInt64(value), DbType.Int64, cmd);
                }
                else if (valueType == SystemParameterType.floatingType)
                {
                    DBAccess.AddParameter("p_param_numeric_value", Convert.ToDouble(value), DbType.Double, cmd);
                }
                else
                    DBAccess.AddParameter("p_param_numeric_value", null, DbType.Int64, cmd);

                if (valueType == SystemParameterType.dateTimeType)
                    DBAccess.AddParameter("p_param_datetime_value", (DateTime)value, DbType.DateTime, cmd);
                else
                    DBAccess.AddParameter("p_param_datetime_value", null, DbType.DateTime, cmd);

                if (valueType == SystemParameterType.boolType)
                {
                    // Booleans are stored as the strings Y and N.
                    DBAccess.AddParameter("p_param_bool_value", (bool)value ? "Y" : "N", DbType.String, cmd);
                }
                else
                    DBAccess.AddParameter("p_param_bool_value", null, DbType.String, cmd);

                DBAccess.ExecuteCommandNonQuery(cmd);
                trans.Commit();
            }
            catch
            {
                trans.Rollback();
                throw;
            }
            finally
            {
                trans.Dispose();
                cmd.Dispose();
                conn.Dispose();
            }
        }

        /// <summary>
        /// Login method - uses Oracle function
        /// </summary>
        /// <param name="login"> login</param>
        /// <param name="password">password</param>
        /// <param name="applicationName">application name</param>
        /// <param name="forceLogin">force login</param>
        /// <param name="applicationVersion">application version</param>
        /// <returns>logged user record</returns>
        public override DataFramework.LoggedUserRecord LoginUserDetails(string login,
            string password,
            string applicationName,
            bool forceLogin,
            string applicationVersion)
        {
            // Returns null when the login function yields no row or a null user_id, and a filled
            // LoggedUserRecord on success. After a connection error is raised, it returns a record
            // built with -1.
            var conn = DBAccess.GetConnection();
            IDbCommand cmd = null;
            IDataReader reader = null;

            try
            {
                DataFramework.LoggedUserRecord loggedUserRecord = null;
                string serviceCode = null;
                string serviceOU = null;
                bool isSpecialUserMode = false;

                if (login != null && login.StartsWith("\\")) // Login: \OU_ID\USERNAME
                {
                    var splitted = login.Split(new[] { "\\" }, StringSplitOptions.RemoveEmptyEntries);
                    if (splitted.Length == 2 && splitted[0].Length > 0)
                    {
                        serviceOU = splitted[0];
                        login = splitted[1];
                        serviceCode = password;
                        password = null;

                        isSpecialUserMode = true;
                    }
                }
                else if (login != null && login.StartsWith("$")) // Login: $ADMINISTRATOR - używania przy połączeniach systemowych
                {
                    // A login starting with $ uses a fixed service OU string and drops the leading
                    // $, again using the password as service code. Example: $ADMINISTRATOR is sent
                    // as login ADMINISTRATOR.
                    serviceOU = "OBVETOR.0000001";
                    login = login.Substring(1);
                    serviceCode = password;
                    password = null;

                    isSpecialUserMode = true;
                }

                var sql = "SELECT * FROM TABLE(SWD_AUTH_LOGIN_FNC(@p_login, @p_password, @p_application_name, @p_force_login, @p_application_version, @p_service_code, @p_service_ou))";
                cmd = DBAccess.GetCommand(conn, sql);
                DBAccess.AddParameter("p_login", login, DbType.String, cmd);
                // Only a non-empty password is passed through SHA1Encrypt before sending; a null
                // or empty one, as in both special modes, is sent as an empty string.
                if (!String.IsNullOrEmpty(password))
                {
                    DBAccess.AddParameter("p_password", SHA1Encrypt(password), DbType.String, cmd);
                }
                else
                {
                    DBAccess.AddParameter("p_password", String.Empty, DbType.String, cmd);
                }

                DBAccess.AddParameter("p_application_name", applicationName, DbType.String, cmd);
                DBAccess.AddParameter("p_force_login", forceLogin, cmd);
                DBAccess.AddParameter("p_application_version", applicationVersion, DbType.String, cmd);

                // Service code and OU stay null for ordinary logins and carry the special-mode
                // values otherwise.
                DBAccess.AddParameter("p_service_code", serviceCode, DbType.String, cmd);
                DBAccess.AddParameter("p_service_ou", serviceOU, DbType.String, cmd);

                reader = DBAccess.GetReader(cmd);

                // Only the first row is read, and already_login becomes true only for the exact
                // string Y. The record keeps the login after any special-mode stripping, and the
                // password as cleared in special mode.
                if (reader.Read() && !reader.IsDBNull(reader.GetOrdinal("user_id")))
                {
                    loggedUserRecord = new DataFramework.LoggedUserRecord(
                        DBAccess.GetColumnValue<long>(reader, "user_id"),
                        DBAccess.GetColumnValue<long?>(reader, "bsis_id"),
                        DBAccess.GetColumnValue<long?>(reader, "int_us_id"),
                        DBAccess.GetColumnValue<long>(reader, "ou_id"),
                        DBAccess.GetColumnValue<string>(reader, "username"),
                        DBAccess.GetColumnValue<string>(reader, "hashcode"),
                        "Y".Equals(DBAccess.GetColumnValue<string>(reader, "already_login")),
                        login,
                        password,
                        isSpecialUserMode);
                }

                return loggedUserRecord;
            }
            catch (Exception ex)
            {
                // The error is handed to DBAccess.RaiseConnectionError; if that returns instead of
                // throwing, the caller gets a record built with -1.
                DBAccess.RaiseConnectionError(DBAccess, ex);
                return new DataFramework.LoggedUserRecord(-1);
            }
            finally
            {
                if (reader != null)
                {
                    reader.Dispose();
                }

                if (cmd != null)
                {
                    cmd.Dispose();
                }

                if (conn != null)
                {
                    conn.Dispose();
                }
            }
        }

        /// <summary>
        /// sprawdza, czy użytkownik jest ostatnim aktywnym technicznym administratorem w systemie
        /// należy sprawdzić wszystkie uprawnienia użytkonika, a nie tylko uprawnienie do zarządzania użytkownikami
        /// </summary>
        /// <param name="bsisId">identyfikator użytkownika</param>
        /// <returns> True -jeżeli <paramref name="bsisId"/> jest ostatnim aktywnym technicznym administratorem w systemie
        /// False - w przeciwnym przypadku </returns>
        public override bool CheckIfPersonIsLastAdmin(long bsisId)
        {
            // Looks for another active SystemAdmin: a user whose person record differs from
            // bsisId, is not deleted, can log in, and has rec_owner equal to DataFramework.DBProd.
            // That user must hold the role as active and without an end date. One such row makes
            // the result false. An empty result gives true, so a person who is not an admin at all
            // also gets true when no other admin exists.
            var conn = DBAccess.GetConnection();
            IDbCommand cmd = null;
            IDataReader reader = null;

            try
            {
                string sql = @"SELECT U.id
                      FROM SWD_AUTH_USERS U
                      JOIN SWD_BSIS_BSIS B ON B.id = U.bsis_id AND B.f_deleted = 'N'
                      JOIN SWD_AUTH_USERS_ROLES_V UR ON UR.user_id = U.id AND UR.f_deleted = 'N'
                      WHERE B.id != @bsis_id AND UR.role_id = @admin_role_id
                        AND U.f_deleted = 'N' AND U.f_can_login = 'Y' AND U.rec_owner = @db_prod
                        AND UR.role_active = 'Y' AND UR.end_date_active IS NULL";

                cmd = DBAccess.GetCommand(conn, sql);
                DBAccess.AddParameter("bsis_id", bsisId, DbType.Int64, cmd);
                DBAccess.AddParameter("admin_role_id", (long)Role.SystemAdmin, DbType.Int64, cmd);
                DBAccess.AddParameter("db_prod", DataFramework.DBProd, DbType.Int32, cmd);
                reader = DBAccess.GetReader(cmd);

                // Only whether a row exists matters, so reading stops at the first one.
                if (reader.Read()) { return false; }

                return true;
            }
            finally
            {
                if (reader != null) { reader.Dispose(); }
                cmd.Dispose();
                conn.Dispose();
            }
        }

        /// <summary>
        /// sprawdza, czy użytkownik jest ostatnim aktywnym administratorem w systemie - skrót od osoby
        /// należy sprawdzić wszystkie uprawnienia użytkonika, a nie tylko uprawnienie do zarządzania użytkownikami
        /// </summary>
        /// <param name="userId">identyfikator użytkownika</param>
        /// <returns> True -jeżeli <paramref name="userId"/> jest ostatnim aktywnym technicznym administratorem w systemie
        /// False - w przeciwnym przypadku </returns>
        public override bool CheckIfUserIsLastAdmin(long userId)
        {
            // Makes the same check as CheckIfPersonIsLastAdmin, but excludes by user id and does
            // not join the person table. Users whose person record is deleted therefore still
            // count as other admins here.
            var conn = DBAccess.GetConnection();
            IDbCommand cmd = null;
            IDataReader reader = null;

            try
            {
                string sql = @"SELECT U.id
                      FROM SWD_AUTH_USERS U
                      JOIN SWD_AUTH_USERS_ROLES_V UR ON UR.user_id = U.id AND UR.f_deleted = 'N'
                      WHERE U.id != @user_id AND UR.role_id = @admin_role_id
                        AND U.f_deleted = 'N' AND U.f_can_login = 'Y' AND U.rec_owner = @db_prod
                        AND UR.role_active = 'Y' AND UR.end_date_active IS NULL";

                cmd = DBAccess.GetCommand(conn, sql);
                DBAccess.AddParameter("user_id", userId, DbType.Int64, cmd);
                DBAccess.AddParameter("admin_role_id", (long)Role.SystemAdmin, DbType.Int64, cmd);
                DBAccess.AddParameter("db_prod", DataFramework.DBProd, DbType.Int32, cmd);
                reader = DBAccess.GetReader(cmd);

                if (reader.Read()) { return false; }

                return true;
            }
            finally
            {
                if (reader != null) { reader.Dispose(); }
                cmd.Dispose();
                conn.Dispose();
            }
        }

        #region Authorize Session

        /// <summary>
        /// Method authorizes user's connections for current session
        /// </summary>
        /// <param name="userSessionHash">User's session hashcode</param>
        /// <returns>True if connection is authorized, False if not</returns>
        public override bool AuthorizeConnections(string userSessionHash)
        {
            // The technical connection is checked first; connections from DBAccess are tried only
            // when it passes.
            bool tokenCheckStatus = AuthorizeConnection(DBAccess.GetTechnicalConnection(), userSessionHash);

            if (tokenCheckStatus)
            {
                // Sprawdzamy wszystkie połączenia z puli.

                var connectionList = new List<IDbConnection>(DBAccess.MaxPoolConnectionCount);
                // Takes MaxPoolConnectionCount - 1 connections, so together with the technical one
                // MaxPoolConnectionCount sessions are checked; for example, 5 gives the technical
                // connection plus 4. Each connection stays held in the list until the loop ends.
                // Because of &=, one failure turns the result false while the remaining
                // connections are still authorized.
                for (int i = 0; i < DBAccess.MaxPoolConnectionCount - 1; i++)
                {
                    var conn = DBAccess.GetConnection();
                    tokenCheckStatus &= AuthorizeConnection(conn, userSessionHash);
                    connectionList.Add(conn);
                }

                // Zamykamy wszystkie uzyskane połączenia.
                foreach(var connection in connectionList)
                {
                    // Connections are disposed only after every one of them has gone through
                    // authorization.
                    connection.Dispose();
                }
            }

            return tokenCheckStatus;
        }

        /// <summary>
        /// Logs out user. This method might be called only from server application - technical connecion.
        /// </summary>
        public override void LogOutUser()
        {
            // Runs the logout procedure on the technical connection, then on
            // MaxPoolConnectionCount - 1 connections from DBAccess, disposing the latter at the
            // end. Exceptions are logged when a logger exists and are not rethrown, so the caller
            // cannot tell whether every session was logged out.
            try
            {
                // Logujemy wylogowanie dla technicznego connection.
                LogOutConnection(DBAccess.GetTechnicalConnection());

                // Logujemy wylogowanie dla wszystkich connection z puli.
                var connectionList = new List<IDbConnection>(DBAccess.MaxPoolConnectionCount);
                for (int i = 0; i < DBAccess.MaxPoolConnectionCount - 1; i++)
                {
                    var conn = DBAccess.GetConnection();
                    LogOutConnection(conn);
                    connectionList.Add(conn);
                }

                // Zamykamy wszystkie uzyskane połączenia.
                foreach (var connection in connectionList)
                {
                    connection.Dispose();
                }
            }
            catch (Exception ex)
            {
                if (DataFramework.Logger != null)
                {
                    DataFramework.Logger.Error(ex.Message + ": " + ex.StackTrace);
                }
            }
        }


        /// <summary>
        /// Calls the logout procedure with no parameters on the given connection; the command is
        /// disposed here, but the connection is left to the caller.
        /// </summary>
        private void LogOutConnection(IDbConnection conn)
        {
            IDbCommand cmd = null;
            try
            {
                cmd = DBAccess.GetCommand(conn);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.CommandText = "SWD_APPS_LOG_OUT_USER_PRC";
                DBAccess.ExecuteCommandNonQuery(cmd);
            }
            finally
            {
                cmd.Dispose();
            }
        }

        /// <summary>
        /// Prepares one session and asks the database whether the hash authorizes it; it returns
        /// false instead of throwing on any error.
        /// </summary>
        private bool AuthorizeConnection(IDbConnection conn, string userSessionHash)
        {
            IDbCommand cmd = null;

            try
            {
                // The two NLS statements run first as plain text on this same command, setting
                // session language and territory before authorization; only then is the command
                // switched to a stored procedure.
                cmd = DBAccess.GetCommand(conn);

                cmd.CommandText = "ALTER SESSION SET NLS_LANGUAGE = 'POLISH'";
                DBAccess.ExecuteCommandNonQuery(cmd);
                
                cmd.CommandText = "ALTER SESSION SET NLS_TERRITORY = 'POLAND'";
                DBAccess.ExecuteCommandNonQuery(cmd);

                cmd.CommandType = CommandType.StoredProcedure;
                cmd.CommandText = "SWD_APPS_AUTHORIZE_USER_PRC";
                DBAccess.AddParameter("HASHCODE_IN", userSessionHash, DbType.String, cmd);
                // RESULT is an output string parameter of size 10; the session counts as
                // authorized only if it reads Y, ignoring case.
                DBAccess.AddParameter("RESULT", DbType.String, ParameterDirection.Output, 10, cmd);
                DBAccess.ExecuteCommandNonQuery(cmd);

                return "Y".Equals(DBAccess.ReadParameter<string>("RESULT", cmd), StringComparison.OrdinalIgnoreCase);
            }
            catch (DBAccess.Exceptions.DBWrongApplicationVersionException exc)
            {
                // A wrong application version is forwarded through RaiseConnectionError, while
                // other errors are only logged; both make this connection count as not authorized.
                DBAccess.RaiseConnectionError(DBAccess, exc);
                return false;
            }
            catch (Exception ex)
            {
                DataFramework.Logger.Error(ex.Message + "\n\n" + ex.StackTrace);
                return false;
            }
            finally
            {
                cmd.Dispose();
            }
        }

        #endregion

    }
}
