/*
 * Moves a symbol control on the layout canvas and carries the line connectors attached to its
 * input and output lists along with it. Move wraps the base move in BeginUpdate and EndUpdate only
 * for a single move. Once the move is reported as done, MoveConnectedLine shifts each connected,
 * unfocused connector by the same offset and redraws its line.
 */
namespace ALRIRIO
{
    public class CustomizableLogicDraggableSymbol : CustomizableLogicDraggableControl
    {
        public CustomizableLogicDraggableSymbol(CustomizableLogicSymbolControl control)
            : base(control)
        {
        }

        public CustomizableLogicSymbolControl Control
        {
            get { return (CustomizableLogicSymbolControl)this.GetControl<CustomizableLogicSymbolControl>(); }
        }

        /// <summary>
        /// Multiple move follows the symbol's Selected state; the setter ignores any assigned
        /// value.
        /// </summary>
        public override bool MultipleMove
        {
            get
            {
                return Control.Selected;
            }
            set
            {
            }
        }

        public override void Move(System.Drawing.Rectangle rcMovable, ref int nMoveX, ref int nMoveY, bool bMultipleMove)
        {
            try
            {
                // The finally block tests the same flag before EndUpdate, so BeginUpdate and
                // EndUpdate stay paired even when the base move throws.
                if (!bMultipleMove)
                {
                    this.BeginUpdate();
                }
                base.Move(rcMovable, ref nMoveX, ref nMoveY, bMultipleMove);
                // The offsets are read after the base call because it takes them by ref;
                // connectors follow whatever offset the base move left in them.
                if (ControlDesigner.DraggableControl.IsMoved(nMoveX, nMoveY))
                {
                    this.MoveConnectedLine(Control.InList, nMoveX, nMoveY);
                    this.MoveConnectedLine(Control.OutList, nMoveX, nMoveY);
                }
            }
            finally
            {
                if (!bMultipleMove)
                {
                    this.EndUpdate();
                }
            }
        }

        private void MoveConnectedLine(CustomizableLogicConnectInfoList connectInfoList, int nMoveX, int nMoveY)
        {
            foreach (CustomizableLogicConnectInfo info in connectInfoList)
            {
                // Only connected connectors without focus are shifted; each shifted connector's
                // parent line is then redrawn with StraightlineRefresh(false).
                if (info.IsConnected && (!info.LineConnector.IsFocused))
                {
                    info.LineConnector.Location = new System.Drawing.Point(info.LineConnector.Left + nMoveX, info.LineConnector.Top + nMoveY);
                    info.LineConnector.ParentLine.StraightlineRefresh(false);
                }
            }
        }
    }
}
