/*
 * Geocodes an address typed into six text fields, lists the matches in a grid and highlights the
 * chosen match on a map layer. FindMatches builds a GeoAddress from the fields and passes it to
 * the geocoding manager. The returned matches and any notice go to LoadMatchList, which refills
 * the rows list bound to the grid and recomputes selectedRow from the focused grid row.
 * selectedRow drives the OK button, the highlight button, double-click highlighting and
 * SelectedMatch. GeocodingManager and HighlightLayer must be set before a search or a highlight
 * runs, and frame state saves and restores only the address fields.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Obvetor.Geo.Gui.Controls;
using Obvetor.MapaSTv3.Gui.Controls.Map;
using Obvetor.MapaSTv3.Gui.Forms;
using Obvetor.MapaSTv3.Gui.Frames.Common;
using Obvetor.MapaSTv3.Core.Layers;
using Obvetor.Geo.Common;
using Obvetor.Geo.Common.Geocode;
using Obvetor.MapaSTv3.Core.Geocoding;
using ThinkGeo.MapSuite.Core;
using DevExpress.XtraBars;
using DevExpress.XtraGrid.Columns;
using Obvetor.Geo.Gui.Dialogs;


namespace Obvetor.MapaSTv3.Gui.Frames.Geocoding
{
    public partial class GeocodingFrame : GeoToolFrame
    {
        private MapGeocodingManager geocodingManager;
        private HighlightLayerWrp highlightLayer;
        /// <summary>
        /// This list is the grid's data source, bound once in the constructor. It is cleared and
        /// refilled in place rather than replaced, so the binding stays valid, but the grid only
        /// shows the changes after RefreshDataSource.
        /// </summary>
        private List<GeocoderMatchGridRow> rows = new List<GeocoderMatchGridRow>();
        /// <summary>
        /// Null when the grid has no rows. While rows exist it is only overwritten when the grid
        /// reports a focused data row.
        /// </summary>
        private GeocoderMatchGridRow selectedRow;

        /// <summary>
        /// When true, an OK click neither highlights nor closes the form, so the caller reads the
        /// choice through SelectedMatch.
        /// </summary>
        bool selectionMode;

        public GeocodingFrame()
            : base()
        {
            InitializeComponent();

            // Moves the search button from the auxiliary popup menu onto the frame's menu bar.
            this.AppendLinks(GeoToolFrameLinkContainer.MenuBar,
                             this.auxMenuBarItems.LinksPersistInfo.Cast<LinkPersistInfo>());

            gridResults.DataSource = rows;
            // Set through the property so the OK button starts disabled while selectedRow is still
            // null.
            SelectionMode = false;
            ButtonOkClick += new EventHandler(GeocodingFrame_ButtonOkClick);
        }

        public MapGeocodingManager GeocodingManager
        {
            get { return geocodingManager; }
            set { geocodingManager = value; }
        }

        public HighlightLayerWrp HighlightLayer
        {
            get { return highlightLayer; }
            set { highlightLayer = value; }
        }

        public GeocoderMatch SelectedMatch
        {
            get
            {
                if (selectedRow != null)
                {
                    return selectedRow.Match;
                }
                else
                {
                    return null;
                }
            }
        }

        public bool SelectionMode
        {
            get { return selectionMode; }
            set 
            { 
                selectionMode = value;
                // Every change of mode also re-evaluates whether OK can be pressed.
                BtnOkSettings.Enabled = selectedRow != null;
            }
        }

        /// <summary>
        /// Hides or shows the query group and the search button together, so a frame that only
        /// displays supplied matches offers no search.
        /// </summary>
        public bool InputFieldsVisible
        {
            get { return (layoutControlGroupInput.Visibility == DevExpress.XtraLayout.Utils.LayoutVisibility.Always); }
            set 
            {
                layoutControlGroupInput.Visibility = value ? 
                    DevExpress.XtraLayout.Utils.LayoutVisibility.Always : 
                    DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                this.btnAddressFind.Visibility = value ? BarItemVisibility.Always : BarItemVisibility.Never;
            }
        }

        #region Public methods

        /// <summary>
        /// Replaces the grid contents with the given matches. A non-empty notice is shown in the
        /// red label above the fields, and an empty or null notice hides that label. A null list
        /// leaves the grid empty and disables OK.
        /// </summary>
        public void LoadMatchList(List<GeocoderMatch> matchList, string notice)
        {
            rows.Clear();

            if (!String.IsNullOrEmpty(notice))
            {
                labelControlNotice.Text = notice;
                layoutControlItemNotice.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
            }
            else
            {
                layoutControlItemNotice.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            }

            if (matchList != null)
            {
                rows.AddRange(matchList.Select(item => new GeocoderMatchGridRow(item))); 
                gridResults.RefreshDataSource();

                // Runs after RefreshDataSource so the focused handle refers to the new data. For
                // example, with three matches and focus on the first, selectedRow becomes rows[0].
                RefreshSelectedRow();

                // A lone match is highlighted at once, without the user having to pick it.
                if (rows.Count == 1 && selectedRow != null)
                {
                    HighlightMatch(selectedRow.Match);
                }
            }
            else
            {
                gridResults.RefreshDataSource();
                RefreshSelectedRow();
                BtnOkSettings.Enabled = selectedRow != null;
            }
        }

        /// <summary>
        /// Copies the address into the fields and searches immediately, so the caller gets the
        /// matches without an extra step. The address must not be null.
        /// </summary>
        public void LoadGeoAddress(GeoAddress address)
        {
            txtAdministrativeArea.Text = address.AdministrativeAreaName;
            txtSubadministrativeArea.Text = address.SubadministrativeAreaName;
            txtMunicipality.Text = address.MunicipalityName;
            txtLocality.Text = address.LocalityName;
            txtRoad.Text = address.RoadName;
            txtBuildingNumber.Text = address.BuildingNumber;
            FindMatches();
        }

        #endregion

        protected override void RestoreDefaultSize()
        {
            // Uses the same 550 x 350 size as the designer layout.
            this.ParentForm.ClientSize = new System.Drawing.Size(550, 350);
        }

        protected override Type GetFrameStateType()
        {
            return typeof(GeocodingFrameState);
        }

        /// <summary>
        /// The object is cast with 'as', so it must be the GeocodingFrameState type named by
        /// GetFrameStateType, and its Address must not be null.
        /// </summary>
        protected override void WriteStateObject(IGeoFrameState stateObject)
        {
            base.WriteStateObject(stateObject);

            GeocodingFrameState state = stateObject as GeocodingFrameState;
            state.Address.AdministrativeAreaName = txtAdministrativeArea.Text;
            state.Address.SubadministrativeAreaName = txtSubadministrativeArea.Text;
            state.Address.MunicipalityName = txtMunicipality.Text;
            state.Address.LocalityName = txtLocality.Text;
            state.Address.RoadName = txtRoad.Text;
            state.Address.BuildingNumber = txtBuildingNumber.Text;
        }

        protected override void ReadStateObject(IGeoFrameState stateObject)
        {
            base.ReadStateObject(stateObject);

            GeocodingFrameState state = stateObject as GeocodingFrameState;
            txtAdministrativeArea.Text = state.Address.AdministrativeAreaName;
            txtSubadministrativeArea.Text = state.Address.SubadministrativeAreaName;
            txtMunicipality.Text = state.Address.MunicipalityName;
            txtLocality.Text = state.Address.LocalityName;
            txtRoad.Text = state.Address.RoadName;
            txtBuildingNumber.Text = state.Address.BuildingNumber;
        }

        /// <summary>
        /// Accept with nothing selected runs a search instead of accepting. The first Accept
        /// therefore searches, and a later one accepts once a row is focused.
        /// </summary>
        protected override void ExecuteActionCore(GeoFrameAction action)
        {
            if (action == GeoFrameAction.Accept)
            {
                if (selectedRow == null)
                {
                    FindMatches();
                }
                else
                {
                    base.ExecuteActionCore(action);
                }
            }
            else
            {
                base.ExecuteActionCore(action);
            }
        }

        /// <summary>
        /// Converts the grid's row handle into an index in rows, since the two can differ. When no
        /// data row is focused the index is negative and the previous selectedRow is kept.
        /// </summary>
        private void RefreshSelectedRow()
        {
            if (rows.Any())
            {
                int focusedRow = gridViewResults.GetDataSourceRowIndex(this.gridViewResults.FocusedRowHandle);
                if (focusedRow >= 0)
                {
                    selectedRow = rows[focusedRow];
                }
            }
            else
            {
                selectedRow = null;
            }
        }

        private void FindMatches()
        {
            GeoAddress address = new GeoAddress();
            address.AdministrativeAreaName = txtAdministrativeArea.Text;
            address.SubadministrativeAreaName = txtSubadministrativeArea.Text;
            address.MunicipalityName = txtMunicipality.Text;
            address.LocalityName = txtLocality.Text;
            address.RoadName = txtRoad.Text;
            address.BuildingNumber = txtBuildingNumber.Text;
            string notice = String.Empty;
            // Warnings and errors from the geocoder come back through the callback, while the
            // notice text comes back through the out parameter.
            List<GeocoderMatch> matchList = geocodingManager.Geocode(address, this.MapGeocodingManager_ErrorHandler, out notice);
            LoadMatchList(matchList, notice);
        }

        /// <summary>
        /// With both an address and a location, the shape is turned into a feature that carries the
        /// address as column values. Otherwise only the bare location shape is highlighted.
        /// </summary>
        private void HighlightMatch(GeocoderMatch match)
        {
            if (match.Address != null && match.Location != null)
            {
                var feature = match.Location.GetFeature(match.Address.ToColumnValues());
                highlightLayer.Highlight(new[] { feature }, false, true);
            }
            else
            {
                highlightLayer.Highlight(new BaseShape[] { match.Location }, false, true);
            }
        }

        #region Event handlers

        private void GeocodingFrame_ButtonOkClick(object sender, EventArgs e)
        {
            // Outside selection mode OK highlights the chosen match and closes the hosting form.
            // In selection mode this handler does nothing.
            if (!selectionMode && selectedRow != null && selectedRow.Match != null)
            {
                HighlightMatch(selectedRow.Match);
                this.ParentForm.Close();
            }
        }

        private void GridViewResults_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            // Keeps selectedRow and the OK button in step with grid focus, which the highlight
            // actions and Accept rely on.
            RefreshSelectedRow();
            this.BtnOkSettings.Enabled = selectedRow != null;
        }

        private void BtnAddressFind_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            FindMatches();
        }

        private void BtnResultHighlight_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (selectedRow != null)
            {
                HighlightMatch(selectedRow.Match);
            }
        }

        private void MapGeocodingManager_ErrorHandler(object sender, GeoMessageEventArgs args)
        {
            // Only Warning and Error messages are shown; any other kind is ignored.
            switch (args.MessageKind)
            {
                case GeoMessageKind.Warning:
                    GeoMessageBox.ShowWarning(args.MessageText);
                    break;

                case GeoMessageKind.Error:
                    GeoMessageBox.ShowError(args.MessageText);
                    break;
            }
        }

        private void GridViewResults_RowClick(object sender, DevExpress.XtraGrid.Views.Grid.RowClickEventArgs e)
        {
            // A left double-click highlights the row tracked through focus changes; other clicks
            // and buttons do nothing here.
            if (e.Clicks == 2 && e.Button == System.Windows.Forms.MouseButtons.Left && selectedRow != null)
            {
                HighlightMatch(selectedRow.Match);
            }
        }

        #endregion
    }
}
