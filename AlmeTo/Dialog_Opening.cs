/*
 * Borderless, topmost, centred splash window whose image sits on a button filling the form. It
 * closes and disposes itself after 5000 ms or when clicked. A second timer drops TopMost once the
 * shared static flag is false.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace AlmeTo
{
    public class Dialog_Opening : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Timer timerOpening;
        private System.Windows.Forms.Button buttonOpening;
        private System.Windows.Forms.Timer timerViewed;

        /// <summary>
        /// Static, so one value is shared by every instance; it is false until SetTopMost(true) is
        /// called.
        /// </summary>
        private static bool topMostStatus;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.timerOpening = new System.Windows.Forms.Timer(this.components);
            this.buttonOpening = new System.Windows.Forms.Button();
            this.timerViewed = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // timerOpening
            // 
            this.timerOpening.Interval = 5000;
            this.timerOpening.Tick += new System.EventHandler(this.timerOpening_Tick);
            // 
            // buttonOpening
            // 
            this.buttonOpening.BackgroundImage = ALRIRIO.Properties.Resources.Splash;
            this.buttonOpening.Location = new System.Drawing.Point(0, 0);
            this.buttonOpening.Name = "buttonOpening";
            this.buttonOpening.Size = new System.Drawing.Size(504, 132);
            this.buttonOpening.TabIndex = 0;
            this.buttonOpening.TabStop = false;
            this.buttonOpening.UseVisualStyleBackColor = true;
            this.buttonOpening.Click += new System.EventHandler(this.buttonOpening_Click);
            // 
            // timerViewed
            // 
            this.timerViewed.Tick += new System.EventHandler(this.timerViewed_Tick);
            // 
            // Dialog_Opening
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.ClientSize = new System.Drawing.Size(504, 132);
            this.Controls.Add(this.buttonOpening);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Dialog_Opening";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "DialogOpening";
            this.TopMost = true;
            this.ResumeLayout(false);
        }

        public Dialog_Opening()
        {
            InitializeComponent();
            // timerViewed keeps the default Timer interval of 100 ms, so TopMost is checked about
            // ten times a second.
            timerViewed.Start();
            timerOpening.Start();
            TopMost = true;
        }

        /// <summary>
        /// 最前面表示の状態を設定
        /// </summary>
        public static void SetTopMost(bool status)
        {
            topMostStatus = status;
        }

        private void timerOpening_Tick(object sender, EventArgs e)
        {
            // Disposing the form also disposes the components container, which stops both timers.
            Close();
            Dispose();
        }

        private void buttonOpening_Click(object sender, EventArgs e)
        {
            Close();
            Dispose();
        }

        private void timerViewed_Tick(object sender, EventArgs e)
        {
            if (!topMostStatus && TopMost)
            {
                TopMost = false;
            }
        }
    }
}
