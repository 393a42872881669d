/*
 * Static drawing helpers that draw grid lines at multiples of an interval clipped to a rectangle,
 * and rectangles from any two corners. The overloads taking a color, dash style and width create a
 * Pen, delegate to the Pen overload, and dispose the Pen. The overloads without corners clip to
 * the whole grid from (0,0) to (width, height).
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;

namespace ControlDesigner
{
    public static class GraphicsFunc
    {
        /// <summary>
        /// 指定領域にグリッドを描画する。
        /// <para>指定領域範囲内にのみ描画を行う。</para>
        /// </summary>
        /// <param name="graphics">Grpahics</param>
        /// <param name="nWidth">グリッドの幅</param>
        /// <param name="nHeight">グリッドの高さ</param>
        /// <param name="nInterval">グリッドの間隔</param>
        /// <param name="pen">Pen</param>
        /// <param name="topleft">領域範囲 左上の座標</param>
        /// <param name="bottmright">領域範囲 右下の座標</param>
        public static void DrawGridLine(Graphics graphics,
            int nWidth, int nHeight, int nInterval,
            Pen pen, Point topleft, Point bottmright )
        {
            // A zero or negative interval would never advance the loops, so nothing is drawn.
            if (nInterval <= 0)
                return;

            // Lines start at one interval, not at 0, so no line is drawn on the top or left edge.
            int nPosX = nInterval;
            int nPosY = nInterval;

            // Example: width 100 and interval 25 give x = 25, 50, 75, 100; with a clip from x 30
            // to x 80, only 50 and 75 are drawn.
            for (; nPosX <= nWidth; nPosX += nInterval)
            {
                if (nPosX >= topleft.X && nPosX <= bottmright.X)
                {
                    //上端から下端までラインを引き、他描画で上書き
                    graphics.DrawLine(pen,
                        nPosX, topleft.Y, nPosX, bottmright.Y);
                }
            }

            for (; nPosY <= nHeight; nPosY += nInterval)
            {
                // The same clipping applies to horizontal lines, against the clip's Y range.
                if (nPosY >= topleft.Y &&  nPosY <= bottmright.Y)
                {
                    //左端から右端までラインを引き、他描画で上書き
                    graphics.DrawLine(pen,
                        topleft.X, nPosY, bottmright.X, nPosY);
                }
            }
        }

        /// <summary>
        /// 指定領域にグリッドを描画する。
        /// <para>指定領域範囲内にのみ描画を行う。</para>
        /// </summary>
        /// <param name="graphics">Grpahics</param>
        /// <param name="nWidth">グリッドの幅</param>
        /// <param name="nHeight">グリッドの高さ</param>
        /// <param name="nInterval">グリッドの間隔</param>
        /// <param name="pen">Pen</param>
        public static void DrawGridLine(Graphics graphics,
            int nWidth, int nHeight, int nInterval,
            Pen pen)
        {
            DrawGridLine(graphics,
                nWidth, nHeight, nInterval,
                pen,
                Point.Empty, new Point(nWidth, nHeight));
        }

        public static void DrawGridLine(Graphics graphics,
            int nWidth, int nHeight, int nInterval,
            Color stLineColor, DashStyle eLineStyle, int nLineWidth,
            Point topleft, Point bottmright)
        {
            // The using block disposes the temporary pen once the grid is drawn.
            using (var pen = new Pen(stLineColor))
            {
                pen.DashStyle = eLineStyle;
                pen.Width = nLineWidth;
                DrawGridLine(graphics,
                    nWidth, nHeight, nInterval,
                    pen,
                    topleft, bottmright);
            }
        }

        public static void DrawGridLine(Graphics graphics,
            int nWidth, int nHeight, int nInterval,
            Color stLineColor, DashStyle eLineStyle, int nLineWidth)
        {
            DrawGridLine(graphics,
                    nWidth, nHeight, nInterval,
                    stLineColor, eLineStyle, nLineWidth,
                    Point.Empty, new Point(nWidth, nHeight));
        }

        /// <summary>
        /// 2点の座標から矩形を作成する
        /// </summary>
        /// <param name="nPointX1">1点目のX座標</param>
        /// <param name="nPointY1">1点目のY座標</param>
        /// <param name="nPointX2">2点目のX座標</param>
        /// <param name="nPointY2">2点目のY座標</param>
        public static Rectangle ToRectangle(
            int nPointX1, int nPointY1, int nPointX2, int nPointY2)
        {
            // Example: corners (10,40) and (30,5) give X 10, Y 5, width 20 and height 35.
            var nY = Math.Min(nPointY1, nPointY2);
            var nX = Math.Min(nPointX1, nPointX2);
            var nBottom = Math.Max(nPointY1, nPointY2);
            var nRight = Math.Max(nPointX1, nPointX2);
            return new Rectangle(nX, nY, nRight - nX, nBottom - nY);
        }

        public static Rectangle ToRectangle(Point stPoint1, Point stPoint2)
        {
            return ToRectangle(stPoint1.X, stPoint1.Y, stPoint2.X, stPoint2.Y);
        }

        /// <summary>
        /// Corner order does not matter, because ToRectangle normalizes the two corners.
        /// </summary>
        public static void DrawBox(Graphics graphics,
            Point stStartPoint, Point stEndPoint,
            Pen pen)
        {
            var stRectangle = ToRectangle(stStartPoint, stEndPoint);
            graphics.DrawRectangle(pen, stRectangle);
        }

        public static void DrawBox(Graphics graphics,
            Point stStartPoint, Point stEndPoint,
            Color stLineColor, DashStyle eLineStyle, int nLineWidth)
        {
            // The pen is built from the style arguments and disposed after the single rectangle is
            // drawn.
            using (var pen = new Pen(stLineColor))
            {
                pen.DashStyle = eLineStyle;
                pen.Width = nLineWidth;
                DrawBox(graphics, stStartPoint, stEndPoint, pen);
            }
        }
    }
}
