/*
 * Tool box section made of a name label, a splitter line beside it, and a panel that lays out
 * fixed-size items in rows. Subclasses add items from their constructors through AddItem, and each
 * item gets a tool tip as it is added. AddItem places an item by its index among all panel
 * controls. AdjustLayout later re-packs only the visible items, resizes the panel to hold them and
 * sets the control's height to the panel's bottom. As a result, changes from SwitchProject or from
 * a new Width show up in the item positions only after AdjustLayout runs.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace ALRIRIO
{
    /// <summary>
    /// ツールボックスのブロックを定義したクラスです
    /// </summary>
    public partial class CustomizableLogicToolBoxBlock : UserControl
    {
        #region 定数
        /// <summary>
        /// 部品の列数最小値
        /// </summary>
        private const int ITEM_COUNT_MIN = 1;

        /// <summary>
        /// 部品間の隙間
        /// </summary>
        public const int ITEM_MERGIN = 2;

        /// <summary>
        /// 部品の名称
        /// </summary>
        private const string ITEM_NAME_FORMAT = "Item{0}";
        #endregion


        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="strBlockName">ブロック名称</param>
        public CustomizableLogicToolBoxBlock(string strBlockName)
        {
            // InitializeComponent must run first, because it creates label_BlockName.
            InitializeComponent();

            // BlockName reads this label back, so the label text is the only copy of the name.
            label_BlockName.Text = strBlockName;
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        private CustomizableLogicToolBoxBlock()
        {
            // デザイナ利用のため、プライベート
            InitializeComponent();
        }
        #endregion

        #region プロパティ
        /// <summary>
        /// ブロック名称を取得します
        /// </summary>
        public string BlockName
        {
            get { return label_BlockName.Text; }
        }

        /// <summary>
        /// 部品のコレクションを取得します
        /// </summary>
        private Control.ControlCollection Items
        {
            get { return panel.Controls; }
        }

        /// <summary>
        /// １列あたりの部品数を取得します
        /// </summary>
        private int ItemCountInH
        {
            // Integer division gives the number of whole item slots, each an item width plus the
            // gap, that fit in the current Width. Any leftover pixels are dropped, so a Width one
            // pixel short of three slots yields 2.
            get { return Width / (CustomizableLogicDef.TOOLBOX_ITEM_WIDTH + ITEM_MERGIN); }
        }

        /// <summary>
        /// 最後の部品を取得します
        /// </summary>
        private CustomizableLogicToolBoxItem LastItem
        {
            get
            {
                // Scans from the end so the result is the visible item placed last. Hidden
                // controls and controls of other types are skipped, and null comes back when there
                // is none.
                for (int nIndex = Items.Count - 1; nIndex >= 0; nIndex--)
                {
                    if (Items[nIndex].Visible && Items[nIndex] is CustomizableLogicToolBoxItem)
                    {
                        return Items[nIndex] as CustomizableLogicToolBoxItem;
                    }
                }
                return null;
            }
        }
        #endregion


        #region パブリックメソッド
        /// <summary>
        /// 全部品を削除します
        /// </summary>
        public void RemoveAllItem()
        {
            // The controls are copied out before Clear, so the loop walks a fixed array rather
            // than the collection it empties.
            Control[] items = new Control[Items.Count];
            Items.CopyTo(items, 0);
            Items.Clear();
            foreach (Control item in items)
            {
                // The tool tip entry is removed before the control is disposed, so the ToolTip
                // does not keep a reference to a disposed control.
                toolTip.SetToolTip(item, null);
                item.Dispose();
            }
        }

        /// <summary>
        /// レイアウトを整えます
        /// </summary>
        public void AdjustLayout()
        {
            // 線をリサイズ
            splitterLine.Left = label_BlockName.Right + CustomizableLogicDef.MERGIN_X;
            // The line runs from just right of the label up to the inner edge of the frame, so a
            // longer label gives a shorter line.
            splitterLine.Width = Width - splitterLine.Left - CustomizableLogicDef.TOOL_BOX_FRAME_THICKNESS;

            // 部品をリサイズ
            int index = 0;
            foreach (Control item in Items)
            {
                if (item.Visible)
                {
                    // Only visible items take a slot, so hidden items leave no gaps in the grid.
                    item.Location = GetItemLocation(index++);
                }
                else
                {
                    // Hidden items are parked at the origin so they do not affect the bounds of
                    // the visible ones.
                    item.Location = Point.Empty;
                }
            }

            // パネルのサイズを調整
            if (LastItem == null)
            {
                // 部品0個の初期サイズその場しのぎ
                panel.Size = new Size(CustomizableLogicDef.TOOLBOX_ITEM_WIDTH, CustomizableLogicDef.TOOLBOX_ITEM_HEIGHT);
            }
            else
            {
                // The panel width is a whole number of slots, and its height reaches the bottom of
                // the last visible item, which sits in the lowest row.
                panel.Size = new Size((CustomizableLogicDef.TOOLBOX_ITEM_WIDTH + ITEM_MERGIN) * ItemCountInH, LastItem.Bottom);
            }

            // ブロックのサイズを調整
            Height = panel.Bottom;
        }

        /// <summary>
        /// ステップファンクションブロックを設定
        /// </summary>
        /// <param name="settingBlock">ステップファンクションブロッククラス</param>
        public void SetStepFunction(CustomizableLogicStepFunctionBlock settingBlock)
        {
            // Adds one logic item per child block, in list order.
            foreach (CustomizableLogicStepFunctionChildBlock childBlock in settingBlock.ChildBlockList)
            {
                // リストに追加
                AddItem(new CustomizableLogicToolBoxLogic(childBlock));
            }
        }

        /// <summary>
        /// プロジェクト切り替えを行います
        /// </summary>
        /// <param name="frmSelect">電源指定クラス</param>
        public void SwitchProject(CustomizableLogicForm frmSelect)
        {
            // Only logic items change visibility here; the other item types stay as they are.
            List<CustomizableLogicToolBoxLogic> logicList = FindItemList<CustomizableLogicToolBoxLogic>();

            foreach (CustomizableLogicToolBoxLogic logic in logicList)
            {
                // The Kisyu value of the form's inverter information decides which logic items
                // stay visible.
                logic.SwitchVisible(frmSelect.InverterInfo.Kisyu);
            }
        }

        /// <summary>
        /// 部品にToolTipを設定します
        /// </summary>
        /// <param name="control">部品</param>
        public void SetToolTipText(Control control)
        {
            // Controls that are not tool box items are ignored.
            CustomizableLogicToolBoxItem item = control as CustomizableLogicToolBoxItem;
            if (item != null)
            {
                toolTip.SetToolTip(item, item.ToolTipText);
            }
        }
        #endregion


        #region プロテクトメソッド
        /// <summary>
        /// 部品を追加します
        /// </summary>
        /// <param name="item">部品</param>
        protected void AddItem(CustomizableLogicToolBoxItem item)
        {
            // The index counts every panel control, hidden ones included. This placement holds
            // only until AdjustLayout re-packs the visible items.
            int index = Items.Count;
            item.Location = GetItemLocation(index);
            item.Size = new Size(CustomizableLogicDef.TOOLBOX_ITEM_WIDTH, CustomizableLogicDef.TOOLBOX_ITEM_HEIGHT);
            // The tool tip is set before the item joins the panel.
            SetToolTipText(item);
            Items.Add(item);
        }

        /// <summary>
        /// 部品を削除します
        /// </summary>
        /// <param name="item">部品</param>
        protected void DeleteItem(CustomizableLogicToolBoxItem item)
        {
            // The item is taken out of the panel but not disposed, and its tool tip entry stays.
            Items.Remove(item);
        }

        /// <summary>
        /// 部品を型指定して検索します
        /// </summary>
        /// <typeparam name="TItem">部品型</typeparam>
        /// <returns>部品列挙</returns>
        protected List<TItem> FindItemList<TItem>() where TItem : CustomizableLogicToolBoxItem
        {
            // Panel order is kept, and matches include subclasses of TItem.
            List<TItem> list = new List<TItem>();
            foreach (Control item in Items)
            {
                if (item is TItem)
                {
                    list.Add(item as TItem);
                }
            }
            return list;
        }
        #endregion

        /// <summary>
        /// 部品の位置を取得します
        /// </summary>
        /// <param name="nItemIndex">部品のインデックス</param>
        /// <returns>部品位置</returns>
        private Point GetItemLocation(int nItemIndex)
        {
            // Worked example: if three slots fit per row, index 4 gives xIndex 1 and yIndex 1, so
            // the item sits one item width plus one gap from the left, and one item height plus
            // one gap from the top.
            int xIndex = nItemIndex % ItemCountInH;
            int yIndex = nItemIndex / ItemCountInH;
            int left = ITEM_MERGIN * xIndex + CustomizableLogicDef.TOOLBOX_ITEM_WIDTH * xIndex;
            int top = ITEM_MERGIN * yIndex + CustomizableLogicDef.TOOLBOX_ITEM_HEIGHT * yIndex;
            return new Point(left, top);
        }
    }
}
