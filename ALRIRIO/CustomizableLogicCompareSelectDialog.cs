/*
 * A modal dialog where the user picks what to compare against: Inverter mode, a project file
 * chosen in a file dialog, or the most recent compare result. Each choice button stores its mode
 * and closes with OK, and the Cancel button closes with Cancel. The caller checks the dialog
 * result first, then reads SelectedMode and, for File mode, SelectedFilePath.
 */
using System;
using System.Windows.Forms;

using CommonParts;

namespace ALRIRIO
{
	/// <summary>
	/// 比較選択ダイアログクラス
	/// </summary>
	public partial class CustomizableLogicCompareSelectDialog : Form
	{
		#region 動作モード
		/// <summary>
		/// 動作モード列挙体
		/// </summary>
		public enum Modes : int
		{
			/// <summary>
			/// 反転比較
			/// </summary>
			Inverter,
			/// <summary>
			/// ファイル比較
			/// </summary>
			File,
			/// <summary>
			/// 直近比較結果
			/// </summary>
			Result,
		}
		#endregion
		#region メンバ変数
		/// <summary>
		/// 比較結果
		/// </summary>
		private CustomizableLogicCompareResult m_compareResult = null;
		/// <summary>
		/// 動作モード
		/// </summary>
		private Modes m_eMode = Modes.Result;
		/// <summary>
		/// 選択ファイルパス
		/// </summary>
		private string m_strSelectedFilePath = string.Empty;
		#endregion
		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="compareResult">比較結果</param>
		public CustomizableLogicCompareSelectDialog(CustomizableLogicCompareResult compareResult)
		{
			// フォーム内容初期化
			InitializeComponent();

			// パラメータ保存
			m_compareResult = compareResult;

			// コントロールマスク制御
			UpdateUIMask();
		}
		/// <summary>
		/// 動作モードアクセサ
		/// </summary>
		public Modes SelectedMode
		{
			get
			{
				// Starts as Result, so after a cancel this still reads Result; the value means
				// something only when the dialog returned OK.
				return m_eMode;
			}
		}
		/// <summary>
		/// 選択ファイルパスアクセサ
		/// </summary>
		public string SelectedFilePath
		{
			get
			{
				// Set only in File mode; otherwise it stays empty.
				return m_strSelectedFilePath;
			}
		}
		/// <summary>
		/// コントロールマスク制御
		/// </summary>
		private void UpdateUIMask()
		{
			// Runs once, from the constructor, so compareResult must not be null, and the Result
			// button follows IsFinished as it was at that moment.
			button_Result.Enabled = m_compareResult.IsFinished;
		}
		#region イベントハンドラ
		/// <summary>
		/// ＯＫで閉じる
		/// </summary>
		/// <param name="eMode">動作モード</param>
		private void CloseOK(Modes eMode)
		{
			// The mode is stored before the dialog result is set, so it is ready when the caller
			// reads it.
			m_eMode = eMode;
			DialogResult = DialogResult.OK;
			Close();
		}
		/// <summary>
		/// 反転比較ボタンクリック
		/// </summary>
		/// <param name="sender">センダ</param>
		/// <param name="e">イベント</param>
		private void button_Inverter_Click(object sender, EventArgs e)
		{
			CloseOK(Modes.Inverter);
		}
		/// <summary>
		/// ファイル比較ボタンクリック
		/// </summary>
		/// <param name="sender">センダ</param>
		/// <param name="e">イベント</param>
		private void button_File_Click(object sender, EventArgs e)
		{
			using (OpenFileDialog openFileDialog = new OpenFileDialog())
			{
				// ファイル選択ダイアログを開く
				if (DialogResult.OK == CustomizableLogicFunc.OpenProjectFileDialog(openFileDialog))
				{
					// 選択ファイルパスを保存して正常終了
					m_strSelectedFilePath = openFileDialog.FileName;
					// If the file dialog is not confirmed, this dialog stays open and no path is
					// stored.
					CloseOK(Modes.File);
				}
			}
		}
		/// <summary>
		/// 直近比較結果ボタンクリック
		/// </summary>
		/// <param name="sender">センダ</param>
		/// <param name="e">イベント</param>
		private void button_Result_Click(object sender, EventArgs e)
		{
			CloseOK(Modes.Result);
		}
		#endregion
	}
}
