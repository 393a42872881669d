/*
 * A modal dialog for editing one program node's name and explanation, with its priority shown
 * read-only. The constructor loads the values from the node and its main node. Edits are checked
 * for length and for a name clash among the main node's children before they are written back. The
 * priority button checks and writes back first, then opens a separate priority dialog and reloads
 * the shown values if that dialog returns OK. OK writes back and closes with DialogResult.OK;
 * Cancel writes nothing, but values already written by the priority button remain.
 */
using System;
using System.Windows.Forms;
using CommonParts;
using ALRIRIO;

namespace ALRIRIO
{
    /// <summary>
    /// カスタマイズ論理のプログラム属性ダイアログのクラス
    /// </summary>
    public class CustomizableLogicProgramPropertyDialog : CustomizableLogicPropertyDialog
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TextBox textBox_Name;
        private System.Windows.Forms.Label label_Name;
        private System.Windows.Forms.Label label_Priority;
        private System.Windows.Forms.TextBox textBox_Priority;
        private System.Windows.Forms.Button button_Priority;
        private System.Windows.Forms.Button button_OK;
        private System.Windows.Forms.Button button_Cancel;
        private System.Windows.Forms.TextBox textBox_Explanation;
        private System.Windows.Forms.Label label_Explanation;

        /// <summary>
        /// プログラムメインノード
        /// </summary>
        private CustomizableLogicProgramMainNode m_tvnProgramMain;
        /// <summary>
        /// プログラムノード
        /// </summary>
        private CustomizableLogicProgramNode m_tvnProgram;

        private bool m_bPriorityChanged;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CustomizableLogicProgramPropertyDialog));
            this.textBox_Name = new System.Windows.Forms.TextBox();
            this.label_Name = new System.Windows.Forms.Label();
            this.label_Priority = new System.Windows.Forms.Label();
            this.textBox_Priority = new System.Windows.Forms.TextBox();
            this.button_Priority = new System.Windows.Forms.Button();
            this.button_OK = new System.Windows.Forms.Button();
            this.button_Cancel = new System.Windows.Forms.Button();
            this.textBox_Explanation = new System.Windows.Forms.TextBox();
            this.label_Explanation = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // textBox_Name
            // 
            this.textBox_Name.AccessibleDescription = null;
            this.textBox_Name.AccessibleName = null;
            resources.ApplyResources(this.textBox_Name, "textBox_Name");
            this.textBox_Name.BackgroundImage = null;
            this.textBox_Name.Font = null;
            this.textBox_Name.Name = "textBox_Name";
            // 
            // label_Name
            // 
            this.label_Name.AccessibleDescription = null;
            this.label_Name.AccessibleName = null;
            resources.ApplyResources(this.label_Name, "label_Name");
            this.label_Name.Font = null;
            this.label_Name.Name = "label_Name";
            // 
            // label_Priority
            // 
            this.label_Priority.AccessibleDescription = null;
            this.label_Priority.AccessibleName = null;
            resources.ApplyResources(this.label_Priority, "label_Priority");
            this.label_Priority.Font = null;
            this.label_Priority.Name = "label_Priority";
            // 
            // textBox_Priority
            // 
            this.textBox_Priority.AccessibleDescription = null;
            this.textBox_Priority.AccessibleName = null;
            resources.ApplyResources(this.textBox_Priority, "textBox_Priority");
            this.textBox_Priority.BackgroundImage = null;
            this.textBox_Priority.Font = null;
            this.textBox_Priority.Name = "textBox_Priority";
            this.textBox_Priority.ReadOnly = true;
            // 
            // button_Priority
            // 
            this.button_Priority.AccessibleDescription = null;
            this.button_Priority.AccessibleName = null;
            resources.ApplyResources(this.button_Priority, "button_Priority");
            this.button_Priority.BackgroundImage = null;
            this.button_Priority.Font = null;
            this.button_Priority.Name = "button_Priority";
            this.button_Priority.UseVisualStyleBackColor = true;
            this.button_Priority.Click += new System.EventHandler(this.button_Priority_Click);
            // 
            // button_OK
            // 
            this.button_OK.AccessibleDescription = null;
            this.button_OK.AccessibleName = null;
            resources.ApplyResources(this.button_OK, "button_OK");
            this.button_OK.BackgroundImage = null;
            this.button_OK.Font = null;
            this.button_OK.Name = "button_OK";
            this.button_OK.UseVisualStyleBackColor = true;
            this.button_OK.Click += new System.EventHandler(this.button_OK_Click);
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
            // textBox_Explanation
            // 
            this.textBox_Explanation.AcceptsReturn = true;
            this.textBox_Explanation.AccessibleDescription = null;
            this.textBox_Explanation.AccessibleName = null;
            resources.ApplyResources(this.textBox_Explanation, "textBox_Explanation");
            this.textBox_Explanation.BackgroundImage = null;
            this.textBox_Explanation.Font = null;
            this.textBox_Explanation.Name = "textBox_Explanation";
            // 
            // label_Explanation
            // 
            this.label_Explanation.AccessibleDescription = null;
            this.label_Explanation.AccessibleName = null;
            resources.ApplyResources(this.label_Explanation, "label_Explanation");
            this.label_Explanation.Font = null;
            this.label_Explanation.Name = "label_Explanation";
            // 
            // CustomizableLogicProgramPropertyDialog
            // 
            this.AcceptButton = this.button_OK;
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.CancelButton = this.button_Cancel;
            this.Controls.Add(this.textBox_Explanation);
            this.Controls.Add(this.label_Explanation);
            this.Controls.Add(this.button_Cancel);
            this.Controls.Add(this.button_OK);
            this.Controls.Add(this.button_Priority);
            this.Controls.Add(this.label_Priority);
            this.Controls.Add(this.label_Name);
            this.Controls.Add(this.textBox_Priority);
            this.Controls.Add(this.textBox_Name);
            this.Font = null;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = null;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CustomizableLogicProgramPropertyDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CustomizableLogicProgramPropertyDialog(CustomizableLogicProgramMainNode tvnProgramMain, CustomizableLogicProgramNode tvnProgram)
        {
            // Windows フォーム デザイナ サポートに必要です。
            InitializeComponent();

            m_tvnProgramMain = tvnProgramMain;
            m_tvnProgram = tvnProgram;
            // MaxLength only limits what the user types, not Text set in code, so UpdateData can
            // still load a longer value; CheckInputData checks lengths again.
            textBox_Name.MaxLength = CustomizableLogicIni.CSTMINF.MaxPGName;
            textBox_Explanation.MaxLength = CustomizableLogicIni.CSTMINF.MaxExplanation;
            // Has to run after both nodes are stored, since it reads from each of them.
            UpdateData();
        }

        /// <summary>
        /// 優先順位が変更されたかどうかを取得します
        /// </summary>
        public bool IsPriorityChanged
        {
            get { return m_bPriorityChanged; }
        }

        /// <summary>
        /// UIマスクを更新して、データ内容に合わせて、使用不可にする操作を決定する
        /// </summary>
        protected override void UpdateUIMask()
        {
            base.UpdateUIMask();

            textBox_Name.ReadOnly = ReadOnly;
            textBox_Explanation.ReadOnly = ReadOnly;

            // Priority can only be changed when the dialog is editable and the main node allows
            // it.
            button_Priority.Enabled = !ReadOnly && m_tvnProgramMain.CanChangePriority;
            // OK stays disabled while the name is empty.
            button_OK.Enabled = !ReadOnly && !string.IsNullOrEmpty(textBox_Name.Text);
        }

        /// <summary>
        /// プログラムノードから属性データを取得します
        /// </summary>
        private void UpdateData()
        {
            textBox_Name.Text = m_tvnProgram.Text;
            textBox_Explanation.Text = m_tvnProgram.Explanation;
            // Priority is not stored on the program node; it is looked up from the main node each
            // time.
            textBox_Priority.Text = m_tvnProgramMain.GetPriority(m_tvnProgram).ToString();
        }

        /// <summary>
        /// 入力データチェック
        /// </summary>
        /// <returns></returns>
        private bool CheckInputData()
        {
            // Length checks come first, so an overlong name is reported before a duplicate name.
            if (!CheckTextBoxInnerLength(textBox_Name))
            {
                return false;
            }

            if (!CheckTextBoxInnerLength(textBox_Explanation))
            {
                return false;
            }

            // Any non-null result from FindChildNode for the entered name and this program node
            // counts as a clash: a warning is shown, focus returns to the name box and nothing is
            // written.
            if (m_tvnProgramMain.FindChildNode(textBox_Name.Text, m_tvnProgram) != null)
            {
                Common.dispWarning(CustomizableLogicResources.Program_Name_Exists);
                ControlFunc.SetFocus(textBox_Name);
                return false;
            }

            return true;
        }

        /// <summary>
        /// [優先順位:]ボタンを押下したとき
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button_Priority_Click(object sender, EventArgs e)
        {
            if (!CheckInputData())
            {
                return;
            }

            // The node must hold the current name and explanation before the priority dialog gets
            // it, and these writes stay even if this dialog is later cancelled.
            m_tvnProgram.Text = textBox_Name.Text;
            m_tvnProgram.Explanation = textBox_Explanation.Text;

            using (CustomizableLogicProgramPriorityDialog programPriorityDialog = new CustomizableLogicProgramPriorityDialog(m_tvnProgramMain, m_tvnProgram))
            {
                if (programPriorityDialog.ShowDialog() == DialogResult.OK)
                {
                    m_bPriorityChanged = true;
                    // Reloading updates the priority text and also sets the name and explanation
                    // boxes back to the node's values.
                    UpdateData();
                }
            }
        }

        /// <summary>
        /// OKボタンを押下したとき
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button_OK_Click(object sender, EventArgs e)
        {
            if (!CheckInputData())
            {
                return;
            }

            m_tvnProgram.Text = textBox_Name.Text;
            m_tvnProgram.Explanation = textBox_Explanation.Text;
            // Only reached after validation passes, so a failed check keeps the dialog open.
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
