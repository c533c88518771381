/*
 * Carries out map requests that arrive through the communication service: listing layers of a
 * given kind, clearing a layer, loading features by identifier, drawing an incident at supplied
 * coordinates, routing, service areas, address and milestone lookups, and highlighting shapes
 * given as a TERYT address, WKT, WKB, GeoJSON or MLP XML. Arguments arrive as Object and are cast
 * or converted inside each handler, so the caller must box exactly the types each handler expects.
 * Most handlers begin by resetting the shared pendingMapShowObject field. The SPA, WKT, WKB and
 * GeoJSON handlers instead store their request in that field and return while the window is
 * minimized, so it holds only the most recent deferred request. Feature-based handlers add ids to
 * a layer's filter and call ReloadFeatures, while shape-based handlers build a Feature with an ID
 * column and a description column and pass that column name to the highlight layer.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using Obvetor.Geo.Common;
using Obvetor.Geo.Common.Threading;
using Obvetor.Geo.Mlp;
using Obvetor.Geo.Gui.Dialogs;
using Obvetor.Geo.Gui;
using Obvetor.Geo.Gui.Controls;
using ThinkGeo.MapSuite.Core;
using Obvetor.ObraTix.GUIFramework;
using Obvetor.MapaSTv3.Gui;
using Obvetor.MapaSTv3.Core;
using Obvetor.MapaSTv3.CommunicationService;
using Obvetor.MapaSTv3.Core.Layers;
using Obvetor.MapaSTv3.Core.Sources;
using Obvetor.MapaSTv3.Core.Sources.Filters;
using Obvetor.MapaSTv3.Gui.Forms;
using Obvetor.MapaSTv3.Gui.Controls.Map;
using Obvetor.MapaSTv3.Core.Helpers;
using Obvetor.Geo.Common.Projection;
using Obvetor.MapaSTv3.Core.Projection;
using Obvetor.MapaSTv3.Core.Geocoding;
using System.Globalization;
using Obvetor.MapaSTv3.Core.Framework;
using Obvetor.MapaSTv3.Core.Mlp;
using Obvetor.MapaSTv3.Core.Mlp.Converters;

namespace Obvetor.MapaSTv3
{
    /// <summary>
    /// Klasa reprezentuje okno główne aplikacji mapowej
    /// </summary>
    public partial class MapMainForm : MainForm, IMainGeoForm, IBackgroundOperationSupporter
    {
        #region Metody prywatne

        #region Uchwyty przyszłych wywołań

        /// <summary>
        /// Uchwyt wyszukiwania obiektów dla wskazanego rodzaju warstwy /Wcf_GetAvailableLayers
        /// </summary>
        /// <param name="layerKind">Rodzaj warstwy</param>
        /// <returns>Nazwy warstw</returns>
        private List<String> Wcf_GetAvailableLayers(SwdAppFeatureLayerKind layerKind)
        {
            // Jeżeli formularz (lub warstwa) jest w trakcie usuwania z pamięci (komunikacja wciąż działa)
            if (this.IsDisposed || this.Disposing || this.LoggingOut) return null;

            // Jeżeli uchwyt został wywołany w innym wątku, wykonaj w wątku głównym (w przypadku WCF zaskoczy tutaj)
            if (this.InvokeRequired)
                return this.Invoke(new MapCommunicationService.GetAvailableLayersEventHandler(Wcf_GetAvailableLayers), layerKind) as List<String>;
                        
            // Each supported kind maps to exactly one wrapper class. The GetType() equality check
            // below then matches only that class, so layers of a subclass are not returned.
            Type layerType = null;
            switch (layerKind)
            {
                case SwdAppFeatureLayerKind.Ou: layerType = typeof(GalneniaOuFeatureLayerWrp); break;
                case SwdAppFeatureLayerKind.Bsis: layerType = typeof(GalneniaSisFeatureLayerWrp); break;
                case SwdAppFeatureLayerKind.Reports: layerType = typeof(GalneniaRepFeatureLayerWrp); break;
                case SwdAppFeatureLayerKind.Incidents: layerType = typeof(GalneniaIncFeatureLayerWrp); break;
                case SwdAppFeatureLayerKind.CprIncidents: layerType = typeof(GalneniaIncCprFeatureLayerWrp); break;
                // Any kind without a case throws NotSupportedException. When the call was
                // marshalled through Invoke, the exception reaches the calling thread through
                // Invoke.
                default: throw new NotSupportedException(String.Concat("Brak wsparcia dla warstwy typu: ", layerKind.ToString()));
            }

            // Only layers whose feature source filter is in Identifiers mode qualify. The query is
            // lazy, so it is evaluated once by Any and again by ToList.
            var layerNames = mapViewer.OverlaysManager.GetLayers<SwdFeatureLayerWrp>()
                .Where(layer => layer.GetType() == layerType && layer.FeatureSource.Filter.Mode == SwdFilterMode.Identifiers)
                .Select(layer => layer.Name);
            
            // No matching layer yields null rather than an empty list. A disposed, disposing or
            // logging-out form also yields null, so callers must handle null.
            if (!layerNames.Any()) return null;

            return layerNames.ToList();
        }
        /// <summary>
        /// Uchwyt czyszczenia wskazanej warstwy /Wcf_ClearLayer
        /// </summary>
        /// <param name="layerName">Nazwa warstwy</param>
        private void Wcf_ClearLayer(Object layerName)
        {
            // Czy podano nazwę warstwy
            String layerNameText = layerName as String;
            // A non-string argument becomes null through the as-cast, so it is rejected with the
            // same warning as an empty name.
            if (String.IsNullOrEmpty(layerNameText))
            {
                this.ReportMessage(GeoMessageKind.Warning, "Nie można wyczyścić warstwy, ponieważ nie podano jej nazwy.");
                return;
            }

            // Dostępność warstwy
            SwdFeatureLayerWrp layer = mapViewer.OverlaysManager.GetLayers<SwdFeatureLayerWrp>(item => item.Name == layerNameText).FirstOrDefault();
            // Only the first layer whose name matches exactly (an ordinal, case-sensitive
            // comparison) is cleared. An unknown name is ignored without any message.
            if (layer != null) layer.FeatureSource.ClearFeatures();
        }
        /// <summary>
        /// Uchwyt wyszukiwania i wyświetlania obiektów na podstawie zapytania do bazy AIS /Wcf_ShowSwdFeatures
        /// </summary>
        /// <param name="swdAppFeatureLayerKind">Rodzaj warstwy</param>
        /// <param name="layerName">Nazwa warstwy</param>
        /// <param name="ids">Identyfikatory obiektów (java.lang.String)</param>
        private void Wcf_ShowSwdFeatures(Object swdAppFeatureLayerKind, Object layerName, Object ids)
        {
            // Wyzeruj Pending Object 
            pendingMapShowObject = null;

            // Lista adresów
            List<Int64> idsList = ((ids as List<String>) ?? new List<String>()).Where(item => !String.IsNullOrEmpty(item)).Distinct().Select(item => Int64.Parse(item)).ToList();

            // Czy lista zawiera jakiekolwiek elementy
            if (idsList.Count == 0)
            {
                // This is reached when ids is not a List<String> or holds only null or empty
                // strings. By contrast, ["5", "5", "", "7"] passes with the two ids 5 and 7,
                // because duplicates are removed on the text before parsing; "5" and "05" would
                // therefore both survive as 5.
                this.ReportMessage(GeoMessageKind.Warning,
                    String.Concat("Nie można wyświetlić obiektów na warstwie \"", layerName, "\", ponieważ podana lista obiektów jest pusta."));
                return;
            }

            // Czy lista nie jest zbyt duża
            if (idsList.Count > 1000)
            {
                // Exactly 1000 distinct ids are still accepted. At 1001 the request is rejected
                // before any layer is looked up or changed.
                this.ReportMessage(GeoMessageKind.Warning,
                    String.Concat("Nie można wyświetlić obiektów na warstwie \"", layerName, "\", ponieważ ich liczba przekracza 1000."));
                return;
            }

            // Dostępność warstwy
            SwdFeatureLayerWrp layer = GetSwdFeatureLayer((SwdAppFeatureLayerKind)swdAppFeatureLayerKind, (String)layerName);

            // downloadIds ends up holding the same ids in the same order as idsList. Removing each
            // id from FeaturesCoords drops coordinates stored by an earlier call such as
            // Wcf_ShowIncWithCoords, so these features no longer carry caller-supplied positions.
            List<Int64> downloadIds = new List<long>();
            foreach (Int64 id in idsList)
            {
                downloadIds.Add(id);
                layer.FeatureSource.FeaturesCoords.Remove(id);
            }

            // Włącz widoczność warstwy
            layer.Show();

            // Załaduj informacje o wymaganych obiektach oraz ustaw filtr warstwy dla wyświetlania tylko wskazanych identyfikatorów
            layer.FeatureSource.Filter.Ids.AddRange(downloadIds);
            // The ids are appended to what the filter already holds, so ids from earlier calls
            // stay in the filter. The one-shot handler is attached before ReloadFeatures so that
            // it sees the FeaturesReloaded event of this reload.
            layer.FeatureSource.FeaturesReloaded += new EventHandler<SwdFeaturesModifiedEventArgs>(Wcf_FirstSwdFeaturesLoad);
            layer.FeatureSource.ReloadFeatures(downloadIds);
            
        }
        /// <summary>
        /// Handles the FeaturesReloaded event raised after the reload started by
        /// Wcf_ShowSwdFeatures. It refreshes the object list for the layer and, for device layers,
        /// the GPS grid, and then detaches itself from the source.
        /// </summary>
        private void Wcf_FirstSwdFeaturesLoad(object sender, SwdFeaturesModifiedEventArgs e)
        {
            SwdFeatureSourceWrp featureSource = sender as SwdFeatureSourceWrp;
            // Nothing is refreshed once the viewer or the source has been disposed, when the
            // sender is not a SwdFeatureSourceWrp, or when the source no longer has a layer.
            if (mapViewer.IsDisposed || featureSource == null || featureSource.IsDisposed || featureSource.FeatureLayer == null) return;
            
            // Odśwież listę obiektów                
            if (featureSource.FeatureLayer != null)
                RefreshFeaturesManager(new List<FeatureLayerWrp>{featureSource.FeatureLayer});
            // Odśwież listę urządzeń
            if (featureSource.FeatureLayer is SisFeatureLayerWrp)
            {
                // RefreshGpsGrid takes a list of SisFeatureLayerWrp, so the layer is downcast and
                // wrapped in a one-element list.
                var layers = new List<SisFeatureLayerWrp>();
                layers.Add(featureSource.FeatureLayer as SisFeatureLayerWrp);
                RefreshGpsGrid(layers);
            }
            // Removing a freshly created delegate works because delegates compare equal by target
            // and method. This detaches the instance added in Wcf_ShowSwdFeatures, so later
            // reloads of the same source do not refresh the lists again.
            featureSource.FeaturesReloaded -= new EventHandler<SwdFeaturesModifiedEventArgs>(Wcf_FirstSwdFeaturesLoad);
        }

        /// <summary>
        /// Uchwyt pobrania i wyświetlenia zdarzenia na podstawie zapytania do bazy AIS /Wcf_ShowIncWithCoords
        /// </summary>
        /// <param name="layerName">Nazwa warstwy</param>
        /// <param name="id">Identyfikator zdarzenia (java.lang.String)</param>
        /// <param name="point">Współrzędne (ThinkGeo.MapSuite.Core.PointShape)</param>
        private void Wcf_ShowIncWithCoords(Object layerName, Object id, Object point)
        {
            // Wyzeruj Pending Object 
            pendingMapShowObject = null;

            // Czy podano identyfikator
            String stringId = (String)id;
            // The id must arrive as a String. Null or empty text produces a warning, and any other
            // text must parse as Int64 a few steps below.
            if (String.IsNullOrEmpty(stringId))
            {
                this.ReportMessage(GeoMessageKind.Warning, "Nie można wyświetlić zdarzenia, ponieważ nie podano prawidłowego identyfikatora.");
                return;
            }

            // Dostępność warstwy
            SwdFeatureLayerWrp layer = GetSwdFeatureLayer(SwdAppFeatureLayerKind.Incidents, (String)layerName);

            // Przygotuj identyfikator zdarzenia
            Int64 longId = Int64.Parse(stringId);
            // The single id is wrapped in a list because both the filter and ReloadFeatures take
            // id lists. The point is then stored under that id, replacing any earlier entry; a
            // point that is not a GeoPoint is stored as null.
            List<Int64> ids = new List<Int64>() { longId };

            // Ustaw współrzędne
            if (!layer.FeatureSource.FeaturesCoords.ContainsKey(longId))
                layer.FeatureSource.FeaturesCoords.Add(longId, point as GeoPoint);
            else layer.FeatureSource.FeaturesCoords[longId] = (point as GeoPoint);

            // Włącz widoczność warstwy
            layer.Show();

            // Załaduj informacje o wymaganym obiekcie oraz wymuś odświeżenie warstwy
            layer.FeatureSource.Filter.Ids.AddRange(ids);
            // Unlike Wcf_ShowSwdFeatures, no FeaturesReloaded handler is attached here, so the
            // object list and GPS grid are not refreshed by this call.
            layer.FeatureSource.ReloadFeatures(ids);
        }
        /// <summary>
        /// Uchwyt pokazania trasy /Wcf_ShowRoute
        /// </summary>
        /// <param name="startPoint">Punkt startu (ThinkGeo.MapSuite.Core.PointShape)</param>
        /// <param name="endPoint">Punkt końca (ThinkGeo.MapSuite.Core.PointShape)</param>
        private void Wcf_ShowRoute(Object startPoint, Object endPoint)
        {
            // Sprawdź, czy użytkownik posiada wymagany certyfikat
            if (CoreFramework.LoggedUser.HasCertificate(MapModule.Routing))
            {
                // Wyzeruj Pending Object 
                pendingMapShowObject = null;

                // Wyczyść ewentualnie wcześniej wyszukaną trasę
                mapViewer.RoutingManager.ClearRoutes(true, false);

                // Punkty początkowy i końcowy trasy
                PointShape startPointShape = ShapeSridConverter.DefaultConverter.Convert((startPoint as GeoPoint).ToPointShape()) as PointShape;
                // Without the Routing certificate, the whole method does nothing: the pending
                // object is not reset and no message is shown. Each point is turned into a
                // PointShape and passed through the default SRID converter, and a null result from
                // either conversion stops the search with the warning below.
                PointShape endPointShape = ShapeSridConverter.DefaultConverter.Convert((endPoint as GeoPoint).ToPointShape()) as PointShape;

                if ((startPointShape == null) || (endPointShape == null))
                {
                    // The earlier routes have already been cleared by this point, so a rejected
                    // request still leaves the map without a route.
                    ReportMessage(GeoMessageKind.Warning, String.Concat("Nie można wyznaczyć trasy.<BR>Punkty kontrolne znajdują się poza wymaganym obszarem."));
                    return;
                }

                // Wyznaczenie trasy
                mapViewer.RoutingManager.FindRoute(new Core.Routing.RoutePoints(startPointShape, endPointShape));
            }
        }
        /// <summary>
        /// Uchwyt pokazania obszaru osiągalności /Wcf_ShowServiceArea
        /// </summary>
        /// <param name="startPoint">Punkt początkowy (ThinkGeo.MapSuite.Core.PointShape)</param>
        /// <param name="timeInMinutes">Czas osiągania granicy obszaru w minutach</param>
        /// <param name="averageSpeed">Średnia szybkość przemieszczania się [km/h]</param>
        private void Wcf_ShowServiceArea(Object startPoint, Object timeInMinutes, Object averageSpeed)
        {
            // Sprawdź, czy użytkownik posiada wymagany certyfikat
            if (CoreFramework.LoggedUser.HasCertificate(MapModule.ServiceArea))
            {
                // Wyzeruj Pending Object 
                pendingMapShowObject = null;

                // Wyczyść ewentualnie wcześniej wyznaczone obszary osiągalności
                mapViewer.RoutingManager.ClearServiceAreas(false);

                // Punkt początkowy i czas osiągania granicy obszaru
                PointShape startPointShape = ShapeSridConverter.DefaultConverter.Convert((startPoint as GeoPoint).ToPointShape()) as PointShape;
                // Only a boxed Int32 produces a value here. A boxed Int64, Double or string gives
                // null and ends in the warning below.
                int? targetTime = timeInMinutes as Int32?;
                // Without the ServiceArea certificate, nothing happens. A failed point conversion
                // and a missing time both end here with the same start-point warning, after the
                // earlier service areas have been cleared.
                if ((startPointShape == null) || !targetTime.HasValue)
                {
                    ReportMessage(GeoMessageKind.Warning, String.Concat("Nie wybrano punktu startowego."));
                    return;
                }

                // Wyznaczenie obszaru osiągalności
                mapViewer.RoutingManager.FindServiceArea(startPointShape, targetTime.Value);
            }
        }
        /// <summary>
        /// Uchwyt wyszukiwania adresów /Wcf_Geocode
        /// </summary>
        /// <param name="address">Wyszukiwany adres</param>
        private void Wcf_Geocode(Object address)
        {
            // Wyzeruj Pending Object 
            pendingMapShowObject = null;

            // Wyszukaj geokodowany obiekt
            String info;
            // The address must be a GeoAddress, since any other type is passed on as null. The
            // info text returned by the geocoder is not shown to the user.
            List<GeocoderMatch> geocodingResults = mapViewer.GeocodingManager.Geocode(address as Obvetor.Geo.Common.Geocode.GeoAddress, true, out info);
            // The filtered list replaces the raw results, so only matches that survive
            // FilterMisspelled are highlighted.
            geocodingResults = mapViewer.GeocodingManager.FilterMisspelled(address as Obvetor.Geo.Common.Geocode.GeoAddress, geocodingResults);
            // When there is no match, nothing is highlighted and no message is shown.
            if (geocodingResults != null && geocodingResults.Any())
            {
                // Every match contributes its location, and one extra rectangle enclosing all the
                // matches' bounding boxes is appended. For example, three matches give four shapes
                // to highlight.
                List<BaseShape> highlightBaseShapes = geocodingResults.Select(item => item.Location).Cast<BaseShape>().ToList();
                IEnumerable<BaseShape> boundingBoxes = geocodingResults.Select(item => item.BoundingBox).Cast<BaseShape>();
                RectangleShape boundingBox = GeoHelper.GetBoundingBoxOfItems(boundingBoxes);
                highlightBaseShapes.Add(boundingBox);

                // Rozjaśnij obszar
                mapViewer.OverlaysManager.InternalOverlay.HighlightLayer.Highlight(highlightBaseShapes, false);
            }
        }
        /// <summary>
        /// Uchwyt wyszukiwania kilometrażu /Wcf_FindMilestone
        /// </summary>
        /// <param name="road">Droga</param>
        /// <param name="km">Kilometraż</param>
        private void Wcf_FindMilestone(Object road, Object km)
        {
            // Wyzeruj Pending Object 
            pendingMapShowObject = null;

            // Wyszukaj geokodowany obiekt
            String info;
            // Milestones are searched along highways only. road must be a boxed String and km a
            // boxed Double; a boxed Int32 cannot be unboxed as Double and throws
            // InvalidCastException, which is not caught in this method.
            List<GeocoderMatch> geocodingResults = mapViewer.GeocodingManager.FindMilestone(ChainageKind.Highway, (String)road, (Double)km, true, out info);
            // A null result list shows nothing at all, not even the "no results" message.
            if (geocodingResults != null)
            {
                // There are three outcomes. Info text alone gives only a warning; matches with
                // features alone are only highlighted; when both are present, both happen. An
                // empty list with empty info falls through to the "no results" message.
                if (geocodingResults.Count(m => m.Feature != null) > 0 || !String.IsNullOrEmpty(info))
                {
                   // Wyświetlenie informacji
                   if (!string.IsNullOrEmpty(info)) mapViewer.ShowMessage(GeoMessageKind.Warning, info);
                   // Rozjaśnienie odcinka
                   if (geocodingResults.Count(m => m.Feature != null) > 0)
                   {
                       IEnumerable<Feature> lineFeatures = geocodingResults
                           .Where(m => m.Feature != null).Select(m => m.Feature);
                       mapViewer.OverlaysManager.InternalOverlay.HighlightLayer.Highlight(lineFeatures, false, true, 14);
                   }
                }
                else
                {
                    // This is also reached when matches exist but none of them carries a Feature.
                    mapViewer.ShowMessage(GeoMessageKind.Information, "Wyszukiwanie nie zwróciło wyników.");                                                
                }
            }
        }
        /// <summary>
        /// Uchwyt wyszukiwania i pokazywania kształtu o wskazanym identyfikatorze i opisie na podstawie usługi OGC WCF /Wcf_GeocodeSpa
        /// </summary>
        /// <param name="id">Identyfikator kształtu</param>
        /// <param name="description">Opis kształtu</param>
        /// <param name="terytAddress">Adres w systemie TERYT</param>
        private void Wcf_GeocodeSpa(Object id, Object description, Object terytAddress)
        {
            // While the window is minimized, the request is only stored with its raw arguments,
            // overwriting any earlier deferred request, and nothing is drawn.
            if (this.WindowState == FormWindowState.Minimized)
            {
                pendingMapShowObject = new PendingMapShowObject(PendingMapShowObjectKinds.SPA, id, description, terytAddress);
                return;
            }
            try
            {
                pendingMapShowObject = null;
                // A missing id is replaced by a fresh GUID, so the feature id and the ID column
                // are never null.
                String featureId = (id != null ? id.ToString() : Guid.NewGuid().ToString());
                String featureDescription = (description != null ? description.ToString() : String.Empty);
                String info = String.Empty;
                // terytAddress must be a GeoTerytAddress, since other types are passed on as null.
                // The info text is not used.
                List<GeocoderMatch> spaGeocodingResults = mapViewer.GeocodingManager.SpaGeocode(
                    terytAddress as Obvetor.Geo.Common.Geocode.GeoTerytAddress, true, out info);
                if (spaGeocodingResults != null && spaGeocodingResults.Any())
                {
                    // Only the shape of the first match is highlighted. The id is used both as the
                    // feature Id and in the ID column, and the description goes under
                    // WCF_SPA_OPIS, the column name also passed to Highlight.
                    Feature highlightFeatures = new Feature(spaGeocodingResults[0].Shape, featureId);
                    highlightFeatures.ColumnValues.Add("ID", featureId);
                    highlightFeatures.ColumnValues.Add("WCF_SPA_OPIS", featureDescription);

                    // Rozjaśnij obszar
                    // Wyłącz wszystkie tooltipy z dodatkowych warstw (inne niż wysoczone)
                    mapViewer.OverlaysManager.InternalOverlay.HighlightLayer
                        .Highlight(new Feature[] { highlightFeatures }, false, "WCF_SPA_OPIS");
                }
            }
            catch (Exception ex)
            {
                // Any exception during geocoding or highlighting is logged and replaced by a
                // generic error message instead of propagating to the caller.
                CoreFramework.Logger.Error(ex);
                mapViewer.ShowMessage(GeoMessageKind.Error, "Nie można wyświetlić wybranego kształtu.");
            }
        }
        /// <summary>
        /// Uchwyt, wyszukiwania i pokazywania kształtu WKT o wskazanym identyfikatorze i opisie na podstawie usługi OGC WCF/Wcf_ShowWktShape
        /// </summary>
        /// <param name="id">Identyfikator kształtu</param>
        /// <param name="description">Opis kształtu</param>
        /// <param name="wkt">Kod WKT kształtu</param>
        private void Wcf_ShowWktShape(Object id, Object description, Object wkt)
        {
            // This uses the same deferral as the SPA handler, recorded with the WKT kind so the
            // raw text is kept until the window is no longer minimized.
            if (this.WindowState == FormWindowState.Minimized)
            {
                pendingMapShowObject = new PendingMapShowObject(PendingMapShowObjectKinds.WKT, id, description, wkt);
                return;
            }

            try
            {
                pendingMapShowObject = null;
                String featureId = (id != null ? id.ToString() : Guid.NewGuid().ToString());
                // A null wkt becomes an empty string, which is still passed to the Feature
                // constructor; any exception it raises is handled by the catch below.
                String featureWkt = (wkt != null ? wkt.ToString() : String.Empty);
                String featureDescription = (description != null ? description.ToString() : String.Empty);

                // The geometry is built directly from the WKT text, with the same ID and
                // description columns as the other shape handlers.
                Feature highlightFeatures = new Feature(featureWkt, featureId);
                highlightFeatures.ColumnValues.Add("ID", featureId);
                highlightFeatures.ColumnValues.Add("WCF_WKT_OPIS", featureDescription);

                // Rozjaśnij obszar
                // Wyłącz wszystkie tooltipy z dodatkowych warstw (inne niż wysoczone)
                mapViewer.OverlaysManager.InternalOverlay.HighlightLayer
                    .Highlight(new Feature[] { highlightFeatures }, false, "WCF_WKT_OPIS");
            }
            catch (Exception ex)
            {
                // Malformed WKT and highlighting failures both end here as a logged error and one
                // generic message.
                CoreFramework.Logger.Error(ex);
                mapViewer.ShowMessage(GeoMessageKind.Error, "Nie można wyświetlić wybranego kształtu.");
            }
        }
        /// <summary>
        /// Uchwyt, wyszukiwania i pokazywania kształtu WKB o wskazanym identyfikatorze i opisie na podstawie usługi OGC WCF/Wcf_ShowWkbShape
        /// </summary>
        /// <param name="id">Identyfikator kształtu</param>
        /// <param name="description">Opis kształtu</param>
        /// <param name="wkb">Kod WKB kształtu od wskazanej pozycji</param>
        private void Wcf_ShowWkbShape(Object id, Object description, Object wkb)
        {
            if (this.WindowState == FormWindowState.Minimized)
            {
                // While minimized, the WKB text is stored unconverted; the hex decoding happens
                // only when the request is actually drawn.
                pendingMapShowObject = new PendingMapShowObject(PendingMapShowObjectKinds.WKB, id, description, wkb);
                return;
            }
            try
            {
                pendingMapShowObject = null;
                String featureId = (id != null ? id.ToString() : Guid.NewGuid().ToString());
                // Each pair of hex characters becomes one byte, so "0A1F" gives {0x0A, 0x1F}. An
                // odd trailing character is dropped by the integer division, and a non-hex pair
                // makes byte.Parse throw into the catch below.
                string instringwkb = (wkb != null ? wkb.ToString() : String.Empty);
                // Konwersja HEX string do tablicy bajtów.
                byte[] featureWkb = Enumerable.Range(0,instringwkb.Length / 2).Select(x => byte.Parse(instringwkb.Substring(2 * x, 2), 
                         System.Globalization.NumberStyles.HexNumber)).ToArray();  
                String featureDescription = (description != null ? description.ToString() : String.Empty);

                // The feature is built from the decoded WKB bytes and given the same id and
                // description columns as the WKT case.
                Feature highlightFeatures = new Feature(featureWkb, featureId);
                highlightFeatures.ColumnValues.Add("ID", featureId);
                highlightFeatures.ColumnValues.Add("WCF_WKB_OPIS", featureDescription);

                // Rozjaśnij obszar
                // Wyłącz wszystkie tooltipy z dodatkowych warstw (inne niż wysoczone)
                mapViewer.OverlaysManager.InternalOverlay.HighlightLayer
                    .Highlight(new Feature[] { highlightFeatures }, false, "WCF_WKB_OPIS");
            }
            catch (Exception ex)
            {
                CoreFramework.Logger.Error(ex);
                mapViewer.ShowMessage(GeoMessageKind.Error, "Nie można wyświetlić wybranego kształtu.");
            }
        }
        /// <summary>
        /// Uchwyt wyszukiwania i pokazywania kształtu o wskazanym identyfikatorze i opisie na podstawie usługi OGC WCF /Wcf_ShowGeoJsonShape
        /// </summary>
        /// <param name="id">Identyfikator kształtu</param>
        /// <param name="description">Opis kształtu</param>
        /// <param name="geoJson">Format GeoJSON kształtu</param>
        private void Wcf_ShowGeoJsonShape(Object id, Object description, Object geoJson)
        {
            if (this.WindowState == FormWindowState.Minimized)
            {
                // This is deferred in the same way as the other shape handlers, under the GeoJSON
                // kind.
                pendingMapShowObject = new PendingMapShowObject(PendingMapShowObjectKinds.GeoJSON, id, description, geoJson);
                return;
            }

            try
            {
                pendingMapShowObject = null;
                String featureId = (id != null ? id.ToString() : Guid.NewGuid().ToString());
                String featureGeoJson = (geoJson != null ? geoJson.ToString() : String.Empty);
                String featureDescription = (description != null ? description.ToString() : String.Empty);

                // The geometry comes from the GeoJSON text, and its Id is then overwritten with
                // the supplied id or a new GUID, so any id inside the GeoJSON is not kept.
                Feature highlightFeatures = Feature.CreateFeatureFromGeoJson(featureGeoJson);
                highlightFeatures.Id = featureId;
                highlightFeatures.ColumnValues.Add("ID", featureId);
                highlightFeatures.ColumnValues.Add("WCF_GEO_JSON_OPIS", featureDescription);

                // Rozjaśnij obszar
                // Wyłącz wszystkie tooltipy z dodatkowych warstw (inne niż wysoczone)
                mapViewer.OverlaysManager.InternalOverlay.HighlightLayer
                    .Highlight(new Feature[] { highlightFeatures }, false, "WCF_GEO_JSON_OPIS");
            }
            catch (Exception ex)
            {
                CoreFramework.Logger.Error(ex);
                mapViewer.ShowMessage(GeoMessageKind.Error, "Nie można wyświetlić wybranego kształtu.");
            }
        }
        /// <summary>
        /// Uchwyt wyszukiwania i pokazywania kształtu o wskazanym identyfikatorze i opisie na podstawie usługi OGC WCF /Wcf_ShowMlpShape
        /// </summary>
        /// <param name="blinkAndDisappear">Czy kształt ma szybko zniknąć z mapy</param>
        /// <param name="description">Opis kształtu</param>
        /// <param name="xml">Opis kształtu w formacie MLP</param>
        private void Wcf_ShowMlpShape(Object blinkAndDisappear, Object description, Object xml)
        {
            try
            {
                // Unlike the SPA, WKT, WKB and GeoJSON handlers, this one is not deferred while
                // the window is minimized.
                pendingMapShowObject = null;
                // xml must be a String; any other type makes the cast throw into the catch below.
                String mlpShapeXml = (String)xml;
                MlpShape mlpShape = MlpShapeFactory.CreateShape(mlpShapeXml);
                // The converter is chosen for the concrete MLP shape type, and its output is then
                // reprojected from the SRID declared in the MLP data to EPSG 2180.
                MlpShapeConverter converter = MlpShapeConverterFactory.GetShapeConverter(mlpShape);
                BaseShape localShape = converter.Convert(mlpShape);
                localShape = ShapeSridConverter.DefaultConverter.Convert(localShape, SridRepository.GetById(mlpShape.Srid), SridRepository.EPSG_2180);

                String featureDescription = (description != null ? description.ToString() : String.Empty);

                // Pobierz adres miejsca wystąpienia zdarzenia
                if (mapViewer.GeocodingManager != null)
                {
                    // Reverse-geocodes the shape's centre point. Only the first returned address
                    // is used to extend the description, and a null or empty result leaves the
                    // description unchanged.
                    List<Obvetor.Geo.Common.Geocode.GeoAddress> eventAddress = mapViewer.GeocodingManager.Degeocode(localShape.GetCenterPoint().ToGeoPoint(), null);
                    if (eventAddress != null && eventAddress.Any())
                    {
                        // A newline separates the caller's text from the location block only when
                        // that text is non-empty.
                        featureDescription +=
                            (String.IsNullOrEmpty(featureDescription) ? String.Empty : Environment.NewLine);
                        featureDescription += String.Concat(@"lokalizacja: ", Environment.NewLine);

                        // With a locality, the text is "locality[, road]" followed, on a new line,
                        // by "(municipality[, area])" when either exists. For example, description
                        // "Alarm", locality "X", road "Y", municipality "M" and area "S" give
                        // "Alarm", "lokalizacja: ", "X, Y" and "(M, S)" on four lines.
                        if (!String.IsNullOrEmpty(eventAddress[0].LocalityName))
                        {
                            featureDescription += String.Concat(eventAddress[0].LocalityName);                                
                            if (!String.IsNullOrEmpty(eventAddress[0].RoadName))
                                featureDescription += String.Concat(", ", eventAddress[0].RoadName);
                            
                            if (!String.IsNullOrEmpty(eventAddress[0].MunicipalityName) ||
                                !String.IsNullOrEmpty(eventAddress[0].SubadministrativeAreaName))
                            {
                                featureDescription += String.Concat(Environment.NewLine, "(");
                                if (!String.IsNullOrEmpty(eventAddress[0].MunicipalityName))
                                {
                                    featureDescription += String.Concat(eventAddress[0].MunicipalityName);
                                    if (!String.IsNullOrEmpty(eventAddress[0].SubadministrativeAreaName))
                                        featureDescription += String.Concat(", ", eventAddress[0].SubadministrativeAreaName);
                                }
                                else
                                {
                                    featureDescription += String.Concat(eventAddress[0].SubadministrativeAreaName);
                                }
                                featureDescription += String.Concat(")");
                            }
                        }
                        else if(!String.IsNullOrEmpty(eventAddress[0].MunicipalityName) ||
                                !String.IsNullOrEmpty(eventAddress[0].SubadministrativeAreaName))
                        {
                            // Without a locality, the road is ignored, and the municipality and
                            // area follow the header without parentheses, for example "M, S". If
                            // all of these fields are empty, the description ends with the header
                            // alone.
                            if (!String.IsNullOrEmpty(eventAddress[0].MunicipalityName))
                            {
                                featureDescription += String.Concat(eventAddress[0].MunicipalityName);
                                if (!String.IsNullOrEmpty(eventAddress[0].SubadministrativeAreaName))
                                    featureDescription += String.Concat(", ", eventAddress[0].SubadministrativeAreaName);
                            }
                            else
                            {
                                featureDescription += String.Concat(eventAddress[0].SubadministrativeAreaName);
                            }
                        }
                    }
                }

                // The feature is built from the shape alone, and its ID column takes the MLP
                // shape's id rather than a caller-supplied one.
                Feature highlightFeatures = new Feature(localShape);
                highlightFeatures.ColumnValues.Add("ID", mlpShape.Id);
                highlightFeatures.ColumnValues.Add("WCF_MLP_OPIS", featureDescription);

                // Rozjaśnij obszar
                // tryb mrugania
                var blAndD = false;
                // Only a boxed bool switches on blink-and-disappear. Null or any other type leaves
                // it false, which is the value every other handler here passes to Highlight.
                if (blinkAndDisappear is bool) blAndD = (bool)blinkAndDisappear;
                mapViewer.OverlaysManager.InternalOverlay.HighlightLayer.Highlight(new Feature[] { highlightFeatures }, blAndD, "WCF_MLP_OPIS");
            }
            catch (Exception ex)
            {
                // XML parsing, conversion, reprojection, reverse geocoding and highlighting
                // failures all end here as a logged error and one generic message.
                CoreFramework.Logger.Error(ex);
                mapViewer.ShowMessage(GeoMessageKind.Error, "Nie można wyświetlić wybranego kształtu.");
            }
        }
        #endregion

        #endregion
    }
}
