/*
 * Holds one numbered drive step's instruction and monitor masks, read once from an ini reader in
 * the constructor and exposed read-only. Each key name comes from substituting the step's name
 * into an IniEntry template, so the name "1" reads "1_Monitor_Mask". parseMonitorValue tests a
 * word read from the device against the monitor mask and expected value. The instruction mask and
 * pattern are only stored here for callers to use.
 */
namespace ALRIRIO
{
    /// <summary>
    /// TrialRun 運転時処理のデータモデルクラス
    /// </summary>
    public class TrialRunDriveItem
    {

        #region メンバー
        /// <summary>
        /// マスク値
        /// </summary>
        private ushort m_usInstructionMask;

        /// <summary>
        /// マスクパターン
        /// </summary>
        private TrialRunDef.MaskPattern m_eInstructionMaskPattern;

        /// <summary>
        /// 監視用マスク値
        /// </summary>
        private ushort m_usMonitorMask;

        /// <summary>
        /// 監視用AND用比較データ
        /// </summary>
        private ushort m_usMonitorAndVal;

        #endregion


        #region プロパティ


        /// <summary>
        /// マスク値
        /// </summary>
        public ushort InstructionMask { get { return m_usInstructionMask; } }

        /// <summary>
        /// マスクパターン
        /// </summary>
        public TrialRunDef.MaskPattern InstructionMaskPattern { get { return m_eInstructionMaskPattern; } }

        /// <summary>
        /// 監視用マスク値
        /// </summary>
        public ushort MonitorMask { get { return m_usMonitorMask; } }

        /// <summary>
        /// 監視用AND用比較データ
        /// </summary>
        public ushort MonitorAndVal { get { return m_usMonitorAndVal; } }

        #endregion


        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="oIniReader">iniファイル解析オブジェクト</param>
        /// <param name="strName">項番</param>
        internal TrialRunDriveItem(TrialRunInifile oIniReader, string strName)
        {
            // A missing key yields 0 for this value and for both monitor values.
            m_usInstructionMask = oIniReader.GetMyIniUInt16(
                string.Format(IniEntry.INSTRUCTION_MASK, strName), 0);
            // A missing key yields -1, and the cast to MaskPattern does not check that the number
            // names a defined member.
            m_eInstructionMaskPattern = (TrialRunDef.MaskPattern)oIniReader.GetMyIniInt(
                string.Format(IniEntry.INSTRUCTION_MASKPATTERN, strName), -1);
            m_usMonitorMask = oIniReader.GetMyIniUInt16(
                string.Format(IniEntry.MONITOR_MASK, strName), 0);
            // Bits set in MonitorAndVal outside MonitorMask can never match, because the masked
            // word has them cleared; with mask 0x00F0, expected 0x0030 and a read value of 0x1234,
            // the masked value is 0x0030, so parseMonitorValue returns true.
            m_usMonitorAndVal = oIniReader.GetMyIniUInt16(
                string.Format(IniEntry.MONITOR_ANDVAL, strName), 0);
        }


        #endregion


        #region 内部定義


        /// <summary>
        /// ini定義値
        /// </summary>
        private static class IniEntry
        {

            /// <summary>
            /// 指令用マスク値
            /// </summary>
            public const string INSTRUCTION_MASK = "{0}_Instruction_Mask";

            /// <summary>
            /// マスクパターン
            /// </summary>
            public const string INSTRUCTION_MASKPATTERN = "{0}_Instruction_MaskPattern";

            /// <summary>
            /// 監視用マスク値
            /// </summary>
            public const string MONITOR_MASK = "{0}_Monitor_Mask";

            /// <summary>
            /// 監視用AND用比較データ
            /// </summary>
            public const string MONITOR_ANDVAL = "{0}_Monitor_AndVal";

        }


        #endregion


        #region 関数

        /// <summary>
        /// データ取得時の解析処理
        /// </summary>
        /// <param name="usValue">読み込んだデータ</param>
        /// <returns>データ取得中判定結果</returns>
        public bool parseMonitorValue(ushort usValue)
        {

            // 読込み時はANDのみ
            return (usValue & MonitorMask) == MonitorAndVal;
        }

        #endregion

    }
}
