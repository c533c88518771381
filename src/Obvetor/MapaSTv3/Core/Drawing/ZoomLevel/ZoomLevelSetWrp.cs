/*
 * Keeps a list of zoom-level wrappers in step with a Map Suite zoom level set. At construction
 * Rebuild fills the list from the set's custom levels with change events muted. After that, every
 * add, insert, remove or clear on CustomZoomLevels is copied into the set by the list's change
 * handler, so edits flow one way, from the wrappers to the set. The implicit conversion hands the
 * set itself to drawing code, while CloneDeep, WriteXml and ReadXml work on the wrapper list.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Xml.Linq;
using Obvetor.Geo.Common;
using Obvetor.Geo.Common.Collections;
using Obvetor.Geo.Common.Serialization;
using ThinkGeo.MapSuite.Core;

namespace Obvetor.MapaSTv3.Core.Drawing.ZoomLevel
{
    /// <summary>
    /// Wraps a Map Suite ZoomLevelSet; the wrapper list of zoom levels is kept in step with the
    /// wrapped set's custom zoom levels.
    /// </summary>
    public class ZoomLevelSetWrp : ICloneableDeep<ZoomLevelSetWrp>, IXmlSerializable
    {
        private ZoomLevelSet zoomLevelSetCore;
        private GeoList<ZoomLevelWrp> customZoomLevels = new GeoList<ZoomLevelWrp>();
        /// <summary>
        /// True only while Rebuild refills the list, so the copied levels are not added back into
        /// the set they came from.
        /// </summary>
        private bool suppressCustomZoomLevelsEvents;

        public ZoomLevelSetWrp() : this(new ZoomLevelSet()) { }

        internal ZoomLevelSetWrp(ZoomLevelSet zoomLevelSet)
        {
            // Subscribed before Rebuild runs, so the handler is already in place for every later
            // edit of the list.
            this.customZoomLevels.ListChanged += new GeoListChangedEventHandler<ZoomLevelWrp>(CustomZoomLevels_ListChanged);
            this.zoomLevelSetCore = zoomLevelSet;
            Rebuild();
        }

        public GeoList<ZoomLevelWrp> CustomZoomLevels
        {
            get { return customZoomLevels; }
        }

        public Collection<ZoomLevelWrp> GetZoomLevels()
        {
            // A snapshot: adding to or removing from the returned collection touches neither the
            // list nor the set.
            return new Collection<ZoomLevelWrp>(customZoomLevels.ToList());
        }

        /// <summary>The zoom level that draws a world extent on a screen of the given width.</summary>
        public ZoomLevelWrp GetZoomLevelForDrawing(RectangleShape worldExtent, double screenWidth, GeographyUnit worldExtentUnit)
        {
            var zoomLevel = zoomLevelSetCore.GetZoomLevelForDrawing(worldExtent, screenWidth, worldExtentUnit);
            // Maps the set's answer back to its wrapper by comparing each wrapper's converted
            // level with it; gives null when no wrapper matches.
            return customZoomLevels.FirstOrDefault(item => (ThinkGeo.MapSuite.Core.ZoomLevel)item == zoomLevel);
        }

        public static ZoomLevelSetWrp FromZoomLevelSet(ZoomLevelSet zoomLevelSet)
        {
            if (zoomLevelSet == null) return null;
            return new ZoomLevelSetWrp(zoomLevelSet);
        }

        /// <summary>Hands out the wrapped set itself (a layer draws with it).</summary>
        public static implicit operator ZoomLevelSet(ZoomLevelSetWrp zoomLevelSet)
        {
            return zoomLevelSet == null ? null : zoomLevelSet.zoomLevelSetCore;
        }

        public ZoomLevelSetWrp CloneDeep()
        {
            // The clone's Clear and Adds are not muted, so each copied level is also added to the
            // clone's fresh core set.
            var clone = new ZoomLevelSetWrp(new ZoomLevelSet());
            clone.customZoomLevels.Clear();
            foreach (ZoomLevelWrp zoomLevel in customZoomLevels)
                clone.customZoomLevels.Add(zoomLevel.CloneDeep());
            return clone;
        }

        public void WriteXml(XElement xmlElement)
        {
            foreach (ZoomLevelWrp zoomLevel in customZoomLevels)
            {
                XElement zoomLevelElement = new XElement("zoomLevel");
                zoomLevel.WriteXml(zoomLevelElement);
                xmlElement.Add(zoomLevelElement);
            }
        }

        /// <summary>Reads the levels in order into the existing ones; missing levels are added.</summary>
        public void ReadXml(XElement xmlElement)
        {
            int index = 0;
            foreach (XElement zoomLevelElement in xmlElement.Elements("zoomLevel"))
            {
                // A file with more levels than the list grows it, and that Add reaches the core
                // set; with fewer levels, the remaining levels keep their values.
                if (index >= customZoomLevels.Count)
                    customZoomLevels.Add(new ZoomLevelWrp());
                customZoomLevels[index].ReadXml(zoomLevelElement);
                index++;
            }
        }

        private void Rebuild()
        {
            suppressCustomZoomLevelsEvents = true;
            customZoomLevels.Clear();
            customZoomLevels.AddRange(zoomLevelSetCore.CustomZoomLevels.Select(item => ZoomLevelWrp.FromZoomLevel(item)).ToList());
            suppressCustomZoomLevelsEvents = false;
        }

        private void CustomZoomLevels_ListChanged(object sender, GeoListChangedEventArgs<ZoomLevelWrp> args)
        {
            if (suppressCustomZoomLevelsEvents) return;

            switch (args.Action)
            {
                case GeoListAction.Add:
                    // Each added wrapper goes to the end of the core list, so both lists keep the
                    // same order while they grow through Add.
                    foreach (ZoomLevelWrp item in args.Items)
                        zoomLevelSetCore.CustomZoomLevels.Add((ThinkGeo.MapSuite.Core.ZoomLevel)item);
                    break;
                case GeoListAction.Insert:
                    // Only the first item of the event is inserted, at the event's index.
                    zoomLevelSetCore.CustomZoomLevels.Insert(args.Index, (ThinkGeo.MapSuite.Core.ZoomLevel)args.Items.First());
                    break;
                case GeoListAction.Remove:
                    foreach (ZoomLevelWrp item in args.Items)
                        zoomLevelSetCore.CustomZoomLevels.Remove((ThinkGeo.MapSuite.Core.ZoomLevel)item);
                    break;
                case GeoListAction.Clear:
                    zoomLevelSetCore.CustomZoomLevels.Clear();
                    break;
            }
        }
    }
}
