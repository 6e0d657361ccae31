using System.Collections.Generic;

namespace SPAInternal
{
    public static class CollectionExtensions
    {
        /// <summary>
        /// Sets the value under the key, adding the key when it is not there yet.
        /// </summary>
        public static void Upsert<TKey, TValue>(this IDictionary<TKey, TValue> dictionary, TKey key, TValue value)
        {
            if (dictionary.ContainsKey(key))
            {
                dictionary[key] = value;
            }
            else
            {
                dictionary.Add(key, value);
            }
        }
    }
}
