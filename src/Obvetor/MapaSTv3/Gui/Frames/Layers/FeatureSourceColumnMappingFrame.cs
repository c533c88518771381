/*
 * Wraps a column-mapping tree in a dialog frame that keeps no state of its own. The caller sets
 * the source columns, the user checks and renames them in the tree, and after the dialog closes
 * the caller reads the resulting mappings. Both properties pass straight through to the tree,
 * which InitializeComponent creates in the constructor.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Obvetor.MapaSTv3.Core.Sources;
using Obvetor.MapaSTv3.Gui.Controls.Sources;
using Obvetor.MapaSTv3.Gui.Frames.Common;
using ThinkGeo.MapSuite.Core;

namespace Obvetor.MapaSTv3.Gui.Frames.Layers
{
    /// <summary>
    /// Picks and renames the columns of a feature source (before a layer is converted to a static
    /// one): one checked node per column, with its new name.
    /// </summary>
    public class FeatureSourceColumnMappingFrame : GeoFrame
    {
        private IContainer components;
        private FeatureSourceColumnMappingTree treeColumnsMapping;

        public FeatureSourceColumnMappingFrame()
        {
            InitializeComponent();

            ParentFormStartPosition = FormStartPosition.CenterParent;
        }

        public IEnumerable<FeatureSourceColumn> FeatureSourceColumns
        {
            get { return treeColumnsMapping.FeatureSourceColumns; }
            set { treeColumnsMapping.FeatureSourceColumns = value; }
        }

        /// <summary>
        /// Read from the tree on each get, so it reflects the checks and names as they stand when
        /// it is read.
        /// </summary>
        public IEnumerable<FeatureSourceColumnMapping> FeatureSourceColumnsMapping
        {
            get { return treeColumnsMapping.FeatureSourceColumnsMapping; }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.treeColumnsMapping = new FeatureSourceColumnMappingTree();
            ((ISupportInitialize)(this.pnlContainer)).BeginInit();
            this.pnlContainer.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlContainer
            // 
            this.pnlContainer.Controls.Add(this.treeColumnsMapping);
            this.pnlContainer.Size = new Size(300, 250);
            // 
            // treeColumnsMapping
            // 
            this.treeColumnsMapping.Dock = DockStyle.Fill;
            this.treeColumnsMapping.Name = "treeColumnsMapping";
            this.treeColumnsMapping.TabIndex = 0;
            // 
            // FeatureSourceColumnMappingFrame
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BtnCancelSettings.TabIndex = 100;
            this.BtnCancelSettings.Text = "Anuluj";
            this.BtnOkSettings.TabIndex = 99;
            this.BtnOkSettings.Text = "Ok";
            this.Caption = "Mapowanie kolumn";
            this.Name = "FeatureSourceColumnMappingFrame";
            ((ISupportInitialize)(this.pnlContainer)).EndInit();
            this.pnlContainer.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
