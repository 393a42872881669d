/*
 * Adds a settable CustomizableLogicSymbolControl reference to the used flag and value of
 * CustomizableLogicCompareTarget, while the inherited Equals still compares only the flag and
 * value, not the symbol.
 */
namespace ALRIRIO
{
    /// <summary>
    /// 照合先情報
    /// </summary>
    internal class CustomizableLogicCompareSource : CustomizableLogicCompareTarget
    {
        #region [Members]
        /// <summary>
        /// シンボル情報
        /// </summary>
        private CustomizableLogicSymbolControl m_symbol;
        #endregion

        #region [Properties]
        /// <summary>
        /// シンボル情報
        /// </summary>
        public CustomizableLogicSymbolControl Symbol
        {
            get
            {
                return m_symbol;
            }
            set
            {
                m_symbol = value;
            }
        }
        #endregion
    }
}
