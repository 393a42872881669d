/*
 * Serves as the shared base for monitor symbols on the logic diagram. It keeps a monitor flag and
 * a trace flag, a list of write function codes and a list of monitor function codes. The two flags
 * decide which connector line image is drawn, and setting either one refreshes that image. During
 * monitoring, CollectMonitorFunctionCode registers this symbol's enabled monitor codes with a
 * manager. Afterwards, GetMonitorFuncList pulls the read values back out in list order for a
 * subclass's DisplayMonitorValue. Both flags and both lists are saved to and restored from XML,
 * except during copy and paste.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;

namespace ALRIRIO
{
    /// <summary>
    /// モニタ記号のベースクラス
    /// </summary>
    public abstract class CustomizableLogicMonitorControl : CustomizableLogicSymbolControl
    {
        /// <summary>
        /// なんらかの書き込み機能コードのXMLタグ
        /// </summary>
        protected const string XML_TAG_FUNCTION_CODE = "FunctionCode";
        /// <summary>
        /// モニタ選択フラグのXMLタグ
        /// </summary>
        protected const string XML_TAG_MONITOR = "Monitor";
        /// <summary>
        /// トレース選択フラグのXMLタグ
        /// </summary>
        protected const string XML_TAG_TRACE = "Trace";

        /// <summary>
        /// 出力用 機能コードリスト
        /// </summary>
        protected CustomizableLogicSymbolWriteFunctionCodeList m_writeFuncCodeList = new CustomizableLogicSymbolWriteFunctionCodeList();

        /// <summary>
        /// モニタ用 機能コードリスト
        /// </summary>
        protected CustomizableLogicSymbolMonitorFunctionCodeList m_monitorFuncCodeList = new CustomizableLogicSymbolMonitorFunctionCodeList();

        /// <summary>
        /// モニタ選択されているか
        /// </summary>
        protected bool m_bMonitor = false;

        /// <summary>
        /// トレース選択されているか
        /// </summary>
        protected bool m_bTrace = false;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        protected CustomizableLogicMonitorControl()
        {
        }

        /// <summary>
        /// モニタリング中？
        /// </summary>
        public bool Monitor
        {
            // The setter always calls UpdateConnectorImage, even if the value did not change, so
            // GetLineConnectorImage is redrawn from the new flag.
            get { return m_bMonitor; }
            set
            {
                m_bMonitor = value;
                UpdateConnectorImage();
            }
        }

        /// <summary>
        /// トレース中？
        /// </summary>
        public bool Trace
        {
            // Mirrors Monitor: storing the flag is always followed by a connector image update.
            get { return m_bTrace; }
            set
            {
                m_bTrace = value;
                UpdateConnectorImage();
            }
        }

        /// <summary>
        /// "ユーザチェック" or "F4" 押下中、のオブジェクト選択が成立するオブジェクトか
        /// </summary>
        public override bool IsSupportMonitorSelect
        {
            // Every subclass reports true unless it overrides this property.
            get { return true; }
        }

        /// <summary>
        /// モニタ選択中か
        /// </summary>
        public override bool IsMonitorSelected
        {
            // Reads the same field as the Monitor property, so both always agree.
            get { return m_bMonitor; }
        }

        /// <summary>
        /// トレース選択中か
        /// </summary>
        public override bool IsTraceSelected
        {
            // Reads the same field as the Trace property.
            get { return m_bTrace; }
        }

        /// <summary>
        /// インバータから取得したモニタリング情報を表示する
        /// </summary>
        /// <param name="monitorFuncCodeMng">取得したモニタリング情報</param>
        public abstract void DisplayMonitorValue(CustomizableLogicMonitorFunctionCodeManager monitorFuncCodeMng);

        /// <summary>
        /// モニタリング対象の機能コードを登録する
        /// </summary>
        /// <param name="monitorFuncCodeMng">機能コード管理クラス</param>
        /// <returns>成功/失敗フラグ</returns>
        public virtual bool CollectMonitorFunctionCode(CustomizableLogicMonitorFunctionCodeManager monitorFuncCodeMng)
        {
            // Only entries with IsEnabled set are registered, by Code alone; disabled slots are
            // skipped, so a symbol with no enabled codes adds nothing.
            foreach (CustomizableLogicSymbolMonitorFunctionCode funcCode in m_monitorFuncCodeList)
            {
                if (funcCode.IsEnabled == true)
                {
                    monitorFuncCodeMng.Regist(funcCode.Code);
                }
            }
            // This base version never reports failure.
            return true;
        }

        /// <summary>
        /// The rtmWaveInfo argument is ignored here, so only subclasses that override this method
        /// add trace targets.
        /// </summary>
        public virtual bool CollectTraceFunctionCode(CstmzRtmWaveInfo rtmWaveInfo)
        {
            // デフォルトはトレース対象として登録しない
            return false;
        }

        /// <summary>
        /// イメージの解放
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // The image is cleared through the overridden SetImage before the base class disposes.
            SetImage(null);
            base.Dispose(disposing);
        }

        /// <summary>
        /// 現在のステータスに合わせた線コネクタのイメージを取得する
        /// </summary>
        /// <param name="connectInfo">接続情報</param>
        /// <returns>線コネクタのイメージ</returns>
        public override Image GetLineConnectorImage(CustomizableLogicConnectInfo connectInfo)
        {
            // 接続ラインは、状態に関係なく常に表示更新する
            Image retImage = base.GetLineConnectorImage(connectInfo);
            // Monitor selection takes priority over trace. If both flags are set, the trace image
            // is never chosen, and if neither is set, the base image from above is returned.
            if (m_bMonitor == true)
            {
                // モニタ選択している場合
                if (CustomizableLogicForm != null && CustomizableLogicForm.IsMonitoring == true)
                {
                    // Used only while the form exists and reports IsMonitoring;
                    // IsNormalOpenConnector picks the variant of the image for this connection.
                    retImage = CustomizableLogicGlobal.GetLineConnectorImage(CustomizableLogicDef.ConnectorImages.Monitoring, IsNormalOpenConnector(connectInfo));
                }
                else
                {
                    // Reached when the symbol is monitor-selected but the form is missing or is
                    // not currently monitoring.
                    retImage = CustomizableLogicGlobal.GetLineConnectorImage(CustomizableLogicDef.ConnectorImages.MonitorSelect, IsNormalOpenConnector(connectInfo));
                }
            }
            else if (m_bTrace == true)
            {
                // トレース選択している場合
                retImage = CustomizableLogicGlobal.GetLineConnectorImage(CustomizableLogicDef.ConnectorImages.TraceSelect, IsNormalOpenConnector(connectInfo));
            }
            // For example, with m_bMonitor false and m_bTrace true, this returns the TraceSelect
            // image whatever the monitoring state.
            return retImage;
        }

        /// <summary>
        /// 機能コードを設定する
        /// </summary>
        /// <param name="nIndex">配列インデックス</param>
        /// <param name="strFuncCode">機能コード</param>
        /// <param name="dValue">設定値</param>
        /// <param name="usFormat">書き込みフォーマット</param>
        /// <param name="nStepNo">ステップ番号</param>
        protected void SetWriteFunctionCode(int nIndex, string strFuncCode, double dValue, ushort usFormat, int nStepNo)
        {
            // Without a form or inverter info the call does nothing, and the write entry keeps its
            // previous code and value.
            if (CustomizableLogicForm != null && InverterInfo != null)
            {
                // nIndex must be a valid slot in m_writeFuncCodeList; this method only overwrites
                // an existing entry.
                CustomizableLogicSymbolWriteFunctionCode funcCode = m_writeFuncCodeList[nIndex];
                funcCode.Code = strFuncCode;
                // The double is converted to a 16-bit value using the inverter model's loader code
                // and usFormat, so the stored Value is already in the form that gets written to
                // the inverter.
                funcCode.Value = PrdAdaptor.ToUInt16((int)InverterInfo.Kisyu.GetLoaderKisyuCode(), dValue, usFormat);

                // The log line pairs the symbol path and step number with both the original double
                // and the converted value.
                string infoMsg = string.Format(CustomizableLogicResources.FunctionCode_SymbolAndInfo_Format,
                    SymbolPath, nStepNo,
                    CustomizableLogicFunc.GetFunctionCodeLogMessage(funcCode.Code, usFormat, dValue, funcCode.Value));
                // Logged at Debug level.
                CustomizableLogicForm.LogWriter(infoMsg, CustomizableLogicLog.LogTypes.Debug, 1);
            }
        }

        /// <summary>
        /// 機能コードを設定する
        /// </summary>
        /// <param name="nIndex">配列インデックス</param>
        /// <param name="strFuncCode">機能コード</param>
        protected void SetMonitorFunctionCode(int nIndex, string strFuncCode)
        {
            // Unlike the write version, this has no form check and sets only Code; the IsEnabled
            // state of the entry is not touched here.
            CustomizableLogicSymbolMonitorFunctionCode funcCode = m_monitorFuncCodeList[nIndex];
            // nIndex must address an existing entry of m_monitorFuncCodeList.
            funcCode.Code = strFuncCode;
        }

        /// <summary>
        /// 機能コードのログ出力を行う(モニタリング出力用)
        /// </summary>
        /// <param name="funcCode">機能コード</param>
        /// <param name="usFormat">機能コードの形式</param>
        /// <param name="nStepNo">ステップ番号</param>
        protected void LoggingMonitorFunctionCode(PrdParaFuncCode funcCode, ushort usFormat, int nStepNo)
        {
            // Nothing is logged if the function code is null or the form is missing.
            if (funcCode != null && CustomizableLogicForm != null)
            {
                // The raw Value read back is converted to a double with the same usFormat, so the
                // log shows both the converted number and the raw value.
                string infoMsg = string.Format(CustomizableLogicResources.FunctionCode_SymbolAndInfo_Format,
                    SymbolPath, nStepNo,
                    CustomizableLogicFunc.GetFunctionCodeLogMessage(funcCode.FuncCode, usFormat, PrdAdaptor.ToDouble(funcCode.Value, usFormat), funcCode.Value));
                CustomizableLogicForm.LogWriter(infoMsg, CustomizableLogicLog.LogTypes.Debug, 1);
            }
        }

        /// <summary>
        /// インバータに設定されているステップ番号のモニタ機能コード(一般機能)を取得する
        /// </summary>
        /// <param name="nStepNo">ステップ番号</param>
        /// <returns>モニタリング機能コード</returns>
        protected CustomizableLogicMonitorFunctionCode GetMonitorFunctionCode(int nStepNo)
        {
            // The result stays null when KisyuIni is missing, so callers must check it before use.
            CustomizableLogicMonitorFunctionCode monitorFuncCode = null;
            if (KisyuIni != null)
            {
                // The lookup is done by step number in the monitor function code group.
                monitorFuncCode = KisyuIni.MonitorFunctionCodeGroup.GetFunctionCode(nStepNo);
            }
            return monitorFuncCode;
        }

        /// <summary>
        /// モニタリング機能コード管理クラスから、このシンボルのモニタリング機能コードを全て取得する
        /// </summary>
        /// <param name="monitorFuncCodeMng">機能コード管理クラス</param>
        /// <returns>モニタリング機能コードリスト</returns>
        protected PrdParaMonFuncList GetMonitorFuncList(CustomizableLogicMonitorFunctionCodeManager monitorFuncCodeMng)
        {
            // The result stays aligned by position with m_monitorFuncCodeList, so index i in the
            // result belongs to entry i.
            PrdParaMonFuncList funcList = new PrdParaMonFuncList();
            foreach (CustomizableLogicSymbolMonitorFunctionCode funcCode in m_monitorFuncCodeList)
            {
                if (funcCode.IsEnabled == true)
                {
                    // Each enabled entry is looked up in the manager by its code string.
                    PrdParaFuncCode monFuncCode = monitorFuncCodeMng.GetFuncCode(funcCode.Code);
                    if (monFuncCode != null)
                    {
                        funcList.Add(monFuncCode);
                    }
                    else
                    {
                        // If any enabled code has no value in the manager, the whole result is
                        // null, not a partial list. For example, with [A enabled, B disabled, C
                        // enabled], the result is [A value, null, C value], but it becomes null if
                        // C is missing.
                        return null;
                    }
                }
                else
                {
                    // A disabled slot gets a null placeholder so later indices keep their
                    // positions.
                    funcList.Add(null);
                }
            }
            // With an empty code list, this returns an empty list rather than null.
            return funcList;
        }

        protected override void SetImage(Image newImage)
        {
            // Routes every image change, including the clearing in Dispose, through
            // ControlFunc.SwapImage.
            CommonParts.ControlFunc.SwapImage(this, newImage);
        }

        /// <summary>
        /// XMLの書き込みを行う
        /// </summary>
        /// <param name="xmlWriter">Xml書き込みクラス</param>
        protected override void WriteXmlElement(XmlWriter xmlWriter)
        {
            // The base elements are written first, and the elements of this class follow in the
            // order Monitor, Trace, write codes, monitor codes.
            base.WriteXmlElement(xmlWriter);

            // During tree-node or FB-symbol copy and paste, none of the four elements below are
            // written, so a pasted symbol keeps the false flags and fresh lists it was created
            // with.
            if (!CustomizableLogicGlobal.TreeNodeCopyPaste && !CustomizableLogicGlobal.FbSymbolCopyPaste)
            {
                xmlWriter.WriteElementString(XML_TAG_MONITOR, m_bMonitor.ToString());
            }
            if (!CustomizableLogicGlobal.TreeNodeCopyPaste && !CustomizableLogicGlobal.FbSymbolCopyPaste)
            {
                xmlWriter.WriteElementString(XML_TAG_TRACE, m_bTrace.ToString());
            }

            if (!CustomizableLogicGlobal.TreeNodeCopyPaste && !CustomizableLogicGlobal.FbSymbolCopyPaste)
            {
                // Each list serializes itself into the same writer.
                m_writeFuncCodeList.WriteXml(xmlWriter);
            }

            if (!CustomizableLogicGlobal.TreeNodeCopyPaste && !CustomizableLogicGlobal.FbSymbolCopyPaste)
            {
                m_monitorFuncCodeList.WriteXml(xmlWriter);
            }
        }

        /// <summary>
        /// XMLの読み込みを行う
        /// </summary>
        /// <param name="xmlReader">XML読み込みクラス</param>
        protected override void ReadXmlElement(XmlReader xmlReader)
        {
            // Elements are dispatched by name, so the order in which they appear in the XML does
            // not matter to this switch.
            switch (xmlReader.Name)
            {
                case XML_TAG_MONITOR:
                    // The element text is converted with false passed as the fallback.
                    m_bMonitor = ConversionFunc.toBool(xmlReader.ReadElementString(), false);
                    break;

                case XML_TAG_TRACE:
                    m_bTrace = ConversionFunc.toBool(xmlReader.ReadElementString(), false);
                    break;

                case "WriteFunctionCodes":
                    // The list reads its own element from the reader.
                    m_writeFuncCodeList.ReadXml(xmlReader);
                    break;

                case "MonitorFunctionCodes":
                    // The list reads its own element from the reader.
                    m_monitorFuncCodeList.ReadXml(xmlReader);
                    break;

                default:
                    // Any other name goes to the base class, so elements of parent classes still
                    // load.
                    base.ReadXmlElement(xmlReader);
                    break;
            }
        }

        /// <summary>
        /// デバッグ情報リストを取得
        /// </summary>
        /// <returns></returns>
        protected override List<string> GetDebugToolTipTextList()
        {
            // The tooltip lines of this class are appended after the base class's lines.
            List<string> stocker = base.GetDebugToolTipTextList();

            stocker.Add( "<CustomizableLogicMonitorControl>" );
            // Only enabled entries are listed, under their real index, so gaps reveal disabled
            // slots; for example, if only slot 2 is enabled, the single line is
            // WriteFunctionCode[2].
            for (int i = 0; i < m_writeFuncCodeList.Count; i++)
            {
                if( m_writeFuncCodeList[i].IsEnabled == true )
                {
                    stocker.Add(string.Format("WriteFunctionCode[{0}]: {1}", i, m_writeFuncCodeList[i].ToString() ) );
                }
            }
            // Monitor codes are listed the same way after the write codes.
            for (int i = 0; i < m_monitorFuncCodeList.Count; i++)
            {
                if (m_monitorFuncCodeList[i].IsEnabled == true)
                {
                    stocker.Add(string.Format("MonitorFunctionCode[{0}]: {1}", i, m_monitorFuncCodeList[i].ToString()));
                }
            }

            return stocker;
        }

        /// <summary>
        /// 削除直前時の処理
        /// </summary>
        public override void OnBeforeDelete()
        {
            // The symbol is released as both a monitor and a trace target before the base class
            // deletes it; without a form, only the base step runs.
            if (CustomizableLogicForm != null)
            {
                CustomizableLogicForm.ReleaseMonitorTarget(this);
                CustomizableLogicForm.ReleaseTraceTarget(this);
            }
            base.OnBeforeDelete();
        }

    }
}
