/*
 * Presents eleven TrialRunDriveCheckBox terminal switches, X1 to X9, XF and XR, that show and send
 * drive state during a trial run. Each public operation is broadcast by member name through
 * reflection in executeTerminalMethod to each checkbox child, so the checkboxes decide what each
 * name does. A click goes to the main control's requestWriteDriveData. The MainControl property
 * must be set for clicks to be sent and for the boxes to be enabled.
 */
namespace ALRIRIO
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using System.Reflection;

    /// <summary>
    /// 試運転・統合コントロールのターミナルコントロールクラス
    /// </summary>
    public class TrialRunTerminalControl : TrialRunControlBase
    {
        /// <summary>
        /// 親コントロールの参照
        /// </summary>
        private TrialRunMainControl m_oMainControlRef;

        /// <summary>
        /// 必要なデザイナ変数
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Each is created, styled and wired to checkBox_Terminal_Click in InitializeComponent,
        /// with an InstructionName matching its field suffix.
        /// </summary>
        private TrialRunDriveCheckBox checkBox_X2;
        private TrialRunDriveCheckBox checkBox_X1;
        private TrialRunDriveCheckBox checkBox_X4;
        private TrialRunDriveCheckBox checkBox_X3;
        private TrialRunDriveCheckBox checkBox_X6;
        private TrialRunDriveCheckBox checkBox_X5;
        private TrialRunDriveCheckBox checkBox_X7;
        private TrialRunDriveCheckBox checkBox_X8;
        private TrialRunDriveCheckBox checkBox_X9;
        private TrialRunDriveCheckBox checkBox_XF;
        private TrialRunDriveCheckBox checkBox_XR;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public TrialRunTerminalControl()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// 親コントロールの参照
        /// </summary>
        public TrialRunMainControl MainControl
        {
            get
            {
                return this.m_oMainControlRef;
            }

            set
            {
                this.m_oMainControlRef = value;
            }
        }

        /// <summary>
        /// マスク状態の更新
        /// </summary>
        public override void updateUIMask()
        {
            base.updateUIMask();

            // Boxes are enabled only while a main control is attached and reports
            // IsOperationInstructions; otherwise false goes to every box.
            object[] aobjParams = { ((this.m_oMainControlRef != null) && this.m_oMainControlRef.IsOperationInstructions) };
            this.executeTerminalMethod("Enabled", BindingFlags.SetProperty, ref aobjParams);
        }
       
        /// <summary>
        /// 操作指令取得完了時マスク情報の反映
        /// </summary>
        /// <param name="oTrialRunInfo">試運転操作指令情報</param>
        public void setInstructionMask(TrialRunInfo oTrialRunInfo)
        {
            object[] aobjParams = { oTrialRunInfo.DriveItems };
            // The whole DriveItems value goes to every box.
            this.executeTerminalMethod("setInstructionMaskInfo", BindingFlags.InvokeMethod, ref aobjParams);
        }

        /// <summary>
        /// モニタ値の反映
        /// </summary>
        /// <param name="oMonitorData">モニタ情報</param>
        public void showMonitorData(TrialRunMonitorData oMonitorData)
        {
            object[] aobjParams = { oMonitorData.Drive };
            this.executeTerminalMethod("updateChecked", BindingFlags.InvokeMethod, ref aobjParams);
            // The enabled state is re-applied after updating checks so it follows the main
            // control's current state.
            this.updateUIMask();
        }

        /// <summary>
        /// 操作指令値をマスクする
        /// </summary>
        /// <param name="usValue">操作指令値</param>
        public void maskInstructionValue(ref ushort usValue)
        {
            object[] aobjParams = {usValue};
            // One array is passed to each box in turn, so a box that writes its by-ref argument
            // back changes what the next box receives.
            this.executeTerminalMethod("maskInstructionValue", BindingFlags.InvokeMethod, ref aobjParams);
            // The result is ORed onto the original, so bits can only be added: input 0x0001 with a
            // returned 0x0004 gives 0x0005. ToString then Parse turns the boxed object back into a
            // ushort.
            usValue = (ushort)(usValue | ushort.Parse(aobjParams[0].ToString()));
        }

        #region メソッド

        /// <summary>
        /// ターミナルに実装されたメソッドを呼び出す
        /// </summary>
        /// <param name="strMetodName">メソッド名</param>
        /// <param name="eBindingFlags">呼び出し設定</param>
        /// <param name="aobjParams">パラメータなど</param>
        private void executeTerminalMethod(string strMetodName, BindingFlags eBindingFlags, ref object[] aobjParams)
        {
            // Only direct children are visited, and controls of other types are skipped.
            foreach (Control oControl in this.Controls)
            {
                if (oControl is TrialRunDriveCheckBox)
                {
                    oControl.GetType().InvokeMember(strMetodName, eBindingFlags, null, oControl, aobjParams);
                }
            }
        }

        #endregion // メソッド

        #region イベント

        /// <summary>
        /// ターミナルチェックボックスクリックイベント
        /// </summary>
        /// <param name="sender">機器の参照</param>
        /// <param name="e">発生したイベント</param>
        private void checkBox_Terminal_Click(object sender, EventArgs e)
        {
            // Without a main control the click is not forwarded; sender lets the main control tell
            // which box was clicked.
            if (this.m_oMainControlRef != null)
            {
                this.m_oMainControlRef.requestWriteDriveData(sender);
            }
        }

        #endregion // イベント

        #region デザイナで生成されたコード

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes designer components only on an explicit dispose, not from a finalizer.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TrialRunTerminalControl));
            this.checkBox_X2 = new TrialRunDriveCheckBox();
            this.checkBox_X1 = new TrialRunDriveCheckBox();
            this.checkBox_X4 = new TrialRunDriveCheckBox();
            this.checkBox_X3 = new TrialRunDriveCheckBox();
            this.checkBox_X6 = new TrialRunDriveCheckBox();
            this.checkBox_X5 = new TrialRunDriveCheckBox();
            this.checkBox_X7 = new TrialRunDriveCheckBox();
            this.checkBox_X8 = new TrialRunDriveCheckBox();
            this.checkBox_X9 = new TrialRunDriveCheckBox();
            this.checkBox_XF = new TrialRunDriveCheckBox();
            this.checkBox_XR = new TrialRunDriveCheckBox();
            this.SuspendLayout();

            resources.ApplyResources(this.checkBox_X2, "checkBox_X2");
            this.checkBox_X2.BackColor = Color.Gainsboro;
            this.checkBox_X2.CheckedBackColor = Color.FromArgb(250, 250, 250);
            this.checkBox_X2.CheckedBoldFont = true;
            this.checkBox_X2.CheckedForeColor = Color.FromArgb(10, 10, 10);
            this.checkBox_X2.DisabledBackColor = Color.FromArgb(120, 120, 120);
            this.checkBox_X2.DisabledCheckedBackColor = Color.FromArgb(200, 200, 200);
            this.checkBox_X2.ForeColor = Color.Black;
            this.checkBox_X2.InstructionName = "X2";
            this.checkBox_X2.Name = "checkBox_X2";
            this.checkBox_X2.NormalBackColor = Color.FromArgb(170, 170, 170);
            this.checkBox_X2.NormalForeColor = Color.FromArgb(1, 1, 1);
            this.checkBox_X2.UseVisualStyleBackColor = false;
            this.checkBox_X2.Click += new EventHandler(this.checkBox_Terminal_Click);

            resources.ApplyResources(this.checkBox_X1, "checkBox_X1");
            this.checkBox_X1.BackColor = Color.Gainsboro;
            this.checkBox_X1.CheckedBackColor = Color.FromArgb(250, 250, 250);
            this.checkBox_X1.CheckedBoldFont = true;
            this.checkBox_X1.CheckedForeColor = Color.FromArgb(10, 10, 10);
            this.checkBox_X1.DisabledBackColor = Color.FromArgb(120, 120, 120);
            this.checkBox_X1.DisabledCheckedBackColor = Color.FromArgb(200, 200, 200);
            this.checkBox_X1.ForeColor = Color.Black;
            this.checkBox_X1.InstructionName = "X1";
            this.checkBox_X1.Name = "checkBox_X1";
            this.checkBox_X1.NormalBackColor = Color.FromArgb(170, 170, 170);
            this.checkBox_X1.NormalForeColor = Color.FromArgb(1, 1, 1);
            this.checkBox_X1.UseVisualStyleBackColor = false;
            this.checkBox_X1.Click += new EventHandler(this.checkBox_Terminal_Click);

            resources.ApplyResources(this.checkBox_X4, "checkBox_X4");
            this.checkBox_X4.BackColor = Color.Gainsboro;
            this.checkBox_X4.CheckedBackColor = Color.FromArgb(250, 250, 250);
            this.checkBox_X4.CheckedBoldFont = true;
            this.checkBox_X4.CheckedForeColor = Color.FromArgb(10, 10, 10);
            this.checkBox_X4.DisabledBackColor = Color.FromArgb(120, 120, 120);
            this.checkBox_X4.DisabledCheckedBackColor = Color.FromArgb(200, 200, 200);
            this.checkBox_X4.ForeColor = Color.Black;
            this.checkBox_X4.InstructionName = "X4";
            this.checkBox_X4.Name = "checkBox_X4";
            this.checkBox_X4.NormalBackColor = Color.FromArgb(170, 170, 170);
            this.checkBox_X4.NormalForeColor = Color.FromArgb(1, 1, 1);
            this.checkBox_X4.UseVisualStyleBackColor = false;
            this.checkBox_X4.Click += new EventHandler(this.checkBox_Terminal_Click);

            resources.ApplyResources(this.checkBox_X3, "checkBox_X3");
            this.checkBox_X3.BackColor = Color.Gainsboro;
            this.checkBox_X3.CheckedBackColor = Color.FromArgb(250, 250, 250);
            this.checkBox_X3.CheckedBoldFont = true;
            this.checkBox_X3.CheckedForeColor = Color.FromArgb(10, 10, 10);
            this.checkBox_X3.DisabledBackColor = Color.FromArgb(120, 120, 120);
            this.checkBox_X3.DisabledCheckedBackColor = Color.FromArgb(200, 200, 200);
            this.checkBox_X3.ForeColor = Color.Black;
            this.checkBox_X3.InstructionName = "X3";
            this.checkBox_X3.Name = "checkBox_X3";
            this.checkBox_X3.NormalBackColor = Color.FromArgb(170, 170, 170);
            this.checkBox_X3.NormalForeColor = Color.FromArgb(1, 1, 1);
            this.checkBox_X3.UseVisualStyleBackColor = false;
            this.checkBox_X3.Click += new EventHandler(this.checkBox_Terminal_Click);

            resources.ApplyResources(this.checkBox_X6, "checkBox_X6");
            this.checkBox_X6.BackColor = Color.Gainsboro;
            this.checkBox_X6.CheckedBackColor = Color.FromArgb(250, 250, 250);
            this.checkBox_X6.CheckedBoldFont = true;
            this.checkBox_X6.CheckedForeColor = Color.FromArgb(10, 10, 10);
            this.checkBox_X6.DisabledBackColor = Color.FromArgb(120, 120, 120);
            this.checkBox_X6.DisabledCheckedBackColor = Color.FromArgb(200, 200, 200);
            this.checkBox_X6.ForeColor = Color.Black;
            this.checkBox_X6.InstructionName = "X6";
            this.checkBox_X6.Name = "checkBox_X6";
            this.checkBox_X6.NormalBackColor = Color.FromArgb(170, 170, 170);
            this.checkBox_X6.NormalForeColor = Color.FromArgb(1, 1, 1);
            this.checkBox_X6.UseVisualStyleBackColor = false;
            this.checkBox_X6.Click += new EventHandler(this.checkBox_Terminal_Click);

            resources.ApplyResources(this.checkBox_X5, "checkBox_X5");
            this.checkBox_X5.BackColor = Color.Gainsboro;
            this.checkBox_X5.CheckedBackColor = Color.FromArgb(250, 250, 250);
            this.checkBox_X5.CheckedBoldFont = true;
            this.checkBox_X5.CheckedForeColor = Color.FromArgb(10, 10, 10);
            this.checkBox_X5.DisabledBackColor = Color.FromArgb(120, 120, 120);
            this.checkBox_X5.DisabledCheckedBackColor = Color.FromArgb(200, 200, 200);
            this.checkBox_X5.ForeColor = Color.Black;
            this.checkBox_X5.InstructionName = "X5";
            this.checkBox_X5.Name = "checkBox_X5";
            this.checkBox_X5.NormalBackColor = Color.FromArgb(170, 170, 170);
            this.checkBox_X5.NormalForeColor = Color.FromArgb(1, 1, 1);
            this.checkBox_X5.UseVisualStyleBackColor = false;
            this.checkBox_X5.Click += new EventHandler(this.checkBox_Terminal_Click);

            resources.ApplyResources(this.checkBox_X7, "checkBox_X7");
            this.checkBox_X7.BackColor = Color.Gainsboro;
            this.checkBox_X7.CheckedBackColor = Color.FromArgb(250, 250, 250);
            this.checkBox_X7.CheckedBoldFont = true;
            this.checkBox_X7.CheckedForeColor = Color.FromArgb(10, 10, 10);
            this.checkBox_X7.DisabledBackColor = Color.FromArgb(120, 120, 120);
            this.checkBox_X7.DisabledCheckedBackColor = Color.FromArgb(200, 200, 200);
            this.checkBox_X7.ForeColor = Color.Black;
            this.checkBox_X7.InstructionName = "X7";
            this.checkBox_X7.Name = "checkBox_X7";
            this.checkBox_X7.NormalBackColor = Color.FromArgb(170, 170, 170);
            this.checkBox_X7.NormalForeColor = Color.FromArgb(1, 1, 1);
            this.checkBox_X7.UseVisualStyleBackColor = false;
            this.checkBox_X7.Click += new EventHandler(this.checkBox_Terminal_Click);

            resources.ApplyResources(this.checkBox_X8, "checkBox_X8");
            this.checkBox_X8.BackColor = Color.Gainsboro;
            this.checkBox_X8.CheckedBackColor = Color.FromArgb(250, 250, 250);
            this.checkBox_X8.CheckedBoldFont = true;
            this.checkBox_X8.CheckedForeColor = Color.FromArgb(10, 10, 10);
            this.checkBox_X8.DisabledBackColor = Color.FromArgb(120, 120, 120);
            this.checkBox_X8.DisabledCheckedBackColor = Color.FromArgb(200, 200, 200);
            this.checkBox_X8.ForeColor = Color.Black;
            this.checkBox_X8.InstructionName = "X8";
            this.checkBox_X8.Name = "checkBox_X8";
            this.checkBox_X8.NormalBackColor = Color.FromArgb(170, 170, 170);
            this.checkBox_X8.NormalForeColor = Color.FromArgb(1, 1, 1);
            this.checkBox_X8.UseVisualStyleBackColor = false;
            this.checkBox_X8.Click += new EventHandler(this.checkBox_Terminal_Click);

            resources.ApplyResources(this.checkBox_X9, "checkBox_X9");
            this.checkBox_X9.BackColor = Color.Gainsboro;
            this.checkBox_X9.CheckedBackColor = Color.FromArgb(250, 250, 250);
            this.checkBox_X9.CheckedBoldFont = true;
            this.checkBox_X9.CheckedForeColor = Color.FromArgb(10, 10, 10);
            this.checkBox_X9.DisabledBackColor = Color.FromArgb(120, 120, 120);
            this.checkBox_X9.DisabledCheckedBackColor = Color.FromArgb(200, 200, 200);
            this.checkBox_X9.ForeColor = Color.Black;
            this.checkBox_X9.InstructionName = "X9";
            this.checkBox_X9.Name = "checkBox_X9";
            this.checkBox_X9.NormalBackColor = Color.FromArgb(170, 170, 170);
            this.checkBox_X9.NormalForeColor = Color.FromArgb(1, 1, 1);
            this.checkBox_X9.UseVisualStyleBackColor = false;
            this.checkBox_X9.Click += new EventHandler(this.checkBox_Terminal_Click);

            resources.ApplyResources(this.checkBox_XF, "checkBox_XF");
            this.checkBox_XF.BackColor = Color.Gainsboro;
            this.checkBox_XF.CheckedBackColor = Color.FromArgb(250, 250, 250);
            this.checkBox_XF.CheckedBoldFont = true;
            this.checkBox_XF.CheckedForeColor = Color.FromArgb(10, 10, 10);
            this.checkBox_XF.DisabledBackColor = Color.FromArgb(120, 120, 120);
            this.checkBox_XF.DisabledCheckedBackColor = Color.FromArgb(200, 200, 200);
            this.checkBox_XF.ForeColor = Color.Black;
            this.checkBox_XF.InstructionName = "XF";
            this.checkBox_XF.Name = "checkBox_XF";
            this.checkBox_XF.NormalBackColor = Color.FromArgb(170, 170, 170);
            this.checkBox_XF.NormalForeColor = Color.FromArgb(1, 1, 1);
            this.checkBox_XF.UseVisualStyleBackColor = false;
            this.checkBox_XF.Click += new EventHandler(this.checkBox_Terminal_Click);

            resources.ApplyResources(this.checkBox_XR, "checkBox_XR");
            this.checkBox_XR.BackColor = Color.Gainsboro;
            this.checkBox_XR.CheckedBackColor = Color.FromArgb(250, 250, 250);
            this.checkBox_XR.CheckedBoldFont = true;
            this.checkBox_XR.CheckedForeColor = Color.FromArgb(10, 10, 10);
            this.checkBox_XR.DisabledBackColor = Color.FromArgb(120, 120, 120);
            this.checkBox_XR.DisabledCheckedBackColor = Color.FromArgb(200, 200, 200);
            this.checkBox_XR.ForeColor = Color.Black;
            this.checkBox_XR.InstructionName = "XR";
            this.checkBox_XR.Name = "checkBox_XR";
            this.checkBox_XR.NormalBackColor = Color.FromArgb(170, 170, 170);
            this.checkBox_XR.NormalForeColor = Color.FromArgb(1, 1, 1);
            this.checkBox_XR.UseVisualStyleBackColor = false;
            this.checkBox_XR.Click += new EventHandler(this.checkBox_Terminal_Click);

            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.checkBox_XR);
            this.Controls.Add(this.checkBox_XF);
            this.Controls.Add(this.checkBox_X9);
            this.Controls.Add(this.checkBox_X8);
            this.Controls.Add(this.checkBox_X7);
            this.Controls.Add(this.checkBox_X6);
            this.Controls.Add(this.checkBox_X5);
            this.Controls.Add(this.checkBox_X4);
            this.Controls.Add(this.checkBox_X3);
            this.Controls.Add(this.checkBox_X2);
            this.Controls.Add(this.checkBox_X1);
            this.Name = "TrialRunTerminalControl";
            this.ResumeLayout(false);
        }

        #endregion // デザイナで生成されたコード
    }
}
