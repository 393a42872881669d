/*
 * Pairs a symbol control with its grid coordinates and orders locations row by row. XY packs Y
 * times 1,000,000 plus X, so a comparison ranks Y first and X second while X stays under
 * 1,000,000. The constructor rejects a null control, and CompareTo rejects null and any object of
 * a different type.
 */
using System;

namespace ALRIRIO
{
    /// <summary>
    /// シンボル位置クラス
    /// シンボル配置時、自動接続時に使用する。
    /// シンボルが配置されているグリッドの位置を管理する。
    /// </summary>
    public class CustomizableLogicSymbolLocation : System.IComparable
    {
        private CustomizableLogicSymbolControl m_symbolControl = null;
        private int m_x = 0;
        private int m_y = 0;

        #region プロパティ

        /// <summary>
        /// X座標を取得する。
        /// </summary>
        public int X
        {
            get { return m_x; }
        }

        /// <summary>
        /// Y座標を取得する。
        /// </summary>
        public int Y
        {
            get { return m_y; }
        }

        /// <summary>
        /// XY座標を取得する。
        /// </summary>
        public long XY
        {
            // Example: (X 3, Y 2) gives 2000003 and (X 999, Y 1) gives 1000999, so row 1 sorts
            // before row 2 whatever X is.
            get { return m_x + m_y * 1000000; }
        }

        /// <summary>
        /// シンボルコントロールを取得する。
        /// </summary>
        public CustomizableLogicSymbolControl SymbolControl
        {
            get { return m_symbolControl; }
        }

        #endregion

        /// <summary>
        /// シンボル位置クラスのインスタンスを初期化する。
        /// </summary>
        /// <param name="nX">X座標</param>
        /// <param name="nY">Y座標</param>
        /// <param name="symbolControl">シンボルコントロール</param>
        public CustomizableLogicSymbolLocation(int nX, int nY, CustomizableLogicSymbolControl symbolControl)
        {
            // A location without a symbol is refused at construction, so SymbolControl is never
            // null.
            if (symbolControl == null)
            {
                throw new ArgumentException("ステップオブジェクトのNULLは許容しません。");
            }

            m_x = nX;
            m_y = nY;
            m_symbolControl = symbolControl;
        }

        #region IComparable メンバ

        public int CompareTo(object obj)
        {
            if (obj == null)
            {
                throw new ArgumentException("NULLとは比較できません。");
            }
            // Requires the exact same runtime type, so subclass instances can't be compared with
            // this class in either direction.
            if (this.GetType() != obj.GetType())
            {
                throw new ArgumentException("別の型とは比較できません。");
            }

            return this.XY.CompareTo(((CustomizableLogicSymbolLocation)obj).XY);
        }

        #endregion
    }
}
