using System;
using System.ComponentModel;
using System.Windows.Forms;

using Obvetor.Geo.Gui.Controls.TreeList;
using Obvetor.MapaSTv3.Core.Layers;
using Obvetor.MapaSTv3.Core.Search;
using Obvetor.MapaSTv3.Core.Sources;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;


namespace Obvetor.MapaSTv3.Gui.Controls.Sources
{
    /// <summary>
    /// Kontroler drzewa kolumn OG
    /// </summary>
    public partial class FeatureSourceColumnsTreeControl : XtraUserControl, ITreeListChangeNotifier
    {
        #region Private Variables

        /// <summary>
        /// Rodzaj wyszukiwania OG
        /// </summary>
        private SearchColumnsKind columnsKind = SearchColumnsKind.Main;

        #endregion

        #region Public Events

        /// <summary>
        /// This event is raised only from the tree's AfterCheckNode handler.
        /// </summary>
        public event EventHandler CheckChanged;

        #endregion

        #region Public Properties

        /// <summary>
        /// Drzewo OG
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public FeatureSourceColumnsTree FeatureSourceColumnsTree { get { return treeLayersColumns; } }

        /// <summary>
        /// Rodzaj wyszukiwania kolumn
        /// </summary>
        public SearchColumnsKind ColumnsKind { get { return columnsKind; } }

        #endregion

        #region Public Constructors

        /// <summary>
        /// Konstruktor kontrolki kolumn OG
        /// </summary>
        public FeatureSourceColumnsTreeControl()
        {
            InitializeComponent();

            // Any change to a single node's check marks the selection as custom and raises
            // CheckChanged.
            treeLayersColumns.AfterCheckNode += new NodeEventHandler(TreeLayersColumns_AfterCheckNode);

        }

        #endregion

        #region Protected Methods/Functions

        /// <summary>
        /// Metoda wywoływana w razie zmiany zaznaczenia
        /// </summary>
        /// <param name="args"></param>
        protected virtual void OnCheckChanged(EventArgs args)
        {
            if (CheckChanged != null)
            {
                CheckChanged(this, args);
            }
        }

        #endregion

        #region Private methods/Functions

        /// <summary>
        /// Zaznacza główne kolumny warstw
        /// </summary>
        private void BtnCheckMain_Click(object sender, EventArgs e)
        {
            treeLayersColumns.CheckMainFeatureSourceColumns();
            // The kind is set after the bulk check, so this value stays even if the check fired
            // AfterCheckNode and set CustomLayerColumns.
            columnsKind = SearchColumnsKind.Main;
        }

        /// <summary>
        /// Zaznacza wszystkie kolumny warstw
        /// </summary>
        private void BtnCheckAll_Click(object sender, EventArgs e)
        {
            treeLayersColumns.CheckAllNodes();
            // The kind is set last for the same reason as the main-column button.
            columnsKind = SearchColumnsKind.All;
        }

        /// <summary>
        /// Odwraca zaznaczone warstwy
        /// </summary>
        private void BtnCheckInvert_Click(object sender, EventArgs e)
        {
            treeLayersColumns.InvertCheckNodes();
            // An inverted selection matches neither the main nor the all preset, so it counts as
            // custom.
            columnsKind = SearchColumnsKind.Specified;
        }

        /// <summary>
        /// Odznacza wszystkie kolumny warstw
        /// </summary>
        private void BtnUnCheckAll_Click(object sender, EventArgs e)
        {
            treeLayersColumns.UnCheckAllNodes();
            // An empty selection is recorded as custom, not as a separate kind.
            columnsKind = SearchColumnsKind.Specified;
        }

        /// <summary>
        /// Metoda wywoływana w razie zmiany zaznaczenia węzłów
        /// </summary>
        private void TreeLayersColumns_AfterCheckNode(object sender, NodeEventArgs e)
        {
            // Any node checked by hand turns the selection custom, even if it ends up equal to a
            // preset.
            columnsKind = SearchColumnsKind.Specified;

            OnCheckChanged(EventArgs.Empty);
        }


        #endregion
    }
}
