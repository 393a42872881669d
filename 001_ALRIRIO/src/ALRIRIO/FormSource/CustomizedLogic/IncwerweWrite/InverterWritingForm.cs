/*
 * Modeless progress dialog for a write to (or read from) an inverter. The caller sets the caption,
 * message and progress range, shows it, and moves Value as its worker reports. Stop raises
 * StopButtonClicked once; when the work ends the caller sets EnableOK and OK closes the dialog.
 */
using System;
using System.Windows.Forms;

namespace ALRIRIO.FormSource.CustomizedLogic.IncwerweWrite
{
    public partial class InverterWritingForm : Form
    {
        /// <summary>
        /// 停止ボタンが押された
        /// </summary>
        public event INVWriteStpButtonClickedHandler StopButtonClicked;

        public InverterWritingForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// メッセージを設定する
        /// </summary>
        public String Message
        {
            get { return lbl_Message.Text; }
            set { lbl_Message.Text = value; }
        }

        /// <summary>
        /// 進捗の最大値
        /// </summary>
        public int Maximum
        {
            get { return progressBar.Maximum; }
            set { progressBar.Maximum = value; }
        }

        /// <summary>
        /// 進捗の最小値
        /// </summary>
        public int Minimum
        {
            get { return progressBar.Minimum; }
            set { progressBar.Minimum = value; }
        }

        /// <summary>
        /// 進捗値
        /// </summary>
        public int Value
        {
            get { return progressBar.Value; }
            set { progressBar.Value = value; }
        }

        /// <summary>
        /// OKボタンの有効化（処理の終了）
        /// </summary>
        public bool EnableOK
        {
            get { return button_OK.Enabled; }
            set
            {
                button_OK.Enabled = value;
                button_Stop.Enabled = !value;
            }
        }

        private void button_Stop_Click(object sender, EventArgs e)
        {
            button_Stop.Enabled = false;
            if (StopButtonClicked != null)
            {
                StopButtonClicked(this, EventArgs.Empty);
            }
        }

        private void button_OK_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
