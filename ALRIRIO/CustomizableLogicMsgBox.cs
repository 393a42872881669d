/*
 * Common warning messages of the customizable-logic windows.
 */
using System;
using CustomControl;

namespace ALRIRIO
{
    /// <summary>
    /// Common messages for customizable logic
    /// </summary>
    public static class CustomizableLogicMsgBox
    {
        /// <summary>File read failed</summary>
        public static void ShowFileReadFailed(string strFilePath)
        {
            Common.dispWarning(string.Format(CustomizableLogicResources.Common_ReadFailed, strFilePath));
        }

        /// <summary>File write failed</summary>
        public static void ShowFileWriteFailed(string strFilePath)
        {
            Common.dispWarning(string.Format(CustomizableLogicResources.Common_WriteFailed, strFilePath));
        }

        /// <summary>Value out of range</summary>
        public static void ShowRangeOver(CustomRangeNumericUpDown numericUpDown)
        {
            Common.dispWarning(string.Format(CustomizableLogicResources.Common_RangeOver_Format,
                Math.Max(numericUpDown.UpDownMinimum, numericUpDown.Minimum), Math.Min(numericUpDown.UpDownMaximum, numericUpDown.Maximum)));
        }

        /// <summary>Too many characters</summary>
        public static void ShowStringLengthOver(int nMaxLength)
        {
            Common.dispWarning(string.Format(CustomizableLogicResources.Common_StringLengthOver_Format, nMaxLength));
        }
    }
}
