/*
 * Keeps a bounded undo history with the newest operation at index 0 and the oldest at the end. The
 * overload that takes an operation kind evicts the oldest entry when the history is full, calling
 * its RemoveIt first, then inserts a new operation at the front and returns it. Undo runs the
 * newest operation's Undo and drops it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CHAR = System.Char;
using UCHAR = System.Byte;
using BOOLEAN = System.Byte;

namespace ALRIRIO
{
    /// <summary>

    /// パラメータ設定画面の、「元に戻す」ボタンを実現するためのクラス

    /// </summary>

    public class CustomizableLogicUndoBuffer
    {

        // Undo処理を行うための情報リスト

        private List<CustomizableLogicUndoOperation> m_operationList = new List<CustomizableLogicUndoOperation>();

        // ボタン履歴回数

        private int m_nBufferSize = 1;

        /// <summary>

        /// コンストラクタ

        /// </summary>

        public CustomizableLogicUndoBuffer(int nBufferSize)
        {
            // Needs a positive size: with 0, IsBufferFull is true on an empty list, and
            // AddOperation would call RemoveIt on a null OldestOperation.
            m_nBufferSize = nBufferSize;
        }

        /// <summary>

        /// Undoバッファが空かどうかのフラグ

        /// </summary>

        private bool IsBufferEmpty
        {
            get { return m_operationList.Count <= 0; }
        }


        /// <summary>

        /// Undoバッファが最大を越えているかのフラグ

        /// </summary>

        private bool IsBufferFull
        {
            get { return m_operationList.Count >= m_nBufferSize; }
        }

        /// <summary>

        /// 最新の操作

        /// </summary>

        private CustomizableLogicUndoOperation LatestOperation
        {
            get
            {
                return IsBufferEmpty ? null : m_operationList[0];
            }
            set
            {
                m_operationList[0] = value;
            }
        }

        /// <summary>

        /// 最も古い操作

        /// </summary>

        private CustomizableLogicUndoOperation OldestOperation
        {
            get
            {
                return IsBufferEmpty ? null : m_operationList[m_operationList.Count - 1];
            }
            set
            {
                m_operationList[m_operationList.Count - 1] = value;
            }
        }

        /// <summary>

        /// Undoバッファに情報を追加する

        /// </summary>

        /// <param name="eOperation">操作の種類</param>

        /// <returns>作成したインスタンス</returns>

        public CustomizableLogicUndoOperation AddOperation(CustomizableLogicDef.UndoOperations eOperation)
        {
            //バッファがいっぱいだったら最も古い操作を削除する

            if (IsBufferFull)
            {
                // Example with size 3 and list [C, B, A]: adding D calls A.RemoveIt, removes A,
                // and gives [D, C, B].
                OldestOperation.RemoveIt();
                m_operationList.Remove(OldestOperation);
            }

            var operation = new CustomizableLogicUndoOperation(eOperation);
            AddOperation(operation);

            return operation;
        }

        /// <summary>

        /// Undoバッファに情報を追加する

        /// </summary>

        /// <param name="undoOperation">操作情報</param>

        public void AddOperation(CustomizableLogicUndoOperation undoOperation)
        {
            // Does not check IsBufferFull, so adding directly through this overload can grow the
            // list past the size; the other overload then evicts only one entry per call.
            m_operationList.Insert(0, undoOperation);
        }

        /// <summary>

        /// 保持しているUndoリストを利用して、Undo処理を行う

        /// </summary>

        /// <returns>true :Undo処理を実行した false : Undo処理を行わなかった</returns>

        public bool Undo()
        {
            //リストが空でなければ、Undo処理を行う

            var bUndoFlag = false;

            if (!IsBufferEmpty)
            {
                // Undone entries are removed without calling RemoveIt.
                LatestOperation.Undo();

                m_operationList.Remove(LatestOperation);

                bUndoFlag = true;

            }

            return bUndoFlag;
        }
    };
}
