/*
 * Shows a dialog with a question icon where the caller first fills the inverter combo box,
 * optionally preselects an entry, and then shows the form. Afterwards the caller reads which of
 * three buttons closed it and which inverter is chosen. Fill the list before calling SetInvNum,
 * because selection is skipped while the list is empty.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace AlmeTo
{
    public partial class Dialog_FileOrTouch : Form
    {
        /// <summary>
        /// ボタンの押下状態を取得するプロパティ
        /// </summary>
        public byte ButtonState
        {
            // 0 means New, 1 means File and 2 means Touch. The constructor starts it at 0, so a
            // form closed any other way reads the same as New.
            get { return this.buttonState; }
        }

        /// <summary>
        /// 選択されているインバータ名を取得
        /// </summary>
        public string ComboBox_INV_Target
        {
            // Needs a selection: with none, SelectedItem is null and ToString cannot be called on
            // it.
            get { return this.comboBox_INV_Target.SelectedItem.ToString(); }
        }

        /// <summary>
        /// comboBox_INV_Targetで選択されているindexを取得
        /// </summary>
        public int ComboBox_INV_Target_index
        {
            // Returns -1 when no item is selected.
            get { return this.comboBox_INV_Target.SelectedIndex; }
        }

        /// <summary>
        /// ダイアログ生成時の処理
        /// </summary>
        public Dialog_FileOrTouch()
        {
            InitializeComponent();

            // フォームの境界線をダイアログスタイルのみに固定
            this.FormBorderStyle = FormBorderStyle.FixedSingle;

            // アイコンを設定
            this.Icon_imgBox.Image = SystemIcons.Question.ToBitmap();

            this.buttonState = 0;
        }

        /// <summary>
        /// 対象インバータの設定
        /// </summary>
        /// <param name="targetName">対象インバータ名</param>
        public void SetInvTarget(string targetName)
        {
            int cnt = 0;
            // Pieces are not trimmed and the list is not cleared first, so "A, B" appends "A" and
            // " B" after any existing items.
            string[] strtmp = targetName.Split(',');
           
            while(cnt < strtmp.Length) {
                this.comboBox_INV_Target.Items.Add(strtmp[cnt]);
                cnt++;
            }
        }

        /// <summary>
        /// 対象インバータの設定
        /// </summary>
        /// <param name="list">インバータ名リスト</param>
        public void SetTargetInverterList(string[] list)
        {
            // Also appends to the items already in the list.
            this.comboBox_INV_Target.Items.AddRange(list);
        }

        /// <summary>
        /// インバータ番号を選択する
        /// </summary>
        /// <param name="num">インバータ番号</param>
        public void SetInvNum(int num)
        {
            if (this.comboBox_INV_Target.Items.Count == 0) {
                // 何もしない
            } else{
                // num must lie between -1 and Items.Count - 1, or the combo box throws.
                this.comboBox_INV_Target.SelectedIndex = num;
            }
        }

        /// <summary>
        /// Newボタンが押された際の処理
        /// </summary>
        private void button_New_Click(object sender, EventArgs e)
        {
            this.buttonState = 0;
            this.Close();
        }

        /// <summary>
        /// Fileボタンが押された際の処理
        /// </summary>
        private void button_File_Click(object sender, EventArgs e)
        {
            this.buttonState = 1;
            this.Close();
        }

        /// <summary>
        /// Touchボタンが押された際の処理
        /// </summary>
        private void button_Touch_Click(object sender, EventArgs e)
        {
            this.buttonState = 2;
            this.Close();
        }

        // ------ 以下編集不要 ------ //
        #region 編集不要

        /// <summary>
        /// ボタンの押下状態
        /// </summary>
        private byte buttonState;
        #endregion
    }
}
