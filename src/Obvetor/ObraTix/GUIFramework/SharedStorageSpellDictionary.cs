/*
 * Wraps one SharedDictionaryStorage, created in the constructor, and lets callers announce through
 * an event that all dictionaries have loaded.
 */
using DevExpress.XtraSpellChecker;
using System;

namespace Obvetor.ObraTix.GUIFramework
{
    public class SharedStorageSpellDictionary
    {
        private SharedDictionaryStorage dictStorage;

        public event EventHandler AllDictLoaded;

        public SharedDictionaryStorage DictStorage => dictStorage;

        public SharedStorageSpellDictionary()
        {
            this.dictStorage = new SharedDictionaryStorage();
        }

        /// <summary>
        /// Nothing in this class calls this; the null check skips raising when no handler is
        /// subscribed.
        /// </summary>
        public void OnAllLoaded()
        {
            if (this.AllDictLoaded != null)
                this.AllDictLoaded(this, EventArgs.Empty);
        }
    }
}
