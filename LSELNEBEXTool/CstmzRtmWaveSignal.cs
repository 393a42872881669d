/*
 * Adds a function code, held as separate kind and number strings, to the step and name of analog
 * and digital signals. SetFncCode splits a code through PrdParaFuncCode.ParseFuncCode and
 * GetFncCode joins the parts back. The XML hooks write FncKind and FncNo after the base elements
 * and pass names they don't handle to CstmzRtmWaveItem.
 */
using System.Xml;


    // ユーザーモニタ波形設定信号共通部クラス
    public abstract class CstmzRtmWaveSignal : CstmzRtmWaveItem
    {
        // 設定項目タグ
        public const string XML_TAG_FNC_KIND = "FncKind";
        public const string XML_TAG_FNC_NO = "FncNo";

        //////////////////////////////////////////////////
        // メンバ変数
        //////////////////////////////////////////////////
        // ファンクション種別(RRF2等)
        protected string m_strFncKind = string.Empty;
        // ファンクション番号
        protected string m_strFncNo = string.Empty;

        //////////////////////////////////////////////////
        // メンバ関数(子クラスで必要に応じて Override)
        //////////////////////////////////////////////////
        // ファンクションコードの設定
        public bool SetFncCode(string strFncCode)
        {
            // Returns the parser's result; both fields are passed by reference.
            return PrdParaFuncCode.ParseFuncCode(strFncCode, ref m_strFncKind, ref m_strFncNo);
        }

        // ファンクションコードの取得
        public string GetFncCode()
        {
            string strFncCode;

            // Both parts must be non-empty: kind "RRF2" with number "8" gives "RRF28", while an
            // empty number gives an empty code.
            if (!string.IsNullOrEmpty(m_strFncKind) &&
                !string.IsNullOrEmpty(m_strFncNo))
            {
                strFncCode = string.Format("{0}{1}", m_strFncKind, m_strFncNo);
            }
            else
            {
                strFncCode = string.Empty;
            }
            return strFncCode;
        }

        // ファンクション番号(文字配列→バイト)の返却
        // ※変換不能な場合は 0 を返却
        public byte GetByteFncNo()
        {
            byte byValue = 0;
            // Non-numeric text or a number outside 0 to 255, such as "300", yields 0.
            byte.TryParse(m_strFncNo, out byValue);

            return byValue;
        }

        // プロパティアクセス
        public string FncKind
        {
            get { return m_strFncKind; }
            set { m_strFncKind = value; }
        }
        public string FncNo
        {
            get { return m_strFncNo; }
            set { m_strFncNo = value; }
        }
        
        //
        // Protectedメンバ関数
        //
        // XML各要素の出力
        protected override void WriteXmlElement(XmlWriter xmlWriter)
        {
            // 基底クラスの処理
            base.WriteXmlElement(xmlWriter);

            // ファンクション種別
            xmlWriter.WriteElementString(XML_TAG_FNC_KIND, m_strFncKind);

            // ファンクション番号
            xmlWriter.WriteElementString(XML_TAG_FNC_NO, m_strFncNo);
        }

        // XML各要素の読み込み
        protected override void ReadXmlElement(XmlReader xmlReader)
        {
            // ローカル関数
            if (xmlReader.Name == XML_TAG_FNC_KIND)
            {
                // Both strings are stored as read, without checking, and GetByteFncNo later turns
                // an unreadable number into 0.
                m_strFncKind = xmlReader.ReadElementString();
            }
            else if (xmlReader.Name == XML_TAG_FNC_NO)
            {
                m_strFncNo = xmlReader.ReadElementString();
            }
            else
            {
                base.ReadXmlElement(xmlReader);
            }
        }
    }
