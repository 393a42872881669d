/*
 * Canvas for the undo/redo display that holds a draggable-control group and a list of lines.
 * SetScale stores a display percentage, which starts at 100, and pushes it to every symbol child
 * control and then to every line.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace ALRIRIO
{
    /// <summary>
    /// @file
    /// @brief UndoRedo時の表示キャンバスクラス
    /// UndoRedo時の表示キャンバスクラスです。キー操作はしない
    /// </summary>
    public class CustomizableLogicUndoCanvasControl : UserControl
    {
        private CustomizableLogicDraggableControlGroup m_draggableControlGroup = new CustomizableLogicDraggableControlGroup();

        private List<CustomizableLogicLine> m_lineList = new List<CustomizableLogicLine>();

        /// <summary>
        /// Display percentage; it stays 100 until SetScale is called.
        /// </summary>
        private int m_nDisplayScale = 100;

        public void SetScale(int nScale)
        {
            //拡大率を設定する
            m_nDisplayScale = nScale;
            try
            {
                foreach (Control ctrl in this.Controls)
                {
                    if (ctrl is CustomizableLogicSymbolControl)
                        (ctrl as CustomizableLogicSymbolControl).SetScale(m_nDisplayScale);
                }

                // Lines are rescaled after the symbols, and ScaleChange takes no scale argument.
                foreach (CustomizableLogicLine line in m_lineList)
                    line.ScaleChange();
            }
            catch { }
        }
    }
}
