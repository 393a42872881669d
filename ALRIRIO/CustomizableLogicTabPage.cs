/*
 * Hosts one logic canvas inside a tab and forwards nearly every operation to it: scaling, grid
 * lines, key input, symbol search and deletion, XML, symbol-list building, logic checks and
 * function code collection. The page mirrors its tree node, taking its title from the node's text
 * and following later text changes. A UIMask change on the canvas is raised again as this page's
 * UIMaskChange, with the page as sender. IsolateTabPage moves the canvas into a floating window;
 * closing that window puts the canvas back and may reopen the program. Subclasses decide whether
 * the page takes step numbers, is monitored online, or validates on save.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;

namespace ALRIRIO
{
    /// <summary>
    /// CustomizableLogicタブページクラス
    /// </summary>
    /// <remarks>
    /// CustomizableLogicタブページを表示するクラス
    /// </remarks>
    public class CustomizableLogicTabPage : TabPage, ICustomizableLogicKeyInputControl
    {
        #region デリゲイト

        /// <summary>
        /// UI表示状態変更イベントのデリゲート
        /// </summary>
        /// <remarks>
        /// UI表示状態変更イベントのデリゲート
        /// </remarks>
        public delegate void UIMaskChangeEventHandler(object sender, EventArgs e);

        #endregion

        #region イベント

        /// <summary>
        /// UI表示状態変更イベント
        /// </summary>
        public event UIMaskChangeEventHandler UIMaskChange;

        #endregion

        #region フィールド

        /// <summary>
        /// 子画面XMLタグ
        /// </summary>
        public const string XML_TAG_TAB = "Tab";
        /// <summary>
        /// nodeid属性
        /// </summary>
        public const string XML_ATTRIBUTE_NODEID = "nodeid";
        /// <summary>
        /// 相対パス属性
        /// </summary>
        public const string XML_ATTRIBUTE_RELATIVEPATH = "relativepath";

        /// <summary>
        /// Each page owns exactly one canvas. It sits either in this page's Controls or in the
        /// floating window, never both, since a control has one parent.
        /// </summary>
        private CustomizableLogicCanvasControl m_canvasControl = new CustomizableLogicCanvasControl();
        /// <summary>
        /// The floating window that shows the canvas; replaced on each IsolateTabPage call.
        /// </summary>
        private CustomizableLogicFloatingTab m_frmFloating;

        private CustomizableLogicDef.TabPages m_eType;

        private CustomizableLogicTabControl m_parent;

        /// <summary>
        /// False by default, which turns off the scroll-to-focused-control behaviour in
        /// ScrollToControl.
        /// </summary>
        private bool m_bAutoScrollControlIntoView;

        /// <summary>
        /// ツリーノード
        /// </summary>
        protected CustomizableLogicTreeNode m_tvnNode;

        #endregion

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <remarks>
        /// コンストラクタ
        /// </remarks>
        /// <param name="eType">ファイル種別</param>
        /// <param name="tvnNode">ツリーノード</param>
        /// <param name="parent">親画面</param>
        protected CustomizableLogicTabPage(CustomizableLogicDef.TabPages eType, CustomizableLogicTreeNode tvnNode, CustomizableLogicTabControl parent)
            : base(tvnNode.Text)
        {
            // The base call has already read tvnNode.Text for the tab title, so tvnNode cannot be
            // null here.
            m_eType = eType;

            m_tvnNode = tvnNode;
            // The parent tab control, used for the form and the tab index; when it is null, both
            // return their empty values.
            m_parent = parent;

            m_canvasControl.Location = Point.Empty;
            // The canvas gets a fixed size from the layout settings; with AutoScroll turned on
            // below, a canvas larger than the page gets scroll bars.
            m_canvasControl.Size = CustomizableLogicIni.LAYOUT.GetCanvasSize();

            // Relays canvas UIMask changes outward through canvasControl_UIMaskChanged.
            m_canvasControl.UIMaskChange += new CustomizableLogicCanvasControl.UIMaskChangeEventHandler(canvasControl_UIMaskChanged);

            Controls.Add(m_canvasControl);

            AutoScroll = true;
            BorderStyle = BorderStyle.FixedSingle;

            // Keeps the tab title in step with later renames of the node, via UpdateText.
            m_tvnNode.TextChanged += new System.EventHandler(tvnNode_TextChanged);
        }

        /// <summary>
        /// デフォルトコンストラクタ
        /// </summary>
        /// <remarks>
        /// デフォルトコンストラクタ
        /// </remarks>
        private CustomizableLogicTabPage()
        {
        }

        #endregion

        #region プロパティ

        /// <summary>
        /// 種別プロパティ
        /// </summary>
        /// <remarks>
        /// 種別プロパティ
        /// </remarks>
        public CustomizableLogicDef.TabPages Type
        {
            get { return m_eType; }
        }

        /// <summary>
        /// ツリーノードプロパティ
        /// </summary>
        /// <remarks>
        /// ツリーノードプロパティ
        /// </remarks>
        public CustomizableLogicTreeNode CustomizableLogicTreeNode
        {
            get { return m_tvnNode; }
        }

        /// <summary>
        /// 親タブプロパティ
        /// </summary>
        public CustomizableLogicTabControl ParentTabControl
        {
            get { return m_parent; }
        }

        /// <summary>
        /// 親フォームプロパティ
        /// </summary>
        public CustomizableLogicForm CustomizableLogicForm
        {
            get
            {
                // A page not yet attached to a tab control has no form, so callers get null.
                if (ParentTabControl == null)
                {
                    return null;
                }

                return ParentTabControl.CustomizableLogicForm;
            }
        }

        /// <summary>
        /// タブページインデックスプロパティ
        /// </summary>
        /// <remarks>
        /// タブページインデックスプロパティ
        /// </remarks>
        public int TabPageIndex
        {
            get
            {
                // -1 when there is no parent tab control; IndexOf also gives -1 if the page is not
                // among that control's pages.
                if (ParentTabControl == null)
                {
                    return -1;
                }

                return ParentTabControl.TabPages.IndexOf(this);
            }
        }

        /// <summary>
        /// 表示倍率プロパティ
        /// </summary>
        public int DisplayScale
        {
            // The scale and the Can... properties below read straight from the canvas, so they
            // always reflect its current state.
            get { return m_canvasControl.DisplayScale; }
        }
        /// <summary>
        /// 拡大可能判定プロパティ
        /// </summary>
        public bool CanExpansionScale
        {
            get
            {
                return m_canvasControl.CanExpansionScale;
            }
        }

        /// <summary>
        /// 縮小可能判定プロパティ
        /// </summary>
        public bool CanReductionScale
        {
            get { return m_canvasControl.CanReductionScale; }
        }

        /// <summary>
        /// 初期化可能判定プロパティ
        /// </summary>
        public bool CanResetScale
        {
            get { return m_canvasControl.CanResetScale; }
        }

        /// <summary>
        /// ファンクションコード割付可能判定プロパティ
        /// </summary>
        public bool CanAssignFunctionCode
        {
            get { return m_canvasControl.CanAssignFunctionCode; }
        }

        /// <summary>
        /// ステップNo.割付可能判定プロパティ
        /// </summary>
        public bool CanAssignStepNo
        {
            get { return m_canvasControl.CanAssignStepNo; }
        }

        /// <summary>
        /// 保存済み判定プロパティ
        /// </summary>
        public bool IsSaved
        {
            // Saved and assigned state belong to the canvas; the page keeps no copy.
            get { return m_canvasControl.IsSaved; }
        }

        /// <summary>
        /// 割付済み判定プロパティ
        /// </summary>
        public bool IsAssigned
        {
            get { return m_canvasControl.IsAssigned; }
        }

        /// <summary>
        /// 移動時Scrollプロパティ
        /// </summary>
        public bool AutoScrollControlIntoView
        {
            get { return m_bAutoScrollControlIntoView; }
            // Set by callers that want focus changes to scroll; read in ScrollToControl.
            set { m_bAutoScrollControlIntoView = value; }
        }

        /// <summary>
        /// Step番号割付対象判定プロパティ
        /// </summary>
        public virtual bool IsAssignStepNoTarget
        {
            // The base page takes no step numbers; subclasses such as the program page override
            // this.
            get { return false; }
        }

        /// <summary>
        /// オンラインモニタ対象判定プロパティ
        /// </summary>
        public virtual bool IsOnlineMonitorTarget
        {
            // Off by default as well; a subclass returns true to be included in online monitoring.
            get { return false; }
        }

        /// <summary>
        /// CustomizableLogicキャンバスコントロールプロパティ
        /// </summary>
        protected CustomizableLogicCanvasControl CanvasControl
        {
            // Gives subclasses direct access to the page's canvas.
            get { return m_canvasControl; }
        }
        #endregion

        #region パブリックメソッド

        /// <summary>
        /// グリッド線を表示
        /// </summary>
        /// <remarks>
        /// グリッド線を表示
        /// </remarks>
        /// <param name="bShow">表示するか</param>
        /// <param name="nInterval">間隔</param>
        public void ShowGridLine(bool bShow, int nInterval)
        {
            m_canvasControl.ShowGridLine(bShow, nInterval);
        }

        /// <summary>
        /// 倍率を変更し、コントロールの位置やサイズを変更
        /// </summary>
        /// <remarks>
        /// 倍率を変更し、コントロールの位置やサイズを変更
        /// </remarks>
        /// <param name="nScale">倍率</param>
        public void IncrementScale(int nScale)
        {
            // The canvas adjusts its own controls' positions and sizes for the new scale.
            m_canvasControl.IncrementScale(nScale);
        }

        /// <summary>
        /// 使用可能状態の設定
        /// </summary>
        /// <remarks>
        /// 使用可能状態を設定
        /// </remarks>
        /// <param name="bEditable">使用可能判定</param>
        public void SetEditable(bool bEditable)
        {
            // Editability is held by the canvas; the page adds no checks of its own.
            m_canvasControl.SetEditable(bEditable);
        }

        /// <summary>
        /// レイアウトフラグの状態を設定
        /// </summary>
        /// <remarks>
        /// レイアウトフラグの状態を設定
        /// </remarks>
        /// <param name="eFlag">レイアウトフラグ</param>
        /// <param name="bValue">設定値</param>
        public void SetLayoutFlag(CustomizableLogicDef.LayoutFlags eFlag, bool bValue)
        {
            m_canvasControl.SetLayoutFlag(eFlag, bValue);
        }

        /// <summary>
        /// 座標設定
        /// </summary>
        /// <remarks>
        /// コントロール削除時Undo/Redo時の座標を設定
        /// </remarks>
        /// <param name="symbolControl">シンボルコントロール</param>
        /// <param name="lineConnector">線コネクタコントロール</param>
        public void CoordinateSet(CustomizableLogicSymbolControl symbolControl, CustomizableLogicLineConnector lineConnector)
        {
            m_canvasControl.CoordinateSet(symbolControl, lineConnector);
        }

        /// <summary>
        /// タブページを分離
        /// </summary>
        /// <remarks>
        /// キャンバスをフローティングウィンドウに移して表示する
        /// </remarks>
        /// <param name="frmParent">親フォーム</param>
        /// <param name="location">表示位置</param>
        /// <param name="size">表示サイズ</param>
        public void IsolateTabPage(Form frmParent, Point location, Size size)
        {
            m_frmFloating = null;
            // The floating window is given the canvas; the canvas returns to this page only in
            // frmFloating_FormClosed.
            m_frmFloating = new CustomizableLogicFloatingTab(m_canvasControl);
            // This close handler is what brings the canvas back to the page (on closing, as Mono
            // disposes a closed MDI child before its FormClosed event).
            m_frmFloating.FormClosing += new FormClosingEventHandler(frmFloating_FormClosed);

            m_frmFloating.Location = location;
            m_frmFloating.Size = size;
            // Owner keeps the floating window above frmParent and minimizes it with frmParent. The
            // window joins frmParent's MDI container when frmParent is itself an MDI child.
            m_frmFloating.Owner = frmParent;
            m_frmFloating.MdiParent = frmParent.MdiParent;

            // Show is modeless, so IsolateTabPage returns at once, and the page stays in its tab
            // without a canvas while the window is open.
            m_frmFloating.Show();
        }

        /// <summary>
        /// シンボル差分情報の表示
        /// </summary>
        /// <remarks>
        /// シンボル差分情報の表示
        /// </remarks>
        public void ShowSymbolCompareResult()
        {
            m_canvasControl.ShowSymbolCompareResult();
        }

        /// <summary>
        /// CustomizableLogicファンクションブロックコントロール検索
        /// </summary>
        /// <remarks>
        /// ファンクションブロック名称からCustomizableLogicファンクションブロックコントロールを検索
        /// </remarks>
        /// <param name="strFunctionBlockName">ファンクションブロック名</param>
        /// <returns>対象のファンクションブロックコントロール</returns>
        public CustomizableLogicFunctionBlockControl FindFunctionBlockControl(string strFunctionBlockName)
        {
            // Returns whatever the canvas finds for the name.
            return m_canvasControl.FindFunctionBlockControl(strFunctionBlockName);
        }

        /// <summary>
        /// すべてのシンボルを削除する
        /// </summary>
        /// <remarks>
        /// すべてのファンクションブロックシンボルを削除する
        /// </remarks>
        public void DeleteAllFunctionBlockControl()
        {
            m_canvasControl.DeleteAllFunctionBlockControl();
        }

        /// <summary>
        /// コマンドキー処理
        /// </summary>
        /// <remarks>
        /// コマンドキー処理
        /// </remarks>
        /// <param name="msg">キーメッセージ</param>
        /// <param name="keyData">キー情報</param>
        /// <returns>True=処理した/False=処理していない</returns>
        public bool SendCmdKey(ref Message msg, Keys keyData)
        {
            // Returns whatever the canvas reports: true when it handled the key.
            return m_canvasControl.SendCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// キー入力処理
        /// </summary>
        /// <remarks>
        /// キー入力処理
        /// </remarks>
        /// <param name="e">イベントデータ</param>
        public void SendKeyEvent(KeyEventArgs e)
        {
            m_canvasControl.SendKeyEvent(e);
        }

        /// <summary>
        /// ファンクションブロックシンボルの選択状態をクリアする
        /// </summary>
        /// <remarks>
        /// ファンクションブロックシンボルの選択状態をクリアする
        /// </remarks>
        public void Deactivate()
        {
            // Clears selection only on the canvas; the page holds none.
            m_canvasControl.Deactivate();
        }

        /// <summary>
        /// ファンクションブロックノードのリストを取得
        /// </summary>
        /// <remarks>
        /// ファンクションブロックノードのリストを取得
        /// </remarks>
        /// <returns>ファンクションブロックノードのリスト</returns>
        public List<CustomizableLogicFunctionBlockNode> GetFunctionBlockNodeList()
        {
            return m_canvasControl.GetFunctionBlockNodeList();
        }

        /// <summary>
        /// コントロールIDを採番しなおす
        /// </summary>
        /// <remarks>
        /// コントロールIDを採番しなおす
        /// </remarks>
        public void RenumberLayoutControlId()
        {
            m_canvasControl.RenumberLayoutControlId();
        }

        /// <summary>
        /// Xml出力処理
        /// </summary>
        /// <remarks>
        /// Xml出力処理
        /// </remarks>
        public virtual void WriteXml(XmlWriter xmlWriter, CustomizableLogicTreeNode tvnNode)
        {
            // Writes a Tab element with a relativepath attribute taken from the tvnNode argument,
            // not from this page's own node. The element wraps whatever the canvas writes.
            xmlWriter.WriteStartElement(XML_TAG_TAB);
            xmlWriter.WriteAttributeString(XML_ATTRIBUTE_RELATIVEPATH, tvnNode.RelativePath);

            m_canvasControl.WriteXml(xmlWriter);

            xmlWriter.WriteEndElement();
        }

        /// <summary>
        /// Xml入力処理
        /// </summary>
        /// <remarks>
        /// Xml入力処理
        /// </remarks>
        public virtual void ReadXml(XmlReader xmlReader)
        {
            // Hands the reader straight to the canvas; unlike WriteXml, no Tab element is read
            // here.
            m_canvasControl.ReadXml(xmlReader);
        }

        /// <summary>
        /// CustomizableLogicタブシンボルリスト作成
        /// </summary>
        /// <remarks>
        /// CustomizableLogicタブシンボルリストを作成し、対象のコントロールに設定する
        /// ファンクションブロックタブページ時はさらにもう一つSymbolを追加する
        /// </remarks>
        /// <param name="logicForm">CustomizableLogicフォーム情報</param>
        public void TabSymbolListMake(CustomizableLogicForm logicForm, ref int nStepNo)
        {
            // Order matters. First one header entry, then the canvas's own entries with nStepNo
            // passed on by ref, then a closing entry for function block pages only. If the canvas
            // adds three entries, a program page gives four in all and a function block page gives
            // five.
            if (m_canvasControl != null)
            {
                //タブページのタイトル用のSYMBOLを作成
                logicForm.TabSymbolList.AddTabSymbol(this, null, null, false, -1);

                //子からSymbolを作成して、順番に登録していく
                m_canvasControl.TabSymbolListMake(logicForm, ref nStepNo);

                //一番最後に、タブページの最後のSymbolを作成
                if (this is CustomizableLogicFunctionBlockTabPage)
                {
                    // The closing entry passes true where the header passes false.
                    logicForm.TabSymbolList.AddTabSymbol(this, null, null, true, -1);
                }
            }
        }

        /// <summary>
        /// ロジック記述ミスの検出
        /// </summary>
        /// <remarks>
        /// ロジック記述ミス検出
        /// </remarks>
        /// <param name="logicForm">CustomizableLogicフォーム情報</param>
        /// <param name="nNestDepth">入れ子数</param>
        /// <param name="nErrorCount">エラーカウント</param>
        /// <param name="nWarningCount">Warningカウント</param>
        /// <param name="nFBCount">FB使用数</param>
        /// <param name="listInOutTypeSymbol">入出力種別シンボルリスト</param>
        /// <param name="bCheckOnly">自動割当して保存するか</param>
        public void LogicErrorChack(CustomizableLogicForm logicForm, ref int nNestDepth, ref int nErrorCount, ref int nWarningCount, ref int nFBCount, ref CustomizableLogicInputOutputTypeSymbolList listInOutTypeSymbol, bool bCheckOnly)
        {
            // The counters and the list are passed by ref, so the canvas works on the caller's own
            // values, which the caller can carry from page to page.
            if (m_canvasControl != null)
            {
                m_canvasControl.LogicErrorChack(logicForm, ref nNestDepth, ref nErrorCount, ref nWarningCount, ref nFBCount, ref listInOutTypeSymbol, bCheckOnly);
            }
        }

        /// <summary>
        /// ロジック記述ミスの出力
        /// </summary>
        /// <remarks>
        /// 自CustomizableLogicファイルのロジック記述ミスを出力する
        /// </remarks>
        /// <param name="logicForm">MainWindowフォーム情報</param>
        public void OutputTabPageLog(CustomizableLogicForm logicForm)
        {
            // Logs under this page's own title.
            OutputTabPageLog(logicForm, this);
        }

        /// <summary>
        /// ファンクションブロック入出力情報取得
        /// </summary>
        /// <param name="eInOutType">入力種別</param>
        /// <returns>ファンクションブロック入出力情報ディクショナリ</returns>
        public Dictionary<int, CustomizableLogicInOutControl> GetFunctionBlockInOutControlDictionary(CustomizableLogicDef.InOutTypes eInOutType)
        {
            // The dictionary, keyed by int, is built by the canvas for the given in/out type.
            return this.CanvasControl.GetFunctionBlockInOutControlDictionary(eInOutType);
        }

        /// <summary>
        /// 書き込みファンクションコード収集
        /// </summary>
        /// <remarks>
        /// プログラムからの書き込みが必要なファンクションコードを収集する
        /// </remarks>
        /// <param name="writeFuncCodeList">書き込みファンクションコードのリスト</param>
        /// <returns>収集が完了したか</returns>
        public bool CollectWriteFunctionCode(CustomizableLogicInverterFunctionCodeList writeFuncCodeList)
        {
            // True when the canvas finished collecting into the given list.
            return m_canvasControl.CollectWriteFunctionCode(writeFuncCodeList);
        }
        #endregion

        /// <summary>
        /// オンラインモニタ対象ファンクションコード収集
        /// </summary>
        /// <param name="monitorFuncCodeMng">収集したファンクションコードの格納先</param>
        public void CollectNecessaryReadFunctionCode(CustomizableLogicMonitorFunctionCodeManager monitorFuncCodeMng)
        {
            // Fills the given manager through the canvas; nothing is returned.
            m_canvasControl.CollectNecessaryReadFunctionCode(monitorFuncCodeMng);
        }

        /// <summary>
        /// 保存してエラーを表示する
        /// </summary>
        /// <returns>操作が成功したか</returns>
        public virtual bool SaveAndValidate()
        {
            // The base page has nothing to save or check and always reports success.
            return true;
        }

        #region プライベートメソッド

        /// <summary>
        /// ロジック記述ミスの出力
        /// </summary>
        /// <remarks>
        /// ロジック記述ミスの出力
        /// </remarks>
        /// <param name="logicForm">MainWindowフォーム情報</param>
        /// <param name="tabPage">タブページ情報</param>
        private void OutputTabPageLog(CustomizableLogicForm logicForm, CustomizableLogicTabPage tabPage)
        {
            if (m_canvasControl != null)
            {
                // A Debug entry at level 1 naming the tab. The canvas is passed along when
                // present; otherwise the form without it is used.
                logicForm.LogWriter(new CustomizableLogicLog(
                       string.Format(CustomizableLogicResources.Output_LogicCheckFormat_Tab, tabPage.Text),
                       CustomizableLogicLog.LogTypes.Debug,
                       1,
                       string.Empty,
                       m_canvasControl
                   ));
            }
            else
            {
                logicForm.LogWriter(new CustomizableLogicLog(
                       string.Format(CustomizableLogicResources.Output_LogicCheckFormat_Tab, tabPage.Text),
                       CustomizableLogicLog.LogTypes.Debug,
                       1,
                       string.Empty
                   ));
            }
        }

        /// <summary>
        /// UI表示状態変更イベント
        /// </summary>
        /// <remarks>
        /// UI表示状態変更イベントを起動
        /// </remarks>
        /// <param name="e">イベントデータ</param>
        protected virtual void OnUIMaskChanged(EventArgs e)
        {
            // Raises only when a handler is attached; the sender is this page, not the canvas.
            if (UIMaskChange != null)
            {
                UIMaskChange(this, e);
            }
        }

        /// <summary>
        /// アイテムにスクロール
        /// </summary>
        /// <remarks>
        /// アイテムにスクロール
        /// </remarks>
        /// <param name="activeControl">アクティブコントロール</param>
        /// <returns>座標</returns>
        protected override Point ScrollToControl(Control activeControl)
        {
            // With the flag on, focusing a control inside the canvas scrolls it into view as
            // usual.
            if (m_bAutoScrollControlIntoView)
            {
                return base.ScrollToControl(activeControl);
            }

            // Otherwise it returns the current AutoScrollPosition, which is the negated scroll
            // values. Scrolled to (120, 300), it returns (-120, -300), so focus changes leave the
            // view where it is.
            return new Point(-this.HorizontalScroll.Value, -this.VerticalScroll.Value);
        }

        /// <summary>
        /// テキスト更新
        /// </summary>
        /// <remarks>
        /// テキスト更新
        /// </remarks>
        protected virtual void UpdateText()
        {
            // Subclasses may override this to derive the title differently; the base copies the
            // node text as is.
            this.Text = m_tvnNode.Text;
        }

        /// <summary>
        /// 解放処理
        /// </summary>
        /// <remarks>
        /// 解放処理
        /// </remarks>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // Drops the page's references to the canvas and the parent tab control before base
            // disposal.
            if (disposing && m_tvnNode != null)
            {
                m_tvnNode.TextChanged -= new System.EventHandler(tvnNode_TextChanged);
            }
            m_canvasControl = null;
            m_parent = null;

            base.Dispose(disposing);
        }
        #endregion

        #region プライベートイベント

        /// <summary>
        /// ツリーノードのテキスト変更
        /// </summary>
        /// <remarks>
        /// ツリーノードのテキスト変更
        /// </remarks>
        private void tvnNode_TextChanged(object sender, EventArgs e)
        {
            // Fires on every rename of the node and runs the overridable UpdateText.
            UpdateText();
        }

        /// <summary>
        /// キャンバスのUIMask変更時
        /// </summary>
        /// <remarks>
        /// キャンバスのUIMask変更時
        /// </remarks>
        private void canvasControl_UIMaskChanged(object sender, EventArgs e)
        {
            // A fresh EventArgs is passed on; the canvas's own event data is not forwarded.
            OnUIMaskChanged(new EventArgs());
        }

        /// <summary>
        /// 分離したフロートを開放
        /// </summary>
        /// <remarks>
        /// 分離したフロートを開放
        /// </remarks>
        private void frmFloating_FormClosed(object sender, FormClosingEventArgs e)
        {
            // Moves the canvas back into this page as soon as the floating window closes.
            this.Controls.Add(m_canvasControl);

            // When the floating window reports IsOpenTabPage, the parent tab control is asked to
            // open this page's node again.
            if (m_frmFloating.IsOpenTabPage)
            {
                // The stored parent: the page was removed from the tab control when it floated.
                CustomizableLogicTabControl tabControl = m_parent;
                if (tabControl != null)
                {
                    tabControl.OpenProgram(m_tvnNode);
                }
            }
        }

        #endregion

    }
}
