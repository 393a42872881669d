/*
 * Toolbox entry for a function block. It keeps its own copy of the block info and draws its
 * toolbox picture from it. The constructor copies the given info and renders the bitmap.
 * UpdateProperty copies again, redraws, and refreshes the enclosing toolbox's tooltip. A drop
 * needs the base tab check and, when the canvas has a tree node, that node's approval. The canvas
 * symbol is built from the held info.
 */
using System;
using System.Drawing;

namespace ALRIRIO
{
    /// <summary>
    /// カスタマイズ可能なロジック ツールボックスの定数及び関数定義アイテム
    /// </summary>
    public abstract class CustomizableLogicToolBoxFunctionBlock : CustomizableLogicToolBoxItem, ICustomizableLogicFunctionBlock
    {
        /// <summary>
        /// This is a separate instance that CopyFrom fills, not the caller's object.
        /// </summary>
        private CustomizableLogicFunctionBlockInfo m_fbInfo 
            = new CustomizableLogicFunctionBlockInfo(false);

        protected CustomizableLogicToolBoxFunctionBlock(
            CustomizableLogicFunctionBlockInfo fbInfo)
            : base(fbInfo.ToolTipText)
        {
            m_fbInfo.CopyFrom(fbInfo);
            // Drawing reads the name from m_fbInfo, so it must come after the copy.
            LoadImage();
        }

        #region ICustomizableLogicFunctionBlock メンバ

        /// <summary>
        /// 内包する関数ブロック情報
        /// </summary>
        public CustomizableLogicFunctionBlockInfo FunctionBlockInfo
        {
            get { return m_fbInfo; }
        }

        /// <summary>
        /// Read from the held info, so the tooltip follows each UpdateProperty.
        /// </summary>
        public override string ToolTipText
        {
            get
            {
                return m_fbInfo.ToolTipText;
            }
        }

        public abstract System.Text.StringBuilder GetLayoutXml();

        #endregion

        /// <summary>
        /// 関数ブロック名
        /// </summary>
        public String FunctionBlockName
        {
            get
            {
                return m_fbInfo.Name;
            }
            set
            {
                m_fbInfo.Name = value;
                // Only the stored name and Text change here. The bitmap shows the name only after
                // LoadImage runs again through the constructor or UpdateProperty.
                base.Text = value;
            }
        }

        /// <summary>
        /// 入力点数
        /// </summary>
        public int FunctionBlockInCount
        {
            get
            {
                return m_fbInfo.InCount;
            }
            set
            {
                m_fbInfo.InCount = value;
            }
        }

        /// <summary>
        /// 出力点数
        /// </summary>
        public int FunctionBlockOutCount
        {
            get
            {
                return m_fbInfo.OutCount;
            }
            set
            {
                m_fbInfo.OutCount = value;
            }
        }

        /// <summary>
        /// 説明文
        /// </summary>
        public string FunctionBlockExplanation
        {
            get
            {
                return m_fbInfo.Explanation;
            }
            set
            {
                m_fbInfo.Explanation = value;
            }
        }

        /// <summary>
        /// 機能ブロックプロパティを更新
        /// </summary>
        public void UpdateProperty(CustomizableLogicFunctionBlockInfo newFbInfo)
        {
            // The order matters. The copy comes first so that both the redraw and the toolbox
            // tooltip read the new info.
            m_fbInfo.CopyFrom(newFbInfo);
            LoadImage();
            UpdateToolTipText();
        }

        public override bool CanDrop(CustomizableLogicCanvasControl canvasControl)
        {
            bool canDrop = base.CanDrop(canvasControl);

            if (canDrop)
            {
                // Without a tree node, only the tab check decides.
                if (canvasControl.CustomizableLogicTreeNode != null)
                {
                    canDrop = canvasControl.CustomizableLogicTreeNode.CanDropFunctionBlock(this);
                }
            }
            return canDrop;
        }

        public override CustomizableLogicSymbolControl CreateLayoutControl(CustomizableLogicCanvasControl canvasControl)
        {
            // The new canvas symbol is built from this item's held info object.
            CustomizableLogicFunctionBlockControl symbol =
                new CustomizableLogicFunctionBlockControl(m_fbInfo);

            return symbol;
        }
        #region private

        /// <summary>
        /// 画像読み込み
        /// </summary>
        protected override void LoadImage()
        {
            // A new Bitmap starts transparent, so this back color shows inside the drawn frame.
            BackColor = CustomizableLogicIni.LAYOUT.SymbolBackRGB;
            Image = DrawFunctionBlock();
        }

        /// <summary>
        /// 描画可能領域の幅
        /// </summary>
        private int NameWidth
        {
            // Leaves a 7-pixel margin on each side. A 70-pixel-wide item gets a 56-pixel name
            // area.
            get { return Width - 14; }
        }

        /// <summary>
        /// 描画可能領域の高さ
        /// </summary>
        private int NameHeight
        {
            // Leaves a 3-pixel margin at the top and bottom. A 40-pixel-high item gets 34 pixels.
            get { return Height - 6; }
        }

        /// <summary>
        /// 機能ブロック情報を書き換える前に呼ばれるメソッド
        /// </summary>
        public void OnBeforePropertyChanged()
        {
        }

        /// <summary>
        /// 機能ブロックの情報を新規書き換えられた際に呼ばれるメソッド
        /// </summary>
        public void OnAfterPropertyChanged()
        {
        }

        /// <summary>
        /// 画像を描画
        /// </summary>
        /// <returns></returns>
        private Bitmap DrawFunctionBlock()
        {
            Bitmap bitmap = new Bitmap(Width, Height); 
            using (Graphics funcBlockG = Graphics.FromImage(bitmap))
            {
                using (Pen drawPen = new Pen(Color.Black, 1))
                {
                    // A 1-pixel pen covers one pixel past the rectangle's size. A 69 by 39
                    // rectangle on a 70 by 40 bitmap therefore ends on the last column and row.
                    Rectangle frameRect
                        = new Rectangle(Point.Empty, new Size(Width - 1, Height - 1));
                    funcBlockG.DrawRectangle(drawPen, frameRect);

                    // 名前を描く
                    DrawFunctionBlockName(bitmap);
                }
            }

            return bitmap;
        }

        private void DrawFunctionBlockName(Bitmap bitmap)
        {
            // The label only renders the name into the bitmap and is never added to a control.
            CustomizableLogicFunctionBlockNameLabel label =
                new CustomizableLogicFunctionBlockNameLabel();
            
            // Matches the margins of NameWidth and NameHeight, so the name sits inside the frame.
            label.Location = new Point(7, 3);
            label.Size = new Size(NameWidth, NameHeight);
            // 見た目の調整 
            label.Font = CustomizableLogicIni.LAYOUT.GetToolBoxFbNameFont().ChangeFont(label.Font);
            label.DrawToBitmap(bitmap, m_fbInfo.Name);
            label.Font.Dispose();
            label.Dispose();
        }

        #endregion
    }

}
