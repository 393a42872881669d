/*
 * Sends a date and time to the controller station: either the PC clock or the two pickers supplies
 * year through second, and these are packed into three 16-bit words of two bytes each. The station
 * number is read first, and the packed words plus a set flag of 1 are written in order to the keys
 * S90 to S93. Any failure shows the send-failure message and leaves the dialog open. On success it
 * shows the OK message and closes. The OS-time check box, ticked by default, decides the source
 * and disables both pickers while ticked.
 */
using System;
using System.Windows.Forms;
using ALRIRIO;

namespace AlmeTo
{
    public partial class Dialog_InvDateTime : Form
    {
        /// <summary>
        /// The shift and the two masks place one value in the high byte and another in the low byte
        /// of each 16-bit word.
        /// </summary>
        const int BIT_8_LEFT_SHIFT = 8;          // 1バイト左シフトさせる
        const int BIT16_HI_MASK = 0xFF00;        // 16ビット上位ビットマスク
        const int BIT16_LO_MASK = 0x00FF;        // 16ビット下位ビットマスク

        public Dialog_InvDateTime()
        {
            InitializeComponent();

            checkBox_OSTime_CheckedEnable();
        }

        private void button_OK_Click(object sender, EventArgs e)
        {
            int year = 0;
            int month = 0;
            int day = 0;
            int hour = 0;
            int minute = 0;
            int second = 0;

            // 時刻設定
            if(checkBox_OSTime.Checked)
            {
                // OS時刻
                System.DateTime now = System.DateTime.Now;
                year   = now.Year;
                month  = now.Month;
                day    = now.Day;
                hour   = now.Hour;
                minute = now.Minute;
                second = now.Second;
            }
            else
            {
                // 指定日時
                year   = dateTimePicker_Date.Value.Year;
                month  = dateTimePicker_Date.Value.Month;
                day    = dateTimePicker_Date.Value.Day;
                hour   = dateTimePicker_Time.Value.Hour;
                minute = dateTimePicker_Time.Value.Minute;
                second = dateTimePicker_Time.Value.Second;
            }

            // 日時データ
            //     年(2000-2255) 上位 / 月(1-12) 下位
            UInt16 Year_Mon = 0;
            // The year is stored as an offset from 2000 in the high byte, so only 2000-2255 fits,
            // which is also the date picker's range. For example, 2024-05 gives (24 << 8) =
            // 0x1800, and adding 5 gives 0x1805.
            Year_Mon = (UInt16)((year - 2000) << BIT_8_LEFT_SHIFT);           // 年
            Year_Mon &= BIT16_HI_MASK;
            Year_Mon += (UInt16)(month & BIT16_LO_MASK);             // 月

            //     日(1-31) 上位 / 時(0-23) 下位
            UInt16 Day_Hour = 0;
            // The day goes in the high byte and the hour in the low byte. For example, the 31st at
            // 13:xx gives 0x1F00 + 0x0D = 0x1F0D.
            Day_Hour = (UInt16)(day << BIT_8_LEFT_SHIFT);            // 日
            Day_Hour &= BIT16_HI_MASK;
            Day_Hour += (UInt16)(hour & BIT16_LO_MASK);              // 時

            //     分(00-59) 上位 / 秒(00-59) 下位
            UInt16 Sec_Min = 0;
            // Despite the name, the minute goes in the high byte and the second in the low byte.
            // For example, 45:09 gives 0x2D09.
            Sec_Min = (UInt16)(minute << BIT_8_LEFT_SHIFT);          // 分
            Sec_Min &= BIT16_HI_MASK;
            Sec_Min += (UInt16)(second & BIT16_LO_MASK);             // 秒

            // The flag value 1 is sent to S93 after the three date words.
            UInt16 YMDHMS_SetFlg = 1;

            Cursor.Current = Cursors.WaitCursor;

            //---------------------------------
            // 局取得
            //---------------------------------
            Int16 nKyoku;

            // A return of -1 is treated as having no station. It is turned into an exception
            // below, so it takes the same error path as a failed write.
            nKyoku = PrdAdaptor.ReadKyoku();

            string [] funcKeyArr = new string[5];
            UInt16 [] data = new UInt16[5];
            funcKeyArr[0] = "S90";
            funcKeyArr[1] = "S91";
            funcKeyArr[2] = "S92";
            funcKeyArr[3] = "S93";
            data[0] = Year_Mon;
            data[1] = Day_Hour;
            data[2] = Sec_Min;
            data[3] = YMDHMS_SetFlg;

            try
            {
                if (nKyoku == -1)
                {
                    throw new Exception();
                }
                // The loop writes only the first four slots, in order S90 to S93. If a write
                // throws partway through, the earlier keys have already been written.
                for (int i = 0; i < 4; i++)
                {
                    PrdAdaptor.WriteFuncCode(nKyoku, funcKeyArr[i], data[i]);
                }
            }
            catch
            {
                Common.dispError(ALRIRIO.Properties.Resources.WarnMsg_Send_DateTime_NG);
                return;
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
            // This is reached only when the station read and all four writes succeed.
            Common.dispInfoOK(ALRIRIO.Properties.Resources.InfoMsg_Send_DateTime_OK);
            Close();
        }

        private void button_Cancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void checkBox_OSTime_CheckedChanged(object sender, EventArgs e)
        {
            checkBox_OSTime_CheckedEnable();
        }
        /// <summary>
        /// Runs both from the constructor and on every tick change, so the pickers are editable
        /// only when the PC clock is not used.
        /// </summary>
        private void checkBox_OSTime_CheckedEnable()
        {
            dateTimePicker_Date.Enabled = !checkBox_OSTime.Checked;
            dateTimePicker_Time.Enabled = !checkBox_OSTime.Checked;
        }
    }
}
