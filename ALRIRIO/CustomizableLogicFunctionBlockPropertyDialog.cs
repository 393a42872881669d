/*
 * Property dialog of a function block: name, number of inputs and outputs, explanation. Opened on a
 * function block (toolbox item, symbol or tree node) it shows and, unless read-only, edits that
 * block; opened on the master-FB root it collects the data of a new master function block, which
 * CreateFunctionBlockInfo returns. The name must be non-empty, free of the characters a file name
 * cannot hold and, where the block belongs to a project tree, unused by the project's other blocks.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using CommonParts;

namespace ALRIRIO
{
    /// <summary>
    /// Function block property dialog
    /// </summary>
    public class CustomizableLogicFunctionBlockPropertyDialog : CustomizableLogicPropertyDialog
    {
        private ICustomizableLogicFunctionBlock m_functionBlock = null;
        private CustomizableLogicTreeView m_treeView = null;
        private Label label_Name;
        private TextBox textBox_Name;
        private Label label_InCount;
        private NumericUpDown numericUpDown_InCount;
        private Label label_OutCount;
        private NumericUpDown numericUpDown_OutCount;
        private Label label_Explanation;
        private TextBox textBox_Explanation;
        private Button button_OK;
        private Button button_Cancel;

        /// <summary>
        /// Properties of an existing function block
        /// </summary>
        public CustomizableLogicFunctionBlockPropertyDialog(ICustomizableLogicFunctionBlock functionBlock)
        {
            InitializeComponent();
            m_functionBlock = functionBlock;
            CustomizableLogicTreeNode tvnNode = functionBlock as CustomizableLogicTreeNode;
            m_treeView = (tvnNode != null) ? tvnNode.CustomizableLogicTreeView : null;
            textBox_Name.Text = functionBlock.FunctionBlockName;
            numericUpDown_InCount.Value = Clamp(functionBlock.FunctionBlockInCount, numericUpDown_InCount);
            numericUpDown_OutCount.Value = Clamp(functionBlock.FunctionBlockOutCount, numericUpDown_OutCount);
            textBox_Explanation.Text = functionBlock.FunctionBlockExplanation;
        }

        /// <summary>
        /// New master function block
        /// </summary>
        public CustomizableLogicFunctionBlockPropertyDialog(CustomizableLogicMasterFbRootNode tvnMasterFbRoot)
        {
            InitializeComponent();
            m_treeView = tvnMasterFbRoot.CustomizableLogicTreeView;
            textBox_Name.Text = tvnMasterFbRoot.DefaultChildName;
            numericUpDown_InCount.Value = Clamp(1, numericUpDown_InCount);
            numericUpDown_OutCount.Value = Clamp(1, numericUpDown_OutCount);
        }

        /// <summary>
        /// Makes function block info from the input
        /// </summary>
        public CustomizableLogicFunctionBlockInfo CreateFunctionBlockInfo()
        {
            CustomizableLogicFunctionBlockInfo fbInfo = new CustomizableLogicFunctionBlockInfo(true);
            fbInfo.Name = textBox_Name.Text;
            fbInfo.InCount = (int)numericUpDown_InCount.Value;
            fbInfo.OutCount = (int)numericUpDown_OutCount.Value;
            fbInfo.Explanation = textBox_Explanation.Text;
            fbInfo.ResetOriginalFunctionBlockName();
            return fbInfo;
        }

        protected override void UpdateUIMask()
        {
            base.UpdateUIMask();
            textBox_Name.ReadOnly = ReadOnly;
            numericUpDown_InCount.Enabled = !ReadOnly;
            numericUpDown_OutCount.Enabled = !ReadOnly;
            textBox_Explanation.ReadOnly = ReadOnly;
            button_OK.Enabled = !ReadOnly && !string.IsNullOrEmpty(textBox_Name.Text);
        }

        private bool CheckInputData()
        {
            if (!CheckTextBoxInnerLength(textBox_Name) || !CheckTextBoxInnerLength(textBox_Explanation))
            {
                return false;
            }
            if (textBox_Name.Text.IndexOfAny(CustomizableLogicDef.FUNCTION_BLOCK_NAME_INVALID_CHARS) >= 0)
            {
                Common.dispWarning(CustomizableLogicResources.FunctionBlock_Name_InvalidChar);
                ControlFunc.SetFocus(textBox_Name);
                return false;
            }
            if (m_treeView != null &&
                !m_treeView.IsUsableFunctionBlockName(textBox_Name.Text, m_functionBlock as CustomizableLogicFunctionBlockNode, true, true))
            {
                Common.dispWarning(CustomizableLogicResources.FunctionBlock_Name_Exists);
                ControlFunc.SetFocus(textBox_Name);
                return false;
            }
            return true;
        }

        private void button_OK_Click(object sender, EventArgs e)
        {
            if (!CheckInputData())
            {
                return;
            }
            if (m_functionBlock != null)
            {
                m_functionBlock.OnBeforePropertyChanged();
                m_functionBlock.FunctionBlockName = textBox_Name.Text;
                m_functionBlock.FunctionBlockInCount = (int)numericUpDown_InCount.Value;
                m_functionBlock.FunctionBlockOutCount = (int)numericUpDown_OutCount.Value;
                m_functionBlock.FunctionBlockExplanation = textBox_Explanation.Text;
                m_functionBlock.OnAfterPropertyChanged();
            }
            DialogResult = DialogResult.OK;
            Close();
        }

        private void textBox_Name_TextChanged(object sender, EventArgs e)
        {
            UpdateUIMask();
        }

        private static decimal Clamp(int nValue, NumericUpDown numericUpDown)
        {
            return Math.Max(numericUpDown.Minimum, Math.Min(numericUpDown.Maximum, nValue));
        }

        private void InitializeComponent()
        {
            label_Name = new Label();
            textBox_Name = new TextBox();
            label_InCount = new Label();
            numericUpDown_InCount = new NumericUpDown();
            label_OutCount = new Label();
            numericUpDown_OutCount = new NumericUpDown();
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
            textBox_Name.MaxLength = CustomizableLogicIni.CSTMINF.MaxFBName;
            textBox_Name.TextChanged += new EventHandler(textBox_Name_TextChanged);
            label_InCount.AutoSize = true;
            label_InCount.Location = new Point(12, 45);
            label_InCount.Text = Properties.Resources.Str_Inputs;
            numericUpDown_InCount.Location = new Point(100, 42);
            numericUpDown_InCount.Size = new Size(60, 19);
            numericUpDown_InCount.Minimum = 0;
            numericUpDown_InCount.Maximum = CustomizableLogicIni.CSTMINF.MaxInputNumFB;
            label_OutCount.AutoSize = true;
            label_OutCount.Location = new Point(190, 45);
            label_OutCount.Text = Properties.Resources.Str_Outputs;
            numericUpDown_OutCount.Location = new Point(260, 42);
            numericUpDown_OutCount.Size = new Size(60, 19);
            numericUpDown_OutCount.Minimum = 0;
            numericUpDown_OutCount.Maximum = CustomizableLogicIni.CSTMINF.MaxOutputNumFB;
            label_Explanation.AutoSize = true;
            label_Explanation.Location = new Point(12, 75);
            label_Explanation.Text = Properties.Resources.Str_Explanation;
            textBox_Explanation.Location = new Point(100, 72);
            textBox_Explanation.Size = new Size(260, 80);
            textBox_Explanation.Multiline = true;
            textBox_Explanation.AcceptsReturn = true;
            textBox_Explanation.MaxLength = CustomizableLogicIni.CSTMINF.MaxExplanation;
            button_OK.Location = new Point(204, 165);
            button_OK.Size = new Size(75, 23);
            button_OK.Text = "OK";
            button_OK.Click += new EventHandler(button_OK_Click);
            button_Cancel.Location = new Point(285, 165);
            button_Cancel.Size = new Size(75, 23);
            button_Cancel.Text = Properties.Resources.Str_Cancel;
            button_Cancel.DialogResult = DialogResult.Cancel;

            AcceptButton = button_OK;
            CancelButton = button_Cancel;
            ClientSize = new Size(374, 200);
            Controls.AddRange(new Control[] { label_Name, textBox_Name, label_InCount, numericUpDown_InCount, label_OutCount, numericUpDown_OutCount,
                label_Explanation, textBox_Explanation, button_OK, button_Cancel });
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = Properties.Resources.Str_FunctionBlockProperty;
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
