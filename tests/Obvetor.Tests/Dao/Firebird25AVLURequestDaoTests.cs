/*
 * Saves a new AVLU request through the Firebird 2.5 DAO, reads it into a separate object, changes
 * its status, saves again and reads once more, checking the stored fields and that the version
 * goes from 1 to 2. Only the DAO factory is set; the finally clears it and releases pooled
 * connections so the database can be dropped.
 */
using FirebirdSql.Data.FirebirdClient;
using Obvetor.DBAccess.Implementation;
using Obvetor.Devices.Enums;
using Obvetor.ObraTix;
using Obvetor.ObraTix.DAOFirebird25.Factory;
using Obvetor.ObraTix.DAOFirebird25.Implementation.Devices;
using Obvetor.ObraTix.Model.Entities.Devices;
using Obvetor.Tests.Database;
using Xunit;

namespace Obvetor.Tests.Dao
{
    // An AVLU request saved and changed through the Firebird 2.5 DAO (013) against the scripts'
    // SWD_DEV_AVLU_REQUESTS_I_PRC / _U_PRC, and read back.
    [Collection("DataFramework")]
    public class Firebird25AVLURequestDaoTests
    {
        [Fact]
        public void AVLURequest_CreatedThenUpdated_ReadBackWithNewVersion()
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
                    // ClientId is left unset, so it must read back as null.
                    AVLURequest request = new AVLURequest { DeviceId = 7, RequestNamespace = "urn:req", RootElement = "Ping", Body = "<Ping/>", Status = RequestStatusKind.Pending, Timeout = 30 };
                    // The factory picks the DAO by the entity's type.
                    Assert.IsType<AVLURequestDAOFirebird25Impl>(DataFramework.DAOFactory.GetDAOForEntity(request));
                    Assert.True(request.Save());
                    Assert.Equal(1L, request.Version);

                    // A new object carrying only the Id, so every field checked comes from the
                    // database.
                    AVLURequest read = new AVLURequest { Id = request.Id };
                    Assert.True(read.Read());
                    Assert.Equal("<Ping/>", read.Body);
                    Assert.Equal(RequestStatusKind.Pending, read.Status);
                    Assert.Null(read.ClientId);

                    read.Status = RequestStatusKind.Handled;
                    // The second save of the same row raises the version to 2.
                    Assert.True(read.Save());
                    Assert.Equal(2L, read.Version);
                    AVLURequest again = new AVLURequest { Id = request.Id };
                    Assert.True(again.Read());
                    Assert.Equal(RequestStatusKind.Handled, again.Status);
                    // Timeout was not touched by the update and must survive it.
                    Assert.Equal(30, again.Timeout);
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
