using System.Collections.Generic;
using System.Collections.ObjectModel;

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

        /// <summary>
        /// A new observable collection holding the items in order.
        /// </summary>
        public static ObservableCollection<T> ToObservableCollection<T>(this IEnumerable<T> items)
        {
            return new ObservableCollection<T>(items);
        }
    }
}
