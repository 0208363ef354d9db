/*
 * Wraps a ConcurrentDictionary so that each value sits inside a Lazy. ConcurrentDictionary may
 * invoke its own factory delegate several times under contention, but only the Lazy that wins is
 * stored and only its Value is read, so a caller's factory runs once per stored entry. The losing
 * Lazy objects are never evaluated. Every reading member unwraps Value, so a factory runs on the
 * first read of its entry, and an exception it throws reaches that reader and, being cached by
 * Lazy, later readers too.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Threading;

namespace SyvoMex.Tools.MultiThreading
{
    public class LazyConcurrentDictionary<TKey, TValue>
    {
        readonly ConcurrentDictionary<TKey, Lazy<TValue>> m_ConcurrentDictionary;

        public LazyConcurrentDictionary()
        {
            this.m_ConcurrentDictionary = new ConcurrentDictionary<TKey, Lazy<TValue>>();
        }

        public TValue this[TKey key]
        {
            get
            {
                // Throws KeyNotFoundException for a missing key, as the underlying indexer does.
                return m_ConcurrentDictionary[key].Value;
            }
            set
            {
                // Replaces any existing entry unconditionally. The value is captured already
                // computed, so no factory runs.
                m_ConcurrentDictionary[key] = new Lazy<TValue>(() => value);
            }
        }

        /// <summary>
        /// ExecutionAndPublication makes threads that read the same new entry at once wait for a
        /// single factory call instead of each running it.
        /// </summary>
        public TValue GetOrAdd(TKey key, Func<TKey, TValue> valueFactory) =>
            m_ConcurrentDictionary.GetOrAdd(
                key,
                k => new Lazy<TValue>(
                    () => valueFactory.Invoke(k),
                    LazyThreadSafetyMode.ExecutionAndPublication)).Value;

        public TValue GetOrAdd(TKey key, TValue value) =>
            m_ConcurrentDictionary.GetOrAdd(
                key,
                new Lazy<TValue>(() => value)).Value;

        /// <summary>
        /// The update Lazy reads the previous Lazy's Value inside itself, so the update factory
        /// sees the settled old value. If ConcurrentDictionary retries, the discarded Lazy objects
        /// are never evaluated.
        /// </summary>
        public TValue AddOrUpdate(TKey key, Func<TKey, TValue> addValueFactory, Func<TKey, TValue, TValue> updateValueFactory) =>
            m_ConcurrentDictionary.AddOrUpdate(
                key,
                k => new Lazy<TValue>(
                    () => addValueFactory.Invoke(k),
                    LazyThreadSafetyMode.ExecutionAndPublication),
                (k, previousValue) => new Lazy<TValue>(
                    () => updateValueFactory.Invoke(k, previousValue.Value),
                    LazyThreadSafetyMode.ExecutionAndPublication)).Value;

        public TValue AddOrUpdate(TKey key, TValue addValue, Func<TKey, TValue, TValue> updateValueFactory) =>
            m_ConcurrentDictionary.AddOrUpdate(
                key,
                new Lazy<TValue>(() => addValue),
                (k, previousValue) => new Lazy<TValue>(
                    () => updateValueFactory.Invoke(k, previousValue.Value),
                    LazyThreadSafetyMode.ExecutionAndPublication)).Value;

        /// <summary>
        /// Reading currentValue.Value forces evaluation, and the result is compared with
        /// comparisonValue by default equality. The swap then succeeds only if the stored Lazy is
        /// still the same instance, because Lazy does not override Equals; a concurrent replacement
        /// in between makes it return false.
        /// </summary>
        public bool TryUpdate(TKey key, TValue comparisonValue, TValue newValue)
        {
            Lazy<TValue> currentValue;
            if (!m_ConcurrentDictionary.TryGetValue(key, out currentValue)
                || !EqualityComparer<TValue>.Default.Equals(currentValue.Value, comparisonValue))
            {
                return false;
            }

            return m_ConcurrentDictionary.TryUpdate(key, new Lazy<TValue>(() => newValue), currentValue);
        }

        public void Clear() =>
            m_ConcurrentDictionary.Clear();

        /// <summary>
        /// Returns false and leaves the existing entry untouched when the key is already present.
        /// </summary>
        public bool TryAdd(TKey key, TValue value) => m_ConcurrentDictionary.TryAdd(key, new Lazy<TValue>(() => value));

        public bool TryGetValue(TKey key, out TValue value)
        {
            value = default;
            Lazy<TValue> lazyValue;
            if (m_ConcurrentDictionary.TryGetValue(key, out lazyValue))
            {
                value = lazyValue.Value;
                return true;
            }

            return false;
        }

        public bool TryRemove(TKey key, out TValue value)
        {
            value = default;
            Lazy<TValue> lazyValue;
            if (m_ConcurrentDictionary.TryRemove(key, out lazyValue))
            {
                // The removed entry's Value is evaluated here, so a factory that has not run yet
                // runs on the removing thread.
                value = lazyValue.Value;
                return true;
            }

            return false;
        }

        public bool ContainsKey(TKey key) => m_ConcurrentDictionary.ContainsKey(key);
    }
}
