/*
 * The function code that holds the drive's model word (model, generation, region and voltage
 * in Format17), named by the entry Kisyu of [TrialRun] in XLoader.ini beside the exe.
 */
using System;
using System.IO;

namespace ALRIRIO
{
    /// <summary>
    /// 机种（机种信息的功能码）
    /// </summary>
    public class TrialRunKisyu : TrialRunFuncCode
    {
        private const string LOADER_INI = "XLoader.ini";

        public TrialRunKisyu() : base()
        {
        }

        protected override string IniEntryFuncNo { get { return "Kisyu"; } }

        /// <summary>
        /// XLoader.ini から読み込む
        /// </summary>
        public void readFromFile()
        {
            readFromFile(new TrialRunInifile(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, LOADER_INI)));
        }
    }
}
