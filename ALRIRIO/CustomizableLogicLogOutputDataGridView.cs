/*
 * Keeps a running log of CustomizableLogicLog entries in a BindingList that is bound to the grid
 * on the first Add. After each Add it selects and scrolls to the newest row. GetLog and JumpTo use
 * the same index, so grid row n is list entry n.
 */
using System;
using System.Linq;
using System.ComponentModel;
using System.Windows.Forms;

namespace ALRIRIO
{
    /// <summary>
    /// カスタマイズロジックタグの画面呼び出し前に行う処理に関わるログを出力する DataGridViewのクラス
    /// </summary>
    class CustomizableLogicLogOutputDataGridView : DataGridView
    {
        /// <summary>
        /// ログのリスト
        /// </summary>
        private BindingList<CustomizableLogicLog> m_logList = new BindingList<CustomizableLogicLog>();

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CustomizableLogicLogOutputDataGridView()
        {
            // カラム列は自動生成しない
            AutoGenerateColumns = false;
        }

        /// <summary>
        /// ログを追加する
        /// </summary>
        /// <param name="log">ログ</param>
        public void Add( CustomizableLogicLog log )
        {
            // データグリッドビューのデータソースが登録されていない場合には登録する
            if (DataSource != m_logList)
                DataSource = m_logList;

            // ログリストに追加
            m_logList.Add(log);

            // カスマイズロジックログのインターフェースを更新する
            m_logList.ResetItem(m_logList.Count - 1);

            // スクロールする
            JumpTo(Rows.Count - 1);
        }

        /// <summary>
        /// 全てのログを削除する
        /// </summary>
        public void Clear()
        {
            // The list stays bound as the data source, so the next Add does not rebind.
            // ResetBindings makes the grid drop every row at once.
            m_logList.Clear();
            m_logList.ResetBindings();
        }

        /// <summary>
        /// 指定した行へスクロールする
        /// </summary>
        /// <param name="nRowIndex">行数</param>
        public void JumpTo( int nRowIndex )
        {
            // 行数のチェック
            if (nRowIndex < 0 || nRowIndex >= Rows.Count)
                return;

            // 選択をクリアして選択状態にする
            ClearSelection();
            // Selection and CurrentCell use column 0, so the grid needs at least one column.
            // Setting CurrentCell is what scrolls the row into view.
            Rows[nRowIndex].Selected = true;

            // フォーカスを当てて表示させる
            CurrentCell = this[ 0, nRowIndex ];
        }

        /// <summary>
        /// 指定した行数のログを取得する
        /// </summary>
        /// <param name="nRowIndex">行数</param>
        /// <returns>ログ</returns>
        public CustomizableLogicLog GetLog(int nRowIndex)
        {
            // An out-of-range row gives null instead of throwing, and so does any index while the
            // list is empty.
            if (nRowIndex < 0 || nRowIndex >= m_logList.Count)
                return null;

            return m_logList[nRowIndex];
        }

    }
}
