/*
 * Runs the login form against a fresh Firebird test database inside an application domain that has
 * been given an entry assembly. The test checks that pressing Login with both fields empty raises
 * an error box, logs no user in, and leaves the form shown with its fields enabled. The test
 * creates the domain, executes the XacsServer assembly there and calls EmptyLoginRun through a
 * proxy. EmptyLoginRun sets the data framework's static factories to the database and fills the
 * form's fields by reflection. It then clicks Login while a timer closes modal dialogs, and their
 * captions become part of the compared string.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using FirebirdSql.Data.FirebirdClient;
using Obvetor.DBAccess.Implementation;
using Obvetor.ObraTix;
using Obvetor.ObraTix.DAOFirebird25.Factory;
using Obvetor.ObraTix.GUIFramework;
using Obvetor.ObraTix.ServicesFirebird25.Factory;
using Obvetor.Tests.Database;
using Obvetor.XACCv3;
using Xacs;
using Xunit;
using Timer = System.Windows.Forms.Timer;

namespace Obvetor.Tests.Gui
{
    /// <summary>
    /// The login form (026) against a Firebird database from the scripts. Its forms read the entry
    /// assembly, so it runs in a domain given one (as in LoginSequenceTests).
    /// </summary>
    public class LoginFormTests
    {
        [Fact]
        public void EmptyLogin_IsRefused_AndTheFormStaysOpenForAnotherTry()
        {
            // The new domain copies this domain's setup, so it resolves the test assemblies from
            // the same base directory.
            AppDomain domain = AppDomain.CreateDomain("login-form", null, AppDomain.CurrentDomain.SetupInformation);
            try
            {
                // ExecuteAssembly runs synchronously, so the domain has its entry assembly before
                // the run object below is created in it.
                domain.ExecuteAssembly(typeof(XacsServer).Assembly.Location);
                // EmptyLoginRun derives from MarshalByRefObject, so the object lives in the new
                // domain and only its string result crosses back.
                EmptyLoginRun run = (EmptyLoginRun)domain.CreateInstanceAndUnwrap(typeof(EmptyLoginRun).Assembly.FullName, typeof(EmptyLoginRun).FullName);

                // The wrong login box, no user logged in, the form still up with its fields enabled.
                Assert.Equal("Błąd logowania... | user: none | shown: True | enabled: True", run.PressLoginWithEmptyFields());
            }
            finally
            {
                // Unloading sits in finally, so the domain goes even when the assertion fails.
                AppDomain.Unload(domain);
            }
        }
    }

    /// <summary>Runs the login form in the domain it is created in.</summary>
    public class EmptyLoginRun : MarshalByRefObject
    {
        public string PressLoginWithEmptyFields()
        {
            using (TestDatabase db = TestDatabase.Create())
            {
                FbConnectionStringBuilder cs = db.Builder();
                // The database is named as host:path and DataSource is cleared, so the host comes
                // only from that string.
                cs.Database = string.Format("{0}:{1}", TestDatabase.Host, db.Path);
                cs.DataSource = null;
                ObvetorDBAccess access = new ObvetorDBAccess(ObvetorDBProviderKind.Firebird25, cs, true);
                access.Initialize();
                try
                {
                    // The static factories are set before the form exists and cleared again in
                    // finally, so no later code in this domain keeps this database's access.
                    DataFramework.DAOFactory = new DAOFactoryFirebird25Impl(access);
                    DataFramework.DBProd = 1;
                    DataFramework.ServicesFactory = new ServiceFactoryFirebird25Impl(access, DataFramework.DAOFactory);

                    LoginForm form = new LoginForm("127.0.0.1", 0, XClientType.Mapa);
                    form.Show();
                    Field<TextEdit>(form, "textEditLogin").Text = "";
                    Field<TextEdit>(form, "textEditPassword").Text = "";
                    // Both fields are empty here, so the click's message box is closed by the
                    // timer and its caption is returned.
                    List<string> captions = WithDialogsClosed(() => Field<SimpleButton>(form, "simpleButtonLogin").PerformClick());
                    // For a single refused try, the string reads: the caption, then "user: none",
                    // then the form's Visible and the login field's Enabled, all joined by " | ".
                    string result = string.Join(" | ", captions) + " | user: " + (Framework.LoggedUser == null ? "none" : Framework.LoggedUser.Login) +
                        " | shown: " + form.Visible + " | enabled: " + Field<TextEdit>(form, "textEditLogin").Enabled;
                    // Disposing may raise dialogs as well, so it runs under the closer; those
                    // captions are discarded.
                    WithDialogsClosed(form.Dispose);
                    return result;
                }
                finally
                {
                    DataFramework.LoggedUser = null;
                    DataFramework.ServicesFactory = null;
                    DataFramework.DAOFactory = null;
                    access.Close();
                    // Clearing the pools leaves no pooled connection to the test database once the
                    // run ends.
                    FbConnection.ClearAllPools();
                }
            }
        }

        static T Field<T>(LoginForm form, string name)
        {
            // GetField looks only at LoginForm's own non-public instance fields; a wrong name
            // makes it return null and the call throw NullReferenceException.
            return (T)typeof(LoginForm).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
        }

        /// <summary>Closes every form shown modally while the action runs (message boxes), giving their captions.</summary>
        static List<string> WithDialogsClosed(Action action)
        {
            List<string> captions = new List<string>();
            // A Windows Forms timer ticks on this thread only while a message loop pumps, such as
            // the modal loop of a message box the action raises.
            using (Timer timer = new Timer { Interval = 200 })
            {
                timer.Tick += (s, e) =>
                {
                    // The forms are copied to a list first, because closing one changes
                    // Application.OpenForms during the loop.
                    foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
                    {
                        captions.Add(f.Text);
                        f.Close();
                    }
                };
                timer.Start();
                action();
            }
            return captions;
        }
    }
}
