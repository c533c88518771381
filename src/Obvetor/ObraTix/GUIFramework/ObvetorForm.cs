/*
 * Provides a common base form for the application's windows, built on ApplicationDesktopToolbar.
 * It registers each instance with Framework.OpenWindowsManager, keeps the matching toolbar
 * button's caption, hint, visibility and pressed state in step with the form, and removes the form
 * from the manager when it closes. It runs background work through ObvetorBackgroundWorker:
 * CreateBackgroundWorker builds a worker and records it in currentWorkerList,
 * StartBackgroundWorker attaches a ProgressPanel and starts it, and BackgroundWorkerCompleted runs
 * the caller's completion method, closes the panel and drops the worker from the list. FormLoaded
 * combines the load flag with workerFinished, and CheckIfCanExit uses it to block closing the
 * system while any managed form is still loading. A StateManager created in the Load handler saves
 * and restores user settings, and two static image lists supply grid icons.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using Obvetor.ObraTix.Model.Entities.BSIS;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraBars.Docking;
using Obvetor.ObraTix.Model.Entities.OU;
using WinShellLib;


namespace Obvetor.ObraTix.GUIFramework
{
  public class ObvetorForm : ApplicationDesktopToolbar
  {

    /// <summary>
    /// BackgroundWorker that also carries what BackgroundWorkerCompleted needs afterwards: the
    /// caller's completion callback, the progress panel to close, and two flags that choose the
    /// completion order and whether the form closes.
    /// </summary>
    public class ObvetorBackgroundWorker : BackgroundWorker
    {
      /// <summary>
      /// Stored here instead of being subscribed to RunWorkerCompleted, so that
      /// BackgroundWorkerCompleted decides whether it runs before or after the progress panel is
      /// closed.
      /// </summary>
      private RunWorkerCompletedEventHandler completedMethod;
      /// <summary>
      /// Set by StartBackgroundWorker and reset to null once BackgroundWorkerCompleted has closed
      /// the panel.
      /// </summary>
      private ProgressPanel progressPanel;
      private bool completeMethodWithShield = false;
      private bool closeFormAfterExecution = false;

      /// <summary>
      /// Metoda wykonania po zakończeniu pracy wątku
      /// </summary>
      public RunWorkerCompletedEventHandler CompletedMethod
      {
        get { return completedMethod; }
        set { completedMethod = value; }
      }

      /// <summary>
      /// Kontrolka paska postępu wykonywanej operacji
      /// </summary>
      public ProgressPanel ProgressPanel
      {
        get { return progressPanel; }
        set { progressPanel = value; }
      }

      /// <summary>
      /// Czy metoda wykonania po zakończeniu pracy wątku, powinna być wykonana z wyłączonymi kontrolkami formularza
      /// </summary>
      public bool CompleteMethodWithShield
      {
        get { return completeMethodWithShield; }
        set { completeMethodWithShield = value; }
      }

      /// <summary>
      /// Czy formularz ma zostać zamknięty po zakończonej pracy wątku
      /// </summary>
      public bool CloseFormAfterExecution
      {
        get { return closeFormAfterExecution; }
        set { closeFormAfterExecution = value; }
      }
    }

    #region Zmienne składowe i właściwości
    /// <summary>
    /// Built lazily on the first read of IconCollection and then shared by every form.
    /// </summary>
    private static ImageList iconCollection;
    public static ImageList IconCollection
    {
      get
      {
        // The first read fills the list through SetUpIconList, and every later read returns the
        // same instance.
        if (ObvetorForm.iconCollection == null)
          SetUpIconList();
        return ObvetorForm.iconCollection;
      }
    }

    //lista ikon z grafikami do nagłówka kolumny ustalonej szerokości, w kolejności obrazów z komponentu ImageList formularza.
    public static ImageList FixedColumnsIconCollection
    {
      get
      {
        // Each read builds a new ImageList from the same resource as imageListFixedColumns. The
        // list is not added to components, so the form's Dispose does not release it.
        ImageList icolIconCollection = new ImageList();

        System.ComponentModel.ComponentResourceManager resources = new BlankComponentResourceManager(typeof(ObvetorForm));
        icolIconCollection.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListFixedColumns.ImageStream")));
        icolIconCollection.TransparentColor = System.Drawing.Color.Magenta;
        icolIconCollection.Images.SetKeyName(0, String.Empty);
        icolIconCollection.Images.SetKeyName(1, String.Empty);
        icolIconCollection.Images.SetKeyName(2, String.Empty);
        return icolIconCollection;
      }
    }



    private string toolBarCaption;
    private string toolBarHint;
    private bool toolBarVisible;
    /// <summary>
    /// Stays null until the Load handler calls InitializeStateManager, so RestoreUserSettings and
    /// SaveUserSettings do nothing before that point.
    /// </summary>
    private StateManager stateManager;
    private bool loggingOut;
    private bool formLoaded;

    private System.ComponentModel.IContainer components;
    private System.Windows.Forms.ImageList imageListFixedColumns;

    #region Wątki
    /// <summary>
    /// Holds the workers started through CreateBackgroundWorker until each one completes;
    /// CheckProgressPanelVisibility walks this list.
    /// </summary>
    private List<ObvetorBackgroundWorker> currentWorkerList = new List<ObvetorBackgroundWorker>();
    /// <summary>
    /// Cleared by StartBackgroundWorker and set back to true in BackgroundWorkerCompleted;
    /// FormLoaded reads it.
    /// </summary>
    private bool workerFinished = true;
    #endregion

    public bool LoggingOut
    {
      get { return loggingOut; }
      // Setting true calls OnLoggingOut every time, even if the flag was already true. CloseSystem
      // refuses to close while the flag is set.
      set
      {
        loggingOut = value;
        if (value)
          OnLoggingOut();
      }
    }
    public bool FormLoaded
    {
      // A form that has not been created yet counts as loaded. Example: Created with formLoaded
      // false gives false; formLoaded true while a worker is running also gives false, because
      // workerFinished is false.
      get { return (formLoaded || !this.Created) && workerFinished; }
      set { formLoaded = value; }
    }

    /// <summary>
    /// Set by the Activated handler and cleared by the Deactivate handler.
    /// </summary>
    private bool isActive;
    public bool IsActive
    {
      get { return isActive; }
    }

    /// <summary>
    /// Property odczytujące typ formularza. Typ używany dla ikon paska operacji.
    /// Musi być przesłanianiony w klasach pochodnych.
    /// </summary>
    public virtual int FormType
    {
      // The base form has no type, so reading this without an override throws.
      get { throw new NotImplementedException("Brak implementacji property FormType !"); }
    }
    protected bool WorkerFinished
    {
      get { return workerFinished; }
    }
    protected string ToolBarCaption
    {
      get { return toolBarCaption; }
      // Each setter below stores the value and forwards it straight to OpenWindowsManager so the
      // form's toolbar button shows it.
      set
      {
        toolBarCaption = value;
        Framework.OpenWindowsManager.ChangeButtonCaption(this, toolBarCaption);
      }
    }

    protected string ToolBarHint
    {
      get { return toolBarHint; }
      set
      {
        toolBarHint = value;
        Framework.OpenWindowsManager.ChangeButtonHint(this, toolBarHint);
      }
    }

    protected bool ToolBarVisible
    {
      get { return toolBarVisible; }
      set
      {
        toolBarVisible = value;
        Framework.OpenWindowsManager.ChangeButtonVisible(this, toolBarVisible);
      }
    }

    protected StateManager StateManager
    {
      get { return stateManager; }
      set { stateManager = value; }
    }
    #endregion


    public ObvetorForm()
    {
      // InitializeComponent runs first because it wires the Load, Activated and other handlers
      // this class depends on.
      InitializeComponent();
      // dodawanie formy do menedżera okien
      if (!DesignMode)
      {
        // Registration with the window manager is skipped in the designer and when no manager
        // exists.
        if (Framework.OpenWindowsManager != null)
          Framework.OpenWindowsManager.AddForm(this);

        Icon = Framework.GetAppIcon();

        if (Framework.ContextSensitiveHelp != null)
        {
          Framework.ContextSensitiveHelp.SetContextHelpKeyword(this);
        }
      }
    }

    /// <summary>
    /// Metoda zwraca liste wszystkich komponentow (bezpośrednich i pośrednich) dla danej kontrolki.
    /// </summary>
    /// <typeparam name="ControlType">Typ komponentu.</typeparam>
    /// <param name="parent">Kontrolka macierzysta.</param>
    /// <returns>Lista komponentow (bezpośrednich i pośrednich) dla danej kontrolki.</returns>
    public static List<System.Windows.Forms.Control> GetChildComponents<ControlType>(System.Windows.Forms.Control parent)
    {
      List<System.Windows.Forms.Control> childList = new List<System.Windows.Forms.Control>();
      // Walks depth first from the last child to the first, adding a matching control before its
      // own descendants, and descends into non-matching controls too. Example: children A
      // (matching, containing matching A1) and B (matching) give B, A, A1.
      for (int i = (parent.Controls.Count - 1); i >= 0; i--)
      {
        if (parent.Controls[i] is ControlType)
        {
          childList.Add(parent.Controls[i]);
        }
        childList.AddRange(GetChildComponents<ControlType>(parent.Controls[i]));
      }
      return childList;
    }

    #region Wątki

    public void CheckProgressPanelVisibility()
    {
      foreach (ObvetorForm.ObvetorBackgroundWorker abr in this.currentWorkerList)
      {
        // Panels already disposed or being disposed are skipped, because calling into them would
        // touch a released control.
        if (abr.ProgressPanel != null && (!abr.ProgressPanel.IsDisposed) && (!abr.ProgressPanel.Disposing))
          abr.ProgressPanel.CheckProgressPanelVisibility();

      }
    }
    #endregion

    public void RestoreUserSettings()
    {
      if (stateManager != null)
        stateManager.RestoreUserSettings();
    }
    public void SaveUserSettings()
    {
      if (stateManager != null)
        stateManager.SaveUserSettings();
    }

    /// <summary>
    /// Called from the Load handler right after the StateManager is created; derived forms override
    /// it.
    /// </summary>
    public virtual void CheckPermissions() { }

    #region DockManager state.
    /// <summary>
    /// Metoda nadpisywana w klasach pochodnych, która zwraca obiekt przechowujący informacje o stanie formularza
    /// </summary>
    public virtual String GetCustomStateObject() { return null; }

    /// <summary>
    /// Metoda nadpisywana w klasach pochodnych, która przywraca stan ustawień lokalnych formularza zapisany w XML
    /// </summary>
    /// <param name="xml">Dane w XMLU</param>
    public virtual void ApplyCustomStateObject(string xml) { }

    /// <summary>
    /// Metoda wykonywana po przywróceniu ustawień lokalnych
    /// </summary>
    public virtual void OnUserSettingsRestored() { }
    #endregion

    #region Function

    /// <summary>
    /// Only creates the worker and does not start it. It is recorded in currentWorkerList right
    /// away, so it counts in CheckProgressPanelVisibility even before StartBackgroundWorker is
    /// called.
    /// </summary>
    public ObvetorBackgroundWorker CreateBackgroundWorker(DoWorkEventHandler workMethod, RunWorkerCompletedEventHandler completedMethod)
    {
      ObvetorBackgroundWorker abr = new ObvetorBackgroundWorker();
      currentWorkerList.Add(abr);
      abr.WorkerReportsProgress = true;
      abr.WorkerSupportsCancellation = true;
      abr.CompletedMethod = completedMethod;
      // The caller's work method becomes the DoWork handler, while the caller's completion method
      // is only stored, so that BackgroundWorkerCompleted is the only RunWorkerCompleted handler.
      abr.DoWork += new DoWorkEventHandler(workMethod.Invoke);
      abr.RunWorkerCompleted += new RunWorkerCompletedEventHandler(BackgroundWorkerCompleted);
      return abr;
    }
    /// <summary>
    /// Metoda uruchamia wątek tła dla formularza.
    /// </summary>
    /// <param name="bw">Instancja obiektu dziedziczącego po BackgroundWorker</param>
    /// <param name="workerArgument">Argument przekazywany do watku</param>
    /// <param name="progressText">Tekst wyświetlany na pasku postępu</param>
    /// <param name="useMarquee">Czy tryb ProgressBar w trybie Marqee</param>
    /// <param name="showCancelButton">Określa czy ma się wyświetlić przycisk do anulowania</param>
    /// <param name="closeFormAfterExecution">Czy formularz ma zostać zamknięty po zakończonej pracy wątku</param>
    /// <param name="completeMethodWithShield">Czy metoda wykonania po zakończeniu pracy wątku, powinna być wykonana z wyłączonymi kontrolkami formularza (przydatne, gdy użytkownik ma pozostać wciąż na formularzu po zakończeniu wątków zadań)</param>
    /// <returns>Instancja paska postępu</returns>
    public ProgressPanel StartBackgroundWorker(ObvetorBackgroundWorker bw, Object workerArgument, String progressText, bool useMarquee, bool completeMethodWithShield, bool showCancelButton, bool closeFormAfterExecution)
    {
      // Cleared before the worker starts, so FormLoaded turns false and CheckIfCanExit blocks
      // closing until BackgroundWorkerCompleted sets it back.
      workerFinished = false;
      bw.CompleteMethodWithShield = completeMethodWithShield;
      bw.CloseFormAfterExecution = closeFormAfterExecution;
      // The panel is created before RunWorkerAsync so that progress reports and the completion
      // handler always have a panel to update or close.
      bw.ProgressPanel = new ProgressPanel(this, bw, progressText, useMarquee, showCancelButton);
      // In marquee mode the bar has no percentage, so ProgressChanged is wired only for
      // determinate progress.
      if (!useMarquee)
      {
        bw.WorkerReportsProgress = true;
        bw.ProgressChanged += new ProgressChangedEventHandler(bw.ProgressPanel.BackgroundWorkerProgressChanged);
      }
      bw.WorkerSupportsCancellation = true;
      // RunWorkerAsync throws InvalidOperationException if this worker is already busy, so a
      // single worker must not be started twice while it runs.
      bw.RunWorkerAsync(workerArgument);
      return bw.ProgressPanel;
    }

    protected virtual void OnLoggingOut() { }

    protected string GetShiftText()
    {
      // Formats the stored current-shift parameter for display. The user is the linked BSISUser's
      // name, otherwise the modifier's login, otherwise "?".
      SystemParameter<Int16> parameter = Framework.SystemParameters.GetParameter<Int16>(SystemParameterKind.ouActualShift);
      String user = string.Empty;
      if (parameter != null)
        user = parameter.Modifier != null && parameter.Modifier.BSISUser != null ? parameter.Modifier.BSISUser.Name : (parameter.Modifier != null ? parameter.Modifier.Login : "?");
      // Without a parameter the shift, date and hour are "?" while the user stays empty, giving
      // "(Zmiana ? otwarta ? o godz. ?, przez )". With shift 2 it gives "(Zmiana 2 otwarta
      // dd-MM-yyyy o godz. HH:mm, przez name)".
      String shift = parameter != null ? parameter.Value.ToString() : "?";
      String date = parameter != null ? parameter.Modified.ToString("dd-MM-yyyy") : "?";
      String hour = parameter != null ? parameter.Modified.ToString("HH:mm") : "?";

      return string.Format("(Zmiana {0} otwarta {1} o godz. {2}, przez {3})", shift, date, hour, user);
    }

    protected void SetColumnsAllowShowHide(GridView gridView, bool allowShowHide)
    {
      // Applies the same flag to every column in the view, which controls whether the user can
      // hide or show that column.
      foreach (GridColumn column in gridView.Columns)
        column.OptionsColumn.AllowShowHide = allowShowHide;
    }

    #endregion

    #region Overriding
    /// <summary>
    /// Zmiana ustawienia widoczności formularza (zabezpieczenie dla zamkniętych klasyczną metodą ("X") lub Alt+F4).
    /// </summary>
    /// <param name="value">Parametr, który decyduje o widoczności formularza.</param>
    protected override void SetVisibleCore(bool value)
    {
      // Only attempts to show a form that is disposing or disposed are dropped; hiding still goes
      // through to the base class.
      if (value && (this.Disposing || this.IsDisposed)) // zabezpiecznie przed pokazaniem okna, które zostało już zamknięte
      {
        return;
      }

      base.SetVisibleCore(value);
    }

    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }
    #endregion

    #region State manager initialization
    protected virtual void InitializeStateManager()
    {
      // Subscribing here routes the manager's restore event to the OnUserSettingsRestored hook. An
      // override that does not call this base method must subscribe itself to keep that hook
      // firing.
      this.stateManager = new StateManager(this, null);
      this.stateManager.UserSettingsRestored += new EventHandler(StateManager_UserSettingsRestored);
    }
    #endregion

    #region Background Worker

    protected ObvetorBackgroundWorker CreateAndStartBackgroundWorker(DoWorkEventHandler workMethod, RunWorkerCompletedEventHandler completedMethod, Object workerArgument, String progressText, bool useMarquee)
    {
      // The shorter overloads fill in defaults: completion method with shield true, no cancel
      // button, and the form stays open.
      return CreateAndStartBackgroundWorker(workMethod, completedMethod, workerArgument, progressText, useMarquee, true, false, false);
    }

    protected ObvetorBackgroundWorker CreateAndStartBackgroundWorker(DoWorkEventHandler workMethod, RunWorkerCompletedEventHandler completedMethod, Object workerArgument, String progressText, bool useMarquee, bool completeMethodWithShield)
    {
      return CreateAndStartBackgroundWorker(workMethod, completedMethod, workerArgument, progressText, useMarquee, completeMethodWithShield, false, false);
    }

    protected ObvetorBackgroundWorker CreateAndStartBackgroundWorker(DoWorkEventHandler workMethod, RunWorkerCompletedEventHandler completedMethod, Object workerArgument, String progressText, bool useMarquee, bool completeMethodWithShield, bool showCancelButton)
    {
      return CreateAndStartBackgroundWorker(workMethod, completedMethod, workerArgument, progressText, useMarquee, completeMethodWithShield, showCancelButton, false);
    }

    protected ObvetorBackgroundWorker CreateAndStartBackgroundWorker(DoWorkEventHandler workMethod, RunWorkerCompletedEventHandler completedMethod, Object workerArgument, String progressText, bool useMarquee, bool completeMethodWithShield, bool showCancelButton, bool closeFormAfterExecution)
    {
      ObvetorBackgroundWorker abw = CreateBackgroundWorker(workMethod, completedMethod);
      // Redundant with CreateBackgroundWorker and StartBackgroundWorker, which both already enable
      // cancellation.
      abw.WorkerSupportsCancellation = true;
      StartBackgroundWorker(abw, workerArgument, progressText, useMarquee, completeMethodWithShield, showCancelButton, closeFormAfterExecution);
      return abw;
    }

    #endregion

    /// <summary>
    /// The order is: check that no form is loading, ask the user, give up if a logout is in
    /// progress, and only then run the stop sequence. Returns true only when the stop sequence has
    /// been executed.
    /// </summary>
    protected bool CloseSystem()
    {
      //sprawdza czy można zamknąć formatkę
      if (!CheckIfCanExit())
        return false;

      if (XtraMessageBox.Show(this, "Czy na pewno chcesz zamknąć system ?", "Zamykanie systemu...", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
      {
        if (loggingOut)
          return false;

        Framework.SystemSequence.ExecuteStopSequence();

        return true;
      }
      else
        return false;
    }

    protected bool CheckIfCanExit()
    {
      if (Framework.OpenWindowsManager != null)
      {
        // Includes this form. Forms with no StateManager yet, meaning their Load handler has not
        // run, are skipped; the first loading form found is named in the message and closing is
        // refused.
        foreach (ObvetorForm form in Framework.OpenWindowsManager.GetAllOpenForms())
        {
          if (form.stateManager != null && !form.FormLoaded)
          {
            XtraMessageBox.Show(
              "Trwa ładowanie formularza \"" + form.Text + "\".\nProszę zaczekać aż wszystkie okna zostaną załadowane.",
              "Informacja",
              MessageBoxButtons.OK,
              MessageBoxIcon.Information);
            return false;
          }
        }
      }
      return true;
    }

    #region Events
    protected void StateManager_UserSettingsRestored(object sender, EventArgs e)
    {
      OnUserSettingsRestored();
    }
    #endregion

    #region Tworzenie listy ikon
    private static void SetUpIconList()
    {
      ObvetorForm.iconCollection = new ImageList();
      Assembly assembly = Assembly.GetExecutingAssembly();
      // The position in this array becomes the image key: "BigGreenBall_16.png" gets key "0" and
      // "ArrowsColour_16.png" gets key "8". Inserting a name anywhere but the end shifts the keys
      // of all later icons.
      String[] iconNames ={
        "BigGreenBall_16.png",
        "BigGreenBallCross_16.png",
        "BigGreenBallSmallCross_16.png",
        "BigRedBall_16.png",
        "BigRedSquare_16.png",
        "BigGreenSquare_16.png",
        "BigGreenSquareCross_16.png",
        "BigGreenSquareSmallCross_16.png",
        "ArrowsColour_16.png",
        "SmallGreenBall_16.png",
        "SmallGreenBallCross_16.png",
        "SmallGreenBallSmallCross_16.png",
        "SmallRedBall_16.png",
        "SmallRedSquare_16.png",
        "SmallGreenSquare_16.png",
        "SmallGreenSquareCross_16.png",
        "SmallGreenSquareSmallCross_16.png",
        "BigRedCross_16.png",
        "exclamation.png",
        "tick.png",
        "question.png",
        "BigGreenBallSmallCrossYellowArrow_16.png",
        "BigGreenBallYellowArrow_16.png",
        "BigGreenSquareSmallCrossYellowArrow_16.png",
        "BigGreenSquareYellowArrow_16.png",
        "SmallGreenBallSmallCrossYellowArrow_16.png",
        "SmallGreenBallYellowArrow_16.png",
        "SmallGreenSquareSmallCrossYellowArrow_16.png",
        "SmallGreenSquareYellowArrow_16.png",
        "BigGreyBall_16.png",
        "SmallGreyBall_16.png",
        "BigYellowBall_16.png",
        "BigYellowSquare_16.png",
        "SmallYellowBall_16.png",
        "SmallYellowSquare_16.png",
        "BigBlueBall_16.png",
        "BigBlueSquare_16.png",
        "SmallBlueBall_16.png",
        "SmallBlueSquare_16.png",
        "BigRedBallSmallCross_16.png",
        "BigRedSquareSmallCross_16.png",
        "SmallRedBallSmallCross_16.png",
        "SmallRedSquareSmallCross_16.png",
        "BigYellowBallSmallCross_16.png",
        "BigYellowSquareSmallCross_16.png",
        "SmallYellowBallSmallCross_16.png",
        "SmallYellowSquareSmallCross_16.png",
        "BigBlueBallSmallCross_16.png",
        "BigBlueSquareSmallCross_16.png",
        "SmallBlueBallSmallCross_16.png",
        "SmallBlueSquareSmallCross_16.png",
        "zadanie.png",
        "BigGreenBallRadio_16.png",
        "BigGreenBallCrossRadio_16.png",
        "BigGreenBallSmallCrossRadio_16.png",
        "BigRedBallRadio_16.png",
        "BigRedSquareRadio_16.png",
        "BigGreenSquareRadio_16.png",
        "BigGreenSquareCrossRadio_16.png",
        "BigGreenSquareSmallCrossRadio_16.png",
        "ArrowsColourRadio_16.png",
        "SmallGreenBallRadio_16.png",
        "SmallGreenBallCrossRadio_16.png",
        "SmallGreenBallSmallCrossRadio_16.png",
        "SmallRedBallRadio_16.png",
        "SmallRedSquareRadio_16.png",
        "SmallGreenSquareRadio_16.png",
        "SmallGreenSquareCrossRadio_16.png",
        "SmallGreenSquareSmallCrossRadio_16.png",
        "BigRedCrossRadio_16.png",
        "BigGreenBallSmallCrossYellowArrowRadio_16.png",
        "BigGreenBallYellowArrowRadio_16.png",
        "BigGreenSquareSmallCrossYellowArrowRadio_16.png",
        "BigGreenSquareYellowArrowRadio_16.png",
        "SmallGreenBallSmallCrossYellowArrowRadio_16.png",
        "SmallGreenBallYellowArrowRadio_16.png",
        "SmallGreenSquareSmallCrossYellowArrowRadio_16.png",
        "SmallGreenSquareYellowArrowRadio_16.png",
        "BigGreyBallRadio_16.png",
        "SmallGreyBallRadio_16.png",
        "BigYellowBallRadio_16.png",
        "BigYellowSquareRadio_16.png",
        "SmallYellowBallRadio_16.png",
        "SmallYellowSquareRadio_16.png",
        "BigBlueBallRadio_16.png",
        "BigBlueSquareRadio_16.png",
        "SmallBlueBallRadio_16.png",
        "SmallBlueSquareRadio_16.png",
        "BigRedBallSmallCrossRadio_16.png",
        "BigRedSquareSmallCrossRadio_16.png",
        "SmallRedBallSmallCrossRadio_16.png",
        "SmallRedSquareSmallCrossRadio_16.png",
        "BigYellowBallSmallCrossRadio_16.png",
        "BigYellowSquareSmallCrossRadio_16.png",
        "SmallYellowBallSmallCrossRadio_16.png",
        "SmallYellowSquareSmallCrossRadio_16.png",
        "BigBlueBallSmallCrossRadio_16.png",
        "BigBlueSquareSmallCrossRadio_16.png",
        "SmallBlueBallSmallCrossRadio_16.png",
        "SmallBlueSquareSmallCrossRadio_16.png",
        };
      for (int i = 0; i < iconNames.Length; i++)
        ObvetorForm.iconCollection.Images.Add(i.ToString(), System.Drawing.Image.FromStream(BlankResources.ImageStream(assembly, "Obvetor.ObraTix.GUIFramework.Icons." + iconNames[i])));

    }
    #endregion

    #region zdarzenia formularza

    private void BackgroundWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
    {
      // With the shield, the completion callback runs while the progress panel is still open, and
      // the panel is closed afterwards. Without it, the panel is closed first and the callback
      // runs after that.
      if ((sender as ObvetorForm.ObvetorBackgroundWorker).CompleteMethodWithShield)
      {
        try
        {
          // Worker errors are logged before the callback runs; the callback still receives e and
          // can check e.Error itself.
          if (e.Error != null)
            Framework.Logger.Error(e.Error);

          (sender as ObvetorForm.ObvetorBackgroundWorker).CompletedMethod.Invoke(sender, e);
        }
        finally
        {

          // The finally block runs even if the callback throws, so the worker always leaves the
          // list and workerFinished always returns to true.
          this.currentWorkerList.Remove(sender as ObvetorBackgroundWorker);
          if ((sender as ObvetorForm.ObvetorBackgroundWorker).ProgressPanel != null)
          {
            (sender as ObvetorForm.ObvetorBackgroundWorker).ProgressPanel.Close();
            (sender as ObvetorForm.ObvetorBackgroundWorker).ProgressPanel = null;
          }
          workerFinished = true;

          //gdy wszystko przebiegło poprawnie i nie było anulowane.
          if (!e.Cancelled && e.Error == null && (sender as ObvetorForm.ObvetorBackgroundWorker).CloseFormAfterExecution)
          {
            this.Close();
          }
        }
      }
      else
      {
        try
        {
          if (e.Error != null)
            Framework.Logger.Error(e.Error);
          if ((sender as ObvetorForm.ObvetorBackgroundWorker).ProgressPanel != null)
          {
            (sender as ObvetorForm.ObvetorBackgroundWorker).ProgressPanel.Close();
            (sender as ObvetorForm.ObvetorBackgroundWorker).ProgressPanel = null;
          }
          (sender as ObvetorForm.ObvetorBackgroundWorker).CompletedMethod.Invoke(sender, e);
        }
        finally
        {
          // Same cleanup as in the shielded branch; here the panel has already been closed inside
          // the try block.
          this.currentWorkerList.Remove(sender as ObvetorBackgroundWorker);

          workerFinished = true;

          if (!e.Cancelled && e.Error == null && (sender as ObvetorForm.ObvetorBackgroundWorker).CloseFormAfterExecution)
          {
            this.Close();
          }
        }

      }
    }
    private void ObvetorForm_Activated(object sender, EventArgs e)
    {
      if (!DesignMode)
      {
        isActive = true;

        // Marks this form's toolbar button as active, but only when the form has a visible toolbar
        // button.
        if (Framework.OpenWindowsManager != null && toolBarVisible)
        {
          Framework.OpenWindowsManager.ChangeButtonState(this, true);
        }
        // Drop-downs use the whole virtual screen only while the main form is active; for any
        // other form the setting is switched off.
        DevExpress.Utils.ControlUtils.UseVirtualScreenForDropDown = (Framework.OpenWindowsManager != null && this == Framework.OpenWindowsManager.MainForm);
      }
    }

    private void ObvetorForm_Deactivate(object sender, EventArgs e)
    {
      if (!DesignMode)
      {
        isActive = false;
      }
    }

    private void ObvetorForm_VisibleChanged(object sender, EventArgs e)
    {
      // Keeps the toolbar button's visibility matching the form, but only for forms that show a
      // toolbar button.
      if (!DesignMode && Framework.OpenWindowsManager != null && toolBarVisible)
      {
        Framework.OpenWindowsManager.ChangeButtonVisible(this, this.Visible);
      }
    }

    private void ObvetorForm_FormClosed(object sender, FormClosedEventArgs e)
    {
      if (!DesignMode && Framework.OpenWindowsManager != null)
      {
        // Unregisters the form so the window manager no longer lists it in GetAllOpenForms.
        Framework.OpenWindowsManager.RemoveForm(this);
      }
    }

    private void ObvetorForm_Load(object sender, EventArgs e)
    {
      if (!DesignMode)
      {
        // The StateManager must exist before CheckPermissions and any settings restore, which is
        // why it is created here rather than in the constructor.
        InitializeStateManager();
        CheckPermissions();
      }
    }

    private void ObvetorForm_Shown(object sender, EventArgs e)
    {
      if (!DesignMode && Framework.ShowFormType)
      {
        // Prefixes the caption with the form's help keyword; this runs once per Shown, so the
        // prefix is added a single time.
        this.Text = Framework.ContextSensitiveHelp.GetHelpKeyword(this) + ": " + this.Text;
      }
    }

    #endregion

    #region Windows Form Designer generated code
    /// <summary>
    /// Designer-generated setup: loads the fixed-column images from resources and wires the form
    /// events to the handlers above.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new BlankComponentResourceManager(typeof(ObvetorForm));
      this.imageListFixedColumns = new System.Windows.Forms.ImageList(this.components);
      this.SuspendLayout();
      // 
      // imageListFixedColumns
      // 
      this.imageListFixedColumns.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListFixedColumns.ImageStream")));
      this.imageListFixedColumns.TransparentColor = System.Drawing.Color.Magenta;
      this.imageListFixedColumns.Images.SetKeyName(0, "");
      this.imageListFixedColumns.Images.SetKeyName(1, "");
      this.imageListFixedColumns.Images.SetKeyName(2, "");
      // 
      // ObvetorForm
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(292, 266);
      this.Name = "ObvetorForm";
      this.Deactivate += new System.EventHandler(this.ObvetorForm_Deactivate);
      this.Load += new System.EventHandler(this.ObvetorForm_Load);
      this.Shown += new System.EventHandler(this.ObvetorForm_Shown);
      this.Activated += new System.EventHandler(this.ObvetorForm_Activated);
      this.VisibleChanged += new System.EventHandler(this.ObvetorForm_VisibleChanged);
      this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.ObvetorForm_FormClosed);
      this.ResumeLayout(false);
    }
    #endregion
  }
}
