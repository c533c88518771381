/*
 * Draws service area polygons with one area style. If a start point feature is set, it draws a
 * description label for it using a text style. The start point gets no marker of its own, only the
 * label.
 */
using System.Collections.ObjectModel;
using System.Linq;
using ThinkGeo.MapSuite.Core;

namespace Obvetor.MapaSTv3.Core.Layers.Base
{
    public class ServiceAreaLayer : Layer
    {
        #region Promenljive

        private Collection<PolygonShape> serviceAreas = new Collection<PolygonShape>();
        private AreaStyle serviceAreaStyle;
        private TextStyle serviceAreaDescriptionStyle;
        /// <summary>
        /// This is a Feature, not a bare shape, so it can carry the column values that the
        /// description text style draws.
        /// </summary>
        private Feature startPoint;

        #endregion

        #region Konstruktori

        public ServiceAreaLayer()
        {
            this.serviceAreaStyle = new AreaStyle();
            this.serviceAreaDescriptionStyle = new TextStyle();
        }

        #endregion

        #region Svojstva

        public Collection<PolygonShape> ServiceAreas
        {
            get { return this.serviceAreas; }
        }

        public AreaStyle ServiceAreaStyle
        {
            get { return this.serviceAreaStyle; }
            set { this.serviceAreaStyle = value; }
        }

        public TextStyle ServiceAreaDescriptionStyle
        {
            get { return this.serviceAreaDescriptionStyle; }
            set { this.serviceAreaDescriptionStyle = value; }
        }

        public Feature StartPoint
        {
            get { return this.startPoint; }
            set { this.startPoint = value; }
        }

        #endregion

        #region Metode

        /// <summary>
        /// Each style draws into its own new, empty candidate collection. With no areas and no
        /// start point, nothing is drawn.
        /// </summary>
        protected override void DrawCore(GeoCanvas canvas, Collection<SimpleCandidate> labelsInAllLayers)
        {
            if (this.serviceAreas != null && this.serviceAreas.Count > 0)
            {
                this.serviceAreaStyle.Draw(this.serviceAreas.Cast<BaseShape>(), canvas, new Collection<SimpleCandidate>(), labelsInAllLayers);
            }

            if (this.startPoint != null)
            {
                this.serviceAreaDescriptionStyle.Draw(new[] { this.startPoint }, canvas, new Collection<SimpleCandidate>(), labelsInAllLayers);
            }
        }

        #endregion
    }
}
