/*
 * Integration tests that set up the static DataFramework and DictionaryFramework as a map client
 * has them after login. The setup uses a test database built from scripts, a Firebird 2.5 factory
 * provider on that database, and an XACC logged in to a local XacsServer. Rows are inserted
 * directly through Sql and Device. Then either a DeviceManager25Impl or a terminal's configuration
 * form runs against those rows, and its output is checked. Because these frameworks are static and
 * shared, the class belongs to the DataFramework collection, which xUnit does not run in parallel.
 * Dispose clears every static that the constructor or a test sets before the server and database
 * are removed.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Obvetor.Devices.Enums;
using Obvetor.Devices.Facade;
using Obvetor.Devices.GALNENIA.Implementation;
using Obvetor.Devices.GALNENIA.Implementation.GUI.Terminals;
using Obvetor.ObraTix;
using Obvetor.ObraTix.DictionaryFrameworks;
using Obvetor.ObraTix.FactoryProviders;
using Obvetor.ObraTix.Model.Entities.Devices;
using Obvetor.ObraTix.Services.Facade;
using Obvetor.Tests.Database;
using Obvetor.XACCv3;
using Xacs;
using Xunit;
using Timer = System.Windows.Forms.Timer;

namespace Obvetor.Tests.Devices
{
    /// <summary>
    /// The devices as the program sets them up after the login on the Firebird 2.5 path (026
    /// SystemSequence): its factory provider on a database from the scripts, its XACC on the XACS
    /// stand-in.
    /// </summary>
    [Collection("DataFramework")]
    public class DeviceManagerTests : IDisposable
    {
        /// <summary>
        /// Each test instance gets a new database, which is removed at the end of Dispose.
        /// </summary>
        readonly TestDatabase db = TestDatabase.Create();
        readonly XacsServer xacs;
        readonly Firebird25FactoryProvider provider;

        public DeviceManagerTests()
        {
            // The server is given the same database path that the provider uses below.
            xacs = new XacsServer(0, TestDatabase.Host, 3050, db.Path);
            xacs.Start();
            // The provider reads the client type from the running start sequence.
            Framework.SystemSequence = new MapSequence();
            provider = new Firebird25FactoryProvider { DBIpAddress = TestDatabase.Host, DBPort = 3050, DBPath = db.Path, DBUser = TestDatabase.User, DBPass = TestDatabase.Password };
            // The DAO and services factories are taken from this provider, so later DataFramework
            // calls go to the test database.
            DataFramework.FactoryProvider = provider;
            DataFramework.DAOFactory = provider.GetDAOFactory();
            DataFramework.DBProd = provider.DBProd;
            DataFramework.ServicesFactory = provider.GetServicesFactory();
            // A map-type client logged in as admin is stored as DictionaryFramework.XACC; the QR
            // test passes it to the terminal device.
            XACC xacc = new XACC(XClientType.Mapa) { RemoteAddress = "127.0.0.1", RemotePort = xacs.Port, ClientUsername = "admin" };
            xacc.ClientGrups.Add(-1);
            ManualResetEvent established = new ManualResetEvent(false);
            xacc.ConnectionEstablished += (s, e) => established.Set();
            xacc.Open();
            Assert.True(established.WaitOne(10000));
            DictionaryFramework.XACC = xacc;
        }

        public void Dispose()
        {
            // The client is closed first, then each DataFramework static is set back to null. This
            // includes the ones only the QR test sets, so the next test in the collection finds
            // none of them left over.
            DictionaryFramework.XACC.Close();
            DictionaryFramework.XACC = null;
            DataFramework.SystemParameters = null;
            DataFramework.OUDictionaryFramework = null;
            DataFramework.GenericDictionaryFramework = null;
            DataFramework.LoggedUser = null;
            DataFramework.ServicesFactory = null;
            DataFramework.DAOFactory = null;
            DataFramework.FactoryProvider = null;
            // Database access is closed before the server stops and the database is disposed.
            provider.CloseDBAccess();
            xacs.Stop();
            Framework.SystemSequence = null;
            db.Dispose();
        }

        /// <summary>The map client's start sequence, as far as the provider reads it.</summary>
        class MapSequence : ISystemSequence
        {
            /// <summary>
            /// The event accessors do nothing, so handlers added to it are dropped. The methods
            /// throw NotSupportedException, so any call to them fails the test at once.
            /// </summary>
            public event EventHandler CloseSequenceExecuted { add { } remove { } }
            public string HiperlinkToHandleAfterLogin { get; set; }
            public XClientType ClientType { get { return XClientType.Mapa; } }
            public Form MainForm { get { return null; } }
            public bool ExecuteStartSequence() { throw new NotSupportedException(); }
            public void ExecuteStopSequence() { throw new NotSupportedException(); }
            public void LogOut() { throw new NotSupportedException(); }
            public void EmergencyLog(Exception e) { throw new NotSupportedException(); }
        }

        void Sql(string sql, params object[] values)
        {
            using (IDbConnection cn = provider.GetDBAccess().GetConnection())
            using (IDbCommand cmd = provider.GetDBAccess().GetCommand(cn, sql))
            {
                for (int i = 0; i < values.Length; i++)
                    provider.GetDBAccess().AddParameter("p" + i, values[i] ?? DBNull.Value, DbType.Object, cmd);
                cmd.ExecuteNonQuery();
            }
        }

        /// <summary>A device row and its capabilities, each linked to vehicle 40 + id.</summary>
        void Device(long id, long? parentId, DeviceKind kind, Type type, string extId, params DeviceCapabilityKind[] capabilities)
        {
            // The row is stored as enabled, configured and not virtual, with name "d" plus the id
            // and the full type name; Describe later expects the same type names back.
            Sql("INSERT INTO SWD_DEV_DEVICES (ID, PARENT_ID, DEV_EXT_ID, F_ENABLED, F_CONFIGURED, F_VIRTUAL, DEV_NAME, DEV_KIND, VERSION, TYPE_NAME) " +
                "VALUES (@p0, @p1, @p2, 'Y', 'Y', 'N', @p3, @p4, '1.0', @p5)", id, parentId, extId, "d" + id, (short)kind, type.FullName);
            // A capability's id is device id × 10 plus the kind's number, which keeps ids unique
            // while kind numbers stay below 10. Its entity is 40 + device id, so device 2's
            // capabilities link to entity 42.
            foreach (DeviceCapabilityKind capability in capabilities)
                Sql("INSERT INTO SWD_DEV_DEVICE_CAPABILITIES (ID, DEVICE_ID, CAP_NAME, CAP_KIND, CAP_DESCRIPTION, ENTITY_ID, ENTITY_NAME, ENTITY_KIND) " +
                    "VALUES (@p0, @p1, @p2, @p3, '', @p4, 'car', @p5)", id * 10 + (int)capability, id, capability.ToString(), (short)capability, 40 + id, (short)LinkedEntityKind.SisVehicle);
        }

        /// <summary>
        /// Turns a device into one line: type name, Id, ExtId and IsConfigured, then each
        /// capability as type@entity id, then each child in brackets, built recursively. For
        /// example, device 6 gives "DTSTerminalDevicePSP25Impl 6 T-6 True
        /// DTSTerminalDeviceGPSPSP25Impl@46".
        /// </summary>
        static string Describe(IDevice device)
        {
            return device.GetType().Name + " " + device.Id + " " + device.ExtId + " " + device.IsConfigured +
                string.Concat(device.CapabilityList.Select(c => " " + c.GetType().Name + "@" + c.LinkedEntity.Id)) +
                string.Concat(device.ChildDevices.Select(d => " [" + Describe(d) + "]"));
        }

        [Fact]
        public void DeviceManager25_BuildsEachServiceKindWithItsTerminalAndCapabilities_FromTheDatabase()
        {
            // Four root services, each with one terminal. The GPS kind inserted for each terminal
            // comes back as a type specific to that terminal, as the expected strings show.
            Device(1, null, DeviceKind.ElteService, typeof(ElteDeviceGALNENIA25Impl), "S1");
            Device(2, 1, DeviceKind.ElteTerm, typeof(ElteTerminalDeviceGALNENIA25Impl), "E-1", DeviceCapabilityKind.GPS, DeviceCapabilityKind.Navigate);
            Device(3, null, DeviceKind.DTGService, typeof(DTGDevicePSP25Impl), "S3");
            Device(4, 3, DeviceKind.DTGTerm, typeof(DTGTerminalDevicePSP25Impl), "G-4", DeviceCapabilityKind.GPS, DeviceCapabilityKind.Navigate);
            Device(5, null, DeviceKind.DTSService, typeof(DTSDevicePSP25Impl), "S5");
            Device(6, 5, DeviceKind.DTSTerm, typeof(DTSTerminalDevicePSP25Impl), "T-6", DeviceCapabilityKind.GPS);
            Device(7, null, DeviceKind.AndroidService, typeof(AndroidDevicePSP25Impl), "S7");
            Device(8, 7, DeviceKind.AndroidTerm, typeof(AndroidTerminalDevicePSP25Impl), "A-8", DeviceCapabilityKind.GPS, DeviceCapabilityKind.Navigate);

            // The Firebird 2.5 path's manager: the driver templates, then each root row cloned from
            // its template and loaded with its children from the XML the manager makes of the rows.
            DeviceManager25Impl manager = new DeviceManager25Impl();

            // Assert.Equal on sequences also compares order, so the manager must list these roots
            // in the order of their ids.
            Assert.Equal(new[]
            {
                "ElteDeviceGALNENIA25Impl 1 S1 True [ElteTerminalDeviceGALNENIA25Impl 2 E-1 True ElteTerminalDeviceGPSPSP25Impl@42 ElteTerminalDeviceNavigateGALNENIA25Impl@42]",
                "DTGDevicePSP25Impl 3 S3 True [DTGTerminalDevicePSP25Impl 4 G-4 True DTGTerminalDeviceGPSPSP25Impl@44 DTGTerminalDeviceNavigatePSP25Impl@44]",
                "DTSDevicePSP25Impl 5 S5 True [DTSTerminalDevicePSP25Impl 6 T-6 True DTSTerminalDeviceGPSPSP25Impl@46]",
                "AndroidDevicePSP25Impl 7 S7 True [AndroidTerminalDevicePSP25Impl 8 A-8 True AVLUGPS@48 AVLUNavigate@48]",
            }, manager.DeviceList.Where(d => d.Id < 100).Select(Describe)); // the seed's own DTG service stands beside them
        }

        [Fact]
        public void GenerateQR_ShowsTheTerminalsConfiguration_EncryptedUnderItsId()
        {
            // The logged user, units and parameters as the start sequence sets them up.
            DataFramework.LoggedUser = ((IServicesFactory)DataFramework.ServicesFactory).GetUsersService().LoginUserDetails("admin", "admin", "MapaSTv3", false, "1.0");
            DataFramework.GenericDictionaryFramework = new Obvetor.ObraTix.DictionaryFrameworks.Implementation.GenericDictionaryFrameworkImpl();
            DataFramework.OUDictionaryFramework = new Obvetor.ObraTix.DictionaryFrameworks.Implementation.OUDictionaryFrameworkImpl();
            DataFramework.SystemParameters = new Obvetor.ObraTix.GUIFramework.SystemParameters();
            // The AVLU address parameter is stored for unit 1000001, and the client row has login
            // "term"; both are expected in the decrypted text.
            Sql("INSERT INTO SWD_OU_SYSTEM_DATA (ID, OU_ID, PARAM_NAME, PARAM_STRING_VALUE) VALUES (1, 1000001, 'avluExternalAddress', 'avlu.example:8443')");
            Sql("INSERT INTO SWD_DEV_AVLU_CLIENTS (ID, LOGIN, \"KEY\", F_ENABLED) VALUES (5, 'term', 'k3y', 'Y')");

            // The Android terminal's configuration form (the one with the QR code button), a
            // client chosen and the terminal's IMEI typed in.
            AndroidTerminalDeviceGALNENIA30Impl device = new AndroidTerminalDeviceGALNENIA30Impl(null, DictionaryFramework.XACC, provider.GetDBAccess(), null);
            string qr = null;
            // The form is shown before its private controls are read and set through Field.
            using (AndroidTerminalDeviceGALNENIA30ConfigForm configForm = new AndroidTerminalDeviceGALNENIA30ConfigForm(device, new List<IDevice>()))
            {
                configForm.Show();
                DeviceTerminalConfig config = Field<DeviceTerminalConfig>(configForm, "deviceCfg");
                ComboBoxEdit clients = Field<ComboBoxEdit>(config, "comboBoxClient");
                // Selects the client whose Login is "term"; Single throws if the combo holds no
                // such client or more than one.
                clients.EditValue = clients.Properties.Items.Cast<AVLUClient>().Single(c => c.Login == "term");
                Field<TextEdit>(config, "textEditExtId").Text = "356938035643809";
                // If the click opens a modal form, that form's message loop still runs this
                // WinForms timer. The timer closes each modal form it finds and records either the
                // QR control's text or, for any other form, "shown: " followed by the form's
                // title.
                Timer timer = new Timer { Interval = 200 };
                timer.Tick += (s, e) =>
                {
                    foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
                    {
                        qr = form is QRCodeForm ? Field<BarCodeControl>(form, "barCodeControl").Text : "shown: " + form.Text;
                        form.Close();
                    }
                };
                timer.Start();
                Field<SimpleButton>(config, "simpleButtonGenerateQR").PerformClick();
                // The timer is disposed after the click returns, so it stops firing once the form
                // work is done.
                timer.Dispose();
            }

            // The terminal reads it back with the key made of its own IMEI.
            Aes aes = new AesCryptoServiceProvider
            {
                KeySize = 256, Key = SHA256.Create().ComputeHash(Encoding.UTF8.GetBytes("356938035643809")),
                IV = Encoding.UTF8.GetBytes("IV_PLACEHOLDER__"), Mode = CipherMode.CFB, Padding = PaddingMode.Zeros
            };
            // If any other modal form appeared, such as a message box, the test fails here with
            // its title.
            Assert.DoesNotContain("shown: ", qr);
            byte[] cipher = Convert.FromBase64String(qr);
            // Zero padding leaves trailing NUL characters after the text, and TrimEnd removes them
            // before the comparison.
            string clear = Encoding.UTF8.GetString(aes.CreateDecryptor().TransformFinalBlock(cipher, 0, cipher.Length)).TrimEnd('\0');
            // IMEI, client login and key, the user's unit number, the AVLU server's address.
            Assert.Equal(string.Join(Environment.NewLine, "356938035643809", "term", "k3y", "1", "avlu.example:8443"), clear);
        }

        /// <summary>
        /// Reads a private instance field by reflection. GetField returns null for an unknown name,
        /// which makes GetValue throw, and a wrong T fails the cast.
        /// </summary>
        static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);
        }
    }
}
