/*
 * Loads the customizable-logic settings from one INI file under the application's startup folder
 * and exposes them as static properties, grouped into nested static classes with one class per INI
 * section. Read opens a single reader and hands it to each section's Read in turn; each section
 * pulls its own keys and gives the reader a built-in constant as the fallback value. Until Read
 * runs, the properties hold only what the static constructors create (empty dictionaries and a
 * fresh inverter object) and the language defaults of 0, null or Color.Empty. Several getters
 * resolve per-language tables and relative paths at call time from the shared Language field and
 * Application.StartupPath, so changing Language takes effect on the next call without re-reading.
 * CSTMINF also writes one key, the resume folder, back through a new reader.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using CommonParts;

namespace ALRIRIO
{
    /// <summary>
    /// カスタマイズロジックのiniファイル情報
    /// </summary>
    public static class CustomizableLogicIni
    {
        /// <summary>
        /// iniファイル
        /// </summary>
        /// <remarks>カレントディレクトリからの相対ディレクトリ</remarks>
        private const string INI_RELATIVE_PATH = @"CstmLogic\CstmLogicInfo.ini";

        /// <summary>
        /// 現在の言語
        /// </summary>
        public static CustomizableLogicDef.Languages Language = CustomizableLogicDef.Languages.ja_jp;

        #region メソッド

        /// <summary>
        /// iniファイルを読み込み
        /// </summary>
        public static void Read()
        {
            // One reader serves every section below; no section's Read looks at another section's
            // properties, so the calls do not depend on one another's results and a section can be
            // re-read alone with a reader from GetIniReader.
            CIniReadCustom reader = GetIniReader();

            // STARTUP fills the inverter codes and capacity that describe the target model; KISYU
            // then loads one settings file per listed model.
            STARTUP.Read(reader);
            KISYU.Read(reader);
            CSTMINF.Read(reader);
            LAYOUT.Read(reader);
            IMAGE.Read(reader);
            MONITOR.Read(reader);
            SIGNALINF.Read(reader);
            LOG.Read(reader);
        }

        /// <summary>
        /// Builds a new reader on every call, resolved against Application.StartupPath (the
        /// executable's folder) rather than the process's current directory, so with the constant
        /// the file is StartupPath\CstmLogic\CstmLogicInfo.ini. Read and UpdateResumeSaveReadPath
        /// each get their own reader instance from here.
        /// </summary>
        internal static CIniReadCustom GetIniReader()
        {
            return new CIniReadCustom(System.IO.Path.Combine(System.Windows.Forms.Application.StartupPath, INI_RELATIVE_PATH));
        }

        #endregion

        /// <summary>
        /// 起動情報
        /// </summary>
        public static class STARTUP
        {
            /// <summary>
            /// Keys of the STARTUP section; KisyuCode, GenerationCode, RegionCode and VoltageCode
            /// feed the four code fields of Inverter.Kisyu, while Capacity and MaxNumStep go onto
            /// Inverter itself.
            /// </summary>
            private const string SECTION = "STARTUP";
            private const string KEY_START_UP = "StartUp";
            private const string KEY_KISYU_CODE = "KisyuCode";
            private const string KEY_GENERATION_CODE = "GenerationCode";
            private const string KEY_REGION_CODE = "RegionCode";
            private const string KEY_VOLTAGE_CODE = "VoltageCode";
            private const string KEY_CAPACITY = "Capacity";
            private const string KEY_MAX_NUM_STEP = "MaxNumStep";

            /// <summary>
            /// Fallbacks handed to the reader for each key; DEFAULT_CAPACITY is a double but is
            /// converted to decimal before being passed to GetIniDecimal.
            /// </summary>
            private const int DEFAULT_START_UP = 1;//起動形態
            private const int DEFAULT_KISYU_CODE = 4; // 機種コード
            private const UInt16 DEFAULT_GENERATION_CODE = 1; // 世代コード
            private const UInt16 DEFAULT_REGION_CODE = 4; // 地域コード
            private const UInt16 DEFAULT_VOLTAGE_CODE = 4; // 電圧クラスコード
            private const double DEFAULT_CAPACITY = 5.5; // 容量
            private const int DEFAULT_MAX_NUM_STEP = 100; // ステップ最大数

            /// <summary>
            /// 起動モード
            /// </summary>
            public static int StartUp { get; private set; }

            /// <summary>
            /// INVの形式
            /// </summary>
            public static CustomizableLogicInverterInfo Inverter { get; private set; }

            /// <summary>
            /// Runs once before the first access to STARTUP, so Inverter is never null even before
            /// Read. Read fills fields of this same instance instead of replacing it, so a
            /// reference to Inverter taken earlier sees the values of the latest Read.
            /// </summary>
            static STARTUP()
            {
                Inverter = new CustomizableLogicInverterInfo();
            }

            /// <summary>
            /// iniファイルを読み込み
            /// </summary>
            internal static void Read(CIniReadCustom reader)
            {
                // StartUp is stored exactly as read; only IsStartUp interprets it.
                StartUp = reader.GetIniInt(SECTION, KEY_START_UP, DEFAULT_START_UP);

                // Each code is read as an int and cast to UInt16. In C#'s default unchecked
                // context a value outside 0 to 65535 wraps instead of failing, e.g. 65537 becomes
                // 1 and -1 becomes 65535.
                Inverter.Kisyu.KisyuCode = (UInt16)reader.GetIniInt(SECTION, KEY_KISYU_CODE, DEFAULT_KISYU_CODE);
                Inverter.Kisyu.GenerationCode = (UInt16)reader.GetIniInt(SECTION, KEY_GENERATION_CODE, DEFAULT_GENERATION_CODE);
                Inverter.Kisyu.RegionCode = (UInt16)reader.GetIniInt(SECTION, KEY_REGION_CODE, DEFAULT_REGION_CODE);
                Inverter.Kisyu.VoltageCode = (UInt16)reader.GetIniInt(SECTION, KEY_VOLTAGE_CODE, DEFAULT_VOLTAGE_CODE);
                // Capacity goes through decimal both ways: the double fallback becomes a decimal,
                // and the decimal result is converted back to double, so when the fallback is used
                // the stored value is 5.5.
                Inverter.Capacity = Convert.ToDouble(reader.GetIniDecimal(SECTION, KEY_CAPACITY, Convert.ToDecimal(DEFAULT_CAPACITY)));
                // MaxNumStep is kept on the inverter object next to the codes rather than as a
                // separate STARTUP property.
                Inverter.MaxNumStep = reader.GetIniInt(SECTION, KEY_MAX_NUM_STEP, DEFAULT_MAX_NUM_STEP);
            }

            /// <summary>
            /// 立ち上げ処理(可読性向上用)
            /// </summary>
            public static bool IsStartUp
            {
                // True only when StartUp equals 1, which is also the fallback value; 0, 2 or any
                // negative number give false.
                get
                {
                    return (StartUp == 1);
                }
            }
        }

        /// <summary>
        /// 機種別情報
        /// </summary>
        public static class KISYU
        {
            /// <summary>
            /// Per-entry keys are generated from a zero-based index: entry 0 uses Inverter0Kisyu
            /// and Inverter0Ini, entry 1 uses Inverter1Kisyu and Inverter1Ini, and so on up to
            /// Count - 1.
            /// </summary>
            private const string SECTION = "KISYU";
            private const string KEY_COUNT = "Count";
            private const string KEY_INVERTER_KISYU_FORMAT = "Inverter{0}Kisyu";
            private const string KEY_INVERTER_INI_FORMAT = "Inverter{0}Ini";

            /// <summary>
            /// With a Count of 0 no per-model entries are loaded, and GetIni then returns null for
            /// every model.
            /// </summary>
            private const int DEFAULT_COUNT = 0;

            /// <summary>
            /// 機種別情報(SH毎)
            /// </summary>
            public static Dictionary<CustomizableLogicKisyuInfo, CustomizableLogicKisyuIni> Ini { get; private set; }

            /// <summary>
            /// Creating the dictionary here keeps Ini non-null before Read, so GetIni can be called
            /// at any time; it just finds nothing until Read has run.
            /// </summary>
            static KISYU()
            {
                Ini = new Dictionary<CustomizableLogicKisyuInfo, CustomizableLogicKisyuIni>();
            }

            /// <summary>
            /// iniファイルを読み込み
            /// </summary>
            internal static void Read(CIniReadCustom reader)
            {
                // Clearing first makes a repeated Read replace the whole set instead of piling new
                // entries onto those from an earlier load.
                Ini.Clear();

                // Count is read once in the loop initializer, not per iteration; a negative Count
                // behaves like 0 because the loop condition fails at once.
                for (int nCount = reader.GetIniInt(SECTION, KEY_COUNT, DEFAULT_COUNT), nIndex = 0; nIndex < nCount; ++nIndex)
                {
                    Read(reader, nIndex);
                }
            }

            /// <summary>
            /// Returns the per-model settings whose key matches kisyuInfo, or null when none does,
            /// so callers check for null instead of catching KeyNotFoundException. Matching uses
            /// the Dictionary's equality for CustomizableLogicKisyuInfo, which depends on how that
            /// type defines Equals and GetHashCode.
            /// </summary>
            public static CustomizableLogicKisyuIni GetIni(CustomizableLogicKisyuInfo kisyuInfo)
            {
                if (!Ini.ContainsKey(kisyuInfo))
                {
                    return null;
                }

                return Ini[kisyuInfo];
            }

            /// <summary>
            /// Builds one dictionary entry: only KisyuCode is set on the key, with 0 as its
            /// fallback, and the key's other fields keep whatever the constructor gives them.
            /// </summary>
            private static void Read(CIniReadCustom reader, int nIndex)
            {
                CustomizableLogicKisyuInfo kisyuInfo = new CustomizableLogicKisyuInfo();
                // The same UInt16 cast as in STARTUP applies, so an out-of-range code wraps rather
                // than failing.
                kisyuInfo.KisyuCode = (UInt16)reader.GetIniInt(SECTION, String.Format(KEY_INVERTER_KISYU_FORMAT, nIndex), 0);

                CustomizableLogicKisyuIni kisyuIni = new CustomizableLogicKisyuIni();
                // The file name from the InverterNIni key is combined with
                // Application.StartupPath; Path.Combine returns an absolute second argument
                // unchanged, so relative and absolute entries both work. The per-model file is
                // loaded right here, so if ReadFromFile throws, the exception leaves KISYU.Read
                // and the sections after KISYU in CustomizableLogicIni.Read are not loaded.
                kisyuIni.ReadFromFile(System.IO.Path.Combine(System.Windows.Forms.Application.StartupPath, reader.GetIniString(SECTION, String.Format(KEY_INVERTER_INI_FORMAT, nIndex))));
                // The indexer assigns instead of calling Add, so if two indexes produce keys that
                // compare equal the later one replaces the earlier one instead of throwing
                // ArgumentException.
                Ini[kisyuInfo] = kisyuIni;
            }
        }

        /// <summary>
        /// PG情報
        /// </summary>
        public static class CSTMINF
        {
            /// <summary>
            /// Keys of the CSTMINF section; ResumeSaveReadPath is the only one of them that this
            /// class also writes back to the file.
            /// </summary>
            private const string SECTION = "CSTMINF";
            private const string KEY_MAX_NUM_PG = "MaxNumPG";
            private const string KEY_MAX_NUM_FB = "MaxNumFB";
            private const string KEY_MAX_NEST_FB = "MaxNestFB";
            private const string KEY_MAX_INPUT_NUM_FB = "MaxInputNumFB";
            private const string KEY_MAX_OUTPUT_NUM_FB = "MaxOutputNumFB";
            private const string KEY_MAX_PRIORITY = "MaxPriority";
            private const string KEY_MAX_PG_NAME = "MaxPGName";
            private const string KEY_MAX_FB_NAME = "MaxFBName";
            private const string KEY_MAX_EXPLANATION = "MaxExplanation";
            private const string KEY_DEFAULT_SAVE_READ_PATH = "DefaultSaveReadPath";
            private const string KEY_RESUME_SAVE_READ_PATH = "ResumeSaveReadPath";//レジュームパス
            private const string KEY_MASTER_FB_PATH = "MasterFBPath";
            private const string KEY_MAX_PROGRAM_IN_OUT_NO = "MaxProgramInOutNo";
            private const string KEY_GROUPING_NUM_STEP_NO = "GroupingNumStepNo";
            private const string KEY_GROUPING_NUM_PRIORITY = "GroupingNumPriority";
            private const string KEY_STEP_NO_ASSIGN_MODE = "StepNoAssignMode";
            private const string KEY_DEFAULT_STEP_NO_VIEW = "DefaultStepNoView";
            private const string KEY_MAX_OUTPUT_SELECTION = "MaxOutputSelection";//アウトプット使用コンボボックスの配置個数

            /// <summary>
            /// Fallback limits and paths; the two folder defaults are relative names that the
            /// getters below resolve against Application.StartupPath, and an empty resume path
            /// means no resume folder is tried.
            /// </summary>
            private const int DEFAULT_MAX_NUM_PG = 10;
            private const int DEFAULT_MAX_NUM_FB = 100;
            private const int DEFAULT_MAX_NEST_FB = 3;
            private const int DEFAULT_MAX_INPUT_NUM_FB = 10;
            private const int DEFAULT_MAX_OUTPUT_NUM_FB = 10;
            private const int DEFAULT_MAX_PRIORITY = 200;
            private const int DEFAULT_MAX_PG_NAME = 128;
            private const int DEFAULT_MAX_FB_NAME = 128;
            private const int DEFAULT_MAX_EXPLANATION = 1024;
            private const string DEFAULT_DEFAULT_SAVE_READ_PATH = @"DATA";
            private const string DEFAULT_RESUME_SAVE_READ_PATH = "";
            private const string DEFAULT_MASTER_FB_PATH = @"FB";
            private const int DEFAULT_MAX_PROGRAM_IN_OUT_NO = 10;
            private const int DEFAULT_GROUPING_NUM_STEP_NO = 20;
            private const int DEFAULT_GROUPING_NUM_PRIORITY = 20;
            private const int DEFAULT_STEP_NO_ASSIGN_MODE = 0;
            private const int DEFAULT_DEFAULT_STEP_NO_VIEW = 0;
            private const int DEFAULT_MAX_OUTPUT_SELECTION = 10;

            /// <summary>
            /// PGの最大数
            /// </summary>
            public static int MaxNumPG
            {
                get;
                private set;
            }

            /// <summary>
            /// FBの最大数
            /// </summary>
            public static int MaxNumFB
            {
                get;
                private set;
            }

            /// <summary>
            /// ネスト数
            /// </summary>
            public static int MaxNestFB
            {
                get;
                private set;
            }

            /// <summary>
            /// FBの入力数
            /// </summary>
            public static int MaxInputNumFB
            {
                get;
                private set;
            }

            /// <summary>
            /// FBの出力数
            /// </summary>
            public static int MaxOutputNumFB
            {
                get;
                private set; 
            }

            /// <summary>
            /// PRIORITYの最大数
            /// </summary>
            public static int MaxPriority
            {
                get;
                private set;
            }

            /// <summary>
            /// PG名
            /// </summary>
            public static int MaxPGName
            {
                get;
                private set;
            }

            /// <summary>
            /// FB名
            /// </summary>
            public static int MaxFBName
            {
                get;
                private set;
            }

            /// <summary>
            /// PG,FBの説明
            /// </summary>
            public static int MaxExplanation
            {
                get;
                private set;
            }

            /// <summary>
            /// 保存・読み込み時の初期パス
            /// </summary>
            public static string DefaultSaveReadPath
            {
                get;
                private set;
            }

            /// <summary>
            /// レジュームパス
            /// </summary>
            public static string ResumeSaveReadPath
            {
                get;
                // Unlike the other properties here the setter is public, so other code can change
                // the in-memory resume folder without writing it to the INI file; only
                // UpdateResumeSaveReadPath persists it.
                set;
            }

            /// <summary>
            /// マスタFBを置くパス
            /// </summary>
            /// <remarks>ApplicationStartupPathからの相対パス</remarks>
            public static string MasterFBPath
            {
                get;
                private set;
            }

            /// <summary>
            /// 入出力最大数
            /// </summary>
            public static int MaxProgramInOutNo
            {
                get;
                private set;
            }

            /// <summary>
            /// ステップNOグループ構成数
            /// </summary>
            public static int GroupingNumStepNo
            {
                get;
                private set;
            }

            /// <summary>
            /// プライオリティグループ構成数
            /// </summary>
            public static int GroupingNumPriority
            {
                get;
                private set;
            }

            /// <summary>
            /// ステップ番号割り当て方法
            /// </summary>
            public static int StepNoAssignMode
            {
                get;
                private set;
            }

            /// <summary>
            /// デフォルトのステップ番号の表示方法
            /// </summary>
            public static int DefaultStepNoView
            {
                get;
                private set;
            }

            /// <summary>
            /// 出力使用状況タブコンボボックスの配置数
            /// </summary>
            public static int MaxOutputSelection
            {
                get;
                private set;
            }


            /// <summary>
            /// Recomputed on every access from Application.StartupPath and MasterFBPath, so it
            /// reflects the latest Read; with the fallback folder it is StartupPath\FB.
            /// </summary>
            public static string MasterFBFullPath
            {
                get
                {
                    return System.IO.Path.Combine(System.Windows.Forms.Application.StartupPath, MasterFBPath);
                }
            }

            /// <summary>
            /// Each property takes the INI value or its DEFAULT_ constant; nothing here checks
            /// ranges or compares limits with one another, so 0 or negative numbers pass through to
            /// the code that uses them.
            /// </summary>
            internal static void Read(CIniReadCustom reader)
            {
                MaxNumPG = reader.GetIniInt(SECTION, KEY_MAX_NUM_PG, DEFAULT_MAX_NUM_PG);
                MaxNumFB = reader.GetIniInt(SECTION, KEY_MAX_NUM_FB, DEFAULT_MAX_NUM_FB);
                MaxNestFB = reader.GetIniInt(SECTION, KEY_MAX_NEST_FB, DEFAULT_MAX_NEST_FB);
                MaxInputNumFB = reader.GetIniInt(SECTION, KEY_MAX_INPUT_NUM_FB, DEFAULT_MAX_INPUT_NUM_FB);
                MaxOutputNumFB = reader.GetIniInt(SECTION, KEY_MAX_OUTPUT_NUM_FB, DEFAULT_MAX_OUTPUT_NUM_FB);
                MaxPriority = reader.GetIniInt(SECTION, KEY_MAX_PRIORITY, DEFAULT_MAX_PRIORITY);
                MaxPGName = reader.GetIniInt(SECTION, KEY_MAX_PG_NAME, DEFAULT_MAX_PG_NAME);
                MaxFBName = reader.GetIniInt(SECTION, KEY_MAX_FB_NAME, DEFAULT_MAX_FB_NAME);
                MaxExplanation = reader.GetIniInt(SECTION, KEY_MAX_EXPLANATION, DEFAULT_MAX_EXPLANATION);
                // Both folder strings are stored as read; turning them into an existing directory
                // is left to GetSaveReadPath.
                DefaultSaveReadPath = reader.GetIniString(SECTION, KEY_DEFAULT_SAVE_READ_PATH, DEFAULT_DEFAULT_SAVE_READ_PATH);
                ResumeSaveReadPath = reader.GetIniString(SECTION, KEY_RESUME_SAVE_READ_PATH, DEFAULT_RESUME_SAVE_READ_PATH);

                // Stored relative; MasterFBFullPath and GetMasterFBFilePath attach the startup
                // folder when asked.
                MasterFBPath = reader.GetIniString(SECTION, KEY_MASTER_FB_PATH, DEFAULT_MASTER_FB_PATH);

                // The remaining limits are read in an order that has no effect, since each key is
                // independent of the others.
                MaxProgramInOutNo = reader.GetIniInt(SECTION, KEY_MAX_PROGRAM_IN_OUT_NO, DEFAULT_MAX_PROGRAM_IN_OUT_NO);

                MaxOutputSelection = reader.GetIniInt(SECTION, KEY_MAX_OUTPUT_SELECTION, DEFAULT_MAX_OUTPUT_SELECTION);

                GroupingNumStepNo = reader.GetIniInt(SECTION, KEY_GROUPING_NUM_STEP_NO, DEFAULT_GROUPING_NUM_STEP_NO);
                GroupingNumPriority = reader.GetIniInt(SECTION, KEY_GROUPING_NUM_PRIORITY, DEFAULT_GROUPING_NUM_PRIORITY);
                StepNoAssignMode = reader.GetIniInt(SECTION, KEY_STEP_NO_ASSIGN_MODE, DEFAULT_STEP_NO_ASSIGN_MODE);
                DefaultStepNoView = reader.GetIniInt(SECTION, KEY_DEFAULT_STEP_NO_VIEW, DEFAULT_DEFAULT_STEP_NO_VIEW);
            }

            /// <summary>
            /// マスタFBファイルのパスを取得する
            /// </summary>
            public static string GetMasterFBFilePath(string strFunctionBlockName)
            {
                // Forms MasterFBFullPath\name.xml; for example the name AND gives
                // StartupPath\FB\AND.xml with the fallback folder.
                return System.IO.Path.Combine(MasterFBFullPath, String.Format("{0}.{1}", strFunctionBlockName, "xml"));
            }

            /// <summary>
            /// 保存・読み込み時の初期パスを取得する
            /// </summary>
            /// <remarks>実パス版のみ</remarks>
            public static string GetSaveReadPath()
            {
                // Stays empty unless TryGetDirectoryPath finds an existing folder, because that
                // helper leaves its ref argument untouched when it fails.
                string strRet = string.Empty;
                //レジュームパスがある場合はそちらを優先
                if (!string.IsNullOrEmpty(ResumeSaveReadPath))
                {
                    // The resume folder is tried first as given, which covers absolute paths and
                    // paths relative to the current directory, then relative to
                    // Application.StartupPath.
                    if (!TryGetDirectoryPath(ResumeSaveReadPath, ref strRet))
                    {
                        TryGetDirectoryPath(System.IO.Path.Combine(System.Windows.Forms.Application.StartupPath, ResumeSaveReadPath), ref strRet);
                    }
                }

                // Directory.Exists on an empty string is false, so having no usable resume folder
                // falls through to the default folder. Example: resume folder missing and DATA
                // present under the startup folder gives StartupPath\DATA; if DATA is missing too,
                // the result is the startup folder itself.
                if (!System.IO.Directory.Exists(strRet))
                {
                    if (!TryGetDirectoryPath(System.IO.Path.Combine(System.Windows.Forms.Application.StartupPath, DefaultSaveReadPath), ref strRet))
                    {
                        // Last fallback: StartupPath is used without an existence check, so the
                        // method does not return an empty string.
                        strRet = System.Windows.Forms.Application.StartupPath;
                    }
                }

                return strRet;
            }

            /// <summary>
            /// レジュームパスを更新する
            /// </summary>
            /// <remarks>実パス版のみ</remarks>
            public static void UpdateResumeSaveReadPath(string strFilePath)
            {
                // Keeps only the folder part, e.g. C:\Data\prog.xml gives C:\Data. A bare file
                // name gives an empty string, which GetSaveReadPath treats as having no resume
                // folder.
                ResumeSaveReadPath = System.IO.Path.GetDirectoryName(strFilePath);

                //INIファイルにパスを記録する
                CIniReadCustom reader  = GetIniReader();
                // The in-memory value is set before this write, so ResumeSaveReadPath already
                // holds the new folder even if writing the file fails; no other CSTMINF value is
                // written back.
                reader.SetIniString(SECTION, KEY_RESUME_SAVE_READ_PATH, ResumeSaveReadPath);
            }

            /// <summary>
            /// デフォルトのステップ番号の表示方法を行番号にするか
            /// </summary>
            public static bool IsDefaultStepNoView()
            {
                // True only for a DefaultStepNoView of exactly 1; the fallback 0 and any other
                // value give false.
                return DefaultStepNoView == 1;
            }

            #region private メソッド

            /// <summary>
            /// Returns true and overwrites strRet only when strPath names an existing directory; on
            /// false strRet keeps its previous value, which lets GetSaveReadPath chain several
            /// attempts through one variable.
            /// </summary>
            private static bool TryGetDirectoryPath(string strPath, ref string strRet)
            {
                bool bIsTry = false;

                if (System.IO.Directory.Exists(strPath))
                {
                    strRet = strPath;
                    bIsTry = true;
                }

                return bIsTry;
            }

            #endregion
        }

        /// <summary>
        /// 表示設定情報
        /// </summary>
        public static class LAYOUT
        {
            /// <summary>
            /// Keys of the LAYOUT section. The keys for the eight fonts read through ReadFont are
            /// not listed; they are built from KEY_FONT_NAME_FORMAT and KEY_FONT_SIZE_FORMAT.
            /// </summary>
            private const string SECTION = "LAYOUT";
            private const string KEY_MAX_TAB = "MaxTab";
            private const string KEY_GRID_LENGTH = "GridLength";
            private const string KEY_GRID_LINE_RGB = "GridLineRGB";
            private const string KEY_LINE_WIDTH = "LineWidth";
            private const string KEY_LINE_RGB = "LineRGB";
            private const string KEY_SYMBOL_BACK_RGB = "SymbolBackRGB";
            private const string KEY_CANVAS_WIDTH = "CanvasWidth";
            private const string KEY_CANVAS_HEIGHT = "CanvasHeight";
            private const string KEY_SCALE_INCREMENT = "ScaleInc";
            private const string KEY_SCALE_MIN = "ScaleMin";
            private const string KEY_SCALE_MAX = "ScaleMax";
            private const string KEY_UNDO_COUNT = "UndoCount";
            private const string KEY_STEP_CHECKED_RGB = "StepCheckedRGB";
            private const string KEY_STEP_UNCHECKED_RGB = "StepUncheckedRGB";
            private const string KEY_COMMENT_FONT_NAME_JA_JP = "CommentFontName_ja_jp";
            private const string KEY_COMMENT_FONT_SIZE_JA_JP = "CommentFontSize_ja_jp";
            private const string KEY_COMMENT_FONT_NAME_EN = "CommentFontName_en";
            private const string KEY_COMMENT_FONT_SIZE_EN = "CommentFontSize_en";
            private const string KEY_COMPARE_DIFFERENCE_RGB = "CompareDifferenceRGB";

            /// <summary>
            /// Element name then language, e.g. InOutSignalName with en gives
            /// InOutSignalNameFontName_en and InOutSignalNameFontSize_en. The comment-font keys
            /// above have the same shape but keep their own non-empty defaults.
            /// </summary>
            private const string KEY_FONT_NAME_FORMAT = "{0}FontName_{1}";
            private const string KEY_FONT_SIZE_FORMAT = "{0}FontSize_{1}";

            /// <summary>
            /// Fallbacks; the canvas values make GetCanvasSize return 9500 by 4500, and the scale
            /// values give a zoom range of 20 to 200 in steps of 20.
            /// </summary>
            private const int DEFAULT_MAX_TAB = 30;
            private const int DEFAULT_GRID_LENGTH = 10;
            private const int DEFAULT_LINE_WIDTH = 1;
            private const int DEFAULT_CANVAS_WIDTH = 9500;
            private const int DEFAULT_CANVAS_HEIGHT = 4500;
            private const int DEFAULT_SCALE_INCREMENT = 20;
            private const int DEFAULT_SCALE_MIN = 20;
            private const int DEFAULT_SCALE_MAX = 200;
            private const int DEFAULT_UNDO_COUNT = 5;
            private const string DEFAULT_COMMENT_FONT_NAME_JA_JP = "MS UI Gothic";
            private const float DEFAULT_COMMENT_FONT_SIZE_JA_JP = 9.0f;
            private const string DEFAULT_COMMENT_FONT_NAME_EN = "MS Sans Serif";
            private const float DEFAULT_COMMENT_FONT_SIZE_EN = 9.0f;

            /// <summary>
            /// Color defaults are static readonly instead of const because Color is a struct, which
            /// C# cannot declare as a constant.
            /// </summary>
            private static readonly Color DEFAULT_GRID_LINE_RGB = Color.FromArgb(182, 182, 182);
            private static readonly Color DEFAULT_LINE_RGB = Color.Black;
            private static readonly Color DEFAULT_SYMBOL_BACK_RGB = Color.White;
            private static readonly Color DEFAULT_STEP_CHECKED_RGB = Color.Blue;
            private static readonly Color DEFAULT_STEP_UNCHECKED_RGB = Color.Red;
            private static readonly Color DEFAULT_COMPARE_DIFFERENCE_RGB = Color.LightPink;
            
             /// <summary>
            /// タブの最大数
            /// </summary>
            public static int MaxTab
            {
                get;
                private set;
            }

            /// <summary>
            /// グリッドの長さ
            /// </summary>
            public static int GridLength
            {
                get;
                private set;
            }

            /// <summary>
            /// グリッドの線の色
            /// </summary>
            public static Color GridLineRGB
            {
                get;
                private set;
            }

            /// <summary>
            /// 線の太さ
            /// </summary>
            public static int LineWidth
            {
                get;
                private set;
            }

            /// <summary>
            /// 線の色
            /// </summary>
            public static Color LineRGB
            {
                get;
                private set;
            }

            /// <summary>
            /// シンボルの背景の色
            /// </summary>
            public static Color SymbolBackRGB
            {
                get;
                private set;
            }

            /// <summary>
            /// キャンパスの幅
            /// </summary>
            public static int CanvasWidth
            {
                get;
                private set;
            }

            /// <summary>
            /// キャンパスの高さ
            /// </summary>
            public static int CanvasHeight
            {
                get;
                private set;
            }

            /// <summary>
            /// ズーム倍率の増加分
            /// </summary>
            public static int ScaleIncrement
            {
                get;
                private set;
            }

            /// <summary>
            /// ズーム倍率の最小値
            /// </summary>
            public static int ScaleMin
            {
                get;
                private set;
            }

            /// <summary>
            /// ズーム倍率の最大値
            /// </summary>
            public static int ScaleMax
            {
                get;
                private set;
            }

            /// <summary>
            /// アンドゥ回数
            /// </summary>
            public static int UndoCount
            {
                get;
                private set;
            }

            /// <summary>
            /// ステップNO参照先のマーク
            /// </summary>
            public static Color StepCheckedRGB
            {
                get;
                private set;
            }

            /// <summary>
            /// ステップNO未参照先のマーク
            /// </summary>
            public static Color StepUncheckedRGB
            {
                get;
                private set;
            }

            /// <summary>
            /// コメントのフォント
            /// </summary>
            public static CustomizableLogicLanguageDictionary<CustomizableLogicFontManager> CommentFont
            {
                get;
                private set;
            }

            /// <summary>
            /// 入出力信号名のフォント
            /// </summary>
            public static CustomizableLogicLanguageDictionary<CustomizableLogicFontManager> InOutSignalNameFont
            {
                get;
                private set;
            }

            /// <summary>
            /// 入出力モニタの値のフォント
            /// </summary>
            public static CustomizableLogicLanguageDictionary<CustomizableLogicFontManager> InOutMonitorValueFont
            {
                get;
                private set;
            }

            /// <summary>
            /// 演算ステップのステップNOのフォント
            /// </summary>
            public static CustomizableLogicLanguageDictionary<CustomizableLogicFontManager> LogicStepNoFont
            {
                get;
                private set;
            }

            /// <summary>
            /// 演算ステップのモニタの値のフォント
            /// </summary>
            public static CustomizableLogicLanguageDictionary<CustomizableLogicFontManager> LogicMonitorValueFont
            {
                get;
                private set;
            }

            /// <summary>
            /// 配置したFBの名称のフォント
            /// </summary>
            public static CustomizableLogicLanguageDictionary<CustomizableLogicFontManager> LayoutFbNameFont
            {
                get;
                private set;
            }

            /// <summary>
            /// 部品箱内のFB名のフォント
            /// </summary>
            public static CustomizableLogicLanguageDictionary<CustomizableLogicFontManager> ToolBoxFbNameFont
            {
                get;
                private set;
            }

            /// <summary>
            /// FB内部のステップNOのフォント
            /// </summary>
            public static CustomizableLogicLanguageDictionary<CustomizableLogicFontManager> FbStepNoFont
            {
                get;
                private set;
            }

            /// <summary>
            /// FB内部のモニタの値のフォント
            /// </summary>
            public static CustomizableLogicLanguageDictionary<CustomizableLogicFontManager> FbMonitorValueFont
            {
                get;
                private set;
            }

            /// <summary>
            /// 差分ハイライト色
            /// </summary>
            public static Color CompareDifferenceRGB
            {
                get;
                private set;
            }

            /// <summary>
            /// Creates each per-language font table once; Read then fills the ja_jp and en slots.
            /// Before Read the tables are empty, so the Get...Font methods have no entry to return
            /// until Read has run.
            /// </summary>
            static LAYOUT()
            {
                CommentFont = new CustomizableLogicLanguageDictionary<CustomizableLogicFontManager>();
                InOutSignalNameFont = new CustomizableLogicLanguageDictionary<CustomizableLogicFontManager>();
                InOutMonitorValueFont = new CustomizableLogicLanguageDictionary<CustomizableLogicFontManager>();
                LogicStepNoFont = new CustomizableLogicLanguageDictionary<CustomizableLogicFontManager>();
                LogicMonitorValueFont = new CustomizableLogicLanguageDictionary<CustomizableLogicFontManager>();
                LayoutFbNameFont = new CustomizableLogicLanguageDictionary<CustomizableLogicFontManager>();
                ToolBoxFbNameFont = new CustomizableLogicLanguageDictionary<CustomizableLogicFontManager>();
                FbStepNoFont = new CustomizableLogicLanguageDictionary<CustomizableLogicFontManager>();
                FbMonitorValueFont = new CustomizableLogicLanguageDictionary<CustomizableLogicFontManager>();
            }

            /// <summary>
            /// iniファイルを読み込み
            /// </summary>
            internal static void Read(CIniReadCustom reader)
            {
                // Plain values are read first; none is compared with another, so a ScaleMin above
                // ScaleMax is kept as read.
                MaxTab = reader.GetIniInt(SECTION, KEY_MAX_TAB, DEFAULT_MAX_TAB);
                GridLength = reader.GetIniInt(SECTION, KEY_GRID_LENGTH, DEFAULT_GRID_LENGTH);
                GridLineRGB = reader.GetIniColor(SECTION, KEY_GRID_LINE_RGB, DEFAULT_GRID_LINE_RGB);
                LineWidth = reader.GetIniInt(SECTION, KEY_LINE_WIDTH, DEFAULT_LINE_WIDTH);
                LineRGB = reader.GetIniColor(SECTION, KEY_LINE_RGB, DEFAULT_LINE_RGB);
                SymbolBackRGB = reader.GetIniColor(SECTION, KEY_SYMBOL_BACK_RGB, DEFAULT_SYMBOL_BACK_RGB);
                CanvasWidth = reader.GetIniInt(SECTION, KEY_CANVAS_WIDTH, DEFAULT_CANVAS_WIDTH);
                CanvasHeight = reader.GetIniInt(SECTION, KEY_CANVAS_HEIGHT, DEFAULT_CANVAS_HEIGHT);
                ScaleIncrement = reader.GetIniInt(SECTION, KEY_SCALE_INCREMENT, DEFAULT_SCALE_INCREMENT);
                ScaleMin = reader.GetIniInt(SECTION, KEY_SCALE_MIN, DEFAULT_SCALE_MIN);
                ScaleMax = reader.GetIniInt(SECTION, KEY_SCALE_MAX, DEFAULT_SCALE_MAX);
                UndoCount = reader.GetIniInt(SECTION, KEY_UNDO_COUNT, DEFAULT_UNDO_COUNT);
                StepCheckedRGB = reader.GetIniColor(SECTION, KEY_STEP_CHECKED_RGB, DEFAULT_STEP_CHECKED_RGB);
                StepUncheckedRGB = reader.GetIniColor(SECTION, KEY_STEP_UNCHECKED_RGB, DEFAULT_STEP_UNCHECKED_RGB);

                // A new manager replaces the slot on every Read, so a manager reference taken
                // before a re-read keeps the old font settings.
                CommentFont[CustomizableLogicDef.Languages.ja_jp] = new CustomizableLogicFontManager();
                CommentFont[CustomizableLogicDef.Languages.ja_jp].FontName = reader.GetIniString(SECTION, KEY_COMMENT_FONT_NAME_JA_JP, DEFAULT_COMMENT_FONT_NAME_JA_JP);
                // The size is read as a string and turned into a float by ConversionFunc.parse
                // with 9.0 as fallback, rather than through a numeric reader method.
                CommentFont[CustomizableLogicDef.Languages.ja_jp].FontSize = ConversionFunc.parse<float>(reader.GetIniString(SECTION, KEY_COMMENT_FONT_SIZE_JA_JP), DEFAULT_COMMENT_FONT_SIZE_JA_JP);
                CommentFont[CustomizableLogicDef.Languages.en] = new CustomizableLogicFontManager();
                CommentFont[CustomizableLogicDef.Languages.en].FontName = reader.GetIniString(SECTION, KEY_COMMENT_FONT_NAME_EN, DEFAULT_COMMENT_FONT_NAME_EN);
                CommentFont[CustomizableLogicDef.Languages.en].FontSize = ConversionFunc.parse<float>(reader.GetIniString(SECTION, KEY_COMMENT_FONT_SIZE_EN), DEFAULT_COMMENT_FONT_SIZE_EN);

                // Read between the comment font and the other fonts; its position has no effect
                // since none of these reads depends on another.
                CompareDifferenceRGB = reader.GetIniColor(SECTION, KEY_COMPARE_DIFFERENCE_RGB, DEFAULT_COMPARE_DIFFERENCE_RGB);

                // The other eight fonts share one path through ReadFont, each filling both the
                // ja_jp and en slots from keys built from this element name.
                ReadFont(InOutSignalNameFont, reader, "InOutSignalName");
                ReadFont(InOutMonitorValueFont, reader, "InOutMonitorValue");
                ReadFont(LogicStepNoFont, reader, "LogicStepNo");
                ReadFont(LogicMonitorValueFont, reader, "LogicMonitorValue");
                ReadFont(LayoutFbNameFont, reader, "LayoutFbName");
                ReadFont(ToolBoxFbNameFont, reader, "ToolBoxFbName");
                ReadFont(FbStepNoFont, reader, "FbStepNo");
                ReadFont(FbMonitorValueFont, reader, "FbMonitorValue");
            }

            /// <summary>
            /// キャンバスのサイズを取得する
            /// </summary>
            public static Size GetCanvasSize()
            {
                // Built from the current values on each call, so a later Read changes the size
                // returned.
                return new Size(CanvasWidth, CanvasHeight);
            }


            /// <summary>
            /// コメントのフォント
            /// </summary>
            public static CustomizableLogicFontManager GetCommentFont()
            {
                // Looks up the slot for the shared Language field at call time, so setting
                // CustomizableLogicIni.Language switches this and every font getter below without
                // re-reading the file; Read fills only the ja_jp and en slots.
                return CommentFont[CustomizableLogicIni.Language];
            }

            /// <summary>
            /// 入出力信号名のフォント
            /// </summary>
            public static CustomizableLogicFontManager GetInOutSignalNameFont()
            {
                return InOutSignalNameFont[CustomizableLogicIni.Language];
            }

            /// <summary>
            /// 入出力モニタの値のフォント
            /// </summary>
            public static CustomizableLogicFontManager GetInOutMonitorValueFont()
            {
                return InOutMonitorValueFont[CustomizableLogicIni.Language];
            }

            /// <summary>
            /// 演算ステップのステップNOのフォント
            /// </summary>
            public static CustomizableLogicFontManager GetLogicStepNoFont()
            {
                return LogicStepNoFont[CustomizableLogicIni.Language];
            }

            /// <summary>
            /// 演算ステップのモニタの値のフォント
            /// </summary>
            public static CustomizableLogicFontManager GetLogicMonitorValueFont()
            {
                return LogicMonitorValueFont[CustomizableLogicIni.Language];
            }

            /// <summary>
            /// 配置したFBの名称のフォント
            /// </summary>
            public static CustomizableLogicFontManager GetLayoutFbNameFont()
            {
                return LayoutFbNameFont[CustomizableLogicIni.Language];
            }

            /// <summary>
            /// 部品箱内のFB名のフォント
            /// </summary>
            public static CustomizableLogicFontManager GetToolBoxFbNameFont()
            {
                return ToolBoxFbNameFont[CustomizableLogicIni.Language];
            }

            /// <summary>
            /// FB内部のステップNOのフォント
            /// </summary>
            public static CustomizableLogicFontManager GetFbStepNoFont()
            {
                return FbStepNoFont[CustomizableLogicIni.Language];
            }

            /// <summary>
            /// FB内部のモニタの値のフォント
            /// </summary>
            public static CustomizableLogicFontManager GetFbMonitorValueFont()
            {
                return FbMonitorValueFont[CustomizableLogicIni.Language];
            }

            /// <summary>
            /// Fills exactly the ja_jp and en entries, each with a new manager, so these tables
            /// cover the same two languages as CommentFont.
            /// </summary>
            private static void ReadFont(CustomizableLogicLanguageDictionary<CustomizableLogicFontManager> fontMngDictionary, CIniReadCustom reader, string strFont)
            {
                fontMngDictionary[CustomizableLogicDef.Languages.ja_jp] = new CustomizableLogicFontManager();
                ReadFont(fontMngDictionary[CustomizableLogicDef.Languages.ja_jp], reader, strFont, "ja_jp");
                
                fontMngDictionary[CustomizableLogicDef.Languages.en] = new CustomizableLogicFontManager();
                ReadFont(fontMngDictionary[CustomizableLogicDef.Languages.en], reader, strFont, "en");
            }

            private static void ReadFont(CustomizableLogicFontManager fontMng, CIniReadCustom reader, string strFont, string strLanguage)
            {
                // Unlike the comment font, the fallbacks here are an empty name and a size of 0,
                // so an element with no INI keys gets a manager with an empty name and zero size;
                // what that means when drawing is left to CustomizableLogicFontManager and its
                // users.
                fontMng.FontName = reader.GetIniString(SECTION, String.Format(KEY_FONT_NAME_FORMAT, strFont, strLanguage), String.Empty);
                fontMng.FontSize = ConversionFunc.parse<float>(reader.GetIniString(SECTION, String.Format(KEY_FONT_SIZE_FORMAT, strFont, strLanguage)), 0f);
            }
        }

        /// <summary>
        /// 画像情報
        /// </summary>
        public static class IMAGE
        {
            /// <summary>
            /// Keys of the IMAGE section, each naming one picture file.
            /// </summary>
            private const string SECTION = "IMAGE";
            private const string KEY_INOUT_IN = "InOut_In";
            private const string KEY_INOUT_OUT = "InOut_Out";
            private const string KEY_INOUT_LINK_PROGRAM_IN = "InOut_LinkProgramIn";
            private const string KEY_INOUT_LINK_PROGRAM_OUT = "InOut_LinkProgramOut";
            private const string KEY_INOUT_LINK_FB_IN = "InOut_LinkFbIn";
            private const string KEY_INOUT_LINK_FB_OUT = "InOut_LinkFbOut";
            private const string KEY_BRANCH_UR = "Branch_UR";
            private const string KEY_BRANCH_DR = "Branch_DR";
            private const string KEY_BRANCH_UDR = "Branch_UDR";

            /// <summary>
            /// Fallback picture paths, written relative to the application folder.
            /// </summary>
            private const string DEFAULT_INOUT_IN = @"CstmLogic\LogicPic\InOut\01_IN.gif";
            private const string DEFAULT_INOUT_OUT = @"CstmLogic\LogicPic\InOut\02_OUT.gif";
            private const string DEFAULT_INOUT_LINK_PROGRAM_IN = @"CstmLogic\LogicPic\InOut\03_TAB_IN.gif";
            private const string DEFAULT_INOUT_LINK_PROGRAM_OUT = @"CstmLogic\LogicPic\InOut\04_TAB_OUT.gif";
            private const string DEFAULT_INOUT_LINK_FB_IN = @"CstmLogic\LogicPic\InOut\05_LINK_FB_IN.gif";
            private const string DEFAULT_INOUT_LINK_FB_OUT = @"CstmLogic\LogicPic\InOut\06_LINK_FB_OUT.gif";
            private const string DEFAULT_BRANCH_UR = @"CstmLogic\LogicPic\Branch\01_UR.gif";
            private const string DEFAULT_BRANCH_DR = @"CstmLogic\LogicPic\Branch\02_DR.gif";
            private const string DEFAULT_BRANCH_UDR = @"CstmLogic\LogicPic\Branch\03_UDR.gif";

            public static string InOut_In
            {
                get;
                private set;
            }

            public static string InOut_Out
            {
                get;
                private set;
            }

            public static string InOut_LinkProgramIn
            {
                get;
                private set;
            }

            public static string InOut_LinkProgramOut
            {
                get;
                private set;
            }

            public static string InOut_LinkFbIn
            {
                get;
                private set;
            }

            public static string InOut_LinkFbOut
            {
                get;
                private set;
            }

            public static string Branch_UR
            {
                get;
                private set;
            }

            public static string Branch_DR
            {
                get;
                private set;
            }

            public static string Branch_UDR
            {
                get;
                private set;
            }

            internal static void Read(CIniReadCustom reader)
            {
                // Values are stored exactly as read and are not combined with
                // Application.StartupPath here, unlike the folder paths in SIGNALINF and CSTMINF,
                // so callers must resolve them.
                InOut_In = reader.GetIniString(SECTION, KEY_INOUT_IN, DEFAULT_INOUT_IN);
                InOut_Out = reader.GetIniString(SECTION, KEY_INOUT_OUT, DEFAULT_INOUT_OUT);
                InOut_LinkProgramIn = reader.GetIniString(SECTION, KEY_INOUT_LINK_PROGRAM_IN, DEFAULT_INOUT_LINK_PROGRAM_IN);
                InOut_LinkProgramOut = reader.GetIniString(SECTION, KEY_INOUT_LINK_PROGRAM_OUT, DEFAULT_INOUT_LINK_PROGRAM_OUT);
                InOut_LinkFbIn = reader.GetIniString(SECTION, KEY_INOUT_LINK_FB_IN, DEFAULT_INOUT_LINK_FB_IN);
                InOut_LinkFbOut = reader.GetIniString(SECTION, KEY_INOUT_LINK_FB_OUT, DEFAULT_INOUT_LINK_FB_OUT);
                Branch_UR = reader.GetIniString(SECTION, KEY_BRANCH_UR, DEFAULT_BRANCH_UR);
                Branch_DR = reader.GetIniString(SECTION, KEY_BRANCH_DR, DEFAULT_BRANCH_DR);
                Branch_UDR = reader.GetIniString(SECTION, KEY_BRANCH_UDR, DEFAULT_BRANCH_UDR);
            }
        }

        /// <summary>
        /// 信号情報
        /// </summary>
        public static class SIGNALINF
        {
            /// <summary>
            /// Keys come in ja_jp and en pairs: one folder key and four file-name keys per
            /// language.
            /// </summary>
            private const string SECTION = "SIGNALINF";
            private const string KEY_SIGNAL_FILE_PATH_JA_JP = "SignalFilePath_ja_jp";
            private const string KEY_STEP_FUNCTION_DIGITAL_JA_JP = "StepFunction_ja_jp";
            private const string KEY_STEP_INPUT_JA_JP = "StepInput_ja_jp";
            private const string KEY_OUTPUT_OPERATION_JA_JP = "OutputOperation_ja_jp";
            private const string KEY_OUTPUT_FUNCTION_JA_JP = "OutputFunction_ja_jp";

            private const string KEY_SIGNAL_FILE_PATH_EN = "SignalFilePath_en";
            private const string KEY_STEP_FUNCTION_DIGITAL_EN = "StepFunction_en";
            private const string KEY_STEP_INPUT_EN = "StepInput_en";
            private const string KEY_OUTPUT_OPERATION_EN = "OutputOperation_en";
            private const string KEY_OUTPUT_FUNCTION_EN = "OutputFunction_en";

            /// <summary>
            /// Both languages default to the same CstmLogic folder and differ only in their file
            /// names.
            /// </summary>
            private const string DEFAULT_SIGNAL_FILE_PATH_JA_JP = @"CstmLogic";
            private const string DEFAULT_STEP_FUNCTION_JA_JP = @"StepFunction_ja_jp.xml";
            private const string DEFAULT_STEP_INPUT_JA_JP = @"StepInput_ja_jp.xml";
            private const string DEFAULT_OUTPUT_OPERATION_JA_JP = @"OutputOperation_ja_jp.xml";
            private const string DEFAULT_OUTPUT_FUNCTION_JA_JP = @"OutputFunction_ja_jp.xml";

            private const string DEFAULT_SIGNAL_FILE_PATH_EN = @"CstmLogic";
            private const string DEFAULT_STEP_FUNCTION_EN = @"StepFunction_en.xml";
            private const string DEFAULT_STEP_INPUT_EN = @"StepInput_en.xml";
            private const string DEFAULT_OUTPUT_OPERATION_EN = @"OutputOperation_en.xml";
            private const string DEFAULT_OUTPUT_FUNCTION_EN = @"OutputFunction_en.xml";

            /// <summary>
            /// ステップファンクションなどの定義を記憶したディレクトリのパス
            /// </summary>
            public static CustomizableLogicLanguageDictionary<string> SignalFilePath
            {
                get;
                private set;
            }

            /// <summary>
            /// ステップファンクション一覧
            /// </summary>
            /// <remarks>ファイル名のみ</remarks>
            public static CustomizableLogicLanguageDictionary<string> StepFunction
            {
                get;
                private set;
            }

            /// <summary>
            /// ステップインプット一覧
            /// </summary>
            /// <remarks>ファイル名のみ</remarks>
            public static CustomizableLogicLanguageDictionary<string> StepInput
            {
                get;
                private set;
            }

            /// <summary>
            /// 出力信号の操作一覧
            /// </summary>
            /// <remarks>ファイル名のみ</remarks>
            public static CustomizableLogicLanguageDictionary<string> OutputOperation
            {
                get;
                private set;
            }

            /// <summary>
            /// 出力信号の機能一覧
            /// </summary>
            /// <remarks>ファイル名のみ</remarks>
            public static CustomizableLogicLanguageDictionary<string> OutputFunction
            {
                get;
                private set;
            }

            /// <summary>
            /// The tables exist from first access; Read fills the ja_jp and en entry of each.
            /// </summary>
            static SIGNALINF()
            {
                SignalFilePath = new CustomizableLogicLanguageDictionary<string>();
                StepFunction = new CustomizableLogicLanguageDictionary<string>();
                StepInput = new CustomizableLogicLanguageDictionary<string>();
                OutputOperation = new CustomizableLogicLanguageDictionary<string>();
                OutputFunction = new CustomizableLogicLanguageDictionary<string>();
            }

            internal static void Read(CIniReadCustom reader)
            {
                // Folder and file names are kept apart so the getters below join them at call time
                // for whichever Language is current.
                SignalFilePath[CustomizableLogicDef.Languages.ja_jp] = reader.GetIniString(SECTION, KEY_SIGNAL_FILE_PATH_JA_JP, DEFAULT_SIGNAL_FILE_PATH_JA_JP);
                SignalFilePath[CustomizableLogicDef.Languages.en] = reader.GetIniString(SECTION, KEY_SIGNAL_FILE_PATH_EN, DEFAULT_SIGNAL_FILE_PATH_EN);

                StepFunction[CustomizableLogicDef.Languages.ja_jp] = reader.GetIniString(SECTION, KEY_STEP_FUNCTION_DIGITAL_JA_JP, DEFAULT_STEP_FUNCTION_JA_JP);
                StepFunction[CustomizableLogicDef.Languages.en] = reader.GetIniString(SECTION, KEY_STEP_FUNCTION_DIGITAL_EN, DEFAULT_STEP_FUNCTION_EN);
                StepInput[CustomizableLogicDef.Languages.ja_jp] = reader.GetIniString(SECTION, KEY_STEP_INPUT_JA_JP, DEFAULT_STEP_INPUT_JA_JP);
                StepInput[CustomizableLogicDef.Languages.en] = reader.GetIniString(SECTION, KEY_STEP_INPUT_EN, DEFAULT_STEP_INPUT_EN);

                OutputOperation[CustomizableLogicDef.Languages.ja_jp] = reader.GetIniString(SECTION, KEY_OUTPUT_OPERATION_JA_JP, DEFAULT_OUTPUT_OPERATION_JA_JP);
                OutputOperation[CustomizableLogicDef.Languages.en] = reader.GetIniString(SECTION, KEY_OUTPUT_OPERATION_EN, DEFAULT_OUTPUT_OPERATION_EN);
                OutputFunction[CustomizableLogicDef.Languages.ja_jp] = reader.GetIniString(SECTION, KEY_OUTPUT_FUNCTION_JA_JP, DEFAULT_OUTPUT_FUNCTION_JA_JP);
                OutputFunction[CustomizableLogicDef.Languages.en] = reader.GetIniString(SECTION, KEY_OUTPUT_FUNCTION_EN, DEFAULT_OUTPUT_FUNCTION_EN);
            }

            /// <summary>
            /// ステップファンクションなどの定義を記憶したディレクトリのパス
            /// </summary>
            public static string GetSignalFilePath()
            {
                // Resolved against Application.StartupPath; an absolute SignalFilePath value comes
                // back unchanged from Path.Combine.
                return System.IO.Path.Combine(System.Windows.Forms.Application.StartupPath, SignalFilePath[CustomizableLogicIni.Language]);
            }

            /// <summary>
            /// ステップファンクションのパス
            /// </summary>
            public static string GetStepFunctionFilePath()
            {
                // With the fallbacks and Language set to ja_jp this gives
                // StartupPath\CstmLogic\StepFunction_ja_jp.xml; with en, the same folder and
                // StepFunction_en.xml.
                return System.IO.Path.Combine(GetSignalFilePath(), StepFunction[CustomizableLogicIni.Language]);
            }

            /// <summary>
            /// ステップインプットのパス
            /// </summary>
            public static string GetStepInputFilePath()
            {
                // Same joining as the step function path, using the StepInput file name for the
                // current Language.
                return System.IO.Path.Combine(GetSignalFilePath(), StepInput[CustomizableLogicIni.Language]);
            }

            /// <summary>
            /// 出力信号の機能のパス
            /// </summary>
            public static string GetOutputFunctionFilePath()
            {
                // Same joining, using the OutputFunction file name for the current Language.
                return System.IO.Path.Combine(GetSignalFilePath(), OutputFunction[CustomizableLogicIni.Language]);
            }

            /// <summary>
            /// 出力信号の操作のパス
            /// </summary>
            public static string GetOutputOperationFilePath()
            {
                // Same joining, using the OutputOperation file name for the current Language.
                return System.IO.Path.Combine(GetSignalFilePath(), OutputOperation[CustomizableLogicIni.Language]);
            }
        }

        /// <summary>
        /// モニタ情報
        /// </summary>
        public static class MONITOR
        {
            /// <summary>
            /// Keys of the MONITOR section; each normal and blink color pair fills the false and
            /// true entry of one title color table.
            /// </summary>
            private const string SECTION = "MONITOR";
            private const string KEY_MAX_MONITOR_SYMBOL = "MaxMonitorSymbol";
            private const string KEY_MAX_TRACE_SYMBOL = "MaxTraceSymbol";
            private const string KEY_TITLE_FORE_COLOR_NORMAL_RGB = "TitleForeColorNormalRGB";
            private const string KEY_TITLE_FORE_COLOR_BLINK_RGB = "TitleForeColorBlinkRGB";
            private const string KEY_TITLE_BACK_COLOR_NORMAL_RGB = "TitleBackColorNormalRGB";
            private const string KEY_TITLE_BACK_COLOR_BLINK_RGB = "TitleBackColorBlinkRGB";
            private const string KEY_MONITOR_VALUE_RGB = "MonitorValueRGB";
            private const string KEY_MONITOR_UPDATE_WAIT = "MonitorValueUpdateWait";

            private const int DEFAULT_MAX_MONITOR_SYMBOL = 100;
            private const int DEFAULT_MAX_TRACE_SYMBOL = 10;
            private static readonly Color DEFAULT_TITLE_FORE_COLOR_NORMAL_RGB = Color.Black;
            private static readonly Color DEFAULT_TITLE_FORE_COLOR_BLINK_RGB = Color.White;
            private static readonly Color DEFAULT_TITLE_BACK_COLOR_NORMAL_RGB = Color.LightPink;
            private static readonly Color DEFAULT_TITLE_BACK_COLOR_BLINK_RGB = Color.Magenta;
            private static readonly Color DEFAULT_MONITOR_VALUE_RGB = Color.Blue;
            private const int DEFAULT_MONITOR_UPDATE_WAIT = 1;//監視ウィンドウ値更新待ち間隔

            /// <summary>
            /// モニタシンボルの最大数
            /// </summary>
            public static int MaxMonitorSymbol
            {
                get;
                private set;
            }

            /// <summary>
            /// トレースシンボルの最大数
            /// </summary>
            public static int MaxTraceSymbol
            {
                get;
                private set;
            }

            /// <summary>
            /// タイトルの文字の色
            /// </summary>
            public static BoolDictionary<Color> TitleForeColorRGB
            {
                get;
                private set;
            }

            /// <summary>
            /// タイトルの背景の色
            /// </summary>
            public static BoolDictionary<Color> TitleBackColorRGB
            {
                get;
                private set;
            }

            /// <summary>
            /// 値の文字の色
            /// </summary>
            public static Color MonitorValueRGB
            {
                get;
                private set;
            }

            /// <summary>
            /// モニタ値更新待ち時間
            /// </summary>
            public static int MonitorValueUpdateWait
            {
                get;
                private set;
            }

            /// <summary>
            /// The two BoolDictionary tables are created once; Read writes both the false (normal)
            /// and true (blink) entry of each.
            /// </summary>
            static MONITOR()
            {
                TitleForeColorRGB = new BoolDictionary<Color>();
                TitleBackColorRGB = new BoolDictionary<Color>();
            }

            /// <summary>
            /// iniファイルを読み込み
            /// </summary>
            internal static void Read(CIniReadCustom reader)
            {
                // Symbol limits are stored as read, without range checks.
                MaxMonitorSymbol = reader.GetIniInt(SECTION, KEY_MAX_MONITOR_SYMBOL, DEFAULT_MAX_MONITOR_SYMBOL);
                MaxTraceSymbol = reader.GetIniInt(SECTION, KEY_MAX_TRACE_SYMBOL, DEFAULT_MAX_TRACE_SYMBOL);
                // The bool key picks the state: false holds the normal color and true the blink
                // color, so callers index directly by their blink flag.
                TitleForeColorRGB[false] = reader.GetIniColor(SECTION, KEY_TITLE_FORE_COLOR_NORMAL_RGB, DEFAULT_TITLE_FORE_COLOR_NORMAL_RGB);
                TitleForeColorRGB[true] = reader.GetIniColor(SECTION, KEY_TITLE_FORE_COLOR_BLINK_RGB, DEFAULT_TITLE_FORE_COLOR_BLINK_RGB);
                TitleBackColorRGB[false] = reader.GetIniColor(SECTION, KEY_TITLE_BACK_COLOR_NORMAL_RGB, DEFAULT_TITLE_BACK_COLOR_NORMAL_RGB);
                TitleBackColorRGB[true] = reader.GetIniColor(SECTION, KEY_TITLE_BACK_COLOR_BLINK_RGB, DEFAULT_TITLE_BACK_COLOR_BLINK_RGB);
                MonitorValueRGB = reader.GetIniColor(SECTION, KEY_MONITOR_VALUE_RGB, DEFAULT_MONITOR_VALUE_RGB);

                // An int with 1 as the fallback; its unit is set by the code that uses it.
                MonitorValueUpdateWait = reader.GetIniInt(SECTION, KEY_MONITOR_UPDATE_WAIT, DEFAULT_MONITOR_UPDATE_WAIT);
            }
        }

        /// <summary>
        /// ログ情報
        /// </summary>
        public static class LOG
        {
            /// <summary>
            /// Keys of the LOG section.
            /// </summary>
            private const string SECTION = "LOG";
            private const string KEY_WARNING_LEVEL = "WarningLevel";
            private const string KEY_INFORMATION_LEVEL = "InformationLevel";
            private const string KEY_DEBUG_LEVEL = "DebugLevel";

            private const int DEFAULT_MAX_WARNING_LEVEL = 0;
            private const int DEFAULT_INFORMATION_LEVEL = 0;
            private const int DEFAULT_DEBUG_LEVEL = 0;

            /// <summary>
            /// 警告レベル
            /// </summary>
            public static int WarningLevel
            {
                get;
                private set;
            }

            /// <summary>
            /// 通知レベル
            /// </summary>
            public static int InformationLevel
            {
                get;
                private set;
            }

            /// <summary>
            /// デバッグレベル
            /// </summary>
            public static int DebugLevel
            {
                get;
                private set;
            }

            /// <summary>
            /// iniファイルを読み込み
            /// </summary>
            internal static void Read(CIniReadCustom reader)
            {
                // All three levels fall back to 0 and are stored as read.
                WarningLevel = reader.GetIniInt(SECTION, KEY_WARNING_LEVEL, DEFAULT_MAX_WARNING_LEVEL);
                InformationLevel = reader.GetIniInt(SECTION, KEY_INFORMATION_LEVEL, DEFAULT_INFORMATION_LEVEL);
                DebugLevel = reader.GetIniInt(SECTION, KEY_DEBUG_LEVEL, DEFAULT_DEBUG_LEVEL);
            }
        }
    }
}
