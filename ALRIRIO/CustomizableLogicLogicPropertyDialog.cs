/*
 * Modal dialog that edits one logic step held by a CustomizableLogicLogicControl. The constructor
 * copies the step number, function code, name, logic selection, two numeric parameters and
 * explanation text into the form, and OK validates the parameters before writing them back. Each
 * parameter is active only when the control reports it enabled (IsU04Enabled, IsU05Enabled). Its
 * range, decimal places, data format and name come from Setting.U04 or Setting.U05. UpdateUIMask
 * applies the inherited ReadOnly flag to every input and to the OK button. Cancel closes through
 * its designer DialogResult and leaves the control untouched.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using CommonParts;
using ALRIRIO.Properties;

namespace ALRIRIO
{
    /// <summary>
    /// カスタマイズドロジック ロジック特性ダイアログ
    /// </summary>
    public class CustomizableLogicLogicPropertyDialog : CustomizableLogicPropertyDialog
    {
        /// <summary>
        /// コントロール
        /// </summary>
        private CustomizableLogicLogicControl m_control;

        #region Constructor

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CustomizableLogicLogicPropertyDialog( CustomizableLogicLogicControl control )
        {
            // The child controls must exist before anything is bound or filled, because UpdateData
            // writes into them directly.
            InitializeComponent();
            m_control = control;
            // Bound before UpdateData, so the selection control already works on m_control when it
            // is asked to load its values.
            logicSelectControl.SetControl( m_control );
            // Fills the form and ends with UpdateUIMask, so the enabled and read-only states are
            // correct before the dialog is shown.
            UpdateData();
        }
        #endregion

        #region override

        /// <summary>
        /// UIのマスクの更新
        /// </summary>
        protected override void UpdateUIMask()
        {
            // The base class applies its own masking first, and this dialog's inputs are handled
            // on top of it.
            base.UpdateUIMask();
            textBox_Explanation.ReadOnly = ReadOnly;

            // ReadOnly follows the dialog mode only. Enabled is set separately below from whether
            // the step uses each parameter, so a box can be enabled yet read-only.
            numericUpDown_Parameter1.ReadOnly = ReadOnly;
            numericUpDown_Parameter2.ReadOnly = ReadOnly;

            // The selection control applies the same mode to its own inputs.
            logicSelectControl.UpdateUIMask(ReadOnly);

            // A step whose function does not use U04 greys out the number box and both parameter-1
            // labels. All three copy one state, so they always match.
            label_Parameter1.Enabled = m_control.IsU04Enabled;
            numericUpDown_Parameter1.Enabled = label_Parameter1.Enabled;
            label_Parameter1Name.Enabled = label_Parameter1.Enabled;

            // Same rule for parameter 2, driven by IsU05Enabled.
            label_Parameter2.Enabled = m_control.IsU05Enabled;
            numericUpDown_Parameter2.Enabled = label_Parameter2.Enabled;
            label_Parameter2Name.Enabled = label_Parameter2.Enabled;

            // OK
            button_OK.Enabled = !ReadOnly;
        }

        /// <summary>
        /// リソースの解放
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose( bool disposing )
        {
            // Standard disposal pattern: the component container is released only on managed
            // disposal, and the base form then disposes its controls.
            if( disposing && ( components != null ) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #endregion

        #region designer

        /// <summary>
        /// コントロールの初期化
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CustomizableLogicLogicPropertyDialog));
            this.label_Parameter1 = new System.Windows.Forms.Label();
            this.label_Parameter2 = new System.Windows.Forms.Label();
            this.numericUpDown_Parameter1 = new CustomizableLogicParameterNumericUpDown();
            this.numericUpDown_Parameter2 = new CustomizableLogicParameterNumericUpDown();
            this.textBox_Explanation = new System.Windows.Forms.TextBox();
            this.button_Cancel = new System.Windows.Forms.Button();
            this.button_OK = new System.Windows.Forms.Button();
            this.label_Explanation = new System.Windows.Forms.Label();
            this.label_Parameter1Name = new System.Windows.Forms.Label();
            this.label_Parameter2Name = new System.Windows.Forms.Label();
            this.logicProperty = new CustomizableLogicLogicPropertyControl();
            this.logicSelectControl = new CustomizableLogicLogicSelectControl();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Parameter1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Parameter2)).BeginInit();
            this.SuspendLayout();
            // 
            // label_Parameter1
            // 
            resources.ApplyResources(this.label_Parameter1, "label_Parameter1");
            this.label_Parameter1.Name = "label_Parameter1";
            // 
            // label_Parameter2
            // 
            resources.ApplyResources(this.label_Parameter2, "label_Parameter2");
            this.label_Parameter2.Name = "label_Parameter2";
            // 
            // numericUpDown_Parameter1
            // 
            this.numericUpDown_Parameter1.DataFormat = 0;
            resources.ApplyResources(this.numericUpDown_Parameter1, "numericUpDown_Parameter1");
            this.numericUpDown_Parameter1.Maximum = new decimal(new int[] {
            999999,
            0,
            0,
            131072});
            this.numericUpDown_Parameter1.Minimum = new decimal(new int[] {
            999999,
            0,
            0,
            -2147352576});
            this.numericUpDown_Parameter1.Name = "numericUpDown_Parameter1";
            this.numericUpDown_Parameter1.UpDownMaximum = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.numericUpDown_Parameter1.UpDownMinimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // numericUpDown_Parameter2
            // 
            this.numericUpDown_Parameter2.DataFormat = 0;
            resources.ApplyResources(this.numericUpDown_Parameter2, "numericUpDown_Parameter2");
            this.numericUpDown_Parameter2.Maximum = new decimal(new int[] {
            999999,
            0,
            0,
            131072});
            this.numericUpDown_Parameter2.Minimum = new decimal(new int[] {
            999999,
            0,
            0,
            -2147352576});
            this.numericUpDown_Parameter2.Name = "numericUpDown_Parameter2";
            this.numericUpDown_Parameter2.UpDownMaximum = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.numericUpDown_Parameter2.UpDownMinimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // textBox_Explanation
            // 
            this.textBox_Explanation.AcceptsReturn = true;
            resources.ApplyResources(this.textBox_Explanation, "textBox_Explanation");
            this.textBox_Explanation.Name = "textBox_Explanation";
            // 
            // button_Cancel
            // 
            resources.ApplyResources(this.button_Cancel, "button_Cancel");
            this.button_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button_Cancel.Name = "button_Cancel";
            this.button_Cancel.UseVisualStyleBackColor = true;
            // 
            // button_OK
            // 
            resources.ApplyResources(this.button_OK, "button_OK");
            this.button_OK.Name = "button_OK";
            this.button_OK.UseVisualStyleBackColor = true;
            this.button_OK.Click += new System.EventHandler(this.button_OK_Click);
            // 
            // label_Explanation
            // 
            resources.ApplyResources(this.label_Explanation, "label_Explanation");
            this.label_Explanation.Name = "label_Explanation";
            // 
            // label_Parameter1Name
            // 
            resources.ApplyResources(this.label_Parameter1Name, "label_Parameter1Name");
            this.label_Parameter1Name.Name = "label_Parameter1Name";
            // 
            // label_Parameter2Name
            // 
            resources.ApplyResources(this.label_Parameter2Name, "label_Parameter2Name");
            this.label_Parameter2Name.Name = "label_Parameter2Name";
            // 
            // logicProperty
            // 
            this.logicProperty.FunctionCode = global::ALRIRIO.Properties.Resources.String1;
            this.logicProperty.FunctionName = "";
            resources.ApplyResources(this.logicProperty, "logicProperty");
            this.logicProperty.Name = "logicProperty";
            this.logicProperty.StepNo = -1;
            // 
            // logicSelectControl
            // 
            resources.ApplyResources(this.logicSelectControl, "logicSelectControl");
            this.logicSelectControl.Name = "logicSelectControl";
            // 
            // CustomizableLogicLogicPropertyDialog
            // 
            this.AcceptButton = this.button_OK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.button_Cancel;
            this.Controls.Add(this.logicSelectControl);
            this.Controls.Add(this.label_Parameter2Name);
            this.Controls.Add(this.label_Parameter1Name);
            this.Controls.Add(this.textBox_Explanation);
            this.Controls.Add(this.button_Cancel);
            this.Controls.Add(this.button_OK);
            this.Controls.Add(this.label_Explanation);
            this.Controls.Add(this.numericUpDown_Parameter2);
            this.Controls.Add(this.numericUpDown_Parameter1);
            this.Controls.Add(this.label_Parameter2);
            this.Controls.Add(this.label_Parameter1);
            this.Controls.Add(this.logicProperty);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CustomizableLogicLogicPropertyDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Parameter1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Parameter2)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        #region method

        /// <summary>
        /// データの更新
        /// </summary>
        private void UpdateData()
        {
            // Header fields: step number, U01 function code, and the control's PropertyText shown
            // as the function name.
            logicProperty.StepNo = m_control.StepNo;
            logicProperty.FunctionCode = m_control.U01FunctionCode;
            logicProperty.FunctionName = m_control.PropertyText;

            // bSaveAndValidate:false loads the selection from the control into the selection UI. The OK
            // handler calls the same method with bSaveAndValidate:true to write it back.
            logicSelectControl.UpdateData( bSaveAndValidate:false );
            // Parameter 1 takes its range and name from the U04 setting and its value from
            // Parameter1. Parameter 2 does the same with U05 and Parameter2, and a disabled
            // parameter is blanked instead.
            SetParameterControl( numericUpDown_Parameter1, label_Parameter1Name, m_control.IsU04Enabled, m_control.Setting.U04, m_control.Parameter1 );
            SetParameterControl( numericUpDown_Parameter2, label_Parameter2Name, m_control.IsU05Enabled, m_control.Setting.U05, m_control.Parameter2 );

            textBox_Explanation.Text = m_control.Explanation;

            // Run last so the masks act on the final values and labels.
            UpdateUIMask();
        }
    
        /// <summary>
        /// 入力チェック
        /// </summary>
        /// <returns></returns>
        private bool CheckInputData()
        {
            // Parameter 1 is checked before parameter 2, and the first failure stops the check. At
            // most one warning is shown, and focus lands on the failing box.
            if( m_control.IsU04Enabled && !CheckParameter( numericUpDown_Parameter1, m_control.Setting.U04, CustomizableLogicResources.Parameter1 ) )
            {
                return false;
            }

            if( m_control.IsU05Enabled && !CheckParameter( numericUpDown_Parameter2, m_control.Setting.U05, CustomizableLogicResources.Parameter2 ) )
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// パラメータ
        /// </summary>
        /// <param name="numericUpDownParameter"></param>
        /// <param name="labelParameterName"></param>
        /// <param name="bEnabled"></param>
        /// <param name="parameterSetting"></param>
        /// <param name="dValue"></param>
        private static void SetParameterControl(
            CustomizableLogicParameterNumericUpDown numericUpDownParameter,
            Label labelParameterName,
            bool bEnabled,
            CustomizableLogicStepFunctionParameter parameterSetting,
            double dValue )
        {
            // An enabled parameter takes its precision, up/down range, data format and display
            // name from the setting. The shown value is the step's stored double, cast to decimal.
            if( bEnabled )
            {
                numericUpDownParameter.DecimalPlaces = parameterSetting.GetDecimalPlaces();
                numericUpDownParameter.UpDownMaximum = (decimal)parameterSetting.UpperLimit;
                numericUpDownParameter.UpDownMinimum = (decimal)parameterSetting.LowerLimit;
                numericUpDownParameter.DataFormat = parameterSetting.DataFormat;
                numericUpDownParameter.Value =(decimal)dValue;
                labelParameterName.Text = parameterSetting.Name;
            }
            else
            {
                // Only the text and the name label are cleared, and Value is left as it was. OK
                // never copies it back, because the write-back also checks the enabled flag.
                numericUpDownParameter.Text = string.Empty;
                labelParameterName.Text = string.Empty;
            }
        }

        /// <summary>
        /// パラメータのチェック
        /// </summary>
        /// <param name="numericUpDownParameter"></param>
        /// <param name="parameterSetting"></param>
        /// <param name="strCaption"></param>
        /// <returns></returns>
        private static bool CheckParameter(
            CustomizableLogicParameterNumericUpDown numericUpDownParameter,
            CustomizableLogicStepFunctionParameter parameterSetting,
            string strCaption )
        {
            // The limits are doubles, so the decimal value is converted before comparing. Example
            // with LowerLimit 0 and UpperLimit 100: -1 fails here, 150 fails the upper check, and
            // 50 goes on to the decimal-places test.
            if( decimal.ToDouble( numericUpDownParameter.Value ) < parameterSetting.LowerLimit )
            {
                Common.dispWarning( string.Format( CustomizableLogicResources.Parameter_BelowLowerLimit_Format, strCaption ) );
                ControlFunc.SetFocus( numericUpDownParameter );
                return false;
            }
            if( decimal.ToDouble( numericUpDownParameter.Value ) > parameterSetting.UpperLimit )
            {
                Common.dispWarning( string.Format( CustomizableLogicResources.Parameter_ExceedsUpperLimit_Format, strCaption ) );
                ControlFunc.SetFocus( numericUpDownParameter );
                return false;
            }
            // Precision is tested by the control's own IsEnableDecimalPlaces, and a failure uses
            // the generic invalid-value message with the same caption.
            if( !numericUpDownParameter.IsEnableDecimalPlaces() )
            {
                Common.dispWarning( string.Format( CustomizableLogicResources.Parameter_Invalid_Format, strCaption ) );
                ControlFunc.SetFocus( numericUpDownParameter );
                return false;
            }
            return true;
        }
        #endregion

        #region Event

        /// <summary>
        /// ダイアログ表示後のイベント
        /// </summary>
        /// <param name="e"></param>
        protected override void OnShown( EventArgs e )
        {
            // Focus is set first, then base.OnShown raises the Shown event to any subscribers.
            ControlFunc.Focus( numericUpDown_Parameter1, numericUpDown_Parameter2, textBox_Explanation );
            base.OnShown( e );
        }

        /// <summary>
        /// OKボタン押下
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button_OK_Click( object sender, EventArgs e )
        {
            // Invalid input keeps the dialog open and changes nothing on the control.
            if( !CheckInputData() )
            {
                return;
            }

            // The selection is written back only after both parameters have passed validation.
            logicSelectControl.UpdateData( bSaveAndValidate:true );

            // Disabled parameters are skipped, so their stored values on the control stay as they
            // were.
            if( m_control.IsU04Enabled )
            {
                m_control.Parameter1 = decimal.ToDouble( numericUpDown_Parameter1.Value );
            }
            if( m_control.IsU05Enabled )
            {
                m_control.Parameter2 = decimal.ToDouble( numericUpDown_Parameter2.Value );
            }

            // The explanation is always copied, including an empty text.
            m_control.Explanation = textBox_Explanation.Text;

            // The OK button has no designer DialogResult, so the result is set here before
            // closing. Cancel relies on the DialogResult set in the designer instead.
            DialogResult = DialogResult.OK;
            Close();
        }
        #endregion

        #region コンポーネント

        /// <summary>
        /// システムが使用するコンポーネント
        /// </summary>
        private IContainer components = null;

        /// <summary>
        /// ロジック特性
        /// </summary>
        private CustomizableLogicLogicPropertyControl logicProperty;

        /// <summary>
        /// ラベル(パラメータ1)
        /// </summary>
        private Label label_Parameter1;

        /// <summary>
        /// ラベル(パラメータ2)
        /// </summary>
        private Label label_Parameter2;

        /// <summary>
        /// パラメータ1
        /// </summary>
        private CustomizableLogicParameterNumericUpDown numericUpDown_Parameter1;

        /// <summary>
        /// パラメータ2
        /// </summary>
        private CustomizableLogicParameterNumericUpDown numericUpDown_Parameter2;

        /// <summary>
        /// 説明
        /// </summary>
        private TextBox textBox_Explanation;

        /// <summary>
        /// キャンセルボタン
        /// </summary>
        private Button button_Cancel;

        /// <summary>
        /// OKボタン
        /// </summary>
        private Button button_OK;

        /// <summary>
        /// ラベル(説明)
        /// </summary>
        private Label label_Explanation;

        /// <summary>
        /// ラベル(パラメータ1名称)
        /// </summary>
        private Label label_Parameter1Name;

        /// <summary>
        /// ラベル(パラメータ2名称)
        /// </summary>
        private Label label_Parameter2Name;

        /// <summary>
        /// ロジック選択
        /// </summary>
        private CustomizableLogicLogicSelectControl logicSelectControl;
        #endregion

    }
}
