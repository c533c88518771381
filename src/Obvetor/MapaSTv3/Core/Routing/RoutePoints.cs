/*
 * Holds the two ends of a route. The list constructor keeps only the first and last points, so for
 * A, B, C the route runs from A to C and B is dropped.
 */
using System.Collections.Generic;
using System.Linq;
using ThinkGeo.MapSuite.Core;

namespace Obvetor.MapaSTv3.Core.Routing
{
    public class RoutePoints
    {
        private PointShape startPoint;
        private PointShape endPoint;

        public RoutePoints()
        {
        }

        public RoutePoints(PointShape startPoint, PointShape endPoint)
        {
            this.startPoint = startPoint;
            this.endPoint = endPoint;
        }

        public RoutePoints(IEnumerable<PointShape> points)
        {
            // An empty sequence makes First throw; a single point becomes both the start and the
            // end.
            this.startPoint = points.First();
            this.endPoint = points.Last();
        }

        public PointShape StartPoint
        {
            get { return startPoint; }
            set { startPoint = value; }
        }

        public PointShape EndPoint
        {
            get { return endPoint; }
            set { endPoint = value; }
        }

        public bool HasEdgePoints
        {
            // A route can be requested only when this is true, and that needs both ends to be
            // non-null.
            get { return startPoint != null && endPoint != null; }
        }

        public List<PointShape> ToList()
        {
            // Always returns two items in start-then-end order, including nulls.
            return new List<PointShape> {startPoint, endPoint};
        }
    }
}
