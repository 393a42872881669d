/*
 * Holds one digital signal of a user monitor waveform setting: a file number and bit position
 * added to the step, name and function code of CstmzRtmWaveSignal. Writing emits the base elements
 * first and then FileNo and BitPosi. Reading matches each element by name and passes any other
 * name to the base class. Its element name "Digital" is what CstmzRtmWaveDigitalList looks for
 * when it reads items.
 */
using System.Xml;


    // ユーザーモニタ波形設定デジタルクラス
    public class CstmzRtmWaveDigital : CstmzRtmWaveSignal
    {
        // デジタル種別
        public const string XML_TAG_DIGITAL = "Digital";

        // 設定項目タグ
        public const string XML_TAG_FILE_NO = "FileNo";
        public const string XML_TAG_BIT_POSI = "BitPosi";

        //////////////////////////////////////////////////
        // メンバ変数
        //////////////////////////////////////////////////
        // インデックス番号
        private byte m_byFileNo;
        // ビット位置
        private byte m_byBitPosi;

        //////////////////////////////////////////////////
        // コンストラクタ
        //////////////////////////////////////////////////
        public CstmzRtmWaveDigital()
        {
            m_byFileNo = 0;
            m_byBitPosi = 0;
        }

        //////////////////////////////////////////////////
        // メンバ関数(子クラスで必要に応じて Override)
        //////////////////////////////////////////////////
        // プロパティアクセス
        public byte FileNo
        {
            get { return m_byFileNo; }
            set { m_byFileNo = value; }
        }
        public byte BitPosi
        {
            get { return m_byBitPosi; }
            set { m_byBitPosi = value; }
        }
        
        //
        // Protectedメンバ関数
        //
        // XML各要素の出力
        protected override void WriteXmlElement(XmlWriter xmlWriter)
        {
            // 基底クラスの処理
            base.WriteXmlElement(xmlWriter);

            // インデックス番号
            xmlWriter.WriteElementString(XML_TAG_FILE_NO, m_byFileNo.ToString());

            // ビット位置
            xmlWriter.WriteElementString(XML_TAG_BIT_POSI, m_byBitPosi.ToString());
        }

        // XML各要素の読み込み
        protected override void ReadXmlElement(XmlReader xmlReader)
        {
            // ローカル関数
            if (xmlReader.Name == XML_TAG_FILE_NO)
            {
                // ReadElementString consumes the element; text outside 0 to 255 or non-numeric
                // text leaves the field 0.
                byte.TryParse(xmlReader.ReadElementString(), out m_byFileNo);
            }
            else if (xmlReader.Name == XML_TAG_BIT_POSI)
            {
                byte.TryParse(xmlReader.ReadElementString(), out m_byBitPosi);
            }
            else
            {
                base.ReadXmlElement(xmlReader);
            }
        }

        // XMLタグ文字列
        protected override string XmlTag { get { return XML_TAG_DIGITAL; } }
    }
