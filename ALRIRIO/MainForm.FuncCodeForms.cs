using System;
using System.IO;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;
using ALRIRIO.FormSource.MainForm.SettingFile;
using ALRIRIO.Properties;

namespace ALRIRIO
{
	public partial class MainForm : Form
	{
		#region event customize

		private void ChangeMenu_DriveMonitorFormActive(object sender, EventArgs e)
		{
			Save_ToolStripButton.Enabled = false;
			Print_ToolStripButton.Enabled = false;
			PrintPreview_ToolStripButton.Enabled = false;
			FuncCodeInfo_ToolStripButton.Enabled = false;
			FuncCodeRetrieval_ToolStripButton.Enabled = false;
			RealTime_ToolStripButton.Enabled = MainSetting.Default.RealTraceEnable;
			RealTime_ToolStripButton.Visible = true;
			Historical_ToolStripButton.Enabled = false;
			Historical_ToolStripButton.Visible = false;
			TraceBack_ToolStripButton.Enabled = false;
			TraceBack_ToolStripButton.Visible = false;
			Close_ToolStripMenuItem.Visible = true;
			Close_ToolStripMenuItem.Enabled = false;
			Save_ToolStripMenuItem.Visible = true;
			Save_ToolStripMenuItem.Enabled = false;
			SaveAs_ToolStripMenuItem.Visible = true;
			SaveAs_ToolStripMenuItem.Enabled = false;
			Print_ToolStripMenuItem.Visible = true;
			Print_ToolStripMenuItem.Enabled = false;
			PrintPreview_ToolStripMenuItem.Visible = true;
			PrintPreview_ToolStripMenuItem.Enabled = false;
			PageSetup_ToolStripMenuItem.Visible = true;
			PageSetup_ToolStripMenuItem.Enabled = false;
			Edit_ToolStripMenuItem.Visible = false;
			FuncSafe_ToolStripMenuItem.Visible = false;
			FuncCodeInfo_ToolStripMenuItem.Visible = false;
			FuncCodeFont_ToolStripMenuItem.Visible = false;
			FuncCodeModeChange_ToolStripMenuItem.Visible = false;
			RealTime_ToolStripMenuItem.Enabled = MainSetting.Default.RealTraceEnable;
			RealTime_ToolStripMenuItem.Visible = true;
			Historical_ToolStripMenuItem.Enabled = false;
			Historical_ToolStripMenuItem.Visible = false;
			TraceBack_ToolStripMenuItem.Enabled = false;
			TraceBack_ToolStripMenuItem.Visible = false;
			NewWindowToolStripMenuItem.Visible = false;
			CasCadeToolStripMenuItem.Enabled = true;
			TileHorizontal_ToolStripMenuItem.Enabled = true;
			ArrangeIcons_ToolStripMenuItem.Enabled = true;
			TileVertical_ToolStripMenuItem.Enabled = true;
			Cutout_ToolStripButton.Enabled = false;
			Copy_ToolStripButton.Enabled = false;
			Putting_ToolStripButton.Enabled = false;
			this.updateCustomizableLogicUIMask();
		}

		/// <summary>
		/// CustomizedLogicFormの最前面を表示
		/// </summary>
		private void ChangeMenu_CustomizedLogicFormActive(object sender, EventArgs e)
		{
			Save_ToolStripButton.Enabled = true;
			Print_ToolStripButton.Enabled = false;
			PrintPreview_ToolStripButton.Enabled = false;
			FuncCodeInfo_ToolStripButton.Enabled = false;
			FuncCodeRetrieval_ToolStripButton.Enabled = false;
			RealTime_ToolStripButton.Enabled = MainSetting.Default.RealTraceEnable;
			RealTime_ToolStripButton.Visible = true;
			Historical_ToolStripButton.Enabled = false;
			Historical_ToolStripButton.Visible = false;
			TraceBack_ToolStripButton.Enabled = false;
			TraceBack_ToolStripButton.Visible = false;
			Close_ToolStripMenuItem.Visible = true;
			Close_ToolStripMenuItem.Enabled = false;
			Save_ToolStripMenuItem.Visible = true;
			Save_ToolStripMenuItem.Enabled = true;
			SaveAs_ToolStripMenuItem.Visible = true;
			SaveAs_ToolStripMenuItem.Enabled = true;
			Print_ToolStripMenuItem.Visible = true;
			Print_ToolStripMenuItem.Enabled = false;
			PrintPreview_ToolStripMenuItem.Visible = true;
			PrintPreview_ToolStripMenuItem.Enabled = false;
			PageSetup_ToolStripMenuItem.Visible = true;
			PageSetup_ToolStripMenuItem.Enabled = false;
			Edit_ToolStripMenuItem.Visible = false;
			Returns_ToolStripMenuItem.Visible = false;
			InitialValue_ToolStripMenuItem.Visible = false;
			Retrieval_ToolStripMenuItem.Visible = false;
			FuncSafe_ToolStripMenuItem.Visible = false;
			FuncCodeInfo_ToolStripMenuItem.Visible = false;
			FuncCodeFont_ToolStripMenuItem.Visible = false;
			FuncCodeModeChange_ToolStripMenuItem.Visible = false;
			RealTime_ToolStripMenuItem.Enabled = MainSetting.Default.RealTraceEnable;
			RealTime_ToolStripMenuItem.Visible = true;
			Historical_ToolStripMenuItem.Enabled = false;
			Historical_ToolStripMenuItem.Visible = false;
			TraceBack_ToolStripMenuItem.Enabled = false;
			TraceBack_ToolStripMenuItem.Visible = false;
			NewWindowToolStripMenuItem.Visible = false;
			CasCadeToolStripMenuItem.Enabled = true;
			TileHorizontal_ToolStripMenuItem.Enabled = true;
			ArrangeIcons_ToolStripMenuItem.Enabled = true;
			TileVertical_ToolStripMenuItem.Enabled = true;
			Cutout_ToolStripButton.Enabled = false;
			Copy_ToolStripButton.Enabled = false;
			Putting_ToolStripButton.Enabled = false;

			this.updateCustomizableLogicUIMask();
		}

		private void ChangeMenu_CustomizedLogicFormDeactive(object sender, EventArgs e)
		{
			label_info.Text = "";
		}

		/// <summary>
		/// 開いてるウインドウがないか、最前面のウインドウがFuncCodeFormじゃない時のメニュー変更
		/// </summary>
		private void ChangeMenu_NoActiveForm()
		{
			Save_ToolStripButton.Enabled = false;
			Print_ToolStripButton.Enabled = false;
			PrintPreview_ToolStripButton.Enabled = false;
			Cutout_ToolStripButton.Enabled = false;
			Copy_ToolStripButton.Enabled = false;
			Putting_ToolStripButton.Enabled = false;
			FuncCodeInfo_ToolStripButton.Enabled = false;
			FuncCodeRetrieval_ToolStripButton.Enabled = false;
			RealTime_ToolStripButton.Enabled = MainSetting.Default.RealTraceEnable;
			RealTime_ToolStripButton.Visible = true;
			Historical_ToolStripButton.Enabled = false;
			Historical_ToolStripButton.Visible = false;
			TraceBack_ToolStripButton.Enabled = false;
			TraceBack_ToolStripButton.Visible = false;
			Close_ToolStripMenuItem.Visible = false;
			Close_ToolStripMenuItem.Enabled = false;
			Save_ToolStripMenuItem.Visible = false;
			Save_ToolStripMenuItem.Enabled = false;
			SaveAs_ToolStripMenuItem.Visible = false;
			SaveAs_ToolStripMenuItem.Enabled = false;
			Print_ToolStripMenuItem.Visible = false;
			Print_ToolStripMenuItem.Enabled = false;
			PrintPreview_ToolStripMenuItem.Visible = false;
			PrintPreview_ToolStripMenuItem.Enabled = false;
			PageSetup_ToolStripMenuItem.Visible = true;
			PageSetup_ToolStripMenuItem.Enabled = true;
			Edit_ToolStripMenuItem.Visible = false;
			FuncSafe_ToolStripMenuItem.Visible = false;
			FuncCodeInfo_ToolStripMenuItem.Visible = false;
			FuncCodeFont_ToolStripMenuItem.Visible = false;
			FuncCodeModeChange_ToolStripMenuItem.Visible = false;
			RealTime_ToolStripMenuItem.Enabled = MainSetting.Default.RealTraceEnable;
			RealTime_ToolStripMenuItem.Visible = true;
			Historical_ToolStripMenuItem.Enabled = MainSetting.Default.HistTraceEnable;
			Historical_ToolStripMenuItem.Visible = false;
			TraceBack_ToolStripMenuItem.Enabled = MainSetting.Default.TraceBackEnable;
			TraceBack_ToolStripMenuItem.Visible = false;
			NewWindowToolStripMenuItem.Visible = false;
			CasCadeToolStripMenuItem.Enabled = false;
			TileHorizontal_ToolStripMenuItem.Enabled = false;
			ArrangeIcons_ToolStripMenuItem.Enabled = false;
			TileVertical_ToolStripMenuItem.Enabled = false;
			Cutout_ToolStripButton.Enabled = false;
			Copy_ToolStripButton.Enabled = false;
			Putting_ToolStripButton.Enabled = false;

			this.updateCustomizableLogicUIMask();
		}
		#endregion
		#region function...

		/// <summary>
		/// VGX mode retrieval
		/// </summary>
		private int GetVGXModeValue()
		{
			int res = -1;
			FuncCodeForm frm = (FuncCodeForm)this.ActiveMdiChild;
			WrapFuncCodeCollection fcc = frm.getFuncCodeCollection();
			if (fcc.getModelCode() == 6)
			{
				WrapFuncCode temp = fcc.getFuncCode("n80");
				res = (int)(temp.getValue());
			}
			return res;
		}

		/// <summary>
		/// VGXMode expansion
		/// </summary>
		/// <param name="value">VGXMode value</param>
		private bool SetVGXModeValue(int value)
		{
			FuncCodeForm frm = (FuncCodeForm)this.ActiveMdiChild;

			frm.SetFuncCodeValue("n80", value.ToString());
			return true;
		}


		///<summary>
		/// Opens the file in the window that matches its extension
		///</summary>
		/// <param name="filepath">path of the file to open</param> 
		/// <returns>Result flag</returns> 
		private bool FileOpen(string filepath)
		{
			/// <summary>
			/// フォームの配列
			/// </summary>
			Form[] arr = this.MdiChildren;
			/// <summary>
			/// 関数コードの数
			/// </summary>
			int funk_cnt = 0;
			/// <summary>
			/// フォームを調査
			/// </summary>
			foreach (Form frm in arr)
			{
				/// <summary>
				/// If there is RealTimeTrace open with trace running current function can not open new file
				/// </summary>
				if (frm.GetType().FullName == "ALRIRIO.RealTimeTraceForm")
				{
					RealTimeTraceForm RTM_frm;
					RTM_frm = (RealTimeTraceForm)frm;
					if (RTM_frm.GetTraceRunning() == true)
					{
						Common.dispWarning(Resources.WarnMsg_TraceRunningStart);
						return true;
					}
				}
				if (frm.GetType().FullName == "ALRIRIO.FuncCodeForm")
				{
					funk_cnt++;
				}
			}
			/// <summary>
			/// If there is more than 4 open files, not open more
			/// </summary>
			if (funk_cnt > 4)
			{
				Common.dispWarning(Resources.WarnMsg_FunccodeOpenDialog);
				return true;
			}

			bool chk = false;
			string ext = System.IO.Path.GetExtension(filepath);

			if (ext == null || ext.Length == 0)
			{
				return false;
			}

			ext = ext.Substring(".".Length, ext.Length - ".".Length);

			switch (ext.ToUpper())
			{
				case "FN1":
				case "FNC":
					chk = this.FuncCodeForm_Making_Inv_OpenFile( filepath);
					break;
				case "CSV":
				case "RT1":
					chk = this.RealTimeTraceForm_Making(filepath, RealTimeTraceForm.TRACE_MODE.RTM);
					break;
				case "HT1":
					chk = this.RealTimeTraceForm_Making(filepath, RealTimeTraceForm.TRACE_MODE.HIM);
					break;
				case "TB1":
					chk = this.RealTimeTraceForm_Making(filepath, RealTimeTraceForm.TRACE_MODE.TBM);
					break;
				case "CMX":
					chk = this.CustomizableLogicForm_Making(filepath, true);
					break;
				default:
					MessageBox.Show(Resources.Str_NotFoundFile, Resources.Str_Err);
					chk = false;
					break;
			}

			return chk;
		}

		/// <summary>
		///  Function code wizard
		/// </summary>
		/// <remarks>
		/// Both touch panel and amptype
		/// </remarks>
		public unsafe bool FuncCodeForm_Making_Inv(bool flg)
		{
			int cnt = 0;
			Form[] arr = this.MdiChildren;
			foreach (Form frm in arr)
			{
				if (frm.GetType().FullName == "ALRIRIO.RealTimeTraceForm")
				{
					RealTimeTraceForm RTM_frm;
					RTM_frm = (RealTimeTraceForm)frm;
					if (RTM_frm.GetTraceRunning() == true)
					{
						Common.dispWarning(Resources.WarnMsg_TraceRunningStart);
						return false;
					}
				}
				if (frm.GetType().FullName == "ALRIRIO.FuncCodeForm")
				{
					cnt++;
				}
			}
			if (cnt > 4)
			{
				Common.dispWarning(Resources.WarnMsg_FunccodeOpenDialog);
				return false;
			}
			Byte[] data = new Byte[500];
			data[0] = 0x3D;
			int rc = 0;
			int index = -1;
			AlmeTo.Dialog_FileOrAmp dlgFileOrAmp = null;

			nType = DLL_API.getType();
			dataComm = DLL_API.getSetting(nType);

			if(dataComm.IsTPConnect()) // if inverter is connected to touch panel or ethernet
			{
				dlgFileOrAmp = new AlmeTo.Dialog_FileOrAmp(AlmeTo.Dialog_FileOrAmp.AmpOrTouch.Touch);
			}
			else
			{
				dlgFileOrAmp = new AlmeTo.Dialog_FileOrAmp(AlmeTo.Dialog_FileOrAmp.AmpOrTouch.Amp);
			}

			dlgFileOrAmp.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			
			try
			{
				string[] readonlyclone = API.GetConnectionInverterList();
				dlgFileOrAmp.SetTargetInverterList(readonlyclone);
			}
			catch
			{
				Common.dispWarning(Resources.WarnMsg_TargetInverterNotFound);
				return false;
			}

			rc = API.Loader_Func_ConnectionNo_Get(&index);
			if (rc < 0)
			{
				index = 0;
			}

			dlgFileOrAmp.SetInvNum(index);
			dlgFileOrAmp.ShowDialog();

			int i = dlgFileOrAmp.ComboBox_INV_Target_index;
			sbyte temp2 = dlgFileOrAmp.ButtonState;

			switch (temp2)
			{
				case 0:	//Select file
					{
						AlmeTo.Dialog_Initialization Dialog = new AlmeTo.Dialog_Initialization();
						Dialog.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
						Dialog.AddComboBox_Type(0);
						if (!Dialog.InitDialog())
						{
							Common.dispWarning(Resources.WarnMsg_FileNotFound);
							Dialog.Dispose();
							break;
						}

						
						System.Windows.Forms.DialogResult ret = Dialog.ShowDialog();
						if (ret != System.Windows.Forms.DialogResult.OK)
						{
							return false;
						}
						if (Dialog.FilePath == "")
						{
							return false;
						}
						else
						{
							Dialog.Visible = false;
							Dialog.Refresh();
							foreach (Form frm in MdiChildren)
								frm.Refresh();
							FuncCodeForm frmTemp = new FuncCodeForm();

							frmTemp.Activated += new EventHandler(ChangeMenu_FuncCodeFormActive);
							frmTemp.NKisyu = Dialog.InvTypeIndex;
							frmTemp.NInitSetVal = Dialog.SelectTikiIndex;
							frmTemp.NVolt = Dialog.VoltageIndex;
							frmTemp.NCapa = Dialog.CapacityIndex;
							frmTemp.NAmpNo = dlgFileOrAmp.ComboBox_INV_Target_index;
							frmTemp.SaveFilePath = "";
							frmTemp.FormName = "Function" + this.make_funk_cnt.ToString();
							this.make_funk_cnt++;
							string[] temp = Dialog.FilePath.Split('\\');
							frmTemp.FileName = temp[temp.Length - 1];
							frmTemp.FIT_Label_SaveFileData = "";
							frmTemp.FileNamePath = Dialog.FilePath;

							// set data
							frmTemp.NAmpNo = dlgFileOrAmp.ComboBox_INV_Target_index;

							Int32 bRet = frmTemp.InitForm(0);
							switch (bRet)
							{
								case (Int32)ENResult.NO_ERROR:
									frmTemp.IsSaveFile = true;
									frmTemp.MdiParent = this;
									frmTemp.Show();
									break;
								case (Int32)ENResult.ILLEGAL_FILE:
									Common.dispWarning(Resources.WarnMsg_IllegalFile);
									frmTemp.Dispose();
									break;
								case (Int32)ENResult.ERROR_FILE_MISSING:
									Common.dispWarning(Resources.WarnMsg_FileNotFound);
									frmTemp.Dispose();
									break;
								case (Int32)ENResult.FAILED_CREATE_LIST:
									Common.dispWarning(Resources.WarnMsg_FailedCreateList);
									frmTemp.Dispose();
									break;
								default:
									Common.dispWarning(Resources.WarnMsg_IllegalFile);
									frmTemp.Dispose();
									break;
							}

							Dialog.Dispose();
						}
					}
					break;

				case 1:	//Open file
					{
						System.Windows.Forms.OpenFileDialog dlg = new OpenFileDialog();
						string strSrc = "";

						if (MainSetting.Default.OpenDirectory != null)
						{
							dlg.InitialDirectory = MainSetting.Default.OpenDirectory;
						}
						else
						{
							dlg.InitialDirectory = System.Environment.GetFolderPath(Environment.SpecialFolder.Personal);
						}

						dlg.Filter = Resources.OpenDlg_Filter_All_Files + Resources.OpenDlg_Filter_All_Files_Filter + "|" +
										Resources.OpenDlg_Filter_FNX_Files_Name + Resources.OpenDlg_Filter_FNX_Files_Filter + "|" +
										Resources.OpenDlg_Filter_CSV_Files_Name + Resources.OpenDlg_Filter_CSV_Files_Filter;
						if (dlg.ShowDialog() == DialogResult.OK)
						{//When the OK button is pressed
							strSrc = dlg.FileName;
						}
						else
						{
							dlgFileOrAmp.Dispose();
							dlg.Dispose();
							return false;
						}
						Int32 second = 0;
						string strPath = "";
						string[] pathStr = dlg.FileName.ToString().Split('\\');
						for (second = 0; second < pathStr.Length - 1; second++)
						{
							strPath += pathStr[second] + "\\";
						}

						MainSetting.Default.OpenDirectory = strPath;
						dlg.Dispose();

						string strLogInfo = strSrc;

						string[] temp = strSrc.Split('\\');
						strLogInfo = temp[temp.Length - 1];

						FuncCodeForm frmTemp = new FuncCodeForm();
						frmTemp.Activated += new EventHandler(this.ChangeMenu_FuncCodeFormActive);
						frmTemp.FormName = strLogInfo;
						frmTemp.SaveFilePath = strSrc;
						// set data
						frmTemp.NAmpNo = dlgFileOrAmp.ComboBox_INV_Target_index;

						int retval = frmTemp.InitForm((int)ALRIRIO.forFormCommon.FC_OPENMODE.FCM_OPENFILE);

						switch (retval)
						{
							case (Int32)ENResult.NO_ERROR:
								frmTemp.SaveFilePath = strSrc;
								temp = strSrc.Split('\\');
								frmTemp.IsSaveFile = false;
								frmTemp.FuncCodeName = temp[temp.Length - 1];
								frmTemp.MdiParent = this;
								frmTemp.Show();
								break;
							case (Int32)ENResult.NOT_CORRESPONDENCE_EXTENTION:
								frmTemp.Dispose();
								Common.dispWarning(Resources.WarnMsg_UncorrespondenceExtention);
								break;
							case (Int32)ENResult.ERROR_FILE_OPEN:
								frmTemp.Dispose();
								Common.dispWarning(Resources.WarnMsg_FailureOpenSaveFile);
								break;
							default:
								frmTemp.Dispose();
								Common.dispWarning(Resources.WarnMsg_UncorrespondenceExtention);
								break;
						}
					}
					break;

				case 2: // read inverter
					{
						PrdAdaptor.StartCommunicationWithoutPortLock(dlgFileOrAmp);
						int volatile_index = dlgFileOrAmp.ComboBox_INV_Target_index;
						StopConnectionCheck();
						CreateFuncCodeFormByInverterRead(volatile_index, false);
						StartConnectionCheck();
						PrdAdaptor.EndCommunication(dlgFileOrAmp);
						break;
					}
			}

			dlgFileOrAmp.Dispose();


			return true;
		}

		public void CreateFuncCodeFormByInverterRead(int index, bool isTraceBack)
		{
			FormSource.ConnectionForm.ConnectionApi mConnectionApi = new FormSource.ConnectionForm.ConnectionApi();
			mConnectionApi.ReadyState();
			FuncCodeForm frmTemp = new FuncCodeForm();
			if (isTraceBack)
			{
				frmTemp.Activated += new EventHandler(ChangeMenu_FuncCodeFormActive_TraceBackMode);
			}
			else
			{
				frmTemp.Activated += new EventHandler(ChangeMenu_FuncCodeFormActive);
			}
			frmTemp.FormName = "Function" + make_funk_cnt.ToString();
			make_funk_cnt++;
			frmTemp.SaveFilePath = "";
			// set data
			frmTemp.NAmpNo = index;
			frmTemp.IsTraceBackMode = isTraceBack;
			Int32 RetInt = frmTemp.InitForm((int)ALRIRIO.forFormCommon.FC_OPENMODE.FCM_RECVINV); //driver setting => AmpNo will be used

			switch (RetInt)
			{
				case (Int32)ENResult.NO_ERROR:
					if (isTraceBack)
					{
						frmTemp.ChangeTraceBackMode();
					}
					frmTemp.IsSaveFile = true;
					frmTemp.FuncCodeName = frmTemp.FormName;
					frmTemp.MdiParent = this;
					frmTemp.Show();
					break;
				case (Int32)ENResult.ERROR_FILE_OPEN:
					frmTemp.Dispose();
					Common.dispWarning(Resources.WarnMsg_UncorrespondenceExtention);
					break;

				case (Int32)ENResult.GET_INV_MODEL_ERR:
					frmTemp.Dispose();
					Common.dispWarning(Resources.WarnMsg_NotGetINVModel);
					break;

				case (Int32)ENResult.USER_CANCEL:
					frmTemp.Dispose();
					Common.dispInfoOK(Resources.InfoMsg_UserCancel);
					break;

				default:
					frmTemp.Dispose();
					break;
			}
		}

		public unsafe bool FuncCodeForm_Making_TouchPanel(bool flg)
		{
			Form[] arr = this.MdiChildren;
			int funk_cnt = 0;
			foreach (Form frm in arr)
			{
				if (frm.GetType().FullName == "ALRIRIO.RealTimeTraceForm")
				{
					RealTimeTraceForm RTM_frm;
					RTM_frm = (RealTimeTraceForm)frm;
					if (RTM_frm.GetTraceRunning() == true)
					{
						Common.dispWarning(Resources.WarnMsg_TraceRunningStart);
						return false;
					}
				}
				if (frm.GetType().FullName == "ALRIRIO.FuncCodeForm")
				{
					funk_cnt++;
				}
			}
			if (funk_cnt > 4)
			{
				Common.dispWarning(Resources.WarnMsg_FunccodeOpenDialog);
				return false;
			}
			Byte[] data = new Byte[500];
			data[0] = 0x3D;
			int rc = -1;
			if (flg == true)
			{
				AlmeTo.Dialog_FileOrTouch dlgFileOrAmp = new AlmeTo.Dialog_FileOrTouch();
				dlgFileOrAmp.StartPosition = FormStartPosition.CenterParent;

				
				try
				{
					string[] readonlyclone = API.GetConnectionInverterList();
					dlgFileOrAmp.SetTargetInverterList(readonlyclone);
				}
				catch
				{
					Common.dispWarning(Resources.WarnMsg_FileNotFound);
					return false;
				}
				API.Loader_Func_ConnectionNo_Get(&rc);
				dlgFileOrAmp.SetInvNum(rc);
				dlgFileOrAmp.ShowDialog();

				int i = dlgFileOrAmp.ComboBox_INV_Target_index;
				byte temp2 = dlgFileOrAmp.ButtonState;

				AlmeTo.Dialog_Initialization Dialog;
				switch (temp2)
				{
					case 0:	//Select file
						{
							Dialog = new AlmeTo.Dialog_Initialization();
							Dialog.StartPosition = FormStartPosition.CenterParent;
							Dialog.AddComboBox_Type(0);
							if (Dialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
							{
								if (Dialog.FilePath != "")
								{
									FuncCodeForm frmTemp = new FuncCodeForm();
									frmTemp.Activated += new EventHandler(ChangeMenu_FuncCodeFormActive);
									frmTemp.NKisyu = Dialog.InvTypeIndex;
									frmTemp.NInitSetVal = Dialog.SelectTikiIndex;
									frmTemp.NVolt = Dialog.VoltageIndex;
									frmTemp.NCapa = Dialog.CapacityIndex;
									frmTemp.NAmpNo = dlgFileOrAmp.ComboBox_INV_Target_index;
									frmTemp.SaveFilePath = "";
									frmTemp.FormName = "Function" + this.make_funk_cnt.ToString();
									this.make_funk_cnt++;
									string[] temp = Dialog.FilePath.Split('\\');
									frmTemp.FileName = temp[temp.Length - 1];
									frmTemp.FIT_Label_SaveFileData = "";
									frmTemp.FileNamePath = Dialog.FilePath;
									// set data
									frmTemp.NAmpNo = dlgFileOrAmp.ComboBox_INV_Target_index;

									Int32 bRet = frmTemp.InitForm(0);
									if (bRet == (Int32)ENResult.NO_ERROR)
									{
										frmTemp.IsSaveFile = true;
										frmTemp.MdiParent = this;
										frmTemp.Show();
									}
									else if (bRet == (Int32)ENResult.ILLEGAL_FILE)
									{
										Common.dispWarning(Resources.WarnMsg_IllegalFile);
										frmTemp.Dispose();
									}
									else if (bRet == (Int32)ENResult.ERROR_FILE_MISSING)
									{
										Common.dispWarning(Resources.WarnMsg_FileNotFound);
										frmTemp.Dispose();
									}
									else
									{
										Common.dispWarning(Resources.WarnMsg_IllegalFile);
										frmTemp.Dispose();
									}
								}
							}
							Dialog.Dispose();
						}
						break;


					case 1:	//Open file
						{
							System.Windows.Forms.OpenFileDialog dlg = new OpenFileDialog();
							string strSrc = "";
							string strPath = System.IO.Directory.GetCurrentDirectory();
							if (MainSetting.Default.OpenDirectory != null)
							{
								dlg.InitialDirectory = MainSetting.Default.OpenDirectory;
							}
							else
							{
								dlg.InitialDirectory = System.Environment.GetFolderPath(Environment.SpecialFolder.Personal);
							}

							dlg.Filter = Resources.OpenDlg_Filter_All_Files + "(*.*)|*.*";
							dlg.RestoreDirectory = true;
							dlg.CheckFileExists = true;					//Check if the file exists
							dlg.CheckPathExists = true;

							if (dlg.ShowDialog() == DialogResult.OK)
							{//When the OK button is pressed
								strSrc = dlg.FileName;
							}
							else
							{
								dlgFileOrAmp.Dispose();
								dlg.Dispose();
								return false;
							}
							Int32 second = 0;
							strPath = "";
							string[] pathStr = dlg.FileName.ToString().Split('\\');
							for (second = 0; second < pathStr.Length - 1; second++)
							{
								strPath += pathStr[second] + "\\";
							}

							MainSetting.Default.OpenDirectory = strPath;
							dlg.Dispose();

							string strLogInfo = strSrc;

							string[] temp = strSrc.Split('\\');
							strLogInfo = temp[temp.Length - 1];

							FuncCodeForm frmTemp = new FuncCodeForm();
							frmTemp.Activated += new EventHandler(this.ChangeMenu_FuncCodeFormActive);
							frmTemp.FormName = strLogInfo;
							frmTemp.SaveFilePath = strSrc;
							// set data
							frmTemp.NAmpNo = dlgFileOrAmp.ComboBox_INV_Target_index;

							int retval = frmTemp.InitForm((int)ALRIRIO.forFormCommon.FC_OPENMODE.FCM_OPENFILE);

							if (retval == (Int32)ENResult.NO_ERROR)
							{
								frmTemp.SaveFilePath = strSrc;
								temp = strSrc.Split('\\');
								frmTemp.IsSaveFile = false;
								frmTemp.FuncCodeName = temp[temp.Length - 1];
								frmTemp.MdiParent = this;
								frmTemp.Show();
							}
							else if (retval == (int)ENResult.NOT_CORRESPONDENCE_EXTENTION)
							{
								frmTemp.Dispose();
								Common.dispWarning(Resources.WarnMsg_UncorrespondenceExtention);
							}
							else if (retval == (int)ENResult.ERROR_FILE_OPEN)
							{
								frmTemp.Dispose();
								Common.dispWarning(Resources.WarnMsg_FailureOpenSaveFile);
							}
							else
							{
								frmTemp.Dispose();
								Common.dispWarning(Resources.WarnMsg_UncorrespondenceExtention);
							}
						}
						break;


					case 2:

						{

							FuncCodeForm frmTemp = new FuncCodeForm();
							frmTemp.Activated += new EventHandler(ChangeMenu_FuncCodeFormActive);
							frmTemp.FormName = "Function" + make_funk_cnt.ToString();
							make_funk_cnt++;
							frmTemp.SaveFilePath = "";
							// set data
							frmTemp.NAmpNo = dlgFileOrAmp.ComboBox_INV_Target_index;

							Int32 RetInt = frmTemp.InitForm((int)ALRIRIO.forFormCommon.FC_OPENMODE.FCM_RECVINV); //driver setting => AmpNo will be used

							int retval = (int)RetInt;

							if (RetInt == (Int32)ENResult.NO_ERROR)
							{
								frmTemp.IsSaveFile = true;
								frmTemp.FuncCodeName = frmTemp.FormName;
								frmTemp.MdiParent = this;
								frmTemp.Show();
							}
							else if (retval == (int)ENResult.ERROR_FILE_OPEN)
							{
								frmTemp.Dispose();
								Common.dispWarning(Resources.WarnMsg_UncorrespondenceExtention);
							}
							else if (retval == (int)ENResult.GET_INV_MODEL_ERR)
							{
								frmTemp.Dispose();
								Common.dispWarning(Resources.WarnMsg_NotGetINVModel);
							}
							else if (retval == (int)ENResult.USER_CANCEL)
							{
								frmTemp.Dispose();
								Common.dispInfoOK(Resources.InfoMsg_UserCancel);
							}
						}
						break;
				}

				dlgFileOrAmp.Dispose();
			}

			return true;
		}

		#endregion
	}
}
