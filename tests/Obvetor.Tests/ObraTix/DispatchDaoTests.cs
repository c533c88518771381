/*
 * Saves dispatches with their dispatched units through the DAO factory and reads them back by id.
 * One test checks the dispatch's fields, the order of the units and their back reference, and a
 * read of an id that has no row. The other deletes the only unit and saves a replacement on its
 * own before reading. Each test creates its own database, sets the static factory, and closes the
 * access and the Firebird pools in finally.
 */
using System;
using System.Collections.Generic;
using FirebirdSql.Data.FirebirdClient;
using Obvetor.DBAccess.Implementation;
using Obvetor.ObraTix;
using Obvetor.ObraTix.DAO.Factory;
using Obvetor.ObraTix.Model.Entities.Incidents;
using Obvetor.Tests.Database;
using Xunit;

namespace Obvetor.Tests.ObraTix
{
    // A dispatch and its units through the DAO factory against a fresh Firebird database.
    [Collection("DataFramework")]
    public class DispatchDaoTests
    {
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
        public void Dispatch_SavedWithItsUnits_ReadsBackFromTheJoinedQuery()
        {
            using (TestDatabase db = TestDatabase.Create())
            {
                ObvetorDBAccess access = Open(db);
                DataFramework.DAOFactory = new DAOFactoryImpl(access);
                try
                {
                    // Lite and Reserve are left unset so the read-back can show them at their
                    // defaults: false and null.
                    Dispatch dispatch = new Dispatch { IncidentId = 77, FromServiceId = 594100001, NoCall = true, Outcome = DispatchOutcome.Cancelled, Event10 = new DateTime(2026, 3, 4, 5, 6, 7) };
                    // One main unit per dispatch; the others hang under it.
                    DispatchedBSIS main = new DispatchedBSIS { DispatchId = dispatch.Id, BsisName = "GBA 2,5/16" };
                    // Both units take dispatch.Id before SaveNet, and the second names the first
                    // unit's Id as its parent.
                    dispatch.DispatchedBSISList = new List<DispatchedBSIS> { main, new DispatchedBSIS { DispatchId = dispatch.Id, BsisName = "SLRt", DispatchedBsisParentId = main.Id } };
                    // One SaveNet on the dispatch also stores the units in its list, since the
                    // read below finds both.
                    Assert.True(dispatch.SaveNet());

                    Dispatch read = new Dispatch();
                    read.Id = dispatch.Id;
                    Assert.True(read.Read());
                    Assert.Equal(77, read.IncidentId);
                    Assert.True(read.NoCall);
                    Assert.False(read.Lite);
                    Assert.Equal(DispatchOutcome.Cancelled, read.Outcome);
                    Assert.Equal(new DateTime(2026, 3, 4, 5, 6, 7), read.Event10);
                    Assert.Null(read.Reserve);
                    // The order of the read list is part of the expectation: main unit first.
                    Assert.Equal(new[] { "GBA 2,5/16", "SLRt" }, read.DispatchedBSISList.ConvertAll(u => u.BsisName).ToArray());
                    // Each unit read back refers to the very dispatch instance that read it.
                    Assert.Same(read, read.DispatchedBSISList[1].Dispatch);

                    Dispatch missing = new Dispatch();
                    missing.Id = dispatch.Id + 1000;
                    // An id with no row makes Read return false instead of throwing.
                    Assert.False(missing.Read());
                }
                finally
                {
                    access.Close();
                    FbConnection.ClearAllPools();
                }
            }
        }

        [Fact]
        public void Dispatch_MainUnitReplaced_ReadsBackWithTheNewMainUnit()
        {
            using (TestDatabase db = TestDatabase.Create())
            {
                ObvetorDBAccess access = Open(db);
                DataFramework.DAOFactory = new DAOFactoryImpl(access);
                try
                {
                    Dispatch dispatch = new Dispatch { IncidentId = 77, FromServiceId = 594100001 };
                    DispatchedBSIS first = new DispatchedBSIS { DispatchId = dispatch.Id, BsisName = "GBA 2,5/16" };
                    dispatch.DispatchedBSISList = new List<DispatchedBSIS> { first };
                    Assert.True(dispatch.SaveNet());
                    // The main unit is exchanged: its row is deleted and a new main row is added.
                    Assert.True(first.Delete());
                    Assert.True(new DispatchedBSIS { DispatchId = dispatch.Id, BsisName = "GCBA 5/32" }.Save());

                    Dispatch read = new Dispatch();
                    read.Id = dispatch.Id;
                    Assert.True(read.Read());
                    // Only the new unit comes back, so the deleted row is left out of the read.
                    Assert.Equal(new[] { "GCBA 5/32" }, read.DispatchedBSISList.ConvertAll(u => u.BsisName).ToArray());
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
