/*
 * Lets the user type or pick an input/output number, then shows the matching signal name and the
 * current function code. The host must set KisyuInfo, FileType, FbInOutCount, FunctionCode and the
 * disabled-number list first, because Initialize reads them to load the pick menu and fill the
 * fields. After that, the Set button, a menu pick and the public UpdateData all run the same
 * lookup, which formats the number and reports whether it was found. ReadOnly changes and every
 * text change go through UpdateUIMask, which keeps the text box and both buttons in step.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

using CommonParts;

namespace ALRIRIO
{
	public partial class CustomizableLogicInOutPropertyControl : UserControl
	{
		public CustomizableLogicInOutPropertyControl()
		{
			InitializeComponent();
		}
		// プロパティ
		#region ユーザ編集可能フラグ
		/// <summary>
		/// ユーザ編集可能フラグ
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		public bool ReadOnly
		{
			get
			{
				return m_bReadOnly;
			}
			set
			{
				m_bReadOnly = value;
				// Applied at once, so the text box and buttons reflect the new flag without
				// waiting for Initialize.
				UpdateUIMask();
			}
		}
		private bool m_bReadOnly = false;
		#endregion
		#region 機種情報
		/// <summary>
		/// 機種情報
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		public CustomizableLogicKisyuInfo KisyuInfo
		{
			get
			{
				return m_kisyuInfo;
			}
			set
			{
				m_kisyuInfo = value;
			}
		}
		/// <summary>
		/// Read only by Initialize, so a value assigned afterwards reaches the pick menu only when
		/// Initialize runs again.
		/// </summary>
		private CustomizableLogicKisyuInfo m_kisyuInfo = null;
		#endregion
		#region 入出力設定ファイル種類
		/// <summary>
		/// 入出力設定ファイル種類
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		public CustomizableLogicInOutSetting.FileTypes FileType
		{
			get
			{
				return m_eFileType;
			}
			set
			{
				m_eFileType = value;
			}
		}
		private CustomizableLogicInOutSetting.FileTypes m_eFileType;
		#endregion
		#region 機能コード
		/// <summary>
		/// 機能コードアクセサ
		/// </summary>
		[Browsable(false)]
		public string FunctionCode
		{
			get
			{
				return m_strFunctionCode;
			}
			set
			{
				m_strFunctionCode = value;
			}
		}
		/// <summary>
		/// 機能コード
		/// </summary>
		private string m_strFunctionCode = string.Empty;
		#endregion
		#region FB入力数
		/// <summary>
		/// FB入力数アクセサ
		/// </summary>
		[Browsable(false)]
		public int FbInOutCount
		{
			get
			{
				return m_nFbInOutCount;
			}
			set
			{
				// A value of 1 or more turns on function-block mode, which changes both how the
				// menu is set up and how the name is found.
				m_nFbInOutCount = value;
			}
		}
		/// <summary>
		/// FB入力数
		/// </summary>
		private int m_nFbInOutCount = 0;
		#endregion
		#region 入出力No
		/// <summary>
		/// 入出力Noアクセサ
		/// </summary>
		[Browsable(false)]
		public string InOutNo
		{
			get
			{
				return textBox_No.Text;
			}
			set
			{
				// Writing here raises TextChanged and so refreshes the buttons, but the name field
				// is refreshed only by UpdateData.
				textBox_No.Text = value;
			}
		}
		#endregion
		#region FB入出力No
		/// <summary>
		/// FB入出力Noアクセサ
		/// </summary>
		[Browsable(false)]
		public int FbInOutNo
		{
			get
			{
				return m_nFbInOutNo;
			}
			set
			{
				m_nFbInOutNo = value;
			}
		}
		/// <summary>
		/// FB入出力No
		/// </summary>
		private int m_nFbInOutNo = 0;
		#endregion
		#region 無効にするFB入出力No一覧
		/// <summary>
		/// 無効にするFB入出力No一覧アクセサ
		/// </summary>
		[Browsable(false)]
		public List<int> DiableFbInOutNoList
		{
			get
			{
				// Returns the live list and has no setter; entries added before Initialize are
				// handed to the menu, and only in function-block mode.
				return m_diableFbInOutNoList;
			}
		}
		/// <summary>
		/// 無効にするFB入出力No一覧
		/// </summary>
		private List<int> m_diableFbInOutNoList = new List<int>();
		#endregion
		/// <summary>
		/// FB入出力選択可能フラグ取得
		/// </summary>
		private bool CanSelectionFbInOut
		{
			get
			{
				return m_nFbInOutCount >= 1;
			}
		}
		#region Initialize
		/// <summary>
		/// 初期化
		/// </summary>
		public void Initialize()
		{
			if (CanSelectionFbInOut)
			{
				// Function-block mode also gives the menu the block count and the numbers to
				// disable.
				contextMenuStrip.Initialize(CustomizableLogicGlobal.GetInOutSetting(m_eFileType), m_kisyuInfo, m_nFbInOutCount, m_diableFbInOutNoList);
			}
			else
			{
				contextMenuStrip.Initialize(CustomizableLogicGlobal.GetInOutSetting(m_eFileType), m_kisyuInfo);
			}
			// False keeps an unknown starting number silent: the name is cleared instead of
			// showing the not-found text and taking focus.
			UpdateData(false);
			UpdateUIMask();
		}
		#endregion
		#region UpdateFunctionCode
		/// <summary>
		/// 機能コード更新
		/// </summary>
		public void UpdateFunctionCode()
		{
			if (string.IsNullOrEmpty(m_strFunctionCode))
			{
				textBox_FunctionCode.Text = CustomizableLogicResources.Property_FunctionCodeEmpty;
			}
			else
			{
				textBox_FunctionCode.Text = m_strFunctionCode;
			}
		}
		#endregion
		#region UpdateData
		/// <summary>
		/// データ更新
		/// </summary>
		/// <returns>更新成功フラグ</returns>
		public bool UpdateData()
		{
			// Always shows the not-found text on failure; true means the number was empty, matched
			// a setting, or function-block mode had a block number of 1 or more.
			return UpdateData(true);
		}
		#endregion
		#region Focus
		/// <summary>
		/// フォーカス
		/// </summary>
		/// <returns>フォーカス成功フラグ</returns>
		public new bool Focus()
		{
			bool bResult = base.Focus();
			// Focus ends on the number box, even though the returned flag reflects only the base
			// call.
			ControlFunc.SetFocus(textBox_No);
			return bResult;
		}
		#endregion
		#region UpdateUIMask
		/// <summary>
		/// UIマスク更新
		/// </summary>
		private void UpdateUIMask()
		{
			textBox_No.ReadOnly = m_bReadOnly;
			button_Select.Enabled = !ReadOnly;
			// Set stays disabled while the box is empty, for example right after the user clears
			// it.
			button_Set.Enabled = !m_bReadOnly && !string.IsNullOrEmpty(textBox_No.Text);
		}
		#endregion
		#region UpdateData
		/// <summary>
		/// データ更新
		/// </summary>
		/// <param name="bShowNoExists">Noが存在しない場合の表示を有効にするかのフラグ</param>
		/// <returns>更新成功フラグ</returns>
		private bool UpdateData(bool bShowNoExists)
		{
			bool bExists = false;

			UpdateFunctionCode();
			bExists = SetInOutName();

			// Noコントロールに存在しないNoが入力されていたら、
			// 「設定なし」を表示してNoにフォーカスをセットする
			if (!bExists)
			{
				if (bShowNoExists)
				{
					textBox_Name.Text = CustomizableLogicResources.Setting_NotExists;
					ControlFunc.SetFocus(textBox_No);
				}
				else
				{
					textBox_Name.Text = string.Empty;
				}
			}

			return bExists;
		}
		/// <summary>
		/// フィールド名セット
		/// </summary>
		/// <returns>セット成功フラグ</returns>
		private bool SetInOutName()
		{
			// FB入出力と実入出力が違うので分岐
			bool bExists = false;
			// In function-block mode, a FbInOutNo of 1 or more wins over the typed number, which
			// is then neither parsed nor looked up.
			if (CanSelectionFbInOut && 1 <= m_nFbInOutNo)
			{
				// FB入出力No正常
				textBox_Name.Text = CustomizableLogicInOutItemSetting.GetFbInOutString(m_eFileType, m_nFbInOutNo);
				bExists = true;
			}
			else if (string.IsNullOrEmpty(textBox_No.Text))
			{
				textBox_Name.Text = string.Empty;
				// An empty number counts as found, so clearing the field is not reported as an
				// error.
				bExists = true;
			}
			else
			{
				// 入出力No正常
				int nNo = 0;
				if (int.TryParse(textBox_No.Text, out nNo))
				{
					// Pads to at least four digits before the lookup, so 12 becomes 0012 while
					// 12345 stays as typed; this write also raises TextChanged.
					textBox_No.Text = string.Format("{0:D4}", nNo);
					CustomizableLogicInOutItemSetting inOutItem = null;
					bool bIsFB = false;
					if (CustomizableLogicGlobal.FindInOutSettingItem(m_eFileType, textBox_No.Text, out inOutItem, out bIsFB))
					{
						// The lookup's bIsFB flag chooses which signal text of the item is shown.
						textBox_Name.Text = inOutItem.GetSelectedSignalText(bIsFB);
						bExists = true;
					}
				}
			}
			return bExists;
		}
		#endregion
		#region button_Select_Click
		/// <summary>
		/// 選択ボタンクリックイベント
		/// </summary>
		/// <param name="sender">センダ</param>
		/// <param name="e">イベントパラメータ</param>
		private void button_Select_Click(object sender, EventArgs e)
		{
			contextMenuStrip.Show(Control.MousePosition);
		}
		#endregion
		#region button_Set_Click
		/// <summary>
		/// 設定ボタンクリックイベント
		/// </summary>
		/// <param name="sender">センダ</param>
		/// <param name="e">イベントパラメータ</param>
		private void button_Set_Click(object sender, EventArgs e)
		{
			UpdateData(true);
		}
		#endregion
		#region contextMenuStrip_MenuItemClick
		/// <summary>
		/// メニューアイテムクリックイベント
		/// </summary>
		/// <param name="sender">センダ</param>
		/// <param name="e">メニューアイテムイベントパラメータ</param>
		private void contextMenuStrip_MenuItemClick(object sender, CustomizableLogicInOutContextMenuStrip.MenuItemEventArgs e)
		{
			// The menu supplies both values; a function-block number of 1 or more then sends
			// SetInOutName down the function-block path.
			textBox_No.Text = e.SelectedNo;
			m_nFbInOutNo = e.FunctionBlockInOut;
			UpdateData(true);
		}
		#endregion
		#region textBox_No_TextChanged
		/// <summary>
		/// 入出力No変更イベント
		/// </summary>
		/// <param name="sender">センダ</param>
		/// <param name="e">イベントパラメータ</param>
		private void textBox_No_TextChanged(object sender, EventArgs e)
		{
			UpdateUIMask();
		}
		#endregion
	}
}
