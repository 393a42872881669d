/*
 * A user control that edits one analog channel's trace settings: the source device, the measured
 * item, a low-pass filter and an edge trigger with its level. The constructor stores the channel's
 * wave info and the shared setting and connection info. InitData must run next: it fills the
 * device list, whose selection change loads the item table for that device's model codes, and then
 * loads every control from the wave info. SetEditData later writes the controls back into the same
 * wave info. The trigger radio buttons enable or disable the trigger groups and notify observers
 * added through AddObserver_AnalogTriggerSetting, and the static helpers build summary strings.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using CommonParts;
using ALRIRIO;

namespace PriroLin
{
    public partial class A_WaveDetailsSetting : UserControl
    {
        #region データ

        #region フィルタ
        /// <summary>
        /// The constructor applies the minimum as the LPF spinner's lower bound; the upper bound in
        /// use is the designer's Maximum.
        /// </summary>
        private const int FILTER_NUM_MIN = 1;     // LPF最小値[ms]
        private const int FILTER_NUM_MAX = 100;   // LPF最大値[ms]
        /// <summary>
        /// Stored in waveInf.byFunc; InitData treats any byFunc other than FILTER_NOTHING as LPF.
        /// </summary>
        public const byte FILTER_NOTHING = 0;
        private const byte FILTER_LPF = 1;
        #endregion

        #region エッジトリガの状態
        /// <summary>
        /// Stored in byTrgEdge when neither edge button is checked, which is the state after the
        /// trigger is switched off.
        /// </summary>
        private const byte EDGE_NOTHING = 0;
        public const byte EDGE_UP = 1;
        public const byte EDGE_DOWN = 2;
        #endregion

        #region アナログ文字列情報
        /// <summary>
        /// TXT_LPF and TXT_MS build the filter text in GetFilterStr.
        /// </summary>
        private const string TXT_MS = "ms";
        private const string TXT_NOTHING = "なし";
        private const string TXT_NOUSE = "未使用";
        private const string TXT_SHOW = "あり";
        private const string TXT_LPF = "lpf-";
        private const string TEXT_UP = "↑";
        private const string TEXT_DNWN = "↓";
        private const string TEXT_TRIGGER = "エッジトリガ";
        #endregion

        #region コンストラクタ用
        /// <summary>
        /// The channel's settings: read by InitData, isVisible and GetCHSetting, and overwritten by
        /// SetEditData.
        /// </summary>
        private readonly ANALOG_WAVEINF waveInf;
        private readonly SettingInfo setInfo;
        private readonly ConnectInfo cnctInfo;
        /// <summary>
        /// Item table for the current model and generation codes; comboBox_Item indexes map one to
        /// one onto astAnalogItem.
        /// </summary>
        private ANALOGUEINF anaInfo;

        /// <summary>
        /// TBM disables the whole trigger area; HIM makes the filter area and the trigger
        /// exclusive.
        /// </summary>
        private readonly ALRIRIO.RealTimeTraceForm.TRACE_MODE traceMode;
        #endregion

        #region 機種情報
        /// <summary>
        /// Taken from waveInf in InitData, replaced from the connection info when the device
        /// changes, and written back by SetEditData.
        /// </summary>
        private byte kisyuCode;
        private byte generationCode;
        #endregion

        #endregion

        #region コンストラクタ


        /// <summary>
        /// Only the parameterised constructor can be used from outside the class.
        /// </summary>
        private A_WaveDetailsSetting() { }
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="myCh"></param>
        /// <param name="mode"></param>
        /// <param name="rtmInfo"></param>
        /// <param name="connectInfo"></param>
        /// <param name="settingInfo"></param>
        public A_WaveDetailsSetting(int myCh, ALRIRIO.RealTimeTraceForm.TRACE_MODE mode, RtmWaveInfo rtmInfo, ConnectInfo connectInfo, SettingInfo settingInfo)
        {
            // Must run first, because the lines below and the wired event handlers use the
            // designer controls.
            InitializeComponent();
            waveInf = rtmInfo.getAnalogWaveInf(myCh);
            setInfo = settingInfo;
            cnctInfo = connectInfo;
            traceMode = mode;

            //フィルタは 1 ≦ value
            numericUpDown_Lpf.Minimum = FILTER_NUM_MIN;
        }

        #endregion

        #region イベント

        /// <summary>
        /// イベント追加
        /// </summary>
        /// <param name="handler"></param>
        public void AddObserver_AnalogTriggerSetting(EventHandler handler)
        {
            // Both trigger radio handlers raise this event with this control as sender and null
            // EventArgs.
            trgSettingHandler += handler;
        }
        /// <summary>
        /// トリガハンドラ
        /// </summary>
        private event EventHandler trgSettingHandler;

        #endregion

        #region 公開メソッド

        /// <summary>
        /// 初期処理
        /// </summary>
        /// <returns></returns>
        public int InitData()
        {
            kisyuCode = waveInf.byKisyuCode;
            generationCode = waveInf.byGenerationCode;

            // Its nID picks which device list entry starts selected.
            CONNECTINF cnctInf = cnctInfo.getConnectInfo(waveInf.nInvNo);

            // Stays 0, the first entry, when no entry matches nID.
            int selectIndex = 0;
            try
            {
                //機器リスト
                string[] invArray = API.GetConnectionInverterList();
                // Items are appended without clearing, so InitData is meant to run once per
                // control.
                comboBox_InvName.Items.AddRange(invArray);

                //現在の機器を選択
                for (int i = 0; i < invArray.Length; i++)
                {
                    // Characters 6 to 8 of each entry are compared with nID right-aligned to width
                    // 3, e.g. nID 5 gives "  5"; an entry shorter than 9 characters throws and
                    // lands in the catch.
                    string txt = invArray[i].Substring(6, 3);

                    // The loop does not break, so the last matching entry wins.
                    if (string.Format("{0, 3}", cnctInf.nID) == txt)
                    {
                        selectIndex = i;
                    }
                }
            }
            catch
            {
                // On failure no other control has been loaded yet.
                return -1;
            }

            // Changing SelectedIndex runs comboBox_InvName_SelectedIndexChanged, which reloads
            // anaInfo and comboBox_Item for that device.
            comboBox_InvName.SelectedIndex = selectIndex;

            //ローパスフィルタ設定
            if (waveInf.byFunc == FILTER_NOTHING) radioButton_Filer_Nothing.Checked = true;
            else radioButton_Filter_Lpf.Checked = true;

            //数値フォーマット設定
            decimal value = (decimal)waveInf.fLpf;
            // Assigning a NumericUpDown value outside Minimum..Maximum throws, so fLpf is clamped
            // first, e.g. 0 becomes 1.
            if (value < numericUpDown_Lpf.Minimum)
            {
                value = numericUpDown_Lpf.Minimum;
            }
            else if (value > numericUpDown_Lpf.Maximum)
            {
                value = numericUpDown_Lpf.Maximum;
            }
            numericUpDown_Lpf.Value = value;

            //トリガ設定
            if (traceMode == ALRIRIO.RealTimeTraceForm.TRACE_MODE.TBM)
            {
                groupBox1.Enabled = false;
            }
            else
            {
                groupBox1.Enabled = true;
            }

            // Checking TrgUse runs its handler, which enables the trigger groups, checks EdgeUp
            // and raises trgSettingHandler.
            if (waveInf.bTrgFlg == 1)
            {
                radioButton_TrgUse.Checked = true;
                groupBox_TrgLevel.Enabled = true;
                groupBox_TrgEdge.Enabled = true;
                radioButton_TrgUse.Enabled = true;
            }
            else
            {
                radioButton_TrgNothing.Checked = true;
                groupBox_TrgLevel.Enabled = false;
                groupBox_TrgEdge.Enabled = false;
            }

            //エッジ設定
            if (waveInf.byTrgEdge == EDGE_UP)
            {
                radioButton_EdgeUp.Checked = true;
            }
            else if (waveInf.byTrgEdge == EDGE_DOWN)
            {
                radioButton_EdgeDown.Checked = true;
            }

            //アナログ名リストにアイテムを追加
            anaInfo = setInfo.getAnalogSourceInfo(kisyuCode, generationCode);
            // Falls back to a fixed model and generation table so the item loop below has a table
            // to read.
            if (anaInfo == null) anaInfo = setInfo.getAnalogSourceInfo((byte)1, (byte)3);
            comboBox_Item.Items.Clear();
            for (int i = 0; i < anaInfo.nNumofItem; i++)
            {
                // "\\n" is a literal backslash followed by n, not a newline; it is dropped for
                // Japanese and replaced by a space otherwise.
                if (ALRIRIO.FormSource.MainForm.SettingFile.MainSetting.Default.Language == "ja")
                {
                    string itemStr = anaInfo.astAnalogItem[i].szName.Replace("\\n", "");
                    comboBox_Item.Items.Add(itemStr);
                }
                else
                {
                    //英語モード時は改行をスペースに置き換える
                    string itemStr = anaInfo.astAnalogItem[i].szName.Replace("\\n", " ");
                    comboBox_Item.Items.Add(itemStr);
                }
            }
            // Keeps the saved byItem only when it indexes an existing entry, otherwise selects 0;
            // the selection sets the trigger level range.
            if (comboBox_Item.Items.Count > 0) 
				ControlFunc.SelectItemSafety(comboBox_Item, (comboBox_Item.Items.Count > waveInf.byItem) ? (int)waveInf.byItem : 0);

			// Comes after the item selection so the spinner already has the item's Minimum and
			// Maximum; a saved level outside that range throws.
			numeric_TrgLevel.Value = (decimal)waveInf.fTrgValue;

            return 0;
        }

        /// <summary>
        /// 設定した情報を構造体にセットする
        /// </summary>
        /// <param name="ch"></param>
        public void SetEditData(int ch)
        {
            // The device number is the text between the brackets; "SIM" is stored as 256, the same
            // mapping used on device change.
            char[] delimiterChars = { '[', ']' };
            string[] sArray = comboBox_InvName.Text.Split(delimiterChars);

            string name = sArray[1];
            if (name == "SIM")
            {
                name = "256";
            }

            waveInf.nInvNo = short.Parse(name);
            waveInf.byKisyuCode = kisyuCode;
            waveInf.byGenerationCode = generationCode;
            waveInf.nConnectNo = (short)GetInvNumber(comboBox_InvName.Text);

            //No.
            if (comboBox_Item.SelectedIndex != -1)
            {
                waveInf.byItem = (byte)comboBox_Item.SelectedIndex;
            }
            else
            {
                waveInf.byItem = 0;
            }

            //フィルタ
            if (radioButton_Filer_Nothing.Checked) waveInf.byFunc = FILTER_NOTHING;
            else waveInf.byFunc = FILTER_LPF;
            // The LPF value is saved even when the filter is off.
            waveInf.fLpf = (float)numericUpDown_Lpf.Value;

            //トリガ
            if (radioButton_TrgUse.Checked) waveInf.bTrgFlg = 1;
            else waveInf.bTrgFlg = 0;

            if (radioButton_EdgeUp.Checked)
            {
                waveInf.byTrgEdge = EDGE_UP;
            }
            else if (radioButton_EdgeDown.Checked)
            {
                waveInf.byTrgEdge = EDGE_DOWN;
            }
            else
            {
                waveInf.byTrgEdge = EDGE_NOTHING;
            }

            waveInf.fTrgValue = (float)numeric_TrgLevel.Value;

            // Without an item table, the item metadata below keeps its previous values.
            if (anaInfo == null) return;
            //選択された機器のアナログ項目情報
            waveInf.byFuncCodeKind = anaInfo.astAnalogItem[(int)waveInf.byItem].byFuncCodeKind;
            waveInf.byFuncCodeNo = anaInfo.astAnalogItem[(int)waveInf.byItem].byFuncCodeNo;
            waveInf.szWaveName = anaInfo.astAnalogItem[(int)waveInf.byItem].szName;
            waveInf.szUnitName = anaInfo.astAnalogItem[(int)waveInf.byItem].szUnitName;
            waveInf.nDataFomat = (short)anaInfo.astAnalogItem[(int)waveInf.byItem].wDataFormat;
            waveInf.nSign = anaInfo.astAnalogItem[(int)waveInf.byItem].nSign;
            waveInf.isHighSampling = anaInfo.astAnalogItem[(int)waveInf.byItem].isHighSampling;
            waveInf.conversionFormula = anaInfo.astAnalogItem[(int)waveInf.byItem].conversionFormula;
        }

        #endregion

        #region トリガ設定

        /// <summary>
        /// This handler does not test Checked, so it also runs when TrgNothing loses the check to
        /// TrgUse.
        /// </summary>
        private void radioButton_TrgNothing_CheckedChanged(object sender, EventArgs e)
        {
            groupBox_TrgLevel.Enabled = false;
            groupBox_TrgEdge.Enabled = false;
            text_TrgMaxNum.Enabled = false;
            text_TrgMinNum.Enabled = false;
            radioButton_EdgeUp.Checked = false;
            radioButton_EdgeDown.Checked = false;

            // In HIM mode turning the trigger off re-enables the filter area and resets the filter
            // to none.
            if (traceMode == ALRIRIO.RealTimeTraceForm.TRACE_MODE.HIM)
            {
                groupBox15.Enabled = true;
                radioButton_Filer_Nothing.Checked = true;
            }

            // Raised without a null check, so an observer is expected to be registered before the
            // trigger buttons change.
            trgSettingHandler(this, null);
        }

        private void radioButton_TrgUse_CheckedChanged(object sender, EventArgs e)
        {
            groupBox_TrgLevel.Enabled = true;
            groupBox_TrgEdge.Enabled = true;
            text_TrgMaxNum.Enabled = true;
            text_TrgMinNum.Enabled = true;
            // Turning the trigger on always starts from a rising edge.
            radioButton_EdgeUp.Checked = true;

            if (traceMode == ALRIRIO.RealTimeTraceForm.TRACE_MODE.HIM)
            {
                groupBox15.Enabled = false;
            }

            trgSettingHandler(this, null);
        }

        public bool isSettingChecked()
        {
            return radioButton_TrgUse.Checked;
        }

        /// <summary>
        /// Passing false forces the trigger off through the TrgNothing handler; passing true only
        /// makes TrgUse selectable again.
        /// </summary>
        public void EnableTrgSetting(bool enable)
        {
            radioButton_TrgUse.Enabled = enable;
			
            if(!enable)
            {
                radioButton_TrgNothing.Checked = true;
                radioButton_EdgeUp.Checked = false;
                radioButton_EdgeDown.Checked = false;
            }

        }

        private void trackBar_TrgLevel_Scroll(object sender, EventArgs e)
        {
            // Slider and spinner mirror each other; the spinner's ValueChanged sets the slider
            // back to the same value, which does not raise Scroll.
            numeric_TrgLevel.Value = (decimal)trackBar_TrgLevel.Value;
        }

        private void numeric_TrgLevel_ValueChanged(object sender, EventArgs e)
        {
            // The cast truncates toward zero, so a level of 12.75 puts the slider at 12.
            trackBar_TrgLevel.Value = (int)numeric_TrgLevel.Value;
        }

        public bool isVisible()
        {
            if (waveInf.bDispFlg == 1)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        #endregion

        #region アナログ設定画面

        private void comboBox_Item_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Sets the trigger level ranges and unit from the selected item's row in anaInfo.
            int sel = comboBox_Item.SelectedIndex;

            text_TrgMaxNum.Text = anaInfo.astAnalogItem[sel].fMaxTrgData.ToString();
            text_TrgMinNum.Text = anaInfo.astAnalogItem[sel].fMinTrgData.ToString();

            // Slider bounds are truncated to int, e.g. a maximum of 99.9 gives 99, while the
            // spinner keeps the decimal bounds and clamps its current Value into them.
            trackBar_TrgLevel.Maximum = (int)anaInfo.astAnalogItem[sel].fMaxTrgData;
            trackBar_TrgLevel.Minimum = (int)anaInfo.astAnalogItem[sel].fMinTrgData;

            numeric_TrgLevel.Maximum = (decimal)anaInfo.astAnalogItem[sel].fMaxTrgData;
            numeric_TrgLevel.Minimum = (decimal)anaInfo.astAnalogItem[sel].fMinTrgData;

            //トリガレベル小数点桁数公式反映
            numeric_TrgLevel.DecimalPlaces = anaInfo.astAnalogItem[sel].conversionFormula.Decimal;

            string unit = anaInfo.astAnalogItem[sel].szUnitName;
            if (unit != "") label_Unit.Text = "[" + unit + "]";
            else label_Unit.Text = "";
        }
        /// <summary>
        /// 引数ch のアナログチャネルを文字列で返す
        /// </summary>
        /// <param name="ch"></param>
        /// <returns></returns>
        static public string GetChStr(int ch)
        {
            // E.g. 3 gives "A-Ch3".
            return "A-Ch" + ch.ToString();
        }

        public static string GetFilterStr(float value)
        {
            // E.g. 2.5 gives "lpf-2.5ms".
            return TXT_LPF + value + TXT_MS;
        }

        public static string GetFilterNothingStr()
        {
            return ALRIRIO.Properties.Resources.Str_Nothing;
        }

        public static string GetTriggerHighEdgeStr()
        {
            return ALRIRIO.Properties.Resources.Str_Trigger_Up;
        }

        public static string GetTriggerLowEdgeStr()
        {
            return ALRIRIO.Properties.Resources.Str_Trigger_Down;
        }

        public static string GetTriggerNoUseStr()
        {
            return ALRIRIO.Properties.Resources.Str_Nouse;
        }

        /// <summary>
        /// 設定情報を文字列で取得する
        /// </summary>
        /// <param name="name"></param>
        /// <param name="view"></param>
        /// <param name="filter"></param>
        /// <param name="trigger"></param>
        /// <param name="inv"></param>
        public void GetCHSetting(out string name, out string view, out string filter, out string trigger, out string inv)
        {
            name = "";
            if (comboBox_Item.SelectedIndex != -1)
            {
                name = comboBox_Item.SelectedItem.ToString();
            }

            // Visibility comes from the stored bDispFlg, not from a control.
            if (waveInf.bDispFlg == 1) view = ALRIRIO.Properties.Resources.Str_Show;
            else view = ALRIRIO.Properties.Resources.Str_Nothing;

            if (radioButton_Filter_Lpf.Checked)
            {
                filter = GetFilterStr((float)numericUpDown_Lpf.Value);
            }
            else
            {
                filter = GetFilterNothingStr();
            }

            // Turning the trigger off clears both edge buttons, so the no-use text appears
            // whenever the trigger is off.
            if (radioButton_EdgeUp.Checked)
            {
                trigger = ALRIRIO.Properties.Resources.Str_Trigger_Up;
            }
            else if (radioButton_EdgeDown.Checked)
            {
                trigger = ALRIRIO.Properties.Resources.Str_Trigger_Down;
            }
            else
            {
                trigger = ALRIRIO.Properties.Resources.Str_Nouse;
            }

            // Characters 3 and 4 of the selected device entry.
            inv = comboBox_InvName.SelectedItem.ToString().Substring(3, 2);
        }

        private void radioButton_Filer_Nothing_CheckedChanged(object sender, EventArgs e)
        {
            // Only Filer_Nothing is wired, but its event fires on both check and uncheck, so the
            // LPF area follows Filter_Lpf.Checked.
            groupBox_Lpf.Enabled = radioButton_Filter_Lpf.Checked;
            label1.Enabled = radioButton_Filter_Lpf.Checked;
        }

        #endregion

        private void comboBox_InvName_SelectedIndexChanged(object sender, EventArgs e)
        {
            Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;

            int invNumber = GetInvNumber(comboBox_InvName.Text);

            // -1 means the text has no '.' or '[' separator.
            if (invNumber == -1)
            {
                Cursor.Current = System.Windows.Forms.Cursors.Default;
                return;
            }

            CONNECTINF cnctInf = null;
            try
            {
                //機種取得
                char[] delimiterChars = { '[', ']' };
                string[] sArray = comboBox_InvName.Text.Split(delimiterChars);
                string name = sArray[1];
                if (name == "SIM")
                {
                    name = "256";
                }

                cnctInf = cnctInfo.getConnectInfo(int.Parse(name));
            }
            catch
            {
                // On failure an error is shown and the previous model codes, anaInfo and item list
                // stay in place.
                string msg = string.Format(ALRIRIO.Properties.Resources.WarnMsg_InvAccessFailure, invNumber);
                Common.dispError(msg);
                return;
            }

            kisyuCode = cnctInf.byKisyuCode;
            generationCode = cnctInf.byGenerationCode;

            // Unlike InitData there is no fallback table; a null result leaves the item list
            // empty.
            anaInfo = setInfo.getAnalogSourceInfo(kisyuCode, generationCode);

            //アナログ名リストにアイテムを追加
            comboBox_Item.Items.Clear();
            if (anaInfo != null)
            {
                for (int i = 0; i < anaInfo.nNumofItem; i++)
                {
                    // Line breaks in item names always become spaces here, whatever the language.
                    string itemStr = anaInfo.astAnalogItem[i].szName.Replace("\\n", " ");
                    comboBox_Item.Items.Add(itemStr);
                }

                // Keeps the channel's saved item when it exists for the new device, otherwise
                // selects the first one.
                if (comboBox_Item.Items.Count > 0)
					ControlFunc.SelectItemSafety(comboBox_Item, (comboBox_Item.Items.Count > waveInf.byItem) ? waveInf.byItem : 0);
            }

            Cursor.Current = System.Windows.Forms.Cursors.Default;
        }

        private int GetInvNumber(string data)
        {
            int ret = 0;

            char[] delimiterChars = { '.', '[' };
            // Takes the second piece after splitting on '.' and '[', e.g. "ab.7[cd]" gives "ab",
            // "7", "cd]" and so 7.
            string[] sArray = data.Split(delimiterChars);

            if (sArray.Length < 2) return -1;

            ret = int.Parse(sArray[1]);

            return ret;
        }

        /// <summary>
        /// 機器リストのインデックスを指定して選択
        /// </summary>
        /// <param name="index"></param>
        public void SetInvIndex(int index)
        {
            // Changing the index runs comboBox_InvName_SelectedIndexChanged and reloads the item
            // list.
            this.comboBox_InvName.SelectedIndex = index;
        }

        #region AutoGeneratedCode

        /// <summary>
        /// Lets subscribers of UpDown intercept a spin step: each button raises UpDown with the
        /// direction, and the base step runs only if no handler sets Handled.
        /// </summary>
        public class ExtendedNumericUpDown : NumericUpDown
        {
            public delegate void UpDownEventHandler(object sender, UpDownEventArgs e);
            public new event UpDownEventHandler UpDown;

            public override void DownButton()
            {
                UpDownEventArgs e = new UpDownEventArgs(false);
                if (UpDown != null) UpDown(this, e);
                if (!e.Handled) base.DownButton();
            }

            public override void UpButton()
            {
                UpDownEventArgs e = new UpDownEventArgs(true);
                if (UpDown != null) UpDown(this, e);
                if (!e.Handled) base.UpButton();
            }

            public class UpDownEventArgs : EventArgs
            {
                /// <summary>
                /// Starts false, so the base step runs unless a handler sets it.
                /// </summary>
                private bool handled;
                private readonly bool up;
                internal UpDownEventArgs(bool up)
                {
                    this.up = up;
                }
                public bool Handled
                {
                    get { return handled; }
                    set { handled = value; }
                }
                public bool Up
                {
                    get { return up; }
                }
            }
        }


        #endregion
    }
}
