/*
 * Draws a straight line segment on the logic canvas that belongs to a CustomizableLogicLine. It
 * takes its color from the layout settings and moves by offsets. It hands focus queries and
 * keyboard input to its owning line, so keys are handled the same way whichever segment receives
 * them.
 */
using System.Drawing;
using System.Windows.Forms;

namespace ALRIRIO
{
    public class CustomizableLogicStraightLine : ControlDesigner.StraightLine, ICustomizableLogicLinePartsControl, Interface.ISelectableControl, Interface.ISelectable, Interface.IControl, ICustomizableLogicKeyInputControl
    {
        public enum Kinds
        {
            First, 
            Second, 
            Third
        }
        #region メンバ変数
        private CustomizableLogicLine m_line;
        private bool m_bSelected;
        private Color m_defaultBackColor = Color.Empty;
        private bool m_bRedraw = true;

        #endregion
		

        public CustomizableLogicStraightLine(ControlDesigner.StraightLine.LineTypes type, System.Drawing.Point pointLocation, int Length, short sLineWidth, CustomizableLogicLine line)
            : base(type, pointLocation, Length, sLineWidth)
        {
            // The layout color is read once here and kept as the default, so later changes to that
            // setting do not recolor existing segments.
            BackColor = CustomizableLogicIni.LAYOUT.LineRGB;

            m_line = line;
            m_defaultBackColor = BackColor;
        }

        public void Create(CustomizableLogicCanvasControl canvas)
        {
            canvas.Controls.Add(this);
        }

        public void LineMove(int nMoveLengthX, int nMoveLengthY)
        {
            // Offsets are relative: LineMove(5, -3) on a segment at (10, 20) puts it at (15, 17).
            Location = new Point(Location.X + nMoveLengthX, Location.Y + nMoveLengthY);
        }

        #region ISelectableControl メンバ

        public Control Instance
        {
            get { return this; }
        }

        public bool Selected
        {
            set
            {
                // UpdateControl only records the flag, so passing the stored m_bRedraw back leaves
                // it as it was.
                m_bSelected = value;
                UpdateControl(m_bRedraw);
            }
            get
            {
                return m_bSelected;
            }
        }
        #endregion

        public bool IsFocused
        {
            get
            {
                // A segment without an owning line never counts as focused.
                if (m_line == null)
                {
                    return false;
                }
                return m_line.IsFocused;
            }
        }

        public CustomizableLogicLine ParentLine
        {
            get { return m_line; }
        }

        public void UpdateControl(bool bRedraw)
        {
            m_bRedraw = bRedraw;
        }

        public bool SendCmdKey(ref System.Windows.Forms.Message msg, System.Windows.Forms.Keys keyData)
        {
            bool processed = false;
            // Without an owning line, the key is reported as not processed.
            if (m_line != null)
            {
                processed = m_line.SendCmdKey(ref msg, keyData);
            }
            return processed;
        }

        public void SendKeyEvent(System.Windows.Forms.KeyEventArgs e)
        {
            if (m_line != null)
            {
                m_line.SendKeyEvent(e);
            }
        }

    }
}
