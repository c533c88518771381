/*
 * Runs the sign-in dialog: a login click sends the typed name and password to the users service
 * and, depending on the returned record, rejects the attempt, closes the form with a signed-in
 * user, or asks whether to force out a session of the same user elsewhere. A forced sign-in sends
 * a command 11 system frame through the XACC client, creating and opening that client first if
 * Framework.XACC is null, and then repeats the service call with its force flag set to true.
 * Holding Ctrl+Alt while clicking login with both fields empty deletes or edits the local settings
 * file instead and exits the application.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Obvetor.ObraTix.Services.Facade.Users;
using Obvetor.Shared.ACC;
using Obvetor.ObraTix.Services.Facade;
using Obvetor.XACCv3;

namespace Obvetor.ObraTix.GUIFramework
{
  /// <summary>
  /// Logowanie do systemu
  /// </summary>
  public partial class LoginForm : ObvetorForm
  {
    /// <summary>
    /// Fetched again on each login click and reused for the forced retry within the same click.
    /// </summary>
    private IUsersService usersService; //Serwis obsługujący użytkowników systemu
    AutoResetEvent threadBlocker = new AutoResetEvent(false);

    /// <summary>
    /// XACS endpoint used only when this form has to create and open a new XACC client during a
    /// forced sign-in.
    /// </summary>
    private String xacsIP;
    private Int32 xacsPort;
    /// <summary>
    /// Also sent to the users service as a string with every login call.
    /// </summary>
    private XClientType clientType;

    public LoginForm(String xacsIP, Int32 xacsPort, XClientType clientType)
    {
      InitializeComponent();
      this.xacsIP = xacsIP;
      this.xacsPort = xacsPort;
      this.clientType = clientType;
    }

    /// <summary>
    /// Fixed form type identifier; MainForm returns -6.
    /// </summary>
    public override int FormType { get { return -5; } }

    /// <summary>
    /// Start zarządzania stanem stowrzonego formatki
    /// </summary>
    protected override void InitializeStateManager()
    {
      // Only marks the form as loaded; unlike MainForm, no StateManager is created, so no layout
      // settings are saved for this dialog.
      this.FormLoaded = true;
    }

    private void SimpleButtonLogin_Click(object sender, EventArgs e)
    {
      // Maintenance path: both fields must be empty and both Ctrl and Alt held at the moment of
      // the click; otherwise the normal login runs.
      if (String.IsNullOrEmpty(this.textEditLogin.Text) && String.IsNullOrEmpty(this.textEditPassword.Text) && (Control.ModifierKeys & Keys.Control) != 0 && (Control.ModifierKeys & Keys.Alt) != 0)
      {
        int verLength = System.Diagnostics.FileVersionInfo.GetVersionInfo(System.Windows.Forms.Application.ExecutablePath).FileVersion.Length;
        string path = Application.CommonAppDataPath.Substring(0, Application.CommonAppDataPath.Length - verLength);
        // Yes deletes, No opens the file in Notepad, and Cancel falls through with nothing done
        // and the form still usable.
        DialogResult result = XtraMessageBox.Show("Czy chcesz skasować (Tak) czy edytować (Nie) plik konfiguracyjny ?\n\nUwaga po operacji edycji lub usunięcia system zostanie zamknięty!", "Konfiguracja", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
        if (result == DialogResult.Yes)
        {
          try
          {
            // The stop sequence and exit run only if the delete did not throw; on failure the
            // error box is shown and the application keeps running.
            System.IO.File.Delete(path + "main_settings.xml");
            Framework.SystemSequence.ExecuteStopSequence();
            Application.Exit();
          }
          catch
          {
            XtraMessageBox.Show("Błąd usuwania pliku konfiguracyjnego", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
          }
        }
        else if (result == DialogResult.No)
        {
          try
          {
            // Notepad is started without waiting for it, so the application stops right after
            // launching the editor.
            System.Diagnostics.Process.Start(Environment.SystemDirectory + "\\notepad.exe", "\"" + path + "main_settings.xml\"");
            Framework.SystemSequence.ExecuteStopSequence();
            Application.Exit();
          }
          catch
          {
            XtraMessageBox.Show("Błąd edycji pliku konfiguracyjnego", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
          }
        }
      }
      else
      {
        // blokada wszystkich elementów tak aby nie można było wysyłać żądań logowania
        labelControlLoginMsg.Text = "Trwa logowanie...";
        // Fields are disabled and the message overlay shown before the blocking service call;
        // DoEvents lets the form repaint first.
        SetEnabled(false);
        Application.DoEvents();

        DataFramework.LoggedUserRecord loggedUser = null;
        
        usersService = Framework.ServicesFactory.GetUsersService();
        
        try
        {
          // First attempt with the force flag false, so an existing session elsewhere is reported
          // through AlreadyLogined instead of being replaced.
          loggedUser = usersService.LoginUserDetails(this.textEditLogin.Text, this.textEditPassword.Text, clientType.ToString(), false, Application.ProductVersion);
        }
        catch (Exception ace)
        {
          // After a service error loggedUser stays null and the flow continues as a failed
          // sign-in.
          ErrorForm ef = new ErrorForm(ace);
          ef.ShowDialog();
        }

        // Jeżeli dane użytkownika zostaną zwrócone to system logujemy
        if (loggedUser != null)
        {
          // A record with UserId -1 ends the attempt silently: no message, only the inputs are
          // re-enabled.
          if(loggedUser.UserId != -1)
            DataFramework.LoggedUser = loggedUser;
          else
          {
            DataFramework.LoggedUser = null;
            SetEnabled(true);
            return;
          }  
          
        }
        else
          // W przeciwnym razie wyświetlamy informację i pozwalamy na ponowne wprowadzanie danych
          DataFramework.LoggedUser = null;


        if (Framework.LoggedUser != null)
        {
          // The user already has a session elsewhere, so a confirmation is required before forcing
          // it out.
          if (Framework.LoggedUser.AlreadyLogined)
          {
            if (XtraMessageBox.Show("Użytkownik \"" + Framework.LoggedUser.UserName + "\" jest już zalogowany na innym stanowisku.\nCzy na pewno chcesz się zalogować ? (spowoduje to wylogowanie z innego stanowiska)", "Podwójne logowanie", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
            {
              if (Framework.XACC == null)
              {
                // Firebird setups get an AccAdapter; other providers get an XACCv3 client that
                // carries the user name, id, OU id and product version.
                if (Framework.FactoryProvider.DBProviderKind == Obvetor.DBAccess.Implementation.ObvetorDBProviderKind.Firebird)
                  DictionaryFrameworks.DictionaryFramework.XACC = new AccAdapter(Framework.LoggedUser.UserName, clientType, Framework.LoggedUser.UserId);
                else
                {
                  DictionaryFrameworks.DictionaryFramework.XACC = new Obvetor.XACCv3.XACC(clientType);
                  DictionaryFrameworks.DictionaryFramework.XACC.ClientUsername = Framework.LoggedUser.UserName;
                  DictionaryFrameworks.DictionaryFramework.XACC.ClientUserId = Framework.LoggedUser.UserId;
                  DictionaryFrameworks.DictionaryFramework.XACC.ClientOuId = Framework.LoggedUser.OUId;
                  DictionaryFrameworks.DictionaryFramework.XACC.AdditionalInfo = System.Windows.Forms.Application.ProductVersion;
                }
                // Handlers are attached before Open, so the logout frame sent from
                // XACC_ConnectionEstablished goes out once the connection is up.
                Framework.XACC.ExceptionOccured += new ACCErrorEventHandler(XACC_ExceptionOccured);
                Framework.XACC.ConnectionEstablished += new ACCNotifyEventHandler(XACC_ConnectionEstablished);
                Framework.XACC.RemoteAddress = xacsIP;
                Framework.XACC.RemotePort = xacsPort;

                Framework.XACC.ClientGrups.Add(-1);
                Framework.XACC.Open();

                // blokada wszystkich elementów tak aby nie można było wysyłać żądań logowania
                labelControlLoginMsg.Text = "Trwa logowanie...";
                Application.DoEvents();

                try
                {
                  //Jezeli trwa wymuszone logowanie to losowanie sesji musi sie udac w przeciwnym wypadku
                  //wyjatek i wylogowanie
                  DataFramework.LoggedUser = usersService.LoginUserDetails(this.textEditLogin.Text, this.textEditPassword.Text, clientType.ToString(), true, Application.ProductVersion);
                }
                catch (Exception exc) //Nieznany wyjątek
                {
                  DataFramework.LoggedUser = null;
                  ErrorForm ef = new ErrorForm(exc);
                  ef.ShowDialog();
                }

                // With a user set the close goes through; if the forced attempt failed,
                // LoginForm_FormClosing lets CloseSystem decide instead.
                Close();
              }
              else
              {
                // A client is already connected, so the logout frame is sent at once instead of
                // from the connection event.
                SendSessionLogoutRequest();

                try
                {
                  //Jezeli trwa wymuszone logowanie to losowanie sesji musi sie udac w przeciwnym wypadku
                  //wyjatek i wylogowanie
                  DataFramework.LoggedUser = usersService.LoginUserDetails(this.textEditLogin.Text, this.textEditPassword.Text, clientType.ToString(), true, Application.ProductVersion);
                }
                catch (Exception exc) //Nieznany wyjątek
                {
                  DataFramework.LoggedUser = null;
                  ErrorForm ef = new ErrorForm(exc);
                  ef.ShowDialog();
                }

                Close();
              }
            }
            else
            {
              // Declining the forced sign-in leaves the form open for another attempt with no user
              // set.
              SetEnabled(true);
              DataFramework.LoggedUser = null;
            }
          }
          else
          {
            Close();
          }
        }
        else
        {
          // Reached for a null record or a service error.
          XtraMessageBox.Show("Nieprawidłowy login lub hasło użytkownika!", "Błąd logowania...", MessageBoxButtons.OK, MessageBoxIcon.Warning);
          //Zdejmuje stan,z wszystkich elementów, który został im przypisany, tak aby użytkownik mógł wprowadzać żądane dane ponownie
          SetEnabled(true);
          // Focus and selection go to the password so only that field has to be retyped.
          this.textEditPassword.Focus();
          this.textEditPassword.SelectAll();
        }
      }
    }

    private void SetEnabled(Boolean enabled)
    {
      this.textEditLogin.Enabled = enabled;
      this.textEditPassword.Enabled = enabled;
      this.simpleButtonCancel.Enabled = enabled;
      this.simpleButtonLogin.Enabled = enabled;
      this.labelControlPass.Enabled = enabled;
      this.labelControlUser.Enabled = enabled;
      // The message label overlaps the input fields, so it is shown and brought to the front only
      // while the inputs are disabled.
      this.labelControlLoginMsg.Visible = !enabled;
      if (!enabled) this.labelControlLoginMsg.BringToFront();
    }

    /// <summary>
    /// Wysyłanie ramki SystemFrame z informacją o wymuszeniu logowania
    /// </summary>
    private void SendSessionLogoutRequest()
    {
      Obvetor.XACCv3.Frames.XSystemFrame.XSystemData frData = new Obvetor.XACCv3.Frames.XSystemFrame.XSystemData();

      // Command 11 is the frame MainForm.ProcessSystemFrame treats as a logout when its user id
      // and client type match its own session.
      frData.CommandNumber = 11;

      // Reads Framework.LoggedUser, so it must be called after the first login call has set the
      // user.
      frData.MainClient.UserID = Framework.LoggedUser.UserId;
      frData.MainClient.SenderAdditionalInfo = "wymuszone logowanie";
      Framework.XACC.Send(frData, 255);
    }

    private void XACC_ConnectionEstablished(object sender, EventArgs eventArgs)
    {
      //Wysłanie ramki SystemFrame 
      this.SendSessionLogoutRequest();
    }

    /// <summary>
    /// Przechwytywanie wyjątków xacsa
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="eventArgs"></param>
    private void XACC_ExceptionOccured(object sender, Obvetor.XACCv3.ExceptionEventArgs eventArgs)
    {
      // The exception is always logged, and its inner exception too when present.
      DataFramework.Logger.Error(eventArgs.Exception);
      if (eventArgs.Exception.InnerException != null)
        DataFramework.Logger.Error(eventArgs.Exception.InnerException);

      // Bad-frame exceptions from either ACC library are only logged; any other exception ends the
      // application.
      if (!(eventArgs.Exception is Obvetor.Shared.ACC.BadFrameException) && !(eventArgs.Exception is Obvetor.XACCv3.Exceptions.BadFrameException))
      {
        if (Framework.SystemSequence != null && Framework.SystemSequence.MainForm != null)
        {
          // Raised off the UI thread, the message and stop sequence are marshalled to MainForm
          // through XACC_ErrorEventHandler, and the return keeps the stop sequence from running
          // twice.
          if (Framework.SystemSequence.MainForm.InvokeRequired)
          {
            Framework.SystemSequence.MainForm.Invoke(new EventHandler(XACC_ErrorEventHandler));
            return;
          }
          else
            XtraMessageBox.Show(Framework.SystemSequence.MainForm, "Nastąpiło zerwanie połączenia z serwerem XACS!\nAplikacja " + Application.ProductName + " musi zostać zamknięta...", "Błąd połączenia...", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
        else
          XtraMessageBox.Show("Nastąpiło zerwanie połączenia z serwerem XACS!\nAplikacja " + Application.ProductName + " musi zostać zamknięta...", "Błąd połączenia...", MessageBoxButtons.OK, MessageBoxIcon.Error);

        Framework.SystemSequence.ExecuteStopSequence();
      }
    }

    /// <summary>
    /// UI-thread half of XACC_ExceptionOccured: shows the connection-lost message owned by
    /// MainForm, then stops the system.
    /// </summary>
    private void XACC_ErrorEventHandler(object sender, EventArgs eventArgs)
    {
      XtraMessageBox.Show(Framework.SystemSequence.MainForm, "Nastąpiło zerwanie połączenia z serwerem XACS!\nAplikacja " + Application.ProductName + " musi zostać zamknięta...", "Błąd połączenia...", MessageBoxButtons.OK, MessageBoxIcon.Error);
      Framework.SystemSequence.ExecuteStopSequence();
    }

    private void SimpleButtonCancel_Click(object sender, EventArgs e)
    {
      this.CloseSystem();
    }

    private void LoginForm_FormClosing(object sender, FormClosingEventArgs e)
    {
      // Closing with no signed-in user, outside a logout and not from Application.Exit, is allowed
      // only if CloseSystem returns true; the maintenance path exits through Application.Exit and
      // skips this check.
      if (Framework.LoggedUser == null && !this.LoggingOut && e.CloseReason != CloseReason.ApplicationExitCall)
      {
        e.Cancel = !this.CloseSystem();
      }
    }
  }
}
