/*
 * Two tests run the Firebird 2.5 DAO factory, each against its own new database. One calls the
 * login function and reads the logged user through the factory. The other takes a local CatSS
 * group through create, rename, read, version comparison, a refused stale save and delete. Open
 * points the static DataFramework at the access, and Close undoes that, so each test pairs them in
 * try/finally.
 */
using System;
using System.Data;
using FirebirdSql.Data.FirebirdClient;
using Obvetor.DBAccess.Exceptions;
using Obvetor.DBAccess.Implementation;
using Obvetor.ObraTix;
using Obvetor.ObraTix.DAOFirebird25.Factory;
using Obvetor.ObraTix.Model.Abstract;
using Obvetor.ObraTix.Model.Entities.Dictionaries;
using Obvetor.ObraTix.Model.Entities.Users;
using Obvetor.Tests.Database;
using Xunit;

namespace Obvetor.Tests.ObraTix
{
    // The Firebird 2.5 DAO factory (as 026 Firebird25FactoryProvider builds it) against a fresh
    // Firebird database loaded with the program's scripts.
    [Collection("DataFramework")]
    public class DataLayerDatabaseTests
    {
        static ObvetorDBAccess Open(TestDatabase db)
        {
            FbConnectionStringBuilder cs = db.Builder();
            // A Firebird database name in host:path form, with DataSource cleared so that only
            // this part names the server.
            cs.Database = string.Format("{0}:{1}", TestDatabase.Host, db.Path);
            cs.DataSource = null;
            ObvetorDBAccess access = new ObvetorDBAccess(ObvetorDBProviderKind.Firebird25, cs, true);
            access.Initialize();
            DataFramework.DAOFactory = new DAOFactoryFirebird25Impl(access);
            DataFramework.DBProd = 1;
            return access;
        }

        /// <summary>
        /// Resets the static factory before closing, so no later test in the collection gets a
        /// factory bound to a closed connection, then empties the Firebird pools.
        /// </summary>
        static void Close(ObvetorDBAccess access)
        {
            DataFramework.DAOFactory = null;
            access.Close();
            FbConnection.ClearAllPools();
        }

        [Fact]
        public void LoggedUser_ReadsTheUserThatLoggedIn()
        {
            using (TestDatabase db = TestDatabase.Create())
            {
                ObvetorDBAccess access = Open(db);
                try
                {
                    // The login as the program does it: the login function gives the user's and
                    // unit's ids ("admin" as UsersServiceFirebird25Impl.EncryptText gives it), the
                    // logged user record reads the user through the DAO factory.
                    long userId, ouId;
                    using (IDbConnection cn = access.GetConnection())
                    using (IDbCommand cmd = access.GetCommand(cn, "SELECT USER_ID, OU_ID FROM SWD_AUTH_LOGIN_FNC('ADMIN', @p_password)"))
                    {
                        // The password goes in as a command parameter, while the login is written
                        // in upper case in the query text.
                        access.AddParameter("p_password", "2rSFVDU=", DbType.String, cmd);
                        using (IDataReader rdr = access.GetReader(cmd))
                        {
                            Assert.True(rdr.Read());
                            userId = Convert.ToInt64(rdr.GetValue(0));
                            ouId = Convert.ToInt64(rdr.GetValue(1));
                        }
                    }

                    // The record is built from the id alone and loads the user through the DAO
                    // factory. An id with no user must give a null User rather than throw, as the
                    // last assertion checks.
                    User user = new DataFramework.LoggedUserRecord(userId).User;
                    Assert.NotNull(user);
                    Assert.Equal("admin", user.Login);
                    // CanLogin must hold, and the user's unit id must match the one the login
                    // function returned.
                    Assert.True(user.CanLogin);
                    Assert.Equal(ouId, user.OUId);
                    Assert.Equal(AbstractPersistentEntityWithLifeTime.EntityState.esRegular, user.State);
                    Assert.Null(new DataFramework.LoggedUserRecord(userId + 999).User);
                }
                finally
                {
                    Close(access);
                }
            }
        }

        [Fact]
        public void LocalCatSSGroup_CreateUpdateReadDelete_VersionsCompared_StaleUpdateRefused()
        {
            using (TestDatabase db = TestDatabase.Create())
            {
                ObvetorDBAccess access = Open(db);
                try
                {
                    LocalCatSSGroup group = new LocalCatSSGroup { GroupName = "Chemia", Visible = true };
                    Assert.True(group.Save());

                    // Read before the rename, so this copy keeps the first version and serves as
                    // the stale copy below.
                    LocalCatSSGroup stale = new LocalCatSSGroup { Id = group.Id };
                    Assert.True(stale.Read());
                    Assert.Equal("Chemia", stale.GroupName);

                    group.GroupName = "Chemia i ekologia";
                    Assert.True(group.Save());

                    LocalCatSSGroup read = new LocalCatSSGroup { Id = group.Id };
                    Assert.True(read.Read());
                    Assert.Equal("Chemia i ekologia", read.GroupName);
                    // A new group has no CatSS links, and the list is empty rather than null,
                    // since Assert.Empty needs a collection.
                    Assert.Empty(read.Group2CatSSList);

                    // The two versions differ in the name alone.
                    EntityDifferenceGenerator.EntityDifference difference = Assert.Single(EntityDifferenceGenerator.GenericCompareEntities(read, stale, null, null, null, null));
                    Assert.Equal("GroupName", difference.ChangeField);
                    Assert.Equal("Chemia", difference.OldValue);
                    Assert.Equal("Chemia i ekologia", difference.NewValue);
                    Assert.Equal(EntityDifferenceGenerator.EntityChangeType.Modification, difference.ChangeType);

                    stale.GroupName = "Inna";
                    // stale still carries the version read before the second save, so its save
                    // must throw instead of overwriting the rename.
                    Assert.Throws<OptimisticLockingException>(() => stale.Save());

                    Assert.True(read.Delete());
                    LocalCatSSGroup deleted = new LocalCatSSGroup { Id = group.Id };
                    Assert.True(deleted.Read());
                    // After Delete the row still reads back, with Deleted set.
                    Assert.True(deleted.Deleted);
                }
                finally
                {
                    Close(access);
                }
            }
        }
    }
}
