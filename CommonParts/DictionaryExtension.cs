using System.Collections.Generic;

namespace CommonParts
{
    /// <summary>
    /// Dictionary extension methods
    /// </summary>
    public static class DictionaryExtension
    {
        /// <summary>
        /// Gets the value for a key (default if the key is missing)
        /// </summary>
        public static TValue GetValueSafety<TKey, TValue>(this Dictionary<TKey, TValue> dictionary, TKey key)
        {
            TValue value;
            if (key == null || !dictionary.TryGetValue(key, out value))
            {
                return default(TValue);
            }
            return value;
        }

        /// <summary>
        /// Adds the contents of another dictionary
        /// </summary>
        /// <param name="bOverwrite">Whether to overwrite an existing key</param>
        public static void Copy<TKey, TValue>(this Dictionary<TKey, TValue> dictionary, Dictionary<TKey, TValue> source, bool bOverwrite)
        {
            foreach (KeyValuePair<TKey, TValue> pair in source)
            {
                if (bOverwrite || !dictionary.ContainsKey(pair.Key))
                {
                    dictionary[pair.Key] = pair.Value;
                }
            }
        }
    }
}
