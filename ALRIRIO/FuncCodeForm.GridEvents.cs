using System;
using System.Windows.Forms;

namespace ALRIRIO
{

	public partial class FuncCodeForm : System.Windows.Forms.Form
	{
		#region Initial functional


		/// <summary>
		/// Headers that do not change the name of the user-defined parameters of the Edit menu.
		/// (Tag for changing another user's name defined later order of)
		/// </summary>
		private void Init_DataGridView_MenuStrip()
		{
			//User-defined parameter name
			string[] userdefnames = funcCodeCollection.getUserDefineNames().Split(',');

			for(int i = 0; i < userdefnames.Length; i++)
			{
				LET_DataGridView_MenuStrip.Items[i + 2].Text = userdefnames[i];
			}
		}

		#endregion







		#region Event

		/// <summary>
		/// DataGridView Event Setting
		/// </summary>
		private void SetDataGridViewEvent()
		{
			this.LET_dataGridView.CellPainting         += new DataGridViewCellPaintingEventHandler( this.LET_dataGridView_CellPainting );
			this.LET_dataGridView.CellDoubleClick      += new DataGridViewCellEventHandler( this.LET_dataGridView_CellDoubleClick );
			this.LET_dataGridView.CellClick            += new DataGridViewCellEventHandler(this.dataGridView_CellClick);
			this.LET_dataGridView.CellMouseClick       += new DataGridViewCellMouseEventHandler(this.LET_dataGridView_CellMouseClick);
			this.LET_dataGridView.CellEnter            += new DataGridViewCellEventHandler(this.LET_dataGridView_CellEnter);
			this.LET_dataGridView.CellValidating       += new DataGridViewCellValidatingEventHandler(this.LET_dataGridView_CellValidating);
			this.LET_dataGridView.KeyDown              += new KeyEventHandler(this.LET_dataGridView_KeyDown);
			this.LET_dataGridView.CellValidated        += new DataGridViewCellEventHandler(this.LET_dataGridView_CellValidated);
			this.LET_dataGridView.CellMouseDown        += new DataGridViewCellMouseEventHandler(this.LET_dataGridView_CellMouseDown);
			this.LET_dataGridView.CellBeginEdit        += new DataGridViewCellCancelEventHandler( this.LET_dataGridView_CellBeginEdit );
			this.LET_dataGridView.DataError			   += new DataGridViewDataErrorEventHandler(this.LET_dataGridView_CellError);
		}

		/// <summary>
		/// Performed when you force the built for the first time or match 
		/// </summary>
		private void RemoveDataGridViewEvent()
		{
			this.LET_dataGridView.CellPainting          -= new DataGridViewCellPaintingEventHandler( this.LET_dataGridView_CellPainting );
			this.LET_dataGridView.CellDoubleClick       -= new DataGridViewCellEventHandler( this.LET_dataGridView_CellDoubleClick );
			this.LET_dataGridView.CellClick             -= new DataGridViewCellEventHandler(this.dataGridView_CellClick);
			this.LET_dataGridView.CellMouseClick        -= new DataGridViewCellMouseEventHandler(this.LET_dataGridView_CellMouseClick);
			this.LET_dataGridView.CellEnter             -= new DataGridViewCellEventHandler(this.LET_dataGridView_CellEnter);
			this.LET_dataGridView.CellValidating        -= new DataGridViewCellValidatingEventHandler(this.LET_dataGridView_CellValidating);
			this.LET_dataGridView.KeyDown               -= new KeyEventHandler(this.LET_dataGridView_KeyDown);
			this.LET_dataGridView.CellValidated         -= new DataGridViewCellEventHandler(this.LET_dataGridView_CellValidated);
			this.LET_dataGridView.CellMouseDown         -= new DataGridViewCellMouseEventHandler(this.LET_dataGridView_CellMouseDown);
			this.LET_dataGridView.CellBeginEdit         -= new DataGridViewCellCancelEventHandler( this.LET_dataGridView_CellBeginEdit );
			this.LET_dataGridView.DataError			    -= new DataGridViewDataErrorEventHandler(this.LET_dataGridView_CellError);
		}

		private void LET_dataGridView_CellError(object sender, System.EventArgs e)
		{
		}

		private void LET_dataGridView_CellEndEdit()
		{
			#region CellEndEdit
			if (stUndo.CurrentUndo.undoFlgTmp)
			{

				//"Undo" action to carry out
				this.LET_DataGridView_UndoSave(
					stUndo.CurrentUndo.oldRowNoTmp,					//Is taken before coercion at the time of characters observed behavior set value
					stUndo.CurrentUndo.stroldCodeValTmp,
					stUndo.CurrentUndo.droldCodeValTmp,
					stUndo.CurrentUndo.noldChg_Flg,		
					stUndo.CurrentUndo.byoldInvWriteflg
					);
				


				//Determine that it is done
				stUndo.CurrentUndo.undoFlgTmp = false;
			}
			#endregion
		}



		/// <summary>
		/// EditChange event changes the value of a cell
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void LET_dataGridView_CellBeginEdit(object sender,System.EventArgs e)
		{
			#region CellBeginEdit

			if (LET_dataGridView.CurrentCell.Value == null)
			{
				return;
			}
			if (LET_dataGridView.CurrentCell.Value.ToString()=="")
			{
				return;
			}

			/* It is triggered to cell edited value is changed by two events */
			WrapFuncCode wfc = funcCodeCollection.getFuncCode(LET_dataGridView.CurrentCell.RowIndex);

			stUndo.undoMember[0].stroldCodeValTmp = LET_dataGridView.CurrentCell.Value.ToString();  //"Workbook or text" o String value
			stUndo.undoMember[0].droldCodeValTmp = wfc.getValue();					//Double-precision des values of double-precision
			stUndo.undoMember[0].noldChg_Flg = wfc.getChangeFlg();					//1:Input by changing the value etc.
			stUndo.undoMember[0].byoldInvWriteflg = wfc.getErrorFlg();			//1:Invalid Data 2:invalid range

			int selectedRow = LET_dataGridView.CurrentCell.RowIndex;
			string priorCodeVal = "";


			if(LET_dataGridView.CurrentCell.GetType() == typeof(ALRIRIO.Class.DataGridViewCustomComboBoxCell))
			{
				string[] tmpSplit = LET_dataGridView.CurrentCell.Value.ToString().Split(':');
				tmpSplit[0] = tmpSplit[0].Trim();
				tmpSplit = tmpSplit[0].Split(' ');

				priorCodeVal = tmpSplit[0];
			}
			else
			{
				priorCodeVal = LET_dataGridView.CurrentCell.Value.ToString();
			}
			if (LET_dataGridView.Rows[LET_dataGridView.CurrentCell.RowIndex].Cells[17].Value.ToString() != "")
			{
				priorCodeVal = (double.Parse(Convert.ToInt32(priorCodeVal, 16).ToString())).ToString();
			}
			if (wfc.getCancelBitArray() != 0)
			{
				if (wfc.getCancelBitArray() == 1 ||
					wfc.getCancelBitArray() == 3 ) 
				{
					//If the limit setting to set the largest number (unlimited)
					if (Double.Parse(priorCodeVal) == 999)
					{
						stUndo.CurrentUndo.droldCodeValTmp = 32767;
					}else{
						stUndo.CurrentUndo.droldCodeValTmp = double.Parse(priorCodeVal);
					}
				}
				else if (wfc.getCancelBitArray() == 2)
				{
					stUndo.CurrentUndo.droldCodeValTmp = double.Parse(priorCodeVal);
				}
			}else{
				if (wfc.getCancelBitArray() == 4 ||			//Electronic thermal selection8 1,2,3(OFF1,OFF2,ON1,ON2,OFF)
					wfc.getCancelBitArray() == 5 ||			//Stop mode selection19 1,2(deceleration stop, free-run stop)
					wfc.getCancelBitArray() == 11 ||		//Automatic adjustment2 1,2,3,4(OFF,Shipment,Compare,Auto adjustment)   new add
					wfc.getCancelBitArray() == 12 ||		//Constant output 2 flag C56 1,2,3,4(OFF,Var,Const input1,Const input2)
					wfc.getCancelBitArray() == 13 )			//Constant output 3 flag C96 1,2,3,4(OFF,Var,Const input1,Const input2)
				{
					if (priorCodeVal == "OFF")
					{
						stUndo.CurrentUndo.droldCodeValTmp = 32767;			//On the assumption that the value is incorrect character conversion is error
					}else{
						stUndo.CurrentUndo.droldCodeValTmp = double.Parse(priorCodeVal);
					}
				}
				else if (wfc.getCancelBitArray() == 7)			//Operating the torque boost selection 1,2(Auto,Infinity)
				{
					if (priorCodeVal == "Infinit")
					{
						stUndo.CurrentUndo.droldCodeValTmp = 32767;		//On the assumption that the value is correct
					}else{
						stUndo.CurrentUndo.droldCodeValTmp = double.Parse(priorCodeVal);
					}
				}
				else if (wfc.getCancelBitArray() == 8)			//Starting characteristics selection 1,2(Test,Non-test)
				{
					if (priorCodeVal == "Test")
					{
						stUndo.CurrentUndo.droldCodeValTmp = 32767;	//On the assumption that the value is correct
					}else{
						stUndo.CurrentUndo.droldCodeValTmp = double.Parse(priorCodeVal);
					}
				}
				else if (wfc.getCancelBitArray() == COLUMNS_HEADER_WIDTH ||		//Corrective open-phase detection, selection of the protective function3 4,14(Auto,Invalid)
					wfc.getCancelBitArray() == 16 )			//Low current trip function setting selection9 5,16(Auto,Invalid)
				{
					if (priorCodeVal == "Auto")
					{
						stUndo.CurrentUndo.droldCodeValTmp = 32767;	//On the assumption that the value is correct
					}else{
						stUndo.CurrentUndo.droldCodeValTmp = double.Parse(priorCodeVal);
					}
				}
				else if (wfc.getCancelBitArray() == COMBO_CHECK_SIZE)	//Fast-operation setting priority11 6,17(Reverse run,Inherit)
				{
					if (priorCodeVal == "Inherit")
					{
						stUndo.CurrentUndo.droldCodeValTmp = 32767;	//On the assumption that the value is correct
					}else{
						stUndo.CurrentUndo.droldCodeValTmp = double.Parse(priorCodeVal);
					}
				}
				else if (wfc.getCancelBitArray() == 17)	//Operating frequency setting motor output to constant lora13 3,0 (Cont.,leapfrog)
				{
					if (priorCodeVal == "Cont.")
					{
						stUndo.CurrentUndo.droldCodeValTmp = 32767;	//On the assumption that the value is correct
					}else{
						stUndo.CurrentUndo.droldCodeValTmp = double.Parse(priorCodeVal);
					}
				}
				else if (wfc.getCancelBitArray() == 18)	//Middle serrated wave flag C143 16(On/Off recovery)
				{
					if (priorCodeVal == "On/Off")
					{
						stUndo.CurrentUndo.droldCodeValTmp = 32767;	//On the assumption that the value is correct
					}else{
						stUndo.CurrentUndo.droldCodeValTmp = double.Parse(priorCodeVal);
					}
				}
				else
				{
					stUndo.CurrentUndo.droldCodeValTmp = double.Parse(priorCodeVal);
				}
			}
			stUndo.CurrentUndo.oldRowNoTmp = LET_dataGridView.CurrentCell.RowIndex;
			stUndo.CurrentUndo.stroldCodeValTmp = LET_dataGridView.Rows[LET_dataGridView.CurrentCell.RowIndex].Cells[3].Value.ToString();
			
			//Undo enable
			this.IsSaveFile = true;
			#endregion
		}
		#endregion
	}
}
