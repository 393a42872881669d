/*
 * Keeps an ordered list of connection rows, each holding a symbol control, its connect info and a
 * list of symbol controls, and finds a row by its control. Rows enter through either AddRow
 * overload, and lookup scans from the first row added.
 */
using System.Collections.Generic;

namespace ALRIRIO
{
    // カスタマイズタブページ内の各部品コントロールの追加情報の保持
    public class CustomizableLogicSymbolConnectList
    {
        // 部品間の接続情報を保持するラップクラスの配列（CustomizableLogicSymbolConnect）。
        private List<CustomizableLogicSymbolConnect> m_logicSymbolConnect =
            new List<CustomizableLogicSymbolConnect>();

        /// <summary>
        /// The live list itself is returned, so callers can change rows without the checks in
        /// AddRow.
        /// </summary>
        public List<CustomizableLogicSymbolConnect> SymbolConnectList
        {
            get { return m_logicSymbolConnect; }
        }

        // 行情報の追加。
        public void AddRow(CustomizableLogicSymbolControl symbolControl,
                            CustomizableLogicConnectInfo connectInfo,
                            List<CustomizableLogicSymbolControl> symbolGoesBackList)
        {
            m_logicSymbolConnect.Add(new CustomizableLogicSymbolConnect(symbolControl, connectInfo, symbolGoesBackList));
        }

        // 行情報の追加。
        public void AddRow(CustomizableLogicSymbolConnect symbolConnect)
        {
            // A row lacking its control or its connect info is dropped without notice.
            if (symbolConnect.SymbolControl != null && symbolConnect.ConnectInfo != null)
            {
                m_logicSymbolConnect.Add(symbolConnect);
            }
        }

        // 目的の部品マスターの行情報を取得する。
        public CustomizableLogicSymbolConnect GetTargetSymbolRow(CustomizableLogicSymbolControl symbolControl)
        {
            foreach (CustomizableLogicSymbolConnect item in m_logicSymbolConnect)
            {
                // Casting to object compares references; with duplicates, the earliest row wins.
                if ((object)symbolControl == (object)item.SymbolControl)
                {
                    return item;
                }
            }

            // Also reached when the list is empty.
            return null;
        }
    }
}
