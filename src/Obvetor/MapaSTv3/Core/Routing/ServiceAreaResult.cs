/*
 * Holds a service-area result: the start point, a minute limit, the PspIsochrone flag and the
 * reached polygon. It writes and reads the minutes, the flag and the polygon as child elements of
 * a given XML element. The polygon is stored as Well-Known Text and only when it is present.
 */
using System.Xml.Linq;
using ThinkGeo.MapSuite.Core;
using Obvetor.Geo.Common.Serialization;
using Obvetor.Geo.Common.Helpers;

namespace Obvetor.MapaSTv3.Core.Routing
{
    public class ServiceAreaResult : IXmlSerializable
    {
        private PointShape startPoint;
        private int minutes;
        private bool pspIsochrone;
        private PolygonShape serviceArea;

        public PointShape StartPoint
        {
            get { return startPoint; }
            set { startPoint = value; }
        }

        public int Minutes
        {
            get { return minutes; }
            set { minutes = value; }
        }

        public bool PspIsochrone
        {
            get { return pspIsochrone; }
            set { pspIsochrone = value; }
        }

        public PolygonShape ServiceArea
        {
            get { return serviceArea; }
            set { serviceArea = value; }
        }

        public virtual void WriteXml(XElement xmlElement)
        {
            xmlElement.Add(new XElement("minutes", ConvertHelper.ToString(minutes)));
            // The flag is written with the two-argument ConvertHelper.ToString and read back with
            // ConvertHelper.ToBool, so both sides must agree on its text form.
            xmlElement.Add(new XElement("pspIsochrone", ConvertHelper.ToString(pspIsochrone, true)));
            if (serviceArea != null)
            {
                xmlElement.Add(new XElement("serviceAreaWkt", serviceArea.GetWellKnownText()));
            }
        }

        public virtual void ReadXml(XElement xmlElement)
        {
            // Both minutes and pspIsochrone must be present, because a missing element makes
            // Element return null and reading Value throw.
            minutes = ConvertHelper.ToInteger(xmlElement.Element("minutes").Value);
            pspIsochrone = ConvertHelper.ToBool(xmlElement.Element("pspIsochrone").Value);

            XElement serviceAreaElement = xmlElement.Element("serviceAreaWkt");
            if (serviceAreaElement != null)
            {
                // A non-polygon shape in the text yields null through the as cast. An absent
                // element leaves serviceArea at its previous value.
                serviceArea = BaseShape.CreateShapeFromWellKnownData(serviceAreaElement.Value) as PolygonShape;
            }
        }

    }
}
