namespace Obvetor.ObraTix.GUIFramework.FilterBlocks
{
    partial class ReserveFilterBlock
    {
        /// <summary> 
        /// Wymagana zmienna projektanta.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Wyczyść wszystkie używane zasoby.
        /// </summary>
        /// <param name="disposing">prawda, jeżeli zarządzane zasoby powinny zostać zlikwidowane; Fałsz w przeciwnym wypadku.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Kod generowany przez Projektanta składników

        /// <summary> 
        /// Metoda wymagana do obsługi projektanta — nie należy modyfikować 
        /// zawartość tej metody z edytorem kodu.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.reserveTreeList = new Obvetor.ObraTix.GUIFramework.Controls.ObvetorTreeList(this.components);
            this.treeListColumnName = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            ((System.ComponentModel.ISupportInitialize)(this.reserveTreeList)).BeginInit();
            this.SuspendLayout();
            // 
            // reserveTreeList
            // 
            this.reserveTreeList.BackgroundColorAfterCheckNode = System.Drawing.Color.PeachPuff;
            this.reserveTreeList.ChangeBackgroundAfterCheckNode = false;
            this.reserveTreeList.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.treeListColumnName});
            this.reserveTreeList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.reserveTreeList.KeyFieldName = "Id";
            this.reserveTreeList.Location = new System.Drawing.Point(0, 0);
            this.reserveTreeList.Name = "reserveTreeList";
            this.reserveTreeList.NodeChangeDelay = 1;
            this.reserveTreeList.OptionsBehavior.AllowIncrementalSearch = true;
            this.reserveTreeList.OptionsBehavior.AllowIndeterminateCheckState = true;
            this.reserveTreeList.OptionsBehavior.Editable = false;
            this.reserveTreeList.OptionsView.ShowCheckBoxes = true;
            this.reserveTreeList.OptionsView.ShowColumns = false;
            this.reserveTreeList.OptionsView.ShowIndicator = false;
            this.reserveTreeList.ParentFieldName = "ParentId";
            this.reserveTreeList.Size = new System.Drawing.Size(294, 328);
            this.reserveTreeList.TabIndex = 0;
            this.reserveTreeList.AfterExpand += new DevExpress.XtraTreeList.NodeEventHandler(this.ReserveTreeList_AfterExpand);
            this.reserveTreeList.BeforeCheckNode += new DevExpress.XtraTreeList.CheckNodeEventHandler(this.ReserveTreeList_BeforeCheckNode);
            this.reserveTreeList.AfterCheckNode += new DevExpress.XtraTreeList.NodeEventHandler(this.ReserveTreeList_AfterCheckNode);
            // 
            // treeListColumnName
            // 
            this.treeListColumnName.Caption = "Nazwa";
            this.treeListColumnName.FieldName = "Name";
            this.treeListColumnName.MinWidth = 32;
            this.treeListColumnName.Name = "treeListColumnName";
            this.treeListColumnName.Visible = true;
            this.treeListColumnName.VisibleIndex = 0;
            // 
            // ReserveFilterBlock
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.reserveTreeList);
            this.Name = "ReserveFilterBlock";
            this.Size = new System.Drawing.Size(294, 328);
            ((System.ComponentModel.ISupportInitialize)(this.reserveTreeList)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Obvetor.ObraTix.GUIFramework.Controls.ObvetorTreeList reserveTreeList;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnName;
    }
}
