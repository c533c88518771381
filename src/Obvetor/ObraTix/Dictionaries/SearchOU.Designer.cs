namespace Obvetor.ObraTix.Dictionaries
{
    partial class SearchOU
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SearchOU));
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.simpleButtonSearch = new DevExpress.XtraEditors.SimpleButton();
            this.textEditName = new DevExpress.XtraEditors.TextEdit();
            this.simpleButtonClose = new DevExpress.XtraEditors.SimpleButton();
            this.checkEditName = new DevExpress.XtraEditors.CheckEdit();
            this.checkEditNumber = new DevExpress.XtraEditors.CheckEdit();
            this.checkEditCPR = new DevExpress.XtraEditors.CheckEdit();
            this.simpleButtonDeleteFilter = new DevExpress.XtraEditors.SimpleButton();
            this.treeListSearch = new DevExpress.XtraTreeList.TreeList();
            this.treeListColumnNumber = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumnName = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            ((System.ComponentModel.ISupportInitialize)(this.textEditName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditNumber.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditCPR.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.treeListSearch)).BeginInit();
            this.SuspendLayout();
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(12, 12);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(108, 13);
            this.labelControl1.TabIndex = 0;
            this.labelControl1.Text = "Nazwa lub nr jednostki";
            // 
            // simpleButtonSearch
            // 
            this.simpleButtonSearch.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.simpleButtonSearch.Enabled = false;
            this.simpleButtonSearch.Image = ((System.Drawing.Image)(resources.GetObject("simpleButtonSearch.Image")));
            this.simpleButtonSearch.Location = new System.Drawing.Point(368, 8);
            this.simpleButtonSearch.Name = "simpleButtonSearch";
            this.simpleButtonSearch.Size = new System.Drawing.Size(25, 23);
            this.simpleButtonSearch.TabIndex = 1;
            this.simpleButtonSearch.ToolTip = "Szukaj";
            this.simpleButtonSearch.Click += new System.EventHandler(this.SimpleButtonSearch_Click);
            // 
            // textEditName
            // 
            this.textEditName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textEditName.Location = new System.Drawing.Point(126, 9);
            this.textEditName.Name = "textEditName";
            this.textEditName.Properties.MaxLength = 250;
            this.textEditName.Size = new System.Drawing.Size(236, 20);
            this.textEditName.TabIndex = 2;
            this.textEditName.EditValueChanged += new System.EventHandler(this.TextEditName_EditValueChanged);
            this.textEditName.KeyUp += new System.Windows.Forms.KeyEventHandler(this.TextEditName_KeyUp);
            // 
            // simpleButtonClose
            // 
            this.simpleButtonClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.simpleButtonClose.Location = new System.Drawing.Point(349, 280);
            this.simpleButtonClose.Name = "simpleButtonClose";
            this.simpleButtonClose.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonClose.TabIndex = 3;
            this.simpleButtonClose.Text = "Zatwierdź";
            this.simpleButtonClose.Click += new System.EventHandler(this.SimpleButtonClose_Click);
            // 
            // checkEditName
            // 
            this.checkEditName.EditValue = true;
            this.checkEditName.Location = new System.Drawing.Point(94, 37);
            this.checkEditName.Name = "checkEditName";
            this.checkEditName.Properties.Caption = "Nazwa jednostki";
            this.checkEditName.Size = new System.Drawing.Size(110, 19);
            this.checkEditName.TabIndex = 5;
            this.checkEditName.CheckedChanged += new System.EventHandler(this.CheckEdit_CheckedChanged);
            // 
            // checkEditNumber
            // 
            this.checkEditNumber.Location = new System.Drawing.Point(210, 37);
            this.checkEditNumber.Name = "checkEditNumber";
            this.checkEditNumber.Properties.Caption = "Numer jednostki";
            this.checkEditNumber.Size = new System.Drawing.Size(132, 19);
            this.checkEditNumber.TabIndex = 6;
            this.checkEditNumber.CheckedChanged += new System.EventHandler(this.CheckEdit_CheckedChanged);
            // 
            // checkEditCPR
            // 
            this.checkEditCPR.Location = new System.Drawing.Point(328, 37);
            this.checkEditCPR.Name = "checkEditCPR";
            this.checkEditCPR.Properties.Caption = "Jednostki z CPR";
            this.checkEditCPR.Size = new System.Drawing.Size(101, 19);
            this.checkEditCPR.TabIndex = 7;
            // 
            // simpleButtonDeleteFilter
            // 
            this.simpleButtonDeleteFilter.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.simpleButtonDeleteFilter.Image = ((System.Drawing.Image)(resources.GetObject("simpleButtonDeleteFilter.Image")));
            this.simpleButtonDeleteFilter.Location = new System.Drawing.Point(399, 8);
            this.simpleButtonDeleteFilter.Name = "simpleButtonDeleteFilter";
            this.simpleButtonDeleteFilter.Size = new System.Drawing.Size(25, 23);
            this.simpleButtonDeleteFilter.TabIndex = 8;
            this.simpleButtonDeleteFilter.ToolTip = "Skasuj filtr";
            this.simpleButtonDeleteFilter.Click += new System.EventHandler(this.SimpleButtonDeleteFilter_Click);
            // 
            // treeListSearch
            // 
            this.treeListSearch.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.treeListSearch.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.treeListColumnNumber,
            this.treeListColumnName});
            this.treeListSearch.Location = new System.Drawing.Point(12, 62);
            this.treeListSearch.Name = "treeListSearch";
            this.treeListSearch.OptionsBehavior.AllowExpandOnDblClick = false;
            this.treeListSearch.OptionsBehavior.Editable = false;
            this.treeListSearch.OptionsMenu.EnableColumnMenu = false;
            this.treeListSearch.OptionsMenu.EnableFooterMenu = false;
            this.treeListSearch.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.treeListSearch.OptionsView.ShowButtons = false;
            this.treeListSearch.OptionsView.ShowIndicator = false;
            this.treeListSearch.OptionsView.ShowRoot = false;
            this.treeListSearch.Size = new System.Drawing.Size(412, 210);
            this.treeListSearch.TabIndex = 10;
            this.treeListSearch.FocusedNodeChanged += new DevExpress.XtraTreeList.FocusedNodeChangedEventHandler(this.TreeListSearch_FocusedNodeChanged);
            this.treeListSearch.BeforeFocusNode += new DevExpress.XtraTreeList.BeforeFocusNodeEventHandler(this.TreeListSearch_BeforeFocusNode);
            this.treeListSearch.KeyUp += new System.Windows.Forms.KeyEventHandler(this.TreeListSearch_KeyUp);
            this.treeListSearch.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.TreeListSearch_MouseDoubleClick);
            // 
            // treeListColumnNumber
            // 
            this.treeListColumnNumber.Caption = "Numer";
            this.treeListColumnNumber.FieldName = "Number";
            this.treeListColumnNumber.Name = "treeListColumnNumber";
            this.treeListColumnNumber.Visible = true;
            this.treeListColumnNumber.VisibleIndex = 0;
            // 
            // treeListColumnName
            // 
            this.treeListColumnName.Caption = "Nazwa";
            this.treeListColumnName.FieldName = "Name";
            this.treeListColumnName.Name = "treeListColumnName";
            this.treeListColumnName.Visible = true;
            this.treeListColumnName.VisibleIndex = 1;
            // 
            // SearchOU
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(436, 311);
            this.Controls.Add(this.treeListSearch);
            this.Controls.Add(this.simpleButtonDeleteFilter);
            this.Controls.Add(this.checkEditCPR);
            this.Controls.Add(this.checkEditNumber);
            this.Controls.Add(this.checkEditName);
            this.Controls.Add(this.simpleButtonClose);
            this.Controls.Add(this.textEditName);
            this.Controls.Add(this.simpleButtonSearch);
            this.Controls.Add(this.labelControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.FormLoaded = false;
            this.MaximizeBox = false;
            this.MinimumSize = new System.Drawing.Size(442, 337);
            this.Name = "SearchOU";
            this.Text = "Wyszukiwanie jednostki";
            ((System.ComponentModel.ISupportInitialize)(this.textEditName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditNumber.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditCPR.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.treeListSearch)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.SimpleButton simpleButtonSearch;
        private DevExpress.XtraEditors.TextEdit textEditName;
        private DevExpress.XtraEditors.SimpleButton simpleButtonClose;
        private DevExpress.XtraEditors.CheckEdit checkEditName;
        private DevExpress.XtraEditors.CheckEdit checkEditNumber;
        private DevExpress.XtraEditors.CheckEdit checkEditCPR;
        private DevExpress.XtraEditors.SimpleButton simpleButtonDeleteFilter;
        private DevExpress.XtraTreeList.TreeList treeListSearch;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnNumber;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnName;
    }
}
