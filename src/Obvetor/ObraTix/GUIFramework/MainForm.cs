/*
 * Main application window, which receives XACC system frames and ends the current session when a
 * command 11 frame names this user and client type, the frame LoginForm sends during a forced
 * sign-in. It subscribes in the constructor and unsubscribes in OnClosed. On a normal close it
 * saves the layout through its StateManager and lets CloseSystem decide whether the window may
 * close.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Docking;
using DevExpress.XtraTab;
using DevExpress.XtraEditors;
using Obvetor.XACCv3.Exceptions;
using Obvetor.Shared.ACC;
using static Obvetor.XACCv3.Frames.XSystemFrame;
using Obvetor.XACCv3;
using Obvetor.XACCv3.Frames;

namespace Obvetor.ObraTix.GUIFramework
{
  /// <summary>
  /// Jest to główna forma aplkikacji zawierające wszystkie komponenty w których wyświetlane są dodatkowe forumatki
  /// </summary>
  public partial class MainForm : ObvetorForm
  {
    /// <summary>
    /// Defaults to true.
    /// </summary>
    private bool changeDockOnRestore = true;

    /// <summary>
    /// Właściwość określająca czy w przypadku przywracania stanu w polu docka automatycznie umieszczary jest zakłądka
    /// </summary>
    public bool ChangeDockOnRestore
    {
      get { return this.changeDockOnRestore; }
      set { this.changeDockOnRestore = value; }
    }

    public MainForm()
    {
      InitializeComponent();
      base.InitializeApplicationDesktopToolbar();
      // Dereferences Framework.XACC, so the client must exist before a MainForm is constructed.
      Framework.XACC.AddSubscription(XCommandClass.System, new ACCNewFrameEventHandler(ProcessSystemFrame));
    }

    public override int FormType { get { return -6; } }

    protected override void InitializeStateManager()
    {
      // Restored layouts raise UserSettingsRestored, which is handled here.
      this.StateManager = new StateManager(this, null, false);
      ///Dodatkowa obsługa zdarzenia StweManager UserSettingsRestored spowodowana umieszczaniem paneli na głównym oknie docka
      this.StateManager.UserSettingsRestored += new EventHandler(StateManager_UserSettingsRestored);
    }

    protected void InitializeOpenWindowsManager(Bar openWindowsBar, BarSubItem openWindowsMenu)
    {
      // Hands the given bar and menu to the shared manager of open windows.
      Framework.OpenWindowsManager.SetUpManager(openWindowsBar, openWindowsMenu); //menu okien otwartch
    }


    protected override void OnClosed(EventArgs e)
    {
      if (Framework.XACC != null)
      {
        // Skipped when no client exists, so closing works even if the XACC client was never
        // created.
        Framework.XACC.RemoveSubscription(new ACCNewFrameEventHandler(ProcessSystemFrame));
      }
      base.OnClosed(e);
    }

    private void ProcessSystemFrame(object sender, FrameDataEventArgs eventArgs)
    {
      // Only command 11 is handled; every other system frame is ignored.
      if (eventArgs.FrameData.CommandNumber == 11)
      {
        // Obsluga ramki wylogowania
        if (((XSystemData)eventArgs.FrameData).MainClient.UserID == Framework.LoggedUser.UserId &&
            ((XSystemData)eventArgs.FrameData).MainClient.ClientType == Framework.XACC.ClientType)
        {
          // Logs out first, then shows the sender's IP address and the reason text, e.g. the
          // forced-login note set by LoginForm.
          Framework.SystemSequence.LogOut();
          XtraMessageBox.Show("Zostałeś wylogowany (adres ip: " + ((XSystemData)eventArgs.FrameData).MainClient.SenderIPAddress + ", powód: " + ((XSystemData)eventArgs.FrameData).MainClient.SenderAdditionalInfo + ").");
        }
      }
    }

    private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
    {
      // For Application.Exit, OnClosed is called directly so the frame subscription is still
      // removed; otherwise, unless a logout is running, the layout is saved before CloseSystem
      // decides.
      if (e.CloseReason != CloseReason.ApplicationExitCall)
      {
        if (!this.LoggingOut)
        {
          ///Zapisana żostaje konfiguracja interfejsu użytkownika
          if (StateManager != null) this.StateManager.SaveUserSettings(); // ZAPIS STANU
          e.Cancel = !this.CloseSystem();
        }
      }
      else this.OnClosed(EventArgs.Empty);
    }

    private void MainForm_Shown(object sender, EventArgs e)
    {
      // Gives the window focus and puts it on top when it is first shown.
      Activate();
      BringToFront();
    }
  }
}
