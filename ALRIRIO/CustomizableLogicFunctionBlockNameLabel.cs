/*
 * Label that shows a function block's name on its logic symbol, using the configured symbol
 * background colour, a fixed size, middle-left text and an ellipsis when the name does not fit.
 */
using System.Drawing;
using System.Windows.Forms;

namespace ALRIRIO
{
    /// <summary>
    /// ファンクションブロックの論理シンボルに表示されるFB名を示すコントロールクラス
    /// </summary>
    class CustomizableLogicFunctionBlockNameLabel : CustomizableLogicDrawingLabel
    {
        public CustomizableLogicFunctionBlockNameLabel()
            : base(CustomizableLogicIni.LAYOUT.SymbolBackRGB)
        {
            this.AutoSize = false;
            this.AutoEllipsis = true;
            this.TextAlign = ContentAlignment.MiddleLeft;
        }
    }
}
