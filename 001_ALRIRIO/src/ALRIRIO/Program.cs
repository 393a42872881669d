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
        /// アプリケーションのメイン エントリ ポイントです。
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            // スプラッシュは MainForm_Shown で最前面を解除し、5 秒で閉じる
            AlmeTo.Dialog_Opening.SetTopMost(true);
            new AlmeTo.Dialog_Opening().Show();

            Application.Run(new MainForm());
        }
    }
}
