/*
 * Shows a two-column tree in which the user can rename the columns of a feature source and switch
 * them on or off. Setting FeatureSourceColumns first rebuilds the private mapping list, with one
 * FeatureSourceColumnMapping per column, and then refreshes the tree. Each node carries its
 * mapping as its tag, so check changes and text edits are written straight back into that mapping.
 * Subscribers to FeatureSourceColumnNodeCreating can cancel a node to hide a column, but its
 * mapping stays in FeatureSourceColumnsMapping. The tree refuses to uncheck a node when
 * GetCheckedNodes reports only one checked node.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Obvetor.Geo.Common;
using Obvetor.Geo.Gui.Controls.TreeList;
using Obvetor.Geo.Gui.Dialogs;
using Obvetor.MapaSTv3.Core.Sources;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using ThinkGeo.MapSuite.Core;

namespace Obvetor.MapaSTv3.Gui.Controls.Sources
{
    /// <summary>
    /// Drzewo wyświetlania mapy kolumn źródła obiektu geograficznego
    /// </summary>
    public class FeatureSourceColumnMappingTree : TreeListEx
    {
        #region Private Variables

        /// <summary>
        /// One editor shared by every cell of the new-name column. Its EditValueChanged handler
        /// writes the typed text into the mapping of the focused node.
        /// </summary>
        private readonly RepositoryItemTextEdit textBoxColumnEdit = new RepositoryItemTextEdit();

        private TreeListColumn nameColumn;

        private TreeListColumn newNameColumn;

        /// <summary>
        /// The columns last assigned through the property. A non-null assignment replaces the
        /// mapping list with fresh mappings, so earlier renames and enabled flags are lost.
        /// </summary>
        private IEnumerable<FeatureSourceColumn> featureSourceColumns;

        /// <summary>
        /// Null until a non-null column set is assigned. After that it is the list that
        /// RefreshDataSourceCore turns into nodes.
        /// </summary>
        private List<FeatureSourceColumnMapping> featureSourceColumnsMapping;

        #endregion

        #region Public events

        /// <summary>
        /// Zdarzenie zmiany listy kolumn OG
        /// </summary>
        public event EventHandler FeatureSourceColumnsChanged;

        /// <summary>
        /// Zdaenie tworzenia węzła kolumny OG
        /// </summary>
        public event EventHandler<CancelEventArgs<FeatureSourceColumn>> FeatureSourceColumnNodeCreating;

        #endregion

        /// <summary>
        /// Kolumny OG
        /// </summary>
        public IEnumerable<FeatureSourceColumn> FeatureSourceColumns
        {
            get { return featureSourceColumns; }
            // The order matters: OnFeatureSourceColumnsChanged rebuilds the mapping list before
            // RefreshDataSource, because the refresh iterates that list.
            set
            {
                featureSourceColumns = value;

                OnFeatureSourceColumnsChanged(EventArgs.Empty);

                // Odświeżam
                RefreshDataSource();
            }
        }

        /// <summary>
        /// Mapowanie kolumn OG
        /// </summary>
        public IEnumerable<FeatureSourceColumnMapping> FeatureSourceColumnsMapping
        {
            // Returns the live list. It includes mappings whose nodes were cancelled, and it
            // reflects edits as soon as they happen.
            get { return featureSourceColumnsMapping; }
        }

        #region Public Constructors

        /// <summary>
        /// Konstruktor pola eitcji kolumn źródła obiektu geograficznego
        /// </summary>
        public FeatureSourceColumnMappingTree()
        {
            // Column 0 shows the original column name. It is read-only and cannot be moved, so it
            // stays first.
            nameColumn = AddColumn("Nazwa", 0, allowEdit: false);
            nameColumn.OptionsColumn.AllowMove = false;
            newNameColumn = AddColumn("Nowa nazwa", 1, editor: textBoxColumnEdit);
            
            // Cell edits reach the mappings only through this subscription.
            textBoxColumnEdit.EditValueChanged += new EventHandler(TextBoxColumnEdit_EditValueChanged);
        }

        #endregion

        #region Protected Methods/Functions

        /// <summary>
        /// Funckja pobierająca identyfikatory węzła drzewa
        /// </summary>
        protected override string GetNodeUniqueIdCore(TreeListNode node)
        {
            // The node id is the original column name taken from the mapping tag. A node with any
            // other tag throws.
            if (node.Tag is FeatureSourceColumnMapping)
            {
                return (node.Tag as FeatureSourceColumnMapping).FeatureSourceColumn.ColumnName;
            }
            else
                throw new NotImplementedException("Brak implementacji");
        }

        protected override void RefreshDataSourceCore()
        {
            // Before any non-null assignment the mapping list is also null, so this guard also
            // keeps the loop below from running.
            if (featureSourceColumns == null)
                return;

            Nodes.Clear();

            foreach (var featureSourceColumnMapping in featureSourceColumnsMapping)
            {
                // Each mapping gets its own cancellable args, so a subscriber decides column by
                // column.
                var args = new CancelEventArgs<FeatureSourceColumn>(featureSourceColumnMapping.FeatureSourceColumn);

                OnFeatureSourceColumnNodeCreating(args);

                // The cells hold the original name and the new name, and the tag holds the
                // mapping. The check box starts from ColumnEnabled.
                if (!args.Cancel)
                    AppendNode(new object[] { featureSourceColumnMapping.FeatureSourceColumn.ColumnName, featureSourceColumnMapping.NewColumnName }, tag: featureSourceColumnMapping).Checked = featureSourceColumnMapping.ColumnEnabled;
            }
        }

        /// <summary>
        /// Metoda wywołuje sie, gdy ulegną zmianie kolumny
        /// </summary>
        protected virtual void OnFeatureSourceColumnsChanged(EventArgs args)
        {
            if (featureSourceColumns != null)
            {
                // Count() may enumerate the sequence once just to size the list, and the loop then
                // enumerates it again.
                featureSourceColumnsMapping = new List<FeatureSourceColumnMapping>(featureSourceColumns.Count());
                foreach (var column in featureSourceColumns)
                {
                    featureSourceColumnsMapping.Add(new FeatureSourceColumnMapping(column));
                }
            }

            if (FeatureSourceColumnsChanged != null)
            {
                FeatureSourceColumnsChanged(this, args);
            }
        }

        /// <summary>
        /// Metoda wywołuje sie, gdy zostanie tworzony węzeł kolumny OG
        /// </summary>
        protected virtual void OnFeatureSourceColumnNodeCreating(CancelEventArgs<FeatureSourceColumn> args)
        {
            if (FeatureSourceColumnNodeCreating != null)
            {
                FeatureSourceColumnNodeCreating(this, args);
            }
        }

        /// <summary>
        /// Metoda wywoływana po zmianie statusu zaznaczenia
        /// </summary>
        protected override void OnNodeCheckChanging(CancelTreeListNodeEventArgs args)
        {
            // The base handler runs first, then this override may still veto the change.
            base.OnNodeCheckChanging(args);

            // Jezeli odznaczono pozostatni z zaznczonych wyszukiwanych kolumn, to wywoluje komunikat i nie zezwala na odznaczenie
            if (args.Value.Checked && GetCheckedNodes().Count == 1)
            {
                // Cancelling keeps the last checked node checked, so at least one column stays
                // enabled.
                args.Cancel = true;

                GeoMessageBox.ShowWarning("Nie można wykonać polecenia.<BR>"
                                          + "Przynajmniej jedna kolumna musi pozostać wybrana.");
            }
        }

        /// <summary>
        /// Metoda wywoływana po zmianie statusu zaznaczenia węzła
        /// </summary>
        protected override void OnNodeCheckChanged(TreeListNodeEventArgs args)
        {
            // Copies the new check state into the node's mapping. This relies on every node tag
            // being a FeatureSourceColumnMapping, as RefreshDataSourceCore creates them.
            base.OnNodeCheckChanged(args);

            (args.Value.Tag as FeatureSourceColumnMapping).ColumnEnabled = args.Value.Checked;
        }

        #endregion

        #region Private Methods/Functions

        /// <summary>
        /// Funkcja wywoływana poprzez zdarzenie zmiany wartości edytora tekstowego kolumn drzewa
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void TextBoxColumnEdit_EditValueChanged(object sender, EventArgs e)
        {
            (FocusedNode.Tag as FeatureSourceColumnMapping).NewColumnName = (sender as TextEdit).Text;
        }

        #endregion
    }
}
