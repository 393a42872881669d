/*
 * Shows read-only properties of one logic step: its step number, an output label built from that
 * number, the function code and the function name. Setting StepNo or FunctionCode saves the value
 * and then redraws both of them through UpdateData. FunctionName skips that path and reads and
 * writes its text box directly. The constructor calls UpdateData once, so a new control shows
 * blank step fields and the empty-code placeholder.
 */
using System.Windows.Forms;

namespace ALRIRIO
{
    public partial class CustomizableLogicLogicPropertyControl : UserControl
    {
        #region Field

        /// <summary>
        /// ステップNo.
        /// </summary>
        private int m_nStepNo = -1;

        /// <summary>
        /// 命令コード
        /// </summary>
        private string m_strFunctionCode = string.Empty;

        #endregion

        #region Constructor

        /// <summary>
        /// コンストラクタです。
        /// </summary>
        public CustomizableLogicLogicPropertyControl()
        {
            InitializeComponent();

            // Runs after InitializeComponent because UpdateData writes into the designer-created
            // text boxes.
            UpdateData();
        }
        #endregion

        #region Public Property

        /// <summary>
        /// ステップNo.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public int StepNo
        {
            get
            {
                return m_nStepNo;
            }
            set
            {
                m_nStepNo = value;
                // Redraws the function code as well as the step, because UpdateData always
                // refreshes both.
                UpdateData();
            }
        }

        [System.ComponentModel.Browsable(false)]
        public string FunctionCode
        {
            get
            {
                return m_strFunctionCode;
            }
            set
            {
                m_strFunctionCode = value;
                UpdateData();
            }
        }

        /// <summary>
        /// 命令名称
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public string FunctionName
        {
            get { return textBox_FunctionName.Text; }
            set
            {
                textBox_FunctionName.Text = value;
            }
        }
        #endregion

        /// <summary>
        /// 情報更新
        /// </summary>
        private void UpdateData()
        {
            // ステップNo.
            if (m_nStepNo >= 1)
            {
                textBox_StepNo.Text = m_nStepNo.ToString();
                // The output text is the resource format string applied to the step number, so
                // step 3 gives that format with 3 filled in.
                textBox_Output.Text = string.Format(CustomizableLogicResources.Output_So_Format, m_nStepNo);
            }
            else
            {
                // A StepNo of 0 or any negative value clears both boxes instead of showing a
                // number below 1.
                textBox_StepNo.Text = string.Empty;
                textBox_Output.Text = string.Empty;
            }

            // 命令コード
            if (!string.IsNullOrEmpty(m_strFunctionCode))
            {
                textBox_FunctionCode.Text = m_strFunctionCode;
            }
            else
            {
                // Null and empty codes both show the resource placeholder, so the box is never
                // blank.
                textBox_FunctionCode.Text = CustomizableLogicResources.Property_FunctionCodeEmpty;
            }

        }
    }
}
