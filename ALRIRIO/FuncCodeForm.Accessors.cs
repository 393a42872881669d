/*
 * Lets another form read this form's collection and grid position, and builds a second window for
 * the same data from an existing form. CreateNewWindow takes the source form's secret decode state
 * and a collection constructed from the source's collection. It then runs the same setup steps
 * InitForm runs after loading, so it expects a form that has only been constructed. Finally it
 * puts the cursor on the source form's current row.
 */
using System;
using System.Windows.Forms;

namespace ALRIRIO
{
    public partial class FuncCodeForm
    {
        /// <summary>
        /// The finalizer releases the auto tuning helper that each form creates; it runs only when
        /// the garbage collector finalizes the form.
        /// </summary>
        ~FuncCodeForm()
        {
            autoInfo.Dispose();
        }

        /// <summary>
        /// ストレージに保存するコレクションを返す
        /// </summary>
        /// <returns></returns>
        public WrapFuncCodeCollection getFuncCodeCollection()
        {
            return funcCodeCollection;
        }

        /// <summary>
        /// データグリッド内の行、列の情報を返す
        /// </summary>
        /// <returns></returns>
        public DataGridViewCell GetDataGridCurrentCell()
        {
            return LET_dataGridView.CurrentCell;
        }

        /// <summary>
        /// 分割機能が追加された際に、複製する関数(とりあえず処理はフォームを呼び出す箇所で)
        /// </summary>
        /// <param name="copy"></param>
        /// <returns></returns>
        public int CreateNewWindow(FuncCodeForm copy)
        {
            this.stateSecretDecode = copy.stateSecretDecode;
            // The new collection is constructed from the source form's collection, so the new
            // window holds its own collection object rather than the source's reference.
            this.funcCodeCollection = new WrapFuncCodeCollection(copy.getFuncCodeCollection());

            Init_LET_TreeView_UserNode();

            SetDataGridViewEvent();
            SetTubEvent();
            this.Text = this.FormTitle;

            // ファイルから読み込む為に使う
            UpdateTargetInverterList();

            CreateFuncCodeDataGridView();

            Set_UserDefineName();

            FIT_Label_NowFileData = funcCodeCollection.getFilePath();
            FIT_Label_SaveFileData = funcCodeCollection.getFilePath();

            // Window情報欄で、ファイルパスの長さがWindow枠を超えない様にする 
            if (FIT_label_NowFileData.Width > FIT_groupBox_Property.Width && FIT_Label_SaveFileData.Length >= 50)
            {
                // A path of at least 50 characters whose label is wider than the group box is
                // split after 25 and 50 characters, so a 60-character path shows as lines of 25,
                // 25 and 10 characters.
                FIT_Label_SaveFileData = FIT_Label_SaveFileData.Substring(0, 25) + Environment.NewLine
                    + FIT_Label_SaveFileData.Substring(25, 25) + Environment.NewLine 
                    + FIT_Label_SaveFileData.Substring(50);
            }

            FIT_richTextBox_Comment.Text = funcCodeCollection.getComment();

            LET_DataGridView_Columns_DispInit();			// DataGridViewのヘッダ表示初期化
            LET_DataGridView_Print_Init();					// DataGridView印刷に関する初期化

            LET_MakeTree_GroupNode();	            // TreeViewをファンクションのグループに分けて表示させるかどうかで分岐
            LET_MakeTree_CommNode();

            LET_treeView_FuncCode.SelectedNode = LET_treeView_FuncCode.Nodes[0];	// ルートNodeを選択状態にする
            LET_treeView_FuncCode.Focus();	// TreeViewコントロールにフォーカスを当てる

            //	全展開処理
            FilterAllInvisible();
            LET_treeView_FuncCode.ExpandAll();
            FilterAllList();
            
            Init_LET_TreeView();    // ユーザ定義選択で出てくるツリー(初期化)

            InitAoutTuningTub();

            comboBox_INV.SelectedValueChanged += comboBox_INV_SelectedValueChanged;

            LET_Init_DataGridView_Header();     // ヘッダ作成
            // 編集中のTPのファンクションコードへのアクセスかチェック //
            var nConnectResult = TouchPanel_Connect_Check();
            if (nConnectResult == 1)
            {
                LET_button_Init.Enabled = false;
            }

            // カーソル位置を複製元に合わせる
            DataGridViewCell cell= copy.GetDataGridCurrentCell();
            if (cell != null)
            {
                // Only the source row is carried over and the column is reset to 0; a source with
                // no current cell leaves the grid's default cell in place.
                LET_dataGridView.CurrentCell = LET_dataGridView[0, cell.RowIndex];
            }

            // Always returns 0.
            return 0;
        }


    }
}
