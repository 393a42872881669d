/*
 * Dictionary keyed by bool that starts with both keys mapped to default(TValue), so reading either
 * key does not throw unless one is removed.
 */
using System.Collections.Generic;

namespace CommonParts
{
    using System.Collections.Generic;

    /// <summary>
    /// bool型をキーにした連想配列
    /// </summary>
    /// <typeparam name="TValue"></typeparam>
    public class BoolDictionary<TValue> : Dictionary<bool, TValue>
    {
        public BoolDictionary()
        {
            this[true] = default(TValue);
            this[false] = default(TValue);
        }
    }
}
