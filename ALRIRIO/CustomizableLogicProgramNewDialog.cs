/*
 * Dialog for a new program of the main node: name (the main node's default child name to start
 * with) and explanation. OK checks the lengths and that no other program has the name.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using CommonParts;

namespace ALRIRIO
{
    /// <summary>
    /// New program dialog
    /// </summary>
    public class CustomizableLogicProgramNewDialog : CustomizableLogicPropertyDialog
    {
        private CustomizableLogicProgramMainNode m_tvnProgramMain;
        private Label label_Name;
        private TextBox textBox_Name;
        private Label label_Explanation;
        private TextBox textBox_Explanation;
        private Button button_OK;
        private Button button_Cancel;

        public CustomizableLogicProgramNewDialog(CustomizableLogicProgramMainNode tvnProgramMain)
        {
            InitializeComponent();
            m_tvnProgramMain = tvnProgramMain;
            textBox_Name.MaxLength = CustomizableLogicIni.CSTMINF.MaxPGName;
            textBox_Explanation.MaxLength = CustomizableLogicIni.CSTMINF.MaxExplanation;
            textBox_Name.Text = tvnProgramMain.DefaultChildName;
        }

        /// <summary>Program name</summary>
        public string ProgramName
        {
            get { return textBox_Name.Text; }
        }

        /// <summary>Description</summary>
        public string Explanation
        {
            get { return textBox_Explanation.Text; }
        }

        protected override void UpdateUIMask()
        {
            base.UpdateUIMask();
            button_OK.Enabled = !ReadOnly && !string.IsNullOrEmpty(textBox_Name.Text);
        }

        private void button_OK_Click(object sender, EventArgs e)
        {
            if (!CheckTextBoxInnerLength(textBox_Name) || !CheckTextBoxInnerLength(textBox_Explanation))
            {
                return;
            }
            if (m_tvnProgramMain.FindChildNode(textBox_Name.Text, null) != null)
            {
                Common.dispWarning(CustomizableLogicResources.Program_Name_Exists);
                ControlFunc.SetFocus(textBox_Name);
                return;
            }
            DialogResult = DialogResult.OK;
            Close();
        }

        private void textBox_Name_TextChanged(object sender, EventArgs e)
        {
            UpdateUIMask();
        }

        private void InitializeComponent()
        {
            label_Name = new Label();
            textBox_Name = new TextBox();
            label_Explanation = new Label();
            textBox_Explanation = new TextBox();
            button_OK = new Button();
            button_Cancel = new Button();
            SuspendLayout();

            label_Name.AutoSize = true;
            label_Name.Location = new Point(12, 15);
            label_Name.Text = Properties.Resources.Str_Name;
            textBox_Name.Location = new Point(100, 12);
            textBox_Name.Size = new Size(260, 19);
            textBox_Name.TextChanged += new EventHandler(textBox_Name_TextChanged);
            label_Explanation.AutoSize = true;
            label_Explanation.Location = new Point(12, 45);
            label_Explanation.Text = Properties.Resources.Str_Explanation;
            textBox_Explanation.Location = new Point(100, 42);
            textBox_Explanation.Size = new Size(260, 80);
            textBox_Explanation.Multiline = true;
            textBox_Explanation.AcceptsReturn = true;
            button_OK.Location = new Point(204, 135);
            button_OK.Size = new Size(75, 23);
            button_OK.Text = "OK";
            button_OK.Click += new EventHandler(button_OK_Click);
            button_Cancel.Location = new Point(285, 135);
            button_Cancel.Size = new Size(75, 23);
            button_Cancel.Text = Properties.Resources.Str_Cancel;
            button_Cancel.DialogResult = DialogResult.Cancel;

            AcceptButton = button_OK;
            CancelButton = button_Cancel;
            ClientSize = new Size(374, 170);
            Controls.AddRange(new Control[] { label_Name, textBox_Name, label_Explanation, textBox_Explanation, button_OK, button_Cancel });
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = Properties.Resources.Str_NewProgram;
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
