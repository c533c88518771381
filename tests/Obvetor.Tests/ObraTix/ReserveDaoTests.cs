/*
 * Saves a reserve with one visibility row and one form-direction row through the DAO factory over
 * a fresh Firebird database. It then reads the reserve back into a new instance and checks every
 * field and both lists, deletes it and reads it again. The static DataFramework.DAOFactory points
 * at this database while the test runs, which is why the class sits in the shared DataFramework
 * collection.
 */
using System.Collections.Generic;
using FirebirdSql.Data.FirebirdClient;
using Obvetor.DBAccess.Implementation;
using Obvetor.ObraTix;
using Obvetor.ObraTix.DAO.Factory;
using Obvetor.ObraTix.Model.Entities.Reserves;
using Obvetor.Tests.Database;
using Xunit;

namespace Obvetor.Tests.ObraTix
{
    // A reserve with its visibility and form directions through the DAO factory against a fresh
    // Firebird database.
    [Collection("DataFramework")]
    public class ReserveDaoTests
    {
        /// <summary>
        /// Database takes the host:path form and DataSource is cleared, so the Firebird client
        /// finds the server from the Database value alone; Initialize runs before the access is
        /// handed back.
        /// </summary>
        static ObvetorDBAccess Open(TestDatabase db)
        {
            FbConnectionStringBuilder cs = db.Builder();
            cs.Database = string.Format("{0}:{1}", TestDatabase.Host, db.Path);
            cs.DataSource = null;
            ObvetorDBAccess access = new ObvetorDBAccess(ObvetorDBProviderKind.Firebird25, cs, true);
            access.Initialize();
            return access;
        }

        [Fact]
        public void Reserve_SavedWithItsLists_ReadsBackAndDeletesWithThem()
        {
            using (TestDatabase db = TestDatabase.Create())
            {
                ObvetorDBAccess access = Open(db);
                DataFramework.DAOFactory = new DAOFactoryImpl(access);
                try
                {
                    Reserve reserve = new Reserve { ReserveName = "Odwód 1", ReserveType = ReserveKind.WOO, AdministratorOuId = 15, InheritPermissions = false, SortKey = 3 };
                    // ParentId and both lists' ReserveId copy the Id the reserve holds before
                    // SaveNet runs, so here the reserve is its own parent.
                    reserve.ParentId = reserve.Id;
                    reserve.ReserveVisibilityList = new List<ReserveVisibility> { new ReserveVisibility { ReserveId = reserve.Id, OuId = 25 } };
                    reserve.ReserveFormDirectionList = new List<ReserveFormDirection> { new ReserveFormDirection { ReserveId = reserve.Id, Direction = "Północ", Latitude = 52.25 } };
                    Assert.True(reserve.SaveNet());

                    Reserve read = new Reserve();
                    read.Id = reserve.Id;
                    Assert.True(read.Read());
                    Assert.Equal("Odwód 1", read.ReserveName);
                    Assert.Equal(ReserveKind.WOO, read.ReserveType);
                    Assert.Equal(15, read.AdministratorOuId);
                    Assert.False(read.InheritPermissions);
                    Assert.Equal(3, read.SortKey);
                    Assert.Equal(new long[] { 25 }, read.ReserveVisibilityList.ConvertAll(v => v.OuId).ToArray());
                    // Read links each child row back to the very instance that read it, not to
                    // some other Reserve object.
                    Assert.Same(read, read.ReserveVisibilityList[0].Reserve);
                    Assert.Equal("Północ", read.ReserveFormDirectionList[0].Direction);
                    Assert.Equal(52.25, read.ReserveFormDirectionList[0].Latitude);

                    // Deletion marks the rows; the lists read only the unmarked ones.
                    Assert.True(read.Delete());
                    // A fresh instance keeps anything held by read out of the check.
                    Reserve gone = new Reserve();
                    gone.Id = reserve.Id;
                    // Read must still find the reserve row after Delete and report it as Deleted.
                    Assert.True(gone.Read());
                    Assert.True(gone.Deleted);
                    Assert.Empty(gone.ReserveVisibilityList);
                    Assert.Empty(gone.ReserveFormDirectionList);
                }
                finally
                {
                    // The access is closed and the pools cleared even when an assertion fails,
                    // before the using block disposes the test database.
                    access.Close();
                    FbConnection.ClearAllPools();
                }
            }
        }
    }
}
