/*
 * Prepares the settings for a trial run of one inverter. readFromKisyuFile resets all state, reads
 * the model code from the inverter at the given station, checks in the application settings that
 * this model allows trial runs, and then loads each function section from the model's ini file.
 * The loaded sections are exposed through read-only properties and used by TrialRunInverterAcs for
 * its reads and writes. Because an early return leaves the object partly filled, IsReaded is the
 * check that a load got all the way through.
 */
using System;
using System.IO;

namespace ALRIRIO
{
	/// <summary>
    /// 試運転情報 の定義
	/// </summary>
	public class TrialRunInfo
	{
		/// <summary>
        /// 「kisyu.ini」から取得した、インバータ機種情報を保持する
		/// </summary>
		private TrialRunKisyu m_oKisyu = new TrialRunKisyu();

		/// <summary>
        /// 対象の局番号を保持する
		/// </summary>
		private short m_sKyoku = -1;

		/// <summary>
        /// インバータから取得した機種コードを保持する
		/// </summary>
		private int m_nKisyu = INVALID_KISYU;

		/// <summary>
        /// 機種コードから決まるパスを保持する（無い場合は「String.Empty」）
		/// </summary>
		private string m_strFilePath = string.Empty;

		/// <summary>
        /// 「存在無し」の意味で使用する値
		/// </summary>
		public const int INVALID_KISYU = -1;

        /// <summary>
        /// 形式
        /// </summary>
        private byte m_byFormart = 0x00;

        /// <summary>
        /// 世代
        /// </summary>
        private byte m_byGeneration = 0x00;

		/// <summary>
        /// インバータ機種コードを取得する
        /// --- 未取得の場合は「INVALID_KISYU」を返す
		/// </summary>
		public int Kisyu
		{
			get
			{
				// Stays INVALID_KISYU (-1) until a read from the inverter succeeds, and clear sets
				// it back to that.
				return m_nKisyu;
			}
		}

		/// <summary>
        /// このインスタンスが使用可能かどうか
		/// </summary>
		public bool IsReaded
		{
			get
			{
                // Checks the disk on every call, so a file removed after loading makes this false.
                // It is also false after TrialRunDisableKisyu, where the model code is valid but
                // the path was never set, and after PathNotExists, where the path is set but the
                // file is missing.
                return (m_nKisyu != INVALID_KISYU) && File.Exists(m_strFilePath);
			}
		}

        #region ファンクション情報

        /// <summary>
        /// 周波数指令ファンクションの情報を保持する変数
        /// </summary>
        private FrequencyInstruction m_oFrequencyInstruction = new FrequencyInstruction();

        /// <summary>
        /// 周波数指令上限ファンクションの情報を保持する変数
        /// </summary>
        private FrequencyInstructionMaxFunc m_oFrequencyInstructionMaxFunc = new FrequencyInstructionMaxFunc();

        /// <summary>
        /// 指令切替ファンクションの情報を保持する変数
        /// </summary>
        private InstructionSwitch m_oInstructionSwitch = new InstructionSwitch();

        /// <summary>
        /// 指令運転ファンクションの情報を保持する変数
        /// </summary>
        private InstructionOperation m_oInstructionOperation = new InstructionOperation();

        /// <summary>
        /// アラームリセットファンクションの情報を保持する変数
        /// </summary>
        private AlarmReset m_oAlarmReset = new AlarmReset();

        /// <summary>
        /// ドライブ状態監視ファンクションの情報を保持する変数
        /// </summary>
        private TrialRunMonitor m_oMonitor = new TrialRunMonitor();

        /// <summary>
        /// ドライブ状態監視の定義情報を保持する変数
        /// </summary>
        private TrialRunDriveItems m_oDriveItems = new TrialRunDriveItems();

        /// <summary>
        /// 周波数指令ファンクション情報を取得する
        /// </summary>
        public FrequencyInstruction FrequencyInstruction
        {
            get
            {
                return m_oFrequencyInstruction;
            }
        }

        /// <summary>
        /// 周波数指令上限ファンクション情報の取得する
        /// </summary>
        public FrequencyInstructionMaxFunc FrequencyInstructionMaxFunc
        {
            get
            {
                return m_oFrequencyInstructionMaxFunc;
            }
        }

        /// <summary>
        /// 指令切替ファンクション情報を取得する
        /// </summary>
        public InstructionSwitch InstructionSwitch
        {
            get
            {
                return m_oInstructionSwitch;
            }
        }

        /// <summary>
        /// 指令運転ファンクション情報を取得する
        /// </summary>
        public InstructionOperation InstructionOperation
        {
            get
            {
                return m_oInstructionOperation;
            }
        }

        /// <summary>
        /// アラームリセットファンクション情報を取得する
        /// </summary>
        public AlarmReset AlarmReset
        {
            get
            {
                return m_oAlarmReset;
            }
        }

        /// <summary>
        /// ドライブ状態監視ファンクション情報を取得する
        /// </summary>
        public TrialRunMonitor Monitor
        {
            get
            {
                return m_oMonitor;
            }
        }

        /// <summary>
        /// ドライブ状態監視の定義情報を取得する
        /// </summary>
        public TrialRunDriveItems DriveItems
        {
            get
            {
                return m_oDriveItems;
            }
        }

        #endregion

        /// <summary>
        /// 保持しているクラス変数等を初期化する
        /// </summary>
        public void clear()
        {
            // Format and generation are reset together with the model code, since
            // checkTrialRunEnabled uses them to look up the model settings.
            m_byFormart = 0x00;
            m_byGeneration = 0x00;
            m_nKisyu = INVALID_KISYU;
            m_strFilePath = string.Empty;
            m_oKisyu.clear();

            m_oFrequencyInstruction.clear();
            m_oFrequencyInstructionMaxFunc.clear();
            m_oInstructionSwitch.clear();
            m_oInstructionOperation.clear();
            m_oAlarmReset.clear();
            m_oMonitor.clear();
            m_oDriveItems.Clear();
        }

        /// <summary>
        /// kisyu.iniファイルを読み込む
        /// </summary>
        public ReadResult readFromKisyuFile(short sKyoku)
        {
            // Clearing first means a failed read never leaves data from an earlier model behind.
            clear();

            // The station must be stored before the model read, because getKisyuFromInverter reads
            // from m_sKyoku.
            m_sKyoku = sKyoku;

            // This supplies the function number from which getKisyuFromInverter reads the model
            // code.
            m_oKisyu.readFromFile();

            // The steps must run in this order. The model code, format and generation filled here
            // are what checkTrialRunEnabled and GetFileNameByKisyuCode depend on.
            if (!getKisyuFromInverter())
            {
                // インバータから機種を取得出来なかった
                return ReadResult.KisyuReadFailed;
            }

            if (!checkTrialRunEnabled())
            {
                // 試運転有効の機種では無かった
                return ReadResult.TrialRunDisableKisyu;
            }

            // ファイルパスを取得する
            m_strFilePath = PrdAdaptor.GetFileNameByKisyuCode(m_nKisyu);

            // ファイル存在チェックをする
            if (!File.Exists(m_strFilePath))
                return ReadResult.PathNotExists;

            // Reached only when the file exists. All sections are read in a fixed order from one
            // shared ini reader.
            readFromFile();

            return ReadResult.Succeeded;
        }

        /// <summary>
        /// インバータから機種情報を読み込む
        /// </summary>
        private bool getKisyuFromInverter()
        {
            bool bResult = false;

            try
            {
                // 機種情報を取得
                ushort usKisyuCode = PrdAdaptor.ReadFuncCode(m_sKyoku, m_oKisyu.FuncNo);

                // 機種コードを取得
                m_nKisyu = PrdAdaptor.ConvertInverterKisyuCodeToApply(usKisyuCode, ref m_byFormart, ref m_byGeneration);
                // Success needs both no exception and a code other than INVALID_KISYU. The
                // conversion also fills m_byFormart and m_byGeneration through its ref arguments.
                bResult = (m_nKisyu != INVALID_KISYU);
            }
            catch
            {
            }

            return bResult;
        }

        /// <summary>
        /// 試運転機能のチェックをする
        /// </summary>
        private bool checkTrialRunEnabled()
        {
            bool bRet = false;

            // MainDoc is created only for this lookup and disposed when the using block ends.
            using (MainDoc oMainDoc = new MainDoc())
            {
                SettingInfo oInfo = oMainDoc.getSettingInfo();

                InvInfo oInvInfo = oInfo.getInvInfo(m_byFormart, m_byGeneration);

                // A format and generation with no InvInfo entry counts as not enabled. The flag
                // must be exactly 1, so any other value also disables trial runs.
                if ( oInvInfo != null)
                {
                    bRet = ( oInvInfo.m_kisyuInfo.bTrialRunEnable == 1 );
                }
            }

            return bRet;
        }

        /// <summary>
        /// ファイルから情報を読み込む
        /// </summary>
        private void readFromFile()
        {
            TrialRunInifile oIni = new TrialRunInifile(m_strFilePath);

            m_oFrequencyInstruction.readFromFile(oIni);
            m_oFrequencyInstructionMaxFunc.readFromFile(oIni);
            m_oInstructionSwitch.readFromFile(oIni);
            m_oInstructionOperation.readFromFile(oIni);
            m_oAlarmReset.readFromFile(oIni);
            m_oMonitor.readFromFile(oIni);
            m_oDriveItems.readFromFile(oIni);
        }

        /// <summary>
        /// Each failure value names the step of readFromKisyuFile that stopped the load; only
        /// Succeeded means the sections were read.
        /// </summary>
        public enum ReadResult
        {
            Succeeded,              // iniファイルの読み込みに成功した
            KisyuReadFailed,	    // 機種情報の取得に失敗
            TrialRunDisableKisyu,	// 試運転対象外（機種）
            PathNotExists,		    // ファイルが見つからなかった
        }

	}
}
