namespace Obvetor.ObraTix.GUIFramework.EwidStat
{
    partial class EwidStatFilterConfiguration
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new BlankComponentResourceManager(typeof(EwidStatFilterConfiguration));
            this.panelControlMain = new DevExpress.XtraEditors.PanelControl();
            this.timeEditTimeTo = new DevExpress.XtraEditors.TimeEdit();
            this.timeEditTimeFrom = new DevExpress.XtraEditors.TimeEdit();
            this.timeEditDateFrom = new DevExpress.XtraEditors.TimeEdit();
            this.checkEditAccidents = new DevExpress.XtraEditors.CheckEdit();
            this.simpleButtonCollapseAll = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonExpandAll = new DevExpress.XtraEditors.SimpleButton();
            this.dateEditDateTo = new DevExpress.XtraEditors.DateEdit();
            this.labelControlDateTo = new DevExpress.XtraEditors.LabelControl();
            this.dateEditDateFrom = new DevExpress.XtraEditors.DateEdit();
            this.comboBoxEditDate = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.obvetorTreeListFilter = new Obvetor.ObraTix.GUIFramework.Controls.ObvetorTreeList(this.components);
            this.treeListColumnName = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.repositoryItemRichTextEditCondition = new DevExpress.XtraEditors.Repository.RepositoryItemRichTextEdit();
            this.panelControlOperations = new DevExpress.XtraEditors.PanelControl();
            this.labelControlCount = new DevExpress.XtraEditors.LabelControl();
            this.simpleButtonCount = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonComplex = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonClose = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonOpen = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonSave = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonDelete = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonEdit = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonAdd = new DevExpress.XtraEditors.SimpleButton();
            this.richEditControlEwidStatFilter = new DevExpress.XtraRichEdit.RichEditControl();
            this.splitterControlFilter = new DevExpress.XtraEditors.SplitterControl();
            ((System.ComponentModel.ISupportInitialize)(this.panelControlMain)).BeginInit();
            this.panelControlMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.timeEditTimeTo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.timeEditTimeFrom.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.timeEditDateFrom.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditAccidents.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEditDateTo.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEditDateTo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEditDateFrom.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEditDateFrom.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditDate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.obvetorTreeListFilter)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemRichTextEditCondition)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControlOperations)).BeginInit();
            this.panelControlOperations.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelControlMain
            // 
            this.panelControlMain.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControlMain.Controls.Add(this.timeEditTimeTo);
            this.panelControlMain.Controls.Add(this.timeEditTimeFrom);
            this.panelControlMain.Controls.Add(this.timeEditDateFrom);
            this.panelControlMain.Controls.Add(this.checkEditAccidents);
            this.panelControlMain.Controls.Add(this.simpleButtonCollapseAll);
            this.panelControlMain.Controls.Add(this.simpleButtonExpandAll);
            this.panelControlMain.Controls.Add(this.dateEditDateTo);
            this.panelControlMain.Controls.Add(this.labelControlDateTo);
            this.panelControlMain.Controls.Add(this.dateEditDateFrom);
            this.panelControlMain.Controls.Add(this.comboBoxEditDate);
            this.panelControlMain.Controls.Add(this.labelControl1);
            this.panelControlMain.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControlMain.Location = new System.Drawing.Point( 0, 0 );
            this.panelControlMain.Name = "panelControlMain";
            this.panelControlMain.Size = new System.Drawing.Size( 689, 35 );
            this.panelControlMain.TabIndex = 0;
            // 
            // timeEditTimeTo
            // 
            this.timeEditTimeTo.EditValue = new System.DateTime( 0L );
            this.timeEditTimeTo.Location = new System.Drawing.Point( 627, 7 );
            this.timeEditTimeTo.Name = "timeEditTimeTo";
            this.timeEditTimeTo.Properties.Buttons.AddRange( new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton() } );
            this.timeEditTimeTo.Properties.DisplayFormat.FormatString = "HH:mm";
            this.timeEditTimeTo.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.timeEditTimeTo.Properties.EditFormat.FormatString = "HH:mm";
            this.timeEditTimeTo.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.timeEditTimeTo.Properties.Mask.EditMask = "HH:mm";
            this.timeEditTimeTo.Size = new System.Drawing.Size( 50, 20 );
            this.timeEditTimeTo.TabIndex = 9;
            this.timeEditTimeTo.Visible = false;
            this.timeEditTimeTo.EditValueChanged += new System.EventHandler( this.SetDateElementValues );
            // 
            // timeEditTimeFrom
            // 
            this.timeEditTimeFrom.EditValue = new System.DateTime( 0L );
            this.timeEditTimeFrom.Location = new System.Drawing.Point( 473, 7 );
            this.timeEditTimeFrom.Name = "timeEditTimeFrom";
            this.timeEditTimeFrom.Properties.Buttons.AddRange( new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton() } );
            this.timeEditTimeFrom.Properties.DisplayFormat.FormatString = "HH:mm";
            this.timeEditTimeFrom.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.timeEditTimeFrom.Properties.EditFormat.FormatString = "HH:mm";
            this.timeEditTimeFrom.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.timeEditTimeFrom.Properties.Mask.EditMask = "HH:mm";
            this.timeEditTimeFrom.Size = new System.Drawing.Size( 50, 20 );
            this.timeEditTimeFrom.TabIndex = 8;
            this.timeEditTimeFrom.Visible = false;
            this.timeEditTimeFrom.EditValueChanged += new System.EventHandler( this.SetDateElementValues );
            // 
            // timeEditDateFrom
            // 
            this.timeEditDateFrom.EditValue = new System.DateTime( 2011, 7, 27, 0, 0, 0, 0 );
            this.timeEditDateFrom.Location = new System.Drawing.Point( 387, 7 );
            this.timeEditDateFrom.Name = "timeEditDateFrom";
            this.timeEditDateFrom.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
            this.timeEditDateFrom.Properties.Buttons.AddRange( new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton() } );
            this.timeEditDateFrom.Properties.DisplayFormat.FormatString = "MM-yyyy";
            this.timeEditDateFrom.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.timeEditDateFrom.Properties.EditFormat.FormatString = "MM-yyyy";
            this.timeEditDateFrom.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.timeEditDateFrom.Properties.Mask.EditMask = "MM-yyyy";
            this.timeEditDateFrom.Size = new System.Drawing.Size( 80, 20 );
            this.timeEditDateFrom.TabIndex = 2;
            this.timeEditDateFrom.Visible = false;
            this.timeEditDateFrom.EditValueChanged += new System.EventHandler( this.SetDateElementValues );
            // 
            // checkEditAccidents
            // 
            this.checkEditAccidents.Location = new System.Drawing.Point( 66, 7 );
            this.checkEditAccidents.Name = "checkEditAccidents";
            this.checkEditAccidents.Properties.Caption = "Meldunki z wypadków";
            this.checkEditAccidents.Size = new System.Drawing.Size( 126, 19 );
            this.checkEditAccidents.TabIndex = 7;
            this.checkEditAccidents.CheckedChanged += new System.EventHandler( this.CheckEditAccidents_CheckedChanged );
            // 
            // simpleButtonCollapseAll
            // 
            this.simpleButtonCollapseAll.Image = ((System.Drawing.Image)(resources.GetObject( "simpleButtonCollapseAll.Image" )));
            this.simpleButtonCollapseAll.Location = new System.Drawing.Point( 37, 6 );
            this.simpleButtonCollapseAll.Name = "simpleButtonCollapseAll";
            this.simpleButtonCollapseAll.Size = new System.Drawing.Size( 23, 22 );
            this.simpleButtonCollapseAll.TabIndex = 6;
            this.simpleButtonCollapseAll.ToolTip = "Zwiń wszystkie";
            this.simpleButtonCollapseAll.Click += new System.EventHandler( this.SimpleButtonCollapseAll_Click );
            // 
            // simpleButtonExpandAll
            // 
            this.simpleButtonExpandAll.Image = ((System.Drawing.Image)(resources.GetObject( "simpleButtonExpandAll.Image" )));
            this.simpleButtonExpandAll.Location = new System.Drawing.Point( 8, 6 );
            this.simpleButtonExpandAll.Name = "simpleButtonExpandAll";
            this.simpleButtonExpandAll.Size = new System.Drawing.Size( 23, 22 );
            this.simpleButtonExpandAll.TabIndex = 5;
            this.simpleButtonExpandAll.ToolTip = "Rozwiń wszystkie";
            this.simpleButtonExpandAll.Click += new System.EventHandler( this.SimpleButtonExpandAll_Click );
            // 
            // dateEditDateTo
            // 
            this.dateEditDateTo.EditValue = new System.DateTime( 2010, 10, 6, 14, 53, 56, 0 );
            this.dateEditDateTo.Location = new System.Drawing.Point( 541, 7 );
            this.dateEditDateTo.Name = "dateEditDateTo";
            this.dateEditDateTo.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
            this.dateEditDateTo.Properties.Buttons.AddRange( new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)} );
            this.dateEditDateTo.Properties.DisplayFormat.FormatString = "dd-MM-yyyy";
            this.dateEditDateTo.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.dateEditDateTo.Properties.EditFormat.FormatString = "dd-MM-yyyy";
            this.dateEditDateTo.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.dateEditDateTo.Properties.Mask.EditMask = "dd-MM-yyyy";
            this.dateEditDateTo.Properties.VistaTimeProperties.Buttons.AddRange( new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton() } );
            this.dateEditDateTo.Size = new System.Drawing.Size( 80, 20 );
            this.dateEditDateTo.TabIndex = 4;
            this.dateEditDateTo.Visible = false;
            this.dateEditDateTo.EditValueChanged += new System.EventHandler( this.SetDateElementValues );
            // 
            // labelControlDateTo
            // 
            this.labelControlDateTo.Location = new System.Drawing.Point( 529, 10 );
            this.labelControlDateTo.Name = "labelControlDateTo";
            this.labelControlDateTo.Size = new System.Drawing.Size( 6, 13 );
            this.labelControlDateTo.TabIndex = 3;
            this.labelControlDateTo.Text = "a";
            this.labelControlDateTo.Visible = false;
            // 
            // dateEditDateFrom
            // 
            this.dateEditDateFrom.EditValue = new System.DateTime( 2010, 10, 5, 8, 52, 21, 0 );
            this.dateEditDateFrom.Location = new System.Drawing.Point( 387, 7 );
            this.dateEditDateFrom.Name = "dateEditDateFrom";
            this.dateEditDateFrom.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
            this.dateEditDateFrom.Properties.Buttons.AddRange( new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)} );
            this.dateEditDateFrom.Properties.DisplayFormat.FormatString = "dd-MM-yyyy";
            this.dateEditDateFrom.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.dateEditDateFrom.Properties.EditFormat.FormatString = "dd-MM-yyyy";
            this.dateEditDateFrom.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.dateEditDateFrom.Properties.Mask.EditMask = "dd-MM-yyyy";
            this.dateEditDateFrom.Properties.VistaTimeProperties.Buttons.AddRange( new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton() } );
            this.dateEditDateFrom.Size = new System.Drawing.Size( 80, 20 );
            this.dateEditDateFrom.TabIndex = 2;
            this.dateEditDateFrom.Visible = false;
            this.dateEditDateFrom.EditValueChanged += new System.EventHandler( this.SetDateElementValues );
            // 
            // comboBoxEditDate
            // 
            this.comboBoxEditDate.EditValue = "Brak";
            this.comboBoxEditDate.Location = new System.Drawing.Point( 281, 7 );
            this.comboBoxEditDate.Name = "comboBoxEditDate";
            this.comboBoxEditDate.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
            this.comboBoxEditDate.Properties.Buttons.AddRange( new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)} );
            this.comboBoxEditDate.Properties.Items.AddRange( new object[] {
            "Brak",
            "Rok",
            "Miesiąc",
            "Dzień",
            "Pomiędzy"} );
            this.comboBoxEditDate.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEditDate.Size = new System.Drawing.Size( 100, 20 );
            this.comboBoxEditDate.TabIndex = 1;
            this.comboBoxEditDate.SelectedIndexChanged += new System.EventHandler( this.ComboBoxEditDate_SelectedIndexChanged );
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point( 204, 10 );
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size( 71, 13 );
            this.labelControl1.TabIndex = 0;
            this.labelControl1.Text = "Ramy czasowe";
            // 
            // obvetorTreeListFilter
            // 
            this.obvetorTreeListFilter.Appearance.FocusedRow.BackColor = System.Drawing.Color.FromArgb( ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(128))))             );
            this.obvetorTreeListFilter.Appearance.FocusedRow.Options.UseBackColor = true;
            this.obvetorTreeListFilter.Appearance.HideSelectionRow.BackColor = System.Drawing.Color.FromArgb( ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(128))))             );
            this.obvetorTreeListFilter.Appearance.HideSelectionRow.Options.UseBackColor = true;
            this.obvetorTreeListFilter.BackgroundColorAfterCheckNode = System.Drawing.Color.PeachPuff;
            this.obvetorTreeListFilter.ChangeBackgroundAfterCheckNode = false;
            this.obvetorTreeListFilter.Columns.AddRange( new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.treeListColumnName} );
            this.obvetorTreeListFilter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.obvetorTreeListFilter.Location = new System.Drawing.Point( 0, 35 );
            this.obvetorTreeListFilter.Name = "obvetorTreeListFilter";
            this.obvetorTreeListFilter.NodeChangeDelay = 1;
            this.obvetorTreeListFilter.OptionsBehavior.AllowIncrementalSearch = true;
            this.obvetorTreeListFilter.OptionsBehavior.Editable = false;
            this.obvetorTreeListFilter.OptionsMenu.EnableColumnMenu = false;
            this.obvetorTreeListFilter.OptionsMenu.EnableFooterMenu = false;
            this.obvetorTreeListFilter.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.obvetorTreeListFilter.OptionsView.ShowColumns = false;
            this.obvetorTreeListFilter.OptionsView.ShowHorzLines = false;
            this.obvetorTreeListFilter.OptionsView.ShowIndicator = false;
            this.obvetorTreeListFilter.OptionsView.ShowVertLines = false;
            this.obvetorTreeListFilter.RepositoryItems.AddRange( new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemRichTextEditCondition} );
            this.obvetorTreeListFilter.Size = new System.Drawing.Size( 562, 179 );
            this.obvetorTreeListFilter.TabIndex = 1;
            this.obvetorTreeListFilter.FocusedNodeChanged += new DevExpress.XtraTreeList.FocusedNodeChangedEventHandler( this.ObvetorTreeListFilter_FocusedNodeChanged );
            // 
            // treeListColumnName
            // 
            this.treeListColumnName.Caption = "Warunek";
            this.treeListColumnName.ColumnEdit = this.repositoryItemRichTextEditCondition;
            this.treeListColumnName.FieldName = "treeListColumnName";
            this.treeListColumnName.Name = "treeListColumnName";
            this.treeListColumnName.UnboundType = DevExpress.XtraTreeList.Data.UnboundColumnType.String;
            this.treeListColumnName.Visible = true;
            this.treeListColumnName.VisibleIndex = 0;
            // 
            // repositoryItemRichTextEditCondition
            // 
            this.repositoryItemRichTextEditCondition.DocumentFormat = DevExpress.XtraRichEdit.DocumentFormat.Html;
            this.repositoryItemRichTextEditCondition.Name = "repositoryItemRichTextEditCondition";
            this.repositoryItemRichTextEditCondition.ShowCaretInReadOnly = false;
            // 
            // panelControlOperations
            // 
            this.panelControlOperations.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControlOperations.Controls.Add(this.labelControlCount);
            this.panelControlOperations.Controls.Add(this.simpleButtonCount);
            this.panelControlOperations.Controls.Add(this.simpleButtonComplex);
            this.panelControlOperations.Controls.Add(this.simpleButtonClose);
            this.panelControlOperations.Controls.Add(this.simpleButtonOpen);
            this.panelControlOperations.Controls.Add(this.simpleButtonSave);
            this.panelControlOperations.Controls.Add(this.simpleButtonDelete);
            this.panelControlOperations.Controls.Add(this.simpleButtonEdit);
            this.panelControlOperations.Controls.Add(this.simpleButtonAdd);
            this.panelControlOperations.Dock = System.Windows.Forms.DockStyle.Right;
            this.panelControlOperations.Location = new System.Drawing.Point( 562, 35 );
            this.panelControlOperations.Name = "panelControlOperations";
            this.panelControlOperations.Size = new System.Drawing.Size( 127, 277 );
            this.panelControlOperations.TabIndex = 2;
            // 
            // labelControlCount
            // 
            this.labelControlCount.Appearance.Font = new System.Drawing.Font( "Tahoma", 8.25F, System.Drawing.FontStyle.Bold );
            this.labelControlCount.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelControlCount.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this.labelControlCount.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.labelControlCount.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControlCount.Location = new System.Drawing.Point( 8, 200 );
            this.labelControlCount.Name = "labelControlCount";
            this.labelControlCount.Size = new System.Drawing.Size( 110, 40 );
            this.labelControlCount.TabIndex = 9;
            this.labelControlCount.Text = "Warunek spełnia 00000 meldunków";
            this.labelControlCount.Visible = false;
            // 
            // simpleButtonCount
            // 
            this.simpleButtonCount.Image = ((System.Drawing.Image)(resources.GetObject( "simpleButtonCount.Image" )));
            this.simpleButtonCount.Location = new System.Drawing.Point( 8, 174 );
            this.simpleButtonCount.Name = "simpleButtonCount";
            this.simpleButtonCount.Size = new System.Drawing.Size( 110, 23 );
            this.simpleButtonCount.TabIndex = 8;
            this.simpleButtonCount.Text = "Oblicz";
            this.simpleButtonCount.Click += new System.EventHandler( this.SimpleButtonCount_Click );
            // 
            // simpleButtonComplex
            // 
            this.simpleButtonComplex.Enabled = false;
            this.simpleButtonComplex.Image = ((System.Drawing.Image)(resources.GetObject( "simpleButtonComplex.Image" )));
            this.simpleButtonComplex.Location = new System.Drawing.Point( 8, 58 );
            this.simpleButtonComplex.Name = "simpleButtonComplex";
            this.simpleButtonComplex.Size = new System.Drawing.Size( 110, 23 );
            this.simpleButtonComplex.TabIndex = 7;
            this.simpleButtonComplex.Text = "Zmień w złożony";
            this.simpleButtonComplex.Click += new System.EventHandler( this.SimpleButtonComplex_Click );
            // 
            // simpleButtonClose
            // 
            this.simpleButtonClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.simpleButtonClose.Image = ((System.Drawing.Image)(resources.GetObject( "simpleButtonClose.Image" )));
            this.simpleButtonClose.Location = new System.Drawing.Point( 8, 245 );
            this.simpleButtonClose.Name = "simpleButtonClose";
            this.simpleButtonClose.Size = new System.Drawing.Size( 110, 23 );
            this.simpleButtonClose.TabIndex = 6;
            this.simpleButtonClose.Text = "Zamknij okno";
            this.simpleButtonClose.Click += new System.EventHandler( this.SimpleButtonClose_Click );
            // 
            // simpleButtonOpen
            // 
            this.simpleButtonOpen.Image = ((System.Drawing.Image)(resources.GetObject( "simpleButtonOpen.Image" )));
            this.simpleButtonOpen.Location = new System.Drawing.Point( 8, 145 );
            this.simpleButtonOpen.Name = "simpleButtonOpen";
            this.simpleButtonOpen.Size = new System.Drawing.Size( 110, 23 );
            this.simpleButtonOpen.TabIndex = 5;
            this.simpleButtonOpen.Text = "Wczytaj z pliku";
            this.simpleButtonOpen.Click += new System.EventHandler( this.SimpleButtonOpen_Click );
            // 
            // simpleButtonSave
            // 
            this.simpleButtonSave.Enabled = false;
            this.simpleButtonSave.Image = ((System.Drawing.Image)(resources.GetObject( "simpleButtonSave.Image" )));
            this.simpleButtonSave.Location = new System.Drawing.Point( 8, 116 );
            this.simpleButtonSave.Name = "simpleButtonSave";
            this.simpleButtonSave.Size = new System.Drawing.Size( 110, 23 );
            this.simpleButtonSave.TabIndex = 4;
            this.simpleButtonSave.Text = "Zapisz do pliku";
            this.simpleButtonSave.Click += new System.EventHandler( this.SimpleButtonSave_Click );
            // 
            // simpleButtonDelete
            // 
            this.simpleButtonDelete.Enabled = false;
            this.simpleButtonDelete.Image = ((System.Drawing.Image)(resources.GetObject( "simpleButtonDelete.Image" )));
            this.simpleButtonDelete.Location = new System.Drawing.Point( 8, 87 );
            this.simpleButtonDelete.Name = "simpleButtonDelete";
            this.simpleButtonDelete.Size = new System.Drawing.Size( 110, 23 );
            this.simpleButtonDelete.TabIndex = 2;
            this.simpleButtonDelete.Text = "Usuń warunek";
            this.simpleButtonDelete.Click += new System.EventHandler( this.SimpleButtonDelete_Click );
            // 
            // simpleButtonEdit
            // 
            this.simpleButtonEdit.Enabled = false;
            this.simpleButtonEdit.Image = ((System.Drawing.Image)(resources.GetObject( "simpleButtonEdit.Image" )));
            this.simpleButtonEdit.Location = new System.Drawing.Point( 8, 29 );
            this.simpleButtonEdit.Name = "simpleButtonEdit";
            this.simpleButtonEdit.Size = new System.Drawing.Size( 110, 23 );
            this.simpleButtonEdit.TabIndex = 1;
            this.simpleButtonEdit.Text = "Edytuj warunek";
            this.simpleButtonEdit.Click += new System.EventHandler( this.SimpleButtonEdit_Click );
            // 
            // simpleButtonAdd
            // 
            this.simpleButtonAdd.Image = ((System.Drawing.Image)(resources.GetObject( "simpleButtonAdd.Image" )));
            this.simpleButtonAdd.Location = new System.Drawing.Point( 8, 0 );
            this.simpleButtonAdd.Name = "simpleButtonAdd";
            this.simpleButtonAdd.Size = new System.Drawing.Size( 110, 23 );
            this.simpleButtonAdd.TabIndex = 0;
            this.simpleButtonAdd.Text = "Dodaj warunek";
            this.simpleButtonAdd.Click += new System.EventHandler( this.SimpleButtonAdd_Click );
            // 
            // richEditControlEwidStatFilter
            // 
            this.richEditControlEwidStatFilter.ActiveViewType = DevExpress.XtraRichEdit.RichEditViewType.Simple;
            this.richEditControlEwidStatFilter.Appearance.Text.Options.UseTextOptions = true;
            this.richEditControlEwidStatFilter.Appearance.Text.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.richEditControlEwidStatFilter.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.richEditControlEwidStatFilter.Location = new System.Drawing.Point( 0, 219 );
            this.richEditControlEwidStatFilter.Name = "richEditControlEwidStatFilter";
            this.richEditControlEwidStatFilter.Options.DocumentSaveOptions.CurrentFormat = DevExpress.XtraRichEdit.DocumentFormat.Html;
            this.richEditControlEwidStatFilter.Options.DocumentSaveOptions.DefaultFormat = DevExpress.XtraRichEdit.DocumentFormat.Html;
            this.richEditControlEwidStatFilter.Options.HorizontalScrollbar.Visibility = DevExpress.XtraRichEdit.RichEditScrollbarVisibility.Hidden;
            this.richEditControlEwidStatFilter.Options.MailMerge.KeepLastParagraph = false;
            this.richEditControlEwidStatFilter.ReadOnly = true;
            this.richEditControlEwidStatFilter.Size = new System.Drawing.Size( 562, 93 );
            this.richEditControlEwidStatFilter.TabIndex = 7;
            // 
            // splitterControlFilter
            // 
            this.splitterControlFilter.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.splitterControlFilter.Location = new System.Drawing.Point( 0, 214 );
            this.splitterControlFilter.Name = "splitterControlFilter";
            this.splitterControlFilter.Size = new System.Drawing.Size( 562, 5 );
            this.splitterControlFilter.TabIndex = 8;
            this.splitterControlFilter.TabStop = false;
            // 
            // EwidStatFilterConfiguration
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 13F );
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size( 689, 312 );
            this.Controls.Add(this.obvetorTreeListFilter);
            this.Controls.Add(this.splitterControlFilter);
            this.Controls.Add(this.richEditControlEwidStatFilter);
            this.Controls.Add(this.panelControlOperations);
            this.Controls.Add(this.panelControlMain);
            this.FormLoaded = false;
            this.MinimumSize = new System.Drawing.Size( 705, 350 );
            this.Name = "EwidStatFilterConfiguration";
            this.Text = "Konfiguracja filtra EwidStat";
            ((System.ComponentModel.ISupportInitialize)(this.panelControlMain)).EndInit();
            this.panelControlMain.ResumeLayout( false );
            this.panelControlMain.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.timeEditTimeTo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.timeEditTimeFrom.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.timeEditDateFrom.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditAccidents.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEditDateTo.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEditDateTo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEditDateFrom.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEditDateFrom.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditDate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.obvetorTreeListFilter)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemRichTextEditCondition)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControlOperations)).EndInit();
            this.panelControlOperations.ResumeLayout( false );
            this.ResumeLayout( false );

        }

        #endregion

        private DevExpress.XtraEditors.PanelControl panelControlMain;
        private Obvetor.ObraTix.GUIFramework.Controls.ObvetorTreeList obvetorTreeListFilter;
        private DevExpress.XtraEditors.PanelControl panelControlOperations;
        private DevExpress.XtraEditors.SimpleButton simpleButtonAdd;
        private DevExpress.XtraEditors.DateEdit dateEditDateTo;
        private DevExpress.XtraEditors.LabelControl labelControlDateTo;
        private DevExpress.XtraEditors.DateEdit dateEditDateFrom;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditDate;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.SimpleButton simpleButtonClose;
        private DevExpress.XtraEditors.SimpleButton simpleButtonOpen;
        private DevExpress.XtraEditors.SimpleButton simpleButtonSave;
        private DevExpress.XtraEditors.SimpleButton simpleButtonDelete;
        private DevExpress.XtraEditors.SimpleButton simpleButtonEdit;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnName;
        private DevExpress.XtraEditors.SimpleButton simpleButtonComplex;
        private DevExpress.XtraEditors.Repository.RepositoryItemRichTextEdit repositoryItemRichTextEditCondition;
        private DevExpress.XtraEditors.CheckEdit checkEditAccidents;
        private DevExpress.XtraEditors.SimpleButton simpleButtonCollapseAll;
        private DevExpress.XtraEditors.SimpleButton simpleButtonExpandAll;
        private DevExpress.XtraRichEdit.RichEditControl richEditControlEwidStatFilter;
        private DevExpress.XtraEditors.SplitterControl splitterControlFilter;
        private DevExpress.XtraEditors.TimeEdit timeEditDateFrom;
        private DevExpress.XtraEditors.TimeEdit timeEditTimeTo;
        private DevExpress.XtraEditors.TimeEdit timeEditTimeFrom;
        private DevExpress.XtraEditors.LabelControl labelControlCount;
        private DevExpress.XtraEditors.SimpleButton simpleButtonCount;

    }
}
