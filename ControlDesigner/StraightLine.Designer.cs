namespace ControlDesigner
{
    public class StraightLine : System.Windows.Forms.UserControl
    {
        public enum LineTypes
        {
            Horizontal,
            Vertical,
        }

        private StraightLine.LineTypes m_eLineType;
        public StraightLine.LineTypes LineType { get { return m_eLineType; } }

        public StraightLine(StraightLine.LineTypes type, System.Drawing.Point pointLocation, int Length, short sLineWidth)
        {
            InitializeComponent();
            StraightLineResize(type, pointLocation, Length, sLineWidth);
        }

        public void StraightLineResize(StraightLine.LineTypes type, System.Drawing.Point pointLocation, int Length, short sLineWidth)
        {
            m_eLineType = type;
            Location = pointLocation;
            switch (m_eLineType)
            {
                case LineTypes.Horizontal:
                    Width = Length;
                    Height = sLineWidth;
                    break;
                case LineTypes.Vertical:
                    if (Length < 0)
                    {
                        Location = new System.Drawing.Point(Location.X, Location.Y + Length);
                    }
                    Height = System.Math.Abs(Length) + sLineWidth;
                    Width = sLineWidth;
                    break;
            }
        }

        /// <summary> 
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            SuspendLayout();
            // 
            // StraightLine
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Black;
            Name = "StraightLine";
            Size = new System.Drawing.Size(100, 20);
            ResumeLayout(false);
        }

        #endregion
    }
}
