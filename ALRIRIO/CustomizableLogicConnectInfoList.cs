/*
 * Ordered list of connect infos that all share the list's connector type; each one created here
 * gets its position at creation as its Index. It creates, moves, scales and trims connectors. Its
 * Clear and RemoveAt hide the base versions so each removed connector is disconnected from its
 * line first. WriteXml writes the connectors under one element tagged with the list's type, and
 * ReadXml gives the Connector elements read to existing connectors by position.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

namespace ALRIRIO
{
    public class CustomizableLogicConnectInfoList : List<CustomizableLogicConnectInfo>
    {
        #region Const Definition

        //
        //XMLタグ：
        //
        public const string XML_TAG_CONNECTORS = "Connectors";

        //
        //XMLタグ属性：コネクタの種別
        //
        public const string XML_ATTRIBUTE_TYPE = "type";
        #endregion

        #region Constructor/Destructor
        //
        // コンストラクタ
        //
        public CustomizableLogicConnectInfoList(CustomizableLogicConnectInfo.Types eConnectorType)
        {
            m_eConnectorType = eConnectorType;
        }
        #endregion

        #region Function - Public

        //
        // コネクタの追加
        //
        public CustomizableLogicConnectInfo Add(CustomizableLogicConnectInfo.Directions eDirection, CustomizableLogicSymbolControl parent, Point distance)
        {
            // Count before insertion becomes the new connector's index, 0 for the first; the type
            // always comes from the list.
            CustomizableLogicConnectInfo info = new CustomizableLogicConnectInfo(Count, m_eConnectorType, eDirection, parent, distance);
            base.Add(info);
            return info;
        }

        //
        // 矩形内にあるコネクタ情報を取得する
        //
        public CustomizableLogicConnectInfo GetInfoInnerRectangle(Rectangle rect)
        {
            foreach (CustomizableLogicConnectInfo connect in this)
            {
                // Returns the first unconnected connector whose display position lies in rect.
                // Connected ones are never returned, and null means none matched.
                if (!connect.IsConnected && rect.Contains(connect.Location))
                {
                    return connect;
                }
            }
            return null;
        }

        //
        // 表示倍率を設定する
        //
        public void SetScale(int nScale)
        {
            foreach (CustomizableLogicConnectInfo info in this)
            {
                // Each connector scales from its own base offset.
                info.SetScale(nScale);
            }
        }

        //
        // 数の削減
        //
        public void ReduceCount(int nNewCount)
        {
            while (Count > nNewCount)
            {
                // Removes from the end through the RemoveAt below, which disconnects each one;
                // e.g. Count 5 reduced to 3 removes index 4 then 3. A new count of Count or more
                // removes nothing.
                RemoveAt(Count - 1);
            }
        }

        //
        // 移動か追加
        //
        public void MoveOrAdd(int nIndex, CustomizableLogicConnectInfo.Directions eDirection, CustomizableLogicSymbolControl parent, Point distance)
        {
            // An existing connector keeps its connection and only moves; otherwise a new one is
            // appended. Because Add uses Count as the index, nIndex 7 on a list of 5 creates a
            // connector with index 5.
            if (nIndex < Count)
            {
                this[nIndex].Move(eDirection, distance);
            }
            else
            {
                Add(eDirection, parent, distance);
            }
        }
        //
        // コネクタが接続している線コントロールを最上面に表示する
        //
        public void BringToFrontWithLine()
        {
            foreach (CustomizableLogicConnectInfo connect in this)
            {
                connect.BringToFrontWithLine();
            }
        }

        /// <summary>
        /// XML書き込み
        /// </summary>
        /// <param name="xmlWriter">書き込み先</param>
        public void WriteXml(System.Xml.XmlWriter xmlWriter)
        {
            // An empty list writes no Connectors element at all.
            if (Count == 0)
            {
                return;
            }
            //
            // コネクタたち
            //
            xmlWriter.WriteStartElement(XML_TAG_CONNECTORS);

            //
            // コネクタの種類
            //
            xmlWriter.WriteAttributeString(XML_ATTRIBUTE_TYPE, CustomizableLogicConnectInfo.ToString(m_eConnectorType));

            //
            // コネクタ情報
            //
            foreach (CustomizableLogicConnectInfo info in this)
            {
                info.WriteXml(xmlWriter);
            }

            xmlWriter.WriteEndElement();
        }

        //
        // XML読込
        //
        public void ReadXml(System.Xml.XmlReader xmlReader)
        {
            // Reset so the first Connector element read goes to connector 0.
            m_nConnectorIndex = 0;
            CommonParts.XmlLoopReader.ReadXmlGroup(xmlReader, XML_TAG_CONNECTORS, CustomizableLogicConnectInfo.XML_TAG_CONNECTOR, ReadConnectorXml);
        }

        //
        // データ消去
        //
        public new void Clear()
        {
            foreach(CustomizableLogicConnectInfo info in this)
            {
                info.Clear();
            }
            base.Clear();
        }

        //
        // 削除
        //
        public new void RemoveAt(int nIndex)
        {
            // Disconnects before removal, so no line connector is left pointing to a connector
            // that is no longer in the list.
            this[nIndex].Clear();
            base.RemoveAt(nIndex);
        }

        #endregion

        #region Function - Private
        private void ReadConnectorXml(System.Xml.XmlReader xmlReader)
        {
            // Elements beyond Count are counted but ignored; the index still advances once per
            // element.
            if (m_nConnectorIndex < Count)
            {
                this[m_nConnectorIndex].ReadXml(xmlReader);
            }
            m_nConnectorIndex++;
        }
        #endregion


        #region Member Variable
        /// <summary>
        /// Type given to every connector this list creates and written as the type attribute.
        /// </summary>
        private CustomizableLogicConnectInfo.Types m_eConnectorType;
        private int m_nConnectorIndex;
        #endregion
    }
}
