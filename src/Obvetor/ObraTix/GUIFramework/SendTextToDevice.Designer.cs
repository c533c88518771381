namespace Obvetor.ObraTix.GUIFramework
{
    partial class SendTextToDevice
    {
        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new BlankComponentResourceManager(typeof(SendTextToDevice));
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.comboBoxEditPriority = new DevExpress.XtraEditors.ComboBoxEdit();
            this.textEditTitle = new DevExpress.XtraEditors.TextEdit();
            this.memoEditBody = new DevExpress.XtraEditors.MemoEdit();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.simpleButtonCancel = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonSend = new DevExpress.XtraEditors.SimpleButton();
            this.richEditControlDevices = new DevExpress.XtraRichEdit.RichEditControl();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.simpleButtonAddDevice = new DevExpress.XtraEditors.SimpleButton();
            this.imageCollectionInfoIcon = new DevExpress.Utils.ImageCollection(this.components);
            this.timer = new System.Windows.Forms.Timer(this.components);
            this.labelControlStatus = new DevExpress.XtraEditors.LabelControl();
            this.simpleButtonReport = new DevExpress.XtraEditors.SimpleButton();
            this.dxValidationProvider = new DevExpress.XtraEditors.DXErrorProvider.DXValidationProvider(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditPriority.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditTitle.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEditBody.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollectionInfoIcon)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxValidationProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(12, 66);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(25, 13);
            this.labelControl1.TabIndex = 4;
            this.labelControl1.Text = "Tytuł";
            // 
            // comboBoxEditPriority
            // 
            this.comboBoxEditPriority.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.comboBoxEditPriority.EditValue = "Średnio pilne";
            this.comboBoxEditPriority.Location = new System.Drawing.Point(292, 85);
            this.comboBoxEditPriority.Name = "comboBoxEditPriority";
            this.comboBoxEditPriority.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
            this.comboBoxEditPriority.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditPriority.Properties.Items.AddRange(new object[] {
            "Bardzo pilne",
            "Średnio pilne",
            "Mało pilne"});
            this.comboBoxEditPriority.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEditPriority.Size = new System.Drawing.Size(86, 20);
            this.comboBoxEditPriority.TabIndex = 7;
            // 
            // textEditTitle
            // 
            this.textEditTitle.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textEditTitle.Location = new System.Drawing.Point(12, 85);
            this.textEditTitle.Name = "textEditTitle";
            this.textEditTitle.Properties.MaxLength = 50;
            this.textEditTitle.Size = new System.Drawing.Size(274, 20);
            this.textEditTitle.TabIndex = 5;
            // 
            // memoEditBody
            // 
            this.memoEditBody.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.memoEditBody.Location = new System.Drawing.Point(12, 130);
            this.memoEditBody.Name = "memoEditBody";
            this.memoEditBody.Properties.MaxLength = 10000;
            this.memoEditBody.Size = new System.Drawing.Size(366, 55);
            this.memoEditBody.TabIndex = 0;
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(12, 111);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(26, 13);
            this.labelControl2.TabIndex = 8;
            this.labelControl2.Text = "Treść";
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(292, 66);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(42, 13);
            this.labelControl3.TabIndex = 6;
            this.labelControl3.Text = "Priorytet";
            // 
            // simpleButtonCancel
            // 
            this.simpleButtonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.simpleButtonCancel.Location = new System.Drawing.Point(304, 197);
            this.simpleButtonCancel.Name = "simpleButtonCancel";
            this.simpleButtonCancel.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonCancel.TabIndex = 11;
            this.simpleButtonCancel.Text = "Anuluj";
            this.simpleButtonCancel.Click += new System.EventHandler(this.SimpleButtonCancel_Click);
            // 
            // simpleButtonSend
            // 
            this.simpleButtonSend.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.simpleButtonSend.Location = new System.Drawing.Point(223, 197);
            this.simpleButtonSend.Name = "simpleButtonSend";
            this.simpleButtonSend.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonSend.TabIndex = 10;
            this.simpleButtonSend.Text = "Wyślij";
            this.simpleButtonSend.Click += new System.EventHandler(this.SimpleButtonSend_Click);
            // 
            // richEditControlDevices
            // 
            this.richEditControlDevices.ActiveViewType = DevExpress.XtraRichEdit.RichEditViewType.Simple;
            this.richEditControlDevices.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.richEditControlDevices.Appearance.Text.Options.UseTextOptions = true;
            this.richEditControlDevices.Appearance.Text.TextOptions.Trimming = DevExpress.Utils.Trimming.Word;
            this.richEditControlDevices.Appearance.Text.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.richEditControlDevices.Location = new System.Drawing.Point(56, 12);
            this.richEditControlDevices.Name = "richEditControlDevices";
            this.richEditControlDevices.Options.Behavior.ShowPopupMenu = DevExpress.XtraRichEdit.DocumentCapability.Disabled;
            this.richEditControlDevices.Options.DocumentSaveOptions.CurrentFormat = DevExpress.XtraRichEdit.DocumentFormat.Html;
            this.richEditControlDevices.Options.DocumentSaveOptions.DefaultFormat = DevExpress.XtraRichEdit.DocumentFormat.Html;
            this.richEditControlDevices.Options.HorizontalScrollbar.Visibility = DevExpress.XtraRichEdit.RichEditScrollbarVisibility.Hidden;
            this.richEditControlDevices.Options.Hyperlinks.ModifierKeys = System.Windows.Forms.Keys.None;
            this.richEditControlDevices.Options.Hyperlinks.ShowToolTip = false;
            this.richEditControlDevices.Options.MailMerge.KeepLastParagraph = false;
            this.richEditControlDevices.Options.VerticalScrollbar.Visibility = DevExpress.XtraRichEdit.RichEditScrollbarVisibility.Hidden;
            this.richEditControlDevices.ReadOnly = true;
            this.richEditControlDevices.ShowCaretInReadOnly = false;
            this.richEditControlDevices.Size = new System.Drawing.Size(283, 42);
            this.richEditControlDevices.TabIndex = 2;
            this.richEditControlDevices.Views.SimpleView.Padding = new System.Windows.Forms.Padding(0);
            this.richEditControlDevices.HyperlinkClick += new DevExpress.XtraRichEdit.HyperlinkClickEventHandler(this.RichEditControlDevices_HyperlinkClick);
            this.richEditControlDevices.KeyUp += new System.Windows.Forms.KeyEventHandler(this.RichEditControlDevices_KeyUp);
            // 
            // labelControl4
            // 
            this.labelControl4.Location = new System.Drawing.Point(12, 15);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(38, 13);
            this.labelControl4.TabIndex = 1;
            this.labelControl4.Text = "Adresat";
            // 
            // simpleButtonAddDevice
            // 
            this.simpleButtonAddDevice.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.simpleButtonAddDevice.Location = new System.Drawing.Point(345, 12);
            this.simpleButtonAddDevice.Name = "simpleButtonAddDevice";
            this.simpleButtonAddDevice.Size = new System.Drawing.Size(33, 42);
            this.simpleButtonAddDevice.TabIndex = 3;
            this.simpleButtonAddDevice.Text = "+";
            this.simpleButtonAddDevice.ToolTip = "Dodaj adresata";
            this.simpleButtonAddDevice.Click += new System.EventHandler(this.SimpleButtonAddDevice_Click);
            // 
            // imageCollectionInfoIcon
            // 
            this.imageCollectionInfoIcon.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("imageCollectionInfoIcon.ImageStream")));
            this.imageCollectionInfoIcon.Images.SetKeyName(0, "accept.png");
            this.imageCollectionInfoIcon.Images.SetKeyName(1, "error.png");
            this.imageCollectionInfoIcon.Images.SetKeyName(2, "refresh.png");
            this.imageCollectionInfoIcon.Images.SetKeyName(3, "refresh2.png");
            // 
            // timer
            // 
            this.timer.Interval = 333;
            this.timer.Tick += new System.EventHandler(this.Timer_Tick);
            // 
            // labelControlStatus
            // 
            this.labelControlStatus.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.labelControlStatus.Appearance.ImageList = this.imageCollectionInfoIcon;
            this.labelControlStatus.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.labelControlStatus.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.labelControlStatus.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.labelControlStatus.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlStatus.ImageAlignToText = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.labelControlStatus.Location = new System.Drawing.Point(12, 195);
            this.labelControlStatus.Name = "labelControlStatus";
            this.labelControlStatus.Size = new System.Drawing.Size(124, 26);
            this.labelControlStatus.TabIndex = 11;
            // 
            // simpleButtonReport
            // 
            this.simpleButtonReport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.simpleButtonReport.Location = new System.Drawing.Point(142, 197);
            this.simpleButtonReport.Name = "simpleButtonReport";
            this.simpleButtonReport.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonReport.TabIndex = 9;
            this.simpleButtonReport.Text = "Raport";
            this.simpleButtonReport.Visible = false;
            this.simpleButtonReport.Click += new System.EventHandler(this.SimpleButtonReport_Click);
            // 
            // SendTextToDevice
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(390, 232);
            this.Controls.Add(this.simpleButtonReport);
            this.Controls.Add(this.labelControlStatus);
            this.Controls.Add(this.simpleButtonAddDevice);
            this.Controls.Add(this.labelControl4);
            this.Controls.Add(this.richEditControlDevices);
            this.Controls.Add(this.simpleButtonSend);
            this.Controls.Add(this.simpleButtonCancel);
            this.Controls.Add(this.labelControl3);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.memoEditBody);
            this.Controls.Add(this.textEditTitle);
            this.Controls.Add(this.comboBoxEditPriority);
            this.Controls.Add(this.labelControl1);
            this.FormLoaded = false;
            this.MinimumSize = new System.Drawing.Size(406, 270);
            this.Name = "SendTextToDevice";
            this.Text = "Wyślij tekst na terminal";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.SendTextToDevice_FormClosed);
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditPriority.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditTitle.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEditBody.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollectionInfoIcon)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxValidationProvider)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditPriority;
        private DevExpress.XtraEditors.TextEdit textEditTitle;
        private DevExpress.XtraEditors.MemoEdit memoEditBody;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.SimpleButton simpleButtonCancel;
        private DevExpress.XtraEditors.SimpleButton simpleButtonSend;
        private DevExpress.XtraRichEdit.RichEditControl richEditControlDevices;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.SimpleButton simpleButtonAddDevice;
        private DevExpress.Utils.ImageCollection imageCollectionInfoIcon;
        private System.Windows.Forms.Timer timer;
        private DevExpress.XtraEditors.LabelControl labelControlStatus;
        private DevExpress.XtraEditors.SimpleButton simpleButtonReport;
        private DevExpress.XtraEditors.DXErrorProvider.DXValidationProvider dxValidationProvider;
    }
}
