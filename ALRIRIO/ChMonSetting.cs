using System;
using System.Drawing;
using System.Windows.Forms;

namespace ALRIRIO
{
    /// <summary>
    /// One row of the monitor tab of the trace window: channel, wave name, unit, a sample of the
    /// channel's line, and the values at cursor A, cursor B and their difference.
    /// </summary>
    public class ChMonSetting : UserControl
    {
        public Label CHName;
        public Label LineName;
        public Label UnitName;
        public PictureBox CHPict;
        public TextBox GraphDataA;
        public TextBox GraphDataB;
        public TextBox GraphDataAB;

        public ChMonSetting()
        {
            CHName = NewLabel(new Point(3, 4), 50);
            CHPict = new PictureBox();
            CHPict.Location = new Point(55, 2);
            CHPict.Size = new Size(40, 17);
            CHPict.BackColor = Color.White;
            LineName = NewLabel(new Point(3, 24), 120);
            UnitName = NewLabel(new Point(125, 24), 50);
            GraphDataA = NewValueBox(new Point(3, 44));
            GraphDataB = NewValueBox(new Point(63, 44));
            GraphDataAB = NewValueBox(new Point(123, 44));
            Controls.AddRange(new Control[] { CHName, CHPict, LineName, UnitName, GraphDataA, GraphDataB, GraphDataAB });
            Size = new Size(185, 68);
        }

        private static Label NewLabel(Point location, int width)
        {
            Label label = new Label();
            label.Location = location;
            label.Size = new Size(width, 17);
            label.AutoEllipsis = true;
            return label;
        }

        private static TextBox NewValueBox(Point location)
        {
            TextBox box = new TextBox();
            box.Location = location;
            box.Size = new Size(57, 20);
            box.ReadOnly = true;
            box.TextAlign = HorizontalAlignment.Right;
            return box;
        }
    }
}
