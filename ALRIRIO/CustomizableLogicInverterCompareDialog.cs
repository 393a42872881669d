/*
 * Runs CustomizableLogicInverterCompareWorker in the background while showing its progress.
 * SetParameter must be called before the dialog is shown, because it sets the station and sizes
 * the progress bar. The worker starts in OnShown. Each progress report is passed to the UI thread
 * by Invoke, and every function code it carries is written into the shared compare result and
 * compared there. When the worker finishes, the dialog closes with OK only on success.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace ALRIRIO
{
	public partial class CustomizableLogicInverterCompareDialog : CustomControl.CloseLockForm
	{
		ICustomizableLogicLogger m_logger;
		CustomizableLogicCompareResult m_compareResult;
		CustomizableLogicInverterCompareWorker m_worker;

		public CustomizableLogicInverterCompareDialog(ICustomizableLogicLogger logger, CustomizableLogicCompareResult compareResult)
		{
			InitializeComponent();

			m_logger = logger;
			m_compareResult = compareResult;
			m_worker = new CustomizableLogicInverterCompareWorker(logger);
		}

		public void SetParameter(short sKyoku, CustomizableLogicKisyuIni kisyuIni, PrdParaMonFuncList funcCodeList)
		{
			m_worker.Kyoku = sKyoku;
			this.progressBar.Value = 0;
			// The bar's maximum is the count returned by the worker, so ProgressPercentage is used
			// directly on that scale rather than as a percentage.
			this.progressBar.Maximum = m_worker.SetParameter(kisyuIni, funcCodeList);
		}

		public void UpdateProgress(ProgressChangedEventArgs e)
		{
			this.progressBar.Value = e.ProgressPercentage;

			PrdParaMonFuncList paraFuncs = e.UserState as PrdParaMonFuncList;
			if(paraFuncs != null)
			{
				foreach(PrdParaFuncCode funcCode in paraFuncs)
				{
					SetDestinationInfo(funcCode);
				}
			}
		}

		public void SetDestinationInfo(PrdParaFuncCode funcCode)
		{
			m_compareResult.SetDestinationInfo(funcCode);
			// A comparison runs only for codes that already have an entry in the result; other
			// codes get destination info only.
			if(m_compareResult.ContainsKey(funcCode.FuncCode))
			{
				m_compareResult.CompareProgress(m_logger, m_compareResult[funcCode.FuncCode]);
			}
		}

		protected override void OnShown(EventArgs e)
		{
			// Subscribing and starting in OnShown means progress never arrives before the form has
			// a handle for Invoke.
			m_worker.ProgressChanged += new ProgressChangedEventHandler(Worker_ProgressChanged);
			m_worker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(Worker_RunWorkerCompleted);
			m_worker.RunWorkerAsync();

			base.OnShown(e);
		}

		private void button_Cancel_Click(object sender, EventArgs e)
		{
			if(Common.dispInfoOKCancel(CustomizableLogicResources.Common_Stop_Confirm) == System.Windows.Forms.DialogResult.OK)
			{
				// The button stays disabled once cancel is confirmed, and the dialog stays open
				// until the completion handler closes it.
				this.button_Cancel.Enabled = false;
				m_worker.CancelAsync();
			}
		}

		private void Worker_ProgressChanged(object sender, ProgressChangedEventArgs e)
		{
			// Invoke blocks the worker thread until the UI and the compare result have been
			// updated.
			this.Invoke(new CustomizableLogicWorker.ProgressChangedDelegate(UpdateProgress), e);
		}

		private void Worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			// Cancel is the default, so cancellation and any result other than Succeeded all end
			// without OK; only Failed also shows an error.
			m_bCloseLocked = false; // Mono closes a modal form as soon as its DialogResult is set
			base.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			if(!e.Cancelled)
			{
				switch((CustomizableLogicInverterCompareWorker.Results)e.Result)
				{
					case CustomizableLogicInverterCompareWorker.Results.Succeeded:
						base.DialogResult = System.Windows.Forms.DialogResult.OK;
						break;
					case CustomizableLogicInverterCompareWorker.Results.Failed:
						Common.dispError(CustomizableLogicResources.WriteToInverter_Failed_Write);
						break;
				}
			}
			Close();
		}
	}
}
