using System.Collections.Generic;
using FirebirdSql.Data.FirebirdClient;
using Obvetor.ObraTix;
using Obvetor.DBAccess.Implementation;
using Obvetor.ObraTix.DAOFirebird25.Factory;
using Obvetor.ObraTix.DictionaryFrameworks;
using Obvetor.ObraTix.DictionaryFrameworks.Implementation;
using Obvetor.ObraTix.ServicesFirebird25.Factory;
using Obvetor.ObraTix.GUIFramework;
using Obvetor.ObraTix.GUIFramework.CustomStateObjects;
using Obvetor.ObraTix.GUIFramework.CustomStateObjects.CommConfInternalObjects;
using Obvetor.ObraTix.Model.Entities.Msg;
using Obvetor.ObraTix.Model.Entities.Roles;
using Obvetor.ObraTix.RoleFramework;
using Obvetor.ObraTix.Services.Facade;
using Obvetor.Tests.Database;
using Obvetor.XACCv3;
using Xunit;

namespace Obvetor.Tests.Gui
{
    /// <summary>
    /// The role framework and the custom state objects (026) on the map client's Firebird 2.5 path (its rights
    /// come from the user's map flags, USERS_UPR.MAPY), against a database made from database/NN_*.sql, joined
    /// as the start sequence joins them: the DAO and services factories in DataFramework, the logged user,
    /// then RolesManager for that user.
    /// </summary>
    [Collection("DataFramework")]
    public class RoleAndStateTests
    {
        const long AdminId = 1000001L;

        sealed class Session : System.IDisposable
        {
            public readonly TestDatabase Db = TestDatabase.Create();
            readonly ObvetorDBAccess access;

            public Session()
            {
                FbConnectionStringBuilder cs = Db.Builder();
                cs.Database = string.Format("{0}:{1}", TestDatabase.Host, Db.Path);
                cs.DataSource = null;
                access = new ObvetorDBAccess(ObvetorDBProviderKind.Firebird25, cs, true);
                access.Initialize();
                // As the start sequence sets them from the Firebird 2.5 factory provider.
                DataFramework.DAOFactory = new DAOFactoryFirebird25Impl(access);
                DataFramework.DBProd = 1;
                DataFramework.ServicesFactory = new ServiceFactoryFirebird25Impl(access, DataFramework.DAOFactory);
                DataFramework.LoggedUser = ((IServicesFactory)DataFramework.ServicesFactory).GetUsersService().LoginUserDetails("admin", "admin", "MapaSTv3", false, "1.0");
            }

            public void SetMapRights(string mapy)
            {
                using (FbConnection c = new FbConnection(Db.Builder().ConnectionString))
                {
                    c.Open();
                    using (FbCommand cmd = new FbCommand("UPDATE USERS_UPR SET MAPY = @m WHERE ID_UZYTKOWNIKA = 1 AND ID_PROD_UZYTKOWNIKA = 1", c))
                    {
                        cmd.Parameters.AddWithValue("m", mapy);
                        cmd.ExecuteNonQuery();
                    }
                }
            }

            public void Dispose()
            {
                DataFramework.LoggedUser = null;
                DataFramework.ServicesFactory = null;
                DataFramework.DAOFactory = null;
                access.Close();
                FbConnection.ClearAllPools();
                Db.Dispose();
            }
        }

        [Fact]
        public void RolesManager_GrantsTheMapOperations_ByTheUsersMapRights()
        {
            using (Session s = new Session())
            {
                // The seed user may use and administer the map ('22').
                RolesManager roles = new RolesManager(DataFramework.LoggedUser.User);
                Assert.Equal(PermissionCheckResult.Allowed, roles.CheckPermission(Permission.Map));
                Assert.Equal(PermissionCheckResult.Allowed, roles.CheckPermission(Permission.MapsAdministration));
                Assert.True(roles.IsUserInRole(Role.MapsAdmin));

                // Map use only: administration is refused.
                s.SetMapRights("20");
                roles = new RolesManager(DataFramework.LoggedUser.User);
                Assert.Equal(PermissionCheckResult.Allowed, roles.CheckPermission(Permission.Map));
                Assert.Equal(PermissionCheckResult.No, roles.CheckPermission(Permission.MapsAdministration));
                Assert.False(roles.IsUserInRole(Role.MapsAdmin));

                // No map rights: the map is refused too.
                s.SetMapRights("00");
                roles = new RolesManager(DataFramework.LoggedUser.User);
                Assert.Equal(PermissionCheckResult.No, roles.CheckPermission(Permission.Map));
            }
        }

        [Fact]
        public void CommunicatorConfiguration_ShowsAButton_ToAUserGrantedItsDrawing()
        {
            using (new Session())
            {
                // The Firebird 2.5 path grants every permission but the map's, the drawing ones too.
                DataFramework.RolesManager = new RolesManager(DataFramework.LoggedUser.User);
                try
                {
                    Assert.True(new CommunicatorConfiguration().GetButtonVisiblility(MsgBaseMessage.MessageParentTypeEnum.ALERT));
                }
                finally
                {
                    DataFramework.RolesManager = null;
                }
            }
        }

        [Fact]
        public void IncidentCardConfiguration_SetDefault_GivesTheValuesOfANewDefaultConfiguration()
        {
            using (new Session())
            {
                // The unit framework the logged user's unit (a KM, neither KG nor KW) is read from.
                DictionaryFramework.XACC = new XACC(XClientType.Mapa);
                DataFramework.GenericDictionaryFramework = new GenericDictionaryFrameworkImpl();
                DataFramework.AdmDictionaryFramework = new ADMDictionaryFrameworkImpl();
                OUDictionaryFrameworkImpl units = new OUDictionaryFrameworkImpl();
                DataFramework.OUDictionaryFramework = units;
                try
                {
                    IncidentCardConfigurationCustomObject config = new IncidentCardConfigurationCustomObject();
                    config.SetDefault();
                    Assert.Equal(IncidentCardConfigurationCustomObject.CreateDefaultConfiguration().DefaultIncTypeId, config.DefaultIncTypeId);
                }
                finally
                {
                    units.Kill();
                    DataFramework.OUDictionaryFramework = null;
                    DataFramework.AdmDictionaryFramework.Kill();
                    DataFramework.AdmDictionaryFramework = null;
                    DataFramework.GenericDictionaryFramework.Kill();
                    DataFramework.GenericDictionaryFramework = null;
                    DictionaryFramework.XACC = null;
                }
            }
        }

        [Fact]
        public void CommunicatorConfiguration_SavedForAUser_IsRestoredWithItsFilters()
        {
            using (new Session())
            {
                // Nothing saved yet: no object, and the OrDefault form gives a fresh one.
                Assert.Null(StateManager.GetCustomStateObject<CommunicatorConfiguration>(AdminId));
                Assert.True(StateManager.GetCustomStateObjectOrDefault<CommunicatorConfiguration>(AdminId).GetFilters()[CategoryFilters.SMS_RECEIVED].Active);

                CommunicatorConfiguration saved = new CommunicatorConfiguration();
                saved.GetFilters();
                saved.SetFilterActive(CategoryFilters.SMS_RECEIVED, false);
                saved.ChosenUnits = new List<long> { AdminId };
                Assert.True(StateManager.SaveCustomStateObject(AdminId, saved));

                CommunicatorConfiguration back = StateManager.GetCustomStateObject<CommunicatorConfiguration>(AdminId);
                Assert.False(back.GetFilters()[CategoryFilters.SMS_RECEIVED].Active);
                Assert.True(back.GetFilters()[CategoryFilters.SYS_DB_ERRORS].Active);
                Assert.Equal(new List<long> { AdminId }, back.ChosenUnits);
            }
        }
    }
}
