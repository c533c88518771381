/*
 * Loads six ADM rows into a fresh database and checks the three child queries of the city row: its
 * sub-cities, its own streets, and all streets including those of its sub-cities. The static
 * DataFramework factories are set before any entity is read and cleared in finally; that shared
 * static state is why the class is in the DataFramework collection, whose tests xUnit runs one at
 * a time.
 */
using System.Data;
using System.Linq;
using FirebirdSql.Data.FirebirdClient;
using Obvetor.DBAccess.Implementation;
using Obvetor.ObraTix;
using Obvetor.ObraTix.DAOFirebird25.Factory;
using Obvetor.ObraTix.DictionaryFrameworks;
using Obvetor.ObraTix.Model.Entities.Dictionaries;
using Obvetor.ObraTix.ServicesFirebird25.Factory;
using Obvetor.Tests.Database;
using Xunit;

namespace Obvetor.Tests.Dao
{
    // The ADM children of a locality as the Firebird 2.5 path reads them: the ADM service's
    // query, each row read into an ADM through the DAO factory.
    [Collection("DataFramework")]
    public class AdmChildrenTests
    {
        [Fact]
        public void CityChildren_ByLevel_StreetsOfItsSubCitiesOnlyInAllChildren()
        {
            using (TestDatabase db = TestDatabase.Create())
            {
                FbConnectionStringBuilder cs = db.Builder();
                // The server goes into the Database string as host:path and DataSource is cleared,
                // so the connection string names the server only once.
                cs.Database = string.Format("{0}:{1}", TestDatabase.Host, db.Path);
                cs.DataSource = null;
                ObvetorDBAccess access = new ObvetorDBAccess(ObvetorDBProviderKind.Firebird25, cs, true);
                access.Initialize();
                // The DAO factory must exist before the services factory, which takes it as an
                // argument.
                DataFramework.DAOFactory = new DAOFactoryFirebird25Impl(access);
                DataFramework.ServicesFactory = new ServiceFactoryFirebird25Impl(access, DataFramework.DAOFactory);
                DataFramework.DBProd = 1;
                try
                {
                    // A city, its sub-city, a street of the city, a street of the sub-city, a
                    // deleted street and a street of another city.
                    string[] rows =
                    {
                        "(100, 60, 'Wrocław', 'POL', '1', '02', '18', '0264', '026401', '0986283', NULL, 'N')",
                        "(101, 70, 'Krzyki', 'POL', '1', '02', '18', '0264', '026401', '0986283', '0986544', 'N')",
                        "(102, 80, 'Długa', 'POL', '1', '02', '18', '0264', '026401', '0986283', NULL, 'N')",
                        "(103, 80, 'Powstańców', 'POL', '1', '02', '18', '0264', '026401', '0986283', '0986544', 'N')",
                        "(104, 80, 'Stara', 'POL', '1', '02', '18', '0264', '026401', '0986283', NULL, 'Y')",
                        "(105, 80, 'Rynek', 'POL', '1', '02', '18', '0264', '026401', '0965015', NULL, 'N')",
                    };
                    // The rows go in through the same access object the services use, one command
                    // per row.
                    using (IDbConnection cn = access.GetConnection())
                        foreach (string row in rows)
                            using (IDbCommand cmd = access.GetCommand(cn, "INSERT INTO SWD_GEO_ADM (ID, ADM_LEVEL, NAME, COUNTRY_CODE, NUTS1, NUTS2, NUTS3, LAU1, LAU2, CITY_CODE, SUBCITY_CODE, F_DELETED) VALUES " + row))
                                access.ExecuteCommandNonQuery(cmd);

                    // Only the Id is set; Read fills in the codes the child queries match on.
                    ADM city = new ADM { Id = 100 };
                    Assert.True(city.Read());
                    var service = DictionaryFramework.ServicesFactory.GetADMDictionaryService();

                    // Worked case: only 101, at level 70 with a sub-city code under city code
                    // 0986283, comes back as a sub-city.
                    Assert.Equal(new[] { "Krzyki" }, service.GetChildren(city, ADMLevel.SubCity).Select(a => a.Name));
                    // Direct streets leave out 103, which carries a sub-city code, 104, which is
                    // flagged deleted, and 105, which has another city code, so only 102 remains.
                    Assert.Equal(new[] { "Długa" }, service.GetChildren(city, ADMLevel.Street).Select(a => a.Name));
                    // Taking in streets of sub-cities adds 103, while 104 and 105 stay out; sorted
                    // because the service's order is not asserted.
                    Assert.Equal(new long[] { 102, 103 }, service.GetAllChildren(city, ADMLevel.Street).Select(a => a.Id).OrderBy(id => id));
                }
                finally
                {
                    // Clearing the static factories keeps later tests from reaching a closed
                    // access object, and clearing the pools lets the database be dropped when the
                    // using block disposes it.
                    DataFramework.ServicesFactory = null;
                    DataFramework.DAOFactory = null;
                    access.Close();
                    FbConnection.ClearAllPools();
                }
            }
        }
    }
}
