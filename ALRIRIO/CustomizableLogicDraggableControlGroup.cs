/*
 * Adds redraw handling to group moves. Before a multi-move it calls ControlFunc.BeginUpdate on the
 * parent. After the move it refreshes the line owning each moved connector, then calls EndUpdate.
 * Both parent calls are skipped when no parent is set.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CommonParts;
using ControlDesigner;

namespace ALRIRIO
{
  public class CustomizableLogicDraggableControlGroup : DraggableControlGroup
  {
    #region protected method

    /// <summary>
    /// 複数移動前の事前処理
    /// </summary>
    /// <param name="nMoveX"></param>
    /// <param name="nMoveY"></param>
    protected override void BeforeMulipleMove( List< ControlDesigner.DraggableControl > multipleMoveList, ref int nMoveX, ref int nMoveY )
    {
      if( DraggableParent != null )
      {
        ControlFunc.BeginUpdate( this.DraggableParent );
      }
    }
    /// <summary>
    /// 複数移動後の事前処理
    /// </summary>
    /// <param name="multipleMoveList"></param>
    protected override void AfterMulipleMove( List< ControlDesigner.DraggableControl > multipleMoveList )
    {
      base.AfterMulipleMove( multipleMoveList );

      // Tracks the lines already refreshed, so a line whose two connectors both moved is
      // straightened only once.
      List< CustomizableLogicLine > refreshedLine = new List< CustomizableLogicLine >();
      foreach( ControlDesigner.DraggableControl draggable in multipleMoveList )
      {
        if( draggable is CustomizableLogicDraggableLineConnector )
        {
          StraightlineRefresh( refreshedLine, draggable as CustomizableLogicDraggableLineConnector );
        }
      }

      // Runs after the line refreshes, so all of their changes fall inside the update bracket
      // opened before the move.
      if( DraggableParent != null )
      {
        ControlFunc.EndUpdate( this.DraggableParent );
      }
    }

    void StraightlineRefresh( List<CustomizableLogicLine> refreshedLine, CustomizableLogicDraggableLineConnector connector )
    {
      CustomizableLogicLine parentline = connector.Control.ParentLine;
      // Connectors without a ParentLine are skipped. The Contains check keeps each line to a
      // single StraightlineRefresh call.
      if ( parentline != null && !refreshedLine.Contains ( parentline ) )
      {
        parentline.StraightlineRefresh( true );
        refreshedLine.Add( parentline );
      }
    }
    #endregion
  }
}
