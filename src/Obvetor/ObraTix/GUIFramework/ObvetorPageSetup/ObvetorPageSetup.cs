/*
 * A modal print-setup dialog that edits a shared ObvetorPageSettings and Description in place. The
 * constructor builds the controls, binds the Description fields directly and the settings through
 * a BindingSource, then fills the printer list from the installed printers. Load applies the
 * caller's enable flags, which must therefore be set before the form is shown. The printer button
 * hands the settings' DEVMODE to the Windows driver dialog and copies the result back. OK
 * validates margins and copies, writes the chosen scaling mode and closes with DialogResult.OK;
 * Cancel only sets DialogResult.Cancel.
 */
using System;
using System.ComponentModel;
using System.Drawing.Printing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

using DevExpress.XtraEditors;

namespace Obvetor.ObraTix.GUIFramework.ObvetorPageSetup
{
	/// <summary>
	/// Class for setup page of print output
	/// </summary>
	public class ObvetorPageSetup : Obvetor.ObraTix.GUIFramework.ObvetorForm
	{
		#region Private members
		/// <summary>
		/// Text fields for the printout, edited through data bindings set up in BindData; the form
		/// keeps no copy to roll back to.
		/// </summary>
		private Description _description;
		/// <summary>
		/// Page and printer settings shared with the caller and changed in place by bindings, the
		/// printer combo, the driver dialog and the OK handler.
		/// </summary>
		private ObvetorPageSettings _settings;
		private System.ComponentModel.IContainer components;
		private DevExpress.XtraTab.XtraTabControl xtraTabControlPageSettings;
		private DevExpress.XtraTab.XtraTabPage xtraTabPageSettings;
		private DevExpress.XtraEditors.GroupControl groupControlLayout;
		private DevExpress.XtraEditors.RadioGroup radioGroupLayout;
		private DevExpress.XtraEditors.GroupControl groupControlMargins;
		private DevExpress.XtraEditors.SpinEdit spinEditTopMargin;
		private DevExpress.XtraEditors.SpinEdit spinEditRightMargin;
		private DevExpress.XtraEditors.SpinEdit spinEditLeftMargin;
		private DevExpress.XtraEditors.LabelControl labelControl10;
		private DevExpress.XtraEditors.LabelControl labelControl9;
		private DevExpress.XtraEditors.LabelControl labelControl8;
		private DevExpress.XtraEditors.LabelControl labelControl7;
		private DevExpress.XtraEditors.LabelControl labelControlBottomMargin;
		private DevExpress.XtraEditors.LabelControl labelControlTopMargin;
		private DevExpress.XtraEditors.LabelControl labelControlRightMargin;
		private DevExpress.XtraEditors.LabelControl labelControlLeftMargin;
		private DevExpress.XtraEditors.GroupControl groupControlPrintOptions;
		private DevExpress.XtraEditors.SpinEdit spinEditCopiesCount;
		private DevExpress.XtraEditors.GroupControl groupControlReportDestination;
		private DevExpress.XtraEditors.RadioGroup radioGroupReportDestination;
		private DevExpress.XtraEditors.GroupControl groupControlPrinter;
		private DevExpress.XtraEditors.SimpleButton simpleButtonPrinterSettings;
		private DevExpress.XtraTab.XtraTabPage xtraTabPageDescription;
		private DevExpress.XtraEditors.TextEdit textEditCreator;
		private DevExpress.XtraEditors.MemoEdit memoEditCommentsContent;
		private DevExpress.XtraEditors.TextEdit textEditCommentsHeader;
		private DevExpress.XtraEditors.TextEdit textEditHeader2;
		private DevExpress.XtraEditors.TextEdit textEditHeader1;
		private DevExpress.XtraEditors.CheckEdit checkEditCommentsVisible;
		private DevExpress.XtraEditors.LabelControl labelControlCreator;
		private DevExpress.XtraEditors.LabelControl labelControlCommentsContent;
		private DevExpress.XtraEditors.LabelControl labelControlCommentsHeader;
		private DevExpress.XtraEditors.LabelControl labelControlHeader2;
		private DevExpress.XtraEditors.LabelControl labelControlHeader1;
		private DevExpress.XtraEditors.MemoEdit memoEditAddress;
		private DevExpress.XtraEditors.SimpleButton simpleButtonCancel;
		private DevExpress.XtraEditors.SimpleButton simpleButtonOK;
		private DevExpress.XtraEditors.SpinEdit spinEditBottomMargin;
		private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditPrinter;

		/// <summary>
		/// The enable flags are read only in the Load handler, so changing them after the form has
		/// loaded does not update the controls.
		/// </summary>
		private bool _addressEnabled = true;
		private bool _header1Enabled = true;
		private bool _header2Enabled = true;
		private bool _commentsEnabled = true;
		private bool _creatorEnabled = true;
		/// <summary>
		/// Wraps _settings so that ResetBindings can push values changed outside the controls back
		/// into them.
		/// </summary>
		private System.Windows.Forms.BindingSource bindingSourceSettings;
		private DevExpress.XtraEditors.CheckEdit checkEditDuplex;
		private DevExpress.XtraEditors.GroupControl groupControlScaling;
		private DevExpress.XtraEditors.LabelControl labelControl2;
		private DevExpress.XtraEditors.SpinEdit spinEditScalingFitPages;
		private DevExpress.XtraEditors.SpinEdit spinEditScalingPercent;
		private DevExpress.XtraEditors.LabelControl labelControl1;
		private DevExpress.XtraEditors.CheckEdit checkEditScalingFitPages;
		private DevExpress.XtraEditors.CheckEdit checkEditScalingPercent;
		#endregion

		#region Import of native methods
		/// <summary>
		/// GlobalLock, GlobalUnlock and GlobalFree manage the global memory handle holding the
		/// DEVMODE that GetHdevmode returns.
		/// </summary>
		[DllImport("kernel32.dll")]
		static extern IntPtr GlobalLock(IntPtr hMem);

		[DllImport("kernel32.dll")]
		static extern bool GlobalUnlock(IntPtr hMem);

		[DllImport("kernel32.dll")]
		static extern bool GlobalFree(IntPtr hMem);

		/// <summary>
		/// The Unicode DocumentProperties entry point: fMode 0 returns the DEVMODE size the driver
		/// needs, and other modes fill or prompt for one.
		/// </summary>
		[DllImport("winspool.Drv", EntryPoint = "DocumentPropertiesW",
			SetLastError = true, ExactSpelling = true,
			CallingConvention = CallingConvention.StdCall)]
		static extern int DocumentProperties(IntPtr hwnd,
			IntPtr hPrinter,
			[MarshalAs(UnmanagedType.LPWStr)] string pDeviceName,
			IntPtr pDevModeOutput,
			IntPtr pDevModeInput,
			int fMode);
		#endregion

		#region Ctor
		public ObvetorPageSetup(Description description, ObvetorPageSettings settings)
		{
			InitializeComponent();
			// Set options
			_description = description;
			// Both references are stored before BindData runs, because BindData reads from them.
			_settings = settings;
			// Set bindings
			BindData();
			// Set buttons state
			simpleButtonOK.Enabled = comboBoxEditPrinter.Properties.Items.Count > 0;
			// With no printers listed, either because none are installed or because the list could
			// not be read, OK and the printer-settings button stay disabled.
			simpleButtonPrinterSettings.Enabled = comboBoxEditPrinter.Properties.Items.Count > 0;			
		}
		#endregion

		#region Public properties
		/// <summary>
		/// Value indicating if Address field is enabled
		/// </summary>
		public bool AddressEnabled
		{
			get { return _addressEnabled; }
			set { _addressEnabled = value; }
		}

		/// <summary>
		/// Value indicating if Header1 field is enabled
		/// </summary>
		public bool Header1Enabled
		{
			get { return _header1Enabled; }
			set { _header1Enabled = value; }
		}

		/// <summary>
		/// Value indicating if Header2 field is enabled
		/// </summary>
		public bool Header2Enabled
		{
			get { return _header2Enabled; }
			set { _header2Enabled = value; }
		}

		/// <summary>
		/// Value indicating if CommentsHeader and CommentsContent are enabled
		/// </summary>
		public bool CommentsEnabled
		{
			get { return _commentsEnabled; }
			set { _commentsEnabled = value; }
		}

		/// <summary>
		/// Value indicating if Creator field are enabled
		/// </summary>
		public bool CreatorEnabled
		{
			get { return _creatorEnabled; }
			set { _creatorEnabled = value; }
		}
		#endregion

		#region Public methods
		/// <summary>
		/// Gets the form localized desription
		/// </summary>
		public Description Description
		{
			// The object that the Description tab edits.
			get { return _description; }
		}

		/// <summary>
		/// Gets the page settings
		/// </summary>
		public Obvetor.ObraTix.GUIFramework.ObvetorPageSetup.ObvetorPageSettings Settings
		{
			get { return _settings; }
		}
		#endregion

		#region ObvetorForm implementation
		/// <summary>
		/// get values identified of form in UWFormList
		/// </summary>
		public override int FormType
		{
			get {return -9;}
		}
		#endregion
		#region Private methods
		/// <summary>
		/// Bind ObvetorPageSetupSettings and Description fields on form
		/// </summary>
		private void BindData()
		{
			// Setting the DataSource first lets the settings bindings below resolve their property
			// paths against _settings.
			bindingSourceSettings.DataSource = _settings;
			// Bind Description
			memoEditAddress.DataBindings.Add("Text", _description, "Address");
			textEditHeader1.DataBindings.Add("Text", _description, "Title1");
			textEditHeader2.DataBindings.Add("Text", _description, "Title2");
			checkEditCommentsVisible.DataBindings.Add("Checked", _description, "CommentsVisible");
			textEditCommentsHeader.DataBindings.Add("Text", _description, "CommentHeader");
			memoEditCommentsContent.DataBindings.Add("Text", _description, "CommentContent");
			textEditCreator.DataBindings.Add("Text", _description, "Creator");
			// Bind ObvetorPageSettings
			spinEditCopiesCount.DataBindings.Add("Value", bindingSourceSettings, "PageSettings.PrinterSettings.Copies");
			checkEditDuplex.DataBindings.Add("Checked", bindingSourceSettings, "Duplex");
			spinEditLeftMargin.DataBindings.Add("Value", bindingSourceSettings, "LeftMargin");
			spinEditRightMargin.DataBindings.Add("Value", bindingSourceSettings, "RightMargin");
			spinEditTopMargin.DataBindings.Add("Value", bindingSourceSettings, "TopMargin");
			spinEditBottomMargin.DataBindings.Add("Value", bindingSourceSettings, "BottomMargin");
			// A radio group's SelectedIndex is bound to a settings property, so the order of its
			// two items must match how that property is read and written.
			radioGroupLayout.DataBindings.Add("SelectedIndex", bindingSourceSettings, "Landscape");
			radioGroupReportDestination.DataBindings.Add("SelectedIndex", bindingSourceSettings, "Preview");

			// The fit-to-pages mode wins when both values are positive. When neither is, the
			// designer defaults stay: the percent option checked at 100. Example: a ScaleFactor of
			// 0.75 shows as 75.
			if(_settings.AutoFitToPagesWidth > 0)
			{
				checkEditScalingFitPages.Checked = true;
				spinEditScalingFitPages.Value = _settings.AutoFitToPagesWidth;
			}
			else if(_settings.ScaleFactor > 0)
			{
				checkEditScalingPercent.Checked = true;
				spinEditScalingPercent.Value = Convert.ToInt32(_settings.ScaleFactor * 100);
			}

			// Fill and set printers combobox
			PrinterSettings.StringCollection printerNames;
			// Reading the installed printers can throw, for example when the print spooler is
			// unavailable; the dialog then opens with an empty list instead of failing.
			try
			{
				printerNames = PrinterSettings.InstalledPrinters;
			}
			catch (Exception)
			{
				printerNames = null;
				XtraMessageBox.Show("Nie można pobrać listy zainstalowanych drukarek.", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
			
			if(printerNames != null)
			{
				comboBoxEditPrinter.Properties.Items.AddRange(printerNames);
				// Nothing is preselected when no printer name is saved. A saved name that is not
				// installed falls back to the first printer. Setting SelectedIndex raises
				// SelectedIndexChanged, which writes the selected name back into the settings.
				if(comboBoxEditPrinter.Properties.Items.Count > 0 && !String.IsNullOrEmpty(_settings.PageSettings.PrinterSettings.PrinterName))
				{
					int index = comboBoxEditPrinter.Properties.Items.IndexOf(_settings.PageSettings.PrinterSettings.PrinterName);
					if(index > -1)
						comboBoxEditPrinter.SelectedIndex = index;
					else
						comboBoxEditPrinter.SelectedIndex = 0;
				}
			}
		}

		/// <summary>
		/// Function to open printer properties dialog and editing the hdevmode settings
		/// </summary>
		private void OpenPrinterPropertiesDialog()
		{
			try
			{
				// The DEVMODE is built from the current page settings, so the driver dialog opens
				// with the orientation and paper already chosen.
				IntPtr hprn = _settings.PageSettings.PrinterSettings.GetHdevmode(_settings.PageSettings);
				IntPtr pDevMode = GlobalLock(hprn);
				// Calling with fMode 0 and no output buffer returns the size the driver needs, and
				// this buffer is allocated at that size.
				IntPtr ptrMemory = System.Runtime.InteropServices.Marshal.AllocHGlobal(DocumentProperties(Handle, IntPtr.Zero, _settings.PageSettings.PrinterSettings.PrinterName, IntPtr.Zero, pDevMode, 0));

				// 14 combines DM_IN_BUFFER, DM_IN_PROMPT and DM_OUT_BUFFER: start from pDevMode,
				// show the driver's dialog and write the result into ptrMemory.
				int result = DocumentProperties(Handle, IntPtr.Zero,
										_settings.PageSettings.PrinterSettings.PrinterName, ptrMemory,
										pDevMode, 14);
				GlobalUnlock(hprn);
				// A result of 1 means the user confirmed the dialog. Only then is the edited
				// DEVMODE applied, to both PrinterSettings and PageSettings, and
				// LoadFromPageSettings refreshes the settings' own properties from it.
				if(result == 1)
				{
					_settings.PageSettings.PrinterSettings.SetHdevmode(ptrMemory);
					_settings.PageSettings.SetHdevmode(ptrMemory);
					_settings.LoadFromPageSettings();
				}
				GlobalFree(hprn);
				System.Runtime.InteropServices.Marshal.FreeHGlobal(ptrMemory);
			}
			catch (Exception)
			{
				XtraMessageBox.Show("Wystąpił błąd podczas próby otwarcia okna ustawień drukarki.", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
		}

		/// <summary>
		/// Validates settings then Ok pressed
		/// </summary>
		/// <returns></returns>
		private bool ValidateData()
		{
			// HardMarginX and HardMarginY can throw when the printer cannot be queried; the
			// minimum margin then falls back to 0, so only the overlap check has any effect.
			float minXMargin = 0;
			float minYMargin = 0;
			try
			{
				minXMargin = _settings.PageSettings.HardMarginX;
			}
			catch
			{
				minXMargin = 0;
			}

			try
			{
				minYMargin = _settings.PageSettings.HardMarginY;
			}
			catch
			{
				minYMargin = 0;
			}

			// This check compares PageSettings.Margins with the paper size, both in hundredths of
			// an inch. Example: paper 850 wide with left 400 and right 450 gives 850 >= 850, so it
			// is rejected as overlapping.
			if(_settings.PageSettings.Margins.Left + _settings.PageSettings.Margins.Right >= _settings.PageSettings.PaperSize.Width
				|| _settings.PageSettings.Margins.Top + _settings.PageSettings.Margins.Bottom >= _settings.PageSettings.PaperSize.Height)
			{
				XtraMessageBox.Show("Ustawione marginesy zachodzą na siebie lub znajdują się poza stroną.", "Informacja", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return false;
			}
			else if(_settings.PageSettings.Margins.Left < minXMargin || _settings.PageSettings.Margins.Right < minXMargin
				|| _settings.PageSettings.Margins.Top < minYMargin || _settings.PageSettings.Margins.Bottom < minYMargin)
			{
				XtraMessageBox.Show("Marginesy są ustawione poza obszarem wydruku.", "Informacja", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return false;
			}

			// Too many copies are not an error: the count is clamped to the printer's maximum and
			// validation still passes.
			if(_settings.PageSettings.PrinterSettings.Copies > _settings.PageSettings.PrinterSettings.MaximumCopies)
			{
				_settings.PageSettings.PrinterSettings.Copies = (short)_settings.PageSettings.PrinterSettings.MaximumCopies;
			}

			return true;
		}
		#endregion		

		#region Event Handlers
		/// <summary>
		/// Handles the Load event of the ObvetorPageSetup control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
		private void ObvetorPageSetup_Load(object sender, EventArgs e)
		{
			// The enable flags take effect here, after the caller has set them but before the form
			// is shown.
			textEditHeader1.Enabled = _header1Enabled;
			textEditHeader2.Enabled = _header2Enabled;
			memoEditAddress.Enabled = _addressEnabled;
			checkEditCommentsVisible.Enabled = _commentsEnabled;
			// The comment fields are editable only when comments are allowed and also switched on.
			textEditCommentsHeader.Enabled = _commentsEnabled && checkEditCommentsVisible.Checked;
			memoEditCommentsContent.Enabled = _commentsEnabled && checkEditCommentsVisible.Checked;
			textEditCreator.Enabled = _creatorEnabled;
		}		

		/// <summary>
		/// Handles the Click event of the simpleButtonPrinterSettings control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
		private void SimpleButtonPrinterSettings_Click(object sender, EventArgs e)
		{
			try
			{
				OpenPrinterPropertiesDialog();
				// Passing false refreshes the values, not the schema, so the controls show what
				// the driver dialog changed in _settings.
				bindingSourceSettings.ResetBindings(false);
			}
			catch (Exception)
			{
				XtraMessageBox.Show("Wystąpił błąd podczas próby otwarcia okna ustawień drukarki.", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
		}

		/// <summary>
		/// Handles the Click event of the SimpleButtonOk control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
		private void SimpleButtonOk_Click(object sender, EventArgs e)
		{
			// On failure, ValidateData has already shown the reason and the dialog stays open.
			if(ValidateData())
			{
				// Only one scaling mode stays active because the other is set to 0. Decimal
				// division keeps fractions: 75 / 100 gives 0.75, not 0.
				if(checkEditScalingFitPages.Checked)
				{
					_settings.AutoFitToPagesWidth = Convert.ToInt32(spinEditScalingFitPages.Value);
					_settings.ScaleFactor = 0;
				}
				else if(checkEditScalingPercent.Checked)
				{
					_settings.ScaleFactor = Convert.ToSingle(spinEditScalingPercent.Value / 100);
					_settings.AutoFitToPagesWidth = 0;
				}
				// Setting DialogResult closes the modal dialog and reports OK to the caller.
				DialogResult = DialogResult.OK;
			}
		}

		/// <summary>
		/// Handles the Click event of the SimpleButtonCancel control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
		private void SimpleButtonCancel_Click(object sender, EventArgs e)
		{
			DialogResult = DialogResult.Cancel;
		}

		/// <summary>
		/// Handles the CheckedChanged event of the CheckEditCommentsVisible control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
		private void CheckEditCommentsVisible_CheckedChanged(object sender, EventArgs e)
		{
			// The comment header and content editors follow the visibility checkbox.
			textEditCommentsHeader.Enabled = checkEditCommentsVisible.Checked;
			memoEditCommentsContent.Enabled = checkEditCommentsVisible.Checked;
		}		

		/// <summary>
		/// Handles the SelectedIndexChanged event of the ComboBoxEditPrinter control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
		private void ComboBoxEditPrinter_SelectedIndexChanged(object sender, EventArgs e)
		{
			int selectedIndex = comboBoxEditPrinter.SelectedIndex;
			if(selectedIndex >= 0)
			{
				// The items are the printer names added in BindData; a negative index means
				// nothing is selected, and the saved name is then left unchanged.
				_settings.PageSettings.PrinterSettings.PrinterName = comboBoxEditPrinter.Properties.Items[selectedIndex].ToString();
			}
		}
		#endregion

		#region Designer generated code
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// components holds the non-visual parts such as the BindingSource; child controls are
			// disposed by the base Dispose.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.spinEditBottomMargin = new DevExpress.XtraEditors.SpinEdit();
			this.xtraTabControlPageSettings = new DevExpress.XtraTab.XtraTabControl();
			this.xtraTabPageSettings = new DevExpress.XtraTab.XtraTabPage();
			this.groupControlScaling = new DevExpress.XtraEditors.GroupControl();
			this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
			this.spinEditScalingFitPages = new DevExpress.XtraEditors.SpinEdit();
			this.spinEditScalingPercent = new DevExpress.XtraEditors.SpinEdit();
			this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
			this.checkEditScalingFitPages = new DevExpress.XtraEditors.CheckEdit();
			this.checkEditScalingPercent = new DevExpress.XtraEditors.CheckEdit();
			this.groupControlLayout = new DevExpress.XtraEditors.GroupControl();
			this.radioGroupLayout = new DevExpress.XtraEditors.RadioGroup();
			this.groupControlMargins = new DevExpress.XtraEditors.GroupControl();
			this.spinEditTopMargin = new DevExpress.XtraEditors.SpinEdit();
			this.spinEditRightMargin = new DevExpress.XtraEditors.SpinEdit();
			this.spinEditLeftMargin = new DevExpress.XtraEditors.SpinEdit();
			this.labelControl10 = new DevExpress.XtraEditors.LabelControl();
			this.labelControl9 = new DevExpress.XtraEditors.LabelControl();
			this.labelControl8 = new DevExpress.XtraEditors.LabelControl();
			this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
			this.labelControlBottomMargin = new DevExpress.XtraEditors.LabelControl();
			this.labelControlTopMargin = new DevExpress.XtraEditors.LabelControl();
			this.labelControlRightMargin = new DevExpress.XtraEditors.LabelControl();
			this.labelControlLeftMargin = new DevExpress.XtraEditors.LabelControl();
			this.groupControlPrintOptions = new DevExpress.XtraEditors.GroupControl();
			this.checkEditDuplex = new DevExpress.XtraEditors.CheckEdit();
			this.spinEditCopiesCount = new DevExpress.XtraEditors.SpinEdit();
			this.groupControlReportDestination = new DevExpress.XtraEditors.GroupControl();
			this.radioGroupReportDestination = new DevExpress.XtraEditors.RadioGroup();
			this.groupControlPrinter = new DevExpress.XtraEditors.GroupControl();
			this.comboBoxEditPrinter = new DevExpress.XtraEditors.ComboBoxEdit();
			this.simpleButtonPrinterSettings = new DevExpress.XtraEditors.SimpleButton();
			this.xtraTabPageDescription = new DevExpress.XtraTab.XtraTabPage();
			this.textEditCreator = new DevExpress.XtraEditors.TextEdit();
			this.memoEditCommentsContent = new DevExpress.XtraEditors.MemoEdit();
			this.textEditCommentsHeader = new DevExpress.XtraEditors.TextEdit();
			this.textEditHeader2 = new DevExpress.XtraEditors.TextEdit();
			this.textEditHeader1 = new DevExpress.XtraEditors.TextEdit();
			this.checkEditCommentsVisible = new DevExpress.XtraEditors.CheckEdit();
			this.labelControlCreator = new DevExpress.XtraEditors.LabelControl();
			this.labelControlCommentsContent = new DevExpress.XtraEditors.LabelControl();
			this.labelControlCommentsHeader = new DevExpress.XtraEditors.LabelControl();
			this.labelControlHeader2 = new DevExpress.XtraEditors.LabelControl();
			this.labelControlHeader1 = new DevExpress.XtraEditors.LabelControl();
			this.memoEditAddress = new DevExpress.XtraEditors.MemoEdit();
			this.simpleButtonCancel = new DevExpress.XtraEditors.SimpleButton();
			this.simpleButtonOK = new DevExpress.XtraEditors.SimpleButton();
			this.bindingSourceSettings = new System.Windows.Forms.BindingSource(this.components);
			DevExpress.XtraEditors.LabelControl labelControlCopiesCount = new DevExpress.XtraEditors.LabelControl();
			DevExpress.XtraEditors.LabelControl labelControlAddress = new DevExpress.XtraEditors.LabelControl();
			((System.ComponentModel.ISupportInitialize)(this.spinEditBottomMargin.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.xtraTabControlPageSettings)).BeginInit();
			this.xtraTabControlPageSettings.SuspendLayout();
			this.xtraTabPageSettings.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.groupControlScaling)).BeginInit();
			this.groupControlScaling.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.spinEditScalingFitPages.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.spinEditScalingPercent.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEditScalingFitPages.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEditScalingPercent.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.groupControlLayout)).BeginInit();
			this.groupControlLayout.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.radioGroupLayout.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.groupControlMargins)).BeginInit();
			this.groupControlMargins.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.spinEditTopMargin.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.spinEditRightMargin.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.spinEditLeftMargin.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.groupControlPrintOptions)).BeginInit();
			this.groupControlPrintOptions.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.checkEditDuplex.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.spinEditCopiesCount.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.groupControlReportDestination)).BeginInit();
			this.groupControlReportDestination.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.radioGroupReportDestination.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.groupControlPrinter)).BeginInit();
			this.groupControlPrinter.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEditPrinter.Properties)).BeginInit();
			this.xtraTabPageDescription.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.textEditCreator.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.memoEditCommentsContent.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditCommentsHeader.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditHeader2.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditHeader1.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEditCommentsVisible.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.memoEditAddress.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.bindingSourceSettings)).BeginInit();
			this.SuspendLayout();
			// 
			// spinEditBottomMargin
			// 
			this.spinEditBottomMargin.EditValue = new decimal(new int[] {
																			0,
																			0,
																			0,
																			0});
			this.spinEditBottomMargin.Location = new System.Drawing.Point(47, 111);
			this.spinEditBottomMargin.Name = "spinEditBottomMargin";
			this.spinEditBottomMargin.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
																														  new DevExpress.XtraEditors.Controls.EditorButton()});
			this.spinEditBottomMargin.Properties.MaxValue = new decimal(new int[] {
																					  99999,
																					  0,
																					  0,
																					  0});
			this.spinEditBottomMargin.Size = new System.Drawing.Size(61, 20);
			this.spinEditBottomMargin.TabIndex = 10;
			// 
			// xtraTabControlPageSettings
			// 
			this.xtraTabControlPageSettings.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
				| (System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
			this.xtraTabControlPageSettings.Location = new System.Drawing.Point(12, 8);
			this.xtraTabControlPageSettings.Name = "xtraTabControlPageSettings";
			this.xtraTabControlPageSettings.SelectedTabPage = this.xtraTabPageSettings;
			this.xtraTabControlPageSettings.Size = new System.Drawing.Size(459, 350);
			this.xtraTabControlPageSettings.TabIndex = 2;
			this.xtraTabControlPageSettings.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
																									   this.xtraTabPageSettings,
																									   this.xtraTabPageDescription});
			// 
			// xtraTabPageSettings
			// 
			this.xtraTabPageSettings.Controls.Add(this.groupControlScaling);
			this.xtraTabPageSettings.Controls.Add(this.groupControlLayout);
			this.xtraTabPageSettings.Controls.Add(this.groupControlMargins);
			this.xtraTabPageSettings.Controls.Add(this.groupControlPrintOptions);
			this.xtraTabPageSettings.Controls.Add(this.groupControlReportDestination);
			this.xtraTabPageSettings.Controls.Add(this.groupControlPrinter);
			this.xtraTabPageSettings.Name = "xtraTabPageSettings";
			this.xtraTabPageSettings.Size = new System.Drawing.Size(453, 322);
			this.xtraTabPageSettings.Text = "Ustawienia";
			// 
			// groupControlScaling
			// 
			this.groupControlScaling.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left)));
			this.groupControlScaling.Controls.Add(this.labelControl2);
			this.groupControlScaling.Controls.Add(this.spinEditScalingFitPages);
			this.groupControlScaling.Controls.Add(this.spinEditScalingPercent);
			this.groupControlScaling.Controls.Add(this.labelControl1);
			this.groupControlScaling.Controls.Add(this.checkEditScalingFitPages);
			this.groupControlScaling.Controls.Add(this.checkEditScalingPercent);
			this.groupControlScaling.Location = new System.Drawing.Point(10, 238);
			this.groupControlScaling.Name = "groupControlScaling";
			this.groupControlScaling.Size = new System.Drawing.Size(286, 74);
			this.groupControlScaling.TabIndex = 5;
			this.groupControlScaling.Text = "Skalowanie";
			// 
			// labelControl2
			// 
			this.labelControl2.Location = new System.Drawing.Point(147, 52);
			this.labelControl2.Name = "labelControl2";
			this.labelControl2.Size = new System.Drawing.Size(75, 13);
			this.labelControl2.TabIndex = 5;
			this.labelControl2.Text = "szerokość stron";
			// 
			// spinEditScalingFitPages
			// 
			this.spinEditScalingFitPages.EditValue = new decimal(new int[] {
																			   1,
																			   0,
																			   0,
																			   0});
			this.spinEditScalingFitPages.Location = new System.Drawing.Point(89, 49);
			this.spinEditScalingFitPages.Name = "spinEditScalingFitPages";
			this.spinEditScalingFitPages.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
																															new DevExpress.XtraEditors.Controls.EditorButton()});
			this.spinEditScalingFitPages.Properties.IsFloatValue = false;
			this.spinEditScalingFitPages.Properties.Mask.EditMask = "N00";
			this.spinEditScalingFitPages.Properties.MaxValue = new decimal(new int[] {
																						 100,
																						 0,
																						 0,
																						 0});
			this.spinEditScalingFitPages.Properties.MinValue = new decimal(new int[] {
																						 1,
																						 0,
																						 0,
																						 0});
			this.spinEditScalingFitPages.Size = new System.Drawing.Size(51, 20);
			this.spinEditScalingFitPages.TabIndex = 4;
			// 
			// spinEditScalingPercent
			// 
			this.spinEditScalingPercent.EditValue = new decimal(new int[] {
																			  100,
																			  0,
																			  0,
																			  0});
			this.spinEditScalingPercent.Location = new System.Drawing.Point(89, 24);
			this.spinEditScalingPercent.Name = "spinEditScalingPercent";
			this.spinEditScalingPercent.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
																														   new DevExpress.XtraEditors.Controls.EditorButton()});
			this.spinEditScalingPercent.Properties.IsFloatValue = false;
			this.spinEditScalingPercent.Properties.Mask.EditMask = "N00";
			this.spinEditScalingPercent.Properties.MaxValue = new decimal(new int[] {
																						100,
																						0,
																						0,
																						0});
			this.spinEditScalingPercent.Properties.MinValue = new decimal(new int[] {
																						1,
																						0,
																						0,
																						0});
			this.spinEditScalingPercent.Size = new System.Drawing.Size(51, 20);
			this.spinEditScalingPercent.TabIndex = 3;
			// 
			// labelControl1
			// 
			this.labelControl1.Location = new System.Drawing.Point(146, 27);
			this.labelControl1.Name = "labelControl1";
			this.labelControl1.Size = new System.Drawing.Size(105, 13);
			this.labelControl1.TabIndex = 2;
			this.labelControl1.Text = "% normalnej wielkości";
			// 
			// checkEditScalingFitPages
			// 
			this.checkEditScalingFitPages.Location = new System.Drawing.Point(5, 49);
			this.checkEditScalingFitPages.Name = "checkEditScalingFitPages";
			this.checkEditScalingFitPages.Properties.Caption = "Dopasuj do";
			this.checkEditScalingFitPages.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
			this.checkEditScalingFitPages.Properties.RadioGroupIndex = 5;
			this.checkEditScalingFitPages.Size = new System.Drawing.Size(78, 19);
			this.checkEditScalingFitPages.TabIndex = 1;
			this.checkEditScalingFitPages.TabStop = false;
			// 
			// checkEditScalingPercent
			// 
			this.checkEditScalingPercent.EditValue = true;
			this.checkEditScalingPercent.Location = new System.Drawing.Point(5, 24);
			this.checkEditScalingPercent.Name = "checkEditScalingPercent";
			this.checkEditScalingPercent.Properties.Caption = "Dostosuj do";
			this.checkEditScalingPercent.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
			this.checkEditScalingPercent.Properties.RadioGroupIndex = 5;
			this.checkEditScalingPercent.Size = new System.Drawing.Size(78, 19);
			this.checkEditScalingPercent.TabIndex = 0;
			// 
			// groupControlLayout
			// 
			this.groupControlLayout.Controls.Add(this.radioGroupLayout);
			this.groupControlLayout.Location = new System.Drawing.Point(156, 103);
			this.groupControlLayout.Name = "groupControlLayout";
			this.groupControlLayout.Size = new System.Drawing.Size(140, 70);
			this.groupControlLayout.TabIndex = 2;
			this.groupControlLayout.Text = "Orientacja";
			// 
			// radioGroupLayout
			// 
			this.radioGroupLayout.Dock = System.Windows.Forms.DockStyle.Fill;
			this.radioGroupLayout.Location = new System.Drawing.Point(2, 20);
			this.radioGroupLayout.Name = "radioGroupLayout";
			this.radioGroupLayout.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
			this.radioGroupLayout.Properties.Appearance.Options.UseBackColor = true;
			this.radioGroupLayout.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.radioGroupLayout.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
																													 new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Pionowa"),
																													 new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Pozioma")});
			this.radioGroupLayout.Size = new System.Drawing.Size(136, 48);
			this.radioGroupLayout.TabIndex = 0;
			// 
			// groupControlMargins
			// 
			this.groupControlMargins.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right));
			this.groupControlMargins.Controls.Add(this.spinEditBottomMargin);
			this.groupControlMargins.Controls.Add(this.spinEditTopMargin);
			this.groupControlMargins.Controls.Add(this.spinEditRightMargin);
			this.groupControlMargins.Controls.Add(this.spinEditLeftMargin);
			this.groupControlMargins.Controls.Add(this.labelControl10);
			this.groupControlMargins.Controls.Add(this.labelControl9);
			this.groupControlMargins.Controls.Add(this.labelControl8);
			this.groupControlMargins.Controls.Add(this.labelControl7);
			this.groupControlMargins.Controls.Add(this.labelControlBottomMargin);
			this.groupControlMargins.Controls.Add(this.labelControlTopMargin);
			this.groupControlMargins.Controls.Add(this.labelControlRightMargin);
			this.groupControlMargins.Controls.Add(this.labelControlLeftMargin);
			this.groupControlMargins.Location = new System.Drawing.Point(302, 103);
			this.groupControlMargins.Name = "groupControlMargins";
			this.groupControlMargins.Size = new System.Drawing.Size(140, 209);
			this.groupControlMargins.TabIndex = 3;
			this.groupControlMargins.Text = "Marginesy";
			// 
			// spinEditTopMargin
			// 
			this.spinEditTopMargin.EditValue = new decimal(new int[] {
																		 0,
																		 0,
																		 0,
																		 0});
			this.spinEditTopMargin.Location = new System.Drawing.Point(47, 85);
			this.spinEditTopMargin.Name = "spinEditTopMargin";
			this.spinEditTopMargin.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
																													  new DevExpress.XtraEditors.Controls.EditorButton()});
			this.spinEditTopMargin.Properties.MaxValue = new decimal(new int[] {
																				   99999,
																				   0,
																				   0,
																				   0});
			this.spinEditTopMargin.Size = new System.Drawing.Size(61, 20);
			this.spinEditTopMargin.TabIndex = 7;
			// 
			// spinEditRightMargin
			// 
			this.spinEditRightMargin.EditValue = new decimal(new int[] {
																		   0,
																		   0,
																		   0,
																		   0});
			this.spinEditRightMargin.Location = new System.Drawing.Point(47, 59);
			this.spinEditRightMargin.Name = "spinEditRightMargin";
			this.spinEditRightMargin.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
																														new DevExpress.XtraEditors.Controls.EditorButton()});
			this.spinEditRightMargin.Properties.MaxValue = new decimal(new int[] {
																					 99999,
																					 0,
																					 0,
																					 0});
			this.spinEditRightMargin.Size = new System.Drawing.Size(61, 20);
			this.spinEditRightMargin.TabIndex = 4;
			// 
			// spinEditLeftMargin
			// 
			this.spinEditLeftMargin.EditValue = new decimal(new int[] {
																		  0,
																		  0,
																		  0,
																		  0});
			this.spinEditLeftMargin.Location = new System.Drawing.Point(47, 33);
			this.spinEditLeftMargin.Name = "spinEditLeftMargin";
			this.spinEditLeftMargin.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
																														new DevExpress.XtraEditors.Controls.EditorButton()});
			this.spinEditLeftMargin.Properties.MaxValue = new decimal(new int[] {
																					99999,
																					0,
																					0,
																					0});
			this.spinEditLeftMargin.Size = new System.Drawing.Size(61, 20);
			this.spinEditLeftMargin.TabIndex = 1;
			// 
			// labelControl10
			// 
			this.labelControl10.Location = new System.Drawing.Point(114, 114);
			this.labelControl10.Name = "labelControl10";
			this.labelControl10.Size = new System.Drawing.Size(13, 13);
			this.labelControl10.TabIndex = 11;
			this.labelControl10.Text = "cm";
			// 
			// labelControl9
			// 
			this.labelControl9.Location = new System.Drawing.Point(114, 88);
			this.labelControl9.Name = "labelControl9";
			this.labelControl9.Size = new System.Drawing.Size(13, 13);
			this.labelControl9.TabIndex = 8;
			this.labelControl9.Text = "cm";
			// 
			// labelControl8
			// 
			this.labelControl8.Location = new System.Drawing.Point(114, 62);
			this.labelControl8.Name = "labelControl8";
			this.labelControl8.Size = new System.Drawing.Size(13, 13);
			this.labelControl8.TabIndex = 5;
			this.labelControl8.Text = "cm";
			// 
			// labelControl7
			// 
			this.labelControl7.Location = new System.Drawing.Point(114, 36);
			this.labelControl7.Name = "labelControl7";
			this.labelControl7.Size = new System.Drawing.Size(13, 13);
			this.labelControl7.TabIndex = 2;
			this.labelControl7.Text = "cm";
			// 
			// labelControlBottomMargin
			// 
			this.labelControlBottomMargin.Location = new System.Drawing.Point(11, 114);
			this.labelControlBottomMargin.Name = "labelControlBottomMargin";
			this.labelControlBottomMargin.Size = new System.Drawing.Size(27, 13);
			this.labelControlBottomMargin.TabIndex = 9;
			this.labelControlBottomMargin.Text = "Dolny";
			// 
			// labelControlTopMargin
			// 
			this.labelControlTopMargin.Location = new System.Drawing.Point(11, 88);
			this.labelControlTopMargin.Name = "labelControlTopMargin";
			this.labelControlTopMargin.Size = new System.Drawing.Size(29, 13);
			this.labelControlTopMargin.TabIndex = 6;
			this.labelControlTopMargin.Text = "Górny";
			// 
			// labelControlRightMargin
			// 
			this.labelControlRightMargin.Location = new System.Drawing.Point(11, 62);
			this.labelControlRightMargin.Name = "labelControlRightMargin";
			this.labelControlRightMargin.Size = new System.Drawing.Size(30, 13);
			this.labelControlRightMargin.TabIndex = 3;
			this.labelControlRightMargin.Text = "Prawy";
			// 
			// labelControlLeftMargin
			// 
			this.labelControlLeftMargin.Location = new System.Drawing.Point(11, 36);
			this.labelControlLeftMargin.Name = "labelControlLeftMargin";
			this.labelControlLeftMargin.Size = new System.Drawing.Size(25, 13);
			this.labelControlLeftMargin.TabIndex = 0;
			this.labelControlLeftMargin.Text = "Lewy";
			// 
			// groupControlPrintOptions
			// 
			this.groupControlPrintOptions.Controls.Add(this.checkEditDuplex);
			this.groupControlPrintOptions.Controls.Add(this.spinEditCopiesCount);
			this.groupControlPrintOptions.Controls.Add(labelControlCopiesCount);
			this.groupControlPrintOptions.Location = new System.Drawing.Point(10, 179);
			this.groupControlPrintOptions.Name = "groupControlPrintOptions";
			this.groupControlPrintOptions.Size = new System.Drawing.Size(286, 53);
			this.groupControlPrintOptions.TabIndex = 4;
			this.groupControlPrintOptions.Text = "Opcje";
			// 
			// checkEditDuplex
			// 
			this.checkEditDuplex.Location = new System.Drawing.Point(173, 27);
			this.checkEditDuplex.Name = "checkEditDuplex";
			this.checkEditDuplex.Properties.Caption = "dwustronnie";
			this.checkEditDuplex.Size = new System.Drawing.Size(95, 19);
			this.checkEditDuplex.TabIndex = 2;
			// 
			// spinEditCopiesCount
			// 
			this.spinEditCopiesCount.EditValue = new decimal(new int[] {
																		   1,
																		   0,
																		   0,
																		   0});
			this.spinEditCopiesCount.Location = new System.Drawing.Point(77, 26);
			this.spinEditCopiesCount.Name = "spinEditCopiesCount";
			this.spinEditCopiesCount.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
																														new DevExpress.XtraEditors.Controls.EditorButton()});
			this.spinEditCopiesCount.Properties.DisplayFormat.FormatString = "N00";
			this.spinEditCopiesCount.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.spinEditCopiesCount.Properties.EditFormat.FormatString = "N00";
			this.spinEditCopiesCount.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.spinEditCopiesCount.Properties.IsFloatValue = false;
			this.spinEditCopiesCount.Properties.Mask.EditMask = "N00";
			this.spinEditCopiesCount.Properties.MaxValue = new decimal(new int[] {
																					 32000,
																					 0,
																					 0,
																					 0});
			this.spinEditCopiesCount.Properties.MinValue = new decimal(new int[] {
																					 1,
																					 0,
																					 0,
																					 0});
			this.spinEditCopiesCount.Size = new System.Drawing.Size(63, 20);
			this.spinEditCopiesCount.TabIndex = 1;
			// 
			// labelControlCopiesCount
			// 
			labelControlCopiesCount.Location = new System.Drawing.Point(18, 29);
			labelControlCopiesCount.Name = "labelControlCopiesCount";
			labelControlCopiesCount.Size = new System.Drawing.Size(53, 13);
			labelControlCopiesCount.TabIndex = 0;
			labelControlCopiesCount.Text = "Liczba kopii";
			// 
			// groupControlReportDestination
			// 
			this.groupControlReportDestination.Controls.Add(this.radioGroupReportDestination);
			this.groupControlReportDestination.Location = new System.Drawing.Point(10, 103);
			this.groupControlReportDestination.Name = "groupControlReportDestination";
			this.groupControlReportDestination.Size = new System.Drawing.Size(140, 70);
			this.groupControlReportDestination.TabIndex = 1;
			this.groupControlReportDestination.Text = "Przeznaczenie raportu";
			// 
			// radioGroupReportDestination
			// 
			this.radioGroupReportDestination.Dock = System.Windows.Forms.DockStyle.Fill;
			this.radioGroupReportDestination.Location = new System.Drawing.Point(2, 20);
			this.radioGroupReportDestination.Name = "radioGroupReportDestination";
			this.radioGroupReportDestination.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
			this.radioGroupReportDestination.Properties.Appearance.Options.UseBackColor = true;
			this.radioGroupReportDestination.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.radioGroupReportDestination.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
																															 new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Drukarka"),
																															 new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Podgląd")});
			this.radioGroupReportDestination.Size = new System.Drawing.Size(136, 48);
			this.radioGroupReportDestination.TabIndex = 0;
			// 
			// groupControlPrinter
			// 
			this.groupControlPrinter.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.groupControlPrinter.Controls.Add(this.comboBoxEditPrinter);
			this.groupControlPrinter.Controls.Add(this.simpleButtonPrinterSettings);
			this.groupControlPrinter.Location = new System.Drawing.Point(10, 16);
			this.groupControlPrinter.Name = "groupControlPrinter";
			this.groupControlPrinter.Size = new System.Drawing.Size(432, 81);
			this.groupControlPrinter.TabIndex = 0;
			this.groupControlPrinter.Text = "Wybrana drukarka";
			// 
			// comboBoxEditPrinter
			// 
			this.comboBoxEditPrinter.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.comboBoxEditPrinter.Location = new System.Drawing.Point(18, 37);
			this.comboBoxEditPrinter.Name = "comboBoxEditPrinter";
			this.comboBoxEditPrinter.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
			this.comboBoxEditPrinter.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
																														new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph)});
			this.comboBoxEditPrinter.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.comboBoxEditPrinter.Size = new System.Drawing.Size(268, 20);
			this.comboBoxEditPrinter.TabIndex = 0;
			this.comboBoxEditPrinter.SelectedIndexChanged += new System.EventHandler(this.ComboBoxEditPrinter_SelectedIndexChanged);
			// 
			// simpleButtonPrinterSettings
			// 
			this.simpleButtonPrinterSettings.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
			this.simpleButtonPrinterSettings.Location = new System.Drawing.Point(325, 37);
			this.simpleButtonPrinterSettings.Name = "simpleButtonPrinterSettings";
			this.simpleButtonPrinterSettings.Size = new System.Drawing.Size(75, 23);
			this.simpleButtonPrinterSettings.TabIndex = 1;
			this.simpleButtonPrinterSettings.Text = "Ustawienia";
			this.simpleButtonPrinterSettings.Click += new System.EventHandler(this.SimpleButtonPrinterSettings_Click);
			// 
			// xtraTabPageDescription
			// 
			this.xtraTabPageDescription.Controls.Add(this.textEditCreator);
			this.xtraTabPageDescription.Controls.Add(this.memoEditCommentsContent);
			this.xtraTabPageDescription.Controls.Add(this.textEditCommentsHeader);
			this.xtraTabPageDescription.Controls.Add(this.textEditHeader2);
			this.xtraTabPageDescription.Controls.Add(this.textEditHeader1);
			this.xtraTabPageDescription.Controls.Add(this.checkEditCommentsVisible);
			this.xtraTabPageDescription.Controls.Add(this.labelControlCreator);
			this.xtraTabPageDescription.Controls.Add(this.labelControlCommentsContent);
			this.xtraTabPageDescription.Controls.Add(this.labelControlCommentsHeader);
			this.xtraTabPageDescription.Controls.Add(this.labelControlHeader2);
			this.xtraTabPageDescription.Controls.Add(this.labelControlHeader1);
			this.xtraTabPageDescription.Controls.Add(this.memoEditAddress);
			this.xtraTabPageDescription.Controls.Add(labelControlAddress);
			this.xtraTabPageDescription.Name = "xtraTabPageDescription";
			this.xtraTabPageDescription.Size = new System.Drawing.Size(453, 322);
			this.xtraTabPageDescription.Text = "Opis wydruku";
			// 
			// textEditCreator
			// 
			this.textEditCreator.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right;
			this.textEditCreator.Location = new System.Drawing.Point(103, 253);
			this.textEditCreator.Name = "textEditCreator";
			this.textEditCreator.Properties.MaxLength = 1000;
			this.textEditCreator.Size = new System.Drawing.Size(337, 20);
			this.textEditCreator.TabIndex = 12;
			// 
			// memoEditCommentsContent
			// 
			this.memoEditCommentsContent.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| (System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
			this.memoEditCommentsContent.Location = new System.Drawing.Point(103, 185);
			this.memoEditCommentsContent.Name = "memoEditCommentsContent";
			this.memoEditCommentsContent.Properties.MaxLength = 5000;
			this.memoEditCommentsContent.Size = new System.Drawing.Size(337, 62);
			this.memoEditCommentsContent.TabIndex = 10;
			// 
			// textEditCommentsHeader
			// 
			this.textEditCommentsHeader.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.textEditCommentsHeader.Location = new System.Drawing.Point(103, 159);
			this.textEditCommentsHeader.Name = "textEditCommentsHeader";
			this.textEditCommentsHeader.Properties.MaxLength = 1000;
			this.textEditCommentsHeader.Size = new System.Drawing.Size(337, 20);
			this.textEditCommentsHeader.TabIndex = 8;
			// 
			// textEditHeader2
			// 
			this.textEditHeader2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.textEditHeader2.Location = new System.Drawing.Point(103, 108);
			this.textEditHeader2.Name = "textEditHeader2";
			this.textEditHeader2.Size = new System.Drawing.Size(337, 20);
			this.textEditHeader2.TabIndex = 5;
			// 
			// textEditHeader1
			// 
			this.textEditHeader1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.textEditHeader1.Location = new System.Drawing.Point(103, 82);
			this.textEditHeader1.Name = "textEditHeader1";
			this.textEditHeader1.Size = new System.Drawing.Size(337, 20);
			this.textEditHeader1.TabIndex = 3;
			// 
			// checkEditCommentsVisible
			// 
			this.checkEditCommentsVisible.Location = new System.Drawing.Point(13, 134);
			this.checkEditCommentsVisible.Name = "checkEditCommentsVisible";
			this.checkEditCommentsVisible.Properties.Caption = "Uwagi końcowe";
			this.checkEditCommentsVisible.Properties.GlyphAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.checkEditCommentsVisible.Size = new System.Drawing.Size(107, 19);
			this.checkEditCommentsVisible.TabIndex = 6;
			this.checkEditCommentsVisible.CheckedChanged += new System.EventHandler(this.CheckEditCommentsVisible_CheckedChanged);
			// 
			// labelControlCreator
			// 
			this.labelControlCreator.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
			this.labelControlCreator.Location = new System.Drawing.Point(14, 256);
			this.labelControlCreator.Name = "labelControlCreator";
			this.labelControlCreator.Size = new System.Drawing.Size(49, 13);
			this.labelControlCreator.TabIndex = 11;
			this.labelControlCreator.Text = "Sporządził";
			// 
			// labelControlCommentsContent
			// 
			this.labelControlCommentsContent.Location = new System.Drawing.Point(14, 188);
			this.labelControlCommentsContent.Name = "labelControlCommentsContent";
			this.labelControlCommentsContent.Size = new System.Drawing.Size(55, 13);
			this.labelControlCommentsContent.TabIndex = 9;
			this.labelControlCommentsContent.Text = "Treść uwag";
			// 
			// labelControlCommentsHeader
			// 
			this.labelControlCommentsHeader.Location = new System.Drawing.Point(14, 162);
			this.labelControlCommentsHeader.Name = "labelControlCommentsHeader";
			this.labelControlCommentsHeader.Size = new System.Drawing.Size(76, 13);
			this.labelControlCommentsHeader.TabIndex = 7;
			this.labelControlCommentsHeader.Text = "Nagłówek uwag";
			// 
			// labelControlHeader2
			// 
			this.labelControlHeader2.Location = new System.Drawing.Point(14, 111);
			this.labelControlHeader2.Name = "labelControlHeader2";
			this.labelControlHeader2.Size = new System.Drawing.Size(53, 13);
			this.labelControlHeader2.TabIndex = 4;
			this.labelControlHeader2.Text = "Nagłówek2";
			// 
			// labelControlHeader1
			// 
			this.labelControlHeader1.Location = new System.Drawing.Point(14, 85);
			this.labelControlHeader1.Name = "labelControlHeader1";
			this.labelControlHeader1.Size = new System.Drawing.Size(53, 13);
			this.labelControlHeader1.TabIndex = 2;
			this.labelControlHeader1.Text = "Nagłówek1";
			// 
			// labelControlAddress
			// 
			labelControlAddress.Location = new System.Drawing.Point(14, 19);
			labelControlAddress.Name = "labelControlAddress";
			labelControlAddress.Size = new System.Drawing.Size(28, 13);
			labelControlAddress.TabIndex = 0;
			labelControlAddress.Text = "Adres";
			// 
			// memoEditAddress
			// 
			this.memoEditAddress.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.memoEditAddress.EditValue = "";
			this.memoEditAddress.Location = new System.Drawing.Point(103, 16);
			this.memoEditAddress.Name = "memoEditAddress";
			this.memoEditAddress.Size = new System.Drawing.Size(337, 60);
			this.memoEditAddress.TabIndex = 1;
			// 
			// simpleButtonCancel
			// 
			this.simpleButtonCancel.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
			this.simpleButtonCancel.Location = new System.Drawing.Point(391, 365);
			this.simpleButtonCancel.Name = "simpleButtonCancel";
			this.simpleButtonCancel.Size = new System.Drawing.Size(75, 23);
			this.simpleButtonCancel.TabIndex = 2;
			this.simpleButtonCancel.Text = "Anuluj";
			this.simpleButtonCancel.Click += new System.EventHandler(this.SimpleButtonCancel_Click);
			// 
			// simpleButtonOK
			// 
			this.simpleButtonOK.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
			this.simpleButtonOK.Location = new System.Drawing.Point(310, 365);
			this.simpleButtonOK.Name = "simpleButtonOK";
			this.simpleButtonOK.Size = new System.Drawing.Size(75, 23);
			this.simpleButtonOK.TabIndex = 1;
			this.simpleButtonOK.Text = "OK";
			this.simpleButtonOK.Click += new System.EventHandler(this.SimpleButtonOk_Click);
			// 
			// ObvetorPageSetup
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(481, 398);
			this.Controls.Add(this.simpleButtonCancel);
			this.Controls.Add(this.simpleButtonOK);
			this.Controls.Add(this.xtraTabControlPageSettings);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.FormLoaded = false;
			this.MaximizeBox = false;
			this.MinimumSize = new System.Drawing.Size(497, 437);
			this.Name = "ObvetorPageSetup";
			this.Text = "Ustawienia wydruku";
			this.Load += new System.EventHandler(this.ObvetorPageSetup_Load);
			((System.ComponentModel.ISupportInitialize)(this.spinEditBottomMargin.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.xtraTabControlPageSettings)).EndInit();
			this.xtraTabControlPageSettings.ResumeLayout(false);
			this.xtraTabPageSettings.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.groupControlScaling)).EndInit();
			this.groupControlScaling.ResumeLayout(false);
			this.groupControlScaling.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.spinEditScalingFitPages.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.spinEditScalingPercent.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEditScalingFitPages.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEditScalingPercent.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.groupControlLayout)).EndInit();
			this.groupControlLayout.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.radioGroupLayout.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.groupControlMargins)).EndInit();
			this.groupControlMargins.ResumeLayout(false);
			this.groupControlMargins.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.spinEditTopMargin.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.spinEditRightMargin.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.spinEditLeftMargin.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.groupControlPrintOptions)).EndInit();
			this.groupControlPrintOptions.ResumeLayout(false);
			this.groupControlPrintOptions.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.checkEditDuplex.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.spinEditCopiesCount.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.groupControlReportDestination)).EndInit();
			this.groupControlReportDestination.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.radioGroupReportDestination.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.groupControlPrinter)).EndInit();
			this.groupControlPrinter.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEditPrinter.Properties)).EndInit();
			this.xtraTabPageDescription.ResumeLayout(false);
			this.xtraTabPageDescription.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.textEditCreator.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.memoEditCommentsContent.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditCommentsHeader.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditHeader2.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditHeader1.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEditCommentsVisible.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.memoEditAddress.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.bindingSourceSettings)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion // Windows Form Designer generated code
		#endregion // Designer generated code

	}
}
