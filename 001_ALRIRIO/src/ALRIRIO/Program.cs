/*
 * Program start: the splash, then the main window.
 */
using System;
using System.Windows.Forms;

namespace ALRIRIO
{
    static class Program
    {
        /// <summary>
        /// The program's entry point.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            // The splash leaves the top in MainForm_Shown and closes itself after 5 s
            AlmeTo.Dialog_Opening.SetTopMost(true);
            new AlmeTo.Dialog_Opening().Show();

            Application.Run(new MainForm());
        }
    }
}
