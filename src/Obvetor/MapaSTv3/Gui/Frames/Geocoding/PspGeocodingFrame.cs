/*
 * Runs an address search inside a tool frame and shows the matches on the map. A chain of look-up
 * combos (region, district, municipality, locality, street) plus a building-number box form the
 * query. FindMatches reads them into a GeoAddress, strips the road-type word and a trailing
 * parenthetical from the street name, and passes it to the geocoding manager. The returned matches
 * fill the shared rows list bound to the grid. The focused row becomes selectedRow, which drives
 * the OK button, highlighting and SelectedMatch. GeocodingManager and HighlightLayer are not set
 * here and must be assigned before searching or highlighting.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Obvetor.Geo.Common;
using DevExpress.XtraEditors;
using Obvetor.MapaSTv3.Core.Geocoding;
using ThinkGeo.MapSuite.Core;
using Obvetor.Geo.Common.Geocode;
using Obvetor.ObraTix.LookUpManager;
using Obvetor.ObraTix.Model.Entities.Dictionaries;
using static Obvetor.ObraTix.Framework;
using Obvetor.Geo.Gui.Dialogs;
using Obvetor.MapaSTv3.Gui.Frames.Common;
using Obvetor.MapaSTv3.Gui.Controls.Map;
using Obvetor.MapaSTv3.Core.Layers;
using DevExpress.XtraBars;

namespace Obvetor.MapaSTv3.Gui.Frames.Geocoding
{
    public partial class GalneniaGeocodingFrame : GeoToolFrame
    {
        /// <summary>
        /// Called by FindMatches without a null check, so a caller must set GeocodingManager before
        /// any search runs.
        /// </summary>
        MapGeocodingManager geocodingManager;
        /// <summary>
        /// Target of every HighlightMatch call; it must be set before a result is highlighted or
        /// accepted.
        /// </summary>
        HighlightLayerWrp highlightLayer;
        /// <summary>
        /// The match under the grid's focused row, or null when the grid is empty; it drives the OK
        /// button, highlighting and SelectedMatch.
        /// </summary>
        GeocoderMatchGridRow selectedRow;
        /// <summary>
        /// When true, the OK handler neither highlights nor closes the parent form, so a caller can
        /// read SelectedMatch instead.
        /// </summary>
        bool selectionMode;
        ADMLookUpManager admLookUp;

        /// <summary>
        /// This same list instance stays the grid's data source, so it is only cleared and
        /// refilled, followed by RefreshDataSource.
        /// </summary>
        List<GeocoderMatchGridRow> rows = new List<GeocoderMatchGridRow>();

        #region Constructors

        public GalneniaGeocodingFrame()
        {
            InitializeComponent();

            // The search button from the auxiliary menu is shown on the frame's menu bar.
            AppendLinks(GeoToolFrameLinkContainer.MenuBar, auxMenuBarItems.LinksPersistInfo.Cast<LinkPersistInfo>());

            // Binds the grid to the list once; later loads change the list's contents and never
            // replace it.
            gridResults.DataSource = rows;

            // Goes through the property setter so the OK button starts disabled, since no row is
            // selected yet.
            this.SelectionMode = false;

            this.ButtonOkClick += new EventHandler(PspGeocodingFrame_ButtonOkClick);

            //inicjalizacja obiektu ADMLookUp;
            this.admLookUp = new ADMLookUpManager(LoggedUser.OU.ADMElement.GetCountry());

            // SubMunicipality (a village) and City both map to the locality combo, so either level can fill it.
            this.admLookUp.Add(ADMLevel.Region, cmbAdministrativeArea);
            // Each combo is registered for the administrative level whose names it lists.
            this.admLookUp.Add(ADMLevel.District, cmbSubadministrativeArea);
            this.admLookUp.Add(ADMLevel.Municipality, cmbMunicipality);
            this.admLookUp.Add(ADMLevel.SubMunicipality, cmbLocality);
            this.admLookUp.Add(ADMLevel.City, cmbLocality);
            this.admLookUp.Add(ADMLevel.Street, cmbRoad);

            // The bindings link combos by control Name into one chain, Region → District →
            // Municipality → Locality → Street, so each child's items follow its parent's choice.
            this.admLookUp.BindChildToParent(this.cmbSubadministrativeArea.Name, this.cmbAdministrativeArea.Name);
            this.admLookUp.BindChildToParent(this.cmbMunicipality.Name, this.cmbSubadministrativeArea.Name);
            this.admLookUp.BindChildToParent(this.cmbLocality.Name, this.cmbMunicipality.Name);
            this.admLookUp.BindChildToParent(this.cmbRoad.Name, this.cmbLocality.Name);

            // Controls are registered and bound before the structure is loaded, so the loaded data
            // reaches every linked combo.
            this.admLookUp.InitializeControls(false);
            this.admLookUp.LoadStructure(LoggedUser.OU.ADMElement);
        }

        #endregion

        #region Public members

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
            // Null when nothing is selected; in selection mode this is how a caller reads the
            // chosen match.
            get { return selectedRow == null ? null : selectedRow.Match; }
        }

        public bool SelectionMode
        {
            get
            {
                return selectionMode;
            }
            set
            {
                selectionMode = value;

                // Re-evaluates OK availability: it is enabled only while a result row is selected.
                this.BtnOkSettings.Enabled = (selectedRow != null);
            }
        }

        public bool InputFieldsVisible
        {
            get { return layoutControlGroupInput.Visibility == DevExpress.XtraLayout.Utils.LayoutVisibility.Always; }
            set
            {
                // Hiding the query group also hides the search button, so a frame fed only by
                // LoadMatchList offers no search.
                layoutControlGroupInput.Visibility =
                    value
                    ? DevExpress.XtraLayout.Utils.LayoutVisibility.Always
                    : DevExpress.XtraLayout.Utils.LayoutVisibility.Never;

                btnAddressFind.Visibility =
                    value
                    ? DevExpress.XtraBars.BarItemVisibility.Always
                    : DevExpress.XtraBars.BarItemVisibility.Never;
            }
        }

        #endregion

        #region Public methods

        /// <summary>
        /// Replaces the grid contents with the given matches and shows the notice bar only for a
        /// non-empty notice. A null list just empties the grid.
        /// </summary>
        public void LoadMatchList(List<GeocoderMatch> matchList, string notice)
        {
            rows.Clear();

            // With an empty or null notice the bar is hidden and the label keeps its earlier text.
            if (!string.IsNullOrEmpty(notice))
            {
                this.labelControlNotice.Text = notice;
                this.layoutControlItemNotice.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
            }
            else
            {
                this.layoutControlItemNotice.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            }

            if (matchList != null)
            {
                rows.AddRange(matchList.Select<GeocoderMatch, GeocoderMatchGridRow>(item => new GeocoderMatchGridRow(item)));

                gridResults.RefreshDataSource();
                RefreshSelectedRow();

                // With exactly one match it is highlighted at once, without a click.
                if (rows.Count == 1 && selectedRow != null)
                {
                    HighlightMatch(selectedRow.Match);
                }
            }
            else
            {
                gridResults.RefreshDataSource();
                RefreshSelectedRow();
                // Only the null-list path sets the OK button here; with an empty grid selectedRow
                // is null, so OK ends up disabled.
                this.BtnOkSettings.Enabled = (selectedRow != null);
            }
        }

        /// <summary>
        /// Fills the query fields from an address. The street text is taken from the matching
        /// road-combo item, so a dictionary name with a road-type prefix is used where one fits.
        /// </summary>
        public void LoadGeoAddress(GeoAddress address)
        {
            cmbAdministrativeArea.Text = address.AdministrativeAreaName;
            cmbSubadministrativeArea.Text = address.SubadministrativeAreaName;
            cmbMunicipality.Text = address.MunicipalityName;
            cmbLocality.Text = address.LocalityName;
            txtBuildingNumber.Text = address.BuildingNumber;

            // Runs after the locality text is set and before the road items are searched, so the
            // road combo lists that locality's streets.
            admLookUp.CheckVirtualADM(cmbLocality);

            bool fround = false;

            if (!string.IsNullOrEmpty(address.RoadName))
            {
                // Case-insensitive substring match of the road name against every road-combo item.
                var matchingRoads =
                    from object s in cmbRoad.Properties.Items
                    where s.ToString().ToLower().Contains(address.RoadName.ToLower())
                    select s;

                if (matchingRoads.Count() > 0)
                {
                    foreach (object res in matchingRoads)
                    {
                        string value = res.ToString();

                        // Example: road "Długa" and item "ul. Długa": lengths 9 and 5 differ by 4,
                        // which is within 5, so the text becomes the item's subtype name or its
                        // prefix up to the first space plus "Długa", giving "ul. Długa".
                        if (value.Length == address.RoadName.Length)
                        {
                            cmbRoad.Text = address.RoadName;
                            fround = true;
                            break;
                        }
                        else if (value.Length - address.RoadName.Length <= 5)
                        {
                            if (res is ADM && (res as ADM).AdmSubTypeName != null)
                            {
                                cmbRoad.Text = (res as ADM).AdmSubTypeName.Name + " " + address.RoadName;
                            }
                            else
                            {
                                // If the item has no space, IndexOf gives -1, the substring is
                                // empty, and the text is the road name alone.
                                cmbRoad.Text = value.Substring(0, value.IndexOf(" ") + 1) + address.RoadName;
                            }

                            fround = true;
                            break;
                        }
                        else if (value.Contains("(") && value.Contains(")"))
                        {
                            // Example: "ul. Marszałkowska (Śródmieście)" is cut to "ul.
                            // Marszałkowska" and compared again below; its 4-character difference
                            // then yields "ul. Marszałkowska".
                            value = value.Substring(0, value.IndexOf("(")).Trim();
                        }

                        if (value.Length == address.RoadName.Length)
                        {
                            cmbRoad.Text = address.RoadName;
                            fround = true;
                            break;
                        }
                        else if (value.Length - address.RoadName.Length <= 5)
                        {
                            if (res is ADM && (res as ADM).AdmSubTypeName != null)
                            {
                                cmbRoad.Text = (res as ADM).AdmSubTypeName.Name + " " + address.RoadName;
                            }
                            else
                            {
                                cmbRoad.Text = value.Substring(0, value.IndexOf(" ") + 1) + address.RoadName;
                            }

                            fround = true;
                            break;
                        }
                    }
                }
            }

            // When no item fits, or the address has no road name, the raw road name is written
            // as-is.
            if (!fround)
            {
                cmbRoad.Text = address.RoadName;
            }

            admLookUp.CheckVirtualADM(cmbRoad);
        }

        #endregion

        #region Protected members

        protected override void RestoreDefaultSize()
        {
            // Matches the frame's designed 550×350 size.
            this.ParentForm.ClientSize = new System.Drawing.Size(550, 350);
        }

        protected override void ExecuteActionCore(GeoFrameAction action)
        {
            switch (action)
            {
                case GeoFrameAction.Accept:
                    // Pressing Enter in the street or number box with no result selected runs a
                    // search instead of accepting the frame.
                    if (selectedRow == null && (cmbRoad.ContainsFocus || txtBuildingNumber.ContainsFocus))
                    {
                        FindMatches();
                    }
                    else
                    {
                        base.ExecuteActionCore(action);
                    }
                    break;

                default:
                    base.ExecuteActionCore(action);
                    break;
            }
        }

        #endregion

        #region Private members

        private void RefreshSelectedRow()
        {
            if (rows.Any())
            {
                // Maps the focused view row to its index in rows; sorting can make the two differ.
                int rowIndex = gridViewResults.GetDataSourceRowIndex(gridViewResults.FocusedRowHandle);
                // A negative index, meaning no real data row is focused, leaves selectedRow at its
                // previous value.
                if (rowIndex >= 0)
                {
                    selectedRow = rows[rowIndex];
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
            
            // Names are read from the look-up's selections, not from the combo text.
            var levels = this.admLookUp.SelectedItemsNames;

            address.AdministrativeAreaName = levels[ADMLevel.Region];
            address.SubadministrativeAreaName = levels[ADMLevel.District];
            address.MunicipalityName = levels[ADMLevel.Municipality];
            // The locality is read from City, which the look-up fills for a town and a village alike.
            address.LocalityName = levels[ADMLevel.City];
            address.RoadName = levels[ADMLevel.Street];
            address.BuildingNumber = txtBuildingNumber.Text;

            // Example: "ul. Długa (Mokotów)" splits into three words; a single word skips the
            // cleanup.
            string[] parts = address.RoadName
                .Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);

            if (parts.Length > 1)
            {
                //Wyodrębnianie rodzaju drogi ze słownika lub bezpośrednio na podstawie wprowadzonego przez użytkownika tekstu
                ADM roadType = this.admLookUp.LowestSelectedADMId == null ? null : Obvetor.ObraTix.Framework.ADMDictionaryFramework.GetADM(this.admLookUp.LowestSelectedADMId.Value);

                if (roadType != null && roadType.AdmLevel == ADMLevel.Street && roadType.AdmSubTypeName != null)
                {
                    // Only the first word is stripped, and it is lower-cased in either branch:
                    // "ul." with subtype "ul." becomes empty.
                    parts[0] = parts[0].ToLower().Replace(roadType.AdmSubTypeName.Name.ToLower(), string.Empty).Trim();
                }
                else
                {
                    var sd = ObraTix.Framework.GenericDictionaryFramework.GetAllValuesByDictionaryId((long)DictionaryConstants.CAT_ADM_ATTRIBUTES);

                    foreach (var item in sd)
                    {
                        parts[0] = parts[0].ToLower().Replace(item.Name.ToLower(), string.Empty).Trim();
                    }
                }

                // A last word wrapped in parentheses is dropped; a parenthetical with spaces spans
                // several words and is kept.
                if (parts[parts.Length - 1].StartsWith("(") && parts[parts.Length - 1].EndsWith(")"))
                {
                    parts[parts.Length - 1] = string.Empty;
                }

                // Joining emptied parts leaves extra spaces, which Trim removes at the ends: "
                // Długa " gives "Długa".
                address.RoadName = string.Join(" ", parts).Trim();
            }

            string notice = string.Empty;

            // Warnings and errors raised during geocoding reach the user through the handler; the
            // notice returned is shown over the results.
            List<GeocoderMatch> matchList = geocodingManager.Geocode(address,
                new GeoMessageEventHandler(MapGeocodingManager_ErrorHandler), out notice);

            LoadMatchList(matchList, notice);
        }

        private void HighlightMatch(GeocoderMatch match)
        {
            // With both address and location the shape is highlighted as a feature carrying the
            // address's column values; otherwise only the bare shape is passed.
            if (match.Address != null && match.Location != null)
            {
                highlightLayer.Highlight(new Feature[] { match.Location.GetFeature(match.Address.ToColumnValues()) }, false, true);
            }
            else
            {
                highlightLayer.Highlight(new BaseShape[] { match.Location }, false, true);
            }
        }

        #endregion

        #region PspGeocodingFrame Events

        private void PspGeocodingFrame_ButtonOkClick(object sender, EventArgs e)
        {
            // Outside selection mode, OK highlights the chosen match and closes the host form; in
            // selection mode the form is left open.
            if (!selectionMode && selectedRow != null && selectedRow.Match != null)
            {
                HighlightMatch(selectedRow.Match);

                this.ParentForm.Close();
            }
        }

        #endregion

        #region GridViewResults Events

        private void GridViewResults_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            RefreshSelectedRow();
            // Focus moves also follow a reload, so the OK button tracks the current selection.
            this.BtnOkSettings.Enabled = (selectedRow != null);
        }

        #endregion

        #region Geocde events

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
            // Only warnings and errors show a message box; other message kinds are ignored.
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

        #endregion

        private void GridViewResults_RowClick(object sender, DevExpress.XtraGrid.Views.Grid.RowClickEventArgs e)
        {
            // A left double-click highlights the selected match; selectedRow is already set by the
            // focus change the first click causes.
            if (e.Clicks == 2 && e.Button== MouseButtons.Left && selectedRow != null)
            {
                HighlightMatch(selectedRow.Match);
            }
        }
    }
}
