/*
 * A tab page that edits the diagram of one function block. It keeps its own copy of the block
 * information and follows the tree node it was opened for. The copy is filled from the given info
 * at construction and refreshed whenever the node raises FunctionBlockInfoChange. UpdateText keeps
 * the tab title and the copy's name equal to the node text. When the node is a master
 * function-block node, the page is in master-edit mode: it is excluded from step number assignment
 * and online monitoring, and its title uses a separate format. Canvas queries and per-block
 * updates are passed on to CanvasControl.
 */
using System;
using System.Windows.Forms;
using System.Xml;

namespace ALRIRIO
{
    /// <summary>
    /// ファンクションブロックタブページ
    /// </summary>
    public class CustomizableLogicFunctionBlockTabPage : CustomizableLogicTabPage
    {

        #region Private Fields

        /// <summary>ファンクションブロック情報</summary>
        private CustomizableLogicFunctionBlockInfo m_fbInfo = new CustomizableLogicFunctionBlockInfo(false);

        /// <summary>ファンクションブロック図形</summary>
        private CustomizableLogicFunctionBlockControl m_fbSymbol = null;

        #endregion

        #region Construction

        /// <summary>
        /// fbInfo may be null, in which case m_fbInfo keeps the defaults it was created with. The
        /// event subscription means the node holds a reference to this page for as long as the
        /// handler stays attached.
        /// </summary>
        public CustomizableLogicFunctionBlockTabPage(CustomizableLogicFunctionBlockNode tvnFunctionBlock, CustomizableLogicTabControl parent, CustomizableLogicFunctionBlockInfo fbInfo)
            : base(CustomizableLogicDef.TabPages.FunctionBlock, tvnFunctionBlock, parent)
        {
            // FB情報を設定
            if (fbInfo != null) m_fbInfo.CopyFrom(fbInfo);

            // FB情報の変更通知を受け取る
            tvnFunctionBlock.FunctionBlockInfoChange += new EventHandler(tvnFunctionBlock_FunctionBlockInfoChanged);

            // Sets the title and overwrites m_fbInfo.Name with the node text, so any name copied
            // from fbInfo is replaced.
            UpdateText();
        }

        #endregion

        #region Public Fields

        /// <summary>ファンクションブロック情報</summary>
        public CustomizableLogicFunctionBlockInfo FunctionBlockInfo
        {
            get { return m_fbInfo; }
        }

        /// <summary>マスターFB編集モック</summary>
        public bool IsMasterEditMode
        {
            // Decided only by the runtime type of the node.
            get { return FunctionBlockNode is CustomizableLogicMasterFbNode; }
        }

        /// <summary>ファンクションブロックノード</summary>
        public CustomizableLogicFunctionBlockNode FunctionBlockNode
        {
            // The 'as' cast yields null when the node is not a function-block node.
            get { return this.CustomizableLogicTreeNode as CustomizableLogicFunctionBlockNode; }
        }

        /// <summary>ファンクションブロック図形</summary>
        public CustomizableLogicFunctionBlockControl FunctionBlockSymbol
        {
            get { return m_fbSymbol; }
            set { m_fbSymbol = value; }
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// ステップNo割り付け対象（マスターFB定義以外）
        /// </summary>
        public override bool IsAssignStepNoTarget
        {
            get { return !IsMasterEditMode; }
        }

        /// <summary>
        /// オンラインモニタ対象（マスターFB定義以外）
        /// </summary>
        public override bool IsOnlineMonitorTarget
        {
            get { return !IsMasterEditMode; }
        }

        /// <summary>
        /// ステップNoの割り当て範囲を取得する
        /// </summary>
        public int GetAssignedStepNoRange(out int nStepNoMin, out int nStepNoMax)
        {
            // The minimum, maximum and return value all come from the canvas unchanged.
            return CanvasControl.GetAssignedStepNoRange(out nStepNoMin, out nStepNoMax);
        }

        /// <summary>
        /// 比較差分シンボルがあるかどうか
        /// </summary>
        /// <returns></returns>
        public bool IsCompareDifferenceSymbolExists()
        {
            return CanvasControl.IsCompareDifferenceSymbolExists();
        }

        /// <summary>
        /// マスターFBノードへの参照を更新する
        /// </summary>
        public void UpdateMasterFbControlAndNodeReference()
        {
            // Each function-block control on the canvas refreshes its own link to its master node.
            // This page only iterates over them.
            foreach (CustomizableLogicFunctionBlockControl fb in CanvasControl.GetFunctionBlockControlList())
            {
                fb.UpdateMasterFbNodeReference();
            }
        }

        /// <summary>
        /// 指定したノードのXMLを出力する
        /// </summary>
        /// <param name="xmlWriter">XML出力先</param>
        /// <param name="tvnNode">出力するノード</param>
        public override void WriteXml(System.Xml.XmlWriter xmlWriter, CustomizableLogicTreeNode tvnNode)
        {
            // マスターFB参照のFBを配下に持っていたら、マスターFB相対パスを変更しておく
            if (tvnNode is CustomizableLogicMasterFbNode) ChangeMasterFbControlRelativePath(tvnNode as CustomizableLogicMasterFbNode);

            // 通常の出力処理
            base.WriteXml(xmlWriter, tvnNode);
        }

        #endregion

        #region Protected Methods

        /// <summary>
        /// 表示テキストを更新する
        /// </summary>
        protected override void UpdateText()
        {
            // Master-edit pages wrap the node text in the resource format, and other pages show it
            // as is. Setting m_fbInfo.Name here means a renamed node reaches the stored info
            // whenever the title is updated.
            this.Text = IsMasterEditMode ? string.Format(CustomizableLogicResources.TabPage_MasterEditMode_Format, m_tvnNode.Text) : m_tvnNode.Text;
            m_fbInfo.Name = m_tvnNode.Text;
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// FB情報が変更されたら通知を受けて情報をコピーする
        /// </summary>
        private void tvnFunctionBlock_FunctionBlockInfoChanged(object sender, EventArgs e)
        {
            // Copies the data instead of keeping a reference, so later changes to the node's info
            // reach this page only through further events.
            CustomizableLogicFunctionBlockNode tvnFunctionBlock = m_tvnNode as CustomizableLogicFunctionBlockNode;
            if (m_tvnNode != null) m_fbInfo.CopyFrom(tvnFunctionBlock.FunctionBlockInfo);
        }

        /// <summary>
        /// マスターFB参照ノードの相対パスを変更
        /// </summary>
        /// <param name="tvnMasterFbReference">マスターFB参照ノード</param>
        private void ChangeMasterFbControlRelativePath(CustomizableLogicMasterFbNode tvnMasterFbReference)
        {
            // Every function-block control on the canvas receives the master node. WriteXml runs
            // this before base.WriteXml, so the written XML holds the updated paths.
            foreach (CustomizableLogicFunctionBlockControl fb in CanvasControl.GetFunctionBlockControlList())
            {
                fb.ChangeMasterFbRelativePath(tvnMasterFbReference);
            }
        }

        #endregion
    }
}
