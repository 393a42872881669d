#region Using

using System;

#endregion Using

namespace ALRIRIO
{
    /// <summary>
    /// 機能コード行の元に戻す情報の履歴
    /// </summary>
    public class UndoFuncCodeRowCollection
    {
        /// <summary>
        /// 現在の履歴の位置
        /// </summary>
        public int index;

        /// <summary>
        /// 履歴
        /// </summary>
        public UndoFuncCodeRow[] undoMember;

        /// <summary>
        /// 現在の履歴
        /// </summary>
        public UndoFuncCodeRow CurrentUndo
        {
            get { return undoMember[index]; }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="size">履歴の数</param>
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
        /// 元に戻す情報を保存する（一杯なら一番古いものを捨てる）
        /// </summary>
        /// <param name="rowNo">行</param>
        /// <param name="codeVal">設定値の表示</param>
        /// <param name="drcodeval">設定値</param>
        /// <param name="chg_flg">変更フラグ</param>
        /// <param name="Inv_flg">エラーフラグ</param>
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
