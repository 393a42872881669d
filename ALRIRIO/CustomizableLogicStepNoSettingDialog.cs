/*
 * Runs a modeless dialog where the user reviews and edits step number assignment for the rows of a
 * CustomizableLogicForm's assign list: fixing a user step number, setting a priority, and starting
 * automatic assignment. The constructor builds the grid columns, then UpdateData asks the owning
 * form to check the assignment, binds a clone of the form's AssignList to the grid, and
 * DataBindingComplete colours error rows and decides per row which cells may be edited. Edits pass
 * through CellValidating and CellCheck, and a Fix checkbox toggle is committed at once and spread
 * to related FB tab rows in CellValueChanged under the m_bCheckBoxControl guard. Auto assignment,
 * and closing with unsaved changes when the user answers Yes, both run CheckListOrder and then
 * ListSaveData, which copies grid values into the step controls held by the form's own AssignList;
 * auto assignment then calls UpdateData again to rerun assignment and rebind.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace ALRIRIO
{
    public partial class CustomizableLogicStepNoSettingDialog : Form // フォームクラスCustomizableLogicStepNoSettingDialog
    {
        // DataGridViewの列の情報。
        private  const string DGV_COLUMN_INDEX       = "Column_Index";
        /// <summary>
        /// Each of these names is used both as a grid column Name and as its DataPropertyName, so
        /// it must match a property of the bound assign entries.
        /// </summary>
        private  const string DGV_COLUMN_TYPE        = "Column_Type";      
        private  const string DGV_COLUMN_NAME        = "Column_Name";
        private  const string DGV_COLUMN_PRIORITY    = "Column_Priority";
        private  const string DGV_COLUMN_STEPNO_USER = "Column_StepNoUserAssign";
        private  const string DGV_COLUMN_STEPNO_AUTO = "Column_StepNoAutoAssign";
        private  const string DGV_COLUMN_STEPNO_DEFAULT = "Column_StepNoDefault";
        private  const string DGV_COLUMN_FIX         = "Column_Fix";
        /// <summary>
        /// This column is hidden, but the handlers below read its value and cast it to
        /// CustomizableLogicAssign.Types to choose the rules for a row.
        /// </summary>
        private  const string DGV_COLUMN_ASSIGN_TYPE = "Column_AssignType";
        private  const string DGV_COLUMN_TABPAGE     = "Column_TabPage";
        private  const string DGV_COLUMN_STEPCONTROL = "Column_Stepcontrol";

        /// <summary>
        /// Passed to the step number context menu's Initialize together with the form's maximum
        /// step count.
        /// </summary>
        private const int nStepNoGroupRange = 20; // STEPNO登録を行うデフォルトレンジ数

        /// <summary>
        /// Owning form; it holds the AssignList that ListSaveData writes into and runs
        /// AssignStepFunction.
        /// </summary>
        private CustomizableLogicForm       m_form;             // CustomizableLogicFormクラス
        /// <summary>
        /// Clone of the form's AssignList that the grid is bound to; UpdateData replaces it on
        /// every refresh.
        /// </summary>
        private CustomizableLogicAssignList m_assignlist;       // CustomizableLogicAssignListクラス
        /// <summary>
        /// Passed to UpdateData by the constructor, so opening the dialog only checks and does not
        /// assign.
        /// </summary>
        private bool                        m_CheckOnly = true; // trueなら割付しない

        /// <summary>
        /// 親ウィンドウのクラス。モードレス化により追加。
        /// </summary>
        public CustomizableLogicForm ParentCustomizableLogicForm
        {
            // FindOpenForm compares this against a form to find the dialog already opened for it.
            get
            {
                return m_form;
            }
        }

        // DataGridViewのセルのスタイル。
        private DataGridViewCellStyle defaultCellStyle;
        /// <summary>
        /// Shared by SetDataGridViewCellReadOnly: cells it locks get readOnlyCellStyle with a light
        /// gray background, and cells it opens get the empty defaultCellStyle.
        /// </summary>
        private DataGridViewCellStyle readOnlyCellStyle;

        /// <summary>
        /// Short alias for the grid, used by most helpers.
        /// </summary>
        private DataGridView m_dgv;
        /// <summary>
        /// True while CellValueChanged is spreading a Fix change to other rows; it stops
        /// CurrentCellDirtyStateChanged from committing and CellValueChanged from spreading again.
        /// </summary>
        private bool m_bCheckBoxControl;

        #region ステップNO割付
        #region コンストラクタ

        /// <summary>
        /// プロパティのCustomizableLogicStepNoSettingDialogクラス
        /// </summary>
        /// <param name="form">CustomizableLogicFormクラス</param>
        public CustomizableLogicStepNoSettingDialog(CustomizableLogicForm form)
        {
            // Must run first so the grid and buttons exist before columns are added and data is
            // bound.
            InitializeComponent();

            // CustomizableLogicFormクラスを保持。
            m_form = form;
            // m_dgv is set here, before UpdateData binds data and the binding handler uses it.
            m_dgv = dataGridView_StepPrioritySetting;

            // このフォームのタイトルを設定。
            this.Text = string.Format(CustomizableLogicResources.Assign_window_name, string.Format(CustomizableLogicResources.Form_Text_Format, form.FileName));

            // DataGridViewの（表示する）カラムを設定。
            // フロアシートを読み込むので、必ず必要。
            ColumnControl();

            // DataGridViewにテーブルをバインド。
            int nErrorCount = 0;
            int nWarningCount = 0;
            // Check-only first pass with bStartup set; the error and warning counts it fills are
            // not used here.
            UpdateData(m_CheckOnly, true, ref nErrorCount, ref nWarningCount);

             // DataGridViewに表示するスタイルを設定。         
            defaultCellStyle  = new DataGridViewCellStyle();
            // SetDataGridViewCellReadOnly assigns these style objects to individual cells.
            readOnlyCellStyle = new DataGridViewCellStyle();
            readOnlyCellStyle.BackColor = Color.LightGray;
        }

        #endregion

        #region カラム設定
        /// <summary>
        /// DataGridViewの（表示する）カラムを設定。
        /// </summary>
        private void ColumnControl()
        {
            // With automatic generation off, the grid shows only the columns added below, each
            // bound through its DataPropertyName.
            dataGridView_StepPrioritySetting.AutoGenerateColumns = false;

            // Arguments are name, header, read-only, visible and width; the number, type and name
            // columns are display only.
            AddColumnText(DGV_COLUMN_INDEX      , CustomizableLogicResources.Assign_DataGrid_No      , true , true , 40);
            AddColumnText(DGV_COLUMN_TYPE       , CustomizableLogicResources.Assign_DataGrid_Type    , true , true , 80);
            AddColumnText(DGV_COLUMN_NAME       , CustomizableLogicResources.Assign_DataGrid_Name    , true , true , 200);

            // The default step number column is shown only when the ini setting allows it;
            // DataBindingComplete locks its cells in every case.
            AddColumnText(DGV_COLUMN_STEPNO_DEFAULT, CustomizableLogicResources.Assign_DataGrid_StepNoDefault   , false , CustomizableLogicIni.CSTMINF.IsDefaultStepNoView(), 100);
            AddColumnText(DGV_COLUMN_STEPNO_AUTO, CustomizableLogicResources.Assign_DataGrid_StepNoAuto, false, true, 100);
            // The only checkbox column; its bool value decides which of the priority and user step
            // number cells are editable in each row.
            AddColumnCheck(DGV_COLUMN_FIX       , CustomizableLogicResources.Assign_DataGrid_Fixed   , false , true , 100);
            AddColumnText(DGV_COLUMN_STEPNO_USER, CustomizableLogicResources.Assign_DataGrid_StepNoUser , false , true , 100);
            AddColumnText(DGV_COLUMN_PRIORITY   , CustomizableLogicResources.Assign_DataGrid_Priority   , false , true , 100);

            // Read-only and hidden, so the row type is available to code but never shown or
            // edited.
            AddColumnText(DGV_COLUMN_ASSIGN_TYPE, CustomizableLogicResources.Assign_DataGrid_AssignType , true , false, 70);

            // リサイズ不可
            dataGridView_StepPrioritySetting.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridView_StepPrioritySetting.AllowUserToResizeRows = false;
            // Row headers are kept wide enough to show the row error icon set by CellValidating.
            dataGridView_StepPrioritySetting.RowHeadersWidth = 45;
        }

        /// <summary>
        /// テキスト項目のカラム追加
        /// </summary>
        /// <param name="strName">DataPropertyName, Name</param>
        /// <param name="strHeader">HeaderText</param>
        /// <param name="bReadOnly">ReadOnly</param>
        /// <param name="bVisible">Visible</param>
        /// <param name="nWidth">FillWeight, Width</param>
        private void AddColumnText(string strName, string strHeader, bool bReadOnly, bool bVisible, int nWidth)
        {
            // The same number feeds FillWeight and Width, so the column proportions stay the same
            // if the grid uses fill sizing.
            DataGridViewColumn textColumn = new DataGridViewTextBoxColumn();
            textColumn.DataPropertyName = strName;
            textColumn.Name = strName;
            textColumn.HeaderText = strHeader;
            textColumn.ReadOnly = bReadOnly;
            textColumn.Visible = bVisible;
            textColumn.FillWeight = nWidth;
            textColumn.Width = nWidth;

            dataGridView_StepPrioritySetting.Columns.Add(textColumn);

            return;
        }

         /// <summary>
         /// 異常行チェックボックスのカラム追加
         /// </summary>
         /// <param name="strName">DataPropertyName, Name</param>
         /// <param name="strHeader">HeaderText</param>
         /// <param name="bReadOnly">ReadOnly</param>
         /// <param name="bVisible">Visible</param>
         /// <param name="nWidth">FillWeight, Width</param>
        private void AddColumnCheck(string strName, string strHeader, bool bReadOnly, bool bVisible, int nWidth)
        {
            // Same as AddColumnText but with a checkbox cell; the bound property must be a bool,
            // since the handlers cast the Fix value with (bool).
            DataGridViewColumn checkColumn = new DataGridViewCheckBoxColumn();
            checkColumn.DataPropertyName = strName;
            checkColumn.Name = strName;
            checkColumn.HeaderText = strHeader;
            checkColumn.ReadOnly = bReadOnly;
            checkColumn.Visible = bVisible;
            checkColumn.FillWeight = nWidth;
            checkColumn.Width = nWidth;

            dataGridView_StepPrioritySetting.Columns.Add(checkColumn);

            return;
        }
    #endregion

        #region 表示、更新

        /// <summary>
        /// DataGridViewに表示するデータを更新
        /// </summary>
        private CustomizableLogicForm.AssignResults UpdateData(
                bool bCheckOnly
            , bool bStartup
            , ref int nErrorCount
            , ref int nWarningCount
            )
        {
            // The owning form runs step assignment first (only a check when bCheckOnly is true),
            // so the list cloned below already holds its results and the returned result reaches
            // the caller.
            CustomizableLogicForm.AssignResults result = m_form.AssignStepFunction(bCheckOnly, bStartup, ref nErrorCount, ref nWarningCount);

            // Detaching the old source before attaching the new clone makes the grid rebind, which
            // raises DataBindingComplete and reapplies row colours and read-only rules.
            dataGridView_StepPrioritySetting.DataSource = null;

            // The grid edits this clone; within this dialog, grid values reach the form's
            // AssignList only through ListSaveData.
            m_assignlist = (CustomizableLogicAssignList)m_form.AssignList.Clone();
            dataGridView_StepPrioritySetting.DataSource = m_assignlist.AssignData;
            // Refreshes sorting and the step usage text from the new clone.
            UpdateUIMask();

            //全解除ボタン
            button_AllFixCancel.Enabled = !Check_FixCheckBox_AllOff();

            return result;
        }

        private void UpdateUIMask()
        {
            // Every column becomes sortable by header click after each rebind, so row position
            // need not match list order; row lookups by element use the Index column value.
            foreach(DataGridViewColumn col in dataGridView_StepPrioritySetting.Columns)
            {
                col.SortMode = DataGridViewColumnSortMode.Automatic;
            }

            // ステップNO使用状況を表示。
            textBox_StepStatus.Text = string.Format(CustomizableLogicResources.Assign_StepNosetting_StepNoStatus, m_assignlist.GetStepCount(), m_form.MaxNumOfStep);

            // Raises this modeless dialog above other windows after each refresh.
            this.BringToFront();
        }

        /// <summary>
        /// 対象となるDataGridViewのセルの読み取り専用プロパティを固定・可変分岐で変更(固定＝読み取り専用)
        /// </summary>
        /// <param name="nRowIndex">対象となる行のインデックス</param>
        /// <param name="bCheck">チェックボックスがONかOFFか</param>
        private void SetDataGridViewCellReadOnlyByCheckBox(int nRowIndex, bool bCheck)
        {
            // 固定列がCheckつきのときは優先度を読み取り専用に。
            if (bCheck)
            {
                // Example: checking Fix on a Step row locks Priority and, through
                // SetDataGridViewCellReadOnly, opens the user step number cell; unchecking does
                // the reverse.
                SetDataGridViewCellReadOnly(DGV_COLUMN_PRIORITY, nRowIndex, true);
                SetDataGridViewCellReadOnly(DGV_COLUMN_STEPNO_USER, nRowIndex, false);
            }
            else
            // Checkなしのときは優先を活かす。
            {
                SetDataGridViewCellReadOnly(DGV_COLUMN_PRIORITY, nRowIndex, false);
                SetDataGridViewCellReadOnly(DGV_COLUMN_STEPNO_USER, nRowIndex, true);
            }
        }

        /// <summary>
        /// 対象となるDataGridViewのセルの読み取り専用プロパティを変更
        /// </summary>
        /// <param name="strColumnName">対象となるDataGridViewのカラム名</param>
        /// <param name="nRowIndex">対象となる行のインデックス</param>
        /// <param name="bCheck">チェックボックスがONかOFFか</param>
        private void SetDataGridViewCellReadOnly(string strColumnName, int nRowIndex, bool bCheck)
        {
            // 固定列がCheckつきのときは優先度を読み取り専用に。
            if (bCheck)
            {
                // A true flag locks the cell whatever the column or row type, so the type-based
                // rules below are applied only when bCheck is false.
                m_dgv[strColumnName, nRowIndex].Style = readOnlyCellStyle;
                m_dgv[strColumnName, nRowIndex].ReadOnly = true;
                return;
            }

            // Checkなしのときは優先を活かす。
            CustomizableLogicAssign.Types eAssignType =
                (CustomizableLogicAssign.Types)m_dgv[DGV_COLUMN_ASSIGN_TYPE, nRowIndex].Value;
            
            // 優先列の対象外要素を読み取り専用に。
            if (DGV_COLUMN_PRIORITY == strColumnName)
            {
                // For Priority, FB and Step rows become editable with black text, tab rows are
                // locked in gray, and any other type keeps its current state.
                switch (eAssignType)
                {
                    // 対象：ステップ行と機能部品行
                    case CustomizableLogicAssign.Types.FB:
                    case CustomizableLogicAssign.Types.Step:
                        if (bCheck)
                        {
                            m_dgv[strColumnName, nRowIndex].Style = readOnlyCellStyle;
                            m_dgv[strColumnName, nRowIndex].ReadOnly = true;
                            m_dgv[strColumnName, nRowIndex].Style.ForeColor = Color.Gray;
                            return;
                        }
                        else
                        {
                            m_dgv[strColumnName, nRowIndex].Style = defaultCellStyle;
                            m_dgv[strColumnName, nRowIndex].ReadOnly = false;
                            m_dgv[strColumnName, nRowIndex].Style.ForeColor = Color.Black;
                            return;
                        }
                    // 対象外：タブページ
                    case CustomizableLogicAssign.Types.ProgramTab:
                    case CustomizableLogicAssign.Types.ProgramTabReturn:
                    case CustomizableLogicAssign.Types.FBTab:
                    case CustomizableLogicAssign.Types.FBTabReturn:
                        m_dgv[strColumnName, nRowIndex].Style = readOnlyCellStyle;
                        m_dgv[strColumnName, nRowIndex].ReadOnly = true;
                        m_dgv[strColumnName, nRowIndex].Style.ForeColor = Color.Gray;
                        return;
                    default:
                        return;
                }
            }

            // STEPNO(ユーザー)列の対象外要素を読み取り専用に
            if (DGV_COLUMN_STEPNO_USER == strColumnName)
            {
                // The user step number column follows the same rules as Priority: FB and Step rows
                // editable, tab rows locked in gray, other types unchanged.
                switch (eAssignType)
                {
                    // 対象：ステップ行と機能部品行
                    case CustomizableLogicAssign.Types.FB:
                    case CustomizableLogicAssign.Types.Step:
                        if (bCheck)
                        {
                            m_dgv[strColumnName, nRowIndex].Style = readOnlyCellStyle;
                            m_dgv[strColumnName, nRowIndex].ReadOnly = true;
                            m_dgv[strColumnName, nRowIndex].Style.ForeColor = Color.Gray;                    
                            return;
                        }
                        else
                        {
                            m_dgv[strColumnName, nRowIndex].Style = defaultCellStyle;
                            m_dgv[strColumnName, nRowIndex].ReadOnly = false;
                            m_dgv[strColumnName, nRowIndex].Style.ForeColor = Color.Black;
                            return;
                        }
                    // 対象外：タブページ
                    case CustomizableLogicAssign.Types.ProgramTab:
                    case CustomizableLogicAssign.Types.ProgramTabReturn:
                    case CustomizableLogicAssign.Types.FBTab:
                    case CustomizableLogicAssign.Types.FBTabReturn:
                        m_dgv[strColumnName, nRowIndex].Style = readOnlyCellStyle;
                        m_dgv[strColumnName, nRowIndex].ReadOnly = true;
                        m_dgv[strColumnName, nRowIndex].Style.ForeColor = Color.Gray;
                        return;
                    default:
                        return;
                }
            }

            // STEPNO(自動)、STEPNO(デフォルト)列の対象外要素を読み取り専用に
            if (DGV_COLUMN_STEPNO_AUTO == strColumnName || DGV_COLUMN_STEPNO_DEFAULT == strColumnName)
            {
                // Only Step rows get the default style; tab and FB rows get the gray read-only
                // style. DataBindingComplete locks both columns afterwards, so in practice this
                // choice sets only the colour.
                switch (eAssignType)
                {
                    // 対象：ステップ行
                    case CustomizableLogicAssign.Types.Step:
                        m_dgv[strColumnName, nRowIndex].Style = defaultCellStyle;
                        m_dgv[strColumnName, nRowIndex].ReadOnly = false;                    
                        return;
                    // 対象外：タブページ、機能部品
                    case CustomizableLogicAssign.Types.ProgramTab:
                    case CustomizableLogicAssign.Types.ProgramTabReturn:
                    case CustomizableLogicAssign.Types.FBTab:
                    case CustomizableLogicAssign.Types.FBTabReturn:
                    case CustomizableLogicAssign.Types.FB:
                        m_dgv[strColumnName, nRowIndex].Style = readOnlyCellStyle;
                        m_dgv[strColumnName, nRowIndex].ReadOnly = true;
                        return;
                    default:
                        return;
                }
            }
            // Any column not named above is made editable with the default style.
            m_dgv[strColumnName, nRowIndex].Style = defaultCellStyle;
            m_dgv[strColumnName, nRowIndex].ReadOnly = false;


        }

        /// <summary>
        /// 固定フラグの変更（タブページで呼び出す場合同一タブページの要素を一括で変更）
        /// </summary>
        /// <param name="nIndex">対象となる要素のインデックス</param>
        /// <param name="bCheck">設定する固定フラグ</param>
        private void ChengeDataGridViewFixed(int nIndex, bool bCheck)
        {
            // Sets the Fix value on every row whose Index column equals nIndex; rows are matched
            // by value because sorting can reorder them.
            for (int cnt = 0; cnt < m_dgv.RowCount; cnt++)
            {
                if ((int)m_dgv.Rows[cnt].Cells[DGV_COLUMN_INDEX].Value == nIndex)
                {
                    // Each assignment raises CellValueChanged; callers set m_bCheckBoxControl
                    // first so that the handler only restyles the row and does not spread the
                    // change again.
                    m_dgv.Rows[cnt].Cells[DGV_COLUMN_FIX].Value = bCheck;
                }
            }

        }

        /// <summary>
        /// 固定列にCheckが一つでもあるか検索する。
        /// すべてOFFならTrue、ひとつでもあればFalse。
        /// </summary>
        /// <returns>すべてOFFならtrue</returns>
        private bool Check_FixCheckBox_AllOff()
        {
            // Returns true also when the grid has no rows. UpdateData and CellValueChanged use the
            // result to enable All Fix Cancel only while at least one row is fixed.
            for (int nRow = 0; nRow < m_dgv.RowCount; nRow++)
            {
                if ((bool)m_dgv.Rows[nRow].Cells[DGV_COLUMN_FIX].Value)
                    return false;
            }
            return true;
        }

        /// <summary>
        /// ステップNO候補一覧の整合性チェック
        /// </summary>
        /// <returns>エラーがあればtrue</returns>
        private bool CheckListOrder()
        {
            // bErrorFlag gathers errors reported as they are found; bErrorFlag2 marks blank fixed
            // Step or FB rows so that message is shown once after the loop.
            bool bErrorFlag = false;
            bool bErrorFlag2 = false;
            List<int> stepnolist = new List<int>();
            for (int cnt = 0; cnt < m_dgv.RowCount; cnt++)
            {
                CustomizableLogicAssign.Types assigntype = (CustomizableLogicAssign.Types)m_dgv[DGV_COLUMN_ASSIGN_TYPE, cnt].Value;
                if ((bool)m_dgv[DGV_COLUMN_FIX, cnt].Value)
                {
                    if (assigntype == CustomizableLogicAssign.Types.Step ||
                        assigntype == CustomizableLogicAssign.Types.FB)
                    {
                        // A fixed Step or FB row must carry a user step number; null and an empty
                        // string both count as blank.
                        if (m_dgv[DGV_COLUMN_STEPNO_USER, cnt].Value == null ||
                            (string)m_dgv[DGV_COLUMN_STEPNO_USER, cnt].Value == "")
                        {//固定要素の空欄チェックだけする
                            bErrorFlag2 = true;
                        }
                    }
                }

                int ntemp = 0;
                // The value checks below apply to every fixed row with a non-empty user step
                // number, whatever its type.
                if ((bool)m_dgv[DGV_COLUMN_FIX, cnt].Value && m_dgv[DGV_COLUMN_STEPNO_USER, cnt].Value != null && (string)m_dgv[DGV_COLUMN_STEPNO_USER, cnt].Value != "")
                {
                    // Each problem shows its own error dialog at once, so several messages can
                    // appear in one call. Example: fixed rows holding 3, 3 and x give a duplicate
                    // message for 3 and a not-an-integer message for x.
                    if (int.TryParse(CommonParts.CommonFunc.ToString(m_dgv[DGV_COLUMN_STEPNO_USER, cnt].Value), out ntemp))
                    {
                        if (ntemp == 0) //0エラー
                        {
                            bErrorFlag = true;
                            Common.dispError(CustomizableLogicResources.Assign_StepNosetting_ErrorZero);
                        }
                        else if (ntemp < 0)
                        {//マイナスエラー
                            bErrorFlag = true;
                            Common.dispError(CustomizableLogicResources.Assign_StepNosetting_ErrorNegativeNum);
                        }

                        // Only positive numbers enter stepnolist, so duplicates are looked for
                        // among valid numbers only.
                        if (ntemp > 0)
                        {
                            if (stepnolist.Contains(ntemp))
                            {//重複エラー
                                bErrorFlag = true;
                                Common.dispError(string.Format(CustomizableLogicResources.Assign_StepNosetting_ErrorNotOverlap, ntemp));
                            }
                            else
                            {
                                stepnolist.Add(ntemp);
                            }
                        }
                    }
                    else
                    {//intに変換できない
                        bErrorFlag = true;
                        Common.dispError(CustomizableLogicResources.Assign_StepNosetting_ErrorOnlyPositiveint);
                    }
                }
            }
            // The blank-cell message appears once however many fixed rows were blank, and it also
            // makes the method return true.
            if (bErrorFlag2)
            {//固定空欄の場合の表示
                bErrorFlag = true;
                Common.dispError(CustomizableLogicResources.Assign_StepNosetting_ErrorNotFind);
            }
            return bErrorFlag;
        }

        /// <summary>
        /// 特定の列に対するアサインリストの保存
        /// </summary>
        /// <returns>保存できなければfalse</returns>
        private bool ListSaveData()
        {
            // Previous values are kept as text so that, after the grid values are written, a
            // change is found by string comparison.
            string strPreValue = "";
            string strPreValue2 = "";
            bool   bPreValue = false;
            try
            {
                for (int cnt = 0; cnt < m_dgv.RowCount; cnt++)
                {
                    // Rows whose Index is zero or less are not written back.
                    int nindex = (int)m_dgv[DGV_COLUMN_INDEX, cnt].Value;
                    if (nindex > 0)
                    {
                        // Writes into the form's own AssignList rather than the clone bound to the
                        // grid; an index the form's list does not know stops the save with an
                        // error and false.
                        CustomizableLogicAssign assign = m_form.AssignList.GetAssign(nindex);
                        if (assign == null)
                        {
                            Common.dispError(CustomizableLogicResources.Assign_StepNosetting_ErrorNotFound);
                            return false;
                        }
                        // Tab rows carry no step settings, so only FB and Step rows are written.
                        switch (assign.Column_AssignType)
                        {
                            case CustomizableLogicAssign.Types.ProgramTab:
                            case CustomizableLogicAssign.Types.ProgramTabReturn:
                            case CustomizableLogicAssign.Types.FBTab:
                            case CustomizableLogicAssign.Types.FBTabReturn:
                                break;
                            case CustomizableLogicAssign.Types.FB:
                            case CustomizableLogicAssign.Types.Step:
                                // Rows without a step control are skipped.
                                CustomizableLogicStepControl control = assign.Column_StepControl;
                                if (control != null)//固定関係の処理
                                {
                                    strPreValue = control.Priority.ToString();
                                    strPreValue2 = control.StepNoUserAssign.ToString();
                                    bPreValue = control.StepNoFixed;
                                    // A blank priority becomes -1, the same value FormClosing
                                    // treats as an empty cell.
                                    if (m_dgv[DGV_COLUMN_PRIORITY, cnt].Value != null && (string)m_dgv[DGV_COLUMN_PRIORITY, cnt].Value != "")//空白対応
                                    {
                                        control.Priority = ConversionFunc.toInt(CommonParts.CommonFunc.ToString(m_dgv[DGV_COLUMN_PRIORITY, cnt].Value), -1);
                                    }
                                    else
                                    {
                                        control.Priority = -1;
                                    }
                                    if (m_dgv[DGV_COLUMN_STEPNO_AUTO, cnt].Value != null && (string)m_dgv[DGV_COLUMN_STEPNO_USER, cnt].Value != "")
                                    {
                                        // The user step number is stored the same way, with -1 for
                                        // a blank cell.
                                        control.StepNoUserAssign = ConversionFunc.toInt(CommonParts.CommonFunc.ToString(m_dgv[DGV_COLUMN_STEPNO_USER, cnt].Value), -1);
                                    }
                                    else
                                    {
                                        control.StepNoUserAssign = -1;
                                    }
                                    if ((bool)m_dgv[DGV_COLUMN_FIX, cnt].Value)
                                    {
                                        control.StepNoFixed = true;
                                    }
                                    else
                                    {
                                        control.StepNoFixed = false;
                                    }
                                    // Example: priority 5 unchanged, user step 12 changed to 14,
                                    // Fix unchanged; the texts 12 and 14 differ, so the control is
                                    // marked unchecked and, if it is a function block control, its
                                    // step number is refreshed.
                                    if (strPreValue != control.Priority.ToString() || //１つでも値が変更されているならば処理
                                        strPreValue2 != control.StepNoUserAssign.ToString() ||
                                        bPreValue != control.StepNoFixed)
                                    {
                                        control.CheckCompleted = false;
                                        if (control is CustomizableLogicFunctionBlockControl)
                                        {
                                            (control as CustomizableLogicFunctionBlockControl).UpdateStepNo();
                                        }
                                    }
                                }
                                break;
                            default:
                                break;
                        }
                    }
                }
            }
            catch
            {
                // An exception ends the loop early and is only logged; controls already written
                // keep their new values and the method returns true.
                m_form.LogWriterDebug("StepNo.AssignWindows:SaveDataError", 1);
                //データ保存中にエラーが発生しました
            }
            return true;
        }

        #endregion

        #region チェック

        /// <summary>
        /// セルのチェック
        /// </summary>
        /// <param name="strTemp">チェックする値</param>
        /// <param name="bStepNo">stepNo列にセルがある場合trueにする</param>
        /// <returns>エラーメッセージ（エラーなしなら空文字列）</returns>
        private string CellCheck(string strTemp, bool bStepNo)
        {
            // An empty cell passes; ListSaveData later stores it as -1.
            if (string.IsNullOrEmpty(strTemp))
            {
                return string.Empty;
            }
            
            int nTemp = 0;

            // Example: abc fails parsing and gets the positive-integer message; 0 passes the
            // upper-bound check and then fails the lower bound below.
            if (!int.TryParse(strTemp, out nTemp))
            {//数値変換エラー
                return CustomizableLogicResources.Assign_StepNosetting_ErrorOnlyPositiveint;
            }
            else
            {
                if (bStepNo)
                {
                    // For the user step number column the upper bound is the form's MaxNumOfStep;
                    // for Priority it is MaxPriority from the ini settings.
                    if (nTemp > m_form.MaxNumOfStep)
                        return string.Format(CustomizableLogicResources.OutputText_StepNoUserMaxOver, m_form.MaxNumOfStep);
                }
                else
                {
                    if (nTemp > CustomizableLogicIni.CSTMINF.MaxPriority)
                        return string.Format(CustomizableLogicResources.OutputText_PriorityMaxOver, CustomizableLogicIni.CSTMINF.MaxPriority);
                }
            }

            // Zero and negative values are rejected after the upper-bound check.
            if (nTemp < 1)
            {//その他エラー
                return CustomizableLogicResources.Assign_NoSetting_ErrorNegativeNum;
            }

            return string.Empty;
        }

        #endregion

        #endregion

        #region モードレス

        /// <summary>
        /// CustomizableLogicStepNoSettingDialogクラスのフォームを検索
        /// </summary>
        /// <param name="formTarget">今開いているフォーム</param>
        /// <returns>見つかったフォーム（開いていなければnull）</returns>
        public static CustomizableLogicStepNoSettingDialog FindOpenForm(CustomizableLogicForm formTarget)
        {
            CustomizableLogicStepNoSettingDialog form2;

            // Returns the first open dialog whose parent is formTarget, letting a caller bring up
            // the existing one instead of opening another.
            foreach (Form form in Application.OpenForms)
            {
                form2 = form as CustomizableLogicStepNoSettingDialog;

                if (form2 != null && form2.ParentCustomizableLogicForm == formTarget)
                {// CustomizableLogicStepNoSettingDialogクラスが開いていてかつ同じCustomizableLogicFormクラスなら返す
                    return form2;
                }
            }

            return null; // 開いていない場合はNULLを返す
        }

        /// <summary>
        /// CustomizableLogicStepNoSettingDialogクラス(自クラスのみ)のフォームを検索
        /// </summary>
        /// <returns>自クラスが開いていればtrue</returns>
        public static bool FindOpenForm()
        {
            CustomizableLogicStepNoSettingDialog form2;

            // True if any instance of this dialog is open, whichever form owns it.
            foreach (Form form in Application.OpenForms)
            {
                form2 = form as CustomizableLogicStepNoSettingDialog;

                if (form2 != null)
                {// CustomizableLogicStepNoSettingDialogクラスが開いていればtrue
                    return true;
                }
            }

            return false; // 開いていない場合はfalseを返す
        }

        /// <summary>
        /// Switches Layout Read In, Auto Assign and Cancel together; All Fix Cancel follows its own
        /// fixed-row check instead.
        /// </summary>
        public void UpdateButtonMask(bool bEnabled)
        {
            button_LayoutReadIn.Enabled = bEnabled;
            button_AutoAssign.Enabled = bEnabled;
            button_Cancel.Enabled = bEnabled;
        }
        #endregion

        #region DataGridViewのイベントハンドラ

        /// <summary>
        /// アサインリストとの同期
        /// 例：表示中にフロアシートが削除されたときなど
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dataGridView_StepPrioritySetting_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            for (int cnt = 0; cnt < m_dgv.RowCount; cnt++)
            {
                int nIndex = 0;

                // Rows whose Index cell does not parse as an integer get none of the styling
                // below.
                if (int.TryParse(CommonParts.CommonFunc.ToString(m_dgv.Rows[cnt].Cells[DGV_COLUMN_INDEX].Value), out nIndex))
                {
                    // The step control comes from the cloned list, and it is matched to the form's
                    // AssignErrorList by SymbolId rather than by object.
                    CustomizableLogicStepControl control = m_assignlist.GetStepControl(nIndex);
                    if (control != null)
                    {
                        foreach (CustomizableLogicStepInfo info in m_form.AssignErrorList)
                        {
                            if (info.StepControl.SymbolId == control.SymbolId)
                            {
                                m_dgv.Rows[cnt].Cells[DGV_COLUMN_NAME].Style.BackColor = Color.LightSalmon;
                                m_dgv.Rows[cnt].Cells[DGV_COLUMN_TYPE].Style.BackColor = Color.LightSalmon;
                                m_dgv.Rows[cnt].Cells[DGV_COLUMN_INDEX].Style.BackColor = Color.LightSalmon;
                            }
                        }
                    }

                    // 固定セル項目を可変or読み取り専用に。
                    SetDataGridViewCellReadOnly(DGV_COLUMN_PRIORITY, cnt, (bool)m_dgv.Rows[cnt].Cells[DGV_COLUMN_FIX].Value);
                    // Example: a fixed Step row gets Priority locked and the user step cell
                    // editable; an unfixed one gets the reverse, since the second call receives
                    // the inverted flag.
                    SetDataGridViewCellReadOnly(DGV_COLUMN_STEPNO_USER, cnt, !(bool)m_dgv.Rows[cnt].Cells[DGV_COLUMN_FIX].Value);
                    SetDataGridViewCellReadOnly(DGV_COLUMN_STEPNO_AUTO, cnt, false);
                    SetDataGridViewCellReadOnly(DGV_COLUMN_STEPNO_DEFAULT, cnt, false);
                    // The automatic and default step number cells are always read-only; the two
                    // calls above only chose their colour, gray except on Step rows.
                    m_dgv[DGV_COLUMN_STEPNO_AUTO, cnt].ReadOnly = true;
                    m_dgv[DGV_COLUMN_STEPNO_DEFAULT, cnt].ReadOnly = true;
                    // 数値の右寄せ
                    m_dgv.Rows[cnt].Cells[DGV_COLUMN_INDEX].Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                    m_dgv.Rows[cnt].Cells[DGV_COLUMN_PRIORITY].Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                    m_dgv.Rows[cnt].Cells[DGV_COLUMN_STEPNO_USER].Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                    m_dgv.Rows[cnt].Cells[DGV_COLUMN_STEPNO_AUTO].Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                    m_dgv.Rows[cnt].Cells[DGV_COLUMN_STEPNO_DEFAULT].Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                    // チェックボックスの中央寄せ

                    switch (m_assignlist.GetAssignType(nIndex))
                    {
                        case CustomizableLogicAssign.Types.Step:
                        case CustomizableLogicAssign.Types.FB:

                            //タブページ設置状況
                            CustomizableLogicTabPage tabParent = m_assignlist.GetTabPage(nIndex);
                            // For Step and FB rows, the Fix checkbox is right-aligned when the
                            // row's tab page has an FB tab index and centered otherwise; all other
                            // row types are centered.
                            int? tabIndex = m_assignlist.GetFBTabIndex(tabParent);

                            if (tabIndex is null)//FBタブじゃない場合
                            {

                                m_dgv.Rows[cnt].Cells[DGV_COLUMN_FIX].Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                            }
                            else
                            {
                                m_dgv.Rows[cnt].Cells[DGV_COLUMN_FIX].Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                            }

                            break;
                        default:
                            m_dgv.Rows[cnt].Cells[DGV_COLUMN_FIX].Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                            break;
                    }


                }
            }
        }

        private void dataGridView_StepPrioritySetting_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            if (e.ColumnIndex >= 0)
            {
            }
        }

        private void dataGridView_StepPrioritySetting_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            // Checkbox edits normally commit only when the cell loses focus; committing on each
            // Fix click makes CellValueChanged run at once. The guard keeps changes made during
            // propagation from committing here.
            if (dataGridView_StepPrioritySetting.CurrentCellAddress.X == dataGridView_StepPrioritySetting.Columns[DGV_COLUMN_FIX].Index && (dataGridView_StepPrioritySetting.IsCurrentCellDirty && !m_bCheckBoxControl))
            {
                dataGridView_StepPrioritySetting.CommitEdit(DataGridViewDataErrorContexts.Commit);
            }
        }

        /// <summary>
        /// 指定の値に応じて優先度セルを可変にしたり、入力を禁止したり。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dataGridView_StepPrioritySetting_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // Header cells have negative indexes and are ignored.
            if (e.ColumnIndex < 0 || e.RowIndex < 0)
            {
                return;
            }
            // 列名問わず、編集した後に強制で値を更新
            SetDataGridViewCellReadOnlyByCheckBox(e.RowIndex,
                (bool)m_dgv.Rows[e.RowIndex].Cells[DGV_COLUMN_FIX].Value);

            //チェックボックスが操作されたらタブページの列を全部変更
            if (dataGridView_StepPrioritySetting.Columns[e.ColumnIndex].Name == DGV_COLUMN_FIX && !m_bCheckBoxControl)
            {
                // Set before touching other rows, so the CellValueChanged calls they raise only
                // restyle those rows.
                m_bCheckBoxControl = true;
                List<int> fbtablist = new List<int>();
                List<int> folloerlist = new List<int>();
                int nIndex;
                if (!int.TryParse(CommonParts.CommonFunc.ToString(m_dgv.Rows[e.RowIndex].Cells[DGV_COLUMN_INDEX].Value), out nIndex))
                {
                    return;
                }
                // Only FBTab and Step rows spread their Fix value; other types change only their
                // own row.
                switch (m_assignlist.GetAssignType(nIndex))
                {
                    case CustomizableLogicAssign.Types.FBTab:
                        //制御フォロワ取得
                        folloerlist = m_assignlist.GetFollowerIndexList(m_assignlist.GetTabPage(nIndex));
                        // Every follower of the FB tab's page takes the same Fix value as the FB
                        // tab row.
                        bool tabbool = (bool)m_dgv.Rows[e.RowIndex].Cells[DGV_COLUMN_FIX].Value;
                        //フォロワ一括チェック付与
                        foreach (var follower in folloerlist)
                        {
                            ChengeDataGridViewFixed(follower, tabbool);
                        }
                        break;
                    
                    case CustomizableLogicAssign.Types.Step:

                        //制御タブページ取得
                        CustomizableLogicTabPage tabpage = m_assignlist.GetTabPage(nIndex);
                        //制御タブページから属するFBTabリストを取得
                        fbtablist = m_assignlist.GetFBTabIndexList(tabpage);
                        // Nothing spreads when the Step's tab page holds no FB tabs.
                        if (fbtablist.Count > 0)
                        {//FBは存在するならば処理する
                            //タブページからステップ制御フォロワ要素リストを取得
                            folloerlist = m_assignlist.GetFollowerIndexList(m_assignlist.GetTabPage(nIndex));

                            // When unfixing, all FB tabs on the page are unfixed first, then each
                            // follower's saved value is written back, so follower rows end with
                            // the value they had before even if an FB tab index matches one of
                            // them.
                            if (!(bool)m_dgv.Rows[e.RowIndex].Cells[DGV_COLUMN_FIX].Value)
                            {//固定解除ならば対象FBすべて解除（FBに制御されているフォロワのいずれかに固定フラグがあれば行わない）
                                Dictionary<int, bool> savefollowerflag = new Dictionary<int, bool>();
                                //フォロワの固定フラグ保管
                                foreach (var follower in folloerlist)
                                {
                                    for (int cnt = 0; cnt < m_dgv.RowCount; cnt++)
                                    {
                                        if ((int)m_dgv.Rows[cnt].Cells[DGV_COLUMN_INDEX].Value == follower)
                                        {
                                            savefollowerflag[follower] = (bool)m_dgv.Rows[cnt].Cells[DGV_COLUMN_FIX].Value;
                                        }
                                    }
                                }

                                foreach (var fb in fbtablist)
                                {
                                    ChengeDataGridViewFixed(fb, false);
                                }

                                foreach (var item in savefollowerflag)
                                {
                                    ChengeDataGridViewFixed(item.Key, item.Value);
                                }
                            }

                            // Example: followers 7 and 9, and the user checks row 7; if row 9 is
                            // already fixed every FB tab on the page is fixed, otherwise nothing
                            // more changes.
                            if ((bool)m_dgv.Rows[e.RowIndex].Cells[DGV_COLUMN_FIX].Value)
                            {//固定ならば同一のステップ制御下のFB固定がONならば何もしない、いずれかOFFならばすべてONに
                             //steplistを制御フォロワ、nIndexを制御対象、

                                bool bFixAll = true;
                                foreach (int follower in folloerlist)
                                {
                                    for (int cnt = 0; cnt < m_dgv.RowCount; cnt++)
                                    {
                                        // The edited row itself is skipped, so only the other
                                        // followers decide.
                                        if ((int)m_dgv.Rows[cnt].Cells[DGV_COLUMN_INDEX].Value == follower && (int)m_dgv.Rows[cnt].Cells[DGV_COLUMN_INDEX].Value != nIndex)
                                        {
                                            if (!(bool)m_dgv.Rows[cnt].Cells[DGV_COLUMN_FIX].Value)
                                            {
                                                bFixAll = false;
                                            }
                                        }
                                    }
                                }

                                if (bFixAll)
                                {
                                    foreach (var item in fbtablist)
                                    {
                                        ChengeDataGridViewFixed(item, true);
                                    }
                                }
                            }

                        }
                        break;
                }
                // Refreshed here because propagation may have changed Fix on other rows; the guard
                // is then cleared for the next user edit.
                button_AllFixCancel.Enabled = !Check_FixCheckBox_AllOff();
                m_bCheckBoxControl = false;
            }
        }

        /// <summary>
        /// 特定の列に値を入力しようとしたとき、数値以外を入力する場合はエラー。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dataGridView_StepPrioritySetting_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            if (e.ColumnIndex < 0 || e.RowIndex < 0)
            {
                return;
            }
            // A cell not edited since entry skips validation, so leaving an untouched cell never
            // raises an error.
            if (e.RowIndex == m_dgv.NewRowIndex || !m_dgv.IsCurrentCellDirty)
            {// 最新行か、要素変更がない場合は処理をしない
                return;
            }

            //優先度列の数値チェック
            if (m_dgv.Columns[e.ColumnIndex].Name == DGV_COLUMN_PRIORITY)
            {
                string strErrorMessage = CellCheck(CommonParts.CommonFunc.ToString(e.FormattedValue),false);
                if (strErrorMessage != "")
                {
                    m_dgv.Rows[e.RowIndex].ErrorText = strErrorMessage;
                    // Cancelling keeps focus in the cell and leaves the message as the row's error
                    // text until validation passes and CellValidated clears it.
                    e.Cancel = true;
                }
            }

            //ステップNOカラムのチェック
            if (m_dgv.Columns[e.ColumnIndex].Name == DGV_COLUMN_STEPNO_USER)
            {
                string strErrorMessage = CellCheck(CommonParts.CommonFunc.ToString(e.FormattedValue), true);
                if( strErrorMessage != "")
                {
                    m_dgv.Rows[e.RowIndex].ErrorText = strErrorMessage;
                    e.Cancel = true;
                }
            }

        }

        /// <summary>
        /// エラー消去
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dataGridView_StepPrioritySetting_CellValidated(object sender, DataGridViewCellEventArgs e)
        {
            // Runs only after validation passes and clears any message CellValidating put on the
            // row.
            m_dgv.Rows[e.RowIndex].ErrorText = null;
        }

        /// <summary>
        /// 全解除ボタンイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button_AllFixCancel_Click(object sender, EventArgs e)
        {
            // Each assignment raises CellValueChanged, which restyles the row, spreads the change
            // and refreshes this button's enabled state.
            for (int cnt = 0; cnt < m_dgv.RowCount; cnt++)
            {
                m_dgv.Rows[cnt].Cells[DGV_COLUMN_FIX].Value = false;
            }
        }

        /// <summary>
        /// 選択箇所の優先度を削除
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dataGridView_StepPrioritySetting_KeyDown(object sender, KeyEventArgs e)
        {
            // Delete blanks only editable cells holding strings, so the bool Fix cells and locked
            // cells keep their values.
            if (e.KeyCode == Keys.Delete)
            {//選択された範囲に入っていている優先度列は空欄を入れる
                foreach (DataGridViewCell cell in dataGridView_StepPrioritySetting.SelectedCells)
                {
                    int nCol = cell.ColumnIndex;
                    int nRow = cell.RowIndex;
                    if (nRow >= 0 && nCol >= 0 && !m_dgv[nCol, nRow].ReadOnly && m_dgv[nCol, nRow].Value.GetType() == typeof(string))
                    {
                        m_dgv[nCol, nRow].Value = "";
                    }
                }
            }
        }
        #endregion

        #region ボタンのイベントハンドラ

        private void button_AutoAssign_Click(object sender, EventArgs e)
        {
            // The finally block re-enables the buttons on every exit, including the early returns
            // below.
            try
            {
                // 「ステップNO候補一覧」ダイアログを操作不可にする
                UpdateButtonMask(false);
                
                // ListView上の現在のリストの順番が整合するかを確認。
                // 一つでも台帳と整合しなかった場合は終了。
                if (CheckListOrder())
                {
                    // CheckListOrder has already shown its error messages.
                    return;
                }

                // ステップ番号の自動アサインを開始します。よろしいですか？
                if (Common.dispInfoOKCancel(CustomizableLogicResources.Assign_AutomaticAssignmentStart) == DialogResult.OK)
                {
                    // Grid values are written into the form's list first, so the fixed flags, user
                    // step numbers and priorities are in place before UpdateData starts the real
                    // assignment.
                    if (!ListSaveData())
                    {
                        return;
                    }

                    int nErrorCount = 0;
                    int nWarningCount = 0;

                    // bCheckOnly false performs the assignment; the grid is then rebound to a
                    // fresh clone, and the returned result picks the message.
                    switch (UpdateData(false, false, ref nErrorCount, ref nWarningCount))
                    {
                        case CustomizableLogicForm.AssignResults.Succeeded:
                            Common.dispInfoOK(CustomizableLogicResources.AssignFunctionCode_End);
                            break;
                        case CustomizableLogicForm.AssignResults.Failed_NotLogicSymbol:
                            Common.dispWarning(CustomizableLogicResources.OutputText_ProjectLogicSymbolNotSet );
                            break;
                        // This message and the step number one below are filled with the error and
                        // warning counts UpdateData returned.
                        case CustomizableLogicForm.AssignResults.Failed_ErrorCheck:
                            Common.dispWarning
                                (
                                string.Format
                                (
                                    CustomizableLogicResources.AssignFunctionCode_Error_Check,
                                    nErrorCount.ToString(),
                                    nWarningCount.ToString()
                                )
                                );
                            break;
                        case CustomizableLogicForm.AssignResults.Failed_StepNoAssign:
                        case CustomizableLogicForm.AssignResults.Failed_FunctionCodeAssign:
                            Common.dispWarning //自動アサインでエラーが {0} 件見つかりました。(警告:{1}件)
                                (
                                string.Format
                                (
                                    CustomizableLogicResources.AssignFunctionCode_Error_StepNo,
                                    nErrorCount.ToString(),
                                    nWarningCount.ToString()
                                )
                                );
                            break;
                        default:
                            break;
                    }
                }
            }
            finally
            {
                // 「ステップNO候補一覧」ダイアログを操作可能にする
                UpdateButtonMask(true);
            }
        }

        private void button_LayoutReadIn_Click(object sender, EventArgs e)
        {
            // The buttons stay disabled while the confirmation is open.
            UpdateButtonMask(false);

            // レイアウトを読み込み直す
            if (Common.dispInfoOKCancel(CustomizableLogicResources.Assign_LayoutRead) == DialogResult.OK)
            {
                int nErrorCount = 0;
                int nWarningCount = 0;
                // Rebuilds the list in check-only mode with bStartup set, as the constructor does;
                // nothing is saved first, so unsaved grid edits are replaced by the form's list.
                UpdateData(true /* bCheckOnly */, true, ref nErrorCount, ref nWarningCount);
            }

            UpdateButtonMask(true);
        }

        private void button_EmptyStepList_Click(object sender, EventArgs e)
        {
            // The (-1, -1) position tells MenuItemClick there is no target cell, so a menu pick
            // writes nothing.
            this.ShowContextMenuStrip_StepNo(new Point(-1, -1));
        }

        /// <summary>
        /// ステップNOのコンテキストメニューを表示
        /// </summary>
        /// <param name="p">値を貼り付けるセルの位置（列, 行）</param>
        private void ShowContextMenuStrip_StepNo(Point p)
        {
            // コンテキストメニューを初期化
            contextMenuStrip_StepNo.Initialize(m_form.MaxNumOfStep, nStepNoGroupRange, true, m_assignlist);

            // Column goes in X and row in Y; MenuItemClick reads them when an item is picked.
            m_pointCellContextMenu = p;
            // ContextMenuStrip を表示する
            contextMenuStrip_StepNo.Show(MousePosition);
        }
        #endregion

        #region フォームのイベントハンドラ
        /// <summary>
        /// Cell a step number menu pick is written to; a negative X or Y means none.
        /// </summary>
        private Point m_pointCellContextMenu = Point.Empty;

        private void CustomizableLogicStepNoSettingDialog_FormClosing(object sender, FormClosingEventArgs e)
        {
            //何か変更されていたら、フォームを閉じられない
            bool bChenge = false;
            // Compares each row of the bound clone with its step control; a blank user step number
            // or priority counts as -1, matching what ListSaveData stores for blanks.
            foreach (CustomizableLogicAssign assign in m_assignlist.AssignData)
            {
                CustomizableLogicStepControl control = assign.Column_StepControl;
                if (control != null)
                {
                    string str1;
                    // Example: an empty user step cell against a control value of -1 is no change;
                    // 12 against -1 is a change.
                    if (assign.Column_StepNoUserAssign == "")
                    {
                        str1 = (-1).ToString();
                    }
                    else
                    {
                        str1 = assign.Column_StepNoUserAssign;
                    }

                    if (str1 != control.StepNoUserAssign.ToString())
                    {
                        bChenge = true;
                    }
                    string str2;
                    if (assign.Column_Priority == "")
                    {
                        str2 = (-1).ToString();
                    }
                    else
                    {
                        str2 = assign.Column_Priority;
                    }
                    if (str2 != control.Priority.ToString())
                    {
                        bChenge = true;
                    }
                    // A different Fix value also counts as a change.
                    if (assign.Column_Fix != control.StepNoFixed)
                    {
                        bChenge = true;
                    }
                }
            }

            if (bChenge)
            {
                switch (Common.dispInfoYesNoCancel(CustomizableLogicResources.Assign_FormCancel))
                {
                    case DialogResult.Yes:
                        // Yes validates and saves; any error keeps the dialog open so the user can
                        // correct it.
                        if (CheckListOrder())
                        {
                            e.Cancel = true;
                        }
                        else if (!ListSaveData())
                        {
                            e.Cancel = true;
                        }
                        break;
                    // No closes without saving, leaving the form's list as it was.
                    case DialogResult.No:
                        break;
                    case DialogResult.Cancel:
                        // Cancel keeps the dialog open with the edits still in the grid.
                        e.Cancel = true;
                        break;
                    default:
                        break;
                }
            }
        }

        private void button_Cancel_Click(object sender, EventArgs e)
        {
            // Closing goes through FormClosing, which asks about unsaved changes; Escape reaches
            // the same path because this button is the form's CancelButton.
            Close();
        }
        #endregion

        #region 右クリックコンテキストメニューを消す

        /// <summary>
        /// 異常行に対して色塗をするかどうかなど
        /// （チェックボックスを入れて、そのチェックボックスを右クリックしてコンテキストメニューを消す）
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dataGridView_StepPrioritySetting_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            if (e.ColumnIndex < 0 || e.RowIndex < 0)
            {
                return;
            }

            // Only Fix cells of FBTab, FB and Step rows draw their checkbox; for other row types
            // only the background is painted and default painting is suppressed, hiding the box.
            if (m_dgv.Columns[e.ColumnIndex].Name == DGV_COLUMN_FIX && e.Value.GetType() == typeof(bool))
            {
                CustomizableLogicAssign.Types assigntype = (CustomizableLogicAssign.Types)m_dgv[DGV_COLUMN_ASSIGN_TYPE, e.RowIndex].Value;
                switch (assigntype)
                {
                    case CustomizableLogicAssign.Types.FBTab:
                    case CustomizableLogicAssign.Types.FB:
                    case CustomizableLogicAssign.Types.Step:

                        break;
                    default:
                        e.PaintBackground(e.CellBounds, true);

                        e.Handled = true;
                        break;
                }
            }
            return;
        }

        /// <summary>
        /// ステップNO候補一覧にあるコンテキストメニューの表示
        /// ステップNOから任意の値を貼り付ける
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void contextMenuStrip_StepNo_MenuItemClick(object sender, CustomizableLogicStepNoContextMenuStrip.MenuItemEventArgs e)
        {
            // No target cell was recorded, as with the (-1, -1) position.
            if (m_pointCellContextMenu.X < 0 || m_pointCellContextMenu.Y < 0)
            {
                return;
            }
            // The picked item's Tag, turned into text, becomes the cell value and then goes
            // through the usual value-changed handling.
            m_dgv[m_pointCellContextMenu.X, m_pointCellContextMenu.Y].Value = CommonParts.CommonFunc.ToString(e.MenuItem.Tag);
        }

        private void dataGridView_StepPrioritySetting_CellContextMenuStripNeeded(object sender, DataGridViewCellContextMenuStripNeededEventArgs e)
        {
            if (e.ColumnIndex < 0 || e.RowIndex < 0)
            {
                return;
            }
            // The step number menu opens only on user step number cells that are currently
            // editable, for example on fixed Step and FB rows.
            if (m_dgv.Columns[e.ColumnIndex].Name == DGV_COLUMN_STEPNO_USER)
            {
                if (m_dgv[DGV_COLUMN_STEPNO_USER, e.RowIndex].ReadOnly == false)
                {
                    // The menu is shown directly at the mouse position instead of being handed
                    // back through e.ContextMenuStrip, and the cell position is kept for
                    // MenuItemClick.
                    ShowContextMenuStrip_StepNo(new Point(e.ColumnIndex, e.RowIndex));
                }
            }
        }

        #endregion

    }
}
