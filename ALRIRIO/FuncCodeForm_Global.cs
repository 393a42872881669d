/*
 * ファンクションコード処理に関する共通関数が存在してます。
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Windows.Forms.VisualStyles;
using WeifenLuo.WinFormsUI.Docking;


using ALRIRIO.Class;
using VGX_FuncCode_Dialog;

namespace ALRIRIO
{
    public partial class FuncCodeForm
    {
        /// <summary>
        /// ファンクションコードを初期化する。
        /// </summary>
        /// <param name="initFlg">
        /// 0：DefineFileを基に初期化。
        /// 1：DefineFileとファイルを基に初期化。
        /// 2：DefineFileとインバータを基に初期化。
        /// </param>
        /// <returns>0：成功　/　エラーコード：失敗</returns>
        public int InitForm(byte initFlg)
        {
            // Every path that returns early first restores the default cursor. The shared setup
            // after the switch runs only when the chosen initialization succeeded. An initFlg
            // outside 0 to 2 skips loading but still runs that setup.
            int nReturn = 0;

            byte[] pFileName = new byte[CONVERSION_BUFFER_SIZE];	// テンポラリ変換バッファ    
            pFileName[0] = 0x3d;

            Cursor.Current = Cursors.WaitCursor;


            // Grid and tab events, the title and the inverter combo box are set up before any data
            // is loaded.
            SetDataGridViewEvent();
            SetTubEvent();
            this.Text = this.FormTitle;

            UpdateTargetInverterList(); // CreateFuncCodeGroupTreeView が COMBOBOXのEventに入っていた

            switch (initFlg)
            {
                case 0: //	DefineFileを基に初期化。
                    nReturn = funcCodeCollection.init(this.FileNamePath,
                      this.nKisyu, this.nInitSetVal, this.nVolt, this.nCapa);

                    // Definition file errors are reported before nReturn is checked, so they are
                    // shown even when init fails, and each reported code has its error flag
                    // cleared.
                    dispErrorCreateList();                    // 2013/08/23 放電抵抗容量ファンクションコードエラー対処
                    if (nReturn != 0)
                    {
                        Cursor.Current = Cursors.Default;
                        return nReturn;
                    }
                     
                    try
                    {
                        // When both the model code and its EEPROM counterpart exist, the model
                        // code takes the EEPROM value; any exception here is ignored and loading
                        // continues.
                        WrapFuncCode model = funcCodeCollection.getFuncCode(WrapInvTypeDisplay.GetModelFuncCode());
                        WrapFuncCode model_eep = funcCodeCollection.getFuncCode(WrapInvTypeDisplay.GetModelFuncCode_EEPROM());
                        if (model != null && model_eep != null)
                        {
                            model.setValue(model_eep.getValue());
                        }
                    }
                    catch { }

                    Init_FuncCodeDataGridView();
                    Set_UserDefineName();

                    break;
                case 1:	//	DefineFileとファイルを基に初期化。
                {
                      // FileNamePath is taken from the collection right after reading and before
                      // the result is checked, so it changes even when reading fails.
                      nReturn = funcCodeCollection.readFromFile(this.saveFilePath, NAmpNo);
                      this.FileNamePath = funcCodeCollection.getFilePath();
                      if (nReturn != 0)
                      {
                          Cursor.Current = Cursors.Default;
                          return nReturn;
                      }
                      
                      // DefineFileと保存時に使用されたDefineFileが異なっているかの確認 
                      if (this.FileNamePath != Path.GetFileName(funcCodeCollection.getOpenDspFile()))
                      {
                          // FileNamePath is compared with only the file name of the definition
                          // file recorded in the saved data; a difference produces a warning, and
                          // loading continues.
                          string strWarnMessage;
                          strWarnMessage = Properties.Resources.WarnMsg_Definefile1;          // "定義ファイルが "
                          strWarnMessage += Path.GetFileName(funcCodeCollection.getOpenDspFile()) + Properties.Resources.WarnMsg_Definefile2;
                          Common.dispWarning(strWarnMessage);
                      }

                      // Read errors are listed without the check for codes missing from the origin
                      // data.
                      dispFileReadError(false);

                      // 表示変更 2011.12.03
                      this.FIT_Label_FileNameData = funcCodeCollection.getSaveFilePath();
                      this.FIT_Label_NowFileData = funcCodeCollection.getFilePath();
                      this.FIT_Label_SaveFileData = funcCodeCollection.getFilePath();

                      // Window情報欄で、ファイルパスの長さがWindow枠を超えない様にする 
                      if (FIT_label_NowFileData.Width > FIT_groupBox_Property.Width && FIT_Label_SaveFileData.Length >= 50)
                      {
                          // A path of 50 or more characters whose label is wider than the group
                          // box is broken after 25 and 50 characters, as in the other load paths.
                          FIT_Label_SaveFileData = FIT_Label_SaveFileData.Substring(0, 25) + Environment.NewLine
                          + FIT_Label_SaveFileData.Substring(25, 25) + Environment.NewLine + FIT_Label_SaveFileData.Substring(50);
                      }

                      this.FIT_richTextBox_Comment.Text = funcCodeCollection.getComment();

                    CreateFuncCodeDataGridView();

                    Init_LET_TreeView_UserNode();                    // ユーザ定義選択で出てくるツリー(初期化)

                    try {
                        // A model code that API.ToModelIndex rejects ends initialization with
                        // error code 6, as does a failed SetModelFromInverter in case 2.
                        this.NKisyu = API.ToModelIndex(funcCodeCollection.getModelCode());
                    }
                    catch (Exception)
                    {
                        Cursor.Current = Cursors.Default;
                        return 6;
                    }
					
                    break;
                }
                case 2:	//	DefineFileとインバータを基に初期化。
                {
                    try
                    {
                        funcCodeCollection.SetModelFromInverter(NAmpNo);
                    }
                    catch
                    {
                        Cursor.Current = Cursors.Default;
                        return 6;
                    }

                    try
                    {
                        this.NKisyu = API.ToModelIndex(funcCodeCollection.getModelCode());
                    }
                    catch (Exception)
                    {
                        Cursor.Current = Cursors.Default;
                        return 6;
                    }

                    // The grid is built only when preparing to read from the inverter returns 0;
                    // any other value is returned to the caller as the error code.
                    nReturn = InverterReading_Init_Preparation();
                    this.FileNamePath = funcCodeCollection.getFilePath();

                    if (nReturn == 0)
                    {
                        CreateFuncCodeDataGridView();
                    }
                    else
                    {
                        Cursor.Current = Cursors.Default;
                        return nReturn;
                    }

                    Set_UserDefineName();
                    // 表示変更 2011.12.03
                    this.FIT_Label_NowFileData = funcCodeCollection.getFilePath();
                    this.FIT_Label_SaveFileData = funcCodeCollection.getFilePath();

                    // Window情報欄で、ファイルパスの長さがWindow枠を超えない様にする 
                    if (FIT_label_NowFileData.Width > FIT_groupBox_Property.Width && FIT_Label_SaveFileData.Length >= 50)
                    {
                        FIT_Label_SaveFileData = FIT_Label_SaveFileData.Substring(0, 25) + Environment.NewLine
                        + FIT_Label_SaveFileData.Substring(25, 25) + Environment.NewLine + FIT_Label_SaveFileData.Substring(50);
                    }

                    this.FIT_richTextBox_Comment.Text = funcCodeCollection.getComment();
                    break;
                }
                default:
                    break;

            }

            // The shared setup below relies on loaded data: the tree needs at least one root node,
            // because Nodes[0] is selected without a check.
            LET_DataGridView_Columns_DispInit();			// DataGridViewのヘッダ表示初期化
            LET_DataGridView_Print_Init();					// DataGridView印刷に関する初期化

            LET_MakeTree_GroupNode();	            // TreeViewをファンクションのグループに分けて表示させるかどうかで分岐
            LET_MakeTree_CommNode();

            LET_treeView_FuncCode.SelectedNode = LET_treeView_FuncCode.Nodes[0];	// ルートNodeを選択状態にする
            LET_treeView_FuncCode.Focus();	// TreeViewコントロールにフォーカスを当てる

            //	全展開処理
            LET_treeView_FuncCode.ExpandAll();
            FilterAllList();

            Cursor.Current = Cursors.Default;

            InitAoutTuningTub();                        // 自動調整初期化処理

            Init_LET_TreeView();                        // ユーザ定義選択で出てくるツリー(初期化)

            comboBox_INV.SelectedValueChanged += comboBox_INV_SelectedValueChanged;

            LET_Init_DataGridView_Header();     // ヘッダ作成

            // 編集中のTPのファンクションコードへのアクセスかチェック //
            var nConnectResult = TouchPanel_Connect_Check();
            if (nConnectResult == 1)
            {
                LET_button_Init.Enabled = false;
            }

            comboBox_INV.SelectedIndexChanged += new System.EventHandler(this.comboBox_INV_SelectedIndexChanged);

            // The current cell becomes column 0 of the first row whose first cell is visible; if
            // no such row exists, the current cell is left unchanged.
            foreach (DataGridViewRow row in LET_dataGridView.Rows)
            {
                if (row.Cells[0] != null)
                {
                    if (row.Cells[0].Visible == true)
                    {
                        this.LET_dataGridView.CurrentCell = row.Cells[0];
                        break;
                    }
                }
            }

            // Reached only on success, so 0 means the form is fully set up.
            return (int)0;
        }

		/// <summary>
		/// マルチドロップ対応
		/// 接続しているインバータリストのコンボボックスを表示
		/// </summary>
		public void UpdateTargetInverterList()
        {
            try
            {
                // Connected inverters are appended to the combo items; if listing fails, a warning
                // is shown and neither the stored index nor the selection is changed.
                comboBox_INV.Items.AddRange(API.GetConnectionInverterList());        // Update Combo
            }
            catch
            {
                Common.dispWarning(ALRIRIO.Properties.Resources.WarnMsg_TargetInverterNotFound);
                return;
            }
            // 変更.接続したインバータ数が少ない場合でも対応
            if (nAmpNo >= comboBox_INV.Items.Count)
            {
                // A stored index past the end of the list falls back to the first entry; for
                // example, with two inverters, index 3 becomes 0.
                nAmpNo = 0;
            }
            

            // その前に、ファンクションコードの数の確認が必要 -> Master.csに記載しました、Version1.2.12以降
            comboBox_INV.SelectedIndex = nAmpNo;            // Comboの表示は一番最初のInv;
        }

        /// <summary>
        /// 親画面からの呼び出し
        /// </summary>
        private void comboBox_INV_SelectedValueChanged(object sender, EventArgs e)
        {
            // Keeps NAmpNo equal to the selected combo index each time the selection changes.
            NAmpNo = comboBox_INV.SelectedIndex;
        }

        /// <summary>
        /// マルチドロップ対応
		/// インバータ切替
        /// </summary>
        private void ChangeTargetInverter(object sender, EventArgs e)
        {
            ComboBox senderComboBox = sender as ComboBox;
            
            try
            {
                // NAmpNo changes only after API.ChangeTargetInverter succeeds; on an exception the
                // warning is shown and NAmpNo keeps its old value.
                API.ChangeTargetInverter(senderComboBox.SelectedIndex);
                NAmpNo = senderComboBox.SelectedIndex;
            }
            catch
            {
                Common.dispWarning(ALRIRIO.Properties.Resources.InfoMsg_ConnectChangeError);
            }
        }

        /// <summary>
        /// Devicenetの運転Pane用
        /// </summary>
        private void SetInvNum(int num)
        {
            // Selecting is skipped while the combo box has no items; otherwise num has to be below
            // the item count.
            if (comboBox_INV.Items.Count != 0)
            {
                comboBox_INV.SelectedIndex = num;
            }
        }


    }
}
