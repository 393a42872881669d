/*
 * Offers step numbers or priority numbers as a two-level context menu. Initialize splits 1..nMaxNo
 * into range submenus of nNoInGroup numbers each, and each leaf shows one number. Which numbers
 * are taken is read from the assign list while the items are built, so the menu reflects the list
 * only as of the last Initialize. Clicking a leaf that has a handler raises MenuItemClick, and the
 * item's Tag holds the chosen number.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;

namespace ALRIRIO
{
    class CustomizableLogicStepNoContextMenuStrip : ContextMenuStrip
    {
        #region イベント

        public event MenuItemEventHandler MenuItemClick;

        public delegate void MenuItemEventHandler(object sender, MenuItemEventArgs e);

        public class MenuItemEventArgs : CustomizableLogicMenuItemEventArgs
        {
            public MenuItemEventArgs(ToolStripMenuItem menuItem)
                : base(menuItem)
            {
            }
        }

        #endregion

        #region メンバ変数

        /// <summary>
        /// Chooses the mode for CreateItemMenu: true for step numbers, false for priority numbers.
        /// </summary>
        bool m_bStepNo;
        private CustomizableLogicAssignList m_AssignList;

        #endregion

        #region public メソッド
        #region 初期化

        public CustomizableLogicStepNoContextMenuStrip(IContainer container)
            : base(container)
        {
        }

        #endregion
        #region 外部公開メソッド

        // メニューを初期化
        public void Initialize(int nMaxNo, int nNoInGroup, bool bStepNo, CustomizableLogicAssignList assignList)
        {
            // Rebuilds everything from scratch, so it can be called again before each opening to
            // pick up the current assignments.
            Items.Clear();
            m_bStepNo = bStepNo;
            m_AssignList = assignList;

            // 階層的にメニューを生成
            int nGroupCount = nMaxNo / nNoInGroup;
            // Example: nMaxNo 25 and nNoInGroup 10 give 1-10, 11-20 and 21-25; with nMaxNo 20 the
            // third pass has start 21 above end 20 and stops. nNoInGroup must be nonzero for the
            // division above.
            for (int i = 0; i <= nGroupCount; i++)
            {
                // 番号範囲を求める
                var nStart = i * nNoInGroup + 1;
                var nEnd = (i + 1) * nNoInGroup;

                // 最大値に制限をかける
                nEnd = (nEnd > nMaxNo) ? nMaxNo : nEnd;
                if (nStart > nEnd)
                    break;

                // 階層を生成
                Items.Add(CreateGroupMenu(nStart, nEnd));
            }
        }

        #endregion
        #endregion
        #region private メソッド
        #region 描画

        // 階層が上のメニューを生成
        ToolStripMenuItem CreateGroupMenu(int nStart, int nEnd)
        {
            ToolStripMenuItem menu = new ToolStripMenuItem(nStart.ToString() + "-" + nEnd.ToString());

            // 階層を下ったメニューを生成
            for (int i = nStart; i <= nEnd; i++)
                menu.DropDownItems.Add(CreateItemMenu(i));
            return menu;
        }

        // 最下層のメニューを生成
        ToolStripMenuItem CreateItemMenu(int nNo)
        {
            var item = new ToolStripMenuItem(nNo.ToString());

            if (m_bStepNo)
            {
                // A step number already in use is grayed and gets no click handler, so it cannot
                // be picked; a fixed assignment also gets a suffix.
                if (m_AssignList.ContainsStepNoUser(nNo.ToString()))
                {
                    item.BackColor = System.Drawing.Color.LightGray;
                    if (m_AssignList.StepNoUserAssignFixed(nNo.ToString()))
                        item.Text += " [固定]";
                }
                else
                {
                    // クリック時に使用するハンドラを設定
                    item.Click += new EventHandler(MenuItem_Click);
                    // クリック元識別のためにすでに割り当て値はTagプロパティに格納しておく
                    item.Tag = nNo;
                }
            }
            else
            {
                // Priority numbers in use are only grayed and stay selectable, so the same
                // priority can be chosen again.
                if (m_AssignList.ContainsPriorityNo(nNo.ToString()))
                    item.BackColor = System.Drawing.Color.LightGray;
                // クリック時に使用するハンドラを設定
                item.Click += new EventHandler(MenuItem_Click);
                // クリック元識別のためにすでに割り当て値はTagプロパティに格納しておく
                item.Tag = nNo;
            }
            return item;
        }

        #endregion

        #region メニュー選択時のイベントハンドラ

        // すでに割り当て値はTagプロパティ格納済み
        private void MenuItem_Click(object sender, EventArgs e)
        {
            var item = sender as ToolStripMenuItem;
            // The event args wrap the clicked item, so handlers read the number from its Tag.
            if (item != null)
                MenuItemClick(sender, new CustomizableLogicStepNoContextMenuStrip.MenuItemEventArgs(item));
        }

        #endregion
        #endregion
    }
}
