/*
 * A dictionary keyed by language that starts with entries for ja_jp and en, each holding
 * default(TValue), which is null for reference types. Because both keys exist from construction,
 * reading either language does not throw a missing-key exception unless the entry has been
 * removed.
 */
using System.Collections.Generic;

namespace ALRIRIO
{
    /// <summary>
    /// 言語キーDictionary
    /// </summary>
    /// <typeparam name="TValue">値型</typeparam>
    public class CustomizableLogicLanguageDictionary<TValue> : Dictionary<CustomizableLogicDef.Languages,  TValue>
    {
        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CustomizableLogicLanguageDictionary()
        {
            this[CustomizableLogicDef.Languages.ja_jp] = default(TValue);
            this[CustomizableLogicDef.Languages.en] = default(TValue);
        }
        #endregion
    }
}
