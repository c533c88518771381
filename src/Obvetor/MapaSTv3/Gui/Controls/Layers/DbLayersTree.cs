/*
 * Shows database layer configurations as a flat, single-column list of checkable nodes.
 * RefreshDataSourceCore rebuilds the nodes from DataSource and stores each DbLayerConfig in its
 * node's Tag. GetNodeUniqueIdCore and GetCheckedLayers read that Tag back.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Obvetor.Geo.Gui.Controls.Editors;
using Obvetor.Geo.Gui.Controls.TreeList;
using Obvetor.MapaSTv3.Data;
using Obvetor.MapaSTv3.Gui.Properties;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;

namespace Obvetor.MapaSTv3.Gui.Controls.Layers
{
    /// <summary>
    /// Drzewo warstw z DB.
    /// </summary>
    public class DbLayersTree : TreeListEx
    {
        /// <summary>
        /// Read only while nodes are rebuilt, and the setter triggers no rebuild, so a change shows
        /// only after the next data source refresh.
        /// </summary>
        private bool hiddenLayersVisible;

        public DbLayersTree()
            : base()
        {
            OptionsView.ShowCheckBoxes = true;
            this.AddColumn("Warstwa", 0, false, null);
        }

        public DbLayersTree(IContainer container) : this()
        {
            container.Add(this);
        }

        /// <summary>
        /// Pokazuj ukryte warstwy.
        /// </summary>
        [Category("Spatial Appearance")]
        [DefaultValue(false)]
        public bool HiddenLayersVisible
        {
            get { return this.hiddenLayersVisible; }
            set { this.hiddenLayersVisible = value; }
        }

        protected override string GetNodeUniqueIdCore(TreeListNode node)
        {
            // Nodes built here always carry a DbLayerConfig, so the layer ID becomes the unique
            // node key; any other Tag throws.
            if (node.Tag is DbLayerConfig)
            {
                return (node.Tag as DbLayerConfig).ID.ToString();
            }
            else
            {
                throw new NotImplementedException("Brak implementacji");
            }
        }

        protected override void RefreshDataSourceCore()
        {
            // Usunięcie węzłów.
            this.Nodes.Clear();

            // Nodes are cleared first, so a null source leaves an empty tree.
            if (this.DataSource == null)
            {
                return;
            }

            // Wypełnienie węzłami.
            foreach (DbLayerConfig layer in (DataSource as IEnumerable<DbLayerConfig>).Where(item => item.IsVisible || hiddenLayersVisible))
            {
                // A layer is added when IsVisible is true or hidden layers are shown; with both
                // false it is skipped.
                AppendNode(new object[] { layer.Name }, null, layer);
            }
        }

        /// <summary>
        /// Gets the checked layers.
        /// </summary>
        /// <returns></returns>
        public List<DbLayerConfig> GetCheckedLayers()
        {
            // The list follows GetCheckedNodes order; a node whose Tag is not a DbLayerConfig
            // would give null.
            return GetCheckedNodes().Select(item => item.Tag as DbLayerConfig).ToList();
        }
    }
}
