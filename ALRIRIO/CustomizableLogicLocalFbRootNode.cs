/*
 * Root node of the local function-block tree. It reports how many local function-block children it
 * has, and its child factory always creates local function-block nodes.
 */
using System.Windows.Forms;
using CommonParts;

namespace ALRIRIO
{
    /// <summary>
    /// ローカル機能ブロック定義(ルートノード)
    /// </summary>
    public class CustomizableLogicLocalFbRootNode : CustomizableLogicFunctionBlockRootNode
    {
        /// <summary>
        /// ローカル機能ブロック データ取得
        /// </summary>
        public int LocalFbInstanceCount
        {
            get
            {
                // Only children of type CustomizableLogicLocalFbNode are counted, and the count is
                // recomputed on every read.
                var localFbNodeList = ControlFunc.GetChildNodeList<CustomizableLogicLocalFbNode>( this, 0 );
                return localFbNodeList.Count;
            }
        }

        #region CustomizableLogicXmlNode

        /// <summary>
        /// 機能ブロック定義(シンボルノード)の生成
        /// </summary>
        /// <returns>機能ブロック定義(シンボルノード)</returns>
        public override CustomizableLogicXmlNode CreateChildNode()
        {
            // New children are always CustomizableLogicLocalFbNode instances, created with this
            // root passed as the first argument.
            return CustomizableLogicLocalFbNode.Create( this, null, 1 );
        }
        #endregion

    }
}
