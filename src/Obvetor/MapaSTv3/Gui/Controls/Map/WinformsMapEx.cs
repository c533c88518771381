/*
 * Extends the map control so that its overlay list, highlight layer, adornments, interaction
 * handling and a set of helper managers are wired together when it is built. Overlays added to the
 * overlay manager are mirrored into the map's own collection, and the manager's internal overlay
 * is kept last. Mouse events become world-coordinate interaction arguments for the interaction
 * overlay and the base control, and they also drive coordinate reporting, tooltips, messages and
 * the popup menu. Redraws run at once or are queued; a timer marshals to the UI thread to flush
 * the queue, and DisposePrepare stops it before teardown.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Obvetor.Geo.Common;
using Obvetor.Geo.Common.Collections;
using Obvetor.MapaSTv3.Core;
using Obvetor.MapaSTv3.Core.Framework;
using Obvetor.MapaSTv3.Core.Layers;
using Obvetor.MapaSTv3.Core.Overlays;
using Obvetor.MapaSTv3.Core.Overlays.Base;
using Obvetor.MapaSTv3.Core.Search;
using Obvetor.MapaSTv3.Gui.Controls.Map.ExtentManager;
using Obvetor.MapaSTv3.Gui.Controls.Map.ProjectManager;
using ThinkGeo.MapSuite.Core;
using ThinkGeo.MapSuite.DesktopEdition;
using Obvetor.Geo.Gui.Controls.Editors;

namespace Obvetor.MapaSTv3.Gui.Controls.Map
{
    public class WinformsMapEx : WinformsMap
    {
        public WinformsMapEx()
            : base()
        {
            this.BackgroundOverlay.BackgroundBrush = new GeoSolidBrush(GeoColor.SimpleColors.Transparent);
            this.ExtentOverlay.DoubleLeftClickMode = MapDoubleLeftClickMode.Disabled;
            this.ExtentOverlay.DoubleRightClickMode = MapDoubleRightClickMode.Disabled;
            
            // The internal overlay is added first, and the ListChanged handler later moves it back
            // to the end whenever manager overlays are added or inserted.
            overlaysManager = new LayerOverlayManager();
            this.Overlays.Add(overlaysManager.InternalOverlay);
            overlaysManager.Overlays.ListChanged += OverlaysManager_Overlays_ListChanged;
            
            overlaysManager.InternalOverlay.HighlightLayer.Highlighting += HighlightLayer_Highlighting;
            overlaysManager.InternalOverlay.HighlightLayer.Highlighted += HighlightLayer_Highlighted;
            overlaysManager.InternalOverlay.HighlightLayer.BlinkToggled += HighlightLayer_BlinkToggled;
            overlaysManager.InternalOverlay.HighlightLayer.LeftAttributionChanged += HighlightLayer_LeftAttributionChanged;

            scaleBarLayer = new ScaleBarAdornmentLayerWrp();
            scaleBarLayer.UnitFamily = UnitSystemEx.Metric;
            scaleBarLayer.Hide();
            this.AdornmentOverlay.Layers.Add(scaleBarLayer);

            legendLayer = new LegendAdornmentLayerWrp();
            legendLayer.Hide();
            this.AdornmentOverlay.Layers.Add(legendLayer);

            messageLayer = new MessageLayerWrp();
            this.AdornmentOverlay.Layers.Add(messageLayer);
            
            // The track overlay is replaced before the interaction overlay is built, because the
            // interaction overlay receives whatever TrackOverlay holds at that moment.
            this.TrackOverlay = new TrackInteractiveOverlayEx();
            
            projectionManager = new MapProjectionManager();

            featureSearchManager = new FeaturesSearchManager(this.overlaysManager);
            featureSearchManager.MessageExhibit += FeaturesSearchManager_MessageExhibit;

            geocodingManager = new MapGeocodingManager(this);
            routingManager = new MapRoutingManager(this, "http://mapa.example");
            printingManager = new MapPrintingManager(this);
            extentManager = new MapExtentManager(this);
            projectManager = new MapProjectsManager(this);
            toolTipManager = new MapToolTipManager(this);

            // The lambda lets the interaction overlay read WorldParams each time it needs them, so
            // it sees the current extent and size rather than the values at construction.
            interactionOverlay = new InteractionOverlay(this.TrackOverlay, () => WorldParams);
            interactionOverlay.FeaturesSearchManager = featureSearchManager;
            interactionOverlay.DrawingExceptionMode = DrawingExceptionMode.DrawException;

            // The timer is created stopped (infinite due time and period); the AutoRefreshInterval
            // setter is what starts it.
            autoRefreshTimer = new System.Threading.Timer(AutoRefreshTimer_Callback, null, Timeout.Infinite, Timeout.Infinite);
            // This must stay after the interaction overlay is created, because the MapUnit setter
            // writes to interactionOverlay.ShapeDimensionsDrawer and would throw a
            // NullReferenceException on a null field.
            MapUnit = GeographyUnitEx.Meter;
        }
        
        #region Events

        /// <summary>
        /// Raised from OnMouseMove with the cursor position already converted to display
        /// coordinates and formatted as text.
        /// </summary>
        public event CoordinatesEventHandler CurrentCoordinatesChanged;
        #endregion

        #region Properties

        private LayerOverlayManager overlaysManager;

        [Browsable(false)]
        public GeoWorldParams WorldParams
        {
            // A new object is built on every read, so callers get a snapshot of the extent, unit,
            // client size and scale at the moment of the call.
            get { return new GeoWorldParams(this.CurrentExtent,
               this.mapUnit, this.Width, this.Height, this.CurrentScale); }
        }
        [Browsable(false)]
        public LayerOverlayManager OverlaysManager
        {
            get { return this.overlaysManager; }
        }

        private InteractionOverlay interactionOverlay;
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public InteractionOverlay InteractionOverlay
        {
            get { return interactionOverlay; }
        }

        private MapExtentManager extentManager;
        [Browsable(false)]
        public MapExtentManager ExtentManager
        {
            get { return extentManager; }
        }

        private MapProjectionManager projectionManager;
        public MapProjectionManager ProjectionManager
        {
            get { return projectionManager; }
        }

        private MapProjectsManager projectManager;
        [Browsable(false)]
        public MapProjectsManager ProjectsManager
        {
            get { return projectManager; }
        }

        private FeaturesSearchManager featureSearchManager;
        [Browsable(false)]
        public FeaturesSearchManager FeaturesSearchManager
        {
            get { return featureSearchManager; }
        }

        private MapGeocodingManager geocodingManager;
        [Browsable(false)]
        public MapGeocodingManager GeocodingManager
        {
            get { return geocodingManager; }
        }

        private MapRoutingManager routingManager;
        [Browsable(false)]
        public MapRoutingManager RoutingManager
        {
            get { return routingManager; }
        }

        private MapPrintingManager printingManager;
        [Browsable(false)]
        public MapPrintingManager PrintingManager
        {
            get { return printingManager; }
        }

        private MapToolTipManager toolTipManager;
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public MapToolTipManager ToolTipManager
        {
            get { return toolTipManager; }
        }

        private MessageLayerWrp messageLayer;

        private ScaleBarAdornmentLayerWrp scaleBarLayer;
        [Browsable(false)]
        public ScaleBarAdornmentLayerWrp ScaleBarLayer
        {
            get { return scaleBarLayer; }
        }

        private LegendAdornmentLayerWrp legendLayer;
        [Browsable(false)]
        public LegendAdornmentLayerWrp LegendLayer
        {
            get { return legendLayer; }
        }

        /// <summary>
        /// Kept as its own field because the base property holds a different enum type; the getter
        /// returns this copy rather than casting back.
        /// </summary>
        private GeographyUnitEx mapUnit;
        [DefaultValue(GeographyUnitEx.Meter)]
        public GeographyUnitEx MapUnit
        {
            get { return mapUnit; }
            set
            {
                mapUnit = value;
                // The cast between the two unit enums relies on them sharing numeric values.
                base.MapUnit = (GeographyUnit)value;
                interactionOverlay.ShapeDimensionsDrawer.GeographyUnit = value;
            }
        }

        private DistanceUnitEx distanceUnit;
        [DefaultValue(DistanceUnitEx.Meter)]
        public DistanceUnitEx DistanceUnit
        {
            get { return distanceUnit; }
            set
            {
                distanceUnit = value;
                // Like MapUnit and AreaUnit, this setter needs interactionOverlay to exist
                // already, so it cannot be applied before the constructor has run.
                interactionOverlay.ShapeDimensionsDrawer.DistanceUnit = value;
            }
        }

        private AreaUnitEx areaUnit;
        [DefaultValue(AreaUnitEx.SquareMeters)]
        public AreaUnitEx AreaUnit
        {
            get { return areaUnit; }
            set
            {
                areaUnit = value;
                interactionOverlay.ShapeDimensionsDrawer.AreaUnit = value;
            }
        }

        private MapMouseWheelZoomMode mouseWheelZoomMode;
        [DefaultValue(MapMouseWheelZoomMode.WheelUpZoomIn)]
        public MapMouseWheelZoomMode MouseWheelZoomMode
        {
            get { return mouseWheelZoomMode; }
            set { mouseWheelZoomMode = value; }
        }

        public new MapResizeModeEx MapResizeMode
        {
            // Both casts rely on MapResizeModeEx and MapResizeMode having matching numeric values.
            get { return (MapResizeModeEx)base.MapResizeMode; }
            set { base.MapResizeMode = (MapResizeMode)value; }
        }

        private PopupMenuEx popupMenu;
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public PopupMenuEx PopupMenu
        {
            get { return popupMenu; }
            set { popupMenu = value; }
        }

        /// <summary>
        /// The field starts as Intersecting while DefaultValue states Within. The designer
        /// therefore treats Intersecting as a changed value and serializes it.
        /// </summary>
        private SpatialMode spatialMode = SpatialMode.Intersecting;
        [DefaultValue(SpatialMode.Within)]
        public SpatialMode SpatialMode
        {
            get { return spatialMode; }
            set { spatialMode = value; }
        }

        private bool spatialModeNegation;
        [DefaultValue(false)]
        public bool SpatialModeNegation
        {
            get { return spatialModeNegation; }
            set { spatialModeNegation = value; }
        }

        /// <summary>
        /// Overlays waiting for a deferred redraw; duplicates may pile up here and are removed with
        /// Distinct when the queue is flushed.
        /// </summary>
        private List<OverlayWrp> overlaysToRefresh = new List<OverlayWrp>();
 
        private int autoRefreshInterval = 1000;
        [DefaultValue(1000)]
        public int AutoRefreshInterval
        {
            get { return autoRefreshInterval; }
            set
            {
                // Assigning the current value does nothing, so the timer starts only when the
                // interval actually changes outside design mode.
                if (autoRefreshInterval != value)
                {
                    autoRefreshInterval = value;
                    if(!DesignMode)
                        autoRefreshTimer.Change(0, autoRefreshInterval);
                }
            }
        }
        private System.Threading.Timer autoRefreshTimer;
        #endregion

        #region Methods
        public ThinkGeo.MapSuite.Core.ZoomLevel GetCurrentZoomLevel()
        {
            // The level is chosen from the current extent and the control width only; the height
            // is not passed.
            return this.ZoomLevelSet.GetZoomLevel(CurrentExtent,
                Width, (GeographyUnit)MapUnit);
        }

        public void ZoomToNextZoomLevel()
        {
            var currentZoomLevel = GetCurrentZoomLevel();
            // Levels with a smaller scale than the current one are the zoomed-in candidates; First
            // picks the nearest one when the set is ordered from largest to smallest scale.
            var nextZoomLevels = this.ZoomLevelSet.GetZoomLevels().Where(zoomLevel => zoomLevel.Scale < currentZoomLevel.Scale);
            if (nextZoomLevels.Any())
            {
                // When the hosting toolbar is minimized, it is restored to its previous state, or
                // to Normal if that previous state was Minimized too, before zooming.
                if (Parent is WinShellLib.ApplicationDesktopToolbar &&
                ((WinShellLib.ApplicationDesktopToolbar)Parent).WindowState == FormWindowState.Minimized)
                {
                    ((WinShellLib.ApplicationDesktopToolbar)Parent).WindowState =
                        ((WinShellLib.ApplicationDesktopToolbar)Parent).PrevWindowState != FormWindowState.Minimized ?
                        ((WinShellLib.ApplicationDesktopToolbar)Parent).PrevWindowState : FormWindowState.Normal;
                    // Lets the restore be processed by the message loop before the zoom runs.
                    Application.DoEvents();
                }

                ZoomToScale(nextZoomLevels.First().Scale);
                Refresh();
            }
        }

        public void ZoomToPrevZoomLevel()
        {
            var currentZoomLevel = GetCurrentZoomLevel();
            // Larger scales are the zoomed-out candidates; Last picks the one nearest the current
            // level when the set is ordered from largest to smallest scale.
            var prevZoomLevels = this.ZoomLevelSet.GetZoomLevels().Where(zoomLevel => zoomLevel.Scale > currentZoomLevel.Scale);
            if (prevZoomLevels.Any())
            {
                if (Parent is WinShellLib.ApplicationDesktopToolbar &&
                    ((WinShellLib.ApplicationDesktopToolbar)Parent).WindowState == FormWindowState.Minimized)
                {
                    ((WinShellLib.ApplicationDesktopToolbar)Parent).WindowState =
                        ((WinShellLib.ApplicationDesktopToolbar)Parent).PrevWindowState != FormWindowState.Minimized ?
                        ((WinShellLib.ApplicationDesktopToolbar)Parent).PrevWindowState : FormWindowState.Normal;
                    Application.DoEvents();
                }

                ZoomToScale(prevZoomLevels.Last().Scale);
                Refresh();
            }
        }

        public PointShape GetMapPointFromClientPoint(Point clientPoint)
        {
            // Any conversion failure is turned into null, so callers must check the result; the
            // mouse handlers and GetMapDistanceFromPixels do.
            try
            {
                ScreenPointF screenPoint = new ScreenPointF(clientPoint.X, clientPoint.Y);
                return ExtentHelper.ToWorldCoordinate(CurrentExtent, screenPoint, Width, Height);
            }
            catch
            {
                return null;
            }
        }

        public PointShape GetMapPointFromScreenPoint(Point screenPoint)
        {
            Point clientPoint = PointToClient(screenPoint);
            return GetMapPointFromClientPoint(clientPoint);
        }

        public Point GetClientPointFromMapPoint(PointShape mapPoint)
        {
            ScreenPointF screenPoint = ExtentHelper.ToScreenCoordinate(CurrentExtent, mapPoint, Width, Height);
            // The casts truncate toward zero, so a screen coordinate of 10.9 becomes pixel 10.
            return new Point((int)screenPoint.X, (int)screenPoint.Y);
        }

        public Point GetScreenPointFromMapPoint(PointShape mapPoint)
        {
            Point clientPoint = GetClientPointFromMapPoint(mapPoint);
            return PointToScreen(clientPoint);
        }

        public double GetMapDistanceFromPixels(int pixels)
        {
            // The distance is measured along the top edge of the client area, from (0,0) to
            // (pixels,0), and is given in the DistanceUnit set on this control.
            PointShape point1 = GetMapPointFromClientPoint(new Point(0, 0));
            PointShape point2 = GetMapPointFromClientPoint(new Point(pixels, 0));
            if (point1 != null && point2 != null)
                return point1.GetDistanceTo(point2, (GeographyUnit)MapUnit, (DistanceUnit)distanceUnit);
            else
                return 0;
        }

        public void ClearTracking()
        {
            this.TrackOverlay.TrackShapeLayer.InternalFeatures.Clear();
            // Only the track overlay is redrawn, not the whole map.
            this.Refresh(TrackOverlay);
        }

        public void ShowMessage(GeoMessageKind messageKind, string messageText)
        {
            // The message is anchored at the map center, given both in world coordinates and in
            // screen coordinates for the current extent and size.
            messageLayer.Open();
            messageLayer.Show();
            var centerPoint = extentManager.CurrentCenterPoint;
            var screenPoint = ExtentHelper.ToScreenCoordinate(this.CurrentExtent, centerPoint.X, centerPoint.Y, this.Width, this.Height);
            messageLayer.ShowMessage(messageKind, messageText, centerPoint, screenPoint);
            this.Refresh(AdornmentOverlay);
        }

        public void ClearMessage()
        {
            // The adornment overlay is redrawn only when a message is shown, which avoids a redraw
            // on every mouse-down.
            if (messageLayer.HasMessage)
            {
                messageLayer.Hide();
                this.Refresh(AdornmentOverlay);
            }
        }

        public void ClearMap()
        {
            overlaysManager.InternalOverlay.HighlightLayer.ClearHighlight();
            ClearTracking();
            routingManager.ClearRoutes(true, false);
            routingManager.ClearServiceAreas(true);
        }

        /// <summary>
        /// Volatile because the timer callback reads it on a thread-pool thread while
        /// DisposePrepare sets it on the UI thread.
        /// </summary>
        private volatile bool startedDisposing = false;
        public void DisposePrepare()
        {
            // The flag is set before the timer is stopped so that a callback already running sees
            // it and does nothing.
            startedDisposing = true;
            autoRefreshTimer.Change(Timeout.Infinite, Timeout.Infinite);
            autoRefreshTimer.Dispose();
            interactionOverlay.IsVisible = false;
            TrackOverlay.IsVisible = false;
            AdornmentOverlay.IsVisible = false;
            this.overlaysManager.Dispose();
        }

        public void Refresh(OverlayWrp redrawOverlay, bool immediate)
        {
            // A null overlay is ignored instead of being wrapped into a one-item list.
            if (redrawOverlay != null)
                this.Refresh(new OverlayWrp[] { redrawOverlay }, immediate);
        }

        public void Refresh(IEnumerable<OverlayWrp> redrawOverlays, bool immediate)
        {
            // An immediate call draws the overlays now and drops them from the pending queue;
            // otherwise they are only added to the queue for the timer to flush.
            if (immediate)
            {
                var distinctOverlays = redrawOverlays.Distinct().ToList();
                // Removing every queued copy keeps the timer from redrawing the same overlay again
                // right after this call.
                overlaysToRefresh.RemoveAll(item => distinctOverlays.Contains(item));
                this.Refresh(distinctOverlays.Select(item => (Overlay)item));

                // The left attribution shown by the highlight layer comes from the last visible
                // overlay with a non-empty attribution, or becomes null when there is none.
                var lastVisibleLayerOverlay = OverlaysManager.Overlays.LastOrDefault(o => o.IsVisible &&
                    !string.IsNullOrEmpty(o.Attribution));
                OverlaysManager.InternalOverlay.HighlightLayer.LeftAttribution = (lastVisibleLayerOverlay != null ?
                    lastVisibleLayerOverlay.Attribution : null);
            }
            else
                overlaysToRefresh.AddRange(redrawOverlays);
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            // When the click point cannot be converted, the interaction overlay is skipped but the
            // base control still gets the event; the other mouse handlers follow the same pattern.
            InteractionArguments arguments = GetInteractionArguments(e.X, e.Y, e.Button, e.Delta);
            if (arguments != null)
                interactionOverlay.MouseClick(arguments);
            base.OnMouseClick(e);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            InteractionArguments arguments = GetInteractionArguments(e.X, e.Y, e.Button, e.Delta);
            if (arguments != null)
                interactionOverlay.MouseDown(arguments);
            base.OnMouseDown(e);
            // Any message shown on the map is dismissed on each mouse-down, after the interaction
            // and base handling.
            ClearMessage();
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            InteractionArguments arguments = GetInteractionArguments(e.X, e.Y, e.Button, e.Delta);
            if (arguments != null)
                interactionOverlay.MouseUp(arguments);
            base.OnMouseUp(e);

            // The popup menu opens only for a right-button release while no tracking mode is
            // active, so right clicks used while drawing shapes do not open it.
            if (e.Button == System.Windows.Forms.MouseButtons.Right && this.TrackOverlay.TrackMode == TrackMode.None)
            {
                if (popupMenu != null)
                    popupMenu.ShowPopup(this.PointToScreen(e.Location));
            }
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            InteractionArguments arguments = GetInteractionArguments(e.X, e.Y, e.Button, e.Delta);
            if (arguments != null)
                interactionOverlay.MouseMove(arguments);
            base.OnMouseMove(e);

            PointShape worldPoint = GetMapPointFromClientPoint(e.Location);
            if (worldPoint != null)
            {
                // The world point is projected for display and formatted by the projection manager
                // before the coordinates event is raised.
                var displayPoint = projectionManager.ShapeConverter.Convert(worldPoint) as PointShape;
                var xStr = projectionManager.DisplayCoordsConverter.ToString(displayPoint.X);
                var yStr = projectionManager.DisplayCoordsConverter.ToString(displayPoint.Y);
                var args = new CoordinatesEventArgs(displayPoint, xStr, yStr, projectionManager.DisplayCoordsConverter.CoordinatesOrder);
                OnCurrentCoordinatesChanged(args);

                if (toolTipManager.ShowToolTips)
                {
                    // The tooltip search covers only visible feature layers that have tooltips
                    // enabled, and it is capped by the search manager's feature limit.
                    var toolTipLayers = overlaysManager.GetVisibleLayers().OfType<FeatureLayerWrp>().Where(item => item.IsToolTipsEnabled);
                    var features = featureSearchManager.FindFeaturesNearbyShapes(new BaseShape[] { worldPoint },
                        toolTipLayers, featureSearchManager.FeaturesSearchLimit, WorldParams);
                    if (features.Any())
                    {
                        toolTipManager.ShowToolTip(features, PointToScreen(e.Location));
                        return;
                    }
                    else
                        toolTipManager.HideToolTip();
                }
            }
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            // The tooltip is hidden only when tooltips are enabled.
            if (toolTipManager.ShowToolTips)
                toolTipManager.HideToolTip();
            base.OnMouseLeave(e);
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            try
            {
                // In the reversed mode the private delta field is overwritten through reflection,
                // so that the interaction overlay and the base control both see the flipped value:
                // a delta of 120 becomes -100, and -120 or 0 becomes 100.
                if (mouseWheelZoomMode == MapMouseWheelZoomMode.WheelUpZoomOut)
                {
                    typeof(MouseEventArgs).GetField("delta", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                        .SetValue(e, e.Delta > 0 ? -100 : 100);
                }

                InteractionArguments arguments = GetInteractionArguments(e.X, e.Y, e.Button, e.Delta);
                if (arguments != null)
                    interactionOverlay.MouseWheel(arguments);
                base.OnMouseWheel(e);
            }
            catch (Exception ex)
            {
                // Errors whose message contains this out-of-range text are swallowed silently; all
                // other errors are logged, and the wheel event is dropped in either case.
                if (!ex.Message.Contains("The input double value is out of range"))
                    CoreFramework.Logger.Error(ex);
            }
        }

        protected void OnCurrentCoordinatesChanged(CoordinatesEventArgs args)
        {
            if (CurrentCoordinatesChanged != null)
                CurrentCoordinatesChanged(this, args);
        }
        #endregion

        #region Private methods
        private InteractionArguments GetInteractionArguments(int screenX, int screenY,
            MouseButtons mouseButton, int mouseWheelDelta)
        {
            var args = new InteractionArguments();
            // The extent, scale, size and zoom settings are copied now, so the arguments describe
            // the map as it was when the mouse event happened.
            args.MapUnit = (GeographyUnit)this.mapUnit;
            args.CurrentExtent = this.CurrentExtent;
            args.Scale = this.CurrentScale;
            args.MapWidth = this.Width;
            args.MapHeight = this.Height;
            args.ZoomLevelSet = this.ZoomLevelSet;
            args.ZoomLevelSnapping = this.ZoomLevelSnapping;

            // Despite the parameter names, the values are client coordinates from the mouse event
            // and are converted as such.
            PointShape clickPointShape = GetMapPointFromClientPoint(new Point(screenX, screenY));
            if (clickPointShape != null)
            {
                args.WorldX = clickPointShape.X;
                args.WorldY = clickPointShape.Y;
                // The button is mapped by name, so MouseButtons.Left becomes MapMouseButton.Left;
                // Enum.Parse throws if MapMouseButton has no member with that name.
                args.MouseButton = (MapMouseButton)Enum.Parse(typeof(MapMouseButton), mouseButton.ToString());
                args.MouseWheelDelta = mouseWheelDelta;

                return args;
            }

            // Null means the position could not be converted to world coordinates.
            return null;
        }
        

        private void OverlaysManager_Overlays_ListChanged(object sender,
            GeoListChangedEventArgs<LayerOverlayWrp> args)
        {
            // Mirrors changes in the manager's overlay list into the map's own Overlays
            // collection.
            switch (args.Action)
            {
                case GeoListAction.Add:
                    foreach (var item in args.Items)
                    {
                        this.Overlays.Add(item);
                    }
                    break;
                case GeoListAction.Insert:
                    // Only the first item is inserted, at the manager's index.
                    this.Overlays.Insert(args.Index, args.Items.First());
                    break;
                case GeoListAction.Remove:
                case GeoListAction.Clear:
                    foreach (var item in args.Items)
                    {
                        this.Overlays.Remove(item);
                    }
                    break;
            }

            // After an add or insert, the internal overlay is moved back to the end; for example,
            // [Internal, A] plus B gives [Internal, A, B], and since index 0 is below 2 the list
            // becomes [A, B, Internal].
            if (args.Action.IsOneOf(GeoListAction.Add, GeoListAction.Insert))
            {
                Overlay internalOverlay = OverlaysManager.InternalOverlay;
                if (this.Overlays.Contains(internalOverlay) && this.Overlays.IndexOf(internalOverlay) < this.Overlays.Count - 1)
                {
                    this.Overlays.Remove(internalOverlay);
                    this.Overlays.Add(internalOverlay);
                }
            }
        }

        private void FeaturesSearchManager_MessageExhibit(object sender, GeoMessageEventArgs args)
        {
            ShowMessage(args.MessageKind, args.MessageText);
        }

        private void HighlightLayer_Highlighting(object sender, ReadOnlyValueListEventArgs<Feature> e)
        {
            // Before highlighting, the map zooms to the features; a Tag that is not an int is
            // passed as null.
            extentManager.ZoomToFeatures(e.Items, e.Tag as int?);
        }

        private void HighlightLayer_Highlighted(object sender, EventArgs e)
        {
            // The internal overlay holding the highlight layer is redrawn at once, so it skips the
            // deferred queue.
            this.Refresh(OverlaysManager.InternalOverlay, true);
        }

        private void HighlightLayer_BlinkToggled(object sender, EventArgs e)
        {
            this.Refresh(OverlaysManager.InternalOverlay, true);
        }

        private void HighlightLayer_LeftAttributionChanged(object sender, EventArgs e)
        {
            this.Refresh(OverlaysManager.InternalOverlay, true);
        }

        private void AutoRefreshTimer_Callback(object data)
        {
            // The callback runs on a thread-pool thread; the state is checked again before Invoke
            // because disposal may begin between the two checks.
            if (!IsDisposed && !Disposing && !startedDisposing)
            {
                if (this.InvokeRequired)
                {
                    if (!IsDisposed && !Disposing && !startedDisposing)
                    {
                        try
                        {
                            // Invoke runs this same method synchronously on the UI thread, where
                            // InvokeRequired is false and the queue is flushed; failures such as a
                            // handle destroyed meanwhile are logged rather than thrown on the
                            // timer thread.
                            Invoke(new Action<object>(AutoRefreshTimer_Callback), data);
                        }
                        catch (Exception e)
                        {
                            CoreFramework.Logger.Error(e);
                        }
                    }
                    return;
                }

                // The immediate Refresh first copies the queue with Distinct and then removes
                // those entries from it, so passing the queue itself empties it without changing
                // the list it reads.
                if (overlaysToRefresh.Any())
                    Refresh(overlaysToRefresh, true);
            }
        }
        #endregion
    }
}
