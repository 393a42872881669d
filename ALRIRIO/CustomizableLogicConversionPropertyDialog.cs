/*
 * Edits one conversion step of a customizable logic program. Two grids show the conversion factors
 * and the conversion reference values held by the control's conversion group, and a pair of radio
 * buttons chooses which of the two feeds the calculation. The constructor first binds
 * function-code metadata (code, data format, limits) onto the group's items. It then fills the
 * header, the parameter boxes, the explanation and the grids from the control, and sets enabling.
 * Grid rows are matched to list items purely by index. Edited values, parameters and the
 * explanation are written back to the control only by the OK handler, after the selected method's
 * grid passes validation.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using CommonParts;

namespace ALRIRIO
{
    /// <summary>
    /// [ロジック設定]画面 [ロジック順序]タブ [ステップ単位の演算の追加]を登録するダイアログのプロパティ画面(変換)
    /// </summary>
    public partial class CustomizableLogicConversionPropertyDialog : CustomizableLogicPropertyDialog
    {
        /// <summary>
        /// コントロールデータ
        /// </summary>
        private CustomizableLogicLogicControl m_control;

        /// <summary>
        /// ファンクションコードのプロパティリストクラス
        /// </summary>
        private CustomizableLogicFunctionCodePropertyList m_functionCodePropertyList = new CustomizableLogicFunctionCodePropertyList();

        /// <summary>
        /// 変換プロパティが監視状態であるかを取得します。
        /// </summary>
        private bool IsConversionPropertyMonitoring
        {
            get
            {
                // True only while the dialog is read-only and the group's conversion type is the
                // one that makes DataGridViewSet check the auto-calculation button. OnShown uses
                // it to decide whether to overwrite the factor grid with monitored values.
                return ReadOnly && m_control.ConversionFunctionCodeGroup.GetConversionType();
            }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="control">コントロールデータ</param>
        public CustomizableLogicConversionPropertyDialog(CustomizableLogicLogicControl control)
        {
            // InitializeComponent wires the CheckedChanged handlers, so the radio assignments made
            // later in DataGridViewSet already trigger UpdateUIMask during construction.
            InitializeComponent();

            // The control must be stored before the steps below, which all read it. ReadCsvData
            // runs before UpdateData because the grids format each value using the data format it
            // assigns to the items.
            m_control = control;

            // CVSファイルから読み込んだデータをセットする
            ReadCsvData();

            // 初期化する
            UpdateData();

            // 活性/非活性の制御を行う
            UpdateUIMask();
        }

        /// <summary>
        /// CVSファイルから読み込んだデータをセットする
        /// </summary>
        private void ReadCsvData()
        {
            WrapFuncCodeCollection wrapFuncCodeCollection = m_control.GetFuncCodeCollection();
            if (null == wrapFuncCodeCollection)
            {
                // Without a function-code collection the conversion items keep whatever code,
                // format and limits they already had.
                return;
            }

            // ファンクションコード情報をリストに格納
            m_functionCodePropertyList.CreateListFromFuncCodeCollection(wrapFuncCodeCollection);

            // リストから該当するファンクションコードの情報をクラスに格納する
            List<string> codelist = new List<string>();
            // The manual list names the conversion-factor codes and the auto list names the
            // reference-value codes; merging them lets one trim keep both sets.
            codelist.AddRange(m_control.KisyuIni.SpecialFuncConversionManualList.SpecialFunctionCodeList);       // 変換処理の[変換定数]にある内容
            codelist.AddRange(m_control.KisyuIni.SpecialFuncConversionAutoList.SpecialFunctionCodeList);        // 変換処理の[変換基準値]にある内容

            // 読み込んだファンクションコードのリストから該当コード以外のものを切り捨てる
            m_functionCodePropertyList.RemoveFunctionCodeWithoutList(codelist);

            // 変換処理の[変換定数]にある内容を取得する
            List<CustomizableLogicConversionFunctionCodeItem> ConvFactor = m_control.ConversionFunctionCodeGroup.GetConversionFactorList();
            CustomizableLogicFunctionCodePropertyInfo item;
            int i = 0;
            // The counter advances only when a code is found, so found codes fill ConvFactor from
            // index 0 in list order with no gaps. The factor list must therefore hold at least as
            // many items as there are found codes.
            foreach (string code in m_control.KisyuIni.SpecialFuncConversionManualList.SpecialFunctionCodeList)
            {
                item = m_functionCodePropertyList.GetFunctionCode(code);
                if (null != item)
                {
                    // A data format that does not parse falls back to 1; the code and both limits
                    // are copied straight from the property entry.
                    ConvFactor[i].SetFunctionCodeData(item.Code, ConversionFunc.parse<ushort>(item.DataFormat, (ushort)1),
                                                    item.UpperLimit, item.LowerLimit);
                    i++;
                }
            }

            // 変換処理の[変換基準値]にある内容を取得する
            List<CustomizableLogicConversionFunctionCodeItem> ConvReference = m_control.ConversionFunctionCodeGroup.GetConversionReferenceList();
            i = 0;
            foreach (string code in m_control.KisyuIni.SpecialFuncConversionAutoList.SpecialFunctionCodeList)
            {
                item = m_functionCodePropertyList.GetFunctionCode(code);
                if (null != item)
                {
                    // The seventh found code (i == 6) goes to the automatic-calculation item
                    // instead of the reference list, and is dropped if that item is null. Example:
                    // with eight found codes, codes 1–6 fill ConvReference[0..5], code 7 sets the
                    // automatic item, and code 8 lands in ConvReference[7], because i keeps
                    // counting past the skipped slot.
                    if (i == 6)
                    {
                        CustomizableLogicConversionFunctionCodeItem auto_value = m_control.ConversionFunctionCodeGroup.GetAutomaticCalculationItem();
                        if (null != auto_value)
                        {
                            auto_value.SetFunctionCodeData(item.Code, ConversionFunc.parse<ushort>(item.DataFormat, (ushort)1),
                                                            item.UpperLimit, item.LowerLimit);
                        }
                    }
                    else
                    {
                        ConvReference[i].SetFunctionCodeData(item.Code, ConversionFunc.parse<ushort>(item.DataFormat, (ushort)1),
                                                        item.UpperLimit, item.LowerLimit);
                    }
                    i++;
                }
            }
        }

        /// <summary>
        /// 初期化する
        /// </summary>
        private void UpdateData()
        {
            // The header control shows the step number, the function code and PropertyText. The
            // two parameters below use the U04 and U05 settings and are blanked when not enabled.
            logicProperty.StepNo = m_control.StepNo;

            // 先頭にアイコン･ファンクションコード･ファンクションコードの名称を設定する
            logicProperty.FunctionCode = m_control.U01FunctionCode;
            logicProperty.FunctionName = m_control.PropertyText;

            // パラメータ1の設定を行う（U04）
            SetParameterControl(numericUpDown_Parameter1, label_Parameter1Name, m_control.IsU04Enabled, m_control.Setting.U04, m_control.Parameter1);
            // パラメータ2の設定を行う（U05）
            SetParameterControl(numericUpDown_Parameter2, label_Parameter2Name, m_control.IsU05Enabled, m_control.Setting.U05, m_control.Parameter2);

            // ラベル欄
            textBox_Explanation.Text = m_control.Explanation;

            // 変換定数／変換基準値のデータグリッドビュー
            DataGridViewSet();
        }

        /// <summary>
        /// 変換監視値の表示
        /// </summary>
        private void DisplayConversionMonitorValue()
        {
            List<CustomizableLogicConversionFunctionCodeItem> conversionFactorItem = m_control.ConversionFunctionCodeGroup.GetConversionFactorList();
            // The loop stops at the shorter of the item list and the grid rows. Cell 1 is the
            // value column added by DataGridAddColumn, and items not read from the inverter show a
            // fixed not-read text instead of their stored value.
            for (int i = 0; i < conversionFactorItem.Count && i < this.dataGridView_ConversionFactor.Rows.Count; i++)
            {
                if (conversionFactorItem[i].ReadFromInverter)
                {
                    dataGridView_ConversionFactor.Rows[i].Cells[1].Value = conversionFactorItem[i].Value;
                }
                else
                {
                    dataGridView_ConversionFactor.Rows[i].Cells[1].Value = CustomizableLogicResources.Property_ConversionNoRead;
                }
            }
        }

        /// <summary>
        /// 変換定数／変換基準値のデータグリッドビューをセットする
        /// </summary>
        private void DataGridViewSet()
        {
            // 初期化しておく
            dataGridView_ConversionFactor.Rows.Clear();
            // Rows are cleared first, and DataGridAddColumn then clears and recreates the columns,
            // so repeated calls rebuild both grids from the current lists.
            dataGridView_ConversionReferencePoint.Rows.Clear();

            // 変換定数のデータグリッドビュー
            DataGridAddColumn(dataGridView_ConversionFactor);

            foreach (CustomizableLogicConversionFunctionCodeItem item in m_control.ConversionFunctionCodeGroup.GetConversionFactorList())
            {
                // Rows are appended in list order so that row N stays paired with list item N; the
                // value cell's display format is then set on that newest row.
                dataGridView_ConversionFactor.Rows.Add(new object[] { item.Name, item.Value });

                string strFormat = string.Empty;
                // The decimal-place count comes from the item's data format, with 0 as the
                // default; a negative result leaves the format empty.
                int nDecimalPoint = CustomizableLogicFunc.GetDecimalPoint(m_control.InverterInfo, item.DataFormat, 0);
                if (nDecimalPoint >= 0)
                {
                    strFormat = string.Format(CustomizableLogicResources.StringFormat, nDecimalPoint.ToString());
                }

                // In the factor grid an empty format is not applied, so the cell keeps the
                // column's default format.
                if (strFormat != string.Empty && 0 < dataGridView_ConversionFactor.RowCount)
                {
                    dataGridView_ConversionFactor["ColumnValue", dataGridView_ConversionFactor.RowCount - 1].Style.Format = strFormat;
                }
                
            }

            // 変換基準値のデータグリッドビュー
            DataGridAddColumn(dataGridView_ConversionReferencePoint);

            foreach (CustomizableLogicConversionFunctionCodeItem item in m_control.ConversionFunctionCodeGroup.GetConversionReferenceList())
            {
                dataGridView_ConversionReferencePoint.Rows.Add(new object[] { item.Name, item.Value });

                string strFormat = string.Empty;
                int nDecimalPoint = CustomizableLogicFunc.GetDecimalPoint(m_control.InverterInfo, item.DataFormat, 0);
                if (nDecimalPoint >= 0)
                {
                    strFormat = string.Format(CustomizableLogicResources.StringFormat, nDecimalPoint.ToString());
                }

                // Unlike the factor grid, the reference grid assigns the format even when it is
                // empty.
                if (0 < dataGridView_ConversionReferencePoint.RowCount)
                {
                    dataGridView_ConversionReferencePoint["ColumnValue", dataGridView_ConversionReferencePoint.RowCount - 1].Style.Format = strFormat;
                }
            }

            // 手動／自動計算のラジオボタンを設定する。
            if (m_control.ConversionFunctionCodeGroup.GetConversionType())
            {
                // Setting Checked raises CheckedChanged, which runs UpdateUIMask, so grid enabling
                // follows this choice at once.
                radioButton_ConversionAutoCalculation.Checked = true;
            }
            else
            {
                radioButton_ConversionManual.Checked = true;
            }
        }

        /// <summary>
        /// データグリッドビューの列を追加する
        /// </summary>
        /// <param name="dataGridView">追加対象のデータグリッドビュー</param>
        private void DataGridAddColumn(DataGridView dataGridView)
        {
            // 初期化しておく
            dataGridView.Columns.Clear();

            // 機能名
            AddColumnText(dataGridView, "ColumnName", CustomizableLogicResources.FunctionCode_Name,
                            true, true, 200, DataGridViewContentAlignment.MiddleCenter);

            // 変換定数／変換基準値
            AddColumnText(dataGridView, "ColumnValue", CustomizableLogicResources.FunctionCode_Value,
                            false, true, 100, DataGridViewContentAlignment.MiddleRight);

            // ソートアイコンは表示しない
            foreach (DataGridViewColumn column in dataGridView.Columns)
            {
                // Sorting is turned off so a user cannot reorder rows. CheckInputData and
                // DisplayConversionMonitorValue both map row N to list item N.
                column.SortMode = DataGridViewColumnSortMode.NotSortable;
            }
        }

        /// <summary>
        /// データグリッドビューの列を追加する
        /// </summary>
        /// <param name="dataGridView">追加対象のデータグリッドビュー</param>
        /// <param name="strName">列名</param>
        /// <param name="strHeader">ヘッダ名前</param>
        /// <param name="bReadOnly">読み取り専用</param>
        /// <param name="bVisible">表示</param>
        /// <param name="nWidth">表示幅</param>
        /// <param name="alignment">テキスト位置</param>
        private void AddColumnText(DataGridView dataGridView, string strName, string strHeader, bool bReadOnly, bool bVisible, int nWidth, DataGridViewContentAlignment alignment)
        {
            // すでに指定パラメータで生成済であれば生成を行わない
            if (dataGridView.Columns.Contains(strName))
            {
                // Because DataGridAddColumn clears the columns first, this early return only
                // matters if the same name is added twice to one grid.
                return;
            }

            DataGridViewColumn column = new DataGridViewTextBoxColumn();
            // The column name is what the code uses to reach cells, as in the "ColumnValue"
            // lookups.
            column.DataPropertyName = strName;
            column.Name = strName;
            column.HeaderText = strHeader;
            column.ReadOnly = bReadOnly;
            column.Visible = bVisible;
            // FillWeight gets the same number as Width; it only takes effect if the grid uses fill
            // sizing.
            column.FillWeight = nWidth;
            column.Width = nWidth;
            column.DefaultCellStyle.Alignment = alignment;

            dataGridView.Columns.Add(column);
        }

        /// <summary>
        /// 活性/非活性の制御を行う
        /// </summary>
        protected override void UpdateUIMask()
        {
            // The base update runs first. Then the grid of the unselected method is disabled, so
            // only one set of values can be edited at a time.
            base.UpdateUIMask();

            if (radioButton_ConversionManual.Checked)
            {
                dataGridView_ConversionFactor.EnabledDataGrid(true);
                dataGridView_ConversionReferencePoint.EnabledDataGrid(false);
            }
            else
            {
                dataGridView_ConversionFactor.EnabledDataGrid(false);
                dataGridView_ConversionReferencePoint.EnabledDataGrid(true);
            }

            // 読み取り専用の設定
            dataGridView_ConversionFactor.ReadOnly = ReadOnly;
            dataGridView_ConversionReferencePoint.ReadOnly = ReadOnly;

            numericUpDown_Parameter1.ReadOnly = ReadOnly;
            numericUpDown_Parameter2.ReadOnly = ReadOnly;
            textBox_Explanation.ReadOnly = ReadOnly;

            // In read-only mode only the selected method's button stays enabled, so the saved
            // choice stays visible while the other is greyed out. When editable, both buttons are
            // enabled.
            radioButton_ConversionManual.Enabled = !ReadOnly || radioButton_ConversionManual.Checked;
            radioButton_ConversionAutoCalculation.Enabled = !ReadOnly || radioButton_ConversionAutoCalculation.Checked;

            // OK is disabled in read-only mode, so nothing can be written back to the control.
            this.button_OK.Enabled = !ReadOnly;
        }

        /// <summary>
        /// 入力データのチェック
        /// </summary>
        /// <param name="conversionDataGridView">対象データグリッドビュー</param>
        /// <param name="conversionFunctionCodeList">チェック対象ファンクションコードのリスト</param>
        /// <param name="bTypeFlg">チェック対象のタイプ(true:変換定数／false:変換基準値)</param>
        /// <returns>エラーがあればtrue</returns>
        private bool CheckInputData(CustomizableLogicLogConversionDataGridView conversionDataGridView, List<CustomizableLogicConversionFunctionCodeItem> conversionFunctionCodeList, bool bTypeFlg)
        {
            // bChk accumulates across all rows, while bError is reset for each row. The limits and
            // decimal places of the first two items are kept only to build the warning text.
            bool bChk   = false;        // true:エラー
            bool bError = false;        // true:入力不正
            double dMin = 0.0;          // 変換定数／変換基準値の下限値１
            double dMax = 0.0;          // 変換定数／変換基準値の上限値１
            double dMin2 = 0.0;         // 変換定数／変換基準値の下限値２
            double dMax2 = 0.0;         // 変換定数／変換基準値の上限値２
            int nPlace = 0;             // 変換定数／変換基準値の桁数１
            int nPlace2 = 0;            // 変換定数／変換基準値の桁数２
            int nRow = 0;           	// 対象データグリッドの行
            int nDecimalPoint;			// 変換定数／変換基準値の桁数
            // Valid values are buffered and written to the items only if every row passes, so a
            // failed check leaves the list unchanged.
            List<double> values = new List<double>();   // 入力値（すべて正常時にデータを更新する）
            foreach (CustomizableLogicConversionFunctionCodeItem item in conversionFunctionCodeList)
            {
                bError = false;

                // 行が存在しないときはエラーとして終了
                if (conversionDataGridView.RowCount <= nRow)
                {
                    // A grid with fewer rows than the list counts as an error and returns without
                    // any warning message.
                    return true;
                }

                // 小数点
                nDecimalPoint = CustomizableLogicFunc.GetDecimalPoint(m_control.InverterInfo, item.DataFormat, 0);

                // ファンクションコード情報を取得
                if (0 == nRow)
                {
                    dMin = item.LowerLimit;
                    dMax = item.UpperLimit;
                    nPlace = nDecimalPoint;
                }
                else if (1 == nRow)
                {
                    dMin2 = item.LowerLimit;
                    dMax2 = item.UpperLimit;
                    nPlace2 = nDecimalPoint;
                }

                // 変換定数／変換基準値の値のチェック
                double dValue = 0.0;
                // A row fails if its cell text does not parse as a double, lies outside the item's
                // lower and upper limits, or has more decimal precision than the format's
                // decimal-place count. Example: limits 0 to 100 reject 150 and -1.
                if (!double.TryParse(conversionDataGridView["ColumnValue", nRow].Value.ToString(), out dValue))
                {
                    bError = true;
                }
                else if(item.LowerLimit > dValue || dValue > item.UpperLimit)
                {
                    // 下限値、上限値のチェック
                    bError = true;
                }
                else if (nDecimalPoint < CustomizableLogicFunc.GetDecimalPrecision(dValue))
                {
                    // 指定桁数以下では無い
                    bError = true;
                }

                // エラーの時はセルの文字の色を赤色に、正常時は入力値を保持する
                if (bError)
                {
                    bChk = true;
                    // Failed cells turn red. Rows that passed still enter the buffer, but the
                    // buffer is discarded when any row fails.
                    conversionDataGridView["ColumnValue", nRow].Style.ForeColor = System.Drawing.Color.Red;
                }
                else
                {
                    values.Add(dValue);
                }
                
                nRow++;
            }

            if (bChk)
            {
                if (bTypeFlg)
                {
                    // The factor warning quotes the ranges of the first two items, and the
                    // reference warning quotes only the first. Each limit is formatted by
                    // PlaceChange to its own item's decimal places.
                    Common.dispWarning(string.Format(CustomizableLogicResources.FunctionCode_ConversionFactorError, PlaceChange(dMin, nPlace), PlaceChange(dMax, nPlace), PlaceChange(dMin2, nPlace2), PlaceChange(dMax2, nPlace2)));
                }
                else
                {
                    Common.dispWarning(string.Format(CustomizableLogicResources.FunctionCode_ConversionReferenceError, PlaceChange(dMin, nPlace), PlaceChange(dMax, nPlace)));
                }

                return true;
            }

            for (int i = 0; i < values.Count; i++)
            {
                // values[i] belongs to list item i here, because reaching this point means no row
                // was left out of the buffer.
                conversionFunctionCodeList[i].Value = values[i];
            }

            return false;
        }

        /// <summary>
        /// 変換定数／変換基準値の下限・上限を桁数に合わせて表示する
        /// </summary>
        /// <param name="dValue">メッセージに表示する変換定数／変換基準値</param>
        /// <param name="nPlace">桁数</param>
        /// <returns>桁数すべて表示形式にしたメッセージ文字列</returns>
        private string PlaceChange(double dValue, int nPlace)
        {
            // Uses the same StringFormat template as the grid cells, so the limits in a warning
            // show the decimal places the user must match.
            return dValue.ToString(string.Format(CustomizableLogicResources.StringFormat, nPlace));
        }

        /// <summary>
        /// パラメータ設定
        /// </summary>
        /// <param name="numericUpDownParameter">データを取得するパラメータコントロール</param>
        /// <param name="labelParameterName">パラメータ名を取得するラベル</param>
        /// <param name="bEnabled">パラメータが有効かどうか（U04,U05）</param>
        /// <param name="parameterSetting">入力チェック値、パラメータ名などを格納</param>
        /// <param name="dValue">入力値</param>
        static private void SetParameterControl(CustomizableLogicParameterNumericUpDown numericUpDownParameter, Label labelParameterName, bool bEnabled, CustomizableLogicStepFunctionParameter parameterSetting, double dValue)
        {
            // When the parameter is not used, the box text and the name label are blanked and the
            // box's limits and format are left as they were.
            if  (bEnabled)
            {
                numericUpDownParameter.DecimalPlaces    = parameterSetting.GetDecimalPlaces();      // 小数点以下桁数
                numericUpDownParameter.UpDownMaximum    = (decimal)parameterSetting.UpperLimit;     // 上限値
                numericUpDownParameter.UpDownMinimum    = (decimal)parameterSetting.LowerLimit;     // 下限値
                numericUpDownParameter.DataFormat       = parameterSetting.DataFormat;              // 設定数値のデータフォーマット
                numericUpDownParameter.Value            = (decimal)dValue;                          // 入力値
                labelParameterName.Text                 = parameterSetting.Name;                    // パラメータ名
            }
            else
            {
                numericUpDownParameter.Text             = string.Empty;                             // 入力値
                labelParameterName.Text                 = string.Empty;                             // パラメータ名
            }
        }

        /// <summary>
        /// パラメータチェック
        /// </summary>
        /// <param name="numericUpDownParameter">チェックするパラメータコントロール</param>
        /// <param name="parameterSetting">入力チェック値、パラメータ名などを格納の格納元</param>
        /// <param name="strCaption">メッセージボックスに表示する文字列</param>
        /// <returns>入力値で設定可能であるか</returns>
        static private bool CheckParameter(CustomizableLogicParameterNumericUpDown numericUpDownParameter, CustomizableLogicStepFunctionParameter parameterSetting, string strCaption)
        {
            // 下限値
            if (decimal.ToDouble(numericUpDownParameter.Value) < parameterSetting.LowerLimit)
            {
                // Checks run in order: lower limit, upper limit, then decimal places. The first
                // failure shows a warning with the caption, moves focus to the box and returns
                // false.
                Common.dispWarning(string.Format(CustomizableLogicResources.Parameter_BelowLowerLimit_Format, strCaption));
                CommonParts.ControlFunc.SetFocus(numericUpDownParameter);
                return false;
            }

            // 上限値
            if (decimal.ToDouble(numericUpDownParameter.Value) > parameterSetting.UpperLimit)
            {
                Common.dispWarning(string.Format(CustomizableLogicResources.Parameter_ExceedsUpperLimit_Format, strCaption));
                CommonParts.ControlFunc.SetFocus(numericUpDownParameter);
                return false;
            }

            // 小数点の制限
            if (!numericUpDownParameter.IsEnableDecimalPlaces())
            {
                Common.dispWarning(string.Format(CustomizableLogicResources.Parameter_Invalid_Format, strCaption));
                CommonParts.ControlFunc.SetFocus(numericUpDownParameter);
                return false;
            }
            
            return true;
        }

        /// <summary>
        /// 表示完了後のイベント
        /// </summary>
        protected override void OnShown(EventArgs e)
        {
            // Monitored values are put into the factor grid only after the form is shown,
            // overwriting what DataGridViewSet placed there.
            if (IsConversionPropertyMonitoring)
            {
                // 監視値を表示する
                DisplayConversionMonitorValue();
            }

            // 編集可能
            ControlFunc.Focus(new Control[] { this.numericUpDown_Parameter1, this.numericUpDown_Parameter2, this.textBox_Explanation });

            // base.OnShown is called last, so Shown subscribers see the monitored values already
            // in place.
            base.OnShown(e);
        }

        /// <summary>
        /// ロード後のイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CustomizableLogicConversionPropertyDialog_Load(object sender, EventArgs e)
        {
            // フォームロード時にデータグリッドビューセルが選択された状態になるのを防ぐ
            this.dataGridView_ConversionFactor.CurrentCell = null;
            this.dataGridView_ConversionReferencePoint.CurrentCell = null;
        }

        /// <summary>
        /// OKボタンクリック時のイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button_OK_Click(object sender, EventArgs e)
        {
            // 操作対象項目を更新
            UpdateUIMask();

            // 手動チェックなら変更前の項目のチェック
            if (this.radioButton_ConversionManual.Checked)
            {
                // 入力データのチェック
                if (CheckInputData(this.dataGridView_ConversionFactor, m_control.ConversionFunctionCodeGroup.GetConversionFactorList(), true))
                {
                    // Returning here leaves the dialog open, with the failing cells red and
                    // nothing written to the control.
                    return;
                }

                // 計算に使用する情報を手動に設定する
                m_control.ConversionFunctionCodeGroup.SetCheckCompletion(false);
            }
            else
            {
                // 入力データのチェック
                if (CheckInputData(this.dataGridView_ConversionReferencePoint, m_control.ConversionFunctionCodeGroup.GetConversionReferenceList(), false))
                {
                    return;
                }

                // 計算に使用する情報を自動計算に設定する
                m_control.ConversionFunctionCodeGroup.SetCheckCompletion(true);
            }

            // パラメータ1のチェック
            if (m_control.IsU04Enabled)
            {
                // A parameter that is not enabled keeps its stored value on the control.
                m_control.Parameter1 = decimal.ToDouble(numericUpDown_Parameter1.Value);
            }

            // パラメータ2のチェック
            if (m_control.IsU05Enabled)
            {
                m_control.Parameter2 = (double)numericUpDown_Parameter2.Value;
            }

            // ラベル欄
            m_control.Explanation = textBox_Explanation.Text;

            // Writes happen only on this path. Cancel closes through the DialogResult.Cancel set
            // on its button and leaves the parameters and explanation as they were.
            DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// [変換定数を使用した計算（方法２）]ラジオボタンをクリック時のイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void radioButton_ConversionManual_CheckedChanged(object sender, EventArgs e)
        {
            // Clearing the other button raises its own CheckedChanged, which runs UpdateUIMask
            // before this handler does.
            if (this.radioButton_ConversionManual.Checked)
            {
                // もう一方のラジオボタンのチェックを外す
                this.radioButton_ConversionAutoCalculation.Checked = false;
            }
            UpdateUIMask();
        }

        /// <summary>
        /// [変換基準値を使用して自動計算（方法１）]ラジオボタンをクリック時のイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void radioButton_ConversionAutoCalculation_CheckedChanged(object sender, EventArgs e)
        {
            if (this.radioButton_ConversionManual.Checked)
            {
                this.radioButton_ConversionAutoCalculation.Checked = false;
            }
            // Both handlers end by re-running UpdateUIMask, so grid and button enabling track
            // whichever button is checked.
            UpdateUIMask();
        }
    }
}
