using System;
using System.ComponentModel;
using System.Windows.Forms;
using Obvetor.Geo.Gui.Controls.TreeList;
using DevExpress.XtraTreeList;

namespace Obvetor.MapaSTv3.Gui.Controls.Layers
{
    /// <summary>
    /// Kontrolka do wyboru warstw wizualizacji
    /// </summary>
    [Category("Spatial")]
    public partial class LayersSelectorControl : DevExpress.XtraEditors.XtraUserControl, ITreeListChangeNotifier
    {
        #region Construction
        /// <summary>
        /// Domyślny konstruktor
        /// </summary>
        public LayersSelectorControl()
        {
            // The designer creates treeLayers here, so the tree events can only be hooked after
            // this call.
            InitializeComponent();

            // The tree's events are re-raised from this control so that callers subscribe here and
            // never need the inner tree.
            treeLayers.GetStateImage += this.TreeLayers_GetStateImage;
            treeLayers.NodeCheckChanged += this.TreeLayers_NodeCheckChanged;
            treeLayers.DataSourceRefreshed += this.TreeLayers_DataSourceRefreshed;
        }
        #endregion

        #region Public properties
        /// <summary>
        /// Udostępnia zdarzenie wywoływane po odświeżeniu zawartości drzewa
        /// </summary>
        [Category("Spatial Data")]
        public event EventHandler DataSourceRefreshed;

        /// <summary>
        /// Udostępnia zdarzenie wywoływane po każdej zmianie wyboru
        /// </summary>
        [Category("Spatial Behavior")]
        public event EventHandler CheckChanged;

        /// <summary>
        /// Udostępnia zdarzenie w Stan węzła
        /// </summary>
        [Category("Spatial Nodes")]
        public event DevExpress.XtraTreeList.GetStateImageEventHandler GetStateImage;

        /// <summary>
        /// Drzewo warstw zawarte w kontrolce
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public LayersTree LayersTree
        {
            get { return treeLayers; }
        }

        /// <summary>
        /// Tryb pracy kontrolki 
        /// </summary>
        [Category("Spatial Behavior")]
        [DefaultValue(LayersTree.LayersTreeMode.LayersSelector)]
        public LayersTree.LayersTreeMode Mode
        {
            get { return treeLayers.Mode; }
            // Mode and DataSourceKind store nothing here; they read and write the tree directly.
            set { treeLayers.Mode = value; }
        }

        [Category("Spatial Data")]
        [DefaultValue(LayersTree.LayersTreeDataSourceKind.DataSource)]
        public LayersTree.LayersTreeDataSourceKind DataSourceKind
        {
            get { return treeLayers.DataSourceKind; }
            set { treeLayers.DataSourceKind = value; }
        }

        /// <summary>
        /// Czy można zaznaczyć więcej niż jedną warstwę
        /// </summary>
        [Category("Spatial Behavior")]
        [DefaultValue(false)]
        public bool LayersMultiCheck
        {
            get { return treeLayers.LayersMultiCheck; }
            set
            {
                treeLayers.LayersMultiCheck = value;
                // The check buttons act on many layers at once, so the panel is enabled only while
                // more than one layer may be checked.
                pnlCheckButtons.Enabled = value;
            }
        }

        /// <summary>
        /// Obiekt zawierający zestaw obrazów wykorzystywanych jako ikony stanu
        /// </summary>

        [Category("Spatial Appearance")]
        [DefaultValue(null)]
        [TypeConverter(typeof(DevExpress.Utils.Design.ImageCollectionImagesConverter))]
        public object StateImageList
        {
            get { return treeLayers.StateImageList; }
            set { treeLayers.StateImageList = value; }
        }

        /// <summary>
        /// Czy widoczny panel z przyciskami zaznaczenia / odznaczenia
        /// </summary>
        [Category("Spatial Appearance")]
        [DefaultValue(true)]
        public bool ButtonsPanelVisible
        {
            get { return pnlCheckButtons.Visible; }
            // Hiding the panel only hides it; its Enabled state still follows LayersMultiCheck.
            set { pnlCheckButtons.Visible = value; }
        }
        #endregion

        #region Event handlers
        /// <summary>
        /// Obsługa zdarzenia naciśnięcia przycisku CheckVisible
        /// </summary>
        private void BtnCheckVisible_Click(object sender, EventArgs e)
        {
            treeLayers.CheckVisibleLayers();
        }

        /// <summary>
        /// Obsługa zdarzenia naciśnięcia przycisku CheckAll
        /// </summary>
        private void BtnCheckAll_Click(object sender, EventArgs e)
        {
            treeLayers.CheckAllNodes();
        }

        /// <summary>
        /// Obsługa zdarzenia naciśnięcia przycisku CheckInvert
        /// </summary>
        private void BtnCheckInvert_Click(object sender, EventArgs e)
        {
            treeLayers.InvertCheckNodes();
        }

        /// <summary>
        /// Obsługa zdarzenia naciśnięcia przycisku UnCheckAll
        /// </summary>
        private void BtnUnCheckAll_Click(object sender, EventArgs e)
        {
            treeLayers.UnCheckAllNodes();
        }

        /// <summary>
        /// Obsługa zdarzenia zmiany stanu węzła
        /// </summary>
        private void TreeLayers_NodeCheckChanged(object sender, Obvetor.Geo.Gui.Controls.TreeList.TreeListNodeEventArgs e)
        {
            // Copying the delegate to a local before the test would keep an unsubscribe made
            // between the test and the call from leaving it null.
            if (this.CheckChanged != null)
                CheckChanged(sender, e);
        }

        /// <summary>
        /// Obsługa zdarzenia odświeżenia zawartości drzewa
        /// </summary>
        private void TreeLayers_DataSourceRefreshed(object sender, EventArgs e)
        {
            // With no subscribers the refresh notice is dropped.
            if (this.DataSourceRefreshed != null)
                this.DataSourceRefreshed(sender, e);
        }

        /// <summary>
        /// Obsługa zdarzenia Stan węzła 
        /// </summary>
        private void TreeLayers_GetStateImage(object sender, GetStateImageEventArgs e)
        {
            // Handlers may set the state image on the shared event arguments, which the tree then
            // reads back.
            if (this.GetStateImage != null)
                this.GetStateImage(sender, e);
        }
        #endregion
    }
}
