/*
 * Common warning messages of the customizable-logic windows.
 */
using System;
using CustomControl;

namespace ALRIRIO
{
    /// <summary>
    /// カスタマイザブルロジック共通メッセージ
    /// </summary>
    public static class CustomizableLogicMsgBox
    {
        /// <summary>ファイル読み込み失敗</summary>
        public static void ShowFileReadFailed(string strFilePath)
        {
            Common.dispWarning(string.Format(CustomizableLogicResources.Common_ReadFailed, strFilePath));
        }

        /// <summary>ファイル書き込み失敗</summary>
        public static void ShowFileWriteFailed(string strFilePath)
        {
            Common.dispWarning(string.Format(CustomizableLogicResources.Common_WriteFailed, strFilePath));
        }

        /// <summary>範囲外の値</summary>
        public static void ShowRangeOver(CustomRangeNumericUpDown numericUpDown)
        {
            Common.dispWarning(string.Format(CustomizableLogicResources.Common_RangeOver_Format,
                Math.Max(numericUpDown.UpDownMinimum, numericUpDown.Minimum), Math.Min(numericUpDown.UpDownMaximum, numericUpDown.Maximum)));
        }

        /// <summary>文字数超過</summary>
        public static void ShowStringLengthOver(int nMaxLength)
        {
            Common.dispWarning(string.Format(CustomizableLogicResources.Common_StringLengthOver_Format, nMaxLength));
        }
    }
}
