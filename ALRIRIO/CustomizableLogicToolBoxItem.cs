/*
 * Base class for toolbox entries that the user drags onto a logic canvas. A left press outlines
 * the item and starts a copy drag that carries the item itself. The outline is cleared when the
 * drag drops or is cancelled. The drop target calls CanDrop and then CreateLayoutControl to build
 * the canvas symbol. Subclasses supply the picture through LoadImage.
 */
using System.Windows.Forms;
using System.Drawing;

namespace ALRIRIO
{
    /// <summary>
    /// カスタマイズ可能なロジック ツールボックスの各アイテムの基本クラス
    /// </summary>
    public abstract class CustomizableLogicToolBoxItem : PictureBox
    {
        private string m_strItemName = string.Empty;
        /// <summary>
        /// A flag mask of the tab pages whose canvases accept this item.
        /// </summary>
        private CustomizableLogicDef.TabPages m_eCanDropTabPage;

        protected CustomizableLogicToolBoxItem(string strItemName, CustomizableLogicDef.TabPages eCanDropTabPage)
        {
            m_strItemName = strItemName;
            m_eCanDropTabPage = eCanDropTabPage;

            // ツールボックスで見せる大きさ
            this.Size = new Size(70, 40);
            SizeMode = PictureBoxSizeMode.CenterImage;
        }

        /// <summary>
        /// Without an explicit mask, the item is accepted on both FunctionBlock and Program canvases.
        /// </summary>
        protected CustomizableLogicToolBoxItem(string strItemName)
            : this(strItemName, CustomizableLogicDef.TabPages.FunctionBlock | CustomizableLogicDef.TabPages.Program)
        {
        }

        public virtual string ToolTipText
        {
            get { return m_strItemName; }
        }

        public virtual void SetSelected(bool bSelected)
        {
            BorderStyle = bSelected ? BorderStyle.FixedSingle : BorderStyle.None;
        }

        /// <summary>
        /// Every flag in the canvas's TabPageType must also be in the mask. For example, a
        /// NormalOper canvas ANDed with FbApp|NormalOper gives NormalOper, which equals the canvas
        /// type, so the result is true. A TabPageType of zero always passes.
        /// </summary>
        public virtual bool CanDrop(CustomizableLogicCanvasControl canvasControl)
        {
            // このアイテムがキャンバスにドロップ可能かどうか
            return (canvasControl.TabPageType & m_eCanDropTabPage) == canvasControl.TabPageType;
        }

        public abstract CustomizableLogicSymbolControl CreateLayoutControl(CustomizableLogicCanvasControl canvasControl);

        /// <summary>
        /// Looks up the enclosing toolbox block and does nothing when the item is not inside one.
        /// </summary>
        protected void UpdateToolTipText()
        {
            CustomizableLogicToolBoxBlock toolbox = CommonParts.ControlFunc.FindParentControl<CustomizableLogicToolBoxBlock>(this);
            if (toolbox != null)
            {
                toolbox.SetToolTipText(this);
            }
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                SetSelected(true);
                // DoDragDrop returns only when the drag ends, so base.OnMouseDown runs afterwards.
                DoDragDrop(this, DragDropEffects.Copy);
            }

            base.OnMouseDown(e);
        }

        protected override void OnQueryContinueDrag(QueryContinueDragEventArgs qcdevent)
        {
            // While the drag continues, the outline stays.
            if (qcdevent.Action == DragAction.Drop || qcdevent.Action == DragAction.Cancel)
            {
                SetSelected(false);
            }

            base.OnQueryContinueDrag(qcdevent);
        }

        protected abstract void LoadImage();
    }
}
