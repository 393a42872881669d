/*
 * Context menu offering OUTPUT function codes 1 through
 * CustomizableLogicIni.CSTMINF.MaxOutputSelection. Each item's Tag holds an ItemData with its
 * number. A click is raised as MenuItemClick with a MenuItemEventArgs, which reads the number back
 * from the clicked item's Tag. Initialize must run before the menu is shown, because the
 * constructor adds no items.
 */
using System;
using System.Windows.Forms;

using CommonParts;

namespace ALRIRIO
{
    /// <summary>
    /// カスタマイズ編集でOUTPUTの機能コードを選択するコンテキストメニューを実装したクラスです.
    /// </summary>
    public class CustomizableLogicOutputSelectionContextMenuStrip : ContextMenuStrip
    {
        #region イベント処理

        /// <summary>
        /// メニュー項目のイベント呼び出し経由用データを定義したクラスです.
        /// </summary>
        public class MenuItemEventArgs : CustomizableLogicMenuItemEventArgs
        {
            public MenuItemEventArgs(ToolStripMenuItem menuItem)
                : base(menuItem)
            {
            }

            private ItemData ItemData
            {
                get
                {
                    return ControlFunc.GetTag<ItemData>(MenuItem);
                }
            }

            public int OutputSelection
            {
                get
                {
                    // 0 is below the menu's 1-based range, so it marks an item without ItemData as
                    // having no selection.
                    if (ItemData == null)
                    {
                        return 0;
                    }
                    return ItemData.OutputSelection;
                }
            }
        } // class MenuItemEventArgs

        /// <summary>
        /// メニュー項目イベント登録用デリゲートを定義したデリゲートです.
        /// </summary>
        public delegate void MenuItemEventHandler(object sender, MenuItemEventArgs e);

        /// <summary>
        /// メニュー項目がクリックされたときに発生します.
        /// </summary>
        public event MenuItemEventHandler MenuItemClick;
        #endregion


        /// <summary>
        /// メニュー項目のタグ用に入出力番号を実装したクラスです.
        /// </summary>
        private class ItemData
        {
            private int m_nOutputSelection;
            public ItemData(int nOutputSelection)
            {
                m_nOutputSelection = nOutputSelection;
            }
            public int OutputSelection
            {
                get
                {
                    return m_nOutputSelection;
                }
            }
        } // class ItemData

        /// <summary>
        /// コンテキストメニュの項目を初期化します.
        /// </summary>
        public void Initialize()
        {
            // Clearing first lets Initialize be called on every dialog show without piling up
            // duplicate items.
            Items.Clear();

            // Example: a maximum of 3 gives items 1, 2 and 3; a maximum of 0 or less leaves the
            // menu empty.
            for (int nOutput = 1; nOutput <= CustomizableLogicIni.CSTMINF.MaxOutputSelection; nOutput++)
            {
                Items.Add(CreateMenuItem(nOutput));
            }
        }

        /// <summary>
        /// メニュー項目を作成します.
        /// </summary>
        /// <param name="nOutput">機能コードを指定します.</param>
        /// <returns>メニュー項目を返します.</returns>
        private ToolStripMenuItem CreateMenuItem(int nOutput)
        {
            // Uses the same format as the output dialog's textBox_Cl, so the menu label matches
            // the displayed code.
            ToolStripMenuItem menuItem = new ToolStripMenuItem(string.Format(
                CustomizableLogicResources.OutputSelection_Cl_Format,
                nOutput));

            menuItem.Click += MenuItem_Click;
            menuItem.Tag = new ItemData(nOutput);

            return menuItem;
        }

        /// <summary>
        /// メニュー項目のクリックイベントを処理します.
        /// </summary>
        /// <param name="sender">イベントの発生元を指定します.</param>
        /// <param name="e">イベントの引数を指定します.</param>
        private void MenuItem_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem menuItem = sender as ToolStripMenuItem;
            // Clicks from senders that are not menu items, or clicks with no subscriber, are
            // dropped silently.
            if (menuItem != null && MenuItemClick != null)
            {
                MenuItemClick(sender, new MenuItemEventArgs(menuItem));
            }
        }

    } // class CustomizableLogicOutputSelectionContextMenuStrip

} // namespace
