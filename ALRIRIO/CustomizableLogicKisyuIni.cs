/*
 * Holds the per-model settings loaded from one ini file: two flags for plurality access plus a set
 * of function-code objects, code groups, special code lists and display settings. Every member
 * object is created along with the instance. ReadFromFile fills these objects in place by handing
 * one shared CIniReadCustom reader to each member's own ReadFromFile. Six of those calls also get
 * a section name from the constants above, and the rest get only the reader. The read-only
 * properties return those same instances, so none of them is null before loading, while the two
 * flags stay false until ReadFromFile has run.
 */
namespace ALRIRIO
{
    /// <summary>
    /// 機種ごとの情報
    /// </summary>
    public class CustomizableLogicKisyuIni
    {
        #region iniファイルのキー、セクション名

        /// <summary>
        /// 一般セクション
        /// </summary>
        private const string INI_SECTION_GENERIC = "GENERIC";

        /// <summary>
        /// ROMバージョンセクション
        /// </summary>
        private const string INI_SECTION_ROMVERSION = "ROMVERSION";

        /// <summary>
        /// 容量セクション
        /// </summary>
        private const string INI_SECTION_CAPACITY = "CAPACITY";

        /// <summary>
        /// 仕向地セクション
        /// </summary>
        private const string INI_SECTION_FACTORY = "FACTORY";

        /// <summary>
        /// 初期化セクション
        /// </summary>
        private const string INI_SECTION_INIT = "INIT";

        /// <summary>
        /// 起動停止セクション
        /// </summary>
        private const string INI_SECTION_STARTSTOP = "STARTSTOP";

        /// <summary>
        /// 表示ステップセクション
        /// </summary>
        private const string INI_SECTION_STEPSELECT = "STEPSELECT";

        /// <summary>
        /// 複数読込指定キー
        /// </summary>
        private const string INI_KEY_PLURALITY_READ = "PluralityRead";

        /// <summary>
        /// 複数書込指定キー
        /// </summary>
        private const string INI_KEY_PLURALITY_WRITE = "PluralityWrite";

        #endregion まとめ

        #region メンバー変数

        /// <summary>
        /// ステップ番号リスト（立ち上げで指定できるステップ番号のリスト）
        /// </summary>
        private CustomizableLogicSelectableStepNumList m_stepNumList =
            new CustomizableLogicSelectableStepNumList();

        /// <summary>
        /// 複数アクセスでの読み込みの可否
        /// </summary>
        private bool m_bPluralityRead = false;

        /// <summary>
        /// 複数アクセスでの書き込みの可否
        /// </summary>
        private bool m_bPluralityWrite = false;

        /// <summary>
        /// ROMバージョンの機能コード
        /// </summary>
        private CustomizableLogicFunctionCode m_funcRomVer =
            new CustomizableLogicFunctionCode();

        /// <summary>
        /// 容量の機能コード
        /// </summary>
        private CustomizableLogicFunctionCode m_funcCapacity =
            new CustomizableLogicFunctionCode();

        /// <summary>
        /// 仕向地の機能コード
        /// </summary>
        private CustomizableLogicFunctionCode m_funcFactory =
            new CustomizableLogicFunctionCode();

        /// <summary>
        /// 初期化の機能コードグループ
        /// </summary>
        private CustomizableLogicInitFunctionCode m_funcInit =
            new CustomizableLogicInitFunctionCode();

        /// <summary>
        /// モードの機能コードグループ
        /// </summary>
        private CustomizableLogicStartStopFunctionCode m_funcMode =
            new CustomizableLogicStartStopFunctionCode();

        /// <summary>
        /// ステップセレクトの機能コード
        /// </summary>
        private CustomizableLogicFunctionCode m_funcStepSelect =
            new CustomizableLogicFunctionCode();

        /// <summary>
        /// ロジックシンボル実行時に指定する機能コードグループ
        /// </summary>
        private CustomizableLogicStepFunctionCodeGroup m_funcGroupStep =
            new CustomizableLogicStepFunctionCodeGroup();

        /// <summary>
        /// 出力シンボルで使用する機能コードグループ
        /// </summary>
        private CustomizableLogicOutputFunctionCodeGroup m_funcGroupOutput =
            new CustomizableLogicOutputFunctionCodeGroup();

        /// <summary>
        /// モニタリングで使用する機能コードグループ
        /// </summary>
        private CustomizableLogicMonitorFunctionCodeGroup m_funcGroupMonitor =
            new CustomizableLogicMonitorFunctionCodeGroup();

        /// <summary>
        /// 手動変換機能を持つ機能コードのリスト
        /// </summary>
        private CustomizableLogicSpecialFunctionConversionManualList m_specialFuncConversionManualList =
            new CustomizableLogicSpecialFunctionConversionManualList();

        /// <summary>
        /// 自動変換機能を持つ機能コードのリスト
        /// </summary>
        private CustomizableLogicSpecialFunctionConversionAutoList m_specialFuncConversionAutoList =
            new CustomizableLogicSpecialFunctionConversionAutoList();

        /// <summary>
        /// 書き込みに関して特殊な処理が必要な機能コードのリスト
        /// </summary>
        private CustomizableLogicSpecialFunctionCodeWriteList m_specialFuncWriteList =
            new CustomizableLogicSpecialFunctionCodeWriteList();

        /// <summary>
        /// スイッチに関して特殊な処理が必要な機能コードのリスト
        /// </summary>
        private CustomizableLogicSpecialFunctionCodeSwitchList m_specialFuncSwitchList =
            new CustomizableLogicSpecialFunctionCodeSwitchList();

        /// <summary>
        /// 読込書込ロジックの設定
        /// </summary>
        private CustomizableLogicCompareSetting m_compareSetting =
            new CustomizableLogicCompareSetting();

        /// <summary>
        /// トレースモニタの設定
        /// </summary>
        private CustomizableLogicTraceMonitorSetting m_traceMonitorSetting =
            new CustomizableLogicTraceMonitorSetting();

        /// <summary>
        /// 実行周期表示の設定
        /// </summary>
        private CustomizableLogicExecutionCycleDisplaySetting m_executionCycleDisplaySetting =
            new CustomizableLogicExecutionCycleDisplaySetting();

        #endregion メンバー変数

        /// <summary>
        /// ステップ番号リスト（立ち上げで指定できるステップ番号のリスト）
        /// </summary>
        public CustomizableLogicSelectableStepNumList StepNumList
        {
            // The same list instance is returned on every call, and ReadFromFile loads into it
            // without replacing it, so a reference taken before loading still shows the loaded
            // step numbers.
            get
            {
                return m_stepNumList;
            }
        }

        /// <summary>
        /// 複数アクセスでの読み込み可否
        /// </summary>
        public bool CanPluralityRead
        {
            // Stays false until ReadFromFile runs, and even then it becomes true only when
            // PluralityRead in the GENERIC section reads as exactly 1; 0, 2 or any other number
            // leave it false.
            get
            {
                return m_bPluralityRead;
            }
        }

        /// <summary>
        /// 複数アクセスでの書き込みの可否
        /// </summary>
        public bool CanPluralityWrite
        {
            // Follows the same rule as CanPluralityRead, but for the PluralityWrite key in
            // GENERIC: only the value 1 makes it true.
            get
            {
                return m_bPluralityWrite;
            }
        }

        /// <summary>
        /// ROMバージョンの機能コード
        /// </summary>
        public CustomizableLogicFunctionCode RomVerFuncCode
        {
            // Filled from the ROMVERSION section; before ReadFromFile it is the empty object built
            // with the instance, not null.
            get
            {
                return m_funcRomVer;
            }
        }


        /// <summary>
        /// 容量の機能コード
        /// </summary>
        public CustomizableLogicFunctionCode CapacityFuncCode
        {
            // Filled from the CAPACITY section by ReadFromFile; it is the same instance on every
            // call.
            get
            {
                return m_funcCapacity;
            }
        }

        /// <summary>
        /// 仕向地の機能コード
        /// </summary>
        public CustomizableLogicFunctionCode FactoryFuncCode
        {
            // Filled from the FACTORY section by ReadFromFile; it is the same instance on every
            // call.
            get
            {
                return m_funcFactory;
            }
        }

        /// <summary>
        /// 初期化の機能コードグループ
        /// </summary>
        public CustomizableLogicInitFunctionCode InitFuncCode
        {
            // Filled from the INIT section, but with a dedicated init type rather than the single
            // CustomizableLogicFunctionCode used for ROM version, capacity and destination.
            get
            {
                return m_funcInit;
            }
        }

        /// <summary>
        /// モードの機能コードグループ
        /// </summary>
        public CustomizableLogicStartStopFunctionCode ModeFuncCode
        {
            // Despite the Mode name, this object is read from the STARTSTOP section.
            get
            {
                return m_funcMode;
            }
        }

        /// <summary>
        /// ステップセレクトの機能コードグループ
        /// </summary>
        public CustomizableLogicFunctionCode StepSelectFunctionCode
        {
            // Read from the STEPSELECT section; the summary says group, but the object returned is
            // a single CustomizableLogicFunctionCode, like the ROM version entry.
            get
            {
                return m_funcStepSelect;
            }
        }

        /// <summary>
        /// ロジックシンボル実行時に指定する機能コードグループ
        /// </summary>
        public CustomizableLogicStepFunctionCodeGroup StepFunctionCodeGroup
        {
            // Unlike the six section-based entries, this group's ReadFromFile receives only the
            // reader, so the sections it reads are chosen inside its own class.
            get
            {
                return m_funcGroupStep;
            }
        }

        /// <summary>
        /// 出力シンボルで使用する機能コードグループ
        /// </summary>
        public CustomizableLogicOutputFunctionCodeGroup OutputFunctionCodeGroup
        {
            // Loaded with the reader alone, right after the step group in ReadFromFile.
            get
            {
                return m_funcGroupOutput;
            }
        }

        /// <summary>
        /// モニタリングで使用する機能コードグループ
        /// </summary>
        public CustomizableLogicMonitorFunctionCodeGroup MonitorFunctionCodeGroup
        {
            // Loaded with the reader alone; because the same instance is always returned, any
            // change a caller makes to it is seen by every other caller.
            get
            {
                return m_funcGroupMonitor;
            }
        }

        /// <summary>
        /// 手動変換機能を持つ機能コードのリスト
        /// </summary>
        public CustomizableLogicSpecialFunctionConversionManualList SpecialFuncConversionManualList
        {
            // Loaded with the reader alone, just before the automatic conversion list.
            get
            {
                return m_specialFuncConversionManualList;
            }
        }

        /// <summary>
        /// 自動変換機能を持つ機能コードのリスト
        /// </summary>
        public CustomizableLogicSpecialFunctionConversionAutoList SpecialFuncConversionAutoList
        {
            // Loaded with the reader alone, right after the manual conversion list.
            get
            {
                return m_specialFuncConversionAutoList;
            }
        }

        /// <summary>
        /// 書き込みに関して特殊な処理が必要な機能コードのリスト
        /// </summary>
        public CustomizableLogicSpecialFunctionCodeWriteList SpecialFunctionCodeWriteList
        {
            // Loaded with the reader alone; it is the same instance for every caller.
            get
            {
                return m_specialFuncWriteList;
            }
        }

        /// <summary>
        /// スイッチに関して特殊な処理が必要な機能コードのリスト
        /// </summary>
        public CustomizableLogicSpecialFunctionCodeSwitchList SpecialFunctionCodeSwitchList
        {
            // Loaded with the reader alone, after the write list.
            get
            {
                return m_specialFuncSwitchList;
            }
        }

        /// <summary>
        /// 読込書込ロジックの設定
        /// </summary>
        public CustomizableLogicCompareSetting CompareSeting
        {
            // Loaded with the reader alone, after the four special function code lists.
            get
            {
                return m_compareSetting;
            }
        }

        /// <summary>
        /// トレースモニタの設定
        /// </summary>
        public CustomizableLogicTraceMonitorSetting TraceMonitorSeting
        {
            // Loaded with the reader alone, after the compare setting.
            get
            {
                return m_traceMonitorSetting;
            }
        }

        /// <summary>
        /// 実行周期表示の設定
        /// </summary>
        public CustomizableLogicExecutionCycleDisplaySetting ExecutionCycleDisplaySetting
        {
            // Loaded last in ReadFromFile; before that it is the default object created with the
            // instance.
            get
            {
                return m_executionCycleDisplaySetting;
            }
        }

        /// <summary>
        /// iniファイルから読み込みを行う
        /// </summary>
        /// <param name="strFilePath">iniファイルパス</param>
        public void ReadFromFile(string strFilePath)
        {
            // One reader is built for strFilePath and passed to every member load below, so the
            // file is named only once. The two GENERIC flags are read first as integers with 0
            // passed as the third argument, and they are compared to 1. After that, each member
            // object loads in turn into its existing instance. If any of these calls throws, the
            // method stops there, and the members after it keep their earlier contents.
            CIniReadCustom inicustom = new CIniReadCustom(strFilePath);

            // 複数アクセスでの読み込み指定の取得
            m_bPluralityRead = inicustom.GetIniInt(INI_SECTION_GENERIC, INI_KEY_PLURALITY_READ, 0) == 1;

            // 複数アクセスでの書き込み指定の取得
            m_bPluralityWrite = inicustom.GetIniInt(INI_SECTION_GENERIC, INI_KEY_PLURALITY_WRITE, 0) == 1;

            // ステップ番号リスト
            m_stepNumList.ReadFromFile(inicustom);

            // ROMバージョン取得用機能コード 
            m_funcRomVer.ReadFromFile(inicustom, INI_SECTION_ROMVERSION);

            // 容量取得用機能コード
            m_funcCapacity.ReadFromFile(inicustom, INI_SECTION_CAPACITY);

            // 仕向地取得用機能コード
            m_funcFactory.ReadFromFile(inicustom, INI_SECTION_FACTORY);

            // 初期化用機能コード
            m_funcInit.ReadFromFile(inicustom, INI_SECTION_INIT);

            // 起動停止用機能コード
            m_funcMode.ReadFromFile(inicustom, INI_SECTION_STARTSTOP);

            // 表示ステップ用機能コード
            m_funcStepSelect.ReadFromFile(inicustom, INI_SECTION_STEPSELECT);

            // ロジックシンボル実行時に指定する機能コードグループ
            m_funcGroupStep.ReadFromFile(inicustom);

            // 出力シンボルで使用する機能コードグループ
            m_funcGroupOutput.ReadFromFile(inicustom);

            // モニタリングで使用する機能コードグループ
            m_funcGroupMonitor.ReadFromFile(inicustom);

            // 手動変換機能を持つ機能コードのリスト
            m_specialFuncConversionManualList.ReadFromFile(inicustom);

            // 自動変換機能を持つ機能コードのリスト
            m_specialFuncConversionAutoList.ReadFromFile(inicustom);

            // 書き込みに関して特殊な処理が必要な機能コードのリスト
            m_specialFuncWriteList.ReadFromFile(inicustom);

            // スイッチに関して特殊な処理が必要な機能コードのリスト
            m_specialFuncSwitchList.ReadFromFile(inicustom);

            // 読込書込ロジックの設定
            m_compareSetting.ReadFromFile(inicustom);

            // トレースモニタの設定
            m_traceMonitorSetting.ReadFromFile(inicustom);

            // 実行周期表示の設定
            m_executionCycleDisplaySetting.ReadFromFile(inicustom);
        }
    }
}
