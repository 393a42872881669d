/*
 * Draws a thin sunken divider line centered in a transparent control, either horizontal or
 * vertical. Changing LineDirection swaps width and height. Every resize, including that swap,
 * stretches the inner label along the long side and centers it across the short side.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;

namespace CustomControl
{
    /// <summary>線を引くユーザーコンポーネント</summary>
    public partial class SplitterLine : UserControl
    {
        private const string CATEGORY_NAME = "SplitterLine";    // カテゴリ名
        private Direction m_eDirection;

        public SplitterLine()
        {
            // This must come before InitializeComponent, because the designer sets a transparent
            // BackColor, which fails unless this style is enabled.
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            InitializeComponent();
        }
        #region プロパティ

        /// <summary>
        /// The field starts at zero, which is Horizonal, so this default matches a new control.
        /// </summary>
        [Category(CATEGORY_NAME), Browsable(true), DefaultValue(Direction.Horizonal)]
        public Direction LineDirection
        {
            get
            {
                return m_eDirection;
            }
            set
            {
                // Assigning the current direction skips the swap but still realigns the line.
                if (m_eDirection != value)
                {
                    // For example, a 40 by 12 horizontal line becomes 12 by 40. This resize calls
                    // AdjustControl with the old direction, and the call below corrects it.
                    Size = new Size(Height, Width);
                }
                m_eDirection = value;
                AdjustControl();
            }
        }
        #endregion

        private void AdjustControl()
        {
            try
            {
                switch (m_eDirection)
                {
                    case Direction.Horizonal:
                        lblLine.Size = new Size(Width, 2);
                        // With height 12, y is 12/2 - 2/2 = 5, the same position the designer
                        // uses.
                        lblLine.Location = new Point(0, Height / 2 - lblLine.Height / 2);
                        break;
                    case Direction.Vertical:
                        lblLine.Size = new Size(2, Height);
                        // With width 12, x is 12/2 - 2/2 = 5, centering the 2-pixel line.
                        lblLine.Location = new Point(Width / 2 - lblLine.Width / 2, 0);
                        break;
                    default:
                        break;
                }
            }
            catch { }
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            // Runs before the base raises SizeChanged, so handlers see the line already
            // positioned.
            AdjustControl();
            base.OnSizeChanged(e);
        }

        /// <summary>線の向き</summary>
        public enum Direction
        {
            /// <summary>水平線</summary>
            Horizonal = 0,
            /// <summary>垂直線</summary>
            Vertical = 1,
        }
    }
}
