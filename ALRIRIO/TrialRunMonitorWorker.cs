/*
 * Reads trial-run monitor values from a drive on a background thread. OnDoWork takes a
 * TrialRunInfo from the RunWorkerAsync argument. Only if it gets one does it fill a new
 * TrialRunMonitorData through TrialRunInverterAcs reads and hand it back as e.Result; two of those
 * reads can be switched off by flags. TargetKyoku and the flags are read on the background thread
 * while the run is in progress. The static helpers let UI code ask any BackgroundWorker to cancel
 * and then wait until it stops.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace ALRIRIO
{
	/// <summary>
	/// 試運転モニタリード処理クラスです。
	/// </summary>
	public class TrialRunMonitorWorker : BackgroundWorker
	{
		/// <summary>
		/// 対象局番
		/// </summary>
		private short m_sTargetKyoku = -1;

		/// <summary>
		/// 周波数指令最大機能モニタの読み取りを行うか否か
		/// </summary>
		private bool m_bReadFrequencyInstructionMaxFunc = true;

		/// <summary>
		/// 周波数指令モニタの読み取りを行うか否か
		/// </summary>
		private bool m_bReadFrequencyInstruction = true;

		/// <summary>
		/// モニタ処理をインバータにあわせて読み取りを行います。
		/// この処理はすでに存在するパラメータ値を取得するのみです。
		/// </summary>
		TrialRunInfo m_oTrialRunInfoRef;

		/// <summary>
		/// 対象局番
		/// </summary>
		public short TargetKyoku
		{
			get { return m_sTargetKyoku; }
			set { m_sTargetKyoku = value; }
		}

		/// <summary>
		/// 周波数指令最大機能モニタの読み取りを行うか否か
		/// </summary>
		public bool IsReadFrequencyInstructionMaxFunc
		{
			get { return m_bReadFrequencyInstructionMaxFunc; }
			set { m_bReadFrequencyInstructionMaxFunc = value; }
		}

		/// <summary>
		/// 周波数指令モニタの読み取りを行うか否か
		/// </summary>
		public bool IsReadFrequencyInstruction
		{
			get { return m_bReadFrequencyInstruction; }
			set { m_bReadFrequencyInstruction = value; }
		}

		/// <summary>
		/// 試運転モニタリード処理クラスコンストラクタです。
		/// </summary>
		public TrialRunMonitorWorker()
			: base()
		{
		}

		/// <summary>
		/// 非同期キャンセル処理をtryブロックでくくって行います。
		/// BackgroundWorkerがnothingだったりという環境依存を回避するためです。
		/// </summary>
		/// <param name="oBackgroundWorker">BackgroundWorker</param>
		public static void cancelAsyncSafety(BackgroundWorker oBackgroundWorker)
		{
			// Any exception is swallowed, including one from a null worker, so the call never
			// throws. CancelAsync runs only when cancellation is supported, and this class sets
			// that flag inside OnDoWork, so a call made before the work starts does nothing.
			try
			{
				if (oBackgroundWorker.WorkerSupportsCancellation)
				{
					oBackgroundWorker.CancelAsync();
				}
			}
			catch
			{
				// do nothing
			}
		}

		/// <summary>
		/// 指定したBackgroundWorkerが完了まで待つ処理です。
		/// </summary>
		/// <param name="oBackgroundWorker">BackgroundWorker</param>
		public static void waitForSingleObject(BackgroundWorker oBackgroundWorker)
		{
			try
			{
				// When this is called on the UI thread, IsBusy turns false only after the posted
				// completion has been processed there. DoEvents must pump messages or the loop
				// never ends, and other UI events can also run during the wait.
				while ( oBackgroundWorker.IsBusy )
				{
					Application.DoEvents();
				}
			}
			catch
			{
				// do nothing
			}
		}

		/// <summary>
		/// モニタリード処理を行います。
		/// </summary>
		/// <remarks>
		/// この処理はすでに存在するパラメータを使用した値の取得を行うため、キャンセル非対応とします。
		/// （取得処理の実行時間を考慮すると、ここでの手動キャンセル処理が阻害になる気がするので。）
		/// </remarks>
		/// <param name="e">DoWorkEventArgs</param>
		private void readMoinitorFunction( DoWorkEventArgs e )
		{
			TrialRunMonitorData oMonitorData = new TrialRunMonitorData();

			// 未実装機能ですが、万が一のキャンセル処理（IF_AJまでの応答待ちに発生の可能性はあり）
			if ( CancellationPending )
			{
				// Returning early leaves e.Result null while e.Cancel stays false, so the
				// completion handler sees Cancelled as false together with a null Result.
				return;
			}

			// 周波数指令最大機能
			if ( m_bReadFrequencyInstructionMaxFunc )
			{
				TrialRunInverterAcs.readFrequencyInstructionMaxFunc(m_sTargetKyoku, m_oTrialRunInfoRef, oMonitorData);
			}

			// 未実装機能ですが、万が一のキャンセル処理（IF_AJまでの応答待ちに発生の可能性はあり）
			if ( CancellationPending )
			{
				return;
			}

			// 周波数指令
			if ( m_bReadFrequencyInstruction )
			{
				TrialRunInverterAcs.readFrequencyInstruction(m_sTargetKyoku, m_oTrialRunInfoRef, oMonitorData);
			}

			// 未実装機能ですが、万が一のキャンセル処理（IF_AJまでの応答待ちに発生の可能性はあり）
			if ( CancellationPending )
			{
				return;
			}

			// ドライブステータス
			TrialRunInverterAcs.readDriveStatus(m_sTargetKyoku, m_oTrialRunInfoRef, oMonitorData);

			// 未実装機能ですが、万が一のキャンセル処理（IF_AJまでの応答待ちに発生の可能性はあり）
			if ( CancellationPending )
			{
				return;
			}

			// 試運転モニタデータ
			e.Result = oMonitorData;
		}

		/// <summary>
		/// DoWorkイベントを実行（オーバーライド）します。
		/// </summary>
		/// <param name="e">DoWorkEventArgs</param>
		protected override void OnDoWork(DoWorkEventArgs e)
		{
			// 試運転情報取得
			m_oTrialRunInfoRef = e.Argument as TrialRunInfo;

			// 試運転情報がnullでないなら実行
			if ( m_oTrialRunInfoRef != null )
			{
				WorkerSupportsCancellation = true;
				WorkerReportsProgress = true;

				// モニタリード処理
				readMoinitorFunction(e);
			}

			// The base call raises the DoWork handlers after the reads, so subscribers already see
			// e.Result and can replace it.
			base.OnDoWork(e);
		}
	}
}
