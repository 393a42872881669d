/*
 * Binds one DataGridViewRow to a WrapFuncCode and fills the row's cells from it, using the Column
 * enum values as cell indexes. Update refreshes all eighteen columns. Flags equal to 1 show as "*"
 * or "Yes", and any other value shows as an empty string. Replacing Data through its setter does
 * not repaint anything, so Update must be called afterwards for the row to show the new wrapper's
 * values.
 */
using System;
using System.Windows.Forms;

namespace ALRIRIO
{
    /// <summary>
    /// ファンクションコードの行情報
    /// </summary>
    public class FuncCodeRow
    {
        /// <summary>
        /// The enum values are cast to int and used as cell indexes, from Change = 0 to Hex = 17.
        /// The member order must therefore match the grid's column order.
        /// </summary>
        private enum Column
        {
            Change = 0,                    // 変更
            No,                            // No
            Name,                          // ファンクションコード名称
            Value,                         // 設定値
            ComparisonValue,               // 比較値
            ErrorMessage,                  // 異常表示
            Range,                         // 範囲
            InitValue,                     // 初期値
            MinValue,                      // 下限
            MaxValue,                      // 上限
            Step,                          // ステップ値
            Unit,                          // 設定単位
            ChangableWhileDriving,         // 運転中変更不可
            ReadOnly,                      // 参照のみ
            CapacityAndVoltage,            // 容量電圧
            Cancel,                        // キャンセルビット
            DataFormat,                    // データ書式
            Hex                            // HEX表示
        };

        /// <summary>
        /// The row is fixed at construction; only the wrapper can be replaced later.
        /// </summary>
        private DataGridViewRow view;
        private WrapFuncCode data;

        /// <summary>
        /// 行ビュー
        /// </summary>
        public DataGridViewRow View
        {
            get { return this.view; }
        }

        /// <summary>
        /// ラッパー
        /// </summary>
        public WrapFuncCode Data
        {
            // Write-only: the row keeps showing the old wrapper's values until Update is called.
            set { this.data = value; }
        }

        /// <summary>
        /// 行ビューの表示状態
        /// </summary>
        public bool Visible
        {
            // Passes straight through to the row, so it can be used to hide rows in the grid
            // without removing them.
            get { return this.view.Visible; }
            set { this.view.Visible = value; }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        private FuncCodeRow()
        {
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="view">行ビュー</param>
        /// <param name="data">ラッパー</param>
        public FuncCodeRow(DataGridViewRow view, WrapFuncCode data)
        {
            this.view = view;
            this.data = data;
        }

        /// <summary>
        /// 行情報を更新する
        /// </summary>
        public void Update()
        {
            // Each update writes only its own cell, so the order of these calls does not change
            // the result.
            UpdateChange();
            UpdateNo();
            UpdateName();
            UpdateValue();
            UpdateComparisonValue();
            UpdateErrorMessage();
            UpdateRange();
            UpdateInitValue();
            UpdateMinValue();
            UpdateMaxValue();
            UpdateStep();
            UpdateUnit();
            UpdateChangableWhileDriving();
            UpdateReadOnly();
            UpdateCapacityAndVoltage();
            UpdateCancel();
            UpdateDataFormat();
            UpdateHex();
        }

        /// <summary>
        /// 表示更新 変更
        /// </summary>
        private void UpdateChange()
        {
            // For example, a flag of 1 shows "*", while 0 or any other value shows an empty cell.
            this.view.Cells[(int)Column.Change].Value = data.getChangeFlg() == 1 ? "*" : "";
        }

        /// <summary>
        /// 表示更新 No
        /// </summary>
        private void UpdateNo()
        {
            this.view.Cells[(int)Column.No].Value = data.getCode();
        }

        /// <summary>
        /// 表示更新 ファンクションコード名称
        /// </summary>
        private void UpdateName()
        {
            this.view.Cells[(int)Column.Name].Value = data.getName();
        }

        /// <summary>
        /// 表示更新 設定値
        /// </summary>
        private void UpdateValue()
        {
            this.view.Cells[(int)Column.Value].Value = data.getValue();
        }

        /// <summary>
        /// 表示更新 比較値
        /// </summary>
        private void UpdateComparisonValue()
        {
            this.view.Cells[(int)Column.ComparisonValue].Value = data.getComparisonValue();
        }

        /// <summary>
        /// 表示更新 エラーメッセージ
        /// </summary>
        private void UpdateErrorMessage()
        {
            // Every Update blanks the error column, clearing any message written into that cell
            // since the last refresh.
            this.view.Cells[(int)Column.ErrorMessage].Value = "";
        }

        /// <summary>
        /// 表示更新 範囲
        /// </summary>
        private void UpdateRange()
        {
            // The Range column is filled from getInfomation, not from the minimum and maximum
            // values, which have columns of their own.
            this.view.Cells[(int)Column.Range].Value = data.getInfomation();
        }

        /// <summary>
        /// 表示更新 初期値
        /// </summary>
        private void UpdateInitValue()
        {
            this.view.Cells[(int)Column.InitValue].Value = data.getDefaltValue();
        }

        /// <summary>
        /// 表示更新 下限
        /// </summary>
        private void UpdateMinValue()
        {
            this.view.Cells[(int)Column.MinValue].Value = data.getMinValue();
        }

        /// <summary>
        /// 表示更新 上限
        /// </summary>
        private void UpdateMaxValue()
        {
            this.view.Cells[(int)Column.MaxValue].Value = data.getMaxValue();
        }

        /// <summary>
        /// 表示更新 ステップ値
        /// </summary>
        private void UpdateStep()
        {
            this.view.Cells[(int)Column.Step].Value = data.getStep();
        }

        /// <summary>
        /// 表示更新 設定単位
        /// </summary>
        private void UpdateUnit()
        {
            this.view.Cells[(int)Column.Unit].Value = data.getUnit();
        }

        /// <summary>
        /// 表示更新 運転中変更不可
        /// </summary>
        private void UpdateChangableWhileDriving()
        {
            // This column shows "Yes" only when the wrapper's no-change-while-running flag equals
            // 1.
            this.view.Cells[(int)Column.ChangableWhileDriving].Value = data.getNoChangableWhileDrivingFlg() == 1 ? "Yes" : "";
        }

        /// <summary>
        /// 表示更新 参照のみ
        /// </summary>
        private void UpdateReadOnly()
        {
            this.view.Cells[(int)Column.ReadOnly].Value = data.getReadOnlyFlg() == 1 ? "Yes" : "";
        }

        /// <summary>
        /// 表示更新 容量電圧
        /// </summary>
        private void UpdateCapacityAndVoltage()
        {
            // The capacity and voltage column shows whatever getDataCopy returns, unchanged.
            this.view.Cells[(int)Column.CapacityAndVoltage].Value = data.getDataCopy();
        }

        /// <summary>
        /// 表示更新 キャンセルビット
        /// </summary>
        private void UpdateCancel()
        {
            // getCancelBitArray is compared with 1 like the other flags, so "Yes" appears only for
            // exactly 1.
            this.view.Cells[(int)Column.Cancel].Value = data.getCancelBitArray() == 1 ? "Yes" : "";
        }

        /// <summary>
        /// 表示更新 データ書式
        /// </summary>
        private void UpdateDataFormat()
        {
            this.view.Cells[(int)Column.DataFormat].Value = data.getDataFormat();
        }

        /// <summary>
        /// 表示更新 HEX表記
        /// </summary>
        private void UpdateHex()
        {
            // "Yes" appears only when the hex flag equals 1.
            this.view.Cells[(int)Column.Hex].Value = data.getHexFlg() == 1 ? "Yes" : "";
        }

        /// <summary>
        /// カスタマイズから確認可能状態を取得します。
        /// </summary>
        /// <returns>確認可能状態</returns>
        public short GetSecret()
        {
            // Reads the value straight from the wrapper; it is not shown in any cell.
            return data.getSecret();
        }
    }
}
