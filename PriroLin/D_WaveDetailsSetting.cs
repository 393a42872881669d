/*
 * A user control that edits one digital trace channel: the inverter it reads from, the signal
 * block and item in that inverter's digital source list, and the trigger condition. The
 * constructor binds it to the channel's wave record; InitData copies that record into the
 * controls, and SetEditData copies the control state back into the same record, resolving file
 * number, bit position and signal name from the chosen block and item. Changing the inverter
 * reloads the source list for its model and generation codes, and changing the block refills the
 * item list, so digiInfo, kisyuCode and generationCode are updated along with the inverter
 * selection.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using ALRIRIO;
using CommonParts;
using System.Collections.Generic;
using System.ComponentModel;

namespace PriroLin
{
    #region public class D_WaveDetailsSetting : System.Windows.Forms.UserControl
    public class D_WaveDetailsSetting :  System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Trigger codes kept in waveInf.byTrgEdge; InitData maps them to radio buttons and
        /// SetEditData maps them back, with any unknown code shown as no trigger.
        /// </summary>
        const byte EDGE_NO_USE = 0;         // エッジ無し
        public const byte EDGE_UP = 1;      // エッジ↑
        public const byte EDGE_DOWN = 2;    // エッジ↓
        public const byte EDGE_L_LEVEL = 3; // Lレベル
        public const byte EDGE_H_LEVEL = 4; // Hレベル

        
        const string TXT_NOTHING = "なし";
        const string TXT_NOUSE = "未使用";
        const string TXT_L_LEVEL = "Ｌレベル";
        const string TXT_H_LEVEL = "Ｈレベル";
        const string TXT_SHOW = "あり";

        const string TEXT_UP = "↑";
        const string TEXT_DNWN = "↓";
        const string TEXT_TRIGGER = "エッジトリガ";

        /// <summary>
        /// Record for this channel taken from the RtmWaveInfo at construction; SetEditData writes
        /// the user's choices straight into it.
        /// </summary>
        private readonly DIGITAL_WAVEINF waveInf;
        private readonly SettingInfo setInfo;
        private readonly ConnectInfo cnctInfo;

        /// <summary>
        /// Digital source list for the current model and generation; null until InitData runs, and
        /// null again when no list exists for a newly selected inverter.
        /// </summary>
        private DIGITALINF digiInfo;
        private byte kisyuCode;
        private byte generationCode;

        /// <summary>
        /// In TBM mode InitData disables the trigger group.
        /// </summary>
        private readonly ALRIRIO.RealTimeTraceForm.TRACE_MODE traceMode;

        #region コンストラクタ

        /// <summary>
        /// Private, so the control can only be created with a channel and its sources.
        /// </summary>
        private D_WaveDetailsSetting()
        {
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="myCh"></param>
        /// <param name="mode"></param>
        /// <param name="rtmInfo"></param>
        /// <param name="connectInfo"></param>
        /// <param name="settingInfo"></param>
        public D_WaveDetailsSetting(int myCh, ALRIRIO.RealTimeTraceForm.TRACE_MODE mode, RtmWaveInfo rtmInfo, ConnectInfo connectInfo, SettingInfo settingInfo)
        {
            InitializeComponent();
            // Each instance edits only the record for channel myCh; InitData must be called
            // afterwards to fill the controls.
            waveInf = rtmInfo.getDigitalWaveInf(myCh);
            setInfo = settingInfo;
            cnctInfo = connectInfo;
            traceMode = mode;
        }
        #endregion

        #region コンポーネント デザイナーで生成されたコード

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.GroupBox groupBox107;
        private System.Windows.Forms.RadioButton radioButton_TrgDown;
        private System.Windows.Forms.RadioButton radioButton_TrgUp;
        private System.Windows.Forms.RadioButton radioButton_TrgHigh;
        private System.Windows.Forms.RadioButton radioButton_TrgLow;
        private System.Windows.Forms.RadioButton radioButton_TrgNoUse;
        private System.Windows.Forms.Label label87;
        private System.Windows.Forms.GroupBox groupBox53;
        private System.Windows.Forms.Label label88;
        private System.Windows.Forms.Label label89;
        private System.Windows.Forms.ComboBox comboBox_InvName;
        private System.Windows.Forms.ComboBox comboBox_Item;
        private System.Windows.Forms.ComboBox comboBox_Block;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the child controls; captions, positions and sizes come from the localized
        /// resources via ApplyResources, the no-trigger radio button starts checked, and the
        /// inverter and block combos get their SelectedIndexChanged handlers.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(D_WaveDetailsSetting));
            this.comboBox_InvName = new System.Windows.Forms.ComboBox();
            this.groupBox107 = new System.Windows.Forms.GroupBox();
            this.radioButton_TrgDown = new System.Windows.Forms.RadioButton();
            this.radioButton_TrgUp = new System.Windows.Forms.RadioButton();
            this.radioButton_TrgHigh = new System.Windows.Forms.RadioButton();
            this.radioButton_TrgLow = new System.Windows.Forms.RadioButton();
            this.radioButton_TrgNoUse = new System.Windows.Forms.RadioButton();
            this.label87 = new System.Windows.Forms.Label();
            this.groupBox53 = new System.Windows.Forms.GroupBox();
            this.comboBox_Item = new System.Windows.Forms.ComboBox();
            this.label88 = new System.Windows.Forms.Label();
            this.comboBox_Block = new System.Windows.Forms.ComboBox();
            this.label89 = new System.Windows.Forms.Label();
            this.groupBox107.SuspendLayout();
            this.groupBox53.SuspendLayout();
            this.SuspendLayout();
            // 
            // comboBox_InvName
            // 
            this.comboBox_InvName.AccessibleDescription = null;
            this.comboBox_InvName.AccessibleName = null;
            resources.ApplyResources(this.comboBox_InvName, "comboBox_InvName");
            this.comboBox_InvName.BackgroundImage = null;
            this.comboBox_InvName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_InvName.Font = null;
            this.comboBox_InvName.FormattingEnabled = true;
            this.comboBox_InvName.Name = "comboBox_InvName";
            this.comboBox_InvName.SelectedIndexChanged += new System.EventHandler(this.comboBox_InvName_SelectedIndexChanged);
            // 
            // groupBox107
            // 
            this.groupBox107.AccessibleDescription = null;
            this.groupBox107.AccessibleName = null;
            resources.ApplyResources(this.groupBox107, "groupBox107");
            this.groupBox107.BackgroundImage = null;
            this.groupBox107.Controls.Add(this.radioButton_TrgDown);
            this.groupBox107.Controls.Add(this.radioButton_TrgUp);
            this.groupBox107.Controls.Add(this.radioButton_TrgHigh);
            this.groupBox107.Controls.Add(this.radioButton_TrgLow);
            this.groupBox107.Controls.Add(this.radioButton_TrgNoUse);
            this.groupBox107.Font = null;
            this.groupBox107.Name = "groupBox107";
            this.groupBox107.TabStop = false;
            // 
            // radioButton_TrgDown
            // 
            this.radioButton_TrgDown.AccessibleDescription = null;
            this.radioButton_TrgDown.AccessibleName = null;
            resources.ApplyResources(this.radioButton_TrgDown, "radioButton_TrgDown");
            this.radioButton_TrgDown.BackgroundImage = null;
            this.radioButton_TrgDown.Font = null;
            this.radioButton_TrgDown.Name = "radioButton_TrgDown";
            this.radioButton_TrgDown.UseVisualStyleBackColor = true;
            // 
            // radioButton_TrgUp
            // 
            this.radioButton_TrgUp.AccessibleDescription = null;
            this.radioButton_TrgUp.AccessibleName = null;
            resources.ApplyResources(this.radioButton_TrgUp, "radioButton_TrgUp");
            this.radioButton_TrgUp.BackgroundImage = null;
            this.radioButton_TrgUp.Font = null;
            this.radioButton_TrgUp.Name = "radioButton_TrgUp";
            this.radioButton_TrgUp.UseVisualStyleBackColor = true;
            // 
            // radioButton_TrgHigh
            // 
            this.radioButton_TrgHigh.AccessibleDescription = null;
            this.radioButton_TrgHigh.AccessibleName = null;
            resources.ApplyResources(this.radioButton_TrgHigh, "radioButton_TrgHigh");
            this.radioButton_TrgHigh.BackgroundImage = null;
            this.radioButton_TrgHigh.Font = null;
            this.radioButton_TrgHigh.Name = "radioButton_TrgHigh";
            this.radioButton_TrgHigh.UseVisualStyleBackColor = true;
            // 
            // radioButton_TrgLow
            // 
            this.radioButton_TrgLow.AccessibleDescription = null;
            this.radioButton_TrgLow.AccessibleName = null;
            resources.ApplyResources(this.radioButton_TrgLow, "radioButton_TrgLow");
            this.radioButton_TrgLow.BackgroundImage = null;
            this.radioButton_TrgLow.Font = null;
            this.radioButton_TrgLow.Name = "radioButton_TrgLow";
            this.radioButton_TrgLow.UseVisualStyleBackColor = true;
            // 
            // radioButton_TrgNoUse
            // 
            this.radioButton_TrgNoUse.AccessibleDescription = null;
            this.radioButton_TrgNoUse.AccessibleName = null;
            resources.ApplyResources(this.radioButton_TrgNoUse, "radioButton_TrgNoUse");
            this.radioButton_TrgNoUse.BackgroundImage = null;
            this.radioButton_TrgNoUse.Checked = true;
            this.radioButton_TrgNoUse.Font = null;
            this.radioButton_TrgNoUse.Name = "radioButton_TrgNoUse";
            this.radioButton_TrgNoUse.TabStop = true;
            this.radioButton_TrgNoUse.UseVisualStyleBackColor = true;
            // 
            // label87
            // 
            this.label87.AccessibleDescription = null;
            this.label87.AccessibleName = null;
            resources.ApplyResources(this.label87, "label87");
            this.label87.Font = null;
            this.label87.Name = "label87";
            // 
            // groupBox53
            // 
            this.groupBox53.AccessibleDescription = null;
            this.groupBox53.AccessibleName = null;
            resources.ApplyResources(this.groupBox53, "groupBox53");
            this.groupBox53.BackgroundImage = null;
            this.groupBox53.Controls.Add(this.comboBox_Item);
            this.groupBox53.Controls.Add(this.label88);
            this.groupBox53.Controls.Add(this.comboBox_Block);
            this.groupBox53.Controls.Add(this.label89);
            this.groupBox53.Font = null;
            this.groupBox53.Name = "groupBox53";
            this.groupBox53.TabStop = false;
            // 
            // comboBox_Item
            // 
            this.comboBox_Item.AccessibleDescription = null;
            this.comboBox_Item.AccessibleName = null;
            resources.ApplyResources(this.comboBox_Item, "comboBox_Item");
            this.comboBox_Item.BackgroundImage = null;
            this.comboBox_Item.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_Item.Font = null;
            this.comboBox_Item.FormattingEnabled = true;
            this.comboBox_Item.Name = "comboBox_Item";
            // 
            // label88
            // 
            this.label88.AccessibleDescription = null;
            this.label88.AccessibleName = null;
            resources.ApplyResources(this.label88, "label88");
            this.label88.Font = null;
            this.label88.Name = "label88";
            // 
            // comboBox_Block
            // 
            this.comboBox_Block.AccessibleDescription = null;
            this.comboBox_Block.AccessibleName = null;
            resources.ApplyResources(this.comboBox_Block, "comboBox_Block");
            this.comboBox_Block.BackgroundImage = null;
            this.comboBox_Block.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_Block.Font = null;
            this.comboBox_Block.FormattingEnabled = true;
            this.comboBox_Block.Name = "comboBox_Block";
            this.comboBox_Block.SelectedIndexChanged += new System.EventHandler(this.comboBox_Block_SelectedIndexChanged);
            // 
            // label89
            // 
            this.label89.AccessibleDescription = null;
            this.label89.AccessibleName = null;
            resources.ApplyResources(this.label89, "label89");
            this.label89.Font = null;
            this.label89.Name = "label89";
            // 
            // D_WaveDetailsSetting
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.Controls.Add(this.groupBox107);
            this.Controls.Add(this.comboBox_InvName);
            this.Controls.Add(this.label87);
            this.Controls.Add(this.groupBox53);
            this.Font = null;
            this.Name = "D_WaveDetailsSetting";
            this.groupBox107.ResumeLayout(false);
            this.groupBox107.PerformLayout();
            this.groupBox53.ResumeLayout(false);
            this.groupBox53.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        // ファイルから設定情報を読み込む
        // return 設定できなかったらマイナス
        public Int32 InitData()
        {

            // Model and generation codes start from the stored record and are replaced if the
            // inverter handler runs.
            generationCode = waveInf.byGenerationCode;
            CONNECTINF invInfo = cnctInfo.getConnectInfo(waveInf.nInvNo);
            Int32 invIndex = 0;
            kisyuCode = waveInf.byKisyuCode;

            String[] arrayString;

            try
            {
                arrayString = API.GetConnectionInverterList();
                this.comboBox_InvName.Items.AddRange(arrayString);


                // Characters 6 to 8 of each list entry are compared with nID right-aligned in
                // three columns, e.g. ID 5 becomes "  5"; without a match the first entry is used,
                // and a short entry, a failed API call or a missing connection record throws and
                // makes the method return -1.
                for (Int32 i = 0; i < arrayString.Length; i++)
                {
                    //文字列をIDと型式に分ける
                    String invID = arrayString[i].Substring(6, 3);
                    if (String.Format("{0, 3}", invInfo.nID) == invID)
                    {
                        invIndex = i;
                    }
                }
            }
            catch
            {
                return -1;
            }

            // Setting a different index raises comboBox_InvName_SelectedIndexChanged, which
            // already reloads digiInfo and the block list; the code below rebuilds them again from
            // kisyuCode and generationCode as they then stand.
            this.comboBox_InvName.SelectedIndex = invIndex;


            // 測定モード、通常測定の場合はドライブモードの変更を行えなくする=>未搭載でも表示している
            if (traceMode == ALRIRIO.RealTimeTraceForm.TRACE_MODE.TBM)
            {
                // TBM mode locks the trigger choice, but the stored trigger is still shown by the
                // radio buttons below.
                this.groupBox107.Enabled = false;
            }
            else
            {
                this.groupBox107.Enabled = true;
            }
            // トリガ条件
            if (waveInf.byTrgEdge == EDGE_L_LEVEL)
            {
                this.radioButton_TrgLow.Checked = true;
            }
            else if (waveInf.byTrgEdge == EDGE_H_LEVEL)
            {
                this.radioButton_TrgHigh.Checked = true;
            }
            else if (waveInf.byTrgEdge == EDGE_UP)
            {
                this.radioButton_TrgUp.Checked = true;
            }
            else if (waveInf.byTrgEdge == EDGE_DOWN)
            {
                this.radioButton_TrgDown.Checked = true;
            }
            else
            {
                this.radioButton_TrgNoUse.Checked = true;
            }

            // If no source list exists for these codes, a fixed pair of codes is tried instead so
            // the block loop has data.
            digiInfo = setInfo.getDigitalSourceInfo(kisyuCode, generationCode);
            if (digiInfo == null)
            {
                //ここは通ってはいけない
                //ファイル情報取得の時にエラーとしているべき
                digiInfo = setInfo.getDigitalSourceInfo(1, 3);
            }

            // コンボボックスにブロックを反映
            comboBox_Block.Items.Clear();
            // Block names are added in list order, so a combo index equals the astDigitalBlock
            // index that SetEditData later uses.
            for (Int16 blockIndex = 0; blockIndex < digiInfo.nNumofBlock; blockIndex++)
            {
                comboBox_Block.Items.Add(digiInfo.astDigitalBlock[blockIndex].szBlockName);
            }

            // コンボボックスに項目名を反映
            if (digiInfo.nNumofBlock > 0)
            {
                // Items are listed from block 0 here; the stored item index is then applied to
                // whatever comboBox_Item holds after the block selection below, which may refill
                // it through comboBox_Block_SelectedIndexChanged.
                comboBox_Item.Items.Clear();
                // 最初のブロックのみ
                for (Int16 itemIndex = 0; itemIndex < digiInfo.astDigitalBlock[0].nNumofItem; itemIndex++)
                {
                    comboBox_Item.Items.Add(digiInfo.astDigitalBlock[0].astDigitaItem[itemIndex].szName);
                }
            }

            // コンボボックス選択位置を変更
            if (comboBox_Block.Items.Count > 0)
            {
                // A stored index at or beyond the item count falls back to 0, e.g. 3 blocks and
                // byBlock 5 selects the first block.
                ControlFunc.SelectItemSafety(comboBox_Block, (comboBox_Block.Items.Count <= waveInf.byBlock) ? 0 : waveInf.byBlock);
            }

            // コンボボックス選択位置を変更
            if (comboBox_Item.Items.Count > 0)
            {
                ControlFunc.SelectItemSafety(comboBox_Item, (comboBox_Item.Items.Count <= waveInf.byItem) ? 0 : waveInf.byItem);
            }

            // Only the inverter-list step reports failure; otherwise 0 is returned.
            return 0;
        }

        // 取り込んだデータと編集内容に差異がないか返す。
        public bool isVisible()
        {
            // True only when the record's display flag is exactly 1; the state of the controls is
            // not consulted.
            if (waveInf.bDispFlg == 1)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        // 編集内容を反映
        public void SetEditData()
        {
            // インバータ名
            char[] seps = { '[', ']' };
            // The inverter text is split on square brackets and the piece after the first '[' is
            // parsed as the inverter number, e.g. "x[ 12]y" gives " 12" and then 12; Int16.Parse
            // accepts the spaces but throws on non-numeric text, and strs[1] throws when the text
            // has no bracket.
            string[] strs = this.comboBox_InvName.Text.Split(seps);

            string temp = strs[1];
            //シミュレータなら256にする
            if (temp == "SIM")
            {
                // The simulator entry is stored as inverter number 256.
                temp = "256";
            }

            waveInf.nInvNo = Int16.Parse(temp);
            waveInf.byKisyuCode = kisyuCode;
            waveInf.byGenerationCode = generationCode;
            // The connection number comes from GetInvNumber, which splits the same text on '.' and
            // '[' and returns -1 when neither is present.
            waveInf.nConnectNo = (Int16)GetInvNumber(this.comboBox_InvName.Text);

            // ブロック
            if (this.comboBox_Block.SelectedIndex != -1)
            {
                // Combo indexes are stored as bytes, with 0 when nothing is selected, and are
                // later used directly to index astDigitalBlock and astDigitaItem.
                waveInf.byBlock = (byte)(this.comboBox_Block.SelectedIndex);
            }
            else
            {
                waveInf.byBlock = 0;
            }
            // 項目
            if (this.comboBox_Item.SelectedIndex != -1)
            {
                waveInf.byItem = (byte)(this.comboBox_Item.SelectedIndex);
            }
            else
            {
                waveInf.byItem = 0;
            }

            // トリガー条件
            if (this.radioButton_TrgLow.Checked)
            {
                waveInf.byTrgEdge = EDGE_L_LEVEL;
            }
            else if (this.radioButton_TrgHigh.Checked)
            {
                waveInf.byTrgEdge = EDGE_H_LEVEL;
            }
            else if (this.radioButton_TrgUp.Checked)
            {
                waveInf.byTrgEdge = EDGE_UP;
            }
            else if (this.radioButton_TrgDown.Checked)
            {
                waveInf.byTrgEdge = EDGE_DOWN;
            }
            else
            {
                waveInf.byTrgEdge = EDGE_NO_USE;
            }
            if (waveInf.byTrgEdge == EDGE_NO_USE)
            {
                // The trigger flag is 1 for every edge or level choice and 0 only for no trigger.
                waveInf.bTrgFlg = 0;
            }
            else
            {
                waveInf.bTrgFlg = 1;
            }

            // バイナリ変換対応
            // 6ch以降のファイルNOを取得
            // 加算値取得
            if (digiInfo == null)
            {
                // Without a source list, the channel is stored with file number, bit position and
                // name cleared.
                waveInf.byFileNo = 0;
                waveInf.byBitPosi = 0;
                waveInf.szWaveName = string.Empty;
                return;
            }
            // File number, bit position and signal name are looked up by the stored block and
            // item, so they match the combo choices only while the combos list digiInfo's entries
            // in order.
            waveInf.byFileNo = digiInfo.astDigitalBlock[(int)waveInf.byBlock].astDigitaItem[(int)waveInf.byItem].byFileNo;
            waveInf.byBitPosi = digiInfo.astDigitalBlock[(int)waveInf.byBlock].astDigitaItem[(int)waveInf.byItem].byBitPosi;
            // 信号名
            waveInf.szWaveName = digiInfo.astDigitalBlock[(int)waveInf.byBlock].astDigitaItem[(int)waveInf.byItem].szName;
        }

        private void comboBox_Block_SelectedIndexChanged(object sender, EventArgs e)
        {
            int blockIndex = this.comboBox_Block.SelectedIndex;
            if (blockIndex < 0)
            {
                // A -1 index, as when the block list is empty or cleared, is ignored so
                // astDigitalBlock is never indexed with it.
                return;
            }
            // Items are rebuilt for the new block and the first is selected, so an item index does
            // not carry over between blocks.
            comboBox_Item.Items.Clear();
            for (Int16 ItemIndex = 0; ItemIndex < digiInfo.astDigitalBlock[blockIndex].nNumofItem; ItemIndex++)
            {
                comboBox_Item.Items.Add(digiInfo.astDigitalBlock[blockIndex].astDigitaItem[ItemIndex].szName);
            }
            if (comboBox_Item.Items.Count != 0)
            {
                // ブロック変更時は、項目を先頭に戻す
                this.comboBox_Item.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// デジタル信号Ch文字列を取得
        /// </summary>
        /// <param name="ch"></param>
        /// <returns></returns>
        public static string GetChStr(int ch)
        {
            // e.g. channel 3 gives "D-Ch3".
            return "D-Ch" + ch.ToString();
        }

        /// <summary>
        /// 検出レベル文字列を取得
        /// </summary>
        /// <returns></returns>
        public static string GetTriggerHighStr()
        {
            return ALRIRIO.Properties.Resources.Str_H_Level;
        }

        /// <summary>
        /// 検出レベル文字列を取得
        /// </summary>
        /// <returns></returns>
        public static string GetTriggerLowStr()
        {
            return ALRIRIO.Properties.Resources.Str_L_Level;
        }

        /// <summary>
        /// ↑エッジトリガ文字列を取得
        /// </summary>
        /// <returns></returns>
        public static string GetTriggerHighEdgeStr()
        {
            // Used by GetCHSetting for the up-edge radio button.
            return ALRIRIO.Properties.Resources.Str_Trigger_Up;
        }

        /// <summary>
        /// ↓エッジトリガ文字列を取得
        /// </summary>
        /// <returns></returns>
        public static string GetTriggerLowEdgeStr()
        {
            // Used by GetCHSetting for the down-edge radio button.
            return ALRIRIO.Properties.Resources.Str_Trigger_Down;
        }

        /// <summary>
        /// なし
        /// </summary>
        /// <returns></returns>
        public static string GetTriggerNoUseStr()
        {
            return ALRIRIO.Properties.Resources.Str_Nouse;
        }

        /// <summary>
        /// 現在選択されているチャンネル情報を取得
        /// </summary>
        /// <param name="name">チャンネル名</param>
        /// <param name="view">表示・非表示</param>
        /// <param name="trigger">エッジトリガ</param>
        /// <param name="inv">インバータ形式</param>
        public void GetCHSetting(out string name, out string view, out string trigger, out string inv)
        {
            //チャンネル名取得
            name = "";
            // name stays empty when no item is selected; inv at the end takes characters 3 and 4
            // of the selected inverter entry and throws if no inverter is selected.
            if (comboBox_Item.SelectedIndex != -1)
            {
                name = comboBox_Item.SelectedItem.ToString();
            }

            //チャンネル表示情報取得
            if (this.waveInf.bDispFlg == 1)
            {
                // view follows the stored display flag, not any control on this form.
                view = ALRIRIO.Properties.Resources.Str_Show;
            }
            else
            {
                view = ALRIRIO.Properties.Resources.Str_Nothing;
            }

            //エッジトリガ取得
            if (radioButton_TrgLow.Checked)
            {
                trigger = GetTriggerLowStr();
            }
            else if (radioButton_TrgHigh.Checked)
            {
                trigger = GetTriggerHighStr();
            }
            else if (radioButton_TrgUp.Checked)
            {
                trigger = GetTriggerHighEdgeStr();
            }
            else if (radioButton_TrgDown.Checked)
            {
                trigger = GetTriggerLowEdgeStr();
            }
            else
            {
                trigger = GetTriggerNoUseStr();
            }

            //インバータ形式取得
            inv = comboBox_InvName.SelectedItem.ToString().Substring(3, 2);
        }

        /// <summary>
        /// トリガ選択有り無しの活性化を制御する
        /// </summary>
        /// <param name="enable">有効無効</param>
        public void EnableTrgSetting(bool enable)
        {
            // Only disabling has an effect, resetting the trigger to no trigger; passing true
            // leaves the current choice and the group's Enabled state unchanged.
            if (enable == false)
            {
                //トリガを無効にする場合はトリガを未使用にする
                this.radioButton_TrgNoUse.Checked = true;
            }
        }

        /// <summary>
        /// インバータ形式変更イベント
        /// </summary>
        /// <param name="sender">イベント送信元のオブジェクト</param>
        /// <param name="e">イベント情報</param>
        private void comboBox_InvName_SelectedIndexChanged(object sender, EventArgs e)
        {
            //カーソル変更(待機中)
            Cursor.Current = Cursors.WaitCursor;

            //インバータ番号取得
            int invNum = GetInvNumber(comboBox_InvName.Text);
            // Text without a '.' or '[' gives -1, and the lists are left as they were.
            if (invNum == -1)
            {
                //カーソル変更(通常時)
                Cursor.Current = Cursors.Default;
                return;
            }

            //インバータ形式取得
            CONNECTINF conInfo = null;
            try
            {

                char[] seps = { '[', ']' };
                // Same bracket parsing as SetEditData with SIM mapped to 256; a missing bracket, a
                // parse failure or a failing lookup is caught and reported with the inverter
                // number.
                string[] strs = this.comboBox_InvName.Text.Split(seps);

                string temp = strs[1];
                //シミュレータなら256にする（シミュレータの場合はもともと256が入っている）
                if (temp == "SIM")
                {
                    temp = "256";
                }

                conInfo = cnctInfo.getConnectInfo(Int32.Parse(temp));

            }
            catch
            {
                //例外発生。本来起きてはならないエラー
                string message = string.Format(ALRIRIO.Properties.Resources.WarnMsg_InvAccessFailure, invNum);
                Common.dispError(message);
                return;
            }

            //機種コード代入
            kisyuCode = conInfo.byKisyuCode;
            // The new model and generation codes replace the stored ones, and SetEditData later
            // writes them to the record.
            generationCode = conInfo.byGenerationCode;

            //デジタルソースファイル情報取得
            digiInfo = setInfo.getDigitalSourceInfo(conInfo.byKisyuCode, conInfo.byGenerationCode);

            // コンボボックスにブロックを反映
            comboBox_Block.Items.Clear();
            // Both lists are cleared first, so with no source list for this model they stay empty.
            comboBox_Item.Items.Clear();

            if (digiInfo == null)
            {

            }
            else
            {
                for (Int16 blockIndex = 0; blockIndex < digiInfo.nNumofBlock; blockIndex++)
                {
                    comboBox_Block.Items.Add(digiInfo.astDigitalBlock[blockIndex].szBlockName);
                }

                // コンボボックス選択位置を変更
                if (comboBox_Block.Items.Count > 0)
                {
                    // The stored block index is reused for the new model when it is in range,
                    // otherwise the first block; comboBox_Item stays empty unless that selection
                    // raises comboBox_Block_SelectedIndexChanged, which refills it.
                    ControlFunc.SelectItemSafety(comboBox_Block, (comboBox_Block.Items.Count <= waveInf.byBlock) ? 0 : waveInf.byBlock);
                }
            }

            //カーソル変更(通常時)
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// 選択インバータのインバータ番号取得
        /// </summary>
        /// <returns>インバータ番号</returns>
        private int GetInvNumber(string data)
        {
            int invNum = 0;
            char[] serpNums = { '.', '[' };
            // Splits on '.' and '[' and parses the piece after the first separator, e.g. "A.5"
            // gives 5; text with neither character gives -1, and a non-numeric piece makes
            // int.Parse throw.
            string[] seps = data.Split(serpNums);
            if (seps.Length < 2)
            {
                return -1;
            }
            invNum = int.Parse(seps[1]);
            return invNum;
        }

        /// <summary>
        /// インバータ選択切替
        /// </summary>
        public void SetInvIndex(int index)
        {
            // Assigning a different index raises comboBox_InvName_SelectedIndexChanged, which
            // reloads the block list for that inverter.
            comboBox_InvName.SelectedIndex = index;
        }

    }
    #endregion
}
