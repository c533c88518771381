/*
 * Wraps a ThinkGeo ServiceAreaLayer that holds a start point, a list of service-area polygons, an
 * area style for the polygons and a text style that labels the start point with a description. In
 * the core the start point is a Feature whose DESCRIPTION column holds the description, and the
 * description style is set to read that column. ServiceAreas_ListChanged forwards edits of the
 * polygon list to the core inside OnModifying and OnModified, and the start point and style
 * setters raise the same pair. A new core layer refills the list with forwarding off. XML
 * persistence stores the start point and the polygons as WKT.
 */
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using Obvetor.Geo.Common.Collections;
using Obvetor.Geo.Common.Helpers;
using Obvetor.MapaSTv3.Core.Drawing.Styles;
using Obvetor.MapaSTv3.Core.Drawing.Styles.Base;
using Obvetor.MapaSTv3.Core.Framework;
using Obvetor.MapaSTv3.Core.Layers.Base;
using ThinkGeo.MapSuite.Core;

namespace Obvetor.MapaSTv3.Core.Layers
{
    public class ServiceAreaLayerWrp : LayerWrp
    {
        private AreaStyleWrp serviceAreaStyle;
        private TextStyleWrp serviceAreaDescriptionStyle;
        private string serviceAreaDescription;
        private readonly GeoList<PolygonShape> serviceAreas = new GeoList<PolygonShape>();
        private bool suppressCollectionsEvents;

        public ServiceAreaLayerWrp()
        {
            base.LayerCore = new ServiceAreaLayer();

            // Runs before the ListChanged subscription. The style setters it calls push each style
            // to the core through OnServiceAreaStyleChanged and
            // OnServiceAreaDescriptionStyleChanged.
            InitializeLayer();

            serviceAreas.ListChanged += ServiceAreas_ListChanged;
        }

        public PointShape StartPoint
        {
            get
            {
                if (LayerCore.StartPoint == null)
                {
                    return null;
                }

                return LayerCore.StartPoint.GetShape() as PointShape;
            }
            set
            {
                // The core feature is rebuilt unless the old and new points both exist and are
                // equal in 2D. A null value always clears it, even when it is already null. The
                // new feature carries the current description as the string "DESCRIPTION:"
                // followed by the text.
                if (LayerCore.StartPoint == null || value == null || !(LayerCore.StartPoint.GetShape() as PointShape).Equal2D(value))
                {
                    OnModifying(System.EventArgs.Empty);

                    LayerCore.StartPoint = value != null
                        ? new Feature(value, new[] { "DESCRIPTION:" + serviceAreaDescription })
                        : null;

                    OnModified(System.EventArgs.Empty);
                }
            }
        }
        public GeoList<PolygonShape> ServiceAreas { get { return serviceAreas; } }

        public AreaStyleWrp ServiceAreaStyle
        {
            get
            {
                return serviceAreaStyle;
            }
            set
            {
                // Reference comparison: assigning the same instance does nothing. A different
                // instance is stored and handed to the core as an AreaStyle.
                if (serviceAreaStyle != value)
                {
                    OnModifying(System.EventArgs.Empty);

                    serviceAreaStyle = value;
                    OnServiceAreaStyleChanged(System.EventArgs.Empty);

                    OnModified(System.EventArgs.Empty);
                }
            }
        }
        public TextStyleWrp ServiceAreaDescriptionStyle
        {
            get
            {
                return serviceAreaDescriptionStyle;
            }
            set
            {
                if (serviceAreaDescriptionStyle != value)
                {
                    OnModifying(System.EventArgs.Empty);

                    serviceAreaDescriptionStyle = value;
                    // The incoming style is changed in place. It gets placement CenterRight with a
                    // 10-pixel X offset and is made to print only the start feature's DESCRIPTION
                    // column.
                    serviceAreaDescriptionStyle.PointPlacement = PointPlacement.CenterRight;
                    serviceAreaDescriptionStyle.XOffsetInPixel = 10;

                    serviceAreaDescriptionStyle.TextColumnsNames.Clear();
                    serviceAreaDescriptionStyle.TextColumnsNames.Add("DESCRIPTION");

                    OnServiceAreaDescriptionStyleChanged(System.EventArgs.Empty);

                    OnModified(System.EventArgs.Empty);
                }
            }
        }
        public string ServiceAreaDescription
        {
            get
            {
                return serviceAreaDescription;
            }
            // Updates the existing start feature's DESCRIPTION value in place. With no start point
            // yet, the text is kept and used when StartPoint next builds the feature.
            set
            {
                if (serviceAreaDescription != value)
                {
                    serviceAreaDescription = value;

                    if (LayerCore.StartPoint != null)
                    {
                        LayerCore.StartPoint.ColumnValues["DESCRIPTION"] = serviceAreaDescription;
                    }
                }
            }
        }
        private ServiceAreaLayer LayerCore { get { return base.LayerCore as ServiceAreaLayer; } }
        public override bool IsPrintable
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// Sets the default name and both styles. Each style comes from CloneDeep on a global
        /// config entry, so the description setter's in-place placement and column changes apply to
        /// the returned object rather than to the global entry.
        /// </summary>
        private void InitializeLayer()
        {
            Name = "Service Area Layer";

            ServiceAreaStyle = CoreFramework.GlobalConfig.MapStylesEntry.AreaStyles.Simple2Red100.CloneDeep() as AreaStyleWrp;
            ServiceAreaDescriptionStyle = CoreFramework.GlobalConfig.MapStylesEntry.TextStyles.District.CloneDeep() as TextStyleWrp;
        }

        protected override void WriteXmlCore(XElement xmlElement)
        {
            base.WriteXmlCore(xmlElement);

            // The start point and the description are written only when present, while the
            // serviceAreasWkt element is written in every case and holds the polygons' WKT
            // strings.
            if (StartPoint != null)
            {
                xmlElement.Add(new XElement("startPointWkt", StartPoint.GetWellKnownText()));
            }

            if (!string.IsNullOrEmpty(ServiceAreaDescription))
            {
                xmlElement.Add(new XElement("serviceAreaDescription", ServiceAreaDescription));
            }

            var getServieAreasWkt = serviceAreas.Select(item => item.GetWellKnownText());
            var xmlEleemntServiceAreasWkt = new XElement("serviceAreasWkt");

            XmlSerializationHelper.WriteXml(xmlEleemntServiceAreasWkt, getServieAreasWkt, null);

            xmlElement.Add(xmlEleemntServiceAreasWkt);
        }

        protected override void ReadXmlCore(XElement xmlElement)
        {
            base.ReadXmlCore(xmlElement);

            // StartPoint is set through its property, so Modifying and Modified fire and the
            // feature is built with the description current at that moment. The
            // ServiceAreaDescription step below then overwrites its DESCRIPTION value if the
            // loaded text differs.
            var startPointXmlElement = xmlElement.Element("startPointWkt");
            if (startPointXmlElement != null)
            {
                StartPoint = BaseShape.CreateShapeFromWellKnownData(startPointXmlElement.Value) as PointShape;
            }

            var serviceAreaDescriptionXmlElement = xmlElement.Element("serviceAreaDescription");
            if (serviceAreaDescriptionXmlElement != null)
            {
                ServiceAreaDescription = serviceAreaDescriptionXmlElement.Value;
            }

            // Clear and AddRange go through ServiceAreas_ListChanged, so the core's polygon list
            // is emptied and refilled as well.
            serviceAreas.Clear();

            var serviceAreasWkt = new List<string>();

            XmlSerializationHelper.ReadXml(xmlElement.Element("serviceAreasWkt"), serviceAreasWkt, (string)null);
            var getServiceAreas = serviceAreasWkt.Select(item => BaseShape.CreateShapeFromWellKnownData(item) as PolygonShape);

            serviceAreas.AddRange(getServiceAreas);
        }

        protected virtual void OnServiceAreaStyleChanged(System.EventArgs args)
        {
            LayerCore.ServiceAreaStyle = (AreaStyle)serviceAreaStyle;
        }
        protected virtual void OnServiceAreaDescriptionStyleChanged(System.EventArgs args)
        {
            LayerCore.ServiceAreaDescriptionStyle = (TextStyle)serviceAreaDescriptionStyle;
        }

        protected override void OnLayerCoreChanged(System.EventArgs args)
        {
            base.OnLayerCoreChanged(args);

            if (LayerCore != null)
            {
                // Without suppression, the Clear below would also clear the core's list, and
                // AddRange would then read the emptied LayerCore.ServiceAreas.
                suppressCollectionsEvents = true;

                serviceAreas.Clear();
                serviceAreas.AddRange(LayerCore.ServiceAreas);

                suppressCollectionsEvents = false;
            }
        }

        private void ServiceAreas_ListChanged(object sender, GeoListChangedEventArgs<PolygonShape> args)
        {
            if (suppressCollectionsEvents)
            {
                return;
            }

            OnModifying(System.EventArgs.Empty);

            switch (args.Action)
            {
                case GeoListAction.Add:

                    foreach (var item in args.Items)
                    {
                        LayerCore.ServiceAreas.Add(item);
                    }

                    break;
                case GeoListAction.Insert:

                    // Only the first item of an insert is forwarded, at the same index.
                    LayerCore.ServiceAreas.Insert(args.Index, args.Items.First());

                    break;
                case GeoListAction.Remove:

                    foreach (var item in args.Items)
                    {
                        LayerCore.ServiceAreas.Remove(item);
                    }

                    break;
                case GeoListAction.Clear:

                    LayerCore.ServiceAreas.Clear();

                    break;
            }

            OnModified(System.EventArgs.Empty);
        }
    }
}
