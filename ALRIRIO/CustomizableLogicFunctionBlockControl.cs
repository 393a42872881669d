/*
 * Draws a function block symbol for the logic canvas and keeps a private copy of the block's info
 * (name, input and output counts, master GUID) in step with a referenced tree node.
 * SetFunctionBlockNode is the one place the node reference changes: it moves the info-change
 * subscription, copies the node's info and calls Initialize, which resizes the symbol, extends the
 * connector lists and redraws the bitmap. On save the control writes a relative path, and on load
 * it uses that path to find the node again. CreateClone captures the node's layout XML into
 * m_source so that OnAfterPaste can build a new tree node from it. For monitoring, it takes
 * function codes from symbols wired inside the block to its inner output controls, then draws the
 * read values beside each output stub.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Xml;

namespace ALRIRIO
{
    /// <summary>
    /// ファンクションブロックのユーザインターフェースを提供するクラスです。
    /// </summary>
    public class CustomizableLogicFunctionBlockControl : CustomizableLogicStepControl, ICustomizableLogicFunctionBlock
    {
        #region サブクラス

        /// <summary>
        /// ファンクションブロック用シンボルのコピー/ペースト処理を排他制御するクラスです。
        /// </summary>
        public class CopyPasteMode : IDisposable
        {
            /// <summary>
            /// Sets the global flag that the base class WriteXmlElement checks, so step number,
            /// user step, fixed flag and priority are left out of any XML written while an instance
            /// is alive. Dispose sets the flag back to false. The flag is a plain bool and not a
            /// count, so when two instances overlap, the first Dispose clears it for both.
            /// </summary>
            public CopyPasteMode()
            {
                CustomizableLogicGlobal.FbSymbolCopyPaste = true;
            }

            public void Dispose()
            {
                CustomizableLogicGlobal.FbSymbolCopyPaste = false;
            }
        }

        #endregion

        #region 定数

        /// <summary>
        /// 内部種別
        /// </summary>
        public const string INNER_TYPE = "FunctionBlock";

        /// <summary>
        /// XMLのノードの相対パスタグ
        /// </summary>
        private const string XML_TAG_NODE_RELATIVE_PATH = "RelativePath";

        /// <summary>
        /// 監視入力WA00項目のインデックス
        /// </summary>
        private const int INDEX_MONITOR_WA00 = 0;

        /// <summary>
        /// 監視出力WA04項目のインデックス
        /// </summary>
        private const int INDEX_MONITOR_WA04 = 1;

        #endregion

        #region フィールド

        /// <summary>
        /// ファンクションブロック情報
        /// </summary>
        private CustomizableLogicFunctionBlockInfo m_fbInfo = new CustomizableLogicFunctionBlockInfo(false);

        /// <summary>
        /// ファンクションブロックのノード
        /// </summary>
        private CustomizableLogicFunctionBlockNode m_tvnFunctionBlock = null;

        /// <summary>
        /// XMLソース
        /// </summary>
        private StringBuilder m_source = null;

        /// <summary>
        /// マスタFBノードの相対パス
        /// </summary>
        private string m_strMasterFbRelativePath = string.Empty;

        #endregion

        #region プロパティ

        /// <summary>
        /// ファンクションブロックのノードを取得します。
        /// </summary>
        public CustomizableLogicFunctionBlockNode FunctionBlockNode
        {
            get
            {
                return m_tvnFunctionBlock;
            }

            set
            {
                // Goes through SetFunctionBlockNode instead of assigning the field, so the event
                // subscription, the info copy and the redraw all follow the new node.
                SetFunctionBlockNode(value);
            }
        }

        /// <summary>
        /// ファンクションブロックのタブページを取得します。
        /// </summary>
        public CustomizableLogicFunctionBlockTabPage FunctionBlockTabPage
        {
            get
            {
                if (m_tvnFunctionBlock == null)
                {
                    return null;
                }

                // The as cast also gives null when the node's tab page is some other tab page
                // type. Callers such as GetFunctionBlockInOutControl and GetStepNoText treat that
                // the same as having no node.
                return m_tvnFunctionBlock.CustomizableLogicTabPage as CustomizableLogicFunctionBlockTabPage;
            }
        }

        /// <summary>
        /// ファンクションブロック名を取得します。
        /// </summary>
        public string FunctionBlockName
        {
            get { return m_fbInfo.Name; }
            set { m_fbInfo.Name = value; }
        }

        /// <summary>
        /// ファンクションブロックの入力数を取得します。
        /// </summary>
        public int FunctionBlockInCount
        {
            // Setting the counts only changes m_fbInfo. The connector lists, size and image change
            // only on the next Initialize, for example one started by SetFunctionBlockNode or by
            // the node's info-change event.
            get { return m_fbInfo.InCount; }
            set { m_fbInfo.InCount = value; }
        }

        /// <summary>
        /// ファンクションブロックの出力数を取得します。
        /// </summary>
        public int FunctionBlockOutCount
        {
            get { return m_fbInfo.OutCount; }
            set { m_fbInfo.OutCount = value; }
        }

        /// <summary>
        /// ファンクションブロックの説明を取得します。
        /// </summary>
        public string FunctionBlockExplanation
        {
            get { return m_fbInfo.Explanation; }
            set { m_fbInfo.Explanation = value; }
        }

        /// <summary>
        /// プロパティ対応要否を取得します。
        /// </summary>
        public override bool IsSupportProperty { get { return true; } }

        /// <summary>
        /// シンボル名を取得します。
        /// </summary>
        public override string SymbolName
        {
            get
            {
                if (m_fbInfo == null)
                {
                    return string.Empty;
                }

                return m_fbInfo.Name;
            }
        }

        /// <summary>
        /// 内部種別を取得します。
        /// </summary>
        protected override string InnerType { get { return INNER_TYPE; } }

        /// <summary>
        /// 段番号ラベルサイズを設定/取得します。
        /// </summary>
        protected override Size StepNoLabelSize { get { return CustomizableLogicDef.FUNCTION_BLOCK_SYMBOL_STEP_NO_SIZE; } }

        /// <summary>
        /// 段番号表示文字列を取得します。
        /// </summary>
        protected override string StepNoText
        {
            get
            {
                string strStepNoText = string.Empty;

                // チェック完了済みか判定
                if (CheckCompleted)
                {
                    // Once checked, the label shows the step range assigned inside the block's own
                    // tab page, not the single m_nStepNo the base class would show.
                    strStepNoText = GetStepNoText();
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
                            // A fixed user step is shown with the range format, using the asterisk
                            // resource as the upper bound. This differs from the base class, which
                            // uses the single-number format here.
                            strStepNoText = string.Format(CustomizableLogicResources.StepNoRange_Label_Format, m_nStepNoUserAssign, CustomizableLogicResources.Blank_Asterisk);
                        }
                    }
                    // 段番号指定なし時
                    else
                    {
                        // 優先度指定あり
                        if (m_nPriority != INT_MINUS1)
                        {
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
        protected override CustomizableLogicFontManager StepNoLabelFont { get { return CustomizableLogicIni.LAYOUT.GetFbStepNoFont(); } }

        /// <summary>
        /// 100倍高さを取得します。
        /// </summary>
        private int Height100
        {
            get
            {
                int nHeight = 0;

                // The row count is the larger of the input and output counts, but never less than
                // 2. Example: 3 inputs and 1 output give 3 rows, so 20 + 20*2 = 60, plus 20 for a
                // total of 80. The minimum total is 60.
                int nLineMax = Math.Max(Math.Max(m_fbInfo.InCount, m_fbInfo.OutCount), 2);

                nHeight = 20 + (20 * (nLineMax - 1));

                nHeight += 20;

                return nHeight;
            }
        }

        /// <summary>
        /// ファンクションブロックの高さを取得します。
        /// </summary>
        private int BoxHeight
        {
            get
            {
                // Height of the drawn body rectangle, which starts at y=20. Example: a Height100
                // of 80 gives 58, so the body spans y 20 to 78 inside the 80-pixel bitmap.
                return Height100 - 20 - 1 - 1;
            }
        }

        /// <summary>
        /// ファンクションブロック名の高さを取得します。
        /// </summary>
        private int NameHeight
        {
            get
            {
                // Height of the name label, which starts at y=28. Example: a Height100 of 80 gives
                // 44, so the label ends at y=72.
                return Height100 - 16 - 20;
            }
        }

        /// <summary>
        /// ノードの相対パスを取得します。
        /// </summary>
        private string NodeRelativePath
        {
            get
            {
                if (m_tvnFunctionBlock == null)
                {
                    return string.Empty;
                }

                return m_tvnFunctionBlock.RelativePath;
            }
        }

        /// <summary>
        /// 相対パスを取得します。
        /// </summary>
        private string RelativePath
        {
            get
            {
                // A master FB path set by ChangeMasterFbRelativePath takes priority. With none
                // set, the node's own path is used, and with no node the result is empty.
                // WriteXmlElement saves this value.
                if (string.IsNullOrEmpty(m_strMasterFbRelativePath))
                {
                    return NodeRelativePath;
                }

                return m_strMasterFbRelativePath;
            }
        }

        #endregion

        #region コンストラクタ/デストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="fbInfo">ファンクションブロック情報</param>
        public CustomizableLogicFunctionBlockControl(CustomizableLogicFunctionBlockInfo fbInfo)
        {
            // The info object is created where the field is declared and filled from fbInfo by
            // CopyFrom. The caller's fbInfo reference is not kept.
            m_fbInfo.CopyFrom(fbInfo);
        }

        #endregion

        #region メソッド

        /// <summary>
        /// ファンクションブロックのインアウトコントロールを取得します。
        /// </summary>
        /// <param name="eConnectType">接続情報種別</param>
        /// <param name="nConnectIndex">接続情報インデックス</param>
        /// <returns>インアウトコントロール</returns>
        public CustomizableLogicInOutControl GetFunctionBlockInOutControl(CustomizableLogicConnectInfo.Types eConnectType, int nConnectIndex)
        {
            // FBタブページ登録済み
            if (FunctionBlockTabPage != null)
            {
                // ファンクションブロックのインアウトコントロール辞書
                Dictionary<int, CustomizableLogicInOutControl> dicFbInOutControl = null;

                // Only In and Out connectors map to an inner in/out dictionary. Any other type
                // returns null at once.
                switch (eConnectType)
                {
                    // 入力
                    case CustomizableLogicConnectInfo.Types.In:
                        dicFbInOutControl = FunctionBlockTabPage.GetFunctionBlockInOutControlDictionary(CustomizableLogicDef.InOutTypes.In);
                        break;
                    // 出力
                    case CustomizableLogicConnectInfo.Types.Out:
                        dicFbInOutControl = FunctionBlockTabPage.GetFunctionBlockInOutControlDictionary(CustomizableLogicDef.InOutTypes.Out);
                        break;
                    // その以外
                    default:
                        return null;
                }

                // 指定のファンクションブロックのインアウトが存在
                int nIndex = nConnectIndex + 1;
                if ((dicFbInOutControl != null) && dicFbInOutControl.ContainsKey(nIndex))
                {
                    // 指定のファンクションブロックのインアウトを返す
                    return dicFbInOutControl[nIndex];
                }
            }

            return null;
        }

        /// <summary>
        /// マスタFBノード参照情報を参照するよう更新します。
        /// </summary>
        public void UpdateMasterFbNodeReference()
        {
            // マスタFBタブ登録済み
            if ((TabPage != null) && (TabPage.ParentTabControl != null))
            {
                // Looks the master template node up by the block's master GUID. If the lookup
                // returns null, the control is detached from its current node and keeps its last
                // copied info, without a redraw.
                SetFunctionBlockNode(TabPage.ParentTabControl.FindMasterFbTemplateNode(m_fbInfo.MasterGuid));
            }
        }

        /// <summary>
        /// マスタFBノードの相対パスを変更します。
        /// </summary>
        /// <param name="tvnMasterFbReference">マスタFBノード参照</param>
        public void ChangeMasterFbRelativePath(CustomizableLogicMasterFbNode tvnMasterFbReference)
        {
            // Stores the relative path of the child node whose GUID matches this block. When no
            // child matches, the stored path is cleared, so RelativePath falls back to the
            // control's own node path.
            CustomizableLogicMasterFbNode tvnRefMasterFb = tvnMasterFbReference.FindChildNode(m_fbInfo.MasterGuid);
            if (tvnRefMasterFb != null)
            {
                m_strMasterFbRelativePath = tvnRefMasterFb.RelativePath;
            }
            else
            {
                m_strMasterFbRelativePath = string.Empty;
            }
        }

        /// <summary>
        /// 使用先のマスタFBノードを取得します。
        /// </summary>
        /// <returns>使用先のマスタFBノード</returns>
        public CustomizableLogicMasterFbNode GetUsedMasterFbNode()
        {
            // Returns null when the control is on no tab page, or when the tab page's tree node is
            // not a master FB node.
            CustomizableLogicMasterFbNode tvnUsed = null;

            // 表示タブページ登録済み
            if (TabPage != null)
            {
                // 表示タブページのカスタマイズLogicツリーノードを取得
                tvnUsed = TabPage.CustomizableLogicTreeNode as CustomizableLogicMasterFbNode;
            }

            return tvnUsed;
        }

        #endregion

        #region ユーザインターフェース更新処理

        /// <summary>
        /// シンボルを初期化します。
        /// </summary>
        public override void Initialize()
        {
            // The logical size at scale 100 is 120 wide by Height100 tall, for example 120x80 for
            // three rows. It is then converted to the current display scale.
            Draggable.Scale100Width = 120;
            Draggable.Scale100Height = Height100;

            Size = (Size)CustomizableLogicFunc.Convert_ViewPoint((Point)Draggable.Scale100Size, DisplayScale);

            // Connectors must be built before LoadImage, because DrawFunctionBlock draws one stub
            // for each entry in m_inList and m_outList.
            CreateConnector();

            LoadImage();
        }

        /// <summary>
        /// プロパティダイアログを表示します。
        /// </summary>
        public override void ShowPropertyDialog()
        {
            // プロパティダイアログ生成
            using (CustomizableLogicFunctionBlockPropertyDialog dlg = new CustomizableLogicFunctionBlockPropertyDialog(this))
            {
                // 読み取り専用に設定する
                dlg.ReadOnly = true;

                // プロパティダイアログ表示
                dlg.ShowDialog();
            }
        }

        #endregion

        #region CustomizableLogicSymbolControl オーバーライド

        /// <summary>
        /// リソースを解放します。
        /// </summary>
        /// <param name="disposing">Disposeメソッドの呼び出し元の判定パラメータ</param>
        protected override void Dispose(bool disposing)
        {
            // Detaching first removes this control's handler from the node's
            // FunctionBlockInfoChange event, so the node no longer calls into a disposed control.
            SetFunctionBlockNode(null);
            m_source = null;

            base.Dispose(disposing);
        }

        /// <summary>
        /// クローンを生成します。
        /// </summary>
        /// <returns>生成されたクローン</returns>
        public override CustomizableLogicSymbolControl CreateClone()
        {
            // The clone starts with no node. Its node is created only in OnAfterPaste, from
            // m_fbInfo and the XML held in m_source.
            CustomizableLogicFunctionBlockControl clone = new CustomizableLogicFunctionBlockControl(m_fbInfo);

            if (m_tvnFunctionBlock != null)
            {
                // The layout XML is produced inside CopyPasteMode, so the step fields of the
                // symbols it serializes are left out of the copied XML.
                using (new CustomizableLogicFunctionBlockControl.CopyPasteMode())
                {
                    clone.m_source = m_tvnFunctionBlock.GetLayoutXml();
                }
            }
            else
            {
                // A control with no node, such as an unpasted clone, passes its own XML builder
                // reference on to the new clone.
                clone.m_source = m_source;
            }

            return clone;
        }

        /// <summary>
        /// 十字接続端子を生成します。
        /// </summary>
        protected override void CreateConnector()
        {
            // Inputs sit on the left edge (x=0) and outputs on the right edge (x=119) of the
            // 120-wide logical symbol.
            SetConnectPoint(ref m_inList, 0, m_fbInfo.InCount);
            SetConnectPoint(ref m_outList, 119, m_fbInfo.OutCount);
        }

        /// <summary>
        /// シンボル画像を読み込みます。
        /// </summary>
        protected override void LoadImage()
        {
            // Passing null means no monitor values are drawn. Only DisplayMonitorValue passes an
            // array.
            SetImage(DrawFunctionBlock(null));
        }

        /// <summary>
        /// 比較結果を表示します。
        /// </summary>
        public override void ShowCompareResult()
        {
            // ファンクションブロックタブページ登録済み
            if (FunctionBlockTabPage != null)
            {
                // 比較シンボルが存在するか確認
                CompareDifference = FunctionBlockTabPage.IsCompareDifferenceSymbolExists();

                // The base comparison display runs only when the block's tab page exists.
                // CompareDifference comes from whether any symbol inside that tab page differs.
                base.ShowCompareResult();
            }
        }

        /// <summary>
        /// 監視機能符号を収集して追加します。
        /// </summary>
        /// <param name="monitorFuncCodeMng">監視機能符号管理</param>
        /// <returns>結果 true:成功/false:失敗</returns>
        public override bool CollectMonitorFunctionCode(CustomizableLogicMonitorFunctionCodeManager monitorFuncCodeMng)
        {
            // Two code slots are reserved for each output (WA00 and WA04), so 3 outputs give 6
            // slots. Output i uses slots 2i and 2i+1.
            m_monitorFuncCodeList.Clear(m_outList.Count * 2);

            // 出力接続数分ループ
            foreach (CustomizableLogicConnectInfo connectInfo in m_outList)
            {
                // Each outer output is paired with the inner output control at the same index.
                // Slots for outputs with no inner control keep the values left by the Clear call.
                CustomizableLogicInOutControl fbInOutControl = GetFunctionBlockInOutControl(connectInfo.Type, connectInfo.Index);
                if (fbInOutControl != null)
                {
                    // 監視機能符号をセットする
                    SetMonitorFunctionCode(connectInfo.Index, fbInOutControl);
                }
            }

            // The base implementation runs after the slots are filled. It adds the step-select
            // code when the model ini needs it.
            return base.CollectMonitorFunctionCode(monitorFuncCodeMng);
        }

        /// <summary>
        /// 監視値を表示します。
        /// </summary>
        /// <param name="monitorFuncCodeMng">監視機能符号管理</param>
        public override void DisplayMonitorValue(CustomizableLogicMonitorFunctionCodeManager monitorFuncCodeMng)
        {
            // 出力数が0以下なら
            if (m_outList.Count < 1)
            {
                return;
            }

            // Returns early when no monitor list is available, so the image keeps whatever was
            // drawn last.
            PrdParaMonFuncList prdParaMonFuncList = GetMonitorFuncList(monitorFuncCodeMng);

            if (prdParaMonFuncList == null)
            {
                return;
            }

            string[] astrMonitorValue = new string[m_outList.Count];

            // 出力接続数分ループ
            foreach (CustomizableLogicConnectInfo connectInfo in m_outList)
            {
                // Uses the same layout as CollectMonitorFunctionCode. Example: output 1 reads
                // entry 2 for WA00 and entry 3 for WA04.
                int nIndex = connectInfo.Index * MONITOR_OUTPUT_FUNCCODE_NUM;

                // Writing the array by connector index works because SetConnectPoint numbers the
                // entries 0 to Count-1 in order.
                astrMonitorValue[connectInfo.Index] = GetOutputMonitorValue(
                    0,
                    prdParaMonFuncList[nIndex + INDEX_MONITOR_WA00].Value,
                    prdParaMonFuncList[nIndex + INDEX_MONITOR_WA04].Value);
            }

            // シンボル画像を作り直す
            // 監視値を出力側に表示するため、入力・出力側どちらから監視実行しても表示は変わらない
            SetImage(DrawFunctionBlock(astrMonitorValue));
        }

        /// <summary>
        /// 機種ini参照で、機能符号を決定します。
        /// </summary>
        /// <param name="kisyuIni">機種ini参照</param>
        /// <returns>機能符号決定成否 true:成功 false:失敗</returns>
        public override bool AssignFunctionCode(CustomizableLogicKisyuIni kisyuIni)
        {
            // 構造上の理由からチェック完了時に機能符号を記録しているので、ここでは処理不要
            return true;
        }

        /// <summary>
        /// 入出力機能符号を機能符号に反映します。
        /// </summary>
        /// <returns>入出力機能符号反映成否 true:成功 false:失敗</returns>
        public override bool SetInOutFunctionCode()
        {
            // 当シンボル以降のシンボルを量産対応させるので、戻りは常に成功とする
            return true;
        }

        /// <summary>
        /// プロパティ変更前の処理を行います。
        /// </summary>
        public void OnBeforePropertyChanged()
        {
        }

        /// <summary>
        /// プロパティ変更後の処理を行います。
        /// </summary>
        public void OnAfterPropertyChanged()
        {
        }

        /// <summary>
        /// XMLの要素に書き込みます。
        /// </summary>
        /// <param name="xmlWriter">XML出力ストリーム</param>
        protected override void WriteXmlElement(XmlWriter xmlWriter)
        {
            // The base step fields are written first (unless a copy-paste flag is set), then the
            // relative path, then the block info. ReadXmlElement depends on this order.
            base.WriteXmlElement(xmlWriter);

            // RelativePath prefers the master FB path, so a copy inside a master FB is saved
            // pointing at the master's node.
            xmlWriter.WriteElementString(XML_TAG_NODE_RELATIVE_PATH, RelativePath);

            m_fbInfo.WriteXmlElement(xmlWriter);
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
                case XML_TAG_NODE_RELATIVE_PATH:    // ノードの相対パス
                    // Resolving the path needs CanvasControl and its parent tab control. Without
                    // them, or when the path matches nothing, the node stays null. A match copies
                    // the node's info and reinitializes. Because the info elements come after the
                    // path, the saved info is then read over that copy.
                    SetFunctionBlockNode(FindFunctionBlockNode(xmlReader.ReadElementString()));
                    break;
                default:                            // その他
                    // ファンクションブロック情報の処理
                    if (m_fbInfo.ReadXmlElement(xmlReader))
                    {
                        return;
                    }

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

            list.Add("<CustomizableLogicFunctionBlockControl>");
            list.Add(string.Format("NodeRelativePath: {0}", RelativePath));
            list.Add(string.Format("MasterGuid: {0}", m_fbInfo.MasterGuid));
            list.Add(string.Format("FunctionBlockName: {0}", m_fbInfo.Name));
            list.Add(string.Format("InCount: {0}", m_fbInfo.InCount));
            list.Add(string.Format("OutCount: {0}", m_fbInfo.OutCount));

            return list;
        }

        #endregion

        #region プライベートメソッド

        /// <summary>
        /// 接続端子を設定します。
        /// </summary>
        /// <param name="list">接続端子リスト</param>
        /// <param name="nX">接続端子のX位置</param>
        /// <param name="nCount">接続端子数</param>
        private void SetConnectPoint(ref CustomizableLogicConnectInfoList list, int nX, int nCount)
        {
            // The list is first cut down to nCount and then extended. Entries already below that
            // count are kept as they are, and only newly added entries get a point computed at the
            // current DisplayScale.
            list.ReduceCount(nCount);

            // アンカー数分ループ
            while (list.Count < nCount)
            {
                CustomizableLogicConnectInfo.Types eType = CustomizableLogicConnectInfo.Types.In;

                CustomizableLogicConnectInfo.Directions eDirection = CustomizableLogicConnectInfo.Directions.Left;

                // List identity decides the role. The out list gets Out connectors facing right,
                // and every other list gets In connectors facing left.
                if (list == m_outList)
                {
                    eType = CustomizableLogicConnectInfo.Types.Out;

                    eDirection = CustomizableLogicConnectInfo.Directions.Right;
                }

                // The new index equals the current count. Example: the third output gets index 2
                // and the logical point (119, 70) before scaling.
                list.Add(new CustomizableLogicConnectInfo(
                    list.Count, eType, eDirection, this,
                    CustomizableLogicFunc.Convert_ViewPoint(new Point(nX, GetConnectPointY(list.Count)), DisplayScale)));
            }
        }

        /// <summary>
        /// 接続点の縦位置を取得します。
        /// </summary>
        /// <param name="nIndex">インデックス</param>
        /// <returns>縦位置</returns>
        private int GetConnectPointY(int nIndex)
        {
            // The Y position is 30 + 20*index at scale 100, so rows fall at 30, 50, 70 and so on,
            // inside the body that starts at y=20.
            int nY = 10;
            nY += nIndex * 20;
            nY += 20;
            return nY;
        }

        /// <summary>
        /// ファンクションブロックを描画します。
        /// </summary>
        /// <param name="astrMonitorValue">監視値リスト</param>
        /// <returns>ファンクションブロック</returns>
        private Bitmap DrawFunctionBlock(string[] astrMonitorValue)
        {
            // ファンクションブロックの描画領域のサイズ
            Bitmap bitmap = new Bitmap(120, Height100);

            // The drawing order matters. The filled body goes first, so the name, the stubs, the
            // step label and the monitor values drawn later show on top of it.
            using (Graphics graphics = Graphics.FromImage(bitmap))
            {
                using (Pen pen = new Pen(Color.Black, 3f))
                {
                    // 本体の描画
                    DrawBody(graphics, pen);

                    // ファンクションブロック名の描画
                    DrawFunctionBlockName(bitmap);

                    // 入出力の描画
                    DrawInOut(graphics, pen, m_inList, 0, 8);

                    // Input stubs run from x 0 to 8 and output stubs from x 112 to 120. This
                    // leaves a gap around the body outline, which spans x 9 to 110.
                    DrawInOut(graphics, pen, m_outList, 112, 120);

                    // 段番号の描画
                    DrawStepNo(bitmap);

                    // Monitor values are drawn only when DisplayMonitorValue supplies them. An
                    // ordinary LoadImage leaves them off.
                    if (astrMonitorValue != null)
                    {
                        // 監視値の描画
                        DrawMonitorValue(bitmap, astrMonitorValue);
                    }
                }
            }

            return bitmap;
        }

        /// <summary>
        /// 本体を描画します。
        /// </summary>
        /// <param name="graphics">Graphicsクラス</param>
        /// <param name="pen">Penクラス</param>
        private void DrawBody(Graphics graphics, Pen pen)
        {
            // The body is 101 wide starting at x=9 and y=20. Its height comes from BoxHeight, so
            // it grows with the row count.
            Point pointBody = new Point(9, 20);
            Size sizeBody = new Size(101, BoxHeight);
            Rectangle rectangle = new Rectangle(pointBody, sizeBody);

            using (Brush brush = new SolidBrush(CustomizableLogicIni.LAYOUT.SymbolBackRGB))
            {
                // Filled with the layout background color before being outlined with the 3-pixel
                // pen, so the outline stays visible.
                graphics.FillRectangle(brush, rectangle);
            }

            graphics.DrawRectangle(pen, rectangle);
        }

        /// <summary>
        /// ファンクションブロック名を描画します。
        /// </summary>
        /// <param name="bitmap">ファンクションブロック用の画像</param>
        private void DrawFunctionBlockName(Bitmap bitmap)
        {
            CustomizableLogicFunctionBlockNameLabel lblFuncBlkName = new CustomizableLogicFunctionBlockNameLabel();

            // The name box is 50 wide at (20,28), and its height tracks NameHeight. The temporary
            // label is disposed once it has rendered into the bitmap.
            lblFuncBlkName.Location = new Point(20, 28);
            lblFuncBlkName.Size = new Size(50, NameHeight);
            lblFuncBlkName.Font = CustomizableLogicIni.LAYOUT.GetLayoutFbNameFont().ChangeFont(lblFuncBlkName.Font);
            lblFuncBlkName.DrawToBitmap(bitmap, m_fbInfo.Name);
            lblFuncBlkName.Dispose();
        }

        /// <summary>
        /// 入出力の描画を行います。
        /// </summary>
        /// <param name="graphics">Graphicsクラス</param>
        /// <param name="pen">Penクラス</param>
        /// <param name="list">接続情報リスト</param>
        /// <param name="nStartX">開始位置</param>
        /// <param name="nEndX">終了位置</param>
        private void DrawInOut(Graphics graphics, Pen pen, CustomizableLogicConnectInfoList list, int nStartX, int nEndX)
        {
            // 接続情報分ループ
            foreach (CustomizableLogicConnectInfo connectInfo in list)
            {
                // The Y value is computed at scale 100, because the bitmap is always drawn at
                // logical size while connector points are scaled.
                graphics.DrawLine(pen, nStartX, GetConnectPointY(connectInfo.Index), nEndX, GetConnectPointY(connectInfo.Index));
            }
        }

        /// <summary>
        /// 監視値を描画します。
        /// </summary>
        /// <param name="bitmap">シンボルランプ用の画像</param>
        /// <param name="astrMonitorValue">監視値リスト</param>
        private void DrawMonitorValue(Bitmap bitmap, string[] astrMonitorValue)
        {
            // 出力接続分ループ
            foreach (CustomizableLogicConnectInfo connectInfo in m_outList)
            {
                // The top is set 5 above the stub line and the label is 10 high, so the text is
                // centered on it. Example: output 0 gives a top of 25 around the line at 30.
                DrawMonitorValue(bitmap, GetConnectPointY(connectInfo.Index) - 5, astrMonitorValue[connectInfo.Index]);
            }
        }

        /// <summary>
        /// 監視値を描画します。
        /// </summary>
        /// <param name="bitmap">シンボルランプ用の画像</param>
        /// <param name="nTop">描画上端位置</param>
        /// <param name="strMonitorValue">監視値</param>
        private void DrawMonitorValue(Bitmap bitmap, int nTop, string strMonitorValue)
        {
            CustomizableLogicMonitorValueLabel lblMonitorValue = new CustomizableLogicMonitorValueLabel(BackColor, ContentAlignment.MiddleRight);

            // The value label runs from x 79 to 109 and is right-aligned, so the text ends just
            // inside the body edge at x 110.
            lblMonitorValue.Location = new Point(79, nTop);
            lblMonitorValue.Width = 30;
            lblMonitorValue.Height = 10;
            lblMonitorValue.Font = CustomizableLogicIni.LAYOUT.GetFbMonitorValueFont().ChangeFont(lblMonitorValue.Font);
            lblMonitorValue.DrawToBitmap(bitmap, strMonitorValue);
            lblMonitorValue.Dispose();
        }

        /// <summary>
        /// ファンクションブロックのノードを検索します。
        /// </summary>
        /// <param name="strRelativePath">相対パス</param>
        /// <returns>ファンクションブロックのノード</returns>
        private CustomizableLogicFunctionBlockNode FindFunctionBlockNode(string strRelativePath)
        {
            if ((CanvasControl != null) && (CanvasControl.ParentTabControl != null))
            {
                // Returns null when the tree node found for the path is not a function block node.
                return CanvasControl.ParentTabControl.FindTreeNode(strRelativePath) as CustomizableLogicFunctionBlockNode;
            }

            return null;
        }

        /// <summary>
        /// 段番号テキストを取得します。
        /// </summary>
        /// <returns>段番号テキスト</returns>
        private string GetStepNoText()
        {
            string strStepNo = string.Empty;

            if (FunctionBlockTabPage != null)
            {
                // FBの段ブロックの範囲をチェック
                int nStepNoMin = 0;
                int nStepNoMax = 0;
                // A result of 1 or more means steps are assigned inside the block. Otherwise the
                // label stays empty.
                int nResult = FunctionBlockTabPage.GetAssignedStepNoRange(out nStepNoMin, out nStepNoMax);

                // FBの段ブロックが存在
                if (nResult >= 1)
                {
                    // 最小は最大と同じ
                    if (nStepNoMin == nStepNoMax)
                    {
                        // Equal bounds show a single number. For example, min 5 and max 8 use the
                        // range format instead.
                        strStepNo = string.Format(CustomizableLogicResources.StepNo_Label_Format, nStepNoMin);
                    }
                    // 最小と最大は違う
                    else
                    {
                        strStepNo = string.Format(CustomizableLogicResources.StepNoRange_Label_Format, nStepNoMin, nStepNoMax);
                    }
                }
            }

            return strStepNo;
        }

        /// <summary>
        /// ファンクションブロックのノードを設定します。
        /// </summary>
        /// <param name="tvnFunctionBlock">設定するファンクションブロックのノード</param>
        private void SetFunctionBlockNode(CustomizableLogicFunctionBlockNode tvnFunctionBlock)
        {
            if (m_tvnFunctionBlock != null)
            {
                // Unsubscribing before the swap stops the old node from refreshing this control.
                // Removing a new delegate works because delegates compare by target and method.
                m_tvnFunctionBlock.FunctionBlockInfoChange -= new EventHandler(tvnFunctionBlock_FunctionBlockInfoChanged);
            }

            // ファンクションブロックのノード変更
            m_tvnFunctionBlock = tvnFunctionBlock;

            // Passing null only detaches. m_fbInfo keeps its last values and no redraw happens.
            if (m_tvnFunctionBlock != null)
            {
                // ファンクションブロック情報変更イベントハンドラ紐付け
                m_tvnFunctionBlock.FunctionBlockInfoChange += new EventHandler(tvnFunctionBlock_FunctionBlockInfoChanged);
                // ファンクションブロック情報コピー
                m_fbInfo.CopyFrom(m_tvnFunctionBlock.FunctionBlockInfo);
                // ファンクションブロック更新
                Initialize();
            }
        }

        /// <summary>
        /// 監視機能符号をセットする
        /// </summary>
        /// <param name="nConnectIndex">出力接続インデックス</param>
        /// <param name="fbOutControl">ファンクションブロック出力シンボル</param>
        private void SetMonitorFunctionCode(int nConnectIndex, CustomizableLogicInOutControl fbOutControl)
        {
            List<CustomizableLogicConnectInfo> connectInfoList = new List<CustomizableLogicConnectInfo>();

            // ファンクションブロック出力から接続された監視機能符号を取得する
            List<CustomizableLogicMonitorFunctionCode> monitorFunctionCodeList =
                GetConnectedMonitorFunctionCodeList(CustomizableLogicForm,
                fbOutControl, CustomizableLogicConnectInfo.Types.In, ref connectInfoList);

            // 監視機能符号が見つかった場合
            if (monitorFunctionCodeList != null && monitorFunctionCodeList.Count >= 1)
            {
                // 出力のインデックスにコードをセットする
                int nIndex = nConnectIndex * MONITOR_OUTPUT_FUNCCODE_NUM;
                // Only the first connected code found is used, even when the inner output control
                // leads to several symbols.
                m_monitorFuncCodeList[nIndex + INDEX_MONITOR_WA00].Code = monitorFunctionCodeList[0].WA00FunctionCode;
                m_monitorFuncCodeList[nIndex + INDEX_MONITOR_WA04].Code = monitorFunctionCodeList[0].WA04FunctionCode;
            }
        }

        /// <summary>
        /// ダブルクリック時の処理を行います。
        /// </summary>
        /// <param name="e">イベントデータ</param>
        protected override void OnDoubleClick(EventArgs e)
        {
            // カスタマイズLogicタブコントロールとノード（変数テーブル）を確認できた場合
            if ((CanvasControl != null) && (CanvasControl.ParentTabControl != null) && (m_tvnFunctionBlock != null))
            {
                // Opens the block's program. With no node or no tab control, a warning naming the
                // block is shown instead. The base handler runs in both cases.
                CanvasControl.ParentTabControl.OpenProgram(m_tvnFunctionBlock);
            }
            // 確認できない場合
            else
            {
                Common.dispWarning(string.Format(CustomizableLogicResources.FunctionBlock_Deleted_Format, m_fbInfo.Name));
            }

            base.OnDoubleClick(e);
        }

        /// <summary>
        /// ペースト後の処理を行います。
        /// </summary>
        /// <param name="nDisplayScale">表示倍率</param>
        public override void OnAfterPaste(int nDisplayScale)
        {
            // With no tab page or tree node, the pasted control stays detached from any node.
            if ((TabPage != null) && (TabPage.CustomizableLogicTreeNode != null))
            {
                // マスタFBにカスタマイズLogicをペーストしたか判定
                if (TabPage.CustomizableLogicTreeNode is CustomizableLogicMasterFbNode)
                {
                    // マスタFBは同じファンクションブロックを使用できるようにしなければならないため、コピーではなくFBノードの参照を設定する
                    SetFunctionBlockNode(TabPage.CustomizableLogicTreeNode.AddFunctionBlock(m_fbInfo,CustomizableLogicDef.FbTypes.MasterFbCopy, m_source));
                }
                else
                {
                    // A paste outside a master FB creates a local copy of the block from m_fbInfo
                    // and the XML copied in CreateClone.
                    SetFunctionBlockNode(TabPage.CustomizableLogicTreeNode.AddFunctionBlock(m_fbInfo, CustomizableLogicDef.FbTypes.LocalFbCopy, m_source));
                }
            }

            // シンボルのスケールを最新の表示倍率に調整し直す
            Draggable.ScaleChange(nDisplayScale);

            // The base paste handling runs after the node is attached and the scale is adjusted.
            base.OnAfterPaste(nDisplayScale);
        }

        /// <summary>
        /// 削除前の処理を行います。
        /// </summary>
        public override void OnBeforeDelete()
        {
            // ファンクションブロックのノードを削除
            if (FunctionBlockNode != null)
            {
                // The node's deletion runs before the base delete handling, with this control
                // passed as the caller.
                FunctionBlockNode.Delete(this);
            }

            base.OnBeforeDelete();
        }

        #endregion

        #region イベント ハンドラ

        /// <summary>
        /// ファンクションブロック情報が変更された時の処理を行います。
        /// </summary>
        /// <param name="sender">イベント発行元</param>
        /// <param name="e">イベントデータ</param>
        private void tvnFunctionBlock_FunctionBlockInfoChanged(object sender, EventArgs e)
        {
            // ファンクションブロック情報コピー
            m_fbInfo.CopyFrom(m_tvnFunctionBlock.FunctionBlockInfo);
            // ファンクションブロック更新
            Initialize();
        }

        #endregion
    }
}
