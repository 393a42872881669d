/*
 * Shows the customizable logic help text in a read-only box, loaded once when a window is built.
 * The static Instance keeps one window at a time. It builds a new one once the old window is
 * disposed, and that new window reads the file again.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace ALRIRIO
{
    /// <summary>
    /// カスタマイズロジックのヘルプ表示ウインドウを実装
    /// </summary>
    public class CustomizedLogicInfoForm : Form
    {
        /// <summary>CustomizedLogicInfoFormのシングルトンです</summary>
        private static CustomizedLogicInfoForm _instance = null;
        /// <summary>CustomizedLogicInfoFormクラスのUIを配置するコンテナ</summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Read-only, and filled only by the constructor.
        /// </summary>
        private RichTextBox richTextBox_Help;


        /// <summary>
        /// CustomizedLogicInfoFormのシングルトンです
        /// </summary>
        public static CustomizedLogicInfoForm Instance
        {
            get
            {
                // A window closed after Show is disposed, so the IsDisposed check hands the next
                // caller a new window instead of a dead one.
                if (_instance == null || _instance.IsDisposed)
                {
                    _instance = new CustomizedLogicInfoForm();
                }
                return _instance;
            }
        }
        /// <summary>
        /// コンストラクタです
        /// </summary>
        public CustomizedLogicInfoForm()
        {
            InitializeComponent();
            //　ヘルプファイルの読み込み
            try
            {
                // The path is combined with the program's folder, and PlainText reads the file as
                // text rather than RTF. Any failure leaves the box empty and still lets the window
                // open.
                richTextBox_Help.LoadFile(Path.Combine(Application.StartupPath, CustomizableLogicForm.m_HelpTextPath),
                    RichTextBoxStreamType.PlainText);
            }
            catch
            {
                // 黙って読み込みに失敗する
            }
        }

        #region イベント処理

        /// <summary>
        /// OKボタン
        /// </summary>
        private void button_OK_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        #endregion

        /// <summary>
        /// リソースのクリーンアップ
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
        /// デザイナ サポートに必要なメソッドです。
        /// このメソッドの内容をコード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CustomizedLogicInfoForm));
            this.richTextBox_Help = new System.Windows.Forms.RichTextBox();
            this.SuspendLayout();
            // 
            // richTextBox_Help
            // 
            resources.ApplyResources(this.richTextBox_Help, "richTextBox_Help");
            this.richTextBox_Help.BackColor = System.Drawing.Color.White;
            this.richTextBox_Help.Name = "richTextBox_Help";
            this.richTextBox_Help.ReadOnly = true;
            // 
            // CustomizedLogicInfoForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.richTextBox_Help);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CustomizedLogicInfoForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.ResumeLayout(false);
        }
    }
}
