/*
 * Runs ObvetorDBAccess against a Firebird database that TestDatabase creates. One Fixture per test
 * class holds the database and an initialized access object, shared by all tests and disposed
 * after them. Inserted rows take ids from GetId, so tests do not collide on keys. Results are read
 * back through NameOf on a separate connection.
 */
using System;
using System.Collections.Generic;
using System.Data;
using FirebirdSql.Data.FirebirdClient;
using Obvetor.DBAccess.Implementation;
using Obvetor.Tests.Database;
using Xunit;

namespace Obvetor.Tests.Base
{
    // ObvetorDBAccess against a fresh Firebird database built from the shipped scripts.
    public class DBAccessFirebirdTests : IClassFixture<DBAccessFirebirdTests.Fixture>
    {
        /// <summary>
        /// This is an xUnit class fixture: it is built once before the class's tests and disposed
        /// after the last one.
        /// </summary>
        public sealed class Fixture : IDisposable
        {
            public readonly TestDatabase Db = TestDatabase.Create();
            public readonly ObvetorDBAccess Access;

            // As 026's Firebird25FactoryProvider builds it (login mode).
            public Fixture()
            {
                FbConnectionStringBuilder cs = new FbConnectionStringBuilder();
                // The WIN1250 charset is what lets the Polish text in the seed data and inserts
                // round-trip.
                cs.Charset = "WIN1250";
                cs.UserID = TestDatabase.User;
                cs.Password = TestDatabase.Password;
                // Database takes the "host:path" form that the Firebird client uses for a remote
                // file.
                cs.Database = string.Format("{0}:{1}", TestDatabase.Host, Db.Path);
                cs.Pooling = true;
                cs.ConnectionTimeout = 30;
                cs.MinPoolSize = 0;
                cs.MaxPoolSize = 2;
                Access = new ObvetorDBAccess(ObvetorDBProviderKind.Firebird25, cs, true);
                Access.Timeout = 60;
                // Initialize runs once here, before any test uses the access object.
                Access.Initialize();
            }

            public void Dispose()
            {
                // The access object is closed before the database is disposed.
                Access.Close();
                Db.Dispose();
            }
        }

        const string Insert = "INSERT INTO SWD_AUTH_INTEGRATION_USERS (ID, NAME) VALUES (@id, @name)";
        const string NameById = "SELECT NAME FROM SWD_AUTH_INTEGRATION_USERS WHERE ID = @id";
        readonly ObvetorDBAccess access;

        public DBAccessFirebirdTests(Fixture fixture)
        {
            access = fixture.Access;
        }

        /// <summary>
        /// Returns the scalar result, which is null when no row has the id, as the rollback test
        /// relies on.
        /// </summary>
        object NameOf(long id)
        {
            using (IDbConnection cn = access.GetConnection())
            using (IDbCommand cmd = access.GetCommand(cn, NameById))
            {
                access.AddParameter("id", id, DbType.Int64, cmd);
                return access.ExecuteCommandScalar(cmd);
            }
        }

        [Fact]
        public void Select_ReadsSeedDictionariesInWin1250()
        {
            List<string> names = new List<string>();
            using (IDbConnection cn = access.GetConnection())
            using (IDbCommand cmd = access.GetCommand(cn, "SELECT NAME FROM SWD_CAT_DICTIONARY WHERE DISPLAY_ORDER <= @max ORDER BY DISPLAY_ORDER"))
            {
                access.AddParameter("max", 2, DbType.Int32, cmd);
                using (IDataReader rdr = access.GetReader(cmd))
                    while (rdr.Read())
                        names.Add(access.GetColumnValue<string>(rdr, "NAME"));
            }
            // Rows with DISPLAY_ORDER at most 2 come back in display order, and the Polish letters
            // check the charset.
            Assert.Equal(new[] { "Służby", "Typy jednostek organizacyjnych" }, names);
        }

        [Fact]
        public void Insert_WithParametersIsReadBack()
        {
            long id = access.GetId();
            using (IDbConnection cn = access.GetConnection())
            using (IDbCommand cmd = access.GetCommand(cn, Insert))
            {
                access.AddParameter("id", id, DbType.Int64, cmd);
                // The value holds '@' and Polish letters. It is bound as a parameter value, so it
                // must be stored unchanged.
                access.AddParameter("name", "Łódź @x", DbType.String, cmd);
                Assert.Equal(1, access.ExecuteCommandNonQuery(cmd));
            }
            Assert.Equal("Łódź @x", NameOf(id));
            // Each GetId call yields a new id.
            Assert.NotEqual(id, access.GetId());
        }

        [Fact]
        public void Transaction_RolledBackLeavesNoRow()
        {
            long id = access.GetId();
            using (IDbConnection cn = access.GetConnection())
            using (IDbTransaction tr = access.GetTransaction(cn))
            {
                // The command is built on the transaction, so the following select in the same
                // transaction sees the uncommitted row.
                using (IDbCommand cmd = access.GetCommand(tr, Insert))
                {
                    access.AddParameter("id", id, DbType.Int64, cmd);
                    access.AddParameter("name", "rolled back", DbType.String, cmd);
                    access.ExecuteCommandNonQuery(cmd);
                }
                using (IDbCommand cmd = access.GetCommand(tr, NameById))
                {
                    access.AddParameter("id", id, DbType.Int64, cmd);
                    Assert.Equal("rolled back", access.ExecuteCommandScalar(cmd));
                }
                tr.Rollback();
            }
            // NameOf opens another connection, so null here shows the rollback removed the row.
            Assert.Null(NameOf(id));
        }
    }
}
