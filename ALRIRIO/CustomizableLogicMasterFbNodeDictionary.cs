/*
 * Keeps the function-block nodes for each master GUID and hands out filtered copies. Each stored
 * list may contain template nodes and reference nodes, told apart by IsTemplate. All public
 * getters route through the private GetNodeList with a filter, and it always builds a new list, so
 * callers can change the result without touching the dictionary. An unknown GUID or a null entry
 * yields an empty list.
 */
using System.Windows.Forms;
using CommonParts;

namespace ALRIRIO
{
    /// <summary>
    /// マスタ機能ブロック ノード辞書クラス
    /// </summary>
    public class CustomizableLogicMasterFbNodeDictionary : ValueListDictionary<string, CustomizableLogicMasterFbNode>
    {
        /// <summary>
        /// ノード種別
        /// </summary>
        private enum NodeTypes
        {
            /// <summary>
            /// Filter selector for the private GetNodeList: every node, only the first template
            /// node, or every non-template node.
            /// </summary>
            All,
            Template,
            Reference
        }

        /// <summary>
        /// ノードリストの取得
        /// </summary>
        /// <param name="strMasterGuid"></param>
        /// <returns></returns>
        public SafetyList<CustomizableLogicMasterFbNode> GetNodeList( string strMasterGuid )
        {
            return GetNodeList( strMasterGuid, NodeTypes.All );
        }

        /// <summary>
        /// 参照ノードリストの取得
        /// </summary>
        /// <param name="strMasterGuid"></param>
        /// <returns></returns>
        public SafetyList<CustomizableLogicMasterFbNode> GetReferenceNodeList( string strMasterGuid )
        {
            return GetNodeList( strMasterGuid, NodeTypes.Reference );
        }

        /// <summary>
        /// テンプレートノードの取得
        /// </summary>
        /// <param name="strMasterGuid"></param>
        /// <returns></returns>
        public CustomizableLogicMasterFbNode GetTemplateNode( string strMasterGuid )
        {
            // Returns the first entry of the Template list. That list holds at most one node
            // because the Template filter stops at the first match.
            return GetNodeList(strMasterGuid, NodeTypes.Template)[0];
        }

        /// <summary>
        /// ノードリストの取得
        /// </summary>
        /// <param name="strMasterGuid"></param>
        /// <param name="eNodeType"></param>
        /// <returns></returns>
        private SafetyList<CustomizableLogicMasterFbNode> GetNodeList( string strMasterGuid, NodeTypes eNodeType )
        {
            // A fresh list is built on each call; the stored list itself is never returned.
            var nodeList = new SafetyList<CustomizableLogicMasterFbNode>();

            // マスタが登録されていない場合は空のリストを返す
            if( ContainsKey( strMasterGuid ) && ( null != base[strMasterGuid] ) )
            {
                var masterFbNodeList = base[strMasterGuid];
                switch( eNodeType )
                {
                    case NodeTypes.All:
                    {
                        nodeList.AddRange( masterFbNodeList );
                        break;
                    }
                    case NodeTypes.Template:
                    {
                        foreach( var masterFbRefNode in base[strMasterGuid] )
                        {
                            // Only the first template node is taken, and any later node flagged as
                            // a template in the same list is ignored.
                            if( masterFbRefNode.IsTemplate )
                            {
                                nodeList.Add( masterFbRefNode );
                                break;
                            }
                        }
                        break;
                    }
                    case NodeTypes.Reference:
                    {
                        foreach( var masterFbRefNode in base[strMasterGuid] )
                        {
                            // Every non-template node is kept in stored order. Example: stored
                            // nodes [T, R1, R2] give [R1, R2] here, [T] for Template, and all
                            // three for All.
                            if( !masterFbRefNode.IsTemplate )
                            {
                                nodeList.Add( masterFbRefNode );
                            }
                        }
                        break;
                    }
                }
            }
            return nodeList;
        }
    }
}
