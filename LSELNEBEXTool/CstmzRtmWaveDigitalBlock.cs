/*
 * Groups digital signals under one step number. It writes the step and name elements followed by a
 * nested "Digitals" list. On reading, the "Digitals" element goes to the owned
 * CstmzRtmWaveDigitalList and other names go to the base class; sort order uses the step number
 * alone.
 */
using System;
using System.Xml;


    // ユーザーモニタ波形設定デジタルブロッククラス
    public class CstmzRtmWaveDigitalBlock
        : CstmzRtmWaveItem, IComparable<CstmzRtmWaveDigitalBlock>
    {
        // XMLタグ文字列(子クラス毎にOverride)
        protected override string XmlTag { get { return XML_TAG_DIGITAL_BLOCK; } }
        // デジタルブロック種別
        public const string XML_TAG_DIGITAL_BLOCK = "DigitalBlock";

        //////////////////////////////////////////////////
        // メンバ変数
        //////////////////////////////////////////////////
        private CstmzRtmWaveDigitalList m_digitalList = new CstmzRtmWaveDigitalList();

        //////////////////////////////////////////////////
        // コンストラクタ
        //////////////////////////////////////////////////
        public CstmzRtmWaveDigitalBlock()
        {
        }

        //////////////////////////////////////////////////
        // メンバ関数(子クラスで必要に応じて Override)
        //////////////////////////////////////////////////
        // Sortメソッドで使用する比較メソッド
        // ※IComparable<CstmzRtmWaveDigitalBlock>より継承
        public virtual int CompareTo(CstmzRtmWaveDigitalBlock other)
        {
            // Blocks with the same step compare equal, so this method leaves their relative order
            // after a sort undecided.
            int nCompare = CompareStepNo(other);
            return nCompare;
        }

        // プロパティアクセス
        public CstmzRtmWaveDigitalList DigitalList { get { return m_digitalList; } }

        //
        // Protectedメンバ関数
        //
        // XML各要素の出力(子アイテムを出力)
        protected override void WriteXmlElement(XmlWriter xmlWriter)
        {
            // 親クラスの処理
            base.WriteXmlElement(xmlWriter);

            // デジタル
            m_digitalList.WriteXml(xmlWriter);
        }

        // XML各要素の読み込み(子アイテムを読み込み)
        protected override void ReadXmlElement(XmlReader xmlReader)
        {
            // ローカル関数
            if (xmlReader.Name == CstmzRtmWaveDigitalList.XML_TAG_DIGITALS)
            {
                // The list reads its own subtree and appends items without clearing, so reading
                // into a block that already has digitals adds to them.
                m_digitalList.ReadXml(xmlReader);
            }
            else
            {
                base.ReadXmlElement(xmlReader);
            }
        }
    }
