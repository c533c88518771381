using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using Obvetor.MapaSTv3;
using Obvetor.MapaSTv3.Core.Configuration.Global;
using Obvetor.MapaSTv3.Core.Framework;
using Obvetor.MapaSTv3.Gui.Forms;
using Obvetor.MapaSTv3.Gui.Framework;
using Obvetor.Tests.Database;
using Xacs;
using Xunit;
using Timer = System.Windows.Forms.Timer;

namespace Obvetor.Tests.Gui
{
    /// <summary>
    /// The main window's ribbon as the map client changes it after its start: the GUI mode set in the
    /// map settings, a page tab changed. The login runs as in MapMainWindowTests (MainWindowRun), in a
    /// domain left loaded; the ribbon is read on the window's UI thread.
    /// </summary>
    public sealed class MapRibbonSession : IDisposable
    {
        public readonly TestDatabase Db = TestDatabase.Create();
        public readonly MainWindowRun Run;
        public readonly RibbonRun Ribbon;
        readonly XacsServer xacs;

        public MapRibbonSession()
        {
            xacs = new XacsServer(0, TestDatabase.Host, 3050, Db.Path);
            xacs.Start();
            AppDomain domain = AppDomain.CreateDomain("ribbon", null, AppDomain.CurrentDomain.SetupInformation);
            domain.ExecuteAssembly(typeof(XacsServer).Assembly.Location);
            Run = (MainWindowRun)domain.CreateInstanceAndUnwrap(typeof(MainWindowRun).Assembly.FullName, typeof(MainWindowRun).FullName);
            Run.Login(xacs.Port);
            Ribbon = (RibbonRun)domain.CreateInstanceAndUnwrap(typeof(RibbonRun).Assembly.FullName, typeof(RibbonRun).FullName);
        }

        public void Dispose()
        {
            Run.Close();
            xacs.Stop();
            Db.Dispose();
        }
    }

    public class MapRibbonTests : IClassFixture<MapRibbonSession>
    {
        readonly MapRibbonSession session;

        public MapRibbonTests(MapRibbonSession session)
        {
            this.session = session;
        }

        [Fact]
        public void GuiModeFromTheSettings_ShowsThePagesAndTheLayerTemplateButtonsOfTheMode()
        {
            // The ribbon built its page tabs once: Mini mode's "Warstwy" group (035 MainGeoFormManager)
            // never showed, nor did a mode's pages, groups and items.
            string[] results = session.Ribbon.SwitchModes();

            Assert.Equal("Mini: Mapa | first page shows Hydranty, Drogi", results[0]);
            Assert.Contains("Warstwy predefiniowane", results[1]);
            Assert.Contains("Wyszukiwanie", results[1]);
            Assert.EndsWith("| first page shows none", results[1]);
            Assert.Equal("predefined page shows Hydranty, Drogi", results[2]);
        }

        [Fact]
        public void PageTabChange_RunsTheMainWindowsHandler()
        {
            // RbnMain_SelectedPageChanging shows the templates manager on the admin page only.
            string[] results = session.Ribbon.ChangePages();

            Assert.Equal(new[] { "Mapa: hidden", "Administracja: shown", "Wyszukiwanie: hidden" }, results);
        }
    }

    /// <summary>Acts on the logged-in main window's ribbon on its UI thread.</summary>
    public class RibbonRun : MarshalByRefObject
    {
        public override object InitializeLifetimeService()
        {
            return null;
        }

        public string[] SwitchModes()
        {
            return OnUi(() =>
            {
                var results = new List<string>();
                IMapUser user = CoreFramework.LoggedUser;
                CoreFramework.LoggedUser = new MainWindowRun.CertifiedUser(user, serviceUser: true);
                try
                {
                    SetMode(GuiMode.Advanced);
                    // Templates kept by the templates manager; closing it builds their buttons.
                    var entry = CoreFramework.GlobalConfig.LayerTemplatesEntry;
                    entry.Configs.Clear();
                    entry.Configs.Add(new LayerTemplateConfig { Name = "Hydranty" });
                    entry.Configs.Add(new LayerTemplateConfig { Name = "Drogi" });
                    BarItem manager = MainWindowRun.Field<BarItem>(Main, "btnLayerTemplatesManager");
                    WithDialogs(() => manager.PerformClick(manager.Links.FirstOrDefault()));
                    // Mini mode reads its own templates beside the process's executable (the test
                    // runner here): it says it could not (closed) and keeps these.
                    SetMode(GuiMode.Mini);
                    results.Add("Mini: " + Shown());
                    SetMode(GuiMode.Advanced);
                    results.Add("Advanced: " + Shown());
                    TabPage predefined = Tabs.TabPages.Cast<TabPage>().FirstOrDefault(tab => tab.Text == "Warstwy predefiniowane");
                    results.Add("predefined page shows " + (predefined == null ? "no tab" : Templates(predefined)));
                }
                finally
                {
                    CoreFramework.LoggedUser = user;
                }
                return results.ToArray();
            });
        }

        public string[] ChangePages()
        {
            return OnUi(() =>
            {
                var results = new List<string>();
                IMapUser user = CoreFramework.LoggedUser;
                CoreFramework.LoggedUser = new MainWindowRun.CertifiedUser(user, serviceUser: true);
                try
                {
                    SetMode(GuiMode.Advanced);
                    var manager = MainWindowRun.Field<BarItem>(Main, "btnLayerTemplatesManager");
                    foreach (string page in new[] { "Mapa", "Administracja", "Wyszukiwanie" })
                    {
                        Tabs.SelectedTab = Tabs.TabPages.Cast<TabPage>().First(tab => tab.Text == page);
                        bool shown = manager.Links.Any(link => link.ToolStripItem.Owner.Parent == Tabs.SelectedTab && link.ToolStripItem.Available);
                        results.Add(page + (shown && manager.Visibility == BarItemVisibility.Always ? ": shown" : ": hidden"));
                    }
                }
                finally
                {
                    CoreFramework.LoggedUser = user;
                }
                return results.ToArray();
            });
        }

        /// <summary>The mode chosen in the map settings, once the main window has applied it.</summary>
        void SetMode(GuiMode mode)
        {
            var guiManager = MainWindowRun.Field<MainGeoFormManager>(Main, "guiManager");
            GuiFramework.MapConfigEntry.MapConfig.Gui.Mode = mode;
            WithDialogs(() => MainWindowRun.Wait(() => guiManager.Mode == mode));
            Application.DoEvents();
        }

        /// <summary>The page tabs shown, and the layer template buttons shown on the first.</summary>
        string Shown()
        {
            return string.Join(", ", Tabs.TabPages.Cast<TabPage>().Select(tab => tab.Text)) + " | first page shows " + Templates(Tabs.TabPages[0]);
        }

        static string Templates(TabPage tab)
        {
            var names = new HashSet<string>(((CollectionGlobalConfigEntry<ILayerTemplateConfig>)CoreFramework.GlobalConfig.LayerTemplatesEntry).Configs.Select(config => config.Name));
            string[] shown = tab.Controls.OfType<ToolStrip>().SelectMany(strip => strip.Items.Cast<ToolStripItem>())
                .Where(item => item.Available && names.Contains(item.Text)).Select(item => item.Text).ToArray();
            return shown.Length == 0 ? "none" : string.Join(", ", shown);
        }

        static MapMainForm Main
        {
            get { return (MapMainForm)Obvetor.ObraTix.Framework.SystemSequence.MainForm; }
        }

        static TabControl Tabs
        {
            get { return MainWindowRun.Field<RibbonControl>(Main, "rbnMain").Controls.OfType<TabControl>().Single(); }
        }

        T OnUi<T>(Func<T> function)
        {
            return (T)Main.Invoke(function);
        }

        /// <summary>Closes each modal form shown while the action runs.</summary>
        static void WithDialogs(Action action)
        {
            var timer = new Timer { Interval = 200 };
            timer.Tick += (s, e) =>
            {
                foreach (Form form in Application.OpenForms.Cast<Form>().Where(form => form.Modal && form.Visible).ToList())
                    form.Close();
            };
            timer.Start();
            try
            {
                action();
            }
            finally
            {
                timer.Dispose();
            }
        }
    }
}
