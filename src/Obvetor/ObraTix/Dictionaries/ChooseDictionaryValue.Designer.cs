namespace Obvetor.ObraTix.Dictionaries
{
    partial class ChooseDictionaryValue
    {
        /// <summary>
        /// Kontener komponentów formularza.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Zwalnia używane zasoby.
        /// </summary>
        /// <param name="disposing">Czy zwalniać zasoby zarządzane.</param>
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ChooseDictionaryValue));
            this.dictionaryValueTreeList = new DictionaryValueTreeList(this.components);
            this.simpleButtonCancel = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonSelect = new DevExpress.XtraEditors.SimpleButton();
            this.panelControlHeader = new DevExpress.XtraEditors.PanelControl();
            this.simpleButtonExpandTree = new DevExpress.XtraEditors.SimpleButton();
            this.labelControlBSISCatalog = new DevExpress.XtraEditors.LabelControl();
            this.pictureEditIcon = new DevExpress.XtraEditors.PictureEdit();
            this.imageCollectionTree = new DevExpress.Utils.ImageCollection(this.components);
            this.textEditSearch = new DevExpress.XtraEditors.TextEdit();
            this.simpleButtonGoTo = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.dictionaryValueTreeList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControlHeader)).BeginInit();
            this.panelControlHeader.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEditIcon.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollectionTree)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditSearch.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // dictionaryValueTreeList
            // 
            this.dictionaryValueTreeList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dictionaryValueTreeList.KeyFieldName = "Id";
            this.dictionaryValueTreeList.Location = new System.Drawing.Point(12, 69);
            this.dictionaryValueTreeList.Name = "dictionaryValueTreeList";
            this.dictionaryValueTreeList.NodeChangeDelay = 1;
            this.dictionaryValueTreeList.OptionsBehavior.Editable = false;
            this.dictionaryValueTreeList.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.dictionaryValueTreeList.OptionsView.ShowColumns = false;
            this.dictionaryValueTreeList.OptionsView.FocusRectStyle = DevExpress.XtraTreeList.DrawFocusRectStyle.None;
            this.dictionaryValueTreeList.OptionsView.ShowHorzLines = false;
            this.dictionaryValueTreeList.OptionsView.ShowIndicator = false;
            this.dictionaryValueTreeList.OptionsView.ShowRoot = false;
            this.dictionaryValueTreeList.OptionsView.ShowVertLines = false;
            this.dictionaryValueTreeList.ParentFieldName = "ParentValueId";
            this.dictionaryValueTreeList.ShowIdColumn = false;
            this.dictionaryValueTreeList.ShowOuColumn = true;
            this.dictionaryValueTreeList.Size = new System.Drawing.Size(274, 303);
            this.dictionaryValueTreeList.TabIndex = 1;
            this.dictionaryValueTreeList.AfterCollapse += new DevExpress.XtraTreeList.NodeEventHandler(this.DictionaryValueTreeList_AfterCollapse);
            this.dictionaryValueTreeList.AfterExpand += new DevExpress.XtraTreeList.NodeEventHandler(this.DictionaryValueTreeList_AfterExpand);
            this.dictionaryValueTreeList.FocusedNodeChanged += new DevExpress.XtraTreeList.FocusedNodeChangedEventHandler(this.DictionaryValueTreeList_FocusedNodeChanged);
            this.dictionaryValueTreeList.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.DictionaryValueTreeList_MouseDoubleClick);
            // 
            // simpleButtonCancel
            // 
            this.simpleButtonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.simpleButtonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.simpleButtonCancel.Location = new System.Drawing.Point(292, 98);
            this.simpleButtonCancel.Name = "simpleButtonCancel";
            this.simpleButtonCancel.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonCancel.TabIndex = 3;
            this.simpleButtonCancel.Text = "Anuluj";
            this.simpleButtonCancel.Click += new System.EventHandler(this.SimpleButtonCancel_Click);
            // 
            // simpleButtonSelect
            // 
            this.simpleButtonSelect.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.simpleButtonSelect.Enabled = false;
            this.simpleButtonSelect.Location = new System.Drawing.Point(292, 69);
            this.simpleButtonSelect.Name = "simpleButtonSelect";
            this.simpleButtonSelect.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonSelect.TabIndex = 2;
            this.simpleButtonSelect.Text = "Wybierz";
            this.simpleButtonSelect.Click += new System.EventHandler(this.SimpleButtonSelect_Click);
            // 
            // panelControlHeader
            // 
            this.panelControlHeader.Controls.Add(this.simpleButtonExpandTree);
            this.panelControlHeader.Controls.Add(this.labelControlBSISCatalog);
            this.panelControlHeader.Controls.Add(this.pictureEditIcon);
            this.panelControlHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControlHeader.Location = new System.Drawing.Point(0, 0);
            this.panelControlHeader.Name = "panelControlHeader";
            this.panelControlHeader.Size = new System.Drawing.Size(379, 37);
            this.panelControlHeader.TabIndex = 4;
            // 
            // simpleButtonExpandTree
            // 
            this.simpleButtonExpandTree.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.simpleButtonExpandTree.Location = new System.Drawing.Point(344, 8);
            this.simpleButtonExpandTree.Name = "simpleButtonExpandTree";
            this.simpleButtonExpandTree.Size = new System.Drawing.Size(23, 23);
            this.simpleButtonExpandTree.TabIndex = 2;
            this.simpleButtonExpandTree.ToolTip = "Rozwiń drzewo";
            this.simpleButtonExpandTree.Click += new System.EventHandler(this.SimpleButtonExpandTree_Click);
            // 
            // labelControlBSISCatalog
            // 
            this.labelControlBSISCatalog.Location = new System.Drawing.Point(34, 12);
            this.labelControlBSISCatalog.Name = "labelControlBSISCatalog";
            this.labelControlBSISCatalog.Size = new System.Drawing.Size(187, 13);
            this.labelControlBSISCatalog.TabIndex = 1;
            this.labelControlBSISCatalog.Text = "Wybór przyporządkowania do katalogu";
            // 
            // pictureEditIcon
            // 
            this.pictureEditIcon.EditValue = resources.GetObject("pictureEditIcon.EditValue");
            this.pictureEditIcon.Location = new System.Drawing.Point(12, 11);
            this.pictureEditIcon.Name = "pictureEditIcon";
            this.pictureEditIcon.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.pictureEditIcon.Properties.Appearance.Options.UseBackColor = true;
            this.pictureEditIcon.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pictureEditIcon.Properties.ShowMenu = false;
            this.pictureEditIcon.Size = new System.Drawing.Size(16, 16);
            this.pictureEditIcon.TabIndex = 0;
            // 
            // imageCollectionTree
            // 
            this.imageCollectionTree.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("imageCollectionTree.ImageStream")));
            this.imageCollectionTree.Images.SetKeyName(0, "arrow_out.png");
            this.imageCollectionTree.Images.SetKeyName(1, "arrow_in.png");
            // 
            // textEditSearch
            // 
            this.textEditSearch.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textEditSearch.Location = new System.Drawing.Point(12, 43);
            this.textEditSearch.Name = "textEditSearch";
            this.textEditSearch.Properties.MaxLength = 250;
            this.textEditSearch.Size = new System.Drawing.Size(274, 20);
            this.textEditSearch.TabIndex = 0;
            this.textEditSearch.TextChanged += new System.EventHandler(this.TextEditSearch_TextChanged);
            // 
            // simpleButtonGoTo
            // 
            this.simpleButtonGoTo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.simpleButtonGoTo.Enabled = false;
            this.simpleButtonGoTo.Location = new System.Drawing.Point(292, 127);
            this.simpleButtonGoTo.Name = "simpleButtonGoTo";
            this.simpleButtonGoTo.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonGoTo.TabIndex = 5;
            this.simpleButtonGoTo.Text = "Przejdź do";
            this.simpleButtonGoTo.Click += new System.EventHandler(this.SimpleButtonGoTo_Click);
            // 
            // ChooseDictionaryValue
            // 
            this.AcceptButton = this.simpleButtonSelect;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.simpleButtonCancel;
            this.ClientSize = new System.Drawing.Size(379, 384);
            this.Controls.Add(this.simpleButtonGoTo);
            this.Controls.Add(this.textEditSearch);
            this.Controls.Add(this.panelControlHeader);
            this.Controls.Add(this.simpleButtonCancel);
            this.Controls.Add(this.simpleButtonSelect);
            this.Controls.Add(this.dictionaryValueTreeList);
            this.FormLoaded = false;
            this.MinimumSize = new System.Drawing.Size(395, 420);
            this.Name = "ChooseDictionaryValue";
            this.Text = "ChooseDictionaryValue";
            this.Shown += new System.EventHandler(this.ChooseDictionaryValue_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.dictionaryValueTreeList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControlHeader)).EndInit();
            this.panelControlHeader.ResumeLayout(false);
            this.panelControlHeader.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEditIcon.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollectionTree)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditSearch.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DictionaryValueTreeList dictionaryValueTreeList;
        private DevExpress.XtraEditors.SimpleButton simpleButtonCancel;
        private DevExpress.XtraEditors.SimpleButton simpleButtonSelect;
        private DevExpress.XtraEditors.PanelControl panelControlHeader;
        private DevExpress.XtraEditors.LabelControl labelControlBSISCatalog;
        private DevExpress.XtraEditors.PictureEdit pictureEditIcon;
        private DevExpress.XtraEditors.SimpleButton simpleButtonExpandTree;
        private DevExpress.Utils.ImageCollection imageCollectionTree;
        private DevExpress.XtraEditors.TextEdit textEditSearch;
        private DevExpress.XtraEditors.SimpleButton simpleButtonGoTo;
    }
}
