/*
 * Overrides the Firebird role service: map permissions are read from a character code in
 * USERS_UPR, while the role list and role-change members return empty results or do nothing. Both
 * permission checks run the same query and differ only in which character they test. Clone builds
 * a new instance and lets the base copy its service state into it.
 */
using System;
using System.Data;
using Obvetor.ObraTix.Model.Entities.Roles;
using Obvetor.ObraTix.ServicesFirebird.Implementation.Roles;
using System.Collections.Generic;

namespace Obvetor.ObraTix.ServicesFirebird25.Implementation.Roles
{
    public class UserRolesServiceFirebird25Impl : UserRolesServiceFirebirdImpl
    {
        public override Object Clone()
        {
            var impl = new UserRolesServiceFirebird25Impl();
            base.CloneBusinessService(impl);
            return impl;
        }

        /// <summary>
        /// The user ID packs two keys as id * 1000000 + id_prod, so 123004567 splits into id 123
        /// and id_prod 4567. The LEFT JOIN finds the user's group row, and when that row exists the
        /// group's mapy code wins over the user's own. Admin rights need the second character to be
        /// '2': "22" grants them, while "21" or a one-character code does not.
        /// </summary>
        public override Boolean HasUserMapsAdminPermission(Int64 userId)
        {
            IDbConnection conn = DBAccess.GetConnection();
            IDbCommand cmd = null;
            IDataReader reader = null;
            try
            {
                String sqlQuery = @"SELECT (CASE WHEN UG.id_uzytkownika IS NULL THEN U.mapy ELSE UG.mapy END) AS MAPY
                      FROM USERS_UPR U
                      LEFT JOIN USERS_UPR UG ON UG.id_uzytkownika = U.id_group AND UG.id_prod_uzytkownika = U.id_prod_group
                      WHERE U.id_uzytkownika = @id AND U.id_prod_uzytkownika = @id_prod";
                cmd = DBAccess.GetCommand(conn, sqlQuery);
                DBAccess.AddParameter("id", Convert.ToInt64(userId / 1000000), DbType.Int64, cmd);
                DBAccess.AddParameter("id_prod", Convert.ToInt32(userId % 1000000), DbType.Int32, cmd);
                reader = DBAccess.GetReader(cmd);

                // No row for the user means no permission.
                if (reader.Read())
                {
                    var result = DBAccess.GetColumnValue<String>(reader, 0);
                    if (!string.IsNullOrEmpty(result) && result.Length > 1)
                    {
                        return result[1] == '2';
                    }
                }

                return false;
            }
            finally
            {
                // Reader and command are disposed before the connection they run on.
                if (reader != null)
                    reader.Dispose();
                cmd.Dispose();
                conn.Dispose();
            }
        }

        public override Boolean HasUserMapsPermission(Int64 userId)
        {
            IDbConnection conn = DBAccess.GetConnection();
            IDbCommand cmd = null;
            IDataReader reader = null;
            try
            {
                String sqlQuery = @"SELECT (CASE WHEN UG.id_uzytkownika IS NULL THEN U.mapy ELSE UG.mapy END) AS MAPY
                      FROM USERS_UPR U
                      LEFT JOIN USERS_UPR UG ON UG.id_uzytkownika = U.id_group AND UG.id_prod_uzytkownika = U.id_prod_group
                      WHERE U.id_uzytkownika = @id AND U.id_prod_uzytkownika = @id_prod";
                cmd = DBAccess.GetCommand(conn, sqlQuery);
                DBAccess.AddParameter("id", Convert.ToInt64(userId / 1000000), DbType.Int64, cmd);
                DBAccess.AddParameter("id_prod", Convert.ToInt32(userId % 1000000), DbType.Int32, cmd);
                reader = DBAccess.GetReader(cmd);
                
                // This check tests the first character, so "21" grants map access here but not the
                // admin access checked above.
                if (reader.Read())
                {
                    var result = DBAccess.GetColumnValue<String>(reader, 0);
                    if (!string.IsNullOrEmpty(result) && result.Length > 0)
                    {
                        return result[0] == '2';
                    }
                }

                return false;
            }
            finally
            {
                if (reader != null)
                    reader.Dispose();
                cmd.Dispose();
                conn.Dispose();
            }
        }

        public override List<UserRole> GetRolesForUser(Int64 userID)
        {
            // No roles are read from the database here; callers get a new empty list every time.
            return new List<UserRole>();
        }

        public override void EnableUserRole(List<UserRole> role)
        { 
            
        }

        public override void ChangeUserRolesSet(Int64 userId, List<UserRole> userRoles, List<UserRole> newRoles)
        {
            
        }

        public override IList<ApplicationRoleInfo> GetAllApplicationRoles()
        {
            return new List<ApplicationRoleInfo>();
        }
    }
}
