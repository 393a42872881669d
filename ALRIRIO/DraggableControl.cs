/*
 * Lets the user drag a WinForms control or a multi-segment Line with the mouse, moves every other
 * object registered with the parent DraggableControls by the same offset, and on release shifts
 * the whole group back inside a rectangle from (0,0) to ten times the form's minimum tab width and
 * height. Mouse-down sets a dragging flag, the first mouse-move records the grab point, and each
 * later move applies the offset from that point. Mouse-up clears both flags and then runs the
 * lower-bound correction before the upper-bound correction, so when both apply the upper-bound
 * shift is the one that sets the final position.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using System.Windows.Forms;

using System.Xml.Serialization;

using LOCATION_LOADER;

namespace ALRIRIO
{
    /// <summary>
    /// Wraps exactly one draggable item: m_oCtrl is set by the Control constructor and m_oLine by
    /// the Line constructor, and the other stays null, which the correction methods rely on to
    /// decide which one to shift.
    /// </summary>
    public class DraggableControl
    {
        private Control m_oCtrl;
        private Line m_oLine;

        /// <summary>
        /// Grab point in the sender's own client coordinates, captured on the first move of each
        /// drag; every offset is the current mouse position minus this point.
        /// </summary>
        private Point m_ptStartPos = new Point(0, 0);
        private Point m_ptMousePos = new Point(0, 0);

        List<Point> m_PosList = new List<Point>();

        /// <summary>
        /// Set by mouse-down and cleared by mouse-up or by a suspend call; move events do nothing
        /// while it is false.
        /// </summary>
        private bool m_bDragging;
        /// <summary>
        /// Marks that m_ptStartPos holds the grab point for the current drag; mouse-up clears it so
        /// the next drag captures a fresh point.
        /// </summary>
        private bool m_bCoordSaved;
        private bool m_bSelected = false;

        // New event declaration
        public event MouseEventHandler DragMove;

        /// <summary>
        /// Supplies, through getMultiRegisiter, the list of objects that move and get corrected
        /// together with this one.
        /// </summary>
        private DraggableControls m_ParentCtrl;

        /// <summary>
        /// Hooks the three mouse handlers onto the control, so dragging starts as soon as the
        /// object is built; Control_MoveSuspend and Control_MoveResume only work on an instance
        /// made here, because they use m_oCtrl.
        /// </summary>
        public DraggableControl(Control oCtrl, DraggableControls parent)
        {
            m_oCtrl = oCtrl;

            m_oCtrl.MouseDown += new MouseEventHandler(Control_MouseDown);
            m_oCtrl.MouseMove += new MouseEventHandler(Control_MouseMove);
            m_oCtrl.MouseUp += new MouseEventHandler(Control_MouseUp);

            m_ParentCtrl = parent;
        }

        /// <summary>
        /// Hooks Line_MouseDown, Line_MouseMove and Line_MouseUp onto the line's segments, choosing
        /// them by nLineType; each segment and its Trans counterpart get the same handlers, so they
        /// all share one drag state.
        /// </summary>
        public DraggableControl(Line oLine, DraggableControls parent)
        {
            m_oLine = oLine;

            // The start horizontal segment exists for the horizontal-only type and the combined
            // vertical-horizontal type.
            if (m_oLine.nLineType == (int)CustomizableLogicForm.LineType.VerticalHorizontalType ||
                m_oLine.nLineType == (int)CustomizableLogicForm.LineType.HorizontalType)
            {
                m_oLine.HorizontalStartLine.MouseDown += new MouseEventHandler(Line_MouseDown);
                m_oLine.HorizontalStartLine.MouseMove += new MouseEventHandler(Line_MouseMove);
                m_oLine.HorizontalStartLine.MouseUp += new MouseEventHandler(Line_MouseUp);

                m_oLine.TransHorizontalStartLine.MouseDown += new MouseEventHandler(Line_MouseDown);
                m_oLine.TransHorizontalStartLine.MouseMove += new MouseEventHandler(Line_MouseMove);
                m_oLine.TransHorizontalStartLine.MouseUp += new MouseEventHandler(Line_MouseUp);
            }

            // The vertical segment exists for the vertical-only type and the combined type.
            if (m_oLine.nLineType == (int)CustomizableLogicForm.LineType.VerticalHorizontalType ||
                m_oLine.nLineType == (int)CustomizableLogicForm.LineType.VerticalType)
            {
                m_oLine.VerticalLine.MouseDown += new MouseEventHandler(Line_MouseDown);
                m_oLine.VerticalLine.MouseMove += new MouseEventHandler(Line_MouseMove);
                m_oLine.VerticalLine.MouseUp += new MouseEventHandler(Line_MouseUp);

                m_oLine.TransVerticalLine.MouseDown += new MouseEventHandler(Line_MouseDown);
                m_oLine.TransVerticalLine.MouseMove += new MouseEventHandler(Line_MouseMove);
                m_oLine.TransVerticalLine.MouseUp += new MouseEventHandler(Line_MouseUp);
            }

            // Only the combined type has a horizontal end segment, so it alone gets all three
            // segment pairs wired.
            if (m_oLine.nLineType == (int)CustomizableLogicForm.LineType.VerticalHorizontalType)
            {

                m_oLine.HorizontalEndLine.MouseDown += new MouseEventHandler(Line_MouseDown);
                m_oLine.HorizontalEndLine.MouseMove += new MouseEventHandler(Line_MouseMove);
                m_oLine.HorizontalEndLine.MouseUp += new MouseEventHandler(Line_MouseUp);

                m_oLine.TransHorizontalEndLine.MouseDown += new MouseEventHandler(Line_MouseDown);
                m_oLine.TransHorizontalEndLine.MouseMove += new MouseEventHandler(Line_MouseMove);
                m_oLine.TransHorizontalEndLine.MouseUp += new MouseEventHandler(Line_MouseUp);
            }

            m_ParentCtrl = parent;
        }

        /// <summary>
        /// Detaches the handlers and ends any drag in progress. Removing a delegate built from the
        /// same method and instance matches the one added in the constructor, so the unsubscription
        /// takes effect.
        /// </summary>
        public void Control_MoveSuspend()
        {
            m_oCtrl.MouseDown -= new MouseEventHandler(Control_MouseDown);
            m_oCtrl.MouseMove -= new MouseEventHandler(Control_MouseMove);
            m_oCtrl.MouseUp -= new MouseEventHandler(Control_MouseUp);

            m_bDragging = false;
        }

        /// <summary>
        /// Re-adds the handlers with no check; calling it without a matching suspend leaves each
        /// handler subscribed twice, so every move would apply its offset twice.
        /// </summary>
        public void Control_MoveResume()
        {
            m_oCtrl.MouseDown += new MouseEventHandler(Control_MouseDown);
            m_oCtrl.MouseMove += new MouseEventHandler(Control_MouseMove);
            m_oCtrl.MouseUp += new MouseEventHandler(Control_MouseUp);
        }

        /// <summary>
        /// Detaches the segment handlers using the same nLineType rules as the Line constructor, so
        /// exactly the segments that were wired are unwired, then ends any drag in progress.
        /// </summary>
        public void Line_MoveSuspend()
        {
            if (m_oLine.nLineType == (int)CustomizableLogicForm.LineType.VerticalHorizontalType ||
                m_oLine.nLineType == (int)CustomizableLogicForm.LineType.HorizontalType)
            {
                m_oLine.HorizontalStartLine.MouseDown -= new MouseEventHandler(Line_MouseDown);
                m_oLine.HorizontalStartLine.MouseMove -= new MouseEventHandler(Line_MouseMove);
                m_oLine.HorizontalStartLine.MouseUp -= new MouseEventHandler(Line_MouseUp);

                m_oLine.TransHorizontalStartLine.MouseDown -= new MouseEventHandler(Line_MouseDown);
                m_oLine.TransHorizontalStartLine.MouseMove -= new MouseEventHandler(Line_MouseMove);
                m_oLine.TransHorizontalStartLine.MouseUp -= new MouseEventHandler(Line_MouseUp);
            }

            if (m_oLine.nLineType == (int)CustomizableLogicForm.LineType.VerticalHorizontalType ||
                m_oLine.nLineType == (int)CustomizableLogicForm.LineType.VerticalType)
            {
                m_oLine.VerticalLine.MouseDown -= new MouseEventHandler(Line_MouseDown);
                m_oLine.VerticalLine.MouseMove -= new MouseEventHandler(Line_MouseMove);
                m_oLine.VerticalLine.MouseUp -= new MouseEventHandler(Line_MouseUp);

                m_oLine.TransVerticalLine.MouseDown -= new MouseEventHandler(Line_MouseDown);
                m_oLine.TransVerticalLine.MouseMove -= new MouseEventHandler(Line_MouseMove);
                m_oLine.TransVerticalLine.MouseUp -= new MouseEventHandler(Line_MouseUp);
            }

            if (m_oLine.nLineType == (int)CustomizableLogicForm.LineType.VerticalHorizontalType)
            {
                m_oLine.HorizontalEndLine.MouseDown -= new MouseEventHandler(Line_MouseDown);
                m_oLine.HorizontalEndLine.MouseMove -= new MouseEventHandler(Line_MouseMove);
                m_oLine.HorizontalEndLine.MouseUp -= new MouseEventHandler(Line_MouseUp);

                m_oLine.TransHorizontalEndLine.MouseDown -= new MouseEventHandler(Line_MouseDown);
                m_oLine.TransHorizontalEndLine.MouseMove -= new MouseEventHandler(Line_MouseMove);
                m_oLine.TransHorizontalEndLine.MouseUp -= new MouseEventHandler(Line_MouseUp);
            }

            m_bDragging = false;
        }

        /// <summary>
        /// Re-subscribes the same segments as the Line constructor; like Control_MoveResume it
        /// should only follow a Line_MoveSuspend call, or the handlers run twice per event.
        /// </summary>
        public void Line_MoveResume()
        {
            if (m_oLine.nLineType == (int)CustomizableLogicForm.LineType.VerticalHorizontalType ||
                m_oLine.nLineType == (int)CustomizableLogicForm.LineType.HorizontalType)
            {
                m_oLine.HorizontalStartLine.MouseDown += new MouseEventHandler(Line_MouseDown);
                m_oLine.HorizontalStartLine.MouseMove += new MouseEventHandler(Line_MouseMove);
                m_oLine.HorizontalStartLine.MouseUp += new MouseEventHandler(Line_MouseUp);

                m_oLine.TransHorizontalStartLine.MouseDown += new MouseEventHandler(Line_MouseDown);
                m_oLine.TransHorizontalStartLine.MouseMove += new MouseEventHandler(Line_MouseMove);
                m_oLine.TransHorizontalStartLine.MouseUp += new MouseEventHandler(Line_MouseUp);
            }

            if (m_oLine.nLineType == (int)CustomizableLogicForm.LineType.VerticalHorizontalType ||
                m_oLine.nLineType == (int)CustomizableLogicForm.LineType.VerticalType)
            {
                m_oLine.VerticalLine.MouseDown += new MouseEventHandler(Line_MouseDown);
                m_oLine.VerticalLine.MouseMove += new MouseEventHandler(Line_MouseMove);
                m_oLine.VerticalLine.MouseUp += new MouseEventHandler(Line_MouseUp);

                m_oLine.TransVerticalLine.MouseDown += new MouseEventHandler(Line_MouseDown);
                m_oLine.TransVerticalLine.MouseMove += new MouseEventHandler(Line_MouseMove);
                m_oLine.TransVerticalLine.MouseUp += new MouseEventHandler(Line_MouseUp);
            }

            if (m_oLine.nLineType == (int)CustomizableLogicForm.LineType.VerticalHorizontalType)
            {
                m_oLine.HorizontalEndLine.MouseDown += new MouseEventHandler(Line_MouseDown);
                m_oLine.HorizontalEndLine.MouseMove += new MouseEventHandler(Line_MouseMove);
                m_oLine.HorizontalEndLine.MouseUp += new MouseEventHandler(Line_MouseUp);

                m_oLine.TransHorizontalEndLine.MouseDown += new MouseEventHandler(Line_MouseDown);
                m_oLine.TransHorizontalEndLine.MouseMove += new MouseEventHandler(Line_MouseMove);
                m_oLine.TransHorizontalEndLine.MouseUp += new MouseEventHandler(Line_MouseUp);
            }
        }

        /// <summary>
        /// Only stores the flag; nothing in this class reads it.
        /// </summary>
        public Boolean Selected
        {
            get { return m_bSelected; }
            set { m_bSelected = value; }
        }

        /// <summary>
        /// Raises the pressed control above its siblings so it stays visible while being dragged
        /// over them.
        /// </summary>
        private void Control_MouseDown(object sender, MouseEventArgs e)
        {
            if (sender is Control) {
                (sender as Control).BringToFront();
            }

            m_bDragging = true;
        }

        /// <summary>
        /// Moves the control by the mouse offset from the grab point. Because the control moves
        /// under the cursor, the grab point stays at the same client position. For example, with a
        /// grab at (10,5) and a move event at (13,7), Left grows by 3 and Top by 2, and the cursor
        /// is again at (10,5) inside the control.
        /// </summary>
        private void Control_MouseMove(object sender, MouseEventArgs e)
        {
            if (!m_bDragging)
                return;

            // On the first move of a drag the offset is zero, because the start point is taken
            // from this same event.
            if (!m_bCoordSaved)
            {
                m_ptStartPos.X = e.X;
                m_ptStartPos.Y = e.Y;

                m_bCoordSaved = true;
            }

            m_oCtrl.Left += (e.X - m_ptStartPos.X);
            m_oCtrl.Top += (e.Y - m_ptStartPos.Y);

            // Applies the same offset to the rest of the registered group, using m_ptStartPos,
            // which was already set above.
            Object_MultiMove(e);

            // Raised only for controls, after the whole group has moved; line drags never raise
            // it.
            if (DragMove != null) {
                DragMove(sender, e);
            }
        }

        /// <summary>
        /// Ends the drag and pulls the group back into bounds: first any left or top edge below
        /// zero, then any right or bottom edge past the upper limit.
        /// </summary>
        private void Control_MouseUp(object sender, MouseEventArgs e)
        {
            m_bDragging = false;
            m_bCoordSaved = false;

            Object_Recorrection_Lower();
            Object_Recorrection_Higher();
        }

        private void Line_MouseDown(object sender, MouseEventArgs e)
        {
            // Stores the cursor position in screen coordinates; nothing else in this class reads
            // m_ptMousePos.
            m_ptMousePos = Cursor.Position;

            m_bDragging = true;
        }

        /// <summary>
        /// Same flow as Control_MouseMove, but the offset is passed to the Line through AddLeft and
        /// AddTop rather than by changing a Left or Top value here, and DragMove is not raised.
        /// </summary>
        private void Line_MouseMove(object sender, MouseEventArgs e)
        {
            if (!m_bDragging)
                return;

            if (!m_bCoordSaved)
            {
                m_ptStartPos.X = e.X;
                m_ptStartPos.Y = e.Y;

                m_bCoordSaved = true;
            }

            // These are plain assignments of the current offset; what the Line does with each
            // value is up to its AddLeft and AddTop setters.
            m_oLine.AddLeft = (e.X - m_ptStartPos.X);
            m_oLine.AddTop = (e.Y - m_ptStartPos.Y);

            Object_MultiMove(e);
        }

        /// <summary>
        /// Same ending sequence as Control_MouseUp, so control drags and line drags finish with the
        /// same correction.
        /// </summary>
        private void Line_MouseUp(object sender, MouseEventArgs e)
        {
            m_bDragging = false;
            m_bCoordSaved = false;

            Object_Recorrection_Lower();
            Object_Recorrection_Higher();
        }

        /// <summary>
        /// Moves every registered object except this one by the offset of the current event. Lines
        /// get the offset through AddLeft and AddTop, and controls get it added to Left and Top.
        /// Entries that are neither Line nor Control are skipped.
        /// </summary>
        private void Object_MultiMove(MouseEventArgs e)
        {
            List<object> objects = m_ParentCtrl.getMultiRegisiter();
            foreach (object temp in objects)
            {
                if (temp is Line)
                {
                    Line tempLine = temp as Line;

                    if (tempLine != null && tempLine != m_oLine)
                    {
                        tempLine.AddLeft = (e.X - m_ptStartPos.X);
                        tempLine.AddTop = (e.Y - m_ptStartPos.Y);
                    }
                }
                else if (temp is Control)
                {
                    Control tempCtl = temp as Control;

                    // Skips the dragged control itself when it is in the registered list, because
                    // the caller has already moved it; moving it again would double its offset.
                    if (m_oCtrl != temp)
                    {
                        tempCtl.Left += (e.X - m_ptStartPos.X);
                        tempCtl.Top += (e.Y - m_ptStartPos.Y);
                    }
                }
            }
        }

        /// <summary>
        /// Finds the smallest left and top coordinate across the dragged item and the registered
        /// group. If either is negative, every object is shifted by its absolute value so the
        /// leftmost or topmost edge lands on zero. For example, a minimum X of -15 adds 15 to every
        /// Left and passes 15 to every line's AddLeft, while a minimum Y of 4 leaves the vertical
        /// positions alone.
        /// </summary>
        private void Object_Recorrection_Lower()
        {
            // Starting at int.MaxValue means that with no objects at all the minimum stays
            // positive and nothing is shifted.
            int nTabLowerXCoord = int.MaxValue;
            int nTabLowerYCoord = int.MaxValue;

            List<object> objects = m_ParentCtrl.getMultiRegisiter();

            // A control uses its Left and Top, and a line uses its LowerXCoord and LowerYCoord, so
            // each kind contributes its own top-left extent.
            if (m_oCtrl != null)
            {
                if (nTabLowerXCoord > m_oCtrl.Left)
                {
                    nTabLowerXCoord = m_oCtrl.Left;
                }

                if (nTabLowerYCoord > m_oCtrl.Top)
                {
                    nTabLowerYCoord = m_oCtrl.Top;
                }
            }

            if (m_oLine != null)
            {
                if (nTabLowerXCoord > m_oLine.LowerXCoord)
                {
                    nTabLowerXCoord = m_oLine.LowerXCoord;
                }

                if (nTabLowerYCoord > m_oLine.LowerYCoord)
                {
                    nTabLowerYCoord = m_oLine.LowerYCoord;
                }
            }

            // The identity checks keep the dragged item from being counted a second time when the
            // registered list also holds it.
            foreach (object temp in objects)
            {
                if (temp is Line)
                {
                    Line tempLine = temp as Line;

                    if (tempLine != null && tempLine != m_oLine)
                    {
                        if (nTabLowerXCoord > tempLine.LowerXCoord)
                        {
                            nTabLowerXCoord = tempLine.LowerXCoord;
                        }

                        if (nTabLowerYCoord > tempLine.LowerYCoord)
                        {
                            nTabLowerYCoord = tempLine.LowerYCoord;
                        }
                    }
                }
                else if (temp is Control)
                {
                    Control tempCtl = temp as Control;

                    if (m_oCtrl != temp)
                    {
                        if (nTabLowerXCoord > tempCtl.Location.X)
                        {
                            nTabLowerXCoord = tempCtl.Location.X;
                        }

                        if (nTabLowerYCoord > tempCtl.Location.Y)
                        {
                            nTabLowerYCoord = tempCtl.Location.Y;
                        }
                    }
                }
            }

            // Subtracting a negative minimum moves the control right or down; the line gets the
            // matching positive amount through AddLeft or AddTop.
            if (nTabLowerXCoord < 0)
            {
                if (m_oCtrl != null) 
                    m_oCtrl.Left -= nTabLowerXCoord;
                if (m_oLine != null) 
                    m_oLine.AddLeft = -nTabLowerXCoord;
            }

            if (nTabLowerYCoord < 0)
            {
                if (m_oCtrl != null) 
                    m_oCtrl.Top -= nTabLowerYCoord;
                if (m_oLine != null) 
                    m_oLine.AddTop = -nTabLowerYCoord;
            }

            // The same correction is applied to every other registered object so the group keeps
            // its relative layout; the dragged item is excluded because it was shifted above.
            foreach (object temp in objects)
            {
                if (temp is Line)
                {
                    Line tempLine = temp as Line;

                    if (tempLine != null && tempLine != m_oLine)
                    {
                        if (nTabLowerXCoord < 0) {
                            tempLine.AddLeft = -nTabLowerXCoord;
                        }

                        if (nTabLowerYCoord < 0) {
                            tempLine.AddTop = -nTabLowerYCoord;
                        }
                    }
                }
                else if (temp is Control)
                {
                    Control tempCtl = temp as Control;

                    if (m_oCtrl != temp)
                    {
                        if (nTabLowerXCoord < 0) {
                            tempCtl.Left -= nTabLowerXCoord;
                        }

                        if (nTabLowerYCoord < 0) {
                            tempCtl.Top -= nTabLowerYCoord;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Mirror of Object_Recorrection_Lower for the far edges. It takes the largest right edge
        /// (Left plus Width, or a line's HigherXCoord) and the largest bottom edge across the
        /// dragged item and the group. If either goes past ten times CustomizableLogicForm's
        /// minimum tab width or height, every object is pulled back by the excess.
        /// </summary>
        private void Object_Recorrection_Higher()
        {
            // Starting at int.MinValue means that with no objects the maximum stays below any
            // limit and nothing is shifted.
            int nTabHigherXCoord = int.MinValue;
            int nTabHigherYCoord = int.MinValue;

            List<object> objects = m_ParentCtrl.getMultiRegisiter();

            if (m_oCtrl != null)
            {
                if (nTabHigherXCoord < m_oCtrl.Left + m_oCtrl.Width)
                {
                    nTabHigherXCoord = m_oCtrl.Left + m_oCtrl.Width;
                }

                if (nTabHigherYCoord < m_oCtrl.Top + m_oCtrl.Height)
                {
                    nTabHigherYCoord = m_oCtrl.Top + m_oCtrl.Height;
                }
            }

            if (m_oLine != null)
            {
                if (nTabHigherXCoord < m_oLine.HigherXCoord)
                {
                    nTabHigherXCoord = m_oLine.HigherXCoord;
                }

                if (nTabHigherYCoord < m_oLine.HigherYCoord)
                {
                    nTabHigherYCoord = m_oLine.HigherYCoord;
                }
            }

            foreach (object temp in objects)
            {
                if (temp is Line)
                {
                    Line tempLine = temp as Line;

                    if (tempLine != null && tempLine != m_oLine)
                    {
                        if (nTabHigherXCoord < tempLine.HigherXCoord)
                        {
                            nTabHigherXCoord = tempLine.HigherXCoord;
                        }

                        if (nTabHigherYCoord < tempLine.HigherYCoord)
                        {
                            nTabHigherYCoord = tempLine.HigherYCoord;
                        }
                    }
                }
                else if (temp is Control)
                {
                    Control tempCtl = temp as Control;

                    if (m_oCtrl != temp)
                    {

                        if (nTabHigherXCoord < tempCtl.Location.X + tempCtl.Width)
                        {
                            nTabHigherXCoord = tempCtl.Location.X + tempCtl.Width;
                        }

                        if (nTabHigherYCoord < tempCtl.Location.Y + tempCtl.Height)
                        {
                            nTabHigherYCoord = tempCtl.Location.Y + tempCtl.Height;
                        }
                    }
                }
            }

            // The excess is subtracted from a control's Left and passed to a line as a negative
            // AddLeft. For example, if m_TabMinimumWidth were 80 the limit would be 800, and a
            // right edge of 830 would move everything 30 to the left.
            if (nTabHigherXCoord > CustomizableLogicForm.m_TabMinimumWidth * 10)
            {
                if (m_oCtrl != null) 
                    m_oCtrl.Left -= nTabHigherXCoord - (CustomizableLogicForm.m_TabMinimumWidth * 10);
                if (m_oLine != null) 
                    m_oLine.AddLeft = (CustomizableLogicForm.m_TabMinimumWidth * 10) - nTabHigherXCoord;
            }

            if (nTabHigherYCoord > CustomizableLogicForm.m_TabMinimumHeight * 10)
            {
                if (m_oCtrl != null) 
                    m_oCtrl.Top -= nTabHigherYCoord - (CustomizableLogicForm.m_TabMinimumHeight * 10);
                if (m_oLine != null) 
                    m_oLine.AddTop = (CustomizableLogicForm.m_TabMinimumHeight * 10) - nTabHigherYCoord;
            }

            // The same excess is removed from every other registered object, skipping the dragged
            // one. Because this runs after the lower-bound pass, a group wider or taller than the
            // limit ends up with its far edge on the limit and its near edge below zero.
            foreach (object temp in objects)
            {
                if (temp is Line)
                {
                    Line tempLine = temp as Line;

                    if (tempLine != null && tempLine != m_oLine)
                    {
                        if (nTabHigherXCoord > CustomizableLogicForm.m_TabMinimumWidth * 10) {
                            tempLine.AddLeft = (CustomizableLogicForm.m_TabMinimumWidth * 10) - nTabHigherXCoord;
                        }

                        if (nTabHigherYCoord > CustomizableLogicForm.m_TabMinimumHeight * 10) {
                            tempLine.AddTop = (CustomizableLogicForm.m_TabMinimumHeight * 10) - nTabHigherYCoord;
                        }
                    }
                }
                else if (temp is Control)
                {
                    Control tempCtl = temp as Control;

                    if (m_oCtrl != temp)
                    {
                        if (nTabHigherXCoord > CustomizableLogicForm.m_TabMinimumWidth * 10) {
                            tempCtl.Left -= nTabHigherXCoord - (CustomizableLogicForm.m_TabMinimumWidth * 10);
                        }

                        if (nTabHigherYCoord > CustomizableLogicForm.m_TabMinimumHeight * 10) {
                            tempCtl.Top -= (nTabHigherYCoord) - (CustomizableLogicForm.m_TabMinimumHeight * 10);
                        }
                    }
                }
            }
        }
    }
}
