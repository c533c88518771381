/*
 * Seeds BSIS rows over a plain FirebirdClient connection, then reads them back as entities through
 * the Firebird 2.5 DAOs, and builds a dispatch request for an element that has no state row. The
 * seeding connection is closed before the access object is made. Static DataFramework slots, the
 * logged user among them, are set before any read and cleared in finally; the second test also
 * kills the dictionary frameworks it built, in reverse order of setup.
 */
using FirebirdSql.Data.FirebirdClient;
using Obvetor.DBAccess.Implementation;
using Obvetor.ObraTix;
using Obvetor.ObraTix.DAOFirebird25.Factory;
using Obvetor.ObraTix.DAOFirebird25.Implementation.BSIS;
using Obvetor.ObraTix.DictionaryFrameworks;
using Obvetor.ObraTix.DictionaryFrameworks.Implementation;
using Obvetor.ObraTix.Model.Entities.BSIS;
using Obvetor.ObraTix.Model.Entities.Incidents;
using Obvetor.ObraTix.Model.Entities.Msg.Messages;
using Obvetor.ObraTix.ServicesFirebird25.Factory;
using Obvetor.Tests.Database;
using Obvetor.XACCv3;
using Xunit;

namespace Obvetor.Tests.Dao
{
    // A SiS person with its state and storage read through the Firebird 2.5 DAOs (013), whose SQL
    // reads the legacy views (bazasis, sis_ludz, sis_states, sis_storages, geopos_local).
    [Collection("DataFramework")]
    public class Firebird25BSISDaoTests
    {
        [Fact]
        public void BSISPersonAndElement_ReadThroughLegacyViews()
        {
            using (TestDatabase db = TestDatabase.Create())
            {
                FbConnectionStringBuilder cs = db.Builder();
                cs.Database = string.Format("{0}:{1}", TestDatabase.Host, db.Path);
                cs.DataSource = null;
                // Builder leaves pooling off, so this connection is not pooled and closes fully
                // when disposed.
                using (FbConnection cn = new FbConnection(cs.ToString()))
                {
                    cn.Open();
                    // The rows chain together: storage 8000001 of unit 1000001, BSIS 5000001 kept
                    // in that storage, and a person row 6000001 and a state row 7000001 with a
                    // total of 3, both pointing at BSIS 5000001.
                    foreach (string sql in new[] {
                        "INSERT INTO SWD_BSIS_STORAGES (ID, STORAGE_NAME, OU_ID) VALUES (8000001, @s, 1000001)",
                        "INSERT INTO SWD_BSIS_BSIS (ID, BSIS_TYPE, EQ_NAME, OWNER_OU_ID, STORAGE_ID) VALUES (5000001, 1, @n, 1000001, 8000001)",
                        "INSERT INTO SWD_BSIS_PERSONS (ID, BSIS_ID, DESCRIPTION) VALUES (6000001, 5000001, @d)",
                        "INSERT INTO SWD_BSIS_STATES (ID, BSIS_ID, NO_TOTAL) VALUES (7000001, 5000001, 3)" })
                        using (FbCommand cmd = new FbCommand(sql, cn))
                        {
                            // All three values are bound on every statement; each statement reads
                            // at most one of them.
                            cmd.Parameters.AddWithValue("@s", "Magazyn A");
                            cmd.Parameters.AddWithValue("@n", "Kowalski");
                            cmd.Parameters.AddWithValue("@d", "kierowca");
                            cmd.ExecuteNonQuery();
                        }
                }
                // The access object is made only after seeding, on the host:path connection string
                // with DataSource cleared.
                ObvetorDBAccess access = new ObvetorDBAccess(ObvetorDBProviderKind.Firebird25, cs, true);
                access.Initialize();
                DataFramework.DAOFactory = new DAOFactoryFirebird25Impl(access);
                DataFramework.DBProd = 1;
                // A logged user record is set for the reads and cleared again in finally, as
                // DataFramework is static.
                DataFramework.LoggedUser = new DataFramework.LoggedUserRecord(1, null, null, 1000001, "admin", "", false, "ADMIN", "", false);
                try
                {
                    // The person is read by its BSIS id, not by the id of its person row.
                    BSISPerson person = new BSISPerson { Id = 5000001 };
                    Assert.IsType<BSISPersonDAOFirebird25Impl>(DataFramework.DAOFactory.GetDAOForEntity(person));
                    Assert.True(person.Read());
                    // The name comes from the BSIS row's EQ_NAME and the description from the
                    // person row.
                    Assert.Equal("Kowalski", person.Name);
                    Assert.Equal("kierowca", person.Description);
                    // DetailId is the person row's own id.
                    Assert.Equal(6000001, person.DetailId);
                    // The state is read along with the person; 3 is the state row's NO_TOTAL.
                    Assert.Equal(3, person.BsisState.NoTotal);

                    // The same id read as an element resolves its storage through STORAGE_ID.
                    BSISElement element = new BSISElement { Id = 5000001 };
                    Assert.IsType<BSISElementDAOFirebird25Impl>(DataFramework.DAOFactory.GetDAOForEntity(element));
                    Assert.True(element.Read());
                    Assert.Equal("Magazyn A", element.Storage.StorageName);
                }
                finally
                {
                    DataFramework.DAOFactory = null;
                    DataFramework.LoggedUser = null;
                    access.Close();
                    FbConnection.ClearAllPools();
                }
            }
        }

        [Fact]
        public void DispatchRequest_ForAnElementWithNoState_IsMadeWithItsUserUnitAsOperator()
        {
            using (TestDatabase db = TestDatabase.Create())
            {
                FbConnectionStringBuilder cs = db.Builder();
                cs.Database = string.Format("{0}:{1}", TestDatabase.Host, db.Path);
                cs.DataSource = null;
                using (FbConnection cn = new FbConnection(cs.ToString()))
                {
                    cn.Open();
                    // An element of type 2 with owner and user unit 1000001 and no state row.
                    using (FbCommand cmd = new FbCommand("INSERT INTO SWD_BSIS_BSIS (ID, BSIS_TYPE, EQ_NAME, OWNER_OU_ID, USER_OU_ID) VALUES (5000001, 2, 'GBA', 1000001, 1000001)", cn))
                        cmd.ExecuteNonQuery();
                }
                ObvetorDBAccess access = new ObvetorDBAccess(ObvetorDBProviderKind.Firebird25, cs, true);
                access.Initialize();
                DataFramework.DAOFactory = new DAOFactoryFirebird25Impl(access);
                DataFramework.DBProd = 1;
                // Unlike the first test, the services factory and the dictionary frameworks are
                // also set before the request is built.
                DataFramework.ServicesFactory = new ServiceFactoryFirebird25Impl(access, DataFramework.DAOFactory);
                DataFramework.LoggedUser = new DataFramework.LoggedUserRecord(1, null, null, 1000001, "admin", "", false, "ADMIN", "", false);
                // The unit framework the logged user's unit is read from, as the start makes it.
                DictionaryFramework.XACC = new XACC(XClientType.Mapa);
                DataFramework.GenericDictionaryFramework = new GenericDictionaryFrameworkImpl();
                DataFramework.AdmDictionaryFramework = new ADMDictionaryFrameworkImpl();
                DataFramework.OUDictionaryFramework = new OUDictionaryFrameworkImpl();
                try
                {
                    BSISElement element = new BSISElement { Id = 5000001 };
                    Assert.True(element.Read());
                    // No state row exists, so BsisState is null rather than an empty state.
                    Assert.Null(element.BsisState);
                    // Only the subtype, the element, the incident and the integer 1 are given;
                    // every other argument is null.
                    MsgSysReqDispatch request = new MsgSysReqDispatch(DispatchSubTypes.BSIS, null, null, element, null, null, null, null, null, null,
                        new Incident { Id = 31000001, HandlingOuId = 1000001 }, 1, null, null);
                    // The operator unit comes out as 1000001, which is the element's user unit and
                    // also the incident's handling unit.
                    Assert.Equal(1000001, request.BsisOperatorOuId);
                }
                finally
                {
                    ((OUDictionaryFrameworkImpl)DataFramework.OUDictionaryFramework).Kill();
                    // The OU framework, made last, was killed first above; its slot and the rest
                    // are then cleared in reverse order of setup.
                    DataFramework.OUDictionaryFramework = null;
                    DataFramework.AdmDictionaryFramework.Kill();
                    DataFramework.AdmDictionaryFramework = null;
                    DataFramework.GenericDictionaryFramework.Kill();
                    DataFramework.GenericDictionaryFramework = null;
                    DictionaryFramework.XACC = null;
                    DataFramework.ServicesFactory = null;
                    DataFramework.DAOFactory = null;
                    DataFramework.LoggedUser = null;
                    access.Close();
                    FbConnection.ClearAllPools();
                }
            }
        }
    }
}
