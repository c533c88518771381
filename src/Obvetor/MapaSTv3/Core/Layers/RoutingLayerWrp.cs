/*
 * Wraps a RoutingLayer so that a start point, an end point, a list of route multilines and four
 * styles can be edited and saved. Every setter that changes state raises OnModifying before the
 * change and OnModified after it. The wrapper's routes list is kept in step with the core layer's
 * Routes: edits made through Routes are replayed onto the core list by Routes_ListChanged.
 * OnLayerCoreChanged copies the core routes back into the wrapper with that handler muted. The end
 * point is stored as a Feature with a DESCRIPTION column, which the description text style uses as
 * its label.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Xml.Linq;
using Obvetor.Geo.Common.Collections;
using Obvetor.Geo.Common.Helpers;
using Obvetor.MapaSTv3.Core.Drawing.Styles;
using Obvetor.MapaSTv3.Core.Framework;
using Obvetor.MapaSTv3.Core.Layers.Base;
using ThinkGeo.MapSuite.Core;
using Obvetor.MapaSTv3.Core.Drawing.Styles.Base;

namespace Obvetor.MapaSTv3.Core.Layers
{
    public class RoutingLayerWrp : LayerWrp
    {
        private PointStyleWrp startPointStyle;
        private PointStyleWrp endPointStyle;
        private LineStyleWrp routeStyle;
        private TextStyleWrp routeDescriptionStyle;
        /// <summary>
        /// While true, Routes_ListChanged ignores list changes. It is set only while
        /// OnLayerCoreChanged reloads routes from the core layer; otherwise those routes would be
        /// added to the core a second time.
        /// </summary>
        private bool suppressCollectionsEvents;
        /// <summary>
        /// Wrapper-side copy of the core routes. Additions, inserts, removals and clears made
        /// through Routes are forwarded to LayerCore.Routes.
        /// </summary>
        private GeoList<MultilineShape> routes = new GeoList<MultilineShape>();

        #region Constructors

        public RoutingLayerWrp()
        {
            // The core layer has to exist before InitializeLayer runs, because each style setter
            // called there writes into it through its On…StyleChanged handler.
            base.LayerCore = new RoutingLayer();
            InitializeLayer();

            // events subscribing
            routes.ListChanged += new GeoListChangedEventHandler<MultilineShape>(Routes_ListChanged);
        }

        #endregion


        #region Public Properties

        public PointShape StartPoint
        {
            get
            {
                return LayerCore.StartPoint;
            }
            set
            {
                // Assigning a value that compares equal to the current one skips both
                // notifications.
                if (LayerCore.StartPoint != value)
                {
                    OnModifying(EventArgs.Empty);
                    LayerCore.StartPoint = value;
                    OnModified(EventArgs.Empty);
                }
            }
        }

        public PointShape EndPoint
        {
            get
            {
                // The end point is held as a Feature, so the getter returns that feature's shape
                // as a PointShape.
                if (LayerCore.EndPoint == null)
                    return null;
                else
                    return LayerCore.EndPoint.GetShape() as PointShape;
            }
            set
            {
                // The check passes whenever either side is null, so assigning null notifies even
                // if the end point is already null. Otherwise it passes only when the 2D position
                // differs: replacing (10,20) with a new PointShape(10,20) changes nothing.
                if (LayerCore.EndPoint == null || value == null || !(LayerCore.EndPoint.GetShape() as PointShape).Equal2D(value))
                {
                    OnModifying(EventArgs.Empty);
                    // The feature gets one column value in "name:value" form, taken from the
                    // current routeDescription. A null description becomes "DESCRIPTION:" because
                    // string.Concat treats null as empty.
                    LayerCore.EndPoint = value != null ? new Feature(value, new[] { string.Concat("DESCRIPTION:", routeDescription) }) : null;
                    OnModified(EventArgs.Empty);
                }
            }
        }

        public GeoList<MultilineShape> Routes
        {
            get
            {
                return routes;
            }
        }

        public PointStyleWrp StartPointStyle
        {
            get
            {
                return startPointStyle;
            }
            set
            {
                if (startPointStyle != value)
                {
                    OnModifying(EventArgs.Empty);
                    startPointStyle = value;
                    // The passed style object itself is modified, so it must be non-null and have
                    // an image. Integer division applies: a 33-pixel image gives an offset of -16.
                    startPointStyle.YOffsetInPixel = -startPointStyle.Image.GetHeight() / 2; // to make it look like a pin on a map
                    OnStartPointStyleChanged(EventArgs.Empty);
                    OnModified(EventArgs.Empty);
                }
            }
        }

        public PointStyleWrp EndPointStyle
        {
            get
            {
                return endPointStyle;
            }
            set
            {
                if (endPointStyle != value)
                {
                    OnModifying(EventArgs.Empty);
                    endPointStyle = value;
                    endPointStyle.YOffsetInPixel = -endPointStyle.Image.GetHeight() / 2; // to make it look like a pin on a map
                    OnEndPointStyleChanged(EventArgs.Empty);
                    OnModified(EventArgs.Empty);
                }
            }
        }

        public LineStyleWrp RouteStyle
        {
            get
            {
                return routeStyle;
            }
            set
            {
                if (routeStyle != value)
                {
                    OnModifying(EventArgs.Empty);
                    routeStyle = value;
                    OnRouteStyleChanged(EventArgs.Empty);
                    OnModified(EventArgs.Empty);
                }
            }
        }

        public TextStyleWrp RouteDescriptionStyle
        {
            get
            {
                return routeDescriptionStyle;
            }
            set
            {
                if (routeDescriptionStyle != value)
                {
                    OnModifying(EventArgs.Empty);
                    routeDescriptionStyle = value;
                    // These values overwrite whatever the given style had. The label is placed up
                    // and to the right, 10 pixels out, and takes its text only from the
                    // DESCRIPTION column that the end point feature carries.
                    routeDescriptionStyle.PointPlacement = PointPlacement.UpperRight;
                    routeDescriptionStyle.XOffsetInPixel = 10;
                    routeDescriptionStyle.TextColumnsNames.Clear();
                    routeDescriptionStyle.TextColumnsNames.Add("DESCRIPTION");
                    OnRouteDescriptionStyleChanged(EventArgs.Empty);
                    OnModified(EventArgs.Empty);
                }
            }
        }

        private string routeDescription;
        public string RouteDescription
        {
            get
            {
                return routeDescription;
            }
            set
            {
                // No OnModifying or OnModified is raised here. If there is no end point yet, the
                // text is applied when EndPoint is next set, because the setter builds the feature
                // from routeDescription.
                if (routeDescription != value)
                {
                    routeDescription = value;
                    if (LayerCore.EndPoint != null)
                        LayerCore.EndPoint.ColumnValues["DESCRIPTION"] = routeDescription;
                }
            }
        }

        #endregion


        #region Private Properties

        /// <summary>
        /// Typed view of base.LayerCore; it is null if the base holds anything other than a
        /// RoutingLayer.
        /// </summary>
        private RoutingLayer LayerCore
        {
            get
            {
                return base.LayerCore as RoutingLayer;
            }
        }

        #endregion


        #region Overrides

        public override bool IsPrintable
        {
            get
            {
                return true;
            }
        }

        #endregion


        #region Private Methods

        /// <summary>
        /// The style setters modify the style they receive. Deep clones keep those changes off the
        /// shared entries in GlobalConfig.
        /// </summary>
        private void InitializeLayer()
        {
            Name = "Routing Layer";
            RouteStyle = CoreFramework.GlobalConfig.MapStylesEntry.LineStyles.Simple5Blue100.CloneDeep() as LineStyleWrp;
            RouteDescriptionStyle = CoreFramework.GlobalConfig.MapStylesEntry.TextStyles.District.CloneDeep() as TextStyleWrp;
            StartPointStyle = CoreFramework.GlobalConfig.MapStylesEntry.PointStyles.MarkerStart.CloneDeep() as PointStyleWrp;
            EndPointStyle = CoreFramework.GlobalConfig.MapStylesEntry.PointStyles.MarkerStop.CloneDeep() as PointStyleWrp;
        }

        #endregion
        #region Public Methods

        /// <summary>
        /// Either point may be null if it has not been set.
        /// </summary>
        public Routing.RoutePoints GetRoutePoints()
        {
            return new Routing.RoutePoints(StartPoint, EndPoint);
        }

        #endregion


        #region Protected Methods

        protected override void WriteXmlCore(XElement xmlElement)
        {
            base.WriteXmlCore(xmlElement);

            // The points and the description are written only when present, so a reader must treat
            // each of these elements as optional.
            if (StartPoint != null)
                xmlElement.Add(new XElement("startPointWkt", StartPoint.GetWellKnownText()));

            if (EndPoint != null)
                xmlElement.Add(new XElement("endPointWkt", EndPoint.GetWellKnownText()));

            if (!string.IsNullOrEmpty(RouteDescription))
                xmlElement.Add(new XElement("routeDescription", RouteDescription));

            // new storing to stream
            IEnumerable<string> routeWkts = routes.Select(item => item.GetWellKnownText());
            XElement routesEl = new XElement("routesWkt");
            XmlSerializationHelper.WriteXml(routesEl, routeWkts);
            xmlElement.Add(routesEl);
        }

        /// <summary>
        /// A missing element leaves the current value in place. EndPoint is read before
        /// RouteDescription, so the end feature is built with the old description and then updated
        /// by the RouteDescription setter.
        /// </summary>
        protected override void ReadXmlCore(XElement xmlElement)
        {
            base.ReadXmlCore(xmlElement);

            XElement startPointEl = xmlElement.Element("startPointWkt");
            if (startPointEl != null)
                StartPoint = BaseShape.CreateShapeFromWellKnownData(startPointEl.Value) as PointShape;

            XElement endPointEl = xmlElement.Element("endPointWkt");
            if (endPointEl != null)
                EndPoint = BaseShape.CreateShapeFromWellKnownData(endPointEl.Value) as PointShape;

            XElement routeDescriptionEl = xmlElement.Element("routeDescription");
            if (routeDescriptionEl != null)
                RouteDescription = routeDescriptionEl.Value;

            // The handler is not muted here, so this clear, and the additions that follow, are
            // forwarded to the core layer's Routes.
            routes.Clear();

            // Note: handle both old and new storing to stream

            // try to load from old file format
            XElement arrayRoutes = xmlElement.Element("routes");
            // The older format has a "routes" element with one "routeWkt" child per route. The
            // newer format is a single "routesWkt" element handled by XmlSerializationHelper.
            if (arrayRoutes != null)
            {
                foreach (XElement item in arrayRoutes.Elements("routeWkt"))
                {
                    MultilineShape route = BaseShape.CreateShapeFromWellKnownData(item.Value) as MultilineShape;
                    routes.Add(route);
                }
            }
            else
            {
                List<string> routeWkts = new List<string>();
                XmlSerializationHelper.ReadXml(xmlElement.Element("routesWkt"), routeWkts);
                IEnumerable<MultilineShape> loadedRoutes = routeWkts.Select(item => BaseShape.CreateShapeFromWellKnownData(item) as MultilineShape);
                routes.AddRange(loadedRoutes);
            }
        }

        /// <summary>
        /// The style handlers push the wrapper style into the core layer through the wrapper type's
        /// explicit conversion to the ThinkGeo style.
        /// </summary>
        protected virtual void OnStartPointStyleChanged(System.EventArgs args)
        {
            LayerCore.StartPointStyle = (PointStyle)startPointStyle;
        }

        protected virtual void OnEndPointStyleChanged(System.EventArgs args)
        {
            LayerCore.EndPointStyle = (PointStyle)endPointStyle;
        }

        protected virtual void OnRouteStyleChanged(System.EventArgs args)
        {
            LayerCore.RouteStyle = (LineStyle)routeStyle;
        }

        protected virtual void OnRouteDescriptionStyleChanged(System.EventArgs args)
        {
            LayerCore.RouteDescriptionStyle = (TextStyle)routeDescriptionStyle;
        }

        /// <summary>
        /// Replaces the wrapper's routes with the core layer's routes. The handler is muted so
        /// those routes are not sent back into the same core list.
        /// </summary>
        protected override void OnLayerCoreChanged(EventArgs args)
        {
            base.OnLayerCoreChanged(args);

            if (LayerCore != null)
            {
                // init the wrpLayer with corresponding corelayer values

                suppressCollectionsEvents = true;

                routes.Clear();
                routes.AddRange(LayerCore.Routes);

                suppressCollectionsEvents = false;
            }
        }

        #endregion


        #region Private Events Handlers

        /// <summary>
        /// Replays a wrapper list change onto the core list, between OnModifying and OnModified.
        /// </summary>
        private void Routes_ListChanged(object sender, GeoListChangedEventArgs<MultilineShape> args)
        {
            if (suppressCollectionsEvents)
                return;

            OnModifying(EventArgs.Empty);

            switch (args.Action)
            {
                case GeoListAction.Add:
                    {
                        // Items are appended to the core list in the order they were reported.
                        foreach (MultilineShape mls in args.Items)
                        {
                            LayerCore.Routes.Add(mls);
                        }
                        break;
                    }
                case GeoListAction.Insert:
                    {
                        // Only the first reported item is inserted, at the reported index.
                        LayerCore.Routes.Insert(args.Index, args.Items.First());
                        break;
                    }

                case GeoListAction.Remove:
                    {
                        // Each item is removed from the core list by value.
                        foreach (MultilineShape mls in args.Items)
                        {
                            LayerCore.Routes.Remove(mls);
                        }
                        break;
                    }
                case GeoListAction.Clear:
                    {
                        LayerCore.Routes.Clear();
                        break;
                    }
            }

            OnModified(EventArgs.Empty);
        }

        #endregion
    }
}
