/*
 * Draws a connection line on the logic canvas as three axis-aligned segments (horizontal, then
 * vertical, then horizontal) with five draggable connector handles. The handles sit at the start,
 * the first bend, the midpoint of the vertical run, the second bend and the end. ConnectLineCalc
 * turns one, two or three given points into the four corner points and signed segment lengths,
 * ConnectLineResize pushes them into the segment controls, and ConnecterReSet centres the handles
 * on the corners. Dragging a handle raises DragMove, which MoveConnector maps back to new corner
 * points and a full recalculation. Start, bend and end are kept in view coordinates and again at
 * 100% scale, so zoom changes, undo and XML rebuild the shape from the 100% copies.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace ALRIRIO
{
    /// <summary>
    /// Owns the three segment controls and five connectors it creates and lists them all in
    /// m_linePartsList for selection, visibility and redraw control. It acts as the undo target and
    /// selectable item for the whole line.
    /// </summary>
    public class CustomizableLogicLine : IDisposable
    , ICustomizableLogicUndoTarget
    , Interface.ISelectable
    {
        #region [//// 定数定義 ////]
        public const string XML_TAG_LINE = "Line"; // 線のタグ。

        /// <summary>
        /// Indices into m_aLineControl: L1 runs from the start to the first bend, L2 is the
        /// vertical run between the bends, and L3 runs from the second bend to the end.
        /// </summary>
        private const int LINE_CONTROL_COUNT = 3;
        private const int L1 = 0;
        private const int L2 = 1;
        private const int L3 = 2;

        /// <summary>
        /// Indices into m_aConnector. C1 and C5 are the ends that can link to other items, C2 and
        /// C4 sit on the bends, and C3 sits halfway along the vertical run.
        /// </summary>
        private const int CONNECTOR_COUNT = 5;
        private const int C1 = 0;
        private const int C2 = 1;
        private const int C3 = 2;
        private const int C4 = 3;
        private const int C5 = 4;

        /// <summary>
        /// P1 has the same value as C1, so reading a Points group starts by filling connector 1.
        /// </summary>
        private const int P1 = 0;
        private const int P2 = 1;

        /// <summary>
        /// Has the same value as C5.
        /// </summary>
        private const int P3 = 4;
        private const short CONNECTOR_ICON_SIZE = 10; // コネクタのサイズ。
        private const string XML_TAG_LINE_ID = "LineID"; // Line ID のタグ。
        private const string XML_TAG_POINTS = "Points"; // 点座標群のタグ。
        private const string XML_TAG_CONNECTORS = "Connectors"; // コネクタ群のタグ。
        #endregion

        #region [//// メンバ変数 ////]
        private CustomizableLogicCanvasControl m_canvas; // 線の描画先のキャンバス。
        /// <summary>
        /// Stays -1 until RenumberLineId, ReadXml or CreateClone sets it; clones copy it, so two
        /// lines can share one id.
        /// </summary>
        private long m_lLineId = -1; // 線の Id。clone でも変わらない識別。
        private CustomizableLogicStraightLine[] m_aLineControl = new CustomizableLogicStraightLine[LINE_CONTROL_COUNT]; // 線分コントロール配列。
        /// <summary>
        /// Filled in the constructor in Connect1 to Connect5 order, so each index matches its
        /// connector's Kind.
        /// </summary>
        private CustomizableLogicLineConnector[] m_aConnector = new CustomizableLogicLineConnector[CONNECTOR_COUNT]; // 線分の接続点配列。
        /// <summary>
        /// Holds the three segments first and then the five connectors. Selection, visibility and
        /// redraw loops walk this list rather than the arrays, and Dispose clears only the arrays,
        /// not this list.
        /// </summary>
        private List<ICustomizableLogicLinePartsControl> m_linePartsList = new List<ICustomizableLogicLinePartsControl>(); // 線分を構成するコントロール群。

        /// <summary>
        /// Only the start, first bend and end have 100% copies; the second bend is never stored at
        /// 100% because ConnectLineCalc always rebuilds it.
        /// </summary>
        private Point m_pointBase1_100; // 起点。100% ScaleModeでの座標	// 常時、データを更新できます。
        private Point m_pointBase2_100; // 中継点。100% ScaleModeでの座標	// 常時、データを更新できます。
        private Point m_pointBase5_100; // 終点。100% ScaleModeでの座標	// 常時、データを更新できます。

        /// <summary>
        /// Corners in view coordinates at the current zoom. After ConnectLineCalc, Base4 always
        /// equals (Base2.X, Base5.Y), which keeps L2 vertical and L3 horizontal.
        /// </summary>
        private Point m_pointBase1; // 起点
        private Point m_pointBase2; // 中継点
        private Point m_pointBase4; // 中継点
        private Point m_pointBase5; // 終点
        /// <summary>
        /// Signed lengths from ConnectLineCalc: X differences for the two horizontal runs and the Y
        /// difference for the vertical run, so a length is negative when its run goes left or up.
        /// </summary>
        private int m_nBase1_length; // 直線の長さ
        private int m_nBase2_length; // 中継線の長さ
        private int m_nBase3_length; // 直線の長さ
        /// <summary>
        /// The last connector centres that a drag or refresh acted on; MoveConnector and
        /// StraightlineRefresh skip work while a handle still matches. All of them start at (0,0).
        /// </summary>
        private Point m_pointResume1; // 起点
        private Point m_pointResume2; // 中継点
        private Point m_pointResume3; // 中継点
        private Point m_pointResume4; // 中継点
        private Point m_pointResume5; // 終点
        /// <summary>
        /// State for ReadPointXml and ReadConnectorXml: the index of the connector that receives
        /// the next XML element, or -1 once the group is full.
        /// </summary>
        private int m_nConnectorIndex = -1; // 線の点を読み込むとき使用するカウンタ。
        /// <summary>
        /// Set by CreateSnapshot; CopySnapshot dereferences it, so a snapshot must be taken first.
        /// </summary>
        private CustomizableLogicLineUndoSnapshot m_undoSnapshot; // Undo時に使用するオブジェクト。
        #endregion

        #region [//// public プロパティ ////]
        // 線の Id。
        /// <summary>線の Id。clone でも変わらない識別。</summary>
        public long LineId
        {
            get { return m_lLineId; }
        }

        // 線が選択状態かどうかを取得します。(その他のプロパティ)
        /// <summary>
        /// 線が選択状態かどうかを取得します。(その他のプロパティ)
        /// </summary>
        public bool IsFocused
        {
            // The line counts as focused when any single part is selected, even if the other parts
            // are not.
            get
            {
                foreach (ICustomizableLogicLinePartsControl parts in m_linePartsList)
                    if (parts.Selected)
                        return true;

                return false;
            }
        }

        /// <summary>
        /// 線のコネクタ配列を取得します。
        /// </summary>
        public CustomizableLogicLineConnector[] Connectors
        {
            // Returns the live array, not a copy, so writing into it replaces this line's
            // connectors.
            get { return m_aConnector; }
        }

        /// <summary>
        /// 線のコネクタ1を取得します。
        /// </summary>
        public CustomizableLogicLineConnector Connector1
        {
            get { return m_aConnector[C1]; }
        }

        /// <summary>
        /// 線のコネクタ2を取得します。
        /// </summary>
        public CustomizableLogicLineConnector Connector2
        {
            get { return m_aConnector[C2]; }
        }

        /// <summary>
        /// 線のコネクタ3を取得します。
        /// </summary>
        public CustomizableLogicLineConnector Connector3
        {
            get { return m_aConnector[C3]; }
        }

        /// <summary>
        /// 線のコネクタ4を取得します。
        /// </summary>
        public CustomizableLogicLineConnector Connector4
        {
            get { return m_aConnector[C4]; }
        }

        /// <summary>
        /// 線のコネクタ5を取得します。
        /// </summary>
        public CustomizableLogicLineConnector Connector5
        {
            get { return m_aConnector[C5]; }
        }

        /// <summary>
        /// 線のコネクタ1の位置を取得します。
        /// </summary>
        public Point LocationPoint1
        {
            get { return m_aConnector[C1].CenterLocation; }
        }

        /// <summary>
        /// 線のコネクタ2の位置を取得します。
        /// </summary>
        public Point LocationPoint2
        {
            get { return m_aConnector[C2].CenterLocation; }
        }

        /// <summary>
        /// 線のコネクタ3の位置を取得します。
        /// /// </summary>
        public Point LocationPoint3
        {
            get { return m_aConnector[C3].CenterLocation; }
        }

        /// <summary>
        /// 線のコネクタ4の位置を取得します。
        /// </summary>
        public Point LocationPoint4
        {
            get { return m_aConnector[C4].CenterLocation; }
        }

        /// <summary>
        /// 線のコネクタ5の位置を取得します。
        /// </summary>
        public Point LocationPoint5
        {
            get { return m_aConnector[C5].CenterLocation; }
        }

        /// <summary>
        /// 線分のコントロール配列を取得します。
        /// </summary>
        public CustomizableLogicStraightLine[] LineControls
        {
            get { return m_aLineControl; }
        }

        /// <summary>
        /// 線分コントロールの1つめを取得します。
        /// </summary>
        public CustomizableLogicStraightLine LineFirst
        {
            get { return m_aLineControl[L1]; }
        }

        /// <summary>
        /// 線分コントロールの2つめを取得します。
        /// </summary>
        public CustomizableLogicStraightLine LineSecond
        {
            get { return m_aLineControl[L2]; }
        }

        /// <summary>
        /// 線分コントロールの3つめを取得します。
        /// </summary>
        public CustomizableLogicStraightLine LineThird
        {
            get { return m_aLineControl[L3]; }
        }

        /// <summary>
        /// 線の上端位置を取得します。
        /// </summary>
        public int TopCenterPoint
        {
            // Uses connector centres, so a 10-pixel connector at Location Y 45 gives 50. Only the
            // end connectors C1 and C5 are considered.
            get
            {
                int connetor1 = Connector1.Location.Y + Connector1.Height / 2;
                int connetor5 = Connector5.Location.Y + Connector5.Height / 2;

                return connetor1 < connetor5 ? connetor1 : connetor5;
            }
        }

        /// <summary>
        /// 線の左点位置値を取得します。
        /// </summary>
        public int LeftCenterPoint
        {
            get
            {
                int connetor1 = Connector1.Location.X + Connector1.Width / 2;
                int connetor5 = Connector5.Location.X + Connector5.Width / 2;

                return connetor1 < connetor5 ? connetor1 : connetor5;

            }
        }


        /// <summary>
        /// 線の上端位置を取得します。
        /// </summary>
        public int Top
        {
            // Unlike TopCenterPoint, this uses the connector's top-left edge rather than its
            // centre. Like the other bounds, only C1 and C5 count, so a bend placed outside the
            // two ends falls outside Location and Size.
            get
            {
                int top = Connector1.Location.Y;
                //少ない方に修正
                if (top > Connector5.Location.Y) top = Connector5.Location.Y;
                return top;
            }
        }
        /// <summary>
        /// 線の左点位置値を取得します。
        /// </summary>
        public int Left
        {
            get
            {
                int left = Connector1.Location.X;
                //少ない方に修正
                if (left > Connector5.Location.X) left = Connector5.Location.X;
                return left;
            }
        }

        /// <summary>
        /// 線の下端位置を取得します。
        /// </summary>
        public int Bottom
        {
            // Takes the outer edge (Location plus the full connector size) and returns the larger
            // of the two ends.
            get
            {
                int connetor1 = Connector1.Location.Y + Connector1.Height;
                int connetor5 = Connector5.Location.Y + Connector5.Height;

                return connetor1 > connetor5 ? connetor1 : connetor5;
            }
        }
        /// <summary>
        /// 線の右点位置値を取得します。
        /// </summary>
        public int Right
        {
            get
            {
                int connetor1 = Connector1.Location.X + Connector1.Width;
                int connetor5 = Connector5.Location.X + Connector5.Width;

                return connetor1 > connetor5 ? connetor1 : connetor5;
            }
        }
        /// <summary>
        /// 線の左上端位置を取得します。
        /// </summary>
        public Point Location
        {
            get { return new Point(Left, Top); }
        }

        /// <summary>
        /// 線の大きさを取得します。
        /// </summary>
        public Size Size
        {
            get { return new Size(Right - Left, Bottom - Top); }
        }
        #endregion

        #region Interface.ISelectable メンバ
        /// <summary>Item の選択状態を取得、設定します</summary>
        public bool Selected
        {
            // Reading reports whether any part is selected; writing applies the value to every
            // part, because SetSelected is given no part to skip.
            get
            {
                return IsFocused;
            }
            set
            {
                SetSelected(value, null);
            }
        }

        /// <summary>Undo 時に、このオブジェクトを 削除 していいかどうかを取得します。</summary>
        public bool IsPossibleUndoDeleted
        {
            // True only when every part is both hidden and disabled, which is the state
            // SetLogicalDeleted(true) leaves behind.
            get { return IsLogicalDeleted; }
        }
        #endregion

        #region [//// private プロパティ ////]
        /// <summary>
        /// グリッドのサイズ
        /// </summary>
        private int GridLength
        {
            get { return CustomizableLogicIni.LAYOUT.GridLength; }
        }

        /// <summary>
        /// 線の太さ
        /// </summary>
        private short LineWidth
        {
            get { return (short)CustomizableLogicIni.LAYOUT.LineWidth; }
        }

        /// <summary>
        /// Falls back to 100 when the line has no canvas, so coordinate conversions still receive a
        /// scale.
        /// </summary>
        private int DisplayScale
        {
            get
            {
                // デザイン用DLLが、ここに来た場合で、
                // DisplayScale プロパティにアクセスするために必要。
                if (m_canvas == null)
                    return 100;

                return m_canvas.DisplayScale;
            }
        }
        #endregion

        #region [//// private プロパティ ////]
        /// <summary>
        /// An empty part list also counts as deleted. A part that is hidden but still enabled, or
        /// the reverse, keeps the line live.
        /// </summary>
        private bool IsLogicalDeleted
        {
            get
            {
                foreach (ICustomizableLogicLinePartsControl parts in m_linePartsList)
                    if (parts.Instance.Visible || parts.Instance.Enabled)
                        return false;

                return true;
            }
        }
        #endregion

        #region [//// コンストラクタ ////]
        /// <summary>
        /// The parameter named point4 is passed on as the end point, the point5 of ConnectLineCalc.
        /// The parts are built and placed here, but they are only put on a canvas by Create.
        /// </summary>
        public CustomizableLogicLine(CustomizableLogicCanvasControl canvas, Point? point1, Point? point2, Point? point4, CustomizableLogicConnectInfo connectinfo)
        {
            m_canvas = canvas;

            // コネクタは線を始点と終点の2つ用意するので、点を追加接続する時の
            // 線とコネクトの方向について調整をする。
            CustomizableLogicConnectInfo connectIn = null;
            // A given connectinfo is honoured only for a lone start whose direction is Right or
            // Bottom, or for a lone end whose direction is Left. In every other case it is dropped
            // and the new line stays unlinked.
            CustomizableLogicConnectInfo connectOut = null;
            if (point1.HasValue && !point4.HasValue)
            {
                // 始点と方向が指定された場合
                if (connectinfo != null)
                {
                    // 始点は少なくともDirectionが３種類に絞られる
                    if (connectinfo.Direction == CustomizableLogicConnectInfo.Directions.Right
                     || connectinfo.Direction == CustomizableLogicConnectInfo.Directions.Bottom
                    )
                        connectIn = connectinfo;
                }
            }
            else if (!point1.HasValue && point4.HasValue)
            {
                // 終点と方向が指定された場合
                if (connectinfo != null)
                {
                    // 終点は左方向に流れる決定事項。上下の場合は、コネクタの方向を変更する
                    if (connectinfo.Direction == CustomizableLogicConnectInfo.Directions.Left)
                        connectOut = connectinfo;
                }
            }

            // 線分計算
            ConnectLineCalc(point1, point2, point4, connectIn, connectOut);

            //---------------------
            // 線
            m_aLineControl[L1] = new CustomizableLogicStraightLine(ControlDesigner.StraightLine.LineTypes.Horizontal, m_pointBase1, m_nBase1_length, LineWidth, this);
            // Each run is built from its corner as ConnectLineCalc produced it, with its signed
            // length, so runs that go left or up carry negative lengths here. Later rebuilds
            // through ConnectLineResize instead anchor the horizontal runs at their left ends when
            // the start lies right of the end.
            m_aLineControl[L2] = new CustomizableLogicStraightLine(ControlDesigner.StraightLine.LineTypes.Vertical, m_pointBase2, m_nBase2_length, LineWidth, this);
            m_aLineControl[L3] = new CustomizableLogicStraightLine(ControlDesigner.StraightLine.LineTypes.Horizontal, m_pointBase4, m_nBase3_length, LineWidth, this);

            // Segments go into m_linePartsList before the connectors. Moving the mouse over a
            // segment re-centres every connector through ConnectLine_MouseMove, and each segment
            // uses the canvas's line context menu.
            foreach (CustomizableLogicStraightLine line in m_aLineControl)
            {
                m_linePartsList.Add(line);
                line.MouseMove += new MouseEventHandler(ConnectLine_MouseMove);
                line.ContextMenuStrip = m_canvas.ContextMenuStrip_Line;
                line.Visible = true;
            }

            //---------------------
            // コネクタ
            m_aConnector[C1] = new CustomizableLogicLineConnector(CustomizableLogicLineConnector.Kinds.Connect1, this);
            m_aConnector[C2] = new CustomizableLogicLineConnector(CustomizableLogicLineConnector.Kinds.Connect2, this);
            m_aConnector[C3] = new CustomizableLogicLineConnector(CustomizableLogicLineConnector.Kinds.Connect3, this);
            m_aConnector[C4] = new CustomizableLogicLineConnector(CustomizableLogicLineConnector.Kinds.Connect4, this);
            m_aConnector[C5] = new CustomizableLogicLineConnector(CustomizableLogicLineConnector.Kinds.Connect5, this);

            // Every connector drag is routed to MoveConnector through ConnectPicture_DragMove.
            foreach (CustomizableLogicLineConnector connecter in m_aConnector)
            {
                m_linePartsList.Add(connecter);
                connecter.DragMove += new CustomizableLogicLineConnector.DragMoveEventHandler(ConnectPicture_DragMove);
                connecter.ContextMenuStrip = m_canvas.ContextMenuStrip_Line;
                // Each pass covers all the parts collected so far, so after the last pass all
                // eight parts have redraw switched on.
                UpdateControl(true);
            }

            // コネクタ位置の再設定
            ConnecterReSet();

            // 選択している方向との線をつなぎ合わせる。
            if (connectIn != null)
                connectIn.Connect( Connector1);
            // Linking happens only after ConnecterReSet, so C1 and C5 already sit on the start and
            // end when they are attached.
            if (connectOut != null)
                connectOut.Connect(Connector5);
        }
        #endregion

        #region [//// public メソッド ////]
        // 配下の描画物を生成します。
        /// <summary>
        /// 配下の描画物を生成します。
        /// </summary>
        public void Create(CustomizableLogicCanvasControl canvas)
        {
            // 線
            m_aLineControl[L1].Create(canvas);
            // The segments create themselves on the given canvas and the connectors are registered
            // there as draggable. BringToFront then stacks the connectors above the segments.
            m_aLineControl[L2].Create(canvas);
            m_aLineControl[L3].Create(canvas);

            // コネクタ
            foreach (CustomizableLogicLineConnector connecter in m_aConnector)
                canvas.RegistDraggableControl(connecter.Draggable);
            BringToFront();
        }

        /// <summary>
        /// 表示倍率（ズームモード）が変更された際の処理を実施します。
        /// </summary>
        public void ScaleChange()
        {
            // Uses the canvas's current scale, or 100 when there is no canvas.
            ScaleChange(DisplayScale);
        }
        /// <summary>
        /// 表示倍率（ズームモード）が変更された際の処理を実施します。
        /// </summary>
        public void ScaleChange(int nScale)
        {
            // 各コネクターサイズ調整
            foreach (CustomizableLogicLineConnector connecter in m_aConnector)
            {
                // Connectors are rescaled first, so that ConnecterReSet (reached through
                // ConnectLineResize) centres them using their new sizes.
                connecter.ConnecterScaleChange(nScale);
            }

            // 線分計算
            m_pointBase1 = CustomizableLogicFunc.Convert_ViewPoint(m_pointBase1_100, nScale);
            m_pointBase2 = CustomizableLogicFunc.Convert_ViewPoint(m_pointBase2_100, nScale);
            m_pointBase5 = CustomizableLogicFunc.Convert_ViewPoint(m_pointBase5_100, nScale);
            // Passing all three points takes the three-point branch of ConnectLineCalc, which
            // keeps the bend's X. The snapping and the 100% conversion inside that branch use the
            // canvas's DisplayScale, not nScale.
            ConnectLineResize(m_pointBase1, m_pointBase2, m_pointBase5);
        }

        // 線の基本計算を行います。
        /// <summary>
        /// 線の基本計算を行います。
        /// </summary>
        public void ConnectLineCalc(Point? point1, Point? point2, Point? point5, CustomizableLogicConnectInfo infoIn, CustomizableLogicConnectInfo infoOut)
        {
            // Four shapes of input are handled: start only, end only, start and end, or all three.
            // Any other combination, such as a bend without a start, returns before anything
            // changes, leaving the corners, lengths and 100% copies as they were.
            if (point1.HasValue && !point2.HasValue && !point5.HasValue)
            {
                // manual が呼ばれたとき。
                // 原点1つ指定。初期位置に点1 と 点2， 点３と 点４ と 点５を同じ所にもって行く。
                // 線タイプで線は計算されるが、線が非表示のため同じ所に重なる。
                m_pointBase1 = CustomizableLogicFunc.Convert_ViewPointWithGrid(point1.Value, DisplayScale);
                // With a start only, the default direction is Right. With GridLength 10 and start
                // (100,50), both bends become (110,50) and the end (120,50), giving lengths 10, 0
                // and 10, so L2 has zero length.
                switch (infoIn != null ? infoIn.Direction : CustomizableLogicConnectInfo.Directions.Right)
                {
                    case CustomizableLogicConnectInfo.Directions.Right:
                        m_pointBase2 = new Point(m_pointBase1.X + GridLength, m_pointBase1.Y);
                        m_pointBase4 = new Point(m_pointBase1.X + GridLength, m_pointBase1.Y);
                        m_pointBase5 = new Point(m_pointBase1.X + GridLength * 2, m_pointBase1.Y);
                        break;
                    // Vertical directions put the first bend on the start, so L1 and L3 get zero
                    // length and the whole line is L2. With GridLength 10 and start (100,50), Top
                    // gives end (100,30) and a vertical length of -20.
                    case CustomizableLogicConnectInfo.Directions.Top:
                        m_pointBase2 = new Point(m_pointBase1.X, m_pointBase1.Y);
                        m_pointBase4 = new Point(m_pointBase1.X, m_pointBase1.Y - GridLength * 2);
                        m_pointBase5 = new Point(m_pointBase1.X, m_pointBase1.Y - GridLength * 2);
                        break;
                    case CustomizableLogicConnectInfo.Directions.Bottom:
                        m_pointBase2 = new Point(m_pointBase1.X, m_pointBase1.Y);
                        m_pointBase4 = new Point(m_pointBase1.X, m_pointBase1.Y + GridLength * 2);
                        m_pointBase5 = new Point(m_pointBase1.X, m_pointBase1.Y + GridLength * 2);
                        break;
                    case CustomizableLogicConnectInfo.Directions.Left:
                        m_pointBase2 = new Point(m_pointBase1.X - GridLength, m_pointBase1.Y);
                        m_pointBase4 = new Point(m_pointBase1.X - GridLength, m_pointBase1.Y);
                        m_pointBase5 = new Point(m_pointBase1.X - GridLength * 2, m_pointBase1.Y);
                        break;
                }
            }
            else if (!point1.HasValue && !point2.HasValue && point5.HasValue)
            {
                // manual が呼ばれたとき。
                // 原点1つ指定。初期位置に点1 と 点2， 点３と 点４ と 点５を同じ所にもって行く。
                // 線タイプで線は計算されるが、線が非表示のため同じ所に重なる。
                m_pointBase5 = CustomizableLogicFunc.Convert_ViewPointWithGrid(point5.Value, DisplayScale);
                // With an end only, the default direction is Left, which places the start two grid
                // steps to the left of the end.
                switch (infoOut != null ? infoOut.Direction : CustomizableLogicConnectInfo.Directions.Left)
                {
                    case CustomizableLogicConnectInfo.Directions.Left:
                        // With GridLength 10 and end (200,80), the start becomes (180,80) and both
                        // bends (190,80), giving lengths 10, 0 and 10.
                        m_pointBase1 = new Point(m_pointBase5.X - GridLength * 2, m_pointBase5.Y);
                        m_pointBase2 = new Point(m_pointBase5.X - GridLength, m_pointBase5.Y);
                        m_pointBase4 = new Point(m_pointBase5.X - GridLength, m_pointBase5.Y);
                        break;
                    case CustomizableLogicConnectInfo.Directions.Top:
                        m_pointBase1 = new Point(m_pointBase5.X, m_pointBase5.Y - GridLength * 2);
                        m_pointBase2 = new Point(m_pointBase5.X, m_pointBase5.Y - GridLength);
                        m_pointBase4 = new Point(m_pointBase5.X, m_pointBase5.Y - GridLength);
                        break;
                    case CustomizableLogicConnectInfo.Directions.Bottom:
                        m_pointBase1 = new Point(m_pointBase5.X, m_pointBase5.Y + GridLength * 2);
                        m_pointBase2 = new Point(m_pointBase5.X, m_pointBase5.Y + GridLength);
                        m_pointBase4 = new Point(m_pointBase5.X, m_pointBase5.Y + GridLength);
                        break;
                    case CustomizableLogicConnectInfo.Directions.Right:
                        m_pointBase1 = new Point(m_pointBase5.X + GridLength * 2, m_pointBase5.Y);
                        m_pointBase2 = new Point(m_pointBase5.X + GridLength, m_pointBase5.Y);
                        m_pointBase4 = new Point(m_pointBase5.X + GridLength, m_pointBase5.Y);
                        break;
                }
            }
            else if (point1.HasValue && !point2.HasValue && point5.HasValue)
            {
                // manual が呼ばれたとき。
                // 始点と終点。
                m_pointBase1 = CustomizableLogicFunc.Convert_ViewPointWithGrid(point1.Value, DisplayScale);
                m_pointBase5 = CustomizableLogicFunc.Convert_ViewPointWithGrid(point5.Value, DisplayScale);
                // With start and end given, the bend goes halfway across at the start's height.
                // Start (0,0) and end (100,40) give first bend (50,0), second bend (50,40) and
                // lengths 50, 40 and 50. The halving rounds toward zero.
                m_pointBase2 = new Point((m_pointBase1.X + m_pointBase5.X) / 2, m_pointBase1.Y);
                // The three-point branch uses the same rule: the second bend takes the first
                // bend's X and the end's Y.
                m_pointBase4 = new Point(m_pointBase2.X, m_pointBase5.Y);
            }
            else if (point1.HasValue && point2.HasValue && point5.HasValue)
            {
                // manual が呼ばれたとき。
                // 始点、中間点、終点。L型線。
                m_pointBase1 = CustomizableLogicFunc.Convert_ViewPointWithGrid(point1.Value, DisplayScale);
                // With all three points given, the bend's X is kept, so a bend the user has moved
                // survives rescaling, loading and undo.
                m_pointBase2 = CustomizableLogicFunc.Convert_ViewPointWithGrid(point2.Value, DisplayScale);
                m_pointBase5 = CustomizableLogicFunc.Convert_ViewPointWithGrid(point5.Value, DisplayScale);
                m_pointBase4 = new Point(m_pointBase2.X, m_pointBase5.Y);
            }
            else
                return;

            // 直線化に必要な距離を計算しておく。
            m_nBase1_length = PointRangeX(m_pointBase1, m_pointBase2);
            // Only X differences matter for L1 and L3, because the ends of each share a Y; only
            // the Y difference matters for L2.
            m_nBase2_length = PointRangeY(m_pointBase2, m_pointBase4);
            m_nBase3_length = PointRangeX(m_pointBase4, m_pointBase5);

            // 100% ScaleModeでの座標を算出。
            m_pointBase1_100 = CustomizableLogicFunc.Convert_GridPoint(m_pointBase1, DisplayScale);
            m_pointBase2_100 = CustomizableLogicFunc.Convert_GridPoint(m_pointBase2, DisplayScale);
            m_pointBase5_100 = CustomizableLogicFunc.Convert_GridPoint(m_pointBase5, DisplayScale);
        }

        /// <summary>
        /// 線のインスタンスを別キャンバスに複製して返します。
        /// </summary>
        public CustomizableLogicLine CreateClone(CustomizableLogicCanvasControl canvasLabel)
        {
            // The clone takes this line's 100% copies converted at the target canvas's scale, so
            // it keeps the same shape at a different zoom. No connect info is passed, so the clone
            // starts unlinked.
            CustomizableLogicLine line = new CustomizableLogicLine(canvasLabel
                                                                  , CustomizableLogicFunc.Convert_ViewPoint(m_pointBase1_100, canvasLabel.DisplayScale)
                                                                  , CustomizableLogicFunc.Convert_ViewPoint(m_pointBase2_100, canvasLabel.DisplayScale)
                                                                  , CustomizableLogicFunc.Convert_ViewPoint(m_pointBase5_100, canvasLabel.DisplayScale)
                                                                  , null);
            // The id is copied, not renumbered; call RenumberLineId when the copy needs its own
            // identity.
            line.m_lLineId = m_lLineId;
            return line;
        }

        /// <summary>
        /// 線のインスタンスを複製して返します。
        /// </summary>
        public CustomizableLogicLine CreateClone()
        {
            return CreateClone(m_canvas);
        }
        #endregion

        /// <summary>
        /// コネクタをドラッグした時の直線のリフレッシュ
        /// </summary>
        public void StraightlineRefresh(bool midpointOccur)
        {
            // Work is done only when C1 or C5 has moved since the last refresh; moving C2 alone
            // does not trigger it.
            if ((m_pointResume1 != Connector1.CenterLocation) || (m_pointResume5 != Connector5.CenterLocation))
            {
                //線の計算が必要
                m_pointBase1 = Connector1.CenterLocation;
                m_pointBase1_100 = CustomizableLogicFunc.Convert_GridPoint(m_pointBase1, DisplayScale);
                m_pointBase5 = Connector5.CenterLocation;
                m_pointBase5_100 = CustomizableLogicFunc.Convert_GridPoint(m_pointBase5, DisplayScale);
                // With midpointOccur, the bend's X is taken from C2 and kept; without it, the bend
                // falls back to the halfway X between the ends.
                if (midpointOccur)
                {
                    m_pointBase2 = Connector2.CenterLocation;
                    m_pointBase2_100 = CustomizableLogicFunc.Convert_GridPoint(m_pointBase2, DisplayScale);
                    ConnectLineResize(m_pointBase1, m_pointBase2, m_pointBase5);
                }
                else
                {
                    ConnectLineResize(m_pointBase1, null, m_pointBase5);
                }

                // Recording the positions just handled makes a second call with unchanged
                // connectors do nothing.
                m_pointResume1 = Connector1.CenterLocation;
                m_pointResume5 = Connector5.CenterLocation;
            }
        }

        /// <summary>
        /// 自分自身を選択された分だけ動かします。
        /// </summary>
        public void Move(int nMoveLengthX, int nMoveLengthY, int nMoveLengthX100, int nMoveLengthY100)
        {
            // The caller supplies both deltas because view and 100% coordinates differ by the
            // zoom. Unmatched pairs would make the next rescale show a shape other than the one on
            // screen.
            m_pointBase1_100 = new Point(m_pointBase1_100.X + nMoveLengthX100, m_pointBase1_100.Y + nMoveLengthY100);
            m_pointBase2_100 = new Point(m_pointBase2_100.X + nMoveLengthX100, m_pointBase2_100.Y + nMoveLengthY100);
            m_pointBase5_100 = new Point(m_pointBase5_100.X + nMoveLengthX100, m_pointBase5_100.Y + nMoveLengthY100);

            // Moving all four view corners by the same amount keeps Base4 equal to (Base2.X,
            // Base5.Y) without a recalculation.
            m_pointBase1 = new Point(m_pointBase1.X + nMoveLengthX, m_pointBase1.Y + nMoveLengthY);
            m_pointBase2 = new Point(m_pointBase2.X + nMoveLengthX, m_pointBase2.Y + nMoveLengthY);
            m_pointBase4 = new Point(m_pointBase4.X + nMoveLengthX, m_pointBase4.Y + nMoveLengthY);
            m_pointBase5 = new Point(m_pointBase5.X + nMoveLengthX, m_pointBase5.Y + nMoveLengthY);

            // 線分ごとに動かす。
            m_aLineControl[L1].LineMove(nMoveLengthX, nMoveLengthY);
            // Segments and connectors are shifted directly instead of being rebuilt. The resume
            // points are not touched, so the next drag compares against positions from before the
            // move.
            m_aLineControl[L2].LineMove(nMoveLengthX, nMoveLengthY);
            m_aLineControl[L3].LineMove(nMoveLengthX, nMoveLengthY);

            // コネクターも同じ分だけ動かす。
            m_aConnector[C1].Location = new Point(m_aConnector[C1].Location.X + nMoveLengthX, m_aConnector[C1].Location.Y + nMoveLengthY);
            m_aConnector[C2].Location = new Point(m_aConnector[C2].Location.X + nMoveLengthX, m_aConnector[C2].Location.Y + nMoveLengthY);
            m_aConnector[C3].Location = new Point(m_aConnector[C3].Location.X + nMoveLengthX, m_aConnector[C3].Location.Y + nMoveLengthY);
            m_aConnector[C4].Location = new Point(m_aConnector[C4].Location.X + nMoveLengthX, m_aConnector[C4].Location.Y + nMoveLengthY);
            m_aConnector[C5].Location = new Point(m_aConnector[C5].Location.X + nMoveLengthX, m_aConnector[C5].Location.Y + nMoveLengthY);
        }

        // 線分コントロールの選択状態を切り替えます。
        /// <summary>
        /// 線分コントロールの選択状態を切り替えます。
        /// </summary>
        public void SetSelected(bool bSelected, ICustomizableLogicLinePartsControl bypass)
        {
            // Redraw is held off while every part changes state and is restored in finally, so an
            // exception from one part still leaves redraw on.
            try
            {
                UpdateControl(false);

                // The bypass part is skipped and keeps its own state; when bypass is null, every
                // part is changed.
                foreach (ICustomizableLogicLinePartsControl parts in m_linePartsList)
                    if (parts != bypass)
                        parts.Selected = bSelected;
            }
            finally
            {
                UpdateControl(true);
            }
        }

        // 配下の線コントロールの再描画を行うかどうかを設定します。
        /// <summary>
        /// 配下の線コントロールの再描画を行うかどうかを設定します。
        /// </summary>
        public void UpdateControl(bool bRedraw)
        {
            foreach (ICustomizableLogicLinePartsControl parts in m_linePartsList)
                parts.UpdateControl(bRedraw);
        }

        // 指定したコネクタとペアとなるコネクタを取得します。
        /// <summary>
        /// 指定したコネクタとペアとなるコネクタを取得します。
        /// </summary>
        public CustomizableLogicLineConnector GetPairConnector(CustomizableLogicLineConnector connector)
        {
            // Only the ends pair with each other: Connect1 returns C5 and Connect5 returns C1. The
            // bend and midpoint connectors return null.
            CustomizableLogicLineConnector ret = null;

            if (connector.Kind == CustomizableLogicLineConnector.Kinds.Connect1)
                ret = m_aConnector[C5];
            else if (connector.Kind == CustomizableLogicLineConnector.Kinds.Connect5)
                ret = m_aConnector[C1];

            return ret;
        }

        // ライン ID を再採番します。
        /// <summary>
        /// ライン ID を再採番します。
        /// </summary>
        public void RenumberLineId()
        {
            // Takes the next value from the shared LineId counter, replacing any id copied by
            // CreateClone or read from XML.
            m_lLineId = CustomizableLogicGlobal.LineId.GetNext();
        }

        #region [IDisposable メンバ]
        //このインスタンスが破棄されるときに (ガベージ コレクションとの関係上、保証はありません)
        /// <summary>
        /// このインスタンスが破棄されるときに (ガベージ コレクションとの関係上、保証はありません)
        /// </summary>
        public void Dispose()
        {
            // Unlinks both ends first, while the connectors still exist. The arrays are then
            // cleared, so the connector accessors and the bounds properties fail afterwards, as
            // would a second call to Dispose.
            ConnectLinkRelease();

            m_aLineControl[L1] = null;
            m_aLineControl[L2] = null;
            m_aLineControl[L3] = null;

            m_aConnector[C1] = null;
            m_aConnector[C2] = null;
            m_aConnector[C3] = null;
            m_aConnector[C4] = null;
            m_aConnector[C5] = null;
        }
        #endregion

        #region [ICustomizableLogicLinePartsHost メンバ]
        /// <summary>キャンバス上のキー操作を通知します</summary>
        /// <param name="msg">codeToMenuKey で変換された情報</param>
        /// <param name="keyData">Keys で変換された情報</param>
        /// <returns>キーイベントを行った場合は true、処理が行われなかった場合は false</returns>
        public virtual bool SendCmdKey(ref Message msg, Keys keyData)
        {
            // Without a canvas, the key is reported as not handled.
            bool ret = false;

            if (m_canvas != null)
            {
                ret = m_canvas.SendCmdKey(ref msg, keyData);
            }

            return ret;
        }

        /// <summary>キャンバス上のキー操作を通知します</summary>
        /// <param name="e">キーイベントの情報</param>
        public virtual void SendKeyEvent(KeyEventArgs e)
        {
            if (m_canvas != null)
            {
                m_canvas.SendKeyEvent(e);
            }
        }
        #endregion

        #region [XML 関係]
        /// <summary>
        /// Writes only the start, bend and end under Points, and only the two end links under
        /// Connectors; C3 and C4 are not stored because they are rebuilt from those points.
        /// </summary>
        public void WriteXml(System.Xml.XmlWriter xmlWriter)
        {
            xmlWriter.WriteStartElement(XML_TAG_LINE);
            xmlWriter.WriteElementString(XML_TAG_LINE_ID, CustomizableLogicIdManager.ToString(m_lLineId));
            // The order C1, C2, C5 is the order ReadPointXml expects when reading back.
            xmlWriter.WriteStartElement(XML_TAG_POINTS);
            m_aConnector[C1].WritePointXml(xmlWriter);
            m_aConnector[C2].WritePointXml(xmlWriter);
            m_aConnector[C5].WritePointXml(xmlWriter);
            xmlWriter.WriteEndElement();
            xmlWriter.WriteStartElement(XML_TAG_CONNECTORS);
            m_aConnector[C1].WriteConnectorXml(xmlWriter);
            m_aConnector[C5].WriteConnectorXml(xmlWriter);
            xmlWriter.WriteEndElement();
            xmlWriter.WriteEndElement();
        }

        /// <summary>
        /// Each child element is dispatched to ReadXmlElement. Afterwards the shape is rebuilt from
        /// the loaded connector centres, keeping the bend's X; if both end centres still equal the
        /// initial resume points (0,0), that rebuild is skipped.
        /// </summary>
        public void ReadXml(System.Xml.XmlReader xmlReader)
        {
            CommonParts.XmlLoopReader.ReadXmlElement(xmlReader, new CommonParts.XmlLoopReader.ReadMethodDelegate(ReadXmlElement));

            // 線を直線化する（エディタでの読込み時の折れ曲がり対策）
            StraightlineRefresh(true);
        }
        #endregion

        #region [//// ICustomizableLogicUndoTarget メンバ ////]
        /// <summary>
        /// Returns the stored 100% point for the start, bend and end; for C3, C4 or any other kind
        /// the result is Point.Empty.
        /// </summary>
        public Point GetCenterLocation100(CustomizableLogicLineConnector connector)
        {
            Point pointCenterLocation = Point.Empty;

            switch (connector.Kind)
            {
                case CustomizableLogicLineConnector.Kinds.Connect1:
                    pointCenterLocation = m_pointBase1_100;
                    break;
                case CustomizableLogicLineConnector.Kinds.Connect2:
                    pointCenterLocation = m_pointBase2_100;
                    break;
                case CustomizableLogicLineConnector.Kinds.Connect5:
                    pointCenterLocation = m_pointBase5_100;
                    break;
            }
            return pointCenterLocation;
        }

        /// <summary>
        /// Only the view point changes here. The 100% copy and the drawn shape follow when
        /// ConnectLineResize recalculates. C3 and C4 are ignored.
        /// </summary>
        public void SetCenterLocation(CustomizableLogicLineConnector connector, Point location)
        {
            switch (connector.Kind)
            {
                case CustomizableLogicLineConnector.Kinds.Connect1:
                    m_pointBase1 = location;
                    break;
                case CustomizableLogicLineConnector.Kinds.Connect2:
                    m_pointBase2 = location;
                    break;
                case CustomizableLogicLineConnector.Kinds.Connect5:
                    m_pointBase5 = location;
                    break;
            }
        }

        /// <summary>
        /// Rebuilds from the current view corners through the three-point branch, so the bend's X
        /// is kept.
        /// </summary>
        public void ConnectLineResize()
        {
            ConnectLineResize(m_pointBase1, m_pointBase2, m_pointBase5);
        }

        /// <summary>
        /// Replaces any earlier snapshot. The before positions are the 100% points, so an undo can
        /// be replayed at a different zoom.
        /// </summary>
        public void CreateSnapshot()
        {
            m_undoSnapshot = null;
            m_undoSnapshot = new CustomizableLogicLineUndoSnapshot(this);

            m_undoSnapshot.Connector1BeforeLocation = m_pointBase1_100;
            m_undoSnapshot.Connector2BeforeLocation = m_pointBase2_100;
            m_undoSnapshot.Connector5BeforeLocation = m_pointBase5_100;

            // All five connectors are registered, not only the two ends.
            foreach (CustomizableLogicLineConnector connector in m_aConnector)
                m_undoSnapshot.RegistConnector(connector);
        }

        /// <summary>
        /// Throws if CreateSnapshot has not run, since m_undoSnapshot is then null.
        /// </summary>
        public CustomizableLogicUndoSnapshot CopySnapshot()
        {
            return m_undoSnapshot.CreateCopy();
        }

        /// <summary>
        /// Deletion for undo is logical: the parts are hidden and disabled and the end links are
        /// dropped through the snapshot, so UndoDelete can restore them. Snapshots of any other
        /// type are ignored.
        /// </summary>
        public void DeletePossibleUndo(CustomizableLogicUndoSnapshot undoSnapshot)
        {
            CustomizableLogicLineUndoSnapshot snapshot = undoSnapshot as CustomizableLogicLineUndoSnapshot;
            if (snapshot != null)
            {
                SetLogicalDeleted(true);
                snapshot.Disconnect();
            }
        }

        /// <summary>
        /// The before positions are converted at the current scale, so undo restores the shape even
        /// if the zoom changed after the snapshot was taken.
        /// </summary>
        public void UndoMove(CustomizableLogicUndoSnapshot undoSnapshot)
        {
            CustomizableLogicLineUndoSnapshot snapshot = undoSnapshot as CustomizableLogicLineUndoSnapshot;
            if (snapshot != null)
            {
                ConnectLineResize(CustomizableLogicFunc.Convert_ViewPoint(snapshot.Connector1BeforeLocation, DisplayScale)
                                , CustomizableLogicFunc.Convert_ViewPoint(snapshot.Connector2BeforeLocation, DisplayScale)
                                , CustomizableLogicFunc.Convert_ViewPoint(snapshot.Connector5BeforeLocation, DisplayScale));
            }
        }

        /// <summary>
        /// Undoing an add removes the line from its canvas; with no canvas, nothing happens.
        /// </summary>
        public void UndoAdd(CustomizableLogicUndoSnapshot undoSnapshot)
        {
            if (m_canvas != null)
                m_canvas.ReleaseLine(this);
        }

        /// <summary>
        /// Reverses DeletePossibleUndo: the parts become visible and enabled again and the snapshot
        /// restores the links.
        /// </summary>
        public void UndoDelete(CustomizableLogicUndoSnapshot undoSnapshot)
        {
            CustomizableLogicLineUndoSnapshot snapshot = undoSnapshot as CustomizableLogicLineUndoSnapshot;
            if (snapshot != null)
            {
                SetLogicalDeleted(false);
                snapshot.Reconnect();
            }
        }

        /// <summary>
        /// When a Delete entry leaves the undo buffer, the logically deleted line can no longer
        /// come back, so the canvas releases it for good. Other operations are ignored.
        /// </summary>
        public void OnBufferRemoved(CustomizableLogicDef.UndoOperations eOperation, CustomizableLogicUndoSnapshot undoSnapshot)
        {
            switch (eOperation)
            {
                case CustomizableLogicDef.UndoOperations.Delete:
                    if (m_canvas != null)
                        m_canvas.ReleaseLine(this);
                    break;
            }
        }
        #endregion

        #region [//// private メソッド ////]
        //------------------------------------
        //  線の分配
        //------------------------------------
        // 線分の情報を更新します。
        /// <summary>
        /// 線分の情報を更新します。
        /// </summary>
        private void ConnectLinkRelease()
        {
            // Only the two ends can carry links; this clears whichever of them is set.
            if (Connector1.ConnectInfo != null) Connector1.ConnectInfo.Disconnect();
            if (Connector5.ConnectInfo != null) Connector5.ConnectInfo.Disconnect();
        }

        // ゴムひもを作る場所を変更した時の再描写処理。
        /// <summary>
        /// ゴムひもを作る場所を変更した時の再描写処理。
        /// </summary>
        private void ConnectLineResize(Point point1, Point? point2, Point? point5)
        {
            // No connect info is passed, so a lone start or end defaults to Right or Left
            // respectively.
            ConnectLineCalc(point1, point2, point5, null, null);
            // 線分ごとに線を作成する。
            if (m_pointBase1.X > m_pointBase5.X)	// 点1のほうが点5よりも原点から右にある。
            {
                // When the start lies right of the end, the horizontal runs are anchored at their
                // left ends (the bend for L1, the end for L3) with negated lengths. Start (100,0)
                // and end (0,40) give bend (50,0) and lengths -50 and -50, so L1 starts at (50,0)
                // and L3 at (0,40), each 50 long.
                m_aLineControl[L1].StraightLineResize(ControlDesigner.StraightLine.LineTypes.Horizontal, m_pointBase2, -1 * m_nBase1_length, LineWidth);
                m_aLineControl[L2].StraightLineResize(ControlDesigner.StraightLine.LineTypes.Vertical, m_pointBase2, m_nBase2_length, LineWidth);
                m_aLineControl[L3].StraightLineResize(ControlDesigner.StraightLine.LineTypes.Horizontal, m_pointBase5, -1 * m_nBase3_length, LineWidth);
            }
            else
            {
                // Otherwise each horizontal run starts at its own left corner with the length as
                // computed. In both branches, L2 starts at the first bend with its signed length.
                m_aLineControl[L1].StraightLineResize(ControlDesigner.StraightLine.LineTypes.Horizontal, m_pointBase1, m_nBase1_length, LineWidth);
                m_aLineControl[L2].StraightLineResize(ControlDesigner.StraightLine.LineTypes.Vertical, m_pointBase2, m_nBase2_length, LineWidth);
                m_aLineControl[L3].StraightLineResize(ControlDesigner.StraightLine.LineTypes.Horizontal, m_pointBase4, m_nBase3_length, LineWidth);
            }
            // Connectors are re-centred after the segments, so they sit on the new corners.
            ConnecterReSet();
        }
        #endregion

        /// <summary>
        /// 線とコネクターの上下関係を変更します。
        /// </summary>
        public void BringToFront()
        {
            // Segments are raised first, so every connector ends up above them.
            m_aLineControl[L1].BringToFront();
            m_aLineControl[L2].BringToFront();
            m_aLineControl[L3].BringToFront();
            m_aConnector[C3].BringToFront();
            m_aConnector[C4].BringToFront();
            m_aConnector[C2].BringToFront();
            m_aConnector[C5].BringToFront();
            // The connector raised last sits on top. The order leaves C1 highest, then C5, C2, C4
            // and C3, so wherever handles overlap, the end handles are the ones on top.
            m_aConnector[C1].BringToFront();
        }

        #region -----------------------------------[//// 処理日：06.08.10 処理概要： ////]
        /// <summary>
        /// 線とコネクタの配置(始点(入力側)⇔終点(出力側))を修正するメソッド
        /// 線の配置に合わせるため、画面の解像度が違うと毎回線を書けなおす必要がない。
        /// </summary>
        private void LocationConnect1(Point location, int lineWidth)
        {
            // Centres connector 1 on the point: a 10 by 10 connector at (100,50) gets Location
            // (95,45). Odd sizes round the half down.
            Point p;
            p = new Point();

            // コネクタ1を始点に設置 
            p.X = location.X - (m_aConnector[C1].Width / 2);
            p.Y = location.Y - (m_aConnector[C1].Height / 2);
            m_aConnector[C1].Location = p;
        }

        /// <summary>
        /// 線とコネクタの配置(始点(入力側)⇔終点(出力側))を修正するメソッド
        /// 線の配置に合わせるため、画面の解像度が違うと毎回線を書けなおす必要がない。
        /// </summary>
        private void LocationConnect2(Point location, int lineWidth)
        {
            // Same centring for connector 2 on the first bend.
            Point p;
            p = new Point();

            // コネクタ2を始点に設置 
            p.X = location.X - (m_aConnector[C2].Width / 2);
            p.Y = location.Y - (m_aConnector[C2].Height / 2);
            m_aConnector[C2].Location = p;
        }

        /// <summary>
        /// 線とコネクタの配置(始点(入力側)⇔終点(出力側))を修正するメソッド
        /// 線の配置に合わせるため、画面の解像度が違うと毎回線を書けなおす必要がない。
        /// </summary>
        private void LocationConnect3()
        {
            // Must run after C2 and C4 are placed, because it uses their top-left Locations. C3's
            // centre therefore lands midway along L2 only when C3 is the same size as C2 and C4.
            // C2 at (45,-5) and C4 at (45,35) put C3 at (45,15). ConnecterReSet places it last.
            Point p;
            p = new Point();

            // コネクタ3を始点と終点に合わせてセンターに設置
            p.X = m_aConnector[C2].Location.X;
            p.Y = (m_aConnector[C2].Location.Y + m_aConnector[C4].Location.Y) / 2;
            m_aConnector[C3].Location = p;
        }

        /// <summary>
        /// 線とコネクタの配置(始点(入力側)⇔終点(出力側))を修正するメソッド
        /// 線の配置に合わせるため、画面の解像度が違うと毎回線を書けなおす必要がない。
        /// </summary>
        private void LocationConnect4(Point location, int lineWidth)
        {
            // Same centring for connector 4 on the second bend.
            Point p;
            p = new Point();

            // コネクタ4を始点に設置 
            p.X = location.X - (m_aConnector[C4].Width / 2);
            p.Y = location.Y - (m_aConnector[C4].Height / 2);
            m_aConnector[C4].Location = p;
        }

        /// <summary>
        /// 線とコネクタの配置(始点(入力側)⇔終点(出力側))を修正するメソッド
        /// 線の配置に合わせるため、画面の解像度が違うと毎回線を書けなおす必要がない。
        /// </summary>
        private void LocationConnect5(Point location, int lineWidth)
        {
            // Same centring for connector 5 on the end point.
            Point p;
            p = new Point();

            // コネクタ5を始点に設置 
            p.X = location.X - (m_aConnector[C5].Width / 2);
            p.Y = location.Y - (m_aConnector[C5].Height / 2);
            m_aConnector[C5].Location = p;
        }
        #endregion

        #region -----------------------------------[//// 処理日：06.07.24 処理概要： ////]
        /// <summary>
        /// コントロールの座標値を引数から求め座標値を返す。
        /// </summary>
        /// <param name="point1">点１</param>
        /// <param name="point2">点２</param>
        /// <returns></returns>
        private int PointRangeX(Point point1, Point point2)
        {
            // Signed result: negative when point2 lies left of point1; callers keep the sign.
            return point2.X - point1.X;
        }

        /// <summary>
        /// コントロールの座標値を取得して実際の点間距離を求める。
        /// </summary>
        /// <param name="point1">点１</param>
        /// <param name="point2">点２</param>
        /// <returns></returns>
        private int PointRangeY(Point point1, Point point2)
        {
            // Also signed: negative when point2 is above point1, as when the end sits higher than
            // the start.
            return (point2.Y - point1.Y);
        }
        #endregion

        #region -----------------------------------[//// 処理日：06.08.10 処理概要：コネクタ位置再設定 ////]
        /// <summary>
        /// コネクタ位置再設定
        /// </summary>
        /// <remarks></remarks>
        private void ConnecterReSet()
        {
            // コネクタ１の位置調整
            LocationConnect1(m_pointBase1, LineWidth);

            // コネクタ５の位置調整
            LocationConnect5(m_pointBase5, LineWidth);

            // コネクタ２の位置調整
            LocationConnect2(m_pointBase2, LineWidth);

            // コネクタ４の位置調整
            LocationConnect4(m_pointBase4, LineWidth);

            // コネクタ３の位置調整
            LocationConnect3();
        }
        #endregion

        #region -----------------------------------[//// 処理日：06.09.29 処理概要： ////]
        /// <summary>
        /// 線上にマウスが動いた時に無駄なコードを書ける。
        /// </summary>
        /// <remarks></remarks>
        private void ConnectLine_MouseMove(object sender, MouseEventArgs e)
        {
            // Moving the mouse over a segment re-centres all five connectors on the current
            // corners.
            ConnecterReSet();
        }
        #endregion

        #region -----------------------------------[//// 処理日：06.09.29 処理概要： ////]
        /// <summary>
        /// コネクタを支点に線を移動させて配置する事により複雑な処理をなくす。
        /// </summary>
        /// <remarks></remarks>
        private void MoveConnector(CustomizableLogicLineConnector connector)
        {
            // Each connector kind maps its new position to new corner points and a full
            // recalculation. The matching resume point stops repeated DragMove events at one spot
            // from redoing the work.
            Point temp;
            Point result;

            switch (connector.Kind)
            {
                // Dragging an end passes only the start and end, so the two-point branch moves the
                // bend back to the halfway X and any custom bend is lost.
                case CustomizableLogicLineConnector.Kinds.Connect1:
                    // コネクタ１は例外中の例外で単体移動はするが、コネクト線の書き換え処理は、いらない。
                    if (m_pointResume1 != LocationPoint1)
                    {
                        ConnectLineResize(LocationPoint1, null, LocationPoint5);
                        ConnecterReSet();
                        m_pointResume1 = LocationPoint1;
                    }
                    break;
                case CustomizableLogicLineConnector.Kinds.Connect5:
                    // コネクタ5は例外中の例外で単体移動はするが、コネクト線の書き換え処理は、いらない。
                    if (m_pointResume5 != LocationPoint5)
                    {
                        ConnectLineResize(LocationPoint1, null, LocationPoint5);
                        ConnecterReSet();
                        m_pointResume5 = LocationPoint5;
                    }
                    break;
                // Dragging the first bend moves the start vertically to the bend's height, so L1
                // stays horizontal while the end stays put. Start (0,0), C2 dragged to (60,20) and
                // end (100,40) give start (0,20), bend (60,20) and second bend (60,40).
                case CustomizableLogicLineConnector.Kinds.Connect2:
                    // コネクタ２は線3の行き来を書く。
                    if (m_pointResume2 != LocationPoint2)
                    {
                        // 線１との位置関係と同じ位置関係にありませんでした。コネクタ２の座標でサイズ再設定
                        temp = LocationPoint2;		// これは新しい座標の意味合いとなる。
                        result = m_pointBase1;		// これは直前での座標の意味合いとなる。
                        result.Y = temp.Y;
                        ConnectLineResize(result, temp, LocationPoint5);	// なぜか新しい座標と古い座標が逆になっていたので修正した。
                        ConnecterReSet();
                        m_pointResume2 = LocationPoint2;
                    }
                    break;
                case CustomizableLogicLineConnector.Kinds.Connect4:
                    // コネクタ４は線３の行き来を書く。
                    if (m_pointResume4 != LocationPoint4)
                    {
                        // Dragging the second bend moves the bend's X and the end's Y to it,
                        // keeping the start and the bend's height. Bend (50,0), end (100,40) and
                        // C4 dragged to (70,60) give bend (70,0), end (100,60) and second bend
                        // (70,60).
                        result = m_pointBase2;
                        Point result2 = m_pointBase5;
                        temp = LocationPoint4;

                        result.X = temp.X;
                        result2.Y = temp.Y;

                        // コネクタ３の座標と同位置関係
                        ConnectLineResize(LocationPoint1, result, result2);	// 何故か直前と接続先が逆になっていたので修正して接続。
                        ConnecterReSet();
                        m_pointResume4 = LocationPoint4;
                    }
                    break;
                case CustomizableLogicLineConnector.Kinds.Connect3:
                    // コネクタ３は移動したらその移動量に合わせる。
                    if (m_pointResume3.X != LocationPoint3.X)
                    {
                        // 線１との位置関係と同じ位置関係にありませんでした。コネクタ２の座標でサイズ再設定
                        result = m_pointBase2;		// これは直前での座標の意味合いとなる。
                        // Only horizontal movement of the midpoint handle counts: the bend takes
                        // its X, sliding L2 sideways while both ends stay. A purely vertical drag
                        // changes nothing here.
                        temp = LocationPoint3;		// これは新しい座標の意味合いとなる。
                        result.X = temp.X;
                        ConnectLineResize(LocationPoint1, result, LocationPoint5);
                        ConnecterReSet();
                        m_pointResume3 = LocationPoint3;
                    }
                    break;
            }

            // Runs after every drag, even when nothing changed, to keep the connectors stacked
            // above the segments.
            BringToFront();
        }
        #endregion

        #region [読み込み関連メソッド]
        /// <summary>
        /// The expected children are LineID, Points and Connectors; any other element name passes
        /// without action.
        /// </summary>
        private void ReadXmlElement(System.Xml.XmlReader xmlReader)
        {
            switch (xmlReader.Name)
            {
                case XML_TAG_LINE_ID:
                    m_lLineId = CustomizableLogicIdManager.Parse(xmlReader.ReadElementString());
                    break;

                case XML_TAG_POINTS:
                    // Reset before each group, so a second Points group starts again at C1.
                    m_nConnectorIndex = P1;
                    CommonParts.XmlLoopReader.ReadXmlGroup(xmlReader, "Point", new CommonParts.XmlLoopReader.ReadMethodDelegate(ReadPointXml));
                    break;

                case XML_TAG_CONNECTORS:
                    m_nConnectorIndex = C1;
                    CommonParts.XmlLoopReader.ReadXmlGroup(xmlReader, "Connector", new CommonParts.XmlLoopReader.ReadMethodDelegate(ReadConnectorXml));
                    // Rebuilds the shape from the view corners once the Connectors group has been
                    // read.
                    ConnectLineResize();
                    break;
            }
        }

        /// <summary>
        /// Points are consumed in the order WriteXml emits them (C1, C2, C5), each one advancing
        /// the index. A fourth or later Point finds -1 and is ignored, and with fewer Points the
        /// remaining connectors are left as they were.
        /// </summary>
        private void ReadPointXml(System.Xml.XmlReader xmlReader)
        {
            switch (m_nConnectorIndex)
            {
                case C1:
                    m_aConnector[m_nConnectorIndex].ReadXml(xmlReader);
                    m_nConnectorIndex = C2;
                    break;

                case C2:
                    m_aConnector[m_nConnectorIndex].ReadXml(xmlReader);
                    m_nConnectorIndex = C5;
                    break;

                case C5:
                    m_aConnector[m_nConnectorIndex].ReadXml(xmlReader);
                    m_nConnectorIndex = -1;
                    break;
                default:

                    break;
            }
        }

        /// <summary>
        /// Connectors are read into C1 and then C5 in the same way; any extras are ignored.
        /// </summary>
        private void ReadConnectorXml(System.Xml.XmlReader xmlReader)
        {
            switch (m_nConnectorIndex)
            {
                case C1:
                    m_aConnector[m_nConnectorIndex].ReadXml(xmlReader);
                    m_nConnectorIndex = C5;
                    break;
                case C5:
                    m_aConnector[m_nConnectorIndex].ReadXml(xmlReader);
                    m_nConnectorIndex = -1;
                    break;

                default:

                    break;
            }
        }
        #endregion

        /// <summary>
        /// 表示／非表示を切り替え
        /// </summary>
        /// <param name="bDelete"></param>
        private void SetLogicalDeleted(bool bDelete)
        {
            // Redraw is held while all parts change and restored in finally. Deleting also clears
            // selection, so a hidden line is not reported as focused.
            try
            {
                UpdateControl(false);

                foreach (ICustomizableLogicLinePartsControl parts in m_linePartsList)
                {
                    parts.Instance.Visible = !bDelete;
                    parts.Instance.Enabled = !bDelete;
                    if (bDelete)
                        parts.Selected = false;
                }
            }
            finally
            {
                UpdateControl(true);
            }
        }

        /// <summary>
        /// Only events raised by a connector are handled; any other sender is ignored.
        /// </summary>
        private void ConnectPicture_DragMove(object sender, EventArgs e)
        {
            CustomizableLogicLineConnector connector = sender as CustomizableLogicLineConnector;
            if (connector != null)
            {
                MoveConnector(connector);
            }
        }
    }
}
