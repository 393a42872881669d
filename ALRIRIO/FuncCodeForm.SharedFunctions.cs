using System.Windows.Forms;
using AlmeTo;
using ALRIRIO.Class;


namespace ALRIRIO
{
	public partial class FuncCodeForm : System.Windows.Forms.Form
	{
		#region Key event

		/// <summary>
		/// Special key input on the function code tab.
		/// ctrl + shift + F: password 1, ctrl + shift + L: password 2
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void FuncCodeForm_KeyDown(object sender, KeyEventArgs e)
		{
			if (FuncCode_tabControl.SelectedTab.Name == "LET_tabPage")
			{
				if (e.KeyCode == Keys.F && e.Control && e.Shift)
				{
					LET_SpecialInputKey(1);
				}
				if (e.KeyCode == Keys.L && e.Control && e.Shift)
				{
					LET_SpecialInputKey(2);
				}
			}
		}

		#endregion


		#region Function used in "FuncCodeControl.cs"

		/// <summary>
		/// Function code ownership information of the selected item (set value) is highlighted window display 
		/// </summary>
		/// <param name="codeNo">Code number</param>
		/// <param name="shipmentVal">Shipment values</param>
		private void SelectPrm_SetValue(string codeNo, string shipmentVal)
		{
			//To define the value of the combo box
			LET_FuncCodeLabel.Text = codeNo;
			LET_SettingtextBox.Text = shipmentVal;		//Set the value to display
		}

		#endregion


		#region Function used in "DataGridViewEvent.cs"


		/// <summary>
		/// Shows the password entry screen; a valid password decodes the secret codes.
		/// ctrl + shift + F ver. 1
		/// ctrl + shift + L ver. 2
		/// </summary>
		/// <param name="selectFlg"></param>
		private	void LET_SpecialInputKey(byte selectFlg)
		{
			Dialog_PasswordInput dlg = new Dialog_PasswordInput();
			//Set the center display window to the standard here
			dlg.StartPosition = FormStartPosition.CenterParent;

			//Doesn't change if you press cancel
			if(dlg.ShowDialog() == DialogResult.OK)
			{
				bool decodeFlg = false;
				//Special password 1
				if( selectFlg == (byte)1 && dlg.GetPassword == "2332" )
				{
					//Do not do anything if Decoding Password is done.
					if(isDecodeSecretCode1())
					{
						dlg.Dispose();
						return;
					}

					stateSecretDecode = SECRET_DECODE_STATE.DECODE_1;
					decodeFlg = true;
				}
				else if( selectFlg == (byte)2 && dlg.GetPassword == "0303" )
				{
					//Do not do anything if Decoding Password is done.
					if(isDecodeSecretCode2())
					{
						dlg.Dispose();
						return;
					}

					stateSecretDecode = SECRET_DECODE_STATE.DECODE_2;
					decodeFlg = true;
				}else{
					Common.dispInfoOK(ALRIRIO.Properties.Resources.InfoMsg_PasswordError);
				}

				//When you make changes Decoding
				if(decodeFlg)
				{
					//Table in the update of folder structure to the group
					LET_MakeTree_GroupNode();
					//Display table update from the folder structure group
					LET_MakeTree_CommNode();
					//Select the first["*"]node
					LET_treeView_FuncCode.SelectedNode = LET_treeView_FuncCode.Nodes[0];
				}

			}

			dlg.Dispose();
		}



		/// <summary>
		/// Function code description whether the display event to the cell on the right tapped.
		/// </summary>
		/// <param name="new_flg">false: to apply to the cell cursor is currently focused, true: If you click on the drop-down button by a new target cell</param>
		/// <param name="flg_Close">If true, we force to close the window.</param>
		/// <returns>true:Success,false:No displayed target because there is no function code</returns>
		private bool GetCommentDialog(bool new_flg, bool flg_Close)
		{
			int selRow = 0;
			int selCol = 0;

			if(new_flg)
			{
				if(! ExistCell())
				{
					return false;
				}

				selRow = LET_dataGridView.CurrentCell.RowIndex;
				selCol = LET_dataGridView.CurrentCell.ColumnIndex;
			}

			if (flg_Close)
			{
				AlmeTo.Dialog_PrmInfo.Instance.Close();
				return true;
			}

			if (new_flg)//Case of clicking the button new cell
			{
				if (selCol == 2 && AlmeTo.Dialog_PrmInfo.Instance.Owner == null)
				{
					AlmeTo.Dialog_PrmInfo.Instance.Owner = this.ParentForm;
					AlmeTo.Dialog_PrmInfo.Instance.StartPosition = FormStartPosition.CenterParent;
					//Update content
					PrmInfo_UpDate(selRow);
					AlmeTo.Dialog_PrmInfo.Instance.Show();
					ParentControlCheckedChange();
				}
			}else{	// Case All the cursor to the cell
				//If there is no window
				if (AlmeTo.Dialog_PrmInfo.Instance.Owner == null)
				{
					//If you make sure cursor to the cell and the appropriate cell and then add
					if (ExistCell())
					{
						AlmeTo.Dialog_PrmInfo.Instance.Owner = this.ParentForm;
						AlmeTo.Dialog_PrmInfo.Instance.StartPosition = FormStartPosition.CenterParent;
						//Update content
						PrmInfo_UpDate(LET_dataGridView.CurrentCell.RowIndex);
						AlmeTo.Dialog_PrmInfo.Instance.Show();
						ParentControlCheckedChange();
					}else{
						//If not under the cursor to the cell or display message that the display is not target
						Common.dispWarning(ALRIRIO.Properties.Resources.WarnMsg_NoTargetFuncCode);
						return false;
					}
				}
			}
			return true;
		}

		#endregion





		#region Function used in "Initialization.cs"


		/// <summary>
		/// Header alignment of each column
		/// </summary>
		private void LET_Init_DataGridView_Header()
		{
			//DataGridView for each parameter name of alignment of each column
			LET_dataGridView.Columns[0].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
			LET_dataGridView.Columns[1].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
			LET_dataGridView.Columns[2].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
			LET_dataGridView.Columns[3].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
			LET_dataGridView.Columns[4].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
			LET_dataGridView.Columns[5].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
			LET_dataGridView.Columns[6].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
			LET_dataGridView.Columns[7].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
			LET_dataGridView.Columns[8].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
			LET_dataGridView.Columns[9].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
			LET_dataGridView.Columns[COLUMNS_HEADER_WIDTH].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
			LET_dataGridView.Columns[11].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
			LET_dataGridView.Columns[12].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
			LET_dataGridView.Columns[13].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
			LET_dataGridView.Columns[14].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
			LET_dataGridView.Columns[COMBO_CHECK_SIZE].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
			LET_dataGridView.Columns[16].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
			LET_dataGridView.Columns[17].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
		}


		#endregion






		/// <summary>
		/// Canceled or unlock function to easily use the settings.
		/// </summary>
		public void FuncSafeUnlock()
		{
			bool flgUnlockOk = false;
			//Confirm canceled or unlock.
			Dialog_FuncSafeUnlock dlg = new Dialog_FuncSafeUnlock(funcCodeCollection);
			DialogResult res = dlg.ShowDialog();
			if (res == DialogResult.OK)
			{
				stateSecretFuncSafe = SECRET_FUNCSAFE_STATE.FUNCSAFE;
				flgUnlockOk = true;
			}

			//If you changed the password.
			if(dlg.GetChangeFlg())
			{
				Dialog_FuncSafeChangePass dlgChg = new Dialog_FuncSafeChangePass(funcCodeCollection);
				dlgChg.ShowDialog();
				dlgChg.Dispose();
				stateSecretFuncSafe = SECRET_FUNCSAFE_STATE.NO;
			}
			dlg.Dispose();

			//Unlock the successful behavine
			if (flgUnlockOk)
			{
				//Replace the "SF00" value change to 1 (display value).
				int count = funcCodeCollection.getSizeAllFuncCode();
				for (int i = 0; i < count; i++)
				{
					WrapFuncCode wfc = funcCodeCollection.getFuncCode(i);

					if (wfc.getCode() == "SF00")
					{
						wfc.setValue(1);	//Display only
						break;
					}
				}

				//Table in the update of folder structure to the group
				LET_MakeTree_GroupNode();
				//Display table update from the folder structure group
				LET_MakeTree_CommNode();
				//Select the first["*"]node
				LET_treeView_FuncCode.SelectedNode = LET_treeView_FuncCode.Nodes[0];
			}
		}
	}
}
