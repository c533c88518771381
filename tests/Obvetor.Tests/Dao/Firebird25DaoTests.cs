/*
 * Reads the seeded unit 1000001 through the Firebird 2.5 DAO factory, renames and saves it, then
 * reads it into a fresh object to check the new name and a version one higher. It also checks how
 * ADM entries turn into text: the seeded country row read from the database, and a street built in
 * memory with a prefix and a city part. Only the DAO factory is set, and the finally clears it and
 * the connection pools.
 */
using FirebirdSql.Data.FirebirdClient;
using Obvetor.DBAccess.Implementation;
using Obvetor.ObraTix;
using Obvetor.ObraTix.DAOFirebird25.Factory;
using Obvetor.ObraTix.DAOFirebird25.Implementation.OU;
using Obvetor.ObraTix.Model.Entities.Dictionaries;
using Obvetor.ObraTix.Model.Entities.OU;
using Obvetor.Tests.Database;
using Xunit;

namespace Obvetor.Tests.Dao
{
    // The Firebird 2.5 DAO factory (013) as the program's Firebird25 path sets it up, against a
    // fresh database loaded with the program's scripts.
    [Collection("DataFramework")]
    public class Firebird25DaoTests
    {
        [Fact]
        public void Unit_ReadThroughTheJoinedQuery_SavedAndReadBack_AdmNamedByItsLevel()
        {
            using (TestDatabase db = TestDatabase.Create())
            {
                FbConnectionStringBuilder cs = db.Builder();
                cs.Database = string.Format("{0}:{1}", TestDatabase.Host, db.Path);
                cs.DataSource = null;
                ObvetorDBAccess access = new ObvetorDBAccess(ObvetorDBProviderKind.Firebird25, cs, true);
                access.Initialize();
                DataFramework.DAOFactory = new DAOFactoryFirebird25Impl(access);
                DataFramework.DBProd = 1;
                try
                {
                    OrganizationUnit unit = new OrganizationUnit { Id = 1000001 };
                    Assert.IsType<OrganizationUnitDAOFirebird25Impl>(DataFramework.DAOFactory.GetDAOForEntity(unit));
                    Assert.True(unit.Read());
                    Assert.Equal("KM PSP", unit.Name);
                    // The version before the save, to compare with after it.
                    long? version = unit.Version;

                    unit.Name = "KM PSP Centrum";
                    Assert.True(unit.Save());
                    OrganizationUnit read = new OrganizationUnit { Id = 1000001 };
                    Assert.True(read.Read());
                    Assert.Equal("KM PSP Centrum", read.Name);
                    // The save raised the stored version by exactly one.
                    Assert.Equal(version + 1, read.Version);

                    // ADM 1 is the seeded country; its text is just its name.
                    ADM country = new ADM { Id = 1 };
                    Assert.True(country.Read());
                    Assert.Equal("Polska", country.ToString());
                    // A street named for a look-up: its prefixed short name with the city part.
                    ADM street = new ADM { AdmLevel = ADMLevel.Street, Name = "Długa", StreetPrefix = "ul.", StreetCityPart = "Stare Miasto", UseLookupShortNameWithCityPart = true };
                    Assert.Equal("ul. Długa (Stare Miasto)", street.ToString());
                }
                finally
                {
                    DataFramework.DAOFactory = null;
                    access.Close();
                    FbConnection.ClearAllPools();
                }
            }
        }
    }
}
