/*
 * A form that hosts a canvas control in its scrolling panel and records whether it was closed with
 * the dock button.
 */
using System;
using System.Windows.Forms;

namespace ALRIRIO
{
    // キャンバスを別ウィンドウで表示するフォーム
    public partial class CustomizableLogicFloatingTab : Form
    {
        // 表示するキャンバス
        private CustomizableLogicCanvasControl m_canvasControl;
        // タブに戻す指定がされたかどうか
        private bool m_bOpenTabPage;

        // コンストラクタ
        public CustomizableLogicFloatingTab(CustomizableLogicCanvasControl canvasControl)
        {
            InitializeComponent();

            m_canvasControl = canvasControl;
            panel.Controls.Add(m_canvasControl);
        }

        // タブに戻すかどうか
        public bool IsOpenTabPage { get { return m_bOpenTabPage; } }

        /// <summary>
        /// The flag is set before Close, so IsOpenTabPage already reads true while the form is
        /// closing.
        /// </summary>
        private void toolButton_DockTab_Click(object sender, EventArgs e)
        {
            // タブに戻して閉じる
            m_bOpenTabPage = true;
            Close();
        }
    }
}
