/*
 * Abstract base for symbols that carry a step number. It holds the assigned step, a user-assigned
 * step, a fixed flag and a priority, where -1 means unset, and renders the matching label into the
 * symbol bitmap through DrawStepNo. Setting StepNo or StepNoUserAssign, clearing the step, or a
 * change in check state all lead to LoadImage. The four values are written to XML only when
 * neither global copy-paste flag is set. Static helpers turn raw monitor words into display
 * strings and walk connections to collect monitor function codes from step symbols at the other
 * end.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;

namespace ALRIRIO
{
    /// <summary>
    /// 段番号を表す処理をまとめた抽象クラスです。
    /// </summary>
    public abstract class CustomizableLogicStepControl : CustomizableLogicMonitorControl
    {
        #region 定数

        /// <summary>
        /// 監視入力機能符号数
        /// </summary>
        public const int MONITOR_INPUT_FUNCCODE_NUM = 3;

        /// <summary>
        /// 監視出力機能符号数
        /// </summary>
        public const int MONITOR_OUTPUT_FUNCCODE_NUM = 2;

        /// <summary>
        /// XMLの段番号タグ
        /// </summary>
        protected const string XML_TAG_SETEP_NO = "StepNo";

        /// <summary>
        /// XMLの段番号指定タグ
        /// </summary>
        protected const string XML_TAG_SETEP_NO_FIXED = "StepNoFixed";

        /// <summary>
        /// XMLの任意段番号タグ
        /// </summary>
        protected const string XML_TAG_SETEP_NO_USER_ASSIGN = "StepNoUserAssign";

        /// <summary>
        /// XMLの優先度タグ
        /// </summary>
        protected const string XML_TAG_PRIORITY = "Priority";

        /// <summary>
        /// 未設定を表す値
        /// </summary>
        public const int INT_MINUS1 = -1;

        #endregion

        #region フィールド

        /// <summary>
        /// 任意段固定フラグ
        /// </summary>
        protected bool m_bStepNoFixed = false;

        /// <summary>
        /// 段番号
        /// </summary>
        protected int m_nStepNo = INT_MINUS1;

        /// <summary>
        /// 任意段番号
        /// </summary>
        protected int m_nStepNoUserAssign = INT_MINUS1;

        /// <summary>
        /// 優先度
        /// </summary>
        protected int m_nPriority = INT_MINUS1;

        #endregion

        #region プロパティ

        /// <summary>
        /// 段番号ラベルサイズを設定/取得します。
        /// </summary>
        protected abstract Size StepNoLabelSize { get; }

        /// <summary>
        /// 段番号を設定/取得します。
        /// </summary>
        public int StepNo
        {
            get { return m_nStepNo; }
            set
            {
                m_nStepNo = value;
                // Every StepNo assignment redraws the symbol, even when the value does not change.
                OnStepNoChanged();
            }
        }

        /// <summary>
        /// 任意段固定を設定/取得します。
        /// </summary>
        public bool StepNoFixed
        {
            get { return m_bStepNoFixed; }
            // Unlike StepNo, changing the fixed flag or the priority does not redraw. Call
            // UpdateStepNo afterwards to refresh the label.
            set { m_bStepNoFixed = value; }
        }

        /// <summary>
        /// 任意段番号を設定/取得します。
        /// </summary>
        public int StepNoUserAssign
        {
            get { return m_nStepNoUserAssign; }
            set
            {
                m_nStepNoUserAssign = value;
                OnStepNoChanged();
            }
        }

        /// <summary>
        /// 段番号決定のチェック状態を取得します。
        /// </summary>
        public bool IsStepNoDecided { get { return CheckCompleted && (m_nStepNo != INT_MINUS1); } }

        /// <summary>
        /// 優先度を設定/取得します。
        /// </summary>
        public int Priority
        {
            get { return m_nPriority; }
            set { m_nPriority = value; }
        }

        /// <summary>
        /// 段番号設定要否を取得します。
        /// </summary>
        public override bool IsSupportStepNoSetting { get { return true; } }

        /// <summary>
        /// 段番号ラベル表示位置を取得します。
        /// </summary>
        protected virtual Point StepNoLabelLocation { get { return Point.Empty; } }

        /// <summary>
        /// 段番号表示文字列を取得します。
        /// </summary>
        protected virtual string StepNoText
        {
            get
            {
                string strStepNoText = string.Empty;

                // チェック完了済みか判定
                if (CheckCompleted)
                {
                    // 段連結時
                    if (m_nStepNo != INT_MINUS1)
                    {
                        // A checked symbol with step -1 shows an empty label. Example: checked
                        // with step 12 shows the single-number format with 12.
                        strStepNoText = string.Format(CustomizableLogicResources.StepNo_Label_Format, m_nStepNo);
                    }
                }
                // 未チェック時
                else
                {
                    // 段番号指定時
                    if (m_bStepNoFixed)
                    {
                        // 任意段番号あり
                        if (m_nStepNoUserAssign != INT_MINUS1)
                        {
                            // An unchecked, fixed symbol shows its user step, for example 5. With
                            // no user step it shows nothing, even if a priority is set.
                            strStepNoText = string.Format(CustomizableLogicResources.StepNo_Label_Format, m_nStepNoUserAssign);
                        }
                    }
                    // 段番号指定なし時
                    else
                    {
                        // 優先度指定あり
                        if (m_nPriority != INT_MINUS1)
                        {
                            // An unfixed symbol shows its priority, for example 3, or an empty
                            // label when no priority is set.
                            strStepNoText = string.Format(CustomizableLogicResources.Priority_Label_Format, m_nPriority);
                        }
                    }
                }

                return strStepNoText;
            }
        }

        /// <summary>
        /// 段番号ラベルフォントマネージャを設定/取得します。
        /// </summary>
        protected virtual CustomizableLogicFontManager StepNoLabelFont { get { return null; } }

        #endregion

        #region メソッド

        /// <summary>
        /// 段番号情報をクリアします。
        /// </summary>
        public virtual void ClearStepNo()
        {
            m_nStepNo = INT_MINUS1;

            // Resetting the check state means IsStepNoDecided stays false until the next check
            // assigns a step again.
            CheckCompleted = false;

            OnStepNoChanged();
        }

        /// <summary>
        /// 優先度情報をクリアします。
        /// </summary>
        public virtual void ClearPriority()
        {
            // No redraw happens here, so a call to UpdateStepNo is needed for the label to change.
            m_nPriority = INT_MINUS1;
        }

        /// <summary>
        /// 段番号表示を更新します。
        /// </summary>
        public virtual void UpdateStepNo()
        {
            // The whole symbol image is rebuilt, because the step label is drawn into the same
            // bitmap as the symbol.
            LoadImage();
        }

        /// <summary>
        /// 段固定/優先度設定ダイアログを表示します。
        /// </summary>
        /// <param name="form">カスタマイズLogicフォーム</param>
        /// <param name="canvasControl">カスタマイズLogicキャンバスコントロール</param>
        public virtual void ShowProrityStepFixSettingDialog(CustomizableLogicForm form, CustomizableLogicCanvasControl canvasControl)
        {
            // 段固定/優先度設定ダイアログを生成
            using (CustomizableLogicStepPrioritySettingDialog dlg = new CustomizableLogicStepPrioritySettingDialog(this, form, canvasControl))
            {
                // 段固定/優先度設定ダイアログを表示
                dlg.ShowDialog();
            }
        }

        /// <summary>
        /// 機種ini参照で、機能符号を決定します。
        /// </summary>
        /// <param name="kisyuIni">機種ini参照</param>
        /// <returns>機能符号決定成否 true:成功 false:失敗</returns>
        public virtual bool AssignFunctionCode(CustomizableLogicKisyuIni kisyuIni)
        {
            // By default this reports failure, so derived symbols must override it to take part in
            // function code assignment.
            return false;
        }

        /// <summary>
        /// 入出力機能符号を機能符号に反映します。
        /// </summary>
        /// <returns>入出力機能符号反映成否 true:成功 false:失敗</returns>
        public virtual bool SetInOutFunctionCode()
        {
            return false;
        }

        /// <summary>
        /// 入力監視機能符号を取得します。
        /// </summary>
        /// <param name="monitorFunctionCode">監視機能符号</param>
        /// <returns>取得成否 true:成功 false:失敗</returns>
        public virtual bool GetInputMonitorFunctionCode(CustomizableLogicMonitorFunctionCode monitorFunctionCode)
        {
            // Defaults to false. A step symbol that does not override this adds no code to
            // GetConnectedMonitorFunctionCodeList.
            return false;
        }

        /// <summary>
        /// 出力監視機能符号を取得します。
        /// </summary>
        /// <param name="monitorFunctionCode">監視機能符号</param>
        /// <returns>取得成否 true:成功 false:失敗</returns>
        public virtual bool GetOutputMonitorFunctionCode(CustomizableLogicMonitorFunctionCode monitorFunctionCode)
        {
            return false;
        }

        /// <summary>
        /// 監視機能符号を収集して追加します。
        /// </summary>
        /// <param name="monitorFuncCodeMng">監視機能符号管理</param>
        /// <returns>結果 true:成功/false:失敗</returns>
        public override bool CollectMonitorFunctionCode(CustomizableLogicMonitorFunctionCodeManager monitorFuncCodeMng)
        {
            // The step-select code is added only after the base collection succeeds and the model
            // ini asks for step selection. Its value is m_nStepNo converted with the ini's format.
            bool bSuccess = base.CollectMonitorFunctionCode(monitorFuncCodeMng);

            // 機種iniと段参照要否
            if (bSuccess && (KisyuIni != null) && KisyuIni.MonitorFunctionCodeGroup.IsNeededStepSelect)
            {
                // 段参照機能符号
                monitorFuncCodeMng.StepSelectFunctionCode.FuncCode = KisyuIni.StepSelectFunctionCode.Code;
                monitorFuncCodeMng.StepSelectFunctionCode.Value = PrdAdaptor.ToUInt16(m_nStepNo, KisyuIni.StepSelectFunctionCode.Format);
            }

            return bSuccess;
        }

        #endregion

        #region 静的メソッド

        /// <summary>
        /// 入力監視値を取得します。
        /// </summary>
        /// <param name="nConnectIndex">接続情報インデックス</param>
        /// <param name="usWA00Value">WA00値</param>
        /// <param name="usWA00Format">WA00フォーマット値</param>
        /// <param name="usWA02Value">WA02値</param>
        /// <param name="usWA02Format">WA02フォーマット値</param>
        /// <param name="usWA03Value">WA03値</param>
        /// <param name="usWA03Format">WA03フォーマット値</param>
        /// <param name="bDigitalInversion">ディジタル値反転要否</param>
        /// <returns>入力監視値</returns>
        public static string GetInputMonitorValue(int nConnectIndex,
            ushort usWA00Value, ushort usWA00Format,
            ushort usWA02Value, ushort usWA02Format,
            ushort usWA03Value, ushort usWA03Format,
            bool bDigitalInversion)
        {
            string strInputValue = string.Empty;

            // WA00 is decoded by Format95Data, which gives the I/O type of each input and the
            // digital bits.
            Format95Data format95Data = new Format95Data(usWA00Value);

            // 入力タイプ判定
            switch (format95Data[nConnectIndex])
            {
                // ディジタル
                case Format95Data.IoType.Digital:
                    // A digital input gives "1" or "0" from its bit, inverted when
                    // bDigitalInversion is set.
                    strInputValue = ToDigitalInOutValue(format95Data.get_DigitalInput(nConnectIndex), bDigitalInversion);
                    break;
                // アナログ
                case Format95Data.IoType.Analog:
                    // Analog values exist only for input 0 (WA02) and input 1 (WA03). Any other
                    // index, or an I/O type not listed here, leaves the result empty.
                    switch (nConnectIndex)
                    {
                        case 0:
                            strInputValue = ToAnalogInOutValue(usWA02Value, usWA02Format);
                            break;
                        case 1:
                            strInputValue = ToAnalogInOutValue(usWA03Value, usWA03Format);
                            break;
                    }
                    break;
            }

            return strInputValue;
        }

        /// <summary>
        /// 出力監視値を取得します。
        /// </summary>
        /// <param name="nConnectIndex">接続情報インデックス</param>
        /// <param name="usWA00Value">WA00値</param>
        /// <param name="usWA00Format">WA00フォーマット値</param>
        /// <param name="usWA04Value">WA04値</param>
        /// <param name="usWA04Format">WA04フォーマット値</param>
        /// <returns>出力監視値</returns>
        public static string GetOutputMonitorValue(int nConnectIndex,
            ushort usWA00Value, ushort usWA00Format,
            ushort usWA04Value, ushort usWA04Format)
        {
            string strOutputValue = string.Empty;

            Format95Data format95Data = new Format95Data(usWA00Value);

            // 出力タイプ判定
            switch (format95Data.OutputType)
            {
                // ディジタル
                case Format95Data.IoType.Digital:
                    // A digital output is never inverted. An analog output shows WA04 scaled by
                    // its format word.
                    strOutputValue = ToDigitalInOutValue(format95Data.DigitalOutput, false);
                    break;
                // アナログ
                case Format95Data.IoType.Analog:
                    strOutputValue = ToAnalogInOutValue(usWA04Value, usWA04Format);
                    break;
            }

            return strOutputValue;
        }

        /// <summary>
        /// 接続されている監視機能符号のリストを取得します。
        /// </summary>
        /// <param name="form">カスタマイズLogicフォーム</param>
        /// <param name="symbol">カスタマイズLogicシンボルコントロール</param>
        /// <param name="eConnectType">接続情報種別</param>
        /// <param name="connectInfoList">接続情報リスト</param>
        /// <returns>監視機能符号リスト</returns>
        public static List<CustomizableLogicMonitorFunctionCode> GetConnectedMonitorFunctionCodeList(
            CustomizableLogicForm form,
            CustomizableLogicSymbolControl symbol,
            CustomizableLogicConnectInfo.Types eConnectType,
            ref List<CustomizableLogicConnectInfo> connectInfoList)
        {
            // list[i] and connectInfoList[i] are added together, so they always correspond. The
            // result is an empty list, not null, when nothing is found.
            List<CustomizableLogicMonitorFunctionCode> list = new List<CustomizableLogicMonitorFunctionCode>();

            // The caller's list is emptied first, so it holds only the connections that produced
            // codes on this call.
            connectInfoList.Clear();

            foreach (CustomizableLogicConnectInfo connectInfo in symbol.GetConnectInfoList(eConnectType))
            {
                CustomizableLogicSymbolControl inoutSymbol = null;

                // The flag passed in is true when walking output connectors. Any connection for
                // which the lookup reports a symbol in inoutSymbol is skipped entirely.
                CustomizableLogicSymbolConnectList symbolConnectList = connectInfo.GetReferenceConnectInfoList(
                    eConnectType == CustomizableLogicConnectInfo.Types.Out, form, ref inoutSymbol);

                // リレーシンボル経由ではない
                if ((symbolConnectList != null) && (inoutSymbol == null))
                {
                    foreach (CustomizableLogicSymbolConnect symbolConnect in symbolConnectList.SymbolConnectList)
                    {
                        CustomizableLogicMonitorFunctionCode monitorFunctionCode = new CustomizableLogicMonitorFunctionCode();

                        // 接続先シンボルから監視機能符号を取得
                        if (GetConnectedMonitorFunctionCode(symbolConnect.SymbolControl, eConnectType, monitorFunctionCode))
                        {
                            list.Add(monitorFunctionCode);

                            connectInfoList.Add(symbolConnect.ConnectInfo);
                        }
                    }
                }
            }

            return list;
        }

        #endregion

        #region プロテクテッドメソッド

        /// <summary>
        /// 入力監視値を取得します。
        /// </summary>
        /// <param name="nConnectIndex">接続情報インデックス</param>
        /// <param name="usWA00Value">WA00値</param>
        /// <param name="usWA02Value">WA02値</param>
        /// <param name="usWA03Value">WA03値</param>
        /// <param name="bDigitalInversion">ディジタル値反転要否</param>
        /// <returns>入力監視値</returns>
        protected string GetInputMonitorValue(int nConnectIndex, ushort usWA00Value, ushort usWA02Value, ushort usWA03Value, bool bDigitalInversion)
        {
            // Instance shortcut that takes the three format words from the model ini. KisyuIni
            // must be set, because it is dereferenced without a check.
            return GetInputMonitorValue(nConnectIndex, usWA00Value,
                KisyuIni.MonitorFunctionCodeGroup.WA00Format,
                usWA02Value, KisyuIni.MonitorFunctionCodeGroup.WA02Format,
                usWA03Value, KisyuIni.MonitorFunctionCodeGroup.WA03Format,
                bDigitalInversion);
        }

        /// <summary>
        /// 出力監視値を取得します。
        /// </summary>
        /// <param name="nConnectIndex">接続情報インデックス</param>
        /// <param name="usWA00Value">WA00値</param>
        /// <param name="usWA04Value">WA04値</param>
        /// <returns>出力監視値</returns>
        protected string GetOutputMonitorValue(int nConnectIndex, ushort usWA00Value, ushort usWA04Value)
        {
            // Same as the input version, but takes the WA00 and WA04 formats from the model ini.
            return GetOutputMonitorValue(nConnectIndex, usWA00Value,
                KisyuIni.MonitorFunctionCodeGroup.WA00Format,
                usWA04Value, KisyuIni.MonitorFunctionCodeGroup.WA04Format);
        }

        /// <summary>
        /// 段番号を描画します。
        /// </summary>
        /// <param name="bitmap">シンボルランプ用の画像</param>
        protected virtual void DrawStepNo(Bitmap bitmap)
        {
            using (Label lblStepNo = new Label())
            {
                lblStepNo.AutoSize = false;
                lblStepNo.AutoEllipsis = true;
                lblStepNo.BackColor = this.BackColor;
                // The label color shows the check state. The color set for checked steps is used
                // after a check completes, and the color set for unchecked steps before.
                lblStepNo.ForeColor = (CheckCompleted)
                    ? CustomizableLogicIni.LAYOUT.StepCheckedRGB
                    : CustomizableLogicIni.LAYOUT.StepUncheckedRGB;
                lblStepNo.TextAlign = ContentAlignment.MiddleCenter;
                lblStepNo.Location = StepNoLabelLocation;
                lblStepNo.Size = StepNoLabelSize;
                // A derived class that returns null keeps the label's default font.
                if (StepNoLabelFont != null)
                {
                    lblStepNo.Font = StepNoLabelFont.ChangeFont(lblStepNo.Font);
                }
                lblStepNo.Text = StepNoText;

                // The label renders at its own location and size inside the symbol bitmap.
                // AutoEllipsis shortens text that does not fit the size the derived class gives.
                lblStepNo.DrawToBitmap(bitmap, new Rectangle(lblStepNo.Location, lblStepNo.Size));
            }
        }

        #endregion

        #region CustomizableLogicSymbolControl オーバーライド

        /// <summary>
        /// XMLの要素に書き込みます。
        /// </summary>
        /// <param name="xmlWriter">XML出力ストリーム</param>
        protected override void WriteXmlElement(XmlWriter xmlWriter)
        {
            base.WriteXmlElement(xmlWriter);

            // （名称変更/削除/編集禁止は段番号固定を含める）
            if (!CustomizableLogicGlobal.TreeNodeCopyPaste && !CustomizableLogicGlobal.FbSymbolCopyPaste)
            {
                // 段番号
                xmlWriter.WriteElementString(XML_TAG_SETEP_NO, m_nStepNo.ToString());
            }
            // （名称変更/削除/編集禁止は段番号固定を含める）
            if (!CustomizableLogicGlobal.TreeNodeCopyPaste && !CustomizableLogicGlobal.FbSymbolCopyPaste)
            {
                // 任意段番号
                xmlWriter.WriteElementString(XML_TAG_SETEP_NO_USER_ASSIGN, m_nStepNoUserAssign.ToString());
            }
            // （名称変更/削除/編集禁止は段番号固定を含める）
            if (!CustomizableLogicGlobal.TreeNodeCopyPaste && !CustomizableLogicGlobal.FbSymbolCopyPaste)
            {
                // 任意段固定
                xmlWriter.WriteElementString(XML_TAG_SETEP_NO_FIXED, m_bStepNoFixed.ToString());
            }
            // （名称変更/削除/編集禁止は段番号固定を含める）
            if (!CustomizableLogicGlobal.TreeNodeCopyPaste && !CustomizableLogicGlobal.FbSymbolCopyPaste)
            {
                // 優先度
                xmlWriter.WriteElementString(XML_TAG_PRIORITY, m_nPriority.ToString());
            }
        }

        /// <summary>
        /// XMLの要素を読み込みます。
        /// </summary>
        /// <param name="xmlReader">XML入力ストリーム</param>
        protected override void ReadXmlElement(XmlReader xmlReader)
        {
            // 要素名の判定
            switch (xmlReader.Name)
            {
                case XML_TAG_SETEP_NO:  // 段番号
                    // Text that cannot be parsed falls back to -1 (unset), and the fixed flag
                    // falls back to false.
                    m_nStepNo = ConversionFunc.toInt(xmlReader.ReadElementString(), INT_MINUS1);
                    break;
                case XML_TAG_SETEP_NO_USER_ASSIGN:  // 任意段番号
                    m_nStepNoUserAssign = ConversionFunc.toInt(xmlReader.ReadElementString(), INT_MINUS1);
                    break;
                case XML_TAG_SETEP_NO_FIXED:    // 任意段固定
                    m_bStepNoFixed = ConversionFunc.toBool(xmlReader.ReadElementString(), false);
                    break;
                case XML_TAG_PRIORITY:          // 優先度
                    m_nPriority = ConversionFunc.toInt(xmlReader.ReadElementString(), INT_MINUS1);
                    break;
                default:                // その他
                    base.ReadXmlElement(xmlReader);
                    break;
            }
        }

        /// <summary>
        /// デバッグ用ツールチップテキストリストを取得します。
        /// </summary>
        /// <returns>デバッグ用ツールチップテキストリスト</returns>
        protected override List<string> GetDebugToolTipTextList()
        {
            List<string> list = base.GetDebugToolTipTextList();

            list.Add("<CustomizableLogicStepControl>");
            list.Add(string.Format("nStepNo: {0}", m_nStepNo));
            list.Add(string.Format("StepNoFixed: {0}", m_bStepNoFixed));
            list.Add(string.Format("StepNoUserAssign: {0}", m_nStepNoUserAssign));
            list.Add(string.Format("Priority: {0}", m_nPriority));

            return list;
        }

        #endregion

        #region プロテクテッドメソッド

        /// <summary>
        /// 段番号変更時の処理を行います。
        /// </summary>
        protected virtual void OnStepNoChanged()
        {
            // 段番号を更新
            LoadImage();
        }

        #endregion

        #region CustomizableLogicMonitorControl オーバーライド

        /// <summary>
        /// チェック状態変更時の処理を行います。
        /// </summary>
        protected override void OnCheckCompletedChanged()
        {
            // 段番号表示色を更新
            LoadImage();
        }

        #endregion

        #region プライベートメソッド

        /// <summary>
        /// 値を文字列に変換します。（ディジタル）
        /// </summary>
        /// <param name="bValue">ディジタル値(DW0)</param>
        /// <param name="bInverse">ディジタル値(DW0)の反転指示</param>
        /// <returns>ディジタル値(DW0)</returns>
        private static string ToDigitalInOutValue(bool bValue, bool bInverse)
        {
            // The inversion is applied before formatting. Example: true with bInverse set gives
            // "0".
            return ((bInverse) ? (!bValue) : (bValue)) ? "1" : "0";
        }

        /// <summary>
        /// 値を文字列に変換します。（アナログ）
        /// </summary>
        /// <param name="usValue">アナログ値</param>
        /// <param name="usFormat">1bit目～2bit目：DW値に対する小数点の位置,3bit目：符号有無,4～15bit目：分解能</param>
        /// <returns>アナログ値</returns>
        private static string ToAnalogInOutValue(ushort usValue, ushort usFormat)
        {
            // The raw value is scaled by the format word. Converting the double to text uses the
            // current culture's number format.
            return PrdAdaptor.ToDouble(usValue, usFormat).ToString();
        }

        /// <summary>
        /// 接続されている監視機能符号を取得します。
        /// </summary>
        /// <param name="connectedSymbol">接続情報</param>
        /// <param name="eConnectType">接続情報種別</param>
        /// <param name="monitorFunctionCode">監視機能符号</param>
        /// <returns>取得成否 true:成功 false:失敗</returns>
        private static bool GetConnectedMonitorFunctionCode(CustomizableLogicSymbolControl connectedSymbol, CustomizableLogicConnectInfo.Types eConnectType, CustomizableLogicMonitorFunctionCode monitorFunctionCode)
        {
            bool bResult = false;

            CustomizableLogicStepControl stepSymbol = connectedSymbol as CustomizableLogicStepControl;

            // A connected symbol that is not a step symbol gives false, so it is left out of the
            // list.
            if (stepSymbol != null)
            {
                switch (eConnectType)
                {
                    case CustomizableLogicConnectInfo.Types.In:
                        // An In connector leads back to the other symbol's output, so that
                        // symbol's output codes are asked for. An Out connector asks for input
                        // codes.
                        bResult = stepSymbol.GetOutputMonitorFunctionCode(monitorFunctionCode);
                        break;
                    case CustomizableLogicConnectInfo.Types.Out:
                        bResult = stepSymbol.GetInputMonitorFunctionCode(monitorFunctionCode);
                        break;
                }
            }

            return bResult;
        }

        #endregion
    }
}
