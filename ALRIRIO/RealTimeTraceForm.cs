/*
 * Maps mouse actions on the ActiveX graph to a measuring cursor position and moves that cursor
 * through the gauge scroll handlers. A button down saves the pointer and sets the drag flag. Moves
 * made while the flag is set, and the button up, call IsGpaphRectangle, which turns the pointer
 * into a sample index for the vertical cursor or a scrolled pixel row for the horizontal one, plus
 * an edge code. That index goes as a ThumbTrack scroll to hScrollBar_GageG_Scroll,
 * vScrollBar_GageH_Scroll or OnVGage. The mouse handlers and OnHGage/OnVGage leave the cursor
 * alone while isTracing is true. setGagePosition sizes the scroll bars to the trace table and puts
 * the cursor back at the first sample.
 */
using System;
using AxGRPVGLDRLib;
using System.Windows.Forms;

namespace ALRIRIO
{
    public partial class RealTimeTraceForm
    {
        /// <summary>
        /// Gives the graph's vertical scroll bar a 0 to 1800 range stepped by 50. With LargeChange
        /// 50 a user can scroll the Value only up to 1751, and IsGpaphRectangle caps the offset it
        /// adds at 1350.
        /// </summary>
        private void InitializeGraph()
        {
            this.vScrollBar_GrphMove.Maximum = 1800;
            this.vScrollBar_GrphMove.LargeChange = 50;
            this.vScrollBar_GrphMove.SmallChange = 50;
        }
        /// <summary>
        /// 現在ポジションの設定
        /// </summary>
        /// <param name="mode"></param>
        private void setGagePosition(TRACE_MODE mode)
        {
            // lCount becomes the last valid sample index, Count - 1, whichever branch runs.
            uint lCount = 0;

            if (rtm.m_stRtmWaveInf.nNumOfDigitalCh >= 1)
            {
                lCount = this.gstSTraceTbl.Count - 1;
            }
            else
            {
                lCount = this.gstSTraceTbl.Count - 1;
            }
            hScrollBar_GrphMove.Enabled = true;
            this.hScrollBar_GrphMove.Minimum = 0;
            // For a sampling time below 1 the graph scroll bar counts in AxisXOffset units, index
            // times sampling time: 1001 samples at 0.5 give lCount 1000 and a Maximum of 1000 *
            // 0.5 + 5 = 505. At a sampling time of 2 the Maximum is the index itself, 1000.
            if (this.getSamplingTime() < 1)
            {
                this.hScrollBar_GrphMove.Maximum = (int)((lCount * getSamplingTime()) + 5);
            }
            else
            {
                this.hScrollBar_GrphMove.Maximum = (int)(lCount);
            }
            this.hScrollBar_GageG.Minimum = 0;
            this.hScrollBar_GageG.Maximum = (int)(lCount);
            axGrpVGLdr1.CursolEnable = true;
            axGrpVGLdr1.CursolEnableB = true;
            axGrpVGLdr1.YkCursolEnable = false;
            axGrpVGLdr1.YkCursolEnableB = false;
            // Reset to zero so the gauges, the graph scroll and the shown position all restart at
            // the first sample before the full redraw.
            lCount = 0;
            this.hScrollBar_GageG.Value = (int)lCount;
            this.vScrollBar_GageH.Value = 0;
            this.hScrollBar_GrphMove.Value = (int)lCount;
            GageYkSetScrollPos((int)lCount);
            axGrpVGLdr1.FuncGrpXMove((int)lCount - 1, 1);
            dspGagePosition((int)lCount);
            axGrpVGLdr1.FuncGrpDraw(1);

        }

        /// <summary>
        /// マウスボタンダウンイベントプロシージャ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void axGrpVGLdr1_MouseDownEvent(object sender, AxGRPVGLDRLib._DGrpVGLdrEvents_MouseDownEvent e)
        {
            this.cur = this.Cursor;  // 現在のマウスポインタを保存する。
            this.Cursor = Cursors.Hand;  // マウスポインタを手のカーソルにする。
            m_bGrpMouseDown = true;  // マウスのボタンがダウンしていることを保持しているフラグをオンにする
        }
        /// <summary>
        /// マウスボタンアップイベントプロシージャ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void axGrpVGLdr1_MouseUpEvent(object sender, AxGRPVGLDRLib._DGrpVGLdrEvents_MouseUpEvent e)
        {
            int nDataIndex = 0;
            int nPageEnd = 0;
            // While tracing, a click only ends the drag: the pointer is restored and the cursor
            // stays put.
            if (isTracing == true)
            {
                if (this.cur != null)
                {
                    this.Cursor = this.cur;
                    this.cur = null;
                }
                m_bGrpMouseDown = false;
                return;
            }
            // The release point is mapped even outside the plot, but only a point inside moves the
            // cursor, through the scroll handler that matches dest. ThumbTrack makes the handler
            // treat it like a thumb drag.
            bool IsPointIn = IsGpaphRectangle(e.x, e.y, out nDataIndex, out nPageEnd);
            if (IsPointIn == true)
            {
                if (this.dest == GRP_DEST.VERTICAL)
                {
                    ScrollEventArgs e1 = new ScrollEventArgs(ScrollEventType.ThumbTrack, nDataIndex);
                    hScrollBar_GageG_Scroll(null, e1);
                }
                else if (this.dest == GRP_DEST.HORIZONTAL)
                {
                    ScrollEventArgs e1 = new ScrollEventArgs(ScrollEventType.ThumbTrack, nDataIndex);
                    vScrollBar_GageH_Scroll(null, e1);
                }
            }
            // cur is null when no button down preceded this release, so the pointer is then left
            // as it is.
            if (this.cur != null)
            {
                this.Cursor = this.cur;  // マウスポインタを元に戻す。
                this.cur = null;
            }
            m_bGrpMouseDown = false;

        }
        /// <summary>
        /// [縦軸]目盛線位置の取得
        /// </summary>
        /// <returns>目盛線位置：数値が位置情報</returns>
        private int getGrpXLinePos(LOGFONT logfont)
        {
            // The character width falls back to half the absolute height, then to 6 when both are
            // zero. The axis sits 25 characters plus 5 px in: a width of 8 gives 205, and a height
            // of -12 gives 6 and so 155.
            int nMagX = 6;
            if (logfont.lfWidth != 0)
            {
                nMagX = logfont.lfWidth;
            }
            else if (logfont.lfHeight != 0)
            {
                nMagX = (Math.Abs(logfont.lfHeight)) / 2;
            }
            return (nMagX * 25) + 5;
        }
        /// <summary>
        /// グラフ右端位置の取得
        /// </summary>
        /// <returns>グラフ右端のインデックス位置</returns>
        private double getGrpRightIndex(LOGFONT logfont)
        {
            // Counts the samples that fit across the plot. The width right of the axis line is
            // split into 50 px grid cells, multiplied by the view time per cell and divided by the
            // sampling time. A 655 px control with the axis at 155 gives 10 cells; with a view
            // time of 25 and sampling of 0.5 that is 250, or 500 samples. The result may be
            // fractional.
            int nGrpXLine = getGrpXLinePos(logfont);
            float fWorkWidth = ((Control)this.axGrpVGLdr1).Width - nGrpXLine;
            float fWorkGrid = fWorkWidth / GRID_SIZE;
            float fWorkTime = fWorkGrid * getViewGraphTime();	//4画面＝1000ms/4 = 250ms
            return fWorkTime / getSamplingTime();
        }
        /// <summary>
        /// [縦軸]グラフエリア内にカーソルが存在するかを判定処理
        /// </summary>
        /// <param name="x">[縦軸]X座標位置：グラフエリア内のX座標</param>
        /// <param name="y">[横軸]Y座標位置：グラフエリア内のY座標</param>
        /// <returns>グラフエリア内にカーソルが存在するか</returns>
        private bool IsGpaphRectangle(int x, int y, out int pnDataIndex, out int pnPageEnd)
        {
            // Both outs are set even when the method returns false, and callers then use the edge
            // code to keep stepping past the plot's ends.
            pnDataIndex = 0;
            pnPageEnd = 0;	//グラフエリア端判定[0：エリア内、1：左端、2：右端]
            double ldLeftIndex = 0, ldRightIndex = 0, ldTotalIndex = 0;
            int lDataIndex = 0;
            bool IsPointIn = false;

            // Vertical cursor: x maps to a sample index within the visible page, from m_unScPos to
            // m_unScPos plus the samples that fit.
            if (dest == GRP_DEST.VERTICAL)
            {
                int nGrpXLine = getGrpXLinePos(this.logfont);
                ldLeftIndex = m_unScPos;
                ldRightIndex = m_unScPos + getGrpRightIndex(logfont);

                if (rtm.m_stRtmWaveInf.nNumOfDigitalCh >= 1)
                {
                    ldTotalIndex = (int)(this.gstSTraceTbl.Count - 1);//加算トリガCH数を元にインデックス数を算出
                }
                else
                {
                    ldTotalIndex = (int)(this.gstSTraceTbl.Count - 1);
                }
                int lGrpAreaWidth = ((Control)this.axGrpVGLdr1).Width - nGrpXLine;
                // Pixels per sample; a pointer within this distance of an edge counts as being at
                // that edge.
                double lIndexRate = (lGrpAreaWidth / (ldRightIndex - ldLeftIndex));	//１インデックス単位幅の取得

                if ((x >= nGrpXLine) && (x <= lGrpAreaWidth + nGrpXLine))
                {
                    IsPointIn = true;
                    float rateWork = 0;
                    if (x - nGrpXLine == 0)	//分母が０にならないように判断
                    {
                        rateWork = 0;
                    }
                    else
                    {
                        // The fraction is rounded to two decimals through a string, and ToString
                        // and Parse share the current culture, so the separator round-trips. An
                        // index therefore lands only on 1/100 steps of the page. For example, x
                        // 405 with the axis at 155 and a 500 px area gives 0.5; on a page from 100
                        // to 600 the index is 0.5 * 500 + 100 + 0.5, truncated to 350.
                        rateWork = (float)(x - nGrpXLine) / (float)lGrpAreaWidth;
                        rateWork = float.Parse(rateWork.ToString("0.00"));
                    }
                    // Both edges are truncated to int before scaling, so a fractional page width
                    // is dropped.
                    int ldR = (int)ldRightIndex;
                    int ldL = (int)ldLeftIndex;
                    lDataIndex = (int)((rateWork * (ldR - ldL)) + ldL + 0.5);//Page内でのデータのインデックス位置を取得
                    pnPageEnd = 0;
                    // Within one sample of the right edge the right end is flagged and the index
                    // is capped at the last sample.
                    if (x + lIndexRate >= lGrpAreaWidth + nGrpXLine)
                    {
                        pnPageEnd = 2;//右端ならPageEndを2に
                        if (lDataIndex >= ldTotalIndex)//最終データを超えたら最終データにする
                        {
                            lDataIndex = (int)ldTotalIndex;
                        }
                    }
                    else if (x - lIndexRate <= nGrpXLine)
                    {
                        // Near the left edge the left end is flagged only when x hasn't grown
                        // since the previous call. A drag moving right out of the edge zone
                        // therefore doesn't snap back to the first visible sample.
                        if (x - lIndexRate <= nOldXPos)
                        {
                            pnPageEnd = 1;//最初のページならPageEndを立てる
                            lDataIndex = (int)ldLeftIndex;
                        }
                    }
                }
                else
                {
                    // Outside the area, moving left past the axis selects the left end and the
                    // first visible index. Otherwise the right end is flagged, with the last
                    // visible index when more data follows the page, or else the last sample.
                    pnPageEnd = 0;
                    if ((x - lIndexRate <= nGrpXLine) && (x - lIndexRate <= nOldXPos))
                    {
                        pnPageEnd = 1;//最初のページならPageEndを立てる
                        lDataIndex = (int)ldLeftIndex;
                    }
                    else if ((x + lIndexRate >= nGrpXLine) && (x + lIndexRate >= nOldXPos))
                    {
                        pnPageEnd = 2;//最後のページならPageEndを立てる
                        if (ldTotalIndex > ldRightIndex + 1)//データ数がページに満たないときは行通しで表示する為
                        {
                            lDataIndex = (int)ldRightIndex;
                        }
                        else
                        {
                            lDataIndex = (int)ldTotalIndex;
                        }
                    }
                }
                if (ldTotalIndex < (lDataIndex + 1))//取得値に実データ数以上の値が入っていたら実データ数を入れる
                {
                    lDataIndex = (int)ldTotalIndex;
                }
                pnDataIndex = lDataIndex;//インデックス位置を返す
                // Remembered for the next call's direction test, and clamped to zero because a
                // drag can report a negative x left of the control.
                nOldXPos = x;
                if (nOldXPos < 0)
                {
                    nOldXPos = 0;
                }
            }
            else if (dest == GRP_DEST.HORIZONTAL)
            {
                // Horizontal cursor: the index is the pointer's y plus the graph's vertical scroll
                // offset, within 0 to vScrollBar_GageH.Maximum.
                ldLeftIndex = 0;
                ldRightIndex = vScrollBar_GageH.Maximum;
                int nGrpYTop = (int)MNT_GRP_TOP_POSITION;								//グラフ左上Y位置
                // The plot bottom is the control height less the absolute font height.
                int nGrpYUnder = ((Control)this.axGrpVGLdr1).Height - Math.Abs(logfont.lfHeight);       //グラフ左下Y位置
                double lIndexRate = (nGrpYUnder - nGrpYTop) / (ldRightIndex - ldLeftIndex);             //１インデックス単位幅の取得

                if ((y >= nGrpYTop) && (y <= nGrpYUnder))
                {
                    IsPointIn = true;
                    lDataIndex = y;	//波形の描画位置の初期位置の取得
                    int ky = vScrollBar_GrphMove.Value;
                    // The offset added to y is capped at 1350, so y 100 with the scroll at 1500
                    // gives 1450.
                    if (vScrollBar_GrphMove.Value > 1350) ky = 1350;
                    lDataIndex += ky;
                    pnPageEnd = 0;
                }
                // At or past the bottom, or at the range's end, the index steps back one and the
                // right end is flagged. Outside the band lDataIndex is still 0, so for the usual
                // range a pointer below the plot flags no end and one above it flags the left end.
                if ((lDataIndex >= nGrpYUnder) || (lDataIndex > ldRightIndex - 1))	//右端処理
                {
                    lDataIndex--;
                    pnPageEnd = 2;
                }
                else if ((y - lIndexRate <= nGrpYTop) || (lDataIndex < ldLeftIndex))	//左端処理
                {
                    pnPageEnd = 1;
                }
                pnDataIndex = lDataIndex;
            }
            return IsPointIn;

        }
        /// <summary>
        /// マウスムーブイベントプロシージャ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void axGrpVGLdr1_MouseMoveEvent(object sender, AxGRPVGLDRLib._DGrpVGLdrEvents_MouseMoveEvent e)
        {
            int lDataIndex = 0;
            int nPageEnd = 0;
            int num;
            int nX;

            // Only drags are handled: moves are ignored while tracing or when no button down
            // started a drag.
            if (isTracing == true)
            {
                return;
            }
            if (this.m_bGrpMouseDown == false)
            {
                return;
            }
            if (dest == GRP_DEST.VERTICAL)
            {
                if (rtm.m_stRtmWaveInf.nNumOfDigitalCh >= 1)
                {
                    num = (int)this.gstSTraceTbl.Count - 1;
                }
                else
                {
                    num = (int)this.gstSTraceTbl.Count - 1;
                }
                // m_unScPos is re-derived when the graph has scrolled since it was set. With
                // sampling 0.5 and AxisXOffset 60, a stored 100 gives 50, which differs from 60,
                // so it is replaced by 120.
                nX = (int)m_unScPos;

                //画面のスクロールでズレた場合の補正
                int nWorkAxisX = axGrpVGLdr1.AxisXOffset;
                if (nX * getSamplingTime() != nWorkAxisX)
                {
                    m_unScPos = (uint)((nWorkAxisX) / getSamplingTime());
                }

                /*グラフエリア内カーソル位置判定処理*/
                bool IsPointIn = IsGpaphRectangle(e.x, e.y, out lDataIndex, out nPageEnd);
                if (IsPointIn)
                {
                    // Held at the right edge, the cursor goes one sample past the mapped index on
                    // each move event, up to the last sample num.
                    if (nPageEnd == 2)
                    {
                        if (num >= lDataIndex + 1)//最終データならインクリメントしない
                        {
                            lDataIndex++;
                        }
                        else
                        {
                            lDataIndex = num;
                        }
                        ScrollEventArgs e1 = new ScrollEventArgs(ScrollEventType.ThumbTrack, lDataIndex);
                        hScrollBar_GageG_Scroll(null, e1);
                    }
                    else if (nPageEnd == 1)//左端
                    {
                        // nOldX is -1 when there is no previous x. A move to the right at the left
                        // edge only records x, so the cursor steps back only while the pointer
                        // moves left or stays still.
                        if (nOldX != -1 && nOldX < e.x)
                        {
                            nOldX = e.x;
                            return;
                        }
                        nOldX = e.x;
                        if ((lDataIndex - 1) >= 0)
                        {
                            lDataIndex--;
                        }
                        else
                        {
                            lDataIndex = 0;
                        }
                        ScrollEventArgs e1 = new ScrollEventArgs(ScrollEventType.ThumbTrack, lDataIndex);
                        hScrollBar_GageG_Scroll(null, e1);
                    }
                    else
                    {
                        ScrollEventArgs e1 = new ScrollEventArgs(ScrollEventType.ThumbTrack, lDataIndex);
                        hScrollBar_GageG_Scroll(null, e1);
                    }
                    // Recorded after every inside move so that the left-edge test compares with
                    // the latest x.
                    nOldX = e.x;
                }
                else
                {
                    // Outside the area the same edge steps apply, the right-end step only while
                    // the mapped index hasn't passed num.
                    if (nPageEnd == 1)//左端
                    {
                        if (nOldX != -1 && nOldX < e.x)
                        {
                            nOldX = e.x;
                            return;
                        }
                        nOldX = e.x;
                        if ((lDataIndex - 1) >= 0)
                        {
                            lDataIndex--;
                        }
                        else
                        {
                            lDataIndex = 0;
                        }
                        ScrollEventArgs e1 = new ScrollEventArgs(ScrollEventType.ThumbTrack, lDataIndex);
                        hScrollBar_GageG_Scroll(null, e1);
                    }
                    else if (nPageEnd == 2 && num >= lDataIndex)
                    {
                        if (num >= lDataIndex + 1)//最終データならインクリメントしない
                        {
                            lDataIndex++;
                        }
                        else
                        {
                            lDataIndex = num;
                        }
                        ScrollEventArgs e1 = new ScrollEventArgs(ScrollEventType.ThumbTrack, lDataIndex);
                        hScrollBar_GageG_Scroll(null, e1);
                    }
                }
            }
            else if (dest == GRP_DEST.HORIZONTAL)
            {
                // For the horizontal cursor the index goes straight to OnVGage when inside or at
                // either end. Outside with no end flagged, nothing moves.
                if ((IsGpaphRectangle(e.x, e.y, out lDataIndex, out nPageEnd)))
                {
                    OnVGage(ScrollEventType.ThumbTrack, lDataIndex);
                }
                else if (nPageEnd == 1)//左端
                {
                    OnVGage(ScrollEventType.ThumbTrack, lDataIndex);
                }
                else if (nPageEnd == 2)
                {
                    OnVGage(ScrollEventType.ThumbTrack, lDataIndex);
                }
            }
            this.axGrpVGLdr1.FuncGrpDraw(0);
        }

        /// <summary>
        /// グラフ再描画処理ー横軸
        /// </summary>
        /// <param name="nSBCode"></param>
        /// <param name="nPos"></param>
        private void OnHGage(ScrollEventType nSBCode, uint nPos)
        {
            // Returns at once for an empty table or when the cursor isn't vertical.
            if (this.gstSTraceTbl.Count == 0)
            {
                return;
            }
            if (dest != GRP_DEST.VERTICAL)
            {
                return;
            }

            // nPos is clamped into the gauge's range, so 1200 with a Maximum of 1000 becomes 1000.
            if (nPos < this.hScrollBar_GageG.Minimum)
            {
                nPos = (uint)this.hScrollBar_GageG.Minimum;
            }
            if (this.hScrollBar_GageG.Maximum < nPos)
            {
                nPos = (uint)this.hScrollBar_GageG.Maximum;
            }

            // The old gauge value is read before anything moves, so MoveScrollBar gets both the
            // old and the new position.
            int lOldPos = this.hScrollBar_GageG.Value;
            int lPos = 0;
            int nAxisX = axGrpVGLdr1.AxisXOffset;
            // The first visible sample is re-derived from the control's offset. sc_area is the
            // last visible sample, with the fractional part dropped.
            m_unScPos = (uint)(nAxisX / getSamplingTime());

            // ターゲットグラフの横スクロールバー座標の取得
            uint sc_area = (uint)(m_unScPos + getGrpRightIndex(logfont));

            if ((this.gstSTraceTbl.Count > 0) && (this.isTracing == false))
            {
                // ThumbPosition and EndScroll fall to default, so the end of a thumb drag doesn't
                // repeat the work.
                switch (nSBCode)
                {
                    case ScrollEventType.SmallDecrement:
                    case ScrollEventType.SmallIncrement:
                    case ScrollEventType.LargeDecrement:
                    case ScrollEventType.LargeIncrement:
                    case ScrollEventType.ThumbTrack:
                    case ScrollEventType.First:
                    case ScrollEventType.Last:
                        // Order: position text, gauge, data readout, graph scroll, then a full
                        // redraw with the new state.
                        lPos = (int)nPos;
                        dspGagePosition(lPos);
                        GageSetScrollPos(lPos);
                        dspGageData(lPos, true, false);
                        MoveScrollBar((uint)lOldPos, (uint)lPos, m_unScPos, sc_area);
                        axGrpVGLdr1.FuncGrpDraw(1); // グラフ再描画    
                        break;
                    default:
                        break;
                }
            }
        }
        /// <summary>
        /// グラフ再描画処理ー縦軸
        /// </summary>
        /// <param name="nSBCode"></param>
        /// <param name="nPos"></param>
        private void OnVGage(ScrollEventType nSBCode, int nPos)
        {
            // Same guards as OnHGage, for the horizontal cursor. nPos isn't clamped here.
            if (this.gstSTraceTbl.Count == 0)
            {
                return;
            }
            if (dest != GRP_DEST.HORIZONTAL)
            {
                return;
            }

            int lOldPos = vScrollBar_GageH.Value;	//移動する前の現在値
            int lPos = vScrollBar_GageH.Value;	//移動する際の現在値
            int nVPos = vScrollBar_GrphMove.Value;

            // ターゲットグラフの縦スクロールバー座標の取得
            uint sc_area1 = (uint)(nVPos + this.axGrpVGLdr1.Height - Math.Abs(this.logfont.lfHeight) - 9);

            if ((this.gstSTraceTbl.Count > 0) && (this.isTracing == false))
            {
                switch (nSBCode)
                {
                    case ScrollEventType.SmallDecrement:
                    case ScrollEventType.SmallIncrement:
                    case ScrollEventType.LargeDecrement:
                    case ScrollEventType.LargeIncrement:
                    case ScrollEventType.ThumbTrack:
                    case ScrollEventType.First:
                    case ScrollEventType.Last:
                        // Unlike OnHGage, the graph is redrawn before the data readout.
                        lPos = (int)nPos;
                        dspGagePosition(lPos);
                        GageYkSetScrollPos(lPos);
                        MoveVScrollBar((uint)lOldPos, (uint)lPos, (uint)nVPos, sc_area1);
                        axGrpVGLdr1.FuncGrpDraw(1); // グラフ再描画
                        dspGageData(lPos, true, false);
                        break;
                    default:
                        break;
                }
            }

        }

        private void dspGagePositionEdit(double lIndex)
        {
            // Rounded to three decimals by ToRoundDown before display.
            textBox_GagePos.Text = ToRoundDown(lIndex, 3).ToString();
        }
        /// <summary>
        /// With iDigits 3 this rounds half away from zero: 0.0005 is added away from zero, then the
        /// value is cut toward zero at iDigits decimals. 1.2344 becomes 1.2349 and then 1.234,
        /// 1.2346 becomes 1.2351 and then 1.235, and -1.2346 gives -1.235. The added 0.0005 is the
        /// same for every iDigits.
        /// </summary>
        public double ToRoundDown(double dValue, int iDigits)  //切り捨てるメンバー
        {
            if (dValue < 0)
            {
                dValue -= 0.0005;
            }
            else
            {
                dValue += 0.0005;
            }
            double dCoef = System.Math.Pow(10, iDigits);

            // Floor for positives and Ceiling for negatives both cut toward zero. Zero becomes
            // 0.0005 first and floors back to 0.
            return dValue > 0 ? Math.Floor(dValue * dCoef) / dCoef : Math.Ceiling(dValue * dCoef) / dCoef;
        }
    }
}
