/*
 * Lets a lookup editor filter its drop-down by substring as well as by prefix.
 * ObvetorRepositoryItem holds a flag set through SetUseContainsFilter. Its CreateDataAdapter
 * override installs ObvetorDataAdapter. That adapter's CreateFilterCriteria reads the flag from
 * its owning item on every call and builds a Contains or StartsWith function over FilterField with
 * the typed FilterPrefix. Because the flag is read per call, changing it affects the next filter
 * that is built.
 */
using System;
using System.Data.OleDb;
using System.Windows.Forms;
using System.ComponentModel;

using DevExpress.XtraGrid;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.Data.Filtering;

using DevExpress.XtraEditors.ListControls;
using DevExpress.XtraEditors.Repository;

namespace Obvetor.ObraTix.GUIFramework.Controls.CustomSearch
{
    public class ObvetorDataAdapter : LookUpListDataAdapter
    {
        public ObvetorDataAdapter(RepositoryItemLookUpEdit item) : base(item)
        {

        }

        protected override CriteriaOperator CreateFilterCriteria()
        {
            // An empty or null prefix returns before any function operator is built, so no filter
            // function is applied.
            if (string.IsNullOrEmpty(FilterPrefix))
                return "";

            // If the adapter belongs to some other lookup item, the cast yields null and the match
            // stays a prefix match.
            ObvetorRepositoryItem item = base.Item as ObvetorRepositoryItem;

            bool useContainsFilter = false;
            if (item != null)
            {
                useContainsFilter = item.GetUseContainsFilter();
            }

            // Example: with prefix "ab", the contains flag lets "cab" match, while the prefix form
            // only accepts values beginning with "ab".
            return new DevExpress.Data.Filtering.FunctionOperator(useContainsFilter ? FunctionOperatorType.Contains :  FunctionOperatorType.StartsWith, new OperandProperty(FilterField), new OperandValue(base.FilterPrefix));
        }
    }

    public class ObvetorRepositoryItem : RepositoryItemLookUpEdit
    {
        bool useContainsFilter = false;
        private System.ComponentModel.IContainer components;

        public ObvetorRepositoryItem()
        {
            InitializeComponent();
        }

        public ObvetorRepositoryItem(System.ComponentModel.IContainer container)
        {
            container.Add(this);

            InitializeComponent();
        }

        public void SetUseContainsFilter(bool useContainsFilter) {
            this.useContainsFilter = useContainsFilter;
        }

        public bool GetUseContainsFilter() {
            return useContainsFilter;
        }


        public void SetOwnerEdit(LookUpEdit edit) {
            base.SetOwnerEdit(edit);
        }


        /// <summary>
        /// Replacing the base adapter here is what lets the contains flag take effect.
        /// </summary>
        protected override LookUpListDataAdapter CreateDataAdapter()
        {
            return new ObvetorDataAdapter(this);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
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
        }
        #endregion
    }
}
