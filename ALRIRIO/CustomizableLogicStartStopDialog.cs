/*
 * Modal dialog that lets the user pick an inverter by station number and start or stop its
 * customizable logic. OnLoad fills the inverter list and preselects the station passed to the
 * constructor. Start and Stop run the request and close with OK only when it succeeds, while the
 * cancel button closes with Cancel. GetSelectedKyoku gives the caller the chosen station
 * afterwards.
 */
using System;
using System.Windows.Forms;

namespace ALRIRIO
{
    /// <summary>
    /// カスタマイズロジック起動・終了ダイアログ
    /// </summary>
    public class CustomizableLogicStartStopDialog : Form
    {
        #region [Members]
        /// <summary>
        /// インバータ情報、インバータの内容を表示
        /// </summary>
        private INVTargetComboBox comboBox_INV_Target;

        /// <summary>
        /// インバータコンボボックスのラベル
        /// </summary>
        private Label label_INV;

        /// <summary>
        /// 起動ボタン
        /// </summary>
        private Button button_Start;

        /// <summary>
        /// 停止ボタン
        /// </summary>
        private Button button_Stop;

        /// <summary>
        /// キャンセルボタン
        /// </summary>
        private Button button_Cancel;

        /// <summary>
        /// デフォルト局
        /// </summary>
        private short m_sDefaultKyoku = 1;
        #endregion

        /// <summary>
        /// necessary for Wins form dedigner
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// clean up any resource being used
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Wins Form Designer support method
        /// don't modify the content of the method with the code editor
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CustomizableLogicStartStopDialog));
            this.label_INV = new System.Windows.Forms.Label();
            this.button_Start = new System.Windows.Forms.Button();
            this.button_Stop = new System.Windows.Forms.Button();
            this.button_Cancel = new System.Windows.Forms.Button();
            this.comboBox_INV_Target = new ALRIRIO.INVTargetComboBox();
            this.SuspendLayout();
            // 
            // label_INV
            // 
            this.label_INV.AccessibleDescription = null;
            this.label_INV.AccessibleName = null;
            resources.ApplyResources(this.label_INV, "label_INV");
            this.label_INV.Font = null;
            this.label_INV.Name = "label_INV";
            // 
            // button_Start
            // 
            this.button_Start.AccessibleDescription = null;
            this.button_Start.AccessibleName = null;
            resources.ApplyResources(this.button_Start, "button_Start");
            this.button_Start.BackgroundImage = null;
            this.button_Start.Font = null;
            this.button_Start.Name = "button_Start";
            this.button_Start.UseVisualStyleBackColor = true;
            this.button_Start.Click += new System.EventHandler(this.button_Start_Click);
            // 
            // button_Stop
            // 
            this.button_Stop.AccessibleDescription = null;
            this.button_Stop.AccessibleName = null;
            resources.ApplyResources(this.button_Stop, "button_Stop");
            this.button_Stop.BackgroundImage = null;
            this.button_Stop.Font = null;
            this.button_Stop.Name = "button_Stop";
            this.button_Stop.UseVisualStyleBackColor = true;
            this.button_Stop.Click += new System.EventHandler(this.button_Stop_Click);
            // 
            // button_Cancel
            // 
            this.button_Cancel.AccessibleDescription = null;
            this.button_Cancel.AccessibleName = null;
            resources.ApplyResources(this.button_Cancel, "button_Cancel");
            this.button_Cancel.BackgroundImage = null;
            this.button_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button_Cancel.Font = null;
            this.button_Cancel.Name = "button_Cancel";
            this.button_Cancel.UseVisualStyleBackColor = true;
            // 
            // comboBox_INV_Target
            // 
            this.comboBox_INV_Target.AccessibleDescription = null;
            this.comboBox_INV_Target.AccessibleName = null;
            resources.ApplyResources(this.comboBox_INV_Target, "comboBox_INV_Target");
            this.comboBox_INV_Target.BackgroundImage = null;
            this.comboBox_INV_Target.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_INV_Target.Font = null;
            this.comboBox_INV_Target.FormattingEnabled = true;
            this.comboBox_INV_Target.Name = "comboBox_INV_Target";
            // 
            // CustomizableLogicStartStopDialog
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.CancelButton = this.button_Cancel;
            this.Controls.Add(this.button_Cancel);
            this.Controls.Add(this.button_Stop);
            this.Controls.Add(this.button_Start);
            this.Controls.Add(this.comboBox_INV_Target);
            this.Controls.Add(this.label_INV);
            this.Font = null;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = null;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CustomizableLogicStartStopDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="sDefaultKyoku">デフォルト局</param>
        public CustomizableLogicStartStopDialog(short sDefaultKyoku)
        {
            this.InitializeComponent();
            // Only stored here; it takes effect in OnLoad, once the combo box has its items.
            m_sDefaultKyoku = sDefaultKyoku;
        }
        /// <summary>
        /// ユーザーが選択した局番号を取得
        /// </summary>
        /// <returns>局番号</returns>
        public short GetSelectedKyoku()
        {
            // Reads the combo box directly, so after the dialog closes with OK it returns the
            // station the request was sent to.
            return this.comboBox_INV_Target.getSelectedKyoku();
        }
        /// <summary>
        /// スタートストップ
        /// </summary>
        /// <param name="bStart">true：スタート</param>
        /// <returns>成功</returns>
        private bool StartStop(bool bStart)
        {
            // The wait cursor is shown for the duration of the request and removed by the using
            // block even if the call throws.
            using (CommonParts.WaitCursor refWait = new CommonParts.WaitCursor())
            {
                // The station is read from the combo box at click time, not taken from the
                // constructor's default.
                CustomizableLogicOnline online = new CustomizableLogicOnline(this.comboBox_INV_Target.getSelectedKyoku());

                return CustomizableLogicInverterAccess.StarStopCustomizableLogic(online, bStart);
            }
        }

        #region [Overrides]
        /// <summary>
        /// ロード完了時に呼ばれる。
        /// </summary>
        /// <param name="e">イベント引数</param>
        protected override void OnLoad(EventArgs e)
        {
            // Items must be filled before the default station can be selected among them.
            this.comboBox_INV_Target.setInverterItems();
            this.comboBox_INV_Target.selectIndexFromKyoku(m_sDefaultKyoku);

            base.OnLoad(e);
        }
        #endregion

        #region [Event Function]
        /// <summary>
        /// 起動ボタンをクリック。
        /// </summary>
        private void button_Start_Click(object sender, EventArgs e)
        {
            if (this.StartStop(true) == false)
            {
                // On failure the dialog stays open so the user can retry, pick another inverter or
                // cancel.
                return;
            }

            this.DialogResult = DialogResult.OK;
            this.Close();
        }
        /// <summary>
        /// 停止ボタンクリック
        /// </summary>
        private void button_Stop_Click(object sender, EventArgs e)
        {
            if (this.StartStop(false) == false)
            {
                return;
            }

            // OK tells the caller that the start or stop request succeeded.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
        #endregion
    }
}
