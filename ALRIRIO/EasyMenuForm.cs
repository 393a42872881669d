/*
 * Shows a launcher form of large icon buttons that open the parent MainForm's tools, each button
 * painting its own icon cut from one shared bitmap. The constructor loads the bitmap, the saved
 * start-up check box state and per-feature enable flags from settings. Each Paint handler picks a
 * fixed source rectangle in the bitmap and copies it into its button at a small offset, using size
 * fields that the handlers overwrite when the language setting is English. Click handlers reach
 * MainForm through MdiParent, so the form is meant to be shown as an MDI child of MainForm;
 * Close_button saves the check box and FormClosed disposes the bitmap.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using ALRIRIO.FormSource.MainForm.SettingFile;
using WeifenLuo.WinFormsUI.Docking;

namespace ALRIRIO
{
    public partial class EasyMenuForm : Form
    {
        #region 共通定数
        /// <summary>
        /// Offset in pixels from the button's top-left corner at which every Paint handler draws
        /// its icon.
        /// </summary>
        private const int X_POS = 4;
        private const int Y_POS = 3;
        #endregion

        #region フィールド
        /// <summary>
        /// Current icon size in pixels, used for both source and destination rectangles; starts at
        /// 80×80 and is overwritten from EN_WIDTH/EN_HEIGHT by any Paint handler when Language is
        /// "en", after which every button in this form draws at that size.
        /// </summary>
        private int WIDTH = 80;
        private int HEIGHT = 80;
        private int EN_WIDTH = 80;
        /// <summary>
        /// English icon size is 5 pixels taller, so a source cell starting at y=80 then spans y 80
        /// to 164 of the bitmap.
        /// </summary>
        private int EN_HEIGHT = 85;

        /// <summary>
        /// Single source image shared by all the Paint handlers; assigned in the constructor and
        /// disposed in EasyMenuForm_FormClosed.
        /// </summary>
        private Bitmap easy_men_bmp;		// 簡易メニュー用BMP
        #endregion

        #region コンストラクタ

        /// <summary>
        /// COnstructor of EasyMenuForm.
        /// </summary>
        public EasyMenuForm()
        {
            // Controls must exist before the settings below are applied to them; the Paint
            // handlers wired here read easy_men_bmp, which is assigned next, before the form is
            // shown and first painted.
            InitializeComponent();
            this.easy_men_bmp = Properties.Resources.EasyMenu_Whole;

            //メインアイコンの表示
            this.Icon = global::ALRIRIO.Properties.Resources.idr_tria;

            #region 起動時の表示指定 : ChangMaker Task【EasyMenu4.1】作業 〈BuildToolからのカスタマイズ領域の保存項目追加作業〉
            // スタートアップ時表示を読み込みする】
            this.NextStart_checkBox.Checked = global::ALRIRIO.FormSource.EasyMenuForm.EasyMenuFormSettings.Default.EasyMenu_Flg;
            // 操作メニューのボタン活性制御(項目有効フラグで制御する) 
            // グラフ(トレース)
            this.FuncCode_button.Enabled = global::ALRIRIO.FormSource.MainForm.SettingFile.MainSetting.Default.FuncCodeEnable;
            // Enabled follows MainSetting flags; only FuncCode_button_Paint reads Enabled, the
            // other Paint handlers draw the same icon either way.
            this.RealTimer_button.Enabled = global::ALRIRIO.FormSource.MainForm.SettingFile.MainSetting.Default.RealTraceEnable;
            this.Histrical_button.Enabled = global::ALRIRIO.FormSource.MainForm.SettingFile.MainSetting.Default.HistTraceEnable;
            this.Back_button.Enabled = global::ALRIRIO.FormSource.MainForm.SettingFile.MainSetting.Default.TraceBackEnable;
            #endregion
        }

        #endregion

        #region イベントハンドラ

        /// <summary>
        /// 本フォーム動作終了の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void EasyMenuForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Releases the shared icon bitmap once the form has closed.
            this.easy_men_bmp.Dispose();
            this.easy_men_bmp = null;
            // ドキュメントウインドウ上のビットマップ破棄
            base.Dispose();
        }

        /// <summary>
        /// FuncCodeを作る
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FuncCode_button_Click(object sender, EventArgs e)
        {
            // Document表示追加
            MainForm mainForm = (MainForm)this.MdiParent;
            // TouchPanelFlg selects which MainForm builder opens the function code form; both are
            // passed true.
            if (!global::ALRIRIO.FormSource.MainForm.SettingFile.MainSetting.Default.TouchPanelFlg)
            {
                mainForm.FuncCodeForm_Making_Inv(true);
            }
            else
            {
                mainForm.FuncCodeForm_Making_TouchPanel(true);
            }
        }


        private void OprMonitor_button_Click(object sender, EventArgs e)
        {
            // Like most click handlers here, this depends on the form being an MDI child of
            // MainForm; only ComSet_button_Click checks the parent's type first.
            MainForm mainForm = (MainForm)this.MdiParent;
            mainForm.DriveMonitorForm_Making();
        }
        private void MltMonitor_button_Click(object sender, EventArgs e)
        {
            MainForm mainForm = this.MdiParent as MainForm;
            mainForm.CustomizableLogicForm_Making();
        }
        private void ComSet_button_Click(object sender, EventArgs e)
        {
            // With the type check, nothing happens when the parent is missing or is not a
            // MainForm.
            if (this.MdiParent is MainForm)
            {
                ((MainForm)this.MdiParent).openCommunicationDialog();
            }
        }
        /// <summary>
        /// Wired to ConnectSet_button in InitializeComponent even though the names differ; opens
        /// the schedule form through MainForm.
        /// </summary>
        private void Connect_button_Click(object sender, EventArgs e)
        {
            MainForm mainForm = this.MdiParent as MainForm;
            mainForm.ScheduleForm_Making();
        }
        private void TestOpr_button_Click(object sender, EventArgs e)
        {
            // Does not use MdiParent; calls TrialRunGlobal.switchControlVisible with MainControl
            // and true instead of a MainForm method.
            TrialRunGlobal.switchControlVisible(TrialRunDef.Control.MainControl, true);
        }
        private void RealTimer_button_Click(object sender, EventArgs e)
        {
            MainForm mainForm = (MainForm)this.MdiParent;
            // Opens a real-time trace form with an empty first argument and TRACE_MODE.RTM.
            mainForm.RealTimeTraceForm_Making("", RealTimeTraceForm.TRACE_MODE.RTM);
        }
        private void Histrical_button_Click(object sender, EventArgs e)
        {

        }
        private void Back_button_Click(object sender, EventArgs e)
        {

        }
        private void Option_button_Click(object sender, EventArgs e)
        {

        }
        private void Exit_button_Click(object sender, EventArgs e)
        {
            // Closes the parent window rather than this form, and does not store the start-up
            // check box as Close_button_Click does.
            this.MdiParent.Close();
        }
        private void Close_button_Click(object sender, EventArgs e)
        {
            #region スタートアップ時表示を設定保存①】
            // Stores the check box in user settings and saves them, so the constructor restores it
            // as Checked at the next start.
            global::ALRIRIO.FormSource.EasyMenuForm.EasyMenuFormSettings.Default.EasyMenu_Flg = this.NextStart_checkBox.Checked;
            global::ALRIRIO.FormSource.EasyMenuForm.EasyMenuFormSettings.Default.Save();
            #endregion

            // Closing raises FormClosed, which disposes the icon bitmap.
            this.Close();
        }

        #region  【文字ベタ切れ修正対応③】
        private void FuncCode_button_Paint(object sender, PaintEventArgs e)
        {
            // Compared against Enabled below; the disabled branch returns early, so at most one
            // DrawImage runs per paint.
            bool flag = true;

            // Exact string comparison: only the value "en" switches to the English icon size.
            if (global::ALRIRIO.FormSource.MainForm.SettingFile.MainSetting.Default.Language == "en")
            {
                WIDTH = EN_WIDTH;
                HEIGHT = EN_HEIGHT;
            }

            // A disabled button draws the cell at (0,0), the same region the enabled branch draws.
            if (false == this.FuncCode_button.Enabled)
            {
                // FuncCodesのBMPの部分
                Rectangle source_rect =
                 new Rectangle(0, 0, WIDTH, HEIGHT);	// BMPの描画サイズ

                // Source and destination have equal size, so DrawImage copies pixels 1:1; for
                // example 80×80 from (0,0) lands at (4,3) to (84,83) inside the button.
                Rectangle disp_rect =						// コントロールの表示
                 new Rectangle(X_POS, Y_POS,// 描画開始位置
                               WIDTH, HEIGHT);// 描画サイズ

                e.Graphics.DrawImage(easy_men_bmp, disp_rect, source_rect, System.Drawing.GraphicsUnit.Pixel);
                return;
            }

            //FuncCode_buttonのPaint描画の処理
            if (this.FuncCode_button.Enabled == flag)
            {
                // FuncCodesのBMPの部分
                Rectangle source_rect =
                 new Rectangle(0, 0, WIDTH, HEIGHT);	// BMPの描画サイズ

                Rectangle disp_rect =						// コントロールの表示
                 new Rectangle(X_POS, Y_POS,// 描画開始位置
                               WIDTH, HEIGHT);// 描画サイズ

                e.Graphics.DrawImage(easy_men_bmp, disp_rect, source_rect, System.Drawing.GraphicsUnit.Pixel);
            }
        }
        #endregion

        private void OprMonitor_button_Paint(object sender, PaintEventArgs e)
        {
            if (global::ALRIRIO.FormSource.MainForm.SettingFile.MainSetting.Default.Language == "en")
            {
                WIDTH = EN_WIDTH;
                HEIGHT = EN_HEIGHT;
            }
            // Icon cell at x=0, y=80 of the bitmap; cells sit on an 80-pixel grid matching the
            // default size.
            Rectangle source_rect = new Rectangle(0, 80, WIDTH, HEIGHT);	// BMPの描画サイズ

            Rectangle disp_rect =						// コントロールの表示
             new Rectangle(X_POS, Y_POS,// 描画開始位置
                           WIDTH, HEIGHT);// 描画サイズ

            e.Graphics.DrawImage(this.easy_men_bmp, disp_rect, source_rect, System.Drawing.GraphicsUnit.Pixel);
        }

        private void MltMonitor_button_Paint(object sender, PaintEventArgs e)
        {
            if (global::ALRIRIO.FormSource.MainForm.SettingFile.MainSetting.Default.Language == "en")
            {
                WIDTH = EN_WIDTH;
                HEIGHT = EN_HEIGHT;
            }

            // Icon cell at x=0, y=160.
            Rectangle source_rect = new Rectangle(0, 160, WIDTH, HEIGHT);	// BMPの描画サイズ

            Rectangle disp_rect =						// コントロールの表示
             new Rectangle(X_POS, Y_POS,// 描画開始位置
                           WIDTH, HEIGHT);// 描画サイズ

            e.Graphics.DrawImage(this.easy_men_bmp, disp_rect, source_rect, System.Drawing.GraphicsUnit.Pixel);
        }

        private void ComSet_button_Paint(object sender, PaintEventArgs e)
        {
            if (global::ALRIRIO.FormSource.MainForm.SettingFile.MainSetting.Default.Language == "en")
            {
                WIDTH = EN_WIDTH;
                HEIGHT = EN_HEIGHT;
            }
            // Icon cell at x=0, y=320.
            Rectangle source_rect = new Rectangle(0, 320, WIDTH, HEIGHT);	// BMPの描画サイズ

            Rectangle disp_rect =						// コントロールの表示
             new Rectangle(X_POS, Y_POS,// 描画開始位置
                           WIDTH, HEIGHT);// 描画サイズ
            e.Graphics.DrawImage(this.easy_men_bmp, disp_rect, source_rect, System.Drawing.GraphicsUnit.Pixel);
        }

        private void ConnectSet_button_Paint(object sender, PaintEventArgs e)
        {
            if (global::ALRIRIO.FormSource.MainForm.SettingFile.MainSetting.Default.Language == "en")
            {
                WIDTH = EN_WIDTH;
                HEIGHT = EN_HEIGHT;
            }
            // Icon cell at x=0, y=240.
            Rectangle source_rect = new Rectangle(0, 240, WIDTH, HEIGHT);	// BMPの描画サイズ

            Rectangle disp_rect =						// コントロールの表示
             new Rectangle(X_POS, Y_POS,// 描画開始位置
                           WIDTH, HEIGHT);// 描画サイズ
            e.Graphics.DrawImage(this.easy_men_bmp, disp_rect, source_rect, System.Drawing.GraphicsUnit.Pixel);
        }
        private void TestOpr_button_Paint(object sender, PaintEventArgs e)
        {
            if (global::ALRIRIO.FormSource.MainForm.SettingFile.MainSetting.Default.Language == "en")
            {
                WIDTH = EN_WIDTH;
                HEIGHT = EN_HEIGHT;
            }
            // Icon cell at x=80, y=240, one column right of the ConnectSet_button icon.
            Rectangle source_rect = new Rectangle(80, 240, WIDTH, HEIGHT);	// BMPの描画サイズ

            Rectangle disp_rect =						// コントロールの表示
             new Rectangle(X_POS, Y_POS,// 描画開始位置
                           WIDTH, HEIGHT);// 描画サイズ
            e.Graphics.DrawImage(this.easy_men_bmp, disp_rect, source_rect, System.Drawing.GraphicsUnit.Pixel);
        }
        private void RealTimer_button_Paint(object sender, PaintEventArgs e)
        {
            if (global::ALRIRIO.FormSource.MainForm.SettingFile.MainSetting.Default.Language == "en")
            {
                WIDTH = EN_WIDTH;
                HEIGHT = EN_HEIGHT;
            }
            // Icon cell at x=80, y=80.
            Rectangle source_rect = new Rectangle(80, 80, WIDTH, HEIGHT);	// BMPの描画サイズ

            Rectangle disp_rect =						// コントロールの表示
             new Rectangle(X_POS, Y_POS,// 描画開始位置
                           WIDTH, HEIGHT);// 描画サイズ
            e.Graphics.DrawImage(this.easy_men_bmp, disp_rect, source_rect, System.Drawing.GraphicsUnit.Pixel);
        }
        private void Histrical_button_Paint(object sender, PaintEventArgs e)
        {
            if (global::ALRIRIO.FormSource.MainForm.SettingFile.MainSetting.Default.Language == "en")
            {
                WIDTH = EN_WIDTH;
                HEIGHT = EN_HEIGHT;
            }
            // Icon cell at x=320, y=0, the same region Back_button_Paint reads.
            Rectangle source_rect = new Rectangle(320, 0, WIDTH, HEIGHT);	// BMPの描画サイズ

            Rectangle disp_rect =						// コントロールの表示
             new Rectangle(X_POS, Y_POS,// 描画開始位置
                           WIDTH, HEIGHT);// 描画サイズ
            e.Graphics.DrawImage(this.easy_men_bmp, disp_rect, source_rect, System.Drawing.GraphicsUnit.Pixel);
        }
        private void Back_button_Paint(object sender, PaintEventArgs e)
        {
            if (global::ALRIRIO.FormSource.MainForm.SettingFile.MainSetting.Default.Language == "en")
            {
                WIDTH = EN_WIDTH;
                HEIGHT = EN_HEIGHT;
            }
            // Icon cell at x=320, y=0, shared with Histrical_button_Paint.
            Rectangle source_rect = new Rectangle(320, 0, WIDTH, HEIGHT);	// BMPの描画サイズ

            Rectangle disp_rect =						// コントロールの表示
             new Rectangle(X_POS, Y_POS,// 描画開始位置
                           WIDTH, HEIGHT);// 描画サイズ
            e.Graphics.DrawImage(this.easy_men_bmp, disp_rect, source_rect, System.Drawing.GraphicsUnit.Pixel);
        }
        private void Exit_button_Paint(object sender, PaintEventArgs e)
        {
            if (global::ALRIRIO.FormSource.MainForm.SettingFile.MainSetting.Default.Language == "en")
            {
                WIDTH = EN_WIDTH;
                HEIGHT = EN_HEIGHT;
            }
            // Icon cell at x=80, y=320, one column right of the ComSet_button icon.
            Rectangle source_rect = new Rectangle(80, 320, WIDTH, HEIGHT);	// BMPの描画サイズ

            Rectangle disp_rect =						// コントロールの表示
             new Rectangle(X_POS, Y_POS,// 描画開始位置
                           WIDTH, HEIGHT);// 描画サイズ
            e.Graphics.DrawImage(this.easy_men_bmp, disp_rect, source_rect, System.Drawing.GraphicsUnit.Pixel);
        }



        #endregion



    }
}
