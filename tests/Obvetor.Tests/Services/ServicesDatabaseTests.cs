/*
 * Runs the Firebird 2.5 service factory against a fresh database per test, loaded with the
 * program's scripts and seed rows. It checks login, user settings, system parameters, the
 * dictionary services and the map queries. Each test opens the access with Open, may add rows with
 * Execute, builds a ServiceFactoryFirebird25Impl over the access and a Firebird 2.5 DAO factory,
 * and calls Close in finally. Tests that need the static dictionary frameworks set them up
 * themselves and take them down again before Close, so the next test in the collection finds no
 * leftover state.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using FirebirdSql.Data.FirebirdClient;
using Obvetor.DBAccess.Implementation;
using Obvetor.Geo.Common;
using Obvetor.MapaSTv3.Core.Features;
using Obvetor.MapaSTv3.Core.Features.Common;
using Obvetor.MapaSTv3.Core.Sources.Filters;
using Obvetor.ObraTix;
using Obvetor.ObraTix.DAO.Factory;
using Obvetor.ObraTix.DictionaryFrameworks;
using Obvetor.ObraTix.DictionaryFrameworks.Implementation;
using Obvetor.ObraTix.Model.Entities.Dictionaries;
using Obvetor.ObraTix.DAOFirebird25.Factory;
using Obvetor.ObraTix.Model.Entities.OU;
using Obvetor.ObraTix.Services.Facade;
using Obvetor.ObraTix.Services.Facade.Dictionaries;
using Obvetor.ObraTix.Services.Facade.Users;
using Obvetor.ObraTix.ServicesFirebird25.Factory;
using Obvetor.Tests.Database;
using Obvetor.XACCv3;
using Xunit;

namespace Obvetor.Tests.Services
{
    // The services against a fresh Firebird database loaded with the program's scripts.
    [Collection("DataFramework")]
    public class ServicesDatabaseTests
    {
        /// <summary>
        /// Besides opening the access, this installs a DAO factory over it and sets DBProd to 1, so
        /// entities and services used later work against the same database.
        /// </summary>
        static ObvetorDBAccess Open(TestDatabase db)
        {
            FbConnectionStringBuilder cs = db.Builder();
            cs.Database = string.Format("{0}:{1}", TestDatabase.Host, db.Path);
            cs.DataSource = null;
            ObvetorDBAccess access = new ObvetorDBAccess(ObvetorDBProviderKind.Firebird25, cs, true);
            access.Initialize();
            DataFramework.DAOFactory = new DAOFactoryImpl(access);
            DataFramework.DBProd = 1;
            return access;
        }

        /// <summary>
        /// The static factory is cleared first so no later test reaches this closed access;
        /// clearing the pools drops pooled connections before the test database is disposed.
        /// </summary>
        static void Close(ObvetorDBAccess access)
        {
            DataFramework.DAOFactory = null;
            access.Close();
            FbConnection.ClearAllPools();
        }

        /// <summary>
        /// All statements run in order on one connection, each in its own command, so a later
        /// statement can read rows an earlier one inserted.
        /// </summary>
        static void Execute(ObvetorDBAccess access, IEnumerable<string> sqls)
        {
            using (IDbConnection cn = access.GetConnection())
                foreach (string sql in sqls)
                    using (IDbCommand cmd = access.GetCommand(cn, sql))
                        cmd.ExecuteNonQuery();
        }

        [Fact]
        public void Firebird25Login_AcceptsTheSeedUsersPassword_RefusesAWrongOne()
        {
            // Each test creates its own database, so rows inserted in one test never reach
            // another.
            using (TestDatabase db = TestDatabase.Create())
            {
                ObvetorDBAccess access = Open(db);
                try
                {
                    // The factory of the program's Firebird 2.5 path (026 Firebird25FactoryProvider).
                    IUsersService users = new ServiceFactoryFirebird25Impl(access, new DAOFactoryFirebird25Impl(access)).GetUsersService();

                    // The seed administrator's credentials return a full user record.
                    DataFramework.LoggedUserRecord user = users.LoginUserDetails("Admin", "admin", "MapaSTv3", false, "1.0");
                    Assert.NotNull(user);
                    // The seed user and its unit carry the same id.
                    Assert.Equal(1000001L, user.UserId);
                    Assert.Equal(1000001L, user.OUId);

                    // A wrong password and an empty one each give null instead of throwing.
                    Assert.Null(users.LoginUserDetails("admin", "wrong", "MapaSTv3", false, "1.0"));
                    Assert.Null(users.LoginUserDetails("admin", "", "MapaSTv3", false, "1.0"));
                }
                finally
                {
                    Close(access);
                }
            }
        }

        [Fact]
        public void UsersService_SavesFormLayoutsAndUnitParameters_ASecondSaveReplacesTheFirst()
        {
            using (TestDatabase db = TestDatabase.Create())
            {
                ObvetorDBAccess access = Open(db);
                try
                {
                    IUsersService users = new ServiceFactoryFirebird25Impl(access, new DAOFactoryFirebird25Impl(access)).GetUsersService();

                    // Before the first save nothing is stored for the form, and the load returns
                    // null.
                    Assert.Null(users.LoadUserSettings(1000001L, "MapMainForm"));
                    users.SaveUserSettings(1000001L, "MapMainForm", "<a/>");
                    // The second save for the same user and form replaces the first rather than
                    // adding a row beside it; a different form name still finds nothing.
                    users.SaveUserSettings(1000001L, "MapMainForm", "<b/>");
                    Assert.Equal("<b/>", users.LoadUserSettings(1000001L, "MapMainForm"));
                    Assert.Null(users.LoadUserSettings(1000001L, "OtherForm"));

                    // System parameters are kept per unit; setting one twice for the same unit
                    // leaves the last value, read back through the generic getter's Value.
                    users.SetSystemParameter(SystemParameterKind.ouCrewLastSubmit, SystemParameterType.stringType, "x", 1000001L);
                    users.SetSystemParameter(SystemParameterKind.ouCrewLastSubmit, SystemParameterType.stringType, "y", 1000001L);
                    Assert.Equal("y", users.GetSystemParameter<string>(SystemParameterKind.ouCrewLastSubmit, SystemParameterType.stringType, 1000001L).Value);
                }
                finally
                {
                    Close(access);
                }
            }
        }

        [Fact]
        public void DictionaryServices_ReadTheSeedDictionariesUnitAndCountry()
        {
            using (TestDatabase db = TestDatabase.Create())
            {
                ObvetorDBAccess access = Open(db);
                try
                {
                    ServiceFactoryFirebird25Impl factory = new ServiceFactoryFirebird25Impl(access, new DAOFactoryFirebird25Impl(access));

                    // The dictionary of unit types is found by its id.
                    Assert.Equal("Typy jednostek organizacyjnych", factory.GetGenericDictionaryService().GetDictionaryById(443100001L).Name);

                    // The unit types valid now (the alive-only query takes the business time).
                    List<OUTypeDictionaryValue> types = factory.GetGenericDictionaryService().GetValuesByDictionaryId<OUTypeDictionaryValue>(443100001L, true);
                    // Assert.Single fails unless exactly one value comes back, so a second
                    // currently valid type in the seed would break this test.
                    OUTypeDictionaryValue type = Assert.Single(types);
                    Assert.Equal("KM/KP", type.Name);
                    // The unit type carries the id of its service.
                    Assert.Equal(594100001L, type.OUServiceId);

                    // The seed unit from the Firebird 2.5 unit table, under its full id.
                    OrganizationUnit ou = factory.GetOUDictionaryService().GetOUById(1000001L);
                    // The unit is read by the same id the seed user logs in with.
                    Assert.Equal("KM PSP", ou.Name);
                    Assert.Equal(634100001L, ou.TypeId);

                    // The ADM dictionary: the country first, and found by a part of its name.
                    Assert.Equal("POL", factory.GetADMDictionaryService().GetCountries()[0].CountryCode);
                    // Part of the country's name is enough at the country level, and the one match
                    // has id 1.
                    Assert.Equal(1L, Assert.Single(factory.GetADMDictionaryService().GetByName("olsk", ADMLevel.Country, false, false)).Id);
                    // Adding a word the country's name does not hold finds nothing, even with no
                    // level given (null).
                    Assert.Empty(factory.GetADMDictionaryService().GetByName("olsk niemcy", null, false, false));
                }
                finally
                {
                    Close(access);
                }
            }
        }

        [Fact]
        public void MapsService_CountsAnIncidentsVehiclesInActionOnce_WhateverItsFlags()
        {
            using (TestDatabase db = TestDatabase.Create())
            {
                ObvetorDBAccess access = Open(db);
                try
                {
                    // Two set flags on the seed's first incident, whose dispatch has two vehicles.
                    Execute(access, new[] {
                            "INSERT INTO SWD_INC_FLAGS (ID, INCIDENT_ID, FLAG_ID, F_SET) VALUES (41000001, 31000001, 41000001, 'Y')",
                            "INSERT INTO SWD_INC_FLAGS (ID, INCIDENT_ID, FLAG_ID, F_SET) VALUES (42000001, 31000001, 42000001, 'Y')" });

                    // The filter selects by id alone, so only the seed's first incident comes
                    // back.
                    IncFilter filter = new IncFilter();
                    filter.Mode = SwdFilterMode.Identifiers;
                    filter.Ids.Add(31000001);
                    IMapsService maps = new ServiceFactoryFirebird25Impl(access, new DAOFactoryFirebird25Impl(access)).GetMapsService();
                    // With two vehicles and two flags the count must be 2, not the 4 that counting
                    // each vehicle once per flag would give.
                    Assert.Equal(2, Assert.Single(maps.GetIncFeatures(filter)).UnitInAction.Value);
                }
                finally
                {
                    Close(access);
                }
            }
        }

        [Fact]
        public void MapsService_ListsAnIncidentThatStartedBeforeAManualRangeAndFinishedAfterIt()
        {
            using (TestDatabase db = TestDatabase.Create())
            {
                ObvetorDBAccess access = Open(db);
                try
                {
                    // The incident begins before the range and finishes after it, so neither of
                    // its times falls inside the range.
                    Execute(access, new[] { "INSERT INTO SWD_INC_INCIDENTS (ID, INCIDENT_NO, HANDLING_OU_ID, AREA_OU_ID, INCIDENT_TYPE, LOC_LONGITUDE, LOC_LATITUDE, INCEPTION, FINISHED) VALUES (36000001, '3', 1000001, 1000001, 1464100001, 21.0, 52.2, '2020-01-01 10:00:00', '2020-01-10 10:00:00')" });

                    IncFilter filter = new IncFilter();
                    // The Manual range kind makes the filter use the range set on the next line.
                    filter.TimeSection.DateTimeRangeKind = DateTimeRangeKind.Manual;
                    filter.TimeSection.DateTimeRange = new DateTimeRange(new DateTime(2020, 1, 3), new DateTime(2020, 1, 5));
                    IMapsService maps = new ServiceFactoryFirebird25Impl(access, new DAOFactoryFirebird25Impl(access)).GetMapsService();
                    // The seed's own incident, begun at load time, lies outside the range, so the
                    // inserted one is the only match: it is listed because its span overlaps the
                    // range.
                    Assert.Equal(36000001L, Assert.Single(maps.GetIncFeatures(filter)).Id.Value);
                }
                finally
                {
                    Close(access);
                }
            }
        }

        [Fact]
        public void MapsService_TracksTheUnitsThatLoggedInTheRange_OfBothTerminalKinds_AtMostOneOverMaxRows()
        {
            using (TestDatabase db = TestDatabase.Create())
            {
                ObvetorDBAccess access = Open(db);
                try
                {
                    // A DTG terminal on three vehicles and an ELTE terminal, whose log is keyed by its
                    // id_elte, on the fourth; each with a log entry in the range.
                    Execute(access, new[] {
                            "INSERT INTO DTG (ID, ID_BSIS, ID_PROD_BSIS) VALUES (11, 11, 1)",
                            "INSERT INTO DTG (ID, ID_BSIS, ID_PROD_BSIS) VALUES (12, 12, 1)",
                            "INSERT INTO DTG (ID, ID_BSIS, ID_PROD_BSIS) VALUES (13, 13, 1)",
                            "INSERT INTO DTG_LOG (ID_DTG, GPS_VALID, LOG_TIME) SELECT ID, '1', '2020-01-04 10:00:00' FROM DTG",
                            "INSERT INTO TSELTE (ID, ID_BSIS, ID_PROD_BSIS, ID_ELTE) VALUES (1, 14, 1, 501)",
                            "INSERT INTO TSELTE_LOG (ID, ID_ELTE, CZAS) VALUES (1, 501, '2020-01-04 10:00:00')" });

                    IMapsService maps = new ServiceFactoryFirebird25Impl(access, new DAOFactoryFirebird25Impl(access)).GetMapsService();
                    // The range brackets the log time of every inserted entry.
                    DateTime from = new DateTime(2020, 1, 3), to = new DateTime(2020, 1, 5);
                    // The seed unit is passed, and with a limit of 10 all four units fit.
                    List<GalneniaSisFeature> units = maps.GetSisTrackingFeatures(1000001L, from, to, 10);
                    // The expected ids correspond to ID_BSIS 11 to 14, each with ID_PROD_BSIS 1;
                    // sorting first makes the check independent of the order in which the service
                    // returns them.
                    Assert.Equal(new[] { 11000001L, 12000001L, 13000001L, 14000001L }, units.Select(f => f.Id.Value).OrderBy(id => id));
                    // One row over the limit tells the caller that more were found.
                    Assert.Equal(2, maps.GetSisTrackingFeatures(1000001L, from, to, 1).Count);
                }
                finally
                {
                    Close(access);
                }
            }
        }

        [Fact]
        public void MapsService_TracksAnIncidentWithItsDispatchAndUnits()
        {
            using (TestDatabase db = TestDatabase.Create())
            {
                ObvetorDBAccess access = Open(db);
                try
                {
                    // The seed's first incident, begun at load time, has one dispatch of two vehicles.
                    IMapsService maps = new ServiceFactoryFirebird25Impl(access, new DAOFactoryFirebird25Impl(access)).GetMapsService();
                    // The range runs a day either side of now because the seed's incident starts
                    // when the database is loaded.
                    PspIncFeature inc = Assert.Single(maps.GetIncTrackingFeatures(1000001L, DateTime.Now.AddDays(-1), DateTime.Now.AddDays(1), 10));
                    Assert.Equal(31000001L, inc.Id.Value);
                    // Assert.Single also fails if the incident comes back with more than one
                    // dispatch.
                    Assert.Equal(2, Assert.Single(inc.Dispatches).Bsis.Count);
                }
                finally
                {
                    Close(access);
                }
            }
        }

        [Fact]
        public void MapsService_ListsOnlyTheCprEventsTheFilterAsksFor()
        {
            using (TestDatabase db = TestDatabase.Create())
            {
                ObvetorDBAccess access = Open(db);
                try
                {
                    // Two CPR events are added so the filter has one to leave out.
                    Execute(access, new[] {
                            "INSERT INTO CPR_EVENTS (ID, CPR_EVENT_ID) VALUES (5, 105)",
                            "INSERT INTO CPR_EVENTS (ID, CPR_EVENT_ID) VALUES (6, 106)" });

                    IncFilter filter = new IncFilter();
                    filter.Mode = SwdFilterMode.Identifiers;
                    // The filter id matches the ID column, not CPR_EVENT_ID.
                    filter.Ids.Add(6);
                    IMapsService maps = new ServiceFactoryFirebird25Impl(access, new DAOFactoryFirebird25Impl(access)).GetMapsService();
                    Assert.Equal(6L, Assert.Single(maps.GetIncCprFeatures(filter)).Id.Value);
                }
                finally
                {
                    Close(access);
                }
            }
        }

        [Fact]
        public void OUDictionaryService_FindsAUnitByItsNumberAlone()
        {
            using (TestDatabase db = TestDatabase.Create())
            {
                ObvetorDBAccess access = Open(db);
                try
                {
                    // As the unit search does with only its number box checked: no name.
                    ServiceFactoryFirebird25Impl factory = new ServiceFactoryFirebird25Impl(access, new DAOFactoryFirebird25Impl(access));
                    // With a null name the search runs on the number alone and must find just the
                    // seed unit.
                    Assert.Equal("KM PSP", Assert.Single(factory.GetOUDictionaryService().GetOUsByNameOrNumber(null, "1", true, false)).Name);
                }
                finally
                {
                    Close(access);
                }
            }
        }

        [Fact]
        public void OUDictionaryService_NewPointNumber_FollowsTheHighestOfTenPoints()
        {
            using (TestDatabase db = TestDatabase.Create())
            {
                ObvetorDBAccess access = Open(db);
                try
                {
                    // The types JRG and PJRG of the PSP service, a JRG under the seed unit and its ten points
                    // (number: the JRG's number, "P" and the point's ordinal).
                    List<string> sqls = new List<string> {
                        "INSERT INTO SWD_CAT_DICTIONARY_VALUES (ID, DICTIONARY_CATALOG_ID, DISPLAY_ORDER, F_EDITABLE, NAME, DATE_FROM, VALUE1) VALUES (644100001, 443100001, 2, 'N', 'JRG', '2000-01-01', '594100001')",
                        "INSERT INTO SWD_CAT_DICTIONARY_VALUES (ID, DICTIONARY_CATALOG_ID, DISPLAY_ORDER, F_EDITABLE, NAME, DATE_FROM, VALUE1) VALUES (654100001, 443100001, 3, 'N', 'PJRG', '2000-01-01', '594100001')",
                        "INSERT INTO SWD_OU_ORGANIZATION_UNITS (ID, PARENT_ID, TYPE_ID, OU_NR, NAME, DATE_FROM, ADM_ID, F_KSRG, DB_PROD, F_CPR, REC_OWNER) VALUES (1000010, 1000001, 644100001, '1234001', 'JRG 1', '2000-01-01', 1, 'N', 1, 'N', 1)" };
                    // Each pass adds one point and its link to the JRG: for i = 10 the point gets
                    // id 1000020, number 1234001P10 and link id 1000030.
                    for (int i = 1; i <= 10; i++)
                    {
                        sqls.Add(string.Format("INSERT INTO SWD_OU_ORGANIZATION_UNITS (ID, PARENT_ID, TYPE_ID, OU_NR, NAME, DATE_FROM, ADM_ID, F_KSRG, DB_PROD, F_CPR, REC_OWNER) VALUES ({0}, 1000010, 654100001, '1234001P{1}', 'PJRG {1}', '2000-01-01', 1, 'N', 1, 'N', 1)", 1000010 + i, i));
                        sqls.Add(string.Format("INSERT INTO SWD_OU_PARENT (ID, OU_PARENT_ID, OU_ID) VALUES ({0}, 1000010, {1})", 1000020 + i, 1000010 + i));
                    }
                    // The type rows and the JRG come first in the list, ahead of the points that
                    // refer to them.
                    Execute(access, sqls);

                    // The unit's type is read from the dictionary framework, as the start makes it.
                    ServiceFactoryFirebird25Impl factory = new ServiceFactoryFirebird25Impl(access, new DAOFactoryFirebird25Impl(access));
                    // The static services factory, the XACC client and the generic dictionary
                    // framework are set because the type lookup below goes through
                    // DataFramework.GenericDictionaryFramework.
                    DataFramework.ServicesFactory = factory;
                    DictionaryFramework.XACC = new XACC(XClientType.Mapa);
                    DataFramework.GenericDictionaryFramework = new GenericDictionaryFrameworkImpl();
                    IOUDictionaryService units = factory.GetOUDictionaryService();
                    OUTypeDictionaryValue pointType = DataFramework.GenericDictionaryFramework.GetValueById<OUTypeDictionaryValue>(654100001L);
                    // The highest existing ordinal is 10, so the next number is P11; a plain text
                    // comparison would rank P9 above P10 and give P10 instead.
                    Assert.Equal("1234001P11", units.GetNewOUNumber(units.GetOUById(1000010L), pointType));
                }
                finally
                {
                    // Each framework is killed and cleared only if it was set, and all statics are
                    // reset before the access closes, so a failure partway through setup leaves
                    // nothing behind for the next test.
                    if (DataFramework.GenericDictionaryFramework != null)
                        DataFramework.GenericDictionaryFramework.Kill();
                    DataFramework.GenericDictionaryFramework = null;
                    DictionaryFramework.XACC = null;
                    DataFramework.ServicesFactory = null;
                    Close(access);
                }
            }
        }

        [Fact]
        public void KOGDictionaryService_RecurrentLookupOfAVoivodeship_FindsTheObjectsOfItsDistricts()
        {
            using (TestDatabase db = TestDatabase.Create())
            {
                ObvetorDBAccess access = Open(db);
                try
                {
                    // A voivodeship (level 20) with a district (level 40) and an object in the district,
                    // and an object in a district of another voivodeship.
                    Execute(access, new[] {
                            "INSERT INTO SWD_GEO_ADM (ID, ADM_LEVEL, NAME, COUNTRY_CODE, NUTS1, NUTS2, DATE_FROM) VALUES (10, 20, 'mazowieckie', 'POL', '9', '14', '2000-01-01')",
                            "INSERT INTO SWD_GEO_ADM (ID, ADM_LEVEL, NAME, COUNTRY_CODE, NUTS1, NUTS2, NUTS3, LAU1, DATE_FROM) VALUES (11, 40, 'Warszawa', 'POL', '9', '14', '65', '65', '2000-01-01')",
                            "INSERT INTO SWD_GEO_ADM (ID, ADM_LEVEL, NAME, COUNTRY_CODE, NUTS1, NUTS2, NUTS3, LAU1, DATE_FROM) VALUES (12, 40, 'Kraków', 'POL', '2', '12', '61', '61', '2000-01-01')",
                            "INSERT INTO SWD_GEO_KOG (ID, ADM_ID, OBJECT_NAME) VALUES (20, 11, 'Pałac Kultury')",
                            "INSERT INTO SWD_GEO_KOG (ID, ADM_ID, OBJECT_NAME) VALUES (21, 12, 'Wawel')" });

                    // Here both the generic and the ADM dictionary frameworks are set before the
                    // KOG lookup.
                    ServiceFactoryFirebird25Impl factory = new ServiceFactoryFirebird25Impl(access, new DAOFactoryFirebird25Impl(access));
                    DataFramework.ServicesFactory = factory;
                    DictionaryFramework.XACC = new XACC(XClientType.Mapa);
                    DataFramework.GenericDictionaryFramework = new GenericDictionaryFrameworkImpl();
                    DataFramework.AdmDictionaryFramework = new ADMDictionaryFrameworkImpl();
                    // From voivodeship 10 the lookup reaches object 20 through district 11, which
                    // shares the voivodeship's NUTS1 and NUTS2 codes; object 21 lies in district
                    // 12, whose codes differ, so it must not appear.
                    Assert.Equal(20L, Assert.Single(factory.GetKOGDictionaryService().GetKOGElementsByADMIdRecurrent(10L)).Id);
                }
                finally
                {
                    // The ADM framework, created last, is taken down first, then the generic one,
                    // then the statics and finally the access.
                    if (DataFramework.AdmDictionaryFramework != null)
                        DataFramework.AdmDictionaryFramework.Kill();
                    DataFramework.AdmDictionaryFramework = null;
                    if (DataFramework.GenericDictionaryFramework != null)
                        DataFramework.GenericDictionaryFramework.Kill();
                    DataFramework.GenericDictionaryFramework = null;
                    DictionaryFramework.XACC = null;
                    DataFramework.ServicesFactory = null;
                    Close(access);
                }
            }
        }
    }
}
