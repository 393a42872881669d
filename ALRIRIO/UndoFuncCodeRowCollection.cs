#region Using

using System;

#endregion Using

namespace ALRIRIO
{
    /// <summary>
    /// Undo history for function code rows
    /// </summary>
    public class UndoFuncCodeRowCollection
    {
        /// <summary>
        /// Current history position
        /// </summary>
        public int index;

        /// <summary>
        /// History
        /// </summary>
        public UndoFuncCodeRow[] undoMember;

        /// <summary>
        /// Current history entry
        /// </summary>
        public UndoFuncCodeRow CurrentUndo
        {
            get { return undoMember[index]; }
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="size">History size</param>
        public UndoFuncCodeRowCollection(int size)
        {
            index = 0;
            undoMember = new UndoFuncCodeRow[size];
            for (int i = 0; i < size; i++)
            {
                undoMember[i] = new UndoFuncCodeRow();
            }
        }

        /// <summary>
        /// Saves undo info (drops the oldest when full)
        /// </summary>
        /// <param name="rowNo">Row</param>
        /// <param name="codeVal">Setting value as shown</param>
        /// <param name="drcodeval">Setting value</param>
        /// <param name="chg_flg">Change flag</param>
        /// <param name="Inv_flg">Error flag</param>
        public void Save(int rowNo, string codeVal, double drcodeval, int chg_flg, byte Inv_flg)
        {
            UndoFuncCodeRow prev = CurrentUndo;
            if (prev.undoFlg)
            {
                if (index == undoMember.Length - 1)
                {
                    Array.Copy(undoMember, 1, undoMember, 0, undoMember.Length - 1);
                    undoMember[index] = new UndoFuncCodeRow();
                }
                else
                {
                    index++;
                }
                UndoFuncCodeRow next = CurrentUndo;
                next.ClickRow = prev.ClickRow;
                next.ClickColumn = prev.ClickColumn;
                next.oldRowNoTmp = prev.oldRowNoTmp;
                next.stroldCodeValTmp = prev.stroldCodeValTmp;
                next.droldCodeValTmp = prev.droldCodeValTmp;
                next.undoFlgTmp = prev.undoFlgTmp;
            }
            UndoFuncCodeRow undo = CurrentUndo;
            undo.Row = rowNo;
            undo.stroldCodeVal = codeVal;
            undo.droldCodeVal = drcodeval;
            undo.noldChg_Flg = chg_flg;
            undo.byoldInvWriteflg = Inv_flg;
            undo.undoFlg = true;
            undo.undoinit = true;
        }
    }
}
