/*
 * Reads, writes, compares and initializes the inverter's function-code data from this form. The
 * read, write and compare operations share one pattern: check the model and connection, reset
 * per-code error state with clearInvErrFlg, and start a worker thread that calls into
 * funcCodeCollection. A modal progress dialog then holds the UI thread; once it closes, the worker
 * is aborted and errors are reported. The two sides share the Class.Singleton instance, where Flg
 * is a handshake value the worker sets to 0 and then to 2 while it waits, and NCancelFlg carries
 * the communication result back. After a transfer the grid rows, the voltage and capacity indices
 * and the tree view are refreshed.
 */
using ALRIRIO.FormSource.MainForm.SettingFile;
using System;
using System.Data;
using System.Drawing.Printing;
using System.Text;
using System.Windows.Forms;
using System.Threading;

namespace ALRIRIO
{
    public partial class FuncCodeForm : Form
    {
        // --------------------------------------------
        // 関数
        // --------------------------------------------


        /// <summary>
        /// FuncCodeForm.Rom_Version_Check
        /// [概  要]	ギブスデータのローﾞﾑ番号取得
        /// [引  数]	TPFlg：タッチパネル接続フラグ
        /// [引  数]	RomNo：ローﾞﾑ番号の格納先
        /// [Ret値]     0:正常 -1:異常
        /// [作成日]    2010/05/31
        /// [更新日]	2013/12/13 定義アドレス変更に伴う対応
        /// </summary>
        unsafe private int Rom_Version_Check( int TPFlg, int* RomNo )
        {
            // The buffer allocated here is replaced by the next assignment, so its size does not
            // limit the path length handed to the native call.
            byte[] fileName = new byte[CONVERSION_BUFFER_SIZE];
            byte romVoltNo = 0;
            byte romCapaNo = 0;
            int ret = 0;

            // Encoding.Unicode is UTF-16; the next step converts those bytes to Shift_JIS, and
            // that is the form the native loader receives.
            fileName = System.Text.Encoding.Unicode.GetBytes(FileNamePath);

            // shift_jisにして渡す
            fileName = System.Text.Encoding.Convert(System.Text.Encoding.Unicode, System.Text.Encoding.GetEncoding("shift_jis"), fileName);
            // Growing the array by one appends a zero byte, because new elements are
            // zero-initialized, so the native routine gets a null-terminated Shift_JIS string.
            Array.Resize( ref fileName, fileName.Length + 1 );

            // The array is pinned so its address stays fixed during the native call; romVoltNo and
            // romCapaNo are locals whose addresses the routine fills, while RomNo points straight
            // at the caller's storage.
            fixed ( byte* pFileName = fileName )
            {
                ret = API.Loader_Func_Rom_Check( nAmpNo, (char*)pFileName, &romVoltNo, RomNo, &romCapaNo );
            }

            // On a native failure the warning depends on TPFlg: 1 selects the touch-panel message,
            // and any other value, including -1 from a failed connection check, selects the
            // inverter message; the native code is returned unchanged.
            if ( ret != 0 && TPFlg != 1 )
            {
                Common.dispWarning(Properties.Resources.WarnMsg_NotGetINVModel);
                return ret;
            }
            else if( ret != 0 && TPFlg == 1 )
            {
                Common.dispWarning(Properties.Resources.WarnMsg_NotGetTPModel);
                return ret;
            }

            // 0はありえないので、エラー扱いとする
            if ( romVoltNo == 0 )
            {
                // A successful call that leaves the voltage number at 0 becomes -1, so callers see
                // 0 only when the call succeeded and reported a nonzero voltage number.
                ret = -1;
            }

            return ret;
        }


        /// <summary>
        /// FuncCodeForm.Rom_Version_Err
        /// [概  要]	定義ファイルのバージョン不一致の警告表示
        /// [引  数]	RomNo：ローﾞﾑ番号
        /// [Ret値]	なし
        /// [作成日]	2010/06/02
        /// </summary>
        unsafe private void Rom_Version_Err( int RomNo )
        {
            string str = "";
            byte[] fileName = new byte[CONVERSION_BUFFER_SIZE];

            // The buffer holds CONVERSION_BUFFER_SIZE bytes, all zero before the call; the native
            // routine writes a file name looked up from nKisyu and RomNo into it.
            fixed ( byte* pFileName = fileName )
            {
                API.Loader_Func_File_DefaultSearch_Get( nKisyu, RomNo, (char*)pFileName );
            }
            
            // Code page 932 is Shift_JIS. Decoding the whole buffer yields the name followed by
            // the untouched zero bytes as '\0' characters, and the next line removes every one of
            // them, not only a trailing one.
            string fileN = System.Text.Encoding.GetEncoding( 932 ).GetString( fileName );
            fileN = fileN.Replace( "\0", "" );    // 文字列終端文字を削っておく

            // The warning text is the resource prefix, the file name and the resource suffix,
            // joined in that order.
            str = Properties.Resources.WarnMsg_DefineFileNotMatchVersion + fileN + Properties.Resources.WarnMsg_DefineFileNotMatchVersion_End;

            Common.dispWarning( str );
        }
        

        /// <summary>
        /// FuncCodeForm.TouchPanel_Connect_Check
        /// [概  要]	タッチパネルが接続されているかチェック
        /// [引  数]	なし
        /// [Ret値]	接続フラグ -1:異常
        /// [作成日]	2010/06/10
        /// </summary>
        unsafe private int TouchPanel_Connect_Check()
        {
            int ret = 0;
            byte connectFlg = 0;

            // A nonzero native result is reported as -1; otherwise the raw byte is returned, so
            // the result is -1 or 0–255. Callers in this form test for 0 or 1, and -1 falls into
            // whichever branch handles "not that value".
            ret = API.Loader_Func_TP_Connect_check( &connectFlg );
            if ( ret != 0 )
            {
                return -1;
            }

            return connectFlg;
        }

        /// <summary>
        /// FuncCodeForm.Voltage_Capacity_Check
        /// [概  要]	電圧容量のチェック
        /// [引  数]	なし
        /// [Ret値]	0:続行 0以外:中止
        /// [作成日]	2010/06/01
        /// </summary>
        private int Voltage_Capacity_Check()
        {
            int ret = 0;
            int copyMode = 0;

            // A nonzero result from the voltage/capacity comparison is returned at once, so the
            // caller stops without showing any prompt.
            ret = funcCodeCollection.checkDifferenceVoltCapa( NAmpNo, NCapa, NVolt );
            if ( ret != 0 )
            {
                return ret;
            }

            // The copy mode is read only after the comparison above succeeds. Modes 1–3 ask the
            // user to confirm, mapping OK to 0 and Cancel to -1; any other mode leaves ret at 0,
            // and the write continues without a prompt.
            copyMode = funcCodeCollection.getCopyMode();

            switch ( copyMode )
            {
                case 1: // 容量差あり
                    ret = Common.dispInfoOKCancel( Properties.Resources.InfoMsg_DifferentCapacityFromInv ) == DialogResult.OK ? 0:-1;
                    break;
                case 2: // 容量＆電圧差
                    ret = Common.dispInfoOKCancel( Properties.Resources.InfoMsg_DifferentCapaAndVoltFromInv ) == DialogResult.OK ? 0:-1;
                    break;
                case 3: // 電圧差
                    ret = Common.dispInfoOKCancel( Properties.Resources.InfoMsg_DifferentVoltageFromInv ) == DialogResult.OK ? 0 : -1;
                    break;
            }

            return ret;
        }

        /// <summary>
        /// Shows the modal write progress dialog. The dialog receives pointers to this method's
        /// locals ret and nCountFuncCode, so whatever it writes through them is dropped when the
        /// method returns; callers read the outcome from the singleton's NCancelFlg instead.
        /// Because the dialog is modal, the method does not return until it closes, and the callers
        /// wait on that before aborting the worker.
        /// </summary>
        unsafe private void Inv_CommWrite_Dialog_Disp( int TPFlg )
        {
            int ret = -1;
            int nCountFuncCode = 0;
            Class.Singleton singleton = Class.Singleton.Instance;

            AlmeTo.InfoDialog_CommWrite dlg = new AlmeTo.InfoDialog_CommWrite( 0, &ret, &nCountFuncCode, funcCodeCollection, TPFlg );

            dlg.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            dlg.Minimum = 0;
            dlg.Value = 0;
            // The progress range runs from 0 to COMBO_VISIBLE_SIZE and starts at 0.
            dlg.Maximum = COMBO_VISIBLE_SIZE;
            
            dlg.ShowDialog();

            nCountFuncCode = 0;

            dlg.Dispose();
        }
        
        /// <summary>
        /// Runs the pre-write checks in a fixed order: model first, then voltage/capacity. The
        /// capacity prompt therefore never appears when the model differs or cannot be read.
        /// </summary>
        private bool IsWriteOK( int TPFlg )
        {
            if (!IsCheckModel())
            {
                return false;
            }

            if ( Voltage_Capacity_Check() != 0 )
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Shows the modal read progress dialog. The pointer arguments go in the opposite order
        /// from the write dialog (count first, then result), and the count starts at 1000 here
        /// instead of 0. Both locals are reset and then discarded, so the read result travels only
        /// through the singleton.
        /// </summary>
        unsafe private void Inv_CommRead_Dialog_Disp( int TPFlg )
        {
            int ret = 0;
            int nCountFuncCode = 1000;
            Class.Singleton singleton = Class.Singleton.Instance;

            AlmeTo.InfoDialog_CommRead dlg = new AlmeTo.InfoDialog_CommRead( 0, &nCountFuncCode, &ret, funcCodeCollection, TPFlg );

            dlg.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            dlg.Minimum = 0;
            dlg.Value = 0;
            dlg.Maximum = COMBO_VISIBLE_SIZE;
            
            dlg.ShowDialog();
            
            ret = 0;
            nCountFuncCode = 0;

            dlg.Dispose();
        }

        /// <summary>
        /// Returns false after a warning if the model differs. Any exception from the comparison is
        /// treated as the model being unreadable and gets the inverter-model warning instead.
        /// </summary>
        private bool IsCheckModel()
        {
            try
            {
                if ( !funcCodeCollection.IsSameModelAsInverter() )
                {
                    Common.dispWarning( Properties.Resources.WarnMsg_DifferentInvModel );
                    return false;
                }
            }
            catch
            {
                Common.dispWarning( Properties.Resources.WarnMsg_NotGetINVModel );
                return false;
            }

            return true;
        }

        /// <summary>
        /// FuncCodeForm.InverterWritingPreparation
        /// [概  要]	インバータへの書き込み準備
        /// [引  数]	なし
        /// [Ret値]	なし
        /// [作成日]	2010/06/01
        /// </summary>
        public void InverterWritingPreparation()
        {
            bool isOk = false;     // write
            int TPFlg = 0;

            // インバーター接続中か判断
            TPFlg = TouchPanel_Connect_Check();

            // ギブス書込み 対象,ファイル名選択ダイアログ表示
            AlmeTo.Dialog_FuncWriteSelect dlg = new AlmeTo.Dialog_FuncWriteSelect( TPFlg );
            // The using statement disposes dlg when control leaves the if block, including through
            // the early returns inside the switch; its checkbox is read further down, still inside
            // that block.
            dlg.StartPosition = FormStartPosition.CenterParent;
            using ( dlg )
            if ( dlg.ShowDialog() == DialogResult.OK )
            {
                // The radio-button index maps to the write mode stored in nWrtFlg: 0 → 0, 1 → 2, 2
                // → 3 and 3 → 1. Each case runs IsWriteOK and returns on failure before touching
                // nWrtFlg, and sets isOk only if the user confirms the final prompt.
                switch ( dlg.GetRadioButton )
                {
                    case 0:       // 機能コード
                        if ( !IsWriteOK( TPFlg ) )
                        {
                            return;
                        }

                        nWrtFlg = 0;
                        if( Common.dispInfoOKCancel( Properties.Resources.InfoMsg_WriteChangeFuncCode ) == DialogResult.OK ){ isOk = true; }
                        
                        break;
                    case 1:       // 初期化機能コード
                        if( !IsWriteOK( TPFlg ) )
                        {
                            return;
                        }

                        nWrtFlg = 2;
                        if ( Common.dispInfoOKCancel( Properties.Resources.InfoMsg_WriteChageInitFuncCode ) == DialogResult.OK ) { isOk = true; }
                        
                        break;
                    case 2:
                        // ユーザー定義機能詳細ダイアログ
                        AlmeTo.Dialog_SelectWriteUserDef dlgU = new AlmeTo.Dialog_SelectWriteUserDef( false, funcCodeCollection.getUserDefineNames() );
                        dlgU.StartPosition = FormStartPosition.CenterParent;
                        DialogResult result = dlgU.ShowDialog();
                        
                        if ( result == DialogResult.OK )
                        {
                            if ( !IsWriteOK( TPFlg ) )
                            {
                                return;
                            }
                            
                            // The selected user-definition bits are stored in a field, so the
                            // worker thread and the grid refresh below use the same selection.
                            bitArrayTargetUserDef = dlgU.NSelectUserDef;

                            nWrtFlg = 3;
                            if ( Common.dispInfoOKCancel( Properties.Resources.InfoMsg_WriteUserDefineFuncCode ) == DialogResult.OK ) { isOk = true; }
                        }
                        dlgU.Dispose();
                        break;
                    case 3:
                        if ( !IsWriteOK( TPFlg ) )
                        {
                            return;
                        }

                        nWrtFlg = 1;
                        if( Common.dispInfoOKCancel( Properties.Resources.InfoMsg_WriteAllFuncCode ) == DialogResult.OK ){ isOk = true; }

                        break;
                    default:
                        break;
                }

                // The FuncSafe notice appears whenever the first dialog returned OK, whether or
                // not the user went on to confirm the write.
                if ( stateSecretFuncSafe == SECRET_FUNCSAFE_STATE.FUNCSAFE )
                {
                    Common.dispInfoOK( Properties.Resources.InfoMsg_FuncSafeInvWrite );
                }

                if ( isOk )
                {
                    Class.Singleton singleton = Class.Singleton.Instance;
                    // For a write Flg starts at -1, and the worker changes it to 0 once it runs.
                    // StartFlg and NCancelFlg are reset so that values left by an earlier
                    // operation are not read as this one's.
                    singleton.Flg = -1;
                    singleton.StartFlg = false;
                    singleton.NCancelFlg = 0;
                    // Clearing error state before the worker starts means the error list shown
                    // afterwards contains only codes flagged during this write.
                    clearInvErrFlg();

                    // The write runs on its own thread while the modal progress dialog occupies
                    // the UI thread; the dialog returning marks the end of the write phase for
                    // this method.
                    Thread thread = new Thread( new ThreadStart( InverterWriting_SubThread ) );
                    thread.Start();

                    // ギブスﾃﾞｰﾀの書込み
                    Inv_CommWrite_Dialog_Disp( TPFlg );
                    
                    // The worker is aborted once the dialog has closed, which ends it if it is
                    // still spinning in its wait loop.
                    thread.Abort();

                    // NCancelFlg now holds the worker's result, which it stored before its wait
                    // loop; Disp_Error_Dialog reports that result, and the per-code error list
                    // follows.
                    Disp_Error_Dialog( singleton.NCancelFlg );

                    InvReadWriteErrDlg(Properties.Resources.IDD_InvWriteErr_Title);

                    System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;

                    // Rows 0 through grid_no inclusive are refreshed, so the grid needs at least
                    // grid_no + 1 rows and the collection at least as many codes. For each
                    // refreshed row, UpdateFuncCodeDataGridViewRow runs first; then column 20
                    // takes the code's change flag and column 19 copies the value in column 3.
                    for ( int _count = 0; _count < grid_no + 1; _count++ )
                    {
                        WrapFuncCode funcCode = funcCodeCollection.getFuncCode( _count );
                        DataGridViewRow row = LET_dataGridView.Rows[_count];

                        switch (nWrtFlg)
                        {
                            //（全機能）
                            case 0:
                                UpdateFuncCodeDataGridViewRow(row, funcCode);
                                row.Cells[20].Value = funcCode.getChangeFlg();
                                row.Cells[19].Value = row.Cells[3].Value;
                                break;

                            //（初期化機能）
                            case 2:
                                // In initialization mode (2), rows whose value still equals the
                                // default are left untouched.
                                if ( funcCode.getValue() == funcCode.getDefaltValue() )
                                {
                                    continue;
                                }
                                else
                                {
                                    UpdateFuncCodeDataGridViewRow(row, funcCode);
                                    row.Cells[20].Value = funcCode.getChangeFlg();
                                    row.Cells[19].Value = row.Cells[3].Value;
                                }
                                break;

                            //（ユーザー定義機能）
                            case 3:
                                // In user-definition mode (3), a row is refreshed only if its bits
                                // overlap the selection. For example, bits 0b0101 against a
                                // selection of 0b0010 give 0 and the row is skipped, while 0b0110
                                // gives 0b0010 and the row is refreshed.
                                if ( ( funcCode.getUserDefineBitArray() & bitArrayTargetUserDef ) == 0 )
                                {
                                    continue;
                                }
                                else
                                {
                                    UpdateFuncCodeDataGridViewRow(row, funcCode);
                                    row.Cells[20].Value = funcCode.getChangeFlg();
                                    row.Cells[19].Value = row.Cells[3].Value;
                                }
                                break;

                            //（全機能書き戻し）
                            case 1:
                                UpdateFuncCodeDataGridViewRow(row, funcCode);
                                row.Cells[20].Value = funcCode.getChangeFlg();
                                row.Cells[19].Value = row.Cells[3].Value;
                                break;
                        }
                    }

                    // A result equal to ERROR_FUNCTION_DATA_WRITTING gets its own error message
                    // and no read-back.
                    if (singleton.NCancelFlg == (int)ERROR_FUNCTION_DATA_WRITTING)
                    {
                        Common.dispError(Properties.Resources.WarnMsg_WriteInverter );
                    }
                    else if ( singleton.NCancelFlg == 0 && dlg.GetCheckBox)
                    {
                        // A read-back happens only when the write returned 0 and the write-select
                        // dialog's checkbox was ticked. It repeats the read pattern with
                        // InverterSettingRead_SubThread, which calls readFromInverter whatever the
                        // trace-back and exist modes are.
                        clearInvErrFlg();

                        Thread thread2 = new Thread( new ThreadStart( InverterSettingRead_SubThread ) );
                        thread2.Start();

                        Inv_CommRead_Dialog_Disp( TPFlg );

                        thread2.Abort();

                        Disp_Error_Dialog( singleton.NCancelFlg );
                        
                        InvReadWriteErrDlg(Properties.Resources.IDD_InvReadErr_Title);

                        if ( singleton.NCancelFlg == 0 )
                        {
                            // The grid row count is updated only when the read-back returned 0.
                            UpdateDataGridViewRowsCount();
                        } 
                    }

                    LET_dataGridView.ResumeLayout();
                    
                    // The tree view and cursor are refreshed after every confirmed write, whether
                    // it succeeded or not.
                    treeView_Upload();
                    System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;

                }   // isok
            }
        }

        /// <summary>
        /// FuncCodeForm.InverterWriting_SubThread
        /// [概  要]	ギヴスデータの書込み(スレッド)
        /// [引  数]	なし
        /// [Ret値]	なし
        /// [作成日]	2010/06/10
        /// </summary>
        public void InverterWriting_SubThread()
        {
            int ret = 0;
            Class.Singleton singleton = Class.Singleton.Instance;

            // Setting Flg to 0 replaces the -1 set by the preparing method and shows the worker
            // has started.
            singleton.Flg = 0;

            // The write mode and user-definition selection are fields set on the UI thread before
            // this thread started.
            ret = funcCodeCollection.writeToInverter(FileNamePath, NKisyu, NAmpNo, nWrtFlg, bitArrayTargetUserDef );

            // 戻り値更新
            singleton.NCancelFlg = ret;

            // The result is already in NCancelFlg, so it is available to the UI side before the
            // handshake. The thread then pauses for CONVERSION_BUFFER_SIZE milliseconds.
            Thread.Sleep(CONVERSION_BUFFER_SIZE);
            // If Flg was changed to 3 during the pause, it is reset to 0 and the thread ends.
            // Otherwise Flg is set to 2 and the loop below spins until another thread changes it
            // or this thread is aborted.
            singleton.Flg = (singleton.Flg == 3 ) ? (byte)0 : (byte)2;
            while ( singleton.Flg == 2 ) ;
        }

        /// <summary>
        /// Reads the normal function-code data as a read-back after a write. Unlike
        /// InverterReading_SubThread, it stores the result before the handshake and runs the
        /// handshake even when the read failed.
        /// </summary>
        public void InverterSettingRead_SubThread()
        {
            int ret = 0;

            Class.Singleton singleton = Class.Singleton.Instance;

            ret = funcCodeCollection.readFromInverter( FileNamePath, NKisyu, NAmpNo );

            singleton.NCancelFlg = ret;

            singleton.Flg = 0;
            Thread.Sleep( CONVERSION_BUFFER_SIZE );
            singleton.Flg = ( singleton.Flg == 3 ) ? (byte)0 : (byte)2;
            while ( singleton.Flg == 2 )
                ;
        }


        /// <summary>
        /// FuncCodeForm.Close_InverterWritingPreparation
        /// [概  要]	全機能コードの書き込み
        /// [引  数]	なし
        /// [Ret値]	書き込みフラグ（正常時 -1）
        /// [作成日]	2010/06/01
        /// </summary>
        public int Close_InverterWritingPreparation()
        {
            int TPFlg = 0;

            try
            {
                // Return value: 0 when the model check, the voltage/capacity check or the write
                // fails, and -1 when the write returns 0.
                if ( !funcCodeCollection.IsSameModelAsInverter() )
                {
                    Common.dispWarning( Properties.Resources.WarnMsg_DifferentInvModel );
                    return 0;
                }
            }
            catch
            {
                Common.dispWarning( Properties.Resources.WarnMsg_NotGetINVModel );
                return 0;
            }

            // インバーター接続中か判断
            TPFlg = TouchPanel_Connect_Check();

            // 電圧容量のチェック
            if ( Voltage_Capacity_Check() != 0 )
            {
                return 0;
            }

            //ギブス書込み設定を＜全機能＞にする
            nWrtFlg = 0;

            // Unlike InverterWritingPreparation, this has no selection dialog, no confirmation
            // prompt and no read-back; the write always uses mode 0.
            Class.Singleton singleton = Class.Singleton.Instance;
            singleton.Flg = -1;
            singleton.StartFlg = false;
            singleton.NCancelFlg = 0;
            clearInvErrFlg();

            Thread thread = new Thread( new ThreadStart( InverterWriting_SubThread ) );
            thread.Start();

            // ギブスﾃﾞｰﾀの書込み
            Inv_CommWrite_Dialog_Disp( TPFlg );
            thread.Abort();

            Disp_Error_Dialog( singleton.NCancelFlg );

            InvReadWriteErrDlg(Properties.Resources.IDD_InvWriteErr_Title);

            // With nWrtFlg set to 0 above, each refreshed row goes through the all-codes branch of
            // the switch.
            for ( int _count = 0; _count < grid_no + 1; _count++ )
            {
                WrapFuncCode funcCode = funcCodeCollection.getFuncCode( _count );
                DataGridViewRow row = LET_dataGridView.Rows[_count];

                switch (nWrtFlg)
                {
                    //（全機能）
                    case 0:
                        UpdateFuncCodeDataGridViewRow(row, funcCode);
                        row.Cells[20].Value = funcCode.getChangeFlg();
                        row.Cells[19].Value = row.Cells[3].Value;
                        break;

                    //（初期化機能）
                    case 2:
                        if (funcCode.getValue() == funcCode.getDefaltValue())
                        {
                            continue;
                        }
                        else
                        {
                            UpdateFuncCodeDataGridViewRow(row, funcCode);
                            row.Cells[20].Value = funcCode.getChangeFlg();
                            row.Cells[19].Value = row.Cells[3].Value;
                        }
                        break;

                    //（ユーザー定義機能）
                    case 3:
                        if ((funcCode.getUserDefineBitArray() & bitArrayTargetUserDef) == 0)
                        {
                            continue;
                        }
                        else
                        {
                            UpdateFuncCodeDataGridViewRow(row, funcCode);
                            row.Cells[20].Value = funcCode.getChangeFlg();
                            row.Cells[19].Value = row.Cells[3].Value;
                        }
                        break;

                    //（全機能書き戻し）
                    case 1:
                        UpdateFuncCodeDataGridViewRow(row, funcCode);
                        row.Cells[20].Value = funcCode.getChangeFlg();
                        row.Cells[19].Value = row.Cells[3].Value;
                        break;
                }

            }


            // A successful write turns nWrtFlg into -1, which is both stored in the field and
            // returned. For example, NCancelFlg 0 returns -1, while NCancelFlg 5 leaves nWrtFlg at
            // 0 and returns 0.
            if ( singleton.NCancelFlg == 0) nWrtFlg = -1;

            LET_dataGridView.ResumeLayout();

            treeView_Upload();

            return nWrtFlg;
        }


        /// <summary>
        /// FuncCodeForm.InverterReadingPreparation
        /// [概  要]	機能コードの読み込み準備
        /// [引  数]	なし
        /// [Ret値]	なし
        /// [作成日]	2010/06/01
        /// </summary>
        public void InverterReadingPreparation()
        {
            int TPFlg = 0;
            string message = "";

            // インバーター接続中か判断
            TPFlg = TouchPanel_Connect_Check();
            // Only a result of exactly 0 selects the inverter message; 1 and the failure value -1
            // both get the touch-panel message.
            if ( TPFlg == 0 )
            {
                message = Properties.Resources.InfoMsg_InvRead;
            }
            else
            {
                message = Properties.Resources.InfoMsg_TPRead;
            }

            // Cancelling here returns before the model check, so no communication takes place.
            if ( Common.dispInfoOKCancel( message ) != DialogResult.OK )
            {
                return;
            }

            if ( !IsCheckModel() )
            {
                return;
            }

            Class.Singleton singleton = Class.Singleton.Instance;
            // For reads Flg starts at 0, not at the -1 used for writes.
            singleton.Flg = 0;
            singleton.StartFlg = false;
            singleton.NCancelFlg = 0;
            clearInvErrFlg();

            // InverterReading_SubThread chooses trace-back, exist or normal data from the form's
            // mode flags.
            Thread thread = new Thread( new ThreadStart( InverterReading_SubThread ) );
            thread.Start();

            Inv_CommRead_Dialog_Disp( TPFlg );

            thread.Abort();

            Disp_Error_Dialog( singleton.NCancelFlg );
            
            InvReadWriteErrDlg(Properties.Resources.IDD_InvReadErr_Title);

            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;

            // The grid rows, indices and tree view are refreshed even when the read failed.
            UpdateDataGridViewRowsCount();
            
            LET_dataGridView.ResumeLayout();
            
            // setVoltIndex must come first, because setCapaIndex passes the NVolt it writes to the
            // capacity lookup.
            setVoltIndex();
            setCapaIndex();

            treeView_Upload();
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
        }


        /// <summary>
        /// FuncCodeForm.InverterReading_SubThread
        /// [概  要]	機能コード読込み(スレッド処理)
        /// [引  数]	なし
        /// [Ret値]	なし
        /// [作成日]	2010/06/01
        /// </summary>
        public void InverterReading_SubThread()
        {
            // Trace-back mode takes priority over exist mode, and if neither is set the normal
            // data is read.
            int ret = 0;
            Class.Singleton singleton = Class.Singleton.Instance;

            // 読み込みブロックを指定する
            if ( isTraceBackMode )
            {
                // トレースバックデータ
                ret = funcCodeCollection.readTraceBackFromInverter( FileNamePath, NKisyu, NAmpNo );
            }
            else if ( isExistMode )
            {
                // 現存レベルのデータ
                ret = funcCodeCollection.readExistFromInverter( FileNamePath, NKisyu, NAmpNo );
            }
            else
            {
                ret = funcCodeCollection.readFromInverter( FileNamePath, NKisyu, NAmpNo );
            }
                
            // On failure the worker sets Flg to 2, stores the result and returns at once, without
            // the pause or the wait loop.
            if ( ret != 0 )
            {
                singleton.Flg = 2;
                singleton.NCancelFlg = ret;
                return;
            }

            // On success the same handshake as the write worker follows, but NCancelFlg is written
            // only after the wait loop ends; until then it stays at the 0 set before the thread
            // started.
            singleton.Flg = 0;
            Thread.Sleep(CONVERSION_BUFFER_SIZE);
            singleton.Flg = (singleton.Flg == 3) ? (byte)0 : (byte)2;
            while ( singleton.Flg == 2 ) ;

            singleton.NCancelFlg = ret;
        }

        /// <summary>
        /// FuncCodeForm.InverterReading_Init_Preparation
        /// [概  要]	機能コードの読み込み準備
        /// [引  数]	なし
        /// [Ret値]	通信結果
        /// [作成日]	2010/06/25
        /// </summary>
        public int InverterReading_Init_Preparation()
        {
            // Reads with no confirmation prompt, no model check, no per-code error list and no
            // grid refresh. It returns NCancelFlg, which is 0 when the read succeeded.
            int TPFlg = 0;

            TPFlg = TouchPanel_Connect_Check();
            
            var singleton = Class.Singleton.Instance;
            singleton.Flg = 0;
            singleton.StartFlg = false;
            singleton.NCancelFlg = 0;

            clearInvErrFlg();

            Thread thread = new Thread( new ThreadStart( InverterReading_SubThread ) );
            thread.Start();

            Inv_CommRead_Dialog_Disp( TPFlg );

            thread.Abort();

            Disp_Error_Dialog(singleton.NCancelFlg);

            return singleton.NCancelFlg;
        }

        /// <summary>
        /// FuncCodeForm.clearInvErrFlg
        /// [概  要]	GUIのエラーコードをクリアする
        /// [引  数]	なし
        /// [Ret値]	なし
        /// [作成日]	2010/08/26
        /// </summary>
        private void clearInvErrFlg()
        {
            // The bound is re-read from getSizeAllFuncCode on each pass, so every code in the
            // collection is cleared, not only the rows shown in the grid.
            for ( int i = 0; i < funcCodeCollection.getSizeAllFuncCode(); i++ )
            {
                WrapFuncCode funcCode = funcCodeCollection.getFuncCode( i );
                funcCode.setErrorFlg((byte)0);
                funcCode.setErrorCode(0);
            }
            // 通信データ初期化（各ブロック、生データ）
            funcCodeCollection.clearCommunicationData();
        }

        /// <summary>
        /// FuncCodeForm.Comp_InverterReading_Preparation
        /// [概  要]	比較準備
        /// [引  数]	なし
        /// [Ret値]	0:正常 12:機種不一致
        /// [作成日]	2010/06/01
        /// </summary>
        public unsafe int Comp_InverterReading_Preparation()
        {
            // Returns 12 when the model differs or cannot be read, and 0 in every other case,
            // including a failed comparison; the comparison outcome shows only through the dialogs
            // opened here.
            int TPFlg = 0;
            int RomNo = 0;

            try
            {
                if ( !funcCodeCollection.IsSameModelAsInverter() )
                {
                    Common.dispWarning( Properties.Resources.WarnMsg_DifferentInvModel );
                    return 12;
                }
            }
            catch
            {
                Common.dispWarning( Properties.Resources.WarnMsg_NotGetINVModel );
                return 12;
            }

            TPFlg = TouchPanel_Connect_Check();

            // ローﾞﾑ番号のチェック
            // エラー時も続行
            Rom_Version_Check( TPFlg, &RomNo );

            Class.Singleton singleton = Class.Singleton.Instance;
            singleton.Flg = 0;
            singleton.StartFlg = false;
            singleton.NCancelFlg = 0;
            clearInvErrFlg();

            // The compare worker fetches the inverter data and compares it; its result is read
            // from NCancelFlg after the dialog closes.
            Thread thread = new Thread( new ThreadStart( Comp_InverterReading_SubThread ) );
            thread.Start();

            Inv_CommRead_Dialog_Disp( TPFlg );

            thread.Abort();

            // プログレスバーを破棄していると画面が見えてしまうため、WaitCursorで目隠し
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;

            Disp_Error_Dialog(singleton.NCancelFlg);

            // The per-code error list, the comparison columns and the filter appear only when the
            // comparison returned 0; on failure only Disp_Error_Dialog runs.
            if ( singleton.NCancelFlg == 0 )
            {
                InvReadWriteErrDlg(Properties.Resources.IDD_InvReadErr_Title);
                LET_DataGridView_Comp();
                LET_DataGridView_CompChangeColumns(true);
                FilterComparison();
            }

            LET_dataGridView.ResumeLayout();
            // カーソルを標準に戻す
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;

            return 0;
        }

        /// <summary>
        /// FuncCodeForm.Comp_InverterReading_SubThread
        /// [概  要]	機能コード読込み(スレッド処理)
        /// [引  数]	なし
        /// [Ret値]	なし
        /// [作成日]	2010/06/01
        /// </summary>
        public void Comp_InverterReading_SubThread()
        {
            int ret = 0;
            Class.Singleton singleton = Class.Singleton.Instance;

            // インバータから指定機能コードデータを取得し、比較する
            int isDispSecret = (int)stateSecretDecode;
            // The comparison runs under the form's current secret-decode state, passed as its
            // integer value.
            ret = funcCodeCollection.compareToInverter(NKisyu, NAmpNo, isDispSecret);
            // The failure and success paths mirror InverterReading_SubThread: Flg 2 and an
            // immediate return on error, or the pause-and-wait handshake on success.
            if ( ret != 0 )
            {
                singleton.Flg = 2;
                singleton.NCancelFlg = ret;
                return;
            }

            singleton.Flg = 0;
            Thread.Sleep(CONVERSION_BUFFER_SIZE);
            singleton.Flg = ( singleton.Flg == 3 ) ? (byte)0 : (byte)2;
            while ( singleton.Flg == 2 ) ;

            singleton.NCancelFlg = ret;
        }

        /// <summary>
        /// FuncCodeForm.Initialize_InverterReading_Preparation
        /// [概  要]	インバーター読み込み（初期化）
        /// [引  数]	なし
        /// [Ret値]	0
        /// [作成日]	2010/06/01
        /// </summary>
        public int Initialize_InverterReading_Preparation()
        {
            // ret is never changed, so the method always returns 0; the read result stays in
            // singleton.NCancelFlg.
            int ret = 0;

            Class.Singleton singleton = Class.Singleton.Instance;
            singleton.Flg = 0;
            singleton.StartFlg = false;
            singleton.NCancelFlg = 0;

            clearInvErrFlg();

            Thread thread = new Thread( new ThreadStart( InverterReading_SubThread ) );
            thread.Start();

            // The connection check is not run here; 0 is passed as the connection flag.
            Inv_CommRead_Dialog_Disp( 0 );

            thread.Abort();

            Disp_Error_Dialog( singleton.NCancelFlg );
            
            InvReadWriteErrDlg(Properties.Resources.IDD_InvReadErr_Title);

            // プログレスバーを破棄していると画面が見えてしまうため、WaitCursorで目隠し
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;

            // The row count updates only after a successful read. The voltage and capacity
            // indices, layout and tree view are refreshed either way.
            if ( singleton.NCancelFlg == 0 )
            {
                UpdateDataGridViewRowsCount();
            }
            
            setVoltIndex();
            setCapaIndex();    

            LET_dataGridView.ResumeLayout();

            treeView_Upload();
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;

            return ret;
        }


        /// <summary>
        /// FuncCodeForm.setVoltIndex
        /// [概  要]	電圧クラスのインデックス設定
        /// [引  数]	なし
        /// [Ret値]	なし
        /// [作成日]	2010/07/05
        /// [更新日]    2011/04/05 ギブス情報通信時の機種、地域判定を無くす為に修正
        /// </summary>
        private unsafe void setVoltIndex()
        {
            int indexVolt = 0;

            // 電圧クラスのインデックスを取得
            API.Loader_Func_Volt_INDEX_Get( funcCodeCollection.getVoltage(), funcCodeCollection.getRegion(), NKisyu, &indexVolt );

            // The native call's return value is not checked. NVolt takes whatever is in indexVolt
            // afterwards, which is 0 if the call did not write it.
            NVolt = indexVolt;
        }

        /// <summary>
        /// FuncCodeForm.setCapaIndex
        /// [概  要]	容量クラスのインデックス設定
        /// [引  数]	なし
        /// [Ret値]	なし
        /// [作成日]	2010/07/05
        /// [更新日]    2011/04/05 ギブス情報通信時の機種、地域判定を無くす為に修正
        /// </summary>
        private unsafe void setCapaIndex()
        {
            int indexCapa = 0;

            // 容量クラスのインデックスを取得
            API.Loader_Func_Capa_INDEX_Get( funcCodeCollection.getCapacity(), funcCodeCollection.getRegion(), NKisyu, NVolt, &indexCapa );

            // As with the voltage index, the return value is ignored and NCapa becomes 0 if the
            // call did not write indexCapa.
            NCapa = indexCapa;
        }

        /// <summary>
        /// FuncCodeForm.InvReadWriteErrDlg
        /// [概  要]	通信エラー出力ダイアログ
        /// [引  数]	Msg：ダイアログのタイトル
        /// [Ret値]	なし
        /// [作成日]	2013/03/22
        /// </summary>
        private void InvReadWriteErrDlg(string Msg)
        {
            // secretOpenFlg records that SF00 has been read. It is set even when that read threw,
            // so the password is fetched at most once per call.
            bool secretOpenFlg = false;
            ushort passwd = 0;

            ErrorDialog_WriteReadErr dlg = new ErrorDialog_WriteReadErr(Msg);
            dlg.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;

            // Only codes with a nonzero error code that IsDispSecret accepts are listed; all
            // others are skipped.
            foreach ( WrapFuncCode funcCode in funcCodeCollection.getFuncCodes() )
            {
                if ( funcCode.getErrorCode() != 0 )
                {
                    if ( IsDispSecret( funcCode.getSecret() ) )
                    {
                        //SF関連の機能コードはパスワード保護状態を一度だけ確認する
                        if (funcCode.getCommunicationFlg() == 3 || funcCode.getInitial() == "SF")
                        {
                            if (secretOpenFlg == false) {
                                try
                                {
                                    // Any exception from reading SF00 is swallowed and passwd
                                    // stays 0, which selects the password-protection message
                                    // below.
                                    passwd = PrdAdaptor.ReadFuncCode(PrdAdaptor.ReadKyoku(), "SF00");
                                }
                                catch
                                {

                                }
                                secretOpenFlg = true;
                            }
                        }

                        string str;                        
                        // Once SF00 has been read and is 0, the password-protection text is used
                        // for this code and every later listed code in the loop, SF-related or
                        // not. Before that read, or when the value is nonzero, the message comes
                        // from GetErrorMessage.
                        if (secretOpenFlg == true && passwd == 0)
                        {
                            str = Properties.Resources.WarnMsg_SFPasswordProtection;
                        }
                        else
                        {
                            str = GetErrorMessage(funcCode.getErrorCode());                            
                        }

                        //コード、名称、エラー理由を格納する
                        dlg.WriteReadErr_setgrid( funcCode.getCode(), funcCode.getName(), str );
                    }
                }
            }

            // The dialog is shown only if at least one row was added, and it is disposed in both
            // cases.
            if ( dlg.WriteReadErr_count() != 0 )
            {
                dlg.ShowDialog();
            }
            dlg.Dispose();
        }

        /// <summary>
        /// FuncCodeForm.FuncSafe_Initialize_Inverter
        /// [概  要]	インバーター初期化
        /// [引  数]	nIndex：初期化リスト番号
        /// [引  数]	sText：初期化リスト文字列
        /// [引  数]	process：処理種別
        /// [Ret値]	初期化結果
        /// [作成日]	2011/04/15
        /// </summary>
        public int FuncSafe_Initialize_Inverter( int nIndex, string sText, int process )
        {
            // 念のため機種コードのチェック
            try
            {
                // Returns -1 after a warning when the model differs or cannot be read. Otherwise
                // the result of FuncSafeInit is returned unchanged; button_Init_Click treats 0, 1
                // and 25 specially.
                if ( !funcCodeCollection.IsSameModelAsInverter() )
                {
                    Common.dispWarning( Properties.Resources.WarnMsg_DifferentInvModel );
                    return -1;
                }
            }
            catch
            {
                Common.dispWarning( Properties.Resources.WarnMsg_NotGetINVModel );
                return -1;
            }

            // 初期化リスト番号　＋　0：初期化実行，1：待機後に実行，2：初期化中止
            TouchPanel_Connect_Check();
            // The connection flag from the call just above is not stored. FuncSafeInit receives
            // the list index, model, amplifier number, process code and list text.
            return funcCodeCollection.FuncSafeInit( nIndex, NKisyu, NAmpNo, process, sText );
        }


        /// <summary>
        /// FuncCodeForm.InverterExistReadingPreparation
        /// [概  要]	現存レベルの機能コードの読み込み準備
        /// [引  数]	なし
        /// [Ret値]	なし
        /// [作成日]	2016/11/25
        /// </summary>
        public void InverterExistReadingPreparation()
        {
            // Same flow as InverterReadingPreparation, with the exist-read messages. This method
            // does not set isExistMode or isTraceBackMode, so which block the worker reads depends
            // on their current values.
            int TPFlg = 0;
            string message = "";

            // インバーター接続中か判断
            TPFlg = TouchPanel_Connect_Check();
            if ( TPFlg == 0 )
            {
                message = Properties.Resources.InfoMsg_InvExistRead;
            }
            else
            {
                message = Properties.Resources.InfoMsg_TPExistRead;
            }

            if ( Common.dispInfoOKCancel( message ) != DialogResult.OK )
            {
                return;
            }

            if ( !IsCheckModel() )
            {
                return;
            }

            Class.Singleton singleton = Class.Singleton.Instance;
            singleton.Flg = 0;
            singleton.StartFlg = false;
            singleton.NCancelFlg = 0;
            clearInvErrFlg();

            Thread thread = new Thread( new ThreadStart( InverterReading_SubThread ) );
            thread.Start();

            Inv_CommRead_Dialog_Disp( TPFlg );

            thread.Abort();

            Disp_Error_Dialog( singleton.NCancelFlg );

            InvReadWriteErrDlg(Properties.Resources.IDD_InvReadErr_Title);

            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;

            UpdateDataGridViewRowsCount();

            LET_dataGridView.ResumeLayout();

            setVoltIndex();
            setCapaIndex();

            treeView_Upload();
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
        }


        /// <summary>
        /// FuncCodeForm.button_Read_Click
        /// [概  要]	読込など、全フォーム共通のロックを無視して実施したいメソッドのため、ロック制御を
        ///             行ってメソッドを呼んでいるもの
        /// [引  数]	sender：ｲﾍﾞﾝﾄ発生ｵﾌﾞｼﾞｪｸﾄ
        /// [引  数]	e：ｲﾍﾞﾝﾄ情報
        /// [Ret値]	    なし
        /// [作成日]	2013/07/09 拡張性対応V1.3
        /// </summary>
        private void button_Read_Click( object sender, EventArgs e )
        {
            // A return inside try still runs the finally block, so EndCommunication is called even
            // when the access check fails and StartCommunicationWithoutPortLock never ran.
            try
            {
                // 排他の開始が不可能なら終了
                if ( !CustomizableLogicFunc.IsAnyFormsInverterAccessOK() )
                {
                    return;
                }

                // The main form's connection check is stopped for the duration of the read and
                // restarted afterwards. If the read throws, the empty catch swallows the exception
                // and StartConnectionCheck is skipped.
                PrdAdaptor.StartCommunicationWithoutPortLock( this );

                // 操作中フォーム以外共通ロック
                MainForm form = (MainForm)this.MdiParent;
                form.StopConnectionCheck();

                InverterReadingPreparation();

                form.StartConnectionCheck();
            }
            catch ( Exception )
            {
                // 特に入れるものはない
            }
            finally
            {
                PrdAdaptor.EndCommunication( this );
            }
        }


        /// <summary>
        /// FuncCodeForm.button_Writ_Click
        /// [概  要]	読込など、全フォーム共通のロックを無視して実施したいメソッドのため、ロック制御を
        ///             行ってメソッドを呼んでいるもの
        /// [引  数]	sender：ｲﾍﾞﾝﾄ発生ｵﾌﾞｼﾞｪｸﾄ
        /// [引  数]	e：ｲﾍﾞﾝﾄ情報
        /// [Ret値]	    なし
        /// [作成日]	2013/07/09 拡張性対応V1.3
        /// </summary>
        private void button_Writ_Click( object sender, EventArgs e )
        {
            // Same locking pattern as button_Read_Click, wrapped around InverterWritingPreparation
            // instead of the read.
            try
            {
                // 排他の開始が不可能なら終了
                if ( !CustomizableLogicFunc.IsAnyFormsInverterAccessOK() )
                {
                    return;
                }

                PrdAdaptor.StartCommunicationWithoutPortLock( this );

                // 操作中フォーム以外共通ロック
                MainForm form = (MainForm)this.MdiParent;
                form.StopConnectionCheck();

                InverterWritingPreparation();

                form.StartConnectionCheck();
            }
            catch ( Exception )
            {
                // 特に入れるものはない
            }
            finally
            {
                PrdAdaptor.EndCommunication( this );
            }
        }


        /// <summary>
        /// FuncCodeForm.button_Close_Click
        /// [概  要]	閉じるﾎﾞﾀﾝ押下時処理
        /// [引  数]	sender：ｲﾍﾞﾝﾄ発生ｵﾌﾞｼﾞｪｸﾄ
        /// [引  数]	e：ｲﾍﾞﾝﾄ情報
        /// [Ret値]	なし
        /// [作成日]	2010/05/31
        /// </summary>
        private void button_Close_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// FuncCodeForm.button_Shipment_Click
        /// [概  要]	出荷ﾎﾞﾀﾝ押下時処理
        /// [引  数]	sender：ｲﾍﾞﾝﾄ発生ｵﾌﾞｼﾞｪｸﾄ
        /// [引  数]	e：ｲﾍﾞﾝﾄ情報
        /// [Ret値]	なし
        /// [作成日]	2010/06/23
        /// </summary>
        private void button_Shipment_Click(object sender, EventArgs e)
        {
            LET_SetFactoryValue();
        }


        /// <summary>
        /// FuncCodeForm.button_Setting_Click
        /// [概  要]	設定値切り替えﾎﾞﾀﾝ押下時処理
        /// [引  数]	sender：ｲﾍﾞﾝﾄ発生ｵﾌﾞｼﾞｪｸﾄ
        /// [引  数]	e：ｲﾍﾞﾝﾄ情報
        /// [Ret値]	なし
        /// [作成日]	2010/06/24
        /// </summary>
        private void button_Setting_Click(object sender, EventArgs e)
        {
            LET_DataGridView_ChangeSetValue( false );
        }

        /// <summary>
        /// FuncCodeForm.button_Init_Click
        /// [概  要]	ｲﾝﾊﾞｰﾀ初期化ﾎﾞﾀﾝ押下時処理
        /// [引  数]	sender：ｲﾍﾞﾝﾄ発生ｵﾌﾞｼﾞｪｸﾄ
        /// [引  数]	e：ｲﾍﾞﾝﾄ情報
        /// [Ret値]	なし
        /// [作成日]	2011/04/15
        /// </summary>
        private void button_Init_Click( object sender, EventArgs e )
        {
            int ret = 0;
            int Flg = 0;

            // The as-cast yields null when the parent is not a MainForm; that case shows an error
            // and returns before any communication starts.
            MainForm mainForm = this.MdiParent as MainForm;

            if ( mainForm == null )
            {
                Common.dispError(Properties.Resources.WarnMsg_ForcedEnding);
                return;
            }

            // 排他の開始が不可能ならおしまい
            if ( !CustomizableLogicFunc.IsAnyFormsInverterAccessOK() )
            {
                // No communication has started yet, so returning here needs no cleanup.
                return;
            }

            // There is no try/finally here, so every exit path below calls StartConnectionCheck
            // and EndCommunication explicitly.
            PrdAdaptor.StartCommunicationWithoutPortLock( this );

            mainForm.StopConnectionCheck();

            Flg = TouchPanel_Connect_Check();

            // TP接続
            if ( Flg == 1 )
            {
                // Initialization is refused only when the connection flag is exactly 1; 0 and -1
                // go on to the dialog.
                Common.dispInfoOK( Properties.Resources.WarnMsg_Init_TPConect );
                mainForm.StartConnectionCheck();
                PrdAdaptor.EndCommunication( this );
                return;
            }

            AlmeTo.Dialog_FuncInit dlg = new AlmeTo.Dialog_FuncInit();
            dlg.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;

            //初期化リスト宣言
            string initLists="";

            //機能コードの初期化リストを取得して、設定
            initLists = API.GetInitList(NKisyu);

            //FUNCSAFEの初期化リストを追加する
            //true:SF(FuncSafe),false:SC(Security)
            bool searchFuncSafe = true;

            // The second list is appended with a comma only when it is non-empty. For example,
            // "A,B" and "C" give "A,B,C", while an empty second list leaves "A,B".
            string initlists2 = API.GetFuncSafetyInitList(NKisyu, searchFuncSafe);
            if(initlists2 != "")
            {
                initLists = initLists + "," + initlists2;
            }
            
            //初期化リストを設定
            dlg.SetIniComboBox(initLists);

            if ( dlg.ShowDialog() == DialogResult.OK)
            {
                if (Common.dispInfoOKCancel(Properties.Resources.InfoMsg_InitFuncCode) == DialogResult.OK)
                {
                    //初期化を実行
                    ret = FuncSafe_Initialize_Inverter( dlg.GetComboIndex, dlg.GetComboTex, 0 );

                    // 0 refreshes the grid with a fresh read, 1 shows a failure warning, and 25
                    // asks whether to wait. -1 from a failed model check, and any other value, do
                    // nothing further.
                    switch ( ret )
                    {
                        // 正常終了
                        case 0:
                            //画面書き換え
                            Initialize_InverterReading_Preparation();
                            break;

                        // 全面エラー
                        case 1:
                            Common.dispWarning(Properties.Resources.WarnMsg_FailureInitialization);
                            break;

                        // 待機あり
                        case 25:
                            // OK re-runs the initialization with process 1 and then refreshes the
                            // grid; Cancel sends process 2 and shows the suspend notice. The
                            // result of either second call is not examined.
                            if( Common.dispInfoOKCancel( Properties.Resources.InfoMsg_InitWaiting ) == DialogResult.OK ){
                                //待機実行
                                ret = FuncSafe_Initialize_Inverter( dlg.GetComboIndex, dlg.GetComboTex, 1 );
                                Initialize_InverterReading_Preparation();
                            } else {
                                //初期化ストップ
                                ret = FuncSafe_Initialize_Inverter( dlg.GetComboIndex, dlg.GetComboTex, 2 );
                                Common.dispInfoOKCancel( Properties.Resources.InfoMsg_InitSuspend );
                            }
                            break;

                        default:
                            break;
                    }
                }
            }
            dlg.Dispose();

            mainForm.StartConnectionCheck();

            PrdAdaptor.EndCommunication( this );
        }


        /// <summary>
        /// FuncCodeForm.button_Detailed_Click
        /// [概  要]	詳細設定画面表示
        /// [引  数]	sender：ｲﾍﾞﾝﾄ発生ｵﾌﾞｼﾞｪｸﾄ
        /// [引  数]	e：ｲﾍﾞﾝﾄ情報
        /// [Ret値]	なし
        /// [作成日]	2010/09/01
        /// </summary>
        private void button_Detailed_Click(object sender, EventArgs e)
        {
            // The grid is passed by reference, so the details dialog works on this form's own
            // grid.
            AlmeTo.Dialog_DetailsSet dlg = new AlmeTo.Dialog_DetailsSet( ref LET_dataGridView );

            // The print flag is handed in and read back after the dialog closes, so a change made
            // in the dialog is kept in byPrintFlg.
            dlg.PrintFlg = byPrintFlg;

            dlg.StartPosition = FormStartPosition.CenterParent;
            // ClearErrorCode is subscribed, so the dialog's clear-error button acts on this form.
            dlg.ClickClearErrorButton += ClearErrorCode;
            dlg.ShowDialog();

            byPrintFlg = dlg.PrintFlg;

            dlg.Dispose();
        }

        /// <summary>
        /// FuncCodeForm.button_Print_Click
        /// [概  要]	表示した簡易設定画面を印刷する
        /// [引  数]	sender：ｲﾍﾞﾝﾄ発生ｵﾌﾞｼﾞｪｸﾄ
        /// [引  数]	e：ｲﾍﾞﾝﾄ情報
        /// [Ret値]	なし
        /// [作成日]	2010/12/14
        /// </summary>
        private void button_Print_Click(object sender, EventArgs e)
        {
            // The hard cast throws if the parent is not a MainForm; page and printer settings come
            // from the main form.
            MainForm mainForm = (MainForm)this.MdiParent;
            Print( mainForm.PageSettings, mainForm.PrinterSettings );
        }

        /// <summary>
        /// FuncCodeForm.button_FuncInfo_Click
        /// [概  要]	コメント表示ボタン押下時処理
        /// [引  数]	sender：ｲﾍﾞﾝﾄ発生ｵﾌﾞｼﾞｪｸﾄ
        /// [引  数]	e：ｲﾍﾞﾝﾄ情報
        /// [Ret値]	なし
        /// [作成日]	2011/01/26
        /// [更新日]    2013/07/12 拡張性対応
        /// </summary>
        private void button_FuncInfo_Click(object sender, EventArgs e)
        {
            GetCommentDialog( false, false );
        }

        /// <summary>
        /// FuncCodeForm.LET_button_Comp_Click
        /// [概  要]	比較ボタン押下時処理
        /// [引  数]	sender：ｲﾍﾞﾝﾄ発生ｵﾌﾞｼﾞｪｸﾄ
        /// [引  数]	e：ｲﾍﾞﾝﾄ情報
        /// [Ret値]	なし
        /// [作成日]	2010/05/31
        /// </summary>
        private void LET_button_Comp_Click( object sender, EventArgs e )
        {
            int nTPFlg = 0;

            // 排他の開始が不可能ならおしまい
            if ( !CustomizableLogicFunc.IsAnyFormsInverterAccessOK() )
            {
                return;
            }

            // Communication starts before the compare dialog opens and is ended at the bottom for
            // every choice, including file comparison and cancel.
            PrdAdaptor.StartCommunicationWithoutPortLock( this );

            nTPFlg = TouchPanel_Connect_Check();
            // The dialog gets the grid, the connection flag, the three display options and the
            // secret-decode state. The options it returns are copied back whichever compare choice
            // was made.
            AlmeTo.Dialog_Comp dlg = new AlmeTo.Dialog_Comp( LET_dataGridView, nTPFlg, this.isDispReadOnly, this.isDispCommCode, this.isDispHWAdjustment, (int)stateSecretDecode );
            
            dlg.StartPosition = FormStartPosition.CenterParent;
            dlg.ShowDialog();

            this.isDispReadOnly = dlg.IsCheckedReadOnly;
            this.isDispCommCode = dlg.IsCheckedCommCode;
            this.isDispHWAdjustment = dlg.IsCheckedHWAdjustment;

            // CmpFlg 0 compares against the inverter with the other forms' connection checks
            // stopped, 1 compares against a file, and any other value does nothing.
            if (dlg.CmpFlg == 0)
            {
                // 操作中フォーム以外共通ロック
                MainForm mainForm = this.MdiParent as MainForm;

                if ( mainForm == null )
                {
                    // On this path communication is ended before the method returns.
                    Common.dispError(Properties.Resources.WarnMsg_ForcedEnding);
                    PrdAdaptor.EndCommunication( this );
                    return;
                }

                // 操作フォーム以外の監視を停止する
                mainForm.StopConnectionCheck();

                Comp_InverterReading_Preparation();

                // 操作ﾌｫｰﾑ以外の監視を再開する
                mainForm.StartConnectionCheck();
            }
            else if (dlg.CmpFlg == 1)
            {
                Comp_FileReading();
            }

            dlg.Dispose();

            PrdAdaptor.EndCommunication( this );
            
        }

        /// <summary>
        /// FuncCodeForm.DispOpenFnxFileDialog
        /// [概  要]	ファイルを開くダイアログの表示
        /// [引  数]	なし
        /// [Ret値]	path ダイアログで選択したファイルのフルパス
        /// [作成日]	2010/06/08
        /// </summary>
        private string DispOpenFnxFileDialog()
        {
            string path = "";

            OpenFileDialog dlg = new OpenFileDialog();

            string currentDirectory = MainSetting.Default.OpenDirectory;

            string defaultDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);

            // The saved directory is used whenever it is not null, even if it is empty; otherwise
            // the user's documents folder is used.
            dlg.InitialDirectory = (currentDirectory != null) ? currentDirectory : defaultDirectory;

            dlg.Filter = Properties.Resources.Filter_FunctionCodeFile;
            // RestoreDirectory makes the dialog put back the process's current directory when it
            // closes.
            dlg.RestoreDirectory = true;

            if (dlg.ShowDialog() == DialogResult.OK )
            {
                path = dlg.FileName;
            }
            dlg.Dispose();
            
            // An empty string means the user cancelled the dialog.
            return path;
        }
    }
}
