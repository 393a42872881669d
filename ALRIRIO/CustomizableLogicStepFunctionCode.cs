/*
 * Holds the five function codes a logic step uses, U01 to U05, and joins them into one string for
 * display or logging. ToString keeps the fixed order U01, U02, U03, U04, U05, separated by commas.
 * An unset code becomes an empty slot, so codes "a" and "b" with the rest null give "a,b,,,".
 */
using System.Collections.Generic;

namespace ALRIRIO
{
    /// <summary>
    /// カスタマイズドロジック シンボル ステップ機能
    /// </summary>
    public class CustomizableLogicStepFunctionCode
    {
        /// <summary>
        /// 機能コード(関数)
        /// </summary>
        public string U01FunctionCode { get; set; }

        /// <summary>
        /// 機能コード(関数)
        /// </summary>
        public string U02FunctionCode { get; set; }

        /// <summary>
        /// 機能コード(関数)
        /// </summary>
        public string U03FunctionCode { get; set; }

        /// <summary>
        /// 機能コード(関数)
        /// </summary>
        public string U04FunctionCode { get; set; }

        /// <summary>
        /// 機能コード(関数)
        /// </summary>
        public string U05FunctionCode { get; set; }

        /// <summary>
        /// 文字列(結合して返す)
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // The fixed order matters, because only the position in the joined string shows which
            // code is which.
            var strCodes = new List<string>();
            strCodes.Add( U01FunctionCode );
            strCodes.Add( U02FunctionCode );
            strCodes.Add( U03FunctionCode );
            strCodes.Add( U04FunctionCode );
            strCodes.Add( U05FunctionCode );

            // string.Join writes null entries as empty strings, so the result always has four
            // commas.
            return string.Join( ",", strCodes.ToArray() );
        }
    }
}
