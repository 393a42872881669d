/*
 * Holds one bound of an analog unit-conversion range: the exact value to set, a name marking it as
 * upper or lower, and the inverter-side function code with its data format and auxiliary upper and
 * lower limits. The constructor fills only the value and the name, and SetFunctionCodeData
 * supplies the function-code side later. InputComplete turns true only once a non-empty code and a
 * data format of at least 1 are present. CopyFrom duplicates every field from another item except
 * the read-from-inverter flag, which it resets to false.
 */
using System.Windows.Forms;

namespace ALRIRIO
{
    /// <summary>
    /// @file
    /// @brief アナログ単位変換上限下限値計算で使用する補助上限・下限値を扱うクラスです。
    ///
    /// アナログ単位変換上限下限値計算で使用する補助上限・下限値を扱うクラスです。
    /// </summary>
    public class CustomizableLogicConversionFunctionCodeItem
    {
        /// <summary>
        /// Exact value the bound is set to; filled by the constructor and readable or writable
        /// through Value.
        /// </summary>
        private double m_dValue;
        /// <summary>
        /// Starts empty, but the constructor replaces it with whatever name is passed, null
        /// included.
        /// </summary>
        private string m_strName       = string.Empty;
        /// <summary>
        /// Stays empty until SetFunctionCodeData, CopyFrom or the setter fills it, so a freshly
        /// built item reports InputComplete as false.
        /// </summary>
        private string m_strFunctionCode = string.Empty;
        /// <summary>
        /// Zero by default; InputComplete treats 0 as "not yet set".
        /// </summary>
        private ushort m_usDataFormat;
        private double m_dLowerLimit;
        private double m_dUpperLimit;
        /// <summary>
        /// Written only through the property setter here; CopyFrom clears it instead of copying it.
        /// </summary>
        private bool   m_bReadFromInverter;
        

        /// <summary>
        /// 厳密な上限値・下限値を設定した値を取得・設定します。
        /// </summary>
        public double Value
        {
            get { return m_dValue; }
            set { m_dValue = value; }
        }

        /// <summary>
        /// 名、すなわち上限値か下限値かを表す文字列を設定・取得します。
        /// </summary>
        public string Name
        {
            get { return m_strName; }
            set { m_strName = value; }
        }

        /// <summary>
        /// ファンクションコードを設定・取得します。
        /// </summary>
        public string FunctionCode
        {
            get { return m_strFunctionCode; }
            set { m_strFunctionCode = value; }
        }

        /// <summary>
        /// 厳密な上限値・下限値の算出に用いるインバータ機種内部の補助上限値・下限値のデータ形式を取得・設定します。
        /// </summary>
        public ushort DataFormat
        {
            get { return m_usDataFormat; }
            set { m_usDataFormat = value; }
        }

        /// <summary>
        /// インバータ機種内部の補助下限値を取得・設定します。
        /// </summary>
        public double LowerLimit
        {
            get { return m_dLowerLimit; }
            set { m_dLowerLimit = value; }
        }

        /// <summary>
        ///  インバータ機種内部の補助上限値を取得・設定します。
        /// </summary>
        public double UpperLimit
        {
            get { return m_dUpperLimit; }
            set { m_dUpperLimit = value; }
        }

        /// <summary>
        ///  インバータ機種内部の補助から読んだかどうかを取得・設定します。
        /// </summary>
        public bool ReadFromInverter
        {
            get { return m_bReadFromInverter; }
            set { m_bReadFromInverter = value; }
        }

        /// <summary>
        /// コンストラクタです。
        /// </summary>
        /// <param name="dValue">
        /// 厳密な上限値・下限値を設定する値
        /// </param>
        /// <param name="strName">
        /// 名、すなわち上限値か下限値かを表す文字列
        /// </param>
        public CustomizableLogicConversionFunctionCodeItem(double dValue, string strName)
        {
            m_dValue = dValue;
            m_strName = strName;
        }

        /// <summary>
        /// 入力が完了しているかどうかを取得します。
        /// </summary>
        public bool InputComplete
        {
            get
            {
                // A null code and an empty code both count as incomplete.
                if( string.IsNullOrEmpty(m_strFunctionCode ) )
                {
                    return false;
                }

                // A ushort cannot be negative, so this test catches only 0, the default left when
                // no data format was ever supplied.
                if( m_usDataFormat < 1 )
                {
                    return false;
                }

                return true;
            }
        }

        /// <summary>
        /// インバータ機種内部のファンクションコードと補助上限値、補助下限値、補助単位を設定します。
        /// </summary>
        /// <param name="strFunctionCode">
        /// インバータ機種内部のファンクションコード
        /// </param>
        /// <param name="usDataFormat">
        /// インバータ機種内部の補助上限値・下限値のデータフォーマット
        /// </param>
        /// <param name="dUpperLimit">
        /// インバータ機種内部の補助上限値
        /// </param>
        /// <param name="dLowerLimit">
        /// インバータ機種内部の補助下限値
        /// </param>
        public void SetFunctionCodeData(string strFunctionCode, ushort usDataFormat, double dUpperLimit, double dLowerLimit)
        {
            // Sets all four function-code fields together; Value, Name and ReadFromInverter keep
            // their current values.
            m_strFunctionCode = strFunctionCode;
            m_usDataFormat = usDataFormat;
            m_dUpperLimit = dUpperLimit;
            m_dLowerLimit = dLowerLimit;
        }

        public void CopyFrom(CustomizableLogicConversionFunctionCodeItem source)
        {
            // Reads the source's private fields directly; a null source throws
            // NullReferenceException before anything is copied.
            m_strName = source.m_strName;
            m_dValue = source.m_dValue;

            m_strFunctionCode = source.m_strFunctionCode;
            m_usDataFormat = source.m_usDataFormat;
            m_dUpperLimit = source.m_dUpperLimit;
            m_dLowerLimit = source.m_dLowerLimit;
            // The flag is not taken from the source: a copy is always marked as not read from the
            // inverter.
            m_bReadFromInverter = false;
        }
    }
}
