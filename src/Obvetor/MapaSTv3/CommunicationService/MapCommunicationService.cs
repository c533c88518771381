/*
 * Connects map commands arriving on the message bus to callbacks that the map application assigns
 * through the handler properties. The constructor subscribes XACC_ProcessMapFrame to the Map
 * command class, and that method reads the command number and unpacks the frame fields into
 * GeoPoint, GeoAddress, GeoTerytAddress, list or plain arguments. It then calls a private helper,
 * which invokes the stored delegate only if one is set. Most delegates are wrapped by
 * ContextDelegate when assigned, while the layer-list delegate is kept as given. Only heartbeat
 * and layer-list requests get a reply, addressed to the requesting sender, and Close removes the
 * subscription.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using Obvetor.Geo.Common;
using Obvetor.Geo.Common.Geocode;
using Obvetor.Geo.Common.Threading;
using Obvetor.XACCv3;
using Obvetor.XACCv3.Frames;
using static Obvetor.XACCv3.Frames.XMapFrame;

namespace Obvetor.MapaSTv3.CommunicationService
{
    /// <summary>
    /// Values are sent over the bus as integers and cast straight to this enum, so the numbers must
    /// match what senders use; renumbering breaks the mapping.
    /// </summary>
    public enum SwdAppFeatureLayerKind
    {
        /// <summary>
        /// The five shortcut commands in the dispatcher pass these members directly, while
        /// ShowSwdFeatures and GetAvailableLayers cast the frame's LayerKind to this type; an enum
        /// cast does not check the range, so a number such as 9 reaches the handler as an unnamed
        /// value.
        /// </summary>
        Ou = 1,
        Bsis = 2,
        Reports = 3,
        Incidents = 4,
        CprIncidents = 5
    }

    /// <summary>
    /// Subscribes to map frames on the bus when it is built and hands each command to the handler
    /// the map application registered for it; a command with no handler registered is dropped.
    /// </summary>
    public class MapCommunicationService
    {
        #pragma warning disable 0169

        /// <summary>
        /// Read only by Ping, so it decides whether heartbeats are answered and nothing else; it
        /// can change after construction through CanProcessCalls.
        /// </summary>
        private bool canProcessCalls;
        /// <summary>
        /// Used to subscribe, to send replies and to unsubscribe; the constructor calls it straight
        /// away, so a null bus throws there, while Close tolerates null.
        /// </summary>
        private IXACC xacc;

        /// <summary>
        /// Parameters are typed object, so the handler must cast them back: ShowPoint passes a
        /// GeoPoint built from X and Y and a string description.
        /// </summary>
        public delegate void ShowPointEventHandler(object point, object description);
        private ShowPointEventHandler showPointMethod;

        /// <summary>
        /// Receives the list of (GeoPoint, description) tuples built in the dispatcher, never an
        /// empty one.
        /// </summary>
        public delegate void ShowPointListEventHandler(object pointTupleList);
        private ShowPointListEventHandler showPointListMethod;

        /// <summary>
        /// Receives a list of GeoPoint with Z included and one description string for the whole
        /// line.
        /// </summary>
        public delegate void ShowPointListLineEventHandler(object pointList, object description);
        private ShowPointListLineEventHandler showPointListLineMethod;

        /// <summary>
        /// The only handler with a typed parameter and a return value; its result becomes the reply
        /// frame's LayerNameList.
        /// </summary>
        public delegate System.Collections.Generic.List<string> GetAvailableLayersEventHandler(SwdAppFeatureLayerKind layerKind);
        private GetAvailableLayersEventHandler getAvailableLayersMethod;

        public delegate void ClearLayerEventHandler(object layerName);
        private ClearLayerEventHandler clearLayerMethod;

        /// <summary>
        /// Receives the boxed SwdAppFeatureLayerKind, the layer name and the frame's IdList, which
        /// is passed on even when null.
        /// </summary>
        public delegate void ShowSwdFeaturesEventHandler(object swdAppFeatureLayerKind, object layerName, object ids);
        private ShowSwdFeaturesEventHandler showSwdFeaturesMethod;

        /// <summary>
        /// Receives the layer name, one id string and a GeoPoint made from the frame's start
        /// coordinates.
        /// </summary>
        public delegate void ShowIncidentWithCoordinatesEventHandler(object layerName, object id, object point);
        private ShowIncidentWithCoordinatesEventHandler showIncidentWithCoordinatesMethod;

        /// <summary>
        /// Receives two GeoPoint values built from the start and end coordinates, without Z.
        /// </summary>
        public delegate void ShowRouteEventHandler(object startPoint, object endPoint);
        private ShowRouteEventHandler showRouteMethod;

        /// <summary>
        /// Receives a GeoPoint and the two frame integers, boxed, exactly as sent.
        /// </summary>
        public delegate void ShowServiceAreaEventHandler(object startPoint, object timeInMinutes, object averageSpeed);
        private ShowServiceAreaEventHandler showServiceAreaMethod;

        /// <summary>
        /// Receives a GeoAddress whose country is fixed and whose other parts come from the frame's
        /// name fields.
        /// </summary>
        public delegate void GeocodeEventHandler(object address);
        private GeocodeEventHandler geocodeMethod;

        /// <summary>
        /// Receives the caller's id and description strings and a GeoTerytAddress.
        /// </summary>
        public delegate void GeocodeSpaEventHandler(object id, object description, object terytAddress);
        private GeocodeSpaEventHandler geocodeSpaMethod;

        /// <summary>
        /// Receives the road name string and the kilometre value as a boxed double.
        /// </summary>
        public delegate void FindMilestoneEventHandler(object road, object km);
        private FindMilestoneEventHandler findMilestoneMethod;

        /// <summary>
        /// Receives a boxed bool flag instead of an id, then the description and the shape text.
        /// </summary>
        public delegate void ShowMlpShapeEventHandler(object blinkAndDisappear, object description, object xml);
        private ShowMlpShapeEventHandler showMlpShapeMethod;

        /// <summary>
        /// The WKT, WKB and GeoJSON handlers share one shape: id, description and the frame's Shape
        /// string.
        /// </summary>
        public delegate void ShowWktShapeEventHandler(object id, object description, object wkt);
        private ShowWktShapeEventHandler showWktShapeMethod;

        public delegate void ShowWkbShapeEventHandler(object id, object description, object wkb);
        private ShowWkbShapeEventHandler showWkbShapeMethod;

        public delegate void ShowGeoJsonShapeEventHandler(object id, object description, object geoJson);
        private ShowGeoJsonShapeEventHandler showGeoJsonShapeMethod;

        #pragma warning restore 0169

        /// <summary>
        /// The subscription is added here, so frames can arrive as soon as construction ends,
        /// possibly before any handler is assigned; those commands are ignored.
        /// </summary>
        public MapCommunicationService(bool canProcessCalls, IXACC xacc)
        {
            // Stored before subscribing, so the first heartbeat handled already sees the given
            // value.
            this.canProcessCalls = canProcessCalls;
            this.xacc = xacc;

            // The same method group is passed to RemoveSubscription in Close, which is how the bus
            // matches the subscription to remove.
            this.xacc.AddSubscription(XCommandClass.Map, XACC_ProcessMapFrame);
        }

        /// <summary>
        /// Only the heartbeat reply reads this flag; other commands are dispatched whatever its
        /// value.
        /// </summary>
        public bool CanProcessCalls
        {
            get
            {
                return this.canProcessCalls;
            }
            set
            {
                this.canProcessCalls = value;
            }
        }

        public ShowPointEventHandler ShowPointMethod
        {
            get
            {
                return this.showPointMethod;
            }
            set
            {
                // The handler is wrapped by ContextDelegate before it is stored, so the getter
                // returns the wrapper, not the delegate that was assigned.
                this.showPointMethod =
                    ContextDelegate.Create(value) as ShowPointEventHandler;
            }
        }

        /// <summary>
        /// Wrapped on assignment in the same way as ShowPointMethod, so reading the property back
        /// gives the wrapper.
        /// </summary>
        public ShowPointListEventHandler ShowPointListMethod
        {
            get
            {
                return this.showPointListMethod;
            }
            set
            {
                this.showPointListMethod =
                    ContextDelegate.Create(value) as ShowPointListEventHandler;
            }
        }

        public ShowPointListLineEventHandler ShowPointListLineMethod
        {
            get
            {
                return this.showPointListLineMethod;
            }
            set
            {
                this.showPointListLineMethod =
                    ContextDelegate.Create(value) as ShowPointListLineEventHandler;
            }
        }

        public GetAvailableLayersEventHandler GetAvailableLayersMethod
        {
            get
            {
                return this.getAvailableLayersMethod;
            }
            set
            {
                // Unlike the other handlers, this one is stored unwrapped because its list result
                // goes straight back into the reply frame.
                this.getAvailableLayersMethod = value;
            }
        }

        public ClearLayerEventHandler ClearLayerMethod
        {
            get
            {
                return this.clearLayerMethod;
            }
            set
            {
                this.clearLayerMethod =
                    ContextDelegate.Create(value) as ClearLayerEventHandler;
            }
        }

        /// <summary>
        /// Assigning this handler also makes heartbeats answerable, because Ping returns false
        /// while it is null, even when CanProcessCalls is true.
        /// </summary>
        public ShowSwdFeaturesEventHandler ShowSwdFeaturesMethod
        {
            get
            {
                return this.showSwdFeaturesMethod;
            }
            set
            {
                this.showSwdFeaturesMethod =
                    ContextDelegate.Create(value) as ShowSwdFeaturesEventHandler;
            }
        }

        public ShowIncidentWithCoordinatesEventHandler ShowIncidentWithCoordinatesMethod
        {
            get
            {
                return this.showIncidentWithCoordinatesMethod;
            }
            set
            {
                this.showIncidentWithCoordinatesMethod =
                    ContextDelegate.Create(value) as ShowIncidentWithCoordinatesEventHandler;
            }
        }

        public ShowRouteEventHandler ShowRouteMethod
        {
            get
            {
                return this.showRouteMethod;
            }
            set
            {
                this.showRouteMethod =
                    ContextDelegate.Create(value) as ShowRouteEventHandler;
            }
        }

        public ShowServiceAreaEventHandler ShowServiceAreaMethod
        {
            get
            {
                return this.showServiceAreaMethod;
            }
            set
            {
                this.showServiceAreaMethod =
                    ContextDelegate.Create(value) as ShowServiceAreaEventHandler;
            }
        }

        public GeocodeEventHandler GeocodeMethod
        {
            get
            {
                return this.geocodeMethod;
            }
            set
            {
                this.geocodeMethod =
                    ContextDelegate.Create(value) as GeocodeEventHandler;
            }
        }

        public GeocodeSpaEventHandler GeocodeSpaMethod
        {
            get
            {
                return this.geocodeSpaMethod;
            }
            set
            {
                this.geocodeSpaMethod =
                    ContextDelegate.Create(value) as GeocodeSpaEventHandler;
            }
        }

        public FindMilestoneEventHandler FindMilestoneMethod
        {
            get
            {
                return this.findMilestoneMethod;
            }
            set
            {
                this.findMilestoneMethod =
                    ContextDelegate.Create(value) as FindMilestoneEventHandler;
            }
        }

        public ShowMlpShapeEventHandler ShowMlpShapeMethod
        {
            get
            {
                return this.showMlpShapeMethod;
            }
            set
            {
                this.showMlpShapeMethod =
                    ContextDelegate.Create(value) as ShowMlpShapeEventHandler;
            }
        }

        public ShowWktShapeEventHandler ShowWktShapeMethod
        {
            get
            {
                return this.showWktShapeMethod;
            }
            set
            {
                this.showWktShapeMethod =
                    ContextDelegate.Create(value) as ShowWktShapeEventHandler;
            }
        }

        public ShowWkbShapeEventHandler ShowWkbShapeMethod
        {
            get
            {
                return this.showWkbShapeMethod;
            }
            set
            {
                this.showWkbShapeMethod =
                    ContextDelegate.Create(value) as ShowWkbShapeEventHandler;
            }
        }

        public ShowGeoJsonShapeEventHandler ShowGeoJsonShapeMethod
        {
            get
            {
                return this.showGeoJsonShapeMethod;
            }
            set
            {
                this.showGeoJsonShapeMethod =
                    ContextDelegate.Create(value) as ShowGeoJsonShapeEventHandler;
            }
        }

        /// <summary>
        /// Unsubscribes only while the bus is connected; this object keeps no state of its own to
        /// release.
        /// </summary>
        public void Close()
        {
            // When the bus is disconnected nothing is removed, so the subscription stays
            // registered; calling Close again once connected removes it then.
            if (this.xacc != null && this.xacc.Connected)
            {
                this.xacc.RemoveSubscription(XACC_ProcessMapFrame);
            }
        }

        /// <summary>
        /// Dispatches one map frame by command number; unknown commands are ignored and only
        /// heartbeat and layer requests send a reply.
        /// </summary>
        public void XACC_ProcessMapFrame(object obj, FrameDataEventArgs args)
        {
            // The cast yields null for a frame that is not XMapData, and reading CommandNumber
            // then throws.
            var data = args.FrameData as XMapData;

            // Each case reads only the frame fields its command uses, and the other fields are
            // ignored.
            switch (data.CommandNumber)
            {
                case (int)XMapData.CommandKinds.Heartbeat:
                    // No reply is sent when Ping is false, so the sender sees the same silence as
                    // when this service is not running.
                    if (this.Ping())
                    {
                        // The reply goes only to the sender of the request, not to every
                        // subscriber.
                        this.xacc.Send(new XMapData() { CommandNumber = (int)XMapData.CommandKinds.HeartbeatResponse },
                            new List<int>() { data.SenderID });
                    }
                    break;
                // Sent even when the requested kind has no layers: the reply then carries whatever
                // list the handler returns, possibly empty.
                case (int)XMapData.CommandKinds.GetAvailableLayers:
                    // A reply is always sent; LayerNameList is null when no layer handler is
                    // registered.
                    this.xacc.Send(new XMapData()
                    {
                        CommandNumber = (int)XMapData.CommandKinds.AvailableLayersResponse,
                        LayerNameList = GetAvailableLayers((SwdAppFeatureLayerKind)data.LayerKind)
                    }, new List<int>() { data.SenderID });
                    break;
                case (int)XMapData.CommandKinds.ClearLayer:
                    // A null or empty LayerName is passed on unchanged; the handler decides what
                    // it means.
                    ClearLayer(data.LayerName);
                    break;
                case (int)XMapData.CommandKinds.ShowPoint:
                    // Only X and Y are used here, so any Z value the sender set for a single point
                    // is lost.
                    ShowPoint(data.StartX, data.StartY, data.Description);
                    break;
                case (int)XMapData.CommandKinds.ShowOu:
                    // The five shortcut cases differ only in the fixed layer kind; each passes
                    // LayerName and IdList unchanged, including a null IdList.
                    ShowOu(data.LayerName, data.IdList);
                    break;
                case (int)XMapData.CommandKinds.ShowBsis:
                    ShowBsis(data.LayerName, data.IdList);
                    break;
                case (int)XMapData.CommandKinds.ShowReports:
                    ShowReports(data.LayerName, data.IdList);
                    break;
                case (int)XMapData.CommandKinds.ShowIncident:
                    ShowIncident(data.LayerName, data.IdList);
                    break;
                case (int)XMapData.CommandKinds.ShowCprIncident:
                    ShowCprIncident(data.LayerName, data.IdList);
                    break;
                case (int)XMapData.CommandKinds.ShowSwdFeatures:
                    // Unlike the shortcuts, the kind comes from the frame, so one command number
                    // can target any of the five layer kinds.
                    ShowSwdFeatures((SwdAppFeatureLayerKind)data.LayerKind, data.LayerName, data.IdList);
                    break;
                case (int)XMapData.CommandKinds.ShowIncidentWithCoordinates:
                    // The first id in IdList takes precedence over Id; Id is used only when the
                    // list is null or empty.
                    if (data.IdList != null && data.IdList.Any())
                    {
                        // For example, IdList ["A", "B"] with Id "C" shows incident "A"; ids after
                        // the first are ignored.
                        ShowIncidentWithCoordinates(data.LayerName, data.IdList[0], data.StartX, data.StartY);
                    }
                    else
                    {
                        // Reached for a null or empty IdList, in which case Id may itself be null
                        // and is passed on as is.
                        ShowIncidentWithCoordinates(data.LayerName, data.Id, data.StartX, data.StartY);
                    }
                    break;
                case (int)XMapData.CommandKinds.Route:
                    // Start and end pairs become the two route endpoints in that order; swapping
                    // them would reverse the route.
                    ShowRoute(data.StartX, data.StartY, data.EndX, data.EndY);
                    break;
                case (int)XMapData.CommandKinds.ServiceArea:
                    // TimeInMinutes and AverageSpeed reach the handler unchanged, with no range or
                    // zero check here.
                    ShowServiceArea(data.StartX, data.StartY, data.TimeInMinutes, data.AverageSpeed);
                    break;
                case (int)XMapData.CommandKinds.Geocode:
                    // QuarterName is read only by this command; GeocodeSpa does not use it.
                    Geocode(data.ProvinceName, data.DistrictName, data.CommuneName, data.LocalityName, data.QuarterName, data.RoadName, data.BuildingNumber);
                    break;
                case (int)XMapData.CommandKinds.GeocodeSpa:
                    // Id and Description are not part of the address; they travel beside it so the
                    // handler can label the result.
                    GeocodeSpa(data.Id, data.Description, data.TerytAdm, data.TerytCity, data.TerytStreet, data.ProvinceName, data.DistrictName, data.CommuneName, data.LocalityName, data.RoadName, data.BuildingNumber);
                    break;
                case (int)XMapData.CommandKinds.FindMilestone:
                    // Km is passed as a double, so fractional kilometres such as 12.5 are kept.
                    FindMilestone(data.RoadName, data.Km);
                    break;
                case (int)XMapData.CommandKinds.ShowMlpShape:
                    // MLP shapes use BlinkAndDisappear in place of an id, so Id in the frame is
                    // ignored for this command.
                    ShowMlpShape(data.BlinkAndDisappear, data.Description, data.Shape);
                    break;
                case (int)XMapData.CommandKinds.ShowWktShape:
                    // WKT, WKB and GeoJSON all arrive in the one Shape field; only the command
                    // number tells which format the text is in.
                    ShowWktShape(data.Id, data.Description, data.Shape);
                    break;
                case (int)XMapData.CommandKinds.ShowWkbShape:
                    ShowWkbShape(data.Id, data.Description, data.Shape);
                    break;
                case (int)XMapData.CommandKinds.ShowGeoJsonShape:
                    ShowGeoJsonShape(data.Id, data.Description, data.Shape);
                    break;
                case (int)XMapData.CommandKinds.ShowPointList:
                    // An empty or missing point list leads to no call, so the handler never
                    // receives an empty list.
                    if (data.PointList != null && data.PointList.Any())
                    {
                        // Each point keeps its own description, and Z is passed through, unlike
                        // ShowPoint, which builds a two-coordinate point.
                        ShowPointList(data.PointList.Select(p => Tuple.Create(new GeoPoint(p.X, p.Y, p.Z), p.Description)).ToList());
                    }
                    break;
                // Like ShowPointList, an empty or missing list leads to no call.
                case (int)XMapData.CommandKinds.ShowPointListLine:
                    if (data.PointList != null && data.PointList.Any())
                    {
                        // Point descriptions are dropped here; the frame's single Description
                        // labels the whole line.
                        ShowPointListLine(data.PointList.Select(p => new GeoPoint(p.X, p.Y, p.Z)).ToList(), data.Description);
                    }
                    break;
                // Any command number not listed, including reply kinds such as HeartbeatResponse,
                // falls here and is dropped without a reply.
                default:
                    break;
            }
        }

        /// <summary>
        /// Reports the service as alive only when calls are enabled and the feature handler is set,
        /// as that handler backs every Show-features command.
        /// </summary>
        private bool Ping()
        {
            // For example, canProcessCalls true with no feature handler gives false, so the
            // heartbeat case sends nothing.
            return this.canProcessCalls && this.showSwdFeaturesMethod != null;
        }

        private List<string> GetAvailableLayers(SwdAppFeatureLayerKind layerKind)
        {
            // Returning null rather than an empty list is what makes the reply's LayerNameList
            // null when no handler is set.
            if (this.getAvailableLayersMethod == null)
            {
                return null;
            }
            return this.getAvailableLayersMethod(layerKind);
        }

        private void ClearLayer(string layerName)
        {
            // Every private helper below follows this pattern: a missing handler makes the command
            // a silent no-op rather than an error.
            if (this.clearLayerMethod != null)
            {
                this.clearLayerMethod(layerName);
            }
        }

        private void ShowPoint(double x, double y, string description)
        {
            if (this.showPointMethod != null)
            {
                // Built with two coordinates only, unlike the point-list commands, which keep Z.
                this.showPointMethod(new GeoPoint(x, y), description);
            }
        }

        private void ShowPointList(IList<Tuple<GeoPoint, string>> pointTupleList)
        {
            if (this.showPointListMethod != null)
            {
                // The list is handed over as built in the dispatcher, so the handler receives the
                // tuples in the order the frame listed them.
                this.showPointListMethod(pointTupleList);
            }
        }

        private void ShowPointListLine(IList<GeoPoint> pointList, string description)
        {
            if (this.showPointListLineMethod != null)
            {
                // Points keep the frame's order, which is the order the line is drawn through
                // them.
                this.showPointListLineMethod(pointList, description);
            }
        }

        /// <summary>
        /// Ou, Bsis, Reports, Incident and CprIncident are fixed-kind shortcuts that all go through
        /// the single feature handler.
        /// </summary>
        private void ShowOu(string layerName, List<string> ids)
        {
            // Passes ids unchanged; the helper, not this method, checks whether a feature handler
            // exists.
            ShowSwdFeatures(SwdAppFeatureLayerKind.Ou, layerName, ids);
        }

        private void ShowBsis(string layerName, List<string> ids)
        {
            ShowSwdFeatures(SwdAppFeatureLayerKind.Bsis, layerName, ids);
        }

        private void ShowReports(string layerName, List<string> ids)
        {
            ShowSwdFeatures(SwdAppFeatureLayerKind.Reports, layerName, ids);
        }

        private void ShowIncident(string layerName, List<string> ids)
        {
            ShowSwdFeatures(SwdAppFeatureLayerKind.Incidents, layerName, ids);
        }

        private void ShowCprIncident(string layerName, List<string> ids)
        {
            ShowSwdFeatures(SwdAppFeatureLayerKind.CprIncidents, layerName, ids);
        }

        private void ShowSwdFeatures(SwdAppFeatureLayerKind swdAppFeatureLayerKind, string layerName, List<string> ids)
        {
            // All five shortcut commands and ShowSwdFeatures arrive here, so this one null check
            // governs all six commands.
            if (this.showSwdFeaturesMethod != null)
            {
                this.showSwdFeaturesMethod(swdAppFeatureLayerKind, layerName, ids);
            }

        }

        private void ShowIncidentWithCoordinates(string layerName, string id, double x, double y)
        {
            if (this.showIncidentWithCoordinatesMethod != null)
            {
                // The coordinates become a two-value GeoPoint; the id is the one chosen in the
                // dispatcher from IdList or Id.
                this.showIncidentWithCoordinatesMethod(layerName, id, new GeoPoint(x, y));
            }

        }

        private void ShowRoute(double startX, double startY, double endX, double endY)
        {
            if (this.showRouteMethod != null)
            {
                // Both endpoints are built with X and Y only; no Z is read for routes.
                this.showRouteMethod(new GeoPoint(startX, startY), new GeoPoint(endX, endY));
            }
        }

        private void ShowServiceArea(double startX, double startY, int timeInMinutes, int averageSpeed)
        {
            if (this.showServiceAreaMethod != null)
            {
                // The centre point is built here, while the time and speed stay as received.
                this.showServiceAreaMethod(new GeoPoint(startX, startY), timeInMinutes, averageSpeed);
            }
        }

        /// <summary>
        /// Builds an address from the name fields with the country always set to "Polska"; empty
        /// fields are passed as received.
        /// </summary>
        private void Geocode(string provinceName, string districtName, string communeName, string localityName, string quarterName, string roadName, string buildingNumber)
        {
            if (this.geocodeMethod != null)
            {
                // Only the country is set here; every other part comes from the frame even when
                // null or empty.
                var geoAddress = new GeoAddress()
                {
                    CountryName = "Polska",
                    AdministrativeAreaName = provinceName,
                    SubadministrativeAreaName = districtName,
                    MunicipalityName = communeName,
                    LocalityName = localityName,
                    QuarterName = quarterName,
                    RoadName = roadName,
                    BuildingNumber = buildingNumber
                };
                this.geocodeMethod(geoAddress);
            }
        }

        /// <summary>
        /// Like Geocode, but also carries the TERYT codes and the caller's id and description, and
        /// has no quarter name.
        /// </summary>
        private void GeocodeSpa(string id, string description, string terytAdm, string terytCity, string terytStreet, string provinceName, string districtName, string communeName, string localityName, string roadName, string buildingNumber)
        {
            if (this.geocodeSpaMethod != null)
            {
                // The three TERYT codes sit beside the named parts, both taken from the frame as
                // they are.
                var geoTerytAddress = new GeoTerytAddress()
                {
                    TerytAdm = terytAdm,
                    TerytCity = terytCity,
                    TerytStreet = terytStreet,
                    CountryName = "Polska",
                    AdministrativeAreaName = provinceName,
                    SubadministrativeAreaName = districtName,
                    MunicipalityName = communeName,
                    LocalityName = localityName,
                    RoadName = roadName,
                    BuildingNumber = buildingNumber
                };
                // The id and description are passed separately from the address, in this order.
                this.geocodeSpaMethod(id, description, geoTerytAddress);
            }
        }

        private void FindMilestone(string roadName, double km)
        {
            if (this.findMilestoneMethod != null)
            {
                // Road name and kilometre go through in the order the dispatcher read them.
                this.findMilestoneMethod(roadName, km);
            }
        }

        private void ShowMlpShape(bool blinkAndDisappear, string description, string xml)
        {
            if (this.showMlpShapeMethod != null)
            {
                // The flag is forwarded first, matching the ShowMlpShapeEventHandler parameter
                // order.
                this.showMlpShapeMethod(blinkAndDisappear, description, xml);
            }
        }

        private void ShowWktShape(string id, string description, string wkt)
        {
            if (this.showWktShapeMethod != null)
            {
                // The WKT text is passed as received; it is not parsed here.
                this.showWktShapeMethod(id, description, wkt);
            }
        }
        
        private void ShowWkbShape(string id, string description, string wkb)
        {
            if (this.showWkbShapeMethod != null)
            {
                // The WKB data arrives as the same string field as the other shapes and is passed
                // on unconverted.
                this.showWkbShapeMethod(id, description, wkb);
            }
        }

        private void ShowGeoJsonShape(string id, string description, string geoJson)
        {
            if (this.showGeoJsonShapeMethod != null)
            {
                // The GeoJSON text is passed on unparsed, just like the WKT and WKB shapes.
                this.showGeoJsonShapeMethod(id, description, geoJson);
            }
        }
    }
}
