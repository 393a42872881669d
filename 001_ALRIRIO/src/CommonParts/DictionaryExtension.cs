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
    }
}
