/*
 * Keeps an in-memory copy of the features from one FeatureSource, keyed by feature Id, which
 * callers switch on and off through Enabled. While the buffer is disabled, every method does
 * nothing and every read returns null or an empty list. Switching it off also empties the cache.
 * Reads fill the cache lazily: when it is empty, the first read loads every feature with all
 * columns from the source, and later reads come from memory until Remove or Clear empties it
 * again.
 */
using System.Linq;
using System.Collections.Generic;
using ThinkGeo.MapSuite.Core;

namespace Obvetor.MapaSTv3.Core.Features
{
    /// <summary>
    /// Bufor danych przestrzennych.
    /// </summary>
    public class FeatureBuffer
    {
        #region Fields

        private FeatureSource featureSource;
        private bool enabled;
        /// <summary>
        /// Keys are feature Ids, so the cache holds at most one feature per Id.
        /// </summary>
        private Dictionary<string, Feature> buffer = new Dictionary<string, Feature>();

        #endregion

        #region Constructors

        public FeatureBuffer(FeatureSource featureSource)
        {
            this.featureSource = featureSource;
        }

        #endregion

        #region Properties

        public FeatureSource FeatureSource { get { return featureSource; } }

        /// <summary>
        /// Czy bufor jest aktywny?
        /// </summary>
        public bool Enabled
        {
            get { return enabled; }

            set
            {
                if (enabled != value)
                {
                    enabled = value;

                    // Because the contents are dropped on disable, re-enabling starts with an
                    // empty cache, and the next read reloads from the source.
                    if (!value)
                        buffer.Clear();
                }
            }
        }

        /// <summary>
        /// Liczba obiektów aktualnie zbuforowanych.
        /// </summary>
        public int Count { get { return buffer.Count; } }

        #endregion

        #region Methods

        /// <summary>
        /// Dodaj do bufora dane przestrzenne.
        /// </summary>
        /// <param name="features">Kolekcja obiektów przestrzennych.</param>
        public void Add(IEnumerable<Feature> features)
        {
            if (!enabled)
                return;

            foreach (Feature item in features)
            {
                // A feature whose Id is already cached replaces the stored one, so the last of
                // several duplicates wins.
                if (buffer.ContainsKey(item.Id)) //przesłoń
                    buffer[item.Id] = item;
                else //dodaj
                    buffer.Add(item.Id, item);
            }
        }

        /// <summary>
        /// Usuń z bufora dane przestrzenne.
        /// </summary>
        /// <param name="identifiers">Kolekcja identyfikatorów.</param>
        public void Remove(IEnumerable<string> identifiers)
        {
            if (!enabled)
                return;

            // Ids that are not in the cache are ignored.
            foreach (string id in identifiers)
                buffer.Remove(id);
        }

        /// <summary>
        /// Wyczyść bufor.
        /// </summary>
        public void Clear()
        {
            if (!enabled)
                return;

            buffer.Clear();
        }

        public Feature GetFeature(string identifier)
        {
            Feature feature = null;

            if (enabled)
            {
                FillFeatures();
                // An Id that is still not cached after filling leaves feature null.
                buffer.TryGetValue(identifier, out feature);
            }

            return feature;
        }

        public List<Feature> GetFeatures(IEnumerable<string> identifiers)
        {
            if (enabled)
            {
                FillFeatures();

                // Join yields matches in cache enumeration order, not in the order of identifiers.
                // Unknown Ids are skipped, and a repeated Id returns the feature once per
                // repetition: identifiers b, x, b with only b cached give [b, b].
                return buffer
                    .Join(identifiers, feature => feature.Key, id => id, (feature, id) => feature.Value)
                    .ToList();
            }
            else
                return new List<Feature>();
        }

        public List<Feature> GetAllFeatures()
        {
            if (enabled)
            {
                FillFeatures();

                return (from feature in buffer select feature.Value).ToList();
            }
            else
                return new List<Feature>();
        }

        private void FillFeatures()
        {
            // An empty cache is taken to mean not yet loaded, so a source with no features is
            // queried again on every read.
            if (!buffer.Any())
                Add(featureSource.GetAllFeatures(ReturningColumnsType.AllColumns));
        }

        #endregion
    }
}
