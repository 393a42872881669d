/*
 * Tracks one connection line while it is copied. It keeps the line it started from, one reusable
 * clone of it, and the line currently handed out, plus records of the symbols connected to it.
 * CreateSource makes the clone once, and later calls return that same clone. CreateClone then
 * builds a new line from that clone on a given canvas, so CreateSource must run first. Line moves
 * from the original to the source clone and then to each canvas clone, while OriginalLine keeps
 * the starting line. ConnectedSymbol records a connector's type and terminal index, and later
 * connects a line connector to the copied symbol at that terminal.
 */
using System;

namespace ALRIRIO
{
    /// <summary>
    /// 結線情報複製元情報クラス
    /// </summary>
    class CustomizableLogicLineCopySource
    {
        #region Field

        //-- 結線情報
        private CustomizableLogicLine m_line;

        //-- 結線情報(元)
        private CustomizableLogicLine m_original;

        //-- 結線情報(Copy用)
        private CustomizableLogicLine m_source;

        //-- 接続先シンボル情報
        private ConnectedSymbol m_symbol1 = new ConnectedSymbol();
        /// <summary>
        /// Both records are created empty, so their type and index can be set before any symbol
        /// copy is attached.
        /// </summary>
        private ConnectedSymbol m_symbol2 = new ConnectedSymbol();
        #endregion

        #region Property

        /// <summary>
        /// 結線情報取得
        /// </summary>
        public CustomizableLogicLine Line
        {
            get { return m_line; }
        }

        /// <summary>
        /// 結線情報(元)取得
        /// </summary>
        public CustomizableLogicLine OriginalLine
        {
            get { return m_original; }
        }

        /// <summary>
        /// 接続先シンボル情報取得／設定
        /// </summary>
        public ConnectedSymbol Symbol1
        {
            get { return m_symbol1; }
            set { m_symbol1 = value; }
        }

        /// <summary>
        /// 接続先シンボル情報取得／設定
        /// </summary>
        public ConnectedSymbol Symbol2
        {
            get { return m_symbol2; }
            set { m_symbol2 = value; }
        }
        #endregion

        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="line">結線情報</param>
        public CustomizableLogicLineCopySource(CustomizableLogicLine line)
        {
            m_line = line;
            // Both fields start as the same line; only m_line is reassigned later, so OriginalLine
            // still returns the starting line after any cloning.
            m_original = m_line;
        }
        #endregion

        #region CustomizableLogicLine作成
        /// <summary>
        /// 結線情報作成
        /// </summary>
        /// <returns>結線情報</returns>
        public CustomizableLogicLine CreateSource()
        {
            // Cloning happens only on the first call, so repeated calls return the same source
            // line and do not move Line again.
            if (m_source == null)
            {
                m_source = m_original.CreateClone();
                // From here on, Line returns the clone rather than the original.
                m_line = m_source;
            }

            return m_source;
        }

        /// <summary>
        /// 結線情報作成
        /// </summary>
        /// <param name="canvas">キャンパス情報</param>
        /// <returns>結線情報</returns>
        public CustomizableLogicLine CreateClone(CustomizableLogicCanvasControl canvas)
        {
            // m_source stays null until CreateSource has run, so calling this first throws a
            // NullReferenceException. Each call builds a fresh line and replaces Line, so only the
            // latest clone is kept here.
            m_line = m_source.CreateClone(canvas);

            return m_line;
        }
        #endregion

        #region  ConnectedSymbol
        /// <summary>
        /// 接続先シンボル情報
        /// </summary>
        public class ConnectedSymbol
        {
            #region Field

            //--  シンボルコピー用情報
            private CustomizableLogicSymbolCopySource m_source;

            //-- 接続先タイプ
            private CustomizableLogicConnectInfo.Types m_eConnectType;            

            //-- 接続先入力端子番号／出力端子番号
            private int m_nConnectIndex = -1;

            #endregion

            #region Property

            /// <summary>
            /// シンボルコピー用情報取得／設定
            /// </summary>
            public CustomizableLogicSymbolCopySource Source
            {
                get { return m_source; }
                set { m_source = value; }
            }
            /// <summary>
            /// 接続先タイプ取得／設定
            /// </summary>
            public CustomizableLogicConnectInfo.Types ConnectType
            {
                get { return m_eConnectType; }
                set { m_eConnectType = value; }
            }

            /// <summary>
            /// 接続先入力端子番号／出力端子番号取得／設定
            /// </summary>
            public int ConnectIndex
            {
                // Starts at -1 until SetConnectInfo or this setter assigns a terminal index.
                get { return m_nConnectIndex; }
                set { m_nConnectIndex = value; }
            }
            #endregion

            /// <summary>
            /// 接続情報を設定
            /// </summary>
            /// <param name="connector">結線情報ラインコネクタ情報</param>
            public void SetConnectInfo(CustomizableLogicLineConnector connector)
            {
                // Type and index stay unchanged when the connector is null or has no connected
                // symbol, so an unconnected end keeps index -1 and the default type.
                if (connector != null && connector.ConnectedSymbol != null)
                {
                    //-- 接続情報設定
                    m_eConnectType = connector.ConnectInfo.Type;
                    m_nConnectIndex = connector.ConnectInfo.Index;
                }
            }

            /// <summary>
            /// シンボル情報に結線情報ラインコネクタ情報を接続する。
            /// </summary>
            /// <param name="connector">結線情報ラインコネクタ情報</param>
            /// <returns>
            /// 処理結果
            /// true : 正常       false : 異常
            /// </returns>
            public bool Connect(CustomizableLogicLineConnector connector)
            {
                // Returns false without connecting when no symbol copy, or no symbol inside it, is
                // set.
                bool bResult = false;

                //-- シンボルに接続
                if (m_source != null && m_source.Symbol != null)
                {
                    // Uses the type and index recorded earlier by SetConnectInfo or the setters,
                    // so those must be set before Connect is called.
                    bResult = m_source.Symbol.Connect(m_eConnectType,  m_nConnectIndex, connector);

                    // The symbol and its lines are brought to the front after every connect
                    // attempt, whether or not the connection succeeded.
                    m_source.Symbol.BringToFrontWithLine();
                }

                return bResult;
            }
        }
        #endregion
    }
}
