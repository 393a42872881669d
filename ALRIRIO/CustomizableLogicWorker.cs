/*
 * Base class for background work that always supports cancellation and progress reports and holds
 * a logger. It keeps a count of completed work that never exceeds a total. The UI culture of the
 * thread that creates the worker is applied on the worker thread before DoWork handlers run, so
 * text built there uses the same language.
 */
using System.ComponentModel;
using System.Threading;
using System.Globalization;

namespace ALRIRIO
{
    public abstract class CustomizableLogicWorker : BackgroundWorker
    {
        public delegate void ProgressChangedDelegate(ProgressChangedEventArgs e);

        protected ICustomizableLogicLogger m_logger;

        private CultureInfo m_uiCulture = Thread.CurrentThread.CurrentUICulture;

        protected int m_nTotalProgress = 0;
        protected int m_nCompleteProgress = 0;

        public int TotalProgress { get { return m_nTotalProgress; } }

        protected CustomizableLogicWorker(ICustomizableLogicLogger logger)
            : base()
        {
            // Captured on the creating thread so that OnDoWork can copy it to the worker thread.
            m_uiCulture = Thread.CurrentThread.CurrentUICulture;
            m_logger = logger;
            this.WorkerSupportsCancellation = true;
            this.WorkerReportsProgress = true;
        }

        protected void ResetProgress()
        {
            m_nTotalProgress = 0;
            m_nCompleteProgress = 0;
        }

        /// <summary>
        /// Adds the step and caps the result at the total: with total 10 and 9 done, a step of 3
        /// returns 10; with the total still 0, any positive step returns 0.
        /// </summary>
        protected int UpdateProgress(int nIncrement)
        {
            // インクリメント
            m_nCompleteProgress += nIncrement;

            // 補正
            if (m_nCompleteProgress > m_nTotalProgress)
                m_nCompleteProgress = m_nTotalProgress;

            // 結果を返却
            return m_nCompleteProgress;
        }

        protected int UpdateProgress()
        {
            return UpdateProgress(1);
        }


        protected override void OnDoWork(DoWorkEventArgs e)
        {
            Thread.CurrentThread.CurrentUICulture = m_uiCulture;

            base.OnDoWork(e);
        }
    }
}
