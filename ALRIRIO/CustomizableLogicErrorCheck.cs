/*
 * Checks a customizable logic diagram's symbols, lines and tabs for errors and warnings, each
 * public method covering one rule. Each finding follows one path: a CustomizableLogicLogCreator
 * supplies the message, kind, level and code, CountErrorWarning updates the caller's ref counters,
 * and logicForm.LogWriter records the entry, usually against a canvas and symbol. The class holds
 * no state, so the two counters accumulate only across the caller's calls.
 * CheakSymbol_ConnectionInOut chains the most checks: signal selection first, then the model
 * check, then the input side and output side of CheakSymbol_Connection. Many checks also write
 * OK/NG traces through LogWriterDebug.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace ALRIRIO
{
    /// <summary>
    /// カスタマイズロジック エラーチェック
    /// CheakSymbol_Connection
    /// CheakSymbol_ConnectionInOut
    /// CheakSymbol_TouchOtherObject
    /// CheakLine_NonConnection          // 線：未接続
    /// CheakSymbol_NotUsedSymbol        // シンボル使用禁止
    /// CheakSymbol_StepNoDoubling       // ステップNO重複
    /// CheakSymbol_SpecialFuncCode      // 特別機能コード重複
    /// CheakSymbol_SymbolMeasureInverseTransformDoubling // 計測器機能(逆変換)重複チェック
    /// CheakSymbol_SymbolMeasureConversionDoubling       // 計測器機能(変換後値)重複チェック
    /// CheakSymbol_InOutNoLogicSymbol                    //入出力(出力no.)接続チェック
    /// CheakSymbol_SignalSelect                      // 入出力信号未選択
    /// CheakSymbol_NotUsedInOut                      // 入出力信号使用未対応
    /// CheakSymbol_InOutFb_PluralExistence           //FB入出力リンク複数存在チェック
    /// CheakSymbol_OutputFbNoRange                   //sw.FB_input_output_link no. exceeded the range.
    /// CheakSymbol_OutputNo                          // no. exceeded the range.
    /// CheakSymbol_InOutLinkPairSearch               //対になる入出力リンク存在チェック
    /// CheakSymbol_InOutLink_PluralExistence         //入出力リンク複数存在チェック
    /// CheakSymbol_InOutLink_NotRange                //入出力リンク範囲チェック
    /// CheakTab_FBLinkNotAdd                         // FB(RL) 入出力リンク未使用
    /// CheakTab_ProgramLinkNotAdd                      // sw.FB_program input_link/output_link not added. 
    /// CheakSymbol_FBInputOutputCountError           // The number of inputs or outputs of FB is insufficient.
    /// CheakSymbol_MaxFBNestOver                     //Nesting of FB exceeded upper limit! 
    /// CheakSymbol_MaxFBCountOver                    //Number of FB placed exceeded upper limit! 
    /// CheakSymbol_FBLogicSymbolNotSet               //LD not put on tabpage FB.
    /// CheakSymbol_StepNoMaxOver                     // StepNo exceeded the upper limit! 
    /// </summary>
    public static class CustomizableLogicErrorCheck
    {
        #region [_経_エラー数、警告数カウント用メソッド]
        /// <summary>
        /// エラー数、警告数カウント用メソッド
        /// </summary>
        /// <param name="kind">判別対象の種別(エラー、警告)</param>
        /// <param name="nErrorNum">カウント対象のエラー数</param>
        /// <param name="nWarningNum">カウント対象の警告数</param>
        /// <remarks>
        /// エラー数、警告数カウント用メソッド
        /// [_経_LogTypes追加 警告数カウントUpdate]
        /// 引数、kindがエラー →　カウント対象のnErrorNum増加
        /// 引数、kindが警告 →　カウント対象のnWarningNum増加
        /// </remarks>
        private static void CountErrorWarning(CustomizableLogicLog.LogTypes kind, ref int nErrorNum, ref int nWarningNum)
        {
            // エラー、警告、注意の判別
            switch (kind)
            {
                // An Error kind adds one to nErrorNum only.
                case CustomizableLogicLog.LogTypes.Error:
                    // エラー 
                    nErrorNum++;
                    break;
                // A Warning kind adds one to nWarningNum only. Any other LogTypes value matches no
                // case and leaves both counters unchanged, so such entries are logged but never
                // counted.
                case CustomizableLogicLog.LogTypes.Warning:
                    // 警告
                    nWarningNum++;
                    break;
            }
            // 注意
        }
        #endregion

        #region //【入出力・FBの入力】接続チェック
        /// <summary>
        /// 【入出力・FBの入力】または【出力】接続チェック
        /// </summary>
        /// <param name="logicForm">フォームクラスのインスタンス</param>
        /// <param name="nErrorNum">カウント対象のエラー数</param>
        /// <param name="nWarningNum">カウント対象の警告数</param>
        /// <param name="canvas">キャンバスのインスタンス</param>
        /// <param name="symbol">対象のシンボル</param>
        /// <param name="bInput">入力側(true) : 出力側(false)</param>
        /// <remarks>
        /// 【入出力・FBの入力】または【出力】接続チェック
        /// ※走査基準は出力側から処理していく為、出力nからの戻りだけをチェックする処理は意味が無い。
        ///
        ///[_経_入出力リンクシンボル追加 出力側の有効リンクチェックを追加]
        /// [内容]
        /// 引数のbInputが
        /// true)入力側(出力No.～)
        /// false)出力側(入力No.→) 
        /// から処理されているかを判別し、出力側から入力側に エラーチェックを行う。
        /// 
        /// [アルゴリズム]
        /// 1)入出力系シンボル接続リスト (出力、入力)リストの取得
        /// 2)接続系チェック 前処理
        /// 3)ループ ↓
        ///   4)接続リストの内容確認(入力側接続No.と出力側接続No.が線で接続されているかを確認する)
        /// </remarks>
        private static void CheakSymbol_Connection(CustomizableLogicForm logicForm, ref int nErrorNum, ref int nWarningNum, CustomizableLogicCanvasControl canvas, CustomizableLogicSymbolControl symbol, bool bInput, ref CustomizableLogicInputOutputTypeSymbolList listInOutTypeSymbol)
        {
            // The two labels are swapped between the sides. With bInput true, strMessage (this
            // symbol's side) is the input label and strConnect (the partner's side) is the output
            // label. With false, the reverse holds. Both labels feed the mismatch message built
            // further down.
            string strMessage = "";
            string strConnect = "";
            if (bInput)
            {
                strMessage = CustomizableLogicResources.Output_Input;
                strConnect = CustomizableLogicResources.Output_Output;
            }
            else
            {
                strMessage = CustomizableLogicResources.Output_Output;
                strConnect = CustomizableLogicResources.Output_Input;
            }
            string strText;

            #region ●ループ
            // bInput chooses the list of connection points to walk: InList for the input side and
            // OutList for the output side. The caller runs the method once for each side.
            CustomizableLogicConnectInfoList arrayList;
            if (bInput)
            {
                arrayList = symbol.InList;
            }
            else
            {
                arrayList = symbol.OutList;
            }
            // A point with no line is always reported as unconnected. A point with a line is
            // traced onward only on the output side. On the input side a connected point produces
            // nothing here, because it is covered when the upstream symbol's output is checked.
            foreach (CustomizableLogicConnectInfo connectInfoSelf in arrayList)
            {
                // A null LineConnector means no line is drawn to this terminal. The text combines
                // the symbol name, the side label and the terminal number. For example, output
                // terminal No. 2 of a symbol gives the name, the output label and "2".
                if (null == connectInfoSelf.LineConnector)
                {
                    // 接続無し
                    strText = String.Format(CustomizableLogicResources.OutputText_UnconnectedFormat, symbol.SymbolName, strMessage, connectInfoSelf.No.ToString());
                    // bInput is passed along with the text, so the creator knows which side the
                    // unconnected terminal is on.
                    CustomizableLogicLogCreator logCreator = CustomizableLogicLogCreator._OutputText_Unconnected(strText, bInput);
                    CountErrorWarning(logCreator.LogTypes, ref nErrorNum, ref nWarningNum);    // エラー数、警告数カウント
                    logicForm.LogWriter(new CustomizableLogicLog(logCreator.Message, logCreator.LogTypes, logCreator.LogLevel, logCreator.Code, canvas, symbol));
                }
                else
                {
                    #region ●[接続先有無チェック]
                    // Type tracing runs only when this is the output side. It starts from the
                    // output terminal and follows the line to whatever it feeds.
                    if (!bInput)
                    {
                        // [出力側(入力側)]から接続をチェックする
                        CustomizableLogicSymbolControl outSymbol = null;
                        // The call returns the partners reached through this terminal's line. It
                        // can also set outSymbol through the ref argument. A non-null outSymbol is
                        // treated as a loop that returns into the same symbol.
                        CustomizableLogicSymbolConnectList references = connectInfoSelf.GetReferenceConnectInfoList(true, logicForm, ref outSymbol);
                        if (outSymbol != null)
                        {
                            // 出力が入力にループが走っている.
                            logicForm.TabSymbolList.GetCanvasBySymbol(outSymbol);

                            // The loop finding is logged against outSymbol rather than the symbol
                            // being checked, so the entry points at the symbol where the loop was
                            // found.
                            CustomizableLogicLogCreator logCreator = CustomizableLogicLogCreator._OutputText_SameSymbolLoop();
                            CountErrorWarning(logCreator.LogTypes, ref nErrorNum, ref nWarningNum);    // エラー数、警告数カウント
                            logicForm.LogWriter(new CustomizableLogicLog(logCreator.Message, logCreator.LogTypes, logCreator.LogLevel, logCreator.Code, canvas, outSymbol));
                        }

                        // A null reference list skips type checking for this terminal. The loop
                        // check above still applies.
                        if (references != null)
                        {
                            foreach (CustomizableLogicSymbolConnect symbolConnect in references.SymbolConnectList)
                            {
                                // When the checked symbol is a branch or a function block, every
                                // partner is skipped. Signal types are compared only for other
                                // kinds of symbols.
                                if ((symbol is CustomizableLogicBranchControl))
                                {
                                    // チェック対象外
                                }
                                else if (symbol is CustomizableLogicFunctionBlockControl)
                                {
                                    // チェック対象外
                                }
                                else
                                {
                                    // FB入出力リンクチェック対象外
                                    CustomizableLogicInOutControl inOutControl = null;
                                    // When the checked symbol is an FB or link in/out terminal,
                                    // continue moves to the next partner. These terminal kinds
                                    // never get a type comparison here.
                                    if ((symbol is CustomizableLogicInOutControl) && (symbol is CustomizableLogicInOutControl))
                                    {
                                        inOutControl = (symbol as CustomizableLogicInOutControl);
                                        switch (inOutControl.SymbolDetailType)
                                        {
                                            case CustomizableLogicInOutControl.SymbolDetailTypes.FbIn:
                                            case CustomizableLogicInOutControl.SymbolDetailTypes.FbOut:
                                            case CustomizableLogicInOutControl.SymbolDetailTypes.LinkProgramIn:
                                            case CustomizableLogicInOutControl.SymbolDetailTypes.LinkProgramOut:
                                            case CustomizableLogicInOutControl.SymbolDetailTypes.LinkFbIn:
                                            case CustomizableLogicInOutControl.SymbolDetailTypes.LinkFbOut:
                                                continue;
                                        }
                                    }

                                    //symbolConnect.SymbolControl 相手側情報
                                    if (symbolConnect != null
                                        && (symbolConnect.SymbolControl as CustomizableLogicInOutControl) != null)
                                    {
                                        // A partner that is a plain Out terminal with an empty
                                        // InOutNo is skipped. This matches the rule in
                                        // CheakSymbol_ConnectionInOut that outputs with no number
                                        // set are not checked.
                                        CustomizableLogicInOutControl insInOutControl = (symbolConnect.SymbolControl as CustomizableLogicInOutControl);
                                        if (insInOutControl != null
                                            && insInOutControl.SymbolDetailType == CustomizableLogicInOutControl.SymbolDetailTypes.Out
                                            && string.IsNullOrEmpty(insInOutControl.InOutNo))
                                        {
                                            // チェックしない
                                            continue;
                                        }
                                    }

                                    // A mismatch occurs when this terminal's signal type differs
                                    // from the partner's. It also occurs whenever this terminal's
                                    // type is None, even if the partner is None too. For example,
                                    // a None output feeding a None input still counts as a
                                    // mismatch, because the second condition alone is enough.
                                    if ((symbolConnect != null && connectInfoSelf.SignalType != symbolConnect.ConnectInfo.SignalType)
                                        || connectInfoSelf.SignalType == CustomizableLogicDef.SignalTypes.None)
                                    {
                                        // エラー行き
                                        logicForm.LogWriterDebug("Connect D/ACheck : NG (" + connectInfoSelf.ParentSymbol.SymbolName + ":" + connectInfoSelf.SignalType.ToString()
                                                               + " , " + symbolConnect.ConnectInfo.ParentSymbol.SymbolName + ":" + symbolConnect.ConnectInfo.SignalType.ToString() + ")", CustomizableLogicForm.LogLevelTypes.Usually);
                                        // The message has two parts, one per side. This symbol is
                                        // described with strMessage and the partner with
                                        // strConnect, so the reader sees both ends and both signal
                                        // types.
                                        CustomizableLogicLogCreator logCreator = CustomizableLogicLogCreator._OutputText_TypeMismatchInOut(
                                                new string[] { MakeMessage_TypeMismatchInOut(symbol, strMessage, connectInfoSelf), 
                                                               MakeMessage_TypeMismatchInOut(symbolConnect.SymbolControl, strConnect, symbolConnect.ConnectInfo) });
                                        CountErrorWarning(logCreator.LogTypes, ref nErrorNum, ref nWarningNum);    // エラー数、警告数カウント
                                        // The mismatch is logged against the symbol being checked,
                                        // not against the partner.
                                        logicForm.LogWriter(new CustomizableLogicLog(logCreator.Message, logCreator.LogTypes, logCreator.LogLevel, logCreator.Code, canvas, symbol));
                                    }
                                    else
                                    {
                                        // OK
                                        logicForm.LogWriterDebug("Connect D/ACheck : OK :(" + connectInfoSelf.ParentSymbol.SymbolName + ":" + connectInfoSelf.SignalType.ToString()
                                                               + " , " + symbolConnect.ConnectInfo.ParentSymbol.SymbolName + ":" + symbolConnect.ConnectInfo.SignalType.ToString() + ")", CustomizableLogicForm.LogLevelTypes.Usually);
                                    }
                                }
                            }
                        }
                    }
                    #endregion
                }
            }
            #endregion
        }
        #endregion

        //　[_追_エラーチェック強化]
        #region String MakeMessage_TypeMismatchInOut(CustomizableLogicSymbolControl symbolControl, string strSide, CustomizableLogicConnectInfo connectInfo)
        static string MakeMessage_TypeMismatchInOut(CustomizableLogicSymbolControl symbolControl, string strSide, CustomizableLogicConnectInfo connectInfo)
        {
            // In/out terminals are described by name, a generic terminal label and the signal
            // type, with no terminal number; strSide is not used for them. Other symbols are
            // described by name, side label, terminal number and signal type. For example, a logic
            // symbol's input terminal 1 gives the name, the input label, "1" and its type.
            if (symbolControl is CustomizableLogicInOutControl)
            {
                //_条件_種別が"入力信号""出力信号"の場合
                return String.Format(CustomizableLogicResources.OutputText_TypeMismatchInOutFormat, symbolControl.SymbolName, CustomizableLogicResources.OutputText_Terminal, connectInfo.SignalType.ToString());
            }
            else
            {
                return String.Format(CustomizableLogicResources.OutputText_TypeMismatchLogicFormat, symbolControl.SymbolName, strSide, connectInfo.No.ToString(), connectInfo.SignalType.ToString());
            }
        }
        #endregion

        #region //【入出力】接続チェック
        /// <summary>
        /// 【入出力】接続チェック
        /// </summary>
        /// <param name="logicForm">フォームクラスのインスタンス</param>
        /// <param name="nErrorNum">カウント対象のエラー数</param>
        /// <param name="nWarningNum">カウント対象の警告数</param>
        /// <param name="canvas">キャンパスクラスのインスタンス</param>
        /// <param name="symbol">対象シンボル</param>
        /// <param name="listInOutTypeSymbol">各タイプのリストのインスタンス(参照渡し)</param>
        /// <remarks>
        /// 【入出力】接続チェック
        /// ※走査基準は出力側から処理していく為、出力nからの戻りだけをチェックする処理は意味が無い。
        ///
        /// [_経_入出力リンクシンボル追加 出力側の有効リンクチェックを追加]
        /// 
        /// [アルゴリズム]
        /// 1)入出力が設定されていない場合にエラー
        /// 2)入力、または番号設定済みの出力が製品型式に対応しているかチェック
        /// 3)入力側、出力側の接続チェック
        /// </remarks>
        public static void CheakSymbol_ConnectionInOut(CustomizableLogicForm logicForm, ref int nErrorNum, ref int nWarningNum, CustomizableLogicCanvasControl canvas, CustomizableLogicSymbolControl symbol, ref CustomizableLogicInputOutputTypeSymbolList listInOutTypeSymbol)
        {
            // For symbols that are not in/out terminals, this cast yields null. Those symbols skip
            // the setup and model checks and go straight to the two connection checks at the end.
            CustomizableLogicInOutControl inOutControl = (symbol as CustomizableLogicInOutControl);

            #region [_経_入力、出力設定されているかチェック]
            if (inOutControl != null)
            {
                // 入出力が設定されているかチェック
                if (!CheakSymbol_SignalSelect(logicForm,ref nErrorNum, ref nWarningNum, canvas, symbol))
                {
                    // 入出力がセットされていない場合
                    // -> エラー
                    return;
                }

                // Only plain In and Out terminals are checked against the product model. FB and
                // link terminal kinds skip this block.
                if (inOutControl.SymbolDetailType == CustomizableLogicInOutControl.SymbolDetailTypes.In
                    || inOutControl.SymbolDetailType == CustomizableLogicInOutControl.SymbolDetailTypes.Out)
                {
                    // 番号未設定の出力はチェックしない
                    if (inOutControl.SymbolDetailType != CustomizableLogicInOutControl.SymbolDetailTypes.Out
                        || !string.IsNullOrEmpty(inOutControl.InOutNo))
                    {
                        // 入力、出力が製品型式に対応しているかチェック
                        string strInOutNote = "OK";
                        // The model to check against comes from the form's inverter info.
                        CustomizableLogicKisyuInfo kisyuInfo = logicForm.InverterInfo.Kisyu;

                        // When IsTargetKisyu is false, the terminal's selected signal is not
                        // available on this model. CheakSymbol_NotUsedInOut then logs it using the
                        // signal text. The debug line below records OK or NG in both cases.
                        if (!inOutControl.IsTargetKisyu(kisyuInfo))
                        {
                            strInOutNote = "NG";
                            CheakSymbol_NotUsedInOut(logicForm, ref nErrorNum, ref nWarningNum, canvas, symbol, inOutControl.GetSelectedSignalNormalOpenText());
                        }
                        logicForm.LogWriterDebug("InOut setting for inverter model : " + strInOutNote + " : InOut setting[" + inOutControl.GetSelectedSignalNormalOpenText() + "] InverterModel[" + kisyuInfo.ToString() + "]", CustomizableLogicForm.LogLevelTypes.Usually);
                    }
                }
            }
            #endregion

            // The input side runs first and the output side second. Both always run once the
            // signal-selection check has not returned early.
            CheakSymbol_Connection(logicForm, ref nErrorNum, ref nWarningNum, canvas, symbol, true, ref listInOutTypeSymbol);
            CheakSymbol_Connection(logicForm, ref nErrorNum, ref nWarningNum, canvas, symbol, false, ref listInOutTypeSymbol);

        }
        #endregion

        #region //他オブジェクトへの接触チェック
        /// <summary>
        /// 他オブジェクトへの接触チェック
        /// </summary>
        /// <param name="logicForm">フォームクラスのインスタンス</param>
        /// <param name="nErrorNum">カウント対象のエラー数</param>
        /// <param name="nWarningNum">カウント対象の警告数</param>
        /// <param name="canvasControl">対象キャンバス</param>
        /// <param name="symbolControl">対象シンボル</param>
        public static void CheakSymbol_TouchOtherObject(CustomizableLogicForm logicForm, ref int nErrorNum, ref int nWarningNum, CustomizableLogicCanvasControl canvasControl, CustomizableLogicSymbolControl symbolControl)
        {
            // Comment controls are never checked as the subject here. They are also skipped as
            // obstacles inside the loop below.
            if (symbolControl is CustomizableLogicCommentControl)
                return ;
            // Each flag starts true and turns false once its warning has been logged. Any warning
            // ends the loop, so one call writes at most one entry.
            bool boolLocationFlg = true;
            bool boolLocationDoublingFlg = true;
            // locCheck is set when an exact-location match is logged for the current control. That
            // stops the same control from also being reported as an overlap in the same pass.
            bool locCheck = false;   //[CustomizableLogicErrorCheck.CheakSymbol_TouchOtherObject 場所重複カウント抑制]

            // JudgeControl is the checked symbol's bounds, built from its top-left location and
            // its size.
            Rectangle JudgeControl = new Rectangle(symbolControl.Location, symbolControl.Size);

            // The loop walks every child control of the canvas, including controls that are not
            // symbols. The casts below filter those out.
            foreach (Control c in canvasControl.Controls)
            {
                locCheck = false;   //[CustomizableLogicErrorCheck.CheakSymbol_TouchOtherObject ループ内初期化]
                CustomizableLogicSymbolControl control1 = c as CustomizableLogicSymbolControl;
                // Symbols flagged IsPossibleUndoDeleted are ignored. A deleted symbol that can
                // still be restored by undo therefore never counts as overlapping.
                if ((control1 != null) && (control1.IsPossibleUndoDeleted == false))
                {
                    if ((c is CustomizableLogicSymbolControl) && !(c is CustomizableLogicCommentControl))
                    {
                        // 自分自身ではないか.
                        CustomizableLogicSymbolControl symbolControlTarget = c as CustomizableLogicSymbolControl;
                        // The symbol is compared with other symbols by reference, so it is never
                        // reported against itself.
                        if (symbolControlTarget != null && symbolControlTarget != symbolControl)
                        {
                            if (boolLocationDoublingFlg)
                            {	// 場所重複がなければ処理する
                                // Only the top-left corners are compared. For example, two symbols
                                // both placed at (40, 80) give the location warning even if their
                                // sizes differ.
                                if (symbolControlTarget.Location == symbolControl.Location)
                                { // _編_同じ場所に配置された時間の警告処理
                                    // 場所が重なっている
                                    CustomizableLogicLogCreator logCreator = CustomizableLogicLogCreator._OutputText_LocationDoubling();
                                    CountErrorWarning(logCreator.LogTypes, ref nErrorNum, ref nWarningNum);    // エラー数、警告数カウント
                                    logicForm.LogWriter(new CustomizableLogicLog(logCreator.Message, logCreator.LogTypes, logCreator.LogLevel, logCreator.Code, canvasControl, symbolControl));
                                    boolLocationDoublingFlg = false;
                                    locCheck = true; //[CustomizableLogicErrorCheck.CheakSymbol_TouchOtherObject 場所重複カウント抑制]
                                }
                            }
                            if (boolLocationFlg && !locCheck)
                            {  // 現在位置がずれていなければ
                                // Rectangle.IntersectsWith needs shared area, so edges that only
                                // touch do not count. For example, a 20x20 symbol at (0,0) and
                                // another at (20,0) are not reported, but one at (19,0) is.
                                if (JudgeControl.IntersectsWith(new Rectangle(symbolControlTarget.Location, symbolControlTarget.Size)))
                                { // _編_配置されている場所が被っている時間の警告処理
                                    // ぶつかっている
                                    CustomizableLogicLogCreator logCreator = CustomizableLogicLogCreator._OutputText_Overlaps();
                                    CountErrorWarning(logCreator.LogTypes, ref nErrorNum, ref nWarningNum);    // エラー数、警告数カウント
                                    logicForm.LogWriter(new CustomizableLogicLog(logCreator.Message, logCreator.LogTypes, logCreator.LogLevel, logCreator.Code, canvasControl, symbolControl));
                                    boolLocationFlg = false;
                                }
                            }

                            // Either finding ends the scan. Each checked symbol therefore gets
                            // either the exact-location warning or the overlap warning, never
                            // both, and only for the first offending neighbour.
                            if (!boolLocationFlg || !boolLocationDoublingFlg)   // どちらかを検出したら for文を抜ける
                                break;
                        }
                    }
                }
            }
        }
        #endregion

        #region //[_経_デバッグ用・線はつながっているかをチェック]
        // 線：未接続
        /// <summary>
        /// 線：未接続
        /// </summary>
        /// <param name="logicForm">フォームクラスのインスタンス</param>
        /// <param name="nErrorNum">カウント対象のエラー数</param>
        /// <param name="nWarningNum">カウント対象の警告数</param>
        /// <param name="canvas">操作対象のキャンバス</param>
        /// <param name="lineConnector">接続線情報</param>
        /// <remarks>
        /// [_経_デバッグ用・線はつながっているかをチェック]
        /// </remarks>
        public static void CheakLine_NonConnection(CustomizableLogicForm logicForm, ref int nErrorNum, ref int nWarningNum, CustomizableLogicCanvasControl canvas, CustomizableLogicLineConnector lineConnector)
        {
            // Only lines of kind Connect1 or Connect5 are examined. Lines of any other kind never
            // produce this entry.
            if ((CustomizableLogicLineConnector.Kinds.Connect1 == lineConnector.Kind)
             || (CustomizableLogicLineConnector.Kinds.Connect5 == lineConnector.Kind))
            {
                // On those kinds, a null ConnectInfo means the line end is attached to nothing.
                // The entry is logged against the line connector itself rather than a symbol.
                if (lineConnector.ConnectInfo == null)
                {
                	// 接続無し
                    CustomizableLogicLogCreator logCreator = CustomizableLogicLogCreator._OutputText_LineUnconnected();
                    CountErrorWarning(logCreator.LogTypes, ref nErrorNum, ref nWarningNum);    // エラー数、警告数カウント
                    logicForm.LogWriter(new CustomizableLogicLog(logCreator.Message, logCreator.LogTypes, logCreator.LogLevel, logCreator.Code, canvas, lineConnector));
                }
            }
        }
        #endregion

        #region //シンボル使用禁止チェック
        /// <summary>
        /// There is no condition here. The caller decides that the symbol is forbidden, and every
        /// call logs and counts exactly one entry naming the symbol.
        /// </summary>
        public static void CheakSymbol_NotUsedSymbol(CustomizableLogicForm logicForm, ref int nErrorNum, ref int nWarningNum, CustomizableLogicCanvasControl canvas, CustomizableLogicSymbolControl symbol)
        {
            // 使用してはいけないシンボル
            CustomizableLogicLogCreator logCreator = CustomizableLogicLogCreator._OutputText_NotUsedSymbol(symbol.SymbolName);
            CountErrorWarning(logCreator.LogTypes, ref nErrorNum, ref nWarningNum);
            logicForm.LogWriter(new CustomizableLogicLog(logCreator.Message, logCreator.LogTypes, logCreator.LogLevel, logCreator.Code, canvas, symbol));
        }
        #endregion

        #region	//ステップNO. 重複チェック
        //	ステップNO. 重複
        /// <summary>
        /// ステップNO. 重複
        /// </summary>
        /// <param name="logicForm"></param>
        /// <param name="nErrorNum"></param>
        /// <param name="nWarningNum"></param>
        public static void CheakSymbol_StepNoDoubling(CustomizableLogicForm logicForm, ref int nErrorNum, ref int nWarningNum)
        {
            // The form's symbol list reports a step-number value. Any value above zero is treated
            // as a duplicate and shown in the message. Zero or a negative value writes nothing.
            int nStepNoDoubling = logicForm.TabSymbolList.GetStepNoDoubling();
            if (nStepNoDoubling > 0)
            {
                // ステップNO. 重複
                CustomizableLogicLogCreator logCreator = CustomizableLogicLogCreator._OutputText_StepNoRepeats(nStepNoDoubling.ToString());
                CountErrorWarning(logCreator.LogTypes, ref nErrorNum, ref nWarningNum);
                // The entry is logged without a canvas or symbol, since the finding covers the
                // whole form.
                logicForm.LogWriter(new CustomizableLogicLog(logCreator.Message, logCreator.LogTypes, logCreator.LogLevel, logCreator.Code));
            }
        }
        #endregion

        #region //ロジックで使用している特殊機能番号をのチェック
        /// <summary>
        /// ロジックで使用している特殊機能番号のチェック
        /// </summary>
        /// <param name="logicForm">フォームクラスのインスタンス</param>
        /// <param name="nErrorNum">カウント対象のエラー数</param>
        /// <param name="nWarningNum">カウント対象の警告数</param>
        /// <param name="canvas">キャンバスのインスタンス</param>
        /// <param name="symbolControl">対象シンボル</param>
        ///	<remarks>
        /// [アルゴリズム]
        /// 1.対象シンボルをロジック演算記号として取得
        /// 2.カスタムプロパティの種別で処理を分ける
        /// 　2-a．変換モード -> 変換モードの特殊機能が重複していればエラー文を生成する
        /// 　2-b．書込モード -> 書込モードの特殊機能番号が重複していればエラー文を生成する
        /// </remarks>
        public static void CheakSymbol_SpecialFuncCode(CustomizableLogicForm logicForm, 
                                                              ref int nErrorNum, 
                                                              ref int nWarningNum,
                                                              CustomizableLogicCanvasControl canvas, 
                                                              CustomizableLogicSymbolControl symbolControl)
        {
            #region 処理番号.1
			// 判定対象のシンボルがロジック演算記号の場合
			CustomizableLogicLogicControl CS_lgc_con = symbolControl as CustomizableLogicLogicControl;
			#endregion

            #region 処理番号.2
			//---------------
			// 特別機能番号の判定
			switch(CS_lgc_con.Setting.CustomPropertyType)
			{
			    //-------
			    case CustomizableLogicStepFunctionChildBlock.CustomPropertyTypes.Normal: //通常
				//-------
    			case CustomizableLogicStepFunctionChildBlock.CustomPropertyTypes.FunctionCodeRead: //機能コード読込（リード）
				case CustomizableLogicStepFunctionChildBlock.CustomPropertyTypes.FunctionCodeSwitch: //切換モード
				case CustomizableLogicStepFunctionChildBlock.CustomPropertyTypes.PidDancerOutputGainFrequency: //PIDダンサ制御のゲイン,周波数切換機能
				    // Normal, read, switch and PID gain/frequency kinds share this break, so they
				    // never produce an entry. Kinds not named in the switch also fall out without
				    // a check.
				    break;
			    // In conversion mode the duplicate test takes no argument and looks at the whole
			    // form. Every conversion-mode symbol passed in while the form reports a duplicate
			    // therefore logs its own entry.
			    case CustomizableLogicStepFunctionChildBlock.CustomPropertyTypes.Conversion:
			        #region 処理流れ.2	変換モードの特殊機能番号のチェック
    	    	    // 変換モードの場合
			        // -> タブページから, 特別機能番号が重複しているかを処理してBoolを受け取る
			        if(logicForm.TabSymbolList.IsLogicSpecialConversionDoubling())
			        {
						// キャンバス上のロジック演算ブロックで使用されている変換モードの特殊機能が重複
                        CustomizableLogicLogCreator logCreator = CustomizableLogicLogCreator._OutputText_SpecialFuncConversionDoubling();
                        // The entry is counted and logged against the conversion-mode symbol being
                        // checked.
                        CountErrorWarning(logCreator.LogTypes, ref nErrorNum, ref nWarningNum);
                        logicForm.LogWriter(new CustomizableLogicLog(logCreator.Message, logCreator.LogTypes, logCreator.LogLevel, logCreator.Code, canvas, symbolControl));
			        }
			        #endregion
			        break;
			    //-------
    			case CustomizableLogicStepFunctionChildBlock.CustomPropertyTypes.FunctionCodeWrite: //機能コード書込（ライト）	
				    #region 処理流れ.3	書込モードの特殊機能番号のチェック
    	    	    // 書き込みモードの場合
					if(logicForm.TabSymbolList.IsLogicSpecialWriteFuncCodeDoubling(CS_lgc_con.SpecialFunctionCode))
                    {
						// キャンバス上のロジック演算ブロックで使用されている特殊機能コードが重複
                        // [_経_LogTypes追加 ここから]
                        CustomizableLogicLogCreator logCreator = CustomizableLogicLogCreator._OutputText_SpecialFuncWriteUsedByPlurality(new string[] { symbolControl.SymbolName, CS_lgc_con.SpecialFunctionCode });
                        // In write mode, this symbol's own SpecialFunctionCode is passed to the
                        // duplicate test. The message names both the symbol and that code, so each
                        // writer sharing a code can be located.
                        CountErrorWarning(logCreator.LogTypes, ref nErrorNum, ref nWarningNum);
                        logicForm.LogWriter(new CustomizableLogicLog(logCreator.Message, logCreator.LogTypes, logCreator.LogLevel, logCreator.Code, canvas, symbolControl));
                        // [_経_LogTypes追加 ここまで]
					}
			        #endregion
		            break;
			}
			#endregion
        }	
        #endregion

        #region	//計測器[逆変換]機能・計測器[変換後値]機能重複チェック
        /// <summary>
        /// 計測器[逆変換]機能重複
        /// </summary>
        /// <param name="logicForm">フォームクラスのインスタンス</param>
        /// <param name="nErrorNum">カウント対象のエラー数</param>
        /// <param name="nWarningNum">カウント対象の警告数</param>
        public static void CheakSymbol_SymbolMeasureInverseTransformDoubling(CustomizableLogicForm logicForm, ref int nErrorNum, ref int nWarningNum, CustomizableLogicCanvasControl canvas, CustomizableLogicSymbolControl symbolControl, string strFunctionCode)
        {
            // The form's list is queried with the caller's function code and the constant 3. The
            // conversion check below uses the same query and constant and differs only in the
            // message it logs.
            if (logicForm.TabSymbolList.IsLogicDoubling(strFunctionCode, 3))
            {
                // T000336  計測器[逆変換]機能重複
                CustomizableLogicLogCreator logCreator = CustomizableLogicLogCreator._OutputText_SymbolMeasureInverseTransformDoubling();
                CountErrorWarning(logCreator.LogTypes, ref nErrorNum, ref nWarningNum);
                logicForm.LogWriter(new CustomizableLogicLog(logCreator.Message, logCreator.LogTypes, logCreator.LogLevel, logCreator.Code, canvas, symbolControl));
            }
        }

        /// <summary>
        /// 計測器[変換後値]機能重複
        /// </summary>
        /// <param name="logicForm">フォームクラスのインスタンス</param>
        /// <param name="nErrorNum">カウント対象のエラー数</param>
        /// <param name="nWarningNum">カウント対象の警告数</param>
        public static void CheakSymbol_SymbolMeasureConversionDoubling(CustomizableLogicForm logicForm, ref int nErrorNum, ref int nWarningNum, CustomizableLogicCanvasControl canvas, CustomizableLogicSymbolControl symbolControl, string strFunctionCode)
        {
            // This is the same test as the inverse-transform check above, with the converted-value
            // message instead.
            if (logicForm.TabSymbolList.IsLogicDoubling(strFunctionCode, 3))
            {
                // T000335  計測器[変換後値]機能重複
                CustomizableLogicLogCreator logCreator = CustomizableLogicLogCreator._OutputText_SymbolMeasureConversionDoubling();
                CountErrorWarning(logCreator.LogTypes, ref nErrorNum, ref nWarningNum);
                logicForm.LogWriter(new CustomizableLogicLog(logCreator.Message, logCreator.LogTypes, logCreator.LogLevel, logCreator.Code, canvas, symbolControl));
            }
        }
        #endregion

        #region //入出力シンボルチェック(出力)はロジックシンボルでうけているか
        /// <summary>
        /// 【入出力(出力)】がロジックシンボルでうけているかのチェック
        /// </summary>
        /// <param name="logicForm">フォームクラスのインスタンス</param>
        /// <param name="nErrorNum">[_追_警告数判定用カウント]</param>
        /// <param name="nWarningNum">[_追_警告数判定用カウント]</param>
        /// <param name="canvas">対象キャンパス</param>
        /// <param name="symbol">対象シンボル</param>
        ///	<remarks>
        ///	入出力シンボルの接続先が入出力シンボルの場合はエラー文を出力する
        /// </remarks>
        public static void CheakSymbol_InOutNoLogicSymbol(CustomizableLogicForm logicForm, ref int nErrorNum, ref int nWarningNum, CustomizableLogicCanvasControl canvas, CustomizableLogicSymbolControl symbol)
        {
            CustomizableLogicInOutControl inOutControl = null;
            // Only in/out terminals are examined. Any other symbol returns at once with nothing
            // logged.
            if ((symbol is CustomizableLogicInOutControl) && (symbol is CustomizableLogicInOutControl))
            {
                inOutControl = (symbol as CustomizableLogicInOutControl);
            }
            else
            {
                // 対象では無い。
                return;
            }
            #region [_経_ループ開始（inOutControlのリスト配下）]
            // Only the terminal's InList is walked, and only points with a line attached are
            // traced.
            foreach (CustomizableLogicConnectInfo connectInfoSelf in inOutControl.InList)
            {
                #region [_経_ループ処理（シンボル情報の取得）]
                if (connectInfoSelf.LineConnector != null)
                {
                    CustomizableLogicSymbolControl outSymbol = null;
                    // This trace passes false as the first argument, where CheakSymbol_Connection
                    // passes true. A non-null outSymbol is reported as a same-symbol loop, as it
                    // is there.
                    CustomizableLogicSymbolConnectList references = connectInfoSelf.GetReferenceConnectInfoList(false, logicForm, ref outSymbol);
                    if (outSymbol != null)
                    {
                        // 出力が入力にループが走っている.
                        logicForm.TabSymbolList.GetCanvasBySymbol(outSymbol);

                        CustomizableLogicLogCreator logCreator = CustomizableLogicLogCreator._OutputText_SameSymbolLoop();
                        CountErrorWarning(logCreator.LogTypes, ref nErrorNum, ref nWarningNum);    // エラー数、警告数カウント
                        logicForm.LogWriter(new CustomizableLogicLog(logCreator.Message, logCreator.LogTypes, logCreator.LogLevel, logCreator.Code, canvas, outSymbol));
                    }

                    if (references != null)
                    {
                        #region [_経_シンボル接続リストのループ構造]
                        foreach (CustomizableLogicSymbolConnect symbolConnect in references.SymbolConnectList)
                        {
                            // A partner that is a logic symbol is accepted and written only to the
                            // debug log. A partner that is another in/out terminal is a counted
                            // entry logged against this terminal.
                            if (symbolConnect.SymbolControl as CustomizableLogicLogicControl != null)
                            {
                                // OK
                                logicForm.LogWriterDebug("Connect InOutNoLogicSymbol : OK (OutTerminal:" + symbol.SymbolName + "-> LogicSymbol:" + symbolConnect.SymbolControl.SymbolName + ")", CustomizableLogicForm.LogLevelTypes.Usually);
                            }
                            else if (symbolConnect.SymbolControl as CustomizableLogicInOutControl != null)
                            {
                                // NG 入出力シンボル同士が接続されている
                                logicForm.LogWriterDebug("Connect InOutNoLogicSymbol : NG (OutTerminal:" + symbol.SymbolName + "-> InTerminal:" + symbolConnect.SymbolControl.SymbolName + ")", CustomizableLogicForm.LogLevelTypes.Usually);
                                CustomizableLogicLogCreator logCreator = CustomizableLogicLogCreator._OutputText_InOutNoLogicSymbol();
                                CountErrorWarning(logCreator.LogTypes, ref nErrorNum, ref nWarningNum);    // エラー数、警告数カウント
                                logicForm.LogWriter(new CustomizableLogicLog(logCreator.Message, logCreator.LogTypes, logCreator.LogLevel, logCreator.Code, canvas, symbol));
                            }
                            else
                            {
                                // Any other kind of partner is written only to the debug log and
                                // adds nothing to the counters.
                                logicForm.LogWriterDebug("Connect InOutNoLogicSymbol : NG (OutTerminal:" + symbol.SymbolName + "-> ???:" + symbolConnect.SymbolControl.SymbolName + ")", CustomizableLogicForm.LogLevelTypes.Usually);
                            }
                        }
                        #endregion
                    }
                }
                #endregion
            }
            #endregion
        }
        #endregion

        #region //入出力選択チェック
        /// <summary>
        /// 入出力選択チェック
        /// </summary>
        /// <param name="logicForm">フォームクラスのインスタンス</param>
        /// <param name="nErrorNum">カウント対象のエラー数</param>
        /// <param name="nWarningNum">カウント対象の警告数</param>
        /// <param name="canvas">対象キャンパス</param>
        /// <param name="symbol">入出力シンボル</param>
        /// <remarks>
        /// 入出力選択チェック
        /// 入出力が選択されているかを判定する。
        /// </remarks>
        public static bool CheakSymbol_SignalSelect(CustomizableLogicForm logicForm, ref int nErrorNum, ref int nWarningNum, CustomizableLogicCanvasControl canvas, CustomizableLogicSymbolControl symbol)
        {
            // The result stays true unless an in/out terminal has no setting and its InOutType is
            // In or Out. A false result tells CheakSymbol_ConnectionInOut to skip the remaining
            // checks.
            bool result = true;
            CustomizableLogicInOutControl inOutControl = symbol as CustomizableLogicInOutControl;
            if (inOutControl != null)
            {
                // 設定済か？
                if (!inOutControl.IsSetting)
                {
                    // 未設定
                    // 入力か？ 出力か？
                    string strText = "";
                    // The label tells the user which signal to assign, input or output. A type
                    // outside the two cases leaves the label empty.
                    switch (inOutControl.InOutType)
                    {
                        case CustomizableLogicDef.InOutTypes.In:
                            strText = CustomizableLogicResources.Assign_InputSignal;
                            break;
                        case CustomizableLogicDef.InOutTypes.Out:
                            strText = CustomizableLogicResources.Assign_OutputSignal;
                            break;
                    }
                    // With an empty label, nothing is logged and the result stays true.
                    if (strText != "")
                    {
                        CustomizableLogicLogCreator logCreator = CustomizableLogicLogCreator._OutputText_OutputNotSelect(strText);
                        CountErrorWarning(logCreator.LogTypes, ref nErrorNum, ref nWarningNum);    // エラー数、警告数カウント
                        logicForm.LogWriter(new CustomizableLogicLog(logCreator.Message, logCreator.LogTypes, logCreator.LogLevel, logCreator.Code, canvas, symbol));
                        // This is the only place the result turns false, and it happens after the
                        // entry has been counted and written.
                        result = false;
                    }
                }
            }
            string strOK = result ? "OK" : "NG";
            // A debug line with the OK/NG result and the selected signal text is written on each
            // call.
            logicForm.LogWriterDebug("InOut signal selected : " + strOK + " : InOut [" + inOutControl.SymbolName + " " + inOutControl.GetSelectedSignalNormalOpenText() + "] ", CustomizableLogicForm.LogLevelTypes.Usually);

            return result;
        }
        #endregion
        
        #region //入出力使用未対応チェック
        /// <summary>
        /// 入出力使用未対応
        /// </summary>
        /// <param name="logicForm">フォームクラスのインスタンス</param>
        /// <param name="nErrorNum">カウント対象のエラー数</param>
        /// <param name="nWarningNum">カウント対象の警告数</param>
        /// <param name="canvas">対象キャンパス</param>
        /// <param name="symbol">対象シンボル</param>
        /// <param name="strText">未使用対象のテキスト</param>
        /// <remarks>
        ///   [_経_入力、出力設定されているかチェック]
        /// </remarks>
        public static void CheakSymbol_NotUsedInOut(CustomizableLogicForm logicForm, ref int nErrorNum, ref int nWarningNum, CustomizableLogicCanvasControl canvas, CustomizableLogicSymbolControl symbol, string strText)
        {
            // 使用できない入出力
            CustomizableLogicLogCreator logCreator = CustomizableLogicLogCreator._OutputText_NotUsedInOut(strText);
            // No condition is applied here. The caller has already found the signal unusable, and
            // each call logs one entry with the given text.
            CountErrorWarning(logCreator.LogTypes, ref nErrorNum, ref nWarningNum);    // エラー数、警告数カウント
            logicForm.LogWriter(new CustomizableLogicLog(logCreator.Message, logCreator.LogTypes, logCreator.LogLevel, logCreator.Code, canvas, symbol));
            
        }
        #endregion

        #region //入出力リンク、入出力FBリンク複数存在チェック
        /// <summary>
        /// FB入出力リンク複数存在チェック
        /// </summary>
        /// <param name="logicForm">フォームクラスのインスタンス</param>
        /// <param name="nErrorNum">カウント対象のエラー数</param>
        /// <param name="nWarningNum">カウント対象の警告数</param>
        /// <param name="canvas">対象キャンパス</param>
        /// <param name="symbol">対象シンボル</param>
        /// <param name="tabPage">対象タブのインスタンス</param>
        public static void CheakSymbol_InOutFb_PluralExistence(CustomizableLogicForm logicForm, ref int nErrorNum, ref int nWarningNum, CustomizableLogicCanvasControl canvas, CustomizableLogicSymbolControl symbol, CustomizableLogicTabPage tabPage)
        {
            CustomizableLogicLogCreator logCreator = null;
            if ((symbol is CustomizableLogicInOutControl) && (symbol is CustomizableLogicInOutControl))
            {
                CustomizableLogicInOutControl inOutControl = (symbol as CustomizableLogicInOutControl);
                // The count covers symbols with the same detail type and FbInOutNo on the given
                // tab page. Any count above one is a duplicate. For example, two FbIn terminals
                // numbered 3 on one tab give 2, and the entry shows the input label and "3".
                int nCount = logicForm.TabSymbolList.GetTargetInOutFbCount(inOutControl.SymbolDetailType, inOutControl.FbInOutNo, tabPage);
                if (1 < nCount)
                {
                    // Only FbIn and FbOut build a message. For other detail types a count above
                    // one leaves logCreator null, so only the debug line is written.
                    switch (inOutControl.SymbolDetailType)
                    {
                        case CustomizableLogicInOutControl.SymbolDetailTypes.FbIn:
                            {
                                string[] array = { CustomizableLogicResources.Output_Input, inOutControl.FbInOutNo.ToString() }; // [_新_文字列引数と置換數修正]
                                logCreator = CustomizableLogicLogCreator._OutputText_FBInOutNotDoubling(array);
                            }
                            break;
                        case CustomizableLogicInOutControl.SymbolDetailTypes.FbOut:
                            {
                                string[] array = { CustomizableLogicResources.Output_Output, inOutControl.FbInOutNo.ToString() }; // [_新_文字列引数と置換數修正]
                                logCreator = CustomizableLogicLogCreator._OutputText_FBInOutNotDoubling(array);
                            }
                            break;
                    }

                    if (logCreator != null)
                    {
                        CountErrorWarning(logCreator.LogTypes, ref nErrorNum, ref nWarningNum);    // エラー数、警告数カウント
                        logicForm.LogWriter(new CustomizableLogicLog(logCreator.Message, logCreator.LogTypes, logCreator.LogLevel, logCreator.Code, canvas, symbol));

                    }
                }
                // The debug line is written whether or not a duplicate was found. It records the
                // count, type, number and tab name.
                logicForm.LogWriterDebug("InOutFbLink_PluralExistence : Count" + nCount.ToString() + " (Type:" + inOutControl.SymbolDetailType.ToString() + " , No.:" + inOutControl.FbInOutNo + " , TabPage:" + tabPage.Text + ")", CustomizableLogicForm.LogLevelTypes.Usually);   //[_経_Debug用FBLINK本数]
            }
        }
        #endregion

        #region // 入出力FBリンク範囲チェック
        /// <summary>
        /// 入出力FBリンク範囲チェック
        /// </summary>
        /// <param name="logicForm">フォームクラスのインスタンス</param>
        /// <param name="nErrorNum">カウント対象のエラー数</param>
        /// <param name="nWarningNum">カウント対象の警告数</param>
        /// <param name="canvas">対象キャンパス</param>
        /// <param name="symbol">対象シンボル</param>
        /// <remarks>
        /// 入出力FBリンク範囲チェック
        /// </remarks>
        public static void CheakSymbol_OutputFbNoRange(CustomizableLogicForm logicForm, ref int nErrorNum, ref int nWarningNum, CustomizableLogicCanvasControl canvas, CustomizableLogicSymbolControl symbol)
        {
            CustomizableLogicLogCreator logCreator = null;
            if ((symbol is CustomizableLogicInOutControl) && (symbol is CustomizableLogicInOutControl))
            {
                CustomizableLogicInOutControl inOutControl = (symbol as CustomizableLogicInOutControl);
                int nMin = 0;
                int nMax = 0;
                int inOutNo = inOutControl.FbInOutNo;
                string strText = string.Empty;


                // Only FbIn and FbOut terminals continue past this switch. Every other detail type
                // returns without logging anything, not even a debug line.
                switch (inOutControl.SymbolDetailType)
                {
                    case CustomizableLogicInOutControl.SymbolDetailTypes.FbIn:
                        break;
                    case CustomizableLogicInOutControl.SymbolDetailTypes.FbOut:
                        break;
                    default:
                        return;
                }

                // ベースのタブ取得
                CustomizableLogicTabPage tabpage = logicForm.TabSymbolList.GetTabpageBySymbol(inOutControl);
                if (tabpage != null)
                {
                    // タブから、FBシンボル取得
                    CustomizableLogicFunctionBlockControl fbControl = logicForm.TabSymbolList.GetFBSymbolByTabpage(tabpage);
                    if (fbControl != null)
                    {
                        // Both kinds start at 1. The upper bound is the FB's input count or output
                        // count, depending on which side the terminal represents.
                        switch (inOutControl.SymbolDetailType)
                        {
                            case CustomizableLogicInOutControl.SymbolDetailTypes.FbIn:
                                nMin = 1;
                                nMax = fbControl.FunctionBlockInCount;
                                strText = CustomizableLogicResources.Output_Input;
                                break;
                            case CustomizableLogicInOutControl.SymbolDetailTypes.FbOut:
                                nMin = 1;
                                nMax = fbControl.FunctionBlockOutCount;
                                strText = CustomizableLogicResources.Output_Output;
                                break;
                        }
                        // Valid numbers run from 1 to the FB's count, inclusive. For example, with
                        // an FB of 3 inputs, FbIn numbers 1 to 3 pass. Number 4 logs an entry with
                        // the input label, "4" and "3", and 0 also fails.
                        if ((inOutNo < nMin) || (nMax < inOutNo))
                        {
                            logicForm.LogWriterDebug("Relation Search NG |[FB]" + fbControl.SymbolName + strText + ":" + inOutNo.ToString(), CustomizableLogicForm.LogLevelTypes.Usually);
                            string[] array = { strText, inOutNo.ToString(), nMax.ToString() }; // [_新_文字列引数と置換數修正]
                            logCreator = CustomizableLogicLogCreator._OutputText_OutputFbNoRange(array);
                            CountErrorWarning(logCreator.LogTypes, ref nErrorNum, ref nWarningNum);    // エラー数、警告数カウント
                            logicForm.LogWriter(new CustomizableLogicLog(logCreator.Message, logCreator.LogTypes, logCreator.LogLevel, logCreator.Code, canvas, symbol));
                        }
                        else
                        {
                            logicForm.LogWriterDebug("Relation Search OK  |[FB]" + strText + ":" + inOutNo.ToString(), CustomizableLogicForm.LogLevelTypes.Usually);
                        }                        
                    }
                    else
                    {
                        // A terminal whose tab has no FB symbol is written only to the debug log
                        // and is not counted.
                        logicForm.LogWriterDebug("OutputFbNoRange NG NotFoundFBControl", CustomizableLogicForm.LogLevelTypes.Usually);
                    }
                }
                else
                {
                    // A terminal not found on any tab is likewise written only to the debug log.
                    logicForm.LogWriterDebug("OutputFbNoRange NG NotFoundTabPage", CustomizableLogicForm.LogLevelTypes.Usually);
                }
            }
        }
        #endregion

        #region // 出力設定数チェック
        /// <summary>
        /// 出力設定数チェック
        /// </summary>
        /// <param name="logicForm">フォームクラスのインスタンス</param>
        /// <param name="nErrorNum">カウント対象のエラー数</param>
        /// <param name="nWarningNum">カウント対象の警告数</param>
        public static void CheakSymbol_OutputNo(CustomizableLogicForm logicForm, ref int nErrorNum, ref int nWarningNum)
        {
            // The form's total output count must not exceed the configured maximum, and equality
            // is allowed. For example, with a maximum of 8, eight outputs pass and nine log an
            // entry showing "8".
            int nCount = logicForm.TabSymbolList.GetOutCount();
            if (nCount > CustomizableLogicIni.CSTMINF.MaxOutputSelection)
            {
                // 出力設定数が上限を超えている
                CustomizableLogicLogCreator logCreator = CustomizableLogicLogCreator._OutputText_OutputNotRange(CustomizableLogicIni.CSTMINF.MaxOutputSelection.ToString());
                CountErrorWarning(logCreator.LogTypes, ref nErrorNum, ref nWarningNum);    // エラー数、警告数カウント
                logicForm.LogWriter(new CustomizableLogicLog(logCreator.Message, logCreator.LogTypes, logCreator.LogLevel, logCreator.Code));
            }
        }
        #endregion

        #region //入出力リンクの対ペア存在チェック
        /// <summary>
        /// 入出力リンクの対ペア存在チェック
        /// </summary>
        /// <param name="logicForm">フォームクラスのインスタンス</param>
        /// <param name="nErrorNum">カウント対象のエラー数</param>
        /// <param name="nWarningNum">カウント対象の警告数</param>
        /// <param name="canvas">対象キャンバス</param>
        /// <param name="symbol">対象シンボル</param>
        public static void CheakSymbol_InOutLinkPairSearch(CustomizableLogicForm logicForm, ref int nErrorNum, ref int nWarningNum, CustomizableLogicCanvasControl canvas, CustomizableLogicSymbolControl symbol)
        {
            // ペア存在チェック
            CustomizableLogicInOutControl inOutSymbol = null;
            // targetSymbol stays null when no pair is found, and also for any detail type that is
            // not a link kind.
            CustomizableLogicInOutControl targetSymbol = null;
            CustomizableLogicLogCreator logCreator = null;
            string str_InOut = string.Empty;

            if ((symbol is CustomizableLogicInOutControl) && (symbol is CustomizableLogicInOutControl))
            {
                inOutSymbol = (symbol as CustomizableLogicInOutControl);
                // Each link kind looks for the opposite kind with the same ConnectNo anywhere in
                // the form's symbol list. Program input pairs with program output, and FB link
                // input pairs with FB link output. For example, a LinkProgramIn with ConnectNo 2
                // needs a LinkProgramOut numbered 2.
                if (inOutSymbol.SymbolDetailType == CustomizableLogicInOutControl.SymbolDetailTypes.LinkProgramIn)
                {
                    // 対象 入力 -> 相手先 出力
                    str_InOut = "In";
                    // The lookup is made across the form's symbol list and not the current tab, so
                    // the pair may sit on a different tab.
                    targetSymbol = logicForm.TabSymbolList.GetInOutSymbol(CustomizableLogicInOutControl.SymbolDetailTypes.LinkProgramOut, inOutSymbol.ConnectNo);
                    if (targetSymbol == null)
                    {
                        // 対の出力が無い
                        int nCode = inOutSymbol.ConnectNo;
                        logCreator = CustomizableLogicLogCreator._OutputText_InOutPGLink_NotPairOutput(nCode.ToString()); // [_新_文字列引数と置換數修正]
                    }
                }
                else if (inOutSymbol.SymbolDetailType == CustomizableLogicInOutControl.SymbolDetailTypes.LinkProgramOut)
                {
                    // 対象 出力 -> 相手先 入力
                    str_InOut = "Out";
                    targetSymbol = logicForm.TabSymbolList.GetInOutSymbol(CustomizableLogicInOutControl.SymbolDetailTypes.LinkProgramIn, inOutSymbol.ConnectNo);
                    if (targetSymbol == null)
                    {
                        // 対の入力無い
                        int nCode = inOutSymbol.ConnectNo;
                        logCreator = CustomizableLogicLogCreator._OutputText_InOutPGLink_NotPairInput(nCode.ToString()); // [_新_文字列引数と置換數修正]
                    }
                }
                else if (inOutSymbol.SymbolDetailType == CustomizableLogicInOutControl.SymbolDetailTypes.LinkFbIn)
                {
                    // 対象 入力 -> 相手先 出力
                    str_InOut = "In";
                    targetSymbol = logicForm.TabSymbolList.GetInOutSymbol(CustomizableLogicInOutControl.SymbolDetailTypes.LinkFbOut, inOutSymbol.ConnectNo);
                    if (targetSymbol == null)
                    {
                        // 対の出力が無い
                        int nCode = inOutSymbol.ConnectNo;
                        logCreator = CustomizableLogicLogCreator._OutputText_InOutFBLink_NotPairInput(nCode.ToString()); // [_新_文字列引数と置換數修正]
                    }
                }
                else if (inOutSymbol.SymbolDetailType == CustomizableLogicInOutControl.SymbolDetailTypes.LinkFbOut)
                {
                    // 対象 出力 -> 相手先 入力
                    str_InOut = "Out";
                    targetSymbol = logicForm.TabSymbolList.GetInOutSymbol(CustomizableLogicInOutControl.SymbolDetailTypes.LinkFbIn, inOutSymbol.ConnectNo);
                    if (targetSymbol == null)
                    {
                        // 対の入力無い
                        int nCode = inOutSymbol.ConnectNo;
                        logCreator = CustomizableLogicLogCreator._OutputText_InOutFBLink_NotPairOutput(nCode.ToString()); // [_新_文字列引数と置換數修正]
                    }
                }
            }
            // These lines only trace the result. A non-in/out symbol prints SearchTarget(null). An
            // in/out terminal that is not a link kind prints NG, yet writes no entry, because
            // logCreator stays null.
            if (inOutSymbol != null)
            {
                if (targetSymbol == null)
                {
                    logicForm.LogWriterDebug("InOutLink_PairSearch : NG : SearchTarget(" + inOutSymbol.SymbolName + str_InOut + inOutSymbol.ConnectNo.ToString() + ")", CustomizableLogicForm.LogLevelTypes.Usually);
                }
                else
                {
                    logicForm.LogWriterDebug("InOutLink_PairSearch :OK SearchTarget(" + inOutSymbol.SymbolName + str_InOut + inOutSymbol.ConnectNo.ToString() + ")", CustomizableLogicForm.LogLevelTypes.Usually);
                }
            }
            else
            {
                logicForm.LogWriterDebug("InOutLink_PairSearch :NG SearchTarget(null)", CustomizableLogicForm.LogLevelTypes.Usually);
            }

            // An entry is written only when one of the four link kinds found no pair.
            if (logCreator != null)
            {
                CountErrorWarning(logCreator.LogTypes, ref nErrorNum, ref nWarningNum);    // エラー数、警告数カウント
                logicForm.LogWriter(new CustomizableLogicLog(logCreator.Message, logCreator.LogTypes, logCreator.LogLevel, logCreator.Code, canvas, symbol));
            }
        }
        #endregion

        #region //入出力リンク複数存在チェック
        /// <summary>
        /// 入出力リンク複数存在チェック
        /// </summary>
        /// <param name="logicForm">フォームクラスのインスタンス</param>
        /// <param name="nErrorNum">カウント対象のエラー数</param>
        /// <param name="nWarningNum">カウント対象の警告数</param>
        /// <param name="canvas">対象キャンパス</param>
        /// <param name="symbol">対象シンボル</param>
        /// <param name="tabPage">対象タブページ</param>
        public static void CheakSymbol_InOutLink_PluralExistence(CustomizableLogicForm logicForm, ref int nErrorNum, ref int nWarningNum, CustomizableLogicCanvasControl canvas, CustomizableLogicSymbolControl symbol, CustomizableLogicTabPage tabPage)
        {
            CustomizableLogicLogCreator logCreator = null;
            if ((symbol is CustomizableLogicInOutControl) && (symbol is CustomizableLogicInOutControl))
            {
                CustomizableLogicInOutControl inOutControl = (symbol as CustomizableLogicInOutControl);
                // The count covers links with the same detail type and ConnectNo on the given tab
                // page. Only output link kinds are reported when it exceeds one. For example, two
                // LinkProgramOut terminals numbered 5 give a count of 2 and an entry showing "5".
                // Duplicated input links are counted but never reported.
                int nCount = logicForm.TabSymbolList.GetTargetInOutLinkCount(inOutControl.SymbolDetailType, inOutControl.ConnectNo, tabPage);
                if (1 < nCount)
                {
                    switch (inOutControl.SymbolDetailType)
                    {
                        case CustomizableLogicInOutControl.SymbolDetailTypes.LinkProgramOut:
                            // 複数の出力設定
                            int nCode1 = inOutControl.ConnectNo;
                            logCreator = CustomizableLogicLogCreator._OutputText_InOutPGLink_DoublingOutput(nCode1.ToString()); // [_新_文字列引数と置換數修正]
                            break;
                        case CustomizableLogicInOutControl.SymbolDetailTypes.LinkFbOut:
                            int nCode2 = inOutControl.ConnectNo;
                            logCreator = CustomizableLogicLogCreator._OutputText_InOutFBLink_DoublingOutput(nCode2.ToString()); // [_新_文字列引数と置換數修正]
                            break;
                    }
                    if (logCreator != null)
                    {
                        CountErrorWarning(logCreator.LogTypes, ref nErrorNum, ref nWarningNum);    // エラー数、警告数カウント
                        logicForm.LogWriter(new CustomizableLogicLog(logCreator.Message, logCreator.LogTypes, logCreator.LogLevel, logCreator.Code, canvas, symbol));
                    }
                }

                // tabPage may be null here. In that case the debug line leaves out the tab name.
                if (tabPage != null)
                {
                    logicForm.LogWriterDebug("InOutLink_PluralExistence : Count" + nCount.ToString() + " (Type:" + inOutControl.SymbolDetailType.ToString() + " , No.:" + inOutControl.FbInOutNo + " , TabPage:" + tabPage.Text + ")", CustomizableLogicForm.LogLevelTypes.Usually);   //[_経_Debug用FBLINK本数]
                }
                else
                {
                    logicForm.LogWriterDebug("InOutLink_PluralExistence : Count" + nCount.ToString() + " (Type:" + inOutControl.SymbolDetailType.ToString() + " , No.:" + inOutControl.FbInOutNo + ")", CustomizableLogicForm.LogLevelTypes.Usually);   //[_経_Debug用FBLINK本数]
                }



            }
        }
        #endregion

        #region //入出力リンク範囲チェック
        /// <summary>
        /// 入出力リンク範囲チェック
        /// </summary>
        /// <param name="logicForm">フォームクラスのインスタンス</param>
        /// <param name="nErrorNum">カウント対象のエラー数</param>
        /// <param name="nWarningNum">カウント対象の警告数</param>
        /// <param name="canvas">対象キャンバス</param>
        /// <param name="symbol">対象シンボル</param>
        public static void CheakSymbol_InOutLink_NotRange(CustomizableLogicForm logicForm, ref int nErrorNum, ref int nWarningNum, CustomizableLogicCanvasControl canvas, CustomizableLogicSymbolControl symbol)
        {
        }
        #endregion

        #region //[_カンバン:T000947]PG IN/OUT が使用されていない。
        /// <summary>
        /// PGIN/OUT未使用
        /// </summary>
        /// <param name="logicForm">フォームクラスのインスタンス</param>
        /// <param name="nErrorNum">カウント対象のエラー数</param>
        /// <param name="nWarningNum">カウント対象の警告数</param>
        /// <param name="canvas">対象キャンバス</param>
        /// <param name="symbol">対象シンボル</param>
        public static void CheakTab_ProgramLinkNotAdd(CustomizableLogicForm logicForm, ref int nErrorNum, ref int nWarningNum, CustomizableLogicCanvasControl canvas, CustomizableLogicSymbolControl symbol)
        {
            // PG入出力シンボルが使用されていない。
            CustomizableLogicLogCreator logCreator = CustomizableLogicLogCreator._OutputText_InOutPGLink_NotAdd();
            // No condition is applied. The caller decides that no program link is present, and
            // each call counts and logs one entry.
            CountErrorWarning(logCreator.LogTypes, ref nErrorNum, ref nWarningNum);    // エラー数、警告数カウント
            logicForm.LogWriter(new CustomizableLogicLog(logCreator.Message, logCreator.LogTypes, logCreator.LogLevel, logCreator.Code, canvas, symbol));
        }
        #endregion
        #region //[_カンバン:T000951]FB(RL) 入出力リンクが使用されていない。
        /// <summary>
        /// FB入出力リンク未使用
        /// </summary>
        /// <param name="logicForm">フォームクラスのインスタンス</param>
        /// <param name="nErrorNum">カウント対象のエラー数</param>
        /// <param name="nWarningNum">カウント対象の警告数</param>
        /// <param name="canvas">対象キャンバス</param>
        /// <param name="symbol">対象シンボル</param>
        public static void CheakTab_FBLinkNotAdd(CustomizableLogicForm logicForm, ref int nErrorNum, ref int nWarningNum, CustomizableLogicCanvasControl canvas, CustomizableLogicSymbolControl symbol)
        {
            // FB入出力リンクシンボルが使用されていない。
            CustomizableLogicLogCreator logCreator = CustomizableLogicLogCreator._OutputText_InOutFBLink_NotAdd();
            // Like the program-link case, each call unconditionally counts and logs one entry for
            // an unused FB link.
            CountErrorWarning(logCreator.LogTypes, ref nErrorNum, ref nWarningNum);    // エラー数、警告数カウント
            logicForm.LogWriter(new CustomizableLogicLog(logCreator.Message, logCreator.LogTypes, logCreator.LogLevel, logCreator.Code, canvas, symbol));
        }
        #endregion

        #region //FB入出力シンボルが使用されていないかチェック
        /// <summary>
        /// FB入出力シンボル未使用
        /// </summary>
        /// <param name="logicForm">フォームクラスのインスタンス</param>
        /// <param name="nErrorNum">カウント対象のエラー数</param>
        /// <param name="nWarningNum">カウント対象の警告数</param>
        /// <param name="canvas">対象キャンバス</param>
        /// <param name="symbol">対象シンボル</param>
        public static void CheakTab_FBInOutNotAdd(CustomizableLogicForm logicForm, ref int nErrorNum, ref int nWarningNum, CustomizableLogicCanvasControl canvas, CustomizableLogicSymbolControl symbol)
        {
            // FB入出力シンボルが使用されていない。
            CustomizableLogicLogCreator logCreator = CustomizableLogicLogCreator._OutputText_FBInOutNotAdd();
            // This is also unconditional, with one counted entry per call for unused FB in/out
            // terminals.
            CountErrorWarning(logCreator.LogTypes, ref nErrorNum, ref nWarningNum);    // エラー数、警告数カウント
            logicForm.LogWriter(new CustomizableLogicLog(logCreator.Message, logCreator.LogTypes, logCreator.LogLevel, logCreator.Code, canvas, symbol));
        }
        #endregion

        #region //FBの入力か出力の数が不足している
        /// <summary>
        /// FBの入力か出力の数が不足している
        /// </summary>
        /// <param name="logicForm">フォームクラスのインスタンス</param>
        /// <param name="nErrorNum">カウント対象のエラー数</param>
        /// <param name="nWarningNum">カウント対象の警告数</param>
        /// <param name="canvas">対象キャンバス</param>
        /// <param name="symbol">対象シンボル</param>
        public static void CheakSymbol_FBInputOutputCountError(CustomizableLogicForm logicForm, ref int nErrorNum, ref int nWarningNum, CustomizableLogicCanvasControl canvas, CustomizableLogicSymbolControl symbol)
        {
            // The symbol is used as a function block whose declared input and output counts set
            // how many terminals must still exist.
            CustomizableLogicFunctionBlockControl fbControl = (symbol as CustomizableLogicFunctionBlockControl);
            bool boolMismatch = false;
            // 元々の入力数よりも少ない場合
            for (int nLoop = 0; nLoop < fbControl.FunctionBlockInCount; nLoop++)
            {
                // Each index from 0 to the input count minus one must return a terminal that has
                // not been deleted with undo still possible. For example, with 3 inputs and the
                // terminal at index 1 deleted, the flag is set.
                CustomizableLogicInOutControl inOutControl = fbControl.GetFunctionBlockInOutControl(CustomizableLogicConnectInfo.Types.In, nLoop);
                if (inOutControl == null || inOutControl.IsPossibleUndoDeleted == true)
                {
                    boolMismatch = true;
                }
            }

            // The flag gives one entry for the whole input side, however many terminals are
            // missing.
            if (boolMismatch)
            {
                // FBの入力数が不足している
                CustomizableLogicLogCreator logCreator = CustomizableLogicLogCreator._OutputText_FBInputMismatch();
                CountErrorWarning(logCreator.LogTypes, ref nErrorNum, ref nWarningNum);    // エラー数、警告数カウント
                logicForm.LogWriter(new CustomizableLogicLog(logCreator.Message, logCreator.LogTypes, logCreator.LogLevel, logCreator.Code, canvas, symbol));
            }

            // The flag is reset so that the output side is judged on its own. A missing input
            // therefore never causes an output entry.
            boolMismatch = false;
            // 元々の出力数よりも少ない場合
            for (int nLoop = 0; nLoop < fbControl.FunctionBlockOutCount; nLoop++)
            {
                CustomizableLogicInOutControl inOutControl = fbControl.GetFunctionBlockInOutControl(CustomizableLogicConnectInfo.Types.Out, nLoop);
                if (inOutControl == null || inOutControl.IsPossibleUndoDeleted == true)
                {
                    boolMismatch = true;
                }
            }

            // As on the input side, any number of missing outputs gives a single entry.
            if (boolMismatch)
            {
                // FBの出力数が不足している
                CustomizableLogicLogCreator logCreator = CustomizableLogicLogCreator._OutputText_FBOutputMismatch();
                CountErrorWarning(logCreator.LogTypes, ref nErrorNum, ref nWarningNum);    // エラー数、警告数カウント
                logicForm.LogWriter(new CustomizableLogicLog(logCreator.Message, logCreator.LogTypes, logCreator.LogLevel, logCreator.Code, canvas, symbol));
            }
        }
        #endregion
        
        #region //FBのネスティングが上限となっているか
        /// <summary>
        /// FBのネスティングが上限となっているかチェック
        /// </summary>
        /// <param name="logicForm">フォームクラスのインスタンス</param>
        /// <param name="nErrorNum">カウント対象のエラー数</param>
        /// <param name="nWarningNum">カウント対象の警告数</param>
        /// <param name="canvas">対象キャンバス</param>
        /// <param name="symbolControl">対象シンボル</param>
        /// <param name="nMaxFBNest">FBネスト最大数</param>
        public static void CheakSymbol_MaxFBNestOver(CustomizableLogicForm logicForm, ref int nErrorNum, ref int nWarningNum, CustomizableLogicCanvasControl canvas, CustomizableLogicSymbolControl symbolControl, int nMaxFBNest)
        {
            // FBのネスト数オーバー
            CustomizableLogicLogCreator logCreator = CustomizableLogicLogCreator._OutputText_MaxFBNestOver((nMaxFBNest + 1).ToString());    // [_経_エラーカウント精度維持];
            // The message shows one more than the limit passed in. For example, nMaxFBNest 4 is
            // shown as "5". The caller decides that the limit was exceeded, and each call counts
            // and logs one entry.
            CountErrorWarning(logCreator.LogTypes, ref nErrorNum, ref nWarningNum);    // エラー数、警告数カウント
            logicForm.LogWriter(new CustomizableLogicLog(logCreator.Message, logCreator.LogTypes, logCreator.LogLevel, logCreator.Code, canvas, symbolControl));
        }
        #endregion

        #region //FBの挿入が最大数となっているか
        /// <summary>
        /// FBの挿入が最大数となっているかチェック
        /// </summary>
        /// <param name="logicForm">フォームクラスのインスタンス</param>
        /// <param name="nErrorNum">カウント対象のエラー数</param>
        /// <param name="nWarningNum">カウント対象の警告数</param>
        /// <param name="nFBCount">フォームの持つ挿入されているFB数</param>
        public static void CheakSymbol_MaxFBCountOver(CustomizableLogicForm logicForm, ref int nErrorNum, ref int nWarningNum, int nFBCount)
        {
            // The number of FBs placed must not exceed the configured maximum, and equality is
            // allowed. The entry is form-wide, so it carries no canvas or symbol.
            if (nFBCount > CustomizableLogicIni.CSTMINF.MaxNumFB)
            {
                // FBに挿入がオーバー数
                CustomizableLogicLogCreator logCreator = CustomizableLogicLogCreator._OutputText_MaxFBCountOver(CustomizableLogicIni.CSTMINF.MaxNumFB.ToString());
                CountErrorWarning(logCreator.LogTypes, ref nErrorNum, ref nWarningNum);    // エラー数、警告数カウント
                logicForm.LogWriter(new CustomizableLogicLog(logCreator.Message, logCreator.LogTypes, logCreator.LogLevel, logCreator.Code));
            }
        }
        #endregion

        #region //FBのロジックシンボルが設定されているかチェック
        /// <summary>
        /// FBのロジックシンボルが設定されているかチェック
        /// </summary>
        /// <param name="logicForm">フォームクラスのインスタンス</param>
        /// <param name="nErrorNum">カウント対象のエラー数</param>
        /// <param name="nWarningNum">カウント対象の警告数</param>
        /// <param name="canvas">対象のキャンバス</param>
        public static void CheakSymbol_FBLogicSymbolNotSet(CustomizableLogicForm logicForm, ref int nErrorNum, ref int nWarningNum, CustomizableLogicCanvasControl canvas)
        {
            // The message names the text of the canvas's parent tab page. The entry is attached to
            // the canvas only, with no symbol.
            CustomizableLogicLogCreator logCreator = CustomizableLogicLogCreator._OutputText_FBLogicSymbolNotSet(canvas.ParentTabPage.Text);
            CountErrorWarning(logCreator.LogTypes, ref nErrorNum, ref nWarningNum);    // エラー数、警告数カウント
            logicForm.LogWriter(new CustomizableLogicLog(logCreator.Message, logCreator.LogTypes, logCreator.LogLevel, logCreator.Code, canvas));
        }
        #endregion

        #region //ステップNo.の最大数に達しているかチェック
        /// <summary>
        /// ステップNo.の最大数に達しているかチェック
        /// </summary>
        /// <param name="logicForm">フォームクラスのインスタンス</param>
        /// <param name="canvas">対象キャンパス</param>
        /// <param name="symbol">対象シンボル</param>
        /// <param name="nMaxNumOfStep">ステップNO.最大数</param>
        public static void CheakSymbol_StepNoMaxOver(CustomizableLogicForm logicForm, CustomizableLogicCanvasControl canvas, CustomizableLogicSymbolControl symbol, int nMaxNumOfStep)
        {
            // 使用可能なステップNo.をオーバーした。
            CustomizableLogicLogCreator logCreator = CustomizableLogicLogCreator._OutputText_StepNoMaxOver(nMaxNumOfStep.ToString());
            // This method takes no counter parameters. The entry is written without
            // CountErrorWarning, so error and warning totals are not changed by this call.
            logicForm.LogWriter(new CustomizableLogicLog(logCreator.Message, logCreator.LogTypes, logCreator.LogLevel, logCreator.Code, canvas, symbol));
        }
        #endregion

        #region // ステップNO. 既に使用済みのステップNO
        /// <summary>
        /// ステップNO. 既に使用済みのステップNO
        /// </summary>
        /// <param name="logicForm">フォームクラスのインスタンス</param>
        /// <param name="canvas">対象キャンパス</param>
        /// <param name="symbol">対象シンボル</param>
        public static void CheakSymbol_StepNoAlreadyUsed(CustomizableLogicForm logicForm, CustomizableLogicCanvasControl canvas, CustomizableLogicSymbolControl symbol)
        {
            // ステップNO. 既に使用済みのステップNO.
            int nStepNoUserAssign = (symbol as CustomizableLogicStepControl).StepNoUserAssign;
            // The symbol is treated as a step control, and its user-assigned step number is put
            // into the message. As with the limit check above, the entry is logged without
            // touching any counters.
            CustomizableLogicLogCreator logCreator = CustomizableLogicLogCreator._OutputText_StepNoAlreadyUsed(nStepNoUserAssign.ToString());
            logicForm.LogWriter(new CustomizableLogicLog(logCreator.Message, logCreator.LogTypes, logCreator.LogLevel, logCreator.Code, canvas, symbol));
        }
        #endregion
    }
}
