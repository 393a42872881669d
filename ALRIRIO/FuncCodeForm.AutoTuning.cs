/*
 * Runs motor auto tuning on the inverter chosen in the combo box, and sends all tuning data to it.
 * ATT_StartAutoTuning reads function code M74 to pick the target motor, shows its settings and
 * earlier results, and starts tuning by writing y99 = 2. It then checks the inverter state in M14,
 * writes the operation settings to P04 and waits in a modal communicating dialog whose exit case
 * decides the message. Every failure or exit after tuning starts goes through ATT_STOP, which
 * writes y99 = 0. button_AllSave_Click pauses the main window's connection check while the whole
 * data set is sent.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Xml.Serialization;
using VGX_FuncCode_Dialog;
using ALRIRIO.Class;

namespace ALRIRIO
{
    public partial class FuncCodeForm : Form
    {
        /// <summary>
        /// AutoTunning pane
        /// </summary>
        private void ATT_StartAutoTuning()
        {
            // Init Display
            ATT_textBox_ProcessingContent.Text = "";
            ATT_textBox_ObjectMotor.Text = "";
            ATT_textBox_Number.Text = "";
            ATT_textBox_Capacity.Text = "";
            ATT_textBox_Current.Text = "";
            ATT_textBox_Frequency.Text = "";
            ATT_textBox_Voltage.Text = "";
            ATT_textBox_Motor.Text = "";
            Init_ATT_DGV_Remove();

            // Check Model
            if (!ATT_IsCheckModel())
            {
                return;
            }

            // Get Connection Info
            String[] invStrData = comboBox_INV.Text.Split(new char[] { '[', ']' });
            // The inverter number sits between the brackets of the combo text, so "INV[3]" splits
            // into "INV", "3" and an empty string and yields 3; the text must contain a '[' or
            // index 1 does not exist. The simulator entry is mapped to 256.
            String invStr = invStrData[1];
            if (invStr == "SIM")
            {
                invStr = "256";
            }
            Int16 ampNo = Int16.Parse(invStr);

            Int32 motorIndex = 0;
            Int32 motorType = 0;
            try
            {
                // Read M74(Object Motor)
                Int32 m74 = PrdAdaptor.ReadFuncCode(ampNo, "M74");
                // Bits 4 and 5 of M74 select the motor, giving 0 to 3; for example M74 = 0x25
                // gives (0x20) >> 4 = 2. Bit 15 gives the motor type index. A failed read is
                // treated as no connection and ends the method before anything is written.
                motorIndex = (m74 & 0x30) >> 4;
                motorType = (m74 & 0x8000) >> COMBO_CHECK_SIZE;
                m_nSelectedMotorIndex = motorIndex;
            }
            catch
            {
                Common.dispWarning(ALRIRIO.Properties.Resources.WarnMsg_NotConnectINV);
                return;
            }

            // The motor index read above indexes the name list, the setting items and the earlier
            // results, so the lists from autoInfo need an entry for each index M74 can give.
            String[] motorNameList = autoInfo.GetTuningMotorNameList();
            ATT_textBox_ObjectMotor.Text = motorNameList.GetValue(motorIndex).ToString();      // Object Motor
            AutoTuningSettingItem[] settingItemData = autoInfo.GetMotorTuningItem(motorIndex);
            ATT_ShowAutoTuningItem(settingItemData);                                // Object Motor data show

            ATT_UpdateMotorCapacityUnit(ampNo, settingItemData);

            String[] motorTypeList = autoInfo.GetTuningMotorTypeList();
            ATT_textBox_Motor.Text = motorTypeList.GetValue(motorType).ToString();   // Motor Type

            AutoTuningSettingItem[] existingMotorData = autoInfo.GetMotorTuningResult(motorIndex);
            ATT_ShowAutoTuningResult(existingMotorData, false);

            // Confirm Dialog
            if (Common.dispInfoOKCancel(
                ALRIRIO.Properties.Resources.InfoMsg_AutoTuningIsStart
                ) != DialogResult.OK)
            {
                return;
            }

            // Setting AutoTuningStart
            try
            {
                // Writing 2 to y99 starts tuning mode; from here on every exit path writes y99
                // back to 0 through ATT_STOP.
                PrdAdaptor.WriteFuncCode(ampNo, "y99", 2);
            }
            catch
            {
                Common.dispWarning(ALRIRIO.Properties.Resources.WarnMsg_NotConnectINV);
                return;
            }

            // INV State M14 / Alarm Status/ Warning message
            try
            {
                // M14 holds the inverter state. Bit 0 set means running and bit 1 set means BX,
                // and both are refused with the running warning. Bit 11 set means an alarm. A
                // failed read also stops tuning before the warning.
                ATT_M14Value = PrdAdaptor.ReadFuncCode(ampNo, "M14");
            }
            catch
            {
                ATT_STOP(ampNo);
                Common.dispWarning(ALRIRIO.Properties.Resources.WarnMsg_NotConnectINV);
                return;
            }
            // Check INV State(Stop)
            if ((ATT_M14Value & 0x01) == 0x01)
            {
                ATT_STOP(ampNo);
                Common.dispWarning(ALRIRIO.Properties.Resources.WarnMsg_AutoTuningInvIsRunning);
                return;
            }
            // Check INV State(BX)
            if ((ATT_M14Value & 0x02) == 0x02)
            {
                ATT_STOP(ampNo);
                Common.dispWarning(ALRIRIO.Properties.Resources.WarnMsg_AutoTuningInvIsRunning);
                return;
            }
            // Check INV State(Alarm)
            if (((ATT_M14Value & 0x0800) >> 11) == 0x01)
            {
                string strAlarmStatus = null;
                UInt16 nAlarmVal;
                try
                {
                    // The alarm code M16 is converted to text only when it is nonzero; a zero code
                    // or a failed read leaves the text null, so the processing box is cleared.
                    nAlarmVal = (UInt16) PrdAdaptor.ReadFuncCode(ampNo, "M16");
                    if (nAlarmVal != 0)
                    {
                        strAlarmStatus = autoInfo.ConvertAlarmValue(nAlarmVal);
                    }
                }
                catch
                {
                }

                ATT_STOP(ampNo);

                ATT_textBox_ProcessingContent.Text = strAlarmStatus;
                Common.dispWarning(ALRIRIO.Properties.Resources.WarnMsg_AutoTuningAlarm);
                return;
            }


            // Send Parameter ("P04")
            UInt16 dataP04 = (UInt16)ATT_comboBox_OperationSelect.SelectedIndex;
            // P04 carries the selected operation index in its low bits, plus bit 8 for reverse
            // rotation or bit 9 for no rotation; for example index 2 with reverse gives 2 | 0x100
            // = 258. When neither radio button 2 nor 3 is checked, no bit is added.
            if (ATT_radioButton_RotationDirection2.Checked)
            {
                dataP04 |= (UInt16)(1 << 8);    // Reverse Rotation
            }
            else if (ATT_radioButton_RotationDirection3.Checked)
            {
                dataP04 |= (UInt16)(1 << 9);    // No Rotation
            }

            try
            {
                PrdAdaptor.WriteFuncCode(ampNo, "P04", dataP04);
            }
            catch
            {
                ATT_STOP(ampNo);
                Common.dispWarning(ALRIRIO.Properties.Resources.WarnMsg_NotConnectINV);
                return;
            }
            // Accessing to INV
            Singleton instance = Singleton.Instance;
            // The dialog receives the operation as a 1-based number and blocks until tuning ends;
            // its exit case is then tested by each branch below.
            InfoDialog_Communicating plusDlg = new InfoDialog_Communicating(
                ampNo, (UInt16)(ATT_comboBox_OperationSelect.SelectedIndex + 1),
                autoInfo );
            plusDlg.ShowDialog();

            // Receive Result
            if (plusDlg.GetExitCase() == InfoDialog_Communicating.ATT_EXIT_STATUS.FINISH)
            {
                // On FINISH tuning is stopped, and the motor items and results are shown again,
                // with the result view told the data is new.
                ATT_textBox_ProcessingContent.Text = autoInfo.ConvertPresentToString(0);
                Common.dispInfoOK(
                    ALRIRIO.Properties.Resources.InfoMsg_HVAC_AutoTuningFinished
                    );
                ATT_STOP(ampNo);
                
                // 最新データOK
                ATT_ShowAutoTuningItem(settingItemData);                                // Object Motor data show
                ATT_UpdateMotorCapacityUnit(ampNo, settingItemData);

                ATT_textBox_Motor.Text = motorTypeList.GetValue(motorType).ToString();   // Motor Type                
                ATT_ShowAutoTuningResult(existingMotorData, true);
            }
            else if(plusDlg.GetExitCase() == InfoDialog_Communicating.ATT_EXIT_STATUS.DISP_CANCEL)
            {
                // P04書き込み
                dataP04 = 0;
                // A cancel from the dialog first clears P04 to 0 and then stops tuning. This
                // branch and the touch panel stop branch dispose the dialog and return early; the
                // other branches fall through to the disposal at the end.
                try
                {
                    PrdAdaptor.WriteFuncCode(ampNo, "P04", dataP04);
                }
                catch
                {
                    ATT_STOP(ampNo);
                    Common.dispWarning(ALRIRIO.Properties.Resources.WarnMsg_NotConnectINV);
                    plusDlg.Dispose();
                    return;
                }

                ATT_STOP(ampNo);
                ATT_textBox_ProcessingContent.Text =
                        ALRIRIO.Properties.Resources.Info_Tuningbreak;
                Common.dispInfoOK(
                    ALRIRIO.Properties.Resources.InfoMsg_AutoTuningStopped
                    );
                plusDlg.Dispose();
                return;
            }
            else if (plusDlg.GetExitCase() == InfoDialog_Communicating.ATT_EXIT_STATUS.TP_STOP)
            {
                ATT_STOP(ampNo);
                ATT_textBox_ProcessingContent.Text = 
                        ALRIRIO.Properties.Resources.Info_TuningbreakfromTP;
                Common.dispInfoOK(
                    ALRIRIO.Properties.Resources.InfoMsg_AutoTuningStopped
                    );
                plusDlg.Dispose();
                return;
            }
            else if (plusDlg.GetExitCase() == InfoDialog_Communicating.ATT_EXIT_STATUS.ALARM)
            {
                ATT_STOP(ampNo);
                // Alarm and abnormality both show the dialog's alarm code after the stop text, but
                // only the alarm case also shows a warning box.
                ATT_textBox_ProcessingContent.Text =
                        ALRIRIO.Properties.Resources.Info_TuningWarningStop
                        + ":" + plusDlg.GetAlmCode();
                Common.dispWarning(
                    ALRIRIO.Properties.Resources.WarnMsg_AutoTuningAlarm
                    );
            }
            else if(plusDlg.GetExitCase() == InfoDialog_Communicating.ATT_EXIT_STATUS.ABNORMALITY)
            {
                ATT_STOP(ampNo);
                ATT_textBox_ProcessingContent.Text =
                        ALRIRIO.Properties.Resources.Info_TuningWarningStop
                        + ":" + plusDlg.GetAlmCode();
            }
            else if (plusDlg.GetExitCase() == InfoDialog_Communicating.ATT_EXIT_STATUS.BX)
            {
                ATT_STOP(ampNo);
                ATT_textBox_ProcessingContent.Text =
                        ALRIRIO.Properties.Resources.Info_TuningWarningStop;
                Common.dispWarning(
                    ALRIRIO.Properties.Resources.WarnMsg_AutoTuningInvIsBX
                    );
            }
            else if (plusDlg.GetExitCase() == InfoDialog_Communicating.ATT_EXIT_STATUS.TIMEOUT)
            {
                ATT_STOP(ampNo);
                ATT_textBox_ProcessingContent.Text =
                        ALRIRIO.Properties.Resources.Info_TuningWarningStop;
                Common.dispWarning(
                    ALRIRIO.Properties.Resources.WarnMsg_AutoTuningInvIsTIMEOUT
                    );
            }
            else
            {
                // Any other exit case is reported as a lost connection.
                ATT_STOP(ampNo);
                Common.dispWarning(ALRIRIO.Properties.Resources.WarnMsg_NotConnectINV);
            }

            plusDlg.Dispose();
            plusDlg = null;
        }

        private void button_AllSave_Click(object sender, EventArgs e)
        {
            if (Common.dispInfoOKCancel(
                ALRIRIO.Properties.Resources.InfoMsg_AutoTuningAllSaveStart
                ) != DialogResult.OK)
            {
                return;
            }

            // The previous cursor is restored after sending, whatever the result.
            Cursor preCursor = this.Cursor;
            this.Cursor = Cursors.WaitCursor;

            String[] invStrData = comboBox_INV.Text.Split(new char[] { '[', ']' });
            String invStr = invStrData[1];
            if (invStr == "SIM")
            {
                invStr = "256";
            }
            Int16 ampNo = Int16.Parse(invStr);

            MainForm mainForm = MdiParent as MainForm;
            if (mainForm == null)
            {
                return;
            }

            // 通信チェック処理一時停止 //
            mainForm.StopConnectionCheck();

            // The main window's connection check is stopped only while SendAllSave runs and is
            // restarted before the result is examined; a nonzero result means the send failed.
            int nSendResult = autoInfo.SendAllSave(ampNo);

            // 通信チェック処理再開 //
            mainForm.StartConnectionCheck();

            this.Cursor = preCursor;

            if (nSendResult != 0)
            {
                Common.dispWarning(
                    ALRIRIO.Properties.Resources.WarnMsg_NotAllSave
                    );
                return;
            }

            Common.dispInfoOK(
                ALRIRIO.Properties.Resources.InfoMsg_AutoTuningAllSaveSent
                );
        }

        /// <summary>
        /// Writes 0 to y99 to leave tuning mode and ignores any communication error, so it can be
        /// called on every exit path, including right after a failed read.
        /// </summary>
        private void ATT_STOP(Int16 kyoku)
        {
            try
            {
                PrdAdaptor.WriteFuncCode(kyoku, "y99", 0);
            }
            catch
            {
            }
        }

        private void Init_ATT_DGV_Remove()
        {
            // The count is taken once before the loop because each RemoveAt(0) shrinks the row
            // collection; removing the first row that many times empties the grid.
            int nDataGridList = ATT_dataGridView.Rows.Count;
            for (int i = 0; i < nDataGridList; i++)
            {
                ATT_dataGridView.Rows.RemoveAt(0);
            }
        }
    }
}
