/*
 * A modal dialog that checks a typed functional-safety password and has the WrapFuncCodeCollection
 * given to its public constructor authenticate it. Both the OK and Change buttons first require
 * exactly 8 hexadecimal characters, then call authenticationPassword, and show a warning and
 * refocus the text box if either step fails. OK then reports success, sets DialogResult.OK and
 * closes. Change sets the change flag and closes without setting DialogResult, so the caller must
 * read GetChangeFlg after the dialog closes to learn that a password change was requested. Cancel
 * just closes.
 */
#region Using directives.

using System;
using System.Text.RegularExpressions;
using System.Windows.Forms;

#endregion

namespace AlmeTo
{
    public class Dialog_FuncSafeUnlock : Form
    {
        /// <summary>
        /// パスワード桁数
        /// </summary>
        private const int PASS_LENGTH = 8;

        private global::System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TextBox textBox_Password;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button button_OK;
        private System.Windows.Forms.Button button_Cancel;
        private System.Windows.Forms.Button button_Change;

        /// <summary>
        /// Set only by the public constructor; authenticationPassword dereferences it, and the
        /// private parameterless constructor leaves it null.
        /// </summary>
        WrapFuncCodeCollection funcCodeCollection;

        /// <summary>
        /// Becomes true only after a successful format check and authentication on the Change path,
        /// is never reset, and is exposed through GetChangeFlg.
        /// </summary>
        private bool change;

        /// <summary>
        /// 使用しているリソースをすべてクリーンアップします。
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
            global::System.ComponentModel.ComponentResourceManager resources = new global::System.ComponentModel.ComponentResourceManager(typeof(Dialog_FuncSafeUnlock));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.textBox_Password = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.button_OK = new System.Windows.Forms.Button();
            this.button_Cancel = new System.Windows.Forms.Button();
            this.button_Change = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.textBox_Password);
            this.groupBox1.Controls.Add(this.label1);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // textBox_Password
            // 
            resources.ApplyResources(this.textBox_Password, "textBox_Password");
            this.textBox_Password.Name = "textBox_Password";
            this.textBox_Password.UseSystemPasswordChar = true;
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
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
            resources.ApplyResources(this.button_Cancel, "button_Cancel");
            this.button_Cancel.Name = "button_Cancel";
            this.button_Cancel.UseVisualStyleBackColor = true;
            this.button_Cancel.Click += new System.EventHandler(this.button_Cancel_Click);
            // 
            // button_Change
            // 
            resources.ApplyResources(this.button_Change, "button_Change");
            this.button_Change.Name = "button_Change";
            this.button_Change.UseVisualStyleBackColor = true;
            this.button_Change.Click += new System.EventHandler(this.button_Change_Click);
            // 
            // Dialog_FuncSafeUnlock
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.button_Change);
            this.Controls.Add(this.button_Cancel);
            this.Controls.Add(this.button_OK);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Dialog_FuncSafeUnlock";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// コンストラクタ
        /// </summary>
        Dialog_FuncSafeUnlock()
        {
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="collection">WrapFuncCodeCollection</param>
        public Dialog_FuncSafeUnlock(WrapFuncCodeCollection collection)
        {
            //Windowsフォーム デザイナのサポートに必要です。
            InitializeComponent();

            //WrapFuncCodeCollectionを保持
            this.funcCodeCollection = collection;
        }

        /// <summary>
        /// OKClickイベント
        /// </summary>
        /// <param name="sender">this</param>
        /// <param name="e">EventArgs</param>
        private void button_OK_Click(object sender, EventArgs e)
        {
            // The format check runs first, so the collection is only ever asked to authenticate
            // text of exactly 8 hex characters.
            bool isPass = checkPassword(this.textBox_Password.Text);

            if (!isPass)
            {
                // フォーマットの警告を表示
                ALRIRIO.Common.dispError(ALRIRIO.Properties.Resources.WarnMsg_PasswordNotSatisfy);
                this.textBox_Password.Focus();
                return;
            }

            //パスワード認証
            isPass = authenticationPassword();

            if (!isPass)
            {
                // パスワードの不一致警告を表示
                ALRIRIO.Common.dispError(ALRIRIO.Properties.Resources.WarnMsg_PasswordConflict);
                this.textBox_Password.Focus();
                return;
            }

            // パスワードが一致した旨のMSGを出力
            ALRIRIO.Common.dispInfoOK(ALRIRIO.Properties.Resources.InfoMsg_FuncSafeUnlocked);

            // Only this path sets DialogResult.OK; a Cancel click or a Change click closes the
            // form without it.
            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// CancelClickイベント
        /// </summary>
        /// <param name="sender">this</param>
        /// <param name="e">EventArgs</param>
        private void button_Cancel_Click(object sender, EventArgs e)
        {
            // 閉じる
            Close();
        }


        /// <summary>
        /// 機能安全ロック解除password変更イベント
        /// </summary>
        /// <param name="sender">this</param>
        /// <param name="e">EventArgs</param>
        private void button_Change_Click(object sender, EventArgs e)
        {
            // フォーマットチェック
            bool isPass = checkPassword(this.textBox_Password.Text);

            if (!isPass)
            {
                // フォーマットの警告を表示
                ALRIRIO.Common.dispError(ALRIRIO.Properties.Resources.WarnMsg_PasswordNotSatisfy);
                this.textBox_Password.Focus();
                return;
            }

            //パスワード認証
            isPass = authenticationPassword();
            if (!isPass)
            {
                // パスワードの不一致警告を表示
                ALRIRIO.Common.dispError(ALRIRIO.Properties.Resources.WarnMsg_PasswordConflict);
                this.textBox_Password.Focus();
                return;
            }

            // With no DialogResult set, ShowDialog reports Cancel for this close as well, so the
            // flag is the only thing that tells a Change close apart from a Cancel close.
            this.change = true;
            Close();
        }

        /// <summary>
        /// パスワード認証
        /// </summary>
        /// <returns>true：認証成功</returns>
        private bool authenticationPassword()
        {
            // checkPassword has already required exactly 8 characters, so on both current paths
            // the text passes through unchanged; padding would only affect shorter input, e.g.
            // "ABC" becomes "00000ABC".
            string pass = this.textBox_Password.Text.PadLeft(8, '0');

            // 8桁のpassword
            bool status = false;
            status = this.funcCodeCollection.authenticateFuncSafePassword(pass);
            return status;
        }


        /// <summary>
        /// 機能安全ロック解除のpasswordが変更されたかどうかを確認するメソッド
        /// </summary>
        /// <returns>変更されたかどうか</returns>
        public bool GetChangeFlg()
        {
            return this.change;
        }

        /// <summary>
        /// パスワードの形式が適正か判断する(８桁）
        /// </summary>
        /// <param name="pass">入力行パス</param>
        /// <returns>パスワードの形式が正常ならtrue</returns>
        private bool checkPassword(string pass)
        {
            // 長さ
            // サイズ不正
            if (pass.Length != PASS_LENGTH)
            {
                return false;
            }

            //16進文字
            Match result = Regex.Match(pass, "^[a-fA-F0-9]+$");
            // A failed Match has Length 0, so this rejects the text. For example, the 'G' in
            // "12G45678" fails the anchored pattern, while "00ff00FF" passes.
            if (result.Length == 0)
            {
                return false;
            }

            return true;
        }
    }
}
