/*
 * Turns map clicks and drawn shapes into actions: copying coordinates, sending a point to
 * navigation devices, setting route ends, querying WMS info, selecting features by area, and
 * adding, removing or modifying features on editable layers. A caller picks an activity with
 * StartInteraction, which checks preconditions, shows a hint and starts the viewer's interaction
 * overlay in the matching shape or pointing mode. When the overlay reports a finished shape,
 * InteractionOverlay_InteractionFinished dispatches on the stored activity and, unless continuous
 * mode is on, stops the interaction. Results reach callers through events, and WMS queries run as
 * a background operation whose completion raises WmsInfoInteractionEnded. Feature modification
 * takes two steps: the picked feature moves from its layer into the edit overlay and stays there
 * until FeaturesEditModicationCommit or FeaturesEditModicationRollback.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Obvetor.Devices.Facade;
using Obvetor.Geo.Common;
using Obvetor.Geo.Common.Projection;
using Obvetor.Geo.Common.Threading;
using Obvetor.Geo.Gui.Helpers;
using Obvetor.MapaSTv3.Core;
using Obvetor.MapaSTv3.Core.Framework;
using Obvetor.MapaSTv3.Core.Helpers;
using Obvetor.MapaSTv3.Core.Layers;
using Obvetor.MapaSTv3.Core.Overlays;
using Obvetor.MapaSTv3.Core.Overlays.Base;
using Obvetor.MapaSTv3.Core.Projection;
using Obvetor.MapaSTv3.Core.Search;
using Obvetor.MapaSTv3.Core.WMS.Common;
using Obvetor.MapaSTv3.Gui.Controls.Layers;
using Obvetor.MapaSTv3.Gui.Forms;
using Obvetor.MapaSTv3.Gui.Frames.Layers;
using Obvetor.MapaSTv3.Gui.Framework;
using Configuration = Obvetor.MapaSTv3.Core.Configuration;
using ThinkGeo.MapSuite.Core;

namespace Obvetor.MapaSTv3.Gui.Controls.Map
{
	/// <summary>
	/// Keeps one interaction at a time. Each StartInteraction call overwrites activity,
	/// continuousMode and interactionArgument, and they are read later when the overlay fires
	/// InteractionFinished, so they must describe the interaction the overlay is running.
	/// </summary>
	public class MapInteractionManager
	{
		#region Fields (9)

		/// <summary>
		/// Read in InteractionOverlay_InteractionFinished to choose the handler; StopInteraction
		/// never resets it, so it keeps the last started activity.
		/// </summary>
		private MapInteractionActivity activity;
		/// <summary>
		/// When true, the overlay keeps running after each finished shape, so the same activity
		/// repeats; when false, the interaction is stopped after the first shape.
		/// </summary>
		private bool continuousMode;
		private WinformsMapEx mapViewer;
		private LayersTree layersTree;
		private bool showUserTips;
		/// <summary>
		/// Filled by TryGetSelectableLayers for the two bounding activities, read by
		/// GetFeaturesBoundedByDrawnArea and set to null by StopInteraction.
		/// </summary>
		private IEnumerable<FeatureLayerWrp> selectableLayers;
		/// <summary>
		/// Target layer for add and remove, and the owner of the feature under modification; set by
		/// StartInteraction or EditFeatureInPoint and cleared by commit or rollback.
		/// </summary>
		private FeatureLayerWrp editingLayer;
		/// <summary>
		/// The original feature removed from its layer while it is modified; it is non-null only
		/// between EditFeatureInPoint and commit or rollback, and rollback puts it back.
		/// </summary>
		private Feature editingFeature;
		/// <summary>
		/// Extra data for the activity; for Navigate it must be a List&lt;INavigate&gt;, otherwise
		/// the cast yields null and Navigate fails inside its try block.
		/// </summary>
		private object interactionArgument;

		#endregion Fields

		#region Constructors (1)

		/// <summary>
		/// Subscribes to the overlay's finished, started and stopped events; the started and
		/// stopped events are only forwarded to this class's own events.
		/// </summary>
		public MapInteractionManager(WinformsMapEx mapViewer)
		{
			this.mapViewer = mapViewer;
			this.mapViewer.InteractionOverlay.InteractionFinished += InteractionOverlay_InteractionFinished;
			this.mapViewer.InteractionOverlay.InteractionStarted += MapViewer_InteractionOverlay_InteractionStarted;
			this.mapViewer.InteractionOverlay.InteractionStopped += MapViewer_InteractionOverlay_InteractionStopped;
		}

		#endregion Constructors

		#region Events (4)

		public event EventHandler InteractionStarted;
		public event EventHandler InteractionStopped;
		/// <summary>
		/// Raised with the matched features after either bounding activity, possibly with an empty
		/// list.
		/// </summary>
		public event EventHandler<ReadOnlyValueListEventArgs<SearchMatch>> FeaturesBoundingInteractionEnded;
		/// <summary>
		/// Raised from the background operation's completion with one entry per WMS layer that
		/// returned info.
		/// </summary>
		public event EventHandler<ReadOnlyValueEventArgs<Dictionary<WmsRasterLayerWrp, WmsFeatureInfoResult>>> WmsInfoInteractionEnded;

		#endregion Events

		#region Properties (4)

		public MapInteractionActivity Activity
		{
			get { return activity; }
		}

		public WinformsMapEx MapViewer
		{
			get { return mapViewer; }
		}

		/// <summary>
		/// Must be set before FeaturesEditAdd or FeaturesEditRemove is started, because
		/// StartInteraction reads the selected layers from it.
		/// </summary>
		public LayersTree LayersTree
		{
			get { return layersTree; }
			set { layersTree = value; }
		}

		/// <summary>
		/// When false, ShowMapMessage drops AppOperation hints; error and information messages
		/// still appear.
		/// </summary>
		public bool ShowUserTips
		{
			get { return showUserTips; }
			set { showUserTips = value; }
		}

		#endregion Properties

		#region Methods

		/// <summary>
		/// Overload that passes no interaction argument, so it does not suit Navigate, which needs
		/// a device list.
		/// </summary>
		public void StartInteraction(MapInteractionActivity activity, ShapeKind shapeKind, bool continuousMode)
		{
			StartInteraction(activity, shapeKind, null, continuousMode);
		}

		public void StartInteraction(MapInteractionActivity activity, ShapeKind shapeKind, object interactionArgument, bool continuousMode)
		{
			this.interactionArgument = interactionArgument;

			// A pending modification is rolled back first. Starting any new activity therefore
			// puts the original feature back on its layer and discards changes made in the edit
			// overlay.
			if (editingFeature != null)
			{
				FeaturesEditModicationRollback();
			}

			// Stored before the switch because the InteractionFinished handler dispatches on these
			// values.
			this.activity = activity;
			this.continuousMode = continuousMode;

			switch (this.activity)
			{
				case MapInteractionActivity.CoordsCopy:

					ShowMapMessage(GeoMessageKind.AppOperation, "Wskaż na mapie punkt przy pomocy myszy...");
					mapViewer.InteractionOverlay.StartInteraction(ShapeKind.Point);
					break;

				case MapInteractionActivity.Navigate:
				case MapInteractionActivity.RouteStartPointSet:
				case MapInteractionActivity.RouteStopPointSet:

					ShowMapMessage(GeoMessageKind.AppOperation, "Wskaż na mapie punkt przy pomocy myszy...");
					mapViewer.InteractionOverlay.StartInteraction(InteractionOverlayMode.LocationPointing);
					break;

				case MapInteractionActivity.WmsInfo:
					// Two checks give two messages: one when no WMS layer is visible at all,
					// another when visible ones exist but none can be queried.
					if (mapViewer.OverlaysManager.GetVisibleLayers().Any(item => item is WmsRasterLayerWrp))
					{
						// Layers are accepted if info is enabled on their raster source, or if
						// they point at the configured Obvetor WMS service. That service is
						// queried through geocoding in WmsInfo_WorkMethod, not through
						// GetFeatureInfo.
						if (mapViewer.OverlaysManager.GetVisibleLayers().OfType<WmsRasterLayerWrp>()
							.Any(
								item => item.RasterSource.InformationsEnabled ||
										(item.RasterSource.WmsClient != null &&
										  item.RasterSource.WmsClient.WebMapService != null &&
										   item.RasterSource.WmsClient.WebMapService.UrlConfig != null &&
											item.RasterSource.WmsClient.WebMapService.UrlConfig.Id == Configuration.Global.UrlsGlobalConfigEntry.ObvetorWmsConfig.Id)))
						{
							ShowMapMessage(GeoMessageKind.AppOperation, "Wskaż na mapie punkt przy pomocy myszy...");
							mapViewer.InteractionOverlay.StartInteraction(ShapeKind.Point);
						}
						else
						{
							ShowMapMessage(GeoMessageKind.UserError, "Nie wykryto warstw WMS z włączoną opcją wyświetlania informacji.<BR>Proszę zmienić konfigurację warstw.");
							// Each failure path stops the overlay instead of starting it, so the
							// activity field stays set while no interaction runs.
							StopInteraction();
						}
					}
					else
					{
						ShowMapMessage(GeoMessageKind.UserError, "Nie wykryto widocznych warstw WMS.");
						StopInteraction();
					}
					break;

				case MapInteractionActivity.DistanceMeasure:

					ShowMapMessage(GeoMessageKind.AppOperation, "Wskazuj kolejne punkty na mapie przy pomocy myszy...");
					mapViewer.InteractionOverlay.StartInteraction(ShapeKind.Line);
					break;

				case MapInteractionActivity.FeaturesBoundByDrawingArea:

					// TryGetSelectableLayers fills selectableLayers for the later search; on empty
					// it has already shown its own message, so the else branch only stops.
					if (TryGetSelectableLayers(ref selectableLayers))
					{
						ShowMapMessage(GeoMessageKind.AppOperation, "Narysuj wybrany kształt na mapie przy pomocy myszy...");
						mapViewer.InteractionOverlay.StartInteraction(shapeKind);
					}
					else
					{
						StopInteraction();
					}
					break;

				case MapInteractionActivity.FeaturesBoundByFeatureArea:

					if (TryGetSelectableLayers(ref selectableLayers))
					{
						ShowMapMessage(GeoMessageKind.AppOperation, "Wskaż obiekt na mapie, który ma stanowić obszar ograniczający...");
						// Only a point is picked here; the area comes from the feature under that
						// point, resolved in GetFeaturesBoundedByFeatureAreaInPoint.
						mapViewer.InteractionOverlay.StartInteraction(InteractionOverlayMode.LocationPointing);
						break;
					}
					else
					{
						StopInteraction();
					}
					break;

				case MapInteractionActivity.FeaturesEditAdd:
				case MapInteractionActivity.FeaturesEditRemove:

					// Only layers selected in the layers tree count. Of those, only the first
					// editable one becomes editingLayer, and any further selected editable layers
					// are ignored.
					IEnumerable<EditableFeatureLayerWrp> editableLayers = layersTree
						.GetSelectedLayers()
						.OfType<EditableFeatureLayerWrp>();

					if (!editableLayers.Any())
					{
						ShowMapMessage(GeoMessageKind.UserError, "Nie wybrano przynajmniej jednej warstwy edytowalnej w oknie menedżera warstw.");
						StopInteraction();
					}
					else
					{
						string messageText = this.activity == MapInteractionActivity.FeaturesEditAdd ?
							"Narysuj wybrany kształt na mapie przy pomocy myszy..." :
							"Przy pomocy wybranego kształtu zaznacz obiekty, które chcesz usunąć...";
						ShowMapMessage(GeoMessageKind.AppOperation, messageText);

						editingLayer = editableLayers.First();
						mapViewer.InteractionOverlay.StartInteraction(shapeKind);
					}
					break;

				case MapInteractionActivity.FeaturesEditModify:

					// Unlike add and remove, modify considers all visible editable layers; the
					// target layer is decided when the point is picked.
					if (mapViewer.OverlaysManager.GetVisibleLayers().Any(item => item is EditableFeatureLayerWrp))
					{
						ShowMapMessage(GeoMessageKind.AppOperation, "Wskaż obiekt na mapie, który ma podlegać edycji...");
						mapViewer.InteractionOverlay.StartInteraction(InteractionOverlayMode.LocationPointing);
					}
					else
					{
						ShowMapMessage(GeoMessageKind.UserError, "Nie wykryto warstw edytowalnych.");
						StopInteraction();
					}
					break;

				// FeaturesEditCopy and any activity not listed start no overlay interaction and
				// show no message.
				case MapInteractionActivity.FeaturesEditCopy:
				default:

					break;
			}
		}

		/// <summary>
		/// Clears selectableLayers and stops the overlay; a pending feature modification is left as
		/// it is.
		/// </summary>
		public void StopInteraction()
		{
			selectableLayers = null;
			this.mapViewer.InteractionOverlay.StopInteraction();
		}

		/// <summary>
		/// Takes the edited shape, which EditFeatureInPoint placed as the only feature in the edit
		/// overlay. It clears the overlay and its control points, then adds the edited feature to
		/// the layer's source in place of the removed original. Does nothing unless a modification
		/// is pending.
		/// </summary>
		public void FeaturesEditModicationCommit()
		{
			if (editingFeature != null &&
				editingLayer != null)
			{
				Feature feature = mapViewer.EditOverlay.EditShapesLayer.InternalFeatures.First();
				mapViewer.EditOverlay.EditShapesLayer.InternalFeatures.Clear();
				mapViewer.EditOverlay.CalculateAllControlPoints();
				editingLayer.FeatureSource.AddFeature(feature);
				mapViewer.Refresh(editingLayer.Overlay, false);
				editingFeature = null;
				editingLayer = null;
			}
		}

		/// <summary>
		/// Discards the edit overlay's shape and re-adds the original feature saved in
		/// editingFeature, so the layer ends as it was before EditFeatureInPoint removed it.
		/// </summary>
		public void FeaturesEditModicationRollback()
		{
			if (editingFeature != null &&
				editingLayer != null)
			{
				mapViewer.EditOverlay.EditShapesLayer.InternalFeatures.Clear();
				mapViewer.EditOverlay.CalculateAllControlPoints();
				editingLayer.FeatureSource.AddFeature(editingFeature);
				mapViewer.Refresh(editingLayer.Overlay, false);
				editingFeature = null;
				editingLayer = null;
			}
		}

		/// <summary>
		/// Each raiser checks for subscribers before invoking; being protected virtual, subclasses
		/// can override how the event is raised.
		/// </summary>
		protected virtual void OnInteractionStarted(EventArgs args)
		{
			if (InteractionStarted != null)
			{
				InteractionStarted(this, args);
			}
		}

		protected virtual void OnInteractionStopped(EventArgs args)
		{
			if (InteractionStopped != null)
			{
				InteractionStopped(this, args);
			}
		}

		protected virtual void OnFeaturesBoundingInteractionEnded(ReadOnlyValueListEventArgs<SearchMatch> args)
		{
			if (FeaturesBoundingInteractionEnded != null)
			{
				FeaturesBoundingInteractionEnded(this, args);
			}
		}

		protected virtual void OnWmsInfoInteractionEnded(ReadOnlyValueEventArgs<Dictionary<WmsRasterLayerWrp, WmsFeatureInfoResult>> args)
		{
			if (WmsInfoInteractionEnded != null)
			{
				WmsInfoInteractionEnded(this, args);
			}
		}

		/// <summary>
		/// Collects the visible layers flagged IsSelectable into the ref argument. On empty it sets
		/// the argument to null, shows an information message and returns false.
		/// </summary>
		private bool TryGetSelectableLayers(ref IEnumerable<FeatureLayerWrp> layers)
		{
			layers = mapViewer.OverlaysManager.GetVisibleLayers<FeatureLayerWrp>(item =>
				item.IsSelectable);

			if (!layers.Any())
			{
				layers = null;
				ShowMapMessage(GeoMessageKind.Information, "Brak warstw podlegających selekcji.<BR>Proszę zmienić konfigurację warstw.");
				return false;
			}

			return true;
		}

		/// <summary>
		/// Centres on a point given in any SRID, converting it to the map SRID first; with
		/// Srid.Empty the method does nothing, not even a refresh.
		/// </summary>
		public void CenterMap(PointShape pointShape, Srid shapeSrid, int zoomLevel)
		{
			// If the map sits in a minimized ApplicationDesktopToolbar, the window is restored to
			// its previous state, or to Normal when that state was also Minimized. Pending window
			// messages are then processed before centring.
			if (mapViewer.Parent is WinShellLib.ApplicationDesktopToolbar && (mapViewer.Parent as WinShellLib.ApplicationDesktopToolbar).WindowState == FormWindowState.Minimized)
			{
				(mapViewer.Parent as WinShellLib.ApplicationDesktopToolbar).WindowState = (mapViewer.Parent as WinShellLib.ApplicationDesktopToolbar).PrevWindowState == FormWindowState.Minimized ? FormWindowState.Normal : (mapViewer.Parent as WinShellLib.ApplicationDesktopToolbar).PrevWindowState;
				Application.DoEvents();
			}

			if (shapeSrid != Srid.Empty)
			{
				BaseShape convertedShape = new ShapeSridConverter(shapeSrid, CoreFramework.MapSrid).Convert(pointShape);

				try
				{
					mapViewer.CenterAt(convertedShape.GetCenterPoint());

					// zoomLevel is an index into CustomZoomLevels; a negative value or one past
					// the end, for example -1 or Count, keeps the current scale.
					if (zoomLevel >= 0 &&
						zoomLevel < mapViewer.ZoomLevelSet.CustomZoomLevels.Count)
					{
						mapViewer.CurrentScale = mapViewer.ZoomLevelSet.CustomZoomLevels[zoomLevel].Scale;
					}
				}
				catch (Exception ex)
				{
					// Exceptions whose message contains this text are swallowed without logging,
					// and all others are logged; in both cases the finally block refreshes the
					// map.
					if (!ex.Message.Contains("The input double value is out of range"))
					{
						CoreFramework.Logger.Error(ex);
					}
				}
				finally
				{
					mapViewer.Refresh();
				}
			}
		}

		/// <summary>
		/// Variant for points already in map coordinates. It does no conversion and sets the scale
		/// to the entry at index 14 of CustomZoomLevels. A failure there is caught like any other,
		/// and the map is still refreshed.
		/// </summary>
		public void CenterMap(PointShape pointShape)
		{
			if (mapViewer.Parent is WinShellLib.ApplicationDesktopToolbar && (mapViewer.Parent as WinShellLib.ApplicationDesktopToolbar).WindowState == FormWindowState.Minimized)
			{
				(mapViewer.Parent as WinShellLib.ApplicationDesktopToolbar).WindowState = (mapViewer.Parent as WinShellLib.ApplicationDesktopToolbar).PrevWindowState == FormWindowState.Minimized ? FormWindowState.Normal : (mapViewer.Parent as WinShellLib.ApplicationDesktopToolbar).PrevWindowState;
				Application.DoEvents();
			}
			try
			{
				mapViewer.CenterAt(pointShape);
				mapViewer.CurrentScale = mapViewer.ZoomLevelSet.CustomZoomLevels[14].Scale;
			}
			catch (Exception ex)
			{
				if (!ex.Message.Contains("The input double value is out of range"))
				{
					CoreFramework.Logger.Error(ex);
				}
			}
			finally
			{
				mapViewer.Refresh();
			}
		}

		/// <summary>
		/// Converts the map point with the projection manager's shape converter, formats it with
		/// the export converter and puts the text on the clipboard. Any failure is logged and
		/// reported as a system error, including a conversion that does not yield a PointShape.
		/// </summary>
		public void CoordsCopy(PointShape pointShape)
		{
			try
			{
				pointShape = mapViewer.ProjectionManager.ShapeConverter.Convert(pointShape) as PointShape;
				string coordsString = mapViewer.ProjectionManager.ExportCoordsConverter.ToString(pointShape.ToGeoPoint());

				ClipboardHelper.SetText(coordsString, System.Windows.Forms.TextDataFormat.Text, true);

				string messageText = "Współrzędne skopiowano do systemowego schowka" + Environment.NewLine + coordsString;
				ShowMapMessage(GeoMessageKind.Information, messageText);
			}
			catch (Exception ex)
			{
				CoreFramework.Logger.Error(ex);
				ShowMapMessage(GeoMessageKind.SystemError, "Kopiowanie współrzędnych zakończyło się niepowodzeniem");
			}
		}

		public void Navigate(PointShape pointShape, List<INavigate> navigateList)
		{
			try
			{
				pointShape = mapViewer.ProjectionManager.ShapeConverter.Convert(pointShape) as PointShape;
				// NavigateCoordinates receives Y first and then X, each cast to decimal; a
				// non-finite coordinate makes the cast throw, which is caught below.
				var navigateData = new Devices.Implementation.NavigateData(new Devices.Implementation.NavigateCoordinates((decimal)pointShape.Y, (decimal)pointShape.X));

				// Devices receive the same data in list order. An exception from one device ends
				// the loop, so later devices get nothing and the failure message is shown instead
				// of the success one. A null list also throws here and is caught.
				foreach (var item in navigateList)
				{
					item.SendNavigate(navigateData);
				}

				string coordsString = mapViewer.ProjectionManager.ExportCoordsConverter.ToString(pointShape.ToGeoPoint());
				string messageText = "Współrzędne zostały wysłane do urządzenia" + Environment.NewLine + coordsString;
				ShowMapMessage(GeoMessageKind.Information, messageText);
			}
			catch (Exception ex)
			{
				CoreFramework.Logger.Error(ex);
				ShowMapMessage(GeoMessageKind.SystemError, "Wysyłanie współrzędnych do urządzenia zakończyło się niepowodzeniem.");
			}
		}

		/// <summary>
		/// Setting either route end refreshes the internal overlay and then tries routing; nothing
		/// is routed until the conditions in TryFindRoute hold.
		/// </summary>
		public void RouteStartPointSet(PointShape pointShape)
		{
			mapViewer.OverlaysManager.InternalOverlay.RoutingLayer.StartPoint = pointShape;
			mapViewer.Refresh(mapViewer.OverlaysManager.InternalOverlay, false);
			TryFindRoute();
		}

		public void RouteStopPointSet(PointShape pointShape)
		{
			mapViewer.OverlaysManager.InternalOverlay.RoutingLayer.EndPoint = pointShape;
			mapViewer.Refresh(mapViewer.OverlaysManager.InternalOverlay, false);
			TryFindRoute();
		}

		/// <summary>
		/// Opens the selectable layers around the spatial search and closes them afterwards; the
		/// search uses the viewer's spatial mode and its negation flag.
		/// </summary>
		private List<SearchMatch> GetFeaturesBoundedByDrawnArea(AreaBaseShape areaShape)
		{
			LayerOpener layerUnlocker = new LayerOpener()
				.OpenLayers(selectableLayers.Cast<LayerWrp>());
			IEnumerable<SearchMatch> result = mapViewer.FeaturesSearchManager.FindFeaturesAffectedByShape(
				areaShape,
				selectableLayers,
				mapViewer.SpatialMode,
				mapViewer.SpatialModeNegation);
			layerUnlocker.CloseLayers();

			return result.ToList();
		}

		/// <summary>
		/// Resolves the area feature under the clicked point, asks which selectable layer to
		/// search, and returns that layer's features related to the area's shape by the viewer's
		/// spatial mode. Every exit that finds nothing or is cancelled returns an empty list, which
		/// the caller still passes to FeaturesBoundingInteractionEnded.
		/// </summary>
		private List<SearchMatch> GetFeaturesBoundedByFeatureAreaInPoint(PointShape pointShape)
		{
			IEnumerable<FeatureLayerWrp> layers = mapViewer.OverlaysManager.GetVisibleLayers().OfType<FeatureLayerWrp>();

			// Searches all visible feature layers near the point, with a tolerance argument of 1
			// under the current world parameters.
			var match = mapViewer.FeaturesSearchManager.FindFeaturesNearbyShapes(
				new BaseShape[] { pointShape },
				layers,
				1,
				mapViewer.WorldParams);

			Feature featureArea = null;

			var featuresAffected = new List<SearchMatch>();

			if (!match.Any())
			{
				ShowMapMessage(GeoMessageKind.UserError, "Brak obiektów w analizowanym obszarze.");
				return featuresAffected;
			}

			// One hit is used directly. With several, the user picks a layer and the first hit on
			// that layer becomes the area; for example, a point over a parcel and a road gives two
			// hits and opens the dialog.
			if (match.Count == 1)
			{
				featureArea = match.First().Feature;
			}
			else
			{
				IGeoForm<LayerSelectionFrame> areaLayerSelectionForm = GuiFramework.FormFactory.GetForm<LayerSelectionFrame>();
				areaLayerSelectionForm.Frame.Layers = mapViewer.OverlaysManager.GetVisibleLayers().Where(item => item is FeatureLayerWrp);
				areaLayerSelectionForm.Text = "Wybierz warstwę obszaru";

				if (areaLayerSelectionForm.ShowDialog() == DialogResult.OK)
				{
					FeatureLayerWrp featureLayer = areaLayerSelectionForm.Frame.GetCheckedLayers().First() as FeatureLayerWrp;
					// Only the first checked layer in the dialog is used.
					match = match
						.Where(item => item.Layer == featureLayer)
						.ToList();
				}
				else
				{
					return featuresAffected;
				}

				if (match.Any())
				{
					featureArea = match.First().Feature;
				}
				else
				{
					ShowMapMessage(GeoMessageKind.Information, "Brak obiektów w analizowanym obszarze.");
					return featuresAffected;
				}
			}

			// The second dialog offers only selectable feature layers, and again only the first
			// checked one is searched.
			IGeoForm<LayerSelectionFrame> inputLayerSelectionForm = GuiFramework.FormFactory.GetForm<LayerSelectionFrame>();
			inputLayerSelectionForm.Frame.Layers = mapViewer.OverlaysManager.GetVisibleLayers(
				item => item is FeatureLayerWrp && (item as FeatureLayerWrp).IsSelectable);
			inputLayerSelectionForm.Text = "Wybierz warstwę podlegającą selekcji";

			if (inputLayerSelectionForm.ShowDialog() == DialogResult.OK)
			{
				FeatureLayerWrp inputLayer = inputLayerSelectionForm.Frame.GetCheckedLayers().First() as FeatureLayerWrp;
				IEnumerable<SearchMatch> result = mapViewer.FeaturesSearchManager.FindFeaturesAffectedByShape(
					featureArea.GetShape(),
					new FeatureLayerWrp[] { inputLayer },
					mapViewer.SpatialMode,
					mapViewer.SpatialModeNegation);
				featuresAffected.AddRange(result);
			}

			return featuresAffected;
		}

		/// <summary>
		/// A point removes features near it, with a tolerance argument of 1; any other shape
		/// removes features related to it by the spatial mode. Only editingLayer is searched, and
		/// features are removed by Id, so an empty match removes nothing but still refreshes.
		/// </summary>
		private void RemoveFeaturesByShape(BaseShape shape)
		{
			List<SearchMatch> targetFeatures = null;

			if (shape is PointShape)
			{
				targetFeatures = mapViewer.FeaturesSearchManager.FindFeaturesNearbyShapes(
					new BaseShape[] { shape },
					new FeatureLayerWrp[] { editingLayer },
					1,
					mapViewer.WorldParams);
			}
			else
			{
				targetFeatures = mapViewer.FeaturesSearchManager.FindFeaturesAffectedByShape(
					shape,
					new FeatureLayerWrp[] { editingLayer },
					mapViewer.SpatialMode,
					mapViewer.SpatialModeNegation)
					.ToList();
			}

			editingLayer.FeatureSource.RemoveFeatures(
				targetFeatures.Select(item => item.Feature.Id));
			mapViewer.Refresh(editingLayer.Overlay, false);
		}

		/// <summary>
		/// Starts a modification. It finds editable features near the point, moves the chosen one
		/// out of its layer's source into the edit overlay, and records the layer and the original
		/// feature for commit or rollback.
		/// </summary>
		private void EditFeatureInPoint(PointShape pointShape)
		{
			IEnumerable<EditableFeatureLayerWrp> editableLayers = mapViewer.OverlaysManager.GetVisibleLayers()
				.OfType<EditableFeatureLayerWrp>();

			var match = mapViewer.FeaturesSearchManager.FindFeaturesNearbyShapes(
				new BaseShape[] { pointShape },
				editableLayers.Cast<FeatureLayerWrp>(),
				1,
				mapViewer.WorldParams);
			SearchMatch target = null;

			// With several hits the user picks a layer and the first hit on it is used. If that
			// layer had no hit, target stays null and the not-found message follows; cancelling
			// returns silently.
			if (match.Count == 1)
			{
				target = match.First();
			}
			else if (match.Count > 1)
			{
				IGeoForm<LayerSelectionFrame> editableLayerSelectionForm = GuiFramework.FormFactory.GetForm<LayerSelectionFrame>();
				editableLayerSelectionForm.Frame.Layers = mapViewer.OverlaysManager.GetVisibleLayers()
					.Where(item => item is EditableFeatureLayerWrp);
				editableLayerSelectionForm.Text = "Wybierz warstwę do edycji";

				if (editableLayerSelectionForm.ShowDialog() == DialogResult.OK)
				{
					FeatureLayerWrp featureLayer = editableLayerSelectionForm.Frame.GetCheckedLayers().First() as FeatureLayerWrp;
					target = match
						.Where(item => item.Layer == featureLayer)
						.FirstOrDefault();
				}
				else
				{
					return;
				}
			}

			if (target == null)
			{
				ShowMapMessage(GeoMessageKind.UserError, "Nie znaleziono edytowalnych kształtów we wskazanym obszarze.");
				return;
			}

			editingLayer = target.Layer;
			editingFeature = target.Feature;
			// Removal from the source and addition to the edit overlay go together: commit later
			// re-adds the edited shape and rollback re-adds the original.
			editingLayer.FeatureSource.RemoveFeature(target.Feature.Id);
			mapViewer.EditOverlay.EditShapesLayer.InternalFeatures.Add(target.Feature);
			mapViewer.EditOverlay.CalculateAllControlPoints();
			mapViewer.Refresh(target.Layer.Overlay, false);
		}

		/// <summary>
		/// Captures the point, the current world parameters and the visible WMS layers on the
		/// calling thread and hands them to a background operation, so the query uses the view
		/// state at click time.
		/// </summary>
		public void WmsInfo(PointShape pointShape)
		{
			var visibleWmsLayers = mapViewer.OverlaysManager.GetVisibleLayers().OfType<WmsRasterLayerWrp>();

			var threadArgument = new ResultThreadData<PointShape, GeoWorldParams, IEnumerable<WmsRasterLayerWrp>, Dictionary<WmsRasterLayerWrp, WmsFeatureInfoResult>>(
				pointShape,
				mapViewer.WorldParams,
				visibleWmsLayers);

			CoreFramework.BackgroundOpertationManager.StartBackgroundOperation(WmsInfo_WorkMethod, WmsInfo_WorkerCompleted, threadArgument, "Trwa pobieranie informacji WMS...", true, false);
		}

		/// <summary>
		/// Routing runs only when the logged user holds the certificate for the map application and
		/// the routing layer has both edge points; FindRoute is called with null.
		/// </summary>
		private void TryFindRoute()
		{
			if (CoreFramework.LoggedUser.HasCertificate(MapModule.Application))
			{
				var offsetPoints = mapViewer.OverlaysManager.InternalOverlay.RoutingLayer.GetRoutePoints();
				if (offsetPoints.HasEdgePoints)
				{
					mapViewer.RoutingManager.FindRoute(null);
				}
			}
		}

		private void ShowMapMessage(GeoMessageKind messageKind, string messageText)
		{
			if (messageKind == GeoMessageKind.AppOperation && !showUserTips)
			{
				//jeżeli ma być wyłączony komunikat operacji w aplikacji
				//w tym miejscu nie wyświetlamy komunikatu
				return;
			}

			mapViewer.ShowMessage(messageKind, messageText);
		}


		#endregion Methods

		private void MapViewer_InteractionOverlay_InteractionStarted(object sender, EventArgs e)
		{
			OnInteractionStarted(e);
		}

		private void MapViewer_InteractionOverlay_InteractionStopped(object sender, EventArgs e)
		{
			OnInteractionStopped(e);
		}

		/// <summary>
		/// Dispatches the finished shape by the stored activity. Handlers cast the shape with as,
		/// so a shape of another kind reaches them as null. DistanceMeasure needs no action here,
		/// and unlisted activities throw NotSupportedException.
		/// </summary>
		private void InteractionOverlay_InteractionFinished(object sender, ShapeEventArgs args)
		{
			switch (this.activity)
			{
				case MapInteractionActivity.CenterMap:

					CenterMap(args.Shape as PointShape);
					break;

				case MapInteractionActivity.CoordsCopy:
					CoordsCopy(args.Shape as PointShape);
					break;

				case MapInteractionActivity.Navigate:

					Navigate(args.Shape as PointShape, interactionArgument as List<INavigate>);
					break;


				case MapInteractionActivity.RouteStartPointSet:
					RouteStartPointSet(args.Shape as PointShape);
					break;

				case MapInteractionActivity.RouteStopPointSet:
					RouteStopPointSet(args.Shape as PointShape);
					break;

				case MapInteractionActivity.WmsInfo:
					WmsInfo(args.Shape as PointShape);
					break;

				case MapInteractionActivity.FeaturesBoundByDrawingArea:
					{
						IEnumerable<SearchMatch> result = GetFeaturesBoundedByDrawnArea(args.Shape as AreaBaseShape);

						OnFeaturesBoundingInteractionEnded(
							new ReadOnlyValueListEventArgs<SearchMatch>(result));
						break;
					}

				case MapInteractionActivity.FeaturesBoundByFeatureArea:
					{
						IEnumerable<SearchMatch> result = GetFeaturesBoundedByFeatureAreaInPoint(args.Shape as PointShape);

						OnFeaturesBoundingInteractionEnded(
							new ReadOnlyValueListEventArgs<SearchMatch>(result));
						break;
					}

				case MapInteractionActivity.FeaturesEditAdd:

					// A new feature gets the shape's well-known binary and a fresh GUID string as
					// Id; the drawn shape is then cleared from the track overlay, leaving only the
					// saved feature on the layer.
					editingLayer.FeatureSource.AddFeature(
						new Feature(args.Shape.GetWellKnownBinary(), Guid.NewGuid().ToString()));
					mapViewer.Refresh(editingLayer.Overlay, false);
					mapViewer.TrackOverlay.TrackShapeLayer.InternalFeatures.Clear();
					break;

				case MapInteractionActivity.FeaturesEditRemove:

					RemoveFeaturesByShape(args.Shape);
					break;

				case MapInteractionActivity.FeaturesEditModify:

					EditFeatureInPoint(args.Shape as PointShape);
					break;

				case MapInteractionActivity.DistanceMeasure:

					break;

				default:

					throw new NotSupportedException();
			}

			// Runs after every handled activity, including the WMS query, whose result arrives
			// later from the background operation.
			if (!continuousMode)
			{
				StopInteraction();
			}
		}

		#region -----------PRIVATE EVENTS----------

		private void LayerSelectionForm_LayerNodeCreating_OnlyFeatureLayers(object sender, CancelEventArgs<LayerWrp> e)
		{
			e.Cancel = !(e.Value is FeatureLayerWrp);
		}

		private void LayerSelectionForm_LayerNodeCreating_OnlySelectableFeatureLayers(object sender, CancelEventArgs<LayerWrp> e)
		{
			e.Cancel = !(
				e.Value is FeatureLayerWrp &&
				(e.Value as FeatureLayerWrp).IsSelectable);
		}

		private void LayerSelectionForm_LayerNodeCreating_OnlyEditableFeatureLayers(object sender, CancelEventArgs<LayerWrp> e)
		{
			e.Cancel = !(
				e.Value is EditableFeatureLayerWrp);
		}

		/// <summary>
		/// Runs in the background operation. For each visible WMS layer it gets info through
		/// geocoding when the layer points at the configured Obvetor WMS service, and through
		/// GetFeatureInfo otherwise, keeping non-null results per layer.
		/// </summary>
		private void WmsInfo_WorkMethod(object sender, DoWorkEventArgs e)
		{
			var argument = e.Argument as ResultThreadData<PointShape, GeoWorldParams, IEnumerable<WmsRasterLayerWrp>, Dictionary<WmsRasterLayerWrp, WmsFeatureInfoResult>>;
			PointShape pointShape = argument.Param1;
			GeoWorldParams worldParams = argument.Param2;
			IEnumerable<WmsRasterLayerWrp> visibleWmsLayers = argument.Param3;
			Dictionary<WmsRasterLayerWrp, WmsFeatureInfoResult> globalWmsInfoResult = new Dictionary<WmsRasterLayerWrp, WmsFeatureInfoResult>();

			// The argument is stored as e.Result before any query, so the completion handler
			// receives it with Result and ErrorException filled in below.
			e.Result = argument;

			foreach (var wmsLayer in visibleWmsLayers)
			{
				try
				{
					WmsFeatureInfoResult wmsInfoResult = null;
					if (wmsLayer.RasterSource.WmsClient != null &&
						wmsLayer.RasterSource.WmsClient.WebMapService != null &&
						wmsLayer.RasterSource.WmsClient.WebMapService.UrlConfig != null &&
						wmsLayer.RasterSource.WmsClient.WebMapService.UrlConfig.Id == Configuration.Global.UrlsGlobalConfigEntry.ObvetorWmsConfig.Id)
					{
						string featureInfoHtml = string.Empty;
						// The scale passed is worldParams.Scale divided by 175 and rounded by
						// Convert.ToInt32; a scale of 35000 gives 200. The HTML output is not
						// used.
						wmsInfoResult = mapViewer.GeocodingManager.GetObvetorWmsInfo(
							new GeoPoint(pointShape.X, pointShape.Y),
							Convert.ToInt32(worldParams.Scale / 175d),
							true,
							out featureInfoHtml);
					}
					else
					{

						// Converts the map point to pixel coordinates within the captured extent
						// and screen size, which GetFeatureInfo needs along with that extent and
						// size.
						System.Drawing.Point clientPoint = GeoHelper.GetClientPointFromMapPoint(pointShape, worldParams.WorldExtent, worldParams.ScreenWidth, worldParams.ScreenHeight);

						wmsInfoResult = wmsLayer.RasterSource.GetFeatureInfo(
							worldParams.WorldExtent,
							worldParams.ScreenWidth,
							worldParams.ScreenHeight,
							clientPoint.X,
							clientPoint.Y);
					}

					if (wmsInfoResult != null)
					{
						globalWmsInfoResult.Add(wmsLayer, wmsInfoResult);
					}
				}
				catch (Exception ex)
				{
					// A failing layer is logged and recorded, and the loop moves on to the next
					// layer; with several failures only the last exception is kept.
					CoreFramework.Logger.Error(ex);
					argument.ErrorException = ex;
				}
			}

			argument.Result = globalWmsInfoResult;
		}

		/// <summary>
		/// When HasError is true or no layer returned a result, a single failure message is shown
		/// and no event is raised.
		/// </summary>
		private void WmsInfo_WorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			var argument = e.Result as ResultThreadData<PointShape, GeoWorldParams, IEnumerable<WmsRasterLayerWrp>, Dictionary<WmsRasterLayerWrp, WmsFeatureInfoResult>>;
			if (argument.HasError || !argument.Result.Any())
			{
				ShowMapMessage(GeoMessageKind.Information, "Pobieranie informacji WMS zakończyło się niepowodzeniem.");
				return;
			}

			OnWmsInfoInteractionEnded(new ReadOnlyValueEventArgs<Dictionary<WmsRasterLayerWrp, WmsFeatureInfoResult>>(argument.Result));
		}

		#endregion Evendy PRIVATE
	}
}
