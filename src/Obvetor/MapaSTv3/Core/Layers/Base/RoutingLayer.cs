/*
 * Draws a route as three parts: its lines with one line style, an optional start marker, and an
 * optional end point. The end point gets both a point marker and a text label describing the
 * route. Callers fill Routes and set the points and styles, and DrawCore draws whatever is present
 * at that moment.
 */
using System.Collections.ObjectModel;
using System.Linq;
using ThinkGeo.MapSuite.Core;

namespace Obvetor.MapaSTv3.Core.Layers.Base
{
    /// <summary>
    /// Defines a Layer to display routes.
    /// </summary>
    public class RoutingLayer : Layer
    {
        #region Promenljive

        /// <summary>
        /// This one instance is created here and only exposed through a getter, so callers add or
        /// clear routes in place.
        /// </summary>
        private Collection<MultilineShape> routes = new Collection<MultilineShape>();

        private LineStyle routeStyle;
        private TextStyle routeDescriptionStyle;
        /// <summary>
        /// The start point is a bare shape with no column values. The end point is a Feature, so it
        /// can carry the columns that RouteDescriptionStyle reads for its label.
        /// </summary>
        private PointShape startPoint;
        private PointStyle startPointStyle;
        private Feature endPoint;
        private PointStyle endPointStyle;
        #endregion

        #region Konstruktori

        public RoutingLayer()
            : base()
        {
            this.startPointStyle = new PointStyle();
            this.endPointStyle = new PointStyle();
            this.routeStyle = new LineStyle();
            this.routeDescriptionStyle = new TextStyle();
        }

        #endregion

        #region Svojstva

        /// <summary>
        /// Gets the collection of routes.
        /// </summary>
        public Collection<MultilineShape> Routes
        {
            get { return this.routes; }
        }

        /// <summary>
        /// Gets or sets the RouteStyle.
        /// </summary>
        public LineStyle RouteStyle
        {
            get { return this.routeStyle; }
            set { this.routeStyle = value; }
        }

        /// <summary>
        /// Gets or sets the RouteDescriptionStyle.
        /// </summary>
        public TextStyle RouteDescriptionStyle
        {
            get { return this.routeDescriptionStyle; }
            set { this.routeDescriptionStyle = value; }
        }

        /// <summary>
        /// Gets or sets the start point.
        /// </summary>
        public PointShape StartPoint
        {
            get { return this.startPoint; }
            set { this.startPoint = value; }
        }

        /// <summary>
        /// Gets or sets the start point style.
        /// </summary>
        public PointStyle StartPointStyle
        {
            get { return this.startPointStyle; }
            set { this.startPointStyle = value; }
        }

        /// <summary>
        /// Gets or sets the end point feature.
        /// </summary>
        public Feature EndPoint
        {
            get { return this.endPoint; }
            set { this.endPoint = value; }
        }

        /// <summary>
        /// Gets or sets the end point style.
        /// </summary>
        public PointStyle EndPointStyle
        {
            get { return this.endPointStyle; }
            set { this.endPointStyle = value; }
        }

        #endregion

        #region Metode

        /// <summary>
        /// Each Draw call gets its own new, empty candidate collection, while labelsInAllLayers is
        /// shared with the other layers. Parts that are null or empty are skipped one by one.
        /// </summary>
        protected override void DrawCore(GeoCanvas canvas, Collection<SimpleCandidate> labelsInAllLayers)
        {
            if (this.routes != null && this.routes.Count > 0)
            {
                // The style's Draw takes base shapes, so the MultilineShape collection is cast.
                this.routeStyle.Draw(this.routes.Cast<BaseShape>(), canvas, new Collection<SimpleCandidate>(), labelsInAllLayers);
            }

            if (this.startPoint != null)
            {
                this.startPointStyle.Draw(new BaseShape[] { this.startPoint }, canvas, new Collection<SimpleCandidate>(), labelsInAllLayers);
            }

            if (this.endPoint != null)
            {
                this.endPointStyle.Draw(new[] { this.endPoint }, canvas, new Collection<SimpleCandidate>(), labelsInAllLayers);
                // The description label is drawn only when an end point exists, and its text comes
                // from that feature's columns.
                this.routeDescriptionStyle.Draw(new[] { this.endPoint }, canvas, new Collection<SimpleCandidate>(), labelsInAllLayers);
            }
        }

        #endregion
    }
}
