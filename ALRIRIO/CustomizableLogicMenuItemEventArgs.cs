/*
 * Base data for menu-item events that holds the item passed to its constructor. It does not derive
 * from EventArgs.
 */
using System.Windows.Forms;

namespace ALRIRIO
{
    /// <summary>
    /// メニュー項目のイベント呼び出し経由データのスーパークラスです
    /// </summary>
    public class CustomizableLogicMenuItemEventArgs
    {
        /// <summary>
        /// The initializer's instance is always replaced by the only constructor; a null argument
        /// stays null.
        /// </summary>
        private ToolStripMenuItem m_menuItem = new ToolStripMenuItem();

        /// <summary>
        /// このクラスを初期化します.
        /// </summary>
        /// <param name="menuItem">このイベントと結び付くメニュー項目を指定します.</param>
        public CustomizableLogicMenuItemEventArgs(ToolStripMenuItem menuItem)
        {
            m_menuItem = menuItem;
        }

        /// <summary>
        /// このイベントと結び付くメニュー項目にアクセスします.
        /// </summary>
        public ToolStripMenuItem MenuItem
        {
            get
            {
                return m_menuItem;
            }
        }
    } // class CustomizableLogicMenuItemEventArgs
}
