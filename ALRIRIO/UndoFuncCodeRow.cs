/*
 * Holds what is needed to undo an edit to one function-code row: the clicked cell, the row, its
 * old value in text and numeric form, temporary copies of these, and several flags.
 */
#region Using


#endregion Using

namespace ALRIRIO
{
    /// <summary>
    /// 機能コード行の元に戻す情報
    /// </summary>
    public class UndoFuncCodeRow
    {
        public int ClickRow;
        public int ClickColumn;
        public int Row;
        public string stroldCodeVal;
        public double droldCodeVal;
        public int oldRowNoTmp;
        public string stroldCodeValTmp;
        public double droldCodeValTmp;
        public bool undoFlg;
        public bool undoFlgTmp;
        public bool undoinit;
        public int noldChg_Flg;
        public byte byoldInvWriteflg;

        /// <summary>
        /// Starts with zero, empty and false values, so nothing is marked for undo until the caller
        /// fills the fields.
        /// </summary>
        public UndoFuncCodeRow()
        {
            ClickRow = 0;
            ClickColumn = 0;
            Row = 0;
            stroldCodeVal = "";
            droldCodeVal = 0;
            oldRowNoTmp = 0;
            stroldCodeValTmp = "";
            droldCodeValTmp = 0;
            undoFlg = false;
            noldChg_Flg = 0;
            byoldInvWriteflg = 0;
            undoFlgTmp = false;
            undoinit = false;
        }
    }
}
