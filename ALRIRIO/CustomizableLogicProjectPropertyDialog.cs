/*
 * Shows a project's file name, drive model, region, voltage, capacity and step count as read-only
 * text, and lets the user edit only the explanation. The constructor copies the caller's inverter
 * info into the dialog's own instance and fills the boxes through UpdateData. The Edit button runs
 * the inverter select dialog; on OK it copies that result in and refreshes the boxes. The dialog's
 * OK checks the explanation length and writes the text straight to the project node. The inverter
 * change is only exposed through InverterInfo and IsInverterChanged, for the caller to apply.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using CommonParts;

namespace ALRIRIO
{
    /// <summary>
    /// CustomizableLogicプロジェクトプロパティダイアログクラス
    /// </summary>
    /// <remarks>
    /// CustomizableLogicプロジェクトプロパティダイアログを表示するクラス
    /// </remarks>
    public partial class CustomizableLogicProjectPropertyDialog : CustomizableLogicPropertyDialog
    {
        #region フィールド

        /// <summary>
        /// A separate instance from the one passed in, so choices made through the Edit button land
        /// here and not on the caller's object.
        /// </summary>
        private CustomizableLogicInverterInfo m_inverterInfo = new CustomizableLogicInverterInfo();

        private CustomizableLogicProjectNode m_tvnProject;

        /// <summary>
        /// Set on any OK from the select dialog, even if the same drive is picked again. It stays
        /// set if this dialog then closes with Cancel.
        /// </summary>
        private bool m_bInverterChanged;

        #endregion

        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <remarks>
        /// コンストラクタ
        /// </remarks>
        /// <param name="tvnProject">プロジェクトノード</param>
        /// <param name="inverterInfo">インバータ情報</param>
        public CustomizableLogicProjectPropertyDialog(CustomizableLogicProjectNode tvnProject, CustomizableLogicInverterInfo inverterInfo)
        {
            InitializeComponent();

            m_tvnProject = tvnProject;

            m_inverterInfo.CopyFrom(inverterInfo);

            // MaxLength only limits typing, so an existing explanation longer than the limit still
            // loads below; CheckInputData catches that case.
            textBox_Explanation.MaxLength = CustomizableLogicIni.CSTMINF.MaxExplanation;

            textBox_FileName.Text = m_tvnProject.ProjectName;
            textBox_Explanation.Text = m_tvnProject.Explanation;

            UpdateData();
        }
        #endregion

        #region プロパティ

        /// <summary>
        /// インバータ情報プロパティ
        /// </summary>
        public CustomizableLogicInverterInfo InverterInfo
        {
            get { return m_inverterInfo; }
        }

        /// <summary>
        /// インバータ変更判定プロパティ
        /// </summary>
        public bool IsInverterChanged
        {
            get { return m_bInverterChanged; }
        }

        #endregion

        #region プロテクトメソッド

        /// <summary>
        /// 表示可能状態の設定
        /// </summary>
        protected override void UpdateUIMask()
        {
            // Read-only mode blocks both ways to change data, OK and Edit, while Cancel stays
            // usable.
            base.UpdateUIMask();
            textBox_Explanation.ReadOnly = ReadOnly;
            button_OK.Enabled = !ReadOnly;
            button_Edit.Enabled = !ReadOnly;
        }

        #endregion

        #region プライベートメソッド

        /// <summary>
        /// データの表示
        /// </summary>
        /// <remarks>
        /// データの表示
        /// </remarks>
        private void UpdateData()
        {
            // Converts the inverter info to indexes once. The voltage string depends on region and
            // model, and the capacity string on all three.
            API.LoaderInternalIndex inverterIndex = CustomizableLogicFunc.ToLoaderInternalIndex(m_inverterInfo);

            textBox_Model.Text = m_inverterInfo.Kisyu.GetKisyuName();

            // Each conversion has its own try, so if one throws, its box keeps the text it had and
            // the later boxes are still filled.
            try
            {
                textBox_Region.Text = API.ToRegionString(inverterIndex.RegionIndex, inverterIndex.ModelIndex);
            }
            catch
            {

            }

            try
            {
                textBox_Voltage.Text = API.ToVoltageString(inverterIndex.VoltageIndex, inverterIndex.RegionIndex, inverterIndex.ModelIndex);
            }
            catch
            {
                
            }

            try
            {
                textBox_Capacity.Text = API.ToCapacityString(inverterIndex.CapacityIndex, inverterIndex.RegionIndex, inverterIndex.ModelIndex, inverterIndex.VoltageIndex);
            }
            catch
            {
                
            }
            
            textBox_StepNum.Text = m_inverterInfo.MaxNumStep.ToString();
        }

        /// <summary>
        /// 入力データを確認
        /// </summary>
        /// <returns>True=正常/False=異常</returns>
        private bool CheckInputData()
        {
            if (!CommonParts.ControlFunc.IsInnerLength(textBox_Explanation))
            {
                CustomizableLogicMsgBox.ShowStringLengthOver(textBox_Explanation.MaxLength);
                CommonParts.ControlFunc.SetFocus(textBox_Explanation);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Shownイベント
        /// </summary>
        /// <remarks>
        /// Shownイベント
        /// </remarks>
        /// <param name="e">イベントのデータ</param>
        protected override void OnShown(EventArgs e)
        {
            // Puts the caret in the one editable box when the dialog first appears.
            CommonParts.ControlFunc.Focus(textBox_Explanation);
            base.OnShown(e);
        }

        /// <summary>
        /// OKボタンクリック時
        /// </summary>
        /// <remarks>
        /// OKボタンクリック時
        /// </remarks>
        private void button_OK_Click(object sender, EventArgs e)
        {
            // Nothing is written back until the length check passes; on failure the dialog stays
            // open with focus on the explanation.
            if (!CheckInputData())
            {
                return;
            }

            m_tvnProject.Explanation = textBox_Explanation.Text;

            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// 「編集」ボタンクリック時
        /// </summary>
        /// <remarks>
        /// 「編集」ボタンクリック時
        /// </remarks>
        private void button_Edit_Click(object sender, EventArgs e)
        {
            using (CustomizableLogicInverterSelectDialog dialog = new CustomizableLogicInverterSelectDialog(m_inverterInfo))
            {
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    m_bInverterChanged = true;

                    m_inverterInfo.CopyFrom(dialog.InverterInfo);

                    UpdateData();
                }
            }
        }
        #endregion
    }
}
