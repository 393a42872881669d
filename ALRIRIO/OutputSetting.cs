/*
 * Lets the user set the operation code and the function code of one output, either by picking from
 * two context menus built from SettingXMLLoader lists or by typing a number and pressing the
 * matching SET button. Each pick or SET looks the code up through SettingXMLLoader, shows the
 * returned name, and stores the code, short name and lookup result in fields that the OK check
 * reads later. OutputSettingValue has to be set before the form is shown, because the Shown
 * handler looks up the codes it stores to fill the text boxes. On OK, edits typed but not yet
 * applied are confirmed, both lookup results are validated, and a D or A tag is added to the
 * operation short name before the dialog closes with OK.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace ALRIRIO
{
    public partial class OutputSetting : Form
    {
        SettingXMLLoader SettingXML;
        /// <summary>
        /// Function groups become the submenus of contextMenuStrip_U81, and operations become the
        /// flat items of contextMenuStrip_U71, both filled once in the constructor.
        /// </summary>
        List<SettingXMLLoader.OutputFunctionGroup> m_FunctionList;
        List<SettingXMLLoader.OutputOperation> m_OperationList;

        /// <summary>
        /// Each code uses -1 to mean no code: Clear writes it, and Shown skips the lookup for it. A
        /// failed SET also writes -1.
        /// </summary>
        int m_U71Code;
        int m_U81Code;
        string m_U71Function = "";
        string m_U81Function = "";

        /// <summary>
        /// Set by the function lookup. inputCheck rejects only INVALID, so BLANK after Clear still
        /// passes.
        /// </summary>
        SettingXMLLoader.SettingType m_U81SettingType;
        /// <summary>
        /// Set by the operation lookup. A result of 1 is the only value inputCheck accepts, and
        /// Clear and Shown write 1 directly when there is no operation code.
        /// </summary>
        int m_U71SettingType = 1;

        /// <summary>
        /// Raised by typing in the matching number box. Cleared by a menu pick or a SET press, so
        /// it marks text that was edited but not applied.
        /// </summary>
        bool m_bU71CodeChange = false;
        bool m_bU81CodeChange = false;

        public int U71Code
        {
            get { return m_U71Code; }
            set { m_U71Code = value; }
        }
        public int U81Code
        {
            get { return m_U81Code; }
            set { m_U81Code = value; }
        }
        public string U71Function
        {
            get { return m_U71Function; }
            set { m_U71Function = value; }
        }
        public string U81Function
        {
            get { return m_U81Function; }
            set { m_U81Function = value; }
        }
        public string Label_U71
        {
            set { this.label_U71.Text = value; }
        }
        public string Label_U81
        {
            set { this.label_U81.Text = value; }
        }
        /// <summary>
        /// Exposes the function's lookup result, which decides whether OK added the D or A tag.
        /// </summary>
        public SettingXMLLoader.SettingType FunctionType
        {
            get { return m_U81SettingType; }
        }

        /// <summary>
        /// Copies the codes and labels, then builds the label captions from OutputNo. For example,
        /// OutputNo 3 gives 70+3 with D2, so "(U73)", and 80+3 gives "(U83)".
        /// </summary>
        public CustomizedLogicOutput OutputSettingValue
        {
            set
            {
                this.U71Code = value.U71Code;
                this.U81Code = value.U81Code;
                this.U71Function = value.Label_U71;
                this.U81Function = value.Label_U81;
                this.label_U71.Text = "(U" + (70 + value.OutputNo).ToString("D2") + ")";
                this.label_U81.Text = "(U" + (80 + value.OutputNo).ToString("D2") + ")";
            }
        }

        public OutputSetting(SettingXMLLoader xmlLoader)
        {
            InitializeComponent();
            this.FormBorderStyle = FormBorderStyle.FixedSingle;

            SettingXML = xmlLoader;
            m_FunctionList = SettingXML.getOutputFunctionGroup();
            m_OperationList = SettingXML.getOutputOperationList();

            // The designer's label text becomes the default function text until a lookup supplies
            // a short name.
            m_U71Function = label_U71.Text;
            m_U81Function = label_U81.Text;

            contextFunction();
            contextOperation();
        }

        /// <summary>
        /// The disable operation comes first. Every item's Tag holds its number as the code string
        /// that menuOperation_Click looks up.
        /// </summary>
        private void contextOperation()
        {
            SettingXMLLoader.OutputOperation self = SettingXML.getOutputOperationDisable();
            ToolStripMenuItem menuItem = new ToolStripMenuItem(string.Format("{0}：{1}", self.No, self.Name));
            menuItem.Tag = self.No;
            menuItem.Click += new EventHandler(menuOperation_Click);
            this.contextMenuStrip_U71.Items.Add(menuItem);

            for (int i = 0; i < m_OperationList.Count; i++)
            {
                menuItem = new ToolStripMenuItem(string.Format("{0}：{1}", m_OperationList[i].No, m_OperationList[i].Name));
                menuItem.Tag = m_OperationList[i].No;
                menuItem.Click += new EventHandler(menuOperation_Click);
                this.contextMenuStrip_U71.Items.Add(menuItem);
            }
        }

        /// <summary>
        /// The "none" function is added at the top level. Each group becomes a submenu with no Tag
        /// and no Click handler, so only the leaf items can select a code.
        /// </summary>
        private void contextFunction()
        {
            SettingXMLLoader.OutputFunction self = SettingXML.getOutputFunctionNone();
            ToolStripMenuItem menuItem = new ToolStripMenuItem(string.Format("{0}：{1}", self.No, self.Name));
            menuItem.Tag = self.No;
            menuItem.Click += new EventHandler(menuFunction_Click);
            this.contextMenuStrip_U81.Items.Add(menuItem);

            for (int i = 0; i < m_FunctionList.Count; i++)
            {
                SettingXMLLoader.OutputFunctionGroup group = m_FunctionList[i];
                ToolStripMenuItem groupStrip = new ToolStripMenuItem(group.FunctionName);
                for (int j = 0; j < group.FunctionList.Count; j++)
                {
                    SettingXMLLoader.OutputFunction item = group.FunctionList[j];
                    // A function with an inverse number gets a nested pair. The open child carries
                    // item.No and the close child carries InverseNo. The parent entry has no Click
                    // handler.
                    if (item.InverseNo != "")
                    {
                        ToolStripMenuItem subStrip = new ToolStripMenuItem(string.Format("{0}({1})：{2}", item.No, item.InverseNo, item.Name));
                        subStrip.Tag = item.No;
                        ToolStripMenuItem closeOpenStrip;
                        closeOpenStrip = new ToolStripMenuItem(string.Format("{0}：{1}", item.No, ALRIRIO.Properties.Resources.Custom_Open));
                        closeOpenStrip.Tag = item.No;
                        closeOpenStrip.Click += new EventHandler(menuFunction_Click);
                        subStrip.DropDownItems.Add(closeOpenStrip);
                        closeOpenStrip = new ToolStripMenuItem(string.Format("{0}：{1}", item.InverseNo, ALRIRIO.Properties.Resources.Custom_Close));
                        closeOpenStrip.Tag = item.InverseNo;
                        closeOpenStrip.Click += new EventHandler(menuFunction_Click);
                        subStrip.DropDownItems.Add(closeOpenStrip);
                        groupStrip.DropDownItems.Add(subStrip);
                    }
                    else
                    {
                        ToolStripMenuItem subStrip = new ToolStripMenuItem(string.Format("{0}：{1}", item.No, item.Name));
                        subStrip.Tag = item.No;
                        subStrip.Click += new EventHandler(menuFunction_Click);
                        groupStrip.DropDownItems.Add(subStrip);
                    }
                }
                this.contextMenuStrip_U81.Items.Add(groupStrip);
            }
        }

        /// <summary>
        /// Asks first, then validates, so a refusal skips the validity messages. If both boxes were
        /// edited, the outputs are joined as "(U73),(U83)" in the confirmation text.
        /// </summary>
        private bool inputCheck()
        {
            string message = "";
            string change = "";
            string mergeText = "";
            if (m_bU71CodeChange)
            {
                mergeText += label_U71.Text;
            }
            if (m_bU81CodeChange)
            {
                if (mergeText != "")
                {
                    mergeText += ",";
                }
                mergeText += label_U81.Text;
            }

            if (mergeText != "")
            {
                change = string.Format(ALRIRIO.Properties.Resources.Custom_CodeChange, mergeText);
                if (MessageBox.Show(
                    change,
                    ALRIRIO.Properties.Resources.Custom_CodeChangeCaption,
                    MessageBoxButtons.YesNo,
                    MessageBoxIcon.Warning) == DialogResult.No)
                {
                    return false;
                }
            }

            // The operation result must be exactly 1. The function result may be anything but
            // INVALID. On failure, focus moves to the number box that needs correcting.
            if (m_U71SettingType != 1)
            {
                message = string.Format(ALRIRIO.Properties.Resources.Custom_InvalidSetting, label_U71.Text);
                MessageBox.Show(message, ALRIRIO.Properties.Resources.Custom_SettingError, MessageBoxButtons.OK, MessageBoxIcon.Error);
                textBox_NoU71.Focus();
                return false;
            }
            if (m_U81SettingType == SettingXMLLoader.SettingType.INVALID)
            {
                message = string.Format(ALRIRIO.Properties.Resources.Custom_InvalidSetting, label_U81.Text);
                MessageBox.Show(message, ALRIRIO.Properties.Resources.Custom_SettingError, MessageBoxButtons.OK, MessageBoxIcon.Error);
                textBox_NoU81.Focus();
                return false;
            }
            return true;
        }

        /// <summary>
        /// The tag goes on the operation short name but depends on the function's type. It is
        /// skipped when the operation code equals the disable operation's number, compared as
        /// strings.
        /// </summary>
        private void button_OK_Click(object sender, EventArgs e)
        {
            if (inputCheck())
            {
                SettingXMLLoader.OutputOperation self = SettingXML.getOutputOperationDisable();
                if (m_U71Code.ToString() != self.No)
                {
                    if (m_U81SettingType == SettingXMLLoader.SettingType.DIGITAL)
                    {
                        m_U71Function += "(D)";
                    }
                    else if (m_U81SettingType == SettingXMLLoader.SettingType.ANALOG)
                    {
                        m_U71Function += "(A)";
                    }
                }
                DialogResult = DialogResult.OK;
                Close();
            }
        }

        private void button_Cancel_Click(object sender, EventArgs e)
        {
            base.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// After confirmation, this returns everything to the no-code state. The types are set to 1
        /// and BLANK so that inputCheck passes on an empty setting.
        /// </summary>
        private void button_Clear_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show(
                ALRIRIO.Properties.Resources.Custom_SettingClear,
                ALRIRIO.Properties.Resources.Custom_SettingClearCaption,
                MessageBoxButtons.YesNo, 
                MessageBoxIcon.Information) == DialogResult.Yes)
            {
                this.textBox_OperationU71.Text = "";
                this.textBox_NoU71.Text = "";
                this.textBox_FunctionU81.Text = "";
                this.textBox_NoU81.Text = "";
                this.U71Code = -1;
                this.U81Code = -1;
                this.U71Function = label_U71.Text;
                this.U81Function = label_U81.Text;
                this.m_bU71CodeChange = false;
                this.m_bU81CodeChange = false;
                this.m_U71SettingType = 1;
                this.m_U81SettingType = SettingXMLLoader.SettingType.BLANK;
            }
        }

        private void button_ContextU71_Click(object sender, EventArgs e)
        {
            // MousePosition is in screen coordinates, so the menu opens at the cursor instead of
            // at a fixed point on the button.
            contextMenuStrip_U71.Show(MousePosition);

        }

        private void button_ContextU81_Click(object sender, EventArgs e)
        {
            contextMenuStrip_U81.Show(MousePosition);
        }

        /// <summary>
        /// A menu pick replaces any typed text, so the change flag is cleared. The pick is not
        /// validated here; its lookup result is stored for inputCheck to judge on OK.
        /// </summary>
        private void menuOperation_Click(object sender, EventArgs e)
        {
            m_bU71CodeChange = false;

            ToolStripMenuItem item = sender as ToolStripMenuItem;
            SettingXMLLoader.OutputOperation operation = new SettingXMLLoader.OutputOperation();

            string strCode = item.Tag.ToString();
            // Name and NameShort are read from the object passed to this lookup, right after it
            // returns.
            m_U71SettingType = SettingXML.OutputOperationLookUp(strCode, operation);

            textBox_NoU71.Text = strCode;
            textBox_OperationU71.Text = operation.Name;
            int code = 0;
            // If the Tag cannot be parsed, TryParse leaves code at 0.
            int.TryParse(strCode, out code);
            U71Code = code;
            U71Function = operation.NameShort;
        }

        /// <summary>
        /// This mirrors menuOperation_Click for the function side. The Tag may hold either the open
        /// number or the inverse close number, depending on which child was clicked.
        /// </summary>
        private void menuFunction_Click(object sender, EventArgs e)
        {
            m_bU81CodeChange = false;

            ToolStripMenuItem item = sender as ToolStripMenuItem;
            SettingXMLLoader.OutputFunction function = new SettingXMLLoader.OutputFunction();

            string strCode = item.Tag.ToString();
            m_U81SettingType = SettingXML.OutputFunctionLookUp(strCode, function);

            textBox_NoU81.Text = strCode;
            textBox_FunctionU81.Text = function.Name;
            int code = 0;
            int.TryParse(strCode, out code);
            U81Code = code;
            U81Function = function.NameShort;
        }

        /// <summary>
        /// Empty or non-numeric text leaves the code and name untouched, but the change flag is
        /// still cleared.
        /// </summary>
        private void button_SETU71_Click(object sender, EventArgs e)
        {
            m_bU71CodeChange = false;

            if (textBox_NoU71.Text != "")
            {
                int tInput = -1;
                if (int.TryParse(textBox_NoU71.Text, out tInput))
                {
                    // Rewriting the parsed value normalizes the text before lookup. For example,
                    // "007" becomes "7".
                    textBox_NoU71.Text = string.Format("{0}", tInput);
                    SettingXMLLoader.OutputOperation operation = new SettingXMLLoader.OutputOperation();

                    string strCode = textBox_NoU71.Text;
                    m_U71SettingType = SettingXML.OutputOperationLookUp(strCode, operation);
                    if (m_U71SettingType == 1)
                    {
                        this.textBox_OperationU71.Text = operation.Name;
                        int code = 0;
                        int.TryParse(strCode, out code);
                        U71Code = code;
                        U71Function = operation.NameShort;
                    }
                    else
                    {
                        // The failed lookup result stays in m_U71SettingType, so OK is blocked
                        // until a valid code is set.
                        U71Code = -1;
                        U71Function = "";
                        this.textBox_OperationU71.Text = ALRIRIO.Properties.Resources.Custom_NoSettingValue;
                    }
                }
            }
        }

        private void button_SETU81_Click(object sender, EventArgs e)
        {
            m_bU81CodeChange = false;

            if (textBox_NoU81.Text != "")
            {
                int tInput = -1;
                if (int.TryParse(textBox_NoU81.Text, out tInput))
                {
                    // Function codes are looked up as four-digit strings. For example, typed "7"
                    // becomes "0007", the same form that Shown uses.
                    textBox_NoU81.Text = string.Format("{0:D4}", tInput);
                    SettingXMLLoader.OutputFunction function = new SettingXMLLoader.OutputFunction();

                    string strCode = textBox_NoU81.Text;
                    m_U81SettingType = SettingXML.OutputFunctionLookUp(strCode, function);
                    if (m_U81SettingType != SettingXMLLoader.SettingType.INVALID)
                    {
                        this.textBox_FunctionU81.Text = function.Name;
                        int code = 0;
                        int.TryParse(strCode, out code);
                        U81Code = code;
                        U81Function = function.NameShort;
                    }
                    else
                    {
                        U81Code = -1;
                        U81Function = "";
                        this.textBox_FunctionU81.Text = ALRIRIO.Properties.Resources.Custom_NoSettingValue;
                    }
                }
            }
        }

        /// <summary>
        /// Fresh objects are used, so a -1 code leaves the name text boxes showing whatever an
        /// unfilled object holds. A short name replaces the label passed in through
        /// OutputSettingValue only when the lookup returned one.
        /// </summary>
        private void OutputSetting_Shown(object sender, EventArgs e)
        {
            SettingXMLLoader.OutputFunction function = new SettingXMLLoader.OutputFunction();
            SettingXMLLoader.OutputOperation operation = new SettingXMLLoader.OutputOperation();

            if (U71Code != -1)
            {
                m_U71SettingType = SettingXML.OutputOperationLookUp(U71Code.ToString(), operation);
            }
            if (U81Code != -1)
            {
                m_U81SettingType = SettingXML.OutputFunctionLookUp(U81Code.ToString("D4"), function);
            }

            this.textBox_OperationU71.Text = operation.Name;
            if (operation.NameShort != "")
            {
                U71Function = operation.NameShort;
            }

            this.textBox_FunctionU81.Text = function.Name;
            if (function.NameShort != "")
            {
                U81Function = function.NameShort;
            }

            if (U71Code != -1)
            {
                this.textBox_NoU71.Text = U71Code.ToString();
            }
            else
            {
                // With no operation code, the type is forced to 1, so an empty operation does not
                // fail inputCheck.
                m_U71SettingType = 1;
            }

            if (U81Code != -1)
            {
                this.textBox_NoU81.Text = U81Code.ToString("D4");
            }
        }

        /// <summary>
        /// Only digits and backspace (0x08) reach the text box. The change flag is raised after the
        /// filter, for any key, and the designer's Tag "U71" or "U81" picks which flag.
        /// </summary>
        private void textBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ((e.KeyChar < '0') || (e.KeyChar > '9'))
            {
                if (e.KeyChar != 0x08)
                {
                    e.Handled = true;
                }
            }

            if (sender is TextBox)
            {
                if ((sender as TextBox).Tag.ToString() == "U71")
                {
                    m_bU71CodeChange = true;
                }
                else if ((sender as TextBox).Tag.ToString() == "U81")
                {
                    m_bU81CodeChange = true;
                }
            }
        }
    }
}
