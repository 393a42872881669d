/*
 * Records a symbol for copying. It keeps the original control, plus its location and size scaled
 * back to 100% so they don't depend on the zoom, and it clones the symbol only when asked. Symbol
 * starts as the original. CreateSource makes the first clone once and switches Symbol to it. Each
 * CreateClone call then clones that first clone again and makes the new one the current Symbol.
 * CreateClone reads m_source, so CreateSource must have run first.
 */
using System.Drawing;

namespace ALRIRIO {
    //====================================================================================
    //         class CustomizableLogicSymbolCopySource
    //------------------------------------------------------------------------------------
    /// <summary>
    ///             コピー元保存用
    /// </summary>
    //====================================================================================
    class CustomizableLogicSymbolCopySource {
        //フィールド
        private CustomizableLogicSymbolControl m_symbol = null;                                        // オリジナル元またはクローン元シンボル
        private CustomizableLogicSymbolControl m_original = null;                                    // オリジナル元シンボル
        private CustomizableLogicSymbolControl m_source = null;                            // クローン元シンボル
        /// <summary>
        /// The 100% location and size are computed once in the constructor and are never updated,
        /// even when the symbol is cloned or moved later.
        /// </summary>
        private Point m_location100 = Point.Empty;                                    // 100%表示サイズ時の座標[FM GRID]
        private Size m_size100 = Size.Empty;                                // 100%表示サイズ時のサイズ[FM GRID]

        //=============================================
        //           public Method
        //=============================================
        /// <summary>
        ///           CustomizableLogicSymbolCopySour コンストラクタ
        /// </summary>
        /// <param name="symbol">CustomizableLogicSymbolControl 対象信号シンボル</param>
        /// <param name="nScale">int 編集画面の表示倍率</param>
        public CustomizableLogicSymbolCopySource(CustomizableLogicSymbolControl symbol, int nScale) {
            // Both symbol fields start as the given control. Only m_symbol later moves to clones;
            // m_original is assigned nowhere else.
            m_symbol = symbol;
            // Next, the location and size are converted from the nScale zoom to the 100% grid. The
            // size goes through the same point conversion by casting it to Point and back, so
            // Width and Height are scaled exactly like X and Y.
            m_original = m_symbol;
            //100%表示画面時の表示位置を取得する
            m_location100 = CustomizableLogicFunc.Convert_GridPoint(symbol.Location, nScale);
            //100%表示画面時のサイズを取得する
            m_size100 = (Size)CustomizableLogicFunc.Convert_GridPoint((Point)symbol.Size, nScale);
        }

        //プロパティ
        /// <summary>
        ///     シンボル
        /// </summary>
        /// <param name="原本またはクローンシンボル"></param>
        public CustomizableLogicSymbolControl Symbol {
            get {
                // This is the original until CreateSource runs, and after that the clone most
                // recently made by CreateSource or CreateClone.
                return m_symbol;
            }
        }

        /// <summary>
        ///     オリジナルシンボル
        /// </summary>
        /// <param name="原本"></param>
        public CustomizableLogicSymbolControl OriginalSymbol {
            get {
                // Always the control passed to the constructor, whatever clones were made since.
                return m_original;
            }
        }

        /// <summary>
        ///            原本シンボルの位置（１００倍率）
        /// </summary>
        /// <returns name="m_location"></returns>
        public Point OriginalLocation100 {
            get {
                // This value does not follow the original if it moves after the copy source was
                // created.
                return m_location100;
            }
        }

        /// <summary>
        ///            原本シンボルのサイズ（１００倍率）
        /// </summary>
        /// <returns></returns>
        public Size OriginalSize100 {
            get {
                return m_size100;
            }
        }

        /// <summary>
        ///           クローンを作成する
        /// </summary>
        /// <returns name="CustomizableLogicSymbolControl">クローンシンボル</returns>
        public CustomizableLogicSymbolControl CreateSource() {

            //クエリー：名前どおりにコピー元クローンを剥がして返すだけのが妥当かは疑問（クローン未作成の場合があるので、このメソッドの存在意義がわかりにくい。）
            if (m_source == null) {
                // クローンを作成する
                m_source = m_original.CreateClone();
                // Only the first call clones. Later calls return the same m_source without
                // cloning, even if CreateClone has since pointed m_symbol at a newer clone.
                m_symbol = m_source;
            }
            return m_source;
        }

        /// <summary>
        ///             プロパティ操作で生成されたコピー元シンボルのクローンを作り直す
        /// </summary>
        /// <returns></returns>
        public CustomizableLogicSymbolControl CreateClone() {
            // This clones m_source, not m_symbol, so every call starts again from the first clone.
            // If CreateSource was never called, m_source is null and this throws
            // NullReferenceException.
            m_symbol = m_source.CreateClone();
            return this.m_symbol;
        }
    }
}
