/*
 * Reads and writes an inverter's trial-run function codes at a given station number through
 * PrdAdaptor. The function numbers and formats come from a TrialRunInfo, so that info must have
 * been loaded successfully first. Reads turn raw codes into display values with ReadZokusei and
 * store them in a TrialRunMonitorData, and the frequency write runs the same conversion in the
 * other direction. Every method catches any exception and reports it only as a false result.
 */
namespace ALRIRIO
{
    /// <summary>
    /// 「試運転」のASC通信に関する処理 の定義
    /// </summary>
    public static class TrialRunInverterAcs
    {
        /// <summary>
        /// 周波数指令上限ファンクションのファンクションコードを読み取る
        /// </summary>
        public static bool readFrequencyInstructionMaxFunc(short sKyoku, TrialRunInfo oInfo, TrialRunMonitorData oMonitorData)
        {
            // When the read or the conversion throws, nothing is stored, so oMonitorData keeps its
            // previous maximum.
            bool bResult = false;

            try
            {
                // ファンクションコードを読み取る
                ushort usFuncCode = PrdAdaptor.ReadFuncCode(sKyoku, oInfo.FrequencyInstructionMaxFunc.FuncNo);

                // ファンクションコードを変換する
                PrdAdaptor.SZokusei SZokusei = PrdAdaptor.ReadZokusei(oInfo.Kisyu, oInfo.FrequencyInstructionMaxFunc.Format, usFuncCode, 0.0f, 0.0f, 0, 0.0, 0, 0);

                // 読み込み結果を情報に保存
                oMonitorData.Frequency_MaxValue = SZokusei.dTransferData;

                bResult = true;
            }
            catch
            {
            }
            return bResult;
        }

        /// <summary>
        /// 周波数指令ファンクションのファンクションコードを読み取る
        /// </summary>
        public static bool readFrequencyInstruction(short sKyoku, TrialRunInfo oInfo, TrialRunMonitorData oMonitorData)
        {
            bool bResult = false;

            try
            {
                // ファンクションコードを読み取る
                ushort usFuncCode = PrdAdaptor.ReadFuncCode(sKyoku, oInfo.FrequencyInstruction.FuncNo);

                // ファンクションコードを変換する
                PrdAdaptor.SZokusei SZokusei = PrdAdaptor.ReadZokusei(oInfo.Kisyu, oInfo.FrequencyInstruction.Format, usFuncCode, 0.0f, 0.0f, 0, 0.0, 0, 0);

                // 読み込み結果を情報に保存
                oMonitorData.Frequency_Value = SZokusei.dTransferData;
                // Step and decimal places come from the same conversion, so they describe how
                // Frequency_Value was scaled for this model and format.
                oMonitorData.Frequency_Step = SZokusei.dStep;
                oMonitorData.Frequency_DecimalPlaces = SZokusei.nDecimalPoint;

                bResult = true;
            }
            catch
            {
            }
            return bResult;
        }

        /// <summary>
        /// 指令運転ファンクションフォーマットのファンクションコードを読み取る
        /// </summary>
        public static bool readInstructionOperation(short sKyoku, TrialRunInfo oInfo, out ushort usValue)
        {
            bool bResult = false;
            // usValue is 0 whenever the read fails, so callers must check the result to tell that
            // apart from a real 0.
            usValue = 0;
            try
            {
                usValue = PrdAdaptor.ReadFuncCode(sKyoku, oInfo.InstructionOperation.FuncNo);

                bResult = true;
            }
            catch
            {
            }
            return bResult;
        }

        /// <summary>
        /// ドライブ状態監視ファンクションのファンクションコードを読み取る
        /// </summary>
        public static bool readDriveStatus(short sKyoku, TrialRunInfo oInfo, TrialRunMonitorData oMonitorData)
        {
            bool bResult = false;

            try
            {
                // ファンクションコードを読み取る
                ushort usStatus = 0;
                // The status word comes back through the ref argument, separately from the
                // returned code.
                ushort usFuncCode = PrdAdaptor.ReadFuncCode(sKyoku, oInfo.Monitor.FuncNo, ref usStatus);

                // Status is stored before the code is parsed. If parseMonitorValue throws, the
                // method returns false with Status already updated and Drive unchanged.
                oMonitorData.Status = usStatus;

                oMonitorData.Drive = oInfo.DriveItems.parseMonitorValue(usFuncCode);

                bResult = true;
            }
            catch
            {
            }

            return bResult;
        }

        /// <summary>
        /// 指令切替ファンクションに対してファンクションコードを書き込む
        /// </summary>
        public static bool writeInstructionSwitch(short sKyoku, TrialRunInfo oInfo, ushort usValue)
        {
            bool bResult = false;
            try
            {
                // The value is written as passed, with no format conversion.
                PrdAdaptor.WriteFuncCode(sKyoku, oInfo.InstructionSwitch.FuncNo, usValue);
                bResult = true;
            }
            catch
            {
            }
            return bResult;
        }

        /// <summary>
        /// 周波数指令ファンクションに対してファンクションコードを書き込む
        /// </summary>
        public static bool writeFrequencyInstruction(short sKyoku, TrialRunInfo oInfo, double dValue)
        {
            bool bResult = false;

            // Here the raw code argument is 0 and the display value goes in as the fourth
            // argument, and the raw value to send is taken from wTransferData. This is the reverse
            // of readFrequencyInstruction, which passes the code and reads dTransferData.
            try
            {
                // 画面表示からインバータの制御のために必要なFCを取得する
                PrdAdaptor.SZokusei SZokusei = PrdAdaptor.ReadZokusei(oInfo.Kisyu, oInfo.FrequencyInstruction.Format, (ushort)0, dValue, 0.0f, 0, 0.0, 0, 0);

                // インバータに書き込む
                PrdAdaptor.WriteFuncCode(sKyoku, oInfo.FrequencyInstruction.FuncNo, SZokusei.wTransferData);

                bResult = true;
            }
            catch
            {
            }

            return bResult;
        }

        /// <summary>
        /// 指令運転ファンクションフォーマットのファンクションコードを書き込む
        /// </summary>
        public static bool writeInstructionOperation(short sKyoku, TrialRunInfo oInfo, ushort usValue)
        {
            bool bResult = false;
            try
            {
                PrdAdaptor.WriteFuncCode(sKyoku, oInfo.InstructionOperation.FuncNo, usValue);

                bResult = true;
            }
            catch
            {
            }

            return bResult;
        }

        /// <summary>
        /// アラームリセットファンクションに対してファンクションコードを書き込む
        /// </summary>
        /// <param name="sKyoku">局</param>
        /// <param name="oInfo">運転設定情報</param>
        /// <returns>成否</returns>
        public static bool writeAlarmReset(short sKyoku, TrialRunInfo oInfo)
        {
            bool bResult = false;
            try
            {
                // Writes the fixed value 1 to the alarm-reset function number and does not read it
                // back.
                PrdAdaptor.WriteFuncCode(sKyoku, oInfo.AlarmReset.FuncNo, 1);
                bResult = true;
            }
            catch
            {
            }

            return bResult;
        }
    }
}
