namespace Obvetor.ObraTix.GUIFramework.FilterBlocks
{
    partial class DataTypeFilterBlock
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
            this.layoutControlDataType = new DevExpress.XtraLayout.LayoutControl();
            this.obvetorTreeListValues = new Controls.ObvetorTreeList(this.components);
            this.obvetorTreeListSubcategories = new Controls.ObvetorTreeList(this.components);
            this.obvetorTreeListCategories = new Controls.ObvetorTreeList(this.components);
            this.layoutControlGroupDataType = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItemCategories = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemSubcategories = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemValues = new DevExpress.XtraLayout.LayoutControlItem();
            this.splitterItem1 = new DevExpress.XtraLayout.SplitterItem();
            this.splitterItem2 = new DevExpress.XtraLayout.SplitterItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlDataType)).BeginInit();
            this.layoutControlDataType.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.obvetorTreeListValues)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.obvetorTreeListSubcategories)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.obvetorTreeListCategories)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupDataType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemCategories)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemSubcategories)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemValues)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitterItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitterItem2)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControlDataType
            // 
            this.layoutControlDataType.Controls.Add(this.obvetorTreeListValues);
            this.layoutControlDataType.Controls.Add(this.obvetorTreeListSubcategories);
            this.layoutControlDataType.Controls.Add(this.obvetorTreeListCategories);
            this.layoutControlDataType.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControlDataType.Location = new System.Drawing.Point(0, 0);
            this.layoutControlDataType.Name = "layoutControlDataType";
            this.layoutControlDataType.Root = this.layoutControlGroupDataType;
            this.layoutControlDataType.Size = new System.Drawing.Size(379, 154);
            this.layoutControlDataType.TabIndex = 0;
            this.layoutControlDataType.Text = "layoutControl1";
            // 
            // obvetorTreeListValues
            // 
            this.obvetorTreeListValues.BackgroundColorAfterCheckNode = System.Drawing.Color.PeachPuff;
            this.obvetorTreeListValues.ChangeBackgroundAfterCheckNode = true;
            this.obvetorTreeListValues.Location = new System.Drawing.Point(233, 0);
            this.obvetorTreeListValues.Name = "obvetorTreeListValues";
            this.obvetorTreeListValues.NodeChangeDelay = 1;
            this.obvetorTreeListValues.OptionsBehavior.AllowIncrementalSearch = true;
            this.obvetorTreeListValues.OptionsBehavior.Editable = false;
            this.obvetorTreeListValues.OptionsPrint.UsePrintStyles = true;
            this.obvetorTreeListValues.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.obvetorTreeListValues.OptionsSelection.MultiSelect = true;
            this.obvetorTreeListValues.OptionsView.ShowColumns = false;
            this.obvetorTreeListValues.OptionsView.ShowHorzLines = false;
            this.obvetorTreeListValues.OptionsView.ShowIndicator = false;
            this.obvetorTreeListValues.OptionsView.ShowVertLines = false;
            this.obvetorTreeListValues.Size = new System.Drawing.Size(146, 154);
            this.obvetorTreeListValues.TabIndex = 6;
            this.obvetorTreeListValues.SelectionChanged += new System.EventHandler(this.ObvetorTreeListValues_SelectionChanged);
            // 
            // obvetorTreeListSubcategories
            // 
            this.obvetorTreeListSubcategories.BackgroundColorAfterCheckNode = System.Drawing.Color.PeachPuff;
            this.obvetorTreeListSubcategories.ChangeBackgroundAfterCheckNode = true;
            this.obvetorTreeListSubcategories.Location = new System.Drawing.Point(119, 0);
            this.obvetorTreeListSubcategories.Name = "obvetorTreeListSubcategories";
            this.obvetorTreeListSubcategories.NodeChangeDelay = 1;
            this.obvetorTreeListSubcategories.OptionsBehavior.AllowIncrementalSearch = true;
            this.obvetorTreeListSubcategories.OptionsBehavior.Editable = false;
            this.obvetorTreeListSubcategories.OptionsPrint.UsePrintStyles = true;
            this.obvetorTreeListSubcategories.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.obvetorTreeListSubcategories.OptionsSelection.MultiSelect = true;
            this.obvetorTreeListSubcategories.OptionsView.ShowColumns = false;
            this.obvetorTreeListSubcategories.OptionsView.ShowHorzLines = false;
            this.obvetorTreeListSubcategories.OptionsView.ShowIndicator = false;
            this.obvetorTreeListSubcategories.OptionsView.ShowRoot = false;
            this.obvetorTreeListSubcategories.OptionsView.ShowVertLines = false;
            this.obvetorTreeListSubcategories.Size = new System.Drawing.Size(109, 154);
            this.obvetorTreeListSubcategories.TabIndex = 5;
            this.obvetorTreeListSubcategories.SelectionChanged += new System.EventHandler(this.ObvetorTreeListSubcategories_SelectionChanged);
            // 
            // obvetorTreeListCategories
            // 
            this.obvetorTreeListCategories.BackgroundColorAfterCheckNode = System.Drawing.Color.PeachPuff;
            this.obvetorTreeListCategories.ChangeBackgroundAfterCheckNode = true;
            this.obvetorTreeListCategories.Location = new System.Drawing.Point(0, 0);
            this.obvetorTreeListCategories.Name = "obvetorTreeListCategories";
            this.obvetorTreeListCategories.NodeChangeDelay = 1;
            this.obvetorTreeListCategories.OptionsBehavior.AllowIncrementalSearch = true;
            this.obvetorTreeListCategories.OptionsBehavior.Editable = false;
            this.obvetorTreeListCategories.OptionsPrint.UsePrintStyles = true;
            this.obvetorTreeListCategories.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.obvetorTreeListCategories.OptionsSelection.MultiSelect = true;
            this.obvetorTreeListCategories.OptionsView.ShowColumns = false;
            this.obvetorTreeListCategories.OptionsView.ShowHorzLines = false;
            this.obvetorTreeListCategories.OptionsView.ShowIndicator = false;
            this.obvetorTreeListCategories.OptionsView.ShowRoot = false;
            this.obvetorTreeListCategories.OptionsView.ShowVertLines = false;
            this.obvetorTreeListCategories.Size = new System.Drawing.Size(114, 154);
            this.obvetorTreeListCategories.TabIndex = 4;
            this.obvetorTreeListCategories.FocusedNodeChanged += new DevExpress.XtraTreeList.FocusedNodeChangedEventHandler(this.ObvetorTreeListCategories_FocusedNodeChanged);
            this.obvetorTreeListCategories.SelectionChanged += new System.EventHandler(this.ObvetorTreeListCategories_SelectionChanged);
            // 
            // layoutControlGroupDataType
            // 
            this.layoutControlGroupDataType.CustomizationFormText = "layoutControlGroupDataType";
            this.layoutControlGroupDataType.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroupDataType.GroupBordersVisible = false;
            this.layoutControlGroupDataType.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItemCategories,
            this.layoutControlItemSubcategories,
            this.layoutControlItemValues,
            this.splitterItem1,
            this.splitterItem2});
            this.layoutControlGroupDataType.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroupDataType.Name = "layoutControlGroupDataType";
            this.layoutControlGroupDataType.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroupDataType.Size = new System.Drawing.Size(379, 154);
            this.layoutControlGroupDataType.Text = "layoutControlGroupDataType";
            this.layoutControlGroupDataType.TextVisible = false;
            // 
            // layoutControlItemCategories
            // 
            this.layoutControlItemCategories.Control = this.obvetorTreeListCategories;
            this.layoutControlItemCategories.CustomizationFormText = "layoutControlItem1";
            this.layoutControlItemCategories.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItemCategories.MinSize = new System.Drawing.Size(50, 20);
            this.layoutControlItemCategories.Name = "layoutControlItemCategories";
            this.layoutControlItemCategories.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlItemCategories.Size = new System.Drawing.Size(114, 154);
            this.layoutControlItemCategories.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItemCategories.Text = "layoutControlItemCategories";
            this.layoutControlItemCategories.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemCategories.TextToControlDistance = 0;
            this.layoutControlItemCategories.TextVisible = false;
            // 
            // layoutControlItemSubcategories
            // 
            this.layoutControlItemSubcategories.Control = this.obvetorTreeListSubcategories;
            this.layoutControlItemSubcategories.CustomizationFormText = "layoutControlItem2";
            this.layoutControlItemSubcategories.Location = new System.Drawing.Point(119, 0);
            this.layoutControlItemSubcategories.MinSize = new System.Drawing.Size(50, 20);
            this.layoutControlItemSubcategories.Name = "layoutControlItemSubcategories";
            this.layoutControlItemSubcategories.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlItemSubcategories.Size = new System.Drawing.Size(109, 154);
            this.layoutControlItemSubcategories.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItemSubcategories.Text = "layoutControlItemSubcategories";
            this.layoutControlItemSubcategories.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemSubcategories.TextToControlDistance = 0;
            this.layoutControlItemSubcategories.TextVisible = false;
            // 
            // layoutControlItemValues
            // 
            this.layoutControlItemValues.Control = this.obvetorTreeListValues;
            this.layoutControlItemValues.CustomizationFormText = "layoutControlItem3";
            this.layoutControlItemValues.Location = new System.Drawing.Point(233, 0);
            this.layoutControlItemValues.MinSize = new System.Drawing.Size(50, 20);
            this.layoutControlItemValues.Name = "layoutControlItemValues";
            this.layoutControlItemValues.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlItemValues.Size = new System.Drawing.Size(146, 154);
            this.layoutControlItemValues.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItemValues.Text = "layoutControlItemValues";
            this.layoutControlItemValues.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemValues.TextToControlDistance = 0;
            this.layoutControlItemValues.TextVisible = false;
            // 
            // splitterItem1
            // 
            this.splitterItem1.AllowHotTrack = true;
            this.splitterItem1.CustomizationFormText = "splitterItem1";
            this.splitterItem1.Location = new System.Drawing.Point(114, 0);
            this.splitterItem1.Name = "splitterItem1";
            this.splitterItem1.Size = new System.Drawing.Size(5, 154);
            // 
            // splitterItem2
            // 
            this.splitterItem2.AllowHotTrack = true;
            this.splitterItem2.CustomizationFormText = "splitterItem2";
            this.splitterItem2.Location = new System.Drawing.Point(228, 0);
            this.splitterItem2.Name = "splitterItem2";
            this.splitterItem2.Size = new System.Drawing.Size(5, 154);
            // 
            // DataTypeFilterBlock
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControlDataType);
            this.Name = "DataTypeFilterBlock";
            this.Size = new System.Drawing.Size(379, 154);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlDataType)).EndInit();
            this.layoutControlDataType.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.obvetorTreeListValues)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.obvetorTreeListSubcategories)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.obvetorTreeListCategories)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupDataType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemCategories)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemSubcategories)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemValues)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitterItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitterItem2)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraLayout.LayoutControl layoutControlDataType;
        private Controls.ObvetorTreeList obvetorTreeListValues;
        private Controls.ObvetorTreeList obvetorTreeListSubcategories;
        private Controls.ObvetorTreeList obvetorTreeListCategories;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupDataType;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemCategories;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemSubcategories;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemValues;
        private DevExpress.XtraLayout.SplitterItem splitterItem1;
        private DevExpress.XtraLayout.SplitterItem splitterItem2;
    }
}
