/*
 * Shows a warning dialog with the system warning icon, and OK closes it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace PriroLin
{
    public partial class ErrorDialog_TraceData : Form
    {
        public ErrorDialog_TraceData()
        {
            InitializeComponent();
            // This is set after InitializeComponent, so it replaces any border style that the
            // resources applied.
            FormBorderStyle = FormBorderStyle.FixedSingle;
            Icon_Box.Image = SystemIcons.Warning.ToBitmap();
        }

        private void button_OK_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
