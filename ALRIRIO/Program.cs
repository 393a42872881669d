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

            // The saved language, for what is made before MainForm sets it (splash, logic toolbox)
            System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(
                FormSource.MainForm.SettingFile.MainSetting.Default.SelectLanguage == "ja" ? "ja-JP" : "en", true);

            // The splash leaves the top in MainForm_Shown and closes itself after 5 s
            AlmeTo.Dialog_Opening.SetTopMost(true);
            new AlmeTo.Dialog_Opening().Show();

            Application.Run(new MainForm());
        }
    }
}
