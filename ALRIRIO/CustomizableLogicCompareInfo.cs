/*
 * One compared code: the value the project writes (source, with the symbol that writes it) and the
 * value read from the drive or the other file (destination). A side that does not use the code
 * counts with the code's default value.
 */
namespace ALRIRIO
{
    /// <summary>
    /// Compare information
    /// </summary>
    public class CustomizableLogicCompareInfo
    {
        private string m_strFunctionCode;
        private ushort m_usDataFormat;
        private ushort m_usDefaultValue;
        private CustomizableLogicCompareSource m_source = new CustomizableLogicCompareSource();
        private CustomizableLogicCompareTarget m_destination = new CustomizableLogicCompareTarget();

        /// <param name="dDefaultValue">Default value (display value)</param>
        public CustomizableLogicCompareInfo(string strFunctionCode, ushort usDataFormat, double dDefaultValue)
        {
            m_strFunctionCode = strFunctionCode;
            m_usDataFormat = usDataFormat;
            m_usDefaultValue = PrdAdaptor.ToUInt16(dDefaultValue, usDataFormat);
        }

        /// <summary>
        /// Function code
        /// </summary>
        public string FunctionCode
        {
            get { return m_strFunctionCode; }
        }

        /// <summary>
        /// Source symbol of the compare
        /// </summary>
        public CustomizableLogicSymbolControl SourceSymbol
        {
            get { return m_source.Symbol; }
        }

        /// <summary>
        /// Whether there is a difference
        /// </summary>
        public bool IsDifference
        {
            get { return GetValue(m_source) != GetValue(m_destination); }
        }

        /// <summary>
        /// Display value of the source
        /// </summary>
        public string SourceDisplayValue
        {
            get { return m_source.GetDisplayValue(m_usDataFormat); }
        }

        /// <summary>
        /// Display value of the target
        /// </summary>
        public string DestinationDisplayValue
        {
            get { return m_destination.GetDisplayValue(m_usDataFormat); }
        }

        /// <summary>
        /// Sets the source value
        /// </summary>
        public void SetSourceInfo(ushort usValue, CustomizableLogicSymbolControl symbol)
        {
            m_source.Used = true;
            m_source.Value = usValue;
            m_source.Symbol = symbol;
        }

        /// <summary>
        /// Sets the target value
        /// </summary>
        public void SetDestinationInfo(ushort usValue)
        {
            m_destination.Used = true;
            m_destination.Value = usValue;
        }

        private ushort GetValue(CustomizableLogicCompareTarget target)
        {
            return target.Used ? target.Value : m_usDefaultValue;
        }
    }
}
