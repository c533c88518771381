/*
 * Lets the user pick database layers: the caller assigns layer configurations to DbLayers, which
 * binds them to a checked list showing each item's Name, and after OK reads the choice from
 * GetCheckedLayers. ValidateControls refuses acceptance with a warning while nothing is checked.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Obvetor.Geo.Gui.Dialogs;
using Obvetor.MapaSTv3.Data;
using Obvetor.MapaSTv3.Gui.Frames.Common;
using DevExpress.XtraEditors;

namespace Obvetor.MapaSTv3.Gui.Frames.Data
{
    /// <summary>
    /// Lists a database's feature and raster layers (by name) to check the ones to load.
    /// </summary>
    public class DbLayerSelectionFrame : GeoFrame
    {
        private IEnumerable<DbLayerConfig> dbLayers;

        private IContainer components;
        private CheckedListBoxControl lstDbLayers;

        public DbLayerSelectionFrame()
        {
            InitializeComponent();
        }

        public IEnumerable<DbLayerConfig> DbLayers
        {
            get { return dbLayers; }
            set
            {
                dbLayers = value;
                // ToList binds a materialized copy, so the list shows the items as they were
                // enumerated at assignment. Null clears the list.
                lstDbLayers.DataSource = value == null ? null : value.ToList();
            }
        }

        public List<DbLayerConfig> GetCheckedLayers()
        {
            // Only checked entries of type DbLayerConfig are returned. With nothing checked the
            // result is an empty list, not null.
            return lstDbLayers.CheckedItems.OfType<DbLayerConfig>().ToList();
        }

        public override bool ValidateControls()
        {
            // Same rule as the map layer selection: at least one layer must be checked.
            var validationResult = GetCheckedLayers().Any();

            if (!validationResult)
            {
                GeoMessageBox.ShowWarning("Nie wybrano warstwy.");
            }

            // The non-short-circuit & runs the base validation even when no layer is checked, and
            // both checks must pass.
            return base.ValidateControls() & validationResult;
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
            this.lstDbLayers = new CheckedListBoxControl();
            ((ISupportInitialize)(this.pnlContainer)).BeginInit();
            this.pnlContainer.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlContainer
            // 
            this.pnlContainer.Controls.Add(this.lstDbLayers);
            this.pnlContainer.Size = new Size(280, 220);
            // 
            // lstDbLayers
            // 
            this.lstDbLayers.CheckOnClick = true;
            this.lstDbLayers.DisplayMember = "Name";
            this.lstDbLayers.Dock = DockStyle.Fill;
            this.lstDbLayers.Name = "lstDbLayers";
            this.lstDbLayers.TabIndex = 0;
            // 
            // DbLayerSelectionFrame
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BtnCancelSettings.TabIndex = 100;
            this.BtnCancelSettings.Text = "Anuluj";
            this.BtnOkSettings.TabIndex = 99;
            this.BtnOkSettings.Text = "Ok";
            this.Caption = "Wybór warstwy SQL";
            this.Name = "DbLayerSelectionFrame";
            this.Size = new Size(280, 250);
            ((ISupportInitialize)(this.pnlContainer)).EndInit();
            this.pnlContainer.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
