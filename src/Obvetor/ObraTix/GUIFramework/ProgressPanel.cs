/*
 * Shows a borderless, semi-transparent form over its owner form's client area while a
 * BackgroundWorker runs, with a label, a plain or marquee progress bar and an optional cancel
 * button. The constructor subscribes to events of the owner and, when the owner is nested, of the
 * outermost control in its parent chain, so the overlay follows their size, position, visibility
 * and activation. Close removes those same handlers before closing. Progress arrives through
 * BackgroundWorkerProgressChanged. Closing the owner is either blocked or turned into a
 * cancellation request through a Yes/No prompt.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;

namespace Obvetor.ObraTix.GUIFramework
{
  public class ProgressPanel : DevExpress.XtraEditors.XtraForm
  {
    /// <summary>
    /// Lets ChangeLabelText re-run itself on the UI thread through Invoke.
    /// </summary>
    private delegate void ChangeLabelTextEventHandler(string text);

    /// <summary>
    /// Gap in pixels between the bar and the label above it, and between the bar and the button
    /// below it.
    /// </summary>
    private const int ControlsDistance = 5;

    private System.ComponentModel.BackgroundWorker backgroundWorker;
    private bool useMarquee;
    /// <summary>
    /// The last control reached by walking up the owner's Parent chain, cast to ObvetorForm; it is
    /// the owner itself when the owner has no parent.
    /// </summary>
    private ObvetorForm formParent;
    /// <summary>
    /// Set by Close; the handlers check it so the overlay is no longer moved or shown once closing
    /// has begun.
    /// </summary>
    private bool closeStarted;
    /// <summary>
    /// Tracks whether the overlay itself is active, so it stays visible when it, rather than
    /// formParent, holds focus.
    /// </summary>
    private bool isActive;

    private System.ComponentModel.IContainer components;
    private DevExpress.XtraEditors.ProgressBarControl progressBarControl;
    private DevExpress.XtraEditors.LabelControl labelControlText;
    private DevExpress.XtraEditors.SimpleButton simpleButtonCancel;
    private DevExpress.XtraEditors.MarqueeProgressBarControl marqueeProgressBarControl;

    public ProgressPanel( ObvetorForm owner, System.ComponentModel.BackgroundWorker backgroundWorker,
                          string userText, bool useMarquee,
                          bool showCancelButton )
    {
      InitializeComponent();

      labelControlText.Text = userText;
      this.backgroundWorker = backgroundWorker;
      simpleButtonCancel.Visible = showCancelButton;

      Owner = owner;
      formParent = owner;
      Control control = owner;
      while( control.Parent != null )
      {
        control = control.Parent;
        formParent = control as ObvetorForm;
      }

      this.Activated += new EventHandler( ProgressPanel_Activated );
      this.Deactivate += new EventHandler( ProgressPanel_Deactivated );
      Owner.Resize += new EventHandler( Owner_Change );
      Owner.Move += new EventHandler( Owner_Change );
      Owner.FormClosing += new FormClosingEventHandler( Owner_FormClosing );
      Owner.Shown += new EventHandler( Owner_Shown );
      Owner.VisibleChanged += new EventHandler( Owner_VisibleChanged );
      // Locate uses screen coordinates, so for a nested owner the outer form's moves and resizes
      // and the owner's docking changes must also trigger relocation.
      if( !Owner.Equals( formParent ) )
      {
        Owner.DockChanged += new EventHandler( Owner_Change );
        formParent.Resize += new EventHandler( Owner_Change );
        formParent.Move += new EventHandler( Owner_Change );
        formParent.FormClosing += new FormClosingEventHandler( Owner_FormClosing );
        formParent.Activated += new EventHandler( Owner_VisibleChanged );
      }
      else
        Owner.Activated += new EventHandler( Owner_VisibleChanged );

      this.useMarquee = useMarquee;
      progressBarControl.Enabled = !useMarquee;
      progressBarControl.Visible = !useMarquee;
      marqueeProgressBarControl.Enabled = useMarquee;
      marqueeProgressBarControl.Visible = useMarquee;
      // Sized and placed before the first Show so it appears over the owner's client area.
      Locate();
      // Otherwise showing waits for Owner_Shown or a visibility check; activating formParent
      // afterwards returns focus from the overlay.
      if( Owner.Visible && formParent.IsActive )
      {
        Show();
        formParent.Activate();
      }
    }

    public void ChangeLabelText( string text )
    {
      if (this.InvokeRequired == true)
      {
        this.Invoke(new ChangeLabelTextEventHandler(this.ChangeLabelText), new object[] { text });
        return;
      }

      labelControlText.Text = text;
    }

    public void Close()
    {
      // Set first so handlers fired during the close do not relocate or reshow the form.
      closeStarted = true;
      if (Owner != null)
      {
        // Removal with new delegate instances works because delegates compare equal by target and
        // method.
        Owner.Resize -= new EventHandler(Owner_Change);
        Owner.Move -= new EventHandler(Owner_Change);
        Owner.FormClosing -= new FormClosingEventHandler(Owner_FormClosing);
        Owner.Shown -= new EventHandler(Owner_Shown);
        Owner.VisibleChanged -= new EventHandler(Owner_VisibleChanged);
        if (!Owner.Equals(formParent))
        {
          Owner.DockChanged -= new EventHandler(Owner_Change);
          formParent.Resize -= new EventHandler(Owner_Change);
          formParent.Move -= new EventHandler(Owner_Change);
          formParent.FormClosing -= new FormClosingEventHandler(Owner_FormClosing);
          formParent.Activated -= new EventHandler(Owner_VisibleChanged);
        }
        else
          Owner.Activated -= new EventHandler(Owner_VisibleChanged);
      }
      base.Close();
    }

    public void BackgroundWorkerProgressChanged( object sender, System.ComponentModel.ProgressChangedEventArgs e )
    {
      // In marquee mode this updates the hidden bar.
      if( !closeStarted )
        progressBarControl.Position = e.ProgressPercentage;
    }

    /// <summary>
    /// Returns true only on Yes; CancelAsync only requests cancellation, and the worker has to
    /// observe it.
    /// </summary>
    public bool CancelBackgroundWorkerProcess()
    {
      if( DevExpress.XtraEditors.XtraMessageBox.Show( "Wykryto proces pracujący w tle, czy chcesz go przerwać ?",
                                                      "Przerwanie działania procesu w tle",
                                                      MessageBoxButtons.YesNo,
                                                      MessageBoxIcon.Question ) == DialogResult.Yes )
      {
        backgroundWorker.CancelAsync();
        return true;
      }
      else
        return false;
    }

    public void CheckProgressPanelVisibility()
    {
      // Hides the overlay when the owner is hidden or when neither formParent nor the overlay is
      // active.
      if( !closeStarted && Owner != null )
        Visible = Owner.Visible && (formParent.IsActive || isActive);
    }

    private void ProgressPanel_Activated( object sender, EventArgs e )
    {
      isActive = true;
      CheckProgressPanelVisibility();
    }

    private void ProgressPanel_Deactivated( object sender, EventArgs e )
    {
      isActive = false;
    }

    private void Owner_Shown( object sender, EventArgs e )
    {
      if( !closeStarted && Owner != null )
      {
        Locate();
        Show();
        formParent.Activate();
      }
    }

    private void Owner_VisibleChanged( object sender, EventArgs e )
    {
      CheckProgressPanelVisibility();
    }

    private void Owner_Change( object sender, EventArgs e )
    {
      if( !closeStarted && Owner != null )
        Locate();
    }

    private void Owner_FormClosing( object sender, FormClosingEventArgs e )
    {
      // Logging out cancels without asking and lets the owner close; a loaded owner asks, and No
      // keeps it open; an owner not yet loaded can never close.
      if( Owner == null || (Owner as ObvetorForm).LoggingOut )
      {
        backgroundWorker.CancelAsync();
        e.Cancel = false;
      }
      else if( (Owner as ObvetorForm).FormLoaded )
        e.Cancel = !CancelBackgroundWorkerProcess();
      else
        e.Cancel = true;
    }

    private void Locate()
    {
      if (!closeStarted && Owner != null)
      {
        // The overlay is a separate top-level form, so it gets the owner's client rectangle
        // converted to screen coordinates.
        Bounds = Owner.RectangleToScreen(Owner.ClientRectangle);
        LocateControls();
      }
    }

    private void LocateControls()
    {
      Control control;
      if (!useMarquee)
        control = progressBarControl;
      else
        control = marqueeProgressBarControl;
      // With the designer client size 510x317 and a 322x18 bar: bar at (94,149), label Top
      // 149-13-5=131, button Left 416-55=361, Top 167+5=172.
      control.Location = new System.Drawing.Point((ClientRectangle.Width - control.Width) / 2,
                                                  (ClientRectangle.Height - control.Height) / 2);

      labelControlText.Left = control.Left;
      labelControlText.Top = control.Top - labelControlText.Height - ControlsDistance;

      simpleButtonCancel.Left = control.Right - simpleButtonCancel.Width;
      simpleButtonCancel.Top = control.Bottom + ControlsDistance;
    }

    private void SimpleButtonCancel_Click( object sender, EventArgs e )
    {
      // The result is ignored; the panel stays open until the worker finishes and the caller
      // closes it.
      CancelBackgroundWorkerProcess();
    }

    protected override void Dispose( bool disposing )
    {
      if( disposing && components != null )
        components.Dispose();
      base.Dispose( disposing );
    }

    /// <summary>
    /// Positions here are replaced by LocateControls; Opacity 0.7 lets the owner show through.
    /// </summary>
    private void InitializeComponent()
    {
      progressBarControl = new DevExpress.XtraEditors.ProgressBarControl();
      labelControlText = new DevExpress.XtraEditors.LabelControl();
      simpleButtonCancel = new DevExpress.XtraEditors.SimpleButton();
      marqueeProgressBarControl = new DevExpress.XtraEditors.MarqueeProgressBarControl();
      ((System.ComponentModel.ISupportInitialize)progressBarControl.Properties).BeginInit();
      ((System.ComponentModel.ISupportInitialize)marqueeProgressBarControl.Properties).BeginInit();
      SuspendLayout();

      progressBarControl.Location = new System.Drawing.Point( 37, 149 );
      progressBarControl.Name = "progressBarControl";
      progressBarControl.Size = new System.Drawing.Size( 322, 18 );
      progressBarControl.TabIndex = 1;

      labelControlText.Location = new System.Drawing.Point( 37, 130 );
      labelControlText.Name = "labelControlText";
      labelControlText.Size = new System.Drawing.Size( 79, 13 );
      labelControlText.TabIndex = 0;
      labelControlText.Text = "labelControlText";

      simpleButtonCancel.Location = new System.Drawing.Point( 365, 146 );
      simpleButtonCancel.Name = "simpleButtonCancel";
      simpleButtonCancel.Size = new System.Drawing.Size( 55, 23 );
      simpleButtonCancel.TabIndex = 2;
      simpleButtonCancel.Text = "Anuluj";
      simpleButtonCancel.Click += new EventHandler( SimpleButtonCancel_Click );

      marqueeProgressBarControl.EditValue = 0;
      marqueeProgressBarControl.Location = new System.Drawing.Point( 37, 149 );
      marqueeProgressBarControl.Name = "marqueeProgressBarControl";
      marqueeProgressBarControl.Size = new System.Drawing.Size( 322, 18 );
      marqueeProgressBarControl.TabIndex = 3;

      Appearance.BackColor = System.Drawing.Color.White;
      Appearance.Options.UseBackColor = true;
      ClientSize = new System.Drawing.Size( 510, 317 );
      ControlBox = false;
      Controls.Add( marqueeProgressBarControl );
      Controls.Add( progressBarControl );
      Controls.Add( labelControlText );
      Controls.Add( simpleButtonCancel );
      FormBorderStyle = FormBorderStyle.None;
      MaximizeBox = false;
      MinimizeBox = false;
      Name = "ProgressPanel";
      Opacity = 0.7;
      ShowInTaskbar = false;
      SizeGripStyle = SizeGripStyle.Hide;
      StartPosition = FormStartPosition.Manual;
      ((System.ComponentModel.ISupportInitialize)progressBarControl.Properties).EndInit();
      ((System.ComponentModel.ISupportInitialize)marqueeProgressBarControl.Properties).EndInit();
      ResumeLayout( false );
      PerformLayout();
    }
  }
}
