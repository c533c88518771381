/*
 * Carries a computed route: its line geometry, distance and travel time, along with the endpoints
 * it was built from. It writes and reads the distance, travel time and route as child elements of
 * a given XML element. Numbers pass through ConvertHelper in both directions, and the geometry is
 * stored as Well-Known Text.
 */
using ThinkGeo.MapSuite.Core;
using Obvetor.Geo.Common.Serialization;
using System.Xml.Linq;
using Obvetor.Geo.Common.Helpers;

namespace Obvetor.MapaSTv3.Core.Routing
{
    public class RoutingResult : IXmlSerializable
    {
        private RoutePoints routePoints;
        private MultilineShape route;
        private double distance;
        private double travelTime;

        public RoutePoints RoutePoints
        {
            get { return routePoints; }
            set { routePoints = value; }
        }

        public MultilineShape Route
        {
            get { return route; }
            set { route = value; }
        }

        public double Distance
        {
            get { return distance; }
            set { distance = value; }
        }

        public double TravelTime
        {
            get { return travelTime; }
            set { travelTime = value; }
        }

        public virtual void WriteXml(XElement xmlElement)
        {
            xmlElement.Add(new XElement("distance", ConvertHelper.ToString(distance)));
            xmlElement.Add(new XElement("travelTime", ConvertHelper.ToString(travelTime)));

            if (route != null)
            {
                // The route is written only when present, and ReadXml mirrors this by skipping the
                // element when it is absent.
                xmlElement.Add(new XElement("routeWkt", route.GetWellKnownText()));
            }
        }

        public virtual void ReadXml(XElement xmlElement)
        {
            // Both elements must exist, otherwise Element returns null and reading Value throws.
            this.distance = ConvertHelper.ToDouble(xmlElement.Element("distance").Value);
            this.travelTime = ConvertHelper.ToDouble(xmlElement.Element("travelTime").Value);

            XElement routeElement = xmlElement.Element("routeWkt");
            if (routeElement != null)
            {
                // If the text parses to anything other than a MultilineShape, the as cast leaves
                // route null. When routeWkt is missing, the field keeps whatever value it held
                // before.
                route = BaseShape.CreateShapeFromWellKnownData(routeElement.Value) as MultilineShape;
            }
        }

    }
}
