/*
 * A horizontal bar that the user resizes by dragging either of its thin edge strips. Pressing a
 * strip sets the dragging flag, and each later mouse move resizes the control from that side while
 * the opposite edge stays put. The width is clamped between the two strip widths and half of
 * MaxLeft, and the position between 0 and MaxLeft. ScheduleChanged fires on every drag move, on
 * release, on leaving a strip mid-drag and on any size change, so one move can raise it twice.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ALRIRIO
{
	public delegate void ScheduleBarSizeChangedHandler( Object sender, EventArgs e );

	public class ScheduleBar : UserControl
	{
		ScheduleBarSizeChangedHandler m_scheduleChanged;

		private System.ComponentModel.IContainer components;
		private Label label_Right;
		private Label label_Left;
		private Label label_Bar;
		private bool m_bDragging;
		/// <summary>
		/// Right limit in parent coordinates; half of it is also the width limit.
		/// </summary>
		private int m_nMaxLeft;

		/// <summary>
		/// Z^[LbvABvPv
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}

			base.Dispose(disposing);
		}

		#region RsR[hðÇÝÇÝ­Ôõ´Ýè³êÌÞï¬J
		/// <summary>
		/// fUCi[Tv[g\bhÖÌÇÁvÈ\bh\bh
		/// eBbg[gÅ RÝìè³ê½\bhÌà e é±ÆÌ \B
		///
		/// </summary>
		private void InitializeComponent()
		{
			this.label_Right = new System.Windows.Forms.Label();
			this.label_Left = new System.Windows.Forms.Label();
			this.label_Bar = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// label_Right
			// 
			this.label_Right.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.label_Right.BackColor = System.Drawing.Color.Black;
			this.label_Right.Cursor = System.Windows.Forms.Cursors.SizeWE;
			this.label_Right.Location = new System.Drawing.Point(198, 0);
			this.label_Right.Name = "label_Right";
			this.label_Right.Size = new System.Drawing.Size(2, 52);
			this.label_Right.TabIndex = 0;
			this.label_Right.Tag = "Right";
			this.label_Right.MouseLeave += new System.EventHandler(this.label_MouseLeave);
			this.label_Right.MouseMove += new System.Windows.Forms.MouseEventHandler(this.label_MouseMove);
			this.label_Right.MouseDown += new System.Windows.Forms.MouseEventHandler(this.label_MouseDown);
			this.label_Right.MouseUp += new System.Windows.Forms.MouseEventHandler(this.label_MouseUp);
			// 
			// label_Left
			// 
			this.label_Left.BackColor = System.Drawing.Color.Black;
			this.label_Left.Cursor = System.Windows.Forms.Cursors.SizeWE;
			this.label_Left.Location = new System.Drawing.Point(0, 0);
			this.label_Left.Name = "label_Left";
			this.label_Left.Size = new System.Drawing.Size(2, 52);
			this.label_Left.TabIndex = 1;
			this.label_Left.Tag = "Left";
			this.label_Left.MouseLeave += new System.EventHandler(this.label_MouseLeave);
			this.label_Left.MouseMove += new System.Windows.Forms.MouseEventHandler(this.label_MouseMove);
			this.label_Left.MouseDown += new System.Windows.Forms.MouseEventHandler(this.label_MouseDown);
			this.label_Left.MouseUp += new System.Windows.Forms.MouseEventHandler(this.label_MouseUp);
			// 
			// label_Bar
			// 
			this.label_Bar.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.label_Bar.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
			this.label_Bar.Location = new System.Drawing.Point(2, 0);
			this.label_Bar.Name = "label_Bar";
			this.label_Bar.Size = new System.Drawing.Size(196, 52);
			this.label_Bar.TabIndex = 2;
			// 
			// ScheduleBar
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.SystemColors.Control;
			this.Controls.Add(this.label_Bar);
			this.Controls.Add(this.label_Left);
			this.Controls.Add(this.label_Right);
			this.Name = "ScheduleBar";
			this.Size = new System.Drawing.Size(200, 52);
			this.SizeChanged += new System.EventHandler(this.ScheduleBar_SizeChanged);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// X^[gAbv
		/// </summary>
		public event ScheduleBarSizeChangedHandler ScheduleChanged {
		  add {
			m_scheduleChanged += value;
		  }
		  remove {
			m_scheduleChanged -= value;
		  }
		}

		/// <summary>
		/// Å§ü^üÌõ´l
		/// </summary>
		public int MaxLeft
		{
			set
			{
				// Example: setting MaxLeft to 402 stores 400, which gives a right limit of 400 and
				// a width limit of 200.
				m_nMaxLeft = value - 2;		// jÞ¸ïý£ÌºÌ 2pNZÍõÉüêéÆÉÈéÌÅAÆèÁ»½üÌ 2pNZðõ­
			}
			get
			{
				return m_nMaxLeft;
			}
		}

		/// <summary>
		/// h®¿è¤¹éà\¾·é
		/// </summary>
		public bool Dragging
		{
			get
			{
				return m_bDragging;
			}
		}

		/// <summary>
		/// o[Ì¨F
		/// </summary>
		public Color BarBackColor
		{
			set
			{
				label_Bar.BackColor = value;
			}
		}

		/// <summary>
		/// Wñ¦ÌªÌ
		/// </summary>
		public int GrabWidth
		{
			get
			{
				return label_Left.Width;
			}
			set
			{
				label_Left.Width = value;
				label_Bar.Left = value;
				// Keeps the right strip's right edge fixed. With the strip at Left 198 and width
				// 2, a new value of 4 moves it to 196, and the bar then spans 4 to 196 with width
				// 192.
				label_Right.Left += label_Right.Width - value;
				label_Right.Width = value;
				label_Bar.Width = label_Right.Left - label_Bar.Left;
			}
		}

		/// <summary>
		/// Wñ¦ÌªÌF
		/// </summary>
		public Color GrabColor
		{
			set
			{
				label_Left.BackColor = value;
				label_Right.BackColor = value;
			}
		}
        
		/// <summary>
		/// X^[gAbv
		/// </summary>		
		public ScheduleBar()
		{
			InitializeComponent();

			this.TabStop = false;
		}

		/// <summary>
		/// ÆÌñ¦ö¯®
		/// </summary>
		/// <param name="e">}EXCg</param>
		private void rightLabelMove( MouseEventArgs e )
		{
			// e.X is relative to the right strip, so a positive value widens the control. Example
			// with a stored limit of 400, Left 100, Width 80 and e.X 5: 185 < 400 and 85 < 200, so
			// Width becomes 85.
			if ( this.Left + this.Width + e.X < m_nMaxLeft )
			{
				if ( this.Width + e.X < m_nMaxLeft / 2 )
				{
					if ( this.Width + e.X > label_Right.Width + label_Left.Width )
					{
						this.Width += e.X;
					}
					else
					{
						this.Width = label_Right.Width + label_Left.Width;
					}
				}
				else
				{
					// With an odd limit such as 401, the test above uses 200, but this line rounds
					// 200.5 up to 201.
					this.Width = (int)Math.Round((new decimal(m_nMaxLeft)/2), MidpointRounding.AwayFromZero);
				}
			}
			else
			{
				// Passing the right limit snaps the right edge to it only when the resulting width
				// stays within half the limit; otherwise the size is left unchanged.
				if ( m_nMaxLeft - this.Left <= m_nMaxLeft / 2 )
				{
					this.Width = m_nMaxLeft - this.Left;
				}
			}
		}

		/// <summary>
		/// ¶Ìñ¦ö¯®
		/// </summary>
		/// <param name="e">}EXCg</param>
		private void leftLabelMove( MouseEventArgs e )
		{
			if ( this.Left + e.X > 0 )
			{
				if ( this.Width - e.X > label_Right.Width + label_Left.Width )
				{
					if ( this.Width - e.X < m_nMaxLeft / 2 )
					{
						int nOldLeft = this.Left;
						this.Left += e.X;
						// Left is read back after it is set, so the width grows by the shift that
						// was actually applied. Example: Left 100, Width 80 and e.X -10 give Left
						// 90 and Width 90, with the right edge still at 180.
						this.Width += nOldLeft - this.Left;
					}
					else
					{
						int nRight = this.Left + this.Width;
						this.Width = (int)Math.Round((new decimal(m_nMaxLeft)/2), MidpointRounding.AwayFromZero);
						this.Left = nRight - this.Width;
					}
				}
				else
				{
					// Shrinking below the two strips collapses the control to their combined width
					// while keeping the right edge.
					this.Left = this.Width + this.Left - ( label_Right.Width + label_Left.Width );
					this.Width = label_Right.Width + label_Left.Width;
				}
			}
			else
			{
				// Moving past 0 pins Left to 0, but only if the extended width stays within half
				// the limit.
				if ( this.Width + this.Left <= m_nMaxLeft / 2 )
				{
					this.Width += this.Left;
					this.Left = 0;
				}
			}
		}

		/// <summary>
		/// Mousedown
		/// </summary>
		/// <param name="sender">GÌMj</param>
		/// <param name="e">}EXCg</param>
		private void label_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			m_bDragging = true;
		}

		/// <summary>
		/// MouseMove
		/// </summary>
		/// <param name="sender">GÌMj</param>
		/// <param name="e">}EXCg</param>
		private void label_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if ( m_bDragging == false )
			{
				return;
			}
			if ( sender is Label )
			{
				// The Tag values set in InitializeComponent choose the side; the middle bar has no
				// mouse handlers.
				if ( ( ( Label )sender ).Tag.ToString() == "Left" )
				{
					leftLabelMove( e );
				}
				else if ( ( ( Label )sender ).Tag.ToString() == "Right" )
				{
					rightLabelMove( e );
				}
			}
			if (m_scheduleChanged != null)
			{
				m_scheduleChanged(this, e);
			}
		}

		private void label_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			m_bDragging = false;
			if (m_scheduleChanged != null)
			{
				m_scheduleChanged(this, e);
			}

		}

		private void label_MouseLeave(object sender, System.EventArgs e)
		{
			if ( m_bDragging == true )
			{
				if (m_scheduleChanged != null)
				{
					m_scheduleChanged(this, e);
				}
			}
			// Leaving a strip always ends the drag, and ScheduleChanged is raised only if a drag
			// was active.
			m_bDragging = false;
		}

		/// <summary>
		/// X^[gAbv
		/// </summary>
		/// <param name="sender">GÌMj</param>
		/// <param name="e">}EXCg</param>
		private void ScheduleBar_SizeChanged(object sender, System.EventArgs e)
		{
			if (m_scheduleChanged != null)
			{
				m_scheduleChanged(this, e);
			}
		}
	}
}
