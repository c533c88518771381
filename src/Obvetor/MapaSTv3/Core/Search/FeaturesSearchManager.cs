using System;
using System.Linq;
using System.Collections.Generic;
using ThinkGeo.MapSuite.Core;
using Obvetor.Geo.Common;
using Obvetor.Geo.Common.Search;
using Obvetor.MapaSTv3.Core.Overlays;
using Obvetor.MapaSTv3.Core.Layers;
using Obvetor.MapaSTv3.Core.Framework;
using Obvetor.MapaSTv3.Core.Sources;
using Obvetor.MapaSTv3.Core.Helpers;
using Obvetor.MapaSTv3.Core.EqualityComparers;
using System.Xml.Linq;
using Obvetor.Geo.Common.Serialization;

namespace Obvetor.MapaSTv3.Core.Search
{
    /// <summary>
    /// Finds features of visible layers by attribute value, by spatial relation to a shape, or by
    /// distance to shapes, and saves the pixel radius and match limit to XML.
    /// </summary>
    public class FeaturesSearchManager : IXmlSerializable
    {
        public event GeoMessageEventHandler MessageExhibit;

        private LayerOverlayManager overlaysManager;

        /// <summary>
        /// The radius is in screen pixels, not map units. Each nearby search converts it to metres
        /// using the current extent and screen size.
        /// </summary>
        private int featuresSearchRadius = 20;
        /// <summary>
        /// The limit applies to each layer and shape pair on its own, so a search over several
        /// shapes or layers can return more matches than this in total.
        /// </summary>
        private int featuresSearchLimit = 30;

        public FeaturesSearchManager(LayerOverlayManager overlaysManager) 
        {
            this.overlaysManager = overlaysManager;
        }

        /// <summary>
        /// Odległość od punktu płaszczyzny mapy, której przekroczenie przekreśla szansę na wyszukanie obiektu warstwy mapy (w pixelach).
        /// </summary>
        /// <remarks>
        /// Wyszukanie obiektu warstwy mapy po wskazaniu punktu płaszczyzny mapy odbywa się z wykorzystaniem numerycznej bufora, którego promień wyznaczany jest przez
        /// ilość pixeli. W opisie pewnym nadużyciem jest stwierdzenie, że chodzi dosłownie o odległość od punktu (środka bufora), gdyż bufor ma kształt koła
        /// i chodzi o promień, nie o odległość.
        /// </remarks>
        public int FeaturesSearchRadius
        {
            get { return featuresSearchRadius; }
            set { featuresSearchRadius = value; }
        }

        /// <summary>
        /// Maksymalna ilość obiektów przeprowadzanych na wynik wyszukiwania na pojedynczym wskazaniu
        /// </summary>
        public int FeaturesSearchLimit
        {
            get { return featuresSearchLimit; }
            set { featuresSearchLimit = value; }
        }

        public LayerOverlayManager OverlaysManager
        {
            get { return overlaysManager; }
        }

        private IEnumerable<ISearchable> GetSearchSources()
        {
            // Only visible layers with a feature source are searched. Hidden layers never
            // contribute matches.
            return overlaysManager.GetVisibleLayers<FeatureLayerWrp>(item => item.FeatureSource != null).Select((item)=>item.FeatureSource);
        }

        /// <exception cref="SearchValueFormatException">
        /// Parameter <paramref name="value"/> musi być w formacie odpowiadającym parametrowi <paramref name="searchCondition"/>,
        /// inaczej zostanie zgłoszony wyjątek typu <see cref="SearchValueFormatException". />. 
        /// </exception>
        public List<SearchMatch> FindFeatures(string value, SearchCondition searchCondition, bool caseSensitive, SearchColumnsKind searchColumnsKind, List<string> searchColumns, bool silentMode)
        {
            // Silent mode drops the handler, so warnings and errors show up only as a null result,
            // with no message.
            GeoMessageEventHandler eventMessageHandler = silentMode ? null : MessageExhibit;
            return FindFeatures(value, searchCondition, caseSensitive, searchColumnsKind, searchColumns, eventMessageHandler);
        }

        /// <exception cref="SearchValueFormatException">
        /// Parameter <paramref name="value"/> musi być w formacie odpowiadającym parametrowi <paramref name="searchCondition"/>,
        /// inaczej zostanie zgłoszony wyjątek typu <see cref="SearchValueFormatException"/>. 
        /// </exception>
        public List<SearchMatch> FindFeatures(string value, SearchCondition searchCondition, bool caseSensitive, SearchColumnsKind searchColumnsKind, List<string> searchColumns, GeoMessageEventHandler externalMessageHandler)
        {
            var searchSources = GetSearchSources();
            return FindFeatures(searchSources, value, searchCondition, caseSensitive, searchColumnsKind, searchColumns, externalMessageHandler);    
        }

        /// <exception cref="SearchValueFormatException">
        /// Parameter <paramref name="value"/> musi być w formacie odpowiadającym parametrowi <paramref name="searchCondition"/>,
        /// inaczej zostanie zgłoszony wyjątek typu <see cref="SearchValueFormatException"/>. 
        /// </exception>
        public List<SearchMatch> FindFeatures(IEnumerable<ISearchable> searchSources, string value, SearchCondition searchCondition, bool caseSensitive, SearchColumnsKind searchColumnsKind, List<string> searchColumns, bool silentMode)
        {
            var externalMessageHandler = silentMode ? null : MessageExhibit;
            return FindFeatures(searchSources, value, searchCondition, caseSensitive, searchColumnsKind, searchColumns, externalMessageHandler);    
        }

        /// <exception cref="SearchValueFormatException">
        /// Parameter <paramref name="value"/> musi być w formacie odpowiadającym parametrowi <paramref name="searchCondition"/>,
        /// inaczej zostanie zgłoszony wyjątek typu <see cref="SearchValueFormatException"/>. 
        /// </exception>
        public List<SearchMatch> FindFeatures(IEnumerable<ISearchable> searchSources, string value, SearchCondition searchCondition, bool caseSensitive, SearchColumnsKind searchColumnsKind, List<string> searchColumns, GeoMessageEventHandler externalMessageHandler)
        {
            // A null result means the search did not run or failed. An empty list means it ran and
            // found nothing, so callers must handle both.
            if (searchSources == null || !searchSources.Any())
            {
                HandleMessage(externalMessageHandler, GeoMessageKind.Warning, "Nie wykryto źródeł wyszukiwania");
                return null;
            }

            if (!searchCondition.IsValidCondition(value))
            {
                HandleMessage(externalMessageHandler, GeoMessageKind.Warning, "Nieprawidłowy format wyszukiwanej wartości.");
                return null;
            }

            SearchEngine searchEngine = new SearchEngine();
            searchEngine.Sources.AddRange(searchSources);

            try
            {
                // Busy appearance is reset in finally, so it returns to normal even when an
                // exception propagates.
                CoreFramework.BackgroundOpertationManager.BusyAppearance = true;
                return searchEngine.Search(value, searchCondition, caseSensitive, searchColumnsKind, searchColumns);
            }
            catch (SearchValueFormatException exception)
            {
                // Format errors in the value or in a column are reported through the handler and
                // turned into null.
                CoreFramework.Logger.Error(exception);
                HandleMessage(externalMessageHandler, GeoMessageKind.Error, exception.Message);
                return null;
            }
            catch (FeatureSourceColumnFormatException exception)
            {
                CoreFramework.Logger.Error(exception);
                HandleMessage(externalMessageHandler, GeoMessageKind.Error, exception.Message);
                return null;
            }
            catch (Exception exception)
            {
                // Any other exception is logged here and passed on to the caller.
                CoreFramework.Logger.Error(exception);
                throw exception;
            }
            finally
            {
                CoreFramework.BackgroundOpertationManager.BusyAppearance = false;
            }

        }

        /// <summary>
        /// Wyszukiwanie wszystkich obiektów geometrycznych warstw, których geometria zawiera kształt za pomocą którego zdefiniowano operację wyszukiwania.
        /// </summary>
        public IEnumerable<SearchMatch> FindFeaturesAffectedByShape(BaseShape targetShape, IEnumerable<FeatureLayerWrp> featureLayers, SpatialMode spatialMode, bool spatialModeNegation)
        {
            var searchMatches = new List<SearchMatch>();

            foreach (var featureLayer in featureLayers)
            {
                // With negation, the result is every feature of the layer except the matches.
                // Features from the two queries are compared with FeatureEqualityComparer, not by
                // reference.
                IEnumerable<Feature> features = featureLayer.FeatureSource.GetFeaturesAffectedByShape(targetShape, spatialMode);
                if (spatialModeNegation)
                {
                    features = featureLayer.FeatureSource.GetAllFeatures().Except(features, FeatureEqualityComparer.Comparer);
                }

                // These matches carry no column names.
                searchMatches.AddRange(features.Select((item)=>new SearchMatch(item, featureLayer)));
            }

            return searchMatches;    
        }

        /// <summary>
        /// Wyszukiwanie obiektów geometrycznych, które znajdują się w wyznaczonej odległości od obiektów typu <see cref="ThinkGeo.MapSuite.Core.BaseShape"/> przekazanych w parametrze <paramref name="shapes"/>. 
        /// </summary>
        /// <param name="featuresCount">
        /// Ilość znalezionych obiektów geometrycznych nie może przekraczać <see cref="FeaturesSearchLimit"/>. Jeśli cechy spełniające kryteria odległościowe co
        /// przekraczają tę wartość zostaną pominięte. Kryterium tego samego obiektu spełnionego przez obiekty różnych warstw nie ma znaczenia.
        /// </param>
        public List<SearchMatch> FindFeaturesNearbyShapes(IEnumerable<BaseShape> shapes, IEnumerable<FeatureLayerWrp> featureLayers, GeoWorldParams worldParams)
        {
            return FindFeaturesNearbyShapes(shapes, featureLayers, featuresSearchLimit, worldParams);
        }

        /// <summary>
        /// Wyszukiwanie obiektów geometrycznych, które znajdują się w wyznaczonej odległości od obiektów typu <see cref="ThinkGeo.MapSuite.Core.BaseShape"/> przekazanych w parametrze <paramref name="shapes"/>. 
        /// </summary>
        /// <param name="featuresCount">
        /// Ilość znalezionych obiektów geometrycznych nie może przekraczać <see cref="FeaturesSearchLimit"/>. Jeśli cechy spełniające kryteria odległościowe co
        /// przekraczają tę wartość zostaną pominięte. Kryterium tego samego obiektu spełnionego przez obiekty różnych warstw nie ma znaczenia.
        /// </param>
        public List<SearchMatch> FindFeaturesNearbyShapes(IEnumerable<BaseShape> shapes, IEnumerable<FeatureLayerWrp> featureLayers, int? featuresCount, GeoWorldParams worldParams)
        {

            // Converts the pixel radius to metres at the current scale. At 5 m per pixel, the
            // default 20 px gives 100 m.
            var searchDistanceInMeters = GeoHelper.GetMapDistance(featuresSearchRadius, worldParams.WorldExtent, worldParams.ScreenWidth, worldParams.ScreenHeight, worldParams.GeographyUnit, DistanceUnitEx.Meter);
            // Layers are first narrowed to those holding a shape within that distance.
            var overlaysLayersContainingShapes = overlaysManager.GetLayersContainingShapes(shapes, featureLayers, searchDistanceInMeters, worldParams.GeographyUnit).OfType<FeatureLayerWrp>();
            return FindFeaturesNearbyShapesCore(shapes, overlaysLayersContainingShapes, featuresCount, searchDistanceInMeters, worldParams.GeographyUnit);
        }

        protected List<SearchMatch> FindFeaturesNearbyShapesCore(IEnumerable<BaseShape> shapes, IEnumerable<FeatureLayerWrp> featureLayers, int? featuresCount, double searchDistanceInMeters, GeographyUnitEx geographyUnit)
        {
            List<SearchMatch> searchMatches = new List<SearchMatch>();
            foreach (var layer in featureLayers)
            {
                foreach (var shape in shapes)
                {
                    try
                    {
                        // Features are requested with their column values: the matches' callers
                        // show them (information panel, tool tips, the SiS menus' names).
                        var features = layer.FeatureSource.GetFeaturesWithinDistanceOf(shape, geographyUnit, DistanceUnitEx.Meter, searchDistanceInMeters, ReturningColumnsType.AllColumns);
                        if (features.Any())
                        {
                            // Sorting nearest first makes Take keep the closest features. A null
                            // count means no limit.
                            var featuresWithDistance = features.OrderBy((item)=>item.GetShape().GetDistanceTo(shape, (GeographyUnit)geographyUnit, DistanceUnit.Meter));
                            IEnumerable<Feature> limitedFeatures = featuresWithDistance;
                            if (featuresCount != null) limitedFeatures = featuresWithDistance.Take(featuresCount.Value);
                            var layerMatches = limitedFeatures.Select((item)=>new SearchMatch(item, layer, layer.ColumnsVisibility[FeatureLayerColumnsVisibilityScope.Informations]));
                            searchMatches.AddRange(layerMatches);
                        }    
                    }
                    catch (Exception ex)
                    {
                        // A failure for one layer and shape is logged and skipped, so the loop
                        // continues and may return a partial list.
                        CoreFramework.Logger.Error(ex);                        
                    }
                }
            }

            return searchMatches;    
        }

        public void WriteXml(XElement xmlElement)
        {
            xmlElement.Add(new XElement("featuresSearchRadius", featuresSearchRadius));
            xmlElement.Add(new XElement("featuresSearchLimit", featuresSearchLimit));
        }

        /// <summary>
        /// The radius element must be present. The limit element is optional, and when it is absent
        /// the current value (30 by default) is kept.
        /// </summary>
        public void ReadXml(XElement xmlElement)
        {
            featuresSearchRadius = int.Parse(xmlElement.Element("featuresSearchRadius").Value);
            var featuresSearchLimitElement = xmlElement.Element("featuresSearchLimit");
            if (featuresSearchLimitElement != null)
            {
                featuresSearchLimit = int.Parse(featuresSearchLimitElement.Value);
            }
        }

        protected virtual void OnMessageExhibit(GeoMessageEventArgs args)
        {
            if (MessageExhibit != null) MessageExhibit(this, args);    
        }

        private void HandleMessage(GeoMessageEventHandler messageHandler, GeoMessageKind messageKind, string messageText)
        {
            // A null handler means no message is raised.
            if (messageHandler != null) messageHandler(this, new GeoMessageEventArgs(messageKind, messageText));
        }

    }
}
