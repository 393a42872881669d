/*
 * Shows one named group of toolbox items at a time. A drop-down list holds the group names, and a
 * scrolling panel stacks one group control per name, with only the selected group visible.
 * GetOrCreateGroup creates groups on demand when step functions or the function-block group are
 * set, and the drop-down items always use the same names as the keys of m_groupDictionary. Adding
 * or deleting a function block and switching the project are passed to every group, whether it is
 * visible or not. AdjustLayout sizes each group to the panel, and the parent tab page, tab control
 * and toolbox are found by walking up the control tree.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using CommonParts;

namespace ALRIRIO
{
    public class CustomizableLogicToolBoxGroupList : UserControl
    {
        #region Private Fields

        private IContainer components = null;
        private ComboBox comboBox_Group;
        private Panel panel;
        /// <summary>
        /// Keyed by the group name shown in comboBox_Group. Each value is also a child of panel, so
        /// the three collections grow together. Nothing in this control removes entries.
        /// </summary>
        private Dictionary<string, CustomizableLogicToolBoxGroup> m_groupDictionary = new Dictionary<string, CustomizableLogicToolBoxGroup>();

        #endregion

        #region Construction

        public CustomizableLogicToolBoxGroupList()
        {
            InitializeComponent();
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// 親リストタブ取得
        /// </summary>
        public CustomizableLogicToolBoxTabPage ParentTabPage
        {
            get
            {
                // The tab page is found through ControlFunc.FindParentControl. The two properties
                // below return null as soon as any link in the chain is missing.
                return ControlFunc.FindParentControl<CustomizableLogicToolBoxTabPage>(this);
            }
        }

        /// <summary>
        /// 親リストタブ取得
        /// </summary>
        public CustomizableLogicToolBoxTabControl ParentTabControl
        {
            get
            {
                if (ParentTabPage == null) return null;
                return ParentTabPage.ParentTabControl;
            }
        }

        /// <summary>
        /// 親ウインドウ取得
        /// </summary>
        public CustomizableLogicToolBox ParentToolBox
        {
            get
            {
                if (ParentTabControl == null) return null;
                return ParentTabControl.ParentToolBox;
            }
        }
        #endregion

        #region Public Methods

        /// <summary>
        /// レイアウトを調整し直す
        /// </summary>
        public void AdjustLayout()
        {
            foreach (var group in m_groupDictionary.Values)
            {
                // All groups share the panel's origin and full size. They overlap, but only the
                // selected group is visible.
                group.Location = Point.Empty;
                group.Size = panel.Size;
                group.AdjustLayout();
            }
        }

        /// <summary>
        /// ステップファンクションを設定する
        /// </summary>
        /// <param name="settingGroup">ステップファンクショングループ</param>
        public void SetStepFunction(CustomizableLogicStepFunctionGroup settingGroup)
        {
            // Step function groups that have the same GroupName are merged into one toolbox group,
            // because each call reuses the group registered under that name.
            CustomizableLogicToolBoxGroup group = GetOrCreateGroup(settingGroup.GroupName);
            group.SetStepFunction(settingGroup);
        }

        /// <summary>
        /// ファンクションブロックを設定する
        /// </summary>
        public void SetFunctionBlock()
        {
            // All function blocks go into the single group named by the ToolBox_FunctionBlock
            // resource, which is created on the first call.
            CustomizableLogicToolBoxGroup group = GetOrCreateGroup(CustomizableLogicResources.ToolBox_FunctionBlock);
            group.SetFunctionBlock();
        }

        /// <summary>
        /// ファンクションブロック追加
        /// </summary>
        /// <param name="eFbType">ファンクションブロック形式</param>
        /// <param name="fbInfo">ファンクションブロック情報</param>
        /// <param name="form">EditorFormインスタンス</param>
        /// <param name="tvnLocalFb">ローカルファンクションブロックノード</param>
        public void AddFunctionBlock(CustomizableLogicDef.FbTypes eFbType, CustomizableLogicFunctionBlockInfo fbInfo, CustomizableLogicForm form, CustomizableLogicLocalFbNode tvnLocalFb)
        {
            // Every group receives the call, including hidden ones, so each stays current
            // whichever group is selected later.
            foreach (var group in m_groupDictionary.Values)
            {
                group.AddFunctionBlock(eFbType, fbInfo, form, tvnLocalFb);
            }
        }

        /// <summary>
        /// ファンクションブロック削除
        /// </summary>
        /// <param name="eFbType">ファンクションブロック形式</param>
        /// <param name="fbInfo">ファンクションブロック情報</param>
        /// <param name="form">EditorFormインスタンス</param>
        public void DeleteFunctionBlock(CustomizableLogicDef.FbTypes eFbType, CustomizableLogicFunctionBlockInfo fbInfo, CustomizableLogicForm form)
        {
            foreach (var group in m_groupDictionary.Values)
            {
                group.DeleteFunctionBlock(eFbType, fbInfo, form);
            }
        }

        /// <summary>
        /// プロジェクト切替
        /// </summary>
        public void SwitchProject(CustomizableLogicForm form)
        {
            foreach (var group in m_groupDictionary.Values)
            {
                group.SwitchProject(form);
            }
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// グループを取得する（なければ作成）
        /// </summary>
        /// <param name="strGroupName">グループ名</param>
        /// <returns></returns>
        private CustomizableLogicToolBoxGroup GetOrCreateGroup(string strGroupName)
        {
            CustomizableLogicToolBoxGroup group = null;

            // 表示グループ一覧に追加（なければ）
            if (!comboBox_Group.Items.Contains(strGroupName))
            {
                comboBox_Group.Items.Add(strGroupName);
                // Selecting index 0 for the first name raises SelectedIndexChanged before the
                // group exists in m_groupDictionary, so that pass changes nothing. The first group
                // becomes visible instead because it is the first control added to the empty
                // panel.
                if (comboBox_Group.Items.Count == 1) comboBox_Group.SelectedIndex = 0;
            }

            // An existing group is reused. Otherwise a new group is created and registered under
            // the name.
            if (m_groupDictionary.ContainsKey(strGroupName))
            {
                // 指定したグループに追加する
                group = m_groupDictionary[strGroupName];
            }
            else
            {
                // グループが見つからなかったら新規作成する
                group = new CustomizableLogicToolBoxGroup();
                m_groupDictionary[strGroupName] = group;

                // Only the first group added to the empty panel stays visible, which matches index
                // 0 being selected above. Later groups start hidden until they are chosen in the
                // drop-down.
                if (panel.Controls.Count > 0) group.Visible = false;
                panel.Controls.Add(group);
            }

            return group;
        }

        /// <summary>
        /// 表示グループ選択変更
        /// </summary>
        private void comboBox_Group_SelectedIndexChanged(object sender, EventArgs e)
        {
            ParentToolBox.Invalidate();

            string strSelectGroup = comboBox_Group.SelectedIndex >= 0 ? comboBox_Group.Items[comboBox_Group.SelectedIndex].ToString() : string.Empty;
            foreach (var strGroupName in m_groupDictionary.Keys)
            {
                // The group whose name matches the selected text is shown, and every other group
                // is hidden.
                m_groupDictionary[strGroupName].Visible = strGroupName == strSelectGroup;
            }
        }

        /// <summary>
        /// リソースの破棄
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // InitializeComponent never assigns components. The combo box, panel and groups are
            // disposed by the base class, which disposes its child controls.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region コンポーネント デザイナで生成されたコード

        /// <summary> 
        /// デザイン ビューのサポートに必要なメソッドです。
        /// このメソッドの内容をコード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.comboBox_Group = new System.Windows.Forms.ComboBox();
            this.panel = new System.Windows.Forms.Panel();
            this.SuspendLayout();
            // 
            // comboBox_Group
            // 
            this.comboBox_Group.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.comboBox_Group.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_Group.FormattingEnabled = true;
            this.comboBox_Group.Location = new System.Drawing.Point(3, 3);
            this.comboBox_Group.Name = "comboBox_Group";
            this.comboBox_Group.Size = new System.Drawing.Size(144, 20);
            this.comboBox_Group.TabIndex = 0;
            this.comboBox_Group.SelectedIndexChanged += new System.EventHandler(this.comboBox_Group_SelectedIndexChanged);
            // 
            // panel
            // 
            this.panel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel.AutoScroll = true;
            this.panel.Location = new System.Drawing.Point(3, 29);
            this.panel.Name = "panel";
            this.panel.Size = new System.Drawing.Size(144, 118);
            this.panel.TabIndex = 1;
            // 
            // CustomizableLogicToolBoxGroupList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel);
            this.Controls.Add(this.comboBox_Group);
            this.Name = "CustomizableLogicToolBoxGroupList";
            this.ResumeLayout(false);

        }

        #endregion

    }
}
