/*
 * Asks a yes/no/cancel question beside a warning icon, with its text and layout loaded from
 * resources. Each button's DialogResult, set in InitializeComponent, is what a ShowDialog caller
 * receives. Through AcceptButton and CancelButton, Enter maps to Yes and Esc maps to Cancel.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace PriroLin
{
	public class InfoDialog_RTMChangeSave : System.Windows.Forms.Form
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.PictureBox Icon_Box;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Button button_YES;
		private System.Windows.Forms.Button button_NO;
		private System.Windows.Forms.Button button_Cancel;

    /// <summary>
    /// ノCgKXgñÄÑoµéðN·éR[obN
    /// </summary>
		public InfoDialog_RTMChangeSave()
		{
			InitializeComponent();

      // This is set after InitializeComponent, so it takes precedence over any border style
      // applied from resources.
      FormBorderStyle = FormBorderStyle.FixedSingle;

      // A new bitmap is made from the system warning icon every time the dialog is built.
      Icon_Box.Image = SystemIcons.Warning.ToBitmap();
    }

    /// <summary>
    /// Click CxgÌ\bhÅÌÚj
    /// </summary>
    /// <param name="sender">Cxgð¤j</param>
    /// <param name="e">EXCgf[^</param>
		private void button_YES_Click(object sender, EventArgs e)
		{
			// The button property has already set DialogResult to Yes, so closing keeps that
			// result.
			this.Close();
		}

    /// <summary>
    /// Click CxgÌ\bhÅÌÚj
    /// </summary>
    /// <param name="sender">Cxgð¤j</param>
    /// <param name="e">EXCgf[^</param>
		private void button_NO_Click(object sender, EventArgs e)
		{
      DialogResult = DialogResult.No;
			this.Close();
		}

    /// <summary>
    /// Click CxgÌ\bhÅÌÚj
    /// </summary>
    /// <param name="sender">Cxgð¤j</param>
    /// <param name="e">EXCgf[^</param>
		private void button_Cancel_Click(object sender, EventArgs e)
		{
			// Closing a modal form through its title bar also yields Cancel.
			this.Close();
		}

    /// <summary>
    /// LX^[t@CÌNü
    /// </summary>
    /// <param name="disposing">
    /// true    }l[¸H\[X¯É
    /// false   }l[¸H\[XÖÌQÆÌÝ
    /// </param>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

    #region Windows tH[Ì­¶½R[h 
    /// <summary>
    /// fUCi[Tv[g\bhÖÌÇÁvÈ\bh\bh
    /// eBbg[gÅ
    /// R[h¦ÌÒÏXðÖ~È³¢
    /// </summary>
    private void InitializeComponent()
		{
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(InfoDialog_RTMChangeSave));
      this.Icon_Box = new System.Windows.Forms.PictureBox();
      this.label1 = new System.Windows.Forms.Label();
      this.button_YES = new System.Windows.Forms.Button();
      this.button_NO = new System.Windows.Forms.Button();
      this.button_Cancel = new System.Windows.Forms.Button();
      ((System.ComponentModel.ISupportInitialize)(this.Icon_Box)).BeginInit();
      this.SuspendLayout();
      // 
      // Icon_Box
      // 
      this.Icon_Box.AccessibleDescription = null;
      this.Icon_Box.AccessibleName = null;
      resources.ApplyResources(this.Icon_Box, "Icon_Box");
      this.Icon_Box.BackgroundImage = null;
      this.Icon_Box.Font = null;
      this.Icon_Box.ImageLocation = null;
      this.Icon_Box.Name = "Icon_Box";
      this.Icon_Box.TabStop = false;
      // 
      // label1
      // 
      this.label1.AccessibleDescription = null;
      this.label1.AccessibleName = null;
      resources.ApplyResources(this.label1, "label1");
      this.label1.Font = null;
      this.label1.Name = "label1";
      // 
      // button_YES
      // 
      this.button_YES.AccessibleDescription = null;
      this.button_YES.AccessibleName = null;
      this.button_YES.DialogResult = System.Windows.Forms.DialogResult.Yes;
      resources.ApplyResources(this.button_YES, "button_YES");
      this.button_YES.BackgroundImage = null;
      this.button_YES.Font = null;
      this.button_YES.Name = "button_YES";
      this.button_YES.UseVisualStyleBackColor = true;
      this.button_YES.Click += new System.EventHandler(this.button_YES_Click);
      // 
      // button_NO
      // 
      this.button_NO.AccessibleDescription = null;
      this.button_NO.AccessibleName = null;
      this.button_NO.DialogResult = System.Windows.Forms.DialogResult.No;
      resources.ApplyResources(this.button_NO, "button_NO");
      this.button_NO.BackgroundImage = null;
      this.button_NO.Font = null;
      this.button_NO.Name = "button_NO";
      this.button_NO.UseVisualStyleBackColor = true;
      this.button_NO.Click += new System.EventHandler(this.button_NO_Click);
      // 
      // button_Cancel
      // 
      this.button_Cancel.AccessibleDescription = null;
      this.button_Cancel.AccessibleName = null;
      this.button_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      resources.ApplyResources(this.button_Cancel, "button_Cancel");
      this.button_Cancel.BackgroundImage = null;
      this.button_Cancel.Font = null;
      this.button_Cancel.Name = "button_Cancel";
      this.button_Cancel.UseVisualStyleBackColor = true;
      this.button_Cancel.Click += new System.EventHandler(this.button_Cancel_Click);
      // 
      // InfoDialog_RTMChangeSave
      // 
      this.AcceptButton = this.button_YES;
      this.AccessibleDescription = null;
      this.AccessibleName = null;
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.BackgroundImage = null;
      this.CancelButton = this.button_Cancel;
      this.Controls.Add(this.button_Cancel);
      this.Controls.Add(this.button_NO);
      this.Controls.Add(this.button_YES);
      this.Controls.Add(this.label1);
      this.Controls.Add(this.Icon_Box);
      this.Font = null;
      this.Icon = null;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "InfoDialog_RTMChangeSave";
      this.ShowIcon = false;
      this.ShowInTaskbar = false;
      ((System.ComponentModel.ISupportInitialize)(this.Icon_Box)).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();

    }
		#endregion
	}
}
