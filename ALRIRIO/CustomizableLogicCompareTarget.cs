/*
 * Holds one side of a function-code comparison: whether the code is used and its 16-bit value.
 * GetDisplayValue turns that pair into display text, and Equals compares two sides by these two
 * values only.
 */
using System;

namespace ALRIRIO
{
    /// <summary>
    /// 照合対象情報
    /// </summary>
    internal class CustomizableLogicCompareTarget : IEquatable<CustomizableLogicCompareTarget>
    {
        #region [Members]
        /// <summary>
        /// ファンクションコードを使用しているか
        /// </summary>
        private bool m_bUsed;
        /// <summary>
        /// ファンクションコード値
        /// </summary>
        private ushort m_usValue;
        #endregion

        #region [Properties]
        /// <summary>
        /// ファンクションコードを使用しているか
        /// </summary>
        public bool Used
        {
            get
            {
                return m_bUsed;
            }
            set
            {
                m_bUsed = value;
            }
        }
        /// <summary>
        /// ファンクションコード値
        /// </summary>
        public ushort Value
        {
            get
            {
                return m_usValue;
            }
            set
            {
                m_usValue = value;
            }
        }
        #endregion

        #region [Method]
        #region [Public]
        /// <summary>
        /// 表示値取得
        /// </summary>
        /// <param name="usDataFormat">データフォーマット</param>
        public string GetDisplayValue(ushort usDataFormat)
        {
            // An unused code always shows the unused label, whatever is stored in Value; only a
            // used code is formatted with the given data format.
            string strDisp = CustomizableLogicResources.Compare_Unused;
            if (this.Used)
            {
                strDisp = PrdAdaptor.ToMegaDataFormatString(this.Value, usDataFormat, 0, 0, 0);
            }

            return strDisp;
        }
        #endregion
        #endregion

        #region [IEquatable<CustomizableLogicCompareTarget>]
        /// <summary>
        /// オブジェクトが同値かを判断
        /// </summary>
        /// <param name="other">比較対象オブジェクト情報</param>
        public bool Equals(CustomizableLogicCompareTarget other)
        {
            // 値同士を比較する。クラス変数自体は比較しない。
            bool bEqual = true;
            // other must not be null. Value is compared even when both sides are unused, so two
            // unused targets holding 0 and 5 are not equal.
            bEqual &= (this.Used == other.Used);
            bEqual &= (this.Value == other.Value);

            return bEqual;
        }
        #endregion
    }
}
