/*
 * Property dialog of one INPUT terminal: the terminal number and its function code, like the
 * OUTPUT dialog but without the output selection. OK writes the numbers back to the symbol.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ALRIRIO
{
    /// <summary>
    /// Dialog class for customize edit INPUT settings.
    /// </summary>
    public class CustomizableLogicInputPropertyDialog : CustomizableLogicInOutPropertyDialog
    {
        private CustomizableLogicInOutPropertyControl inoutPropertyControl;
        private Button button_OK;
        private Button button_Cancel;

        public CustomizableLogicInputPropertyDialog(
            CustomizableLogicInOutControl control,
            CustomizableLogicInOutSetting.FileTypes eFileType,
            int nFbInOutCount)
            : base(control)
        {
            InitializeComponent();

            inoutPropertyControl.KisyuInfo = m_control.InverterInfo.Kisyu;
            inoutPropertyControl.FileType = eFileType;
            inoutPropertyControl.FbInOutCount = nFbInOutCount;
            inoutPropertyControl.InOutNo = m_control.InOutNo;
            inoutPropertyControl.FbInOutNo = m_control.FbInOutNo;
            inoutPropertyControl.FunctionCode = m_control.FunctionCode;
        }

        protected override void UpdateUIMask()
        {
            inoutPropertyControl.ReadOnly = ReadOnly;
            button_OK.Enabled = !ReadOnly;
        }

        protected override void OnShown(EventArgs e)
        {
            inoutPropertyControl.DiableFbInOutNoList.AddRange(GetUsedFbInOutNoList());
            inoutPropertyControl.Initialize();
            inoutPropertyControl.UpdateFunctionCode();
            inoutPropertyControl.Focus();
            base.OnShown(e);
        }

        private void button_OK_Click(object sender, EventArgs e)
        {
            if (!inoutPropertyControl.UpdateData())
            {
                return;
            }
            m_control.InOutNo = inoutPropertyControl.InOutNo;
            m_control.FbInOutNo = inoutPropertyControl.FbInOutNo;
            DialogResult = DialogResult.OK;
            Close();
        }

        private void InitializeComponent()
        {
            inoutPropertyControl = new CustomizableLogicInOutPropertyControl();
            button_OK = new Button();
            button_Cancel = new Button();
            SuspendLayout();

            inoutPropertyControl.Location = new Point(12, 12);
            inoutPropertyControl.Name = "inoutPropertyControl";
            button_OK.Location = new Point(inoutPropertyControl.Right - 156, inoutPropertyControl.Bottom + 12);
            button_OK.Size = new Size(75, 23);
            button_OK.Text = "OK";
            button_OK.Click += new EventHandler(button_OK_Click);
            button_Cancel.Location = new Point(inoutPropertyControl.Right - 75, inoutPropertyControl.Bottom + 12);
            button_Cancel.Size = new Size(75, 23);
            button_Cancel.Text = Properties.Resources.Str_Cancel;
            button_Cancel.DialogResult = DialogResult.Cancel;

            AcceptButton = button_OK;
            CancelButton = button_Cancel;
            ClientSize = new Size(inoutPropertyControl.Right + 12, button_OK.Bottom + 12);
            Controls.AddRange(new Control[] { inoutPropertyControl, button_OK, button_Cancel });
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = Properties.Resources.Str_InputProperty;
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
