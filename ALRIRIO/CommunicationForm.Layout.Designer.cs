using System.ComponentModel;
using System.Windows.Forms;

namespace ALRIRIO
{
    partial class CommunicationForm
    {
        private IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// リソースから項目一覧を取得する
        /// </summary>
        /// <param name="resources">リソース</param>
        /// <param name="name">項目のキー</param>
        /// <param name="count">項目数</param>
        /// <returns>項目一覧</returns>
        private static object[] GetResourceItems(ComponentResourceManager resources, string name, int count)
        {
            var items = new object[count];
            for (int i = 0; i < count; i++)
            {
                items[i] = resources.GetString(i == 0 ? name : name + i);
            }
            return items;
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(CommunicationForm));
            Connection_groupBox = new GroupBox();
            SX_comboBox = new ComboBox();
            SX_Label = new Label();
            MICREX_Radio = new RadioButton();
            Inverter_Radio = new RadioButton();
            Port_groupBox = new GroupBox();
            PortNo_textBox = new TextBox();
            PortNo_Label = new Label();
            Parameter_textBox = new TextBox();
            Type_comboBox = new ComboBox();
            USB_comboBox = new ComboBox();
            StopBit_comboBox = new ComboBox();
            Parity_comboBox = new ComboBox();
            Length_comboBox = new ComboBox();
            Flow_comboBox = new ComboBox();
            Baudrate_comboBox = new ComboBox();
            Port_comboBox = new ComboBox();
            Parameter_Label = new Label();
            Type_Label = new Label();
            Board_Radio = new RadioButton();
            USB_Radio = new RadioButton();
            StopBit_Label = new Label();
            Parity_Label = new Label();
            Length_Label = new Label();
            FlowLabel = new Label();
            BaudratLabel = new Label();
            Port_Label = new Label();
            RS485_Radio = new RadioButton();
            Condition_groupBox = new GroupBox();
            TimeOut_comboBox = new ComboBox();
            Retrying_comboBox = new ComboBox();
            TimeOut_Label = new Label();
            Retrying_Label = new Label();
            ConnectedCheckcheckBox = new CheckBox();
            ConnectionSetup_button = new Button();
            OK_button = new Button();
            Cancel_button = new Button();
            Connection_groupBox.SuspendLayout();
            Port_groupBox.SuspendLayout();
            Condition_groupBox.SuspendLayout();
            SuspendLayout();
            //
            // Connection_groupBox
            //
            Connection_groupBox.Controls.Add(SX_comboBox);
            Connection_groupBox.Controls.Add(SX_Label);
            Connection_groupBox.Controls.Add(MICREX_Radio);
            Connection_groupBox.Controls.Add(Inverter_Radio);
            resources.ApplyResources(Connection_groupBox, "Connection_groupBox");
            Connection_groupBox.Name = "Connection_groupBox";
            Connection_groupBox.TabStop = false;
            //
            // SX_comboBox
            //
            SX_comboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            resources.ApplyResources(SX_comboBox, "SX_comboBox");
            SX_comboBox.FormattingEnabled = true;
            SX_comboBox.Items.AddRange(GetResourceItems(resources, "SX_comboBox.Items", 255));
            SX_comboBox.Name = "SX_comboBox";
            //
            // SX_Label
            //
            resources.ApplyResources(SX_Label, "SX_Label");
            SX_Label.Name = "SX_Label";
            //
            // MICREX_Radio
            //
            resources.ApplyResources(MICREX_Radio, "MICREX_Radio");
            MICREX_Radio.Name = "MICREX_Radio";
            MICREX_Radio.UseVisualStyleBackColor = true;
            MICREX_Radio.CheckedChanged += MICREX_Radio_CheckedChanged;
            //
            // Inverter_Radio
            //
            resources.ApplyResources(Inverter_Radio, "Inverter_Radio");
            Inverter_Radio.Checked = true;
            Inverter_Radio.Name = "Inverter_Radio";
            Inverter_Radio.TabStop = true;
            Inverter_Radio.UseVisualStyleBackColor = true;
            Inverter_Radio.CheckedChanged += Inverter_Radio_CheckedChanged;
            //
            // Port_groupBox
            //
            Port_groupBox.Controls.Add(PortNo_textBox);
            Port_groupBox.Controls.Add(PortNo_Label);
            Port_groupBox.Controls.Add(Parameter_textBox);
            Port_groupBox.Controls.Add(Type_comboBox);
            Port_groupBox.Controls.Add(USB_comboBox);
            Port_groupBox.Controls.Add(StopBit_comboBox);
            Port_groupBox.Controls.Add(Parity_comboBox);
            Port_groupBox.Controls.Add(Length_comboBox);
            Port_groupBox.Controls.Add(Flow_comboBox);
            Port_groupBox.Controls.Add(Baudrate_comboBox);
            Port_groupBox.Controls.Add(Port_comboBox);
            Port_groupBox.Controls.Add(Parameter_Label);
            Port_groupBox.Controls.Add(Type_Label);
            Port_groupBox.Controls.Add(Board_Radio);
            Port_groupBox.Controls.Add(USB_Radio);
            Port_groupBox.Controls.Add(StopBit_Label);
            Port_groupBox.Controls.Add(Parity_Label);
            Port_groupBox.Controls.Add(Length_Label);
            Port_groupBox.Controls.Add(FlowLabel);
            Port_groupBox.Controls.Add(BaudratLabel);
            Port_groupBox.Controls.Add(Port_Label);
            Port_groupBox.Controls.Add(RS485_Radio);
            resources.ApplyResources(Port_groupBox, "Port_groupBox");
            Port_groupBox.Name = "Port_groupBox";
            Port_groupBox.TabStop = false;
            //
            // PortNo_textBox
            //
            resources.ApplyResources(PortNo_textBox, "PortNo_textBox");
            PortNo_textBox.Name = "PortNo_textBox";
            PortNo_textBox.Validated += PortNo_textBox_Validated;
            PortNo_textBox.KeyPress += PortNo_textBox_KeyPress;
            PortNo_textBox.Enter += PortNo_textBox_Enter;
            //
            // PortNo_Label
            //
            resources.ApplyResources(PortNo_Label, "PortNo_Label");
            PortNo_Label.Name = "PortNo_Label";
            //
            // Parameter_textBox
            //
            resources.ApplyResources(Parameter_textBox, "Parameter_textBox");
            Parameter_textBox.Name = "Parameter_textBox";
            Parameter_textBox.Validated += Parameter_textBox_Validated;
            Parameter_textBox.KeyPress += Parameter_textBox_KeyPress;
            Parameter_textBox.Enter += Parameter_textBox_Enter;
            //
            // Type_comboBox
            //
            Type_comboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            resources.ApplyResources(Type_comboBox, "Type_comboBox");
            Type_comboBox.FormattingEnabled = true;
            Type_comboBox.Items.AddRange(new object[]
            {
                resources.GetString("Type_comboBox.Items")
            });
            Type_comboBox.Name = "Type_comboBox";
            //
            // USB_comboBox
            //
            USB_comboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            resources.ApplyResources(USB_comboBox, "USB_comboBox");
            USB_comboBox.FormattingEnabled = true;
            USB_comboBox.Items.AddRange(new object[]
            {
                resources.GetString("USB_comboBox.Items"),
                resources.GetString("USB_comboBox.Items1"),
                resources.GetString("USB_comboBox.Items2")
            });
            USB_comboBox.Name = "USB_comboBox";
            //
            // StopBit_comboBox
            //
            StopBit_comboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            resources.ApplyResources(StopBit_comboBox, "StopBit_comboBox");
            StopBit_comboBox.FormattingEnabled = true;
            StopBit_comboBox.Items.AddRange(new object[]
            {
                resources.GetString("StopBit_comboBox.Items"),
                resources.GetString("StopBit_comboBox.Items1")
            });
            StopBit_comboBox.Name = "StopBit_comboBox";
            //
            // Parity_comboBox
            //
            Parity_comboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            resources.ApplyResources(Parity_comboBox, "Parity_comboBox");
            Parity_comboBox.FormattingEnabled = true;
            Parity_comboBox.Items.AddRange(new object[]
            {
                resources.GetString("Parity_comboBox.Items"),
                resources.GetString("Parity_comboBox.Items1"),
                resources.GetString("Parity_comboBox.Items2")
            });
            Parity_comboBox.Name = "Parity_comboBox";
            //
            // Length_comboBox
            //
            Length_comboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            resources.ApplyResources(Length_comboBox, "Length_comboBox");
            Length_comboBox.FormattingEnabled = true;
            Length_comboBox.Items.AddRange(new object[]
            {
                resources.GetString("Length_comboBox.Items"),
                resources.GetString("Length_comboBox.Items1")
            });
            Length_comboBox.Name = "Length_comboBox";
            //
            // Flow_comboBox
            //
            Flow_comboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            Flow_comboBox.FormattingEnabled = true;
            Flow_comboBox.Items.AddRange(new object[]
            {
                resources.GetString("Flow_comboBox.Items"),
                resources.GetString("Flow_comboBox.Items1")
            });
            resources.ApplyResources(Flow_comboBox, "Flow_comboBox");
            Flow_comboBox.Name = "Flow_comboBox";
            //
            // Baudrate_comboBox
            //
            Baudrate_comboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            Baudrate_comboBox.FormattingEnabled = true;
            Baudrate_comboBox.Items.AddRange(new object[]
            {
                resources.GetString("Baudrate_comboBox.Items"),
                resources.GetString("Baudrate_comboBox.Items1"),
                resources.GetString("Baudrate_comboBox.Items2"),
                resources.GetString("Baudrate_comboBox.Items3"),
                resources.GetString("Baudrate_comboBox.Items4")
            });
            resources.ApplyResources(Baudrate_comboBox, "Baudrate_comboBox");
            Baudrate_comboBox.Name = "Baudrate_comboBox";
            //
            // Port_comboBox
            //
            Port_comboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            Port_comboBox.FormattingEnabled = true;
            Port_comboBox.Items.AddRange(GetResourceItems(resources, "Port_comboBox.Items", 255));
            resources.ApplyResources(Port_comboBox, "Port_comboBox");
            Port_comboBox.Name = "Port_comboBox";
            //
            // Parameter_Label
            //
            resources.ApplyResources(Parameter_Label, "Parameter_Label");
            Parameter_Label.Name = "Parameter_Label";
            //
            // Type_Label
            //
            resources.ApplyResources(Type_Label, "Type_Label");
            Type_Label.Name = "Type_Label";
            //
            // Board_Radio
            //
            resources.ApplyResources(Board_Radio, "Board_Radio");
            Board_Radio.Name = "Board_Radio";
            Board_Radio.UseVisualStyleBackColor = true;
            Board_Radio.CheckedChanged += Board_Radio_CheckedChanged;
            //
            // USB_Radio
            //
            resources.ApplyResources(USB_Radio, "USB_Radio");
            USB_Radio.Name = "USB_Radio";
            USB_Radio.UseVisualStyleBackColor = true;
            USB_Radio.CheckedChanged += USB_Radio_CheckedChanged;
            //
            // StopBit_Label
            //
            resources.ApplyResources(StopBit_Label, "StopBit_Label");
            StopBit_Label.Name = "StopBit_Label";
            //
            // Parity_Label
            //
            resources.ApplyResources(Parity_Label, "Parity_Label");
            Parity_Label.Name = "Parity_Label";
            //
            // Length_Label
            //
            resources.ApplyResources(Length_Label, "Length_Label");
            Length_Label.Name = "Length_Label";
            //
            // FlowLabel
            //
            resources.ApplyResources(FlowLabel, "FlowLabel");
            FlowLabel.Name = "FlowLabel";
            //
            // BaudratLabel
            //
            resources.ApplyResources(BaudratLabel, "BaudratLabel");
            BaudratLabel.Name = "BaudratLabel";
            //
            // Port_Label
            //
            resources.ApplyResources(Port_Label, "Port_Label");
            Port_Label.Name = "Port_Label";
            //
            // RS485_Radio
            //
            resources.ApplyResources(RS485_Radio, "RS485_Radio");
            RS485_Radio.Name = "RS485_Radio";
            RS485_Radio.UseVisualStyleBackColor = true;
            RS485_Radio.CheckedChanged += RS485_Radio_CheckedChanged;
            //
            // Condition_groupBox
            //
            Condition_groupBox.Controls.Add(TimeOut_comboBox);
            Condition_groupBox.Controls.Add(Retrying_comboBox);
            Condition_groupBox.Controls.Add(TimeOut_Label);
            Condition_groupBox.Controls.Add(Retrying_Label);
            resources.ApplyResources(Condition_groupBox, "Condition_groupBox");
            Condition_groupBox.Name = "Condition_groupBox";
            Condition_groupBox.TabStop = false;
            //
            // TimeOut_comboBox
            //
            TimeOut_comboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            TimeOut_comboBox.FormattingEnabled = true;
            TimeOut_comboBox.Items.AddRange(GetResourceItems(resources, "TimeOut_comboBox.Items", 27));
            resources.ApplyResources(TimeOut_comboBox, "TimeOut_comboBox");
            TimeOut_comboBox.Name = "TimeOut_comboBox";
            //
            // Retrying_comboBox
            //
            Retrying_comboBox.FormattingEnabled = true;
            Retrying_comboBox.Items.AddRange(GetResourceItems(resources, "Retrying_comboBox.Items", 11));
            resources.ApplyResources(Retrying_comboBox, "Retrying_comboBox");
            Retrying_comboBox.Name = "Retrying_comboBox";
            //
            // TimeOut_Label
            //
            resources.ApplyResources(TimeOut_Label, "TimeOut_Label");
            TimeOut_Label.Name = "TimeOut_Label";
            //
            // Retrying_Label
            //
            resources.ApplyResources(Retrying_Label, "Retrying_Label");
            Retrying_Label.Name = "Retrying_Label";
            //
            // ConnectedCheckcheckBox
            //
            resources.ApplyResources(ConnectedCheckcheckBox, "ConnectedCheckcheckBox");
            ConnectedCheckcheckBox.Name = "ConnectedCheckcheckBox";
            ConnectedCheckcheckBox.UseVisualStyleBackColor = true;
            ConnectedCheckcheckBox.CheckedChanged += ConnectedCheckcheckBox_CheckedChanged;
            //
            // ConnectionSetup_button
            //
            resources.ApplyResources(ConnectionSetup_button, "ConnectionSetup_button");
            ConnectionSetup_button.Name = "ConnectionSetup_button";
            ConnectionSetup_button.UseVisualStyleBackColor = true;
            ConnectionSetup_button.Click += ConnectionSetup_button_Click;
            //
            // OK_button
            //
            OK_button.DialogResult = DialogResult.OK;
            resources.ApplyResources(OK_button, "OK_button");
            OK_button.Name = "OK_button";
            OK_button.UseVisualStyleBackColor = true;
            OK_button.Click += OK_button_Click;
            //
            // Cancel_button
            //
            Cancel_button.DialogResult = DialogResult.Cancel;
            resources.ApplyResources(Cancel_button, "Cancel_button");
            Cancel_button.Name = "Cancel_button";
            Cancel_button.UseVisualStyleBackColor = true;
            //
            // CommunicationForm
            //
            AcceptButton = OK_button;
            resources.ApplyResources(this, "$this");
            AutoScaleMode = AutoScaleMode.Font;
            CancelButton = Cancel_button;
            Controls.Add(Cancel_button);
            Controls.Add(OK_button);
            Controls.Add(ConnectionSetup_button);
            Controls.Add(ConnectedCheckcheckBox);
            Controls.Add(Condition_groupBox);
            Controls.Add(Port_groupBox);
            Controls.Add(Connection_groupBox);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "CommunicationForm";
            ShowIcon = false;
            ShowInTaskbar = false;
            Load += CommunicationForm_Load;
            Connection_groupBox.ResumeLayout(false);
            Connection_groupBox.PerformLayout();
            Port_groupBox.ResumeLayout(false);
            Port_groupBox.PerformLayout();
            Condition_groupBox.ResumeLayout(false);
            Condition_groupBox.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }

        private GroupBox Connection_groupBox;
        private Label SX_Label;
        private RadioButton MICREX_Radio;
        private RadioButton Inverter_Radio;
        private ComboBox SX_comboBox;
        private GroupBox Port_groupBox;
        private Label BaudratLabel;
        private Label Port_Label;
        private RadioButton RS485_Radio;
        private Label StopBit_Label;
        private Label Parity_Label;
        private Label Length_Label;
        private Label FlowLabel;
        private ComboBox Parity_comboBox;
        private ComboBox Length_comboBox;
        private ComboBox Flow_comboBox;
        private ComboBox Baudrate_comboBox;
        private ComboBox Port_comboBox;
        private Label Parameter_Label;
        private Label Type_Label;
        private RadioButton Board_Radio;
        private RadioButton USB_Radio;
        private TextBox Parameter_textBox;
        private ComboBox Type_comboBox;
        private ComboBox USB_comboBox;
        private ComboBox StopBit_comboBox;
        private GroupBox Condition_groupBox;
        private ComboBox TimeOut_comboBox;
        private ComboBox Retrying_comboBox;
        private Label TimeOut_Label;
        private Label Retrying_Label;
        private CheckBox ConnectedCheckcheckBox;
        private Button ConnectionSetup_button;
        private Button OK_button;
        private Button Cancel_button;
        private TextBox PortNo_textBox;
        private Label PortNo_Label;
    }
}
