/*
 * Shows a progress dialog for a read transfer and keeps it in step with a shared function-code
 * collection and the shared Singleton flags. A 30 ms System.Timers.Timer, started on Load, polls
 * the collection on a worker thread and writes the total and finished counts through two
 * caller-supplied int pointers. It then marshals progress, label and close updates to the UI
 * thread with Invoke. Singleton.Flg drives closing: the Cancel button sets it to 2 once every item
 * is finished, and the next tick resets it to 0 and runs EndDialog, which sets it to 3 and
 * disposes the form. A mid-transfer cancel instead sets NCancelFlg and passes a user-cancel code
 * to the collection.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;
using ALRIRIO.Class;
using ALRIRIO.Properties; 


namespace AlmeTo
{
    public class InfoDialog_CommRead : Form
    {
        /// <summary>
        /// Code passed to setUserCancelFlg when the user cancels before every item is finished.
        /// </summary>
        private const int SRV_PRD_RET_ERR_USER_CANCEL = -31;
        private bool cancelFlg; //キャンセルボタンによる中断か
        private bool endFlg;    //処理が完了している
        /// <summary>
        /// Points at memory the caller owns; each tick overwrites it, so it must stay valid until
        /// the timer stops.
        /// </summary>
        unsafe private int* pnSumOfAccecDat; //全データ数
        unsafe private int* pnSumOfEndDat;   //処理終了済みデータ数
        //デリゲートを定義
        private delegate void SetValueDelegate();
        /// <summary>
        /// These delegates let the timer thread run the matching UI methods through Invoke.
        /// </summary>
        private delegate void EndDialogDelegate();
        private delegate void CancelLabelTextSetDelegate();
        private delegate void EndLabelTextSetDelegate();

        // タイマーの定義
        private System.Timers.Timer Timer;

        // ファンクションコードの通信データ
        private WrapFuncCodeCollection funcCodeCollection;

        private System.ComponentModel.IContainer components;
        public System.Windows.Forms.Label Label1;
        public System.Windows.Forms.Button button_Cancel;
        public System.Windows.Forms.ProgressBar progressBar_Comm;
        private System.Windows.Forms.Timer CommTimer;

        //プログレスバー表示

        /// <summary>
        /// プログレスバーの値
        /// </summary>
        public int Value
        {
            // Forwards to the progress bar; SetValue clamps only at 100, so Maximum must stay at
            // least 100 or the assignment there is rejected.
            get { return this.progressBar_Comm.Value; }

            set { this.progressBar_Comm.Value = value; }
        }
        /// <summary>
        /// プログレスバーの最小値
        /// </summary>
        public int Minimum
        {
            get { return this.progressBar_Comm.Minimum; }

            set { this.progressBar_Comm.Minimum = value; }
        }
        /// <summary>
        /// プログレスバーの最大値
        /// </summary>
        public int Maximum
        {
            get { return this.progressBar_Comm.Maximum; }

            set { this.progressBar_Comm.Maximum = value; }
        }
        /// <summary>
        /// ダイアログを閉じる
        /// </summary>
        private void EndDialog()
        {
            // Set before the form is disposed so that the closing handler lets this close through.
            endFlg = true;
            Singleton cSingleton = Singleton.Instance;
            // MyClock has just set Flg to 0; 3 marks that the dialog has ended.
            cSingleton.Flg = 3;

            //タイマー処理終了
            this.Timer.Dispose();

            // ダイアログ終了:変更無し
            this.DialogResult = DialogResult.Cancel; // Mono enables the owners again only when the modal dialog closes
            // Disposing the form closes it, and the closing handler lets the close through because
            // endFlg is already true.
            base.Dispose();
        }
        //キャンセルされたことをDialogに示す
        private void CancelLabelTextSet()
        {
            Label1.Text = Resources.Str_CommCancel;
            button_Cancel.Enabled = (false);
            // Keeps the cancelled state set so that each later tick shows the cancel text again.
            cancelFlg = (true);
        }
        //終了したことをDialogに示す
        private void EndLabelTextSet()
        {
            Label1.Text = Resources.Str_CommEnd;
            // From now on, a click on this button takes the finished branch in button_Cancel_Click
            // and sets Flg to 2.
            button_Cancel.Text = Resources.Str_ButtonClose;
        }
        /// <summary>
        /// The caller keeps ownership of tmpAcc and tmpEnd; TPFlg 0 selects Str_InvRead and any
        /// other value selects Str_TPRead.
        /// </summary>
        public unsafe InfoDialog_CommRead(byte flg, int* tmpAcc, int* tmpEnd, WrapFuncCodeCollection funcCollection, int TPFlg)
        {
            InitializeComponent();
            //フラグとデータ数の参照先を初期化
            cancelFlg = false;
            pnSumOfAccecDat = tmpAcc;
            pnSumOfEndDat = tmpEnd;
            endFlg = false;
            funcCodeCollection = funcCollection;
            if (TPFlg == 0)
            {
                Label1.Text = Resources.Str_InvRead;
            }
            else
            {
                Label1.Text = Resources.Str_TPRead;
            }
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            //各コンポーネントを設定
            this.Load += new EventHandler(this.InfoDialog_Comm_Load);
            this.FormClosing += new FormClosingEventHandler(this.InfoDialog_Comm_FormClosing);
        }
        /// <summary>
        /// キャンセルボタン、×押下時のみ処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void InfoDialog_Comm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Once EndDialog has run, the switch gets CloseReason.None, matches no case, and the
            // close always proceeds. Before that, only a user close is checked; closes for other
            // reasons are not blocked.
            switch (endFlg ? CloseReason.None : e.CloseReason)
            {
                case CloseReason.UserClosing:
                    {
                        Singleton cSingleton = Singleton.Instance;
                        if (cSingleton.Flg != 2)
                        {
                            // Blocks closing by the window's close box until the transfer has been
                            // ended through Flg 2.
                            e.Cancel = true;                                    // ダイアログ終了:変更無し
                        }
                        else
                        {
                            if (cSingleton.Flg == 2)
                            {                      // ダイアログ終了
                                return;
                            }
                            else
                            {
                                e.Cancel = true;
                            }
                        }
                    }
                    break;
            }
        }


        /// <summary>
        /// タイマーの定義
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void InfoDialog_Comm_Load(Object sender, EventArgs e)
        {
            //タイマーを作成
            Timer = new System.Timers.Timer();
            //タイムアップ時に実行するメソッドを登録
            Timer.Elapsed += new System.Timers.ElapsedEventHandler(MyClock);
            //Intervalプロパティ  -  発生させたい時間間隔（30ms）
            Timer.Interval = 30;
            //AutoResetプロパティ -  trueにするとタイムアップが繰り返し発生
            Timer.AutoReset = true;
            //ここでタイマー開始
            Timer.Enabled = true;
        }

        /// <summary>
        /// プログレスバーの値を設定
        /// </summary>
        unsafe private void SetValue()
        {
            // The percentage is finished × (100 / total), truncated and clamped to 100. For
            // example, a total of 8 with 3 finished gives 12.5 × 3 = 37.5, so the bar shows 37.
            // While nothing is finished, the bar is left unchanged.
            double sum = *pnSumOfEndDat;
            double tmp = 0;
            int msg = 0;

            if (*pnSumOfEndDat != 0)
            {
                if (*pnSumOfAccecDat != 0)
                {
                    // Dividing by the total is safe here only because the check above rejects a
                    // total of zero.
                    tmp = ((float)100) / (*pnSumOfAccecDat);
                    msg = (int)(tmp * sum);
                    if (100 < msg)
                    {
                        msg = 100;
                    }
                    progressBar_Comm.Value = (msg);
                }
            }

        }
        /// <summary>
        ///  タイマー処理
        ///  通信データ数を更新し、通信終了・キャンセル時はダイアログに反映する
        /// </summary>
        unsafe private void MyClock(Object sender, EventArgs e)
        {
            if (this != null)
            {
                Singleton cSingleton = Singleton.Instance;

                // Counts are refreshed only while the dialog has not been told to close.
                if (cSingleton.Flg != 2)
                {
                    //通信データ数を更新
                    *pnSumOfAccecDat = this.funcCodeCollection.getSizeAllCommData();
                    *pnSumOfEndDat = this.funcCodeCollection.getSizeEndCommData();
                    if (*pnSumOfAccecDat != 0)
                    {
                        //InvokeRequireにてフラグが立っている場合はInvokeそれ以外は直接実行
                        if (this.InvokeRequired)
                        {
                            this.Invoke(new SetValueDelegate(SetValue));
                        }
                        else
                        {
                            SetValue();
                        }
                    }

                }
                // 通信終了
                if (cSingleton.Flg == 2)
                {
                    //タイマーを停止
                    Timer.Enabled = false;
                    // The timer is stopped before the dialog ends so that later ticks do not keep
                    // driving a disposed form.
                    Timer.Stop();
                    //ダイアログ終了
                    cSingleton.Flg = 0;
                    //InvokeRequireにてフラグが立っている場合はInvokeそれ以外は直接実行
                    if (this.InvokeRequired)
                    {
                        this.Invoke(new EndDialogDelegate(EndDialog));
                    }
                    else
                    {
                        EndDialog();
                    }

                }
                // When the finished count reaches the total, the button becomes a close button.
                // The endFlg check skips this after EndDialog has disposed the form in the same
                // tick.
                if ((*pnSumOfAccecDat != 0) && (*pnSumOfAccecDat <= *pnSumOfEndDat))
                {
                    if (endFlg == false)
                    {
                        if (this.InvokeRequired)
                        {
                            this.Invoke(new EndLabelTextSetDelegate(EndLabelTextSet));
                        }
                        else
                        {
                            EndLabelTextSet();
                        }
                    }
                }
                // Reapplied on every tick after a cancel, not only once.
                if (cancelFlg == true)
                {
                    if (this.InvokeRequired)
                    {
                        this.Invoke(new CancelLabelTextSetDelegate(CancelLabelTextSet));
                    }
                    else
                    {
                        CancelLabelTextSet();
                    }
                }
            }

        }
        /// <summary>
        /// キャンセルボタン押下
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        unsafe private void button_Cancel_Click(object sender, EventArgs e)
        {
            Singleton cSingleton = Singleton.Instance;
            // If the transfer is complete, asks the timer to close the dialog. Otherwise the click
            // cancels only if progress is above 0 and no cancel is already pending, so a click
            // before any progress does nothing.
            if ((*pnSumOfAccecDat <= *pnSumOfEndDat) && (0 < *pnSumOfAccecDat))
            {
                cSingleton.Flg = 2;
            }
            else
            {
                //キャンセルボタンのための処理
                if ((cSingleton.NCancelFlg == 0) && (0 < progressBar_Comm.Value))
                {
                    // Marks a cancel as pending in the shared singleton, which blocks a second
                    // cancel from this button.
                    cSingleton.NCancelFlg = 10;
                    cancelFlg = true;
                    button_Cancel.Enabled = (false);
                    this.funcCodeCollection.setUserCancelFlg(SRV_PRD_RET_ERR_USER_CANCEL);
                }
            }
        }

        /// <summary>
        /// disposeメソッドをオーバーライド
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components holds only the designer timer; the polling timer is disposed in
            // EndDialog.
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(InfoDialog_CommRead));
            this.Label1 = new System.Windows.Forms.Label();
            this.button_Cancel = new System.Windows.Forms.Button();
            this.progressBar_Comm = new System.Windows.Forms.ProgressBar();
            this.CommTimer = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // Label1
            // 
            this.Label1.AccessibleDescription = null;
            this.Label1.AccessibleName = null;
            resources.ApplyResources(this.Label1, "Label1");
            this.Label1.Font = null;
            this.Label1.Name = "Label1";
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
            // progressBar_Comm
            // 
            this.progressBar_Comm.AccessibleDescription = null;
            this.progressBar_Comm.AccessibleName = null;
            resources.ApplyResources(this.progressBar_Comm, "progressBar_Comm");
            this.progressBar_Comm.BackgroundImage = null;
            this.progressBar_Comm.Font = null;
            this.progressBar_Comm.Name = "progressBar_Comm";
            // 
            // InfoDialog_CommRead
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.Controls.Add(this.progressBar_Comm);
            this.Controls.Add(this.button_Cancel);
            this.Controls.Add(this.Label1);
            this.Font = null;
            this.Icon = null;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "InfoDialog_CommRead";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
