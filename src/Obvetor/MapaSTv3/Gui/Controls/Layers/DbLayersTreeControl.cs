/*
 * Wraps the layer tree with a bottom panel of check-all, uncheck-all and invert buttons. It
 * exposes the tree's data, checked layers and state images as its own members. The constructor
 * hooks the tree's state-image and check events. The handlers re-raise them as GetStateImage and
 * CheckChanged, passing the tree as sender with its original arguments.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Obvetor.Geo.Gui.Controls.TreeList;
using Obvetor.MapaSTv3.Data;
using Obvetor.MapaSTv3.Gui.Properties;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraTreeList;

namespace Obvetor.MapaSTv3.Gui.Controls.Layers
{
    /// <summary>
    /// Drzewo warstw z DB.
    /// </summary>
    public partial class DbLayersTreeControl : XtraUserControl
    {
        public event GetStateImageEventHandler GetStateImage;
        /// <summary>
        /// Declared as EventHandler but raised with the tree's TreeListNodeEventArgs, so handlers
        /// can cast e to reach the changed node.
        /// </summary>
        public event EventHandler CheckChanged;

        public DbLayersTreeControl ()
        {
            this.InitializeComponent();
            // The tree exists only after InitializeComponent, so hooking its events must follow
            // that call.
            this.treeDbLayers.GetStateImage += new GetStateImageEventHandler(this.TreeDbLayers_GetStateImage);
            this.treeDbLayers.NodeCheckChanged += new TreeListNodeEventHandler(this.TreeDbLayers_NodeCheckChanged);
        }

        /// <summary>
        /// Warstwy bazodanowe.
        /// </summary>
        public List<DbLayerConfig> DbLayers
        {
            // Gives null when the tree's source is not a List of DbLayerConfig.
            get { return treeDbLayers.DataSource as List<DbLayerConfig>; }
            set { treeDbLayers.DataSource = value; }
        }

        [Category("Spatial Behavior")]
        [DefaultValue(true)]
        public bool ButtonsPanelVisible
        {
            // Reads the panel's effective visibility, which is false while this control itself is
            // not shown, even if it was set to true.
            get { return pnlCheckButtons.Visible; }
            set { pnlCheckButtons.Visible = value; }
        }

        [Category("Spatial Appearance")]
        [TypeConverter(typeof(DevExpress.Utils.Design.ImageCollectionImagesConverter))]
        [DefaultValue(null)]
        public object StateImageList
        {
            get { return this.treeDbLayers.StateImageList; }
            set { this.treeDbLayers.StateImageList = value; }
        }

        /// <summary>
        /// Gets the checked layers.
        /// </summary>
        /// <returns></returns>
        public List<DbLayerConfig> GetCheckedLayers()
        {
            return this.treeDbLayers.GetCheckedLayers();
        }

        #region EventHandlers

        private void BtnCheckAll_Click(object sender, EventArgs e)
        {
            this.treeDbLayers.CheckAllNodes();
        }

        private void BtnCheckInvert_Click(object sender, EventArgs e)
        {
            this.treeDbLayers.InvertCheckNodes();
        }

        private void BtnUnCheckAll_Click(object sender, EventArgs e)
        {
            this.treeDbLayers.UnCheckAllNodes();
        }

        private void TreeDbLayers_GetStateImage(object sender, GetStateImageEventArgs e)
        {
            // Raising only when subscribed avoids invoking a null delegate when nobody listens.
            if (GetStateImage != null)
            {
                this.GetStateImage(sender, e);
            }
        }

        private void TreeDbLayers_NodeCheckChanged(object sender, TreeListNodeEventArgs e)
        {
            if (this.CheckChanged != null)
            {
                this.CheckChanged(sender, e);
            }
        }

        #endregion
    }
}
