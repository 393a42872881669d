/*
 * Keeps the settings of one conversion input: six coefficient items (mantissa and exponent of Ka,
 * Kb, Kc), six reference point items, an automatic calculation item and an enable flag. The
 * constructor creates each item once and holds it both in a named field and in one of two
 * fixed-order lists, so both views share the same objects. Copying, completeness checks and drive
 * read-back walk the lists by position, while XML writing and reading address the fields by tag
 * name. With the flag on, GetDisplayFunctionCodeList names the coefficient codes to read and
 * SetMonitorFunctionCodeList stores the results back in that order.
 */
namespace ALRIRIO {
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Xml;

    /// <summary>
    /// 変換のファンクションコードをまとめたクラス
    /// </summary>
    public class CustomizableLogicConversionFunctionCodeGroup
    {
        /// <summary>
        /// 演算式ファンクションコード
        /// </summary>
        private CustomizableLogicConversionFunctionCodeItem m_automaticCalculation;

        #region XML Tag
        // 演算式
        private const string strAutomaticCalculation = "AutomaticCalculation";

        // 変換入力の有効化
        private const string XML_TAG_CONVERSION_TYPE = "ConversionType";

        // 計算係数
        // Ka
        private const string XML_TAG_CALCULATION_KA_MANTISSA = "CalculationCoefficientKaMantissa";
        private const string XML_TAG_CALCULATION_KA_EXPONENTIAL = "CalculationCoefficientKaExponential";
        // Kb
        private const string XML_TAG_CALCULATION_KB_MANTISSA = "CalculationCoefficientKbMantissa";
        private const string XML_TAG_CALCULATION_KB_EXPONENTIAL = "CalculationCoefficientKbExponential";
        // Kc
        private const string XML_TAG_CALCULATION_KC_MANTISSA = "CalculationCoefficientKcMantissa";
        private const string XML_TAG_CALCULATION_KC_EXPONENTIAL = "CalculationCoefficientKcExponential";

        // 変換点
        // 入力1
        private const string XML_TAG_CONVERSION_POINT_X1 = "ConversionPointX1";
        private const string XML_TAG_CONVERSION_POINT_Y1 = "ConversionPointY1";
        // 入力2
        private const string XML_TAG_CONVERSION_POINT_X2 = "ConversionPointX2";
        private const string XML_TAG_CONVERSION_POINT_Y2 = "ConversionPointY2";
        // 入力3
        private const string XML_TAG_CONVERSION_POINT_X3 = "ConversionPointX3";
        private const string XML_TAG_CONVERSION_POINT_Y3 = "ConversionPointY3";

        /// 演算式
        private const string XML_TAG_CONVERSION_AUTOMATIC_CALCULATION = "ConversionAutomaticCalculation";
        #endregion

        /// <summary>
        /// 変換入力の有効化
        /// </summary>
        private bool m_bConversionType = false;

        #region 変換入力
        // 計算係数
        private CustomizableLogicConversionFunctionCodeItem m_calculationCoefficientKaMantissa;
        private CustomizableLogicConversionFunctionCodeItem m_calculationCoefficientKaExponential;
        private CustomizableLogicConversionFunctionCodeItem m_calculationCoefficientKbMantissa;
        private CustomizableLogicConversionFunctionCodeItem m_calculationCoefficientKbExponential;
        private CustomizableLogicConversionFunctionCodeItem m_calculationCoefficientKcMantissa;
        private CustomizableLogicConversionFunctionCodeItem m_calculationCoefficientKcExponential;

        /// <summary>
        /// The constructor fixes the order as Ka mantissa, Ka exponent, Kb mantissa, Kb exponent,
        /// Kc mantissa, Kc exponent. SetMonitorFunctionCodeList and Copy pair entries by index, so
        /// reordering the Add calls changes which value lands in which item.
        /// </summary>
        private List<CustomizableLogicConversionFunctionCodeItem> m_conversionFactorList = new List<CustomizableLogicConversionFunctionCodeItem>();

        // 入力補正
        private CustomizableLogicConversionFunctionCodeItem m_conversionPointX1;
        private CustomizableLogicConversionFunctionCodeItem m_conversionPointY1;
        private CustomizableLogicConversionFunctionCodeItem m_conversionPointX2;
        private CustomizableLogicConversionFunctionCodeItem m_conversionPointY2;
        private CustomizableLogicConversionFunctionCodeItem m_conversionPointX3;
        private CustomizableLogicConversionFunctionCodeItem m_conversionPointY3;

        /// <summary>
        /// Holds X1, Y1, X2, Y2, X3, Y3 in that order. These items count toward InputComplete and
        /// are copied, but GetDisplayFunctionCodeList never includes them, so this class does not
        /// fill them from the drive.
        /// </summary>
        private List<CustomizableLogicConversionFunctionCodeItem> m_conversionReferenceList = new List<CustomizableLogicConversionFunctionCodeItem>();
        #endregion

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CustomizableLogicConversionFunctionCodeGroup() {
            // 演算式
            m_calculationCoefficientKaMantissa = new CustomizableLogicConversionFunctionCodeItem(
                0, CustomizableLogicResources.FunctionCode_CalculationCoefficientKaMantissa);
            m_calculationCoefficientKaExponential = new CustomizableLogicConversionFunctionCodeItem(
                0, CustomizableLogicResources.FunctionCode_CalculationCoefficientKaExponential);
            m_calculationCoefficientKbMantissa = new CustomizableLogicConversionFunctionCodeItem(
                0, CustomizableLogicResources.FunctionCode_CalculationCoefficientKbMantissa);
            m_calculationCoefficientKbExponential = new CustomizableLogicConversionFunctionCodeItem(
                0, CustomizableLogicResources.FunctionCode_CalculationCoefficientKbExponential);
            m_calculationCoefficientKcMantissa = new CustomizableLogicConversionFunctionCodeItem(
                0, CustomizableLogicResources.FunctionCode_CalculationCoefficientKcMantissa);
            m_calculationCoefficientKcExponential = new CustomizableLogicConversionFunctionCodeItem(
                0, CustomizableLogicResources.FunctionCode_CalculationCoefficientKcExponential);

            // The list entries are the same objects as the fields above. A value stored by index,
            // as SetMonitorFunctionCodeList does, is therefore the one WriteXmlElement later
            // writes through the field.
            m_conversionFactorList.Add(m_calculationCoefficientKaMantissa);
            m_conversionFactorList.Add(m_calculationCoefficientKaExponential);
            m_conversionFactorList.Add(m_calculationCoefficientKbMantissa);
            m_conversionFactorList.Add(m_calculationCoefficientKbExponential);
            m_conversionFactorList.Add(m_calculationCoefficientKcMantissa);
            m_conversionFactorList.Add(m_calculationCoefficientKcExponential);

            // 入力補正
            m_conversionPointX1 = new CustomizableLogicConversionFunctionCodeItem(
                0, CustomizableLogicResources.FunctionCode_ConversionPointX1);
            m_conversionPointY1 = new CustomizableLogicConversionFunctionCodeItem(
                0, CustomizableLogicResources.FunctionCode_ConversionPointY1);
            m_conversionPointX2 = new CustomizableLogicConversionFunctionCodeItem(
                0, CustomizableLogicResources.FunctionCode_ConversionPointX2);
            m_conversionPointY2 = new CustomizableLogicConversionFunctionCodeItem(
                0, CustomizableLogicResources.FunctionCode_ConversionPointY2);
            m_conversionPointX3 = new CustomizableLogicConversionFunctionCodeItem(
                0, CustomizableLogicResources.FunctionCode_ConversionPointX3);
            m_conversionPointY3 = new CustomizableLogicConversionFunctionCodeItem(
                0, CustomizableLogicResources.FunctionCode_ConversionPointY3);

            // Same order as the X1 to Y3 tags; Copy relies on both groups having built this list
            // in the same order.
            m_conversionReferenceList.Add(m_conversionPointX1);
            m_conversionReferenceList.Add(m_conversionPointY1);
            m_conversionReferenceList.Add(m_conversionPointX2);
            m_conversionReferenceList.Add(m_conversionPointY2);
            m_conversionReferenceList.Add(m_conversionPointX3);
            m_conversionReferenceList.Add(m_conversionPointY3);

            // Built with 1 rather than 0, and with the tag constant instead of a resource string
            // as its second argument. It is kept out of both lists, so InputComplete ignores it,
            // it is never requested from the drive, and CopyFrom copies it on its own.
            m_automaticCalculation = new CustomizableLogicConversionFunctionCodeItem(
                1, strAutomaticCalculation);
        }

        /// <summary>
        /// 入力完了　true:入力完了、false:未入力項目あり
        /// </summary>
        public bool InputComplete
        {
            // True only when every item of both lists reports InputComplete; the && skips the
            // reference list once a coefficient is incomplete. The enable flag and the automatic
            // calculation item play no part.
            get
            {
                // 対象項目全て入力済みならtrue
                return IsInputComplete(m_conversionFactorList)
                    && IsInputComplete(m_conversionReferenceList);
            }
        }


        /// <summary>
        /// 変換入力1のファンクションコードのリストを返す
        /// </summary>
        /// <returns></returns>
        public List<CustomizableLogicConversionFunctionCodeItem> GetConversionFactorList()
        {
            // Returns the live list, not a copy. Adding, removing or reordering entries changes
            // what Copy, InputComplete and SetMonitorFunctionCodeList see.
            return m_conversionFactorList;
        }

        /// <summary>
        /// 変換入力2のファンクションコードのリストを返す
        /// </summary>
        /// <returns></returns>
        public List<CustomizableLogicConversionFunctionCodeItem> GetConversionReferenceList()
        {
            // Also the live list, so the same caution applies as for the coefficient list.
            return m_conversionReferenceList;
        }

        /// <summary>
        /// 完了チェックの状態を変更する（編集画面内の状態のみ）
        /// </summary>
        /// <param name="bType"></param>
        public void SetCheckCompletion(bool bType)
        {
            // Sets the flag that GetConversionType returns. The same flag decides whether
            // GetDisplayFunctionCodeList returns any codes, and WriteXmlElement saves it under
            // ConversionType.
            m_bConversionType = bType;
        }

        /// <summary>
        /// 有効化の状態を返す（編集画面内の状態）
        /// </summary>
        /// <returns></returns>
        public bool GetConversionType()
        {
            return m_bConversionType;
        }

        /// <summary>
        /// 演算式ファンクションコードを返す
        /// </summary>
        /// <returns></returns>
        public CustomizableLogicConversionFunctionCodeItem GetAutomaticCalculationItem()
        {
            // Returns the held instance, so changes made through it are what CopyFrom and
            // WriteXmlElement see.
            return m_automaticCalculation;
        }

        /// <summary>
        /// コピー
        /// </summary>
        /// <param name="source">コピー元</param>
        public void CopyFrom(CustomizableLogicConversionFunctionCodeGroup source) {
            // Values are copied into this group's existing items instead of replacing them, so
            // lists and items already handed out by the getters stay in step. A null source throws
            // at this first access.
            m_bConversionType = source.m_bConversionType;

            // Copied separately because this item is in neither list.
            m_automaticCalculation.CopyFrom(source.m_automaticCalculation);

            //変換入力
            Copy(this.m_conversionFactorList, source.m_conversionFactorList);

            //入力補正
            Copy(this.m_conversionReferenceList, source.m_conversionReferenceList);
        }

        /// <summary>
        /// CustomizableLogicMonitorFunctionCodeManagerにファンクションコードを登録する
        /// </summary>
        /// <param name="monitorFuncCodeMng"></param>
        public void CollectNecessaryReadFunctionCode(CustomizableLogicMonitorFunctionCodeManager monitorFuncCodeMng) {
            // Nothing is registered while the enable flag is off, because the list is then empty.
            foreach (var funcCode in GetDisplayFunctionCodeList()) {
                monitorFuncCodeMng.Regist(funcCode);
            }
        }

        /// <summary>
        /// インバータから取得すべきファンクションコードのリストを返す
        /// </summary>
        /// <returns></returns>
        public List<string> GetDisplayFunctionCodeList() {
            List<string> funcCodeList = new List<string>();
            // Only the coefficient codes are listed, in list order. Example: with the flag on the
            // result has six codes, Ka mantissa first; with it off the result is empty. Reference
            // points and the automatic calculation item are never included.
            if (m_bConversionType) {
                foreach (var item in m_conversionFactorList) {
                    funcCodeList.Add(item.FunctionCode);
                }
            }
            return funcCodeList;
        }

        /// <summary>
        /// モニタリングファンクションコードリストをセット
        /// </summary>
        /// <param name="funcCodeList"></param>
        public void SetMonitorFunctionCodeList(PrdParaMonFuncList funcCodeList) {
            // Values are matched by position, so the drive list must be in the order
            // GetDisplayFunctionCodeList produced. Example: a list of six puts entry 0 into Ka
            // mantissa and entry 5 into Kc exponent. Null, or a list of any other length such as
            // five, changes no value.
            if (funcCodeList != null && funcCodeList.Count == m_conversionFactorList.Count) {
                for (int i = 0; i < m_conversionFactorList.Count; i++) {
                    SetMonitorFunctionCode(m_conversionFactorList[i], funcCodeList[i]);
                }
            } else {
                // Previous values are kept; only the read-from-drive mark is cleared on all six
                // items.
                foreach (var item in m_conversionFactorList) {
                    item.ReadFromInverter = false;
                }
            }
        }

        /// <summary>
        /// XMLファイルへ出力
        /// </summary>
        /// <param name="xmlWriter"></param>
        public void WriteXmlElement(XmlWriter xmlWriter)
        {
            // 変換入力の有効化
            xmlWriter.WriteElementString(XML_TAG_CONVERSION_TYPE, this.m_bConversionType.ToString());

            // 計算係数
            xmlWriter.WriteElementString(XML_TAG_CALCULATION_KA_MANTISSA, this.m_calculationCoefficientKaMantissa.Value.ToString());
            // Elements go out as enable flag, then six coefficients, six points and finally the
            // automatic calculation item. ReadXmlElement matches each element by name, so this
            // order does not matter when the file is read back here.
            xmlWriter.WriteElementString(XML_TAG_CALCULATION_KA_EXPONENTIAL, this.m_calculationCoefficientKaExponential.Value.ToString());
            xmlWriter.WriteElementString(XML_TAG_CALCULATION_KB_MANTISSA, this.m_calculationCoefficientKbMantissa.Value.ToString());
            xmlWriter.WriteElementString(XML_TAG_CALCULATION_KB_EXPONENTIAL, this.m_calculationCoefficientKbExponential.Value.ToString());
            xmlWriter.WriteElementString(XML_TAG_CALCULATION_KC_MANTISSA, this.m_calculationCoefficientKcMantissa.Value.ToString());
            xmlWriter.WriteElementString(XML_TAG_CALCULATION_KC_EXPONENTIAL, this.m_calculationCoefficientKcExponential.Value.ToString());

            // 入力補正
            xmlWriter.WriteElementString(XML_TAG_CONVERSION_POINT_X1, this.m_conversionPointX1.Value.ToString());
            xmlWriter.WriteElementString(XML_TAG_CONVERSION_POINT_Y1, this.m_conversionPointY1.Value.ToString());
            xmlWriter.WriteElementString(XML_TAG_CONVERSION_POINT_X2, this.m_conversionPointX2.Value.ToString());
            xmlWriter.WriteElementString(XML_TAG_CONVERSION_POINT_Y2, this.m_conversionPointY2.Value.ToString());
            xmlWriter.WriteElementString(XML_TAG_CONVERSION_POINT_X3, this.m_conversionPointX3.Value.ToString());
            xmlWriter.WriteElementString(XML_TAG_CONVERSION_POINT_Y3, this.m_conversionPointY3.Value.ToString());

            // 演算式
            xmlWriter.WriteElementString(XML_TAG_CONVERSION_AUTOMATIC_CALCULATION, this.m_automaticCalculation.Value.ToString());
        }

        /// <summary>
        /// XMLファイルから読み込み
        /// </summary>
        /// <param name="xmlReader"></param>
        /// <returns></returns>
        public bool ReadXmlElement(XmlReader xmlReader)
        {
            // Stays true for every known tag; only the default branch sets it to false.
            bool bResult = true;

            // Expects the reader to sit on a start element. For a known tag, ReadElementString
            // reads the text and moves the reader past the element, so the caller must not advance
            // again after true. An element with child elements makes ReadElementString throw. For
            // an unknown tag nothing is read and the reader stays on the element.
            switch (xmlReader.Name)
            {
            case XML_TAG_CONVERSION_TYPE:
                // Reading the flag here changes what GetDisplayFunctionCodeList returns from then
                // on.
                this.m_bConversionType = ConversionFunc.toBool(xmlReader.ReadElementString(), false);
                break;
            case XML_TAG_CALCULATION_KA_MANTISSA:
                // Each coefficient and point tag only sets the matching item's Value;
                // ReadFromInverter is left as it was.
                this.m_calculationCoefficientKaMantissa.Value = ConversionFunc.toDouble(xmlReader.ReadElementString(), 0);
                break;
            case XML_TAG_CALCULATION_KA_EXPONENTIAL:
                this.m_calculationCoefficientKaExponential.Value = ConversionFunc.toDouble(xmlReader.ReadElementString(), 0);
                break;
            case XML_TAG_CALCULATION_KB_MANTISSA:
                this.m_calculationCoefficientKbMantissa.Value = ConversionFunc.toDouble(xmlReader.ReadElementString(), 0);
                break;
            case XML_TAG_CALCULATION_KB_EXPONENTIAL:
                this.m_calculationCoefficientKbExponential.Value = ConversionFunc.toDouble(xmlReader.ReadElementString(), 0);
                break;
            case XML_TAG_CALCULATION_KC_MANTISSA:
                this.m_calculationCoefficientKcMantissa.Value = ConversionFunc.toDouble(xmlReader.ReadElementString(), 0);
                break;
            case XML_TAG_CALCULATION_KC_EXPONENTIAL:
                this.m_calculationCoefficientKcExponential.Value = ConversionFunc.toDouble(xmlReader.ReadElementString(), 0);
                break;

            case XML_TAG_CONVERSION_POINT_X1:
                this.m_conversionPointX1.Value = ConversionFunc.toDouble(xmlReader.ReadElementString(), 0);
                break;
            case XML_TAG_CONVERSION_POINT_Y1:
                this.m_conversionPointY1.Value = ConversionFunc.toDouble(xmlReader.ReadElementString(), 0);
                break;
            case XML_TAG_CONVERSION_POINT_X2:
                this.m_conversionPointX2.Value = ConversionFunc.toDouble(xmlReader.ReadElementString(), 0);
                break;
            case XML_TAG_CONVERSION_POINT_Y2:
                this.m_conversionPointY2.Value = ConversionFunc.toDouble(xmlReader.ReadElementString(), 0);
                break;
            case XML_TAG_CONVERSION_POINT_X3:
                this.m_conversionPointX3.Value = ConversionFunc.toDouble(xmlReader.ReadElementString(), 0);
                break;
            case XML_TAG_CONVERSION_POINT_Y3:
                this.m_conversionPointY3.Value = ConversionFunc.toDouble(xmlReader.ReadElementString(), 0);
                break;

            case XML_TAG_CONVERSION_AUTOMATIC_CALCULATION:
                // The automatic calculation item is restored here, although no list holds it.
                this.m_automaticCalculation.Value = ConversionFunc.toDouble(xmlReader.ReadElementString(), 0);
                break;

            default:
                bResult = false;
                break;
            }

            return bResult;
        }

        /// <summary>
        /// ファンクションコードリストをコピーする
        /// </summary>
        /// <param name="destinationList"></param>
        /// <param name="sourceList"></param>
        private static void Copy(List<CustomizableLogicConversionFunctionCodeItem> destinationList, List<CustomizableLogicConversionFunctionCodeItem> sourceList) {
            // Entries are copied only when both lists have the same length; otherwise nothing is
            // copied and no error is raised. Two groups built by this constructor both hold six
            // entries per list.
            if (destinationList.Count == sourceList.Count) {
                for (int i = 0; i < destinationList.Count; i++) {
                    // Pairing is by index, so both lists must keep the constructor's order for
                    // each value to reach its own item.
                    destinationList[i].CopyFrom(sourceList[i]);
                }
            }
        }
        /// <summary>
        /// ファンクションコードアイテムにモニタリングファンクションコードをセットする
        /// </summary>
        /// <param name="item"></param>
        /// <param name="funcCode"></param>
        private static void SetMonitorFunctionCode(CustomizableLogicConversionFunctionCodeItem item, PrdParaFuncCode funcCode) {
            // Takes the raw value of the code read from the drive and turns it into the item's
            // value through the item's DataFormat. This is the only place in this class that sets
            // ReadFromInverter to true.
            item.Value = PrdAdaptor.ToDouble(funcCode.Value, item.DataFormat);
            item.ReadFromInverter = true;
        }

        /// <summary>
        /// リストに入力必須項目が未入力のものがないかチェックする
        /// </summary>
        /// <param name="list"></param>
        /// <returns></returns>
        private static bool IsInputComplete(List<CustomizableLogicConversionFunctionCodeItem> list)
        {
            // Returns false at the first incomplete item; an empty list counts as complete.
            foreach (CustomizableLogicConversionFunctionCodeItem item in list)
            {
                if (!item.InputComplete)
                {
                    return false;
                }
            }
            return true;
        }
    }
}
