using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraBars;
using Obvetor.Geo.Gui.Controls.Editors;
using Obvetor.MapaSTv3.Core.Features;
using Obvetor.MapaSTv3.Core.Layers;
using Obvetor.MapaSTv3.Core.Search;
using Obvetor.MapaSTv3.Gui.Controls.Features;
using Obvetor.MapaSTv3.Gui.Controls.Map;
using Obvetor.MapaSTv3.Gui.Framework;
using Obvetor.Tests.Database;
using Obvetor.Tests.Gui;
using ThinkGeo.MapSuite.Core;
using Xacs;
using Xunit;

namespace Obvetor.Tests.MapGui
{
    /// <summary>
    /// The map client's start against a database made from database/NN_*.sql (its seed: the unit's
    /// vehicles, positions, incidents and dispatch), then the main window's own commands: the SWD
    /// layers of SiS and incidents added, the SiS of an incident and the SiS nearest to it.
    /// </summary>
    public class SwdSeedJobsTests : IDisposable
    {
        readonly TestDatabase db = TestDatabase.Create();
        readonly XacsServer xacs;

        public SwdSeedJobsTests()
        {
            xacs = new XacsServer(0, TestDatabase.Host, 3050, db.Path);
            xacs.Start();
        }

        public void Dispose()
        {
            xacs.Stop();
            db.Dispose();
        }

        [Fact]
        public void SeededIncident_ListsItsDispatchedVehicles_AndTheVehiclesNearestToIt()
        {
            // The domain is left loaded: unloading it once the map's core has run in it crashes mono
            // (as in LoginSequenceTests).
            AppDomain domain = AppDomain.CreateDomain("swd-seed", null, AppDomain.CurrentDomain.SetupInformation);
            domain.ExecuteAssembly(typeof(XacsServer).Assembly.Location);
            SwdSeedRun run = (SwdSeedRun)domain.CreateInstanceAndUnwrap(typeof(SwdSeedRun).Assembly.FullName, typeof(SwdSeedRun).FullName);
            string[] results = run.LoginMap(xacs.Port, "admin");

            Assert.Equal("main window: MapMainForm", results[2]);
            // The layers as the default filters give them: four vehicles (one placed at its unit's
            // address), the two incidents of the current shift.
            Assert.Equal("SiS: GBA 2,5/16, GCBA 5/32, SCRt, SLRt; Zdarzenia: 1, 2", results[3]);
            // "SiS zdarzenia" on the first incident: the two vehicles dispatched to it.
            Assert.Equal("GBA 2,5/16, GCBA 5/32", results[4]);
            // "Najbliższe SiS" from it: all within the search radius, nearest first.
            Assert.Equal("GBA 2,5/16, GCBA 5/32, SCRt, SLRt", results[5]);
        }
    }

    /// <summary>Runs the map client's start and the main window's commands in the domain it is created in.</summary>
    public class SwdSeedRun : LoginRun
    {
        protected override void AfterLogin(Form mainForm, List<string> results)
        {
            WinformsMapEx map = MainWindowRun.Field<WinformsMapEx>(mainForm, "mapViewer");
            MainWindowRun.WaitForTheStart(mainForm);
            // The SWD layers the start shows, else added by the user (without their settings dialog).
            GuiFramework.MapConfigEntry.MapConfig.Gui.ShowFormOnSwdLayerAdding = false;
            if (!map.OverlaysManager.GetVisibleLayers().OfType<GalneniaSisFeatureLayerWrp>().Any())
                MainWindowRun.Field<BarItem>(mainForm, "btnSisLayerAdd").PerformClick(null);
            if (!map.OverlaysManager.GetVisibleLayers().OfType<GalneniaIncFeatureLayerWrp>().Any())
                MainWindowRun.Field<BarItem>(mainForm, "btnIncLayerAdd").PerformClick(null);
            GalneniaSisFeatureLayerWrp sis = map.OverlaysManager.GetVisibleLayers().OfType<GalneniaSisFeatureLayerWrp>().Single();
            GalneniaIncFeatureLayerWrp inc = map.OverlaysManager.GetVisibleLayers().OfType<GalneniaIncFeatureLayerWrp>().Single();
            WaitFor(() => sis.FeatureSource.GetAllFeatures().Count() >= 4 && inc.FeatureSource.GetAllFeatures().Count() >= 2);
            results.Add("SiS: " + Names(sis.FeatureSource.GetAllFeatures(), "NAZWA") + "; Zdarzenia: " + Names(inc.FeatureSource.GetAllFeatures(), "NUMER"));

            // The map's menu on the incident offers it to both commands (MenuMapViewer_BeforePopup).
            Feature incident = inc.FeatureSource.GetAllFeatures().Single(f => f.Id == "31000001");
            FeaturesGridControl sisGrid = MainWindowRun.Field<FeaturesGridControl>(mainForm, "ctrlSisFeatures");
            foreach (string button in new[] { "btnIncSis", "btnIncNearestSis" })
            {
                BoundBarDropDownButton command = MainWindowRun.Field<BoundBarDropDownButton>(mainForm, button);
                command.DataSource = new List<SearchMatch> { new SearchMatch(incident, inc) };
                object before = sisGrid.DataSource;
                BarItemLink link = ((PopupMenu)command.DropDownControl).ItemLinks[0];
                link.Item.PerformClick(link);
                if (WaitFor(() => sisGrid.DataSource != before))
                    results.Add(string.Join(", ", ((IEnumerable<FeatureInfo>)sisGrid.DataSource).Select(info => info.Feature.ColumnValues["NAZWA"])));
                else
                    results.Add("no answer, visible SiS layers: " + map.OverlaysManager.GetVisibleLayers().OfType<GalneniaSisFeatureLayerWrp>().Count());
            }
        }

        static string Names(IEnumerable<Feature> features, string column)
        {
            return string.Join(", ", features.Select(f => f.ColumnValues[column]).OrderBy(name => name, StringComparer.Ordinal));
        }

        static bool WaitFor(Func<bool> condition)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (!condition() && watch.Elapsed < TimeSpan.FromSeconds(60))
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(50);
            }
            return condition();
        }
    }
}
