/*
 * Holds one step-function parameter read from XML, whose element names are built from a prefix
 * passed to the constructor; for example, U04 gives U04Enable, U04Name and so on. The owning
 * reader offers each element to ReadXmlElement, which stores the value if the tag belongs to this
 * parameter and reports whether it did. The getters then derive display data: the name without its
 * bracketed range, the decimal places with a fallback based on the data format, and the monitor
 * visibility and caption.
 */
using System;
using System.Xml;
using ALRIRIO.Properties;

namespace ALRIRIO
{
    public class CustomizableLogicStepFunctionParameter
    {
        #region 定数
        /// <summary>
        /// Each format puts the function code in front, so one class serves every parameter prefix.
        /// </summary>
        private const string XML_TAG_ENABLE_FORMAT = "{0}Enable";
        private const string XML_TAG_NAME_FORMAT = "{0}Name";
        private const string XML_TAG_UPPER_LIMIT_FORMAT = "{0}UpperLimit";
        private const string XML_TAG_LOWER_LIMIT_FORMAT = "{0}LowerLimit";
        private const string XML_TAG_DATA_FORMAT_FORMAT = "{0}DataFormat";
        private const string XML_TAG_DECIMAL_PLACES_FORMAT = "{0}DecimalPlaces";
        private const string XML_TAG_MONITOR_VISIBLE_FORMAT = "{0}MonitorVisible";
        private const string XML_TAG_MONITOR_CAPTION_FORMAT = "{0}MonitorCaption";
        #endregion

        #region フィールド
        private bool m_bEnabled = false;
        private string m_strName = string.Empty;
        private double m_dUpperLimit = 0;
        private double m_dLowerLimit = 0;
        private ushort m_usDataFormat = (ushort)0;
        /// <summary>
        /// -32768, the smallest short, marks the decimal places as not given; GetDecimalPlaces then
        /// falls back to the data format.
        /// </summary>
        private short m_sDecimalPlaces = -32768;
        /// <summary>
        /// Monitor display is on unless the XML turns it off, but IsMonitorVisible also requires
        /// Enabled.
        /// </summary>
        private bool m_bMonitorVisible = true;
        private string m_strMonitorCaption = string.Empty;
        #endregion

        /// <summary>
        /// 使用するかどうか
        /// </summary>
        public bool Enabled { get { return m_bEnabled; } }
        /// <summary>
        /// 名称
        /// </summary>
        public string Name { get { return m_strName; } }
        /// <summary>
        /// 名称(範囲除く)
        /// </summary>
        public string NameWithoutRange
        {
            get
            {
                // Removes everything from the first opening bracket to the last closing bracket,
                // both included. For "Gain(0-100)", index1 is 4 and index2 is 10, so 7 characters
                // go and "Gain" remains. With no brackets both indexes are -1 and the name is
                // returned unchanged.
                string strName = this.Name;
                int index1 = this.Name.IndexOf("(");
                int index2 = this.Name.LastIndexOf(")");
                if(index1 >= 0 && index1 < index2)
                {
                    strName = this.Name.Remove(index1, (index2 - index1 + 1));
                }
                return strName;
            }
        }
        /// <summary>
        /// 上限値
        /// </summary>
        public double UpperLimit { get { return m_dUpperLimit; } }
        /// <summary>
        /// 下限値
        /// </summary>
        public double LowerLimit { get { return m_dLowerLimit; } }
        /// <summary>
        /// 表示フォーマット
        /// </summary>
        public ushort DataFormat { get { return m_usDataFormat; } }
        /// <summary>
        /// 小数点以下桁数
        /// </summary>
        public short DecimalPlaces { get { return m_sDecimalPlaces; } }
        /// <summary>
        /// XmlTag(使用するかどうか)
        /// </summary>
        private string XmlTag_Enabled = string.Empty;
        /// <summary>
        /// XmlTag(名称)
        /// </summary>
        private string XmlTag_Name = string.Empty;
        /// <summary>
        /// XmlTag(上限値)
        /// </summary>
        private string XmlTag_UpperLimit = string.Empty;
        /// <summary>
        /// XmlTag(下限値)
        /// </summary>
        private string XmlTag_LowerLimit = string.Empty;
        /// <summary>
        /// XmlTag(表示フォーマット)
        /// </summary>
        private string XmlTag_DataFormat = string.Empty;
        /// <summary>
        /// XmlTag(小数点以下桁数)
        /// </summary>
        private string XmlTag_DecimalPlaces = string.Empty;
        /// <summary>
        /// XmlTag(データモニタ表示)
        /// </summary>
        private string XmlTag_MonitorVisible = string.Empty;
        /// <summary>
        /// XmlTag(データモニタキャプション)
        /// </summary>
        private string XmlTag_MonitorCaption = string.Empty;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="strFuncCode">機能コード</param>
        public CustomizableLogicStepFunctionParameter(string strFuncCode)
        {
            // Tag names are fixed once here, so ReadXmlElement only has to compare names.
            this.XmlTag_Enabled = string.Format(XML_TAG_ENABLE_FORMAT, strFuncCode);
            this.XmlTag_Name = string.Format(XML_TAG_NAME_FORMAT, strFuncCode);
            this.XmlTag_UpperLimit = string.Format(XML_TAG_UPPER_LIMIT_FORMAT, strFuncCode);
            this.XmlTag_LowerLimit = string.Format(XML_TAG_LOWER_LIMIT_FORMAT, strFuncCode);
            this.XmlTag_DataFormat = string.Format(XML_TAG_DATA_FORMAT_FORMAT, strFuncCode);
            this.XmlTag_DecimalPlaces = string.Format(XML_TAG_DECIMAL_PLACES_FORMAT, strFuncCode);
            this.XmlTag_MonitorVisible = string.Format(XML_TAG_MONITOR_VISIBLE_FORMAT, strFuncCode);
            this.XmlTag_MonitorCaption = string.Format(XML_TAG_MONITOR_CAPTION_FORMAT, strFuncCode);
        }

        /// <summary>
        /// XMLの要素を読み込む
        /// </summary>
        /// <param name="xmlReader">XMLリーダ</param>
        /// <returns>読み込んだタグがこのパラメータに関するタグであればtrue</returns>
        public bool ReadXmlElement(XmlReader xmlReader)
        {
            // Returns false for a tag that is none of this parameter's elements, without reading
            // it, so the caller can offer the tag elsewhere.
            bool bRet = true;
            if (xmlReader.Name == XmlTag_Enabled)
            {
                // Each value that fails to parse falls back to the same default as its field; the
                // name and caption are taken as read.
                this.m_bEnabled = ConversionFunc.toBool(xmlReader.ReadElementString(), false);
            }
            else if (xmlReader.Name == XmlTag_Name)
            {
                this.m_strName = xmlReader.ReadElementString();
            }
            else if (xmlReader.Name == XmlTag_UpperLimit)
            {
                this.m_dUpperLimit = ConversionFunc.toDouble(xmlReader.ReadElementString(), 0);
            }
            else if (xmlReader.Name == XmlTag_LowerLimit)
            {
                this.m_dLowerLimit = ConversionFunc.toDouble(xmlReader.ReadElementString(), 0);
            }
            else if (xmlReader.Name == XmlTag_DataFormat)
            {
                this.m_usDataFormat = ConversionFunc.parse<ushort>(xmlReader.ReadElementString(), 0);
            }
            else if (xmlReader.Name == XmlTag_DecimalPlaces)
            {
                // A missing or unparsable value keeps the -32768 marker, so the fallback in
                // GetDecimalPlaces applies.
                this.m_sDecimalPlaces = ConversionFunc.parse<short>(xmlReader.ReadElementString(), -32768);
            }
            else if (xmlReader.Name == XmlTag_MonitorVisible)
            {
                this.m_bMonitorVisible = ConversionFunc.toBool(xmlReader.ReadElementString(), true);
            }
            else if (xmlReader.Name == XmlTag_MonitorCaption)
            {
                this.m_strMonitorCaption = xmlReader.ReadElementString();
            }
            else
            {
                bRet = false;
            }
            return bRet;
        }

        /// <summary>
        /// 小数点以下桁数を取得する
        /// </summary>
        /// <returns>小数点以下桁数</returns>
        public int GetDecimalPlaces()
        {
            int nDecimalPlaces = 0;
            // Zero or more is an explicit count from the XML; any negative value, including the
            // marker, defers to PrdAdaptor.GetDecimalPoint with this parameter's data format.
            if (this.m_sDecimalPlaces >= 0)
            {
                nDecimalPlaces = this.m_sDecimalPlaces;
            }
            else
            {
                nDecimalPlaces = PrdAdaptor.GetDecimalPoint(0, this.m_usDataFormat, 0);
            }
            return nDecimalPlaces;
        }

        /// <summary>
        /// モニタ表示の設定が有効かどうかを確認する
        /// </summary>
        /// <returns>有効であればtrue</returns>
        public bool IsMonitorVisible()
        {
            // A disabled parameter is never shown on the monitor, whatever MonitorVisible says.
            return this.m_bEnabled && this.m_bMonitorVisible;
        }

        /// <summary>
        /// モニタに表示するキャプションを取得する
        /// </summary>
        /// <returns>キャプション</returns>
        public string GetMonitorCaption()
        {
            // キャプションが指定されていなければ範囲を除いた名称を返す
            if (string.IsNullOrEmpty(this.m_strMonitorCaption))
            {
                // For example, with no caption and the name "Gain(0-100)", the result is "Gain".
                return this.NameWithoutRange;
            }
            else
            {
                return this.m_strMonitorCaption;
            }
        }
    }
}
