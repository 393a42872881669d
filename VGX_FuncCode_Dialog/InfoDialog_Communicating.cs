/*
 * Polls a device every second while it runs an automatic setup, shows its progress text, and
 * records how the wait ended. On each tick of a UI-thread Windows Forms timer, GetInvStatus reads
 * function codes through PrdAdaptor. Bit 11 of M14 signals an abnormal stop, with M16 giving an
 * alarm code, and k80 gives the progress value, where 0 means done. A failed read, an alarm or
 * completion closes the dialog. Afterwards the caller reads GetExitCase and GetAlmCode; a close
 * through the Cancel button or the close box leaves the default DISP_CANCEL.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using ALRIRIO.Class;

namespace VGX_FuncCode_Dialog
{
    /// <summary>
    /// 自動設定中の状態をINVから取得して表示するダイアログ
    /// </summary>
    public class InfoDialog_Communicating : Form
    {
        /// <summary>
        /// Within this dialog, only FINISH, DISP_CANCEL, ALARM and EXP are ever assigned.
        /// </summary>
        public enum ATT_EXIT_STATUS
        {
            FINISH,
            DISP_CANCEL,
            TP_STOP,
            ABNORMALITY,
            ALARM,
            BX,
            TIMEOUT,
            EXP
        };

        private const int STATUS_MAX = 100;
        private readonly short selectKyoku;
        private readonly ushort selectTun;
        private readonly AutoTuningInfo autoInfo;

        /// <summary>
        /// Stays null unless an abnormal stop came with a non-zero M16 value.
        /// </summary>
        private string almCode = null;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label label_1;
        private System.Windows.Forms.Button button_Cancel;
        private System.Windows.Forms.Label label_Progress;
        private System.Windows.Forms.Timer timer_Status;
        private System.Windows.Forms.ProgressBar progressBar_Status;
        private System.Windows.Forms.Label label_PerStatus;

        /// <summary>
        /// Stays DISP_CANCEL unless a status read sets another value.
        /// </summary>
        private ATT_EXIT_STATUS exitCase = ATT_EXIT_STATUS.DISP_CANCEL;  // ダイアログキャンセル

        /// <summary>
        /// Hidden so that the dialog is always built with a station number, selection and setup
        /// data.
        /// </summary>
        private InfoDialog_Communicating()
        {
        }
        // =========================================================
        // 関数名  ： InfoDialog_Communicating
        // 処理概要： コンストラクタ<br>
        //            初期化処理・データ格納する
        // 引数　　： kyoku 局番号
        //            select 選択されたセット
        //            info 自動設定データ  
        // 戻り値　： (なし)
        // =========================================================
        public InfoDialog_Communicating(short kyoku, ushort select, AutoTuningInfo info)
        {
            InitializeComponent();
            FormBorderStyle = FormBorderStyle.FixedSingle;

            selectKyoku = kyoku;
            selectTun = select;
            autoInfo = info;

            // プログレスバーを見えなくする
             progressBar_Status.Visible = false;

            // ラベルをクリアする
             SetLabel("");

            // 1秒ごとに通信状態を調べる
            timer_Status.Interval = 1000;
            // Polling starts in the constructor, so the first check runs about one second after
            // construction.
            timer_Status.Start();
        }
        
        // =========================================================
        // 関数名  ： SetLabel
        // 処理概要： 自動設定中の状態文字列設定
        // 引数　　： inv_str 状態文字列
        // 戻り値　： (なし)
        // =========================================================
        public void SetLabel(string inv_str)
        {
            label_Progress.Text = inv_str;
        }
        // =========================================================
        // 関数名  ： button_Cancel_Click
        // 処理概要： 　キャンセルボタン
        // =========================================================
        private void button_Cancel_Click(object sender, EventArgs e)
        {
            // The timer is stopped before closing so that no further read runs while the dialog
            // closes.
            timer_Status.Stop();
            exitCase = ATT_EXIT_STATUS.DISP_CANCEL;  // ダイアログキャンセル
            Close();
        }
        // =========================================================
        // 関数名  ： InfoDialog_Communicating_FormClosing
        // 処理概要： ダイアログ閉じるとき
        // =========================================================
        private void InfoDialog_Communicating_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Covers every other way of closing, such as the close box, so that polling never
            // outlives the form.
            timer_Status.Stop();
        }
        // =========================================================
        // 関数名  ： timer_Status_Tick
        // 処理概要： 1秒ごとに通信状態を調べる
        // =========================================================
        private void timer_Status_Tick(object sender, EventArgs e)
        {
            // The timer is stopped before the read and restarted only at the end. The next
            // one-second wait therefore starts after this check finishes, and every path that
            // closes the dialog leaves the timer stopped.
            timer_Status.Stop();

            bool ret = GetInvStatus();

            if (ret == false)
            {
                // The false result means exitCase was already set to EXP or ALARM, which the
                // caller then reads.
                Close();
                return;
            }

            if (exitCase == ATT_EXIT_STATUS.FINISH)
            {
                Close();
                return;
            }

            timer_Status.Start();
        }

        // =========================================================
        // 関数名  ： GetInvStatus
        // 処理概要： 自動設定完了の状態かどうを取得
        // 引数　　： (なし)
        // 戻り値　： true 正常取得 / false 
        // =========================================================
        private bool GetInvStatus()
        {
            ushort ret = 0;
            ushort invData = 0;

            // 自動設定中Ｍ１４
            try
            {
                invData = PrdAdaptor.ReadFuncCode(selectKyoku, "M14");
                // Extracts bit 11. For example, 0x0800 gives 1 (abnormal stop), while 0x0400 gives
                // 0.
                ret = (ushort)((invData >> 11) & 0x0001);
            }
            catch
            {
                exitCase = ATT_EXIT_STATUS.EXP;  // ダイアログ表示異常
                return false;
            }

            // 自動設定中に異常検知した場合のアラーム検知
            ushort alarm;
            if (ret == 1)
            {
                // Cleared before the read, so a zero M16 leaves no alarm code from an earlier
                // poll.
                almCode = null;
                try
                {
                    alarm = PrdAdaptor.ReadFuncCode(selectKyoku, "M16");
                    if (alarm != 0)
                    {
                        almCode = autoInfo.ConvertAlarmValue( alarm );
                    } // if (alarm != 0)
                }
                catch
                {
                    exitCase = ATT_EXIT_STATUS.EXP;  // ダイアログ表示異常
                    return false;
                }
            }
            

            // 自動設定異常
            if (ret != 0)
            {
                // Reached whenever bit 11 was set, even when M16 held no alarm code.
                exitCase = ATT_EXIT_STATUS.ALARM;  // アラーム検知
                return false;
            }

            // 自動設定完了かどうか
            ushort per_dat = 0;
            per_dat = PrdAdaptor.ReadFuncCode(selectKyoku, "k80");
            // A k80 value of 0 means the setup is complete; the tick handler then closes the
            // dialog.
            if (per_dat == 0)
            {
                //  自動調整完了
                timer_Status.Stop();
                exitCase = ATT_EXIT_STATUS.FINISH;  // 完了
                  return true;
            }


            // さもなくば、中段に状態書くよ
            SetLabel(autoInfo.ConvertPresentToString(per_dat));

            return true;
        }
        
        // =========================================================
        // 関数名  ： GetInvFuncCodeValue
        // 処理概要： インバータファンクションコードの値を取得する
        // 引数　　： 
        //          fc ファンクションコードのラベル
        //          format  フォーマット区分
        // 戻り値　： データ文字列（取得失敗・データ変換失敗した場合はnull）
        // =========================================================
        private string GetInvFuncCodeValue( string fc , ushort format)
        {
            ushort data = 0;
            // An empty code skips the device read, so a formatted 0 is returned.
            if( fc != "")
            {
                try
                {
                    data = PrdAdaptor.ReadFuncCode( selectKyoku, fc );
                }
                catch
                {
                    // A failed read returns null rather than a formatted value.
                    return null;
                }
            }

            // ファンクションコードの値を指定したフォーマットの文字列にして返す
            return autoInfo.ToDataFormatString(data, format);
        }
        // =========================================================
        // 関数名  ： GetExitCase
        // 処理概要： ダイアログ終了時の状態を返す
        // 引数　　： (なし)
        // 戻り値　： 状態
        // =========================================================
        public ATT_EXIT_STATUS GetExitCase()
        {
            return exitCase;
        }
        // =========================================================
        // 関数名  ： GetAlmCode
        // 処理概要： 検知したアラームコードを返す
        // 引数　　： (なし)
        // 戻り値　： アラームコード
        // =========================================================
        public string GetAlmCode()
        {
            return almCode;
        }
        private void label_Progress_Click(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// Altキー無効
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void InfoDialog_Communicating_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Alt == true)
            {
                // Marks every key event with Alt held as handled at the form.
                e.Handled = true;
            }
        }
        /// <summary>
        /// 使用中のリソースを破棄する
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // components holds the status timer, so disposing it also releases polling.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// コンポーネントの初期化
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(InfoDialog_Communicating));
            this.label_1 = new System.Windows.Forms.Label();
            this.button_Cancel = new System.Windows.Forms.Button();
            this.label_Progress = new System.Windows.Forms.Label();
            this.timer_Status = new System.Windows.Forms.Timer(this.components);
            this.progressBar_Status = new System.Windows.Forms.ProgressBar();
            this.label_PerStatus = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // label_1
            // 
            this.label_1.AccessibleDescription = null;
            this.label_1.AccessibleName = null;
            resources.ApplyResources(this.label_1, "label_1");
            this.label_1.Font = null;
            this.label_1.Name = "label_1";
            // 
            // button_Cancel
            // 
            this.button_Cancel.AccessibleDescription = null;
            this.button_Cancel.AccessibleName = null;
            resources.ApplyResources(this.button_Cancel, "button_Cancel");
            this.button_Cancel.BackgroundImage = null;
            this.button_Cancel.Font = null;
            this.button_Cancel.Name = "button_Cancel";
            this.button_Cancel.UseVisualStyleBackColor = true;
            this.button_Cancel.Click += new System.EventHandler(this.button_Cancel_Click);
            // 
            // label_Progress
            // 
            this.label_Progress.AccessibleDescription = null;
            this.label_Progress.AccessibleName = null;
            resources.ApplyResources(this.label_Progress, "label_Progress");
            this.label_Progress.Font = null;
            this.label_Progress.Name = "label_Progress";
            this.label_Progress.Click += new System.EventHandler(this.label_Progress_Click);
            // 
            // timer_Status
            // 
            this.timer_Status.Tick += new System.EventHandler(this.timer_Status_Tick);
            // 
            // progressBar_Status
            // 
            this.progressBar_Status.AccessibleDescription = null;
            this.progressBar_Status.AccessibleName = null;
            resources.ApplyResources(this.progressBar_Status, "progressBar_Status");
            this.progressBar_Status.BackgroundImage = null;
            this.progressBar_Status.Font = null;
            this.progressBar_Status.Name = "progressBar_Status";
            // 
            // label_PerStatus
            // 
            this.label_PerStatus.AccessibleDescription = null;
            this.label_PerStatus.AccessibleName = null;
            resources.ApplyResources(this.label_PerStatus, "label_PerStatus");
            this.label_PerStatus.Font = null;
            this.label_PerStatus.Name = "label_PerStatus";
            // 
            // InfoDialog_Communicating
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.Controls.Add(this.label_PerStatus);
            this.Controls.Add(this.progressBar_Status);
            this.Controls.Add(this.label_Progress);
            this.Controls.Add(this.button_Cancel);
            this.Controls.Add(this.label_1);
            this.Font = null;
            this.Icon = null;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "InfoDialog_Communicating";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.InfoDialog_Communicating_FormClosing);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.InfoDialog_Communicating_KeyDown);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
