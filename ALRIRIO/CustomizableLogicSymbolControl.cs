/*
 * Base for every symbol placed on a logic canvas: a PictureBox whose image each subclass draws in
 * LoadImage. Each symbol holds input and output connector lists, a draggable helper with the 100%
 * size and position, and an id. Context such as the form, inverter info, zoom, tab page and
 * editability comes from a search of the parents for the canvas on each access. A symbol outside a
 * canvas therefore gets null, empty or default values. Saving writes a Symbol element holding the
 * subclass's elements and both connector lists; loading sends each child element to the
 * overridable ReadXmlElement and ends with OnReadXmlFinished. A delete only hides and disables the
 * symbol, and the canvas releases it once the undo buffer drops the entry.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Linq;
using CommonParts;
using Interface;

namespace ALRIRIO
{
    public abstract class CustomizableLogicSymbolControl : PictureBox, ICustomizableLogicLayoutControl, ISelectableControl, ICustomizableLogicKeyInputControl, IToolTipSupportedControl,
        ICustomizableLogicUndoTarget
    {
        #region 定数定義

        private const string XML_TAG_LOCATION = "Location";
        protected const string XML_TAG_EXPLANATION = "Explanation";

        /// <summary>
        /// ヘッダに記述される、記号IDのタグ
        /// </summary>
        public const string XML_TAG_SYMBOL_ID = "SymbolID";

        public const string XML_TAG_SYMBOL = "Symbol";

        public const string XML_TAG_CHECK_COMPLETED = "CheckCompleted";

        public const string XML_ATTRIBUTE_TYPE = "type";

        #endregion

        #region メンバ変数

        /// <summary>
        /// Stays -1 until RenumberSymbolId runs or a SymbolID element is read.
        /// </summary>
        private long m_lSymbolId = -1;

        // 入力結線リスト
        protected CustomizableLogicConnectInfoList m_inList = null;

        // 出力結線リスト
        protected CustomizableLogicConnectInfoList m_outList = null;

        private CustomizableLogicDraggableSymbol m_draggable = null;

        protected string m_strExplanation = string.Empty;

        private bool m_bCheckCompleted = false;

        private bool m_bCompareDifference = false;

        /// <summary>
        /// Set by CreateSnapshot; CopySnapshot needs it to exist.
        /// </summary>
        private CustomizableLogicSymbolUndoSnapshot m_undoSnapshot = null;

        #endregion

        #region コンストラクタ

        protected CustomizableLogicSymbolControl()
            : base()
        {
            // Both lists exist from construction, so InList, OutList, Clear and SetScale work on a
            // fresh symbol without null checks.
            m_inList = new CustomizableLogicConnectInfoList(CustomizableLogicConnectInfo.Types.In);
            m_outList = new CustomizableLogicConnectInfoList(CustomizableLogicConnectInfo.Types.Out);

            m_draggable = new CustomizableLogicDraggableSymbol(this);
            // Stretching makes the image fill Size whatever the bitmap's pixel size.
            SizeMode = PictureBoxSizeMode.StretchImage;
            BackColor = CustomizableLogicIni.LAYOUT.SymbolBackRGB;
        }

        #endregion

        #region プロパティ

        public CustomizableLogicDraggableSymbol Draggable { get { return m_draggable; } }

        public long SymbolId { get { return m_lSymbolId; } }

        public bool CheckCompleted
        {
            get { return m_bCheckCompleted; }
            set
            {
                // The hook runs on every set, even when the value does not change.
                m_bCheckCompleted = value;
                OnCheckCompletedChanged();
            }
        }

        public CustomizableLogicConnectInfoList InList { get { return m_inList; } }
        public CustomizableLogicConnectInfoList OutList { get { return m_outList; } }

        public string Explanation { get { return m_strExplanation; } set { m_strExplanation = value; } }

        public bool CompareDifference
        {
            get { return m_bCompareDifference; }
            set { m_bCompareDifference = value; }
        }

        public string ProgramName
        {
            get
            {
                if (TabPage == null)
                    return string.Empty;

                return TabPage.Text;
            }
        }

        public abstract string SymbolName { get; }

        public string SymbolPath
        {
            // Example: tab "Main" and symbol name "AND1" give "Main\AND1"; a symbol outside a tab
            // gets a path starting with the backslash.
            get { return string.Format("{0}\\{1}", ProgramName, SymbolName); }
        }

        protected abstract string InnerType { get; }

        protected CustomizableLogicCanvasControl CanvasControl
        {
            // The canvas is found through the parent chain on every access and is not stored, so
            // the result follows the control when it is moved to another parent.
            get { return ControlFunc.FindParentControl<CustomizableLogicCanvasControl>(this) as CustomizableLogicCanvasControl; }
        }
        
        protected CustomizableLogicForm CustomizableLogicForm
        {
            get
            {
                if (CanvasControl == null)
                    return null;

                return CanvasControl.CustomizableLogicForm;
            }
        }

        public CustomizableLogicInverterInfo InverterInfo
        {
            get
            {
                if (CustomizableLogicForm == null)
                    return null;

                return CustomizableLogicForm.InverterInfo;
            }
        }

        public CustomizableLogicKisyuIni KisyuIni
        {
            get
            {
                if (CustomizableLogicForm == null)
                    return null;

                return CustomizableLogicForm.KisyuIni;
            }
        }

        protected int DisplayScale
        {
            get
            {
                // 100 is the scale used when the symbol has no canvas.
                if (CanvasControl == null)
                    return 100;

                return CanvasControl.DisplayScale;
            }
        }

        protected CustomizableLogicTabPage TabPage
        {
            get
            {
                if (CanvasControl == null)
                    return null;

                return CanvasControl.ParentTabPage;
            }
        }

        public bool IsEditable
        {
            // A symbol outside a canvas is never editable.
            get { return CanvasControl != null && CanvasControl.IsEditable; }
        }

        public virtual bool IsSupportMonitorSelect {  get { return false; } }
        public virtual bool IsMonitorSelected { get { return false; } }

        public virtual bool IsSupportTraceSelect { get { return false; } }
        public virtual bool IsTraceSelected { get { return false; } }

        public virtual bool IsSupportProperty { get { return false; } }
        public virtual bool IsSupportStepNoSetting { get { return false; } }
        #endregion

        #region 抽象メソッド

        public abstract void Initialize();

        public abstract CustomizableLogicSymbolControl CreateClone();

        protected abstract void LoadImage();

        #endregion

        #region メソッド

        /// <summary>
        /// フロント化して、線を入出力ライン線を最前面に配置する
        /// </summary>
        public void BringToFrontWithLine()
        {
            // The symbol is raised first and its lines after it, so the lines end up above the
            // symbol.
            this.BringToFront();

            // 入出力線を共に最前面に
            InList.BringToFrontWithLine();
            OutList.BringToFrontWithLine();
        }

        /// <summary>
        /// 任意の方向の、一番近い未結線POINTのコネクトInfoを返却する
        /// </summary>
        public CustomizableLogicConnectInfo GetNearyConnectInfo(Point point)
        {
            CustomizableLogicConnectInfo nearyInfo = null;    // 最終候補（最も近い）

            var location = new Point(0, 0);   // 計算に利用するポイント
            var workLocation = new Point(0, 0);    // 計算に利用するポイント
            var distance = 0;                    // 距離
            var minDistance = int.MaxValue;               // 最少距離
            var adopt = false;                 // 採用か？

            // Only unconnected points count. The first one is always taken, since its distance is
            // below int.MaxValue. A later one replaces it when closer, or when equally close and
            // further right. Example: two points at distance 5 with X 10 and X 30 give the one at
            // X 30. The result is null when every point is connected.
            foreach (CustomizableLogicConnectInfo info in GetInOutConnectInfoList())
            {
                // 結線済みは対象外
                if (!info.IsConnected)
                {
                    adopt = false;
                    location = info.Location;

                    // 距離を求める
                    distance = (int)CustomizableLogicFunc.GetDistance(info.Location, point);

                    // 最少でない場合は採用しない
                    if (minDistance > distance)
                        adopt = true;
                    // 同じだった場合は、他の判断基準で比較する（入力以外・位置の右・下優先）
                    else if ((minDistance == distance) && (workLocation.X < location.X))
                        adopt = true;

                    // 最少候補として記録
                    if (adopt)
                    {
                        minDistance = (int)distance;
                        workLocation = location;
                        nearyInfo = info;
                    }
                }
            }

            return nearyInfo;
        }

        /// <summary>
        /// 任意の結線リストを返却する
        /// </summary>
        public CustomizableLogicConnectInfoList GetConnectInfoList(CustomizableLogicConnectInfo.Types eConnectType)
        {
            CustomizableLogicConnectInfoList connectInfoList = null;

            switch (eConnectType)
            {
                case CustomizableLogicConnectInfo.Types.In:
                    connectInfoList = m_inList;
                    break;

                case CustomizableLogicConnectInfo.Types.Out:
                    connectInfoList = m_outList;
                    break;

                case CustomizableLogicConnectInfo.Types.InOut:
                    // InOut gives a fresh combined list, so adding to or clearing it leaves the
                    // symbol's own lists alone; any other type value gives null.
                    connectInfoList = GetInOutConnectInfoList();
                    break;
            }

            return connectInfoList;
        }

        /// <summary>
        /// 任意の結線を返却する
        /// </summary>
        public CustomizableLogicConnectInfo GetConnectInfo(CustomizableLogicConnectInfo.Types eConnectType, int nConnectIndex)
        {
            CustomizableLogicConnectInfo connectInfo = null;

            // リストを取得
            var connectInfoList = GetConnectInfoList(eConnectType);

            // 指定した結線を返却
            if (connectInfoList != null && nConnectIndex < connectInfoList.Count)
                connectInfo = connectInfoList[nConnectIndex];

            return connectInfo;
        }

        /// <summary>
        /// 入出力結線リスト含む配列コネクトリストを返却する
        /// </summary>
        public CustomizableLogicConnectInfoList GetInOutConnectInfoList()
        {
            var connectInfoList = new CustomizableLogicConnectInfoList(CustomizableLogicConnectInfo.Types.InOut);
            // Inputs come first and then outputs, which fixes the order seen by
            // GetNearyConnectInfo, the undo snapshot and UpdateConnectorImage.
            connectInfoList.AddRange(m_inList.ToArray());
            connectInfoList.AddRange(m_outList.ToArray());
            return connectInfoList;
        }

        /// <summary>
        /// 任意の結線に結線する
        /// </summary>
        public bool Connect(CustomizableLogicConnectInfo.Types eConnectType, int nConnectIndex, CustomizableLogicLineConnector connector)
        {
            var bResult = false;

            // 指定した結線を取得
            CustomizableLogicConnectInfo connectInfo = GetConnectInfo(eConnectType, nConnectIndex);

            // 自分と、対象相手双方で接続する
            if (connectInfo != null)
                bResult = connectInfo.Connect(connector);

            return bResult;
        }

        /// <summary>
        /// 全てのコネクタの画像を最新の状態にする
        /// </summary>
        public void UpdateConnectorImage()
        {
            foreach (CustomizableLogicConnectInfo connectInfo in GetConnectInfoList(CustomizableLogicConnectInfo.Types.InOut))
                connectInfo.UpdateConnectorImage();
        }

        /// <summary>
        /// 記号ID取得
        /// </summary>
        public void RenumberSymbolId()
        {
            // Takes the next value from the shared global counter, replacing any id read from XML.
            m_lSymbolId = CustomizableLogicGlobal.SymbolId.GetNext();
        }

        /// <summary>
        /// 任意の結線に接続された記号を返却する
        /// </summary>
        public CustomizableLogicSymbolControl GetConnectSymbol(CustomizableLogicConnectInfo.Types eConnectType, int nConnectIndex)
        {
            CustomizableLogicSymbolControl symbol = null;

            // 指定した結線を取得
            CustomizableLogicConnectInfo connectInfo = GetConnectInfo(eConnectType, nConnectIndex);
            if (connectInfo != null)
                symbol = connectInfo.ConnectedSymbol;

            return symbol;
        }

        /// <summary>
        /// 初期状態とする。
        /// </summary>
        public virtual void Clear()
        {
            m_inList.Clear();
            m_outList.Clear();
        }

        /// <summary>
        /// 任意の座標が、結線エリアと交差していたら返却する
        /// </summary>
        public virtual bool CanConnection(Point point, int nScale, out CustomizableLogicConnectInfo info)
        {
            info = null;

            // 対象エリアを取得
            var areaRectangle = CustomizableLogicFunc.ExtendPointByHarfGrid(point, nScale);

            // 入力線を対象に情報検索
            info = m_inList.GetInfoInnerRectangle(areaRectangle);

            // 入力線で引っかからなかった場合、出力線を対象に情報検索
            if (info == null)
                info = m_outList.GetInfoInnerRectangle(areaRectangle);

            return (info != null);
        }

        /// <summary>
        /// 記号のサイズ変更
        /// </summary>
        public virtual void SetScale(int nScale)
        {
            m_inList.SetScale(nScale);
            m_outList.SetScale(nScale);
        }

        /// <summary>
        /// プロパティ画面
        /// </summary>
        public virtual void ShowPropertyDialog()
        {
        }

        /// <summary>
        /// Input, Outputの各ハンドルに対するコネクター線のサムネイル
        /// </summary>
        public virtual Image GetLineConnectorImage(CustomizableLogicConnectInfo connectInfo)
        {
            // The open or closed form comes from IsNormalOpenConnector, which returns true unless
            // overridden.
            return CustomizableLogicGlobal.GetLineConnectorImage(CustomizableLogicDef.ConnectorImages.Normal, IsNormalOpenConnector(connectInfo));
        }

        /// <summary>
        /// Input, Outputの各ハンドルにおける信号のタイプを返す
        /// </summary>
        public virtual CustomizableLogicDef.SignalTypes GetSignalType(CustomizableLogicConnectInfo.Types eConnectType, int nConnectIndex)
        {
            // Subclasses that use signal types override this; the base reports none for every
            // point.
            return CustomizableLogicDef.SignalTypes.None;
        }

        public virtual bool IsNormalOpenConnector(CustomizableLogicConnectInfo connectInfo)
        {
            return true;
        }

        /// <summary>
        /// ファンクションコードを読み込む際、必要なファンクションコードを収集する
        /// </summary>
        /// <param name="monitorFuncCodeMng"></param>
        public virtual void CollectNecessaryReadFunctionCode(CustomizableLogicMonitorFunctionCodeManager monitorFuncCodeMng)
        {

        }

        /// <summary>
        /// モニタ変数情報を元にファンクションコードの値を設定する
        /// </summary>
        public virtual bool GetInputFunctionCodeValue(CustomizableLogicSymbolControl sender, int nIndex, int nStepNo, string strFunctionCode, bool bNonrmalOpen, out ushort usValue)
        {
            // The base symbol supplies no value and reports zero with false.
            usValue = 0;
            return false;
        }

        /// <summary>
        /// 自身で保持しているモニタ変数情報を元にして、モニタ値を設定する
        /// </summary>
        public virtual bool SetOutputFunctionCode(CustomizableLogicSymbolControl sender, int nStepNo)
        {
            return false;
        }

        public virtual void ShowCompareResult()
        {
            // 比較結果に開けて、背景色を設定
            BackColor = m_bCompareDifference ? CustomizableLogicIni.LAYOUT.CompareDifferenceRGB : CustomizableLogicIni.LAYOUT.SymbolBackRGB;

            // シンボルタイプに応じた画像に再設定（Errorアイコン表示を実施しているシンボルは必要に応じて実装すること）
            LoadImage();
        }

        #endregion

        #region オーバライド関数

        public Control Instance
        {
            get { return this; }
        }

        public bool Selected
        {
            // Selection is stored only as the border style, so setting BorderStyle anywhere else
            // also changes Selected.
            get { return BorderStyle == BorderStyle.FixedSingle; }
            set { BorderStyle = (value) ? BorderStyle.FixedSingle : BorderStyle.None; }
        }

        public string ToolTipText
        {
            get
            {
                // Each entry from GetToolTipTextList becomes one tooltip line; the base list is
                // empty.
                return CommonFunc.Join("\n", GetToolTipTextList());
            }
        }

        public bool IsPossibleUndoDeleted
        {
            // Hidden and disabled together is the soft-deleted state that DeletePossibleUndo sets.
            get { return !Visible && !Enabled; }
        }

        #endregion

        #region XMLの取込み・書出し

        public void WriteXml(XmlWriter xmlWriter)
        {
            // The subclass's elements, with the type attribute, come first, followed by the two
            // connector lists inside the same Symbol element.
            xmlWriter.WriteStartElement(XML_TAG_SYMBOL);

            WriteXmlElement(xmlWriter);

            m_inList.WriteXml(xmlWriter);
            m_outList.WriteXml(xmlWriter);

            xmlWriter.WriteEndElement();
        }

        public void ReadXml(XmlReader xmlReader)
        {
            // Each child element goes to the virtual ReadXmlElement, so subclasses see their own
            // tags first and hand the others to the base.
            XmlLoopReader.ReadXmlElement(xmlReader, new XmlLoopReader.ReadMethodDelegate(ReadXmlElement));

            // Runs only after all elements are read, so overrides see the complete loaded state.
            OnReadXmlFinished();
        }

        #endregion

        #region ICustomizableLogicUndoTarget メンバ

        public void CreateSnapshot()
        {
            m_undoSnapshot = null;
            m_undoSnapshot = new CustomizableLogicSymbolUndoSnapshot(this);
            // Stores the Convert_GridPoint result for the current DisplayScale, which UndoMove
            // later assigns back as the 100% location.
            m_undoSnapshot.BeforeLocation = (Point)CustomizableLogicFunc.Convert_GridPoint(Location, DisplayScale);

            // Every input and output point is registered so that an undo of a delete can reconnect
            // them.
            foreach (CustomizableLogicConnectInfo info in GetInOutConnectInfoList())
                m_undoSnapshot.RegistConnectInfo(info);
        }

        public CustomizableLogicUndoSnapshot CopySnapshot()
        {
            // CreateSnapshot must run first, or the field is still null.
            return m_undoSnapshot.CreateCopy();
        }

        public void DeletePossibleUndo(CustomizableLogicUndoSnapshot undoSnapshot)
        {
            var spSnapshot = undoSnapshot as CustomizableLogicSymbolUndoSnapshot;
            if (spSnapshot != null)
            {
                // The symbol is hidden and disabled, not removed, so UndoDelete can bring it back;
                // IsPossibleUndoDeleted reports this state.
                Visible = false;
                Enabled = false;

                spSnapshot.Disconnect();
            }
        }

        public void UndoMove(CustomizableLogicUndoSnapshot undoSnapshot)
        {
            var spSnapshot = undoSnapshot as CustomizableLogicSymbolUndoSnapshot;
            if (spSnapshot != null)
            {
                // 元に戻す (the 100% location too, which saving and zooming read)
                Draggable.Scale100Location = spSnapshot.BeforeLocation;
                // After the 100% location is restored, ScaleChange is called to bring the
                // displayed position up to date.
                Draggable.ScaleChange();
            }
        }

        public void UndoAdd(CustomizableLogicUndoSnapshot undoSnapshot)
        {
            if (CanvasControl != null)
                CanvasControl.ReleaseSymbol(this);
        }

        public void UndoDelete(CustomizableLogicUndoSnapshot undoSnapshot)
        {
            var spSnapshot = undoSnapshot as CustomizableLogicSymbolUndoSnapshot;
            if (spSnapshot != null)
            {
                Visible = true;
                Enabled = true;
                // Reconnection runs through the snapshot against a fresh combined list of this
                // symbol's points.
                spSnapshot.Reconnect(GetInOutConnectInfoList());
            }
        }

        #endregion

        #region ICustomizableLogicBufferObserver メンバ

        public void OnBufferRemoved(CustomizableLogicDef.UndoOperations eOperation, CustomizableLogicUndoSnapshot undoSnapshot)
        {
            // Only Delete needs work: once its undo entry is gone, the hidden symbol is released
            // for good, and other operations need nothing here.
            switch (eOperation)
            {
                // 取消不可能となったので破棄する
                case CustomizableLogicDef.UndoOperations.Delete:
                    if (CanvasControl != null)
                        CanvasControl.ReleaseSymbol(this);
                    break;
            }
        }

        public virtual bool SendCmdKey(ref Message msg, Keys keyData)
        {
            var bResult = false;
            // Keys pressed while a symbol has focus go to the canvas so its shortcuts still work;
            // without a canvas a key is reported as not handled.
            if (CanvasControl != null)
                bResult = CanvasControl.SendCmdKey(ref msg, keyData);
            return bResult;
        }

        public virtual void SendKeyEvent(KeyEventArgs e)
        {
            if (CanvasControl != null)
                CanvasControl.SendKeyEvent(e);
        }

        #endregion

        protected override void Select(bool directed, bool forward)
        {
            // A picture box takes no focus, so the canvas keeps it (Mono would focus it anyway
            // and lose the focus when the selection border changes).
            if (CanSelect)
            {
                base.Select(directed, forward);
            }
        }

        public override string ToString()
        {
            return string.Format("{0}, SymbolPath: {1}",
                base.ToString(),
                SymbolPath
            );
        }

        protected void SetModify()
        {
            if (CanvasControl != null)
                CanvasControl.SetModify();
        }

        protected virtual void SetImage(Image newImage)
        {
            Image = newImage;
        }

        protected virtual void WriteXmlElement(XmlWriter xmlWriter)
        {
            // The type attribute must be written before any child element, as XmlWriter requires,
            // so overrides call this base method before writing their own elements, as the comment
            // symbol does.
            xmlWriter.WriteAttributeString(XML_ATTRIBUTE_TYPE, InnerType);

            // シンボルID
            xmlWriter.WriteElementString(XML_TAG_SYMBOL_ID, CustomizableLogicIdManager.ToString(m_lSymbolId));

            // 位置
            xmlWriter.WriteElementString(XML_TAG_LOCATION, ConversionFunc.toString(Draggable.Scale100Location));

            //ツリー複写・貼付け、FB記号複写・貼付けは除く
            if (!CustomizableLogicGlobal.TreeNodeCopyPaste && !CustomizableLogicGlobal.FbSymbolCopyPaste)
            {
                // 記号成否対象
                xmlWriter.WriteElementString(XML_TAG_CHECK_COMPLETED, m_bCheckCompleted.ToString());
            }
        }

        protected virtual void ReadXmlElement(XmlReader xmlReader)
        {
            // Names not listed here are not read by the base.
            switch (xmlReader.Name)
            {
                case XML_TAG_SYMBOL_ID:
                    m_lSymbolId = CustomizableLogicIdManager.Parse(xmlReader.ReadElementString());
                    break;

                case XML_TAG_LOCATION:
                    // The current Location is given to the parser as the fallback value.
                    Location = ConversionFunc.toPoint(xmlReader.ReadElementString(), Location);
                    break;

                case XML_TAG_CHECK_COMPLETED:
                    CheckCompleted = ConversionFunc.toBool(xmlReader.ReadElementString(), false);
                    break;

                case "Connectors":
                    // CreateConnector is called for every Connectors element, before
                    // ReadConnectorListXml picks the target list.
                    CreateConnector();
                    ReadConnectorListXml(xmlReader);
                    break;
            }
        }

        protected virtual List<string> GetToolTipTextList()
        {
            return new List<string>();
        }

        protected virtual List<string> GetDebugToolTipTextList()
        {
            // Lists the id, path, view location and both flags for a debug tooltip.
            return new List<string>()
            {
                "***** Debug Information *****",
                "<CustomizableLogicSymbolControl>",
                string.Format("SymbolID: {0}", m_lSymbolId),
                string.Format("SymbolPath: {0}", SymbolPath),
                string.Format("Location: {0}", ConversionFunc.toString(Location)),
                string.Format("CheckCompleted: {0}", m_bCheckCompleted),
                string.Format("CompareDifference: {0}", m_bCompareDifference)
            };
        }

        protected abstract void CreateConnector();

        protected override void Dispose(bool disposing)
        {
            // 参照が複雑の為、IDisposableをつけていない子クラスの変数をnullにしてGCできる状態にしておく
            m_draggable = null;
            m_undoSnapshot = null;

            base.Dispose(disposing);
        }

        private void ReadConnectorListXml(XmlReader xmlReader)
        {
            // Without a type attribute the element is read into neither list.
            if (xmlReader.MoveToAttribute(XML_ATTRIBUTE_TYPE))
            {
                var connectInfoList = (CustomizableLogicConnectInfoList)null;
                // Type values other than IN and OUT select no list and are skipped.
                switch (xmlReader.Value)
                {
                    case "IN":
                        connectInfoList = m_inList;
                        break;

                    case "OUT":
                        connectInfoList = m_outList;
                        break;
                }

                // Moves back from the attribute to the element so the list reads from the
                // element's start.
                xmlReader.MoveToElement();

                if (connectInfoList != null)
                    connectInfoList.ReadXml(xmlReader);
            }
        }

        public virtual void OnAfterPaste(int nDisplayScale) { }
        public virtual void OnBeforeDelete() { }

        protected virtual void OnCheckCompletedChanged() { }

        protected virtual void OnReadXmlFinished() { }

    }
}
