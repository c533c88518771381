/*
 * Manages an ordered list of layer overlays and one internal overlay, and relays their change
 * notifications as this object's Modifying/Modified events and layer list changes as
 * LayersChanging/LayersChanged. Any overlay added to Overlays is hooked in Overlays_ListChanged:
 * it gets its manager back-reference, its event subscriptions and its layer list handlers, and
 * removal undoes this. Queries flatten overlays into their layers, with optional type and
 * predicate filters, and helper methods keep overlay and layer names unique. ReadXml rebuilds
 * overlays by loading their types from assemblies in the startup folder, opens each layer, drops
 * layers that cannot be opened and warns about them. Dispose tears everything down once, after
 * which Overlays and InternalOverlay return null.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ThinkGeo.MapSuite.Core;
using Obvetor.Geo.Common;
using Obvetor.MapaSTv3.Core.Layers;
using Obvetor.Geo.Common.Collections;
using Obvetor.Geo.Common.Helpers;
using Obvetor.MapaSTv3.Core.Framework;
using System.IO;
using System.Reflection;
using Obvetor.Geo.Common.Serialization;
using Obvetor.Geo.Gui.Dialogs;
using System.Xml.Linq;
using Obvetor.Geo.Common.Framework;

namespace Obvetor.MapaSTv3.Core.Overlays
{
	public class LayerOverlayManager : IXmlSerializable, IModifiable, IDisposable
	{
		#region Constants

		/// <summary>
		/// Fallback base name used by GetUniqueLayerName when the filtered layer name comes out
		/// empty.
		/// </summary>
		private const string DEFAULT_LAYER_NAME = "Warstwa";
		/// <summary>
		/// Fallback base name used by GetUniqueOverlayName when the filtered overlay name comes out
		/// empty.
		/// </summary>
		private const string DEFAULT_OVERLAY_NAME = "Powłoka";

		#endregion

		#region Private Fields

		/// <summary>
		/// Every overlay added to or removed from this list passes through Overlays_ListChanged;
		/// DisposeCore sets the field to null.
		/// </summary>
		private GeoList<LayerOverlayWrp> overlays = new GeoList<LayerOverlayWrp>();
		/// <summary>
		/// Kept outside the overlays list, so GetLayers and the name uniqueness checks never see
		/// its layers, although its events are relayed like those of normal overlays.
		/// </summary>
		private InternalOverlayWrp internalOverlay;
		/// <summary>
		/// Null means no saved state: WriteXml writes it as an empty element, and ReadXml maps an
		/// empty or missing element back to null.
		/// </summary>
		private bool? layersTreeExpanded;
		private bool isDisposed;

		#endregion

		#region Constructors

		public LayerOverlayManager()
		{          
			// Subscribing in the constructor, before anything is added, means every overlay
			// inserted later gets hooked.
			this.overlays.ListChanged += new GeoListChangedEventHandler<LayerOverlayWrp>(this.Overlays_ListChanged);

			this.internalOverlay = new InternalOverlayWrp();
            this.internalOverlay.Modifying += new EventHandler(this.InternalOverlay_Modifying);
            this.internalOverlay.Modified += new EventHandler(this.InternalOverlay_Modified);
		}

		#endregion

		#region Public Properties

		public GeoList<LayerOverlayWrp> Overlays
		{
			get { return this.overlays; }
		}

		public InternalOverlayWrp InternalOverlay
		{
			get { return this.internalOverlay; }
		}

		public bool IsDisposed
		{
			get { return this.isDisposed; }
		}

        public bool? LayersTreeExpanded
        {
            get { return this.layersTreeExpanded; }
            set { this.layersTreeExpanded = value; }
        }

		#endregion

		#region Public Events

		public event EventHandler Modifying;
		public event EventHandler Modified;

		public event GeoListChangingEventHandler<LayerWrp> LayersChanging;
		public event GeoListChangedEventHandler<LayerWrp> LayersChanged;

		#endregion

		#region Public Methods

		public IEnumerable<LayerWrp> GetLayers()
		{
			return this.GetLayers<LayerWrp>(null, null);
		}

		public IEnumerable<LayerWrp> GetLayers(Func<LayerWrp, bool> layerPredicate)
		{
			return this.GetLayers<LayerWrp>(null, layerPredicate);
		}

		public IEnumerable<LayerT> GetLayers<LayerT>() where LayerT : LayerWrp
		{
			return this.GetLayers<LayerT>(null, null);
		}

		public IEnumerable<LayerT> GetLayers<LayerT>(Func<LayerT, bool> layerPredicate) where LayerT : LayerWrp
		{
			return this.GetLayers<LayerT>(null, layerPredicate);
		}

		/// <summary>
		/// Core query that every GetLayers and GetVisibleLayers overload routes to. Overlays are
		/// filtered first, their layers are flattened in overlay order, and then layerPredicate is
		/// applied; a null predicate means no filtering. The result is lazy, so it reflects the
		/// lists as they are when it is enumerated.
		/// </summary>
		public IEnumerable<LayerT> GetLayers<LayerT>(Func<LayerOverlayWrp, bool> overlayPredicate, Func<LayerT, bool> layerPredicate)
			where LayerT : LayerWrp
		{
			IEnumerable<LayerOverlayWrp> enumableOverlays = overlayPredicate == null ? this.overlays : this.overlays.Where(overlayPredicate);
            IEnumerable<LayerT> enumableLayers;
            // When LayerT is exactly LayerWrp, Cast keeps every layer; for a subtype, OfType
            // silently drops layers of other types instead of throwing.
            if (typeof(LayerT) == typeof(LayerWrp))
            {
                enumableLayers = enumableOverlays.SelectMany<LayerOverlayWrp, LayerWrp>(item => item.Layers).Cast<LayerT>();
            }
            else
            {
                enumableLayers = enumableOverlays.SelectMany<LayerOverlayWrp, LayerT>(item => item.Layers.OfType<LayerT>());
            }

            return layerPredicate == null ? enumableLayers : enumableLayers.Where(layerPredicate);
		}

		/// <summary>
		/// A layer is returned only when both the layer and its overlay are visible.
		/// </summary>
		public IEnumerable<LayerWrp> GetVisibleLayers()
		{
			return this.GetLayers<LayerWrp>
			(
				overlayItem => overlayItem.IsVisible,
				layerItem => layerItem.IsVisible
			);
		}

		public IEnumerable<LayerWrp> GetVisibleLayers(Func<LayerWrp, bool> layerPredicate)
		{
			return this.GetLayers<LayerWrp>
			(
				overlayItem => overlayItem.IsVisible,
				layerItem => layerItem.IsVisible && layerPredicate(layerItem)
			);
		}

		public IEnumerable<LayerT> GetVisibleLayers<LayerT>() where LayerT : LayerWrp
		{
			return this.GetLayers<LayerT>
			(
				overlayItem => overlayItem.IsVisible,
				layerItem => layerItem.IsVisible
			);
		}

		public IEnumerable<LayerT> GetVisibleLayers<LayerT>(Func<LayerT, bool> layerPredicate) where LayerT : LayerWrp
		{
			return this.GetLayers<LayerT>
			(
				overlayItem => overlayItem.IsVisible,
				layerItem => layerItem.IsVisible && layerPredicate(layerItem)
			);
		}

		/// <summary>
		/// True when some other layer in any overlay already has the name. The layer itself is
		/// excluded, so keeping its current name is no conflict, and an empty layerName means the
		/// layer's own name. Names are compared case-sensitively.
		/// </summary>
		public bool IsLayerExist(LayerWrp layer, string layerName)
		{
			layerName = string.IsNullOrEmpty(layerName) ? layer.Name : layerName;
			return this.GetLayers().Except(new LayerWrp[] { layer }).Any(item => item.Name == layerName);
		}

		public bool IsOverlayExist(LayerOverlayWrp overlay, string overlayName)
		{
			overlayName = string.IsNullOrEmpty(overlayName) ? overlay.Name : overlayName;
			return this.overlays.Except(new LayerOverlayWrp[] { overlay })
				.Any(item => item.Name == overlayName);
		}

		/// <summary>
		/// The name is passed through FilterToFileName and falls back to the default if it becomes
		/// empty. Other layers whose names start with it, ignoring case, go to GetNextSequenceName.
		/// For example, "Roads" with an existing "roads2" passes ["roads2"]. With no such layers,
		/// the filtered name is returned as is.
		/// </summary>
		public string GetUniqueLayerName(LayerWrp layer)
		{
            string layerName = ValidationHelper.FilterToFileName(layer.Name);
			layerName = string.IsNullOrEmpty(layerName) ? LayerOverlayManager.DEFAULT_LAYER_NAME : layerName;
            IEnumerable<string> layerNames = this.GetLayers().Except(new LayerWrp[] { layer })
                .Where(item => item.Name.ToLower().StartsWith(layerName.ToLower()))
                .Select(item => item.Name);
            return layerNames.Any() ? layerName.GetNextSequenceName(layerNames) : layerName;
		}

		/// <summary>
		/// Same scheme as GetUniqueLayerName, but checked only against the other overlays in this
		/// manager.
		/// </summary>
		public string GetUniqueOverlayName(LayerOverlayWrp overlay)
		{
            string overlayName = ValidationHelper.FilterToFileName(overlay.Name);
			overlayName = string.IsNullOrEmpty(overlayName) ? LayerOverlayManager.DEFAULT_OVERLAY_NAME : overlayName;
            IEnumerable<string> overlayNames = this.overlays.Except(new LayerOverlayWrp[] { overlay })
                .Where(item => item.Name.ToLower().StartsWith(overlayName.ToLower()))
                .Select(item => item.Name);
            return overlayNames.Any() ? overlayName.GetNextSequenceName(overlayNames) : overlayName;
		}

		/// <summary>
		/// Opens any closed layer first, and that stays open afterwards. It then keeps the layers
		/// whose bounding box, buffered by the given distance in meters, contains the shapes. The
		/// layers sequence is enumerated twice.
		/// </summary>
		public List<LayerWrp> GetLayersContainingShapes(IEnumerable<BaseShape> shapes, IEnumerable<LayerWrp> layers, double boundingBoxExpandDistanceInMeters, GeographyUnitEx geographyUnit)
		{
			foreach (LayerWrp item in layers)
			{
				if (!item.IsOpen)
				{
					item.Open();
				}
			}

			return layers.Where
			(
				item => item.GetBoundingBox().Buffer(boundingBoxExpandDistanceInMeters, (GeographyUnit)geographyUnit, DistanceUnit.Meter).ContainsMany(shapes)
			).ToList();
		}

        /// <summary>
        /// Runs in two stages. First the bounding box test acts as a pre-filter, with the radius as
        /// the buffer. Then a layer is kept only if, for every shape, its nearest feature lies
        /// within the radius; the first shape farther away rejects the layer.
        /// </summary>
        public List<FeatureLayerWrp> GetFeatureLayersNearbyShapes(IEnumerable<BaseShape> shapes, IEnumerable<FeatureLayerWrp> featureLayers, double distanceRadiusInMeters, GeographyUnitEx geographyUnit)
        {
            IEnumerable<FeatureLayerWrp> enumableLayers = this.GetLayersContainingShapes(shapes, featureLayers.Cast<LayerWrp>(), distanceRadiusInMeters, geographyUnit).OfType<FeatureLayerWrp>();

            var returnLayers = new List<FeatureLayerWrp>();
            foreach (FeatureLayerWrp item in enumableLayers)
            {
                bool isShapesNearest = true;
                foreach (BaseShape shape in shapes)
                {
                    // Requests a single nearest feature without attribute columns and measures the
                    // distance to it in meters.
                    if (item.FeatureSource.GetFeaturesNearestTo(shape, geographyUnit, 1, ReturningColumnsType.NoColumns).FirstOrDefault().GetShape().GetDistanceTo(shape, (GeographyUnit)geographyUnit, DistanceUnit.Meter) > distanceRadiusInMeters)
                    {
                        isShapesNearest = false;
                        break;
                    }
                }

                if (isShapesNearest)
                {
                    returnLayers.Add(item);
                }
            }

            return returnLayers;
        }

		/// <summary>
		/// Removal triggers the Remove branch of Overlays_ListChanged, which unhooks the overlay
		/// before it is disposed.
		/// </summary>
		public void DeleteOverlays(IEnumerable<LayerOverlayWrp> overlays)
		{
			foreach (LayerOverlayWrp item in overlays)
			{
				this.overlays.Remove(item);
				item.Dispose();
			}
		}

		/// <summary>
		/// Layers whose overlay is not in this manager are skipped and not disposed. Removal goes
		/// through the layer list, so the relayed LayersChanging/LayersChanged events fire.
		/// </summary>
		public void DeleteLayers(IEnumerable<LayerWrp> layers)
		{
			foreach (LayerWrp item in layers)
			{
                if (this.overlays.Contains(item.Overlay))
                {
                    item.Overlay.Layers.Remove(item);
                    item.Dispose();
                }
			}
		}

		/// <summary>
		/// Writes layersTreeExpanded, then the internal overlay, then one overlay element per
		/// overlay. Each overlay element records the runtime type name and assembly file that
		/// ReadXml needs to recreate it.
		/// </summary>
		public virtual void WriteXml(XElement xmlElement)
		{
            xmlElement.Add(new XElement("layersTreeExpanded", this.layersTreeExpanded.HasValue ? ConvertHelper.ToString(this.layersTreeExpanded.Value, true) : string.Empty));

			var internalOverlayElement = new XElement("internalOverlay");
			this.internalOverlay.WriteXml(internalOverlayElement);
			xmlElement.Add(internalOverlayElement);

			foreach (LayerOverlayWrp item in this.overlays)
			{
				var overlayElement = new XElement("overlay");
				overlayElement.Add(new XAttribute("type", item.GetType().ToString()));
				// Only the file name is stored; ReadXml resolves it against the startup path.
				string assemblyFilename = Path.GetFileName(item.GetType().Assembly.Location);
				overlayElement.Add(new XAttribute("assembly", assemblyFilename));
				item.WriteXml(overlayElement);
				xmlElement.Add(overlayElement);
			}
		}

		/// <summary>
		/// Overlays read here are appended to the existing list, not swapped in for it.
		/// </summary>
		public virtual void ReadXml(XElement xmlElement)
		{
            if (xmlElement.Element("layersTreeExpanded") != null && !string.IsNullOrEmpty(xmlElement.Element("layersTreeExpanded").Value))
            {
                this.layersTreeExpanded = ConvertHelper.ToBool(xmlElement.Element("layersTreeExpanded").Value);
            }
            else
            {
                this.layersTreeExpanded = null;
            }

			var internalOverlayElement = xmlElement.Element("internalOverlay");
			if (internalOverlayElement != null)
			{
				this.internalOverlay.ReadXml(internalOverlayElement);
			}
			else
			{
                // Without an internalOverlay element, the internal layers are read from sibling
                // elements under the parent, so xmlElement must have a parent here. Errors while
                // reading the highlight layer are discarded, while errors for the routing and
                // service area layers propagate.
                var highlightLayer = xmlElement.Parent.Element("highlightLayer");
                if (highlightLayer != null)
                {
                    try
                    {
                        this.internalOverlay.HighlightLayer.ReadXml(highlightLayer);
                    }
                    catch
                    { 
                    }
                }

				var routingLayer = xmlElement.Parent.Element("routingLayer");
				if (routingLayer != null)
				{
					this.internalOverlay.RoutingLayer.ReadXml(routingLayer);
				}

                var serviceAreaLayer = xmlElement.Parent.Element("serviceAreaLayer");
                if (serviceAreaLayer != null)
                {
                    this.internalOverlay.ServiceAreaLayer.ReadXml(serviceAreaLayer);
                }
			}

			var inaccesibleLayers = new List<LayerWrp>();
			foreach (XElement item in xmlElement.Elements("overlay"))
			{
				string typeFullName = item.Attribute("type").Value;
				string assemblyFilename = item.Attribute("assembly").Value;

				string assemblyPath = Path.Combine(GeoFramework.ApplicationInfo.StartupPath, Path.GetFileName(assemblyFilename));
				// LoadFrom throws if the assembly file is missing, and GetType with throwOnError
				// true throws if the type is absent.
				Type overlayType = Assembly.LoadFrom(assemblyPath).GetType(typeFullName, true);
				if (!typeof(LayerOverlayWrp).IsAssignableFrom(overlayType))
				{
					throw new InvalidOperationException("Type '" + typeFullName + "' is not a layer overlay type.");
				}

				// The overlay type needs a public parameterless constructor.
				var overlay = (LayerOverlayWrp)Activator.CreateInstance(overlayType);

				// The overlay is added before ReadXml, so it is already hooked (manager reference
				// and events) while its content is read.
				this.overlays.Add(overlay);
				overlay.ReadXml(item);

				foreach (var layerItem in overlay.Layers)
				{
					var featureLayer = layerItem as FileFeatureLayerWrp;

					if (featureLayer != null)
					{
						// RequireIndex stays off during the TryOpen probe. It is switched back on
						// only for layers that opened, and the index file is generated first if it
						// does not exist, before the real Open.
						featureLayer.FeatureSource.RequireIndex = false;
					}

					if (!layerItem.TryOpen())
					{
						inaccesibleLayers.Add(layerItem);
					}
					else
					{
						if (featureLayer != null)
						{
							featureLayer.FeatureSource.RequireIndex = true;

							if (!featureLayer.FeatureSource.IsIndexFileExist)
							{
								CoreFramework.LayersFactory.LayersTransformationManager.GenerateFileFeatureLayerIndexFile(featureLayer);
							}
						}

						layerItem.Open();
					}
				}

				// inaccesibleLayers collects failures across all overlays for the final warning.
				overlay.Layers.RemoveAll(inaccesibleLayers);
			}

			// A single warning lists the description of every layer that could not be opened, one
			// per line. Aggregate runs only when at least one exists, since it throws on an empty
			// sequence.
			if (inaccesibleLayers.Any())
			{
                GeoMessageBox.ShowWarning("Nie można załadować warstw." + "<BR>"
                    + "Pliki źródłowe nie istnieją lub brak połączenia z serwerem." + "<BR>"
                    + "<BR>" + "<BR>" + "UWAGA: Ze względu na brak możliwości wczytania poniższych warstw, NIE WYKONYWAĆ ZAPISU PROJEKTU, gdyż spowoduje to utratę konfiguracji warstw."
                    + Environment.NewLine + Environment.NewLine + inaccesibleLayers.Select(item => item.GetDescription()).Aggregate((item1, item2) => item1 + Environment.NewLine + item2));
			}
		}

		#endregion

		#region IDisposable Members

		/// <summary>
		/// Repeated calls do nothing. isDisposed is set in finally, so even if DisposeCore throws,
		/// the object is still marked disposed.
		/// </summary>
		public void Dispose()
		{
			if (!this.isDisposed)
			{
				try
				{
					this.DisposeCore();
				}
				finally
				{
					this.isDisposed = true;
				}
			}
		}

		#endregion

		#region Protected Methods

		/// <summary>
		/// Overlays are disposed without being removed from the list, so no ListChanged unhooking
		/// runs. Afterwards both the Overlays and InternalOverlay properties return null.
		/// </summary>
		protected virtual void DisposeCore()
		{
			this.internalOverlay.Dispose();
			this.internalOverlay = null;

			foreach (LayerOverlayWrp item in this.overlays)
			{
				item.Dispose();
			}
			this.overlays = null;
		}

		protected virtual void OnModifying(EventArgs args)
		{
			if (this.Modifying != null)
			{
				this.Modifying(this, args);
			}
		}

		protected virtual void OnModified(EventArgs args)
		{
			if (this.Modified != null)
			{
				this.Modified(this, args);
			}
		}

		#endregion

		#region Private Methods

		/// <summary>
		/// Raises Modifying before and Modified after every list action. Insert and Replace hook
		/// overlays: they set OverlayManager, subscribe to events and attach layer list handlers.
		/// Remove and Clear undo all of that. Non-empty overlay names are made unique, while empty
		/// names are left alone.
		/// </summary>
		private void Overlays_ListChanged(object sender, GeoListChangedEventArgs<LayerOverlayWrp> args)
		{
			this.OnModifying(EventArgs.Empty);

			switch (args.Action)
			{
				case GeoListAction.Insert:
					foreach (LayerOverlayWrp item in args.Items)
					{
                        item.OverlayManager = this;
                        item.Modifying += new EventHandler(this.LayerOverlay_Modifying);
                        item.Modified += new EventHandler(this.LayerOverlay_Modified);
                     
                        if (item.Layers != null)
                        {
                            // Unsubscribing first keeps an overlay that is inserted again from
                            // getting the handlers twice; removing a handler that is not attached
                            // does nothing.
                            item.Layers.ListChanging -= new GeoListChangingEventHandler<LayerWrp>(this.Layers_ListChanging);
							item.Layers.ListChanged -= new GeoListChangedEventHandler<LayerWrp>(this.Layers_ListChanged);
							item.Layers.ListChanging += new GeoListChangingEventHandler<LayerWrp>(this.Layers_ListChanging);
							item.Layers.ListChanged += new GeoListChangedEventHandler<LayerWrp>(this.Layers_ListChanged);
						}

                        if (!string.IsNullOrEmpty(item.Name))
                        {
                            item.Name = this.GetUniqueOverlayName(item);
                        }
					}
					break;
				case GeoListAction.Replace:
                    // A Replace replaces one item, so only the first entry is the new overlay; the
                    // replaced one is not unhooked here.
                    LayerOverlayWrp newOverlay = args.Items.First();
                    newOverlay.OverlayManager = this;
                    newOverlay.Modifying += new EventHandler(this.LayerOverlay_Modifying);
                    newOverlay.Modified += new EventHandler(this.LayerOverlay_Modified);

                    if (newOverlay.Layers != null)
                    {
                        newOverlay.Layers.ListChanging -= new GeoListChangingEventHandler<LayerWrp>(this.Layers_ListChanging);
						newOverlay.Layers.ListChanged -= new GeoListChangedEventHandler<LayerWrp>(this.Layers_ListChanged);
						newOverlay.Layers.ListChanging += new GeoListChangingEventHandler<LayerWrp>(this.Layers_ListChanging);
						newOverlay.Layers.ListChanged += new GeoListChangedEventHandler<LayerWrp>(this.Layers_ListChanged);
					}

                    if (!string.IsNullOrEmpty(newOverlay.Name))
                    {
						newOverlay.Name = this.GetUniqueOverlayName(newOverlay);
					}
					break;
				case GeoListAction.Remove:
					foreach (LayerOverlayWrp item in args.Items)
					{
						item.Modifying -= new EventHandler(this.LayerOverlay_Modifying);
						item.Modified -= new EventHandler(this.LayerOverlay_Modified);
						item.OverlayManager = null;

                        if (item.Layers != null)
                        {
							item.Layers.ListChanging -= new GeoListChangingEventHandler<LayerWrp>(this.Layers_ListChanging);
							item.Layers.ListChanged -= new GeoListChangedEventHandler<LayerWrp>(this.Layers_ListChanged);
						}
					}
					break;
				// Clear reports the removed overlays in args.Items and handles them exactly like
				// Remove.
				case GeoListAction.Clear:
					foreach (LayerOverlayWrp item in args.Items)
					{
						item.Modifying -= new EventHandler(this.LayerOverlay_Modifying);
						item.Modified -= new EventHandler(this.LayerOverlay_Modified);
						item.OverlayManager = null;

                        if (item.Layers != null)
                        {
							item.Layers.ListChanging -= new GeoListChangingEventHandler<LayerWrp>(this.Layers_ListChanging);
							item.Layers.ListChanged -= new GeoListChangedEventHandler<LayerWrp>(this.Layers_ListChanged);
						}
					}
					break;
			}

			this.OnModified(EventArgs.Empty);
		}

        /// <summary>
        /// Changes in the internal overlay are reported as changes of the manager itself.
        /// </summary>
        private void InternalOverlay_Modifying(object sender, EventArgs e)
        {
            this.OnModifying(e);
        }

        private void InternalOverlay_Modified(object sender, EventArgs e)
        {
            this.OnModified(e);
        }

		private void LayerOverlay_Modifying(object sender, EventArgs e)
		{
			this.OnModifying(e);
		}

		private void LayerOverlay_Modified(object sender, EventArgs e)
		{
			this.OnModified(e);
		}

		/// <summary>
		/// Runs before layers are inserted or replaced. Each incoming layer is renamed to a name
		/// unique across all overlays, and then LayersChanging is raised with the layer list, not
		/// the manager, as sender.
		/// </summary>
		private void Layers_ListChanging(object sender, GeoListChangingEventArgs<LayerWrp> args)
		{
			if (args.Action.IsOneOf(GeoListAction.Insert, GeoListAction.Replace))
			{
				foreach (LayerWrp item in args.Items)
				{
					item.Name = this.GetUniqueLayerName(item);
				}
			}

			if (this.LayersChanging != null)
			{
				this.LayersChanging(sender, args);
			}
		}

		/// <summary>
		/// Relays the notification with the originating layer list as sender.
		/// </summary>
		private void Layers_ListChanged(object sender, GeoListChangedEventArgs<LayerWrp> args)
		{
			if (this.LayersChanged != null)
			{
				this.LayersChanged(sender, args);
			}
		}

		#endregion
	}
}
