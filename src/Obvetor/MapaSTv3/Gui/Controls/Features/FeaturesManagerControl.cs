/*
 * Shows one of two stacked feature grids, one for all listed features and one for features picked
 * on the map, and keeps the bar's mode buttons, the visible grid and Mode in step. Callers load or
 * clear either grid through ShowFeatures and ClearFeatures, and MapViewer gives both grids the
 * same map viewer.
 */
using System;
using System.ComponentModel;

namespace Obvetor.MapaSTv3.Gui.Controls.Features
{
    public partial class FeaturesManagerControl : DevExpress.XtraEditors.XtraUserControl
    {
        public enum FeaturesMode
        {
            Global,
            Found
        }

        /// <summary>
        /// Starts at Global, the first enum value, which matches the designer's checked btnModeAll
        /// and the Global grid being added first and so lying on top.
        /// </summary>
        private FeaturesMode mode;

        public FeaturesManagerControl()
        {
            InitializeComponent();
        }

        [DefaultValue(FeaturesMode.Global)]
        public FeaturesMode Mode
        {
            get { return mode; }
            set
            {
                // mode is stored before the button is checked, so the CheckedChanged event that
                // re-enters this setter finds an equal value and stops.
                if (mode != value)
                {
                    mode = value;
                    switch (value)
                    {
                        case FeaturesMode.Global:
                            btnModeAll.Checked = true;
                            // Both grids fill the same area, so z-order alone decides which one is
                            // seen.
                            gridFeaturesGlobal.BringToFront();
                            break;

                        case FeaturesMode.Found:
                            btnModeFound.Checked = true;
                            gridFeaturesFound.BringToFront();
                            break;
                    }
                }
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public FeaturesGridControl ActiveFeaturesGrid
        {
            get { return GetFeaturesGrid(mode); }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public FeaturesGridControl GlobalFeaturesGrid
        {
            get { return gridFeaturesGlobal; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public FeaturesGridControl FoundFeaturesGrid
        {
            get { return gridFeaturesFound; }
        }

        [DefaultValue(null)]
        public Map.WinformsMapEx MapViewer
        {
            get { return gridFeaturesGlobal.MapViewer; }
            set
            {
                // The getter reads only the Global grid, so this comparison assumes both grids
                // already hold the same viewer.
                if (MapViewer != value)
                {
                    gridFeaturesGlobal.MapViewer = value;
                    gridFeaturesFound.MapViewer = value;
                }
            }
        }

        public void ShowFeatures(FeaturesMode mode, object dataSource)
        {
            GetFeaturesGrid(mode).DataSource = dataSource;
            // Once the Found view is shown it stays: ShowFeatures(Global, x) while in Found only
            // loads x into the hidden grid, whereas ShowFeatures(Found, y) from Global switches to
            // Found.
            if (Mode != FeaturesMode.Found)
            {
                Mode = mode;
            }
        }

        public void ClearFeatures(FeaturesMode mode)
        {
            GetFeaturesGrid(mode).DataSource = null;
        }

        public void RefreshFeatures()
        {
            gridFeaturesGlobal.RefreshDataSource();
            gridFeaturesFound.RefreshDataSource();
        }

        #region Utils

        private FeaturesGridControl GetFeaturesGrid(FeaturesMode mode)
        {
            switch (mode)
            {
                case FeaturesMode.Global: return gridFeaturesGlobal;
                // Any value other than Global resolves to the Found grid.
                default: return gridFeaturesFound;
            }
        }

        #endregion

        #region Events

        private void BtnMode_CheckedChanged(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // The designer sets Tag 0 on btnModeAll and 1 on btnModeFound, matching Global and
            // Found.
            Mode = (FeaturesMode) Convert.ToInt32(e.Item.Tag);
        }

        #endregion
    }
}
