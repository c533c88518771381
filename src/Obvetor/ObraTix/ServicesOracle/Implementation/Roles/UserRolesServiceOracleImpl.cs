/*
 * Oracle data access for user roles. It reads a user's roles with their module permissions,
 * activates roles through a stored procedure, replaces a user's role set in one transaction, and
 * lists all application roles. Each method opens its own connection from DBAccess and disposes it
 * in a finally block. The two write methods also open a transaction, commit after all statements
 * succeed, and roll back on an exception before rethrowing. Clone returns a new instance of this
 * subclass populated by the base class.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Obvetor.ObraTix.Model.Entities.Roles;
using Obvetor.ObraTix.Services.Implementation;

namespace Obvetor.ObraTix.ServicesOracle.Implementation.Roles
{
    public class UserRolesServiceOracleImpl : UserRolesServiceImpl
    {
        public override object Clone()
        {
            var role = new UserRolesServiceOracleImpl();
            base.CloneBusinessService(role);

            return role;
        }

        /// <summary>
        /// Builds one UserRole per distinct role from a view that can return several rows for the
        /// same role, merging the rows' module permissions into that role's Permissions list.
        /// </summary>
        public override List<UserRole> GetRolesForUser(long userID)
        {
            var conn = DBAccess.GetConnection();
            IDbCommand cmd = null;
            IDataReader reader = null;
            try
            {
                string sql = "SELECT * FROM SWD_AUTH_USERS_ROLES_V WHERE user_id = @user_id";
                cmd = DBAccess.GetCommand(conn, sql);
                DBAccess.AddParameter("user_id", userID, DbType.Int64, cmd);
                reader = DBAccess.GetReader(cmd);

                var result = new List<UserRole>();
                while (reader.Read())
                {
                    UserRole userRole = new UserRole();
                    userRole.Read(reader);

                    // A row for a role already in the result is redirected to the existing object,
                    // found by matching UserID and RoleID, so its permission is added there
                    // instead of creating a duplicate. Example: rows (role 5, module 1) and (role
                    // 5, module 2) give a single role 5 with two permissions, if both modules map.
                    bool alreadyExists = false;
                    if (result.Contains(userRole))
                    {
                        alreadyExists = true;
                        foreach (UserRole role in result)
                        {
                            if (role.UserID == userRole.UserID && role.RoleID == userRole.RoleID)
                            {
                                userRole = role;
                                break;
                            }
                        }
                    }

                    long moduleID = DBAccess.GetColumnValue<long>(reader, "module_id");
                    var moduleName = DBAccess.GetColumnValue<string>(reader, "module_name");
                    // A module for which MapPermission returns null adds nothing; a role whose
                    // rows all map to null is never added to the result.
                    var permission = MapPermission(moduleID);
                    if (permission != null)
                    {
                        userRole.Permissions.Add(permission.Value);
                        if (!alreadyExists)
                            result.Add(userRole);
                    }
                    
                }
                
                return result;
            }
            finally
            {
                if (reader != null)
                {
                    reader.Dispose();
                }
                
                cmd.Dispose();
                conn.Dispose();
            }
        }

        /// <summary>
        /// Calls the enabling procedure once per role, passing only its RoleID, on the connection
        /// that holds the transaction. The commit runs only after every call succeeds, and an empty
        /// list just commits. Any failure rolls back and is rethrown as DataException with the
        /// original as inner exception.
        /// </summary>
        public override void EnableUserRole(List<UserRole> roles)
        {
            var conn = DBAccess.GetConnection();
            var trans = DBAccess.GetTransaction(conn);
            IDbCommand cmd = null;
            try
            {
                foreach (var role in roles)
                {
                    try
                    {
                        // A new command is created for each role and disposed in the inner
                        // finally, so each iteration releases its command even when the procedure
                        // call throws.
                        cmd = DBAccess.GetCommand(conn);
                        cmd.CommandType = CommandType.StoredProcedure;
                        cmd.CommandText = "SWD_APPS_ENABLE_USER_ROLES_PRC";
                        DBAccess.AddParameter("APPLICATION_ROLE_ID", role.RoleID, DbType.Int64, ParameterDirection.Input, cmd);
                        DBAccess.ExecuteCommandNonQuery(cmd);
                    }
                    finally
                    {
                        cmd.Dispose();
                    }
                }

                trans.Commit();
            }
            catch (Exception ex)
            {
                trans.Rollback();
                throw new System.Data.DataException("Błąd w trakcie zapisu zestawu aktywnych ról! Zmiany nie zostały zapisane.", ex);
            }
            finally
            {
                trans.Dispose();
                conn.Dispose();
            }
        }

        /// <summary>
        /// Throws ArgumentException before any database work if CheckNewRoles rejects the requested
        /// set. The three lists from PrepareRolesList are written in order: deletions, then
        /// additions, then re-saves of unchanged roles, all in one transaction. When all three
        /// lists are empty, no connection is opened.
        /// </summary>
        public override void ChangeUserRolesSet(long userId, List<UserRole> userRoles, List<UserRole> newRoles)
        {
            if (!CheckNewRoles(userId, newRoles))
            {
                throw new ArgumentException("Błędna definicja ról w zestawie!");
            }
            List<UserRole> roleToDelete, roleToAdd, notModified;
            PrepareRolesList(userRoles, newRoles, out roleToDelete, out roleToAdd, out notModified);
            if (roleToDelete.Count > 0 || roleToAdd.Count > 0 || notModified.Count > 0)
            {
                var conn = DBAccess.GetConnection();
                var trans = DBAccess.GetTransaction(conn);

                try
                {
                    foreach (UserRole role in roleToDelete)
                    {
                        role.Delete(trans);
                    }
                    foreach (UserRole role in roleToAdd)
                    {
                        role.Save(trans);
                    }
                    foreach (UserRole role in notModified)
                    {
                        role.Save(trans);
                    }
                    trans.Commit();
                }
                catch (Exception ex)
                {
                    // Logging happens before rollback, so the original message and stack trace are
                    // recorded even if the rollback itself throws.
                    DataFramework.Logger.Error(ex.Message + "\n\n" + ex.StackTrace);
                    trans.Rollback();
                    throw;
                }
                finally
                {
                    trans.Dispose();
                    conn.Dispose();
                }
            }
        }

        /// <summary>
        /// Returns every row of the application roles table as id, name and description in reader
        /// order; an empty table gives an empty list.
        /// </summary>
        public override IList<ApplicationRoleInfo> GetAllApplicationRoles()
        {
            var conn = DBAccess.GetConnection();
            IDbCommand cmd = null;
            IDataReader reader = null;
            try
            {
                string sql = "SELECT id, name, description FROM SWD_AUTH_APPLICATION_ROLES";
                cmd = DBAccess.GetCommand(conn, sql);
                reader = DBAccess.GetReader(cmd);

                IList<ApplicationRoleInfo> result = new List<ApplicationRoleInfo>();
                while (reader.Read())
                {
                    long id = DBAccess.GetColumnValue<long>(reader, "id");
                    string name = DBAccess.GetColumnValue<string>(reader, "name");
                    string description = DBAccess.GetColumnValue<string>(reader, "description");
                    result.Add(new ApplicationRoleInfo(id, name, description));
                }

                return result;
            }
            finally
            {
                if (reader != null)
                {
                    reader.Dispose();
                }
    
                cmd.Dispose();
                conn.Dispose();
            }
        }
    }
}
