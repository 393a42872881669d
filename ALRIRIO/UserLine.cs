/*
 * Draws a connector as a thin black control, 100 by 7 pixels at first. Like the output tile, it
 * reports Ctrl+click through MultiSelected and arrow keys through TenKeyDown, each time with
 * itself as sender.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ALRIRIO
{
    public class UserLine : UserControl
    {
        /// <summary>
        /// UserLineクラスのUIを配置するコンテナ
        /// </summary>
        private IContainer components = null;

        public event MultiSelectedHandler MultiSelected;
        public event TenKeyDownHandler TenKeyDown;


        /// <summary>
        /// Transparent back colours are allowed only after the style is set, which happens after
        /// the designer setup; the line still starts black.
        /// </summary>
        public UserLine()
        {
            InitializeComponent();
            // 透明な背景色を使えるようにする
            this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
        }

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
            this.SuspendLayout();
            // 
            // UserLine
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Black;
            this.Name = "UserLine";
            this.Size = new System.Drawing.Size(100, 7);
            this.PreviewKeyDown += new PreviewKeyDownEventHandler(UserLine_PreviewKeyDown);
            this.Click += new EventHandler(UserLine_Click);
            this.ResumeLayout(false);
            
        }

        /// <summary>
        /// マウスクリック時（ctrlを押下している時だけ）無条件に選択状態にする。
        /// </summary>
        private void UserLine_Click(object sender, EventArgs e)
        {
            // Ctrlが押されているか
            if (MultiSelected != null && ((ModifierKeys & Keys.Control) == Keys.Control))
                MultiSelected(this, e);
        }

        /// <summary>
        /// コントロールの上でキーが押されたとき
        /// </summary>
        private void UserLine_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            // Unlike the tile, arrows become input keys only while a TenKeyDown handler is
            // attached; with no handler they keep their default key handling.
            if (TenKeyDown != null)
            {
                //十字キー
                if (e.KeyCode == Keys.Up || e.KeyCode == Keys.Left || e.KeyCode == Keys.Down || e.KeyCode == Keys.Right)
                {
                    //十字キーをinputキーとして扱う
                    e.IsInputKey = true;
                    TenKeyDown(this, e);
                }
            }
        }
    }
}
