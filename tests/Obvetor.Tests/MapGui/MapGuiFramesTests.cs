/*
 * Exercises the map control's project persistence, the project XML updater, the geocoding frame
 * and the geocoding manager on a live WinForms map. Each test gets a fresh form, map and temporary
 * directory from the constructor, and Dispose tears them down. Process-wide GeoFramework and
 * CoreFramework settings are filled only while still unset, and any logged user or persister a
 * test swaps in is restored in a finally block. Tests that write files put their shapefiles and
 * project XML under the temporary directory. AllControls walks a frame's control tree so a test
 * can reach inner grids by type.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using Obvetor.Geo.Common;
using Obvetor.Geo.Common.Framework;
using Obvetor.Geo.Common.Geocode;
using Obvetor.Geo.Common.Threading;
using Obvetor.Geo.Gui.Controls.Grid;
using Obvetor.MapaSTv3.Core.Configuration.Manager;
using Obvetor.MapaSTv3.Core.Framework;
using Obvetor.MapaSTv3.Core.Geocoding;
using Obvetor.MapaSTv3.Core.Layers;
using Obvetor.MapaSTv3.Core.Overlays;
using Obvetor.MapaSTv3.Gui.Controls.Map;
using Obvetor.MapaSTv3.Gui.Controls.Map.ProjectManager;
using Obvetor.MapaSTv3.Gui.Frames.Geocoding;
using ThinkGeo.MapSuite.Core;
using Xunit;

namespace Obvetor.Tests.MapGui
{
    /// <summary>The map GUI's projects manager and geocoding frame on a map shown in a form (run under Xvfb).</summary>
    public class MapGuiFramesTests : IDisposable
    {
        /// <summary>
        /// A new GUID per test instance keeps repeated runs from sharing files; the directory is
        /// created in the constructor and deleted recursively in Dispose.
        /// </summary>
        private readonly string directory = Path.Combine(Path.GetTempPath(), "obvetor-mapgui-" + Guid.NewGuid().ToString("N"));
        private readonly Form form = new Form { Width = 600, Height = 420 };
        private readonly WinformsMapEx map = new WinformsMapEx { Dock = DockStyle.Fill };

        /// <summary>
        /// xUnit builds a new instance for each test, so this setup runs before every one of them.
        /// </summary>
        public MapGuiFramesTests()
        {
            // These settings are static and only set while null, so whichever test runs first
            // fixes them for the rest of the process.
            if (GeoFramework.ApplicationInfo == null)
                GeoFramework.ApplicationInfo = new ApplicationInfo("1.0", AppDomain.CurrentDomain.BaseDirectory);
            // The main window shows the busy state of the map's operations.
            if (CoreFramework.BackgroundOpertationManager.BackgroundOperationSupporter == null)
                CoreFramework.BackgroundOpertationManager.BackgroundOperationSupporter = new MainWindowBusyState();
            // Created before any test writes projects.xml or streets.shp into it.
            Directory.CreateDirectory(directory);
            form.Controls.Add(map);
            form.Show();
            // The 0 to 1000 extent contains the street lines drawn between (100,100) and (300,300)
            // in the geocoding test.
            map.CurrentExtent = new RectangleShape(0, 1000, 1000, 0);
        }

        /// <summary>
        /// Disposing the form also disposes the map it hosts; the recursive delete removes
        /// projects.xml and every file the shapefile creation left in the directory.
        /// </summary>
        public void Dispose()
        {
            form.Dispose();
            Directory.Delete(directory, true);
        }

        [Fact]
        public void ProjectsManager_SavedProjectIsLoadedBackFromItsFileIntoTheMap()
        {
            // The logged user is global, so a user that is not a service user is swapped in and
            // the previous one is put back even when an assertion fails.
            IMapUser previous = CoreFramework.LoggedUser;
            CoreFramework.LoggedUser = new MapUser();
            try
            {
                SaveAndLoadProject();
            }
            finally
            {
                CoreFramework.LoggedUser = previous;
            }
        }

        /// <summary>
        /// Round trip: the project must survive an unload and come back from the XML file alone.
        /// SaveMapToProjectAs is called after the overlay and its layer are added so the project
        /// captures them; FilePath is set before Save so the file lands in the temporary directory;
        /// Load reads the file back before the project is activated by id and put on the map.
        /// </summary>
        private void SaveAndLoadProject()
        {
            var overlay = new LayerOverlayWrp { Name = "Dojazdy" };
            map.OverlaysManager.Overlays.Add(overlay);
            overlay.Layers.Add(new InMemoryFeatureLayerWrp { Name = "Drogi" });
            Guid id = Guid.NewGuid();
            map.ProjectsManager.SaveMapToProjectAs(id, "Projekt", "Trasy dojazdu");
            map.ProjectsManager.FilePersister.FilePath = Path.Combine(directory, "projects.xml");
            map.ProjectsManager.FilePersister.Save();

            // The overlay must be gone here, or the assertions below could pass on the original
            // objects instead of the reloaded ones.
            map.ProjectsManager.UnloadProject();
            Assert.DoesNotContain(map.OverlaysManager.Overlays, item => item.Name == "Dojazdy");

            map.ProjectsManager.FilePersister.Load();
            map.ProjectsManager.ActivateProject(id);
            map.ProjectsManager.LoadProjectToMap();

            Assert.Equal("Projekt", map.ProjectsManager.ActiveProject.Name);
            // Single fails if the reload gave the overlay twice or not at all; the layer names
            // then check that its one layer came back too.
            var loaded = map.OverlaysManager.Overlays.OfType<LayerOverlayWrp>().Single(item => item.Name == "Dojazdy");
            Assert.Equal(new[] { "Drogi" }, loaded.Layers.Select(item => item.Name));
        }

        [Fact]
        public void DbPersister_ServiceUserDeletesAnotherUsersLastProject_TheirStoredListIsRewrittenEmpty()
        {
            // Both the logged user and the user-config persister are global, so both are swapped
            // in here and restored in the finally block.
            IMapUser previousUser = CoreFramework.LoggedUser;
            IUserParameterPersister previousPersister = CoreFramework.UserConfig.Persister;
            // The memory persister records what Save writes, indexed by the (user id, name) pair
            // the assertion reads back.
            var persister = new MapSettingsFormTests.MemoryPersister();
            CoreFramework.LoggedUser = new MapUser { IsServiceUser = true };
            CoreFramework.UserConfig.Persister = persister;
            try
            {
                // As the service user's load gives the other users' projects.
                Guid id = Guid.NewGuid();
                // The XML carries a single project, and the owner is passed as the pair "jan" with
                // id 2, so that project is user 2's only one.
                map.ProjectsManager.DbPersister.ReadXml(XElement.Parse("<mapProjects><mapProject id=\"" + id +
                    "\" name=\"Trasy\" description=\"\" projectKind=\"UserProject\" /></mapProjects>"), new NamedValue<long>("jan", 2));
                // Deleting the only project leaves user 2 with an empty list, and Save must still
                // write that list for user 2; the assertion checks the written value holds no
                // mapProject element.
                map.ProjectsManager.DeleteProject(id);
                map.ProjectsManager.DbPersister.Save();

                Assert.DoesNotContain("<mapProject ", persister.Saved[(2, "MapProjectsManager")]);
            }
            finally
            {
                CoreFramework.UserConfig.Persister = previousPersister;
                CoreFramework.LoggedUser = previousUser;
            }
        }

        /// <summary>
        /// Two identical tileSetConfigs items on the layer with this urlConfigId, under the given
        /// productVersion, go through UpdateProject; exactly one item with that layers value must
        /// remain.
        /// </summary>
        [Fact]
        public void ProjectUpdater_KeepsTheFirstOfTwoIdenticalTileSetsOfTheBuiltInWmsLayer()
        {
            // The same item string is concatenated twice so the input holds exact duplicates.
            string item = "<item><layers>osm:Hydranty_active</layers><format>image/png8</format></item>";
            string xml = "<mapProjects><productVersion>3.2.2.9</productVersion><mapProject><overlaysManager><overlay><layers><layer>" +
                "<urlConfigId>f6d957b4-217e-4c3b-973e-c10a694343bd</urlConfigId><tileSetConfigs>" + item + item +
                "</tileSetConfigs></layer></layers></overlay></overlaysManager></mapProject></mapProjects>";

            // Single also asserts that the updated XML still has exactly one tileSetConfigs
            // element.
            var items = XElement.Parse(MapProjectUpdater.UpdateProject(xml)).Descendants("tileSetConfigs").Single().Elements("item");

            Assert.Equal(new[] { "osm:Hydranty_active" }, items.Select(element => element.Element("layers").Value));
        }

        [Fact]
        public void GeocodingFrame_ShowsTheStreetsMatchingTheAddress()
        {
            // A street layer of the map, geocodable by its name column, as the layer settings make it.
            string path = Path.Combine(directory, "streets.shp");
            // Five character columns, each 30 wide; NAME holds the street name and LF, LT, RF, RT
            // are filled with 1, 9, 2 and 10 for every feature.
            var columns = new[] { "NAME", "LF", "LT", "RF", "RT" }.Select(name => new DbfColumn(name, DbfColumnType.Character, 30, 0)).ToArray();
            ShapeFileFeatureLayerWrp.CreateShapeFile(ShapeFileType.Polyline, path, columns);
            var streets = new ShapeFileFeatureLayerWrp(path, ShapeFileReadWriteMode.ReadWrite) { Name = "Ulice" };
            // ThinkGeo's shapefile source expects an index file by default, and none was built for
            // this new shapefile.
            streets.FeatureSource.RequireIndex = false;
            streets.FeatureSource.Open();
            // All three streets share the same line from (100,100) to (300,300); only their names
            // differ.
            foreach (var street in new[] { "Marszałkowska", "Puławska", "Marymoncka" })
                streets.FeatureSource.AddFeatures(new[] { new Feature(new LineShape(new[] { new Vertex(100, 100), new Vertex(300, 300) }),
                    new Dictionary<string, string> { { "NAME", street }, { "LF", "1" }, { "LT", "9" }, { "RF", "2" }, { "RT", "10" } }) });
            // NameColumn and IsGeocodable are set before the sources are gathered below.
            streets.FeatureSource.NameColumn = "NAME";
            streets.FeatureSource.IsGeocodable = true;
            var overlay = new LayerOverlayWrp { Name = "Miasto" };
            map.OverlaysManager.Overlays.Add(overlay);
            overlay.Layers.Add(streets);
            // As the main window sets up the local geocoding and its sources.
            var provider = new FeatureGeocodingProvider();
            // Sources are taken from the geocoding manager after the street layer is already on
            // the map.
            provider.Sources.AddRange(map.GeocodingManager.GetGeocodingSources());
            map.GeocodingManager.Providers.Add(provider);

            var frame = new GeocodingFrame { Dock = DockStyle.Fill, GeocodingManager = map.GeocodingManager, HighlightLayer = map.OverlaysManager.InternalOverlay.HighlightLayer };
            using (var frameForm = new Form { Width = 560, Height = 380 })
            {
                frameForm.Controls.Add(frame);
                frameForm.Show();
                // Of the three names only Marszałkowska and Marymoncka contain "mar", so Puławska
                // must not be shown; the grid keeps their insertion order, and the first row is
                // the selected match.
                frame.LoadGeoAddress(new GeoAddress { RoadName = "mar" });

                // The grid is internal to the frame, so it is found by type; Single fails if the
                // frame ever holds more than one grid.
                GridControlEx grid = AllControls(frame).OfType<GridControlEx>().Single();
                // The DataSource is read as a list of GeocoderMatchGridRow, and each row's Address
                // is compared as the street name.
                var shown = ((IList)grid.DataSource).Cast<GeocoderMatchGridRow>().Select(row => row.Address);
                Assert.Equal(new[] { "Marszałkowska", "Marymoncka" }, shown);
                Assert.Equal("Marszałkowska", frame.SelectedMatch.Address.RoadName);
            }
            // The shapefile is closed before Dispose deletes the temporary directory.
            streets.FeatureSource.Close();
        }

        [Fact]
        public void GeocodingFrame_AFailedSearchAfterMatchesLeavesNoMatchSelected()
        {
            var frame = new GeocodingFrame { Dock = DockStyle.Fill };
            using (var frameForm = new Form())
            {
                frameForm.Controls.Add(frame);
                frameForm.Show();
                // Loading two matches selects one of them, so the null checked below can only come
                // from the second call.
                frame.LoadMatchList(new List<GeocoderMatch> { new GeocoderMatch("1"), new GeocoderMatch("2") }, string.Empty);
                Assert.NotNull(frame.SelectedMatch);

                // A geocoder error gives no match list.
                frame.LoadMatchList(null, string.Empty);

                // A null list must clear SelectedMatch instead of keeping the last match.
                Assert.Null(frame.SelectedMatch);
            }
        }

        [Fact]
        public void GeocodingManager_ForestAddressOnTheLocalGeocoding_TellsItNeedsTheServer()
        {
            // Without the map server's geocoding the main window hands the manager the local one,
            // which answers forest addresses and milestones with NotSupportedException.
            map.GeocodingManager.Providers.Add(new FeatureGeocodingProvider());
            var messages = new List<string>();
            string notice;

            // The failure is reported through the message callback, and the out notice is not
            // checked; exactly one message is expected and the result is null.
            var found = map.GeocodingManager.FindForest("Warszawa", "14-09-1-03-120-a", (sender, args) => messages.Add(args.MessageText), out notice);

            Assert.Null(found);
            Assert.Equal(new[] { "Operacja możliwa tylko jeśli za geokodowanie odpowiada Serwer Miderio" }, messages);
        }

        /// <summary>
        /// Minimal IMapUser for the global logged user. Only IsServiceUser can be set, and
        /// IsAdministratorOrServiceUser follows it because IsAdministrator is always false. UserId
        /// is 1, not the owner id 2 used in the delete test.
        /// </summary>
        private sealed class MapUser : IMapUser
        {
            public long UserId => 1;
            public long? OuId => null;
            public string UserName => "dyspozytor";
            public string OuName => null;
            public string Login => "dyspozytor";
            public string Password => null;
            public bool AlreadyLogged => false;
            public string UserSessionHash => null;
            public bool IsAdministrator => false;
            public bool IsServiceUser { get; set; }
            public bool IsAdministratorOrServiceUser => IsServiceUser;
            public bool HasCertificate(MapModule module) => false;
            public IEnumerable<IMapUser> GetAllUsers() => new IMapUser[0];
        }

        /// <summary>
        /// Fills the global background-operation supporter so map operations can set
        /// BusyAppearance; starting a background worker throws NotSupportedException, so any test
        /// path that reaches it fails.
        /// </summary>
        private sealed class MainWindowBusyState : IBackgroundOperationSupporter
        {
            public bool BusyAppearance { get; set; }

            public BackgroundWorker StartBackgroundWorker(DoWorkEventHandler workMethod, RunWorkerCompletedEventHandler completedMethod, object workerArgument,
                string progressText, bool useMarquee, bool showCancelButton, bool completedMethodWithShield)
            {
                throw new NotSupportedException();
            }
        }

        /// <summary>
        /// Depth-first pre-order walk: each child is yielded before its own descendants,
        /// recursively, and the parent itself is not included.
        /// </summary>
        private static IEnumerable<Control> AllControls(Control parent)
        {
            foreach (Control child in parent.Controls)
            {
                yield return child;
                foreach (Control descendant in AllControls(child))
                    yield return descendant;
            }
        }
    }
}
