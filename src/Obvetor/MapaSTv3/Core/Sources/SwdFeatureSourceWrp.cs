/*
 * Keeps the features of an in-memory map layer in step with records that a subclass fetches
 * through GetSwdFeaturesCore, doing each fetch on a BackgroundWorker. A full reload, or a batch of
 * identifiers, is queued, and ReloadFeaturesCore starts at most one worker at a time with a
 * deep-cloned snapshot of the filter. The worker overrides fetched positions with FeaturesCoords,
 * drops items inside IgnoredArea, refreshes the swdFeatures cache and the GPS device state of SIS
 * items, and turns them into features under SyncRoot. The completion handler diffs the result
 * against the layer to update, add and remove features, starts another pass if requests arrived
 * meanwhile, and raises FeaturesReloaded.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using ThinkGeo.MapSuite.Core;
using Obvetor.MapaSTv3.Core.Sources.Filters;
using Obvetor.Geo.Common.Threading;
using Obvetor.MapaSTv3.Core.Framework;
using Obvetor.MapaSTv3.Core.Layers;
using Obvetor.Geo.Common;
using Obvetor.Geo.Gui.Dialogs;
using Obvetor.MapaSTv3.Core.Features;
using Obvetor.Devices.Extensions;

namespace Obvetor.MapaSTv3.Core.Sources
{
    /// <summary>
    /// Subclasses supply only the data query; queueing, threading, caching and diffing against the
    /// layer happen here.
    /// </summary>
    public abstract class SwdFeatureSourceWrp : InMemoryFeatureSourceWrp
    {
        #region Fields

        /// <summary>
        /// Its Modifying and Modified events are forwarded as this source's own, so editing the
        /// filter is reported as a change to the source.
        /// </summary>
        private SwdFilter filter;

        private TimerSafe autoReloadTimer;

        private bool isInitialized;

        /// <summary>
        /// Cache of fetched objects keyed by Id, written by the worker and trimmed by
        /// RemoveFeaturesCore and ClearFeaturesCore, always under SyncRoot.
        /// </summary>
        private Dictionary<long, ISwdFeature> swdFeatures = new Dictionary<long, ISwdFeature>();

        /// <summary>
        /// Positions here replace the fetched coordinates of objects with the same Id before the
        /// ignored-area test, so they decide whether an object is shown.
        /// </summary>
        private Dictionary<long, GeoPoint> featuresCoords = new Dictionary<long, GeoPoint>();

        /// <summary>
        /// Ids waiting for a partial reload; it is emptied when a worker starts, so ids added
        /// during a run wait for the next pass.
        /// </summary>
        private List<long> featuresToReload = new List<long>();

        /// <summary>
        /// Prostokąt reprezentujący pewien obszar na mapie
        /// wykorzystywany przez SwdFeatureSource do decydowania 
        /// czy dany feature (obiekt mapowy) powinien być dodawany
        /// (czy jego pozycja znajduje się w obrębie prostokąta ignoredArea).
        /// Inicjalizacja prostokata tak aby wyświetlanie dany feature (obiekt mapowy)
        /// ZAWSZE byhło możliwe.
        /// </summary>
        private GeoRectangle ignoredArea = new GeoRectangle(-1, 1, -1, 1);

        /// <summary>
        /// Set by the parameterless ReloadFeatures and cleared when a worker is launched; the pass
        /// it starts also removes layer features that were not fetched.
        /// </summary>
        private volatile bool fullReloadRequest;

        /// <summary>
        /// Keeps a second worker from starting; set before the worker starts and cleared in the
        /// completion handler.
        /// </summary>
        private volatile bool isReloadThreadRunning;

        /// <summary>
        /// Controls whether the row-limit warning is shown after a full reload.
        /// </summary>
        private bool signalOverflow = true; 

        #endregion

        #region Events

        /// <summary>
        /// Event occuring when SwdFeatureSource is reloading features started.
        /// </summary>
        public event EventHandler FeaturesReloading;

        /// <summary>
        /// Event occuring when SwdFeatureSource is reloading features finished.
        /// </summary>
        public event EventHandler<SwdFeaturesModifiedEventArgs> FeaturesReloaded;

        #endregion

        #region Constructors

        /// <summary>
        /// Initializes object with given feature source and parent layer.
        /// </summary>
        public SwdFeatureSourceWrp(InMemoryFeatureSource featureSource, SwdFeatureLayerWrp featureLayer, SwdFilter filter)
            : base(featureSource, featureLayer)
        {
            // create timer for auto reload
            this.autoReloadTimer = new TimerSafe("SwdFeatureSourceReloadTimer", 0);
            // The tick handler does nothing until the first reload has completed.
            this.autoReloadTimer.Tick += new EventHandler(this.AutoReloadTimer_Tick);

            // set filter object
            this.filter = filter;
            // Subscribed once here; the same filter instance is kept for the life of the source.
            this.filter.Modifying += new EventHandler(this.FilterObject_Modifying);
            this.filter.Modified += new EventHandler(this.FilterObject_Modified);
        }

        #endregion

        #region Properties

        /// <summary>
        /// Filtr określający zbiór obiektów, które mają zostać pobrane
        /// i załadowane z bazy danych
        /// </summary>
        public SwdFilter Filter
        {
            get { return this.filter; }
        }

        /// <summary>
        /// Mapa obiektów z bazy danych, które nie zostały ujęte w ekstensji warstwy 
        /// ( przypisane do niej ). Taką mapę kieruje się potem do mechanizmu odczytu
        /// współrzędnych z systemu GPS, umożliwiając w ten sposób aktualizację ich współrzędnych 
        /// na mapie.
        /// Kluczem jest identyfikator obiektu bazodanowego, a wartością odczytana z GPS 
        /// współrzędna dokładna tego obiektu.  
        /// </summary>
        public Dictionary<long, GeoPoint> FeaturesCoords
        {
            get { return this.featuresCoords; }
        }

        #region for implementing AutoRefreshFeature

        /// <summary>
        /// Zwraca prostokąt reprezentujący pewien obszar na mapie
        /// wykorzystywany przez SwdFeatureSource do decydowania 
        /// czy dany feature (obiekt mapowy) powinien być dodawany
        /// (czy jego pozycja znajduje się w obrębie prostokąta ignoredArea).
        /// OD TĄ PORY MOŻLIWA AKTUALIZACJA STANU NA MAPIE FEATURE'A ( zaliczając sis-a ). 
        /// </summary>
        public GeoRectangle IgnoredArea
        {
            get { return this.ignoredArea; }
        }
        #endregion

        /// <summary>
        /// The timer is suspended while a reload starts and resumed at the end of the completion
        /// handler; DisposeCore disposes it and sets the field to null.
        /// </summary>
        public TimerSafe AutoReloadTimer
        {
            get { return this.autoReloadTimer; }
        }

        public bool SignalOverflow
        {
            get
            {
                lock (this.SyncRoot)
                {
                    return this.signalOverflow;
                }
            }
            set
            {
                lock (this.SyncRoot)
                {
                    // Events are raised only on a real change, and both happen inside the lock.
                    if (this.signalOverflow != value)
                    {
                        this.OnModifying(EventArgs.Empty);
                        this.signalOverflow = value;
                        this.OnModified(EventArgs.Empty);
                    }
                }
            }
        }

        /// <summary>
        /// Becomes true after the first reload completes, even when that reload failed.
        /// </summary>
        public bool IsInitialized
        {
            get 
            {
                lock (this.SyncRoot)
                {
                    return this.isInitialized;
                }
            }
        }

        /// <summary>
        /// Gives subclasses the cache; access it under SyncRoot, since the worker writes to it.
        /// </summary>
        protected Dictionary<long, ISwdFeature> SwdFeatures
        {
            get { return this.swdFeatures; }
        } 

        #endregion

        #region Methods

        /// <summary>
        /// Odświeża feature source
        /// </summary>
        public void ReloadFeatures()
        {
            // If a worker is already running, the flag stays set and the completion handler starts
            // the full pass.
            this.fullReloadRequest = true;
            ReloadFeaturesCore();
        }

        public void ReloadFeatures(IEnumerable<long> identifiers)
        {
            // An empty sequence queues nothing; otherwise Union drops duplicates, so a queue of
            // 1,2 plus 2,3 becomes 1,2,3.
            if (identifiers.Any())
            {
                this.featuresToReload = this.featuresToReload.Union(identifiers).ToList();
                ReloadFeaturesCore();
            }
        }

        protected void ReloadFeaturesCore()
        {
            // Returns with nothing queued or with a worker running; queued work is left for the
            // completion handler to pick up.
            if ((!this.featuresToReload.Any() && !this.fullReloadRequest) ||
                this.isReloadThreadRunning)
            {
                return;
            }

            this.isReloadThreadRunning = true;

            this.autoReloadTimer.Suspended = true;

            OnFeaturesReloading(EventArgs.Empty);

            ResultThreadData<SwdFilter, bool, List<Feature>> args = new ResultThreadData<SwdFilter, bool, List<Feature>>();

            // The worker gets a deep copy, so later filter edits do not affect a running query.
            // Its Ids are rebuilt: a partial reload of 5 and 7 gives Ids 5,7; a full reload in
            // Identifiers mode uses the ids now cached; any other full reload leaves Ids empty.
            SwdFilter tmpFilter = this.Filter.CloneDeep();
            tmpFilter.Ids.Clear();
            if (!this.fullReloadRequest && this.featuresToReload.Any())
            {
                tmpFilter.Ids.AddRange(this.featuresToReload);
            }
            else if (this.fullReloadRequest && this.filter.Mode == SwdFilterMode.Identifiers)
            {
                tmpFilter.Ids.AddRange(this.swdFeatures.Keys);
            }

            args.Param1 = tmpFilter;
            // Tells the completion handler whether to remove features missing from the result.
            args.Param2 = this.fullReloadRequest;

            // Cleared before the worker runs so that requests made during the run build the next
            // batch.
            this.featuresToReload.Clear();

            this.fullReloadRequest = false;

            BackgroundWorker reloadFeaturesWorker = new BackgroundWorker();
#pragma warning disable 612
            reloadFeaturesWorker.DoWork += ReloadFeaturesWorker_DoWork;
            reloadFeaturesWorker.RunWorkerCompleted += ReloadFeaturesWorker_WorkCompleted;
#pragma warning restore 612
            reloadFeaturesWorker.RunWorkerAsync(args);
        }
        #region FeatureSource implementation

        /// <summary>
        /// Base removal runs first; ids that do not parse as long are removed from the layer but
        /// cannot match any cache key.
        /// </summary>
        protected override void RemoveFeaturesCore(IEnumerable<string> identifiers)
        {
            base.RemoveFeaturesCore(identifiers);
            lock (this.SyncRoot)
            {
                foreach (string featureId in identifiers)
                {
                    long id = 0;
                    if (long.TryParse(featureId, out id))
                    {
                        this.swdFeatures.Remove(id);
                    }
                }
            }
        }
        protected override void ClearFeaturesCore()
        {
            base.ClearFeaturesCore();
            lock (this.SyncRoot)
            {
                this.swdFeatures.Clear();
            }
        }
        #endregion

        #region Tools

        /// <summary>
        /// Returns the cached objects whose position lies inside ignoredArea, edges included.
        /// </summary>
        public List<ISwdFeature> GetIgnoredFeatures()
        {
            lock (this.SyncRoot)
            {
                return FilterFeaturesByIgnoredArea(this.swdFeatures.Values, false);
            }
        }
        #endregion

        /// <summary>
        /// Called on the worker thread outside SyncRoot; any exception is logged and reported to
        /// the user by the completion handler.
        /// </summary>
        protected abstract List<ISwdFeature> GetSwdFeaturesCore(SwdFilter filter);

        #endregion

        #region Events raising

        protected virtual void OnFeaturesReloading(EventArgs args)
        {
            if (this.FeaturesReloading != null)
            {
                this.FeaturesReloading(this, args);
            }
        }

        protected virtual void OnFeaturesReloaded(SwdFeaturesModifiedEventArgs args)
        {
            if (this.FeaturesReloaded != null)
            {
                this.FeaturesReloaded(this, args);
            }
        }

        protected virtual void OnAutoReload()
        {
            this.ReloadFeatures();
        }

        /// <summary>
        /// The timer is stopped before base disposal so no tick starts a reload on a disposed
        /// source.
        /// </summary>
        protected override void DisposeCore()
        {
            this.autoReloadTimer.Dispose();
            this.autoReloadTimer = null;
            base.DisposeCore();
        }

        #endregion

        #region Private

        [Obsolete("Aby skorzystac z metody okreslajacej, czy SIS-y dostarczaja wspolzedne z GPSa, patrz SisFeature.GpsPositionFound")]
        private List<ISwdFeature> FilterFeaturesByIgnoredArea(IEnumerable<ISwdFeature> features, bool invert)
        {
            // With invert false an object counts when inside the bounds, edges included; with
            // invert true only when strictly outside. A point on an edge therefore lands in
            // exactly one of the two results.
            double xMin = this.ignoredArea.XMin;
            double xMax = this.ignoredArea.XMax;
            double yMin = this.ignoredArea.YMin;
            double yMax = this.ignoredArea.YMax;

            if (!invert)
            {
                return features.Where(item =>
                    item.Longitude.Value >= xMin &&
                    item.Longitude.Value <= xMax &&
                    item.Latitude.Value >= yMin &&
                    item.Latitude.Value <= yMax).ToList();
            }
            else
            {
                return features.Where(item =>
                   item.Longitude.Value < xMin ||
                   item.Longitude.Value > xMax ||
                   item.Latitude.Value < yMin ||
                   item.Latitude.Value > yMax).ToList();
            }
        }

        /// <summary>
        /// Joins fetched objects to FeaturesCoords by Id and writes X to Longitude and Y to
        /// Latitude; for example an entry 12 → (21.0, 52.2) gives object 12 longitude 21.0 and
        /// latitude 52.2. Objects without an entry keep their fetched position.
        /// </summary>
        private void ReplaceFeaturesCoords(IEnumerable<ISwdFeature> features)
        {
            if (this.featuresCoords.Any())
            {
                foreach (ISwdFeature feature in features.Join(this.featuresCoords, feature => feature.Id.Value, featureCoord => featureCoord.Key, (feature, featureCoord) => feature))
                {
                    GeoPoint featureNewCoords = this.featuresCoords[feature.Id.Value];
                    feature.Longitude.Value = featureNewCoords.X;
                    feature.Latitude.Value = featureNewCoords.Y;
                }
            }
        }
        #endregion

        #region WorkerThreads

        private void ReloadFeaturesWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            // Runs on a pool thread; the argument is the snapshot built by ReloadFeaturesCore.
            ResultThreadData<SwdFilter, bool, List<Feature>> workerArgs =
                e.Argument as ResultThreadData<SwdFilter, bool, List<Feature>>;

            SwdFilter filter = workerArgs.Param1;

            try
            {
                // The query runs outside the lock so a slow fetch does not block readers of
                // SyncRoot.
                List<ISwdFeature> items = this.GetSwdFeaturesCore(filter);

                lock (this.SyncRoot)
                {
                    this.ReplaceFeaturesCoords(items);
                    List<ISwdFeature> includedItems = this.FilterFeaturesByIgnoredArea(items, true);

                    #region Feature auto update

                    foreach (var item in includedItems)
                    {
                        // The newest fetch replaces a cached entry; cached objects absent from
                        // this result stay until the completion handler removes them from the
                        // layer.
                        if (this.swdFeatures.ContainsKey(item.Id.Value))
                        {
                            this.swdFeatures[item.Id.Value] = item;
                        }
                        else
                        {
                            this.swdFeatures.Add(item.Id.Value, item);
                        }

                        if (item is ISisFeature)
                        {
                            // Uses the first GPS capability registered for the object's id;
                            // DeviceActive is true only when that capability has a parent device
                            // that reports itself available, and false when no capability exists.
                            Devices.Facade.IGPS anyUsableGpsDevice = CoreFramework.DeviceManager.GetCapabilityByEntityId<Devices.Facade.IGPS>(item.Id.Value).FirstOrDefault();

                            // Gdy identyfikuje się urządzenie podatne na automatyczne czytanie współrzędnych geod., dla SIS-a 
                            // zostaje uaktualniony tryb odświeżania oraz informacja o dostępności urządzenia
                            if (anyUsableGpsDevice != null)
                            {
                                (item as ISisFeature).AutoRefreshMode.Value = anyUsableGpsDevice.AutoRefreshMode.GetDeviceEnumName();

                                (item as ISisFeature).DeviceActive.Value = (anyUsableGpsDevice.ParentDevice != null &&
                                        anyUsableGpsDevice.ParentDevice.IsAvailable == true);
                            }
                            // Gdy żadne urządzenie dostarczające dane nie jest dostępne dla SIS-a
                            else
                            {
                                (item as ISisFeature).DeviceActive.Value = false;
                            }
                        }
                    }
                    #endregion

                    // Conversion to layer features happens under the lock, while the cache and the
                    // objects still match.
                    workerArgs.Result = includedItems.Select(item => item.ToFeature()).ToList();
                }
            }
            catch (Exception ex)
            {
                // Errors are logged here and passed on in ErrorException; Result is then left
                // unset.
                CoreFramework.Logger.Error(ex);
                workerArgs.ErrorException = ex;
            }

            e.Result = workerArgs;
        }

        private void ReloadFeaturesWorker_WorkCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // After disposal the result is dropped without touching the layer.
            if (this.IsDisposed)
            {
                return;
            }

            ResultThreadData<SwdFilter, bool, List<Feature>> workerArgs =
                e.Result as ResultThreadData<SwdFilter, bool, List<Feature>>;

            SwdFilter filter = workerArgs.Param1;
            bool deleteNotFetchedFeatures = workerArgs.Param2;
            List<Feature> fetchedObjects = workerArgs.Result;

            try
            {
                // Rethrowing routes worker errors into the same catch, so the user sees one
                // warning for any failure.
                if (workerArgs.ErrorException != null)
                {
                    throw workerArgs.ErrorException;
                }

                // Sorted so that BinarySearch can split the result: with existing 3 and 8 and
                // fetched 3 and 5, feature 3 is updated and 5 is added.
                List<string> existingFeaturesIds = this.GetAllFeatures().Select(item => item.Id).ToList();
                existingFeaturesIds.Sort();

                List<Feature> editedFeatures = fetchedObjects.Where(item => existingFeaturesIds.BinarySearch(item.Id) >= 0).ToList();
                List<Feature> addedFeatures = fetchedObjects.Except(editedFeatures).ToList();

                // A full reload removes every existing feature not fetched again (8 in the example
                // above). A partial reload removes only requested ids that were not returned, so
                // reloading 8 and 9 with an empty result removes 8.
                if (deleteNotFetchedFeatures)
                {
                    List<string> removedFeatures = existingFeaturesIds.Except(editedFeatures.Select(item => item.Id)).ToList();
                    this.RemoveFeatures(removedFeatures);
                }
                else if (filter.Ids != null && filter.Ids.Count > 0)
                {
                    List<string> removedFeatures = existingFeaturesIds.Where(item => filter.Ids.Any(id => id.ToString().Equals(item)))
                        .Except(editedFeatures.Select(item => item.Id)).ToList();
                    this.RemoveFeatures(removedFeatures);
                }

                this.UpdateFeatures(editedFeatures);
                this.AddFeatures(addedFeatures);

                // Shown only after a full reload when the cache holds more objects than MaxRows of
                // the current filter and signalOverflow is on.
                if (deleteNotFetchedFeatures && this.swdFeatures.Count > this.filter.GeneralSection.MaxRows && this.signalOverflow)
                {
                    GeoMessageBox.ShowWarning(
                        string.Format(
                            @"Warstwa: {0}<BR><BR>Pobrana ilość rekordów jest większa niż ustalony limit.<BR>Aby wyświetlić wszystkie wyniki należy zwiększyć maks. ilość obiektów w oknie ustawień warstwy.",
                            this.FeatureLayer.Name));
                }
            }
            catch (Exception ex)
            {
                CoreFramework.Logger.Error(ex);
                GeoMessageBox.ShowWarning("Błąd ładowania danych.");
            }

            // Set whether or not the load succeeded, which lets timer ticks start reloading
            // afterwards.
            isInitialized = true;
            isReloadThreadRunning = false;


            // Requests queued during the run start the next pass before FeaturesReloaded is
            // raised.
            if (this.featuresToReload.Any() || this.fullReloadRequest)
            {
                ReloadFeaturesCore();
            }

            // The event lists the fetched features and reports them as Add, even when they updated
            // existing features or others were removed.
            this.OnFeaturesReloaded(new SwdFeaturesModifiedEventArgs(fetchedObjects, FeatureSourceModificationKind.Add));

            this.autoReloadTimer.Suspended = false;
        }
        #endregion

        #region EventHandling

        /// <summary>
        /// Ticks before the first completed reload are ignored; OnAutoReload does a full reload
        /// unless a subclass overrides it.
        /// </summary>
        private void AutoReloadTimer_Tick(object sender, EventArgs e)
        {
            if (this.IsDisposed || !this.IsInitialized)
            {
                return;
            }

            OnAutoReload();
        }

        /// <summary>
        /// Relays filter changes so listeners of the source learn about them.
        /// </summary>
        private void FilterObject_Modifying(object sender, EventArgs e)
        {
            this.OnModifying(e);
        }

        private void FilterObject_Modified(object sender, EventArgs e)
        {
            this.OnModified(e);
        }

        #endregion
    }
}
