using System;
using System.Drawing;

using System.ComponentModel;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;


namespace ALRIRIO
{
	partial class EasyMenuForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EasyMenuForm));
            this.FuncCode_button = new System.Windows.Forms.Button();
            this.FuncCode_label = new System.Windows.Forms.Label();
            this.OprMonitor_label = new System.Windows.Forms.Label();
            this.OprMonitor_button = new System.Windows.Forms.Button();
            this.MltMonitor_label = new System.Windows.Forms.Label();
            this.MltMonitor_button = new System.Windows.Forms.Button();
            this.ComSet_label = new System.Windows.Forms.Label();
            this.ComSet_button = new System.Windows.Forms.Button();
            this.Connect_label = new System.Windows.Forms.Label();
            this.ConnectSet_button = new System.Windows.Forms.Button();
            this.Explanation_label = new System.Windows.Forms.Label();
            this.Option_label = new System.Windows.Forms.Label();
            this.Exit_button = new System.Windows.Forms.Button();
            this.Historical_label = new System.Windows.Forms.Label();
            this.Histrical_button = new System.Windows.Forms.Button();
            this.RealTimetr_label = new System.Windows.Forms.Label();
            this.RealTimer_button = new System.Windows.Forms.Button();
            this.TestOpr_label = new System.Windows.Forms.Label();
            this.TestOpr_button = new System.Windows.Forms.Button();
            this.NextStart_checkBox = new System.Windows.Forms.CheckBox();
            this.Close_button = new System.Windows.Forms.Button();
            this.Back_label = new System.Windows.Forms.Label();
            this.Back_button = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // FuncCode_button
            // 
            this.FuncCode_button.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.FuncCode_button, "FuncCode_button");
            this.FuncCode_button.Name = "FuncCode_button";
            this.FuncCode_button.UseVisualStyleBackColor = false;
            this.FuncCode_button.Paint += new System.Windows.Forms.PaintEventHandler(this.FuncCode_button_Paint);
            this.FuncCode_button.Click += new System.EventHandler(this.FuncCode_button_Click);
            // 
            // FuncCode_label
            // 
            this.FuncCode_label.BackColor = System.Drawing.SystemColors.Control;
            this.FuncCode_label.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.FuncCode_label, "FuncCode_label");
            this.FuncCode_label.Name = "FuncCode_label";
            // 
            // OprMonitor_label
            // 
            this.OprMonitor_label.BackColor = System.Drawing.SystemColors.Control;
            this.OprMonitor_label.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.OprMonitor_label, "OprMonitor_label");
            this.OprMonitor_label.Name = "OprMonitor_label";
            // 
            // OprMonitor_button
            // 
            this.OprMonitor_button.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.OprMonitor_button, "OprMonitor_button");
            this.OprMonitor_button.Name = "OprMonitor_button";
            this.OprMonitor_button.UseVisualStyleBackColor = false;
            this.OprMonitor_button.Paint += new System.Windows.Forms.PaintEventHandler(this.OprMonitor_button_Paint);
            this.OprMonitor_button.Click += new System.EventHandler(this.OprMonitor_button_Click);
            // 
            // MltMonitor_label
            // 
            this.MltMonitor_label.BackColor = System.Drawing.SystemColors.Control;
            this.MltMonitor_label.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.MltMonitor_label, "MltMonitor_label");
            this.MltMonitor_label.Name = "MltMonitor_label";
            // 
            // MltMonitor_button
            // 
            this.MltMonitor_button.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.MltMonitor_button, "MltMonitor_button");
            this.MltMonitor_button.Name = "MltMonitor_button";
            this.MltMonitor_button.UseVisualStyleBackColor = false;
            this.MltMonitor_button.Paint += new System.Windows.Forms.PaintEventHandler(this.MltMonitor_button_Paint);
            this.MltMonitor_button.Click += new System.EventHandler(this.MltMonitor_button_Click);
            // 
            // ComSet_label
            // 
            this.ComSet_label.BackColor = System.Drawing.SystemColors.Control;
            this.ComSet_label.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.ComSet_label, "ComSet_label");
            this.ComSet_label.Name = "ComSet_label";
            // 
            // ComSet_button
            // 
            this.ComSet_button.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.ComSet_button, "ComSet_button");
            this.ComSet_button.Name = "ComSet_button";
            this.ComSet_button.UseVisualStyleBackColor = false;
            this.ComSet_button.Paint += new System.Windows.Forms.PaintEventHandler(this.ComSet_button_Paint);
            this.ComSet_button.Click += new System.EventHandler(this.ComSet_button_Click);
            // 
            // Connect_label
            // 
            this.Connect_label.BackColor = System.Drawing.SystemColors.Control;
            this.Connect_label.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.Connect_label, "Connect_label");
            this.Connect_label.Name = "Connect_label";
            // 
            // ConnectSet_button
            // 
            this.ConnectSet_button.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.ConnectSet_button, "ConnectSet_button");
            this.ConnectSet_button.Name = "ConnectSet_button";
            this.ConnectSet_button.UseVisualStyleBackColor = false;
            this.ConnectSet_button.Paint += new System.Windows.Forms.PaintEventHandler(this.ConnectSet_button_Paint);
            this.ConnectSet_button.Click += new System.EventHandler(this.Connect_button_Click);
            // 
            // Explanation_label
            // 
            resources.ApplyResources(this.Explanation_label, "Explanation_label");
            this.Explanation_label.Name = "Explanation_label";
            // 
            // Option_label
            // 
            this.Option_label.BackColor = System.Drawing.SystemColors.Control;
            this.Option_label.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.Option_label, "Option_label");
            this.Option_label.Name = "Option_label";
            // 
            // Exit_button
            // 
            this.Exit_button.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.Exit_button, "Exit_button");
            this.Exit_button.Name = "Exit_button";
            this.Exit_button.UseVisualStyleBackColor = false;
            this.Exit_button.Paint += new System.Windows.Forms.PaintEventHandler(this.Exit_button_Paint);
            this.Exit_button.Click += new System.EventHandler(this.Exit_button_Click);
            // 
            // Historical_label
            // 
            this.Historical_label.BackColor = System.Drawing.SystemColors.Control;
            this.Historical_label.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.Historical_label, "Historical_label");
            this.Historical_label.Name = "Historical_label";
            // 
            // Histrical_button
            // 
            this.Histrical_button.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.Histrical_button, "Histrical_button");
            this.Histrical_button.Name = "Histrical_button";
            this.Histrical_button.UseVisualStyleBackColor = false;
            this.Histrical_button.Paint += new System.Windows.Forms.PaintEventHandler(this.Histrical_button_Paint);
            this.Histrical_button.Click += new System.EventHandler(this.Histrical_button_Click);
            // 
            // RealTimetr_label
            // 
            this.RealTimetr_label.BackColor = System.Drawing.SystemColors.Control;
            this.RealTimetr_label.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.RealTimetr_label, "RealTimetr_label");
            this.RealTimetr_label.Name = "RealTimetr_label";
            // 
            // RealTimer_button
            // 
            this.RealTimer_button.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.RealTimer_button, "RealTimer_button");
            this.RealTimer_button.Name = "RealTimer_button";
            this.RealTimer_button.UseVisualStyleBackColor = false;
            this.RealTimer_button.Paint += new System.Windows.Forms.PaintEventHandler(this.RealTimer_button_Paint);
            this.RealTimer_button.Click += new System.EventHandler(this.RealTimer_button_Click);
            // 
            // TestOpr_label
            // 
            this.TestOpr_label.BackColor = System.Drawing.SystemColors.Control;
            this.TestOpr_label.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.TestOpr_label, "TestOpr_label");
            this.TestOpr_label.Name = "TestOpr_label";
            // 
            // TestOpr_button
            // 
            this.TestOpr_button.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.TestOpr_button, "TestOpr_button");
            this.TestOpr_button.Name = "TestOpr_button";
            this.TestOpr_button.UseVisualStyleBackColor = false;
            this.TestOpr_button.Paint += new System.Windows.Forms.PaintEventHandler(this.TestOpr_button_Paint);
            this.TestOpr_button.Click += new System.EventHandler(this.TestOpr_button_Click);
            // 
            // NextStart_checkBox
            // 
            resources.ApplyResources(this.NextStart_checkBox, "NextStart_checkBox");
            this.NextStart_checkBox.Name = "NextStart_checkBox";
            this.NextStart_checkBox.UseVisualStyleBackColor = true;
            // 
            // Close_button
            // 
            resources.ApplyResources(this.Close_button, "Close_button");
            this.Close_button.Name = "Close_button";
            this.Close_button.UseVisualStyleBackColor = true;
            this.Close_button.Click += new System.EventHandler(this.Close_button_Click);
            // 
            // Back_label
            // 
            this.Back_label.BackColor = System.Drawing.SystemColors.Control;
            this.Back_label.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.Back_label, "Back_label");
            this.Back_label.Name = "Back_label";
            // 
            // Back_button
            // 
            this.Back_button.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.Back_button, "Back_button");
            this.Back_button.Name = "Back_button";
            this.Back_button.UseVisualStyleBackColor = false;
            this.Back_button.Paint += new System.Windows.Forms.PaintEventHandler(this.Back_button_Paint);
            this.Back_button.Click += new System.EventHandler(this.Back_button_Click);
            // 
            // EasyMenuForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.Back_label);
            this.Controls.Add(this.Back_button);
            this.Controls.Add(this.Close_button);
            this.Controls.Add(this.NextStart_checkBox);
            this.Controls.Add(this.Option_label);
            this.Controls.Add(this.Exit_button);
            this.Controls.Add(this.Historical_label);
            this.Controls.Add(this.Histrical_button);
            this.Controls.Add(this.RealTimetr_label);
            this.Controls.Add(this.RealTimer_button);
            this.Controls.Add(this.TestOpr_label);
            this.Controls.Add(this.TestOpr_button);
            this.Controls.Add(this.Explanation_label);
            this.Controls.Add(this.Connect_label);
            this.Controls.Add(this.ConnectSet_button);
            this.Controls.Add(this.ComSet_label);
            this.Controls.Add(this.ComSet_button);
            this.Controls.Add(this.MltMonitor_label);
            this.Controls.Add(this.MltMonitor_button);
            this.Controls.Add(this.OprMonitor_label);
            this.Controls.Add(this.OprMonitor_button);
            this.Controls.Add(this.FuncCode_label);
            this.Controls.Add(this.FuncCode_button);
            this.Name = "EasyMenuForm";
            this.ShowInTaskbar = false;
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.EasyMenuForm_FormClosed);
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion

        private Button FuncCode_button;
        private Label FuncCode_label;
        private Label OprMonitor_label;
        private Button OprMonitor_button;
        private Label MltMonitor_label;
        private Button MltMonitor_button;
        private Label ComSet_label;
        private Button ComSet_button;
        private Label Connect_label;
        private Button ConnectSet_button;
        private Label Explanation_label;
        private Label Option_label;
        private Button Exit_button;
        private Label Historical_label;
        private Button Histrical_button;
        private Label RealTimetr_label;
        private Button RealTimer_button;
        private Label TestOpr_label;
        private Button TestOpr_button;
        private CheckBox NextStart_checkBox;
        private Button Close_button;
        private Label Back_label;
        private Button Back_button;
	}
}
