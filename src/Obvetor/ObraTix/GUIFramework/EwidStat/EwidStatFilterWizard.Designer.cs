namespace Obvetor.ObraTix.GUIFramework.EwidStat
{
    partial class EwidStatFilterWizard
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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new BlankComponentResourceManager(typeof(EwidStatFilterWizard));
            this.wizardControlMain = new DevExpress.XtraWizard.WizardControl();
            this.wizardPageOperator = new DevExpress.XtraWizard.WizardPage();
            this.groupControlLogicType = new DevExpress.XtraEditors.GroupControl();
            this.checkEditLogicType = new DevExpress.XtraEditors.CheckEdit();
            this.groupControlNegation = new DevExpress.XtraEditors.GroupControl();
            this.checkEditNegation = new DevExpress.XtraEditors.CheckEdit();
            this.groupControlOperator = new DevExpress.XtraEditors.GroupControl();
            this.boundComboBoxOperator = new Obvetor.ObraTix.GUIFramework.Controls.BoundComboBox(this.components);
            this.wizardPageSelectParam = new DevExpress.XtraWizard.WizardPage();
            this.obvetorTreeListParams = new Obvetor.ObraTix.GUIFramework.Controls.ObvetorTreeList(this.components);
            this.treeListColumnParam = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.wizardPageCondition = new DevExpress.XtraWizard.WizardPage();
            this.obvetorTreeListCondition = new Obvetor.ObraTix.GUIFramework.Controls.ObvetorTreeList(this.components);
            this.treeListColumnCondition = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.groupControlSelectedParam = new DevExpress.XtraEditors.GroupControl();
            this.labelControlSelectedParamPageOperator = new DevExpress.XtraEditors.LabelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.groupControlConditionDescription = new DevExpress.XtraEditors.GroupControl();
            this.memoEditConditionDescription = new DevExpress.XtraEditors.MemoEdit();
            this.wizardPageFilterValue = new DevExpress.XtraWizard.WizardPage();
            this.groupControlFilterValue = new DevExpress.XtraEditors.GroupControl();
            this.labelControlSelectedConditionFilter = new DevExpress.XtraEditors.LabelControl();
            this.panelControlFilter = new DevExpress.XtraEditors.PanelControl();
            this.panelControlFilterComponents = new DevExpress.XtraEditors.PanelControl();
            this.splitterControlContainsFilter = new DevExpress.XtraEditors.SplitterControl();
            this.panelControlContainsFilter = new DevExpress.XtraEditors.PanelControl();
            this.simpleButtonContainsRemove = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonContainsAdd = new DevExpress.XtraEditors.SimpleButton();
            this.obvetorTreeListContainsFilter = new Obvetor.ObraTix.GUIFramework.Controls.ObvetorTreeList(this.components);
            this.treeListColumnContainsName = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.textEditParam = new DevExpress.XtraEditors.TextEdit();
            this.groupControlSelectedElements = new DevExpress.XtraEditors.GroupControl();
            this.labelControlSelectedConditionPageFilterValue = new DevExpress.XtraEditors.LabelControl();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.labelControlSelectedParamPageFilterValue = new DevExpress.XtraEditors.LabelControl();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.completionWizardPage = new DevExpress.XtraWizard.CompletionWizardPage();
            this.memoEditFinish = new DevExpress.XtraEditors.MemoEdit();
            ((System.ComponentModel.ISupportInitialize)(this.wizardControlMain)).BeginInit();
            this.wizardControlMain.SuspendLayout();
            this.wizardPageOperator.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlLogicType)).BeginInit();
            this.groupControlLogicType.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditLogicType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlNegation)).BeginInit();
            this.groupControlNegation.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditNegation.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlOperator)).BeginInit();
            this.groupControlOperator.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.boundComboBoxOperator.Properties)).BeginInit();
            this.wizardPageSelectParam.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.obvetorTreeListParams)).BeginInit();
            this.wizardPageCondition.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.obvetorTreeListCondition)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlSelectedParam)).BeginInit();
            this.groupControlSelectedParam.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlConditionDescription)).BeginInit();
            this.groupControlConditionDescription.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.memoEditConditionDescription.Properties)).BeginInit();
            this.wizardPageFilterValue.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlFilterValue)).BeginInit();
            this.groupControlFilterValue.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControlFilter)).BeginInit();
            this.panelControlFilter.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControlFilterComponents)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControlContainsFilter)).BeginInit();
            this.panelControlContainsFilter.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.obvetorTreeListContainsFilter)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditParam.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlSelectedElements)).BeginInit();
            this.groupControlSelectedElements.SuspendLayout();
            this.completionWizardPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.memoEditFinish.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // wizardControlMain
            // 
            this.wizardControlMain.AllowPagePadding = false;
            this.wizardControlMain.CancelText = "Anuluj";
            this.wizardControlMain.Controls.Add(this.wizardPageOperator);
            this.wizardControlMain.Controls.Add(this.wizardPageSelectParam);
            this.wizardControlMain.Controls.Add(this.wizardPageCondition);
            this.wizardControlMain.Controls.Add(this.wizardPageFilterValue);
            this.wizardControlMain.Controls.Add(this.completionWizardPage);
            this.wizardControlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.wizardControlMain.FinishText = "&Zapisz";
            this.wizardControlMain.HelpText = "&Pomoc";
            this.wizardControlMain.Location = new System.Drawing.Point(0, 0);
            this.wizardControlMain.Name = "wizardControlMain";
            this.wizardControlMain.NextText = "&Następna >";
            this.wizardControlMain.Pages.AddRange(new DevExpress.XtraWizard.BaseWizardPage[] {
            this.wizardPageOperator,
            this.wizardPageSelectParam,
            this.wizardPageCondition,
            this.wizardPageFilterValue,
            this.completionWizardPage});
            this.wizardControlMain.PreviousText = "< &Poprzednia";
            this.wizardControlMain.Size = new System.Drawing.Size(472, 392);
            this.wizardControlMain.Text = "Kreator warunku EwidStat";
            this.wizardControlMain.SelectedPageChanging += new DevExpress.XtraWizard.WizardPageChangingEventHandler(this.WizardControlMain_SelectedPageChanging);
            this.wizardControlMain.CancelClick += new System.ComponentModel.CancelEventHandler(this.WizardControlMain_CancelClick);
            // 
            // wizardPageOperator
            // 
            this.wizardPageOperator.AllowBack = false;
            this.wizardPageOperator.AllowNext = false;
            this.wizardPageOperator.Controls.Add(this.groupControlLogicType);
            this.wizardPageOperator.Controls.Add(this.groupControlNegation);
            this.wizardPageOperator.Controls.Add(this.groupControlOperator);
            this.wizardPageOperator.DescriptionText = "Proszę wybrać spójnik, za pomocą którego połączony zostanie poprzedni warunek z aktualnie dodawanym";
            this.wizardPageOperator.Name = "wizardPageOperator";
            this.wizardPageOperator.Size = new System.Drawing.Size(472, 279);
            this.wizardPageOperator.Text = "Wybierz spójnik";
            // 
            // groupControlLogicType
            // 
            this.groupControlLogicType.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.groupControlLogicType.Controls.Add(this.checkEditLogicType);
            this.groupControlLogicType.Location = new System.Drawing.Point(0, 118);
            this.groupControlLogicType.Name = "groupControlLogicType";
            this.groupControlLogicType.Size = new System.Drawing.Size(472, 60);
            this.groupControlLogicType.TabIndex = 2;
            this.groupControlLogicType.Text = "Obsługa warunków logicznych";
            // 
            // checkEditLogicType
            // 
            this.checkEditLogicType.EditValue = true;
            this.checkEditLogicType.Location = new System.Drawing.Point(10, 30);
            this.checkEditLogicType.Name = "checkEditLogicType";
            this.checkEditLogicType.Properties.Caption = "Dodaj warunek do całego węzła, zgodnie z priorytetami warunków logicznych";
            this.checkEditLogicType.Size = new System.Drawing.Size(396, 19);
            this.checkEditLogicType.TabIndex = 0;
            // 
            // groupControlNegation
            // 
            this.groupControlNegation.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.groupControlNegation.Controls.Add(this.checkEditNegation);
            this.groupControlNegation.Location = new System.Drawing.Point(0, 59);
            this.groupControlNegation.Name = "groupControlNegation";
            this.groupControlNegation.Size = new System.Drawing.Size(472, 60);
            this.groupControlNegation.TabIndex = 1;
            this.groupControlNegation.Text = "Negacja";
            // 
            // checkEditNegation
            // 
            this.checkEditNegation.Location = new System.Drawing.Point(10, 30);
            this.checkEditNegation.Name = "checkEditNegation";
            this.checkEditNegation.Properties.Caption = "Zaznacz aby zanegować spójnik";
            this.checkEditNegation.Size = new System.Drawing.Size(179, 19);
            this.checkEditNegation.TabIndex = 0;
            // 
            // groupControlOperator
            // 
            this.groupControlOperator.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.groupControlOperator.Controls.Add(this.boundComboBoxOperator);
            this.groupControlOperator.Location = new System.Drawing.Point(0, 0);
            this.groupControlOperator.Name = "groupControlOperator";
            this.groupControlOperator.Size = new System.Drawing.Size(472, 60);
            this.groupControlOperator.TabIndex = 0;
            this.groupControlOperator.Text = "Typ spójnika";
            // 
            // boundComboBoxOperator
            // 
            this.boundComboBoxOperator.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.boundComboBoxOperator.DataSource = null;
            this.boundComboBoxOperator.DictionaryValueMode = false;
            this.boundComboBoxOperator.DisplayMember = "Name";
            this.boundComboBoxOperator.ItemChangeDelay = 1;
            this.boundComboBoxOperator.Location = new System.Drawing.Point(12, 30);
            this.boundComboBoxOperator.Name = "boundComboBoxOperator";
            this.boundComboBoxOperator.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.boundComboBoxOperator.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Name", "Name")});
            this.boundComboBoxOperator.Properties.DisplayMember = "Name";
            this.boundComboBoxOperator.Properties.ShowFooter = false;
            this.boundComboBoxOperator.Properties.ShowHeader = false;
            this.boundComboBoxOperator.Properties.ValueMember = "Value";
            this.boundComboBoxOperator.Size = new System.Drawing.Size(448, 20);
            this.boundComboBoxOperator.TabIndex = 0;
            this.boundComboBoxOperator.UseContainsFilter = false;
            this.boundComboBoxOperator.ValueMember = "Value";
            this.boundComboBoxOperator.EditValueChanged += new System.EventHandler(this.BoundComboBoxOperator_EditValueChanged);
            // 
            // wizardPageSelectParam
            // 
            this.wizardPageSelectParam.AllowNext = false;
            this.wizardPageSelectParam.Controls.Add(this.obvetorTreeListParams);
            this.wizardPageSelectParam.DescriptionText = "Proszę wybrać pole, którego dotyczyć ma filtr";
            this.wizardPageSelectParam.Name = "wizardPageSelectParam";
            this.wizardPageSelectParam.Size = new System.Drawing.Size(472, 279);
            this.wizardPageSelectParam.Text = "Wybierz pole";
            // 
            // obvetorTreeListParams
            // 
            this.obvetorTreeListParams.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.obvetorTreeListParams.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.treeListColumnParam});
            this.obvetorTreeListParams.Dock = System.Windows.Forms.DockStyle.Fill;
            this.obvetorTreeListParams.Location = new System.Drawing.Point(0, 0);
            this.obvetorTreeListParams.Name = "obvetorTreeListParams";
            this.obvetorTreeListParams.NodeChangeDelay = 1;
            this.obvetorTreeListParams.OptionsBehavior.Editable = false;
            this.obvetorTreeListParams.OptionsMenu.EnableColumnMenu = false;
            this.obvetorTreeListParams.OptionsMenu.EnableFooterMenu = false;
            this.obvetorTreeListParams.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.obvetorTreeListParams.OptionsView.ShowColumns = false;
            this.obvetorTreeListParams.OptionsView.ShowHorzLines = false;
            this.obvetorTreeListParams.OptionsView.ShowIndicator = false;
            this.obvetorTreeListParams.OptionsView.ShowVertLines = false;
            this.obvetorTreeListParams.Size = new System.Drawing.Size(472, 279);
            this.obvetorTreeListParams.TabIndex = 0;
            this.obvetorTreeListParams.FocusedNodeChanged += new DevExpress.XtraTreeList.FocusedNodeChangedEventHandler(this.ObvetorTreeListParams_FocusedNodeChanged);
            // 
            // treeListColumnParam
            // 
            this.treeListColumnParam.Caption = "Nazwa parametru";
            this.treeListColumnParam.FieldName = "treeListColumnParam";
            this.treeListColumnParam.Name = "treeListColumnParam";
            this.treeListColumnParam.UnboundType = DevExpress.XtraTreeList.Data.UnboundColumnType.String;
            this.treeListColumnParam.Visible = true;
            this.treeListColumnParam.VisibleIndex = 0;
            // 
            // wizardPageCondition
            // 
            this.wizardPageCondition.AllowNext = false;
            this.wizardPageCondition.Controls.Add(this.obvetorTreeListCondition);
            this.wizardPageCondition.Controls.Add(this.groupControlSelectedParam);
            this.wizardPageCondition.Controls.Add(this.groupControlConditionDescription);
            this.wizardPageCondition.DescriptionText = "Proszę wybrać operator, przy pomocy którego będzie filtrowane pole";
            this.wizardPageCondition.Name = "wizardPageCondition";
            this.wizardPageCondition.Size = new System.Drawing.Size(472, 279);
            this.wizardPageCondition.Text = "Wybierz operator";
            // 
            // obvetorTreeListCondition
            // 
            this.obvetorTreeListCondition.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.obvetorTreeListCondition.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.treeListColumnCondition});
            this.obvetorTreeListCondition.Dock = System.Windows.Forms.DockStyle.Fill;
            this.obvetorTreeListCondition.KeyFieldName = "Value";
            this.obvetorTreeListCondition.Location = new System.Drawing.Point(0, 54);
            this.obvetorTreeListCondition.Name = "obvetorTreeListCondition";
            this.obvetorTreeListCondition.NodeChangeDelay = 1;
            this.obvetorTreeListCondition.OptionsBehavior.Editable = false;
            this.obvetorTreeListCondition.OptionsMenu.EnableColumnMenu = false;
            this.obvetorTreeListCondition.OptionsMenu.EnableFooterMenu = false;
            this.obvetorTreeListCondition.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.obvetorTreeListCondition.OptionsView.ShowColumns = false;
            this.obvetorTreeListCondition.OptionsView.ShowHorzLines = false;
            this.obvetorTreeListCondition.OptionsView.ShowIndicator = false;
            this.obvetorTreeListCondition.OptionsView.ShowRoot = false;
            this.obvetorTreeListCondition.OptionsView.ShowVertLines = false;
            this.obvetorTreeListCondition.Size = new System.Drawing.Size(472, 149);
            this.obvetorTreeListCondition.TabIndex = 1;
            this.obvetorTreeListCondition.FocusedNodeChanged += new DevExpress.XtraTreeList.FocusedNodeChangedEventHandler(this.ObvetorTreeListCondition_FocusedNodeChanged);
            // 
            // treeListColumnCondition
            // 
            this.treeListColumnCondition.Caption = "Nazwa operatora";
            this.treeListColumnCondition.FieldName = "treeListColumnCondition";
            this.treeListColumnCondition.Name = "treeListColumnCondition";
            this.treeListColumnCondition.UnboundType = DevExpress.XtraTreeList.Data.UnboundColumnType.String;
            this.treeListColumnCondition.Visible = true;
            this.treeListColumnCondition.VisibleIndex = 0;
            // 
            // groupControlSelectedParam
            // 
            this.groupControlSelectedParam.Controls.Add(this.labelControlSelectedParamPageOperator);
            this.groupControlSelectedParam.Controls.Add(this.labelControl1);
            this.groupControlSelectedParam.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupControlSelectedParam.Location = new System.Drawing.Point(0, 0);
            this.groupControlSelectedParam.Name = "groupControlSelectedParam";
            this.groupControlSelectedParam.Size = new System.Drawing.Size(472, 54);
            this.groupControlSelectedParam.TabIndex = 3;
            this.groupControlSelectedParam.Text = "Wybrane pole";
            // 
            // labelControlSelectedParamPageOperator
            // 
            this.labelControlSelectedParamPageOperator.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.labelControlSelectedParamPageOperator.Appearance.ForeColor = System.Drawing.Color.Navy;
            this.labelControlSelectedParamPageOperator.Appearance.Options.UseFont = true;
            this.labelControlSelectedParamPageOperator.Appearance.Options.UseForeColor = true;
            this.labelControlSelectedParamPageOperator.Location = new System.Drawing.Point(125, 29);
            this.labelControlSelectedParamPageOperator.Name = "labelControlSelectedParamPageOperator";
            this.labelControlSelectedParamPageOperator.Size = new System.Drawing.Size(94, 13);
            this.labelControlSelectedParamPageOperator.TabIndex = 1;
            this.labelControlSelectedParamPageOperator.Text = "<wybrane pole>";
            // 
            // labelControl1
            // 
            this.labelControl1.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.labelControl1.Appearance.Options.UseFont = true;
            this.labelControl1.Location = new System.Drawing.Point(12, 29);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(81, 13);
            this.labelControl1.TabIndex = 0;
            this.labelControl1.Text = "Wybrane pole:";
            // 
            // groupControlConditionDescription
            // 
            this.groupControlConditionDescription.Controls.Add(this.memoEditConditionDescription);
            this.groupControlConditionDescription.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.groupControlConditionDescription.Location = new System.Drawing.Point(0, 203);
            this.groupControlConditionDescription.Name = "groupControlConditionDescription";
            this.groupControlConditionDescription.Size = new System.Drawing.Size(472, 76);
            this.groupControlConditionDescription.TabIndex = 2;
            this.groupControlConditionDescription.Text = "Opis operatora";
            // 
            // memoEditConditionDescription
            // 
            this.memoEditConditionDescription.Dock = System.Windows.Forms.DockStyle.Fill;
            this.memoEditConditionDescription.EditValue = "Kliknij operator aby uzyskać pomoc na jego temat.";
            this.memoEditConditionDescription.Location = new System.Drawing.Point(2, 22);
            this.memoEditConditionDescription.Name = "memoEditConditionDescription";
            this.memoEditConditionDescription.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.White;
            this.memoEditConditionDescription.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.memoEditConditionDescription.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.memoEditConditionDescription.Properties.ReadOnly = true;
            this.memoEditConditionDescription.Properties.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.memoEditConditionDescription.Size = new System.Drawing.Size(468, 52);
            this.memoEditConditionDescription.TabIndex = 0;
            // 
            // wizardPageFilterValue
            // 
            this.wizardPageFilterValue.AllowNext = false;
            this.wizardPageFilterValue.Controls.Add(this.groupControlFilterValue);
            this.wizardPageFilterValue.Controls.Add(this.groupControlSelectedElements);
            this.wizardPageFilterValue.DescriptionText = "Proszę wybrać wartość, z którą porównana zostanie zawartość pola";
            this.wizardPageFilterValue.Name = "wizardPageFilterValue";
            this.wizardPageFilterValue.Size = new System.Drawing.Size(472, 279);
            this.wizardPageFilterValue.Text = "Wybierz wartość";
            // 
            // groupControlFilterValue
            // 
            this.groupControlFilterValue.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.groupControlFilterValue.Controls.Add(this.labelControlSelectedConditionFilter);
            this.groupControlFilterValue.Controls.Add(this.panelControlFilter);
            this.groupControlFilterValue.Controls.Add(this.textEditParam);
            this.groupControlFilterValue.Location = new System.Drawing.Point(0, 71);
            this.groupControlFilterValue.Name = "groupControlFilterValue";
            this.groupControlFilterValue.Size = new System.Drawing.Size(472, 208);
            this.groupControlFilterValue.TabIndex = 1;
            this.groupControlFilterValue.Text = "Wartość";
            // 
            // labelControlSelectedConditionFilter
            // 
            this.labelControlSelectedConditionFilter.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.labelControlSelectedConditionFilter.Appearance.Options.UseFont = true;
            this.labelControlSelectedConditionFilter.Location = new System.Drawing.Point(201, 55);
            this.labelControlSelectedConditionFilter.Name = "labelControlSelectedConditionFilter";
            this.labelControlSelectedConditionFilter.Size = new System.Drawing.Size(81, 13);
            this.labelControlSelectedConditionFilter.TabIndex = 5;
            this.labelControlSelectedConditionFilter.Text = "Wybrane pole:";
            // 
            // panelControlFilter
            // 
            this.panelControlFilter.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.panelControlFilter.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControlFilter.Controls.Add(this.panelControlFilterComponents);
            this.panelControlFilter.Controls.Add(this.splitterControlContainsFilter);
            this.panelControlFilter.Controls.Add(this.panelControlContainsFilter);
            this.panelControlFilter.Location = new System.Drawing.Point(12, 73);
            this.panelControlFilter.Name = "panelControlFilter";
            this.panelControlFilter.Size = new System.Drawing.Size(448, 130);
            this.panelControlFilter.TabIndex = 3;
            // 
            // panelControlFilterComponents
            // 
            this.panelControlFilterComponents.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControlFilterComponents.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControlFilterComponents.Location = new System.Drawing.Point(0, 93);
            this.panelControlFilterComponents.Name = "panelControlFilterComponents";
            this.panelControlFilterComponents.Size = new System.Drawing.Size(448, 37);
            this.panelControlFilterComponents.TabIndex = 2;
            // 
            // splitterControlContainsFilter
            // 
            this.splitterControlContainsFilter.Dock = System.Windows.Forms.DockStyle.Top;
            this.splitterControlContainsFilter.Location = new System.Drawing.Point(0, 87);
            this.splitterControlContainsFilter.MinSize = 57;
            this.splitterControlContainsFilter.Name = "splitterControlContainsFilter";
            this.splitterControlContainsFilter.Size = new System.Drawing.Size(448, 6);
            this.splitterControlContainsFilter.TabIndex = 3;
            this.splitterControlContainsFilter.TabStop = false;
            // 
            // panelControlContainsFilter
            // 
            this.panelControlContainsFilter.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControlContainsFilter.Controls.Add(this.simpleButtonContainsRemove);
            this.panelControlContainsFilter.Controls.Add(this.simpleButtonContainsAdd);
            this.panelControlContainsFilter.Controls.Add(this.obvetorTreeListContainsFilter);
            this.panelControlContainsFilter.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControlContainsFilter.Location = new System.Drawing.Point(0, 0);
            this.panelControlContainsFilter.Name = "panelControlContainsFilter";
            this.panelControlContainsFilter.Size = new System.Drawing.Size(448, 87);
            this.panelControlContainsFilter.TabIndex = 1;
            // 
            // simpleButtonContainsRemove
            // 
            this.simpleButtonContainsRemove.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.simpleButtonContainsRemove.Enabled = false;
            this.simpleButtonContainsRemove.Image = ((System.Drawing.Image)(resources.GetObject("simpleButtonContainsRemove.Image")));
            this.simpleButtonContainsRemove.Location = new System.Drawing.Point(232, 58);
            this.simpleButtonContainsRemove.Name = "simpleButtonContainsRemove";
            this.simpleButtonContainsRemove.Size = new System.Drawing.Size(60, 23);
            this.simpleButtonContainsRemove.TabIndex = 4;
            this.simpleButtonContainsRemove.Text = "Usuń";
            this.simpleButtonContainsRemove.Click += new System.EventHandler(this.SimpleButtonContainsRemove_Click);
            // 
            // simpleButtonContainsAdd
            // 
            this.simpleButtonContainsAdd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.simpleButtonContainsAdd.Enabled = false;
            this.simpleButtonContainsAdd.Image = ((System.Drawing.Image)(resources.GetObject("simpleButtonContainsAdd.Image")));
            this.simpleButtonContainsAdd.Location = new System.Drawing.Point(166, 58);
            this.simpleButtonContainsAdd.Name = "simpleButtonContainsAdd";
            this.simpleButtonContainsAdd.Size = new System.Drawing.Size(60, 23);
            this.simpleButtonContainsAdd.TabIndex = 3;
            this.simpleButtonContainsAdd.Text = "Dodaj";
            this.simpleButtonContainsAdd.Click += new System.EventHandler(this.SimpleButtonContainsAdd_Click);
            // 
            // obvetorTreeListContainsFilter
            // 
            this.obvetorTreeListContainsFilter.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.obvetorTreeListContainsFilter.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.treeListColumnContainsName});
            this.obvetorTreeListContainsFilter.KeyFieldName = "Value";
            this.obvetorTreeListContainsFilter.Location = new System.Drawing.Point(0, 0);
            this.obvetorTreeListContainsFilter.Name = "obvetorTreeListContainsFilter";
            this.obvetorTreeListContainsFilter.NodeChangeDelay = 1;
            this.obvetorTreeListContainsFilter.OptionsBehavior.Editable = false;
            this.obvetorTreeListContainsFilter.OptionsMenu.EnableColumnMenu = false;
            this.obvetorTreeListContainsFilter.OptionsMenu.EnableFooterMenu = false;
            this.obvetorTreeListContainsFilter.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.obvetorTreeListContainsFilter.OptionsView.ShowColumns = false;
            this.obvetorTreeListContainsFilter.OptionsView.ShowHorzLines = false;
            this.obvetorTreeListContainsFilter.OptionsView.ShowIndicator = false;
            this.obvetorTreeListContainsFilter.OptionsView.ShowRoot = false;
            this.obvetorTreeListContainsFilter.OptionsView.ShowVertLines = false;
            this.obvetorTreeListContainsFilter.Size = new System.Drawing.Size(448, 52);
            this.obvetorTreeListContainsFilter.TabIndex = 2;
            this.obvetorTreeListContainsFilter.FocusedNodeChanged += new DevExpress.XtraTreeList.FocusedNodeChangedEventHandler(this.ObvetorTreeListContainsFilter_FocusedNodeChanged);
            // 
            // treeListColumnContainsName
            // 
            this.treeListColumnContainsName.Caption = "Nazwa filtrowanej wartości";
            this.treeListColumnContainsName.FieldName = "treeListColumnContainsName";
            this.treeListColumnContainsName.Name = "treeListColumnContainsName";
            this.treeListColumnContainsName.UnboundType = DevExpress.XtraTreeList.Data.UnboundColumnType.String;
            this.treeListColumnContainsName.Visible = true;
            this.treeListColumnContainsName.VisibleIndex = 0;
            // 
            // textEditParam
            // 
            this.textEditParam.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.textEditParam.Location = new System.Drawing.Point(12, 30);
            this.textEditParam.Name = "textEditParam";
            this.textEditParam.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(192, 255, 192);
            this.textEditParam.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.textEditParam.Properties.ReadOnly = true;
            this.textEditParam.Size = new System.Drawing.Size(448, 20);
            this.textEditParam.TabIndex = 0;
            // 
            // groupControlSelectedElements
            // 
            this.groupControlSelectedElements.Controls.Add(this.labelControlSelectedConditionPageFilterValue);
            this.groupControlSelectedElements.Controls.Add(this.labelControl4);
            this.groupControlSelectedElements.Controls.Add(this.labelControlSelectedParamPageFilterValue);
            this.groupControlSelectedElements.Controls.Add(this.labelControl3);
            this.groupControlSelectedElements.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupControlSelectedElements.Location = new System.Drawing.Point(0, 0);
            this.groupControlSelectedElements.Name = "groupControlSelectedElements";
            this.groupControlSelectedElements.Size = new System.Drawing.Size(472, 70);
            this.groupControlSelectedElements.TabIndex = 0;
            this.groupControlSelectedElements.Text = "Wybrane elementy";
            // 
            // labelControlSelectedConditionPageFilterValue
            // 
            this.labelControlSelectedConditionPageFilterValue.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.labelControlSelectedConditionPageFilterValue.Appearance.ForeColor = System.Drawing.Color.Navy;
            this.labelControlSelectedConditionPageFilterValue.Appearance.Options.UseFont = true;
            this.labelControlSelectedConditionPageFilterValue.Appearance.Options.UseForeColor = true;
            this.labelControlSelectedConditionPageFilterValue.Location = new System.Drawing.Point(125, 48);
            this.labelControlSelectedConditionPageFilterValue.Name = "labelControlSelectedConditionPageFilterValue";
            this.labelControlSelectedConditionPageFilterValue.Size = new System.Drawing.Size(120, 13);
            this.labelControlSelectedConditionPageFilterValue.TabIndex = 5;
            this.labelControlSelectedConditionPageFilterValue.Text = "<wybrany operator>";
            // 
            // labelControl4
            // 
            this.labelControl4.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.labelControl4.Appearance.Options.UseFont = true;
            this.labelControl4.Location = new System.Drawing.Point(12, 48);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(107, 13);
            this.labelControl4.TabIndex = 4;
            this.labelControl4.Text = "Wybrany operator:";
            // 
            // labelControlSelectedParamPageFilterValue
            // 
            this.labelControlSelectedParamPageFilterValue.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.labelControlSelectedParamPageFilterValue.Appearance.ForeColor = System.Drawing.Color.Navy;
            this.labelControlSelectedParamPageFilterValue.Appearance.Options.UseFont = true;
            this.labelControlSelectedParamPageFilterValue.Appearance.Options.UseForeColor = true;
            this.labelControlSelectedParamPageFilterValue.Location = new System.Drawing.Point(125, 29);
            this.labelControlSelectedParamPageFilterValue.Name = "labelControlSelectedParamPageFilterValue";
            this.labelControlSelectedParamPageFilterValue.Size = new System.Drawing.Size(94, 13);
            this.labelControlSelectedParamPageFilterValue.TabIndex = 3;
            this.labelControlSelectedParamPageFilterValue.Text = "<wybrane pole>";
            // 
            // labelControl3
            // 
            this.labelControl3.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.labelControl3.Appearance.Options.UseFont = true;
            this.labelControl3.Location = new System.Drawing.Point(12, 29);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(81, 13);
            this.labelControl3.TabIndex = 2;
            this.labelControl3.Text = "Wybrane pole:";
            // 
            // completionWizardPage
            // 
            this.completionWizardPage.Controls.Add(this.memoEditFinish);
            this.completionWizardPage.FinishText = "";
            this.completionWizardPage.Name = "completionWizardPage";
            this.completionWizardPage.ProceedText = "";
            this.completionWizardPage.Size = new System.Drawing.Size(287, 275);
            this.completionWizardPage.Text = "Podsumowanie";
            // 
            // memoEditFinish
            // 
            this.memoEditFinish.Dock = System.Windows.Forms.DockStyle.Fill;
            this.memoEditFinish.Location = new System.Drawing.Point(0, 0);
            this.memoEditFinish.Name = "memoEditFinish";
            this.memoEditFinish.Size = new System.Drawing.Size(287, 275);
            this.memoEditFinish.TabIndex = 0;
            // 
            // EwidStatFilterWizard
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(472, 392);
            this.Controls.Add(this.wizardControlMain);
            this.FormLoaded = false;
            this.MinimumSize = new System.Drawing.Size(430, 430);
            this.Name = "EwidStatFilterWizard";
            this.Text = "Kreator warunku filtra EwidStat";
            ((System.ComponentModel.ISupportInitialize)(this.wizardControlMain)).EndInit();
            this.wizardControlMain.ResumeLayout(false);
            this.wizardPageOperator.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupControlLogicType)).EndInit();
            this.groupControlLogicType.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.checkEditLogicType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlNegation)).EndInit();
            this.groupControlNegation.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.checkEditNegation.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlOperator)).EndInit();
            this.groupControlOperator.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.boundComboBoxOperator.Properties)).EndInit();
            this.wizardPageSelectParam.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.obvetorTreeListParams)).EndInit();
            this.wizardPageCondition.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.obvetorTreeListCondition)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlSelectedParam)).EndInit();
            this.groupControlSelectedParam.ResumeLayout(false);
            this.groupControlSelectedParam.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlConditionDescription)).EndInit();
            this.groupControlConditionDescription.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.memoEditConditionDescription.Properties)).EndInit();
            this.wizardPageFilterValue.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupControlFilterValue)).EndInit();
            this.groupControlFilterValue.ResumeLayout(false);
            this.groupControlFilterValue.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControlFilter)).EndInit();
            this.panelControlFilter.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControlFilterComponents)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControlContainsFilter)).EndInit();
            this.panelControlContainsFilter.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.obvetorTreeListContainsFilter)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditParam.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlSelectedElements)).EndInit();
            this.groupControlSelectedElements.ResumeLayout(false);
            this.groupControlSelectedElements.PerformLayout();
            this.completionWizardPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.memoEditFinish.Properties)).EndInit();
            this.ResumeLayout(false);
        }

        private DevExpress.XtraWizard.WizardControl wizardControlMain;
        private DevExpress.XtraWizard.WizardPage wizardPageSelectParam;
        private Obvetor.ObraTix.GUIFramework.Controls.ObvetorTreeList obvetorTreeListParams;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnParam;
        private DevExpress.XtraWizard.WizardPage wizardPageOperator;
        private DevExpress.XtraWizard.WizardPage wizardPageCondition;
        private DevExpress.XtraEditors.GroupControl groupControlNegation;
        private DevExpress.XtraEditors.CheckEdit checkEditNegation;
        private DevExpress.XtraEditors.GroupControl groupControlOperator;
        private Obvetor.ObraTix.GUIFramework.Controls.BoundComboBox boundComboBoxOperator;
        private Obvetor.ObraTix.GUIFramework.Controls.ObvetorTreeList obvetorTreeListCondition;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnCondition;
        private DevExpress.XtraEditors.GroupControl groupControlSelectedParam;
        private DevExpress.XtraEditors.GroupControl groupControlConditionDescription;
        private DevExpress.XtraEditors.LabelControl labelControlSelectedParamPageOperator;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.MemoEdit memoEditConditionDescription;
        private DevExpress.XtraWizard.WizardPage wizardPageFilterValue;
        private DevExpress.XtraEditors.GroupControl groupControlSelectedElements;
        private DevExpress.XtraEditors.LabelControl labelControlSelectedConditionPageFilterValue;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.LabelControl labelControlSelectedParamPageFilterValue;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.GroupControl groupControlFilterValue;
        private DevExpress.XtraEditors.TextEdit textEditParam;
        private DevExpress.XtraEditors.PanelControl panelControlContainsFilter;
        private DevExpress.XtraEditors.PanelControl panelControlFilterComponents;
        private Obvetor.ObraTix.GUIFramework.Controls.ObvetorTreeList obvetorTreeListContainsFilter;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnContainsName;
        private DevExpress.XtraEditors.PanelControl panelControlFilter;
        private DevExpress.XtraEditors.SplitterControl splitterControlContainsFilter;
        private DevExpress.XtraEditors.SimpleButton simpleButtonContainsRemove;
        private DevExpress.XtraEditors.SimpleButton simpleButtonContainsAdd;
        private DevExpress.XtraEditors.LabelControl labelControlSelectedConditionFilter;
        private DevExpress.XtraWizard.CompletionWizardPage completionWizardPage;
        private DevExpress.XtraEditors.MemoEdit memoEditFinish;
        private DevExpress.XtraEditors.GroupControl groupControlLogicType;
        private DevExpress.XtraEditors.CheckEdit checkEditLogicType;
    }
}
