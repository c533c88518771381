namespace Obvetor.ObraTix.GUIFramework.FilterBlocks
{
    partial class DateFilterBlock
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.radioGroupDateRange = new DevExpress.XtraEditors.RadioGroup();
            this.spinEditCount = new DevExpress.XtraEditors.SpinEdit();
            this.comboBoxDateRange = new DevExpress.XtraEditors.ComboBoxEdit();
            this.comboBoxDateType = new DevExpress.XtraEditors.ComboBoxEdit();
            this.dateEditDateTo = new DevExpress.XtraEditors.DateEdit();
            this.dateEditDateFrom = new DevExpress.XtraEditors.DateEdit();
            this.localTimeEditTimeTo = new Obvetor.ObraTix.GUIFramework.Controls.LocalTimeEdit();
            this.localTimeEditTimeFrom = new Obvetor.ObraTix.GUIFramework.Controls.LocalTimeEdit();
            this.components = new System.ComponentModel.Container();
            this.ticker = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.radioGroupDateRange.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditCount.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxDateRange.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxDateType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEditDateTo.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEditDateTo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEditDateFrom.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEditDateFrom.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.localTimeEditTimeTo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.localTimeEditTimeFrom.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // radioGroupDateRange
            // 
            this.radioGroupDateRange.Location = new System.Drawing.Point(2, -33);
            this.radioGroupDateRange.Name = "radioGroupDateRange";
            this.radioGroupDateRange.Properties.AllowFocused = false;
            this.radioGroupDateRange.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.radioGroupDateRange.Properties.Appearance.Options.UseBackColor = true;
            this.radioGroupDateRange.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.radioGroupDateRange.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(),
            new DevExpress.XtraEditors.Controls.RadioGroupItem()});
            this.radioGroupDateRange.Size = new System.Drawing.Size(18, 188);
            this.radioGroupDateRange.TabIndex = 0;
            this.radioGroupDateRange.SelectedIndexChanged += new System.EventHandler(this.RadioGroupDateRange_SelectedIndexChanged);
            // 
            // spinEditCount
            // 
            this.spinEditCount.AllowHtmlTextInToolTip = DevExpress.Utils.DefaultBoolean.True;
            this.spinEditCount.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.spinEditCount.EditValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.spinEditCount.Location = new System.Drawing.Point(24, 55);
            this.spinEditCount.Name = "spinEditCount";
            this.spinEditCount.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinEditCount.Properties.IsFloatValue = false;
            this.spinEditCount.Properties.Mask.EditMask = "N00";
            this.spinEditCount.Properties.MaxValue = new decimal(new int[] {
            2000,
            0,
            0,
            0});
            this.spinEditCount.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.spinEditCount.Size = new System.Drawing.Size(169, 20);
            this.spinEditCount.TabIndex = 3;
            this.spinEditCount.EditValueChanged += new System.EventHandler(this.SpinEditCount_EditValueChanged);
            // 
            // comboBoxDateRange
            // 
            this.comboBoxDateRange.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.comboBoxDateRange.Location = new System.Drawing.Point(24, 29);
            this.comboBoxDateRange.Name = "comboBoxDateRange";
            this.comboBoxDateRange.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxDateRange.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxDateRange.Size = new System.Drawing.Size(169, 20);
            this.comboBoxDateRange.TabIndex = 2;
            this.comboBoxDateRange.SelectedIndexChanged += new System.EventHandler(this.ComboBoxDateRange_SelectedIndexChanged);
            // 
            // comboBoxDateType
            // 
            this.comboBoxDateType.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.comboBoxDateType.Location = new System.Drawing.Point(24, 3);
            this.comboBoxDateType.Name = "comboBoxDateType";
            this.comboBoxDateType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxDateType.Properties.ImmediatePopup = true;
            this.comboBoxDateType.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxDateType.Size = new System.Drawing.Size(169, 20);
            this.comboBoxDateType.TabIndex = 1;
            this.comboBoxDateType.SelectedIndexChanged += new System.EventHandler(this.ComboBoxDateType_SelectedIndexChanged);
            // 
            // dateEditDateTo
            // 
            this.dateEditDateTo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dateEditDateTo.EditValue = null;
            this.dateEditDateTo.Location = new System.Drawing.Point(24, 121);
            this.dateEditDateTo.Name = "dateEditDateTo";
            this.dateEditDateTo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateEditDateTo.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dateEditDateTo.Properties.DisplayFormat.FormatString = "dd-MM-yyyy";
            this.dateEditDateTo.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.dateEditDateTo.Properties.EditFormat.FormatString = "dd-MM-yyyy";
            this.dateEditDateTo.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.dateEditDateTo.Properties.Mask.EditMask = "dd-MM-yyyy";
            this.dateEditDateTo.Size = new System.Drawing.Size(96, 20);
            this.dateEditDateTo.TabIndex = 6;
            // 
            // dateEditDateFrom
            // 
            this.dateEditDateFrom.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dateEditDateFrom.EditValue = new System.DateTime(2016, 6, 24, 10, 53, 4, 405);
            this.dateEditDateFrom.Location = new System.Drawing.Point(24, 95);
            this.dateEditDateFrom.Name = "dateEditDateFrom";
            this.dateEditDateFrom.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateEditDateFrom.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dateEditDateFrom.Properties.DisplayFormat.FormatString = "dd-MM-yyyy";
            this.dateEditDateFrom.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.dateEditDateFrom.Properties.EditFormat.FormatString = "dd-MM-yyyy";
            this.dateEditDateFrom.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.dateEditDateFrom.Properties.Mask.EditMask = "dd-MM-yyyy";
            this.dateEditDateFrom.Size = new System.Drawing.Size(96, 20);
            this.dateEditDateFrom.TabIndex = 4;
            // 
            // localTimeEditTimeTo
            // 
            this.localTimeEditTimeTo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.localTimeEditTimeTo.BoundDate = new System.DateTime(0L);
            this.localTimeEditTimeTo.BoundDateEdit = this.dateEditDateTo;
            this.localTimeEditTimeTo.EditValue = new System.DateTime(0L);
            this.localTimeEditTimeTo.Location = new System.Drawing.Point(124, 121);
            this.localTimeEditTimeTo.Name = "localTimeEditTimeTo";
            this.localTimeEditTimeTo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.localTimeEditTimeTo.Properties.DisplayFormat.FormatString = "HH:mm:ss";
            this.localTimeEditTimeTo.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.localTimeEditTimeTo.Properties.EditFormat.FormatString = "HH:mm:ss";
            this.localTimeEditTimeTo.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.localTimeEditTimeTo.Properties.Mask.EditMask = "HH:mm:ss";
            this.localTimeEditTimeTo.Size = new System.Drawing.Size(69, 20);
            this.localTimeEditTimeTo.TabIndex = 7;
            this.localTimeEditTimeTo.TimeFormat = "HH:mm:ss";
            this.localTimeEditTimeTo.EditValueChanged += new System.EventHandler(this.LocalTimeEditTimeTo_EditValueChanged);
            // 
            // localTimeEditTimeFrom
            // 
            this.localTimeEditTimeFrom.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.localTimeEditTimeFrom.BoundDate = new System.DateTime(0L);
            this.localTimeEditTimeFrom.BoundDateEdit = this.dateEditDateFrom;
            this.localTimeEditTimeFrom.EditValue = new System.DateTime(2016, 6, 24, 0, 0, 0, 0);
            this.localTimeEditTimeFrom.Location = new System.Drawing.Point(124, 95);
            this.localTimeEditTimeFrom.Name = "localTimeEditTimeFrom";
            this.localTimeEditTimeFrom.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.localTimeEditTimeFrom.Properties.DisplayFormat.FormatString = "HH:mm:ss";
            this.localTimeEditTimeFrom.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.localTimeEditTimeFrom.Properties.EditFormat.FormatString = "HH:mm:ss";
            this.localTimeEditTimeFrom.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.localTimeEditTimeFrom.Properties.Mask.EditMask = "HH:mm:ss";
            this.localTimeEditTimeFrom.Size = new System.Drawing.Size(69, 20);
            this.localTimeEditTimeFrom.TabIndex = 5;
            this.localTimeEditTimeFrom.TimeFormat = "HH:mm:ss";
            this.localTimeEditTimeFrom.EditValueChanged += new System.EventHandler(this.LocalTimeEditTimeFrom_EditValueChanged);
            // 
            // ticker
            // 
            this.ticker.Interval = 1000;
            this.ticker.Tick += new System.EventHandler(this.Ticker_Tick);
            // 
            // DateFilterBlock
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.localTimeEditTimeTo);
            this.Controls.Add(this.localTimeEditTimeFrom);
            this.Controls.Add(this.dateEditDateTo);
            this.Controls.Add(this.dateEditDateFrom);
            this.Controls.Add(this.spinEditCount);
            this.Controls.Add(this.comboBoxDateRange);
            this.Controls.Add(this.comboBoxDateType);
            this.Controls.Add(this.radioGroupDateRange);
            this.Name = "DateFilterBlock";
            this.Size = new System.Drawing.Size(197, 146);
            this.Load += new System.EventHandler(this.DateFilterBlock_Load);
            ((System.ComponentModel.ISupportInitialize)(this.radioGroupDateRange.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditCount.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxDateRange.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxDateType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEditDateTo.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEditDateTo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEditDateFrom.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEditDateFrom.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.localTimeEditTimeTo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.localTimeEditTimeFrom.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.RadioGroup radioGroupDateRange;
        private DevExpress.XtraEditors.SpinEdit spinEditCount;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxDateRange;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxDateType;
        private Obvetor.ObraTix.GUIFramework.Controls.LocalTimeEdit localTimeEditTimeTo;
        private DevExpress.XtraEditors.DateEdit dateEditDateTo;
        private Obvetor.ObraTix.GUIFramework.Controls.LocalTimeEdit localTimeEditTimeFrom;
        private DevExpress.XtraEditors.DateEdit dateEditDateFrom;
        private System.Windows.Forms.Timer ticker;
    }
}
