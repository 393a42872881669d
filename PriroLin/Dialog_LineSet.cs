using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using ALRIRIO;

namespace PriroLin
{
    /// <summary>
    /// Asks for the colour, kind and width of one graph line (channel, grid, cursor or trigger line).
    /// Colours come and go as Win32 COLORREF values, as GRAPH_LINEINF keeps them.
    /// </summary>
    public class Dialog_LineSet : Form
    {
        private const short MIN_WIDTH = 1;
        private const short MAX_WIDTH = 5;

        private readonly Button button_Color;
        private readonly ComboBox comboBox_Kind;
        private readonly NumericUpDown numericUpDown_Width;
        private readonly PictureBox pictureBox_Sample;
        private Color lineColor;

        public Dialog_LineSet(uint color, short kind, short width)
        {
            Text = ALRIRIO.Properties.Resources.Str_LineSettings;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(260, 170);

            Label label_Color = new Label() { Text = ALRIRIO.Properties.Resources.Str_Colour, Location = new Point(12, 15), AutoSize = true };
            button_Color = new Button() { Location = new Point(100, 10), Size = new Size(140, 23), Text = "..." };
            button_Color.Click += new EventHandler(button_Color_Click);

            Label label_Kind = new Label() { Text = ALRIRIO.Properties.Resources.Str_LineKind, Location = new Point(12, 45), AutoSize = true };
            comboBox_Kind = new ComboBox() { Location = new Point(100, 42), Size = new Size(140, 21), DropDownStyle = ComboBoxStyle.DropDownList };
            comboBox_Kind.Items.AddRange(ALRIRIO.Properties.Resources.Str_LineKinds.Split(','));

            Label label_Width = new Label() { Text = ALRIRIO.Properties.Resources.Str_Width, Location = new Point(12, 75), AutoSize = true };
            numericUpDown_Width = new NumericUpDown() { Location = new Point(100, 72), Size = new Size(60, 20), Minimum = MIN_WIDTH, Maximum = MAX_WIDTH };

            pictureBox_Sample = new PictureBox() { Location = new Point(12, 102), Size = new Size(228, 22), BackColor = Color.White, BorderStyle = BorderStyle.FixedSingle };
            pictureBox_Sample.Paint += new PaintEventHandler(pictureBox_Sample_Paint);

            Button button_OK = new Button() { Text = "OK", Location = new Point(84, 135), Size = new Size(75, 23), DialogResult = DialogResult.OK };
            Button button_Cancel = new Button() { Text = ALRIRIO.Properties.Resources.Str_Cancel, Location = new Point(165, 135), Size = new Size(75, 23), DialogResult = DialogResult.Cancel };
            AcceptButton = button_OK;
            CancelButton = button_Cancel;

            Controls.AddRange(new Control[] { label_Color, button_Color, label_Kind, comboBox_Kind, label_Width, numericUpDown_Width, pictureBox_Sample, button_OK, button_Cancel });

            lineColor = ColorTranslator.FromWin32((int)color);
            button_Color.BackColor = lineColor;
            comboBox_Kind.SelectedIndex = (kind >= 0 && kind < comboBox_Kind.Items.Count) ? kind : 0;
            numericUpDown_Width.Value = Math.Max(MIN_WIDTH, Math.Min(MAX_WIDTH, width));
            comboBox_Kind.SelectedIndexChanged += delegate { pictureBox_Sample.Invalidate(); };
            numericUpDown_Width.ValueChanged += delegate { pictureBox_Sample.Invalidate(); };
        }

        /// <summary>The line as set: Win32 colour, kind (LoaderDefWaveInfo.GraphLine) and width.</summary>
        public void getLineData(out uint color, out short kind, out short width)
        {
            color = (uint)ColorTranslator.ToWin32(lineColor);
            kind = (short)comboBox_Kind.SelectedIndex;
            width = (short)numericUpDown_Width.Value;
        }

        private void button_Color_Click(object sender, EventArgs e)
        {
            using (ColorDialog cd = new ColorDialog())
            {
                cd.Color = lineColor;
                if (cd.ShowDialog(this) == DialogResult.OK)
                {
                    lineColor = cd.Color;
                    button_Color.BackColor = lineColor;
                    pictureBox_Sample.Invalidate();
                }
            }
        }

        private void pictureBox_Sample_Paint(object sender, PaintEventArgs e)
        {
            using (Pen pen = new Pen(lineColor, (float)numericUpDown_Width.Value))
            {
                switch ((LoaderDefWaveInfo.GraphLine)comboBox_Kind.SelectedIndex)
                {
                    case LoaderDefWaveInfo.GraphLine.Dash: pen.DashStyle = DashStyle.Dash; break;
                    case LoaderDefWaveInfo.GraphLine.Dot: pen.DashStyle = DashStyle.Dot; break;
                    case LoaderDefWaveInfo.GraphLine.DashDot: pen.DashStyle = DashStyle.DashDot; break;
                    case LoaderDefWaveInfo.GraphLine.DashDotDot: pen.DashStyle = DashStyle.DashDotDot; break;
                    default: pen.DashStyle = DashStyle.Solid; break;
                }
                int y = pictureBox_Sample.ClientSize.Height / 2;
                e.Graphics.DrawLine(pen, 5, y, pictureBox_Sample.ClientSize.Width - 5, y);
            }
        }
    }
}
