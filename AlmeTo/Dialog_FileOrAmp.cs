using System;
using System.Drawing;
using System.Windows.Forms;

namespace AlmeTo
{
    /// <summary>
    /// Dialog choosing whether to open the function code window as new, from a file or read from the device
    /// </summary>
    public class Dialog_FileOrAmp : Form
    {
        /// <summary>
        /// Read source (inverter / touch panel)
        /// </summary>
        public enum AmpOrTouch
        {
            Amp,
            Touch
        }

        private ComboBox comboBox_INV_Target;
        private sbyte buttonState;

        /// <summary>
        /// Button pressed (0: new 1: file 2: read from device -1: just closed)
        /// </summary>
        public sbyte ButtonState
        {
            get { return this.buttonState; }
        }

        /// <summary>
        /// Index of the selected inverter
        /// </summary>
        public int ComboBox_INV_Target_index
        {
            get { return this.comboBox_INV_Target.SelectedIndex; }
        }

        public Dialog_FileOrAmp(AmpOrTouch target)
        {
            PictureBox icon = new PictureBox();
            icon.Image = SystemIcons.Question.ToBitmap();
            icon.Location = new Point(12, 12);
            icon.Size = new Size(32, 32);
            Label label = new Label();
            label.Text = ALRIRIO.Properties.Resources.Str_OpenFuncCode;
            label.Location = new Point(56, 14);
            label.AutoSize = true;
            Label labelTarget = new Label();
            labelTarget.Text = ALRIRIO.Properties.Resources.Str_Target;
            labelTarget.Location = new Point(56, 44);
            labelTarget.AutoSize = true;
            comboBox_INV_Target = new ComboBox();
            comboBox_INV_Target.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBox_INV_Target.Location = new Point(110, 40);
            comboBox_INV_Target.Size = new Size(200, 24);
            string readText = target == AmpOrTouch.Touch ? ALRIRIO.Properties.Resources.Str_ReadTouchPanel : ALRIRIO.Properties.Resources.Str_ReadDrive;
            string[] texts = { ALRIRIO.Properties.Resources.Str_New, ALRIRIO.Properties.Resources.Str_File, readText };
            for (int i = 0; i < texts.Length; i++)
            {
                Button button = new Button();
                button.Text = texts[i];
                button.Location = new Point(20 + i * 100, 80);
                button.Size = new Size(94, 26);
                sbyte state = (sbyte)i;
                button.Click += delegate { this.buttonState = state; this.Close(); };
                this.Controls.Add(button);
            }
            this.Controls.AddRange(new Control[] { icon, label, labelTarget, comboBox_INV_Target });
            this.buttonState = -1;
            this.Text = ALRIRIO.Properties.Resources.Str_FunctionCode;
            this.ClientSize = new Size(330, 120);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
        }

        /// <summary>
        /// Adds the list of target inverters
        /// </summary>
        public void SetTargetInverterList(string[] list)
        {
            this.comboBox_INV_Target.Items.AddRange(list);
        }

        /// <summary>
        /// Selects the inverter number (does nothing if the list is empty)
        /// </summary>
        public void SetInvNum(int num)
        {
            if (this.comboBox_INV_Target.Items.Count != 0)
            {
                this.comboBox_INV_Target.SelectedIndex = num;
            }
        }
    }
}
