namespace Obvetor.Devices.GALNENIA.Implementation.GUI.Services
{
    partial class DeviceServiceConfig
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
            this.components = new System.ComponentModel.Container();
            this.labelControlParentName = new DevExpress.XtraEditors.LabelControl();
            this.comboBoxClient = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControlClient = new DevExpress.XtraEditors.LabelControl();
            this.labelControlParent = new DevExpress.XtraEditors.LabelControl();
            this.memoEditInfo = new DevExpress.XtraEditors.MemoEdit();
            this.labelControlInfo = new DevExpress.XtraEditors.LabelControl();
            this.groupControlInfo = new DevExpress.XtraEditors.GroupControl();
            this.labelControlModelValue = new DevExpress.XtraEditors.LabelControl();
            this.labelControlBrandValue = new DevExpress.XtraEditors.LabelControl();
            this.labelControlVersionValue = new DevExpress.XtraEditors.LabelControl();
            this.labelControlVersion = new DevExpress.XtraEditors.LabelControl();
            this.labelControlModel = new DevExpress.XtraEditors.LabelControl();
            this.labelControlBrand = new DevExpress.XtraEditors.LabelControl();
            this.checkEditEnabled = new DevExpress.XtraEditors.CheckEdit();
            this.textEditName = new DevExpress.XtraEditors.TextEdit();
            this.labelControlName = new DevExpress.XtraEditors.LabelControl();
            this.dxValidation = new DevExpress.XtraEditors.DXErrorProvider.DXValidationProvider(this.components);
            this.textEditExtId = new DevExpress.XtraEditors.TextEdit();
            this.labelControlExtId = new DevExpress.XtraEditors.LabelControl();
            this.comboBoxACL = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControlClientACL = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxClient.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEditInfo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlInfo)).BeginInit();
            this.groupControlInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditEnabled.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxValidation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditExtId.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxACL.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // labelControlParentName
            // 
            this.labelControlParentName.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.labelControlParentName.Location = new System.Drawing.Point(112, 65);
            this.labelControlParentName.Name = "labelControlParentName";
            this.labelControlParentName.Size = new System.Drawing.Size(111, 13);
            this.labelControlParentName.TabIndex = 5;
            this.labelControlParentName.Text = "[nazwa urządzenia]";
            // 
            // comboBoxClient
            // 
            this.comboBoxClient.Location = new System.Drawing.Point(111, 211);
            this.comboBoxClient.Name = "comboBoxClient";
            this.comboBoxClient.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxClient.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxClient.Size = new System.Drawing.Size(127, 20);
            this.comboBoxClient.TabIndex = 11;
            // 
            // labelControlClient
            // 
            this.labelControlClient.Location = new System.Drawing.Point(79, 214);
            this.labelControlClient.Name = "labelControlClient";
            this.labelControlClient.Size = new System.Drawing.Size(26, 13);
            this.labelControlClient.TabIndex = 10;
            this.labelControlClient.Text = "Klient";
            // 
            // labelControlParent
            // 
            this.labelControlParent.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.labelControlParent.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.labelControlParent.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControlParent.Location = new System.Drawing.Point(9, 54);
            this.labelControlParent.Name = "labelControlParent";
            this.labelControlParent.Size = new System.Drawing.Size(96, 38);
            this.labelControlParent.TabIndex = 4;
            this.labelControlParent.Text = "Urządzenie nadrzędne";
            // 
            // memoEditInfo
            // 
            this.memoEditInfo.Location = new System.Drawing.Point(111, 142);
            this.memoEditInfo.Name = "memoEditInfo";
            this.memoEditInfo.Properties.MaxLength = 255;
            this.memoEditInfo.Size = new System.Drawing.Size(347, 63);
            this.memoEditInfo.TabIndex = 9;
            // 
            // labelControlInfo
            // 
            this.labelControlInfo.Location = new System.Drawing.Point(29, 145);
            this.labelControlInfo.Name = "labelControlInfo";
            this.labelControlInfo.Size = new System.Drawing.Size(76, 13);
            this.labelControlInfo.TabIndex = 8;
            this.labelControlInfo.Text = "Opis urządzenia";
            // 
            // groupControlInfo
            // 
            this.groupControlInfo.Controls.Add(this.labelControlModelValue);
            this.groupControlInfo.Controls.Add(this.labelControlBrandValue);
            this.groupControlInfo.Controls.Add(this.labelControlVersionValue);
            this.groupControlInfo.Controls.Add(this.labelControlVersion);
            this.groupControlInfo.Controls.Add(this.labelControlModel);
            this.groupControlInfo.Controls.Add(this.labelControlBrand);
            this.groupControlInfo.Location = new System.Drawing.Point(9, 242);
            this.groupControlInfo.Name = "groupControlInfo";
            this.groupControlInfo.Size = new System.Drawing.Size(449, 104);
            this.groupControlInfo.TabIndex = 13;
            this.groupControlInfo.Text = "Dane dodatkowe";
            // 
            // labelControlModelValue
            // 
            this.labelControlModelValue.Location = new System.Drawing.Point(102, 54);
            this.labelControlModelValue.Name = "labelControlModelValue";
            this.labelControlModelValue.Size = new System.Drawing.Size(36, 13);
            this.labelControlModelValue.TabIndex = 14;
            this.labelControlModelValue.Text = "[model]";
            // 
            // labelControlBrandValue
            // 
            this.labelControlBrandValue.Location = new System.Drawing.Point(102, 28);
            this.labelControlBrandValue.Name = "labelControlBrandValue";
            this.labelControlBrandValue.Size = new System.Drawing.Size(37, 13);
            this.labelControlBrandValue.TabIndex = 13;
            this.labelControlBrandValue.Text = "[marka]";
            // 
            // labelControlVersionValue
            // 
            this.labelControlVersionValue.Location = new System.Drawing.Point(102, 80);
            this.labelControlVersionValue.Name = "labelControlVersionValue";
            this.labelControlVersionValue.Size = new System.Drawing.Size(40, 13);
            this.labelControlVersionValue.TabIndex = 11;
            this.labelControlVersionValue.Text = "[wersja]";
            // 
            // labelControlVersion
            // 
            this.labelControlVersion.Location = new System.Drawing.Point(62, 80);
            this.labelControlVersion.Name = "labelControlVersion";
            this.labelControlVersion.Size = new System.Drawing.Size(34, 13);
            this.labelControlVersion.TabIndex = 4;
            this.labelControlVersion.Text = "Wersja";
            // 
            // labelControlModel
            // 
            this.labelControlModel.Location = new System.Drawing.Point(68, 54);
            this.labelControlModel.Name = "labelControlModel";
            this.labelControlModel.Size = new System.Drawing.Size(28, 13);
            this.labelControlModel.TabIndex = 2;
            this.labelControlModel.Text = "Model";
            // 
            // labelControlBrand
            // 
            this.labelControlBrand.Location = new System.Drawing.Point(67, 28);
            this.labelControlBrand.Name = "labelControlBrand";
            this.labelControlBrand.Size = new System.Drawing.Size(29, 13);
            this.labelControlBrand.TabIndex = 0;
            this.labelControlBrand.Text = "Marka";
            // 
            // checkEditEnabled
            // 
            this.checkEditEnabled.Location = new System.Drawing.Point(109, 35);
            this.checkEditEnabled.Name = "checkEditEnabled";
            this.checkEditEnabled.Properties.Caption = "Urządzenie włączone";
            this.checkEditEnabled.Size = new System.Drawing.Size(243, 19);
            this.checkEditEnabled.TabIndex = 2;
            // 
            // textEditName
            // 
            this.textEditName.Location = new System.Drawing.Point(111, 9);
            this.textEditName.Name = "textEditName";
            this.textEditName.Properties.MaxLength = 50;
            this.textEditName.Size = new System.Drawing.Size(347, 20);
            this.textEditName.TabIndex = 1;
            // 
            // labelControlName
            // 
            this.labelControlName.Location = new System.Drawing.Point(18, 12);
            this.labelControlName.Name = "labelControlName";
            this.labelControlName.Size = new System.Drawing.Size(87, 13);
            this.labelControlName.TabIndex = 0;
            this.labelControlName.Text = "Nazwa urządzenia";
            // 
            // dxValidation
            // 
            this.dxValidation.ValidationMode = DevExpress.XtraEditors.DXErrorProvider.ValidationMode.Manual;
            // 
            // textEditExtId
            // 
            this.textEditExtId.Location = new System.Drawing.Point(111, 107);
            this.textEditExtId.Name = "textEditExtId";
            this.textEditExtId.Properties.MaxLength = 255;
            this.textEditExtId.Size = new System.Drawing.Size(347, 20);
            this.textEditExtId.TabIndex = 7;
            // 
            // labelControlExtId
            // 
            this.labelControlExtId.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.labelControlExtId.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.labelControlExtId.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControlExtId.Location = new System.Drawing.Point(30, 94);
            this.labelControlExtId.Name = "labelControlExtId";
            this.labelControlExtId.Size = new System.Drawing.Size(75, 45);
            this.labelControlExtId.TabIndex = 6;
            this.labelControlExtId.Text = "Zewnętrzny identyfikator urządzenia";
            // 
            // comboBoxACL
            // 
            this.comboBoxACL.Location = new System.Drawing.Point(336, 211);
            this.comboBoxACL.Name = "comboBoxACL";
            this.comboBoxACL.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxACL.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxACL.Size = new System.Drawing.Size(122, 20);
            this.comboBoxACL.TabIndex = 12;
            // 
            // labelControlClientACL
            // 
            this.labelControlClientACL.Location = new System.Drawing.Point(244, 214);
            this.labelControlClientACL.Name = "labelControlClientACL";
            this.labelControlClientACL.Size = new System.Drawing.Size(86, 13);
            this.labelControlClientACL.TabIndex = 11;
            this.labelControlClientACL.Text = "Poziom uprawnień";
            // 
            // DeviceServiceConfig
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.comboBoxACL);
            this.Controls.Add(this.labelControlClientACL);
            this.Controls.Add(this.textEditExtId);
            this.Controls.Add(this.labelControlExtId);
            this.Controls.Add(this.labelControlParentName);
            this.Controls.Add(this.comboBoxClient);
            this.Controls.Add(this.labelControlClient);
            this.Controls.Add(this.labelControlParent);
            this.Controls.Add(this.memoEditInfo);
            this.Controls.Add(this.labelControlInfo);
            this.Controls.Add(this.groupControlInfo);
            this.Controls.Add(this.checkEditEnabled);
            this.Controls.Add(this.textEditName);
            this.Controls.Add(this.labelControlName);
            this.Name = "DeviceServiceConfig";
            this.Size = new System.Drawing.Size(465, 356);
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxClient.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEditInfo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlInfo)).EndInit();
            this.groupControlInfo.ResumeLayout(false);
            this.groupControlInfo.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditEnabled.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxValidation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditExtId.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxACL.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraEditors.LabelControl labelControlParentName;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxClient;
        private DevExpress.XtraEditors.LabelControl labelControlClient;
        private DevExpress.XtraEditors.LabelControl labelControlParent;
        private DevExpress.XtraEditors.MemoEdit memoEditInfo;
        private DevExpress.XtraEditors.LabelControl labelControlInfo;
        private DevExpress.XtraEditors.GroupControl groupControlInfo;
        private DevExpress.XtraEditors.LabelControl labelControlVersion;
        private DevExpress.XtraEditors.LabelControl labelControlModel;
        private DevExpress.XtraEditors.LabelControl labelControlBrand;
        private DevExpress.XtraEditors.CheckEdit checkEditEnabled;
        private DevExpress.XtraEditors.TextEdit textEditName;
        private DevExpress.XtraEditors.LabelControl labelControlName;
        private DevExpress.XtraEditors.DXErrorProvider.DXValidationProvider dxValidation;
        private DevExpress.XtraEditors.LabelControl labelControlVersionValue;
        private DevExpress.XtraEditors.LabelControl labelControlModelValue;
        private DevExpress.XtraEditors.LabelControl labelControlBrandValue;
        private DevExpress.XtraEditors.TextEdit textEditExtId;
        private DevExpress.XtraEditors.LabelControl labelControlExtId;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxACL;
        private DevExpress.XtraEditors.LabelControl labelControlClientACL;
    }
}
