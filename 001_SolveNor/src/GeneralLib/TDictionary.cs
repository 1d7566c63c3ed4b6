/*
 * Wraps OrderedDictionary with indexers that cast results to T, by key or by position. A missing
 * key yields null, and casting that to a value type T throws.
 */
using System.Collections.Generic;
using System.Collections.Specialized;

namespace GeneralLib
{
    public class TDictionary<K, T> : OrderedDictionary
    {
        public new T this[K key]
        {
            get
            {
                return (T)base[key];
            }
        }
        public new T this[int index]
        {
            get
            {
                return (T)base[index];
            }
        }
    }
}
