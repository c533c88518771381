/*
 * Saves a BSIS vehicle, then an equipment element and a chemicals element parented to it. It reads
 * the vehicle back to check both linked lists and deletes it. Afterwards the vehicle still reads
 * back, flagged Deleted, and the pump survives on its own. The logged user is set before any save
 * and cleared in finally, together with the connection and the Firebird pools.
 */
using FirebirdSql.Data.FirebirdClient;
using Obvetor.DBAccess.Implementation;
using Obvetor.ObraTix;
using Obvetor.ObraTix.DAO.Factory;
using Obvetor.ObraTix.Model.Entities.BSIS;
using Obvetor.Tests.Database;
using Xunit;

namespace Obvetor.Tests.ObraTix
{
    // A vehicle and the equipment and chemicals linked under it, through the DAO factory against a
    // fresh Firebird database.
    [Collection("DataFramework")]
    public class BsisVehicleDaoTests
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
            return access;
        }

        [Fact]
        public void Vehicle_ReadsItsLinkedElements_DeletionDetachesThem()
        {
            using (TestDatabase db = TestDatabase.Create())
            {
                ObvetorDBAccess access = Open(db);
                DataFramework.DAOFactory = new DAOFactoryImpl(access);
                // Set before the first save and cleared in finally, so later tests in the
                // collection do not inherit it.
                DataFramework.LoggedUser = new DataFramework.LoggedUserRecord(1, null, null, 15, "admin", "", false, "ADMIN", "", false);
                try
                {
                    // A root element is its own parent.
                    BSISVehicle vehicle = (BSISVehicle)BSISElement.CreateBSISElement(BSISElementKind.Vehicles);
                    vehicle.CustomName = "GBA 2,5/16";
                    // The Id is used before the first SaveNet, so this relies on CreateBSISElement
                    // handing out an element that already has its Id.
                    vehicle.ParentId = vehicle.Id;
                    Assert.True(vehicle.SaveNet());
                    BSISEquipment pump = (BSISEquipment)BSISElement.CreateBSISElement(BSISElementKind.Equipment);
                    pump.CustomName = "Pompa";
                    pump.ParentId = vehicle.Id;
                    BSISChemicals foam = (BSISChemicals)BSISElement.CreateBSISElement(BSISElementKind.Chemicals);
                    foam.CustomName = "Piana";
                    foam.ParentId = vehicle.Id;
                    foam.Quantity = 200;
                    Assert.True(pump.SaveNet());
                    Assert.True(foam.SaveNet());

                    BSISVehicle read = new BSISVehicle();
                    read.Id = vehicle.Id;
                    Assert.True(read.Read());
                    Assert.Equal(BSISElementKind.Vehicles, read.Kind);
                    Assert.Equal(new[] { "Pompa" }, read.LinkedEquipmentList.ConvertAll(e => e.CustomName).ToArray());
                    // Assert.Single also fails if the chemicals list holds anything besides the
                    // one foam entry.
                    Assert.Equal(200, Assert.Single(read.LinkedChemicalsList).Quantity);

                    // Deleting the vehicle keeps the linked elements and makes each its own root.
                    Assert.True(read.Delete());
                    BSISEquipment detached = new BSISEquipment();
                    detached.Id = pump.Id;
                    Assert.True(detached.Read());
                    Assert.False(detached.Deleted);
                    // The pump's ParentId now equals its own Id, the root rule used for the
                    // vehicle above.
                    Assert.Equal(pump.Id, detached.ParentId);
                    BSISVehicle gone = new BSISVehicle();
                    gone.Id = vehicle.Id;
                    // Read still succeeds on the deleted vehicle, so deletion sets a flag instead
                    // of removing the row, and the vehicle no longer lists the pump.
                    Assert.True(gone.Read());
                    Assert.True(gone.Deleted);
                    Assert.Empty(gone.LinkedEquipmentList);
                }
                finally
                {
                    DataFramework.LoggedUser = null;
                    access.Close();
                    // Drops pooled connections so that none stays open on the test database after
                    // the test.
                    FbConnection.ClearAllPools();
                }
            }
        }
    }
}
