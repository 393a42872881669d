/*
 * Builds read-only log entries for logic-check, step-number and link errors. Each public static
 * factory fixes a four-digit code string, a log type (Warning or Error) and level 0. It takes its
 * message from CustomizableLogicResources and, where the caller passes details, fills the
 * message's placeholders with string.Format. Because the constructor is private, instances come
 * only from these factories, and callers read the four values back through the properties. Two
 * more factories build CustomizableLogicLog objects directly for symbol code assignment, tied to a
 * canvas and a symbol. OutputFormatSet maps a log type to a format string from the same resources.
 */
using System.Windows.Forms;
using CommonParts;

namespace ALRIRIO {
    /// <summary>
    /// ログの生成
    /// </summary>
    internal class CustomizableLogicLogCreator
    {
        #region プライベート
        /// <summary>
        /// ライフサイクル
        /// </summary>
        /// <param name="logTypes">ログ出力タイプ</param>
        /// <param name="logLevel">ログレベル</param>
        /// <param name="strCode">ログコード</param>
        /// <param name="strMessage">ログメッセージ</param>
        private CustomizableLogicLogCreator(CustomizableLogicLog.LogTypes logTypes, int logLevel, string strCode, string strMessage)
        {
            // Only stores its four arguments and checks none of them, so a null message or code is
            // kept as given and comes back out of Message or Code.
            m_logType = logTypes;
            m_logLevel = logLevel;
            m_strMessage = strMessage;
            m_strCode = strCode;
        }

        /// <summary>
        /// ログ出力タイプ
        /// </summary>
        public CustomizableLogicLog.LogTypes LogTypes {
            get {
                return m_logType;
            }
        }

        /// <summary>
        /// ログレベル
        /// </summary>
        public int LogLevel {
            get {
                return m_logLevel;
            }
        }

        /// <summary>
        /// ログメッセージ
        /// </summary>
        public string Message {
            get {
                return m_strMessage;
            }
        }

        /// <summary>
        /// ログコード
        /// </summary>
        public string Code {
            get {
                return m_strCode;
            }
        }

        /// <summary>
        /// These four fields are written only by the constructor and exposed only through getters,
        /// so an entry cannot change after a factory returns it.
        /// </summary>
        private CustomizableLogicLog.LogTypes m_logType;
        private int m_logLevel;
        private string m_strMessage;
        private string m_strCode;
        #endregion

        #region ロジックチェック用の _OutputText_ServData

        /// <summary>
        /// 論理回路エラー　交差判定エラー
        /// </summary>
        /// <returns></returns>
        public static CustomizableLogicLogCreator _OutputText_Overlaps()
        {
            // Code 0050 is also used by _OutputText_LocationDoubling. This one is a Warning and
            // that one an Error, so a consumer that needs to tell them apart must look at the type
            // or the message, not the code alone.
            string strCode = "0050";
            CustomizableLogicLog.LogTypes logType = CustomizableLogicLog.LogTypes.Warning;
            int logLevel = 0; // Level0 のみ出力

            OutputFormatSet(logType);
            // No placeholders are filled here, so the resource text is stored exactly as it is,
            // including any braces it may contain.
            return new CustomizableLogicLogCreator(logType, logLevel, strCode, CustomizableLogicResources.OutputText_Overlaps);
        }

        /// <summary>
        /// 論理回路エラー　特殊機能複数回使用エラー
        /// </summary>
        /// <returns></returns>
        public static CustomizableLogicLogCreator _OutputText_SpecialFuncWriteUsedByPlurality(string[] strInfo)
        {
            string strCode = "0040";
            CustomizableLogicLog.LogTypes logType = CustomizableLogicLog.LogTypes.Warning;
            int logLevel = 0; // Level0 のみ出力

            OutputFormatSet(logType);
            // The string array binds to string.Format's argument array, so element 0 fills {0},
            // element 1 fills {1}, and so on. If the resource text names an index at or beyond the
            // array's length, string.Format throws FormatException.
            return new CustomizableLogicLogCreator(logType, logLevel, strCode, string.Format(CustomizableLogicResources.OutputText_SpecialFuncWriteUsedByPlurality, strInfo));
        }

        /// <summary>
        /// 論理回路エラー　未接続ラインが存在
        /// </summary>
        /// <returns></returns>
        public static CustomizableLogicLogCreator _OutputText_LineUnconnected()
        {
            // Code 0001 is the lowest code in this class and one of its Error entries; like the
            // others it takes no detail text.
            string strCode = "0001";
            CustomizableLogicLog.LogTypes logType = CustomizableLogicLog.LogTypes.Error;
            int logLevel = 0; // Level0 のみ出力

            OutputFormatSet(logType);
            return new CustomizableLogicLogCreator(logType, logLevel, strCode, CustomizableLogicResources.OutputText_LineUnconnected);
        }

        /// <summary>
        /// 論理回路エラー　重複シンボルが存在
        /// </summary>
        /// <returns></returns>
        public static CustomizableLogicLogCreator _OutputText_LocationDoubling()
        {
            // Shares code 0050 with the Warning from _OutputText_Overlaps but is raised as an
            // Error, with its own message resource.
            string strCode = "0050";
            CustomizableLogicLog.LogTypes logType = CustomizableLogicLog.LogTypes.Error;
            int logLevel = 0; // Level0 のみ出力

            OutputFormatSet(logType);
            return new CustomizableLogicLogCreator(logType, logLevel, strCode, CustomizableLogicResources.OutputText_LocationDoubling);
        }

        /// <summary>
        /// 論理回路エラー　未接続
        /// </summary>
        /// <returns></returns>
        public static CustomizableLogicLogCreator _OutputText_Unconnected(string strInfo, bool bInput)
        {
            // The Warning assigned here is always replaced by one of the two branches below, so
            // the final type depends only on bInput.
            string strCode = "0100";
            CustomizableLogicLog.LogTypes logType = CustomizableLogicLog.LogTypes.Warning;

            // bInput true gives an Error and false gives a Warning, while the code stays 0100 in
            // both cases. For example, _OutputText_Unconnected("X", false) yields a Warning with
            // code 0100 and "X" in {0}.
            if (bInput)
            {
                logType = CustomizableLogicLog.LogTypes.Error;
            }
            else
            {
                logType = CustomizableLogicLog.LogTypes.Warning;
            }
            int logLevel = 0; // Level0 のみ出力

            OutputFormatSet(logType);
            // strInfo fills the {0} placeholder. A null strInfo is formatted as an empty string
            // rather than causing an exception.
            return new CustomizableLogicLogCreator(logType, logLevel, strCode, string.Format(CustomizableLogicResources.OutputText_Unconnected, strInfo));
        }

        /// <summary>
        /// 論理回路エラー　ファンクションブロック割付不整合(入力)
        /// </summary>
        /// <returns></returns>
        public static CustomizableLogicLogCreator _OutputText_FBInputMismatch()
        {
            // Uses the same code 0105 as _OutputText_FBOutputMismatch; the two differ only in
            // their message resource.
            string strCode = "0105";
            CustomizableLogicLog.LogTypes logType = CustomizableLogicLog.LogTypes.Error;
            int logLevel = 0; // Level0 のみ出力

            OutputFormatSet(logType);
            return new CustomizableLogicLogCreator(logType, logLevel, strCode, CustomizableLogicResources.OutputText_FBInputMismatch);
        }

        /// <summary>
        /// 論理回路エラー　ファンクションブロック割付不整合(出力)
        /// </summary>
        /// <returns></returns>
        public static CustomizableLogicLogCreator _OutputText_FBOutputMismatch()
        {
            // Same code and type as the input variant above. Only OutputText_FBOutputMismatch
            // differs, so code-based filtering treats both as one case.
            string strCode = "0105";
            CustomizableLogicLog.LogTypes logType = CustomizableLogicLog.LogTypes.Error;
            int logLevel = 0; // Level0 のみ出力

            OutputFormatSet(logType);
            return new CustomizableLogicLogCreator(logType, logLevel, strCode, CustomizableLogicResources.OutputText_FBOutputMismatch);
        }

        /// <summary>
        /// 論理回路エラー　ファンクションブロック　最大数オーバー
        /// </summary>
        /// <returns></returns>
        public static CustomizableLogicLogCreator _OutputText_MaxFBCountOver(string strInfo)
        {
            // strInfo is inserted into the message unchanged; any number formatting of the count
            // has to be done by the caller before passing it in.
            string strCode = "0010";
            CustomizableLogicLog.LogTypes logType = CustomizableLogicLog.LogTypes.Error;
            int logLevel = 0; // Level0 のみ出力

            OutputFormatSet(logType);
            return new CustomizableLogicLogCreator(logType, logLevel, strCode, string.Format(CustomizableLogicResources.OutputText_MaxFBCountOver, strInfo));
        }

        /// <summary>
        /// 論理回路エラー　ファンクションブロック　ネスト数オーバー
        /// </summary>
        /// <returns></returns>
        public static CustomizableLogicLogCreator _OutputText_MaxFBNestOver(string strInfo)
        {
            // Follows the pattern of the maximum-count entry above: an Error with one detail
            // string placed in {0}, here with code 0015.
            string strCode = "0015";
            CustomizableLogicLog.LogTypes logType = CustomizableLogicLog.LogTypes.Error;
            int logLevel = 0; // Level0 のみ出力

            OutputFormatSet(logType);
            return new CustomizableLogicLogCreator(logType, logLevel, strCode, string.Format(CustomizableLogicResources.OutputText_MaxFBNestOver, strInfo));
        }

        /// <summary>
        /// 論理回路エラー　ファンクションブロック未設定
        /// </summary>
        /// <returns></returns>
        public static CustomizableLogicLogCreator _OutputText_FBLogicSymbolNotSet(string strInfo)
        {
            string strCode = "0020";
            CustomizableLogicLog.LogTypes logType = CustomizableLogicLog.LogTypes.Error;
            int logLevel = 0; // Level0 のみ出力

            OutputFormatSet(logType);
            // The text comes from OutputText_FBSymbolNotSet, whose name does not match this
            // method's name, so search for that resource when changing the wording.
            return new CustomizableLogicLogCreator(logType, logLevel, strCode, string.Format(CustomizableLogicResources.OutputText_FBSymbolNotSet, strInfo));
        }

        /// <summary>
        /// 論理回路エラー　入出力割当情報未設定
        /// </summary>
        /// <returns></returns>
        public static CustomizableLogicLogCreator _OutputText_NotUsedInOut(string strInfo)
        {
            // Code 0030 with one detail string; like most factories here it is an Error and does
            // not vary by input.
            string strCode = "0030";
            CustomizableLogicLog.LogTypes logType = CustomizableLogicLog.LogTypes.Error;
            int logLevel = 0; // Level0 のみ出力

            OutputFormatSet(logType);
            return new CustomizableLogicLogCreator(logType, logLevel, strCode, string.Format(CustomizableLogicResources.OutputText_NotUsedInOut, strInfo));
        }

        /// <summary>
        /// 論理回路エラー　論理シンボル未使用
        /// </summary>
        /// <returns></returns>
        public static CustomizableLogicLogCreator _OutputText_NotUsedSymbol(string strInfo)
        {
            // Code 0035, one step above the unassigned input/output entry; strInfo is placed into
            // the message's {0}.
            string strCode = "0035";
            CustomizableLogicLog.LogTypes logType = CustomizableLogicLog.LogTypes.Error;
            int logLevel = 0; // Level0 のみ出力

            OutputFormatSet(logType);
            return new CustomizableLogicLogCreator(logType, logLevel, strCode, string.Format(CustomizableLogicResources.OutputText_NotUsedSymbol, strInfo));
        }

        /// <summary>
        /// 論理回路エラー　特殊機能変換領域重複エラー
        /// </summary>
        /// <returns></returns>
        public static CustomizableLogicLogCreator _OutputText_SpecialFuncConversionDoubling()
        {
            // Codes 0045, 0046 and 0047 are three separate overlap checks with their own
            // resources. None of them takes details, so each message is fixed text.
            string strCode = "0045";
            CustomizableLogicLog.LogTypes logType = CustomizableLogicLog.LogTypes.Error;
            int logLevel = 0; // Level0 のみ出力

            OutputFormatSet(logType);
            return new CustomizableLogicLogCreator(logType, logLevel, strCode, CustomizableLogicResources.OutputText_SpecialFuncConversionDoubling);
        }

        /// <summary>
        /// 論理回路エラー　B接点領域重複エラー（AO変換、AO逆変換）
        /// </summary>
        /// <returns></returns>
        public static CustomizableLogicLogCreator _OutputText_SymbolMeasureInverseTransformDoubling()
        {
            // Second of the three overlap codes; takes no arguments and uses the resource text as
            // is.
            string strCode = "0046";
            CustomizableLogicLog.LogTypes logType = CustomizableLogicLog.LogTypes.Error;
            int logLevel = 0; // Level0 のみ出力

            OutputFormatSet(logType);
            return new CustomizableLogicLogCreator(logType, logLevel, strCode, CustomizableLogicResources.OutputText_SymbolMeasureInverseTransformDoubling);
        }

        /// <summary>
        /// 論理回路エラー　B接点領域重複エラー（B接点接続）
        /// </summary>
        /// <returns></returns>
        public static CustomizableLogicLogCreator _OutputText_SymbolMeasureConversionDoubling()
        {
            // Third of the three overlap codes. It has its own resource but the same Error type
            // and level as the other two.
            string strCode = "0047";
            CustomizableLogicLog.LogTypes logType = CustomizableLogicLog.LogTypes.Error;
            int logLevel = 0; // Level0 のみ出力

            OutputFormatSet(logType);
            return new CustomizableLogicLogCreator(logType, logLevel, strCode, CustomizableLogicResources.OutputText_SymbolMeasureConversionDoubling);
        }

        /// <summary>
        /// 論理回路エラー　同一論理回路ループ発生
        /// </summary>
        /// <returns></returns>
        public static CustomizableLogicLogCreator _OutputText_SameSymbolLoop()
        {
            // Takes no arguments; the loop entry carries only code 0201 and the fixed resource
            // text.
            string strCode = "0201";
            CustomizableLogicLog.LogTypes logType = CustomizableLogicLog.LogTypes.Error;
            int logLevel = 0; // Level0 のみ出力

            OutputFormatSet(logType);
            return new CustomizableLogicLogCreator(logType, logLevel, strCode, CustomizableLogicResources.OutputText_SameSymbolLoop);
        }

        /// <summary>
        /// 論理回路エラー　入出力型不致
        /// </summary>
        /// <returns></returns>
        public static CustomizableLogicLogCreator _OutputText_TypeMismatchInOut(string[] strInfo)
        {
            string strCode = "0205";
            CustomizableLogicLog.LogTypes logType = CustomizableLogicLog.LogTypes.Error;
            int logLevel = 0; // Level0 のみ出力

            OutputFormatSet(logType);
            // Reads only strInfo[0] and strInfo[1]. An array shorter than two throws
            // IndexOutOfRangeException, and any further elements are ignored.
            return new CustomizableLogicLogCreator(logType, logLevel, strCode, string.Format(CustomizableLogicResources.OutputText_TypeMismatchInOut, strInfo[0], strInfo[1]));
        }

        /// <summary>
        /// 論理回路エラー　出力型範囲外
        /// </summary>
        /// <returns></returns>
        public static CustomizableLogicLogCreator _OutputText_OutputNotRange(string strInfo)
        {
            string strCode = "0210";
            CustomizableLogicLog.LogTypes logType = CustomizableLogicLog.LogTypes.Error;
            int logLevel = 0; // Level0 のみ出力

            OutputFormatSet(logType);
            // One detail string fills {0} of OutputText_OutputNotRange, under code 0210.
            return new CustomizableLogicLogCreator(logType, logLevel, strCode, string.Format(CustomizableLogicResources.OutputText_OutputNotRange, strInfo));
        }

        /// <summary>
        /// 論理回路エラー　ファンクションブロック入出力未接続
        /// </summary>
        /// <returns></returns>
        public static CustomizableLogicLogCreator _OutputText_FBInOutNotDoubling(string[] strInfo)
        {
            string strCode = "0220";
            CustomizableLogicLog.LogTypes logType = CustomizableLogicLog.LogTypes.Error;
            int logLevel = 0; // Level0 のみ出力

            OutputFormatSet(logType);
            // Like _OutputText_TypeMismatchInOut, this needs at least two elements and passes
            // exactly the first two to the message.
            return new CustomizableLogicLogCreator(logType, logLevel, strCode, string.Format(CustomizableLogicResources.OutputText_FBInOutNotDoubling, strInfo[0], strInfo[1]));
        }

        /// <summary>
        /// 論理回路エラー　機能ブロック出力型範囲外
        /// </summary>
        /// <returns></returns>
        public static CustomizableLogicLogCreator _OutputText_OutputFbNoRange(string[] strInfo)
        {
            string strCode = "0225";
            CustomizableLogicLog.LogTypes logType = CustomizableLogicLog.LogTypes.Error;
            int logLevel = 0; // Level0 のみ出力

            OutputFormatSet(logType);
            // Unlike the two methods before it, this passes the whole array to string.Format, so
            // the array's length must cover every placeholder index in the resource text.
            return new CustomizableLogicLogCreator(logType, logLevel, strCode, string.Format(CustomizableLogicResources.OutputText_OutputFbNoRange, strInfo));
        }

        /// <summary>
        /// 論理回路エラー　入出力に論理シンボル未接続
        /// </summary>
        /// <returns></returns>
        public static CustomizableLogicLogCreator _OutputText_InOutNoLogicSymbol()
        {
            string strCode = "0230";
            CustomizableLogicLog.LogTypes logType = CustomizableLogicLog.LogTypes.Error;
            int logLevel = 0; // Level0 のみ出力

            OutputFormatSet(logType);
            // A fixed-text Error with code 0230; no details are accepted.
            return new CustomizableLogicLogCreator(logType, logLevel, strCode, CustomizableLogicResources.OutputText_InOutNoLogicSymbol);
        }

        /// <summary>
        /// 論理回路エラー　特殊機能使用出力領域未設定
        /// </summary>
        /// <returns></returns>
        public static CustomizableLogicLogCreator _OutputText_OutputNotSelect(string strInfo)
        {
            string strCode = "0305";
            CustomizableLogicLog.LogTypes logType = CustomizableLogicLog.LogTypes.Error;
            int logLevel = 0; // Level0 のみ出力

            OutputFormatSet(logType);
            // The text comes from OutputText_InOutNotSetting, a resource whose name differs from
            // this method's name; strInfo fills its {0}.
            return new CustomizableLogicLogCreator(logType, logLevel, strCode, string.Format(CustomizableLogicResources.OutputText_InOutNotSetting, strInfo));
        }

        /// <summary>
        /// 論理回路エラー　ファンクションブロック入出力未追加
        /// </summary>
        /// <returns></returns>
        public static CustomizableLogicLogCreator _OutputText_FBInOutNotAdd()
        {
            string strCode = "0310";
            CustomizableLogicLog.LogTypes logType = CustomizableLogicLog.LogTypes.Error;
            int logLevel = 0; // Level0 のみ出力

            OutputFormatSet(logType);
            // Code 0310 with fixed resource text and no arguments.
            return new CustomizableLogicLogCreator(logType, logLevel, strCode, CustomizableLogicResources.OutputText_FBInOutNotAdd);
        }

        /// <summary>
        /// 品質計算エラー　ステップ番号重複エラー
        /// </summary>
        /// <returns></returns>
        public static CustomizableLogicLogCreator _OutputText_StepNoRepeats(string strInfo)
        {
            // The step-number checks use codes 0700, 0705 and 0710; this one inserts strInfo into
            // {0}.
            string strCode = "0700";
            CustomizableLogicLog.LogTypes logType = CustomizableLogicLog.LogTypes.Error;
            int logLevel = 0; // Level0 のみ出力

            OutputFormatSet(logType);
            return new CustomizableLogicLogCreator(logType, logLevel, strCode, string.Format(CustomizableLogicResources.OutputText_StepNoRepeats, strInfo));
        }

        /// <summary>
        /// 品質計算エラー　ステップ数 最大値超えエラー
        /// </summary>
        /// <returns></returns>
        public static CustomizableLogicLogCreator _OutputText_StepNoMaxOver(string strInfo)
        {
            string strCode = "0710";
            CustomizableLogicLog.LogTypes logType = CustomizableLogicLog.LogTypes.Error;
            int logLevel = 0; // Level0 のみ出力

            OutputFormatSet(logType);
            // Code 0710. The limit that was exceeded is not read here; any figure in the message
            // comes from strInfo.
            return new CustomizableLogicLogCreator(logType, logLevel, strCode, string.Format(CustomizableLogicResources.OutputText_StepNoMaxOver, strInfo));
        }

        /// <summary>
        /// エディタ外エラー　PG-個別ラダー間の入出力不一致エラー(出力未接続)
        /// </summary>
        /// <returns></returns>
        public static CustomizableLogicLogCreator _OutputText_InOutPGLink_NotPairOutput(string strInfo)
        {
            // Codes 0900 to 0903 cover the PG link checks and 0930 to 0933 the FB link checks.
            // Input and output swap places between the groups: PG output is 0900 and input 0901,
            // while FB input is 0930 and output 0931.
            string strCode = "0900";
            CustomizableLogicLog.LogTypes logType = CustomizableLogicLog.LogTypes.Error;
            int logLevel = 0; // Level0 のみ出力

            OutputFormatSet(logType);
            return new CustomizableLogicLogCreator(logType, logLevel, strCode, string.Format(CustomizableLogicResources.OutputText_InOutPGLink_NotPairOutput, strInfo));
        }

        /// <summary>
        /// エディタ外エラー　PG-個別ラダー間の入出力不一致エラー(入力未接続)
        /// </summary>
        /// <returns></returns>
        public static CustomizableLogicLogCreator _OutputText_InOutPGLink_NotPairInput(string strInfo)
        {
            string strCode = "0901";
            CustomizableLogicLog.LogTypes logType = CustomizableLogicLog.LogTypes.Error;
            int logLevel = 0; // Level0 のみ出力

            OutputFormatSet(logType);
            // Code 0901 for the PG input case; strInfo goes into {0} of
            // OutputText_InOutPGLink_NotPairInput.
            return new CustomizableLogicLogCreator(logType, logLevel, strCode, string.Format(CustomizableLogicResources.OutputText_InOutPGLink_NotPairInput, strInfo));
        }

        /// <summary>
        /// エディタ外エラー　PG-個別ラダー間の入出力不一致エラー(出力二重)
        /// </summary>
        /// <returns></returns>
        public static CustomizableLogicLogCreator _OutputText_InOutPGLink_DoublingOutput(string strInfo)
        {
            string strCode = "0902";
            CustomizableLogicLog.LogTypes logType = CustomizableLogicLog.LogTypes.Error;
            int logLevel = 0; // Level0 のみ出力

            OutputFormatSet(logType);
            // Code 0902 in the PG group; this matches 0932 in the FB group for the same kind of
            // doubled-output entry.
            return new CustomizableLogicLogCreator(logType, logLevel, strCode, string.Format(CustomizableLogicResources.OutputText_InOutPGLink_DoublingOutput, strInfo));
        }

        /// <summary>
        /// エディタ外エラー　PG-個別ラダー間の入出力不一致エラー(PGパネル未追加)
        /// </summary>
        /// <returns></returns>
        public static CustomizableLogicLogCreator _OutputText_InOutPGLink_NotAdd()
        {
            string strCode = "0903";
            CustomizableLogicLog.LogTypes logType = CustomizableLogicLog.LogTypes.Error;
            int logLevel = 0; // Level0 のみ出力

            OutputFormatSet(logType);
            // The last PG link code, 0903, takes no details and stores fixed text.
            return new CustomizableLogicLogCreator(logType, logLevel, strCode, CustomizableLogicResources.OutputText_InOutPGLink_NotAdd);
        }

        /// <summary>
        /// エディタ外エラー　個別ラダー間の入出力不一致エラー(入力未接続)
        /// </summary>
        /// <returns></returns>
        public static CustomizableLogicLogCreator _OutputText_InOutFBLink_NotPairInput(string strInfo)
        {
            string strCode = "0930";
            CustomizableLogicLog.LogTypes logType = CustomizableLogicLog.LogTypes.Error;
            int logLevel = 0; // Level0 のみ出力

            OutputFormatSet(logType);
            // First code of the FB link group; note that it is the input case here, whereas in the
            // PG group the first code is the output case.
            return new CustomizableLogicLogCreator(logType, logLevel, strCode, string.Format(CustomizableLogicResources.OutputText_InOutFBLink_NotPairInput, strInfo));
        }

        /// <summary>
        /// エディタ外エラー　個別ラダー間の入出力不一致エラー(出力未接続)
        /// </summary>
        /// <returns></returns>
        public static CustomizableLogicLogCreator _OutputText_InOutFBLink_NotPairOutput(string strInfo)
        {
            string strCode = "0931";
            CustomizableLogicLog.LogTypes logType = CustomizableLogicLog.LogTypes.Error;
            int logLevel = 0; // Level0 のみ出力

            OutputFormatSet(logType);
            // Code 0931; strInfo fills {0} of OutputText_InOutFBLink_NotPairOutput.
            return new CustomizableLogicLogCreator(logType, logLevel, strCode, string.Format(CustomizableLogicResources.OutputText_InOutFBLink_NotPairOutput, strInfo));
        }

        /// <summary>
        /// エディタ外エラー　個別ラダー間の入出力不一致エラー(出力二重)
        /// </summary>
        /// <returns></returns>
        public static CustomizableLogicLogCreator _OutputText_InOutFBLink_DoublingOutput(string strInfo)
        {
            string strCode = "0932";
            CustomizableLogicLog.LogTypes logType = CustomizableLogicLog.LogTypes.Error;
            int logLevel = 0; // Level0 のみ出力

            OutputFormatSet(logType);
            // Code 0932 in the FB group, the counterpart of 0902 in the PG group.
            return new CustomizableLogicLogCreator(logType, logLevel, strCode, string.Format(CustomizableLogicResources.OutputText_InOutFBLink_DoublingOutput, strInfo));
        }

        /// <summary>
        /// エディタ外エラー　個別ラダー間の入出力不一致エラー(個別ラダー選択)
        /// </summary>
        /// <returns></returns>
        public static CustomizableLogicLogCreator _OutputText_InOutFBLink_NotAdd()
        {
            string strCode = "0933";
            CustomizableLogicLog.LogTypes logType = CustomizableLogicLog.LogTypes.Error;
            int logLevel = 0; // Level0 のみ出力

            OutputFormatSet(logType);
            // Code 0933 takes no details, like its PG counterpart 0903.
            return new CustomizableLogicLogCreator(logType, logLevel, strCode, CustomizableLogicResources.OutputText_InOutFBLink_NotAdd);
        }
        #endregion

        #region エディタログ2用の_OutputText_ServData

        /// <summary>
        /// 品質計算エラー　ステップ番号使用済み指示エラー
        /// </summary>
        /// <returns></returns>
        public static CustomizableLogicLogCreator _OutputText_StepNoAlreadyUsed(string strInfo)
        {
            // Kept in its own region, but built like the other step-number entries, with code 0705
            // sitting between 0700 and 0710.
            string strCode = "0705";
            CustomizableLogicLog.LogTypes logType = CustomizableLogicLog.LogTypes.Error;
            int logLevel = 0; // Level0 のみ出力

            OutputFormatSet(logType);
            return new CustomizableLogicLogCreator(logType, logLevel, strCode, string.Format(CustomizableLogicResources.OutputText_StepNoAlreadyUsed, strInfo));
        }
        #endregion

        #region CustomizableLogicSymbolComponent 専用ログ
        /// <summary>
        /// 機種形、機種番号情報未設定
        /// </summary>
        /// <returns></returns>
        public static CustomizableLogicLog _AssignFunctionCode_Kisyu_Unknown(CustomizableLogicCanvasControl canvasControl, CustomizableLogicSymbolControl symbol)
        {
            // Returns a CustomizableLogicLog directly rather than a creator. It passes the message
            // resource, the Error type, level 0 and an empty code, together with the canvas and
            // symbol the entry refers to.
            return new CustomizableLogicLog(CustomizableLogicResources.AssignFunctionCode_Kisyu_Unknown, CustomizableLogicLog.LogTypes.Error, 0, string.Empty, canvasControl, symbol); 
        }

        /// <summary>
        /// ステップ番号情報未割当様
        /// </summary>
        /// <returns></returns>
        public static CustomizableLogicLog _AssignFunctionCode_StepNoNotAssigned(CustomizableLogicCanvasControl canvasControl, CustomizableLogicSymbolControl symbol)
        {
            // Same shape as _AssignFunctionCode_Kisyu_Unknown; only the message resource differs.
            return new CustomizableLogicLog(CustomizableLogicResources.AssignFunctionCode_StepNoNotAssigned, CustomizableLogicLog.LogTypes.Error, 0, string.Empty, canvasControl, symbol); 
        }
        #endregion

        /// <summary>
        /// フォーマット設定
        /// </summary>
        /// <param name="logType">ログタイプ</param>
        /// <returns></returns>
        private static string OutputFormatSet(CustomizableLogicLog.LogTypes logType)
        {
            // Warning maps to the warning format. Error and every other LogTypes value fall
            // through to the error format, so any added log type gets the error format unless a
            // case is written for it.
            switch (logType)
            {
                case CustomizableLogicLog.LogTypes.Warning:
                    return CustomizableLogicResources.Output_LogicCheckFormat_Warning;

                case CustomizableLogicLog.LogTypes.Error:
                default:
                    return CustomizableLogicResources.Output_LogicCheckFormat_Error;
            }
        }
    }

}
