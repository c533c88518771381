using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Obvetor.DBAccess.Implementation;
using Obvetor.ObraTix;
using Obvetor.ObraTix.GUIFramework;
using Obvetor.Tests.Database;
using Obvetor.XACCv3;
using Xacs;
using Xunit;

namespace Obvetor.Tests.Gui
{
    /// <summary>
    /// The login step of the start sequence (026 SystemSequence) on the Firebird 2.5 path, against the
    /// XACS stand-in and a database made from database/NN_*.sql: the sequence shows its login form
    /// (ExecuteStartSequence returns with the form up) and the test fills it and presses Login.
    /// </summary>
    public class LoginSequenceTests : IDisposable
    {
        readonly TestDatabase db = TestDatabase.Create();
        readonly XacsServer xacs;

        public LoginSequenceTests()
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
        public void SeedUser_IsAccepted_WrongPassword_IsRefused()
        {
            // The program runs as an executable and its forms read the entry assembly (the window
            // icon); the runner's test domain has none, so the login runs in a domain given one.
            AppDomain domain = AppDomain.CreateDomain("login", null, AppDomain.CurrentDomain.SetupInformation);
            try
            {
                // Without arguments the stand-in only prints its usage and returns.
                domain.ExecuteAssembly(typeof(XacsServer).Assembly.Location);
                LoginRun run = (LoginRun)domain.CreateInstanceAndUnwrap(typeof(LoginRun).Assembly.FullName, typeof(LoginRun).FullName);
                string[] results = run.Login(xacs.Port, "wrong", "admin");

                Assert.Equal("shown", results[0]);
                Assert.Equal("refused: Błąd logowania...", results[1]);
                Assert.Equal("accepted: admin", results[2]);
            }
            finally
            {
                AppDomain.Unload(domain);
            }
        }

        [Fact]
        public void MapClient_ShowsItsMainWindow_AfterLogin()
        {
            // The program's own start: the map client's main window and form types.
            // The domain is left loaded: unloading it once the map's core has run in it crashes mono
            // (SIGSEGV) in the next test that runs the map's core.
            AppDomain domain = AppDomain.CreateDomain("map", null, AppDomain.CurrentDomain.SetupInformation);
            domain.ExecuteAssembly(typeof(XacsServer).Assembly.Location);
            LoginRun run = (LoginRun)domain.CreateInstanceAndUnwrap(typeof(LoginRun).Assembly.FullName, typeof(LoginRun).FullName);
            string[] results = run.LoginMap(xacs.Port, "wrong", "admin");

            Assert.Equal("shown", results[0]);
            Assert.Equal("refused: Błąd logowania...", results[1]);
            Assert.Equal("accepted: admin", results[2]);
            Assert.Equal("main window: MapMainForm", results[3]);
        }
    }

    /// <summary>A main window that shows nothing of its own.</summary>
    public class BareMainForm : MainForm
    {
    }

    /// <summary>The client's form types: the framework's (negative) ones are read from its base, as a
    /// client's own set (the map's GalneniaGeoFormType) is built.</summary>
    public class BareFormTypes : ObvetorFormType
    {
    }

    /// <summary>Runs the sequence and the login form in the domain it is created in.</summary>
    public class LoginRun : MarshalByRefObject
    {
        readonly List<string> captions = new List<string>();

        public string[] Login(int xacsPort, params string[] passwords)
        {
            return Run(() => new SystemSequence<BareMainForm, BareFormTypes>(XClientType.Mapa), xacsPort, passwords);
        }

        /// <summary>The map client's sequence, as its Main makes it.</summary>
        public string[] LoginMap(int xacsPort, params string[] passwords)
        {
            Obvetor.Geo.Common.Framework.GeoFramework.ApplicationInfo = new Obvetor.Geo.Common.Framework.ApplicationInfo(Application.ProductVersion, Application.StartupPath);
            return Run(() => new SystemSequence<Obvetor.MapaSTv3.MapMainForm, Obvetor.MapaSTv3.Gui.Forms.GalneniaGeoFormType>(XClientType.Mapa), xacsPort, passwords);
        }

        string[] Run(Func<ISystemSequence> createSequence, int xacsPort, string[] passwords)
        {
            // main_settings.xml where the sequence looks for it (the common data folder without its
            // version part): XACS on this machine, the Firebird 2.5 path.
            int length = FileVersionInfo.GetVersionInfo(Application.ExecutablePath).FileVersion.Length;
            string settingsFile = Application.CommonAppDataPath.Substring(0, Application.CommonAppDataPath.Length - length) + "main_settings.xml";
            File.WriteAllText(settingsFile, Obvetor.XACCv3.Frames.XMLSerializationUtility.SerializeObject(
                new Obvetor.ObraTix.GUIFramework.SystemSequence.SystemSequenceSettings { XacsIp = "127.0.0.1", XacsPort = xacsPort, ProviderKind = ObvetorDBProviderKind.Firebird25 }));
            List<string> results = new List<string>();
            try
            {
                ISystemSequence sequence = createSequence();
                // The program's start hands the sequence to the framework.
                Framework.SystemSequence = sequence;
                bool shown = false;
                WithDialogsClosed(() => shown = sequence.ExecuteStartSequence());
                results.Add(shown ? "shown" : "not shown: " + string.Join(" | ", captions));
                LoginForm form = Application.OpenForms.OfType<LoginForm>().FirstOrDefault();
                if (form == null)
                {
                    return results.ToArray();
                }

                foreach (string password in passwords)
                {
                    captions.Clear();
                    Field<TextEdit>(form, "textEditLogin").Text = "admin";
                    Field<TextEdit>(form, "textEditPassword").Text = password;
                    WithDialogsClosed(() => Field<SimpleButton>(form, "simpleButtonLogin").PerformClick());
                    results.Add(Framework.LoggedUser != null ? "accepted: " + Framework.LoggedUser.Login : "refused: " + string.Join(" | ", captions));
                }
                results.Add("main window: " + (sequence.MainForm != null && sequence.MainForm.Visible ? sequence.MainForm.GetType().Name : "none " + string.Join(" | ", captions)));
                AfterLogin(sequence.MainForm, results);
                WithDialogsClosed(() => sequence.ExecuteStopSequence());
                // The program's process ends there; here the window stays and its thread (the test's)
                // pumps no more: the calls waiting on it run, and it goes (a map's refresh timer
                // would wait on it for ever, holding the thread pool).
                Application.DoEvents();
                sequence.MainForm?.Dispose();
            }
            finally
            {
                File.Delete(settingsFile);
            }
            return results.ToArray();
        }

        /// <summary>A job on the main window the login leaves up (its results follow the login's).</summary>
        protected virtual void AfterLogin(Form mainForm, List<string> results)
        {
        }

        static T Field<T>(LoginForm form, string name)
        {
            return (T)typeof(LoginForm).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
        }

        /// <summary>Closes every form shown modally while the action runs (message boxes), keeping its caption.</summary>
        void WithDialogsClosed(Action action)
        {
            Timer timer = new Timer { Interval = 200 };
            timer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                {
                    if (f.Modal)
                    {
                        captions.Add(f.Text);
                        f.Close();
                    }
                }
            };
            timer.Start();
            try
            {
                action();
            }
            finally
            {
                timer.Stop();
                timer.Dispose();
            }
        }
    }
}
