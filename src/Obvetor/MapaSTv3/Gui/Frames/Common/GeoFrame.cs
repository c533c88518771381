/*
 * Hosts a frame's content in pnlContainer above a fixed strip with OK and Cancel buttons, and
 * links itself to whatever form it sits on. Accept validates through the DXValidationProvider and
 * then sets the form's DialogResult to OK. Cancel closes the form if it is visible. Return and
 * Escape pressed in any child control lead to the same actions. When the parent form changes,
 * handlers move from the old form to the new one. After the form is shown, a timer fades or
 * collapses it while the cursor is outside the frame, and closing the form restores it. Derived
 * frames save and restore their state as XML by overriding the state type and the read and write
 * hooks.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Obvetor.Geo.Common;
using Obvetor.Geo.Common.Helpers;
using Obvetor.Geo.Common.Threading;
using Obvetor.Geo.Gui.Helpers;
using Obvetor.MapaSTv3.Core;
using Obvetor.MapaSTv3.Gui.Forms;
using DevExpress.Skins;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.DXErrorProvider;
using Obvetor.Geo.Gui.Controls.Editors;

namespace Obvetor.MapaSTv3.Gui.Frames.Common
{
	[System.ComponentModel.ToolboxItem(false)]
	public class GeoFrame : XtraUserControl
	{
		private DXValidationProvider validationProvider;
		private SplitPanelControl pnlSplitter;
		private SimpleButton btnOk;
		private LabelControl labSeparator;
		private SimpleButton btnCancel;

		/// <summary>
		/// Protected internal so derived frames and designers can put their content inside the fill
		/// area above the button strip.
		/// </summary>
		protected internal PanelControl pnlContainer;
		private string caption;
		private FormStartPosition parentFormStartPosition;
		private ButtonsPanelSettings buttonsPanelSettings;
		private ButtonSettings btnOkSettings;
		private ButtonSettings btnCancelSettings;
		/// <summary>
		/// Started in ParentForm_Shown and stopped in ParentForm_FormClosed, so it only ticks while
		/// a real parent form is open.
		/// </summary>
		private TimerSafe autoHideTimer;
		private bool autoFadeEnabled;
		private bool autoCollapseEnabled;
		/// <summary>
		/// Non-null exactly while the parent form is collapsed; it holds the size to restore.
		/// </summary>
		private Size? parentFormNormalSize;
		/// <summary>
		/// The form whose events are currently subscribed, kept so they can be unsubscribed when
		/// the frame moves to another form.
		/// </summary>
		private Form oldParentForm;

		public event EventHandler ButtonOkClick;

		public event EventHandler ButtonCancelClick;

		public event KeyEventHandler ChildControlKeyDown;

		public GeoFrame()
		{
			InitializeComponent();
			this.buttonsPanelSettings = new ButtonsPanelSettings(this.pnlSplitter);
			this.btnOkSettings = new ButtonSettings(this.btnOk);
			this.btnCancelSettings = new ButtonSettings(this.btnCancel);
			this.autoHideTimer = new TimerSafe("GeoFrameHideTimer", 500);
		}

		public string Caption
		{
			get { return caption; }
			set { caption = value; }
		}

		[System.ComponentModel.Browsable(false)]
		public IGeoForm GeoForm
		{
			// Null when the frame has no parent form or the form does not implement IGeoForm.
			get { return this.ParentForm as IGeoForm; }
		}

		/// <summary>
		/// Content serialization makes the designer write the settings object's properties, not
		/// replace the object.
		/// </summary>
		[System.ComponentModel.Category("Settings"), System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Content)]
		public ButtonsPanelSettings ButtonsPanelSettings
		{
			get { return buttonsPanelSettings; }
		}

		[System.ComponentModel.Category("Settings"), System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Content)]
		public ButtonSettings BtnOkSettings
		{
			get { return btnOkSettings; }
		}

		[System.ComponentModel.Category("Settings"), System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Content)]
		public ButtonSettings BtnCancelSettings
		{
			get { return btnCancelSettings; }
		}

		public FormStartPosition ParentFormStartPosition
		{
			get { return parentFormStartPosition; }
			set { parentFormStartPosition = value; }
		}

		public bool AutoFadeEnabled
		{
			get { return this.autoFadeEnabled; }
			set { this.autoFadeEnabled = value; }
		}

		public bool AutoCollapseEnabled
		{
			get { return this.autoCollapseEnabled; }
			set { this.autoCollapseEnabled = value; }
		}

		/// <summary>
		/// Matches the 200,80 set in InitializeComponent, so the designer does not write the value
		/// when it is unchanged.
		/// </summary>
		[System.ComponentModel.DefaultValue(typeof(Size), "200,80")]
		public override Size MinimumSize
		{
			get { return base.MinimumSize; }
			set { base.MinimumSize = value; }
		}

		[System.ComponentModel.Browsable(false)]
		public DXValidationProvider ValidationProvider
		{
			get { return this.validationProvider; }
		}

		protected virtual Size CollapsedSize
		{
			// Keeps the width and leaves only the non-client height. For example, a 400x300 form
			// with a 261-pixel-high client area collapses to 400x39.
			get { return new Size(this.ParentForm.Width, this.ParentForm.Size.Height - this.ParentForm.ClientSize.Height); }
		}

		public void ExecuteAction(GeoFrameAction action)
		{
			// Only Accept is gated by validation; Cancel always goes through.
			if (action == GeoFrameAction.Accept && ! this.ValidateControls())
				return;

			this.ExecuteActionCore(action);
		}

		protected virtual void ExecuteActionCore(GeoFrameAction action)
		{
			switch (action)
			{
				case GeoFrameAction.Accept:
					// On a modally shown form, setting DialogResult closes it, which raises
					// FormClosing, where validation runs a second time.
					ParentForm.DialogResult = DialogResult.OK;
					break;

				case GeoFrameAction.Cancel:
					if (ParentForm.Visible)
						ParentForm.Close();

					break;
			}
		}

		public virtual bool ValidateControls()
		{
			return this.validationProvider.Validate();
		}

		public string SerializeState()
		{
			Type stateType = this.GetFrameStateType();

			// The default state type is the abstract GeoFrameState, so a frame that does not
			// override GetFrameStateType yields null here.
			if (stateType != null && ! stateType.IsAbstract)
			{
				// Activator.CreateInstance needs a public parameterless constructor on the
				// override's type.
				IGeoFrameState stateObject = Activator.CreateInstance(stateType) as IGeoFrameState;

				if (stateObject != null)
				{
					this.WriteStateObject(stateObject);
					return XmlSerializationHelper.SerializeObject(stateObject, stateType);
				}
			}

			return null;
		}

		public void DeserializeState(string xml)
		{
			Type stateType = this.GetFrameStateType();

			if (stateType != null && ! stateType.IsAbstract)
			{
				// Fills the state object from the XML first, then lets the derived frame copy its
				// values into its controls.
				IGeoFrameState stateObject = XmlSerializationHelper.DeserializeObject(xml, stateType) as IGeoFrameState;

				if (stateObject != null)
					this.ReadStateObject(stateObject);
			}
		}

		protected virtual Type GetFrameStateType()
		{
			return typeof(GeoFrameState);
		}

		protected virtual void WriteStateObject(IGeoFrameState stateObject)
		{
		}

		protected virtual void ReadStateObject(IGeoFrameState stateObject)
		{
		}

		protected override void OnParentChanged(EventArgs e)
		{
			Form parentForm = this.ParentForm;

			// ParentForm can stay the same when the direct parent changes, and this check avoids
			// unsubscribing and subscribing the same form.
			if (! object.ReferenceEquals(this.oldParentForm, parentForm))
			{
				if (this.oldParentForm != null)
				{
					this.oldParentForm.Shown -= new EventHandler(ParentForm_Shown);
					this.oldParentForm.FormClosing -= new FormClosingEventHandler(ParentForm_FormClosing);
					this.oldParentForm.FormClosed -= new FormClosedEventHandler(ParentForm_FormClosed);
				}

				if (parentForm != null)
				{
					parentForm.Shown += new EventHandler(ParentForm_Shown);
					parentForm.FormClosing += new FormClosingEventHandler(ParentForm_FormClosing);
					parentForm.FormClosed += new FormClosedEventHandler(ParentForm_FormClosed);
				}

				this.oldParentForm = parentForm;
			}

			base.OnParentChanged(e);
		}

		protected virtual void OnParentFormShown(object sender, EventArgs e)
		{
		}

		protected virtual void OnParentFormClosing(object sender, FormClosingEventArgs e)
		{
		}

		protected virtual void OnParentFormClosed(object sender, FormClosedEventArgs e)
		{
		}

		protected override void OnControlAdded(ControlEventArgs e)
		{
			this.SetChildControlEvents(e.Control);
			base.OnControlAdded(e);
		}

		protected virtual void OnCollapseToggled(EventArgs args)
		{
		}

		/// <summary>
		/// Subscribers see the key first; setting Handled stops the default Return and Escape
		/// behaviour.
		/// </summary>
		protected virtual void OnChildControlKeyDown(KeyEventArgs args)
		{
			if (ChildControlKeyDown != null)
				ChildControlKeyDown(this, args);

            if (args.Handled)
                return;

            switch (args.KeyCode)
            {
                case Keys.Return:
                    ExecuteAction(GeoFrameAction.Accept);
                    break;

                case Keys.Escape:
                    ExecuteAction(GeoFrameAction.Cancel);
                    break;
            }
		}

		private void ToggleCollapse(bool collapse)
		{
			// Each branch acts only when the state actually changes, so repeated calls with the
			// same value do nothing.
			if (collapse && this.parentFormNormalSize == null)
			{
				this.parentFormNormalSize = ParentForm.Size;
				this.ParentForm.Size = this.CollapsedSize;
				this.OnCollapseToggled(EventArgs.Empty);
			}
			else if (! collapse && this.parentFormNormalSize != null)
			{
				this.ParentForm.Size = this.parentFormNormalSize.Value;
				this.parentFormNormalSize = null;
				this.OnCollapseToggled(EventArgs.Empty);
			}
		}

		private void SetChildControlEvents(Control control)
		{
			// Does not descend into DevExpress editors' inner controls, but the editor itself
			// still gets the handlers below.
			if (! (control is BaseEdit))
			{
				foreach (Control childControl in control.Controls)
					this.SetChildControlEvents(childControl);
			}

			// Removing before adding keeps one subscription per control even when a control is
			// wired more than once.
			control.KeyDown -= new KeyEventHandler(GeoFrame_ChildControl_KeyDown);
			control.KeyDown += new KeyEventHandler(GeoFrame_ChildControl_KeyDown);

			// Controls added later under this control get wired through this handler.
			control.ControlAdded -= new ControlEventHandler(GeoFrame_ChildControl_ControlAdded);
			control.ControlAdded += new ControlEventHandler(GeoFrame_ChildControl_ControlAdded);
		}

		private void BtnOk_Click(object sender, EventArgs e)
		{
			// The event is raised even when validation stopped the Accept.
			this.ExecuteAction(GeoFrameAction.Accept);

			if (ButtonOkClick != null)
				ButtonOkClick(sender, e);
		}

		private void BtnCancel_Click(object sender, EventArgs e)
		{
			this.ExecuteAction(GeoFrameAction.Cancel);

			if (ButtonCancelClick != null)
				ButtonCancelClick(sender, e);
		}

		private void GeoFrame_ChildControl_ControlAdded(object sender, ControlEventArgs e)
		{
			this.SetChildControlEvents(e.Control);
		}

		private void GeoFrame_ChildControl_KeyDown(object sender, KeyEventArgs e)
		{
			this.OnChildControlKeyDown(e);
		}

		private void ParentForm_Shown(object sender, EventArgs e)
		{
			this.OnParentFormShown(sender, e);

			if (! this.DesignMode)
			{
				// Skipped in design mode so the designer surface is never faded or resized.
				this.autoHideTimer.Tick += new EventHandler(AutoHideTimer_Tick);
				this.autoHideTimer.Enabled = true;
			}
		}

		private void ParentForm_FormClosing(object sender, FormClosingEventArgs e)
		{
			this.OnParentFormClosing(sender, e);

			// Only an OK or Yes result re-runs validation. "|=" keeps a close that a handler
			// already cancelled, and it cancels a close on failed validation, but it never
			// allows a close that a handler cancelled.
			if (ParentForm.DialogResult.IsOneOf(DialogResult.OK, DialogResult.Yes))
				e.Cancel |= ! this.ValidateControls();
		}

		private void ParentForm_FormClosed(object sender, FormClosedEventArgs e)
		{
			this.OnParentFormClosed(sender, e);

			if (! this.DesignMode)
			{
				this.autoHideTimer.Tick -= new EventHandler(AutoHideTimer_Tick);
				this.autoHideTimer.Enabled = false;
			}

			// Restores the size and full opacity so a reused form opens in its normal state.
			this.ToggleCollapse(false);
			this.ParentForm.Opacity = 1.0;
		}

		private void AutoHideTimer_Tick(object sender, EventArgs e)
		{
			// Converts the cursor into the parent form's client coordinates and tests it against
			// the frame's bounds.
			if (this.Bounds.Contains(ParentForm.PointToClient(Cursor.Position)))
			{
				if (this.autoFadeEnabled && this.ParentForm.Opacity != 1.0)
					this.ParentForm.Opacity = 1.0;

				if (this.autoCollapseEnabled && this.parentFormNormalSize != null)
					this.ToggleCollapse(false);
			}
			else
			{
				// Fades only from exactly 1.0, so the opacity is not set again on every tick while
				// the cursor stays outside.
				if (this.autoFadeEnabled && this.ParentForm.Opacity == 1.0)
					this.ParentForm.Opacity = 0.3;

				if (this.autoCollapseEnabled && this.parentFormNormalSize == null)
					this.ToggleCollapse(true);
			}
		}

		#region Component Designer generated code

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// components owns the validation provider, so disposing it here also releases the
			// provider.
			if (disposing)
			{
				if (components != null)
					components.Dispose();
			}

			base.Dispose(disposing);
		}

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.validationProvider = new DXValidationProvider(this.components);
			this.pnlSplitter = new Obvetor.Geo.Gui.Controls.Editors.SplitPanelControl();
			this.pnlContainer = new DevExpress.XtraEditors.PanelControl();
			this.btnOk = new DevExpress.XtraEditors.SimpleButton();
			this.labSeparator = new DevExpress.XtraEditors.LabelControl();
			this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
			((System.ComponentModel.ISupportInitialize)(this.validationProvider)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pnlSplitter)).BeginInit();
			this.pnlSplitter.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pnlContainer)).BeginInit();
			this.SuspendLayout();
			// 
			// pnlSplitter
			// 
			this.pnlSplitter.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnlSplitter.Location = new System.Drawing.Point(0, 0);
			this.pnlSplitter.Name = "pnlSplitter";
			// 
			// pnlSplitter.Panel1
			// 
			this.pnlSplitter.Panel1.Controls.Add(this.pnlContainer);
			// 
			// pnlSplitter.Panel2
			// 
			this.pnlSplitter.Panel2.Controls.Add(this.btnOk);
			this.pnlSplitter.Panel2.Controls.Add(this.labSeparator);
			this.pnlSplitter.Panel2.Controls.Add(this.btnCancel);
			this.pnlSplitter.Panel2.Padding = new System.Windows.Forms.Padding(4);
			this.pnlSplitter.PanelFixed = Obvetor.Geo.Gui.Controls.Editors.SplitPanelFixed.Panel2;
			this.pnlSplitter.Size = new System.Drawing.Size(370, 245);
			this.pnlSplitter.SplitterPosition = 30;
			this.pnlSplitter.TabIndex = 5;
			this.pnlSplitter.Text = "splitPanelControl1";
			// 
			// pnlContainer
			// 
			this.pnlContainer.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.pnlContainer.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnlContainer.Location = new System.Drawing.Point(0, 0);
			this.pnlContainer.Name = "pnlContainer";
			this.pnlContainer.Size = new System.Drawing.Size(370, 215);
			this.pnlContainer.TabIndex = 0;
			// 
			// btnOk
			// 
			this.btnOk.Dock = System.Windows.Forms.DockStyle.Right;
			this.btnOk.Location = new System.Drawing.Point(211, 4);
			this.btnOk.Name = "btnOk";
			this.btnOk.Size = new System.Drawing.Size(75, 22);
			this.btnOk.TabIndex = 99;
			this.btnOk.Text = "Ok";
			this.btnOk.Click += new System.EventHandler(this.BtnOk_Click);
			// 
			// labSeparator
			// 
			this.labSeparator.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
			this.labSeparator.Dock = System.Windows.Forms.DockStyle.Right;
			this.labSeparator.Location = new System.Drawing.Point(286, 4);
			this.labSeparator.Name = "labSeparator";
			this.labSeparator.Size = new System.Drawing.Size(5, 22);
			this.labSeparator.TabIndex = 0;
			// 
			// btnCancel
			// 
			this.btnCancel.Dock = System.Windows.Forms.DockStyle.Right;
			this.btnCancel.Location = new System.Drawing.Point(291, 4);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 22);
			this.btnCancel.TabIndex = 100;
			this.btnCancel.Text = "Anuluj";
			this.btnCancel.Click += new System.EventHandler(this.BtnCancel_Click);
			// 
			// GeoFrame
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.pnlSplitter);
			this.MinimumSize = new System.Drawing.Size(200, 80);
			this.Name = "GeoFrame";
			this.Size = new System.Drawing.Size(370, 245);
			((System.ComponentModel.ISupportInitialize)(this.validationProvider)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pnlSplitter)).EndInit();
			this.pnlSplitter.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.pnlContainer)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
	}

	/// <summary>
	/// Abstract base for serialized frame state; derived frames add fields in a concrete subclass
	/// and return its type from GetFrameStateType.
	/// </summary>
	public abstract class GeoFrameState : IGeoFrameState
	{
		protected GeoFrameState()
		{
		}
	}
}
