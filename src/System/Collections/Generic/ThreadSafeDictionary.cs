/*
 * Wraps a private Dictionary so that each member body runs under the one syncRoot lock, which
 * makes single calls atomic with respect to each other. The inner dictionary is never handed out.
 * A sequence such as ContainsKey followed by Add still needs outside coordination, because the
 * lock is released between the two calls. Copies returned by Keys, Values or enumeration do not
 * reflect later changes.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace System.Collections.Generic
{
    /// <summary>
    /// A dictionary that may be used from several threads: every call takes one lock, and Keys,
    /// Values and enumeration hand out copies taken under it.
    /// </summary>
    public class ThreadSafeDictionary<TKey, TValue> : IDictionary<TKey, TValue>
    {
        private readonly Dictionary<TKey, TValue> items = new Dictionary<TKey, TValue>();
        private readonly object syncRoot = new object();

        public TValue this[TKey key]
        {
            // For a missing key the getter throws KeyNotFoundException, as Dictionary does, and
            // TryGetValue is the non-throwing read. The setter adds or overwrites, whereas Add
            // throws on a duplicate key.
            get { lock (syncRoot) return items[key]; }
            set { lock (syncRoot) items[key] = value; }
        }

        public ICollection<TKey> Keys
        {
            get { lock (syncRoot) return items.Keys.ToList(); }
        }

        public ICollection<TValue> Values
        {
            get { lock (syncRoot) return items.Values.ToList(); }
        }

        public int Count
        {
            get { lock (syncRoot) return items.Count; }
        }

        public bool IsReadOnly
        {
            get { return false; }
        }

        public void Add(TKey key, TValue value)
        {
            lock (syncRoot) items.Add(key, value);
        }

        public bool ContainsKey(TKey key)
        {
            lock (syncRoot) return items.ContainsKey(key);
        }

        public bool Remove(TKey key)
        {
            lock (syncRoot) return items.Remove(key);
        }

        public bool TryGetValue(TKey key, out TValue value)
        {
            lock (syncRoot) return items.TryGetValue(key, out value);
        }

        public void Clear()
        {
            lock (syncRoot) items.Clear();
        }

        public void Add(KeyValuePair<TKey, TValue> item)
        {
            lock (syncRoot) ((ICollection<KeyValuePair<TKey, TValue>>)items).Add(item);
        }

        public bool Contains(KeyValuePair<TKey, TValue> item)
        {
            lock (syncRoot) return ((ICollection<KeyValuePair<TKey, TValue>>)items).Contains(item);
        }

        public void CopyTo(KeyValuePair<TKey, TValue>[] array, int arrayIndex)
        {
            lock (syncRoot) ((ICollection<KeyValuePair<TKey, TValue>>)items).CopyTo(array, arrayIndex);
        }

        public bool Remove(KeyValuePair<TKey, TValue> item)
        {
            lock (syncRoot) return ((ICollection<KeyValuePair<TKey, TValue>>)items).Remove(item);
        }

        public IEnumerator<KeyValuePair<TKey, TValue>> GetEnumerator()
        {
            List<KeyValuePair<TKey, TValue>> snapshot;
            // ToList runs inside the lock so that the copy is taken in one piece. Enumerating
            // items after the lock is released could throw if another thread changed the
            // dictionary in the meantime.
            lock (syncRoot) snapshot = items.ToList();
            return snapshot.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
