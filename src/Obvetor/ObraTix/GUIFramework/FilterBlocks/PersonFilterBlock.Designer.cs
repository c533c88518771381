namespace Obvetor.ObraTix.GUIFramework.FilterBlocks
{
    partial class PersonFilterBlock
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new BlankComponentResourceManager(typeof(PersonFilterBlock));
            this.xtraTabPerson = new DevExpress.XtraTab.XtraTabControl();
            this.xtraTabPageMain = new DevExpress.XtraTab.XtraTabPage();
            this.textEditMagazine = new DevExpress.XtraEditors.TextEdit();
            this.textEditIndex = new DevExpress.XtraEditors.TextEdit();
            this.textEditCryptonym = new DevExpress.XtraEditors.TextEdit();
            this.textEditSurname = new DevExpress.XtraEditors.TextEdit();
            this.textEditName = new DevExpress.XtraEditors.TextEdit();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.xtraTabPageDetails = new DevExpress.XtraTab.XtraTabPage();
            this.comboBoxEditRanks = new DevExpress.XtraEditors.ComboBoxEdit();
            this.checkEditManagement = new DevExpress.XtraEditors.CheckEdit();
            this.comboBoxEditBloodGroup = new DevExpress.XtraEditors.ComboBoxEdit();
            this.comboBoxEditManagement = new DevExpress.XtraEditors.ComboBoxEdit();
            this.comboBoxEditAcademicTitle = new DevExpress.XtraEditors.ComboBoxEdit();
            this.checkEditSpecjalists = new DevExpress.XtraEditors.CheckEdit();
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.textEditContactValue = new DevExpress.XtraEditors.TextEdit();
            this.comboBoxEditContactSubType = new DevExpress.XtraEditors.ComboBoxEdit();
            this.comboBoxEditContactType = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl13 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl12 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl11 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl10 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl9 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl8 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            this.xtraTabPageSpecjalist = new DevExpress.XtraTab.XtraTabPage();
            this.popupControlContainerCheckedList = new DevExpress.XtraBars.PopupControlContainer(this.components);
            this.simpleButtonCancel = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonAccept = new DevExpress.XtraEditors.SimpleButton();
            this.checkedListBoxControl = new DevExpress.XtraEditors.CheckedListBoxControl();
            this.buttonEditSpecialists = new DevExpress.XtraEditors.ButtonEdit();
            this.checkEditDistrict = new DevExpress.XtraEditors.CheckEdit();
            this.checkEditRegion = new DevExpress.XtraEditors.CheckEdit();
            this.checkEditCountry = new DevExpress.XtraEditors.CheckEdit();
            this.labelControl14 = new DevExpress.XtraEditors.LabelControl();
            this.checkEditAvailable = new DevExpress.XtraEditors.CheckEdit();
            this.checkEditWithdraw = new DevExpress.XtraEditors.CheckEdit();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabPerson)).BeginInit();
            this.xtraTabPerson.SuspendLayout();
            this.xtraTabPageMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEditMagazine.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditIndex.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditCryptonym.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditSurname.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditName.Properties)).BeginInit();
            this.xtraTabPageDetails.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditRanks.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditManagement.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditBloodGroup.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditManagement.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditAcademicTitle.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditSpecjalists.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEditContactValue.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditContactSubType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditContactType.Properties)).BeginInit();
            this.xtraTabPageSpecjalist.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.popupControlContainerCheckedList)).BeginInit();
            this.popupControlContainerCheckedList.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkedListBoxControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonEditSpecialists.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditDistrict.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditRegion.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditCountry.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditAvailable.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditWithdraw.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // xtraTabPerson
            // 
            this.xtraTabPerson.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.xtraTabPerson.Location = new System.Drawing.Point(3, 3);
            this.xtraTabPerson.Name = "xtraTabPerson";
            this.xtraTabPerson.SelectedTabPage = this.xtraTabPageMain;
            this.xtraTabPerson.Size = new System.Drawing.Size(286, 308);
            this.xtraTabPerson.TabIndex = 2;
            this.xtraTabPerson.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabPageMain,
            this.xtraTabPageDetails,
            this.xtraTabPageSpecjalist});
            // 
            // xtraTabPageMain
            // 
            this.xtraTabPageMain.Controls.Add(this.checkEditAvailable);
            this.xtraTabPageMain.Controls.Add(this.checkEditWithdraw);
            this.xtraTabPageMain.Controls.Add(this.textEditMagazine);
            this.xtraTabPageMain.Controls.Add(this.textEditIndex);
            this.xtraTabPageMain.Controls.Add(this.textEditCryptonym);
            this.xtraTabPageMain.Controls.Add(this.textEditSurname);
            this.xtraTabPageMain.Controls.Add(this.textEditName);
            this.xtraTabPageMain.Controls.Add(this.labelControl6);
            this.xtraTabPageMain.Controls.Add(this.labelControl4);
            this.xtraTabPageMain.Controls.Add(this.labelControl3);
            this.xtraTabPageMain.Controls.Add(this.labelControl2);
            this.xtraTabPageMain.Controls.Add(this.labelControl1);
            this.xtraTabPageMain.Name = "xtraTabPageMain";
            this.xtraTabPageMain.Size = new System.Drawing.Size(280, 280);
            this.xtraTabPageMain.Text = "Dane podstawowe";
            // 
            // textEditMagazine
            // 
            this.textEditMagazine.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.textEditMagazine.Location = new System.Drawing.Point(106, 147);
            this.textEditMagazine.Name = "textEditMagazine";
            this.textEditMagazine.Properties.MaxLength = 240;
            this.textEditMagazine.Size = new System.Drawing.Size(153, 20);
            this.textEditMagazine.TabIndex = 8;
            // 
            // textEditIndex
            // 
            this.textEditIndex.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.textEditIndex.Location = new System.Drawing.Point(106, 117);
            this.textEditIndex.Name = "textEditIndex";
            this.textEditIndex.Properties.MaxLength = 240;
            this.textEditIndex.Size = new System.Drawing.Size(153, 20);
            this.textEditIndex.TabIndex = 6;
            // 
            // textEditCryptonym
            // 
            this.textEditCryptonym.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.textEditCryptonym.CausesValidation = false;
            this.textEditCryptonym.EditValue = "";
            this.textEditCryptonym.Location = new System.Drawing.Point(106, 87);
            this.textEditCryptonym.Name = "textEditCryptonym";
            this.textEditCryptonym.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.textEditCryptonym.Properties.Mask.EditMask = "LL 000-00";
            this.textEditCryptonym.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Simple;
            this.textEditCryptonym.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.textEditCryptonym.Properties.MaxLength = 25;
            this.textEditCryptonym.Size = new System.Drawing.Size(153, 20);
            this.textEditCryptonym.TabIndex = 5;
            // 
            // textEditSurname
            // 
            this.textEditSurname.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.textEditSurname.Location = new System.Drawing.Point(106, 56);
            this.textEditSurname.Name = "textEditSurname";
            this.textEditSurname.Properties.MaxLength = 240;
            this.textEditSurname.Size = new System.Drawing.Size(153, 20);
            this.textEditSurname.TabIndex = 4;
            // 
            // textEditName
            // 
            this.textEditName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.textEditName.Location = new System.Drawing.Point(106, 25);
            this.textEditName.Name = "textEditName";
            this.textEditName.Properties.MaxLength = 240;
            this.textEditName.Size = new System.Drawing.Size(153, 20);
            this.textEditName.TabIndex = 3;
            // 
            // labelControl6
            // 
            this.labelControl6.Location = new System.Drawing.Point(57, 150);
            this.labelControl6.Name = "labelControl6";
            this.labelControl6.Size = new System.Drawing.Size(43, 13);
            this.labelControl6.TabIndex = 5;
            this.labelControl6.Text = "Magazyn";
            // 
            // labelControl4
            // 
            this.labelControl4.Location = new System.Drawing.Point(68, 120);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(32, 13);
            this.labelControl4.TabIndex = 3;
            this.labelControl4.Text = "Indeks";
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(52, 90);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(48, 13);
            this.labelControl3.TabIndex = 2;
            this.labelControl3.Text = "Kryptonim";
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(56, 59);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(44, 13);
            this.labelControl2.TabIndex = 1;
            this.labelControl2.Text = "Nazwisko";
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(80, 28);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(20, 13);
            this.labelControl1.TabIndex = 0;
            this.labelControl1.Text = "Imię";
            // 
            // xtraTabPageDetails
            // 
            this.xtraTabPageDetails.Controls.Add(this.comboBoxEditRanks);
            this.xtraTabPageDetails.Controls.Add(this.checkEditManagement);
            this.xtraTabPageDetails.Controls.Add(this.comboBoxEditBloodGroup);
            this.xtraTabPageDetails.Controls.Add(this.comboBoxEditManagement);
            this.xtraTabPageDetails.Controls.Add(this.comboBoxEditAcademicTitle);
            this.xtraTabPageDetails.Controls.Add(this.checkEditSpecjalists);
            this.xtraTabPageDetails.Controls.Add(this.groupControl1);
            this.xtraTabPageDetails.Controls.Add(this.labelControl10);
            this.xtraTabPageDetails.Controls.Add(this.labelControl9);
            this.xtraTabPageDetails.Controls.Add(this.labelControl8);
            this.xtraTabPageDetails.Controls.Add(this.labelControl7);
            this.xtraTabPageDetails.Name = "xtraTabPageDetails";
            this.xtraTabPageDetails.Size = new System.Drawing.Size(280, 280);
            this.xtraTabPageDetails.Text = "Dane szczegółowe";
            // 
            // comboBoxEditRanks
            // 
            this.comboBoxEditRanks.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.comboBoxEditRanks.Location = new System.Drawing.Point(96, 10);
            this.comboBoxEditRanks.Name = "comboBoxEditRanks";
            this.comboBoxEditRanks.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditRanks.Properties.MaxLength = 240;
            this.comboBoxEditRanks.Size = new System.Drawing.Size(173, 20);
            this.comboBoxEditRanks.TabIndex = 18;
            // 
            // checkEditManagement
            // 
            this.checkEditManagement.Location = new System.Drawing.Point(143, 248);
            this.checkEditManagement.Name = "checkEditManagement";
            this.checkEditManagement.Properties.Caption = "Kierownictwo";
            this.checkEditManagement.Properties.GlyphAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.checkEditManagement.Size = new System.Drawing.Size(92, 19);
            this.checkEditManagement.TabIndex = 17;
            // 
            // comboBoxEditBloodGroup
            // 
            this.comboBoxEditBloodGroup.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.comboBoxEditBloodGroup.Location = new System.Drawing.Point(96, 94);
            this.comboBoxEditBloodGroup.Name = "comboBoxEditBloodGroup";
            this.comboBoxEditBloodGroup.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditBloodGroup.Properties.MaxLength = 240;
            this.comboBoxEditBloodGroup.Size = new System.Drawing.Size(173, 20);
            this.comboBoxEditBloodGroup.TabIndex = 12;
            // 
            // comboBoxEditManagement
            // 
            this.comboBoxEditManagement.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.comboBoxEditManagement.Location = new System.Drawing.Point(96, 66);
            this.comboBoxEditManagement.Name = "comboBoxEditManagement";
            this.comboBoxEditManagement.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditManagement.Properties.MaxLength = 240;
            this.comboBoxEditManagement.Size = new System.Drawing.Size(173, 20);
            this.comboBoxEditManagement.TabIndex = 11;
            // 
            // comboBoxEditAcademicTitle
            // 
            this.comboBoxEditAcademicTitle.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.comboBoxEditAcademicTitle.Location = new System.Drawing.Point(96, 38);
            this.comboBoxEditAcademicTitle.Name = "comboBoxEditAcademicTitle";
            this.comboBoxEditAcademicTitle.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditAcademicTitle.Properties.MaxLength = 240;
            this.comboBoxEditAcademicTitle.Size = new System.Drawing.Size(173, 20);
            this.comboBoxEditAcademicTitle.TabIndex = 10;
            // 
            // checkEditSpecjalists
            // 
            this.checkEditSpecjalists.Location = new System.Drawing.Point(32, 248);
            this.checkEditSpecjalists.Name = "checkEditSpecjalists";
            this.checkEditSpecjalists.Properties.Caption = "Specjalista";
            this.checkEditSpecjalists.Properties.GlyphAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.checkEditSpecjalists.Size = new System.Drawing.Size(81, 19);
            this.checkEditSpecjalists.TabIndex = 16;
            this.checkEditSpecjalists.CheckedChanged += new System.EventHandler(this.CheckEditSpecjalists_CheckedChanged);
            // 
            // groupControl1
            // 
            this.groupControl1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.groupControl1.Controls.Add(this.textEditContactValue);
            this.groupControl1.Controls.Add(this.comboBoxEditContactSubType);
            this.groupControl1.Controls.Add(this.comboBoxEditContactType);
            this.groupControl1.Controls.Add(this.labelControl13);
            this.groupControl1.Controls.Add(this.labelControl12);
            this.groupControl1.Controls.Add(this.labelControl11);
            this.groupControl1.Location = new System.Drawing.Point(3, 120);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Size = new System.Drawing.Size(273, 122);
            this.groupControl1.TabIndex = 4;
            this.groupControl1.Text = "Kontakty";
            // 
            // textEditContactValue
            // 
            this.textEditContactValue.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.textEditContactValue.Location = new System.Drawing.Point(93, 88);
            this.textEditContactValue.Name = "textEditContactValue";
            this.textEditContactValue.Properties.MaxLength = 240;
            this.textEditContactValue.Size = new System.Drawing.Size(173, 20);
            this.textEditContactValue.TabIndex = 15;
            // 
            // comboBoxEditContactSubType
            // 
            this.comboBoxEditContactSubType.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.comboBoxEditContactSubType.Enabled = false;
            this.comboBoxEditContactSubType.Location = new System.Drawing.Point(93, 60);
            this.comboBoxEditContactSubType.Name = "comboBoxEditContactSubType";
            this.comboBoxEditContactSubType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditContactSubType.Properties.MaxLength = 240;
            this.comboBoxEditContactSubType.Size = new System.Drawing.Size(173, 20);
            this.comboBoxEditContactSubType.TabIndex = 14;
            // 
            // comboBoxEditContactType
            // 
            this.comboBoxEditContactType.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.comboBoxEditContactType.Location = new System.Drawing.Point(93, 31);
            this.comboBoxEditContactType.Name = "comboBoxEditContactType";
            this.comboBoxEditContactType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditContactType.Properties.MaxLength = 240;
            this.comboBoxEditContactType.Properties.SelectedValueChanged += new System.EventHandler(this.ComboBoxEditContactType_Properties_SelectedValueChanged);
            this.comboBoxEditContactType.Size = new System.Drawing.Size(173, 20);
            this.comboBoxEditContactType.TabIndex = 13;
            // 
            // labelControl13
            // 
            this.labelControl13.Location = new System.Drawing.Point(45, 91);
            this.labelControl13.Name = "labelControl13";
            this.labelControl13.Size = new System.Drawing.Size(40, 13);
            this.labelControl13.TabIndex = 8;
            this.labelControl13.Text = "Wartość";
            // 
            // labelControl12
            // 
            this.labelControl12.Location = new System.Drawing.Point(6, 63);
            this.labelControl12.Name = "labelControl12";
            this.labelControl12.Size = new System.Drawing.Size(79, 13);
            this.labelControl12.TabIndex = 7;
            this.labelControl12.Text = "Podtyp kontaktu";
            // 
            // labelControl11
            // 
            this.labelControl11.Location = new System.Drawing.Point(22, 34);
            this.labelControl11.Name = "labelControl11";
            this.labelControl11.Size = new System.Drawing.Size(63, 13);
            this.labelControl11.TabIndex = 6;
            this.labelControl11.Text = "Typ kontaktu";
            // 
            // labelControl10
            // 
            this.labelControl10.Location = new System.Drawing.Point(13, 41);
            this.labelControl10.Name = "labelControl10";
            this.labelControl10.Size = new System.Drawing.Size(71, 13);
            this.labelControl10.TabIndex = 3;
            this.labelControl10.Text = "Tytuł naukowy";
            // 
            // labelControl9
            // 
            this.labelControl9.Location = new System.Drawing.Point(30, 69);
            this.labelControl9.Name = "labelControl9";
            this.labelControl9.Size = new System.Drawing.Size(54, 13);
            this.labelControl9.TabIndex = 2;
            this.labelControl9.Text = "Stanowisko";
            // 
            // labelControl8
            // 
            this.labelControl8.Location = new System.Drawing.Point(33, 97);
            this.labelControl8.Name = "labelControl8";
            this.labelControl8.Size = new System.Drawing.Size(51, 13);
            this.labelControl8.TabIndex = 1;
            this.labelControl8.Text = "Grupa krwi";
            // 
            // labelControl7
            // 
            this.labelControl7.Location = new System.Drawing.Point(48, 13);
            this.labelControl7.Name = "labelControl7";
            this.labelControl7.Size = new System.Drawing.Size(36, 13);
            this.labelControl7.TabIndex = 0;
            this.labelControl7.Text = "Stopień";
            // 
            // xtraTabPageSpecjalist
            // 
            this.xtraTabPageSpecjalist.Controls.Add(this.popupControlContainerCheckedList);
            this.xtraTabPageSpecjalist.Controls.Add(this.buttonEditSpecialists);
            this.xtraTabPageSpecjalist.Controls.Add(this.checkEditDistrict);
            this.xtraTabPageSpecjalist.Controls.Add(this.checkEditRegion);
            this.xtraTabPageSpecjalist.Controls.Add(this.checkEditCountry);
            this.xtraTabPageSpecjalist.Controls.Add(this.labelControl14);
            this.xtraTabPageSpecjalist.Name = "xtraTabPageSpecjalist";
            this.xtraTabPageSpecjalist.PageVisible = false;
            this.xtraTabPageSpecjalist.Size = new System.Drawing.Size(280, 280);
            this.xtraTabPageSpecjalist.Text = "Specjalista";
            // 
            // popupControlContainerCheckedList
            // 
            this.popupControlContainerCheckedList.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.popupControlContainerCheckedList.Controls.Add(this.simpleButtonCancel);
            this.popupControlContainerCheckedList.Controls.Add(this.simpleButtonAccept);
            this.popupControlContainerCheckedList.Controls.Add(this.checkedListBoxControl);
            this.popupControlContainerCheckedList.Location = new System.Drawing.Point(74, 27);
            this.popupControlContainerCheckedList.Name = "popupControlContainerCheckedList";
            this.popupControlContainerCheckedList.Size = new System.Drawing.Size(202, 196);
            this.popupControlContainerCheckedList.TabIndex = 21;
            this.popupControlContainerCheckedList.Visible = false;
            this.popupControlContainerCheckedList.Leave += new System.EventHandler(this.PopupControlContainerCheckedList_Leave);
            // 
            // simpleButtonCancel
            // 
            this.simpleButtonCancel.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.simpleButtonCancel.Image = ((System.Drawing.Image)(resources.GetObject("simpleButtonCancel.Image")));
            this.simpleButtonCancel.Location = new System.Drawing.Point(175, 168);
            this.simpleButtonCancel.Name = "simpleButtonCancel";
            this.simpleButtonCancel.Size = new System.Drawing.Size(24, 23);
            this.simpleButtonCancel.TabIndex = 2;
            this.simpleButtonCancel.Click += new System.EventHandler(this.SimpleButtonCancel_Click);
            // 
            // simpleButtonAccept
            // 
            this.simpleButtonAccept.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.simpleButtonAccept.Image = ((System.Drawing.Image)(resources.GetObject("simpleButtonAccept.Image")));
            this.simpleButtonAccept.Location = new System.Drawing.Point(146, 168);
            this.simpleButtonAccept.Name = "simpleButtonAccept";
            this.simpleButtonAccept.Size = new System.Drawing.Size(23, 23);
            this.simpleButtonAccept.TabIndex = 1;
            this.simpleButtonAccept.Click += new System.EventHandler(this.SimpleButtonAccept_Click);
            // 
            // checkedListBoxControl
            // 
            this.checkedListBoxControl.CheckOnClick = true;
            this.checkedListBoxControl.Location = new System.Drawing.Point(3, 3);
            this.checkedListBoxControl.Name = "checkedListBoxControl";
            this.checkedListBoxControl.Size = new System.Drawing.Size(199, 159);
            this.checkedListBoxControl.TabIndex = 0;
            // 
            // buttonEditSpecialists
            // 
            this.buttonEditSpecialists.Location = new System.Drawing.Point(124, 24);
            this.buttonEditSpecialists.Name = "buttonEditSpecialists";
            this.buttonEditSpecialists.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.buttonEditSpecialists.Properties.MaxLength = 240;
            this.buttonEditSpecialists.Size = new System.Drawing.Size(149, 20);
            this.buttonEditSpecialists.TabIndex = 22;
            this.buttonEditSpecialists.Click += new System.EventHandler(this.ButtonEditSpecialists_Click);
            // 
            // checkEditDistrict
            // 
            this.checkEditDistrict.Location = new System.Drawing.Point(47, 115);
            this.checkEditDistrict.Name = "checkEditDistrict";
            this.checkEditDistrict.Properties.Caption = "Powiatowy";
            this.checkEditDistrict.Properties.GlyphAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.checkEditDistrict.Size = new System.Drawing.Size(94, 19);
            this.checkEditDistrict.TabIndex = 20;
            // 
            // checkEditRegion
            // 
            this.checkEditRegion.Location = new System.Drawing.Point(47, 90);
            this.checkEditRegion.Name = "checkEditRegion";
            this.checkEditRegion.Properties.Caption = "Wojewódzki";
            this.checkEditRegion.Properties.GlyphAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.checkEditRegion.Size = new System.Drawing.Size(94, 19);
            this.checkEditRegion.TabIndex = 19;
            // 
            // checkEditCountry
            // 
            this.checkEditCountry.Location = new System.Drawing.Point(47, 65);
            this.checkEditCountry.Name = "checkEditCountry";
            this.checkEditCountry.Properties.Caption = "Krajowy";
            this.checkEditCountry.Properties.GlyphAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.checkEditCountry.Size = new System.Drawing.Size(94, 19);
            this.checkEditCountry.TabIndex = 18;
            // 
            // labelControl14
            // 
            this.labelControl14.Location = new System.Drawing.Point(11, 28);
            this.labelControl14.Name = "labelControl14";
            this.labelControl14.Size = new System.Drawing.Size(91, 13);
            this.labelControl14.TabIndex = 0;
            this.labelControl14.Text = "Nazwa specjalizacji";
            // 
            // checkEditAvailable
            // 
            this.checkEditAvailable.Location = new System.Drawing.Point(106, 187);
            this.checkEditAvailable.Name = "checkEditAvailable";
            this.checkEditAvailable.Properties.Caption = "W podziale";
            this.checkEditAvailable.Size = new System.Drawing.Size(105, 19);
            this.checkEditAvailable.TabIndex = 9;
            // 
            // checkEditWithdraw
            // 
            this.checkEditWithdraw.Location = new System.Drawing.Point(106, 212);
            this.checkEditWithdraw.Name = "checkEditWithdraw";
            this.checkEditWithdraw.Properties.Caption = "Wycofane";
            this.checkEditWithdraw.Size = new System.Drawing.Size(105, 19);
            this.checkEditWithdraw.TabIndex = 10;
            // 
            // PersonFilterBlock
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.xtraTabPerson);
            this.Name = "PersonFilterBlock";
            this.Size = new System.Drawing.Size(292, 314);
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabPerson)).EndInit();
            this.xtraTabPerson.ResumeLayout(false);
            this.xtraTabPageMain.ResumeLayout(false);
            this.xtraTabPageMain.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEditMagazine.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditIndex.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditCryptonym.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditSurname.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditName.Properties)).EndInit();
            this.xtraTabPageDetails.ResumeLayout(false);
            this.xtraTabPageDetails.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditRanks.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditManagement.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditBloodGroup.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditManagement.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditAcademicTitle.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditSpecjalists.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            this.groupControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEditContactValue.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditContactSubType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditContactType.Properties)).EndInit();
            this.xtraTabPageSpecjalist.ResumeLayout(false);
            this.xtraTabPageSpecjalist.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.popupControlContainerCheckedList)).EndInit();
            this.popupControlContainerCheckedList.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.checkedListBoxControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonEditSpecialists.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditDistrict.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditRegion.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditCountry.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditAvailable.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditWithdraw.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraTab.XtraTabControl xtraTabPerson;
        private DevExpress.XtraTab.XtraTabPage xtraTabPageMain;
        private DevExpress.XtraTab.XtraTabPage xtraTabPageDetails;
        private DevExpress.XtraEditors.TextEdit textEditIndex;
        private DevExpress.XtraEditors.TextEdit textEditCryptonym;
        private DevExpress.XtraEditors.TextEdit textEditSurname;
        private DevExpress.XtraEditors.TextEdit textEditName;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraTab.XtraTabPage xtraTabPageSpecjalist;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        private DevExpress.XtraEditors.CheckEdit checkEditSpecjalists;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private DevExpress.XtraEditors.LabelControl labelControl10;
        private DevExpress.XtraEditors.LabelControl labelControl9;
        private DevExpress.XtraEditors.LabelControl labelControl8;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditBloodGroup;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditManagement;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditAcademicTitle;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditContactSubType;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditContactType;
        private DevExpress.XtraEditors.LabelControl labelControl13;
        private DevExpress.XtraEditors.LabelControl labelControl12;
        private DevExpress.XtraEditors.LabelControl labelControl11;
        private DevExpress.XtraEditors.LabelControl labelControl14;
        private DevExpress.XtraEditors.CheckEdit checkEditDistrict;
        private DevExpress.XtraEditors.CheckEdit checkEditRegion;
        private DevExpress.XtraEditors.CheckEdit checkEditCountry;
        private DevExpress.XtraEditors.TextEdit textEditContactValue;
        private DevExpress.XtraEditors.TextEdit textEditMagazine;
        private DevExpress.XtraBars.PopupControlContainer popupControlContainerCheckedList;
        private DevExpress.XtraEditors.SimpleButton simpleButtonCancel;
        private DevExpress.XtraEditors.SimpleButton simpleButtonAccept;
        private DevExpress.XtraEditors.CheckedListBoxControl checkedListBoxControl;
        private DevExpress.XtraEditors.ButtonEdit buttonEditSpecialists;
        private DevExpress.XtraEditors.CheckEdit checkEditManagement;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditRanks;
        private DevExpress.XtraEditors.CheckEdit checkEditAvailable;
        private DevExpress.XtraEditors.CheckEdit checkEditWithdraw;
    }
}
