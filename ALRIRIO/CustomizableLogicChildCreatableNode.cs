/*
 * Keeps a running number used to build default names for new children. The number is skipped
 * forward past any number whose name is already in use.
 */
using System.Windows.Forms;

namespace ALRIRIO
{
    // 子ノードを作成できる親ノード
    public abstract class CustomizableLogicChildCreatableNode<TTreeNode> : CustomizableLogicTreeNode where TTreeNode : CustomizableLogicTreeNode
    {
        // 子ノードが現在表すID番号
        private int m_nChildNo;
        // 子ノードが直前に表していた番号
        private int m_nBeforeChildNo;

        // 子ノードのデフォルト名を取得する
        protected abstract string GetDefaultChildName(int nChildNo);

        // 子ノードのデフォルト名
        public string DefaultChildName { get { return GetDefaultChildName(m_nChildNo); } }

        // 子ノードのIDをリセットする
        public void ResetChildNo()
        {
            // Both counters return to 0, so an UndoChildNo right after this stays at 0.
            m_nChildNo = 0;
            m_nBeforeChildNo = m_nChildNo;
        }

        // 一度だけ子ノードのIDを戻す
        public void UndoChildNo()
        {
            // This restores only the value saved by the last MoveNextChildNo, so a second call
            // does not step back further.
            m_nChildNo = m_nBeforeChildNo;
        }

        // 子ノードのIDを使用可能になるまで進める
        public void MoveNextChildNo()
        {
            m_nBeforeChildNo = m_nChildNo;
            // The number always advances at least once and stops at the first usable name. For
            // example, from 0 with names 1 and 2 taken, it stops at 3. At int.MaxValue it stops
            // even if that name is taken.
            while(m_nChildNo < int.MaxValue)
            {
                m_nChildNo++;
                if (IsUsable(GetDefaultChildName(m_nChildNo)))
                {
                    break;
                }
            }
        }

        // 子ノードを名前から検索する
        public TTreeNode FindChildNode(string strChildName, TTreeNode bypass)
        {
            return CommonParts.ControlFunc.FindNodeByText(this, strChildName, 0, bypass);
        }

        // 子ノードの名前が使用可能かどうかを判定する
        protected virtual bool IsUsable(string strChildName)
        {
            // デフォルト実装では単純に子ノードの重複チェックをしているだけ

            // 同名の物がなければ使用可能
            return FindChildNode(strChildName, null) == null;
        }
    }
}
