/*
 * Maps each key to a list of values. The add method creates a key's list on first use. The remove
 * method can drop the key once its list empties.
 */
using System.Collections.Generic;

namespace CommonParts
{
  /// <summary>
  /// 値リストDictionary
  /// </summary>
  /// <typeparam name="TKey"></typeparam>
  /// <typeparam name="TValue"></typeparam>
  public class ValueListDictionary<TKey, TValue> : Dictionary<TKey, SafetyList<TValue>>
  {
    #region コンストラクタ

    public ValueListDictionary() : base() { }
    public ValueListDictionary(IEqualityComparer<TKey> comparer) : base(comparer) { }

    #endregion

    /// <summary>
    /// 追加
    /// </summary>
    /// <param name="key">キー</param>
    /// <param name="value">追加インスタンス</param>
    public void add(TKey key, TValue value)
    {
      if (!this.ContainsKey(key))
      {
        // Creates the list lazily, so callers never need to prepare a key before adding to it.
        this[key] = new SafetyList<TValue>();
      }

      this[key].Add(value);
    }

    /// <summary>
    /// 削除
    /// </summary>
    /// <param name="key">キー</param>
    /// <param name="value">削除インスタンス</param>
    /// <param name="bRemoveKeyIfListIsEmpty">対象のキーのリストが空になった時にキーに対するDictionaryを削除するかどうか</param>
    /// <returns></returns>
    public bool remove(TKey key, TValue value, bool bRemoveKeyIfListIsEmpty)
    {
      bool bResult = false;

      // A missing key or a null list yields false without throwing.
      if (this.ContainsKey(key) && this[key] != null)
      {
        bResult = this[key].Remove(value);

        // Drops the key only after a successful removal. For example, with key k holding [a],
        // remove(k, a, true) deletes k, while remove(k, a, false) leaves k with an empty list.
        if (bResult && bRemoveKeyIfListIsEmpty && this[key].Count == 0)
        {
          this.Remove(key);
        }
      }

      return bResult;
    }
  }
}
