/*
 * Kinds of map interaction: none, centring, coordinate copying, navigation, route start and stop
 * points, distance measuring, feature selection, feature editing and WMS info.
 */
namespace Obvetor.MapaSTv3.Gui.Controls.Map
{
    public enum MapInteractionActivity
    {
        None,

        CenterMap,

        CoordsCopy,

        Navigate,

        RouteStartPointSet,

        RouteStopPointSet,

        DistanceMeasure,

        FeaturesBoundByDrawingArea,

        FeaturesBoundByFeatureArea,

        FeaturesEditAdd,

        FeaturesEditModify,

        FeaturesEditRemove,

        FeaturesEditCopy,

        WmsInfo
    }
}
