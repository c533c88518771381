/*
 * Checks the seeded login account on the database as the login path opens it: the login function
 * with the encoded password returns a user and unit, the plain password returns nothing, and the
 * returned unit is the seeded one, not flagged deleted. Open builds the pooled access object, and
 * Row runs each one-parameter query on its own connection and returns the first row.
 */
using System.Data;
using FirebirdSql.Data.FirebirdClient;
using Obvetor.DBAccess.Implementation;
using Xunit;

namespace Obvetor.Tests.Database
{
    public class SeedTests
    {
        // The access object as 026's Firebird25FactoryProvider builds it for the login.
        static ObvetorDBAccess Open(TestDatabase db)
        {
            // Unlike TestDatabase.Builder, pooling is on here with at most two connections, so the
            // finally must clear the pools before the database is dropped.
            FbConnectionStringBuilder cs = new FbConnectionStringBuilder();
            cs.Charset = "WIN1250";
            cs.UserID = TestDatabase.User;
            cs.Password = TestDatabase.Password;
            cs.Database = string.Format("{0}:{1}", TestDatabase.Host, db.Path);
            cs.Pooling = true;
            cs.ConnectionTimeout = 30;
            cs.MinPoolSize = 0;
            cs.MaxPoolSize = 2;
            ObvetorDBAccess access = new ObvetorDBAccess(ObvetorDBProviderKind.Firebird25, cs, true);
            access.Timeout = 60;
            access.Initialize();
            return access;
        }

        /// <summary>
        /// Runs the query with its one named parameter and returns the first row's values in column
        /// order, or null when there is no row; connection, command and reader are all disposed
        /// before it returns.
        /// </summary>
        static object[] Row(ObvetorDBAccess access, string sql, string name, object value, DbType type)
        {
            using (IDbConnection cn = access.GetConnection())
            using (IDbCommand cmd = access.GetCommand(cn, sql))
            {
                access.AddParameter(name, value, type, cmd);
                using (IDataReader rdr = access.GetReader(cmd))
                {
                    if (!rdr.Read())
                        return null;
                    object[] row = new object[rdr.FieldCount];
                    rdr.GetValues(row);
                    return row;
                }
            }
        }

        [Fact]
        public void SeedUser_LogsInWithItsStoredPasswordIntoTheSeedUnit()
        {
            using (TestDatabase db = TestDatabase.Create())
            {
                ObvetorDBAccess access = Open(db);
                try
                {
                    Assert.True(access.Initialized);
                    const string login = "SELECT USER_ID, OU_ID FROM SWD_AUTH_LOGIN_FNC('ADMIN', @p_password)";
                    // "admin" as UsersServiceFirebird25Impl.EncryptText gives it.
                    object[] user = Row(access, login, "p_password", "2rSFVDU=", DbType.String);
                    Assert.NotNull(user);
                    // The function matches the stored encoded form, so the plain text finds no
                    // user.
                    Assert.Null(Row(access, login, "p_password", "admin", DbType.String));

                    // user[1] is OU_ID, the second column of the login query.
                    object[] ou = Row(access, "SELECT NAME, F_DELETED FROM SWD_OU_ORGANIZATION_UNITS WHERE ID = @id", "id", user[1], DbType.Int64);
                    Assert.Equal("KM PSP", ou[0]);
                    // The seed unit is not flagged deleted.
                    Assert.Equal("N", ou[1]);
                }
                finally
                {
                    access.Close();
                    FbConnection.ClearAllPools();
                }
            }
        }
    }
}
