/*
 * ファンクションコード処理に関する共通関数が存在してます。
 */
using System;
using System.Windows.Forms;

namespace ALRIRIO
{
    public partial class FuncCodeForm
    {
        // シークレットコード判定
        private bool IsDispSecret(Int16 secret)
        {
            // NO shows only codes with secret 0, and DECODE_1 rejects only values above 1, so 0, 1
            // and negatives pass. DECODE_2 shows every code, and any other state throws
            // ArgumentException.
            switch (this.stateSecretDecode)
            {
                case FuncCodeForm.SECRET_DECODE_STATE.NO:
                    if (secret != 0)
                    {
                        return false;
                    }
                    break;
                case FuncCodeForm.SECRET_DECODE_STATE.DECODE_1:
                    if (secret > 1)
                    {
                        return false;
                    }
                    break;
                case FuncCodeForm.SECRET_DECODE_STATE.DECODE_2:
                    break;
                default:
                    throw new ArgumentException();
            }

            return true;
        }

        /// <summary>
        /// Lists each code with a nonzero error flag whose secret level is visible in the current
        /// decode state; with flg true, codes from getOriginNoExistFuncCode are checked the same
        /// way. The dialog opens only when at least one entry was added, and it is disposed either
        /// way.
        /// </summary>
        private void dispFileReadError(Boolean flg)
        {
            funcCodeCollection.getVGModel(CODE_VG_MODE);
            ErrorDialog_WriteReadErr dlg = new ErrorDialog_WriteReadErr(ALRIRIO.Properties.Resources.Str_ErrorFileRead);

            foreach (WrapFuncCode funcCode in funcCodeCollection.getFuncCodes())
            {
                if (funcCode.getErrorFlg() != (int)0)
                {
                    // シークレットコード判定
                    if(IsDispSecret(funcCode.getSecret()))
                    {
                        dlg.setFileReadErr(funcCode.getCode(), funcCode.getName(), funcCode.getErrorCode());
                    }
                }
            }

            // ファンクション欠損チェックをメンテナンスパスワード入力時に持つ場合に使
            if(flg){
                foreach (WrapFuncCode funcCode in funcCodeCollection.getOriginNoExistFuncCode())
                {
                    if (funcCode.getErrorFlg() != (int)0)
                    {
                        // シークレットコード判定
                        if (IsDispSecret(funcCode.getSecret()))
                        {
                            dlg.setFileReadErr(funcCode.getCode(), funcCode.getName(), funcCode.getErrorCode());
                        }
                    }
                }
            }

            if (dlg.WriteReadErr_count() > 0)
            {
                dlg.ShowDialog();
                dlg.Dispose();
            }
            else
            {
                dlg.Dispose();
            }
        }

        /// <summary>
        /// Collects codes whose error flag is exactly 1 and resets each flag to 0, so a later
        /// dispFileReadError, which lists nonzero flags, does not report them again.
        /// </summary>
        private void dispErrorCreateList()
        {
            ErrorDialog_WriteReadErr dlg = new ErrorDialog_WriteReadErr(Properties.Resources.DialogTitle_DefineFileError);   // ダイアログのタイトル定義ファイルエラー

            foreach (WrapFuncCode funcCode in funcCodeCollection.getFuncCodes())
            {
                if (funcCode.getErrorFlg() == (int)1)
                {
                    dlg.PushReadDefineFileError(funcCode.getCode(), funcCode.getName(), string.Format(ALRIRIO.Properties.Resources.WarnMsg_ListCreateError, funcCode.getCode())); // メッセージ
                    funcCode.setErrorFlg((byte)0);
                }


            }

            // With no errors the dialog is only disposed; otherwise a warning box comes before the
            // modal error list.
            if (!dlg.IsErrorExist())
            {
                dlg.Dispose();
            }
            else
            {
                Common.dispWarning(Properties.Resources.WarnMsg_InvalidDefineFile_InvalidFuncCode);
                dlg.ShowDialog();
                dlg.Dispose();
            }
        }
    }
}
