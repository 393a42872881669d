/*
 * Base for every waveform setting item: it stores the step number and name and drives XML I/O
 * through overridable hooks. WriteXml opens an element named by the subclass's XmlTag, lets
 * WriteXmlElement emit children along the class chain, then closes it. ReadXml passes
 * ReadXmlElement to CstmzXmlLoopReader as the per-element callback, so each override claims its
 * own names and passes the rest down.
 */
using System;
using System.Xml;


    // ユーザーモニタ波形設定要素(抽象)クラス
    public abstract class CstmzRtmWaveItem
    {
        // XMLタグ文字列(子クラス毎にOverride)
        protected abstract string XmlTag { get; }
        // 設定項目タグ
        public const string XML_TAG_STEP_NO = "StepNo";
        public const string XML_TAG_NAME = "Name";

        //////////////////////////////////////////////////
        // メンバ変数
        //////////////////////////////////////////////////
        // ステップ番号
        protected int m_nStepNo;
        // モニタ名称
        protected string m_strName;

        //////////////////////////////////////////////////
        // コンストラクタ
        //////////////////////////////////////////////////
        protected CstmzRtmWaveItem()
        {
            m_nStepNo = 0;
            m_strName = string.Empty;
        }

        //////////////////////////////////////////////////
        // メンバ関数(子クラスで必要に応じて Override)
        //////////////////////////////////////////////////
        // XML出力のエントリメソッド
        public void WriteXml(XmlWriter xmlWriter)
        {
            xmlWriter.WriteStartElement(this.XmlTag);

            // 固有の設定
            this.WriteXmlElement(xmlWriter);

            xmlWriter.WriteEndElement();
        }

        // XML読み込みのエントリメソッド
        public void ReadXml(XmlReader xmlReader)
        {
            // Because the call is virtual, the most derived ReadXmlElement sees each element
            // first.
            CstmzXmlLoopReader.ReadXmlElement(xmlReader, this.ReadXmlElement);
        }

        // プロパティアクセス
        public int StepNo
        {
            get { return m_nStepNo; }
            set { m_nStepNo = value; }
        }
        public string Name
        {
            get { return m_strName; }
            set { m_strName = value; }
        }
        
        //
        // Protectedメンバ関数
        //
        // ステップNoを比較するメソッド（継承先から呼び出し）
        protected int CompareStepNo<T>(T other) where T : CstmzRtmWaveItem
        {
            int nCompare = 0;

            if (other == null)
            {
                // A non-null item compares greater than null.
                nCompare = 1;
            }
            else
            {
                // Plain integer order, so step 2 sorts before step 10.
                nCompare = m_nStepNo.CompareTo(other.m_nStepNo);
            }

            return nCompare;
        }

        // XML各要素の出力
        protected virtual void WriteXmlElement(XmlWriter xmlWriter)
        {
            // ステップ番号
            xmlWriter.WriteElementString(XML_TAG_STEP_NO, m_nStepNo.ToString());

            // モニタ名称
            xmlWriter.WriteElementString(XML_TAG_NAME, m_strName);
        }

        // XML各要素の読み込み
        protected virtual void ReadXmlElement(XmlReader xmlReader)
        {
            // ローカル関数
            if (xmlReader.Name == XML_TAG_STEP_NO)
            {
                // Non-numeric text sets the step to 0; names that no class in the chain claims
                // reach the end here and are not read by this method.
                int.TryParse(xmlReader.ReadElementString(), out m_nStepNo);
            }
            else if (xmlReader.Name == XML_TAG_NAME)
            {
                m_strName = xmlReader.ReadElementString();
            }
        }
    }
