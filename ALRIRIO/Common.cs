/*
 * Shared helpers and controls for the ALRIRIO screens: static message-box wrappers, conversion of
 * byte buffers and numbers to display strings, a button whose text colour follows a highlight flag
 * and its Enabled state, a decoder that splits a status word into flags and a two-bit switch
 * value, and an inverter-selection combo box. The combo box keeps two parallel lists, its
 * displayed items and the checked connection entries, and looks entries up by the same index in
 * both, so setInverterItems must run before the kyoku lookups. Its SelectedIndex wrapper marks
 * program-made changes so event handlers can tell them apart from user picks.
 */
using System;
using System.Windows.Forms;
using System.Text;
using System.Drawing;
using System.Collections.Generic;

namespace ALRIRIO
{
    class Common
    {
        /// <summary>
        /// ストップウォッチ
        /// </summary>
        public static ConsoleStopWatch _watch = new ConsoleStopWatch();

        // 警告
        public static void dispWarning(string warning)
        {
            // Shows a modal warning box with one OK button, captioned from the Str_Warning
            // resource; the call returns only after the user closes it.
            string message = warning;
            string caption = Properties.Resources.Str_Warning;
            MessageBoxButtons buttons = MessageBoxButtons.OK;
            MessageBoxIcon icon = MessageBoxIcon.Warning;
            MessageBox.Show(message, caption, buttons, icon);
        }

        // エラー
        public static void dispError(string warning)
        {
            // Same pattern as dispWarning but with the error icon and the Str_Err caption.
            string message = warning;
            string caption = Properties.Resources.Str_Err;
            MessageBoxButtons buttons = MessageBoxButtons.OK;
            MessageBoxIcon icon = MessageBoxIcon.Error;
            DialogResult dir = MessageBox.Show(message, caption, buttons, icon);
        }

        /// <summary>
        /// Information box with a fixed caption and only an OK button; the caller gets no result
        /// back.
        /// </summary>
        public static void dispInfoOK(string infomation)
        {
            MessageBox.Show(infomation, "FRENIC Loader",
                 MessageBoxButtons.OK,
                 MessageBoxIcon.Information);
        }

        /// <summary>
        /// Returns DialogResult.OK or DialogResult.Cancel so the caller can abort; closing the box
        /// without pressing a button also yields Cancel.
        /// </summary>
        public static DialogResult dispInfoOKCancel(string infomation)
        {
            return MessageBox.Show(infomation, "FRENIC Loader",
                 MessageBoxButtons.OKCancel,
                 MessageBoxIcon.Information);
        }

        /// <summary>
        /// Returns Yes, No or Cancel, so the caller has three outcomes to handle; closing the box
        /// counts as Cancel.
        /// </summary>
        public static DialogResult dispInfoYesNoCancel(string infomation)
        {
            return MessageBox.Show(infomation, "FRENIC Loader",
                 MessageBoxButtons.YesNoCancel,
                 MessageBoxIcon.Information);
        }

        /// <summary>
        /// byte配列を日本語可の文字列に変換する
        /// </summary>
        /// <param name="str">Byte配列</param>
        /// <returns>日本語可の文字列</returns>
        public static string ToUnicode(byte[] str)
        {
            // Decodes with Windows code page 932 (Shift_JIS), so each Japanese character takes two
            // bytes in the buffer.
            string strConv = Encoding.GetEncoding(932).GetString(str);

            // Everything from the first NUL character on is dropped, e.g. bytes 0x41 0x42 0x00
            // 0x43 decode to "AB"; with no NUL the full decoded text is returned, and an empty
            // array gives an empty string.
            int nEnd = strConv.IndexOf('\0');
            if (nEnd < 0)
            {
                return strConv;
            }

            return strConv.Substring(0, nEnd);
        }

        /// <summary>
        /// Formats a number as an upper-case hexadecimal literal with a 0x prefix after rounding it
        /// to a whole number; negative values are shown as their 16-bit two's-complement pattern.
        /// </summary>
        public static string ToHex(double value)
        {
            int nVal = 0;

            // ToString("0") rounds to the nearest integer in the current culture, e.g. 254.6
            // becomes "255"; values beyond the int range fail TryParse and end in
            // ArgumentException.
            if (int.TryParse(value.ToString("0"), out nVal) == true)
            {

                // The ushort cast keeps only the low 16 bits, so -1 becomes 65535 and the result
                // is "0xFFFF"; numbers below -65536 wrap and lose their upper bits.
                if (nVal < 0)
                {
                    //符号付きの整数からバイナリ値、Hex値の変換の場合は、ushortでキャストする
                    nVal = (ushort)nVal;
                }

                // Base-16 conversion gives digits without padding, so 10 becomes "A" after ToUpper
                // and 0 becomes "0x0".
                string sValue = Convert.ToString(nVal, 16).ToUpper();        // HEX文字列

                return "0x" + sValue;
            }
            else
            {
                throw new ArgumentException();
            }
        }
    }

    /// <summary>
    /// 試運転用 更新ボタンのクラス
    /// </summary>
    public class TrialRunUpdateButton : Button
    {
        /// <summary>
        /// Backing store for IsHighlight; it changes only through the property, so the colour is
        /// refreshed each time it is set.
        /// </summary>
        private bool m_bHighlight;

        /// <summary>
        /// Defaults are black for normal and blue for highlighted text; changing either colour
        /// later has no visible effect until IsHighlight or Enabled next changes.
        /// </summary>
        public TrialRunUpdateButton()
        {
            NormalForeColor = Color.Black;
            HighlightForeColor = Color.Blue;
        }

        /// <summary>
        /// 通常時のFontの色
        /// </summary>
        public Color NormalForeColor
        {
            get;
            set;
        }

        /// <summary>
        /// ハイライト時のFontの色
        /// </summary>
        public Color HighlightForeColor
        {
            get;
            set;
        }

        /// <summary>
        /// ハイライト表示の有無
        /// </summary>
        public bool IsHighlight
        {
            get { return m_bHighlight; }
            // Every assignment, even of the same value, reapplies the colour.
            set
            {
                m_bHighlight = value;
                updateControlStyle();
            }
        }

        /// <summary>
        /// 試運転（一部）のボタンのスタイルを更新する
        /// </summary>
        protected virtual void updateControlStyle()
        {

            Font font = this.Font;
            Color foreColor = NormalForeColor;

            // A disabled button keeps NormalForeColor whatever the highlight flag is; only an
            // enabled, highlighted button gets HighlightForeColor.
            if (Enabled)
            {

                if (IsHighlight)
                {
                    foreColor = HighlightForeColor;
                }
                else
                {
                    foreColor = NormalForeColor;
                }

            }

            // If the chosen colour is Color.Empty, ForeColor is left as it was rather than reset
            // to the inherited default.
            if (foreColor != Color.Empty)
            {
                this.ForeColor = foreColor;
            }
        }

        /// <summary>
        /// Enabledの有効化
        /// </summary>
        /// <param name="e"></param>
        protected override void OnEnabledChanged(EventArgs e)
        {
            // The colour is updated before base.OnEnabledChanged raises EnabledChanged, so
            // subscribers already see the new ForeColor.
            updateControlStyle();
            base.OnEnabledChanged(e);
        }
    }

    /// <summary>
    /// 試運転用モニタデータのクラス
    /// </summary>
    public class TrialRunMonitorData
    {
        private ushort m_usStatus;
        private int m_nInstructionSwitch;
        private bool m_bOkDriveOpe;
        private bool m_bOkFrequencyInst;


        /// <summary>
        /// Setting Status is the only way the three derived values change; they are recomputed from
        /// scratch on each assignment.
        /// </summary>
        public ushort Status
        {
            get { return m_usStatus; }
            set 
            { 
                m_usStatus = value;
                checkStatus();
            }
        }
        
        /// <summary>
        /// The frequency and drive values are filled in by the caller; nothing in this class reads
        /// or checks them.
        /// </summary>
        public double Frequency_Value
        {
            get;
            set;
        }

        public double Frequency_MaxValue
        {
            get;
            set;
        }

        public double Frequency_Step
        {
            get;
            set;
        }

        public int Frequency_DecimalPlaces
        {
            get;
            set;
        }

        public Dictionary<string, bool> Drive
        {
            get;
            set;
        }

        public ushort InstructionSwitch
        {
            get { return (ushort)m_nInstructionSwitch; }
        }

        public bool IsOkDriveOpe
        {
            get { return m_bOkDriveOpe; }
        }

        public bool IsOkFrequencyInst
        {
            get { return m_bOkFrequencyInst; }
        }


        private void checkStatus()
        {
            // Bit 3 (0x8) and bit 4 (0x10) are each read as a flag, and the same two bits are then
            // read together as the switch value.
            m_bOkDriveOpe = (m_usStatus & 0x8) == 0x8;
            m_bOkFrequencyInst = (m_usStatus & 0x10) == 0x10;
            m_nInstructionSwitch = (m_usStatus >> 3) & 0x3; //2bitを取り出す。
            // The raw value is bit4*2 + bit3 and the swap reverses the bit order: status 0x08
            // gives raw 1 and InstructionSwitch 2, 0x10 gives 1, while 0x18 stays 3 and 0 stays 0.
            if (m_nInstructionSwitch == 1 || m_nInstructionSwitch == 2)
            {
                if (m_nInstructionSwitch == 1)
                {
                    m_nInstructionSwitch = 2;
                }
                else
                {
                    m_nInstructionSwitch = 1;
                }
            }
        }

    }

    /// <summary>
    /// Combo box of connected inverters whose item indexes line up with the entries of
    /// m_aoConnectInf, and which remembers a previous selection so it can be restored.
    /// </summary>
    public class INVTargetComboBox : ComboBox
    {
        /// <summary>
        /// Checked connection entries loaded by setInverterItems; entry i is taken to describe
        /// Items[i], and the field stays null until that method gets this far.
        /// </summary>
        private Object[] m_aoConnectInf;
        /// <summary>
        /// Selection saved by setInverterItems or updateSelectedIndex and restored by
        /// undoSelectedIndex; -1 means nothing selected.
        /// </summary>
        public int m_nLastSelectedIndex = -1;

        public bool m_bSelectedIndexChangedByProgram;

        public bool IsSelectedItemChangedByProgram
        {
            get { return m_bSelectedIndexChangedByProgram; }
        }

        public bool IsSelected
        {
            get { return SelectedIndex == -1 ? false : true; }
        }

        /// <summary>
        /// SelectedIndexプロパティをラップ
        /// プログラムによる変更はIsSelectedItemChangedByProgramフラグをtrueにする
        /// </summary>
        public override int SelectedIndex
        {
            get
            {
                return base.SelectedIndex;
            }
            set
            {
                // The flag is raised only while base.SelectedIndex runs, during which
                // SelectedIndexChanged fires, so handlers can skip program-made changes; the
                // finally block clears it even if the base setter throws.
                m_bSelectedIndexChangedByProgram = true;
                try
                {
                    base.SelectedIndex = value;
                }
                finally
                {
                    m_bSelectedIndexChangedByProgram = false;
                }
            }
        }

        public int LastSelectedIndex
        {
            get { return m_nLastSelectedIndex; }
        }

        public bool IsSelectedIndexChanged
        {
            // Compares against the saved index, e.g. saved 2 and now 0 gives true; before any save
            // the saved value is -1, so any selection counts as a change.
            get { return SelectedIndex == m_nLastSelectedIndex ? false : true; }
        }

        /// <summary>
        /// ComboBox内の値を設定する
        /// </summary>
        /// <returns>設定した項目数（失敗時は-1）</returns>
        public int setInverterItems()
        {
            int nSetInvLen = -1;

            try
            {
                // Reloads from scratch: items come from the API list and the connection entries
                // from a new ConnectDoc, which must list the same inverters in the same order for
                // the index lookups to hold.
                Items.Clear();
                String[] szGetData = API.GetConnectionInverterList();

                Items.AddRange(szGetData);

                m_aoConnectInf = null;
                ConnectDoc connectDoc = new ConnectDoc();
                m_aoConnectInf = connectDoc.getConnectInfo().GetCheckedInvList();
                nSetInvLen = Items.Count;

                if (Items.Count > 0)
                {
                    // Selecting the first item goes through the SelectedIndex override, so
                    // handlers see it as a program change.
                    SelectedIndex = 0;
                }
            }
            catch
            {
            }
            finally
            {
                // Runs even after an exception, so the saved index matches the selection shown
                // when the method returns; the result is -1 if anything threw, otherwise the item
                // count, which may be 0.
                m_nLastSelectedIndex = SelectedIndex;
            }

            return nSetInvLen;
        }

        /// <summary>
        /// インバータへの接続状態を確認する
        /// </summary>
        /// <returns>true：正常 / false：異常</returns>
        public unsafe bool checkInverterConnection()
        {
            bool bRet = false;

            try
            {
                byte btConnectChk = (byte)0;

                int nRet;
                // The native call writes its result through a pointer to the local byte for the
                // entry at the current combo position; the connection counts as good only when the
                // call returns 0 and writes 1, and any exception yields false.
                nRet = API.Loader_Func_Amp_Connect_Check(SelectedIndex, &btConnectChk);

                if (nRet == 0 && btConnectChk == 1)
                {
                    bRet = true;
                }
            }
            catch
            {
            }

            return bRet;
        }

        /// <summary>
        /// 変更した選択インデックスのデータを、操作前のデータとして保存しておく。
        /// </summary>
        /// <returns></returns>
        public bool updateSelectedIndex()
        {
            bool bRet = false;

            try
            {
                // Marks the current selection as the state to return to; the result is true unless
                // reading SelectedIndex throws.
                m_nLastSelectedIndex = SelectedIndex;

                bRet = true;
            }
            catch
            {
            }

            return bRet;
        }


        public int undoSelectedIndex()
        {
            // Restores the saved index through the override, so the change counts as made by the
            // program; a saved -1 clears the selection.
            SelectedIndex = m_nLastSelectedIndex;

            return SelectedIndex;
        }

        public int selectIndexFromKyoku(Int16 sKyoku)
        {
            if (m_aoConnectInf != null)
            {
                // The loop does not stop at the first hit, so if two entries share the ID the
                // later one is selected; entries past the item count are ignored, and with no
                // match the selection stays as it was.
                for (int nLoop = 0; nLoop < m_aoConnectInf.Length; nLoop++)
                {
                    if (((CONNECTINF)m_aoConnectInf[nLoop]).nID == sKyoku
                        && nLoop < Items.Count)
                    {
                        SelectedIndex = nLoop;
                    }
                }
            }

            return SelectedIndex;
        }

        public CONNECTINF getSelectedConnectInf()
        {
            CONNECTINF selectedCoonectInf = null;

            if (m_aoConnectInf != null &&
                0 <= SelectedIndex && SelectedIndex < m_aoConnectInf.Length)
            {
                // The entry is looked up again by ID in a new ConnectDoc so the caller gets
                // current data; null comes back when nothing is selected, the index is beyond the
                // entry list, or the lookup fails or returns a different ID.
                ConnectDoc connectDoc = new ConnectDoc();
                selectedCoonectInf = connectDoc.getConnectInfo().getConnectInfo(((CONNECTINF)m_aoConnectInf[SelectedIndex]).nID);

                if (selectedCoonectInf == null ||
                    selectedCoonectInf.nID != ((CONNECTINF)m_aoConnectInf[SelectedIndex]).nID)
                {                    
                    selectedCoonectInf = null;
                }
            }

            return selectedCoonectInf;
        }

        public Int16 getSelectedKyoku()
        {
            CONNECTINF selectedCoonectInf = getSelectedConnectInf();

            if (selectedCoonectInf != null)
            {
                // -1 stands for no valid selection; the ID is narrowed to Int16.
                return (Int16)selectedCoonectInf.nID;
            }
            else
            {
                return -1;
            }
        }
    }
}
