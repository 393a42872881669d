/*
 * Builds a context menu for choosing an input or output signal for the model in use and reports
 * the choice through MenuItemClick. Initialize fills it with a none entry and one submenu per
 * group that has items for the model. Items with normally-open and normally-closed variants get
 * two sub-entries, and the overload with a count adds a separator and numbered function block
 * entries, greying out the listed numbers. Each clickable entry keeps an ItemData subclass in its
 * Tag, which MenuItemEventArgs reads back on the receiver's side, falling back to the ItemData
 * defaults. Calling Initialize again rebuilds the menu from scratch.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace ALRIRIO
{
    /// <summary>
    /// カスタマイズロジック入出力情報を使うコンテキストメニュー
    /// </summary>
    internal class CustomizableLogicInOutContextMenuStrip : ContextMenuStrip
    {
        #region [Delegate]
        /// <summary>
        /// メニューアイテムクリックイベントハンドラ
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">イベント引数</param>
        public delegate void MenuItemEventHandler(object sender, MenuItemEventArgs e);
        #endregion

        #region [Event]
        /// <summary>
        /// メニューアイテムクリックイベント
        /// </summary>
        public event MenuItemEventHandler MenuItemClick;
        #endregion

        #region [Members]
        /// <summary>
        /// 機種情報
        /// </summary>
        private CustomizableLogicKisyuInfo m_kisyuInfo;
        /// <summary>
        /// 無効とするファンクションブロック入出力Noリスト
        /// </summary>
        private List<int> m_diableFbInOutNoList = new List<int>();
        #endregion

        #region [Construction Destruction]
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="container">コンテナ</param>
        public CustomizableLogicInOutContextMenuStrip(IContainer container)
            : base(container)
        {
        }
        #endregion

        #region [Public Method]
        /// <summary>
        /// 初期化
        /// </summary>
        /// <param name="setting">入出力設定情報</param>
        /// <param name="kisyuInfo">機種情報</param>
        public void Initialize(CustomizableLogicInOutSetting setting, CustomizableLogicKisyuInfo kisyuInfo)
        {
            // The model is stored before any group is built because the group filter and
            // CreateGroupMenu read it from this field.
            m_kisyuInfo = kisyuInfo;
            // Cleared on every build so disabled numbers from an earlier call do not carry over
            // when the shorter overload is used next.
            m_diableFbInOutNoList.Clear();
            // Removes the previous build's entries so repeated calls do not stack menus.
            this.Items.Clear();

            // 選択なし
            this.Items.Add(this.CreateNoneMenu(setting));

            // 対象機種の項目があるグループのみ
            foreach (CustomizableLogicInOutGroupSetting groupSetting in setting.GroupList)
            {
                // Groups with no item for this model are left out, so no empty submenu appears;
                // items inside a kept group are filtered again one by one in CreateGroupMenu.
                if (groupSetting.GetTargetKisyuItemCount(m_kisyuInfo) != 0)
                {
                    this.Items.Add(this.CreateGroupMenu(groupSetting));
                }
            }
        }
        /// <summary>
        /// 初期化（ファンクションブロック入出力あり）
        /// </summary>
        /// <param name="setting">入出力設定情報</param>
        /// <param name="kisyuInfo">機種情報</param>
        /// <param name="nFbInOutCount">ファンクションブロック入出力数</param>
        /// <param name="diableFbInOutNoList">無効とするファンクションブロック入出力Noリスト</param>
        public void Initialize(CustomizableLogicInOutSetting setting, CustomizableLogicKisyuInfo kisyuInfo, int nFbInOutCount, List<int> diableFbInOutNoList)
        {
            // The plain build runs first and clears the disabled list, so the list is filled only
            // afterwards; adding it before this call would lose it.
            this.Initialize(setting, kisyuInfo);

            this.Items.Add(new ToolStripSeparator());

            // A null list means no function block entry is disabled.
            if (diableFbInOutNoList != null)
            {
                m_diableFbInOutNoList.AddRange(diableFbInOutNoList);
            }

            // Example: a count of 3 with a disabled list of {2} adds entries numbered 1, 2 and 3,
            // with 2 greyed out; a count of 0 still adds the submenu header with no entries.
            this.Items.Add(this.CreateFunctionBlockMenu(setting.FileType, nFbInOutCount));
        }
        #endregion

        #region [Private Method]
        /// <summary>
        /// 選択なしメニュー作成
        /// </summary>
        /// <param name="setting">入出力設定情報</param>
        /// <returns>メニューアイテム</returns>
        private ToolStripMenuItem CreateNoneMenu(CustomizableLogicInOutSetting setting)
        {
            ToolStripMenuItem menuItem = new ToolStripMenuItem();
            // The none entry is built from a setting made for the menu's file type and tagged as a
            // normally-open signal, so a receiver reads its ItemSetting and SelectedNo like any
            // other signal.
            CustomizableLogicInOutItemSetting itemSetting = CustomizableLogicInOutItemSetting.CreateNone(setting.FileType);
            menuItem.Text = itemSetting.MenuItemText;
            menuItem.Click += new EventHandler(this.MenuItem_Click);
            menuItem.Tag = new SignalItemData(itemSetting);
            return menuItem;
        }
        /// <summary>
        /// グループメニュー作成
        /// </summary>
        /// <param name="groupSetting">グループ設定情報</param>
        /// <returns>メニューアイテム</returns>
        private ToolStripMenuItem CreateGroupMenu(CustomizableLogicInOutGroupSetting groupSetting)
        {
            // The group entry only opens a submenu: it has no click handler or tag of its own.
            ToolStripMenuItem menuItem = new ToolStripMenuItem(groupSetting.GroupName);
            foreach (CustomizableLogicInOutItemSetting itemSetting in groupSetting.ItemList)
            {
                if (itemSetting.IsTargetKisyu(m_kisyuInfo))
                {
                    menuItem.DropDownItems.Add(this.CreateItemMenu(itemSetting));
                }
            }
            return menuItem;
        }
        /// <summary>
        /// 項目メニュー作成
        /// </summary>
        /// <param name="itemSetting">入出力データ項目情報</param>
        /// <returns>メニューアイテム</returns>
        private ToolStripMenuItem CreateItemMenu(CustomizableLogicInOutItemSetting itemSetting)
        {
            ToolStripMenuItem menuItem = new ToolStripMenuItem(itemSetting.MenuItemText);
            // An item with contact variants becomes a submenu whose two children, normally-open
            // first, are the clickable entries; the parent carries no tag.
            if (itemSetting.HasOpenClose)
            {
                // a接点・b接点のサブメニュー
                menuItem.DropDownItems.Add(this.CreateOpenCloseMenu(itemSetting, true));
                menuItem.DropDownItems.Add(this.CreateOpenCloseMenu(itemSetting, false));
            }
            else
            {
                // Items without variants are clickable themselves and default to normally-open.
                menuItem.Click += new EventHandler(this.MenuItem_Click);
                menuItem.Tag = new SignalItemData(itemSetting);
            }
            return menuItem;
        }
        /// <summary>
        /// 接点メニュー作成
        /// </summary>
        /// <param name="itemSetting">入出力データ項目情報</param>
        /// <param name="bNormalOpen">a接点：true、b接点：false</param>
        /// <returns>メニューアイテム</returns>
        private ToolStripMenuItem CreateOpenCloseMenu(CustomizableLogicInOutItemSetting itemSetting, bool bNormalOpen)
        {
            ToolStripMenuItem menuItem = new ToolStripMenuItem(bNormalOpen ? itemSetting.MenuItemNormalOpenText : itemSetting.MenuItemNormalCloseText);
            menuItem.Click += new EventHandler(this.MenuItem_Click);
            // The tag records which variant was chosen so that SelectedNo later asks GetNo for
            // that variant.
            menuItem.Tag = new SignalItemData(itemSetting, bNormalOpen);
            return menuItem;
        }
        /// <summary>
        /// ファンクションブロック入出力メニュー作成
        /// </summary>
        /// <param name="eFileType">ファイル種別</param>
        /// <param name="nFbInOutCount">ファンクションブロック入出力数</param>
        /// <returns>メニューアイテム</returns>
        private ToolStripMenuItem CreateFunctionBlockMenu(CustomizableLogicInOutSetting.FileTypes eFileType, int nFbInOutCount)
        {
            // OutputFunction files get the output label; every other file type gets the input
            // label.
            ToolStripMenuItem menuItem = new ToolStripMenuItem((eFileType == CustomizableLogicInOutSetting.FileTypes.OutputFunction) ? CustomizableLogicResources.Menu_FunctionBlockOutput : CustomizableLogicResources.Menu_FunctionBlockInput);
            for (int nIndex = 0; nIndex < nFbInOutCount; nIndex++)
            {
                // Numbers are 1-based: indexes 0 to count-1 become 1 to count, and the disabled
                // list has to use the same numbering.
                menuItem.DropDownItems.Add(this.CreateFunctionBlockItemMenu(eFileType, nIndex + 1));
            }
            return menuItem;
        }
        /// <summary>
        /// ファンクションブロック入出力項目メニュー作成
        /// </summary>
        /// <param name="eFileType">ファイル種別</param>
        /// <param name="nInOutNo">ファンクションブロック入出力No</param>
        /// <returns>メニューアイテム</returns>
        private ToolStripMenuItem CreateFunctionBlockItemMenu(CustomizableLogicInOutSetting.FileTypes eFileType, int nInOutNo)
        {
            // The entry text is built from the file type and the 1-based number.
            ToolStripMenuItem menuItem = new ToolStripMenuItem(CustomizableLogicInOutItemSetting.GetFbInOutShortString(eFileType, nInOutNo));
            menuItem.Click += new EventHandler(this.MenuItem_Click);
            menuItem.Tag = new FunctionBlockItemData(nInOutNo);
            if (m_diableFbInOutNoList.Contains(nInOutNo))
            {
                // A disabled entry stays visible but cannot be clicked, so it raises no
                // MenuItemClick.
                menuItem.Enabled = false;
            }
            return menuItem;
        }
        #endregion

        #region [Event Function]
        /// <summary>
        /// メニューアイテムクリック
        /// </summary>
        private void MenuItem_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem menuItem = sender as ToolStripMenuItem;
            // Clicks from anything other than a ToolStripMenuItem, or with no subscriber attached,
            // are ignored.
            if ((menuItem != null) && (this.MenuItemClick != null))
            {
                this.MenuItemClick(sender, new MenuItemEventArgs(menuItem));
            }
        }
        #endregion

        #region [Null Data Class]
        /// <summary>
        /// Null項目を扱うデータ
        /// </summary>
        private abstract class ItemData
        {
            /// <summary>
            /// 入出力データ項目情報
            /// </summary>
            /// <remarks>
            /// 派生先でオーバーライドする。
            /// </remarks>
            public virtual CustomizableLogicInOutItemSetting ItemSetting
            {
                get
                {
                    // These base values are what a subclass returns where it does not override a
                    // property: FunctionBlockItemData gives a null ItemSetting and an empty
                    // SelectedNo, and SignalItemData gives function block number 0.
                    return null;
                }
            }
            /// <summary>
            /// 接点タイプ
            /// </summary>
            /// <remarks>
            /// 派生先でオーバーライドする。
            /// </remarks>
            public virtual bool NormalOpen
            {
                get
                {
                    return true;
                }
            }

            /// <summary>
            /// ファンクションブロック入出力No
            /// </summary>
            /// <remarks>
            /// 派生先でオーバーライドする。
            /// </remarks>
            public virtual int FunctionBlockInOut
            {
                get
                {
                    // Real function block numbers start at 1, so 0 lets a receiver tell a signal
                    // or none choice from a function block choice.
                    return 0;
                }
            }

            /// <summary>
            /// 選択されたNo文字列
            /// </summary>
            /// <remarks>
            /// previous_IO.[Prev_UserDefIn_D01] 形式の文字列
            /// </remarks>
            /// <remarks>
            /// 派生先でオーバーライドする。
            /// </remarks>
            public virtual string SelectedNo
            {
                get
                {
                    return string.Empty;
                }
            }
        }
        #endregion

        #region [Signal Class]
        /// <summary>
        /// 信号データ
        /// </summary>
        private class SignalItemData : ItemData
        {
            #region [Members]
            /// <summary>
            /// 入出力信号情報
            /// </summary>
            private CustomizableLogicInOutItemSetting m_itemSetting;
            /// <summary>
            /// a接点・b接点
            /// </summary>
            private bool m_bNormalOpen = true;
            #endregion

            #region [Construction Destruction]
            /// <summary>
            /// コンストラクタ
            /// </summary>
            /// <param name="itemSetting">入出力信号情報</param>
            /// <param name="bNormalOpen">a接点：true、b接点：false</param>
            public SignalItemData(CustomizableLogicInOutItemSetting itemSetting, bool bNormalOpen)
            {
                m_itemSetting = itemSetting;
                m_bNormalOpen = bNormalOpen;
            }
            /// <summary>
            /// コンストラクタ（a接点）
            /// </summary>
            /// <param name="itemSetting">入出力信号情報</param>
            public SignalItemData(CustomizableLogicInOutItemSetting itemSetting)
                : this(itemSetting, true)
            {
            }
            #endregion

            #region [ItemData Properties]
            /// <summary>
            /// 入出力データ項目情報
            /// </summary>
            public override CustomizableLogicInOutItemSetting ItemSetting
            {
                get
                {
                    return m_itemSetting;
                }
            }
            /// <summary>
            /// 接点タイプ
            /// </summary>
            public override bool NormalOpen
            {
                get
                {
                    return m_bNormalOpen;
                }
            }

            /// <summary>
            /// 選択されたNo文字列
            /// </summary>
            /// <remarks>
            /// previous_IO.[Prev_UserDefIn_D01] 形式の文字列
            /// </remarks>
            public override string SelectedNo
            {
                get
                {
                    // The stored variant decides which number string GetNo returns.
                    return m_itemSetting.GetNo(NormalOpen);
                }
            }
            #endregion
        }
        #endregion

        #region [Function Block Class]
        /// <summary>
        /// ファンクションブロック入出力データ
        /// </summary>
        private class FunctionBlockItemData : ItemData
        {
            #region [Members]
            /// <summary>
            /// ファンクションブロック入出力No
            /// </summary>
            private int m_nInOutNo;
            #endregion

            #region [Construction Destruction]
            /// <summary>
            /// コンストラクタ
            /// </summary>
            /// <param name="nInOutNo">ファンクションブロック入出力No</param>
            public FunctionBlockItemData(int nInOutNo)
            {
                m_nInOutNo = nInOutNo;
            }
            #endregion

            #region [ItemData Properties]
            /// <summary>
            /// ファンクションブロック入出力No
            /// </summary>
            public override int FunctionBlockInOut
            {
                get
                {
                    return m_nInOutNo;
                }
            }
            #endregion
        }
        #endregion

        #region [MenuItemEventArgs class]
        /// <summary>
        /// メニューアイテムクリックイベント引数
        /// </summary>
        public class MenuItemEventArgs : CustomizableLogicMenuItemEventArgs
        {
            #region [Construction Destruction]
            /// <summary>
            /// コンストラクタ
            /// </summary>
            /// <param name="menuItem">選択されたメニューアイテム</param>
            public MenuItemEventArgs(ToolStripMenuItem menuItem)
                : base(menuItem)
            {
            }
            #endregion

            #region [Properties]
            /// <summary>
            /// メニューアイテムに埋め込まれたデータ
            /// </summary>
            private ItemData ItemData
            {
                get
                {
                    // Re-read from the clicked item's Tag on every access; each public property
                    // below treats a null result as no data and returns the same defaults as
                    // ItemData.
                    return CommonParts.ControlFunc.GetTag<ItemData>(this.MenuItem);
                }
            }
            /// <summary>
            /// 入出力データ項目情報
            /// </summary>
            public CustomizableLogicInOutItemSetting ItemSetting
            {
                get
                {
                    if (this.ItemData == null)
                    {
                        return null;
                    }
                    return this.ItemData.ItemSetting;
                }
            }
            /// <summary>
            /// a接点・b接点
            /// </summary>
            public bool NormalOpen
            {
                get
                {
                    if (this.ItemData == null)
                    {
                        return true;
                    }
                    return this.ItemData.NormalOpen;
                }
            }

            /// <summary>
            /// ファンクションブロック入出力No
            /// </summary>
            public virtual int FunctionBlockInOut
            {
                get
                {
                    if (this.ItemData == null)
                    {
                        // Example: a click on the second function block entry gives 2 here, while
                        // any signal or none entry gives 0.
                        return 0;
                    }
                    return this.ItemData.FunctionBlockInOut;
                }
            }

            /// <summary>
            /// 選択されたNo文字列
            /// </summary>
            /// <remarks>
            /// previous_IO.[Prev_UserDefIn_D01] 形式の文字列
            /// </remarks>
            public string SelectedNo
            {
                get
                {
                    if (this.ItemData == null)
                    {
                        return string.Empty;
                    }
                    return this.ItemData.SelectedNo;
                }
            }
            #endregion
        }
        #endregion
    }
}
