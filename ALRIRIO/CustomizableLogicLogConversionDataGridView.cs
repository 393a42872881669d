/*
 * A data grid set up for a name and value list. It has no row headers, centered column headers,
 * and users cannot add rows or resize rows or columns. EnabledDataGrid switches the grid on or off
 * and recolors it: a white background when enabled and light gray when disabled. When disabling,
 * it also clears the current cell.
 */
using System.Drawing;
using System.Windows.Forms;
using CommonParts;

namespace ALRIRIO
{
    /// <summary>
    /// ロジック変換ダイアログ用カスタムデータグリッドビューコントロール
    /// </summary>
    class CustomizableLogicLogConversionDataGridView : DataGridView
    {
        #region Const
        /// <summary>
        /// データグリッドのカラム名
        /// </summary>
        public const string DGV_COLUMN_NAME = "ColumnName"; 

        /// <summary>
        /// データグリッドのカラム値
        /// </summary>
        public const string DGV_COLUMN_VALUE = "ColumnValue";
        #endregion

  #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CustomizableLogicLogConversionDataGridView()
        {
            this.RowHeadersVisible = false;
            this.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.AllowUserToAddRows = false;
            this.AllowUserToResizeColumns = false;
            this.AllowUserToResizeRows = false;
            // Selection uses the row-header mode even though row headers are hidden by the line
            // above.
            this.SelectionMode = DataGridViewSelectionMode.RowHeaderSelect;
        }
        #endregion

        /// <summary>
        /// 有効／無効処理
        /// </summary>
        /// <param name="bEnabled">有効／無効</param>
        public void EnabledDataGrid(bool bEnabled)
        {
            if (bEnabled)
            {
                this.Enabled = true;
                Color colorBack = Color.White;
                this.DefaultCellStyle.BackColor = colorBack;
                for (int nRow = 0; nRow < this.RowCount; nRow++)
                {
                    // Indexing by name requires a column named ColumnValue, otherwise this throws.
                    // Value text is set to black in both states, so only the background shows
                    // whether the grid is enabled.
                    this[DGV_COLUMN_VALUE, nRow].Style.ForeColor = Color.Black;
                }
            }
            else
            {
                this.Enabled = false;
                Color colorBack = Color.LightGray;
                this.DefaultCellStyle.BackColor = colorBack;
                for (int nRow = 0; nRow < this.RowCount; nRow++)
                {
                    this[DGV_COLUMN_VALUE, nRow].Style.ForeColor = Color.Black;
                }
                // Clearing the current cell leaves no cell current while the grid is disabled.
                this.CurrentCell = null;
            }
        }
    }
}
