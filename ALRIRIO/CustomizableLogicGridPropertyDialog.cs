/*
 * Dialog that turns the editor's grid lines on or off and picks their spacing. The constructor
 * takes the current values, OnLoad fills the combo box and applies them, and OK pushes the choice
 * to CustomizableLogicForm.SetGridLine. Cancel leaves the form unchanged.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace ALRIRIO
{
    public class CustomizableLogicGridPropertyDialog : Form
    {
        private CustomizableLogicForm m_Form;
        private bool m_bVisible;
        /// <summary>
        /// The only constructor always overwrites this initial value with nInterval.
        /// </summary>
        private int m_nInterval = CustomizableLogicIni.LAYOUT.GridLength;

        public CustomizableLogicGridPropertyDialog(CustomizableLogicForm form, bool bVisible, int nInterval)
        {
            InitializeComponent();
            m_Form = form;
            m_bVisible = bVisible;
            m_nInterval = nInterval;
        }

        private void UpdateUIMask()
        {
            // The interval choice is editable only while grid lines are turned on.
            comboBox_GridLineInterval.Enabled = checkBox_GridLine.Checked;
        }

        private void button_OK_Click(object sender, EventArgs e)
        {
            // Applies the choice to the editor immediately, before the dialog closes.
            m_Form.SetGridLine(checkBox_GridLine.Checked, comboBox_GridLineInterval.SelectedInterval);
            Close();
        }

        protected override void OnLoad(EventArgs e)
        {
            comboBox_GridLineInterval.SetItem(4);

            // The designer starts the box checked, so CheckedChanged, and with it UpdateUIMask,
            // fires here only when m_bVisible is false.
            checkBox_GridLine.Checked = m_bVisible;
            comboBox_GridLineInterval.SelectedValue = m_nInterval;

            base.OnLoad(e);
        }

        private void checkBox_GridLine_CheckedChanged(object sender, EventArgs e)
        {
            UpdateUIMask();
        }

        #region デザイナ

        private IContainer components;
        private Button button_Cancel;
        private Button button_OK;
        private CheckBox checkBox_GridLine;
        private CustomizableLogicGridLineIntervalComboBox comboBox_GridLineInterval;
        private Label label_INV;
        private GroupBox groupBox1;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(CustomizableLogicGridPropertyDialog));
            button_Cancel = new Button();
            button_OK = new Button();
            checkBox_GridLine = new CheckBox();
            label_INV = new Label();
            groupBox1 = new GroupBox();
            comboBox_GridLineInterval = new CustomizableLogicGridLineIntervalComboBox();
            groupBox1.SuspendLayout();
            SuspendLayout();
            //
            // button_Cancel
            //
            resources.ApplyResources(button_Cancel, "button_Cancel");
            button_Cancel.DialogResult = DialogResult.Cancel;
            button_Cancel.Name = "button_Cancel";
            button_Cancel.UseVisualStyleBackColor = true;
            //
            // button_OK
            //
            resources.ApplyResources(button_OK, "button_OK");
            button_OK.Name = "button_OK";
            button_OK.UseVisualStyleBackColor = true;
            button_OK.Click += button_OK_Click;
            //
            // checkBox_GridLine
            //
            resources.ApplyResources(checkBox_GridLine, "checkBox_GridLine");
            checkBox_GridLine.Checked = true;
            checkBox_GridLine.CheckState = CheckState.Checked;
            checkBox_GridLine.Name = "checkBox_GridLine";
            checkBox_GridLine.UseVisualStyleBackColor = true;
            checkBox_GridLine.CheckedChanged += checkBox_GridLine_CheckedChanged;
            //
            // label_INV
            //
            resources.ApplyResources(label_INV, "label_INV");
            label_INV.Name = "label_INV";
            //
            // groupBox1
            //
            groupBox1.Controls.Add(checkBox_GridLine);
            groupBox1.Controls.Add(label_INV);
            groupBox1.Controls.Add(comboBox_GridLineInterval);
            resources.ApplyResources(groupBox1, "groupBox1");
            groupBox1.Name = "groupBox1";
            groupBox1.TabStop = false;
            //
            // comboBox_GridLineInterval
            //
            resources.ApplyResources(comboBox_GridLineInterval, "comboBox_GridLineInterval");
            comboBox_GridLineInterval.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBox_GridLineInterval.FormattingEnabled = true;
            comboBox_GridLineInterval.Name = "comboBox_GridLineInterval";
            //
            // CustomizableLogicGridPropertyDialog
            //
            AcceptButton = button_OK;
            resources.ApplyResources(this, "$this");
            AutoScaleMode = AutoScaleMode.Font;
            CancelButton = button_Cancel;
            Controls.Add(groupBox1);
            Controls.Add(button_Cancel);
            Controls.Add(button_OK);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "CustomizableLogicGridPropertyDialog";
            ShowIcon = false;
            ShowInTaskbar = false;
            groupBox1.ResumeLayout(false);
            groupBox1.PerformLayout();
            ResumeLayout(false);
        }

        #endregion
    } // class CustomizableLogicGridPropertyDialog
} // namespace
