/*
 * The function code that holds the drive's model word (model, generation, region and voltage
 * in Format17), named by the entry Kisyu of [TrialRun] in XLoader.ini beside the exe.
 */
using System;
using System.IO;

namespace ALRIRIO
{
    /// <summary>
    /// Model (the function code holding the model info)
    /// </summary>
    public class TrialRunKisyu : TrialRunFuncCode
    {
        private const string LOADER_INI = "XLoader.ini";

        public TrialRunKisyu() : base()
        {
        }

        protected override string IniEntryFuncNo { get { return "Kisyu"; } }

        /// <summary>
        /// Reads from XLoader.ini
        /// </summary>
        public void readFromFile()
        {
            readFromFile(new TrialRunInifile(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, LOADER_INI)));
        }
    }
}
