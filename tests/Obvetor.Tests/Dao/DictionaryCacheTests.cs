/*
 * Tests the in-memory organisation unit framework over a fresh scripted database. Its constructor
 * loads the units, reading a unit's type and area through the generic and ADM dictionary
 * frameworks, so those and XACC are set up first. Later lookups answer from that load until
 * UpdateOU re-reads one unit. Every framework made is killed and every static slot cleared in
 * finally, in reverse order of setup, so later tests in the DataFramework collection start with
 * empty slots.
 */
using System.Data;
using System.Linq;
using FirebirdSql.Data.FirebirdClient;
using Obvetor.DBAccess.Implementation;
using Obvetor.ObraTix;
using Obvetor.ObraTix.DAOFirebird25.Factory;
using Obvetor.ObraTix.DictionaryFrameworks;
using Obvetor.ObraTix.DictionaryFrameworks.Implementation;
using Obvetor.ObraTix.ServicesFirebird25.Factory;
using Obvetor.Tests.Database;
using Obvetor.XACCv3;
using Xunit;

namespace Obvetor.Tests.Dao
{
    // The organisation unit framework (018) as the start sets it up on the Firebird 2.5 path:
    // the Firebird 2.5 services over a fresh database loaded with the program's scripts.
    [Collection("DataFramework")]
    public class DictionaryCacheTests
    {
        [Fact]
        public void OUFramework_AnswersFromWhatItLoaded_UntilTheUnitIsReportedChanged()
        {
            using (TestDatabase db = TestDatabase.Create())
            {
                FbConnectionStringBuilder cs = db.Builder();
                cs.Database = string.Format("{0}:{1}", TestDatabase.Host, db.Path);
                cs.DataSource = null;
                ObvetorDBAccess access = new ObvetorDBAccess(ObvetorDBProviderKind.Firebird25, cs, true);
                access.Initialize();
                DataFramework.DAOFactory = new DAOFactoryFirebird25Impl(access);
                DataFramework.ServicesFactory = new ServiceFactoryFirebird25Impl(access, DataFramework.DAOFactory);
                DataFramework.DBProd = 1;
                DictionaryFramework.XACC = new XACC(XClientType.Mapa);
                // The dictionaries a unit's type and area are read from, as the start makes them.
                DataFramework.GenericDictionaryFramework = new GenericDictionaryFrameworkImpl();
                DataFramework.AdmDictionaryFramework = new ADMDictionaryFrameworkImpl();
                // Declared outside the try so finally can kill it; it stays null if its
                // constructor throws, hence the null check there.
                OUDictionaryFrameworkImpl units = null;
                try
                {
                    units = new OUDictionaryFrameworkImpl();
                    // Unit 1000001 comes from the seed scripts.
                    Assert.Equal("KM PSP", units.GetOUById(1000001).Name);

                    // Renames the unit straight in the table, without telling the framework.
                    using (IDbConnection cn = access.GetConnection())
                    using (IDbCommand cmd = access.GetCommand(cn, "UPDATE SWD_OU_ORGANIZATION_UNITS SET NAME = 'KM PSP Centrum' WHERE ID = 1000001"))
                        access.ExecuteCommandNonQuery(cmd);
                    // Still the old name: the lookup answers from what was loaded at construction.
                    Assert.Equal("KM PSP", units.GetOUById(1000001).Name);

                    // Reporting the unit as changed makes the framework read it again, so the new
                    // name shows.
                    units.UpdateOU(1000001);
                    Assert.Equal("KM PSP Centrum", units.GetOUById(1000001).Name);
                    // An id the framework never loaded gives null, not an exception.
                    Assert.Null(units.GetOUById(1000002));
                }
                finally
                {
                    if (units != null)
                        units.Kill();
                    // The ADM and generic frameworks are killed before their slots are cleared;
                    // the static factories and the access object go last, once nothing uses them.
                    DataFramework.AdmDictionaryFramework.Kill();
                    DataFramework.AdmDictionaryFramework = null;
                    DataFramework.GenericDictionaryFramework.Kill();
                    DataFramework.GenericDictionaryFramework = null;
                    DictionaryFramework.XACC = null;
                    DataFramework.ServicesFactory = null;
                    DataFramework.DAOFactory = null;
                    access.Close();
                    FbConnection.ClearAllPools();
                }
            }
        }

        [Fact]
        public void OUFramework_RootsOfEveryService_LeaveOutAUnitThatHasClosed()
        {
            using (TestDatabase db = TestDatabase.Create())
            {
                FbConnectionStringBuilder cs = db.Builder();
                cs.Database = string.Format("{0}:{1}", TestDatabase.Host, db.Path);
                cs.DataSource = null;
                ObvetorDBAccess access = new ObvetorDBAccess(ObvetorDBProviderKind.Firebird25, cs, true);
                access.Initialize();
                DataFramework.DAOFactory = new DAOFactoryFirebird25Impl(access);
                DataFramework.ServicesFactory = new ServiceFactoryFirebird25Impl(access, DataFramework.DAOFactory);
                DataFramework.DBProd = 1;
                DictionaryFramework.XACC = new XACC(XClientType.Mapa);
                DataFramework.GenericDictionaryFramework = new GenericDictionaryFrameworkImpl();
                DataFramework.AdmDictionaryFramework = new ADMDictionaryFrameworkImpl();
                OUDictionaryFrameworkImpl units = null;
                try
                {
                    // A second root unit of the same service, closed in 2001.
                    using (IDbConnection cn = access.GetConnection())
                    using (IDbCommand cmd = access.GetCommand(cn, "INSERT INTO SWD_OU_ORGANIZATION_UNITS (ID, PARENT_ID, TYPE_ID, OU_NR, NAME, NAME_FULL, DATE_FROM, DATE_TO, ADM_ID, F_KSRG, DB_PROD, F_CPR, REC_OWNER) " +
                        "VALUES (1000010, NULL, 634100001, '2', 'KP PSP', 'Komenda Powiatowa PSP', '2000-01-01', '2001-01-01', 1, 'N', 1, 'N', 1)"))
                        access.ExecuteCommandNonQuery(cmd);

                    units = new OUDictionaryFrameworkImpl();
                    // With null for the service, the roots of every service are returned, and the
                    // closed unit is left out.
                    Assert.Equal(new long[] { 1000001 }, units.GetRootsByService(null).Select(ou => ou.Id));
                    // GetAllRootsByService keeps the closed unit too; sorted because the order is
                    // not asserted.
                    Assert.Equal(new long[] { 1000001, 1000010 }, units.GetAllRootsByService(null).Select(ou => ou.Id).OrderBy(id => id));
                }
                finally
                {
                    if (units != null)
                        units.Kill();
                    DataFramework.AdmDictionaryFramework.Kill();
                    DataFramework.AdmDictionaryFramework = null;
                    DataFramework.GenericDictionaryFramework.Kill();
                    DataFramework.GenericDictionaryFramework = null;
                    DictionaryFramework.XACC = null;
                    DataFramework.ServicesFactory = null;
                    DataFramework.DAOFactory = null;
                    access.Close();
                    FbConnection.ClearAllPools();
                }
            }
        }
    }
}
