namespace Obvetor.ObraTix.Dictionaries
{
    partial class SearchDictionaryValue
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.SimpleButton simpleButtonDeleteFilter;
        private DevExpress.XtraEditors.ListBoxControl listBoxControlDictionaryValue;
        private DevExpress.XtraEditors.TextEdit textEditName;
        private DevExpress.XtraEditors.SimpleButton simpleButtonSearch;
        private DevExpress.XtraEditors.SimpleButton simpleButtonClose;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SearchDictionaryValue));
            this.simpleButtonDeleteFilter = new DevExpress.XtraEditors.SimpleButton();
            this.listBoxControlDictionaryValue = new DevExpress.XtraEditors.ListBoxControl();
            this.textEditName = new DevExpress.XtraEditors.TextEdit();
            this.simpleButtonSearch = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonClose = new DevExpress.XtraEditors.SimpleButton();

            ((System.ComponentModel.ISupportInitialize)(this.listBoxControlDictionaryValue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditName.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // simpleButtonDeleteFilter
            // 
            this.simpleButtonDeleteFilter.Image = ((System.Drawing.Image)(resources.GetObject("simpleButtonDeleteFilter.Image")));
            this.simpleButtonDeleteFilter.Location = new System.Drawing.Point(399, 8);
            this.simpleButtonDeleteFilter.Name = "simpleButtonDeleteFilter";
            this.simpleButtonDeleteFilter.Size = new System.Drawing.Size(25, 23);
            this.simpleButtonDeleteFilter.TabIndex = 2;
            this.simpleButtonDeleteFilter.ToolTip = "Skasuj filtr";
            this.simpleButtonDeleteFilter.Click += new System.EventHandler(this.SimpleButtonDeleteFilter_Click);
            // 
            // listBoxControlDictionaryValue
            // 
            this.listBoxControlDictionaryValue.DisplayMember = "Name";
            this.listBoxControlDictionaryValue.HorizontalScrollbar = true;
            this.listBoxControlDictionaryValue.Location = new System.Drawing.Point(12, 37);
            this.listBoxControlDictionaryValue.Name = "listBoxControlDictionaryValue";
            this.listBoxControlDictionaryValue.Size = new System.Drawing.Size(412, 227);
            this.listBoxControlDictionaryValue.TabIndex = 3;
            this.listBoxControlDictionaryValue.ValueMember = "Id";
            this.listBoxControlDictionaryValue.DoubleClick += new System.EventHandler(this.ListBoxControlDictionaryValue_DoubleClick);
            this.listBoxControlDictionaryValue.SelectedValueChanged += new System.EventHandler(this.ListBoxControlDictionaryValue_SelectedValueChanged);
            this.listBoxControlDictionaryValue.KeyUp += new System.Windows.Forms.KeyEventHandler(this.ListBoxControlDictionaryValue_KeyUp);
            // 
            // textEditName
            // 
            this.textEditName.Location = new System.Drawing.Point(12, 9);
            this.textEditName.Name = "textEditName";
            this.textEditName.Properties.MaxLength = 250;
            this.textEditName.Size = new System.Drawing.Size(350, 20);
            this.textEditName.TabIndex = 0;
            this.textEditName.TextChanged += new System.EventHandler(this.TextEditName_TextChanged);
            // 
            // simpleButtonSearch
            // 
            this.simpleButtonSearch.Enabled = false;
            this.simpleButtonSearch.Image = ((System.Drawing.Image)(resources.GetObject("simpleButtonSearch.Image")));
            this.simpleButtonSearch.Location = new System.Drawing.Point(368, 8);
            this.simpleButtonSearch.Name = "simpleButtonSearch";
            this.simpleButtonSearch.Size = new System.Drawing.Size(25, 23);
            this.simpleButtonSearch.TabIndex = 1;
            this.simpleButtonSearch.ToolTip = "Szukaj";
            this.simpleButtonSearch.Click += new System.EventHandler(this.SimpleButtonSearch_Click);
            // 
            // simpleButtonClose
            // 
            this.simpleButtonClose.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.simpleButtonClose.Location = new System.Drawing.Point(349, 270);
            this.simpleButtonClose.Name = "simpleButtonClose";
            this.simpleButtonClose.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonClose.TabIndex = 4;
            this.simpleButtonClose.Text = "Zatwierdź";
            this.simpleButtonClose.Click += new System.EventHandler(this.SimpleButtonClose_Click);
            // 
            // SearchDictionaryValue
            // 
            this.AcceptButton = this.simpleButtonClose;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(436, 305);
            this.Controls.Add(this.simpleButtonClose);
            this.Controls.Add(this.simpleButtonDeleteFilter);
            this.Controls.Add(this.listBoxControlDictionaryValue);
            this.Controls.Add(this.textEditName);
            this.Controls.Add(this.simpleButtonSearch);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.FormLoaded = false;
            this.MaximizeBox = false;
            this.Name = "SearchDictionaryValue";
            this.Text = "Wyszukiwanie wartości w katalogu";

            ((System.ComponentModel.ISupportInitialize)(this.listBoxControlDictionaryValue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditName.Properties)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
