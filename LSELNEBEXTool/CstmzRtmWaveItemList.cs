/*
 * Generic list of waveform items that writes itself as one element containing its own settings
 * followed by each item. It reads back by creating a new T for every child element named
 * ChildXmlTag. Elements with other names go to the overridable ReadXmlElement, which does nothing
 * by default.
 */
using System.Xml;
using System.Collections.Generic;
using System.Reflection;


    // ユーザーモニタ波形設定要素リストの定義
    // インスタンス化できないように抽象クラスとする
    // T : 対象アイテム
    // T は、new() により対象アイテムを作る
    [DefaultMemberAttribute("Item")]
    public abstract class CstmzRtmWaveItemList<T> : List<T>
        where T : CstmzRtmWaveItem, new()
    {
        // XMLタグ文字列(子クラス毎にOverride)
        protected abstract string XmlTag { get; }
        // 子クラスのXMLタグ文字列(子クラス毎にOverride)
        protected abstract string ChildXmlTag { get; }

        //////////////////////////////////////////////////
        // コンストラクタ
        //////////////////////////////////////////////////
        protected CstmzRtmWaveItemList()
        {
        }

        //////////////////////////////////////////////////
        // メンバ関数
        //////////////////////////////////////////////////
        // XML出力のエントリメソッド
        public void WriteXml(XmlWriter xmlWriter)
        {
            xmlWriter.WriteStartElement(this.XmlTag);

            // 固有の設定
            this.WriteXmlElement(xmlWriter);

            // 各アイテムの出力
            foreach (T item in this) item.WriteXml(xmlWriter);

            xmlWriter.WriteEndElement();
        }

        // XML読み込みのエントリメソッド
        public void ReadXml(XmlReader xmlReader)
        {
            // The subtree reader confines the loop to this list's element; Read positions it on
            // that start element before the loop begins.
            using (XmlReader subtreeReader = xmlReader.ReadSubtree())
            {
                subtreeReader.Read();
                CstmzXmlLoopReader.ReadXmlElement(subtreeReader, this.ReadListXml);
            }
        }

        //
        // Protectedメンバ関数
        //
        // XML各要素の出力(デフォルトは何もしない)
        protected virtual void WriteXmlElement(XmlWriter xmlWriter)
        {
        }

        // XML各要素の読み込み(デフォルトは何もしない)
        protected virtual void ReadXmlElement(XmlReader xmlReader)
        {
        }

        // Reads a child element as an item and any other element as the list's own setting
        private void ReadListXml(XmlReader xmlReader)
        {
            if (xmlReader.Name != this.ChildXmlTag)
            {
                this.ReadXmlElement(xmlReader);
                return;
            }
            // A separate subtree per child keeps item reading from running past the child's end;
            // disposing it leaves the outer reader on the child's end tag.
            using (XmlReader childReader = xmlReader.ReadSubtree())
            {
                childReader.Read();
                this.ReadChildXml(childReader);
            }
        }

        // 子クラスのXML要素部分の読み込み
        private void ReadChildXml(XmlReader xmlReader)
        {
            // アイテムを作る
            T item = new T();
            // Each item is filled before it is added, and items are added in document order, so
            // list order follows the XML.
            item.ReadXml(xmlReader);

            // アイテムを追加する
            this.Add(item);
        }
    }
