/*
 * Drives the settings form built by a form factory subclass. It checks that saving a page writes
 * into the map configuration and stores it through an in-memory persister, from which a fresh
 * entry loads the same values. Each test swaps static framework state (the logged user and a
 * persister, and also the legend location or the proxy config) and restores it in a finally block.
 * FrameForm hosts the created frame in a plain form, and AllControls walks a page's control tree
 * to find editors by name.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Net;
using System.Windows.Forms;
using Obvetor.Geo.Common;
using Obvetor.Geo.Common.Framework;
using Obvetor.Geo.Gui.Controls.Editors;
using Obvetor.MapaSTv3.Core.Configuration.Global;
using Obvetor.MapaSTv3.Core.Configuration.Local;
using Obvetor.MapaSTv3.Core.Configuration.Manager;
using Obvetor.MapaSTv3.Core.Framework;
using Obvetor.MapaSTv3.Core.Layers;
using Obvetor.MapaSTv3.Core.Web;
using Obvetor.MapaSTv3.Gui.Controls.Map.Config;
using Obvetor.MapaSTv3.Gui.Forms;
using Obvetor.MapaSTv3.Gui.Frames.Common;
using Obvetor.MapaSTv3.Gui.Frames.Settings;
using Obvetor.MapaSTv3.Gui.Frames.Settings.Pages;
using Obvetor.MapaSTv3.Gui.Framework;
using ThinkGeo.MapSuite.Core;
using Xunit;

namespace Obvetor.Tests.MapGui
{
    /// <summary>The map settings form of the form factory (run under Xvfb).</summary>
    public class MapSettingsFormTests
    {
        [Fact]
        public void MapSettingsForm_PageEditIsWrittenToTheMapConfigAndStoredForTheUser()
        {
            if (GeoFramework.ApplicationInfo == null)
                GeoFramework.ApplicationInfo = new ApplicationInfo("1.0", AppDomain.CurrentDomain.BaseDirectory);
            // The previous values are saved first, so the finally block can restore them even when
            // an assertion fails.
            IMapUser previousUser = CoreFramework.LoggedUser;
            IUserParameterPersister previousPersister = GuiFramework.MapConfigEntry.Persister;
            var persister = new MemoryPersister();
            CoreFramework.LoggedUser = new MapUser();
            GuiFramework.MapConfigEntry.Persister = persister;
            var legend = GuiFramework.MapConfigEntry.MapConfig.Legend;
            AdornmentLocationEx previousLocation = legend.Location;
            try
            {
                // A known value other than the one chosen on the page, so the later assertion
                // shows that the page's edit took effect.
                legend.Location = AdornmentLocationEx.LowerLeft;
                IGeoForm<SettingsBrowserFrame> form = new FormFactory().GetSettingsForm(GuiFramework.MapConfigEntry.MapConfig,
                    GuiMode.Advanced, new RectangleShape(0, 10, 10, 0));
                // The form is disposed after saving; the assertions after it read the config and
                // the persister, not the form.
                using ((Form)form)
                {
                    form.Show();
                    var page = form.Frame.PagesManager.Groups.SelectMany(group => group.Pages).OfType<MapLegendSettingsPage>().Single();
                    form.Frame.PagesManager.SelectedPage = page;
                    // The lookup's value is the enum cast to long.
                    AllControls(page).OfType<SimpleLookUpEdit>().Single(item => item.Name == "cmbLocation").EditValue = (long)AdornmentLocationEx.UpperRight;

                    // As the main window does when the form closes with OK.
                    form.Frame.PagesManager.SaveSettings();
                }

                Assert.Equal(AdornmentLocationEx.UpperRight, legend.Location);
                // A fresh entry on the same persister reads back what SaveSettings stored for user
                // 1.
                var stored = new MapConfigEntry { Persister = persister };
                stored.Load();
                Assert.Equal(AdornmentLocationEx.UpperRight, stored.MapConfig.Legend.Location);
            }
            finally
            {
                legend.Location = previousLocation;
                GuiFramework.MapConfigEntry.Persister = previousPersister;
                CoreFramework.LoggedUser = previousUser;
            }
        }

        /// <summary>
        /// Goes through the entry alone, with no form: the flag saved must come back from the
        /// persister.
        /// </summary>
        [Fact]
        public void MapConfigEntry_FullScreenOnStartupIsStoredForTheUserAndReadBack()
        {
            IMapUser previousUser = CoreFramework.LoggedUser;
            var persister = new MemoryPersister();
            CoreFramework.LoggedUser = new MapUser();
            try
            {
                var entry = new MapConfigEntry { Persister = persister };
                entry.MapConfig.Gui.FullScreenEnabled = true;
                entry.Save();

                var stored = new MapConfigEntry { Persister = persister };
                stored.Load();
                Assert.True(stored.MapConfig.Gui.FullScreenEnabled);
            }
            finally
            {
                CoreFramework.LoggedUser = previousUser;
            }
        }

        [Fact]
        public void ProxyPage_StoresTheAddressAndCredentialsThatTheWebServicesUse()
        {
            IMapUser previousUser = CoreFramework.LoggedUser;
            IUserParameterPersister previousPersister = CoreFramework.UserConfig.Persister;
            ProxyConfig previousConfig = CoreFramework.UserConfig.ProxyEntry.Config;
            var persister = new MemoryPersister();
            CoreFramework.LoggedUser = new MapUser();
            CoreFramework.UserConfig.Persister = persister;
            // An empty proxy config, so the page starts without an address or credentials.
            CoreFramework.UserConfig.ProxyEntry.Config = new ProxyConfig();
            try
            {
                IGeoForm<SettingsBrowserFrame> form = new FormFactory().GetSettingsForm(GuiFramework.MapConfigEntry.MapConfig,
                    GuiMode.Mini, new RectangleShape(0, 10, 10, 0));
                using ((Form)form)
                {
                    form.Show();
                    var page = form.Frame.PagesManager.Groups.SelectMany(group => group.Pages).OfType<MapProxySettingsPage>().Single();
                    form.Frame.PagesManager.SelectedPage = page;
                    // The editors are keyed by control name; ToDictionary throws if two share a
                    // name.
                    var editors = AllControls(page).OfType<DevExpress.XtraEditors.TextEdit>().ToDictionary(item => item.Name);
                    editors["edtAddress"].EditValue = "http://localhost:3128";
                    editors["edtUserName"].EditValue = "dyspozytor";
                    editors["edtPassword"].EditValue = "tajne";
                    form.Frame.PagesManager.SaveSettings();
                }

                var stored = new ProxyUserConfigEntry { Persister = persister };
                stored.Load();
                // The loaded config builds a web proxy from the saved address and credentials.
                var proxy = (WebProxy)stored.Config.GetProxy();
                Assert.Equal(new Uri("http://localhost:3128"), proxy.Address);
                Assert.Equal("tajne", ((NetworkCredential)proxy.Credentials).Password);
                // The XML stored under user 1 and "ProxyConfig" must not contain the password as
                // typed, yet loading it gives the password back.
                Assert.DoesNotContain("tajne", persister.Saved[(1, "ProxyConfig")]);
            }
            finally
            {
                CoreFramework.UserConfig.ProxyEntry.Config = previousConfig;
                CoreFramework.UserConfig.Persister = previousPersister;
                CoreFramework.LoggedUser = previousUser;
            }
        }

        private sealed class FormFactory : GeoFormFactory
        {
            /// <summary>
            /// Activator needs TFrame to have a public parameterless constructor; the new frame is
            /// wrapped in a FrameForm.
            /// </summary>
            protected override IGeoForm<TFrame> GetFormCore<TFrame>() => new FrameForm<TFrame>(Activator.CreateInstance<TFrame>());
        }

        private sealed class FrameForm<TFrame> : Form, IGeoForm<TFrame> where TFrame : GeoFrame
        {
            public FrameForm(TFrame frame)
            {
                // The frame is docked to fill the form.
                Frame = frame;
                frame.Dock = DockStyle.Fill;
                Controls.Add(frame);
            }

            public TFrame Frame { get; }

            /// <summary>
            /// The non-generic interface returns the same frame.
            /// </summary>
            GeoFrame IGeoForm.Frame => Frame;

            public BackgroundWorker StartBackgroundWorker(DoWorkEventHandler workMethod, RunWorkerCompletedEventHandler completedMethod, object workerArgument,
                string displayText, bool useMarquee, bool showCancelButton, bool completeMethodWithShield)
            {
                throw new NotSupportedException();
            }
        }

        /// <summary>
        /// Keeps parameters in a dictionary keyed by user id and parameter name. A later save
        /// overwrites an earlier one, loading a missing key gives null, and LoadParameters always
        /// returns an empty dictionary.
        /// </summary>
        internal sealed class MemoryPersister : IUserParameterPersister
        {
            public readonly Dictionary<(long, string), string> Saved = new Dictionary<(long, string), string>();

            public void SaveParameter(long userId, string parameterName, string xml) => Saved[(userId, parameterName)] = xml;
            public string LoadParameter(long userId, string parameterName) => Saved.TryGetValue((userId, parameterName), out string xml) ? xml : null;
            public Dictionary<NamedValue<long>, string> LoadParameters(string parameterName) => new Dictionary<NamedValue<long>, string>();
            public bool IsPersisted(long userId, string parameterName) => Saved.ContainsKey((userId, parameterName));
        }

        /// <summary>
        /// A stub user with id 1, the key the persister stores under; its certificate check fails
        /// for every module.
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
            public bool IsServiceUser => false;
            public bool IsAdministratorOrServiceUser => false;
            public bool HasCertificate(MapModule module) => false;
            public IEnumerable<IMapUser> GetAllUsers() => new IMapUser[0];
        }

        /// <summary>
        /// Depth-first pre-order: each control is yielded before its descendants, at every level of
        /// nesting.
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
