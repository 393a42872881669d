using System;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;

namespace ALRIRIO
{
	/// <summary>
	/// Based on "fitting results list" window control.
	/// </summary>
	public partial class FuncCodeForm : System.Windows.Forms.Form
	{

		#region wfctValue of comparison result display method

		///<summary>Add a business cell of location No. lost</summary>
		///<return>The number of display target</return>
		private int DispFuncCodeRowTargetNoExist()
		{
			int count = 0;
			// Changing the display depending on the model "VG5", "VG7", "SJ500".
			funcCodeCollection.getVGModel(CODE_VG_MODE);

			WrapFuncCode[] listTargetNoExist = funcCodeCollection.getTargetNoExistFuncCode();
			foreach (WrapFuncCode wfc in listTargetNoExist)
			{
				foreach (DataGridViewRow dgvr in LET_dataGridView.Rows)
				{
					if(wfc.getCode() == dgvr.Cells[1].Value.ToString() )
					{
						//Set setting value to blank
						dgvr.Cells[4].Value = "";

						// Decoding machine is 2.
						if(isDecodeSecretCode2()) // only "machine 2 is the case, 
						{
							// Display value is zero, and It's the display target except undecoded code as secret code.
							if (wfc.getDispFlg() == 0 && wfc.getSecret() == 0)
							{
								break;
							}
							dgvr.Visible = true;
							count++;
							break;
						}
						else if(isDecodeSecretCode1()) //"unlock" &&"lock" is the case
						{
							//The code of "unlock" n and code.
							/*
							*1."Display value is indicated in the column of Yes "1" or "0 of the display value and secret code (secret code display)" is the display target
							*2."Display value is indicated in the column of Yes" 1 "" 2 "or when the secret code value "1" is displayed. 
							*/
							if (wfc.getSecret() != 1 && (wfc.getDispFlg() != 1 || wfc.getSecret() != 0))
							{
								break;
							}
							dgvr.Visible = true;
							count++;
							break;
						}
						else // only "unlock" is the case
						{
							/*The code of "unlock" condition of the display target.
							*"Display value is indicated in the column of Yes" 1 "and secret code" 0 "It is displayed as a signal.
							*/
							if (wfc.getDispFlg() != 1 || wfc.getSecret() != 0)
							{
								break;
							}
							dgvr.Visible = true;
							count++;
							break;
						}

					}
				}
			}

			return count;
		}

		///<summary>Add a business cell funccode lost in the original</summary>
		///<return>The number of display target</return>
		private int AddFuncCodeRowOriginNoExist()
		{
			int count = 0;
			// Changing the display depending on the model "VG5", "VG7", "SJ500".
			funcCodeCollection.getVGModel(CODE_VG_MODE);

			WrapFuncCode[] listOriginNoExist = funcCodeCollection.getOriginNoExistFuncCode();

			int sumRows = funcCodeCollection.getSizeAllFuncCode() + listOriginNoExist.Length;

			//Rows are added only if the table does not already hold them.
			bool isAddRows = sumRows > LET_dataGridView.Rows.Count;
			{
				int rowCount;	//Comparison number of new rows Cash
				foreach (WrapFuncCode wfc in listOriginNoExist)
				{
					if(isAddRows)
					{
						rowCount = LET_dataGridView.Rows.Add();	
						LET_dataGridView.Rows[rowCount].Cells[1].Value = wfc.getCode();
						LET_dataGridView.Rows[rowCount].Cells[2].Value = wfc.getName();
						LET_dataGridView.Rows[rowCount].Cells[3].Value = "";
						LET_dataGridView.Rows[rowCount].Cells[4].Value = wfc.getValue();
					}
					else
					{
						rowCount = FindFuncCodeRowIndex(wfc.getCode());
						if(rowCount < 0)
						{
							continue;
						}
					}
					LET_dataGridView.Rows[rowCount].Visible = false;

					// Decoding machine is 2.
					if(isDecodeSecretCode2()) // only "machine 2 is the case, 
					{
						// Display value is zero, and It's the display target except undecoded code as secret code.
						if (wfc.getDispFlg() != 0 || wfc.getSecret() != 0)
						{
							LET_dataGridView.Rows[rowCount].Visible = true;
							count++;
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
							LET_dataGridView.Rows[rowCount].Visible = true;
							count++;
						}
					}
					else // only "unlock" is the case
					{
						/*The code of "unlock" condition of the display target.
						*"Display value is indicated in the column of Yes" 1 "and secret code" 0 "It is displayed as a signal.
						*/
						if (wfc.getDispFlg() == 1 && wfc.getSecret() == 0)
						{
							LET_dataGridView.Rows[rowCount].Visible = true;
							count++;
						}
					}
				}
			}
			return count;
		}

		///<summary>Index of the row holding the code, or -1</summary>
		private int FindFuncCodeRowIndex(string code)
		{
			foreach (DataGridViewRow dgvr in LET_dataGridView.Rows)
			{
				if(code == Convert.ToString(dgvr.Cells[1].Value))
				{
					return dgvr.Index;
				}
			}
			return -1;
		}
		#endregion

		#region function comparison

		///<summary>Comparison result to filter the display</summary>
		///<return>1 of the comparison result error in the rows</return>
		private int FilterComparison()
		{
			FilterAllInvisible();

			// default number 
			int dcode = funcCodeCollection.getSizeAllFuncCode();
			//Number of difference
			int nSum = 0;

			// Changing the display depending on the model "VG5", "VG7", "SJ500".
			funcCodeCollection.getVGModel(CODE_VG_MODE);

			//1st difference rows (to be 0) and keep i registration
			int n1st = 0;

			WrapFuncCode wfctmp;
			for(int i = 0; i < dcode; i++)
			{
				wfctmp = funcCodeCollection.getFuncCode(i);
				//Only if the file is not changed comparison result display
				if( wfctmp.getComparisonFlg() == 1 && IsDispComparisonResult(wfctmp) && IsDispSecret(wfctmp) )
				{
					LET_dataGridView.Rows[i].Visible = true;
					nSum++;	//Number of difference until you're counting
					//Preserving the line number of the first difference
					if (nSum == 1)
					{
						n1st = i;
					}
				}
			}
			//Count the number of cells to add the current and original file
			nSum += DispFuncCodeRowTargetNoExist();
			nSum += AddFuncCodeRowOriginNoExist();


			string tname = funcCodeCollection.getCmpInverterName();
			string tfilename = funcCodeCollection.getCmpFileName();
			LET_Text_CompParam_EditingName.Text = this.Text;					//Editing file set value is set as the header
			LET_Text_CompParam_TargetName.Text  = tname != "" ? tname : tfilename;//Compare the file set is set as the header
			//Set the number of comparison result
			LET_label_CompParam_DifferentNum.Text = nSum.ToString();

			bool isAlwayChange =(isRunComp || ((nSum == 0) ? false : true));
			LET_DataGridView_CompChangeColumns(isAlwayChange);

			//Display the first number of the difference selected items from the table to return.
			return n1st;
		}

		///<summary>Function code list (changed jump 3) to filter from a change since the last save data to display.</summary>
		///<return>1 number of change in the number of rows</return>
		private int FilterRetrieval()
		{
			FilterAllInvisible();
			return Retrieval_FuncCodeForm();
		}


		#endregion
	}
}
