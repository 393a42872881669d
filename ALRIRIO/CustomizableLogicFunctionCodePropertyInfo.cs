/*
 * Holds one function code's text, its attribute and number parts as text, a name, a data format
 * and setting limits. Create runs the string form of PrdParaFuncCode.ParseFuncCode on the code
 * text and builds an instance only when that parse succeeds. The TryParse overloads parse the
 * stored code again into byte attribute and number values, and one overload widens them to
 * doubles. IsEqual compares a given byte pair with that parse result. After construction only the
 * two limits can be changed.
 */
using System;

namespace ALRIRIO
{
    /// <summary>
    /// プロパティ情報ファンクションコード情報
    /// </summary>
    public class CustomizableLogicFunctionCodePropertyInfo
    {
        #region field
        //--ファンクションコード
        private string m_strCode = string.Empty;
        //--ファンクションコード属性
        private string m_strCodeType = string.Empty;
        //--ファンクションコード番号
        private string m_strCodeNumber = string.Empty;
        //--名称
        private string m_strName = string.Empty;
        //--データ形式
        private ushort m_usDataFormat;
        //--設定下限値
        private double m_dLowerLimit;
        //--設定上限値
        private double m_dUpperLimit;
        #endregion

        #region Property

        /// <summary>
        /// ファンクションコード取得
        /// </summary>
        public string Code
        {
            get { return m_strCode; }
        }

        /// <summary>
        /// ファンクションコード属性取得
        /// </summary>
        public string CodeType
        {
            get { return m_strCodeType; }
        }

        /// <summary>
        /// ファンクションコード番号取得
        /// </summary>
        public string CodeNumber
        {
            get { return m_strCodeNumber; }
        }

        /// <summary>
        /// 名称取得
        /// </summary>
        public string Name
        {
            get { return m_strName; }
        }

        /// <summary>
        /// データ形式取得
        /// </summary>
        public string DataFormat
        {
            // The numeric format is returned as decimal text; a format value of 3 becomes "3".
            get { return m_usDataFormat.ToString(); }
        }

        /// <summary>
        /// 設定下限値取得／設定
        /// </summary>
        public double LowerLimit
        {
            // This setter has no check against UpperLimit, so the lower limit can be set above the
            // upper one.
            get { return m_dLowerLimit; }
            set { m_dLowerLimit = value; }
        }

        /// <summary>
        /// 設定上限値取得／設定
        /// </summary>
        public double UpperLimit
        {
            get { return m_dUpperLimit; }
            set { m_dUpperLimit = value; }
        }
        #endregion

        #region コンストラクタ
        /// <summary>
        /// 引数ありのコンストラクタ
        /// </summary>
        /// <param name="strCode">ファンクションコード</param>
        /// <param name="strCodeType">ファンクションコード属性</param>
        /// <param name="strCodeNumber">ファンクションコード番号</param>
        /// <param name="strName">名称</param>
        /// <param name="usDataFormat">データ形式</param>
        /// <param name="dUpperLimit">設定上限値</param>
        /// <param name="dLowerLimit">設定下限値</param>
        public CustomizableLogicFunctionCodePropertyInfo(string strCode, string strCodeType, string strCodeNumber, string strName, UInt16 usDataFormat, double dUpperLimit, double dLowerLimit)
        {
            // The constructor takes the upper limit before the lower limit, so callers must pass
            // the two doubles in that order.
            m_strCode = strCode;
            m_strCodeType = strCodeType;
            m_strCodeNumber = strCodeNumber;
            m_strName = strName;
            m_usDataFormat = usDataFormat;
            m_dUpperLimit = dUpperLimit;
            m_dLowerLimit = dLowerLimit;
        }

        /// <summary>
        /// 引数なしのコンストラクタ
        /// </summary>
        public CustomizableLogicFunctionCodePropertyInfo()
        {
        }
        #endregion

        #region プロパティ情報ファンクションコード操作
        /// <summary>
        /// ファンクションコードからファンクションコード属性とファンクションコード番号を取得する。
        /// </summary>
        /// <param name="byAddressH">ファンクションコード属性</param>
        /// <param name="byFuncNo">ファンクションコード番号</param>
        /// <returns>
        /// true : システムコード
        /// false : パラメータコード
        /// </returns>
        public bool TryParse(out byte byAddressH, out byte byFuncNo)
        {
            // Both outputs are set to zero first because they are passed by ref to ParseFuncCode,
            // and ref arguments must be definitely assigned before the call.
            byAddressH = 0;
            byFuncNo = 0;
            // ParseFuncCode's boolean is returned unchanged. Whatever it wrote into the outputs
            // stays there, even when it returns false.
            return PrdParaFuncCode.ParseFuncCode(m_strCode, ref byAddressH, ref byFuncNo);
        }

        /// <summary>
        /// ファンクションコードからファンクションコード属性とファンクションコード番号を取得する。
        /// </summary>
        /// <param name="dParameter1">ファンクションコード属性</param>
        /// <param name="dParameter2">ファンクションコード番号</param>
        /// <returns>
        /// true : システムコード
        /// false : パラメータコード
        /// </returns>
        public bool TryParse(out double dParameter1, out double dParameter2)
        {
            // Here the parse writes into local bytes, so a failed parse leaves both double outputs
            // at 0 whatever the bytes hold.
            bool bResult = false;
            dParameter1 = 0;
            dParameter2 = 0;

            byte byAddressH = 0;
            byte byFuncNo = 0;
            if (PrdParaFuncCode.ParseFuncCode(m_strCode, ref byAddressH, ref byFuncNo))
            {
                bResult = true;
                // Widening a byte to a double is exact, so each output is a whole number from 0 to
                // 255.
                dParameter1 = byAddressH;
                dParameter2 = byFuncNo;
            }

            return bResult;
        }

        /// <summary>
        /// ファンクションコード属性、ファンクションコード番号が等しいか判定する。
        /// </summary>
        /// <param name="byAddressH">ファンクションコード属性</param>
        /// <param name="byFuncNo">ファンクションコード番号</param>
        /// <returns>
        /// 判定結果
        /// true : 等しい       false : 等しくない
        /// </returns>
        public bool IsEqual(byte byAddressH, byte byFuncNo)
        {
            bool bResult = false;
            byte byEntityAddressH = 0;
            byte byEntityFuncNo = 0;
            // When the stored code does not parse, the result is false for every pair, including 0
            // and 0, so an unparseable code never matches.
            if (this.TryParse(out byEntityAddressH, out byEntityFuncNo))
            {
                bResult = (byAddressH == byEntityAddressH) && (byFuncNo == byEntityFuncNo);
            }

            return bResult;
        }

        /// <summary>
        /// プロパティ情報ファンクションコード生成
        /// </summary>
        /// <param name="strCode">ファンクションコード</param>
        /// <param name="strName">名称</param>
        /// <param name="usDataFormat">データ形式</param>
        /// <param name="dUpperLimit">設定上限値</param>
        /// <param name="dLowerLimit">設定下限値</param>
        /// <returns>プロパティ情報ファンクションコード情報</returns>
        public static CustomizableLogicFunctionCodePropertyInfo Create(string strCode, string strName, UInt16 usDataFormat, double dUpperLimit, double dLowerLimit)
        {
            string strCodeType = string.Empty;
            string strCodeNumber = string.Empty;
            // This overload of ParseFuncCode fills the attribute and number as strings, which
            // become CodeType and CodeNumber.
            if (PrdParaFuncCode.ParseFuncCode(strCode, ref strCodeType, ref strCodeNumber))
            {
                return new CustomizableLogicFunctionCodePropertyInfo(strCode, strCodeType, strCodeNumber, strName, usDataFormat, dUpperLimit, dLowerLimit);
            }
            // Returns null instead of throwing when the code does not parse, so callers must check
            // the result before using it.
            return null;
        }
        #endregion

    }
}
