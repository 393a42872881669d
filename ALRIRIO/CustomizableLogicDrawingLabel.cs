/*
 * Label used to draw a symbol's texts into the symbol's bitmap: DrawToBitmap(bitmap, text) paints
 * the back colour and the text with the label's font, colour and alignment at its Location and Size.
 */
using System.Drawing;
using System.Windows.Forms;

namespace ALRIRIO
{
    /// <summary>
    /// Label for drawing text on a symbol image
    /// </summary>
    public class CustomizableLogicDrawingLabel : Label
    {
        public CustomizableLogicDrawingLabel(Color backColor)
        {
            BackColor = backColor;
            AutoSize = false;
        }

        /// <summary>
        /// Draws the text on a bitmap
        /// </summary>
        public void DrawToBitmap(Bitmap bitmap, string strText)
        {
            Text = strText;
            Rectangle rect = new Rectangle(Location, Size);
            using (Graphics g = Graphics.FromImage(bitmap))
            using (SolidBrush brush = new SolidBrush(BackColor))
            {
                g.FillRectangle(brush, rect);
                TextRenderer.DrawText(g, strText, Font, rect, ForeColor, ToTextFormat(TextAlign) | TextFormatFlags.WordBreak
                    | (AutoEllipsis ? TextFormatFlags.EndEllipsis : TextFormatFlags.Default));
            }
        }

        private static TextFormatFlags ToTextFormat(ContentAlignment eAlign)
        {
            TextFormatFlags flags = TextFormatFlags.Default;
            switch (eAlign)
            {
                case ContentAlignment.TopCenter: case ContentAlignment.MiddleCenter: case ContentAlignment.BottomCenter:
                    flags |= TextFormatFlags.HorizontalCenter; break;
                case ContentAlignment.TopRight: case ContentAlignment.MiddleRight: case ContentAlignment.BottomRight:
                    flags |= TextFormatFlags.Right; break;
            }
            switch (eAlign)
            {
                case ContentAlignment.MiddleLeft: case ContentAlignment.MiddleCenter: case ContentAlignment.MiddleRight:
                    flags |= TextFormatFlags.VerticalCenter; break;
                case ContentAlignment.BottomLeft: case ContentAlignment.BottomCenter: case ContentAlignment.BottomRight:
                    flags |= TextFormatFlags.Bottom; break;
            }
            return flags;
        }
    }

    /// <summary>
    /// Label for drawing monitor values
    /// </summary>
    public class CustomizableLogicMonitorValueLabel : CustomizableLogicDrawingLabel
    {
        public CustomizableLogicMonitorValueLabel(Color backColor, ContentAlignment eAlign)
            : base(backColor)
        {
            TextAlign = eAlign;
            ForeColor = CustomizableLogicIni.MONITOR.MonitorValueRGB;
        }
    }
}
