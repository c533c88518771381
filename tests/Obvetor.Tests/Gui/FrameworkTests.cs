/*
 * Runs framework jobs inside a throwaway application domain and returns each result as one string,
 * so every test compares a single formatted value. InDomain sets up the domain and hands the job a
 * proxy of FrameworkRun; the job's calls run in that domain and only strings cross back. Each job
 * cleans up what it made: settings files, the test database, the DataFramework statics or the DBF
 * file. The last test runs directly, with no domain.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using FirebirdSql.Data.FirebirdClient;
using Obvetor.DBAccess.Implementation;
using Obvetor.ObraTix;
using Obvetor.ObraTix.DAOFirebird25.Factory;
using Obvetor.ObraTix.GUIFramework;
using Obvetor.ObraTix.GUIFramework.Controls;
using Obvetor.ObraTix.GUIFramework.SystemSequence;
using Obvetor.ObraTix.Services.Facade;
using Obvetor.ObraTix.ServicesFirebird25.Factory;
using Obvetor.Tests.Database;
using Obvetor.XACCv3;
using Xacs;
using Xunit;

namespace Obvetor.Tests.Gui
{
    /// <summary>
    /// The 026 framework jobs: the start settings read from main_settings.xml, a form's layout saved and
    /// restored by StateManager (Firebird 2.5 user settings), and a grid exported to DBF. The forms and the
    /// sequence read the entry assembly, so each runs in a domain given one (as in LoginSequenceTests).
    /// </summary>
    [Collection("DataFramework")]
    public class FrameworkTests
    {
        /// <summary>
        /// Creates the domain with this domain's setup, runs the server assembly's entry point in
        /// it, then creates FrameworkRun there. Because FrameworkRun derives from
        /// MarshalByRefObject, the job gets a proxy and its calls execute in the new domain.
        /// Unloading in finally drops whatever static state the job left, even when it throws.
        /// </summary>
        static T InDomain<T>(Func<FrameworkRun, T> job)
        {
            AppDomain domain = AppDomain.CreateDomain("framework", null, AppDomain.CurrentDomain.SetupInformation);
            try
            {
                domain.ExecuteAssembly(typeof(XacsServer).Assembly.Location);
                return job((FrameworkRun)domain.CreateInstanceAndUnwrap(typeof(FrameworkRun).Assembly.FullName, typeof(FrameworkRun).FullName));
            }
            finally
            {
                AppDomain.Unload(domain);
            }
        }

        [Fact]
        public void SystemSequence_ReadsMainSettings_AndKeepsTheSyncIntervalWithin45To300()
        {
            // Port and address as written; an interval of 30 s becomes 45, 600 s becomes 300.
            Assert.Equal("10.0.0.7:9123 45", InDomain(r => r.ReadSettings(30)));
            Assert.Equal("10.0.0.7:9123 300", InDomain(r => r.ReadSettings(600)));
        }

        [Fact]
        public void StateManager_SavesTheLayoutOnClose_AndRestoresItOnTheNextOpen()
        {
            // Location, Size and splitter in their ToString forms, all taken from the second form
            // after the first was closed.
            Assert.Equal("{X=120,Y=90} {Width=400, Height=300} 123", InDomain(r => r.SaveAndRestoreLayout()));
        }

        [Fact]
        public void ExportGridToDbf_WritesTheVisibleColumnsAndRows()
        {
            // Two records of the visible columns only, named from their captions with Ilość
            // written as Ilosc and typed N and C; each record reads as its number, then its text.
            Assert.Equal("2 Ilosc:N Nazwa:C |5abc|7def", InDomain(r => r.ExportDbf(5)));
        }

        [Fact]
        public void ExportGridToDbf_KeepsTheLaterValues_WhenTheFirstRowHoldsADatabaseNull()
        {
            // With a database null in the first row, the quantity field comes out as C, the first
            // record has it blank, and the second row's 7 still comes through.
            Assert.Equal("2 Ilosc:C Nazwa:C |abc|7def", InDomain(r => r.ExportDbf(DBNull.Value)));
        }

        [Fact]
        public void GeoButtonEdit_ShowsTheValueInTheNewFormat_WhenTheFormatChanges()
        {
            using (GeoButtonEdit edit = new GeoButtonEdit())
            {
                edit.GeoEditValue = 52.5;
                edit.DegreesMode = GeoButtonEdit.CoordinatesMode.DMF;
                // After the mode change, the text is the number in the current culture's plain
                // form.
                Assert.Equal(52.5.ToString(), edit.Text);
            }
        }
    }

    /// <summary>A form with one splitter, as the client's forms are saved under their name.</summary>
    public class LayoutForm : ObvetorForm
    {
        /// <summary>
        /// Public so the jobs can set and read the splitter position directly.
        /// </summary>
        public readonly SplitContainerControl Split = new SplitContainerControl { Name = "split", Dock = DockStyle.Fill };

        public LayoutForm()
        {
            // Fixed name, shared by both forms that SaveAndRestoreLayout opens.
            Name = "LayoutForm";
            // Manual placement lets a restored Location stand instead of the system choosing one.
            StartPosition = FormStartPosition.Manual;
            Controls.Add(Split);
        }

        public override int FormType { get { return 1; } }
    }

    /// <summary>Runs the jobs in the domain it is created in.</summary>
    public class FrameworkRun : MarshalByRefObject
    {
        public string ReadSettings(int interval)
        {
            // Removes from the end of CommonAppDataPath as many characters as the executable's
            // file version has, and appends main_settings.xml to what is left.
            int length = FileVersionInfo.GetVersionInfo(Application.ExecutablePath).FileVersion.Length;
            string settingsFile = Application.CommonAppDataPath.Substring(0, Application.CommonAppDataPath.Length - length) + "main_settings.xml";
            File.WriteAllText(settingsFile, Obvetor.XACCv3.Frames.XMLSerializationUtility.SerializeObject(
                new SystemSequenceSettings { XacsIp = "10.0.0.7", XacsPort = 9123, TimeSynchronizationInterval = interval }));
            try
            {
                // The constructor reads the settings file; the interval limits show in the value
                // it stores.
                SystemSequence<BareMainForm, BareFormTypes> sequence = new SystemSequence<BareMainForm, BareFormTypes>(XClientType.Mapa);
                // Reads private fields by reflection; if a field is renamed, GetField returns null
                // and this call throws.
                Func<string, object> field = n => sequence.GetType().GetField(n, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(sequence);
                return field("xacsIP") + ":" + field("xacsPort") + " " + field("timeSynchronizationInterval");
            }
            finally
            {
                // Deleted whatever the constructor did, so no settings file outlives the job.
                File.Delete(settingsFile);
            }
        }

        public string SaveAndRestoreLayout()
        {
            using (TestDatabase db = TestDatabase.Create())
            {
                FbConnectionStringBuilder cs = db.Builder();
                // The host goes into the Database string as host:path and DataSource is cleared,
                // so the connection relies on that string alone.
                cs.Database = string.Format("{0}:{1}", TestDatabase.Host, db.Path);
                cs.DataSource = null;
                ObvetorDBAccess access = new ObvetorDBAccess(ObvetorDBProviderKind.Firebird25, cs, true);
                access.Initialize();
                try
                {
                    // Order matters: the services factory takes the DAO factory, and logging in
                    // needs the services factory.
                    DataFramework.DAOFactory = new DAOFactoryFirebird25Impl(access);
                    DataFramework.DBProd = 1;
                    DataFramework.ServicesFactory = new ServiceFactoryFirebird25Impl(access, DataFramework.DAOFactory);
                    DataFramework.LoggedUser = ((IServicesFactory)DataFramework.ServicesFactory).GetUsersService().LoginUserDetails("admin", "admin", "MapaSTv3", false, "1.0");

                    LayoutForm first = new LayoutForm();
                    // The manager is not kept in a variable; it is created before Show, so it is
                    // in place when the form opens and closes.
                    new StateManager(first, null);
                    first.Show();
                    // Bounds and splitter change after Show; the Close that follows is where they
                    // get stored.
                    first.Bounds = new Rectangle(120, 90, 400, 300);
                    first.Split.SplitterPosition = 123;
                    first.Close();

                    LayoutForm second = new LayoutForm();
                    new StateManager(second, null);
                    second.Show();
                    // Read after Show, once the saved layout has been applied.
                    string result = second.Location + " " + second.Size + " " + second.Split.SplitterPosition;
                    second.Dispose();
                    return result;
                }
                finally
                {
                    // Clears the static framework settings in reverse order, closes the access and
                    // empties the Firebird pools, so no pooled connection is left open on the test
                    // database when it is disposed.
                    DataFramework.LoggedUser = null;
                    DataFramework.ServicesFactory = null;
                    DataFramework.DAOFactory = null;
                    access.Close();
                    FbConnection.ClearAllPools();
                }
            }
        }

        public string ExportDbf(object firstQty)
        {
            DataTable table = new DataTable();
            table.Columns.Add("qty", typeof(int));
            table.Columns.Add("name", typeof(string));
            table.Columns.Add("hidden", typeof(string));
            // The first quantity is the test's parameter: 5 or DBNull.
            table.Rows.Add(firstQty, "abc", "x");
            table.Rows.Add(7, "def", "y");
            GridControl grid = new GridControl();
            GridView view = new GridView(grid);
            grid.MainView = view;
            view.Columns.AddVisible("qty", "Ilość");
            view.Columns.AddVisible("name", "Nazwa");
            // AddField adds the column without showing it, so the export has to leave it out.
            view.Columns.AddField("hidden");
            grid.DataSource = table;

            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".dbf");
            try
            {
                new ExportGridToDbf().Export(grid, path);

                // Read back: record count, field descriptors (name, type, length), then the records.
                byte[] b = File.ReadAllBytes(path);
                // DBF header: record count as a 32-bit value at byte 4, header length at 8 and
                // record length at 10, both 16-bit.
                int records = BitConverter.ToInt32(b, 4);
                int headerLength = BitConverter.ToInt16(b, 8);
                int recordLength = BitConverter.ToInt16(b, 10);
                StringBuilder sb = new StringBuilder(records.ToString());
                // Field descriptors are 32 bytes each from offset 32 up to the 0x0D terminator;
                // the name is 11 zero-padded bytes and the type letter follows it.
                for (int at = 32; b[at] != 0x0D; at += 32)
                {
                    sb.Append(' ').Append(Encoding.ASCII.GetString(b, at, 11).TrimEnd('\0')).Append(':').Append((char)b[at + 11]);
                }
                sb.Append(' ');
                for (int i = 0; i < records; i++)
                {
                    // Each record skips its leading deletion flag. Collapsing runs of spaces and
                    // trimming turns "     5abc    " into "5abc", because the numeric field is
                    // padded before its digits and the text field after its letters.
                    sb.Append('|').Append(System.Text.RegularExpressions.Regex.Replace(Encoding.ASCII.GetString(b, headerLength + i * recordLength + 1, recordLength - 1), " +", " ").Trim());
                }
                return sb.ToString();
            }
            finally
            {
                // Removes the temporary DBF even when the export or the reading fails.
                File.Delete(path);
            }
        }
    }
}
