/*
 * Shows a dialog with three exits and reports the user's choice through CmpFlg: 0 from button_Inv,
 * 1 from button_File and 2 from button_Close or any other way of closing. Both constructors set
 * button_Inv's caption from TPFlg and preset the result to 2. The caller therefore reads CmpFlg
 * after the form closes and always gets one of these three values. The longer constructor also
 * seeds the three check boxes, which callers read back through the IsChecked properties. It shows
 * the hardware-adjustment box only when stateSecretDecode is nonzero.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace AlmeTo
{
    public partial class Dialog_Comp : Form
    {
        //-------------------------------------------------
        // フィールド
        //-------------------------------------------------
        byte cmpFlg;            // 比較対象のタイプを示すフラグ

        //-----------------------------------------------------------------------------
        // ゲッタ・セッタ
        //-----------------------------------------------------------------------------
        public byte CmpFlg
        {
            // Callers can only read this value. Only the constructors and the three click handlers
            // write it, so it is always 0, 1 or 2.
            get { return cmpFlg; }
        }
        //-----------------------------------------------------------------------------
        /// <summary>
        /// 比較対象(INVorTP)チェックボックスチェック状態をセットする
        /// </summary>
        /// <value>比較対象(INVorTP)チェックボックスチェック状態</value>
        /// <returns>比較対象(INVorTP)チェックボックスチェック状態</returns>
        public bool IsCheckedReadOnly
        {
            // There is no backing field: each of the three IsChecked properties reads and writes
            // its check box directly. The value is whatever the box holds at the moment it is
            // read.
            get
            {
                return checkBox_ReadOnly.Checked;
            }
            set
            {
                checkBox_ReadOnly.Checked = value;
            }
        }

        //-----------------------------------------------------------------------------
        /// <summary>
        /// 通信コード(比較用)(INVorTP)チェックボックスチェック状態をセットする
        /// </summary>
        /// <value>通信コード(比較用)(INVorTP)チェックボックスチェック状態</value>
        /// <returns>チェック判定</returns>
        public bool IsCheckedCommCode
        {
            get
            {
                return checkBox_CommCode.Checked;
            }
            set
            {
                checkBox_CommCode.Checked = value;
            }
        }
        //-----------------------------------------------------------------------------
        /// <summary>
        /// 比較確認時のON/OFF切り替えによる制御チェック状態をセットする
        /// </summary>
        /// <value>チェック状態</value>
        /// <returns>チェック判定</returns>
        public bool IsCheckedHWAdjustment
        {
            get
            {
                return checkBox_HWAdjustment.Checked;
            }
            set
            {
                checkBox_HWAdjustment.Checked = value;
            }
        }

        //-----------------------------------------------------------------------------
        // 実装
        //-----------------------------------------------------------------------------
        /// <summary>
        /// 確認ダイアログを表示する(INV・TPセット項目比較)
        /// </summary>
        /// <param name="tmpDgv">確認表示のDataGridView</param>
        /// <param name="TPFlg">TPセット項目確認用				TPFlg=1	Button_Invの表示を変更する(TPセットを比較)</param>
        public Dialog_Comp(DataGridView tmpDgv, int TPFlg)
        {
            // This must run first because it creates the controls; the property setters and the
            // caption and icon assignments below would otherwise hit null controls.
            InitializeComponent();

            // アイコンセット
            Icon_imgBox.Image = SystemIcons.Information.ToBitmap();

            // Only exactly 0 selects the INV caption; any other TPFlg value, not just 1, selects
            // the TP caption.
            if (TPFlg == 0)
            {// INVセット用のboxの場合
                button_Inv.Text = ALRIRIO.Properties.Resources.Str_INVComp;
            }
            else
            {// TPセット用のboxの場合
                button_Inv.Text = ALRIRIO.Properties.Resources.Str_TPComp;
            }

            // Preset to 2 so that closing the form without clicking any of the three buttons, for
            // example from the title bar, still reports the cancel result.
            cmpFlg = 2;		// 目視確認のみでキャンセル
        }

        /// <summary>
        /// 確認ダイアログを表示する(INV・TPセット項目比較)
        /// </summary>
        /// <param name="TPFlg">TPセット項目確認用				TPFlg=1	Button_Invの表示を変更する(TPセットを比較)</param>
        public Dialog_Comp(DataGridView tmpDgv, int TPFlg, bool isCheckedReadOnly, bool isCheckedCommunicationCode, bool isCheckedHWAdjustment, int stateSecretDecode)
        {
            // This must come before the IsChecked setters, because they write straight into check
            // boxes that are created here.
            InitializeComponent();

            // 各チェックボックスにチェック状態をセット
            this.IsCheckedReadOnly = isCheckedReadOnly;
            this.IsCheckedCommCode = isCheckedCommunicationCode;
            this.IsCheckedHWAdjustment = isCheckedHWAdjustment;

            // アイコンセット
            Icon_imgBox.Image = SystemIcons.Information.ToBitmap();

            if (TPFlg == 0)
            {// INVセット用のboxの場合
                button_Inv.Text = ALRIRIO.Properties.Resources.Str_INVComp;
            }
            else
            {// TPセット用のboxの場合
                button_Inv.Text = ALRIRIO.Properties.Resources.Str_TPComp;
            }

            // 電子インバータ糧D・SG18未満以外かの判定
            if (stateSecretDecode == 0)
            {	// 上記を満たさない場合				比較確認時のON/OFF切り替えによる制御チェックボックスを非表示とする
                // Only exactly 0 hides the box; any other value, including a negative one, falls
                // to the branch that shows it.
                checkBox_HWAdjustment.Visible = false;
            }
            else
            {	// 上記を満たす場合					比較確認時のON/OFF切り替えによる制御チェックボックスを表示する
                checkBox_HWAdjustment.Visible = true;
            }

            // As in the shorter constructor, 2 stays the result unless one of the buttons
            // overwrites it before the form closes.
            cmpFlg = 2;		// 目視確認のみでキャンセル
        }

        //-----------------------------------------------------------------------------
        // イベント
        //-----------------------------------------------------------------------------
        /// <summary>
        /// 「戻して、通信を開始」ボタンクリック時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button_Inv_Click(object sender, EventArgs e)
        {
            // Setting the flag before Close matters, because the caller may read CmpFlg as soon as
            // the form closes.
            cmpFlg = 0;	// 比較対象のタイプを示すフラグに0を代入
            this.Close();
        }

        /// <summary>
        /// 「ファイルに出力」ボタンクリック時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button_File_Click(object sender, EventArgs e)
        {
            // Value 1 matches CustomizableLogicDef.CompareTargets.File, just as 0 from button_Inv
            // matches Inverter.
            cmpFlg = 1;	// 比較対象のタイプを示すフラグに1を代入
            this.Close();
        }

        /// <summary>
        /// 閉じるボタンクリック時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button_Close_Click(object sender, EventArgs e)
        {
            // button_Close is also the form's CancelButton, so pressing Esc clicks it and ends
            // here with the same result of 2.
            cmpFlg = 2;	// 比較対象のタイプを示すフラグに2を代入
            this.Close();
        }

    }
}
