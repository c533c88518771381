using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Obvetor.MapaSTv3.Core.Configuration.Global;
using Obvetor.MapaSTv3.Core.Layers;
using Obvetor.MapaSTv3.Core.Sources.Filters;
using Obvetor.MapaSTv3.Core.Sources.Filters.Sections;
using Obvetor.MapaSTv3.Gui.Forms;
using Obvetor.MapaSTv3.Gui.Frames.Settings;
using Obvetor.MapaSTv3.Gui.Frames.Settings.Common;
using Obvetor.ObraTix;
using Obvetor.ObraTix.GUIFramework;
using Obvetor.ObraTix.GUIFramework.FilterBlocks;
using Obvetor.ObraTix.Model.Entities.EWID;
using Obvetor.ObraTix.DictionaryFrameworks;
using Obvetor.ObraTix.GUIFramework.SystemSequence;
using Obvetor.Tests.Gui;
using Obvetor.XACCv3;
using Xacs;
using Xunit;

namespace Obvetor.Tests.MapGui
{
    /// <summary>
    /// The map client's form factory (036) opening the settings of an SWD layer. Its forms read the
    /// entry assembly, so the job runs in a domain given one (as in LoginSequenceTests).
    /// </summary>
    public class GalneniaSwdSettingsTests
    {
        [Fact]
        public void SwdLayerSettings_ShowOnePagePerFilterSection_AndThePagesWriteTheirEditsBack()
        {
            // The domain is left loaded: unloading it once the map's core has run in it crashes mono
            // (SIGSEGV) in the next test that runs the map's core (as in LoginSequenceTests).
            AppDomain domain = AppDomain.CreateDomain("swd-settings", null, AppDomain.CurrentDomain.SetupInformation);
            domain.ExecuteAssembly(typeof(XacsServer).Assembly.Location);
            SwdSettingsRun run = (SwdSettingsRun)domain.CreateInstanceAndUnwrap(typeof(SwdSettingsRun).Assembly.FullName, typeof(SwdSettingsRun).FullName);

            // A report layer filtering in Filter mode: the basic page, then one page for each of its
            // report and unit sections; the reload interval edited in seconds is kept in milliseconds,
            // the report kind checked on its page goes into the report section (MZ = 2).
            Assert.Equal("Podstawowe|Meldunki|Jednostki 30000 True True:2", run.EditFilterModeLayer());
            // A layer that takes its objects by identifiers has no SWD pages.
            Assert.Equal("", run.SwdPagesOfIdentifiersModeLayer());
        }
    }

    /// <summary>Runs the factory in the domain it is created in.</summary>
    public class SwdSettingsRun : MarshalByRefObject
    {
        public string EditFilterModeLayer()
        {
            return WithFactory(factory =>
            {
                var layer = new GalneniaRepFeatureLayerWrp();
                IGeoForm<SettingsBrowserFrame> form = factory.GetSettingsForm(layer, GuiMode.Simple, null);
                try
                {
                    ISettingsPageGroup swd = form.Frame.PagesManager.Groups.Single(item => item.Caption == "SWD");
                    ISettingsPage general = swd.Pages[0];
                    general.Initialize();
                    general.LoadSettings();
                    Find<DevExpress.XtraEditors.CheckEdit>(general.Control, "chckAutoReloadEnabled").Checked = true;
                    Find<DevExpress.XtraEditors.SpinEdit>(general.Control, "spinAutoReloadInterval").EditValue = 30;
                    // The report page: its kind filter switched on with one kind checked.
                    ISettingsPage reports = swd.Pages[1];
                    reports.Initialize();
                    reports.LoadSettings();
                    Find<DevExpress.XtraEditors.CheckButton>(reports.Control, "btnKindFilterEnabled").Checked = true;
                    Find<CheckedListFilterBlock>(reports.Control, "kindFilter").FindNodeByKeyID((long)MeldunekKind.MZ).Checked = true;
                    form.Frame.PagesManager.SaveSettings();

                    RepFilterSection section = layer.FeatureSource.Filter.FilterSections.OfType<RepFilterSection>().Single();
                    return string.Join("|", swd.Pages.Select(item => item.Caption)) + " " +
                        layer.FeatureSource.AutoReloadTimer.Interval + " " + layer.FeatureSource.AutoReloadTimer.Enabled + " " +
                        section.KindFilterEnabled + ":" + string.Join(",", section.KindIds);
                }
                finally
                {
                    layer.FeatureSource.AutoReloadTimer.Dispose();
                    Dispose(form);
                }
            });
        }

        public string SwdPagesOfIdentifiersModeLayer()
        {
            return WithFactory(factory =>
            {
                var layer = new GalneniaRepFeatureLayerWrp();
                layer.FeatureSource.Filter.Mode = SwdFilterMode.Identifiers;
                IGeoForm<SettingsBrowserFrame> form = factory.GetSettingsForm(layer, GuiMode.Simple, null);
                try
                {
                    return string.Join("|", form.Frame.PagesManager.Groups.Where(item => item.Caption == "SWD").SelectMany(item => item.Pages).Select(item => item.Caption));
                }
                finally
                {
                    Dispose(form);
                }
            });
        }

        /// <summary>Disposes the form and the pages never shown in it (their controls hold fonts and
        /// handles that must not outlive the domain).</summary>
        static void Dispose(IGeoForm<SettingsBrowserFrame> form)
        {
            var pages = form.Frame.PagesManager.Groups.SelectMany(item => item.Pages).ToList();
            ((Form)form).Dispose();
            pages.ForEach(item => item.Control.Dispose());
        }

        static T Find<T>(Control parent, string name) where T : Control
        {
            return (T)parent.Controls.Find(name, true).Single();
        }

        /// <summary>The map client's framework as its start leaves it: the sequence of its client type,
        /// the window manager of its form types over a main window and its messaging (no login: the
        /// map client's forms need no rights).</summary>
        static string WithFactory(Func<GalneniaGeoFormFactory, string> job)
        {
            int length = FileVersionInfo.GetVersionInfo(Application.ExecutablePath).FileVersion.Length;
            string settingsFile = Application.CommonAppDataPath.Substring(0, Application.CommonAppDataPath.Length - length) + "main_settings.xml";
            File.WriteAllText(settingsFile, Obvetor.XACCv3.Frames.XMLSerializationUtility.SerializeObject(
                new SystemSequenceSettings { XacsIp = "127.0.0.1", XacsPort = 1 }));
            LayoutForm mainForm = null;
            try
            {
                Framework.SystemSequence = new SystemSequence<BareMainForm, GalneniaGeoFormType>(XClientType.Mapa);
                mainForm = new LayoutForm();
                Framework.OpenWindowsManager = new OpenWindowsManager<GalneniaGeoFormType>(mainForm);
                // The unit tree subscribes to the unit frames of the client's messaging (not connected here).
                DictionaryFramework.XACC = new XACC(XClientType.Mapa);
                return job(new GalneniaGeoFormFactory());
            }
            finally
            {
                DictionaryFramework.XACC = null;
                Framework.OpenWindowsManager = null;
                Framework.SystemSequence = null;
                mainForm?.Dispose();
                File.Delete(settingsFile);
            }
        }
    }
}
