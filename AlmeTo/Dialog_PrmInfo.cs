using System;
using System.Drawing;
using System.Windows.Forms;

namespace AlmeTo
{
    /// <summary>
    /// Function code info window (only one; made again after closing)
    /// </summary>
    public class Dialog_PrmInfo : Form
    {
        private static Dialog_PrmInfo instance;
        private TextBox textBox_Info;

        /// <summary>
        /// The only instance
        /// </summary>
        public static Dialog_PrmInfo Instance
        {
            get
            {
                if (instance == null || instance.IsDisposed)
                {
                    instance = new Dialog_PrmInfo();
                }
                return instance;
            }
        }

        /// <summary>
        /// Text to show
        /// </summary>
        public string SetText
        {
            set { textBox_Info.Text = value; }
        }

        private Dialog_PrmInfo()
        {
            this.textBox_Info = new TextBox();
            this.textBox_Info.Multiline = true;
            this.textBox_Info.ReadOnly = true;
            this.textBox_Info.ScrollBars = ScrollBars.Vertical;
            this.textBox_Info.Dock = DockStyle.Fill;
            this.Controls.Add(this.textBox_Info);
            this.Text = ALRIRIO.Properties.Resources.Str_FunctionCodeInformation;
            this.ClientSize = new Size(360, 200);
            this.FormBorderStyle = FormBorderStyle.SizableToolWindow;
            this.ShowInTaskbar = false;
            this.FormClosed += delegate { this.Owner = null; };
        }
    }
}
