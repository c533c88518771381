/*
 * Gives the map command numbers of XMapFrame second names, as an enum nested in XMapData. Each
 * member equals one Xcn constant and converts to the same command number. These partial classes
 * join the rest of XMapFrame and XMapData, where the constants are declared, so changing a
 * constant there also changes the matching enum value.
 */
namespace Obvetor.XACCv3.Frames
{
    public partial class XMapFrame
    {
        public partial class XMapData
        {
            /// <summary>
            /// The map command numbers (the Xcn constants of XMapFrame) under the names the map
            /// client's communication service reads them by.
            /// </summary>
            public enum CommandKinds
            {
                Heartbeat = XcnPingAsk,
                HeartbeatResponse = XcnPingReply,
                GetAvailableLayers = XcnAvailableLayersAsk,
                AvailableLayersResponse = XcnAvailableLayersReply,
                ClearLayer = XcnClearLayer,
                Geocode = XcnGeocode,
                ShowPoint = XcnShowPoint,
                ShowOu = XcnShowOu,
                ShowBsis = XcnShowBsis,
                /// <summary>
                /// The name does not follow the constant: ShowReports maps to XcnShowEWID.
                /// </summary>
                ShowReports = XcnShowEWID,
                ShowIncident = XcnShowIncident,
                ShowCprIncident = XcnShowCprIncident,
                ShowSwdFeatures = XcnShowSwdFeatures,
                ShowIncidentWithCoordinates = XcnShowIncidentWithCoordinates,
                /// <summary>
                /// Route and ServiceArea drop the Show prefix of their constants.
                /// </summary>
                Route = XcnShowRoute,
                ServiceArea = XcnShowServiceArea,
                GeocodeSpa = XcnGeocodeSpa,
                ShowMlpShape = XcnShowMlpShape,
                ShowWktShape = XcnShowWktShape,
                ShowWkbShape = XcnShowWkbShape,
                ShowGeoJsonShape = XcnShowGeoJsonShape,
                FindMilestone = XcnFindMilestone,
                ShowPointList = XcnShowPointList,
                ShowPointListLine = XcnShowPointListLine
            }
        }
    }
}
