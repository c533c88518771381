/*
 * Controls which part of the map a WinformsMapEx viewer shows: it zooms to layers, overlays,
 * features or shapes, and keeps a list of saved MapExtent boundaries, one of which may be current.
 * Choosing a current boundary applies its extent to the viewer and raises CurrentExtentChanged.
 * While the current boundary is frozen, the manager cancels viewer extent changes that leave it.
 * Follow mode and follow kind decide whether and how shape zooms move the view. Changes to the
 * boundary list and to the boundary and follow settings are wrapped in Modifying and Modified
 * events, and WriteXml/ReadXml persist the view centre, scale, settings and boundaries.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using ThinkGeo.MapSuite.Core;
using System.Windows.Forms;
using ThinkGeo.MapSuite.DesktopEdition;
using Obvetor.Geo.Common;
using System.Globalization;
using Obvetor.MapaSTv3.Gui.Controls.Map;
using WinShellLib;
using Obvetor.MapaSTv3.Core.Layers;
using Obvetor.Geo.Common.Collections;
using Obvetor.MapaSTv3.Core.Overlays;
using Obvetor.MapaSTv3.Core;
using  Obvetor.MapaSTv3.Core.Projection;
using Obvetor.MapaSTv3.Core.Framework;
using Obvetor.MapaSTv3.Core.Helpers;
using System.Xml.Linq;
using  Obvetor.Geo.Common.Helpers;
using Obvetor.Geo.Common.Projection;
using Obvetor.Geo.Common.Serialization;

namespace Obvetor.MapaSTv3.Gui.Controls.Map.ExtentManager
{
	public class MapExtentManager : IXmlSerializable, IModifiable, IDisposable
	{
		/// <summary>
		/// Margin added around zoomed bounding boxes, in metres; ExpandBoundingBox turns it into
		/// map units.
		/// </summary>
		private const int EXPAND_DISTANCE = 10;

		private WinformsMapEx mapViewer;
		private GeoList<MapExtent> extentBoundaries = new GeoList<MapExtent>();
		private MapExtent currentExtentBoundary;
		private ExtentFollowMode extentFollowMode;
		private ExtentFollowKind extentFollowKind;

		public MapExtentManager(WinformsMapEx mapViewer)
		{
			this.MapViewer = mapViewer;
			// Subscribes to the list so that removing or clearing boundaries resets the current
			// boundary.
			this.extentBoundaries.ListChanged += ExtentBoundaries_ListChanged;
		}

		public event EventHandler Modifying;
		public event EventHandler Modified;
		public event EventHandler CurrentExtentChanged;

		public WinformsMapEx MapViewer
		{
			get { return mapViewer; }
			set
			{
				// Detaches from the previous viewer before attaching to the new one, so only one
				// viewer's extent changes are watched; setting null, as Dispose does, just
				// detaches.
				if (mapViewer != null)
				{
					mapViewer.CurrentExtentChanging -= MapViewer_CurrentExtentChanging;
				}

				mapViewer = value;

				if (mapViewer != null)
				{
					mapViewer.CurrentExtentChanging += MapViewer_CurrentExtentChanging;
				}
			}
		}
		/// <summary>
		/// Obszar widoku mapy.
		/// </summary>
		public RectangleShape CurrentExtentArea
		{
			get { return this.mapViewer.CurrentExtent; }
			set { this.mapViewer.CurrentExtent = value; }
		}
		/// <summary>
		/// Punkt środka aktualnego widoku mapy.
		/// </summary>
		public PointShape CurrentCenterPoint
		{
			get { return this.mapViewer.CurrentExtent.GetCenterPoint(); }
		}
		public GeoList<MapExtent> ExtentBoundaries
		{
			get { return this.extentBoundaries; }
		}
		public MapExtent CurrentExtentBoundary
		{
			get { return this.currentExtentBoundary; }
			set
			{
				// The order is Modifying, then the assignment, then OnCurrentExtentChanged, then
				// Modified. OnCurrentExtentChanged applies the new boundary's extent, or the full
				// extent for null, before it raises its event.
				if (this.currentExtentBoundary != value)
				{
					OnModifying(EventArgs.Empty);
					this.currentExtentBoundary = value;
					OnCurrentExtentChanged(EventArgs.Empty);
					OnModified(EventArgs.Empty);
				}
			}
		}
		public bool HasExtentBoundary
		{
			get { return this.currentExtentBoundary != null; }
		}
		public ExtentFollowMode ExtentFollowMode
		{
			get { return this.extentFollowMode; }
			set
			{
				if (this.extentFollowMode != value)
				{
					OnModifying(EventArgs.Empty);
					this.extentFollowMode = value;
					OnModified(EventArgs.Empty);
				}
			}
		}
		public ExtentFollowKind ExtentFollowKind
		{
			get { return this.extentFollowKind; }
			set
			{
				if (this.extentFollowKind != value)
				{
					OnModifying(EventArgs.Empty);
					this.extentFollowKind = value;
					OnModified(EventArgs.Empty);
				}
			}
		}

		public void FullExtent()
		{
			// Clears the field directly, so no Modifying, Modified or CurrentExtentChanged events
			// fire; with no visible layers the view is left as it is.
			this.currentExtentBoundary = null;

			IEnumerable<LayerWrp> layers = this.mapViewer.OverlaysManager.GetVisibleLayers();

			if (layers.Any())
			{
				this.mapViewer.CurrentExtent = this.GetLayersExtent(layers, EXPAND_DISTANCE, this.mapViewer.MapUnit, MapaSTv3.Core.DistanceUnitEx.Meter);
				this.mapViewer.Refresh();
			}
		}

		public void ZoomToLayer(LayerWrp layer)
		{
			this.currentExtentBoundary = null;

			RectangleShape extent = this.GetLayersExtent(new LayerWrp[] { layer }, EXPAND_DISTANCE, this.mapViewer.MapUnit, MapaSTv3.Core.DistanceUnitEx.Meter);
			// An empty combined box, for example from a layer whose bounding box is empty, shows a
			// message instead of changing the view; the boundary has still been cleared.
			if (!extent.HasEmptyBoundingBox())
			{
				this.mapViewer.CurrentExtent = extent;
				mapViewer.Refresh(layer.Overlay, false);
			}
			else
			{
				this.mapViewer.ShowMessage(GeoMessageKind.Information, "Brak obiektów do pokazania.");
			}
		}

		public void ZoomToOverlay(LayerOverlayWrp layerOverlay)
		{
			this.currentExtentBoundary = null;

			RectangleShape extent = this.GetLayersExtent(layerOverlay.Layers, EXPAND_DISTANCE, this.mapViewer.MapUnit, MapaSTv3.Core.DistanceUnitEx.Meter);
			if (!extent.HasEmptyBoundingBox())
			{
				this.mapViewer.CurrentExtent = extent;
				mapViewer.Refresh(layerOverlay, false);
			}
			else
			{
				this.mapViewer.ShowMessage(GeoMessageKind.Information, "Brak obiektów do pokazania.");
			}
		}

		public void ZoomToFeatures(IEnumerable<Feature> features)
		{
			this.ZoomToFeatures(features, null);
		}

		public void ZoomToFeatures(IEnumerable<Feature> features, int? maxZoomLevel)
		{
			// The manager's own follow mode only gates this call. Past this check the zoom always
			// uses Always and CenterAndFit, and Srid.Empty means no reprojection is done.
			if (this.extentFollowMode == ExtentFollowMode.Never)
			{
				return;
			}

			IEnumerable<BaseShape> shapes = features.Select(item => item.GetShape());

			ZoomToShapes(shapes, Srid.Empty, ExtentFollowMode.Always, ExtentFollowKind.CenterAndFit, maxZoomLevel);
		}

		public void ZoomToShapes(IEnumerable<BaseShape> shapes, Srid shapeSrid)
		{
			this.ZoomToShapes(shapes, shapeSrid, this.extentFollowMode, this.extentFollowKind, null);
		}

		public void ZoomToShapes(IEnumerable<BaseShape> shapes, Srid shapeSrid, int? maxZoomLevel)
		{
			this.ZoomToShapes(shapes, shapeSrid, extentFollowMode, extentFollowKind, maxZoomLevel);
		}

		public void ZoomToShapes(IEnumerable<BaseShape> shapes, Srid shapeSrid, ExtentFollowMode followMode, ExtentFollowKind followKind, int? maxZoomLevel = null)
		{
			if (followMode == ExtentFollowMode.Never)
			{
				return;
			}

			// Count() enumerates the sequence here, before the shapes are enumerated again below.
			if (shapes == null || shapes.Count() == 0)
			{
				this.mapViewer.ShowMessage(GeoMessageKind.Information, "Brak obiektów do podświetlenia.");
				return;
			}

			if (shapeSrid != Srid.Empty)
			{
				var converter = new ShapeSridConverter(shapeSrid, CoreFramework.MapSrid);
				// ToList materialises the converted shapes, so each shape is converted once rather
				// than on every later enumeration.
				shapes = shapes.Select(item => converter.Convert(item)).ToList();
			}

			var boundingBox = this.GetShapesExtent(shapes, EXPAND_DISTANCE, this.mapViewer.MapUnit, this.mapViewer.DistanceUnit);
			// Used only for IfNotVisible: the view moves when the padded box is not fully inside
			// the current extent.
			var contains = mapViewer.CurrentExtent.Contains(boundingBox);

			if (followMode == ExtentFollowMode.Always || (followMode == ExtentFollowMode.IfNotVisible && !contains))
			{
				// A minimized parent toolbar is restored to its previous window state, or to
				// Normal when that state was also minimized. DoEvents processes pending window
				// messages before the viewer's Width and Height are read for the fit below.
				if ((this.mapViewer.Parent as ApplicationDesktopToolbar) != null && (this.mapViewer.Parent as ApplicationDesktopToolbar).WindowState == FormWindowState.Minimized)
				{
					(this.mapViewer.Parent as ApplicationDesktopToolbar).WindowState = (this.mapViewer.Parent as ApplicationDesktopToolbar).PrevWindowState == FormWindowState.Minimized ? FormWindowState.Normal : (this.mapViewer.Parent as ApplicationDesktopToolbar).PrevWindowState;
					Application.DoEvents();
				}

				try
				{
					// Centering happens for every follow kind; only CenterAndFit also changes the
					// scale.
					this.mapViewer.CenterAt(boundingBox.GetCenterPoint());

					if (followKind == ExtentFollowKind.CenterAndFit)
					{
						// Uwzględnić, że google scale jest dla 96 DPI.
						var ratio0 = boundingBox.Width / this.mapViewer.Width;
						// The ratios are map units per pixel along each axis, and the larger one
						// makes the box fit both ways. For example, a 2000 by 1000 box in a 1000
						// by 800 pixel viewer gives 2 and 1.25, so 2 is used.
						var ratio1 = boundingBox.Height / this.mapViewer.Height;
						var scale0 = GeoHelper.GetScale(Math.Max(ratio0, ratio1), 96);

						// Picks the custom zoom level whose scale is nearest to scale0 by absolute
						// difference.
						var targetZoomLevel = this.mapViewer.ZoomLevelSet.CustomZoomLevels.OrderBy(item => Math.Abs(item.Scale - scale0)).FirstOrDefault();
						int zoomLevelindex = this.mapViewer.ZoomLevelSet.CustomZoomLevels.IndexOf(targetZoomLevel);

						// Podyktowane odchyłką dt. targetscale.
						// Korekta poziomu powiększenia, jeżeli zoom jest za duży (patrz: shape).
						if (scale0 > targetZoomLevel.Scale)
						{
							// When the nearest level's scale is below scale0, the level at the
							// previous index is taken instead.
							targetZoomLevel = this.mapViewer.ZoomLevelSet.CustomZoomLevels[zoomLevelindex - 1];
						}

						// Both caps compare the index of the nearest level, found before that step
						// back. An explicit maxZoomLevel replaces the level when that index
						// exceeds it; otherwise index 17 is the upper limit.
						if (maxZoomLevel != null && zoomLevelindex > maxZoomLevel)
						{
							targetZoomLevel = this.mapViewer.ZoomLevelSet.CustomZoomLevels[(int)maxZoomLevel];
						}
						else if (zoomLevelindex > 17)
						{
							targetZoomLevel = this.mapViewer.ZoomLevelSet.CustomZoomLevels[17];
						}

						this.mapViewer.CurrentScale = targetZoomLevel.Scale;
					}
				}
				catch (Exception ex)
				{
					// Errors whose message contains this text are swallowed silently and other
					// errors are logged; either way the finally block refreshes the viewer.
					if (!ex.Message.Contains(@"The input double value is out of range"))
					{
						CoreFramework.Logger.Error(ex);
					}
				}
				finally
				{
					this.mapViewer.Refresh();
				}
			}
		}

		public void ApplyCurrentExtent()
		{
			if (this.currentExtentBoundary != null)
			{
				// The stored extent is converted to a RectangleShape; with no current boundary,
				// the view falls back to all visible layers.
				this.mapViewer.CurrentExtent = this.currentExtentBoundary.Extent.ToRectangleShape();
				this.mapViewer.Refresh();
			}
			else
			{
				this.FullExtent();
			}
		}

		public void SetCurrentExtent(Guid id)
		{
			// An unknown id leaves the current boundary unchanged.
			var extentBoundary = this.extentBoundaries.FirstOrDefault(item => item.Id == id);
			if (extentBoundary != null)
			{
				this.CurrentExtentBoundary = extentBoundary;
			}
		}

		public void CopyCurrentExtentToClipboard()
		{
			var lowerLeftPoint = this.mapViewer.CurrentExtent.LowerLeftPoint;
			var upperRightPoint = this.mapViewer.CurrentExtent.UpperRightPoint;

			// Writes the extent as minX, maxY, maxX, minY in invariant culture; for example,
			// lower-left (10, 20) and upper-right (30, 40) are copied as "10, 40, 30, 20".
			var sb = new StringBuilder();
			sb.Append(lowerLeftPoint.X.ToString(CultureInfo.InvariantCulture));
			sb.Append(", ");
			sb.Append(upperRightPoint.Y.ToString(CultureInfo.InvariantCulture));
			sb.Append(", ");
			sb.Append(upperRightPoint.X.ToString(CultureInfo.InvariantCulture));
			sb.Append(", ");
			sb.Append(lowerLeftPoint.Y.ToString(CultureInfo.InvariantCulture));
			Clipboard.SetText(sb.ToString());
		}

		public virtual void WriteXml(XElement xmlElement)
		{
			var currentExtentElement = new XElement("currentExtent");
			currentExtentElement.Add(new XElement("xCenter", ConvertHelper.ToString(this.CurrentCenterPoint.X)));
			currentExtentElement.Add(new XElement("yCenter", ConvertHelper.ToString(this.CurrentCenterPoint.Y)));
			currentExtentElement.Add(new XElement("scale", ConvertHelper.ToString(this.mapViewer.CurrentScale)));
			xmlElement.Add(currentExtentElement);
			// The enums are written as their names, which ReadXml parses back with Enum.Parse.
			xmlElement.Add(new XElement("followMode", this.extentFollowMode));
			xmlElement.Add(new XElement("followKind", this.extentFollowKind));
			// An empty string marks that no boundary is current.
			xmlElement.Add(new XElement("currentExtentBoundaryId", this.currentExtentBoundary != null ? this.currentExtentBoundary.Id.ToString() : string.Empty));

			var extentBoundariesElement = new XElement("extentBoundaries");
			XmlSerializationHelper.WriteXml(extentBoundariesElement, this.extentBoundaries.Cast<IXmlWritable>());
			xmlElement.Add(extentBoundariesElement);
		}

		public virtual void ReadXml(XElement xmlElement)
		{
			var currentExtentElement = xmlElement.Element("currentExtent");
			// The view is restored only when both centre coordinates exist. The scale is applied
			// after centering, under the same exception handling as in ZoomToShapes.
			if (currentExtentElement.Element("xCenter") != null &&
				currentExtentElement.Element("yCenter") != null)
			{
				double x = ConvertHelper.ToDouble(currentExtentElement.Element("xCenter").Value);
				double y = ConvertHelper.ToDouble(currentExtentElement.Element("yCenter").Value);
								
				try
				{
					this.mapViewer.CenterAt(new PointShape(x, y));
					this.mapViewer.CurrentScale = ConvertHelper.ToDouble(currentExtentElement.Element("scale").Value);
				}
				catch (Exception ex)
				{
					if (!ex.Message.Contains(@"The input double value is out of range"))
					{
						CoreFramework.Logger.Error(ex);
					}
				}
			}

			this.extentFollowMode = (ExtentFollowMode)Enum.Parse(typeof(ExtentFollowMode), xmlElement.Element("followMode").Value);
			this.extentFollowKind = (ExtentFollowKind)Enum.Parse(typeof(ExtentFollowKind), xmlElement.Element("followKind").Value);

			// Ekstensje.
			var extentBoundariesElement = xmlElement.Element("extentBoundaries");
			// Clear triggers ExtentBoundaries_ListChanged. If a boundary was current it becomes
			// null, which runs ApplyCurrentExtent and so FullExtent after the centre and scale set
			// above.
			this.extentBoundaries.Clear();
			var extentBoundaryElements = extentBoundariesElement.Elements("extentBoundary");

			// Two layouts are accepted: child elements named extentBoundary, each read by
			// MapExtent.ReadXml, or the layout handled by XmlSerializationHelper.
			if (extentBoundaryElements.Any()) // Stara wersja.
			{
				foreach (XElement extentBoundaryElement in extentBoundaryElements)
				{
					var extentBoundary = new MapaSTv3.Gui.Controls.Map.ExtentManager.MapExtent();
					extentBoundary.ReadXml(extentBoundaryElement);
					this.extentBoundaries.Add(extentBoundary);
				}
			}
			else
			{	// Nowa wersja.
				XmlSerializationHelper.ReadXml(extentBoundariesElement, this.extentBoundaries);
			}

			// Aktualna ekstensja.
			var currentExtentBoundaryId = xmlElement.Element("currentExtentBoundaryId").Value;
			if (!string.IsNullOrEmpty(currentExtentBoundaryId))
			{
				// Goes through SetCurrentExtent, so an id missing from the loaded list is ignored,
				// while a match applies its extent and raises the events.
				this.SetCurrentExtent(new Guid(currentExtentBoundaryId));
			}
		}

		public void Dispose()
		{
			this.MapViewer = null;
		}

		protected RectangleShape GetLayersExtent(IEnumerable<LayerWrp> layers,
			double expandDistanceInMeters,
			GeographyUnitEx geographyUnit,
			DistanceUnitEx distanceUnit)
		{
			var boundingBoxes = new List<BaseShape>();

			// Closed layers are opened before their box is read; layers without a computable
			// bounding box, or with an empty one, are skipped.
			foreach (var layer in layers)
			{
				try
				{
					// Jeżeli warstwa ma wyliczalny extent to wyliczamy ekstent na mapie.
					if (layer.HasBoundingBox)
					{
						if (!layer.IsOpen)
						{
							layer.Open();
						}

						var boundingBox = layer.GetBoundingBox();
						if (!boundingBox.HasEmptyBoundingBox())
						{
							if (expandDistanceInMeters != 0)
							{
								boundingBox = this.ExpandBoundingBox(boundingBox, expandDistanceInMeters, geographyUnit);
							}

							boundingBoxes.Add(boundingBox);
						}
					}
				}
				catch (Exception ex)
				{
					// Any failure is rethrown with the layer's description, so one failing layer
					// aborts the whole extent calculation.
					throw new InvalidOperationException("Błąd wyliczania obwiedni dla warstwy. " + layer.GetDescription(), ex);
				}
			}

			// GeoHelper.GetBoundingBoxOfItems combines the per-layer boxes into the result.
			var extentBoundary = GeoHelper.GetBoundingBoxOfItems(boundingBoxes);
			return extentBoundary;
		}

		protected RectangleShape GetShapesExtent(IEnumerable<BaseShape> shapes,
			double expandDistanceInMeters,
			GeographyUnitEx geographyUnit,
			DistanceUnitEx distanceUnit)
		{
			var boundingBoxes = new List<BaseShape>();

			foreach (BaseShape shape in shapes)
			{
				// Each shape's box is padded separately before combining; unlike layers, shapes
				// get no empty-box check.
				var boundingBox = expandDistanceInMeters == 0 ? shape.GetBoundingBox() : this.ExpandBoundingBox(shape.GetBoundingBox(), expandDistanceInMeters, geographyUnit);
				boundingBoxes.Add(boundingBox);
			}

			var extentBoundary = GeoHelper.GetBoundingBoxOfItems(boundingBoxes);
			return extentBoundary;
		}

		protected virtual void OnCurrentExtentChanged(EventArgs args)
		{
			// Applies the extent before notifying handlers, so they see the viewer already moved.
			this.ApplyCurrentExtent();

			if (this.CurrentExtentChanged != null)
			{
				this.CurrentExtentChanged(this, args);
			}
		}

		protected virtual void OnModifying(EventArgs args)
		{
			if (this.Modifying != null) { this.Modifying(this, args); }
		}

		protected virtual void OnModified(EventArgs args)
		{
			if (this.Modified != null) { this.Modified(this, args); }
		}

		private RectangleShape ExpandBoundingBox(RectangleShape boundingBox, double expandDistanceInMeters, GeographyUnitEx geographyUnit)
		{
			// The metre distance is converted to map units at each corner. The lower-left size
			// pads the left and bottom sides, and the upper-right size pads the right and top.
			var points = new PointShape[] { boundingBox.LowerLeftPoint, boundingBox.UpperRightPoint };
			var sizes = new GeoSize[points.Length];
			for (int i = 0; i < points.Length; i++)
			{
				sizes[i] = GeoHelper.GetMapDistance(points[i], expandDistanceInMeters, geographyUnit, MapaSTv3.Core.DistanceUnitEx.Meter);
			}

			// The arguments follow RectangleShape's left, top, right, bottom order.
			return new RectangleShape(boundingBox.LowerLeftPoint.X - sizes[0].Width,
				boundingBox.UpperRightPoint.Y + sizes[1].Height,
				boundingBox.UpperRightPoint.X + sizes[1].Width,
				boundingBox.LowerLeftPoint.Y - sizes[0].Height);
		}

		private void ExtentBoundaries_ListChanged(object sender, GeoListChangedEventArgs<MapExtent> args)
		{
			OnModifying(EventArgs.Empty);

			// Other actions change nothing but are still wrapped in Modifying and Modified;
			// resetting the boundary through the property raises its own nested pair.
			switch (args.Action)
			{
				case GeoListAction.Remove:
					if (args.Items.Contains(this.currentExtentBoundary))
					{
						this.CurrentExtentBoundary = null;
					}
					break;
				case GeoListAction.Clear:
					this.CurrentExtentBoundary = null;
					break;
			}

			OnModified(EventArgs.Empty);
		}

		private void MapViewer_CurrentExtentChanging(object sender, CurrentExtentChangingWinformsMapEventArgs e)
		{
			// Only a frozen current boundary restricts navigation.
			if (this.HasExtentBoundary && this.currentExtentBoundary.Frozen)
			{
				var boundaryExtent = this.CurrentExtentBoundary.Extent.ToRectangleShape();
				var newExtent = e.NewExtent;
				// Allows 100 map units of overshoot per side. With a boundary left edge at 1000, a
				// new left edge at 950 passes, since 1050 is not below 1000, but 850 cancels the
				// change.
				if (newExtent.LowerLeftPoint.X + 100 < boundaryExtent.LowerLeftPoint.X ||
					newExtent.LowerLeftPoint.Y + 100 < boundaryExtent.LowerLeftPoint.Y ||
					newExtent.UpperRightPoint.X - 100 > boundaryExtent.UpperRightPoint.X ||
					newExtent.UpperRightPoint.Y - 100 > boundaryExtent.UpperRightPoint.Y)
				{
					e.Cancel = true;
					this.mapViewer.ShowMessage(GeoMessageKind.Information, "Nie można zmienić poziomu powiększenia<BR>z powodu aktualnie wybranego ograniczenia obszaru.");
				}
			}
		}
	}
}
