/*
 * Wraps a plain Dictionary and locks on that dictionary instance around every read and write.
 * Concurrent lookups, lazy creation and conditional inserts therefore never overlap.
 */
using System;
using System.Collections.Generic;

namespace System.Collections.Concurrent
{
    internal class ConcurrentDictionary<TKey, TValue>
    {
        readonly Dictionary<TKey, TValue> _dictionary;

        public ConcurrentDictionary()
        {
            _dictionary = new Dictionary<TKey, TValue>();
        }

        /// <summary>
        /// Pairs are copied with Dictionary.Add, so a repeated key in the input throws
        /// ArgumentException and construction fails.
        /// </summary>
        public ConcurrentDictionary(IEnumerable<KeyValuePair<TKey, TValue>> values)
        {
            _dictionary = new Dictionary<TKey, TValue>();

            foreach (var pair in values)
            {
                _dictionary.Add(pair.Key, pair.Value);
            }
        }

        public TValue GetOrAdd(TKey type, Func<TKey, TValue> create)
        {
            lock (_dictionary)
            {
                TValue result;

                if (!_dictionary.TryGetValue(type, out result))
                {
                    // The factory runs while the lock is held, so other callers wait for it to
                    // finish. If it throws, nothing is stored and a later call tries again.
                    result = create(type);
                    _dictionary[type] = result;
                }

                return result;
            }
        }

        public bool TryGetValue(TKey key, out TValue value)
        {
            lock (_dictionary)
            {
                return _dictionary.TryGetValue(key, out value);
            }
        }

        public void TryAdd(TKey key, TValue value)
        {
            lock (_dictionary)
            {
                // If the key already exists, the first value is kept and the new one is dropped.
                // The method returns nothing, so the caller cannot tell which case happened.
                if (!_dictionary.ContainsKey(key))
                {
                    _dictionary.Add(key, value);
                }
            }
        }
    }
}
