/*
 * Modeless progress dialog for a write to (or read from) an inverter. The caller sets the caption,
 * message and progress range, shows it, and moves Value as its worker reports. Stop raises
 * StopButtonClicked once; when the work ends the caller sets EnableOK and OK closes the dialog.
 */
using System;
using System.Windows.Forms;

namespace ALRIRIO.FormSource.CustomizedLogic.InverterWrite
{
    public partial class InverterWritingForm : Form
    {
        /// <summary>
        /// The stop button was pressed
        /// </summary>
        public event INVWriteStpButtonClickedHandler StopButtonClicked;

        public InverterWritingForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Sets the message
        /// </summary>
        public String Message
        {
            get { return lbl_Message.Text; }
            set { lbl_Message.Text = value; }
        }

        /// <summary>
        /// Progress maximum
        /// </summary>
        public int Maximum
        {
            get { return progressBar.Maximum; }
            set { progressBar.Maximum = value; }
        }

        /// <summary>
        /// Progress minimum
        /// </summary>
        public int Minimum
        {
            get { return progressBar.Minimum; }
            set { progressBar.Minimum = value; }
        }

        /// <summary>
        /// Progress value
        /// </summary>
        public int Value
        {
            get { return progressBar.Value; }
            set { progressBar.Value = value; }
        }

        /// <summary>
        /// Enables the OK button (work finished)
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
