/*
 * Holds up to three UserLine segments, each paired with a TransLine segment, between a start and
 * end control. The nLineType value picks which of them are in use: 0 uses the horizontal start,
 * vertical and horizontal end segments, 1 only the horizontal start, 2 only the vertical. AddLeft
 * and AddTop move the segments in use and their TransLine partners by an offset. The coordinate
 * getters give a bounding box and ChangeColor recolours, both over the UserLine segments only.
 * Clear disposes every segment that was created.
 */
using System;using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;

namespace ALRIRIO
{
    public class Line
    {
        /// <summary>
        /// Same value as LineType. Only 0, 1 and 2 are handled; any other value makes AddLeft,
        /// AddTop and ChangeColor do nothing and leaves the coordinate getters at their Int32 start
        /// values.
        /// </summary>
        public int nLineType;
        public Control StartCtrl;
        public Control EndCtrl;
        public string StartConnection;
        public string EndConnection;
        public UserLine VerticalLine;
        public UserLine HorizontalStartLine;
        public UserLine HorizontalEndLine;
        public TransLine TransVerticalLine;
        public TransLine TransHorizontalStartLine;
        public TransLine TransHorizontalEndLine;

        public int LineType
        {
            set 
            {
                nLineType = value;
            }
            get
            {
                return nLineType;
            }
        }

        /// <summary>
        /// Write-only and relative: the value is added to Left, not assigned. For type 1 with
        /// HorizontalStartLine.Left at 100, setting 5 moves it and TransHorizontalStartLine right
        /// by 5, to 105 for the first. Every segment the current type uses must be non-null or this
        /// throws.
        /// </summary>
        public int AddLeft
        {
            set
            {
                switch (this.nLineType)
                {
                    case 0:
                        this.HorizontalStartLine.Left += value;
                        this.VerticalLine.Left += value;
                        this.HorizontalEndLine.Left += value;

                        this.TransHorizontalStartLine.Left += value;
                        this.TransVerticalLine.Left += value;
                        this.TransHorizontalEndLine.Left += value;

                        break;
                    case 1:
                        this.HorizontalStartLine.Left += value;
                        this.TransHorizontalStartLine.Left += value;

                        break;

                    case 2:
                        this.VerticalLine.Left += value;
                        this.TransVerticalLine.Left += value;

                        break;


                }
            }
        }

        /// <summary>
        /// Works like AddLeft on Top. A negative value moves the segments up, and segments not used
        /// by the current type stay where they are.
        /// </summary>
        public int AddTop
        {
            set
            {
                switch (this.nLineType)
                {
                    case 0:
                        this.HorizontalStartLine.Top += value;
                        this.VerticalLine.Top += value;
                        this.HorizontalEndLine.Top += value;

                        this.TransHorizontalStartLine.Top += value;
                        this.TransVerticalLine.Top += value;
                        this.TransHorizontalEndLine.Top += value;
                        
                        break;
                    case 1:
                        this.HorizontalStartLine.Top += value;
                        this.TransHorizontalStartLine.Top += value;

                        break;

                    case 2:
                        this.VerticalLine.Top += value;
                        this.TransVerticalLine.Top += value;

                        break;


                }
            }
        }
      
        /// <summary>
        /// Smallest left edge among the UserLine segments of the current type. Starting at
        /// Int32.MaxValue lets the first segment checked always replace it. For type 0 with X
        /// values 40, 60 and 60 the result is 40. TransLine segments are not considered.
        /// </summary>
        public int LowerXCoord
        {
            get
            {
                int temp = Int32.MaxValue, temp2;

                if (this.nLineType == 0 || this.nLineType == 1)
                {
                    temp2 = HorizontalStartLine.Location.X;
                    temp = temp > temp2 ? temp2 : temp;
                }

                if (this.nLineType == 0 || this.nLineType == 2)
                {
                    temp2 = VerticalLine.Location.X;
                    temp = temp > temp2 ? temp2 : temp;
                }

                if (this.nLineType == 0)
                {
                    temp2 = HorizontalEndLine.Location.X;
                    if (temp > temp2)
                        temp = HorizontalEndLine.Location.X;
                }

                return temp;
            }
        }

        /// <summary>
        /// Largest right edge, X plus Width, among the segments in use. For type 2 with the
        /// vertical line at X 60 and Width 2 the result is 62. Int32.MinValue is returned only when
        /// no case matches.
        /// </summary>
        public int HigherXCoord
        {
            get
            {
                int temp = Int32.MinValue, temp2;

                if (this.nLineType == 0 || this.nLineType == 1)
                {
                    temp2 = HorizontalStartLine.Location.X + HorizontalStartLine.Width;
                    if (temp < temp2)
                        temp = temp2;
                }

                if (this.nLineType == 0 || this.nLineType == 2)
                {
                    temp2 = VerticalLine.Location.X + VerticalLine.Width;
                    if (temp < temp2)
                        temp = temp2;
                }

                if (this.nLineType == 0)
                {
                    temp2 = HorizontalEndLine.Location.X + HorizontalEndLine.Width;

                    if (temp < temp2)
                        temp = temp2;
                }
               
                return temp;
            }
        }

        /// <summary>
        /// Same as LowerXCoord on the Y axis: the smallest top edge of the segments in use.
        /// </summary>
        public int LowerYCoord
        {
            get
            {
                int temp = Int32.MaxValue, temp2;

                if (this.nLineType == 0 || this.nLineType == 1)
                {
                    temp2 = HorizontalStartLine.Location.Y;
                    temp = temp > temp2 ? temp2 : temp;
                }

                if (this.nLineType == 0 || this.nLineType == 2)
                {
                    temp2 = VerticalLine.Location.Y;
                    temp = temp > temp2 ? temp2 : temp;
                }

                if (this.nLineType == 0)
                {
                    temp2 = HorizontalEndLine.Location.Y;
                    if (temp > temp2)
                        temp = HorizontalEndLine.Location.Y;
                }

                return temp;
            }
        }

        /// <summary>
        /// Largest bottom edge, Y plus Height, of the segments in use. With the four getters the
        /// caller gets the rectangle around the whole line.
        /// </summary>
        public int HigherYCoord
        {
            get
            {
                int temp = Int32.MinValue, temp2;

                if (this.nLineType == 0 || this.nLineType == 1)
                {
                    temp2 = HorizontalStartLine.Location.Y + HorizontalStartLine.Height;
                    if (temp < temp2)
                        temp = temp2;
                }

                if (this.nLineType == 0 || this.nLineType == 2)
                {
                    temp2 = VerticalLine.Location.Y + VerticalLine.Height;
                    if (temp < temp2)
                        temp = temp2;
                }

                if (this.nLineType == 0)
                {
                    temp2 = HorizontalEndLine.Location.Y + HorizontalEndLine.Height;

                    if (temp < temp2)
                        temp = temp2;
                }

                return temp;
            }
        }

        /// <summary>
        /// Sets BackColor only on the UserLine segments the current type uses. Their TransLine
        /// partners keep their colour.
        /// </summary>
        public Color ChangeColor
        {
            set
            {
                if (this.nLineType == 0 || this.nLineType == 1)
                {
                    HorizontalStartLine.BackColor = value;
                }

                if (this.nLineType == 0 || this.nLineType == 2)
                {
                    VerticalLine.BackColor = value;
                }

                if (this.nLineType == 0)
                {
                    HorizontalEndLine.BackColor = value;
                }
            }
        }

        /// <summary>
        /// Disposes all six segments whatever the line type, so it also works when only some were
        /// created. Each is checked for null first. The fields still refer to the disposed objects
        /// afterwards.
        /// </summary>
        public void Clear()
        {
            if (this.VerticalLine != null)
            {
                this.VerticalLine.Dispose();
            }

            if (this.HorizontalStartLine != null)
            {
                this.HorizontalStartLine.Dispose();
            }

            if (this.HorizontalEndLine != null)
            {
                this.HorizontalEndLine.Dispose();
            }

            if (this.TransVerticalLine != null)
            {
                this.TransVerticalLine.Dispose();
            }

            if (this.TransHorizontalStartLine != null)
            {
                this.TransHorizontalStartLine.Dispose();
            }

            if (this.TransHorizontalEndLine != null)
            {
                this.TransHorizontalEndLine.Dispose();
            }
        
        }
    }
}
