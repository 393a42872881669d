using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace ALRIRIO
{
    // -------------------------------------------------------------------------------
    // [DotLine]
    // Dotted separator line, drawn in BackColor along the longer side of the control
    // -------------------------------------------------------------------------------
    public class DotLine : Control
    {
        public DotLine()
        {
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
            this.SetStyle(ControlStyles.Selectable, false);
            this.TabStop = false;
        }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            // The background is the parent's colour; BackColor is the colour of the dots
            Color back = (this.Parent != null) ? this.Parent.BackColor : SystemColors.Control;
            using (SolidBrush brush = new SolidBrush(back))
            {
                e.Graphics.FillRectangle(brush, this.ClientRectangle);
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            using (Pen pen = new Pen(this.BackColor))
            {
                pen.DashStyle = DashStyle.Dot;
                if (this.Height >= this.Width)
                {
                    int x = this.Width / 2;
                    e.Graphics.DrawLine(pen, x, 0, x, this.Height);
                }
                else
                {
                    int y = this.Height / 2;
                    e.Graphics.DrawLine(pen, 0, y, this.Width, y);
                }
            }
            base.OnPaint(e);
        }

        protected override void OnResize(System.EventArgs e)
        {
            this.Invalidate();
            base.OnResize(e);
        }
    }
}
