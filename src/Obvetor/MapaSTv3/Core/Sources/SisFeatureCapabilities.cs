using System;
using System.Collections.Generic;
using System.Linq;
using System.Diagnostics.Contracts;

using Obvetor.MapaSTv3.Core.Framework;
using Obvetor.MapaSTv3.Core.Features;

using Obvetor.Geo.Common;
using Obvetor.Geo.Common.Threading;
using Obvetor.Devices;
using Obvetor.Devices.Enums;
using Obvetor.Devices.EventArgs;
using Obvetor.Devices.Facade;
using Obvetor.Devices.Extensions;

namespace Obvetor.MapaSTv3.Core.Sources
{
	/// <summary>
	/// Klasa przechowująca dane urządzeń związanych z SIS-em. Wersja wątku współbieżnego.
	/// </summary>
	public class SisFeatureCapabilities : IDisposable
	{
		#region Metody statyczne

		/// <summary>
		/// Słownik określający zależnośc pomiędzy typem rodzaju uprawnienia urządzenia.
		/// </summary>
		private static Dictionary<Type, DeviceCapabilityKind> capabilityTypeToCapabilityKind;

		/// <summary>
		/// Statyczny konstruktor zainicjalizujący wartości klasy.
		/// </summary>
		static SisFeatureCapabilities()
		{
			capabilityTypeToCapabilityKind = new Dictionary<Type, DeviceCapabilityKind>();

			capabilityTypeToCapabilityKind.Add(typeof(IGPS), DeviceCapabilityKind.GPS);
			capabilityTypeToCapabilityKind.Add(typeof(INavigate), DeviceCapabilityKind.Navigate);
			capabilityTypeToCapabilityKind.Add(typeof(IIOPort), DeviceCapabilityKind.IOPort);
		}

		#endregion

		#region Pola prywatne

		/// <summary>
		/// Trasa SIS, z którą skojarzone są urządzenia.
		/// </summary>
		private ISisFeature sisFeature;
		/// <summary>
		/// Interwał odświerzania w minutach danych cyklicznych.
		/// </summary>
		private int refreshInterval;
		/// <summary>
		/// Uprawnienia urządzeń pogrupowane według rodzaju.
		/// </summary>
		private Dictionary<DeviceCapabilityKind, List<IDeviceCapability>> capabilities = new Dictionary<DeviceCapabilityKind, List<IDeviceCapability>>();

		/// <summary>
		/// Data ostatniego uaktualnienia danych cyklicznych.
		/// </summary>
		private DateTime lastRefreshTime = DateTime.Now;
		private SimpleContextEventHandler capabilityInvalidatedMediator;
		private SimpleContextEventHandler gpsDataUpdatedMediator;
		private SimpleContextEventHandler ioPortDataUpdatedMediator;
		private object mediatorLockObject = new object();

		/// <summary>
		/// Znacznik wskazujący czy zasoby tego obiektu zostały zwolnione.
		/// </summary>
		private bool isDisposed;
		#endregion

		#region Konstruktor

		/// <summary>
		/// Publiczny konstruktor inicjujący wartości klasy.
		/// </summary>
		/// <param name="sisFeature">Trasa SIS, która posiada te urządzenia.</param>
		public SisFeatureCapabilities(ISisFeature sisFeature)
		{
			// Device events can come in on any thread. Each handler is wrapped by
			// ContextDelegate.Create, and the resulting mediator is what the raw event handlers
			// forward to. DisposeCore sets these fields to null under mediatorLockObject, so an
			// event that races with disposal is dropped rather than forwarded.
			this.capabilityInvalidatedMediator = ContextDelegate.Create(new SimpleContextEventHandler(DeviceCapability_Invalidated_Safe)) as SimpleContextEventHandler;
			this.gpsDataUpdatedMediator = ContextDelegate.Create(new SimpleContextEventHandler(GpsCapability_GpsDataUpdated_Safe)) as SimpleContextEventHandler;
			this.ioPortDataUpdatedMediator = ContextDelegate.Create(new SimpleContextEventHandler(IOPortCapability_IOPortDataUpdated_Safe)) as SimpleContextEventHandler;

			this.sisFeature = sisFeature;
		}
		#endregion

		#region Zdarzenia
		/// <summary>
		/// Zdarzenie występujące po zaktualizowiu danych w klasie.
		/// </summary>
		public event EventHandler SisFeatureUpdated;
		#endregion

		#region Properties
		/// <summary>
		/// Właściwość przechowująca trasę SIS-u.
		/// </summary>
		public ISisFeature SisFeature
		{
			get { return this.sisFeature; }
			set
			{
				if (this.sisFeature != value)
				{
					this.sisFeature = value;
				}
			}
		}
		/// <summary>
		/// Właściwośc przechowująca obiekty GPS skojarzone z trasą SIS-u.
		/// </summary>
		public List<IGPS> Gps { get { return this.GetDeviceCapability(DeviceCapabilityKind.GPS).Cast<IGPS>().ToList(); } }
		/// <summary>
		/// Właściwośc przechowująca obiekty Navigate skojarzone z trasą SIS-u.
		/// </summary>
		public List<INavigate> Navigate { get { return this.GetDeviceCapability(DeviceCapabilityKind.Navigate).Cast<INavigate>().ToList(); } }
		/// <summary>
		/// Właściwośc przechowująca obiekty IOPort skojarzone z trasą SIS-u.
		/// </summary>
		public List<IIOPort> IOPort { get { return this.GetDeviceCapability(DeviceCapabilityKind.IOPort).Cast<IIOPort>().ToList(); } }

		/// <summary>
		/// Właściwośc przechowująca interwał odświerzania trasy w minutach.
		/// </summary>
		public Int32 RefreshInterval 
		{
			get { return this.refreshInterval; }
			set
			{
				if (this.refreshInterval != value)
				{
					this.refreshInterval = value;
				}
			}
		}
		/// <summary>
		/// Właściwśc przechowująca datę ostatniego uaktualnienia.
		/// </summary>
		public DateTime LastRefreshTime 
		{
			get { return this.lastRefreshTime; }
			set
			{
				if (this.lastRefreshTime != value)
				{
					this.lastRefreshTime = value;
				}
			}
		}

		/// <summary>
		/// Właściwość określająca czy zasoby tego obiektu zostały zwolnione.
		/// </summary>
		public Boolean IsDisposed { get { return this.isDisposed; } }
		#endregion

		/// <summary>
		/// Metoda zwracająca rodzaj uprawnieniau urządzenia.
		/// </summary>
		/// <typeparam name="TDeviceCapability">Typ uprawnienia urządzenia.</typeparam>
		/// <returns>Rodzaj uprawnienia urządzenia.</returns>
		public static DeviceCapabilityKind? GetDeviceCapabilityKind<TDeviceCapability>() where TDeviceCapability : IDeviceCapability
		{
			return GetDeviceCapabilityKind(typeof(TDeviceCapability));
		}
		/// <summary>
		/// Metoda zwracająca rodzaj uprawnieniau urządzenia.
		/// </summary>
		/// <param name="deviceCapability">Obiekt typu IDeviceCapability.</param>
		/// <returns>Rodzaj uprawnienia urządzenia.</returns>
		public static DeviceCapabilityKind? GetDeviceCapabilityKind(IDeviceCapability deviceCapability)
		{
			return GetDeviceCapabilityKind(deviceCapability.GetType());
		}
		/// <summary>
		/// Metoda zwracająca uprawnienia urządzenia interfejs IDeviceCapability.
		/// </summary>
		/// <param name="capabilityKind">Rodzaj uprawnienia.</param>
		/// <returns>Rodzaj uprawnienia urządzenia.</returns>
		public List<IDeviceCapability> GetDeviceCapability(DeviceCapabilityKind capabilityKind)
		{
			List<IDeviceCapability> deviceCapabilities;
			if (this.capabilities.TryGetValue(capabilityKind, out deviceCapabilities))
			{
				return deviceCapabilities;
			}

			this.AssignDeviceCapability(capabilityKind);
			return this.capabilities[capabilityKind];
		}

		/// <summary>
		/// Metoda metoda przypisująca uprawnienie urządzenia o zadanym typie.
		/// </summary>
		/// <param name="capabilityKind">Rodzaj uprawnienia.</param>
		/// <returns>Uprawnienia urządzenia o przekazanym typie.</returns>
		public List<IDeviceCapability> AssignDeviceCapability(DeviceCapabilityKind capabilityKind)
		{
			List<IDeviceCapability> deviceCapabilitiesOld;
			bool containsCapability = this.capabilities.TryGetValue(capabilityKind, out deviceCapabilitiesOld);
			if(containsCapability && deviceCapabilitiesOld != null)
			{
				// The old list is unsubscribed before it is replaced. If it were not, re-assigning
				// the same kind would leave old capabilities raising into this object, and a
				// capability in both lists would have its handlers attached twice.
				this.UnregisterCapabilityEvents(deviceCapabilitiesOld);
			}

			// sisFeature.Id must have a value, or .Value throws. The result is filtered by Kind,
			// so a kind with no devices stores an empty list, never a missing key. That is why
			// GetDeviceCapability can index the dictionary right after this call.
			List<IDeviceCapability> deviceCapabilities = CoreFramework.DeviceManager.GetCapabilityByEntityId(this.sisFeature.Id.Value).Where(item => item.Kind == capabilityKind).ToList();

			if (containsCapability)
			{
				this.capabilities[capabilityKind] = deviceCapabilities;
			}
			else
			{
				this.capabilities.Add(capabilityKind, deviceCapabilities);
			}
			
			if(deviceCapabilities != null)
			{
				RegisterCapabilityEvents(deviceCapabilities);
			}

			// This also runs when the new list is empty but the old one held GPS capabilities. In
			// that case the loop body never executes, so the feature is reset separately below.
			if (deviceCapabilities != null && deviceCapabilities.Count > 0 && deviceCapabilities.All(c => c is IGPS) ||
				containsCapability && deviceCapabilitiesOld != null && deviceCapabilitiesOld.Count > 0 && deviceCapabilitiesOld.All(c => c is IGPS))
			{
				foreach(IDeviceCapability deviceCapability in deviceCapabilities)
				{
					// A null gpsData makes AssignGpsData fall back to the first GPS capability's
					// GpsData. It also keeps GpsOutdated unchanged, since that data is not a fresh
					// update.
					this.AssignGpsData(null, deviceCapability != null && deviceCapability.ParentDevice != null && deviceCapability.ParentDevice.IsAvailable);
				}

				if (deviceCapabilities.Count == 0)
				{
					this.AssignGpsData(null, false);
				}
			}

			if (deviceCapabilities != null && deviceCapabilities.Count > 0 && deviceCapabilities.All(c => c is IIOPort) ||
				containsCapability && deviceCapabilitiesOld != null && deviceCapabilitiesOld.Count > 0 && deviceCapabilitiesOld.All(c => c is IIOPort))
			{
				foreach (IDeviceCapability deviceCapability in deviceCapabilities)
				{
					// The IOPortData is used as given. The capability's ParentDevice availability
					// decides whether the fields are cleared when no data is present.
					this.AssignIOPortData((deviceCapability as IIOPort).IOPortData, deviceCapability != null && deviceCapability.ParentDevice != null && deviceCapability.ParentDevice.IsAvailable, deviceCapability.IOPortId);
				}

				if (deviceCapabilities.Count == 0)
				{
					this.AssignIOPortData(null, false, null);
				}
			}

			return deviceCapabilities;
		}

		#region IDisposable Members
		/// <summary>
		/// Publiczna metoda zwalniająca przekazane zasoby.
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
					// The object is marked disposed even when DisposeCore throws, so disposal is
					// never retried.
					this.isDisposed = true;
				}
			}
		}

		/// <summary>
		/// Wirtualna metoda zwalniająca przekazane zasoby.
		/// </summary>
		protected virtual void DisposeCore()
		{
			// Mediators are cleared first, under the lock, so that no new callback gets through
			// while the subscriptions are being removed.
			lock (this.mediatorLockObject)
			{
				this.capabilityInvalidatedMediator = null;
				this.gpsDataUpdatedMediator = null;
				this.ioPortDataUpdatedMediator = null;
			}

			foreach (List<IDeviceCapability> deviceCapabilities in this.capabilities.Values)
			{
				if (deviceCapabilities != null)
				{
					this.UnregisterCapabilityEvents(deviceCapabilities);
				}
			}

			// After disposal, any member that touches capabilities will throw. Use IsDisposed to
			// check first.
			this.capabilities = null;
		}
		#endregion

		#region OnX Methods
		/// <summary>
		/// Wirtualna metoda wywołująca zdarzenie SisFeatureUpdated oraz w razie potrzeby zajmująca się synchronizacją wywołania.
		/// </summary>
		/// <param name="args">Argument okzreślający parametry zdarzenia.</param>
		protected virtual void OnSisFeatureUpdated(EventArgs args)
		{
			if (this.SisFeatureUpdated != null)
			{
				this.SisFeatureUpdated(this, args);
			}
		}
		#endregion

		#region Prywatne metody
		/// <summary>
		/// Metoda przypisuje dane GPS do pozycji urządzenia.
		/// </summary>
		/// <param name="gpsData">IGPSData interfejs danych GPS.</param> 
		/// <param name="deviceActive">Znacznik określający czy urządzenie jest aktywne.</param>
		private void AssignGpsData(IGPSData gpsData, bool deviceActive)
		{
			var stubGpsData = gpsData == null;
			// The GPS key must already exist in the dictionary, or the indexer throws
			// KeyNotFoundException. Only the first IGPS in the list feeds the feature, and any
			// others are ignored.
			List<IDeviceCapability> gpsCapabilities = this.capabilities[DeviceCapabilityKind.GPS];
			IGPS gpsCapability = gpsCapabilities != null ? gpsCapabilities.OfType<IGPS>().FirstOrDefault() : null;

			// Ustawienie właściwości GPS-a do SIS-u.
			if (gpsCapability != null)
			{
				this.sisFeature.AutoRefreshMode.Value = gpsCapability.AutoRefreshMode.GetDeviceEnumName();

				if (gpsData == null)
				{
					gpsData = gpsCapability.GpsData;
				}

				this.sisFeature.DeviceActive.Value = deviceActive;
			}
			else
			{
				this.sisFeature.DeviceActive.Value = false;
				this.sisFeature.AutoRefreshMode.Value = null;
			}

			// Ustawienie właściwości danych GPS do SIS-u.
			if (gpsData != null)
			{
				// Position, course, accuracy, speed and time are copied only for a 2D or 3D fix.
				// For any other validity the last known position stays, and only the validity text
				// changes.
				if (gpsData.Validity == GpsValidity.Fix3D || gpsData.Validity == GpsValidity.Fix2D)
				{
					this.sisFeature.Longitude.Value = gpsData.Longitude;
					this.sisFeature.Latitude.Value = gpsData.Latitude;
					// Int32.MinValue, or Double.MinValue for speed, marks "no value" in the
					// feature. Consumers must treat it as missing, not as a number.
					this.sisFeature.Course.Value = gpsData.Bearing.HasValue ? gpsData.Bearing.Value : Int32.MinValue;
					this.sisFeature.Accuracy.Value = gpsData.Accuracy.HasValue ? gpsData.Accuracy.Value : Int32.MinValue;
					this.sisFeature.Speed.Value = gpsData.Speed.HasValue ? gpsData.Speed.Value : Double.MinValue;
					this.sisFeature.GpsTime.Value = gpsData.GpsTime;

					// Only data delivered by an update event clears GpsOutdated. Data pulled from
					// the capability when none was passed in never clears it.
					if (!stubGpsData)
					{
						this.sisFeature.GpsOutdated.Value = false;
					}
				}

				this.sisFeature.Validity.Value = GetGpsValidityText(gpsData.Validity);
			}
			else
			{
				// With no data at all, motion values are reset only when the device is inactive or
				// there is no GPS capability. An active device keeps its last values.
				if (!deviceActive || gpsCapability == null)
				{
					this.sisFeature.Course.Value = Int32.MinValue;
					this.sisFeature.Accuracy.Value = Int32.MinValue;
					this.sisFeature.Speed.Value = Double.MinValue;
				}
			}
		}

		/// <summary>
		/// Metoda przypisuje dane portów wejścia/wyjścia do trasy SIS.
		/// </summary>
		/// <param name="ioPortData">IIOPortData interfejs danych IOPort.</param> 
		/// <param name="deviceActive">Znacznik określający czy urządzenie jest aktywne.</param> 
		/// <param name="ioPortId">Identyfikator portu wejście/wyjście.</param> 
		private void AssignIOPortData(IIOPortData ioPortData, bool deviceActive, Int64? ioPortId)
		{
			if (ioPortData != null && ioPortId.HasValue)
			{
				// These port ids are fixed and select which feature flag the port value drives.
				// Ports with any other id are ignored, and the other flags stay as they were.
				if (ioPortId.Value == (long)IOPortConstants.IGNITION)
				{
					// Convert.ToBoolean treats a nonzero numeric value as true.
					this.sisFeature.IgnitionActive.Value = Convert.ToBoolean(ioPortData.Value);
				}
				else if (ioPortId.Value == (long)IOPortConstants.SIREN)
				{
					this.sisFeature.SirenActive.Value = Convert.ToBoolean(ioPortData.Value);
				}
				else if (ioPortId.Value == (long)IOPortConstants.SENSORS_WORKING)
				{
					this.sisFeature.SensorsWorking.Value = Convert.ToBoolean(ioPortData.Value);
				}
			}
			else
			{
				// This branch is also taken when the data is present but ioPortId is null. In that
				// case, since ioPortData is not null, the flags are cleared only if the device is
				// inactive.
				if (!deviceActive || ioPortData == null)
				{
					this.sisFeature.IgnitionActive.Value = false;
					this.sisFeature.SirenActive.Value = false;
					this.sisFeature.SensorsWorking.Value = false;
				}
			}
		}

		/// <summary>
		/// Metoda rejestrująca uprawnienia urządzenia.
		/// </summary>
		/// <param name="capabilityList">Lista uprawnień do urządzeń.</param>
		private void RegisterCapabilityEvents(List<IDeviceCapability> capabilityList)
		{
			// Subscriptions are not checked for duplicates. The caller must unsubscribe a list
			// before registering it again.
			foreach (IDeviceCapability capability in capabilityList)
			{
				capability.OnCapabilityInvalidated += new CapabilityInvalidatedEventHandler(DeviceCapability_Invalidated);

				if (capability is IGPS)
				{
					(capability as IGPS).OnGPSDataUpdated += new GPSDataUpdatedEventHandler(GpsCapability_GpsDataUpdated);
				}
				else if (capability is IIOPort)
				{
					(capability as IIOPort).OnIOPortDataUpdated += new IOPortDataUpdatedEventHandler(IOPortCapability_IOPortDataUpdated);
				}
			}
		}

		/// <summary>
		/// Metoda wyrejestrowująca uprawnienia urządzenia.
		/// </summary>
		/// <param name="capabilityList">Lista uprawnień do urządzeń.</param>
		private void UnregisterCapabilityEvents(List<IDeviceCapability> capabilityList)
		{
			foreach (IDeviceCapability capability in capabilityList)
			{
				// Removing a newly created delegate works because delegate equality compares the
				// target and the method. The same instance method on this object matches the one
				// added in RegisterCapabilityEvents.
				capability.OnCapabilityInvalidated -= new CapabilityInvalidatedEventHandler(DeviceCapability_Invalidated);

				if (capability is IGPS)
				{
					(capability as IGPS).OnGPSDataUpdated -= new GPSDataUpdatedEventHandler(GpsCapability_GpsDataUpdated);
				}
				else if (capability is IIOPort)
				{
					(capability as IIOPort).OnIOPortDataUpdated -= new IOPortDataUpdatedEventHandler(IOPortCapability_IOPortDataUpdated);
				}
			}
		}

		/// <summary>
		/// Metoda zwracająca rodzaj uprawnieniau urządzenia.
		/// </summary>
		/// <param name="deviceCapabilityType">Typ uprawnienia urządzenia.</param>
		/// <returns>Rodzaj uprawnienia urządzenia.</returns>
		private static DeviceCapabilityKind? GetDeviceCapabilityKind(Type deviceCapabilityType)
		{
			Contract.Requires(deviceCapabilityType != null);

			DeviceCapabilityKind deviceCapabilityKind;
			// An exact type match is tried first. Otherwise the implemented interfaces are
			// searched in dictionary enumeration order. A type implementing more than one of these
			// interfaces gets whichever kind is found first. A type implementing none of them
			// yields null.
			if (capabilityTypeToCapabilityKind.TryGetValue(deviceCapabilityType, out deviceCapabilityKind))
			{
				return deviceCapabilityKind;
			}

			foreach (var capabilityPair in capabilityTypeToCapabilityKind)
			{
				if (deviceCapabilityType.GetInterfaces().Contains(capabilityPair.Key))
				{
					return capabilityPair.Value;
				}
			}

			return null;
		}

		/// <summary>
		/// Metoda zwracająca tekstową reprezentację stanu GPS-a.
		/// </summary>
		/// <param name="validity">Stan GPS-a.</param>
		/// <returns>Tekstowa reprezentacja stanu GPS-a.</returns>
		private static String GetGpsValidityText(GpsValidity validity)
		{
			switch (validity)
			{
				case GpsValidity.Unknown: return null;
				case GpsValidity.Fix3D: return "Ustalono pozycję 3D";
				case GpsValidity.Fix2D: return "Ustalono pozycję 2D";
				case GpsValidity.PropagateMode: return "Tryb propagacji";
				case GpsValidity.PositionHold: return "Utrzymywanie pozycji";
				case GpsValidity.AquiringSatellites: return "Pozyskiwanie informacji o satelitach";
				case GpsValidity.BadGeometry: return "Zła geometria";
				default: return null;
			}
		}

		/// <summary>
		/// Metoda obsługująca unieważnienie uprawnienia urządzenia.
		/// </summary>
		/// <param name="sender">Źródło zdarzenia.</param>
		/// <param name="args">Argument okzreślający parametry zdarzenia.</param>
		private void DeviceCapability_Invalidated(Object sender, CapabilityInvalidatedEventArgs args)
		{
			// The lock is held while the mediator is invoked. This keeps disposal from nulling the
			// field mid-call, and it also serializes all device callbacks on this object.
			lock (this.mediatorLockObject)
			{
				if (this.capabilityInvalidatedMediator != null)
				{
					this.capabilityInvalidatedMediator(sender, args);
				}
			}
		}

		/// <summary>
		/// Metoda obsługująca unieważnienie uprawnienia urządzenia.
		/// </summary>
		/// <param name="sender">Źródło zdarzenia.</param>
		/// <param name="args">Argument okzreślający parametry zdarzenia.</param>
		private void DeviceCapability_Invalidated_Safe(Object sender, Object args)
		{
			// A callback already queued before disposal still checks this flag. After DisposeCore,
			// capabilities is null and must not be touched.
			if (this.isDisposed)
			{
				return;
			}

			// A sender that is not an IDeviceCapability passes null to GetDeviceCapabilityKind,
			// and its GetType call then throws. Otherwise the whole kind is reloaded from the
			// device manager, and listeners are notified.
			DeviceCapabilityKind? kind = SisFeatureCapabilities.GetDeviceCapabilityKind(sender as IDeviceCapability);
			if (kind != null)
			{
				this.AssignDeviceCapability(kind.Value);
				this.OnSisFeatureUpdated(System.EventArgs.Empty);
			}
		}

		/// <summary>
		/// Metoda aktualizująca pozycji GPS.
		/// </summary>
		/// <param name="sender">Źródło zdarzenia.</param>
		/// <param name="args">Argument okzreślający parametry zdarzenia.</param>
		private void GpsCapability_GpsDataUpdated(Object sender, GPSDataUpdatedEventArgs args)
		{
			lock (this.mediatorLockObject)
			{
				if (this.gpsDataUpdatedMediator != null)
				{
					this.gpsDataUpdatedMediator(sender, args);
				}
			}
		}

		/// <summary>
		/// Metoda aktualizująca dane portów IO.
		/// </summary>
		/// <param name="sender">Źródło zdarzenia.</param>
		/// <param name="args">Argument okzreślający parametry zdarzenia.</param>
		private void IOPortCapability_IOPortDataUpdated(Object sender, IOPortDataUpdatedEventArgs args)
		{
			lock (this.mediatorLockObject)
			{
				if (this.ioPortDataUpdatedMediator != null)
				{
					this.ioPortDataUpdatedMediator(sender, args);
				}
			}
		}

		/// <summary>
		/// Metoda aktualizująca pozycji GPS.
		/// </summary>
		/// <param name="sender">Źródło zdarzenia.</param>
		/// <param name="args">Argument okzreślający parametry zdarzenia.</param>
		private void GpsCapability_GpsDataUpdated_Safe(Object sender, Object args)
		{
			if (this.isDisposed)
			{
				return;
			}
			
			this.lastRefreshTime = DateTime.Now;
			// Event data is treated as coming from an active device, and it clears GpsOutdated
			// when it holds a valid fix.
			this.AssignGpsData((args as GPSDataUpdatedEventArgs).GpsData, true);
			this.OnSisFeatureUpdated(System.EventArgs.Empty);
		}

		/// <summary>
		/// Metoda aktualizująca dane portów IO.
		/// </summary>
		/// <param name="sender">Źródło zdarzenia.</param>
		/// <param name="args">Argument okzreślający parametry zdarzenia.</param>
		private void IOPortCapability_IOPortDataUpdated_Safe(Object sender, Object args)
		{
			if (this.isDisposed)
			{
				return;
			}

			this.lastRefreshTime = DateTime.Now;
			// The port id is read from the IOPortData itself. Unlike AssignIOPortData, this path
			// requires the data to be non-null.
			this.AssignIOPortData((args as IOPortDataUpdatedEventArgs).IOPortData, true, (args as IOPortDataUpdatedEventArgs).IOPortData.IOPortId);
			this.OnSisFeatureUpdated(System.EventArgs.Empty);
		}
		#endregion

	}
}
