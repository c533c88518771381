/*
 * Drives the map client's main window after a real login through the start sequence, for xUnit
 * tests that share one session per test class. MapMainWindowSession starts the XACS server and a
 * test database, creates a domain given an entry assembly, and makes a MainWindowRun there.
 * Run.Login starts a dedicated STA thread with its own message loop and logs in on it. Each
 * MainWindowRun action is marshalled onto that thread by OnUi; it presses ribbon items found by
 * their field names, answers modal dialogs with a polling timer, and returns strings for the tests
 * to compare. The sequence, main window, settings file and dialog captions live in the run object,
 * and Close ends the sequence before the server and database go.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using FirebirdSql.Data.FirebirdClient;
using Obvetor.DBAccess.Implementation;
using Obvetor.Geo.Common;
using Obvetor.Geo.Common.Helpers;
using Obvetor.MapaSTv3;
using Obvetor.MapaSTv3.Core.Configuration.Global;
using Obvetor.MapaSTv3.Core.Features;
using Obvetor.MapaSTv3.Core.Framework;
using Obvetor.MapaSTv3.Core.Layers;
using Obvetor.MapaSTv3.Gui.Controls.Features;
using Obvetor.MapaSTv3.Gui.Controls.Map;
using Obvetor.MapaSTv3.Gui.Forms;
using Obvetor.ObraTix;
using Obvetor.ObraTix.GUIFramework;
using Obvetor.Tests.Database;
using Obvetor.XACCv3;
using ThinkGeo.MapSuite.Core;
using Xacs;
using Xunit;
using Timer = System.Windows.Forms.Timer;

namespace Obvetor.Tests.Gui
{
    /// <summary>
    /// The map client's main window after the seed user's login (no map certificate: the code's
    /// Simple mode), driven through its own items, on a UI thread of its own in a domain given an
    /// entry assembly (see LoginSequenceTests). The domain stays loaded: unloading it after the
    /// map's core ran in it crashes mono.
    /// </summary>
    public sealed class MapMainWindowSession : IDisposable
    {
        /// <summary>
        /// Each session makes its own database, so every test class that takes this fixture starts
        /// from the seed data.
        /// </summary>
        public readonly TestDatabase Db = TestDatabase.Create();
        public readonly MainWindowRun Run;
        readonly XacsServer xacs;

        public MapMainWindowSession()
        {
            // The server is started before the domain is created, so Login can be handed the port
            // it listens on.
            xacs = new XacsServer(0, TestDatabase.Host, 3050, Db.Path);
            xacs.Start();
            // The domain is kept in no field and nothing unloads it; its UI thread is a background
            // thread and ends with the process.
            AppDomain domain = AppDomain.CreateDomain("mainwindow", null, AppDomain.CurrentDomain.SetupInformation);
            // Executing the XacsServer assembly gives the new domain an entry assembly before any
            // form is made there.
            domain.ExecuteAssembly(typeof(XacsServer).Assembly.Location);
            // Run is a proxy to the object in the new domain; that object's
            // InitializeLifetimeService returns null, so the proxy does not expire between tests.
            Run = (MainWindowRun)domain.CreateInstanceAndUnwrap(typeof(MainWindowRun).Assembly.FullName, typeof(MainWindowRun).FullName);
            // Login throws InvalidOperationException when no main window appears, which fails the
            // fixture and with it every test of the class.
            Run.Login(xacs.Port);
        }

        /// <summary>The value of a unit's system parameter, as the database holds it.</summary>
        public string SystemParameter(string name)
        {
            // The connection is opened here, apart from the program's own access in the other
            // domain, so the query reads what was actually stored.
            using (var cn = new FbConnection(Db.Builder().ToString()))
            {
                cn.Open();
                // The name is passed as a parameter; ExecuteScalar returns the first column of the
                // first row, and the as-cast gives null when no row matches or the value is a
                // database null.
                var cm = new FbCommand("SELECT PARAM_XML_VALUE FROM SWD_OU_SYSTEM_DATA WHERE PARAM_NAME = @name", cn);
                cm.Parameters.AddWithValue("@name", name);
                return cm.ExecuteScalar() as string;
            }
        }

        public void Dispose()
        {
            // Order matters: Run.Close ends the sequence in the window's domain while the server
            // and database are still up, then the server stops and the database goes.
            Run.Close();
            xacs.Stop();
            Db.Dispose();
        }
    }

    /// <summary>
    /// Each test asks MainWindowRun for one action and compares the strings it returns; all tests
    /// share the fixture's window and run one after another, so several actions restore in finally
    /// what they change.
    /// </summary>
    public class MapMainWindowTests : IClassFixture<MapMainWindowSession>
    {
        readonly MapMainWindowSession session;

        public MapMainWindowTests(MapMainWindowSession session)
        {
            this.session = session;
        }

        [Fact]
        public void FileLayerAndProjectCommands_RunFromTheirItems()
        {
            // The designer joined none of these items to their handlers.
            string[] results = session.Run.FileLayerAndProjects();

            // The shape file holds two rectangles, so a loaded layer reports 2 features.
            Assert.Equal("layer on the map: kwadraty (2 features, visible)", results[0]);
            Assert.Equal("active project: Projekt A", results[1]);
            // The active project is kept in the user's MapProjectsManager setting, read back
            // through the users service.
            Assert.Contains("Projekt A", session.Run.UserSetting("MapProjectsManager"));
            // Both projects are listed because the sub menu is read after the second one is
            // created.
            Assert.Equal("Projekty: Projekt A, Projekt B", results[2]);
            Assert.Equal("reopened: Projekt A", results[3]);
            Assert.Equal("manager: Menedżer projektów", results[4]);
            // This entry is recorded during the project steps but added last, after the mode is
            // restored, so it sits at index 5.
            Assert.Equal("file layer drawn in the new project: False", results[5]);
        }

        [Fact]
        public void ExtentGroup_SavesAnExtentThatTheExtentMenuLists()
        {
            string[] results = session.Run.Extents();

            // The group's item captions appear in their link order, joined with ", ".
            Assert.Equal("group: Zasięg, Dodaj zasięg, Menedżer zasięgów, Zasięg bieżący", results[0]);
            // Only the extent just saved is listed, and it is marked current because its button is
            // Down.
            Assert.Equal("Zasięg: Centrum (current)", results[1]);
            // StartsWith allows more captions after the manager's, since every modal form the
            // click shows is recorded.
            Assert.StartsWith("manager: Menedżer obszarów mapy", results[2]);
        }

        [Fact]
        public void RightClickMenu_OpensAndCentresTheMapOnThePoint()
        {
            string[] results = session.Run.RightClickCentre();

            // Only the first available menu item is taken, so the menu's other items do not affect
            // this string.
            Assert.Equal("menu shown: Wyśrodkuj", results[0]);
            Assert.Equal("centred on the point", results[1]);
        }

        [Fact]
        public void CopiedCoordinates_AreTheDegreesOfThePoint()
        {
            // The map's EPSG:2180 point at the centre of Warsaw (about 21.0 E, 52.2 N) was copied as
            // its metres written as degrees.
            string text = session.Run.CopyCoordinates(637500, 486600);

            Assert.StartsWith("Współrzędne skopiowano do systemowego schowka", text);
            // Either order of longitude and latitude is accepted, each checked only to its degrees
            // and the first digit of its minutes.
            Assert.Matches("(21° 0\\d'.*52° 1\\d')|(52° 1\\d'.*21° 0\\d')", text);
        }

        [Fact]
        public void MapHint_DrawsItsText()
        {
            // Distance measurement's hint (GeoMessageKind.AppOperation) indexed past MessageLayer's
            // four icons and drew "Index was outside the bounds of the array." instead.
            string[] texts = session.Run.DistanceHintTexts();

            // The recording canvas keeps every text the message layer draws, so the array must
            // hold the hint and nothing else.
            Assert.Equal(new[] { "Wskazuj kolejne punkty na mapie przy pomocy myszy..." }, texts);
        }

        [Fact]
        public void MapFrameWithAnEmptyIdList_Warns()
        {
            string text = session.Run.ShowSwdFeaturesWithoutIds();

            // The whole text of the message layer after the call is compared.
            Assert.Equal("Nie można wyświetlić obiektów na warstwie \"Zdarzenia\", ponieważ podana lista obiektów jest pusta.", text);
        }

        /// <summary>
        /// The three templates are compared by name and by the type that their layer XML
        /// deserializes to, in file order.
        /// </summary>
        [Fact]
        public void MiniModeTemplates_ShipBesideTheProgramAsTheSystemLayers()
        {
            // Mini mode reads its layer templates from MapaMini.mplx beside the program; none shipped.
            // The test runner is the process's executable here, so the file is read as the Mini start
            // reads it, from the program's folder.
            Assert.Equal(new[]
            {
                "Jednostki: GalneniaOuFeatureLayerWrp",
                "Wyjazdy: GalneniaIncFeatureLayerWrp",
                "Siły i środki: GalneniaSisFeatureLayerWrp",
            }, session.Run.ShippedTemplates());
        }

        [Fact]
        public void LayerTemplates_AreKeptInTheDatabase()
        {
            // GalneniaGlobalParameterPersister mapped no system parameter for the layer templates
            // (every save and load threw NotSupportedException), and the parameter's XML column held
            // 1000 characters.
            string loaded = session.Run.SaveLayerTemplate("Szablon testowy");

            // The template is read from the mapLayersTemplates system parameter straight from the
            // database, not from the program's memory.
            Assert.Contains("<name>Szablon testowy</name>", session.SystemParameter("mapLayersTemplates"));
            // The name comes from Load after the in-memory list was cleared, so it proves a round
            // trip through storage.
            Assert.Equal("Szablon testowy", loaded);
        }

        [Fact]
        public void WmsUrls_SavedInTheManager_AreThereAfterARestart()
        {
            // The addresses' XML (the predefined servers and the user's) passes the 1000 characters
            // the parameter's column held: the save failed (logged only) and the restart read nothing.
            string[] results = session.Run.SaveWmsUrl("Testowy WMS", "http://mapa.miderio.example:8080/geoserver/wms");

            // Saved means the running configuration's WMS entries now hold an entry of that name.
            Assert.Equal("saved: Testowy WMS", results[0]);
            // The second result comes from a freshly loaded configuration, so it shows the stored
            // name and address together.
            Assert.Equal("after a restart: Testowy WMS http://mapa.miderio.example:8080/geoserver/wms", results[1]);
        }

        [Fact]
        public void Styles_SavedInTheManager_AreThereAfterARestart_WithTheBuiltInOnes()
        {
            // Reading the saved styles cleared the lists' built-in styles too: every later start died
            // in the routing layer's Simple5Blue100.
            string[] results = session.Run.SaveStyle("Styl testowy");

            // Simple5Blue100 is checked on the restarted configuration, after the user's styles
            // were loaded into it.
            Assert.Equal("after a restart: Styl testowy, built-in Simple5Blue100: True", results[0]);
        }

        [Fact]
        public void RightClickOnAnIncident_ItsSisCommandsNameIt()
        {
            // The nearby search fetched the features without their columns (the name read threw and
            // the program ended); "Najbliższe SiS" had no display handler.
            string[] results = session.Run.RightClickIncident("31000001");

            // The right click lands on the incident's client point, so the menu must be visible.
            Assert.Equal("menu shown", results[0]);
            // Named by the source's display column (the caller's name, none in the seed), else its id.
            Assert.Equal("SiS zdarzenia: 31000001", results[1]);
            Assert.Equal("Najbliższe SiS: 31000001", results[2]);
        }

        [Fact]
        public void LayersManager_TheFlagRefreshesTheFeaturesGrid_ASwitchedOffLayerIsRedrawnUnmoved()
        {
            // The layers manager was given no features manager, and the map's timer that draws the
            // queued refreshes never started (AutoRefreshInterval left at its default).
            string[] results = session.Run.LayersManagerFlagAndSwitchOff();

            // Refreshed means the grid's DataSource is a different object after the flag was
            // clicked.
            Assert.Equal("features grid refreshed", results[0]);
            // Switched off means the layer became hidden through the queue, and the map's timer
            // then drew every queued refresh within 3 s.
            Assert.Equal("switched off: no refresh left queued", results[1]);
        }

        [Fact]
        public void ForestSearch_AnErrorOfTheServer_IsShown()
        {
            // An empty forest address: the server answers an error and the manager gives no list
            // (added to the results, it threw ArgumentNullException).
            string text = session.Run.FindForestWithoutAddress();

            // The message layer's text after Szukaj (btnForest) carries the server's error.
            Assert.Equal("Nie podano adresu leśnego", text);
        }

        [Fact]
        public void Selection_EachKindOfItsDropDown_FindsTheIncidentDrawnAbout()
        {
            // The drop-down offered a point and a line, which the selection reads as an area
            // (the program ended). The features manager's mode buttons checked each other back
            // without end (the process died of a stack overflow on every selection), and the grid's count
            // was never told its data source changed.
            string[] results = session.Run.SelectAboutIncident("31000001");

            // Each of the six drop-down kinds must find the one incident, then the manager's mode
            // is checked, and last the summary label with its count of 1.
            Assert.Equal(new[] { "Okrąg", "Elipsa", "Kwadrat", "Prostokąt", "Wielokąt", "Dowolny" }.Select(kind => kind + ": 31000001")
                .Concat(new[] { "mode: Found", "<b>Ilość obiektów:</b> 1 (1)" }), results);
        }

        [Fact]
        public void MouseOverAnIncident_ShowsItsHint()
        {
            // The map's tool tip manager was given no controller: no hint ever showed.
            Assert.Equal("ID: 31000001", session.Run.HintOverIncident("31000001"));
        }

        [Fact]
        public void FeaturesGrids_HighlightAndShowTheFocusedFeature()
        {
            // The features manager, the SiS and the GPS grids were given no map: both commands threw.
            Assert.Equal(new[] { "Obiekty: highlighted, shown", "GPS: highlighted, shown", "SiS: highlighted, shown" }, session.Run.HighlightAndShowFromTheGrids());
        }

        [Fact]
        public void Wheel_AfterADialog_APressOnTheMapZoomsIt()
        {
            // Under mono the wheel goes to the focused control: a press focused nothing, so after a dialog the wheel never zoomed.
            Assert.Equal(new[] { "zoomed in", "zoomed out" }, session.Run.WheelAfterADialog());
        }

        [Fact]
        public void LayerTemplateEdit_ShowsTheTemplateAndEditsIt()
        {
            // The template's fields are read while its edit dialog is open; the row is read after
            // the dialog is answered.
            string[] results = session.Run.EditLayerTemplate();

            // Each label is paired with the text editor on its row; Ikona has no editor beside it,
            // so it stands alone.
            Assert.Equal("shown: Kategoria=Hydranty, Nazwa=Hydranty PSP, Opis=Hydranty jednostki, Ikona", results[0]);
            Assert.Equal("row: Hydranty nowe", results[1]);
        }

        [Fact]
        public void SearchCondition_ChosenInTheRibbon_DecidesWhatTheSearchFinds()
        {
            // The ribbon's look-up editor, made on a tool strip without a parent, listed no
            // condition: every search used the default one.
            Assert.Equal(new[] { "Równy JRG: ", "Zaczyna się JRG: JRG1, JRG2, JRG3", "Różny JRG2: JRG1, JRG3" }, session.Run.SearchWithEachCondition());
        }

        [Fact]
        public void PrintCopies_TypedAndAcceptedWithEnter_ReachThePrintingConfiguration()
        {
            // The spin editor kept the number it had before the typing until it lost the focus.
            Assert.Equal(3, session.Run.PrintWithCopiesTyped("3"));
        }

        [Fact]
        public void ServiceAreaTime_OneDigitTypedInTheRibbon_IsTheTimeAskedFor()
        {
            // Mono's picker kept a digit typed into a part until the part was full; the button
            // asked for the time the editor had before.
            Assert.Equal("w czasie 3min.", session.Run.ServiceAreaWithTimeTyped('3'));
        }

        [Fact]
        public void About_OpenedTwice_ShowsItsButtonsWithTheDetailsHidden()
        {
            // The restored split state showed the details over the buttons.
            string[] opening = { "Zamknij, Szczegóły >>; details hidden", "Szczegóły <<: details shown" };
            // Both openings must give the same two entries, four in all, so the state restored on
            // the second opening must not show the details.
            Assert.Equal(opening.Concat(opening), session.Run.OpenAboutTwice());
        }
    }

    /// <summary>Log out and exit, from the application menu of the main window (own session: they end it).</summary>
    public class MapMainWindowLogoutTests : IClassFixture<MapMainWindowSession>
    {
        readonly MapMainWindowSession session;

        public MapMainWindowLogoutTests(MapMainWindowSession session)
        {
            this.session = session;
        }

        [Fact]
        public void LogOut_ShowsTheLoginAgain_Exit_EndsTheProgram()
        {
            // Logging out, logging in again and exiting all happen in one call, because each step
            // depends on the window the previous one left.
            string[] results = session.Run.LogOutAndExit();

            // Login shown again means a visible login form exists and the first main window was
            // disposed.
            Assert.Equal("login shown again", results[0]);
            Assert.Equal("main window again", results[1]);
            // The caption of the modal question that Exit raised, answered Yes.
            Assert.Equal("asked: Zamykanie systemu...", results[2]);
            // The sequence's CloseSequenceExecuted event must have been raised during the Exit
            // click.
            Assert.Equal("program ended", results[3]);
        }
    }

    /// <summary>Logs in and acts on the main window, all on one UI thread of the domain it is created in.</summary>
    public class MainWindowRun : MarshalByRefObject
    {
        /// <summary>
        /// Captions of every modal form WithDialogs met, in order; some actions clear it first so
        /// their result holds only their own dialogs.
        /// </summary>
        readonly List<string> dialogs = new List<string>();
        /// <summary>
        /// A form that is never shown; its window handle ties Invoke calls to the UI thread.
        /// </summary>
        Form ui;
        /// <summary>
        /// Set during Login and read by Main; Close and LogOutAndExit use it again.
        /// </summary>
        ISystemSequence sequence;
        /// <summary>
        /// The settings path written in Login and deleted in Close.
        /// </summary>
        string settingsFile;

        public override object InitializeLifetimeService()
        {
            // A null lease never expires, so the fixture's proxy keeps working however long the
            // tests take.
            return null;
        }

        public void Login(int xacsPort)
        {
            // The caller waits until the thread has created its form's handle, because Invoke
            // needs a created handle.
            var ready = new ManualResetEvent(false);
            var thread = new Thread(() =>
            {
                ui = new Form();
                // Reading Handle creates the window on this thread, and later Invoke calls are run
                // by this thread.
                IntPtr handle = ui.Handle;
                ready.Set();
                // Application.Run with no form pumps messages for the thread's whole life, so it
                // runs the Invoke calls and the timers.
                Application.Run();
            });
            // Windows Forms controls and the common dialogs expect a single-threaded apartment; a
            // background thread does not keep the process alive.
            thread.SetApartmentState(ApartmentState.STA);
            thread.IsBackground = true;
            thread.Start();
            ready.WaitOne();
            string result = OnUi(() =>
            {
                // The map's application info is given the domain's base directory as its startup
                // path.
                Obvetor.Geo.Common.Framework.GeoFramework.ApplicationInfo = new Obvetor.Geo.Common.Framework.ApplicationInfo(Application.ProductVersion, AppDomain.CurrentDomain.BaseDirectory);
                // The version folder is cut from CommonAppDataPath: if FileVersion is 7 characters
                // long, the path's last 7 characters go and main_settings.xml is appended to what
                // remains.
                int length = FileVersionInfo.GetVersionInfo(Application.ExecutablePath).FileVersion.Length;
                settingsFile = Application.CommonAppDataPath.Substring(0, Application.CommonAppDataPath.Length - length) + "main_settings.xml";
                // The settings point the sequence at XACS on the local machine, on the session
                // server's port, and at the Firebird 2.5 provider.
                File.WriteAllText(settingsFile, Obvetor.XACCv3.Frames.XMLSerializationUtility.SerializeObject(
                    new Obvetor.ObraTix.GUIFramework.SystemSequence.SystemSequenceSettings { XacsIp = "127.0.0.1", XacsPort = xacsPort, ProviderKind = ObvetorDBProviderKind.Firebird25 }));
                sequence = new SystemSequence<MapMainForm, GalneniaGeoFormType>(XClientType.Mapa);
                // The sequence is handed to Framework before it runs, as the program's start does.
                Framework.SystemSequence = sequence;
                WithDialogs(() => sequence.ExecuteStartSequence());
                // First throws when the sequence showed no login form, which fails Login.
                LoginForm form = Application.OpenForms.OfType<LoginForm>().First();
                Field<TextEdit>(form, "textEditLogin").Text = "admin";
                Field<TextEdit>(form, "textEditPassword").Text = "admin";
                WithDialogs(() =>
                {
                    Field<SimpleButton>(form, "simpleButtonLogin").PerformClick();
                    // Waiting inside WithDialogs keeps the dialog timer running through the main
                    // window's start, for up to 60 s.
                    WaitForTheStart(sequence.MainForm);
                });
                // The result is "shown" only for a visible MapMainForm; otherwise the recorded
                // captions explain what happened.
                return sequence.MainForm is MapMainForm && sequence.MainForm.Visible ? "shown" : "no main window: " + string.Join(" | ", dialogs);
            });
            // The exception is thrown after OnUi returns, so it ends Login on the calling thread.
            if (result != "shown")
                throw new InvalidOperationException(result);
        }

        public void Close()
        {
            OnUi(() =>
            {
                File.Delete(settingsFile);
                // The stop sequence may show dialogs, which the timer closes.
                WithDialogs(() => sequence.ExecuteStopSequence());
                // No pooled Firebird connection from this domain stays open to the session's
                // database.
                FbConnection.ClearAllPools();
                return "";
            });
        }

        public string[] FileLayerAndProjects()
        {
            return OnUi(() =>
            {
                var results = new List<string>();
                // A unique folder under the temp path, so repeated runs do not meet an older shape
                // file.
                string directory = Path.Combine(Path.GetTempPath(), "obvetor-h22-" + Guid.NewGuid().ToString("N"));
                Directory.CreateDirectory(directory);
                string path = Path.Combine(directory, "kwadraty.shp");
                // A polygon shape file with one column, NAZWA, 20 characters wide.
                ShapeFileFeatureLayerWrp.CreateShapeFile(ShapeFileType.Polygon, path, new[] { new DbfColumn("NAZWA", DbfColumnType.Character, 20, 0) });
                var file = new ShapeFileFeatureLayerWrp(path, ShapeFileReadWriteMode.ReadWrite);
                // With RequireIndex off, the source opens without a spatial index.
                file.FeatureSource.RequireIndex = false;
                file.FeatureSource.Open();
                // Two rectangles in map metres near the point the other tests centre on.
                file.FeatureSource.AddFeatures(new[]
                {
                    new Feature(new RectangleShape(636800, 486600, 637400, 486000), new Dictionary<string, string> { { "NAZWA", "Kwadrat A" } }),
                    new Feature(new RectangleShape(637600, 487300, 638200, 486800), new Dictionary<string, string> { { "NAZWA", "Kwadrat B" } }),
                });
                file.FeatureSource.Close();

                // "Warstwa z pliku": the file dialog takes the file's name and opens it.
                Click("btnFileLayerAdd", form => form.Text == "Open" && FillAndPress(form, c => c is ComboBox && ((ComboBox)c).DropDownStyle == ComboBoxStyle.DropDown, path, "Open"));
                FeatureLayerWrp layer = null;
                // Up to 10 s of polling for a layer named after the file, in case it appears only
                // after the click returns.
                Wait(() => (layer = MapViewer.OverlaysManager.GetLayers().OfType<FeatureLayerWrp>().FirstOrDefault(item => item.Name == "kwadraty")) != null);
                results.Add(layer == null ? "no layer: " + string.Join(" | ", dialogs)
                    : string.Format("layer on the map: {0} ({1} features, {2})", layer.Name, layer.FeatureSource.GetAllFeatures().Count, layer.IsVisible ? "visible" : "hidden"));

                string drawn = null;
                // A new project, saved to the database, reopened from "Projekty", managed: the projects
                // are kept in the advanced mode, which a map certificate gives (the test's user has it).
                IMapUser user = CoreFramework.LoggedUser;
                var guiManager = Field<MainGeoFormManager>(Main, "guiManager");
                GuiMode mode = guiManager.Mode;
                // The wrapped user passes every module check; both the mode and the user are put
                // back in finally, mode first.
                CoreFramework.LoggedUser = new CertifiedUser(user);
                WithDialogs(() => guiManager.Mode = GuiMode.Advanced);
                try
                {
                    // The project dialog gets the name and Ok; any other dialog is answered No and
                    // so not closed by the timer.
                    Click("btnProjectCreate", form => FillAndPress(form, c => c.Name == "txtName", "Projekt A", "Ok") || Answer(DialogResult.No)(form));
                    results.Add("active project: " + ProjectsManager.ActiveProject?.Name);
                    // Whether the file layer's overlay is on the map in the new project, kept for
                    // the end of the results.
                    drawn = "file layer drawn in the new project: " + (layer != null && MapViewer.Overlays.Contains(layer.Overlay));
                    Click("btnProjectsSaveDb");
                    Click("btnProjectCreate", form => FillAndPress(form, c => c.Name == "txtName", "Projekt B", "Ok") || Answer(DialogResult.No)(form));
                    // The Projekty sub menu is opened so that it fills its items, then hidden
                    // again.
                    var projects = OpenSubMenu("menuProjects");
                    results.Add("Projekty: " + string.Join(", ", projects.Select(item => item.Caption)));
                    // Clicking Projekt A makes it active again; any dialog it raises is answered
                    // No.
                    WithDialogs(() => projects.First(item => item.Caption == "Projekt A").PerformClick(null), Answer(DialogResult.No));
                    results.Add("reopened: " + ProjectsManager.ActiveProject?.Name);
                    // Cleared so only the manager's captions are reported.
                    dialogs.Clear();
                    Click("btnProjectsManager");
                    results.Add("manager: " + string.Join(" | ", dialogs));
                }
                finally
                {
                    WithDialogs(() => guiManager.Mode = mode);
                    CoreFramework.LoggedUser = user;
                }
                results.Add(drawn);
                return results.ToArray();
            });
        }

        public string[] LogOutAndExit()
        {
            return OnUi(() =>
            {
                var results = new List<string>();
                // The first main window is kept so the code can check that logging out disposed it
                // and that a new one came after.
                Form first = Main;
                // The logout's confirmation is answered Yes.
                Click("btnLogout", Answer(DialogResult.Yes));
                // Only a visible login form counts; the filter skips any that is open but hidden.
                LoginForm login = Application.OpenForms.OfType<LoginForm>().FirstOrDefault(form => form.Visible);
                results.Add(login != null && first.IsDisposed ? "login shown again" : "no login: " + string.Join(" | ", dialogs));
                if (login == null)
                    return results.ToArray();
                Field<TextEdit>(login, "textEditLogin").Text = "admin";
                Field<TextEdit>(login, "textEditPassword").Text = "admin";
                WithDialogs(() => Field<SimpleButton>(login, "simpleButtonLogin").PerformClick());
                // A new window must differ from the first one, be a MapMainForm and be visible.
                results.Add(sequence.MainForm is MapMainForm && sequence.MainForm != first && sequence.MainForm.Visible ? "main window again" : "no main window: " + string.Join(" | ", dialogs));
                bool ended = false;
                ((Obvetor.ObraTix.SystemSequence<MapMainForm, GalneniaGeoFormType>)sequence).CloseSequenceExecuted += (s, e) => ended = true;
                // Cleared so the result lists only the dialogs the Exit click raised.
                dialogs.Clear();
                Click("btnExit", Answer(DialogResult.Yes));
                results.Add("asked: " + string.Join(" | ", dialogs));
                results.Add(ended ? "program ended" : "still running");
                return results.ToArray();
            });
        }

        public string UserSetting(string name)
        {
            // A per-user setting read through the services, for the user logged in now.
            return OnUi(() => Framework.ServicesFactory.GetUsersService().LoadUserSettings(Framework.LoggedUser.UserId, name));
        }

        public string[] Extents()
        {
            return OnUi(() =>
            {
                var results = new List<string>();
                var group = Field<RibbonPageGroup>(Main, "rbnGrpExtent");
                results.Add("group: " + string.Join(", ", group.ItemLinks.Cast<BarItemLink>().Select(link => link.Item.Caption)));
                // The extent dialog gets the name Centrum and Ok.
                Click("btnExtentAdd", form => FillAndPress(form, c => c.Name == "txtName", "Centrum", "Ok"));
                // Each extent item is a BarButtonItem whose Down state marks the current extent.
                results.Add("Zasięg: " + string.Join(", ", OpenSubMenu("menuExtent").Select(item => item.Caption + (((BarButtonItem)item).Down ? " (current)" : ""))));
                dialogs.Clear();
                Click("btnExtentManager");
                results.Add("manager: " + string.Join(" | ", dialogs));
                return results.ToArray();
            });
        }

        public string[] RightClickCentre()
        {
            return OnUi(() =>
            {
                var results = new List<string>();
                // A point a quarter in from the top-left corner, away from the centre, so centring
                // must visibly move the map.
                var clientPoint = new Point(MapViewer.Width / 4, MapViewer.Height / 4);
                // The map point under that client point, taken before the click changes the view.
                PointShape point = MapViewer.GetMapPointFromClientPoint(clientPoint);
                var menu = RightClick(clientPoint);
                results.Add("menu shown: " + (menu.Visible ? string.Join(", ", menu.Items.Cast<ToolStripItem>().Where(item => item.Available).Take(1).Select(item => item.Text)) : "none"));
                // The link placed in the map's popup menu is the one pressed, not the ribbon's.
                BarItemLink link = Field<BarItem>(Main, "btnCenterMap").Links.First(item => item.LinkedObject is PopupMenu);
                WithDialogs(() => link.Item.PerformClick(link));
                menu.Close();
                PointShape centre = MapViewer.CurrentExtent.GetCenterPoint();
                // Within 1 map unit on both axes counts as centred; otherwise both points are
                // reported.
                results.Add(Math.Abs(centre.X - point.X) < 1 && Math.Abs(centre.Y - point.Y) < 1 ? "centred on the point" : string.Format("centre {0} {1}, point {2} {3}", centre.X, centre.Y, point.X, point.Y));
                return results.ToArray();
            });
        }

        public string CopyCoordinates(double x, double y)
        {
            return OnUi(() =>
            {
                // A 2000 × 2000 unit view centred on the point; its client point is then found for
                // the right click.
                MapViewer.CurrentExtent = new RectangleShape(x - 1000, y + 1000, x + 1000, y - 1000);
                Point clientPoint = MapViewer.GetClientPointFromMapPoint(new PointShape(x, y));
                var menu = RightClick(clientPoint);
                BarItemLink link = Field<BarItem>(Main, "btnCoordsCopy").Links.First(item => item.LinkedObject is PopupMenu);
                WithDialogs(() => link.Item.PerformClick(link));
                menu.Close();
                // The message layer's text tells what was copied.
                return MessageText();
            });
        }

        public string[] DistanceHintTexts()
        {
            return OnUi(() =>
            {
                var item = Field<BarButtonItem>(Main, "btnInfoDistance");
                // The ribbon's link, the one not placed in the popup menu.
                BarItemLink link = item.Links.First(l => !(l.LinkedObject is PopupMenu));
                // The first click starts distance measurement; the matching click below ends it,
                // leaving the window as it was.
                WithDialogs(() => link.Item.PerformClick(link));
                var canvas = new RecordingCanvas();
                using (var bitmap = new Bitmap(MapViewer.Width, MapViewer.Height))
                {
                    // The message layer is drawn on a bitmap the map's size, in metres, so the
                    // canvas records each text it draws.
                    canvas.BeginDrawing(bitmap, MapViewer.CurrentExtent, GeographyUnit.Meter);
                    MessageLayer().Draw(canvas, new Collection<SimpleCandidate>());
                    canvas.EndDrawing();
                }
                WithDialogs(() => link.Item.PerformClick(link));
                return canvas.Texts.ToArray();
            });
        }

        public string ShowSwdFeaturesWithoutIds()
        {
            return OnUi(() =>
            {
                // The communication service is a static field of MapMainForm, read by reflection.
                var service = (Obvetor.MapaSTv3.CommunicationService.MapCommunicationService)typeof(MapMainForm).GetField("mapService", BindingFlags.Static | BindingFlags.NonPublic).GetValue(null);
                // The wait compares against the text before the call, so an unchanged text means
                // nothing was shown within 10 s.
                string before = MessageText();
                // A map frame whose IdList element is empty (FrameMap.GetIdList gives null).
                WithDialogs(() => service.ShowSwdFeaturesMethod(Obvetor.MapaSTv3.CommunicationService.SwdAppFeatureLayerKind.Incidents, "Zdarzenia", null));
                Wait(() => MessageText() != before);
                return MessageText();
            });
        }

        public string[] ShippedTemplates()
        {
            return OnUi(() =>
            {
                // Each template's name with the type name that its layer XML deserializes to.
                return ReadShippedTemplates().Select(item => item.Name + ": " + XmlSerializationHelper.Deserialize(XmlSerializationHelper.LoadDocument(item.LayerXml)).GetType().Name).ToArray();
            });
        }

        public string SaveLayerTemplate(string name)
        {
            return OnUi(() =>
            {
                var entry = CoreFramework.GlobalConfig.LayerTemplatesEntry;
                // A template of the size the templates manager stores (a layer's whole settings).
                entry.Configs.Clear();
                // The list is cleared, one template saved, cleared again and loaded, so the
                // returned names come only from storage.
                entry.Configs.Add(new LayerTemplateConfig { Name = name, LayerXml = ReadShippedTemplates().Last().LayerXml });
                entry.Save();
                entry.Configs.Clear();
                entry.Load();
                return string.Join(", ", entry.Configs.Select(item => item.Name));
            });
        }

        public string[] SaveWmsUrl(string name, string url)
        {
            return OnUi(() =>
            {
                var results = new List<string>();
                // "Adresy WMS": Dodaj (the address's edit frame), then Zapisz.
                Click("btnWmsUrlManager", form =>
                {
                    // Forms without the manager frame are the address's edit dialog, filled with
                    // the URL and the name.
                    var manager = All(form).OfType<Obvetor.MapaSTv3.Gui.Frames.Web.UrlManagerFrame>().FirstOrDefault();
                    if (manager == null)
                    {
                        All(form).First(c => c.Name == "txtUrl").Text = url;
                        return FillAndPress(form, c => c.Name == "txtName", name, "Ok");
                    }
                    // After the answer returns: the edit frame's dialog is answered on a later tick.
                    form.BeginInvoke(new Action(() =>
                    {
                        // btnAdd stays in the edit dialog's modal loop until a later tick answers
                        // it; only then does btnPersist save and the manager's form close.
                        Field<BarItem>(manager, "btnAdd").PerformClick();
                        Field<BarItem>(manager, "btnPersist").PerformClick();
                        form.Close();
                    }));
                    return true;
                });
                // The running configuration's entries of that name.
                results.Add("saved: " + string.Join(", ", CoreFramework.GlobalConfig.WmsUrlsEntry.Configs.Where(item => item.Name == name).Select(item => item.Name)));
                // A configuration loaded afresh shows only what was stored.
                var config = RestartedGlobalConfig();
                results.Add("after a restart: " + string.Join(", ", config.WmsUrlsEntry.Configs.Where(item => item.Name == name).Select(item => item.Name + " " + item.Url)));
                return results.ToArray();
            });
        }

        public string[] SaveStyle(string name)
        {
            return OnUi(() =>
            {
                // "Menedżer stylów": Dodaj (the point style's edit frame), then Zapisz.
                Click("btnStylesManager", form =>
                {
                    var manager = All(form).OfType<Obvetor.MapaSTv3.Gui.Frames.Drawing.Styles.StylesManagerFrame>().FirstOrDefault();
                    if (manager == null)
                        return FillAndPress(form, c => c is TextEdit, name, "Ok");
                    form.BeginInvoke(new Action(() =>
                    {
                        Field<BarItem>(manager, "btnAdd").PerformClick();
                        Field<BarItem>(manager, "btnPersist").PerformClick();
                        form.Close();
                    }));
                    return true;
                });
                // The restarted configuration must list the user's style and still hold the
                // built-in line style.
                var styles = RestartedGlobalConfig().MapStylesEntry;
                return new[] { "after a restart: " + string.Join(", ", styles.AllUserStyles.Select(item => item.Name)) + ", built-in Simple5Blue100: " + (styles.LineStyles.Simple5Blue100 != null) };
            });
        }

        public string[] RightClickIncident(string id)
        {
            return OnUi(() =>
            {
                var results = new List<string>();
                // The map is centred on the incident and right-clicked at its point.
                var menu = RightClick(ShowIncident(IncidentLayer(), id));
                results.Add(menu.Visible ? "menu shown" : "no menu");
                foreach (var item in new[] { "btnIncSis", "btnIncNearestSis" })
                {
                    var button = Field<Obvetor.Geo.Gui.Controls.Editors.BoundBarDropDownButton>(Main, item);
                    // Each drop-down's caption with its popup items' captions, as the menu filled
                    // them for this incident.
                    results.Add(button.Caption + ": " + string.Join(", ", ((PopupMenu)button.DropDownControl).ItemLinks.Cast<BarItemLink>().Select(link => link.Item.Caption)));
                }
                menu.Close();
                return results.ToArray();
            });
        }

        public string[] LayersManagerFlagAndSwitchOff()
        {
            return OnUi(() =>
            {
                var results = new List<string>();
                FeatureLayerWrp layer = IncidentLayer();
                var control = Field<Obvetor.MapaSTv3.Gui.Controls.Layers.LayersManagerControl>(Main, "ctrlLayersManager");
                var tree = control.LayersTree;
                // The tree is refreshed and the incident layer's node focused, so the flag below
                // acts on that layer.
                tree.RefreshDataSource();
                tree.FocusedNode = tree.AllNodes().Single(node => node.Tag == layer);
                var grid = Field<DevExpress.XtraGrid.GridControl>(Field<Obvetor.MapaSTv3.Gui.Controls.Features.FeaturesManagerControl>(Main, "ctrlFeaturesManager").GlobalFeaturesGrid, "gridFeatures");
                // The grid's source before the flag; a different object afterwards counts as
                // refreshed.
                object table = grid.DataSource;
                Field<BarItem>(control, "chckShowInFeaturesManager").PerformClick(null);
                results.Add(grid.DataSource != table ? "features grid refreshed" : "features grid as it was");

                // The layer's check box in the tree: the main window queues its overlay's refresh.
                var queued = Field<List<Obvetor.MapaSTv3.Core.Overlays.OverlayWrp>>(MapViewer, "overlaysToRefresh");
                var node = tree.AllNodes().Single(item => item.Tag == layer);
                // The parent is expanded so the node has a visible index.
                node.ParentNode.Expanded = true;
                // Row centre in the tree: with RowHeight 20 and visible index 3, y is 3 × 20 + 10
                // = 70.
                int y = tree.GetVisibleIndexByNode(node) * DevExpress.XtraTreeList.TreeList.RowHeight + DevExpress.XtraTreeList.TreeList.RowHeight / 2;
                // Scans x from 0 across that row for the first pixel that hit-tests as this node's
                // check box.
                Point box = Enumerable.Range(0, tree.ClientSize.Width).Select(x => new Point(x, y))
                    .First(p => tree.CalcHitInfo(p).Node == node && tree.CalcHitInfo(p).HitInfoType == DevExpress.XtraTreeList.HitInfoType.NodeCheckBox);
                var args = new MouseEventArgs(MouseButtons.Left, 1, box.X, box.Y, 0);
                // A down and an up at the box reach the tree as a click would.
                typeof(Control).GetMethod("OnMouseDown", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(tree, new object[] { args });
                typeof(Control).GetMethod("OnMouseUp", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(tree, new object[] { args });
                // Read right after the click: the switch-off must have queued the overlay.
                bool wasQueued = queued.Contains(layer.Overlay);
                // 30 tenths: up to 3 s for the map's timer to draw the queued refreshes.
                Wait(() => !queued.Any(), 30);
                // Needs the layer hidden and its overlay queued; otherwise the switch-off did not
                // go through the queue.
                results.Add(layer.IsVisible || !wasQueued ? "not switched off through the queue" : "switched off: " + (queued.Any() ? queued.Count + " refreshes left queued" : "no refresh left queued"));
                // Shown again for the tests that follow.
                layer.IsVisible = true;
                return results.ToArray();
            });
        }

        public string FindForestWithoutAddress()
        {
            return OnUi(() => WithMapServers(() =>
            {
                // The providers are copied so that finally can put them back.
                var providers = MapViewer.GeocodingManager.Providers.ToList();
                try
                {
                    // The server's provider, as the main window gives it to a user with the map's WMS
                    // module and the server setting, reached through the proxy setting.
                    MapViewer.GeocodingManager.Providers.Clear();
                    MapViewer.GeocodingManager.Providers.Add(new Obvetor.MapaSTv3.Core.Geocoding.MiderioGeocodingProvider("http://geocoding.example", Obvetor.ObraTix.DataFramework.LoggedUser.OU.Number));
                    // The unit's district is turned off and district and address are cleared, so
                    // the search has no forest address.
                    Field<BarCheckItem>(Main, "edtForestUseOuDistrict").Checked = false;
                    Field<BarEditItem>(Main, "edtForestDistrict").EditValue = null;
                    Field<BarEditItem>(Main, "edtForestAddress").EditValue = null;
                    Click("btnForest");
                    return MessageText();
                }
                finally
                {
                    MapViewer.GeocodingManager.Providers.Clear();
                    MapViewer.GeocodingManager.Providers.AddRange(providers);
                }
            }));
        }

        public string[] EditLayerTemplate()
        {
            return OnUi(() =>
            {
                var results = new List<string>();
                var entry = CoreFramework.GlobalConfig.LayerTemplatesEntry;
                // The templates are kept aside and restored in finally, so only the one below is
                // listed.
                var configs = entry.Configs.ToList();
                entry.Configs.Clear();
                // A template with a 16 × 16 icon, so the dialog's icon field has something to
                // show.
                entry.Configs.Add(new LayerTemplateConfig { CategoryName = "Hydranty", Name = "Hydranty PSP", Description = "Hydranty jednostki", Icon = new Bitmap(16, 16) });
                try
                {
                    // "Menedżer szablonów": Edytuj on the template's row, the new name, Ok.
                    Click("btnLayerTemplatesManager", form =>
                    {
                        var manager = All(form).OfType<Obvetor.MapaSTv3.Gui.Frames.Layers.LayerTemplatesManagerFrame>().FirstOrDefault();
                        if (manager == null)
                        {
                            // Controls that are visible, have a size and sit directly in a layout
                            // control.
                            var shown = All(form).Where(c => c.Visible && c.Width > 0 && c.Height > 0 && c.Parent is DevExpress.XtraLayout.LayoutControl);
                            // A label gets "=" and the text of the first non-label at its Top, but
                            // only when a TextEdit is on that row; otherwise its text stands
                            // alone.
                            results.Add("shown: " + string.Join(", ", shown.OfType<Label>().Select(label =>
                                label.Text + (shown.Any(c => !(c is Label) && c.Top == label.Top && c is TextEdit) ? "=" + shown.First(c => !(c is Label) && c.Top == label.Top).Text : ""))));
                            return FillAndPress(form, c => c.Name == "txtName", "Hydranty nowe", "Ok");
                        }
                        form.BeginInvoke(new Action(() =>
                        {
                            // Edit opens the edit dialog, which a later tick answers; the focused
                            // row then shows the new name.
                            Field<BarItem>(manager, "btnEdit").PerformClick();
                            var row = Field<DevExpress.XtraGrid.Views.Grid.GridView>(manager, "viewPredefinedLayers").GetFocusedRow() as Obvetor.MapaSTv3.Gui.Frames.Layers.LayerTemplatesManagerGridRow;
                            results.Add("row: " + row?.PredefinedLayerConfig.Name);
                            form.Close();
                        }));
                        return true;
                    });
                }
                finally
                {
                    entry.Configs.Clear();
                    entry.Configs.AddRange(configs);
                }
                return results.ToArray();
            });
        }

        public string[] SelectAboutIncident(string id)
        {
            return OnUi(() =>
            {
                var results = new List<string>();
                FeatureLayerWrp layer = IncidentLayer();
                Point incident = ShowIncident(layer, id);
                var button = Field<BarButtonItem>(Main, "btnSelection");
                var found = Field<FeaturesManagerControl>(Main, "ctrlFeaturesManager").FoundFeaturesGrid;
                // The layer is made selectable for the run and restored in finally.
                bool selectable = layer.IsSelectable;
                layer.IsSelectable = true;
                try
                {
                    // A copy of the links, one per selection kind in the drop-down.
                    foreach (BarItemLink link in ((PopupMenu)button.DropDownControl).ItemLinks.Cast<BarItemLink>().ToList())
                    {
                        // The found grid is emptied so each kind's result is its own.
                        found.DataSource = null;
                        link.Item.PerformClick(link);
                        // A frame dragged across the incident, else a triangle clicked about it, ended by a right click.
                        Mouse(MouseButtons.Left, incident - new Size(20, 20), incident + new Size(20, 20));
                        // Otherwise three clicks form a triangle round the point, at offsets (-20,
                        // -20), (20, -20) and (0, 20) in client pixels.
                        foreach (Point vertex in new[] { incident - new Size(20, 20), incident + new Size(20, -20), incident + new Size(0, 20) })
                            if (button.Down)
                                Mouse(MouseButtons.Left, vertex, vertex);
                        // A right click ends a kind still in progress.
                        if (button.Down)
                            Mouse(MouseButtons.Right, incident, incident);
                        // The ids in the found grid, or none when its source is still null.
                        results.Add(link.Item.Caption + ": " + string.Join(", ", ((IEnumerable<FeatureInfo>)found.DataSource ?? new FeatureInfo[0]).Select(item => item.Feature.Id)));
                    }
                    results.Add("mode: " + Field<FeaturesManagerControl>(Main, "ctrlFeaturesManager").Mode);
                    results.Add(Field<LabelControl>(found, "labSummary").Text);
                }
                finally
                {
                    layer.IsSelectable = selectable;
                }
                return results.ToArray();
            });
        }

        public string HintOverIncident(string id)
        {
            return OnUi(() =>
            {
                FeatureLayerWrp layer = IncidentLayer();
                Point incident = ShowIncident(layer, id);
                var columns = layer.ColumnsVisibility[FeatureLayerColumnsVisibilityScope.ToolTips];
                var shown = columns.ToList();
                // The hint columns, the layer's hint switch and the hints' visibility are saved
                // for the finally block.
                bool enabled = layer.IsToolTipsEnabled, visible = Obvetor.MapaSTv3.Gui.Framework.GuiFramework.MapConfigEntry.MapConfig.ToolTips.Visible;
                // The layer's hints of its ID column, and "Pokaż/ukryj > Podpowiedzi" on.
                layer.IsToolTipsEnabled = true;
                columns.Clear();
                columns.Add("ID");
                // The ribbon toggle is clicked only when hints are off, and clicked back in
                // finally.
                if (!visible)
                    Click("chckMapShowTooltips");
                try
                {
                    // A move with no button over the incident asks the map for its hint.
                    typeof(Control).GetMethod("OnMouseMove", BindingFlags.Instance | BindingFlags.NonPublic)
                        .Invoke(MapViewer, new object[] { new MouseEventArgs(MouseButtons.None, 0, incident.X, incident.Y, 0) });
                    // The hint's window, as mono's ToolTip shows it.
                    var hint = Field<Control>(Field<ToolTip>(Field<object>(Main, "toolTipMapViewer"), "toolTip"), "tooltip_window");
                    return hint != null && hint.Visible ? hint.Text.Trim() : "no hint";
                }
                finally
                {
                    // Leaving the map ends the hover before the settings are restored.
                    typeof(Control).GetMethod("OnMouseLeave", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(MapViewer, new object[] { EventArgs.Empty });
                    if (!visible)
                        Click("chckMapShowTooltips");
                    columns.Clear();
                    columns.AddRange(shown);
                    layer.IsToolTipsEnabled = enabled;
                }
            });
        }

        public string[] HighlightAndShowFromTheGrids()
        {
            return OnUi(() =>
            {
                var results = new List<string>();
                FeatureLayerWrp layer = IncidentLayer();
                // The GPS grid lists the SiS layer's vehicles; the SiS grid an incident's SiS ("SiS zdarzenia").
                if (!MapViewer.OverlaysManager.GetVisibleLayers<SisFeatureLayerWrp>().Any())
                    Click("btnSisLayerAdd");
                var gps = Field<FeaturesGridControl>(Main, "ctrlGpsFeatures");
                var sis = Field<FeaturesGridControl>(Main, "ctrlSisFeatures");
                var menu = RightClick(ShowIncident(layer, "31000001"));
                var incSis = Field<BarButtonItem>(Main, "btnIncSis");
                // The incident's first SiS item fills the SiS grid.
                BarItemLink link = ((PopupMenu)incSis.DropDownControl).ItemLinks.Cast<BarItemLink>().First();
                link.Item.PerformClick(link);
                menu.Close();
                // Up to 10 s for both grids to hold rows.
                Wait(() => gps.TotalDataRowsCount > 0 && sis.TotalDataRowsCount > 0);
                var grids = new[] { Field<FeaturesManagerControl>(Main, "ctrlFeaturesManager").GlobalFeaturesGrid, gps, sis };
                foreach (var grid in grids)
                {
                    // A row of one feature, the map away from it: "Podświetl", then "Pokaż na mapie".
                    grid.GridView.FocusedRowHandle = Enumerable.Range(0, grid.GridView.RowCount).First(row => grid.GetFeaturesInfoByRowHandle(row).Count == 1);
                    Feature feature = grid.GetFocusedFeaturesInfo().Single().Feature;
                    PointShape point = feature.GetShape().GetCenterPoint();
                    // A 2000 × 2000 view centred 6000 east and 5000 north of the feature, so
                    // showing it must move the map back.
                    MapViewer.CurrentExtent = new RectangleShape(point.X + 5000, point.Y + 6000, point.X + 7000, point.Y + 4000);
                    Field<BarItem>(grid, "btnHighlight").PerformClick(null);
                    Field<BarItem>(grid, "btnZoomTo").PerformClick(null);
                    // Exactly the focused feature's id in the highlight layer counts as
                    // highlighted.
                    var highlighted = MapViewer.OverlaysManager.InternalOverlay.HighlightLayer.Features.Select(item => item.Item1.Id);
                    PointShape centre = MapViewer.CurrentExtent.GetCenterPoint();
                    results.Add(string.Format("{0}: {1}, {2}", grid == gps ? "GPS" : grid == sis ? "SiS" : "Obiekty",
                        highlighted.SequenceEqual(new[] { feature.Id }) ? "highlighted" : "highlighted " + string.Join(" ", highlighted),
                        Math.Abs(centre.X - point.X) < 1 && Math.Abs(centre.Y - point.Y) < 1 ? "shown" : "the map elsewhere"));
                }
                return results.ToArray();
            });
        }

        public string[] WheelAfterADialog()
        {
            return OnUi(() =>
            {
                var results = new List<string>();
                // A dialog is opened and closed, then a left click lands at the map's centre.
                Click("btnCoordsShow");
                var centre = new Point(MapViewer.Width / 2, MapViewer.Height / 2);
                Mouse(MouseButtons.Left, centre, centre);
                foreach (int delta in new[] { 120, -120 })
                {
                    double scale = MapViewer.CurrentScale;
                    // The wheel as mono's X11 driver gives it: to the focused control.
                    Control focused = new Control[] { Main }.Concat(All(Main)).FirstOrDefault(c => c.Focused);
                    if (focused != null)
                        typeof(Control).GetMethod("OnMouseWheel", BindingFlags.Instance | BindingFlags.NonPublic)
                            .Invoke(focused, new object[] { new MouseEventArgs(MouseButtons.None, 0, centre.X, centre.Y, delta) });
                    // A lower scale means zoomed in and a higher one zoomed out; otherwise the
                    // name of the control that got the wheel is reported.
                    results.Add(MapViewer.CurrentScale < scale ? "zoomed in" : MapViewer.CurrentScale > scale ? "zoomed out" : "wheel to " + focused?.Name);
                }
                return results.ToArray();
            });
        }

        public string[] SearchWithEachCondition()
        {
            return OnUi(() =>
            {
                // Three points 100 m apart, at x 637000, 637100 and 637200, named JRG1 to JRG3.
                var layer = new InMemoryFeatureLayerWrp(new[] { new FeatureSourceColumn("NAME", "string", 20) }, new[] { "JRG1", "JRG2", "JRG3" }
                    .Select((name, i) => new Feature(new PointShape(637000 + 100 * i, 486600), new Dictionary<string, string> { { "NAME", name } })));
                layer.FeatureSource.DisplayColumn = "NAME";
                var overlay = new Obvetor.MapaSTv3.Core.Overlays.LayerOverlayWrp { Name = "Jednostki" };
                // Added as an overlay named Jednostki and removed in finally.
                MapViewer.OverlaysManager.Overlays.Add(overlay);
                overlay.Layers.Add(layer);
                var highlight = MapViewer.OverlaysManager.InternalOverlay.HighlightLayer;
                var results = new List<string>();
                try
                {
                    // The condition picked in the ribbon's "Warunek", the value typed into its field, "Szukaj".
                    ComboBox condition = All(RibbonEditor("edtSearchCondition")).OfType<ComboBox>().Single();
                    foreach (string[] search in new[] { new[] { "Równy", "JRG" }, new[] { "Zaczyna się", "JRG" }, new[] { "Różny", "JRG2" } })
                    {
                        // The index of the item whose display text equals the condition, or -1 if
                        // none does.
                        condition.SelectedIndex = condition.Items.Cast<object>().Select(condition.GetItemText).ToList().IndexOf(search[0]);
                        All(RibbonEditor("edtSearchValue")).OfType<TextBox>().Single().Text = search[1];
                        // Cleared so each search's highlight is its own.
                        highlight.ClearHighlight();
                        Click("btnSearch");
                        var found = highlight.Features.Select(item => item.Item1.Id).ToList();
                        // Names of the layer's features whose ids the search highlighted.
                        results.Add(search[0] + " " + search[1] + ": " + string.Join(", ", layer.FeatureSource.GetAllFeatures().Where(item => found.Contains(item.Id)).Select(item => item.ColumnValues["NAME"])));
                    }
                }
                finally
                {
                    highlight.ClearHighlight();
                    MapViewer.OverlaysManager.Overlays.Remove(overlay);
                }
                return results.ToArray();
            });
        }

        public short PrintWithCopiesTyped(string copies)
        {
            return OnUi(() =>
            {
                // "Drukuj": the number typed into "Liczba kopii", then Enter there.
                Click("btnPrint", form =>
                {
                    // The NumericUpDown's inner TextBox; a form without one gets false and is
                    // closed.
                    TextBox field = All(form).OfType<NumericUpDown>().Select(upDown => upDown.Controls.OfType<TextBox>().FirstOrDefault()).FirstOrDefault();
                    if (field == null)
                        return false;
                    field.Text = copies;
                    // Enter is sent to the text box while it still has focus.
                    typeof(Control).GetMethod("OnKeyDown", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(field, new object[] { new KeyEventArgs(Keys.Enter) });
                    return true;
                });
                return CoreFramework.UserConfig.PrintingEntry.Config.PrinterConfig.CopiesCount;
            });
        }

        public string ServiceAreaWithTimeTyped(char digit)
        {
            return OnUi(() => WithMapServers(() =>
            {
                // The page "Trasy" shows in the advanced mode, which a map certificate gives; the start hid the
                // service area's items from its user, who has none (the test's user has it).
                IMapUser user = CoreFramework.LoggedUser;
                var guiManager = Field<MainGeoFormManager>(Main, "guiManager");
                GuiMode mode = guiManager.Mode;
                var items = Field<RibbonPageGroup>(Main, "rbnGrpServiceArea").ItemLinks.Cast<BarItemLink>().Select(link => link.Item).ToList();
                // The group's items are taken out of the hidden list and put back in finally.
                guiManager.HiddenItems.RemoveAll(items.Contains);
                CoreFramework.LoggedUser = new CertifiedUser(user);
                WithDialogs(() => guiManager.Mode = GuiMode.Advanced);
                try
                {
                    // A start point for the service area, in map metres.
                    MapViewer.OverlaysManager.InternalOverlay.RoutingLayer.StartPoint = new PointShape(636250, 485110);
                    // On the page "Trasy", the minutes of "Czas dojazdu" clicked, one digit typed there, then "Wyznacz izochronę".
                    TabControl tabs = Field<RibbonControl>(Main, "rbnMain").Controls.OfType<TabControl>().Single();
                    tabs.SelectedTab = tabs.TabPages.Cast<TabPage>().Single(tab => tab.Text == "Trasy");
                    DateTimePicker picker = All(RibbonEditor("edtServiceAreaTime")).OfType<DateTimePicker>().Single();
                    picker.Refresh();
                    typeof(Control).GetMethod("OnMouseDown", BindingFlags.Instance | BindingFlags.NonPublic)
                        .Invoke(picker, new object[] { new MouseEventArgs(MouseButtons.Left, 1, TextRenderer.MeasureText("00:0", picker.Font).Width, picker.Height / 2, 0) });
                    typeof(Control).GetMethod("OnKeyPress", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(picker, new object[] { new KeyPressEventArgs(digit) });
                    Click("btnServiceAreaFind");
                    // Splitting on newlines, index 1 is the description's second line; with no
                    // area, the map's message is returned.
                    return MapViewer.OverlaysManager.InternalOverlay.ServiceAreaLayer.ServiceAreaDescription?.Split('\n')[1].Trim() ?? MessageText();
                }
                finally
                {
                    // Areas are cleared before the items, the mode and the user are restored.
                    MapViewer.RoutingManager.ClearServiceAreas(false);
                    guiManager.HiddenItems.AddRange(items);
                    WithDialogs(() => guiManager.Mode = mode);
                    CoreFramework.LoggedUser = user;
                }
            }));
        }

        public string[] OpenAboutTwice()
        {
            return OnUi(() =>
            {
                var results = new List<string>();
                // Two openings, each answered by the handler below.
                for (int i = 0; i < 2; i++)
                    Click("btnToolAbout", form =>
                    {
                        // 026 StateManager restores the form's state on its Shown with DoEvents, which can bring
                        // this answer before the frame hides its details there: it looks once the frame has
                        // loaded them, right after.
                        var frame = All(form).OfType<Obvetor.MapaSTv3.Gui.Frames.About.AppAboutFrame>().Single();
                        // A 100 ms timer waits until the frame has loaded its parameters.
                        var loaded = new Timer { Interval = 100 };
                        loaded.Tick += (s, e) =>
                        {
                            if (frame.Parameters.Count == 0)
                                return;
                            // Disposing stops the timer, so the checks below run once per opening.
                            loaded.Dispose();
                            // The buttons within the form's client area and the panel that holds them.
                            var split = Field<SplitContainer>(frame, "pnlSplitterMain");
                            // The left panel's visible part, cut to the form's client area; a
                            // button counts only when it lies wholly inside.
                            Rectangle shown = Rectangle.Intersect(form.RectangleToScreen(form.ClientRectangle), split.Panel1.RectangleToScreen(split.Panel1.ClientRectangle));
                            var buttons = new[] { "btnClose", "btnDetails" }.Select(name => Field<SimpleButton>(frame, name));
                            Func<string> details = () => "details " + (Field<Control>(frame, "tabCtrlDetails").Visible ? "shown" : "hidden");
                            results.Add(string.Join(", ", buttons.Where(button => button.Visible && shown.Contains(button.RectangleToScreen(button.ClientRectangle))).Select(button => button.Text)) + "; " + details());
                            // Closed with the details shown: the next opening hides them again.
                            buttons.Last().PerformClick();
                            // After the click the button's text and the details' visibility are
                            // read again.
                            results.Add(buttons.Last().Text + ": " + details());
                            form.Close();
                        };
                        loaded.Start();
                        return true;
                    });
                return results.ToArray();
            });
        }

        /// <summary>A job run against the map servers' stand-in on a free port, which the user's proxy setting
        /// points the program's map servers at.</summary>
        T WithMapServers<T>(Func<T> job)
        {
            // Serves the MapServerData folder beside the test assemblies.
            var server = new MapServer.MapHttpServer(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "MapServerData"), 0);
            server.Start();
            // The user's proxy setting is saved here and restored in finally, before the server
            // stops.
            var proxy = CoreFramework.UserConfig.ProxyEntry.Config;
            try
            {
                CoreFramework.UserConfig.ProxyEntry.Config = new Obvetor.MapaSTv3.Core.Web.ProxyConfig { Address = "http://127.0.0.1:" + server.Ports[0] };
                return job();
            }
            finally
            {
                CoreFramework.UserConfig.ProxyEntry.Config = proxy;
                server.Stop();
            }
        }

        /// <summary>A ribbon edit item's editor, on the ribbon's page as the start left it.</summary>
        Control RibbonEditor(string name)
        {
            // The link whose ToolStripItem hosts a control gives the editor that sits on the
            // ribbon's page.
            return ((ToolStripControlHost)Field<BarItem>(Main, name).Links.First(link => link.ToolStripItem is ToolStripControlHost).ToolStripItem).Control;
        }

        /// <summary>A restart: the global configuration as the main window's start loads it.</summary>
        static Obvetor.MapaSTv3.Core.Configuration.Manager.GlobalConfigEntriesManager RestartedGlobalConfig()
        {
            var config = new Obvetor.MapaSTv3.Core.Configuration.Manager.GlobalConfigEntriesManager();
            // The predefined configuration is loaded first; the database persister set afterwards
            // is the one Load reads from.
            config.LoadPredefinedConfig();
            config.Persister = new Obvetor.MapaSTv3.Core.Configuration.Manager.GalneniaGlobalParameterPersister();
            config.Load();
            return config;
        }

        /// <summary>The map about an incident of the layer: the incident's point on the map.</summary>
        Point ShowIncident(FeatureLayerWrp layer, string id)
        {
            // Single throws if the id is missing or repeated.
            PointShape point = layer.FeatureSource.GetAllFeatures().Single(item => item.Id == id).GetShape().GetCenterPoint();
            // A 2000 × 2000 unit view centred on the incident.
            MapViewer.CurrentExtent = new RectangleShape(point.X - 1000, point.Y + 1000, point.X + 1000, point.Y - 1000);
            return MapViewer.GetClientPointFromMapPoint(point);
        }

        /// <summary>The incidents' SWD layer, added from its item (without its settings dialog) if the map has none, with its features loaded.</summary>
        FeatureLayerWrp IncidentLayer()
        {
            // The settings dialog is turned off before the layer is added.
            Obvetor.MapaSTv3.Gui.Framework.GuiFramework.MapConfigEntry.MapConfig.Gui.ShowFormOnSwdLayerAdding = false;
            if (!MapViewer.OverlaysManager.GetVisibleLayers().OfType<GalneniaIncFeatureLayerWrp>().Any())
                Click("btnIncLayerAdd");
            var layer = MapViewer.OverlaysManager.GetVisibleLayers().OfType<GalneniaIncFeatureLayerWrp>().Single();
            // Up to 10 s for at least two features to load.
            Wait(() => layer.FeatureSource.GetAllFeatures().Count >= 2);
            return layer;
        }

        /// <summary>MapaMini.mplx beside the program, read as the Mini start reads it (MapMainForm.LoadMiniModeLayers).</summary>
        static List<ILayerTemplateConfig> ReadShippedTemplates()
        {
            // The file sits beside MapMainForm's assembly.
            string path = Path.Combine(Path.GetDirectoryName(typeof(MapMainForm).Assembly.Location), "MapaMini.mplx");
            var templates = new List<ILayerTemplateConfig>();
            XmlSerializationHelper.Deserialize(templates, XmlSerializationHelper.LoadDocument(File.ReadAllText(path)));
            return templates;
        }

        MapMainForm Main
        {
            get { return (MapMainForm)sequence.MainForm; }
        }

        WinformsMapEx MapViewer
        {
            get { return Field<WinformsMapEx>(Main, "mapViewer"); }
        }

        Obvetor.MapaSTv3.Gui.Controls.Map.ProjectManager.IMapProjectsManager ProjectsManager
        {
            get { return MapViewer.ProjectsManager; }
        }

        Obvetor.MapaSTv3.Core.Layers.Base.MessageLayer MessageLayer()
        {
            object wrapper = Field<object>(MapViewer, "messageLayer");
            // messageLayer holds a wrapper; LayerWrp's LayerCore gives the MessageLayer that it
            // draws.
            return (Obvetor.MapaSTv3.Core.Layers.Base.MessageLayer)typeof(LayerWrp).GetProperty("LayerCore", BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(wrapper);
        }

        string MessageText()
        {
            return Field<string>(MessageLayer(), "messageText");
        }

        /// <summary>A right button released over the map at a point of its client area: its popup menu.</summary>
        ToolStripDropDown RightClick(Point clientPoint)
        {
            typeof(Control).GetMethod("OnMouseUp", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(MapViewer, new object[] { new MouseEventArgs(MouseButtons.Right, 1, clientPoint.X, clientPoint.Y, 0) });
            var popup = Field<PopupMenu>(Main, "menuMapViewer");
            // The popup's internal ToolStripDropDown, so callers can read its items and close it.
            return (ToolStripDropDown)typeof(PopupControl).GetProperty("DropDown", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(popup);
        }

        /// <summary>A button pressed over the map at a client point, moved to another and released there (a click where they are one).</summary>
        void Mouse(MouseButtons button, Point from, Point to)
        {
            // Down at from, then move and up at to; a click event is added only when both points
            // are one.
            var steps = new List<string> { "OnMouseDown", "OnMouseMove", "OnMouseUp" };
            if (from == to)
                steps.Add("OnMouseClick");
            for (int i = 0; i < steps.Count; i++)
                typeof(Control).GetMethod(steps[i], BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(MapViewer, new object[] { new MouseEventArgs(button, 1, (i == 0 ? from : to).X, (i == 0 ? from : to).Y, 0) });
        }

        /// <summary>Opens a sub menu through its link, as a user does: the items it then holds.</summary>
        List<BarItem> OpenSubMenu(string name)
        {
            var menu = Field<BarSubItem>(Main, name);
            var item = (ToolStripMenuItem)menu.Links.First(link => link.ToolStripItem != null).ToolStripItem;
            // Showing the drop down makes the sub menu fill its links; it is hidden again once
            // they are read.
            item.ShowDropDown();
            var items = menu.ItemLinks.Select(link => link.Item).ToList();
            item.HideDropDown();
            return items;
        }

        void Click(string name, Func<Form, bool> answer = null)
        {
            BarItem item = Field<BarItem>(Main, name);
            // The item's first link, if any, is passed as the clicked link.
            WithDialogs(() => item.PerformClick(item.Links.FirstOrDefault()), answer);
        }

        static Func<Form, bool> Answer(DialogResult result)
        {
            return form =>
            {
                // Setting DialogResult on a modal form ends its modal loop with that result;
                // returning true keeps WithDialogs from closing it.
                form.DialogResult = result;
                return true;
            };
        }

        /// <summary>Types a value into the form's first control that matches and presses its button.</summary>
        static bool FillAndPress(Form form, Func<Control, bool> field, string value, string button)
        {
            Control control = All(form).FirstOrDefault(field);
            // The button is matched by its text with & removed, so a caption of "&Ok" matches
            // "Ok".
            IButtonControl press = All(form).OfType<IButtonControl>().Cast<Control>().FirstOrDefault(c => c.Text.Replace("&", "") == button) as IButtonControl;
            if (control == null || press == null)
                return false;
            control.Text = value;
            press.PerformClick();
            return true;
        }

        static IEnumerable<Control> All(Control parent)
        {
            // Depth first: each child comes before its own descendants.
            foreach (Control child in parent.Controls)
            {
                yield return child;
                foreach (Control grandChild in All(child))
                    yield return grandChild;
            }
        }

        /// <summary>Answers each form shown modally while the action runs (closes those the answer leaves,
        /// and those still open 10 s after their answer), keeping its caption.</summary>
        void WithDialogs(Action action, Func<Form, bool> answer = null)
        {
            // Ticks counted per modal form since it was first answered.
            var handled = new Dictionary<Form, int>();
            var timer = new Timer { Interval = 200 };
            timer.Tick += (s, e) =>
            {
                foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                {
                    // Hidden forms and forms that are not modal are skipped.
                    if (!form.Modal || !form.Visible)
                        continue;
                    if (!handled.ContainsKey(form))
                    {
                        handled[form] = 0;
                        dialogs.Add(form.Text);
                        // A new modal form is recorded, then answered; without an answer, or when
                        // the answer returns false, it is closed.
                        if (answer == null || !answer(form))
                            form.Close();
                    }
                    else if (++handled[form] == 50)
                        form.Close();
                }
            };
            timer.Start();
            try
            {
                // The action runs on this thread; the timer ticks only while a modal loop or
                // DoEvents pumps messages.
                action();
            }
            finally
            {
                timer.Stop();
                timer.Dispose();
            }
        }

        /// <summary>
        /// Waits for the start's end: the window shown and enabled (MapMainForm.Initializing ended), and the
        /// settings it changed then applied (the map config passes its changes on after a delay; a new GUI
        /// mode empties the map).
        /// </summary>
        internal static void WaitForTheStart(Form mainForm)
        {
            // The map config's pending sections; the start counts as finished once they are all
            // applied.
            var pending = Field<System.Collections.ICollection>(Obvetor.MapaSTv3.Gui.Framework.GuiFramework.MapConfigEntry.MapConfig, "modifiedSections");
            // 600 tenths: up to 60 s.
            Wait(() => mainForm != null && mainForm.Enabled && pending.Count == 0, 600);
        }

        internal static void Wait(Func<bool> condition, int tenths = 100)
        {
            // Each tenth pumps messages, then sleeps 100 ms; the default of 100 is 10 s, and the
            // wait returns at once when the condition holds, or quietly when time runs out.
            for (int i = 0; i < tenths && !condition(); i++)
            {
                Application.DoEvents();
                Thread.Sleep(100);
            }
        }

        T OnUi<T>(Func<T> function)
        {
            // Invoke blocks until the function returns on the UI thread, and an exception thrown
            // there comes back to the caller.
            return (T)ui.Invoke(function);
        }

        internal static T Field<T>(object target, string name)
        {
            // Walks up the base types, since a private field of a base class is not found through
            // the derived type.
            for (Type type = target.GetType(); type != null; type = type.BaseType)
            {
                FieldInfo field = type.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
                if (field != null)
                    return (T)field.GetValue(target);
            }
            throw new MissingFieldException(target.GetType().Name, name);
        }

        /// <summary>The logged user, holding every map module (the test begins behind the licence check),
        /// as a service user where asked.</summary>
        internal class CertifiedUser : IMapUser
        {
            /// <summary>
            /// Every member forwards to the wrapped user except HasCertificate and the two
            /// service-user flags.
            /// </summary>
            readonly IMapUser user;
            readonly bool serviceUser;

            public CertifiedUser(IMapUser user, bool serviceUser = false)
            {
                this.user = user;
                this.serviceUser = serviceUser;
            }

            public long UserId => user.UserId;
            public long? OuId => user.OuId;
            public string UserName => user.UserName;
            public string OuName => user.OuName;
            public string Login => user.Login;
            public string Password => user.Password;
            public bool AlreadyLogged => user.AlreadyLogged;
            public string UserSessionHash => user.UserSessionHash;
            public bool IsAdministrator => user.IsAdministrator;
            /// <summary>
            /// The flag is true when asked for at construction, otherwise it is the wrapped user's
            /// flag.
            /// </summary>
            public bool IsServiceUser => serviceUser || user.IsServiceUser;
            public bool IsAdministratorOrServiceUser => serviceUser || user.IsAdministratorOrServiceUser;
            /// <summary>
            /// True for every module, so every module's check passes.
            /// </summary>
            public bool HasCertificate(MapModule module) => true;
            public IEnumerable<IMapUser> GetAllUsers() => user.GetAllUsers();
        }

        /// <summary>A canvas that keeps the texts drawn on it.</summary>
        class RecordingCanvas : GdiPlusGeoCanvas
        {
            public readonly List<string> Texts = new List<string>();

            protected override void DrawTextCore(string text, GeoFont font, GeoBrush fillBrush, GeoPen haloPen, IEnumerable<ScreenPointF> textPathInScreen, DrawingLevel drawingLevel, float xOffset, float yOffset, float rotateAngle)
            {
                // The text is recorded, then drawn as usual.
                Texts.Add(text);
                base.DrawTextCore(text, font, fillBrush, haloPen, textPathInScreen, drawingLevel, xOffset, yOffset, rotateAngle);
            }
        }
    }
}
