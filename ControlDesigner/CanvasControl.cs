/*
 * Turns any wrapped control into a drawing canvas by hooking its paint and mouse events in the
 * constructor. Each paint clears the control to its background color, optionally draws a grid, and
 * draws a box while a drag is in progress, all through an off-screen buffer. A press records the
 * start corner, each move updates the end corner and repaints, and the release raises SelectRange
 * with the rectangle of the two corners before resetting the drag state. A scrolling host can
 * answer RequestVisibleRange so the grid is drawn for the visible area.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace ControlDesigner
{
    /// <summary>
    /// キャンバスの機能を有したコントロールのクラス
    /// </summary>
    public class CanvasControl : AppendixControl
    {
        /// <summary>
        /// 範囲選択イベントのデリゲート
        /// </summary>
        public delegate void SelectRangeEventHandler(object sender, SelectRangeEventArgs e);
        /// <summary>
        /// 範囲選択イベント
        /// </summary>
        public event SelectRangeEventHandler SelectRange;

        /// <summary>
        /// 表示範囲取得イベントのデリゲート
        /// </summary>
        public delegate void VisibleRangeEventHandler(object sender, VisibleRangeEventArgs e);
        /// <summary>
        /// 表示範囲取得イベント
        /// </summary>
        public event VisibleRangeEventHandler RequestVisibleRange;

        /// <summary>
        /// グリッド線情報
        /// </summary>
        private GridLineInfo m_gridLine = new GridLineInfo();
        /// <summary>
        /// グリッド線情報を取得します
        /// </summary>
        public GridLineInfo GridLine
        {
            // Returns the live instance, so changing its properties changes what the next paint
            // draws.
            get { return m_gridLine; }
        }

        /// <summary>
        /// 選択枠線情報
        /// </summary>
        private LineInfo m_selectionLine = new LineInfo();
        /// <summary>
        /// 選択枠線情報を取得します
        /// </summary>
        public LineInfo SelectionLine
        {
            // Also the live instance; its color, style and width are read on every paint during a
            // drag.
            get { return m_selectionLine; }
        }

        /// <summary>
        /// 範囲選択状態（開始点）
        /// </summary>
        private Point m_stSelectionStartPoint = Point.Empty;
        /// <summary>
        /// 範囲選択状態（終了点）
        /// </summary>
        private Point m_stSelectionEndPoint = Point.Empty;
        /// <summary>
        /// 範囲選択中かどうか
        /// </summary>
        private bool m_bRangeSelection;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="control">元のコントロール</param>
        public CanvasControl(Control control)
            : base(control)
        {
            // The constructor is the only place these handlers are attached, and nothing in this
            // class detaches them.
            Control.Paint += Control_Paint;
            Control.MouseDown += Control_MouseDown;
            Control.MouseMove += Control_MouseMove;
            Control.MouseUp += Control_MouseUp;
        }

        /// <summary>
        /// 範囲選択イベント引数のクラス
        /// </summary>
        public class SelectRangeEventArgs
        {
            /// <summary>
            /// コンストラクタ
            /// </summary>
            /// <param name="stStartPoint">始点</param>
            /// <param name="stEndPoint">終点</param>
            public SelectRangeEventArgs(Point stStartPoint, Point stEndPoint)
            {
                // Range is fixed at construction from the drag's start and end corners via
                // GraphicsFunc.ToRectangle and cannot be changed by handlers.
                Range = GraphicsFunc.ToRectangle(stStartPoint, stEndPoint);
            }

            /// <summary>
            /// 範囲を取得します
            /// </summary>
            public Rectangle Range { get; private set; }
        }

        /// <summary>
        /// 表示範囲取得イベント引数のクラス
        /// </summary>
        public class VisibleRangeEventArgs
        {
            /// <summary>
            /// 表示範囲（左上）
            /// </summary>
            public Point VisibleTopLeft { get; set; }
            /// <summary>
            /// 表示範囲（右下）
            /// </summary>
            public Point VisibleBottomRight { get; set; }
        }

        /// <summary>
        /// 線情報のクラス
        /// </summary>
        public class LineInfo
        {
            /// <summary>
            /// コンストラクタ
            /// </summary>
            public LineInfo()
            {
                // 線色
                Color = Color.Black;
                // 線種類
                Style = DashStyle.Solid;
                // 線幅
                Width = 1;
            }

            /// <summary>
            /// 線色を取得/設定します
            /// </summary>
            public Color Color { get; set; }
            /// <summary>
            /// 線種類を取得/設定します
            /// </summary>
            public DashStyle Style { get; set; }
            /// <summary>
            /// 線幅を取得/設定します
            /// </summary>
            public int Width { get; set; }
        }

        /// <summary>
        /// 格子線情報のクラス
        /// </summary>
        public class GridLineInfo : LineInfo
        {
            /// <summary>
            /// コンストラクタ
            /// </summary>
            public GridLineInfo()
            {
                // 線種類
                Style = DashStyle.Dot;
                // 表示/非表示
                Visible = false;
                // 表示間隔
                Interval = 20;
            }
            /// <summary>
            /// 表示/非表示を取得/設定します
            /// </summary>
            public bool Visible { get; set; }
            /// <summary>
            /// 表示間隔を取得/設定します
            /// </summary>
            public int Interval { get; set; }
        }

        /// <summary>
        /// Desktopを描画します
        /// </summary>
        /// <param name="graphics">グラフィック オブジェクト</param>
        private void DrawCanvas(Graphics graphics)
        {
            // 全体背景色で塗りつぶす
            graphics.Clear(Control.BackColor);

            // The grid starts hidden because GridLineInfo sets Visible to false, so until a caller
            // turns it on a paint only clears the background and maybe draws the selection box.
            if (m_gridLine.Visible)
            {
                if (RequestVisibleRange != null)
                {
                    // The handler fills in the corners; any corner it leaves unset stays
                    // Point.Empty, that is (0,0).
                    VisibleRangeEventArgs eventArgs = new VisibleRangeEventArgs();
                    RequestVisibleRange(this, eventArgs);
                    // Control内の座標ベースで描画するために、スクロールを考慮にいれた表示領域で描画する。
                    GraphicsFunc.DrawGridLine(
                        graphics, Control.Width, Control.Height, GridLine.Interval, GridLine.Color, GridLine.Style, GridLine.Width,
                        eventArgs.VisibleTopLeft, eventArgs.VisibleBottomRight);
                }
                else
                {
                    // Control内の座標ベースで描画するので、VisibleTopLeft=0、VisibleBottomRight=Control.Size として表示領域で描画する。
                    GraphicsFunc.DrawGridLine(graphics, Control.Width, Control.Height, GridLine.Interval, GridLine.Color, GridLine.Style, GridLine.Width);
                }
            }

            // Only true between mouse down and mouse up, so the box disappears on the first
            // repaint after release.
            if (m_bRangeSelection)
            {
                // 選択状態の枠を描画
                GraphicsFunc.DrawBox(graphics, m_stSelectionStartPoint, m_stSelectionEndPoint, SelectionLine.Color, SelectionLine.Style, SelectionLine.Width);
            }
        }

        /// <summary>
        /// 範囲選択イベントを発生させます
        /// </summary>
        /// <param name="e">イベント引数</param>
        protected virtual void OnSelectRange(SelectRangeEventArgs e)
        {
            // With no subscribers the range is simply dropped.
            if (SelectRange != null)
            {
                SelectRange(this, e);
            }
        }

        /// <summary>
        /// Paint イベント
        /// </summary>
        /// <param name="sender">イベントのソース</param>
        /// <param name="e">イベント引数</param>
        private void Control_Paint(object sender, PaintEventArgs e)
        {
            // A new buffer context is created and disposed on every paint and sized to the clip
            // rectangle; drawing everything into it first and rendering once keeps the clear, grid
            // and box from flickering on screen.
            using (BufferedGraphicsContext bufferedGraphicsContext = new BufferedGraphicsContext())
            using (BufferedGraphics bufferedGraphics = bufferedGraphicsContext.Allocate(e.Graphics, e.ClipRectangle))
            {
                // DrawCanvas clears the whole surface, but only the part inside the clip rectangle
                // reaches the screen.
                DrawCanvas(bufferedGraphics.Graphics);
                bufferedGraphics.Render(e.Graphics);
            }
        }

        /// <summary>
        /// MouseDown イベント (MouseClickより先に呼ばれる)
        /// </summary>
        /// <param name="sender">イベントのソース</param>
        /// <param name="e">イベント引数</param>
        private void Control_MouseDown(object sender, MouseEventArgs e)
        {
            // 選択状態でなければ
            if (!m_bRangeSelection)
            {
                // 選択状態開始
                m_stSelectionStartPoint = e.Location;
                // Start and end start equal, so a click with no movement gives a zero-size range
                // at the click point.
                m_stSelectionEndPoint = e.Location;
                // Because of the guard above, pressing another mouse button during a drag keeps
                // the original start corner.
                m_bRangeSelection = true;
            }
        }

        /// <summary>
        /// MouseMove イベント
        /// </summary>
        /// <param name="sender">イベントのソース</param>
        /// <param name="e">イベント引数</param>
        private void Control_MouseMove(object sender, MouseEventArgs e)
        {
            // 選択状態期間なら
            if (m_bRangeSelection)
            {
                // 選択状態更新
                m_stSelectionEndPoint = e.Location;
                // Repainting on every move lets the box follow the pointer.
                Refresh();
            }
        }

        /// <summary>
        /// MouseUp イベント
        /// </summary>
        /// <param name="sender">イベントのソース</param>
        /// <param name="e">イベント引数</param>
        private void Control_MouseUp(object sender, MouseEventArgs e)
        {
            // SelectRange is raised on every mouse up, with whatever corners are stored at that
            // moment.
            OnSelectRange(new SelectRangeEventArgs(m_stSelectionStartPoint, m_stSelectionEndPoint));

            // 選択状態終了
            m_stSelectionStartPoint = Point.Empty;
            m_stSelectionEndPoint = Point.Empty;
            // The flag has to be cleared before Refresh, or the repaint would still draw the box.
            m_bRangeSelection = false;
            Refresh();
        }

        /// <summary>
        /// Controlをリフレッシュします
        /// </summary>
        public void Refresh()
        {
            // Control.Refresh invalidates and repaints at once, so Control_Paint runs before this
            // returns.
            Control.Refresh();
        }

        /// <summary>
        /// 表示領域の左上座標を取得します
        /// </summary>
        protected virtual Point VisibleTopLeft
        {
            get { return Point.Empty; }
        }

        /// <summary>
        /// 表示領域の右下座標を取得します
        /// </summary>
        public virtual Point VisibleBottomRight
        {
            // Gives the control's size as the bottom-right corner, for example (400,300) for a 400
            // by 300 control, or Point.Empty when no control is wrapped.
            get { return (Control != null) ? new Point(Control.Width, Control.Height) : Point.Empty; }
        }
    }
}
