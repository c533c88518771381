/*
 * Base class for geocoding back ends, built as a template method. Each public operation first
 * raises its matching event and then calls the protected abstract Core method that a subclass
 * implements. Because the event fires before the work, subscribers are notified even when the Core
 * method then throws, for example NotSupportedException from a provider that lacks that operation.
 * Events carry this as the sender and EventArgs.Empty, and their handlers run synchronously on the
 * calling thread before any lookup begins. The virtual On methods let a subclass change how each
 * event is raised.
 */
using System;
using System.Collections.Generic;
using Obvetor.MapaSTv3.Core.WMS.Common;
using Obvetor.Geo.Common;
using Obvetor.Geo.Common.Geocode;

namespace Obvetor.MapaSTv3.Core.Geocoding
{
    public abstract class GeocodingProvider : IGeocodingProvider
    {
        public class GeocodingException : Exception
        {
            public GeocodingException() { }

            public GeocodingException(string message) : base(message) { }

            public GeocodingException(string message, Exception innerException) : base(message, innerException) { }
        }

        #region Events

        public event EventHandler FindingMilestone;

        public event EventHandler FindingForest;

        public event EventHandler Geocoding;

        public event EventHandler SpaGeocoding;

        public event EventHandler Degeocoding;

        public event EventHandler GettingObvetorWmsInfo;

        #endregion

        #region Public

        /// <summary>
        /// The notice text, if any, comes entirely from the Core implementation; this method only
        /// adds the event.
        /// </summary>
        public List<GeocoderMatch> FindMilestone(ChainageKind kind, string road, double km, out string notice)
        {
            OnFindingMilestone(EventArgs.Empty);
            return FindMilestoneCore(kind, road, km, out notice);
        }

        public List<GeocoderMatch> FindForest(string district, string address, out string notice)
        {
            OnFindingForest(EventArgs.Empty);
            return FindForestCore(district, address, out notice);
        }

        public List<GeocoderMatch> Geocode(GeoAddress address, out string notice)
        {
            OnGeocoding(EventArgs.Empty);
            return GeocodeCore(address, out notice);
        }

        public List<GeocoderMatch> SpaGeocode(GeoTerytAddress terytAddress, out string notice)
        {
            OnSpaGeocoding(EventArgs.Empty);
            return SpaGeocodeCore(terytAddress, out notice);
        }

        public List<WmsFeature> GetObvetorWmsInfo(GeoPoint location, int precision, out string notice)
        {
            OnGettingObvetorWmsInfo(EventArgs.Empty);
            return GetObvetorWmsInfoCore(location, precision, out notice);
        }

        /// <summary>
        /// Unlike the other operations, this one has no notice output.
        /// </summary>
        public List<GeoAddress> Degeocode(GeoPoint location)
        {
            OnDegeocoding(EventArgs.Empty);
            return DegeocodeCore(location);
        }
        #endregion

        #region Protected

        /// <summary>
        /// Implementations must assign notice before returning normally; those shown either set it
        /// to empty or throw.
        /// </summary>
        protected abstract List<GeocoderMatch> FindMilestoneCore(ChainageKind kind, string road, double km, out string notice);

        protected abstract List<GeocoderMatch> FindForestCore(string district, string address, out string notice);

        protected abstract List<GeocoderMatch> GeocodeCore(GeoAddress address, out string notice);

        protected abstract List<GeocoderMatch> SpaGeocodeCore(GeoTerytAddress terytAddress, out string notice);
        
        protected abstract List<WmsFeature> GetObvetorWmsInfoCore(GeoPoint location, int precision, out string notice);
        
        protected abstract List<GeoAddress> DegeocodeCore(GeoPoint location);

        /// <summary>
        /// An override that does not call the base method stops the FindingMilestone event from
        /// reaching subscribers.
        /// </summary>
        protected virtual void OnFindingMilestone(EventArgs args)
        {
            // With no subscribers the event field is null, and invoking it would throw
            // NullReferenceException.
            if (FindingMilestone != null)
            {
                FindingMilestone(this, args);
            }
        }

        protected virtual void OnFindingForest(EventArgs args)
        {
            if (FindingForest != null)
            {
                FindingForest(this, args);
            }
        }

        protected virtual void OnGeocoding(EventArgs args)
        {
            if (Geocoding != null)
            {
                Geocoding(this, args);
            }
        }

        protected virtual void OnSpaGeocoding(EventArgs args)
        {
            if (SpaGeocoding != null)
            {
                SpaGeocoding(this, args);
            }
        }

        protected virtual void OnDegeocoding(EventArgs args)
        {
            if (Degeocoding != null)
            {
                Degeocoding(this, args);
            }
        }

        protected virtual void OnGettingObvetorWmsInfo(EventArgs args)
        {
            if (GettingObvetorWmsInfo != null)
            {
                GettingObvetorWmsInfo(this, args);
            }
        }
        #endregion
    }
}
