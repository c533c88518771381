// Stand-in for the map library's GeoCollection<T>: an ordered list whose items may also be
// reached by a string key.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

namespace ThinkGeo.MapSuite.Core
{
    [Serializable]
    public class GeoCollection<T> : IEnumerable<T>
    {
        private readonly List<string> keys = new List<string>();
        private readonly List<T> items = new List<T>();

        public int Count { get { return this.items.Count; } }

        public T this[int index] { get { return this.items[index]; } set { this.items[index] = value; } }

        public T this[string key]
        {
            get { return this.items[this.IndexOfKey(key)]; }
            set
            {
                int index = this.keys.IndexOf(key);
                if (index < 0) this.Add(key, value);
                else this.items[index] = value;
            }
        }

        public void Add(T item)
        {
            this.Add(Guid.NewGuid().ToString(), item);
        }

        public void Add(string key, T item)
        {
            if (this.keys.Contains(key))
                throw new ArgumentException("An item with the same key has already been added: " + key, "key");
            this.keys.Add(key);
            this.items.Add(item);
        }

        public bool Contains(string key) { return this.keys.Contains(key); }

        public bool Contains(T item) { return this.items.Contains(item); }

        public bool Remove(string key)
        {
            int index = this.keys.IndexOf(key);
            if (index < 0) return false;
            this.RemoveAt(index);
            return true;
        }

        public bool Remove(T item)
        {
            int index = this.items.IndexOf(item);
            if (index < 0) return false;
            this.RemoveAt(index);
            return true;
        }

        public void RemoveAt(int index)
        {
            this.keys.RemoveAt(index);
            this.items.RemoveAt(index);
        }

        public void Clear()
        {
            this.keys.Clear();
            this.items.Clear();
        }

        public Collection<string> GetKeys() { return new Collection<string>(this.keys.ToList()); }

        public IEnumerator<T> GetEnumerator() { return this.items.GetEnumerator(); }

        IEnumerator IEnumerable.GetEnumerator() { return this.GetEnumerator(); }

        private int IndexOfKey(string key)
        {
            int index = this.keys.IndexOf(key);
            if (index < 0)
                throw new KeyNotFoundException(key);
            return index;
        }
    }
}
