/*
 * Fans each geocoding request out to every registered provider in order and merges their results
 * for the map viewer. Callers fill Providers, then call a lookup method. Most lookups raise the
 * shared busy indicator, concatenate per-provider matches and notices, and clear the indicator in
 * a finally block. Failures of the three caught kinds become a message sent through an optional
 * handler, and the method returns null instead of partial results. Overloads taking a bool choose
 * between the built-in handler, which shows the message on the map viewer, and no handler at all.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Obvetor.MapaSTv3.Core.Sources;
using Obvetor.MapaSTv3.Core.Geocoding;
using static Obvetor.MapaSTv3.Core.Geocoding.GeocodingProvider;
using Obvetor.MapaSTv3.Core.Layers;
using Obvetor.MapaSTv3.Core.WMS.Common;
using Obvetor.Geo.Common;
using Obvetor.Geo.Common.Geocode;
using Obvetor.MapaSTv3.Core.Framework;

namespace Obvetor.MapaSTv3.Gui.Controls.Map
{
    public class MapGeocodingManager
    {
        #region Property

        #region mapViewer
        /// <summary>
        /// Must be set before any lookup runs. It supplies the visible layers, the thread check for
        /// the busy indicator and the default message display.
        /// </summary>
        WinformsMapEx mapViewer;
        public WinformsMapEx MapViewer
        {
            get { return mapViewer; }
            set { mapViewer = value; }
        }
        #endregion
        #region providers
        /// <summary>
        /// Providers are queried in list order. Providers returns this live list, so callers add or
        /// remove entries on it directly. With no providers, every lookup returns an empty result
        /// rather than null.
        /// </summary>
        List<IGeocodingProvider> providers = new List<IGeocodingProvider>();
        public List<IGeocodingProvider> Providers
        {
            get { return providers; }
        }
        #endregion
        #endregion

        #region Constructors

        public MapGeocodingManager(WinformsMapEx mapViewer)
        {
            this.mapViewer = mapViewer;
        }

        #endregion

        #region Methods

        /// <summary>
        /// Pobiera listę źródeł danych, które można geokodować
        /// </summary>
        public List<IGeocodable> GetGeocodingSources()
        {
            // The predicate accepts every visible FeatureLayerWrp. A source is then kept only if
            // it implements IGeocodable and reports IsGeocodable, so layers with other sources are
            // skipped without notice.
            return mapViewer.OverlaysManager.GetVisibleLayers<FeatureLayerWrp>(item => true)
                .Select(item => item.FeatureSource)
                .OfType<IGeocodable>()
                .Where(item => item.IsGeocodable)
                .ToList();
        }

        /// <summary>
        /// Odnajduje kilometr w linii, w przypadku niepowodzenia wyświetla informację
        /// </summary>
        /// <param name="notice">Uwagi</param>
        public List<GeocoderMatch> FindMilestone(ChainageKind kind, string road, double km, bool defaultMessageHandler, out string notice)
        {
            // Passing true wires the handler that shows messages on the map viewer. Passing false
            // gives null, so HandleMessage drops every failure message and the caller sees only
            // the null return.
            GeoMessageEventHandler messageHandler = defaultMessageHandler ? new GeoMessageEventHandler(MapGeocodingManager_DefaultMessageHandler) : null;
            return FindMilestone(kind, road, km, messageHandler, out notice);
        }

        /// <summary>
        /// Odnajduje kilometr w linii, w przypadku niepowodzenia wyświetla informację
        /// </summary>
        /// <param name="notice">Uwagi</param>
        public List<GeocoderMatch> FindMilestone(ChainageKind kind, string road, double km, GeoMessageEventHandler messageHandler, out string notice)
        {
            // Set before the try so the out value is defined on every path. After a caught failure
            // it still holds the notices collected from providers queried before the one that
            // threw.
            notice = string.Empty;
            try
            {
                // Shown for the whole fan-out and reset in finally, so a throwing provider cannot
                // leave the busy indicator on.
                CoreFramework.BackgroundOpertationManager.BusyAppearance = true;

                string notice2;
                List<GeocoderMatch> matches = new List<GeocoderMatch>();
                foreach (IGeocodingProvider provider in providers)
                {
                    // Matches are appended in provider order, so results from earlier providers
                    // come first in the returned list.
                    matches.AddRange(provider.FindMilestone(kind, road, km, out notice2));
                    // Non-empty notices are joined with Environment.NewLine and empty ones are
                    // skipped. For example, provider notices "a", "" and "c" give "a" + NewLine +
                    // "c", with no leading separator.
                    if (!string.IsNullOrEmpty(notice2))
                    {
                        if (string.IsNullOrEmpty(notice))
                            notice += notice2;
                        else notice += Environment.NewLine + notice2;
                    }
                }

                return matches;
            }
            catch (GeocodingException geo)
            {
                // Matches already gathered from earlier providers are discarded here. Returning
                // null lets the caller tell a failure apart from a successful search that found
                // nothing.
                CoreFramework.Logger.Error(geo);
                HandleMessage(messageHandler, GeoMessageKind.Error, geo.Message);
                return null;
            }

            catch (FeatureSourceColumnFormatException mag)
            {
                CoreFramework.Logger.Error(mag);
                // A column format problem is logged like a geocoding error but reported with
                // Warning severity instead of Error.
                HandleMessage(messageHandler, GeoMessageKind.Warning, mag.Message);
                return null;
            }
            catch (NotSupportedException)
            {
                // Unlike the other two cases, this one is not logged, and the user sees a fixed
                // text rather than the exception's message.
                HandleMessage(messageHandler, GeoMessageKind.Error, "Operacja możliwa tylko jeśli za geokodowanie odpowiada Serwer Miderio");
                return null;
            }
            finally
            {
                // Runs on every exit, including exceptions not caught above, which still propagate
                // to the caller after the indicator is cleared.
                CoreFramework.BackgroundOpertationManager.BusyAppearance = false;
            }
        }

        public List<GeocoderMatch> FindForest(string district, string address, bool defaultMessageHandler, out string notice)
        {
            // Same handler choice as the milestone overload: true shows messages on the map
            // viewer, false silences them.
            GeoMessageEventHandler messageHandler = defaultMessageHandler ? new GeoMessageEventHandler(MapGeocodingManager_DefaultMessageHandler) : null;
            return FindForest(district, address, messageHandler, out notice);
        }
        /// <summary>
        /// Odnajduje adres lasu, w przypadku niepowodzenia wyświetla informację
        /// </summary>
        /// <param name="notice">Uwagi</param>
        public List<GeocoderMatch> FindForest(string district, string address, GeoMessageEventHandler messageHandler, out string notice)
        {
            notice = string.Empty;
            try
            {
                CoreFramework.BackgroundOpertationManager.BusyAppearance = true;

                string notice2;
                List<GeocoderMatch> matches = new List<GeocoderMatch>();
                foreach (IGeocodingProvider provider in providers)
                {
                    // Follows the same pattern as the milestone search: per-provider matches and
                    // notices are merged, and a caught exception yields null.
                    matches.AddRange(provider.FindForest(district, address, out notice2));
                    if (!string.IsNullOrEmpty(notice2))
                    {
                        if (string.IsNullOrEmpty(notice))
                            notice += notice2;
                        else notice += Environment.NewLine + notice2;
                    }
                }

                return matches;
            }
            catch (GeocodingException geo)
            {
                CoreFramework.Logger.Error(geo);
                HandleMessage(messageHandler, GeoMessageKind.Error, geo.Message);
                return null;
            }
            catch (FeatureSourceColumnFormatException mag)
            {
                CoreFramework.Logger.Error(mag);
                HandleMessage(messageHandler, GeoMessageKind.Warning, mag.Message);
                return null;
            }
            catch (NotSupportedException)
            {
                HandleMessage(messageHandler, GeoMessageKind.Error, "Operacja możliwa tylko jeśli za geokodowanie odpowiada Serwer Miderio");
                return null;
            }
            finally
            {
                CoreFramework.BackgroundOpertationManager.BusyAppearance = false;
            }
        }

        public List<GeocoderMatch> Geocode(GeoAddress address, bool defaultMessageHandler, out string notice)
        {
            // Same handler choice as the milestone overload: true shows messages on the map
            // viewer, false silences them.
            GeoMessageEventHandler messageHandler = defaultMessageHandler ? new GeoMessageEventHandler(MapGeocodingManager_DefaultMessageHandler) : null;
            return Geocode(address, messageHandler, out notice);
        }

        /// <summary>
        /// Geokoduje podany adres, w przypadku niepowodzenia wyświetla informację użytkownikowi
        /// </summary>
        /// <param name="notice">Uwagi</param>
        public List<GeocoderMatch> Geocode(GeoAddress address, GeoMessageEventHandler messageHandler, out string notice)
        {
            notice = string.Empty;
            try
            {
                CoreFramework.BackgroundOpertationManager.BusyAppearance = true;

                string notice2;
                List<GeocoderMatch> matches = new List<GeocoderMatch>();
                foreach (IGeocodingProvider provider in providers)
                {
                    // Each provider geocodes the same address object. Results from all providers
                    // are merged without removing duplicates.
                    matches.AddRange(provider.Geocode(address, out notice2));
                    if (!string.IsNullOrEmpty(notice2))
                    {
                        if (string.IsNullOrEmpty(notice))
                            notice += notice2;
                        else notice += Environment.NewLine + notice2;
                    }
                }

                return matches;
            }
            catch (GeocodingException geo)
            {
                CoreFramework.Logger.Error(geo);
                HandleMessage(messageHandler, GeoMessageKind.Error, geo.Message);
                return null;
            }
            catch (FeatureSourceColumnFormatException mag)
            {
                CoreFramework.Logger.Error(mag);
                HandleMessage(messageHandler, GeoMessageKind.Warning, mag.Message);
                return null;
            }
            catch (NotSupportedException)
            {
                HandleMessage(messageHandler, GeoMessageKind.Error, "Operacja możliwa tylko jeśli za geokodowanie odpowiada Serwer Miderio");
                return null;
            }
            finally
            {
                CoreFramework.BackgroundOpertationManager.BusyAppearance = false;
            }
        }

        public List<GeocoderMatch> SpaGeocode(GeoTerytAddress terytAddress, bool defaultMessageHandler, out string notice)
        {
            // Same handler choice as the milestone overload: true shows messages on the map
            // viewer, false silences them.
            GeoMessageEventHandler messageHandler = defaultMessageHandler ? new GeoMessageEventHandler(MapGeocodingManager_DefaultMessageHandler) : null;
            return SpaGeocode(terytAddress, messageHandler, out notice);
        }

        /// <summary>
        /// Geokoduje podany adres TERYT, w przypadku niepowodzenia wyświetla informację użytkownikowi
        /// </summary>
        /// <param name="notice">Uwagi</param>
        public List<GeocoderMatch> SpaGeocode(GeoTerytAddress terytAddress, GeoMessageEventHandler messageHandler, out string notice)
        {
            notice = string.Empty;
            try
            {
                CoreFramework.BackgroundOpertationManager.BusyAppearance = true;

                string notice2;
                List<GeocoderMatch> matches = new List<GeocoderMatch>();
                foreach (IGeocodingProvider provider in providers)
                {
                    // Takes a TERYT address instead of a GeoAddress. Otherwise, merging, notices
                    // and error handling match the other lookups.
                    matches.AddRange(provider.SpaGeocode(terytAddress, out notice2));
                    if (!string.IsNullOrEmpty(notice2))
                    {
                        if (string.IsNullOrEmpty(notice))
                            notice += notice2;
                        else notice += Environment.NewLine + notice2;
                    }
                }

                return matches;
            }
            catch (GeocodingException geo)
            {
                CoreFramework.Logger.Error(geo);
                HandleMessage(messageHandler, GeoMessageKind.Error, geo.Message);
                return null;
            }
            catch (FeatureSourceColumnFormatException mag)
            {
                CoreFramework.Logger.Error(mag);
                HandleMessage(messageHandler, GeoMessageKind.Warning, mag.Message);
                return null;
            }
            catch (NotSupportedException)
            {
                HandleMessage(messageHandler, GeoMessageKind.Error, "Operacja możliwa tylko jeśli za geokodowanie odpowiada Serwer Miderio");
                return null;
            }
            finally
            {
                CoreFramework.BackgroundOpertationManager.BusyAppearance = false;
            }
        }
        /// <summary>
        /// Pobiera informację z serwera wms z interfejsem Obvetor
        /// </summary>
        public WmsFeatureInfoResult GetObvetorWmsInfo(GeoPoint location, int precision, bool defaultMessageHandler, out string notice)
        {
            GeoMessageEventHandler messageHandler = defaultMessageHandler ? new GeoMessageEventHandler(MapGeocodingManager_DefaultMessageHandler) : null;
            return GetObvetorWmsInfo(location, precision, messageHandler, out notice);
        }
        /// <summary>
        /// Pobiera informację z serwera wms z interfejsem Obvetor
        /// </summary>
        public WmsFeatureInfoResult GetObvetorWmsInfo(GeoPoint location, int precision, GeoMessageEventHandler messageHandler, out string notice)
        {
            notice = string.Empty;
            try
            {
                // The busy indicator is touched only when the call already runs on the viewer's UI
                // thread. Calls from another thread skip both setting it here and clearing it in
                // finally.
                if (!mapViewer.InvokeRequired) CoreFramework.BackgroundOpertationManager.BusyAppearance = true;

                string notice2;
                // Results go into the Features list of one new result object rather than a plain
                // list, so every provider's features end up in a single result.
                WmsFeatureInfoResult features = new WmsFeatureInfoResult();
                foreach (IGeocodingProvider provider in providers)
                {
                    features.Features.AddRange(provider.GetObvetorWmsInfo(location, precision, out notice2));
                    if (!string.IsNullOrEmpty(notice2))
                    {
                        if (string.IsNullOrEmpty(notice))
                            notice += notice2;
                        else notice += Environment.NewLine + notice2;
                    }
                }

                return features;
            }
            catch (GeocodingException geo)
            {
                CoreFramework.Logger.Error(geo);
                HandleMessage(messageHandler, GeoMessageKind.Error, geo.Message);
                return null;
            }
            catch (FeatureSourceColumnFormatException mag)
            {
                CoreFramework.Logger.Error(mag);
                HandleMessage(messageHandler, GeoMessageKind.Warning, mag.Message);
                return null;
            }
            catch (NotSupportedException)
            {
                HandleMessage(messageHandler, GeoMessageKind.Error, "Operacja możliwa tylko jeśli za geokodowanie odpowiada Serwer Miderio");
                return null;
            }
            finally
            {
                // This mirrors the guard on entry, so the indicator is cleared only if this call
                // could have set it.
                if (!mapViewer.InvokeRequired) CoreFramework.BackgroundOpertationManager.BusyAppearance = false;
            }
        }

        public List<GeoAddress> Degeocode(GeoPoint location, bool defaultMessageHandler)
        {
            // Same handler choice as the milestone overload: true shows messages on the map
            // viewer, false silences them.
            GeoMessageEventHandler messageHandler = defaultMessageHandler ? new GeoMessageEventHandler(MapGeocodingManager_DefaultMessageHandler) : null;
            return Degeocode(location, messageHandler);
        }

        /// <summary>
        /// Pobiera adres dla zadanego punktu, w przypadku niepowodzenia wyświetla informację użytkownikowi
        /// </summary>
        public List<GeoAddress> Degeocode(GeoPoint location, GeoMessageEventHandler messageHandler)
        {
            try
            {
                CoreFramework.BackgroundOpertationManager.BusyAppearance = true;

                List<GeoAddress> addresses = new List<GeoAddress>();
                foreach (IGeocodingProvider provider in providers)
                {
                    // Reverse lookup collects no notices, unlike the other lookups. Only
                    // exceptions produce feedback, through the handler and a null return.
                    addresses.AddRange(provider.Degeocode(location));
                }

                return addresses;
            }
            catch (GeocodingException geo)
            {
                CoreFramework.Logger.Error(geo);
                HandleMessage(messageHandler, GeoMessageKind.Error, geo.Message);
                return null;
            }
            catch (FeatureSourceColumnFormatException mag)
            {
                CoreFramework.Logger.Error(mag);
                HandleMessage(messageHandler, GeoMessageKind.Warning, mag.Message);
                return null;
            }
            catch (NotSupportedException)
            {
                HandleMessage(messageHandler, GeoMessageKind.Error, "Operacja możliwa tylko jeśli za geokodowanie odpowiada Serwer Miderio");
                return null;
            }
            finally
            {
                CoreFramework.BackgroundOpertationManager.BusyAppearance = false;
            }
        }

        /// <summary>
        /// Keeps only matches whose Address equals the given address under Equals(address, true,
        /// false), preserving their order. An empty input gives an empty list. A null matches or a
        /// match with a null Address would throw.
        /// </summary>
        public List<GeocoderMatch> FilterMisspelled(GeoAddress address, IEnumerable<GeocoderMatch> matches)
        {
            List<GeocoderMatch> gms = new List<GeocoderMatch>();
            foreach (GeocoderMatch gm in matches)
            {
                if (gm.Address.Equals(address, true, false)) gms.Add(gm);
            }
            return gms;
        }

        #region Utils methods

        /// <summary>
        /// With a null handler the message is silently dropped. This is how the bool overloads
        /// passing false suppress all feedback.
        /// </summary>
        private void HandleMessage(GeoMessageEventHandler errorHandler, GeoMessageKind messageKind, string message)
        {
            if (errorHandler != null)
                errorHandler(this, new GeoMessageEventArgs(messageKind, message));
        }

        private void MapGeocodingManager_DefaultMessageHandler(object sender, GeoMessageEventArgs args)
        {
            // Routes the message kind to the viewer, so Warning and Error reach the user with
            // their own severity.
            mapViewer.ShowMessage(args.MessageKind, args.MessageText);
        }

        #endregion Utils methods

        #endregion
    }
}
