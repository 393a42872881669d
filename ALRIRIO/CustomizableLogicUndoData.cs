/*
 * Holds one undo record: a target plus a snapshot copied from it when the record is created, so
 * the record must be built before the change it is meant to undo. Undo, Fix and RemoveIt each hand
 * that same snapshot back to the target, choosing the target call by the operation type passed in.
 */
using System.Windows.Forms;

namespace ALRIRIO
{
    /// <summary>
    /// Undo関連情報を保持するクラス
    /// </summary>
    public class CustomizableLogicUndoData
    {
        private ICustomizableLogicUndoTarget m_undoTarget;
        private CustomizableLogicUndoSnapshot m_undoSnapshot;

        public CustomizableLogicUndoData(ICustomizableLogicUndoTarget undoTarget)
        {
            m_undoTarget = undoTarget;
            // The snapshot is taken here and never refreshed, so every later call restores or
            // reports this state.
            m_undoSnapshot = undoTarget.CopySnapshot();
        }

        /// <summary>
        /// スナップショットを取得する
        /// </summary>
        public CustomizableLogicUndoSnapshot Snapshot
        {
            get { return m_undoSnapshot; }
        }

        /// <summary>
        /// アンドゥ操作を実行する
        /// </summary>
        /// <param name="eOperation">Undo操作タイプ</param>
        public void Undo(CustomizableLogicDef.UndoOperations eOperation)
        {
            // Operation types other than Move, Add and Delete do nothing.
            switch (eOperation)
            {
              //--- 移動
              case CustomizableLogicDef.UndoOperations.Move:
                  m_undoTarget.UndoMove(m_undoSnapshot);
                  break;
              // 追加
              case CustomizableLogicDef.UndoOperations.Add:
                  m_undoTarget.UndoAdd(m_undoSnapshot);
                  break;
              // 削除
              case CustomizableLogicDef.UndoOperations.Delete:
                  m_undoTarget.UndoDelete(m_undoSnapshot);
                  break;
            }

        }

        /// <summary>
        /// 操作確定をする
        /// </summary>
        /// <param name="eOperation">Undo操作タイプ</param>
        public void Fix(CustomizableLogicDef.UndoOperations eOperation)
        {
            // Confirming a move or an add needs no call to the target; only a confirmed delete
            // notifies it through DeletePossibleUndo.
            switch (eOperation)
            {
                case CustomizableLogicDef.UndoOperations.Move:                          //--- 移動
                    break;
                case CustomizableLogicDef.UndoOperations.Add:                           // 追加
                    break;
                case CustomizableLogicDef.UndoOperations.Delete:                        // 削除
                    m_undoTarget.DeletePossibleUndo(m_undoSnapshot);
                    break;
            }            
        }
  
        /// <summary>
        /// 操作情報の削除通知を行う
        /// </summary>
        /// <param name="eOperation">Undo操作タイプ</param>
        public void RemoveIt(CustomizableLogicDef.UndoOperations eOperation)
        {
            // Forwards every operation type unchanged, unlike Undo and Fix.
            m_undoTarget.OnBufferRemoved(eOperation, m_undoSnapshot);
        }
    }
}
