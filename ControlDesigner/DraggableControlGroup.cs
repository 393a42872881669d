/*
 * Keeps draggable wrappers keyed by their underlying Control and moves every member flagged for
 * multiple movement by one shared offset. MulipleMove first lets the outermost flagged members
 * adjust the offset against the movable range. It then calls the BeforeMulipleMove hook and moves
 * each flagged member with no range. AfterMulipleMove always runs, even if a move throws. The
 * offsets travel by ref, so each step sees the values left by the step before, and the caller gets
 * the final ones. Regist also sets each wrapper's Group back-reference, which subclasses can rely
 * on.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace ControlDesigner
{
  /// <summary>
  /// ドラッグ可能なControlのグループ。
  /// Arrangeコンポーネントの_arrChild[]に該当する。
  /// </summary>
  public class DraggableControlGroup
  {
    /// <summary>
    /// Controlの親
    /// </summary>
    private Control m_parent;

    /// <summary>
    /// Controlの辞書
    /// </summary>
    private Dictionary<Control, DraggableControl> m_controlDictionary
      = new Dictionary<Control, DraggableControl>();

    /// <summary>
    /// 移動可能範囲
    /// </summary>
    private Rectangle m_rcMovable
      = Rectangle.Empty;

    /// <summary>
    /// キーに該当するDraggableControlを返す。
    /// </summary>
    /// <param name="key">Draggable Controlのこと。</param>
    /// <returns></returns>
    public DraggableControl this[Control key]
    {
      // Returns null rather than throwing when the control was never registered or has been
      // released.
      get
      {
        if( !this.m_controlDictionary.ContainsKey( key ) )
        {
          return null;
        }
        else
        {
          return this.m_controlDictionary[key];
        }
      }
    }

    /// <summary>
    /// 管理するControlの親
    /// </summary>
    public Control DraggableParent
    {
      get { return m_parent; }
      set { m_parent = value; }
    }

    /// <summary>
    /// 移動可能範囲
    /// </summary>
    public Rectangle MovableRange
    {
      get { return m_rcMovable; }
      set { m_rcMovable = value; }
    }

    /// <summary>
    /// Controlの登録
    /// </summary>
    /// <param name="control"></param>
    public void Regist( DraggableControl control )
    {
      control.Group = this;

      // The indexer assignment replaces any earlier wrapper for the same Control instead of
      // throwing as Add would, so registering twice keeps only the newest wrapper.
      m_controlDictionary[control.Control] = control;
    }

    /// <summary>
    /// Controlの解除
    /// </summary>
    /// <param name="control"></param>
    public void Release( Control control )
    {
      // Removing an unknown control does nothing. The wrapper's Group reference set in Regist is
      // left as it is.
      m_controlDictionary.Remove( control );
    }

    /// <summary>
    /// ロックしたり、解除したりする
    /// </summary>
    /// <param name="bLocked">true→ロック、false→解除</param>
    public void SetDragLock( bool bLocked )
    {
      foreach( DraggableControl draggable in this.m_controlDictionary.Values )
      {
        draggable.Locked = bLocked;
      }
    }

    #region Drag

    /// <summary>
    /// Yields null both when the key is not registered and when the registered wrapper is not of
    /// the requested type.
    /// </summary>
    public TDraggableControl GetAdvanced< TDraggableControl >( Control key )
      where TDraggableControl : DraggableControl
    {
      return this[key] as TDraggableControl;
    }

    #region MultipleMove

    /// <summary>
    /// 複数ドラッグが可能かどうか
    /// </summary>
    /// <returns></returns>
    public bool CanMultipleMove()
    {
      int nCount = 0;
      foreach( DraggableControl draggable in this.m_controlDictionary.Values )
      {
        if( draggable.MultipleMove )
        {
          nCount++;
          // Stops counting at two. A single flagged member returns false, so one selected control
          // does not count as a group drag.
          if( 2 <= nCount )
          {
            return true;
          }
        }
      }
      return false;
    }

    /// <summary>
    /// 複数ドラッグ
    /// </summary>
    /// <param name="nMoveX"></param>
    /// <param name="nMoveY"></param>
    public void MulipleMove( ref int nMoveX, ref int nMoveY )
    {
      // Collects only the members that were actually moved, so the After hook receives exactly
      // those, even when a move throws partway through.
      List< DraggableControl > MultipleMoveList = new List< DraggableControl >();

      // The default empty range skips all edge adjustment, and the offsets reach the move loop
      // unchanged.
      if( !m_rcMovable.IsEmpty )
      {
        DraggableControl draggableTop = null; ;
        DraggableControl draggableBottom = null;
        DraggableControl draggableLeft = null; ;
        DraggableControl draggableRight = null;
        // One control can be the extreme in several directions, in which case it adjusts the
        // offset more than once.
        this.GetLimitedCotrol( out draggableTop, out draggableBottom, out draggableLeft, out draggableRight );

        // 移動量を補正のためにRangeで一つ目の制限を加える
        if( draggableTop != null )
        {
          // Each call receives the offset already adjusted by the calls before it, so the order
          // top, bottom, left, right decides which edge adjusts first.
          draggableTop.OnAdjustMove( m_rcMovable, ref nMoveX, ref nMoveY, true );
        }
        if( draggableBottom != null )
        {
          draggableBottom.OnAdjustMove( m_rcMovable, ref nMoveX, ref nMoveY, true );
        }
        if( draggableLeft != null )
        {
          draggableLeft.OnAdjustMove( m_rcMovable, ref nMoveX, ref nMoveY, true );
        }
        if( draggableRight != null )
        {
          draggableRight.OnAdjustMove( m_rcMovable, ref nMoveX, ref nMoveY, true );
        }
      }

      try
      {
        // Runs before any control moves, so a subclass can change the offsets or prepare the
        // parent.
        this.BeforeMulipleMove( MultipleMoveList, ref nMoveX, ref nMoveY );

        // 複数Arrのドラッグは領域外の移動を許さないため，Rangeは無しで処理
        foreach( DraggableControl draggable in this.m_controlDictionary.Values )
        {
          if( draggable.MultipleMove )
          {
            // The same ref offsets go to every member in turn. If Move changes them, later members
            // move by the changed amount.
            draggable.Move( Rectangle.Empty, ref nMoveX, ref nMoveY, true );
            MultipleMoveList.Add( draggable );
          }
        }
      }
      finally
      {
        // Sits in finally so work started in BeforeMulipleMove is always paired with this hook.
        this.AfterMulipleMove( MultipleMoveList );
      }
    }

    /// <summary>
    /// 複数移動前の事前処理
    /// </summary>
    /// <param name="nMoveX"></param>
    /// <param name="nMoveY"></param>
    protected virtual void BeforeMulipleMove( List< DraggableControl > multipleMoveList, ref int nMoveX, ref int nMoveY ) { }

    /// <summary>
    /// 複数移動後の事前処理
    /// </summary>
    /// <param name="multipleMoveList"></param>
    protected virtual void AfterMulipleMove( List< DraggableControl > multipleMoveList ) { }

    /// <summary>
    /// 制限された端のControl
    /// </summary>
    /// <param name="mostTop"></param>
    /// <param name="mostBottom"></param>
    /// <param name="mostLeft"></param>
    /// <param name="mostRight"></param>
    public void GetLimitedCotrol( out DraggableControl mostTop, out DraggableControl mostBottom, out DraggableControl mostLeft, out DraggableControl mostRight )
    {
      mostTop = null;
      mostBottom = null;
      mostLeft = null;
      mostRight = null;

      // The sentinels let the first flagged member set all four extremes. With no flagged members,
      // all four outputs stay null.
      int nTop = int.MaxValue;
      int nBottom = int.MinValue;
      int nLeft = int.MaxValue;
      int nRight = int.MinValue;

      foreach( DraggableControl draggable in this.m_controlDictionary.Values )
      {
        if( draggable.MultipleMove )
        {
          // The strict comparisons mean that on a tie, the member enumerated first stays the
          // extreme.
          if( draggable.Control.Top < nTop )
          {
            nTop = draggable.Control.Top;
            mostTop = draggable;
          }
          if( draggable.Control.Bottom > nBottom )
          {
            nBottom = draggable.Control.Bottom;
            mostBottom = draggable;
          }
          if( draggable.Control.Left < nLeft )
          {
            nLeft = draggable.Control.Left;
            mostLeft = draggable;
          }
          if( draggable.Control.Right > nRight )
          {
            nRight = draggable.Control.Right;
            mostRight = draggable;
          }
        }
      }
    }
    #endregion
    #endregion
  }
}
