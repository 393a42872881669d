using System;
using System.Drawing;
using System.Windows.Forms;
using ALRIRIO.Class;

namespace ALRIRIO
{
	public partial class FuncCodeForm : System.Windows.Forms.Form
	{
		#region Table filter control

		/// <summary>
		/// It is filtered to communication codes from the security state.
		/// </summary>
		/// <returns>FC comparison difference number</returns>
		private int FilterCommunicationList()
		{
			int i = 0;
			int n_cnt = 0;
			bool flg = false;

			// Changing the display depending on the model "VG5", "VG7", "SJ500".
			funcCodeCollection.getVGModel(CODE_VG_MODE);

			// Once hidden all rows.
			FilterAllInvisible();

			// Decoding machine is 1.
			if (isDecodeSecretCode1())
			{
				for (; i < grid_no+1; i++)
				{
					WrapFuncCode wfc = funcCodeCollection.getFuncCode(i);

					// Secret code is 1, the display value 1 in the secret code is 0, the display of the display target.
					if (wfc.getSecret() == 1 || (wfc.getDispFlg() == 1 && wfc.getSecret() == 0))
					{
						// Comparison result is displayed only for variables.
						if (wfc.getCommunicationFlg() == 1)
						{
							ViewRow(i, ref flg, ref n_cnt);
						}
					}
				}
			}
			// Decoding machine is 2.
			else if (isDecodeSecretCode2())
			{
				for (; i < grid_no+1; i++)
				{
					WrapFuncCode wfc = funcCodeCollection.getFuncCode(i);

					// Display value 0 and secret code 0 is not displayed.
					if (wfc.getDispFlg() == 0 && wfc.getSecret() == 0)
					{
						continue;
					}

					// Comparison result is displayed only for variables.
					if (wfc.getCommunicationFlg() == 1)
					{
						ViewRow(i, ref flg, ref n_cnt);
					}
				}
			}
			// Not decoded: display value 1 and secret code 0 only.
			else
			{
				for (; i < grid_no+1; i++)
				{
					WrapFuncCode wfc = funcCodeCollection.getFuncCode(i);
					if (wfc.getDispFlg() == 1 && wfc.getSecret() == 0 && wfc.getCommunicationFlg() == 1)
					{
						ViewRow(i, ref flg, ref n_cnt);
					}
				}
			}

			return n_cnt;
		}


		/// <summary>
		/// It is filtered to change the value from the security state.
		/// </summary>
		/// <returns>Changing the value of the number</returns>
		private int FilterChangeValue()
		{
			int i = 0;
			int n_cnt = -1;
			bool flg = false;

			// Changing the display depending on the model "VG5", "VG7", "SJ500".
			funcCodeCollection.getVGModel(CODE_VG_MODE);

			// Once hidden all rows.
			FilterAllInvisible();

			for (i = 0; i < grid_no+1; i++)
			{
				//Only writable codes.
				WrapFuncCode wfc = funcCodeCollection.getFuncCode(i);
				if(wfc.getReadOnlyFlg() <= 0) 
				{
					// Communication code is not filterd.
					if (wfc.getCommunicationFlg() == 1)
					{
						continue;
					}

					try {
						// Target rows is marked as changed value.
						if (LET_dataGridView.Rows[i].Cells[0].Value.ToString() == "*")
						{
							// Decoding machine is 2.
							if(isDecodeSecretCode2()) // only "machine 2 is the case, 
							{
								if (wfc.getDispFlg() == 0 && wfc.getSecret() == 0)
								{
									continue;
								}
								ViewRow(i, ref flg, ref n_cnt);
								LET_dataGridView.Rows[i].Visible = true;
							}
							else if(isDecodeSecretCode1()) // "unlock" &&"loock" is the case
							{
								// Target rows is changing value, decoding machine is 1.
								// Secret code is "1", or display value is "1" and secret code is "0", it is to display target.
								if (wfc.getSecret() == 1 || (wfc.getDispFlg() == 1 && wfc.getSecret() == 0))
								{
									ViewRow(i, ref flg, ref n_cnt);
								}
							}		
							else // only "unlock" is the case
							{
								// Target rows is changing value,
								// Display value is "1", and secret code is "0" and not decoded code, it is to display target.
								if (wfc.getDispFlg() == 1 && wfc.getSecret() == 0)
								{
									ViewRow(i, ref flg, ref n_cnt);
								}
							}
						}
					} catch {}
				}
			}

			return n_cnt;
		}


		/// <summary>
		/// It is filtered to edit the value from the security state.
		/// </summary>
		/// <returns>Editing the value of the number</returns>
		private int FilterEditValue()
		{
			int i = 0;
			int n_cnt = -1;
			bool flg = false;

			// Changing the display depending on the model "VG5", "VG7", "SJ500".
			funcCodeCollection.getVGModel(CODE_VG_MODE);

			// Once hidden all rows.
			FilterAllInvisible();

			// The content of the color to change the row has been viewed in the table.
			for(i = 0; i < grid_no + 1; i++)
			{
				if (LET_dataGridView.Rows[i].Cells[3].Style.ForeColor == Color.Blue)
				{
					WrapFuncCode wfc = funcCodeCollection.getFuncCode(i);

					// Decoding machine is 2.
					if(isDecodeSecretCode2()) // only "machine 2 is the case, 
					{
						//"Display value is zero, and" don't decode secret code is zero condition is met, these signs are for display in the table view.

						if (wfc.getDispFlg() != 0 || wfc.getSecret() != 0)
						{
							LET_dataGridView.Rows[i].Visible = true;
						}
						if (!flg && LET_dataGridView.Rows[i].Visible)
						{
							flg = true;
							n_cnt = i;
						}
					}
					else if(isDecodeSecretCode1()) //"unlock" &&"lock" is the case
					{
						//The code of "unlock" n and code.
						/*
						*1."Display value is indicated in the column of Yes "1" or "0 of the display value and secret code (secret code display)" is the display target
						*2."Display value is indicated in the column of Yes" 1 "" 2 "or when the secret code value "1" is displayed. 
						*/
						if (wfc.getSecret() == 1 || (wfc.getDispFlg() == 1 && wfc.getSecret() == 0))
						{
							ViewRow(i, ref flg, ref n_cnt);
						}
					}
					else // only "unlock" is the case
					{
						/*The code of "unlock" condition of the display target.
						*"Display value is indicated in the column of Yes" 1 "and secret code" 0 "It is displayed as a signal.
						*/
						if (wfc.getDispFlg() == 1 && wfc.getSecret() == 0)
						{
							ViewRow(i, ref flg, ref n_cnt);
						}
					}
				}
			}

			return n_cnt;
		}

		/// <summary>
		/// It is filtered to "user-defined code" from the security state.
		/// </summary>
		/// <returns>User-defined code of the tag number</returns>
		private int FilterUserDefinition()
		{
			int i = 0;
			int n_cnt = -1;
			bool flg = false;

			// Changing the display depending on the model "VG5", "VG7", "SJ500".
			funcCodeCollection.getVGModel(CODE_VG_MODE);

			// Once hidden all rows.
			FilterAllInvisible();

			for(i = 0; i < grid_no+1; i++)
			{
				WrapFuncCode wfc = funcCodeCollection.getFuncCode(i);
				if (wfc.getUserDefineBitArray() != 0)
				{
					// Decoding machine is 2.
					if(isDecodeSecretCode2()) // only "machine 2 is the case, 
					{
						// Display value is zero, and It's the display target except undecoded code as secret code.
						if (wfc.getDispFlg() != 0 || wfc.getSecret() != 0)
						{
							LET_dataGridView.Rows[i].Visible = true;
						}
						if (!flg && LET_dataGridView.Rows[i].Visible)
						{
							flg = true;
							n_cnt = i;
						}
					}
					else if(isDecodeSecretCode1()) //"unlock" &&"lock" is the case
					{
						//The code of "unlock" n and code.
						/*
						*1."Display value is indicated in the column of Yes "1" or "0 of the display value and secret code (secret code display)" is the display target
						*2."Display value is indicated in the column of Yes" 1 "" 2 "or when the secret code value "1" is displayed. 
						*/
						if (wfc.getSecret() == 1 || (wfc.getDispFlg() == 1 && wfc.getSecret() == 0))
						{
							ViewRow(i, ref flg, ref n_cnt);
						}
					}
					else // only "unlock" is the case
					{
						/*The code of "unlock" condition of the display target.
						*"Display value is indicated in the column of Yes" 1 "and secret code" 0 "It is displayed as a signal.
						*/
						if (wfc.getDispFlg() == 1 && wfc.getSecret() == 0)
						{
							ViewRow(i, ref flg, ref n_cnt);
						}
					}
				}
			}

			return n_cnt;
		}


		/// <summary>
		/// It is filtered to value of invalid data from the security state.
		/// </summary>
		/// <returns>The number of the value of the invalid data</returns>
		private int FilterInvErrValue()
		{
			int i = 0;
			int n_cnt = -1;
			bool flg = false;

			// Changing the display depending on the model "VG5", "VG7", "SJ500".
			funcCodeCollection.getVGModel(CODE_VG_MODE);

			// Once hidden all rows.
			FilterAllInvisible();

			// The content of the color to change the row has been viewed in the table.
			for(i = 0; i < grid_no+1; i++)
			{
				WrapFuncCode wfc = funcCodeCollection.getFuncCode(i);
				if (LET_dataGridView.Rows[i].Cells[3].Style.ForeColor == Color.FromArgb(0, 255, 0, 255))
				{
					// Decoding machine is 2.
					if(isDecodeSecretCode2()) // only "machine 2 is the case, 
					{
						// Display value is zero, and It's the display target except undecoded code as secret code.
						if (wfc.getDispFlg() != 0 || wfc.getSecret() != 0)
						{
							LET_dataGridView.Rows[i].Visible = true;
						}
						if (!flg && LET_dataGridView.Rows[i].Visible)
						{
							flg = true;
							n_cnt = i;
						}
					}
					else if(isDecodeSecretCode1()) //"unlock" &&"lock" is the case
					{
						//The code of "unlock" n and code.
						/*
						*1."Display value is indicated in the column of Yes "1" or "0 of the display value and secret code (secret code display)" is the display target
						*2."Display value is indicated in the column of Yes" 1 "" 2 "or when the secret code value "1" is displayed. 
						*/
						if (wfc.getSecret() == 1 || (wfc.getDispFlg() == 1 && wfc.getSecret() == 0))
						{
							ViewRow(i, ref flg, ref n_cnt);
						}
					}
					else // only "unlock" is the case
					{
						/*The code of "unlock" condition of the display target.
						*"Display value is indicated in the column of Yes" 1 "and secret code" 0 "It is displayed as a signal.
						*/
						if (wfc.getDispFlg() == 1 && wfc.getSecret() == 0)
						{
							ViewRow(i, ref flg, ref n_cnt);
						}
					}
				}
			}

			return n_cnt;
		}



		/// <summary>
		/// It is filtered to "user-defined code" from the security state.
		/// </summary>
		/// <param name="user_no">User-defined code of style number</param>
		/// <returns>User-defined code of the tag number</returns>
		private int FilterUserDefinitionNo(int user_no)
		{
			int i = 0;
			int n_cnt = -1;
			bool flg = false;

			// Changing the display depending on the model "VG5", "VG7", "SJ500".
			funcCodeCollection.getVGModel(CODE_VG_MODE);

			// Once hidden all rows.
			FilterAllInvisible();

			for(i = 0; i < grid_no+1; i++)
			{
				WrapFuncCode wfc = funcCodeCollection.getFuncCode(i);

				// UserDefineBitArray & user_no decides whether the code belongs to the user definition.
				if ((wfc.getUserDefineBitArray() & user_no) == user_no)
				{
					// Decoding machine is 2.
					if(isDecodeSecretCode2()) // only "machine 2 is the case, 
					{
						// Display value is zero, and It's the display target except undecoded code as secret code.
						if (wfc.getDispFlg() != 0 || wfc.getSecret() != 0)
						{
							ViewRow(i, ref flg, ref n_cnt);
						}
					}
					else if(isDecodeSecretCode1()) //"unlock" &&"loock" is the case
					{
						//The code of "unlock" n and code.
						/*
						*1."Display value is indicated in the column of Yes "1" or "0 of the display value and secret code (secret code display)" is the display target
						*2."Display value is indicated in the column of Yes" 1 "" 2 "or when the secret code value "1" is displayed. 
						*/
						if (wfc.getSecret() == 1 || (wfc.getDispFlg() == 1 && wfc.getSecret() == 0))
						{
							ViewRow(i, ref flg, ref n_cnt);
						}
					}
					else // only "unlock" is the case
					{
						/*The code of "unlock" condition of the display target.
						*"Display value is indicated in the column of Yes" 1 "and secret code" 0 "It is displayed as a signal.
						*/
						if (wfc.getDispFlg() == 1 && wfc.getSecret() == 0)
						{
							ViewRow(i, ref flg, ref n_cnt);
						}
					}
				}
			}

			return n_cnt;
		}



		/// <summary>
		/// Comparison number of rows in the result of the function code you have been added to.
		/// </summary>
		private void DeleteComparisonAddedRows()
		{
			int nCmp = funcCodeCollection.getSizeAllFuncCode();
			//Rows added by the comparison are behind the function code rows and are removed.
			while(nCmp < LET_dataGridView.Rows.Count) 
			{
				LET_dataGridView.Rows.RemoveAt(nCmp);
			}

		}
		/// <summary>
		/// Hide all rows in the table.
		/// </summary>
		private void FilterAllInvisible()
		{
			LET_dataGridView.EndEdit();

			//Hide each line
			foreach(DataGridViewRow dgvr in LET_dataGridView.Rows)
			{
				dgvr.Visible = false;
			}
			//Rows added by the comparison are erased.
			DeleteComparisonAddedRows();
		}
		//"true" Comparison result determined whether the display is only for errors or comparison.
		//Display or not display flag of a model that is all "ture" only if there is not a value should.
		private bool IsDispComparisonResult(WrapFuncCode fc)
		{
			//var is start with "f"
			//FC errors This display or not code
			bool fReadOnly= fc.getReadOnlyFlg() == 1;
			bool fComm = fc.getCommunicationFlg() == 1;
			bool fComm2 = fc.getCommunicationFlg() == 2;
			//Check box to public variable and its content is.
			bool isDispReadOnly = this.isDispReadOnly;
			bool isDispCommCode = this.isDispCommCode;
			bool isDispHWAdjustment = this.isDispHWAdjustment;
						
			//Display all: return judgment
			if(!fReadOnly && !fComm && !fComm2)
			{
				return true;
			}


			//Display all
			if(isDispReadOnly && isDispCommCode && isDispHWAdjustment)	{return true;}
			//Only [communication error] and [comparison mismatch value H/W adjustment] display
			if(isDispReadOnly && isDispCommCode && !isDispHWAdjustment)	{ if(fComm2) {return fComm;} return true;}						
			//Display only [H/W adjustment] and [comparison mismatch value]
			if(isDispReadOnly && !isDispCommCode && isDispHWAdjustment)	{ return (fComm2 || !fComm); }
			//Only [H / W adjustment] not display
			if(!isDispReadOnly && isDispCommCode && isDispHWAdjustment)	{ if(fReadOnly && !fComm) {return fComm2;} return true;}
			//Display only [comparison mismatch]
			if(isDispReadOnly && !isDispCommCode && !isDispHWAdjustment)	{ return !fComm2 && !fComm;} 
			//Only [communication error] display
			if(!isDispReadOnly && isDispCommCode && !isDispHWAdjustment)	{ return fComm;}
			//Only [H/W adjustment] display
			if(!isDispReadOnly && !isDispCommCode && isDispHWAdjustment)	{ return fComm2; }

			return false;

		}

		#endregion
	}
}
