/*
 * Modal progress dialog that runs a background worker to write function settings to an inverter.
 * SetParameter must be called before the dialog is shown; it sets the station number and sizes the
 * progress bar from the count the worker returns. OnShown attaches the handlers and starts the
 * worker. Progress is passed to the UI thread through Invoke. On completion the dialog shows a
 * message, sets DialogResult and closes through CloseLockForm.Close, which is the only way past
 * the close lock, while ControlBox is off.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using CustomControl;

namespace ALRIRIO
{
    /// <summary>
    /// インバータへの機能設定書き込みダイアログ.
    /// </summary>
    public class CustomizableLogicInverterWriteDialog : CloseLockForm
    {
        /// <summary>
        /// カスタマイズ編集ワーカー.
        /// </summary>
        private CustomizableLogicInverterWriteWorker m_worker;

        public CustomizableLogicInverterWriteDialog(ICustomizableLogicLogger logger)
        {
            InitializeComponent();

            // Each dialog creates its own worker and hands the logger to it.
            m_worker = new CustomizableLogicInverterWriteWorker(logger);
        }

        /// <summary>
        /// インバータへ書き込むパラメータを設定します.
        /// </summary>
        /// <param name="sKyoku">局番を指定します.</param>
        /// <param name="kisyuIni">機種initファイルの情報を指定します.</param>
        /// <param name="writeCodeList">インバータへの書き込み値を指定します.</param>
        public void SetParameter(
            Int16 sKyoku,
            CustomizableLogicKisyuIni kisyuIni,
            PrdParaMonFuncList writeCodeList)
        {
            m_worker.Kyoku = sKyoku;
            progressBar.Value = 0;
            // Value is reset to 0 first. The maximum is whatever count the worker's SetParameter
            // returns, and the reported progress is measured on that scale.
            progressBar.Maximum = m_worker.SetParameter(kisyuIni, writeCodeList);
        }

        /// <summary>
        /// 書き込み状態の表示を更新します.
        /// </summary>
        /// <param name="e">イベントの引数を指定します.</param>
        public void UpdateProgress(ProgressChangedEventArgs e)
        {
            // ProgressPercentage is used as a raw value on the scale set in SetParameter; a value
            // above Maximum makes ProgressBar throw ArgumentOutOfRangeException.
            progressBar.Value = e.ProgressPercentage;
        }

        protected override void OnShown(EventArgs e)
        {
            // The handlers are attached here, so the worker starts only once the form is visible.
            m_worker.ProgressChanged += Worker_ProgressChanged;
            m_worker.RunWorkerCompleted += Worker_RunWorkerCompleted;
            m_worker.RunWorkerAsync();

            base.OnShown(e);
        }

        /// <summary>
        /// 停止ボタンの処理こ行います.
        /// </summary>
        /// <param name="sender">コントロールの情報を指定します.</param>
        /// <param name="e">e</param>
        private void button_Cancel_Click(object sender, EventArgs e)
        {
            // Cancelling needs confirmation. The button is then disabled so the stop request is
            // sent once; CancelAsync only requests a stop, and the dialog closes when the worker
            // completes.
            if (Common.dispInfoOKCancel(CustomizableLogicResources.Common_Stop_Confirm) == DialogResult.OK)
            {
                button_Cancel.Enabled = false;
                m_worker.CancelAsync();
            }
        }

        private void Worker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // Invoke blocks the worker thread until UpdateProgress has run on the UI thread.
            Invoke(new CustomizableLogicInverterWriteWorker.ProgressChangedDelegate(UpdateProgress), e);
        }

        private void Worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Defaults to Cancel; only Succeeded turns it into OK. A result value not listed below
            // closes the dialog with no message.
            DialogResult = DialogResult.Cancel;
            if (e.Cancelled)
            {
                Common.dispWarning(CustomizableLogicResources.WriteToInverter_Cancel);
            }
            else
            {
                switch ((CustomizableLogicInverterWriteWorker.Results)e.Result)
                {
                    case CustomizableLogicInverterWriteWorker.Results.Succeeded:
                        Common.dispInfoOK(CustomizableLogicResources.WriteToInverter_Succeeded);
                        DialogResult = DialogResult.OK;
                        break;
                    case CustomizableLogicInverterWriteWorker.Results.Failed_Write:
                        Common.dispError(CustomizableLogicResources.WriteToInverter_Failed_Write);
                        break;
                    case CustomizableLogicInverterWriteWorker.Results.Failed_Runnning:
                        Common.dispError(CustomizableLogicResources.WriteToInverter_Failed_Runnning);
                        break;
                }
            }
            // This is CloseLockForm.Close, which lifts the lock so the form can close.
            Close();
        }

        #region デザイナ

        private IContainer components;
        private ProgressBar progressBar;
        private Label label_Message;
        private Button button_Cancel;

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
            ComponentResourceManager resources = new ComponentResourceManager(typeof(CustomizableLogicInverterWriteDialog));
            progressBar = new ProgressBar();
            label_Message = new Label();
            button_Cancel = new Button();
            SuspendLayout();
            //
            // progressBar
            //
            resources.ApplyResources(progressBar, "progressBar");
            progressBar.Name = "progressBar";
            progressBar.Step = 1;
            //
            // label_Message
            //
            resources.ApplyResources(label_Message, "label_Message");
            label_Message.Name = "label_Message";
            //
            // button_Cancel
            //
            resources.ApplyResources(button_Cancel, "button_Cancel");
            button_Cancel.Name = "button_Cancel";
            button_Cancel.UseVisualStyleBackColor = true;
            button_Cancel.Click += button_Cancel_Click;
            //
            // CustomizableLogicInverterWriteDialog
            //
            resources.ApplyResources(this, "$this");
            AutoScaleMode = AutoScaleMode.Font;
            ControlBox = false;
            Controls.Add(button_Cancel);
            Controls.Add(label_Message);
            Controls.Add(progressBar);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "CustomizableLogicInverterWriteDialog";
            ShowIcon = false;
            ShowInTaskbar = false;
            ResumeLayout(false);
        }

        #endregion

    } // class CustomizableLogicInverterWriteDialog
} // namespace
