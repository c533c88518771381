/*
 * Feature source for SIS units that keeps a SisFeatureCapabilities object per unit id and rebuilds
 * that map whenever features reload. It hides units whose GPS data is outdated unless
 * OutdatedSisEnabled is set. Device changes from the device manager pass through a context
 * mediator; when a device becomes available, its capabilities are assigned to the matching units
 * and those features are updated. A one-second timer sends refresh requests to GPS devices on DTS
 * terminals at each unit's refresh interval. Capabilities objects raise SisFeatureUpdated, which
 * adjusts the exclusion list and updates the feature.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using Obvetor.Geo.Common.Threading;
using Obvetor.MapaSTv3.Core.Features;
using Obvetor.MapaSTv3.Core.Configuration;
using Obvetor.MapaSTv3.Core.Sources.Filters;
using Obvetor.MapaSTv3.Core.Framework;
using Obvetor.MapaSTv3.Core.Layers;
using ThinkGeo.MapSuite.Core;
using Obvetor.Devices.EventArgs;
using Obvetor.Devices.Enums;
using Obvetor.Geo.Common;

namespace Obvetor.MapaSTv3.Core.Sources
{
	public abstract class SisFeatureSourceWrp : SwdFeatureSourceWrp
	{
		#region Fields

		/// <summary>
		/// When false, the ids of units with outdated GPS are put in FeatureIdsToExclude. Toggling
		/// the value rebuilds that list from scratch.
		/// </summary>
		private bool outdatedSisEnabled;
		private Dictionary<long, SisFeatureCapabilities> featureToCapabilities = new Dictionary<long, SisFeatureCapabilities>();
		private SimpleContextEventHandler deviceChangedMediator;
		/// <summary>
		/// Ticks every 1000 ms, and its TickCount drives the per-unit modulo check in
		/// DtsRefreshTimer_Tick.
		/// </summary>
		private TimerSafe dtsRefreshTimer;

		#endregion

		#region Constructors

		public SisFeatureSourceWrp(InMemoryFeatureSource featureSource, SisFeatureLayerWrp featureLayer, SisFilter filter)
			: base(featureSource, featureLayer, filter)
		{
			CoreFramework.DeviceManager.OnDeviceChanged += DeviceManager_DeviceChanged;

			// The device manager handler only forwards through this mediator, and DisposeCore sets
			// the mediator to null to stop further forwarding.
			deviceChangedMediator = ContextDelegate.Create(new SimpleContextEventHandler(DeviceManager_DeviceChanged_Safe)) as SimpleContextEventHandler;

			dtsRefreshTimer = new TimerSafe("DtsRefreshTimer", 1000);
			dtsRefreshTimer.Tick += DtsRefreshTimer_Tick;
			dtsRefreshTimer.Enabled = true;
		}

		#endregion

		#region  Public Properties

		public new SisFilter Filter
		{
			get
			{
				return base.Filter as SisFilter;
			}
		}

		public bool OutdatedSisEnabled
		{
			get
			{
				return outdatedSisEnabled;
			}
			set
			{
				if (outdatedSisEnabled != value)
				{
					outdatedSisEnabled = value;
					// Any ids already in the list are dropped first; outdated units are added back
					// only when they are to be hidden.
					FeatureIdsToExclude.Clear();

					if (!outdatedSisEnabled) // show only updated SISs (which aren't outdated)
					{
						// exclude features of outdated sis explicitly in a current filter
						foreach (var sisFeature in SwdFeatures.Values.OfType<ISisFeature>().Where(f => f.GpsOutdated.Value))
						{
							FeatureIdsToExclude.Add(sisFeature.Id.Value.ToString());
						}
					}
				}
			}
		}

		#endregion

		#region Protected Properties

		protected Dictionary<long, SisFeatureCapabilities> FeatureToCapabilities
		{
			get
			{
				return featureToCapabilities;
			}
		}

		#endregion

		#region Public Methods

		public SisFeatureCapabilities GetSisCapabilities(string sisId)
		{
			// long.Parse throws on a non-numeric id, and an unknown numeric id gives null.
			return GetSisCapabilities(long.Parse(sisId));
		}

		public SisFeatureCapabilities GetSisCapabilities(long sisId)
		{
			SisFeatureCapabilities sisCapabilities;

			if (featureToCapabilities.TryGetValue(sisId, out sisCapabilities))
			{
				return sisCapabilities; 
			}

			return null;
		}

		#endregion

		#region Protected Methods

		protected override void OnFeaturesReloaded(SwdFeaturesModifiedEventArgs args)
		{
			// Same rebuild as in the OutdatedSisEnabled setter, done before the base reload runs.
			FeatureIdsToExclude.Clear();

			if (!outdatedSisEnabled) // show only updated SISs (which aren't outdated)
			{
				// exclude features of outdated sis explicitly in a current filter
				foreach (var sisFeature in SwdFeatures.Values.OfType<ISisFeature>().Where(f => f.GpsOutdated.Value))
				{
					FeatureIdsToExclude.Add(sisFeature.Id.Value.ToString());
				}
			}

			base.OnFeaturesReloaded(args);

			lock (SyncRoot)
			{
				// capabilities to sis features items
				var capabilitiesToSisFeatures = (from sisCapabilities in featureToCapabilities
												 join sisFeature in SwdFeatures on sisCapabilities.Key equals sisFeature.Key into sisFeatures
												 from sisFeature in sisFeatures.DefaultIfEmpty()
												 select new { Capabilities = sisCapabilities.Value, SisFeature = sisFeature.Value }).ToList();

				// actualize all capabiliies
				foreach (var item in capabilitiesToSisFeatures)
				{
					// Each surviving entry gets the reloaded feature object, and orphaned entries
					// get null until they are removed below.
					item.Capabilities.SisFeature = item.SisFeature as ISisFeature;
				}

				// exclude old relations
				foreach (var item in featureToCapabilities.Where(item => !capabilitiesToSisFeatures.Any(c => c.SisFeature != null && c.SisFeature.Id.Value == item.Key)).ToArray())
				{
					featureToCapabilities.Remove(item.Key);
					item.Value.SisFeatureUpdated -= SisCapabilities_SisFeatureUpdated;
					item.Value.Dispose();
				}

				// create new relation for new seis
				var sisFeaturesWithoutCapabilities = capabilitiesToSisFeatures.Where(item => item.SisFeature != null).Select(item => item.SisFeature);

				foreach (var sisFeature in SwdFeatures.Values.Except(sisFeaturesWithoutCapabilities))
				{
					// New units start with Navigate and GPS capabilities and are keyed by their
					// numeric Id.
					var novelSisCapabilities = new SisFeatureCapabilities(sisFeature as ISisFeature);

					// assign initial capability
					novelSisCapabilities.AssignDeviceCapability(DeviceCapabilityKind.Navigate);
					novelSisCapabilities.AssignDeviceCapability(DeviceCapabilityKind.GPS);

					// subscribe up to sis capabilities change
					novelSisCapabilities.SisFeatureUpdated += SisCapabilities_SisFeatureUpdated;

					featureToCapabilities.Add(sisFeature.Id.Value, novelSisCapabilities);
				}
			}
		}

		protected override void DisposeCore()
		{
			CoreFramework.DeviceManager.OnDeviceChanged -= DeviceManager_DeviceChanged;
			dtsRefreshTimer.Tick -= DtsRefreshTimer_Tick;
			dtsRefreshTimer.Dispose();
			dtsRefreshTimer = null;

			foreach (var caps in featureToCapabilities.Values)
			{
				caps.Dispose();
			}

			featureToCapabilities = null;

			lock (deviceChangedMediator)
			{
				deviceChangedMediator = null;
			}

			base.DisposeCore();
		}

		#endregion

		#region Event Handling

		private void SisCapabilities_SisFeatureUpdated(object sender, EventArgs e)
		{
			var sisCapabilities = sender as SisFeatureCapabilities;

			// A unit whose position became current is shown again; an outdated one is excluded while outdated units are hidden.
			if (!sisCapabilities.SisFeature.GpsOutdated.Value)
			{
				FeatureIdsToExclude.Remove(sisCapabilities.SisFeature.Id.Value.ToString());
			}
			else if (!outdatedSisEnabled && !FeatureIdsToExclude.Contains(sisCapabilities.SisFeature.Id.Value.ToString()))
			{
				FeatureIdsToExclude.Add(sisCapabilities.SisFeature.Id.Value.ToString());
			}

			// The feature is updated whether or not the exclusion list changed.
			UpdateFeature(sisCapabilities.SisFeature.ToFeature());
		}

		private void DeviceManager_DeviceChanged(object sender, DeviceChangedEventArgs args)
		{
			lock (deviceChangedMediator)
			{
				if (deviceChangedMediator != null)
				{
					deviceChangedMediator.Invoke(sender, args);
				}
			}
		}

		private void DeviceManager_DeviceChanged_Safe(object sender, object args)
		{
			// abort here if the source has been disposed
			if (IsDisposed)
			{
				return;
			}

			var deviceProps = args as DeviceChangedEventArgs;
			var novelFeatures = new List<Feature>();

			// Only a device becoming available is handled. Each capability is matched to a unit by
			// the id of its linked entity, and capabilities for units not in the map are ignored.
			if (deviceProps.ChangeKind == DeviceChangeKind.AvaibilityState && deviceProps.Device.IsAvailable)
			{
				foreach (var capability in deviceProps.Device.CapabilityList)
				{
					long SisId = capability.LinkedEntity.Id;
					SisFeatureCapabilities sisCapabilities;

					if (featureToCapabilities.TryGetValue(SisId, out sisCapabilities))
					{
						sisCapabilities.AssignDeviceCapability(capability.Kind);
						novelFeatures.Add(sisCapabilities.SisFeature.ToFeature());
					}
				}

				// UpdateFeatures is called even when no unit matched, with an empty list.
				UpdateFeatures(novelFeatures);
			}
		}

		/// <summary>
		/// Processes all invoked devices' refresh methods
		/// </summary>
		private void DtsRefreshTimer_Tick(object sender, EventArgs e)
		{
			foreach (SisFeatureCapabilities sisCapabilities in featureToCapabilities.Values)
			{
				// RefreshInterval is in milliseconds and the timer ticks once a second, so 5000
				// gives rti = 5, a refresh check every fifth tick. Intervals under 1000 give rti =
				// 1.
				int rti = Math.Max(1, sisCapabilities.RefreshInterval / 1000);

				// The RefreshInterval > 0 test comes before the modulo so an interval of zero
				// never triggers a refresh; rti is always at least 1 here.
				if (sisCapabilities.Gps != null && sisCapabilities.Gps.Count > 0 &&
					sisCapabilities.Gps[0].ParentDevice != null &&
					sisCapabilities.Gps[0].ParentDevice.Kind == DeviceKind.DTSTerm &&
					sisCapabilities.SisFeature.InAction.Value && sisCapabilities.RefreshInterval > 0 &&
					dtsRefreshTimer.TickCount % rti == 0)
				{
					// Besides the tick count, at least rti seconds must have passed since the last
					// refresh. For example, rti 5 with a last refresh 3 seconds ago skips this
					// tick.
					if ((DateTime.Now - sisCapabilities.LastRefreshTime).TotalSeconds >= rti)
					{
						sisCapabilities.Gps[0].RefreshRequest();
					}
				}
			}
		}
			
		#endregion
	}
}
