/*
 * Holds one analog channel of a user monitor waveform setting. It adds the per-step index, raw
 * data format, unit, sign, trigger bounds, sampling, formula text, and bit mask and shift to the
 * step, name and function code of CstmzRtmWaveSignal. Writing emits these after the base class
 * elements; reading matches them by element name and passes unknown names to the base class.
 * CompareTo sorts by step number, then index, then function code, which puts a step's channels
 * next to each other as CstmzRtmWaveAnalogList.RenumberIndex expects. The element name "Analog"
 * must equal that list's ChildXmlTag for channels to be read back.
 */
using System;
using System.Xml;


    // ユーザーモニタ波形設定アナログクラス
    public class CstmzRtmWaveAnalog : CstmzRtmWaveSignal, IComparable<CstmzRtmWaveAnalog>
    {
        // XMLタグ文字列(子クラス毎にOverride)
        protected override string XmlTag { get { return XML_TAG_ANALOG; } }
        // アナログ種別
        public const string XML_TAG_ANALOG = "Analog";
        // 設定項目タグ
        public const string XML_TAG_INDEX = "Index";
        /// <summary>
        /// These strings are the element names in saved XML; changing one stops older files' values
        /// from being read into that field.
        /// </summary>
        public const string XML_TAG_DATA_FORMAT = "DataFormat";
        public const string XML_TAG_UNIT_NAME = "UnitName";
        public const string XML_TAG_SIGN = "Sign";
        public const string XML_TAG_MIN_TRG_VAL = "MinTrgVal";
        public const string XML_TAG_MAX_TRG_VAL = "MaxTrgVal";
        public const string XML_TAG_SAMPLING = "Sampling";
        public const string XML_TAG_CONVERSION_FORMULA = "ConversionFormula";
        public const string XML_TAG_BIT_MASK = "BitMask";
        public const string XML_TAG_BIT_SHIFT = "BitShift";
        
        //////////////////////////////////////////////////
        // メンバ変数
        //////////////////////////////////////////////////
        // アナログインデックス番号
        private int m_nIndex;
        // 生データのデータフォーマット
        private ushort m_usDataFormat;
        // 生データの単位記号
        private string m_strUnitName;
        // 生データの符号Sign
        private byte m_bySign;
        // トリガ値・最小値
        private float m_fMinTrgVal;
        // トリガ値・最大値
        private float m_fMaxTrgVal;
        // サンプリング
        private byte m_bySampling;
        // 計算式
        private string m_strConversionFormula;
        // データマスク
        private ushort m_usBitMask;
        // シフト量
        private sbyte m_szBitShift;

        //////////////////////////////////////////////////
        // コンストラクタ
        //////////////////////////////////////////////////
        public CstmzRtmWaveAnalog()
        {
            m_nIndex = 0;
            m_usDataFormat = 0;
            m_strUnitName = string.Empty;
            m_bySign = 0;
            m_fMinTrgVal = 0;
            m_fMaxTrgVal = 0;
            // These defaults remain for any element missing from the XML: sampling 1, a mask with
            // all 16 bits set, and shift 0.
            m_bySampling = 1;
            m_strConversionFormula = string.Empty;
            m_usBitMask = 0xFFFF;
            m_szBitShift = 0;
        }

        //////////////////////////////////////////////////
        // メンバ関数(子クラスで必要に応じて Override)
        //////////////////////////////////////////////////
        // Sortメソッドで使用する比較メソッド
        // ※IComparable<CstmzRtmWaveAnalog>より継承
        public virtual int CompareTo(CstmzRtmWaveAnalog other)
        {
            // CompareStepNo returns 1 for a null other, so the code never dereferences it below.
            int nCompare = CompareStepNo(other);
            if (nCompare == 0)
            {
                // ステップNoが同じの場合は、アナログIndexを比較
                nCompare = m_nIndex.CompareTo(other.m_nIndex);
                if (nCompare == 0)
                {
                    // さらにファンクションコードがあれば同じIndexを含めて比較
                    nCompare = PrdParaFuncCode.CompareFuncCode(
                        GetFncCode(), other.GetFncCode());
                }
            }
            return nCompare;
        }

        // 変換式を作る
        public static string MakeConversionFormula(int nDecimalPoint)
        {
            // 変換式
            string strConversionFormula = string.Format(
                "1/{0}:{1}", Math.Pow(10.0f, (double)nDecimalPoint), nDecimalPoint);
            // For 2 decimals this gives "1/100:2", which ConversionFormula.Set reads as multiply
            // by 1, divide by 100, two decimals; 0 gives "1/1:0".
            return strConversionFormula;
        }

        // プロパティアクセス
        public int Index
        {
            get { return m_nIndex; }
            set { m_nIndex = value; }
        }
        public ushort DataFormat
        {
            get { return m_usDataFormat; }
            set { m_usDataFormat = value; }
        }
        public string UnitName
        {
            get { return m_strUnitName; }
            set { m_strUnitName = value; }
        }
        public byte Sign
        {
            get { return m_bySign; }
            set { m_bySign = value; }
        }
        public float MinTrgVal
        {
            get { return m_fMinTrgVal; }
            set { m_fMinTrgVal = value; }
        }
        public float MaxTrgVal
        {
            get { return m_fMaxTrgVal; }
            set { m_fMaxTrgVal = value; }
        }
        public byte Sampling
        {
            get { return m_bySampling; }
            set { m_bySampling = value; }
        }
        public string ConversionFormula
        {
            get { return m_strConversionFormula; }
            set { m_strConversionFormula = value; }
        }
        public ushort BitMask
        {
            get { return m_usBitMask; }
            set { m_usBitMask = value; }
        }
        public sbyte BitShift
        {
            get { return m_szBitShift; }
            set { m_szBitShift = value; }
        }
        
        //
        // Protectedメンバ関数
        //
        // XML各要素の出力
        protected override void WriteXmlElement(XmlWriter xmlWriter)
        {
            // 基底クラスの処理
            base.WriteXmlElement(xmlWriter);

            // アナログインデックス番号
            xmlWriter.WriteElementString(XML_TAG_INDEX, m_nIndex.ToString());

            // 生データのデータフォーマット
            xmlWriter.WriteElementString(XML_TAG_DATA_FORMAT, m_usDataFormat.ToString());

            // 生データの単位記号
            xmlWriter.WriteElementString(XML_TAG_UNIT_NAME, m_strUnitName);

            // 生データの符号
            xmlWriter.WriteElementString(XML_TAG_SIGN, m_bySign.ToString());

            // トリガ値・最小値
            xmlWriter.WriteElementString(XML_TAG_MIN_TRG_VAL, m_fMinTrgVal.ToString());

            // トリガ値・最大値
            xmlWriter.WriteElementString(XML_TAG_MAX_TRG_VAL, m_fMaxTrgVal.ToString());

            // サンプリング
            xmlWriter.WriteElementString(XML_TAG_SAMPLING, m_bySampling.ToString());

            // 計算式
            xmlWriter.WriteElementString(XML_TAG_CONVERSION_FORMULA, m_strConversionFormula);

            // ビットマスク
            xmlWriter.WriteElementString(XML_TAG_BIT_MASK, m_usBitMask.ToString());

            // ビットシフト
            xmlWriter.WriteElementString(XML_TAG_BIT_SHIFT, m_szBitShift.ToString());
        }

        // XML各要素の読み込み
        protected override void ReadXmlElement(XmlReader xmlReader)
        {
            // ローカル関数
            if (xmlReader.Name == XML_TAG_INDEX)
            {
                // Each branch consumes its element with ReadElementString; when TryParse fails the
                // field is set to 0.
                int.TryParse(xmlReader.ReadElementString(), out m_nIndex);
            }
            else if (xmlReader.Name == XML_TAG_DATA_FORMAT)
            {
                ushort.TryParse(xmlReader.ReadElementString(), out m_usDataFormat);
            }
            else if (xmlReader.Name == XML_TAG_UNIT_NAME)
            {
                m_strUnitName = xmlReader.ReadElementString();
            }
            else if (xmlReader.Name == XML_TAG_SIGN)
            {
                byte.TryParse(xmlReader.ReadElementString(), out m_bySign);
            }
            else if (xmlReader.Name == XML_TAG_MIN_TRG_VAL)
            {
                // Float parsing here and float.ToString on write both use the current culture, so
                // the value reads back only where the number format matches.
                float.TryParse(xmlReader.ReadElementString(), out m_fMinTrgVal);
            }
            else if (xmlReader.Name == XML_TAG_MAX_TRG_VAL)
            {
                float.TryParse(xmlReader.ReadElementString(), out m_fMaxTrgVal);
            }
            else if (xmlReader.Name == XML_TAG_SAMPLING)
            {
                byte.TryParse(xmlReader.ReadElementString(), out m_bySampling);
            }
            else if (xmlReader.Name == XML_TAG_CONVERSION_FORMULA)
            {
                m_strConversionFormula = xmlReader.ReadElementString();
            }
            else if (xmlReader.Name == XML_TAG_BIT_MASK)
            {
                // Unreadable mask text therefore yields 0 rather than the 0xFFFF default.
                ushort.TryParse(xmlReader.ReadElementString(), out m_usBitMask);
            }
            else if (xmlReader.Name == XML_TAG_BIT_SHIFT)
            {
                sbyte.TryParse(xmlReader.ReadElementString(), out m_szBitShift);
            }
            else
            {
                // Names not handled here fall through to CstmzRtmWaveSignal and then to
                // CstmzRtmWaveItem.
                base.ReadXmlElement(xmlReader);
            }
        }
    }
