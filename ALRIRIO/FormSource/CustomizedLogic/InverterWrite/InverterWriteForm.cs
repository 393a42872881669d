/*
 * Asks the user to confirm a write: Run closes with DialogResult.OK and Cancel closes with Cancel.
 * The caller sets the caption and the message through the two properties before showing the
 * dialog.
 */
using System;
using System.Windows.Forms;

namespace ALRIRIO.FormSource.CustomizedLogic.InverterWrite
{
    public partial class InverterWriteForm : Form
    {
        public InverterWriteForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// ダイアログのタイトルを設定する
        /// </summary>
        public String Title
        {
            get { return this.Text; }
            set { this.Text = value; }
        }

        /// <summary>
        /// メッセージを設定する
        /// </summary>
        public String Message
        {
            get { return lbl_Message.Text; }
            set { lbl_Message.Text = value; }
        }
    }
}
