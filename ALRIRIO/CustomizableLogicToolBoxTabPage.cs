/*
 * Tool box tab page holding a single group list that fills the page. Every public operation
 * forwards to that list, which adds, deletes and lays out step functions and function blocks. The
 * parent properties search up the control tree, so they return null until the page sits inside a
 * CustomizableLogicToolBoxTabControl.
 */
using System.Windows.Forms;
using CommonParts;

namespace ALRIRIO
{
    /// <summary>
    /// ツールボックスのタブページ
    /// </summary>
    public class CustomizableLogicToolBoxTabPage : TabPage
    {
        public CustomizableLogicToolBoxTabPage(string strText)
            : base(strText)
        {
            // The field is initialised at its declaration, before this constructor body runs, so
            // the list already exists here. Docking it to fill makes it resize with the page.
            this.m_groupList.Dock = DockStyle.Fill;
            this.Controls.Add(this.m_groupList);
        }

        #region 親

        /// <summary>
        /// 親のタブコントロール
        /// </summary>
        public CustomizableLogicToolBoxTabControl ParentTabControl
        {
            get
            {
                return ControlFunc.FindParentControl<CustomizableLogicToolBoxTabControl>(this);
            }
        }

        /// <summary>
        /// 親(ツールボックス)
        /// </summary>
        public CustomizableLogicToolBox ParentToolBox
        {
            get
            {
                // Returns null while the page has no tab control ancestor, for example before it
                // is added to one. ParentTabControl searches the parents again on each access.
                if (this.ParentTabControl == null)
                {
                    return null;
                }

                return this.ParentTabControl.ParentToolBox;
            }
        }
        #endregion

        #region [プロパティ]

        /// <summary>
        /// グループコントロールコレクション
        /// </summary>
        private ControlCollection Groups
        {
            get
            {
                return this.Controls;
            }
        }

        /// <summary>
        /// 最後に追加したグループシンボル
        /// </summary>
        private CustomizableLogicToolBoxBlock LastGroup
        {
            get
            {
                // Groups is the page's own Controls, which also holds the group list added in the
                // constructor. Null is returned when the collection is empty and, because of the
                // as cast, also when the last control is not a CustomizableLogicToolBoxBlock.
                if (this.Groups.Count < 1)
                {
                    return null;
                }

                return this.Groups[this.Groups.Count - 1] as CustomizableLogicToolBoxBlock;
            }
        }
        #endregion

        #region [public メソッド]

        /// <summary>
        /// レイアウトを調整する
        /// </summary>
        public void AdjustLayout()
        {
            this.m_groupList.AdjustLayout();
        }

        /// <summary>
        /// ステップファンクションを追加する
        /// </summary>
        /// <param name="settingTab">ステップファンクションの定義を含むタブ</param>
        public void SetStepFunction(CustomizableLogicStepFunctionTab settingTab)
        {
            // Each group of the settings tab is handed to the group list one at a time, in the
            // tab's own order.
            foreach (CustomizableLogicStepFunctionGroup stepFunctionGroup in settingTab.GroupList)
            {
                this.m_groupList.SetStepFunction(stepFunctionGroup);
            }
        }

        /// <summary>
        /// ファンクションブロック及びローカルFBを追加する(システム初期化時)
        /// </summary>
        public void SetFunctionBlock()
        {
            this.m_groupList.SetFunctionBlock();
        }

        /// <summary>
        /// ファンクションブロック及びローカルFBを追加する
        /// </summary>
        /// <param name="eFbType">ファンクションブロック及びローカルFB</param>
        /// <param name="fbInfo">ファンクションブロック情報</param>
        /// <param name="form">ラダー図エディタ</param>
        /// <param name="tvnLocalFb">ローカルFB(Nullの可能性がある)</param>
        public void AddFunctionBlock(
            CustomizableLogicDef.FbTypes eFbType,
            CustomizableLogicFunctionBlockInfo fbInfo,
            CustomizableLogicForm form,
            CustomizableLogicLocalFbNode tvnLocalFb)
        {
            // tvnLocalFb may be null, as its parameter note says, and is passed through unchanged
            // along with the other arguments.
            this.m_groupList.AddFunctionBlock(eFbType, fbInfo, form, tvnLocalFb);
        }

        /// <summary>
        /// ファンクションブロック及びローカルFBを削除する
        /// </summary>
        /// <param name="eFbType">ファンクションブロック及びローカルFB</param>
        /// <param name="fbInfo">ファンクションブロック情報</param>
        /// <param name="form">ラダー図エディタ</param>
        public void DeleteFunctionBlock(
            CustomizableLogicDef.FbTypes eFbType,
            CustomizableLogicFunctionBlockInfo fbInfo,
            CustomizableLogicForm form)
        {
            this.m_groupList.DeleteFunctionBlock(eFbType, fbInfo, form);
        }
  
        /// <summary>
        /// プロジェクト切替
        /// </summary>
        /// <param name="form">ラダー図エディタ</param>
        public void SwitchProject(CustomizableLogicForm form)
        {
            this.m_groupList.SwitchProject(form);
        }
        #endregion

        #region [private メソッド]

        /// <summary>
        /// [未使用] レイアウトを調整する
        /// </summary>
        /// <param name="nControlIndex"></param>
        private void AdjustLayout(int nControlIndex)
        {
            CustomizableLogicToolBoxBlock target = this.Controls[nControlIndex] as CustomizableLogicToolBoxBlock;
            if (target != null)
            {
                target.Left = 0;
                target.Width = this.Width;
                target.AdjustLayout();

                if (nControlIndex >= 1)
                {
                    target.Top = this.Controls[nControlIndex - 1].Bottom;
                }
            }
        }
        #endregion

        #region [Fields]

        /// <summary>
        /// グループリスト
        /// </summary>
        private CustomizableLogicToolBoxGroupList m_groupList = new CustomizableLogicToolBoxGroupList();
        #endregion
    }
}
