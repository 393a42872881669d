using System.Collections.Generic;

namespace CommonParts
{
    /// <summary>
    /// 連想配列の拡張メソッド
    /// </summary>
    public static class DictionaryExtension
    {
        /// <summary>
        /// キーに対応する値を取得する（キーが無い場合は既定値）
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
        /// 別の連想配列の内容を追加する
        /// </summary>
        /// <param name="bOverwrite">同じキーがあるとき上書きするか</param>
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
