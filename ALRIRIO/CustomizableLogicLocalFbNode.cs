/*
 * Tree node for a local function block instance. It finds its root through the owning tree view's
 * LocalFbRootNode and uses that root's instance count to cap drops at
 * CustomizableLogicIni.CSTMINF.MaxNumFB. The actual insertion is handed to the tree view's
 * AddLocalFb. New nodes are built through the static Create, which both constructs the node and
 * attaches it with AddNode.
 */
using System.Text;
using ALRIRIO.Properties;

namespace ALRIRIO
{
    public class CustomizableLogicLocalFbNode : CustomizableLogicFunctionBlockNode
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CustomizableLogicLocalFbNode(int nDepth)
            : base(nDepth)
        {
        }

        /// <summary>
        /// ルートノード
        /// </summary>
        protected override CustomizableLogicFunctionBlockRootNode FunctionBlockRootNode
        {
            get
            {
                // A node not yet placed in a tree has no root, which makes CanDropFunctionBlock
                // refuse every drop.
                if(this.CustomizableLogicTreeView == null)
                {
                    return null;
                }
                return this.CustomizableLogicTreeView.LocalFbRootNode;
            }
        }

        /// <summary>
        /// 折りたたみアイコン
        /// </summary>
        protected override CustomizableLogicTreeView.Images CollapsedImage
        {
            // The same LocalFb icon is used both collapsed and expanded.
            get { return CustomizableLogicTreeView.Images.LocalFb; }
        }
        /// <summary>
        /// 展開時アイコン
        /// </summary>
        protected override CustomizableLogicTreeView.Images ExpandedImage
        {
            get { return CustomizableLogicTreeView.Images.LocalFb; }
        }

        /// <summary>
        /// ローカルFBのルートノード
        /// </summary>
        private CustomizableLogicLocalFbRootNode LocalFbRootNode
        {
            // Null when there is no tree, or when the root is not a local FB root.
            get { return this.FunctionBlockRootNode as CustomizableLogicLocalFbRootNode; }
        }

        /// <summary>
        /// FB追加可能判定
        /// </summary>
        /// <param name="toolBoxFunctionBlock">ドロップされたFB</param>
        /// <returns>追加判定</returns>
        public override bool CanDropFunctionBlock(CustomizableLogicToolBoxFunctionBlock toolBoxFunctionBlock)
        {
            // The base rules are checked first; the instance limit applies only if they allow the
            // drop.
            bool bCanDrop = base.CanDropFunctionBlock(toolBoxFunctionBlock);
            if(bCanDrop == true)
            {
                bCanDrop = false;
                if(this.LocalFbRootNode != null)
                {
                    // The comparison is strict: with MaxNumFB of 10, nine existing instances still
                    // allow a drop and ten refuse it.
                    bCanDrop = this.LocalFbRootNode.LocalFbInstanceCount < CustomizableLogicIni.CSTMINF.MaxNumFB;
                }
            }
            return bCanDrop;
        }

        /// <summary>
        /// FB追加
        /// </summary>
        /// <param name="fbInfo">追加結線ロジックのFB情報</param>
        /// <param name="eAddFbType">追加するFBの種類</param>
        /// <param name="source">コピー元ソースファイルの中身を受け取る変数</param>
        /// <returns>追加されたFBのノード</returns>
        public override CustomizableLogicFunctionBlockNode AddFunctionBlock(CustomizableLogicFunctionBlockInfo fbInfo, CustomizableLogicDef.FbTypes eAddFbType, StringBuilder source)
        {
            // Insertion is done by the tree view, which receives this node as the target, so the
            // node must already be attached to a tree here.
            return this.CustomizableLogicTreeView.AddLocalFb(this, fbInfo, eAddFbType, source);
        }

        /// <summary>
        /// 開く
        /// </summary>
        public override bool Open()
        {
            //何もしない
            return true;
        }

        /// <summary>
        /// FBのインスタンスを生成する
        /// </summary>
        /// <param name="tvnParent">親ノード</param>
        /// <param name="fbInfo">結線ロジックFB情報</param>
        /// <param name="nDepth">深さ</param>
        /// <returns>生成したノード</returns>
        public override CustomizableLogicFunctionBlockNode CreateInstance(CustomizableLogicTreeNode tvnParent, CustomizableLogicFunctionBlockInfo fbInfo, int nDepth)
        {
            // Delegates to Create, so the new instance is both built and attached to tvnParent.
            return Create(tvnParent, fbInfo, nDepth);
        }

        /// <summary>
        /// ノードを作成する
        /// </summary>
        /// <param name="tvnParent">親ノード</param>
        /// <param name="fbInfo">結線ロジックFB情報</param>
        /// <param name="nDepth">深さ</param>
        /// <returns>作成したノード</returns>
        public static CustomizableLogicLocalFbNode Create(CustomizableLogicTreeNode tvnParent, CustomizableLogicFunctionBlockInfo fbInfo, int nDepth)
        {
            // The node is created at the given depth, then attached with fbInfo through the
            // inherited AddNode.
            CustomizableLogicLocalFbNode localFbNode = new CustomizableLogicLocalFbNode(nDepth);
            AddNode(tvnParent, localFbNode, fbInfo);
            return localFbNode;
        }
    }
}
