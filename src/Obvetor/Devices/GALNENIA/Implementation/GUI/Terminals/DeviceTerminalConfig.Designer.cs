namespace Obvetor.Devices.GALNENIA.Implementation.GUI.Terminals
{
    partial class DeviceTerminalConfig
    {
        /// <summary>
        /// Wymagana zmienna projektanta.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Zwalnia wykorzystywane zasoby.
        /// </summary>
        /// <param name="disposing">true jeżeli zasoby zarządzane mają zostać zwolnione</param>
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
            System.ComponentModel.ComponentResourceManager resources = new Obvetor.ObraTix.GUIFramework.BlankComponentResourceManager(typeof(DeviceTerminalConfig));
            this.labelControlName = new DevExpress.XtraEditors.LabelControl();
            this.textEditName = new DevExpress.XtraEditors.TextEdit();
            this.checkEditEnabled = new DevExpress.XtraEditors.CheckEdit();
            this.groupControlInfo = new DevExpress.XtraEditors.GroupControl();
            this.labelControlModelValue = new DevExpress.XtraEditors.LabelControl();
            this.labelControlBrandValue = new DevExpress.XtraEditors.LabelControl();
            this.labelControlVersionValue = new DevExpress.XtraEditors.LabelControl();
            this.labelControlVersion = new DevExpress.XtraEditors.LabelControl();
            this.labelControlModel = new DevExpress.XtraEditors.LabelControl();
            this.labelControlBrand = new DevExpress.XtraEditors.LabelControl();
            this.popupOuTree = new DevExpress.XtraEditors.PopupContainerControl();
            this.ouTreeList = new Obvetor.Devices.GALNENIA.Implementation.GUI.Controls.OUTreeList();
            this.popupLinkedTree = new DevExpress.XtraEditors.PopupContainerControl();
            this.treeListLinked = new DevExpress.XtraTreeList.TreeList();
            this.treeListColumnName = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumnCryptonym = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.panelControlLinkedButtons = new DevExpress.XtraEditors.PanelControl();
            this.simpleButtonCancelLinked = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonChooseLinked = new DevExpress.XtraEditors.SimpleButton();
            this.panelControlOuButtons = new DevExpress.XtraEditors.PanelControl();
            this.simpleButtonCancelOu = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonChooseOu = new DevExpress.XtraEditors.SimpleButton();
            this.labelControlInfo = new DevExpress.XtraEditors.LabelControl();
            this.memoEditInfo = new DevExpress.XtraEditors.MemoEdit();
            this.dxValidation = new DevExpress.XtraEditors.DXErrorProvider.DXValidationProvider();
            this.labelControlParent = new DevExpress.XtraEditors.LabelControl();
            this.labelControlClient = new DevExpress.XtraEditors.LabelControl();
            this.comboBoxClient = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControlOU = new DevExpress.XtraEditors.LabelControl();
            this.labelControlParentName = new DevExpress.XtraEditors.LabelControl();
            this.labelControlExtId = new DevExpress.XtraEditors.LabelControl();
            this.textEditExtId = new DevExpress.XtraEditors.TextEdit();
            this.labelControlClientACL = new DevExpress.XtraEditors.LabelControl();
            this.comboBoxACL = new DevExpress.XtraEditors.ComboBoxEdit();
            this.groupControlLinked = new DevExpress.XtraEditors.GroupControl();
            this.popupContainerLinked = new DevExpress.XtraEditors.PopupContainerEdit();
            this.popupContainerOu = new DevExpress.XtraEditors.PopupContainerEdit();
            this.simpleButtonGenerateQR = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.textEditName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditEnabled.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlInfo)).BeginInit();
            this.groupControlInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.popupOuTree)).BeginInit();
            this.popupOuTree.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ouTreeList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupLinkedTree)).BeginInit();
            this.popupLinkedTree.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.treeListLinked)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControlLinkedButtons)).BeginInit();
            this.panelControlLinkedButtons.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControlOuButtons)).BeginInit();
            this.panelControlOuButtons.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.memoEditInfo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxValidation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxClient.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditExtId.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxACL.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlLinked)).BeginInit();
            this.groupControlLinked.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.popupContainerLinked.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupContainerOu.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // labelControlName
            // 
            this.labelControlName.Location = new System.Drawing.Point(21, 6);
            this.labelControlName.Name = "labelControlName";
            this.labelControlName.Size = new System.Drawing.Size(87, 13);
            this.labelControlName.TabIndex = 0;
            this.labelControlName.Text = "Nazwa urządzenia";
            // 
            // textEditName
            // 
            this.textEditName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textEditName.Location = new System.Drawing.Point(114, 3);
            this.textEditName.Name = "textEditName";
            this.textEditName.Properties.MaxLength = 50;
            this.textEditName.Size = new System.Drawing.Size(347, 20);
            this.textEditName.TabIndex = 1;
            // 
            // checkEditEnabled
            // 
            this.checkEditEnabled.Location = new System.Drawing.Point(112, 29);
            this.checkEditEnabled.Name = "checkEditEnabled";
            this.checkEditEnabled.Properties.Caption = "Urządzenie włączone";
            this.checkEditEnabled.Size = new System.Drawing.Size(135, 19);
            this.checkEditEnabled.TabIndex = 2;
            // 
            // groupControlInfo
            // 
            this.groupControlInfo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupControlInfo.Controls.Add(this.labelControlModelValue);
            this.groupControlInfo.Controls.Add(this.labelControlBrandValue);
            this.groupControlInfo.Controls.Add(this.labelControlVersionValue);
            this.groupControlInfo.Controls.Add(this.labelControlVersion);
            this.groupControlInfo.Controls.Add(this.labelControlModel);
            this.groupControlInfo.Controls.Add(this.labelControlBrand);
            this.groupControlInfo.Location = new System.Drawing.Point(12, 291);
            this.groupControlInfo.Name = "groupControlInfo";
            this.groupControlInfo.Size = new System.Drawing.Size(449, 105);
            this.groupControlInfo.TabIndex = 17;
            this.groupControlInfo.Text = "Dane dodatkowe";
            // 
            // labelControlModelValue
            // 
            this.labelControlModelValue.Location = new System.Drawing.Point(103, 54);
            this.labelControlModelValue.Name = "labelControlModelValue";
            this.labelControlModelValue.Size = new System.Drawing.Size(36, 13);
            this.labelControlModelValue.TabIndex = 12;
            this.labelControlModelValue.Text = "[model]";
            // 
            // labelControlBrandValue
            // 
            this.labelControlBrandValue.Location = new System.Drawing.Point(103, 28);
            this.labelControlBrandValue.Name = "labelControlBrandValue";
            this.labelControlBrandValue.Size = new System.Drawing.Size(37, 13);
            this.labelControlBrandValue.TabIndex = 11;
            this.labelControlBrandValue.Text = "[marka]";
            // 
            // labelControlVersionValue
            // 
            this.labelControlVersionValue.Location = new System.Drawing.Point(103, 80);
            this.labelControlVersionValue.Name = "labelControlVersionValue";
            this.labelControlVersionValue.Size = new System.Drawing.Size(40, 13);
            this.labelControlVersionValue.TabIndex = 10;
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
            // popupOuTree
            // 
            this.popupOuTree.Controls.Add(this.ouTreeList);
            this.popupOuTree.Controls.Add(this.popupLinkedTree);
            this.popupOuTree.Controls.Add(this.panelControlOuButtons);
            this.popupOuTree.Location = new System.Drawing.Point(17, 126);
            this.popupOuTree.Name = "popupOuTree";
            this.popupOuTree.Size = new System.Drawing.Size(440, 200);
            this.popupOuTree.TabIndex = 18;
            // 
            // ouTreeList
            // 
            this.ouTreeList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ouTreeList.Location = new System.Drawing.Point(0, 0);
            this.ouTreeList.Name = "ouTreeList";
            this.ouTreeList.NameColumnWidth = 300;
            this.ouTreeList.OptionsBehavior.Editable = false;
            this.ouTreeList.OptionsBehavior.ResizeNodes = false;
            this.ouTreeList.OptionsMenu.EnableColumnMenu = false;
            this.ouTreeList.OptionsMenu.EnableFooterMenu = false;
            this.ouTreeList.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.ouTreeList.OptionsView.ShowHorzLines = false;
            this.ouTreeList.OptionsView.ShowIndicator = false;
            this.ouTreeList.OptionsView.ShowVertLines = false;
            this.ouTreeList.ShowButtonMode = DevExpress.XtraTreeList.ShowButtonModeEnum.ShowForFocusedRow;
            this.ouTreeList.Size = new System.Drawing.Size(440, 173);
            this.ouTreeList.TabIndex = 0;
            // 
            // popupLinkedTree
            // 
            this.popupLinkedTree.Controls.Add(this.treeListLinked);
            this.popupLinkedTree.Controls.Add(this.panelControlLinkedButtons);
            this.popupLinkedTree.Location = new System.Drawing.Point(12, 7);
            this.popupLinkedTree.Name = "popupLinkedTree";
            this.popupLinkedTree.Size = new System.Drawing.Size(440, 200);
            this.popupLinkedTree.TabIndex = 2;
            // 
            // treeListLinked
            // 
            this.treeListLinked.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.treeListColumnName,
            this.treeListColumnCryptonym});
            this.treeListLinked.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeListLinked.Location = new System.Drawing.Point(0, 0);
            this.treeListLinked.Name = "treeListLinked";
            this.treeListLinked.OptionsBehavior.Editable = false;
            this.treeListLinked.OptionsMenu.EnableColumnMenu = false;
            this.treeListLinked.OptionsMenu.EnableFooterMenu = false;
            this.treeListLinked.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.treeListLinked.OptionsView.ShowIndicator = false;
            this.treeListLinked.Size = new System.Drawing.Size(440, 173);
            this.treeListLinked.TabIndex = 0;
            // 
            // treeListColumnName
            // 
            this.treeListColumnName.Caption = "Nazwa";
            this.treeListColumnName.FieldName = "Nazwa";
            this.treeListColumnName.Name = "treeListColumnName";
            this.treeListColumnName.OptionsColumn.AllowEdit = false;
            this.treeListColumnName.OptionsColumn.AllowMove = false;
            this.treeListColumnName.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.treeListColumnName.OptionsColumn.ReadOnly = true;
            this.treeListColumnName.UnboundType = DevExpress.XtraTreeList.Data.UnboundColumnType.String;
            this.treeListColumnName.Visible = true;
            this.treeListColumnName.VisibleIndex = 0;
            // 
            // treeListColumnCryptonym
            // 
            this.treeListColumnCryptonym.Caption = "Kryptonim";
            this.treeListColumnCryptonym.FieldName = "Kryptonim";
            this.treeListColumnCryptonym.Name = "treeListColumnCryptonym";
            this.treeListColumnCryptonym.OptionsColumn.AllowEdit = false;
            this.treeListColumnCryptonym.OptionsColumn.AllowMove = false;
            this.treeListColumnCryptonym.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.treeListColumnCryptonym.OptionsColumn.ReadOnly = true;
            this.treeListColumnCryptonym.UnboundType = DevExpress.XtraTreeList.Data.UnboundColumnType.String;
            this.treeListColumnCryptonym.Visible = true;
            this.treeListColumnCryptonym.VisibleIndex = 1;
            // 
            // panelControlLinkedButtons
            // 
            this.panelControlLinkedButtons.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControlLinkedButtons.Controls.Add(this.simpleButtonCancelLinked);
            this.panelControlLinkedButtons.Controls.Add(this.simpleButtonChooseLinked);
            this.panelControlLinkedButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelControlLinkedButtons.Location = new System.Drawing.Point(0, 173);
            this.panelControlLinkedButtons.Name = "panelControlLinkedButtons";
            this.panelControlLinkedButtons.Size = new System.Drawing.Size(440, 27);
            this.panelControlLinkedButtons.TabIndex = 2;
            // 
            // simpleButtonCancelLinked
            // 
            this.simpleButtonCancelLinked.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.simpleButtonCancelLinked.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.simpleButtonCancelLinked.Image = ((System.Drawing.Image)(resources.GetObject("simpleButtonCancelLinked.Image")));
            this.simpleButtonCancelLinked.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.simpleButtonCancelLinked.Location = new System.Drawing.Point(420, 6);
            this.simpleButtonCancelLinked.Name = "simpleButtonCancelLinked";
            this.simpleButtonCancelLinked.Size = new System.Drawing.Size(16, 16);
            this.simpleButtonCancelLinked.TabIndex = 1;
            this.simpleButtonCancelLinked.Click += new System.EventHandler(this.SimpleButtonCancelLinked_Click);
            // 
            // simpleButtonChooseLinked
            // 
            this.simpleButtonChooseLinked.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.simpleButtonChooseLinked.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.simpleButtonChooseLinked.Image = ((System.Drawing.Image)(resources.GetObject("simpleButtonChooseLinked.Image")));
            this.simpleButtonChooseLinked.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.simpleButtonChooseLinked.Location = new System.Drawing.Point(398, 6);
            this.simpleButtonChooseLinked.Name = "simpleButtonChooseLinked";
            this.simpleButtonChooseLinked.Size = new System.Drawing.Size(16, 16);
            this.simpleButtonChooseLinked.TabIndex = 0;
            this.simpleButtonChooseLinked.Click += new System.EventHandler(this.SimpleButtonChooseLinked_Click);
            // 
            // panelControlOuButtons
            // 
            this.panelControlOuButtons.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControlOuButtons.Controls.Add(this.simpleButtonCancelOu);
            this.panelControlOuButtons.Controls.Add(this.simpleButtonChooseOu);
            this.panelControlOuButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelControlOuButtons.Location = new System.Drawing.Point(0, 173);
            this.panelControlOuButtons.Name = "panelControlOuButtons";
            this.panelControlOuButtons.Size = new System.Drawing.Size(440, 27);
            this.panelControlOuButtons.TabIndex = 1;
            // 
            // simpleButtonCancelOu
            // 
            this.simpleButtonCancelOu.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.simpleButtonCancelOu.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.simpleButtonCancelOu.Image = ((System.Drawing.Image)(resources.GetObject("simpleButtonCancelOu.Image")));
            this.simpleButtonCancelOu.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.simpleButtonCancelOu.Location = new System.Drawing.Point(420, 6);
            this.simpleButtonCancelOu.Name = "simpleButtonCancelOu";
            this.simpleButtonCancelOu.Size = new System.Drawing.Size(16, 16);
            this.simpleButtonCancelOu.TabIndex = 1;
            this.simpleButtonCancelOu.Click += new System.EventHandler(this.SimpleButtonCancelOu_Click);
            // 
            // simpleButtonChooseOu
            // 
            this.simpleButtonChooseOu.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.simpleButtonChooseOu.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.simpleButtonChooseOu.Image = ((System.Drawing.Image)(resources.GetObject("simpleButtonChooseOu.Image")));
            this.simpleButtonChooseOu.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.simpleButtonChooseOu.Location = new System.Drawing.Point(398, 6);
            this.simpleButtonChooseOu.Name = "simpleButtonChooseOu";
            this.simpleButtonChooseOu.Size = new System.Drawing.Size(16, 16);
            this.simpleButtonChooseOu.TabIndex = 0;
            this.simpleButtonChooseOu.Click += new System.EventHandler(this.SimpleButtonChooseOu_Click);
            // 
            // labelControlInfo
            // 
            this.labelControlInfo.Location = new System.Drawing.Point(32, 145);
            this.labelControlInfo.Name = "labelControlInfo";
            this.labelControlInfo.Size = new System.Drawing.Size(76, 13);
            this.labelControlInfo.TabIndex = 8;
            this.labelControlInfo.Text = "Opis urządzenia";
            // 
            // memoEditInfo
            // 
            this.memoEditInfo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.memoEditInfo.Location = new System.Drawing.Point(114, 142);
            this.memoEditInfo.Name = "memoEditInfo";
            this.memoEditInfo.Properties.MaxLength = 255;
            this.memoEditInfo.Size = new System.Drawing.Size(347, 59);
            this.memoEditInfo.TabIndex = 9;
            // 
            // dxValidation
            // 
            this.dxValidation.ValidationMode = DevExpress.XtraEditors.DXErrorProvider.ValidationMode.Manual;
            // 
            // labelControlParent
            // 
            this.labelControlParent.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.labelControlParent.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.labelControlParent.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlParent.Location = new System.Drawing.Point(12, 48);
            this.labelControlParent.Name = "labelControlParent";
            this.labelControlParent.Size = new System.Drawing.Size(96, 38);
            this.labelControlParent.TabIndex = 4;
            this.labelControlParent.Text = "Urządzenie nadrzędne";
            // 
            // labelControlClient
            // 
            this.labelControlClient.Location = new System.Drawing.Point(82, 210);
            this.labelControlClient.Name = "labelControlClient";
            this.labelControlClient.Size = new System.Drawing.Size(26, 13);
            this.labelControlClient.TabIndex = 10;
            this.labelControlClient.Text = "Klient";
            // 
            // comboBoxClient
            // 
            this.comboBoxClient.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.comboBoxClient.Location = new System.Drawing.Point(114, 207);
            this.comboBoxClient.Name = "comboBoxClient";
            this.comboBoxClient.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxClient.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxClient.Size = new System.Drawing.Size(133, 20);
            this.comboBoxClient.TabIndex = 11;
            // 
            // labelControlOU
            // 
            this.labelControlOU.Location = new System.Drawing.Point(47, 28);
            this.labelControlOU.Name = "labelControlOU";
            this.labelControlOU.Size = new System.Drawing.Size(49, 13);
            this.labelControlOU.TabIndex = 0;
            this.labelControlOU.Text = "Jednostka";
            // 
            // labelControlParentName
            // 
            this.labelControlParentName.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.labelControlParentName.Location = new System.Drawing.Point(115, 59);
            this.labelControlParentName.Name = "labelControlParentName";
            this.labelControlParentName.Size = new System.Drawing.Size(111, 13);
            this.labelControlParentName.TabIndex = 5;
            this.labelControlParentName.Text = "[nazwa urządzenia]";
            // 
            // labelControlExtId
            // 
            this.labelControlExtId.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.labelControlExtId.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.labelControlExtId.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlExtId.Location = new System.Drawing.Point(33, 87);
            this.labelControlExtId.Name = "labelControlExtId";
            this.labelControlExtId.Size = new System.Drawing.Size(75, 45);
            this.labelControlExtId.TabIndex = 6;
            this.labelControlExtId.Text = "Zewnętrzny identyfikator urządzenia";
            // 
            // textEditExtId
            // 
            this.textEditExtId.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textEditExtId.Location = new System.Drawing.Point(114, 100);
            this.textEditExtId.Name = "textEditExtId";
            this.textEditExtId.Properties.MaxLength = 255;
            this.textEditExtId.Size = new System.Drawing.Size(347, 20);
            this.textEditExtId.TabIndex = 7;
            // 
            // labelControlClientACL
            // 
            this.labelControlClientACL.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labelControlClientACL.Location = new System.Drawing.Point(253, 210);
            this.labelControlClientACL.Name = "labelControlClientACL";
            this.labelControlClientACL.Size = new System.Drawing.Size(86, 13);
            this.labelControlClientACL.TabIndex = 12;
            this.labelControlClientACL.Text = "Poziom uprawnień";
            // 
            // comboBoxACL
            // 
            this.comboBoxACL.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.comboBoxACL.Location = new System.Drawing.Point(345, 207);
            this.comboBoxACL.Name = "comboBoxACL";
            this.comboBoxACL.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxACL.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxACL.Size = new System.Drawing.Size(116, 20);
            this.comboBoxACL.TabIndex = 13;
            // 
            // groupControlLinked
            // 
            this.groupControlLinked.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupControlLinked.Controls.Add(this.popupContainerLinked);
            this.groupControlLinked.Controls.Add(this.popupContainerOu);
            this.groupControlLinked.Controls.Add(this.labelControlOU);
            this.groupControlLinked.Location = new System.Drawing.Point(12, 233);
            this.groupControlLinked.Name = "groupControlLinked";
            this.groupControlLinked.Size = new System.Drawing.Size(449, 52);
            this.groupControlLinked.TabIndex = 16;
            this.groupControlLinked.Text = "Powiązany obiekt";
            // 
            // popupContainerLinked
            // 
            this.popupContainerLinked.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.popupContainerLinked.Location = new System.Drawing.Point(288, 25);
            this.popupContainerLinked.Name = "popupContainerLinked";
            this.popupContainerLinked.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.popupContainerLinked.Properties.PopupControl = this.popupLinkedTree;
            this.popupContainerLinked.Properties.ShowPopupCloseButton = false;
            this.popupContainerLinked.Size = new System.Drawing.Size(156, 20);
            this.popupContainerLinked.TabIndex = 2;
            this.popupContainerLinked.Popup += new System.EventHandler(this.PopupContainerLinked_Popup);
            // 
            // popupContainerOu
            // 
            this.popupContainerOu.Location = new System.Drawing.Point(102, 25);
            this.popupContainerOu.Name = "popupContainerOu";
            this.popupContainerOu.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.popupContainerOu.Properties.PopupControl = this.popupOuTree;
            this.popupContainerOu.Properties.ShowPopupCloseButton = false;
            this.popupContainerOu.Size = new System.Drawing.Size(180, 20);
            this.popupContainerOu.TabIndex = 1;
            this.popupContainerOu.Popup += new System.EventHandler(this.PopupContainerOu_Popup);
            this.popupContainerOu.EditValueChanged += new System.EventHandler(this.PopupContainerOu_EditValueChanged);
            // 
            // simpleButtonGenerateQR
            // 
            this.simpleButtonGenerateQR.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.simpleButtonGenerateQR.Location = new System.Drawing.Point(300, 29);
            this.simpleButtonGenerateQR.Name = "simpleButtonGenerateQR";
            this.simpleButtonGenerateQR.Size = new System.Drawing.Size(161, 23);
            this.simpleButtonGenerateQR.TabIndex = 13;
            this.simpleButtonGenerateQR.Text = "Pokaż kod konfiguracji QR";
            this.simpleButtonGenerateQR.Visible = false;
            this.simpleButtonGenerateQR.Click += new System.EventHandler(this.SimpleButtonGenerateQR_Click);
            // 
            // DeviceTerminalConfig
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.simpleButtonGenerateQR);
            this.Controls.Add(this.groupControlInfo);
            this.Controls.Add(this.groupControlLinked);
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
            this.Controls.Add(this.checkEditEnabled);
            this.Controls.Add(this.textEditName);
            this.Controls.Add(this.labelControlName);
            this.Controls.Add(this.popupOuTree);
            this.Name = "DeviceTerminalConfig";
            this.Size = new System.Drawing.Size(472, 408);
            ((System.ComponentModel.ISupportInitialize)(this.textEditName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditEnabled.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlInfo)).EndInit();
            this.groupControlInfo.ResumeLayout(false);
            this.groupControlInfo.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.popupOuTree)).EndInit();
            this.popupOuTree.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ouTreeList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupLinkedTree)).EndInit();
            this.popupLinkedTree.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.treeListLinked)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControlLinkedButtons)).EndInit();
            this.panelControlLinkedButtons.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControlOuButtons)).EndInit();
            this.panelControlOuButtons.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.memoEditInfo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxValidation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxClient.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditExtId.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxACL.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlLinked)).EndInit();
            this.groupControlLinked.ResumeLayout(false);
            this.groupControlLinked.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.popupContainerLinked.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupContainerOu.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraEditors.LabelControl labelControlName;
        private DevExpress.XtraEditors.TextEdit textEditName;
        private DevExpress.XtraEditors.CheckEdit checkEditEnabled;
        private DevExpress.XtraEditors.GroupControl groupControlInfo;
        private DevExpress.XtraEditors.LabelControl labelControlBrand;
        private DevExpress.XtraEditors.LabelControl labelControlVersion;
        private DevExpress.XtraEditors.LabelControl labelControlModel;
        private DevExpress.XtraEditors.LabelControl labelControlInfo;
        private DevExpress.XtraEditors.MemoEdit memoEditInfo;
        private DevExpress.XtraEditors.DXErrorProvider.DXValidationProvider dxValidation;
        private DevExpress.XtraEditors.LabelControl labelControlParent;
        private DevExpress.XtraEditors.LabelControl labelControlClient;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxClient;
        private DevExpress.XtraEditors.LabelControl labelControlOU;
        private DevExpress.XtraEditors.LabelControl labelControlParentName;
        private DevExpress.XtraEditors.LabelControl labelControlVersionValue;
        private DevExpress.XtraEditors.LabelControl labelControlModelValue;
        private DevExpress.XtraEditors.LabelControl labelControlBrandValue;
        private DevExpress.XtraEditors.LabelControl labelControlExtId;
        private DevExpress.XtraEditors.TextEdit textEditExtId;
        private DevExpress.XtraEditors.LabelControl labelControlClientACL;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxACL;
        private DevExpress.XtraEditors.GroupControl groupControlLinked;
        private DevExpress.XtraEditors.PopupContainerEdit popupContainerOu;
        private DevExpress.XtraEditors.PopupContainerControl popupOuTree;
        private Obvetor.Devices.GALNENIA.Implementation.GUI.Controls.OUTreeList ouTreeList;
        private DevExpress.XtraEditors.PanelControl panelControlOuButtons;
        private DevExpress.XtraEditors.SimpleButton simpleButtonCancelOu;
        private DevExpress.XtraEditors.SimpleButton simpleButtonChooseOu;
        private DevExpress.XtraEditors.PopupContainerEdit popupContainerLinked;
        private DevExpress.XtraEditors.PopupContainerControl popupLinkedTree;
        private DevExpress.XtraTreeList.TreeList treeListLinked;
        private DevExpress.XtraEditors.PanelControl panelControlLinkedButtons;
        private DevExpress.XtraEditors.SimpleButton simpleButtonCancelLinked;
        private DevExpress.XtraEditors.SimpleButton simpleButtonChooseLinked;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnName;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnCryptonym;
        private DevExpress.XtraEditors.SimpleButton simpleButtonGenerateQR;
    }
}
