using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ALRIRIO
{
    partial class StepSetting
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private Label label_U01;
        private Label label_U02;
        private Label label_U03;
        private TextBox textBox_NoU01;
        private TextBox textBox_NoU02;
        private ExtendedNumericUpDown numericUpDown_U04;
        private ExtendedNumericUpDown numericUpDown_U05;
        private Label label_U04;
        private Label label_U05;
        private TextBox textBox_NoU03;
        private Button button_OK;
        private Button button_Cancel;
        private Button button_ContextU01;
        private Button button_ContextU02;
        private Button button_ContextU03;
        private Button button_SETU01;
        private Button button_SETU02;
        private Button button_SETU03;
        private TextBox textBox_FunctionU01;
        private TextBox textBox_FunctionU02;
        private TextBox textBox_FunctionU03;
        private Label label_CommentU04;
        private Label label_CommentU05;
        private Button button_Clear;
        private ContextMenuStrip contextFunctionStrip;
        private ContextMenuStrip contextInputStrip_U02;
        private ContextMenuStrip contextInputStrip_U03;
        private Label label_InformationU01;
        private Label label_InformationU02;
        private Label label_InformationU03;
        private Label label_InformationU04;
        private Label label_InformationU05;
        /// <summary>
        /// 使用されているすべてのリソースをクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を返し、その他の場合は false を返します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(StepSetting));
            this.label_U01 = new System.Windows.Forms.Label();
            this.label_U02 = new System.Windows.Forms.Label();
            this.label_U03 = new System.Windows.Forms.Label();
            this.textBox_NoU01 = new System.Windows.Forms.TextBox();
            this.textBox_NoU02 = new System.Windows.Forms.TextBox();
            this.label_U04 = new System.Windows.Forms.Label();
            this.label_U05 = new System.Windows.Forms.Label();
            this.textBox_NoU03 = new System.Windows.Forms.TextBox();
            this.button_OK = new System.Windows.Forms.Button();
            this.button_Cancel = new System.Windows.Forms.Button();
            this.button_ContextU01 = new System.Windows.Forms.Button();
            this.button_ContextU02 = new System.Windows.Forms.Button();
            this.button_ContextU03 = new System.Windows.Forms.Button();
            this.button_SETU01 = new System.Windows.Forms.Button();
            this.button_SETU02 = new System.Windows.Forms.Button();
            this.button_SETU03 = new System.Windows.Forms.Button();
            this.textBox_FunctionU01 = new System.Windows.Forms.TextBox();
            this.textBox_FunctionU02 = new System.Windows.Forms.TextBox();
            this.textBox_FunctionU03 = new System.Windows.Forms.TextBox();
            this.contextFunctionStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.label_CommentU04 = new System.Windows.Forms.Label();
            this.label_CommentU05 = new System.Windows.Forms.Label();
            this.contextInputStrip_U02 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.contextInputStrip_U03 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.button_Clear = new System.Windows.Forms.Button();
            this.numericUpDown_U05 = new ALRIRIO.ExtendedNumericUpDown();
            this.numericUpDown_U04 = new ALRIRIO.ExtendedNumericUpDown();
            this.label_InformationU01 = new System.Windows.Forms.Label();
            this.label_InformationU02 = new System.Windows.Forms.Label();
            this.label_InformationU03 = new System.Windows.Forms.Label();
            this.label_InformationU04 = new System.Windows.Forms.Label();
            this.label_InformationU05 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_U05)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_U04)).BeginInit();
            this.SuspendLayout();
            // 
            // label_U01
            // 
            resources.ApplyResources(this.label_U01, "label_U01");
            this.label_U01.Name = "label_U01";
            // 
            // label_U02
            // 
            resources.ApplyResources(this.label_U02, "label_U02");
            this.label_U02.Name = "label_U02";
            // 
            // label_U03
            // 
            resources.ApplyResources(this.label_U03, "label_U03");
            this.label_U03.Name = "label_U03";
            // 
            // textBox_NoU01
            // 
            resources.ApplyResources(this.textBox_NoU01, "textBox_NoU01");
            this.textBox_NoU01.Name = "textBox_NoU01";
            this.textBox_NoU01.Tag = "U01";
            this.textBox_NoU01.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_KeyPress);
            // 
            // textBox_NoU02
            // 
            resources.ApplyResources(this.textBox_NoU02, "textBox_NoU02");
            this.textBox_NoU02.Name = "textBox_NoU02";
            this.textBox_NoU02.Tag = "U02";
            this.textBox_NoU02.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_KeyPress);
            // 
            // label_U04
            // 
            resources.ApplyResources(this.label_U04, "label_U04");
            this.label_U04.Name = "label_U04";
            // 
            // label_U05
            // 
            resources.ApplyResources(this.label_U05, "label_U05");
            this.label_U05.Name = "label_U05";
            // 
            // textBox_NoU03
            // 
            resources.ApplyResources(this.textBox_NoU03, "textBox_NoU03");
            this.textBox_NoU03.Name = "textBox_NoU03";
            this.textBox_NoU03.Tag = "U03";
            this.textBox_NoU03.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_KeyPress);
            // 
            // button_OK
            // 
            resources.ApplyResources(this.button_OK, "button_OK");
            this.button_OK.Name = "button_OK";
            this.button_OK.UseVisualStyleBackColor = true;
            this.button_OK.Click += new System.EventHandler(this.button_OK_Click);
            // 
            // button_Cancel
            // 
            this.button_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.button_Cancel, "button_Cancel");
            this.button_Cancel.Name = "button_Cancel";
            this.button_Cancel.UseVisualStyleBackColor = true;
            this.button_Cancel.Click += new System.EventHandler(this.button_Cancel_Click);
            // 
            // button_ContextU01
            // 
            resources.ApplyResources(this.button_ContextU01, "button_ContextU01");
            this.button_ContextU01.Name = "button_ContextU01";
            this.button_ContextU01.TabStop = false;
            this.button_ContextU01.UseVisualStyleBackColor = true;
            this.button_ContextU01.Click += new System.EventHandler(this.button_ContextU01_Click);
            // 
            // button_ContextU02
            // 
            resources.ApplyResources(this.button_ContextU02, "button_ContextU02");
            this.button_ContextU02.Name = "button_ContextU02";
            this.button_ContextU02.TabStop = false;
            this.button_ContextU02.UseVisualStyleBackColor = true;
            this.button_ContextU02.Click += new System.EventHandler(this.button_ContextU02_Click);
            // 
            // button_ContextU03
            // 
            resources.ApplyResources(this.button_ContextU03, "button_ContextU03");
            this.button_ContextU03.Name = "button_ContextU03";
            this.button_ContextU03.TabStop = false;
            this.button_ContextU03.UseVisualStyleBackColor = true;
            this.button_ContextU03.Click += new System.EventHandler(this.button_ContextU03_Click);
            // 
            // button_SETU01
            // 
            resources.ApplyResources(this.button_SETU01, "button_SETU01");
            this.button_SETU01.Name = "button_SETU01";
            this.button_SETU01.UseVisualStyleBackColor = true;
            this.button_SETU01.Click += new System.EventHandler(this.button_SETU01_Click);
            // 
            // button_SETU02
            // 
            resources.ApplyResources(this.button_SETU02, "button_SETU02");
            this.button_SETU02.Name = "button_SETU02";
            this.button_SETU02.UseVisualStyleBackColor = true;
            this.button_SETU02.Click += new System.EventHandler(this.button_SETU02_Click);
            // 
            // button_SETU03
            // 
            resources.ApplyResources(this.button_SETU03, "button_SETU03");
            this.button_SETU03.Name = "button_SETU03";
            this.button_SETU03.UseVisualStyleBackColor = true;
            this.button_SETU03.Click += new System.EventHandler(this.button_SETU03_Click);
            // 
            // textBox_FunctionU01
            // 
            this.textBox_FunctionU01.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.textBox_FunctionU01, "textBox_FunctionU01");
            this.textBox_FunctionU01.Name = "textBox_FunctionU01";
            this.textBox_FunctionU01.ReadOnly = true;
            // 
            // textBox_FunctionU02
            // 
            this.textBox_FunctionU02.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.textBox_FunctionU02, "textBox_FunctionU02");
            this.textBox_FunctionU02.Name = "textBox_FunctionU02";
            this.textBox_FunctionU02.ReadOnly = true;
            // 
            // textBox_FunctionU03
            // 
            this.textBox_FunctionU03.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.textBox_FunctionU03, "textBox_FunctionU03");
            this.textBox_FunctionU03.Name = "textBox_FunctionU03";
            this.textBox_FunctionU03.ReadOnly = true;
            // 
            // contextFunctionStrip
            // 
            this.contextFunctionStrip.Name = "contextMenuStrip";
            resources.ApplyResources(this.contextFunctionStrip, "contextFunctionStrip");
            // 
            // label_CommentU04
            // 
            resources.ApplyResources(this.label_CommentU04, "label_CommentU04");
            this.label_CommentU04.Name = "label_CommentU04";
            this.label_CommentU04.UseMnemonic = false;
            // 
            // label_CommentU05
            // 
            resources.ApplyResources(this.label_CommentU05, "label_CommentU05");
            this.label_CommentU05.Name = "label_CommentU05";
            this.label_CommentU05.UseMnemonic = false;
            // 
            // contextInputStrip_U02
            // 
            this.contextInputStrip_U02.Name = "contextInputStrip_U02";
            resources.ApplyResources(this.contextInputStrip_U02, "contextInputStrip_U02");
            // 
            // contextInputStrip_U03
            // 
            this.contextInputStrip_U03.Name = "contextInputStrip_U03";
            resources.ApplyResources(this.contextInputStrip_U03, "contextInputStrip_U03");
            // 
            // button_Clear
            // 
            resources.ApplyResources(this.button_Clear, "button_Clear");
            this.button_Clear.Name = "button_Clear";
            this.button_Clear.UseVisualStyleBackColor = true;
            this.button_Clear.Click += new System.EventHandler(this.button_Clear_Click);
            // 
            // numericUpDown_U05
            // 
            this.numericUpDown_U05.DecimalPlaces = 2;
            resources.ApplyResources(this.numericUpDown_U05, "numericUpDown_U05");
            this.numericUpDown_U05.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.numericUpDown_U05.Maximum = new decimal(new int[] {
            99999,
            0,
            0,
            0});
            this.numericUpDown_U05.Minimum = new decimal(new int[] {
            99999,
            0,
            0,
            -2147483648});
            this.numericUpDown_U05.Name = "numericUpDown_U05";
            this.numericUpDown_U05.Tag = "U05";
            this.numericUpDown_U05.ValueChanged += new System.EventHandler(this.numericUpDown_U04_ValueChanged);
            // 
            // numericUpDown_U04
            // 
            this.numericUpDown_U04.DecimalPlaces = 2;
            resources.ApplyResources(this.numericUpDown_U04, "numericUpDown_U04");
            this.numericUpDown_U04.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.numericUpDown_U04.Maximum = new decimal(new int[] {
            99999,
            0,
            0,
            0});
            this.numericUpDown_U04.Minimum = new decimal(new int[] {
            99999,
            0,
            0,
            -2147483648});
            this.numericUpDown_U04.Name = "numericUpDown_U04";
            this.numericUpDown_U04.Tag = "U04";
            this.numericUpDown_U04.ValueChanged += new System.EventHandler(this.numericUpDown_U04_ValueChanged);
            // 
            // label_InformationU01
            // 
            resources.ApplyResources(this.label_InformationU01, "label_InformationU01");
            this.label_InformationU01.Name = "label_InformationU01";
            // 
            // label_InformationU02
            // 
            resources.ApplyResources(this.label_InformationU02, "label_InformationU02");
            this.label_InformationU02.Name = "label_InformationU02";
            // 
            // label_InformationU03
            // 
            resources.ApplyResources(this.label_InformationU03, "label_InformationU03");
            this.label_InformationU03.Name = "label_InformationU03";
            // 
            // label_InformationU04
            // 
            resources.ApplyResources(this.label_InformationU04, "label_InformationU04");
            this.label_InformationU04.Name = "label_InformationU04";
            // 
            // label_InformationU05
            // 
            resources.ApplyResources(this.label_InformationU05, "label_InformationU05");
            this.label_InformationU05.Name = "label_InformationU05";
            // 
            // StepSetting
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.button_Cancel;
            this.Controls.Add(this.label_InformationU05);
            this.Controls.Add(this.label_InformationU04);
            this.Controls.Add(this.label_InformationU03);
            this.Controls.Add(this.label_InformationU02);
            this.Controls.Add(this.label_InformationU01);
            this.Controls.Add(this.textBox_FunctionU01);
            this.Controls.Add(this.textBox_FunctionU02);
            this.Controls.Add(this.button_ContextU01);
            this.Controls.Add(this.button_Clear);
            this.Controls.Add(this.textBox_FunctionU03);
            this.Controls.Add(this.textBox_NoU01);
            this.Controls.Add(this.button_SETU01);
            this.Controls.Add(this.button_ContextU03);
            this.Controls.Add(this.button_ContextU02);
            this.Controls.Add(this.label_U01);
            this.Controls.Add(this.label_CommentU05);
            this.Controls.Add(this.label_U05);
            this.Controls.Add(this.label_U04);
            this.Controls.Add(this.button_Cancel);
            this.Controls.Add(this.label_CommentU04);
            this.Controls.Add(this.button_OK);
            this.Controls.Add(this.textBox_NoU03);
            this.Controls.Add(this.numericUpDown_U05);
            this.Controls.Add(this.button_SETU03);
            this.Controls.Add(this.numericUpDown_U04);
            this.Controls.Add(this.textBox_NoU02);
            this.Controls.Add(this.button_SETU02);
            this.Controls.Add(this.label_U02);
            this.Controls.Add(this.label_U03);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "StepSetting";
            this.ShowIcon = false;
            this.Shown += new System.EventHandler(this.StepSetting_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_U05)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_U04)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
