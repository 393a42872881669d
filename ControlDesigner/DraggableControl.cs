/*
 * Adds mouse dragging to a wrapped control. A left-button press records the grab point and
 * captures the mouse, each move while the button stays down becomes a move delta, and release ends
 * the drag. The delta goes to the group's MulipleMove when the group allows it, and otherwise to
 * Move, which clamps it to the group's movable range before shifting the control. Subclasses hook
 * OnDragStart, OnDragEnd and OnAdjustMove.
 */
using System.Drawing;
using System.Windows.Forms;

namespace ControlDesigner
{
	public class DraggableControl : AppendixControl
	{
		public DraggableControl(Control control) : base(control)
		{
			this.Control.MouseDown += new MouseEventHandler(Control_MouseDown);
			this.Control.MouseMove += new MouseEventHandler(Control_MouseMove);
			this.Control.MouseUp += new MouseEventHandler(Control_MouseUp);
		}

		#region プロパティ
		public DraggableControlGroup Group
		{
			get { return m_group; }
			set { m_group = value; }
		}
		public Point DragStartPoint
		{
			get { return m_pointDragStart; }
		}
		public virtual bool MultipleMove
		{
			get { return m_bMultipleMove; }
			set { m_bMultipleMove = value; }
		}
		public virtual bool Locked
		{
			get { return m_bLocked; }
			set { m_bLocked = value; }
		}
		protected Rectangle MovableRange
		{
			get
			{
				if (m_group == null)
				{
					return Rectangle.Empty;
				}
				return m_group.MovableRange;
			}
		}
		#endregion


		#region 関数
		public virtual void Move(Rectangle rcMovable, ref int nMoveX, ref int nMoveY, bool bMultipleMove)
		{
			// An empty range, as when the control has no group, skips clamping entirely.
			if (! rcMovable.IsEmpty)
			{
				OnAdjustMove(rcMovable, ref nMoveX, ref nMoveY, bMultipleMove);
			}
			Control.Location = new Point(Control.Left + nMoveX, Control.Top + nMoveY);
		}
		public virtual void OnAdjustMove(Rectangle rcMovable, ref int nMoveX, ref int nMoveY, bool bMultipleMove)
		{
			// Each axis is clamped on its own. If the move would cross one edge, the delta is cut
			// so the control lands exactly on it; if the control is wider than the range, so both
			// edges are crossed, it does not move on that axis. Example: range Left 0, control
			// Left 10, nMoveX -20 gives 10-20=-10 < 0, so nMoveX becomes 0-10=-10.
			bool bOverLeft		= Control.Left + nMoveX < rcMovable.Left;
			bool bOverRight		= Control.Right + nMoveX > rcMovable.Right;

			if (bOverLeft && bOverRight)
			{
				nMoveX		= 0;
			}
			else if (bOverLeft)
			{
				nMoveX		= rcMovable.Left - Control.Left;
			}
			else if (bOverRight)
			{
				nMoveX		= rcMovable.Right - Control.Right;
			}

			bool bOverTop		= Control.Top + nMoveY < rcMovable.Top;
			bool bOverBottom	= Control.Bottom + nMoveY > rcMovable.Bottom;

			if (bOverTop && bOverBottom)
			{
				nMoveY		= 0;
			}
			else if (bOverTop)
			{
				nMoveY		= rcMovable.Top - Control.Top;
			}
			else if (bOverBottom)
			{
				nMoveY		= rcMovable.Bottom - Control.Bottom;
			}
		}

		public static bool IsMoved(int nMoveX, int nMoveY)
		{
			return nMoveX != 0 || nMoveY != 0;
		}
		#endregion


		#region イベント
		protected virtual void OnDragStart(object sender, MouseEventArgs e)
		{
		}
		protected virtual void OnDragDrop(object sender, MouseEventArgs e)
		{
			// e is in the control's own coordinates and the control moves with the pointer, so the
			// offset from the grab point is what keeps that point under the cursor.
			int nMoveX		= e.X - m_pointDragStart.X;
			int nMoveY		= e.Y - m_pointDragStart.Y;

			if (m_group != null && m_group.CanMultipleMove())
			{
				m_group.MulipleMove(ref nMoveX, ref nMoveY);
			}
			else
			{
				Move(MovableRange, ref nMoveX, ref nMoveY, false);
			}
		}
		protected virtual void OnDragEnd(object sender, MouseEventArgs e)
		{
		}
		#endregion


		#region ドラッグ
		private void StartDrag(object sender, MouseEventArgs e)
		{
			m_pointDragStart	= e.Location;
			// Capture keeps mouse events arriving even when the pointer leaves the control.
			Control.Capture		= true;
			m_bDragging			= true;

			OnDragStart(sender, e);
		}
		private void EndDrag(object sender, MouseEventArgs e)
		{
			m_bDragging			= false;

			OnDragEnd(sender, e);
			Control.Capture		= false;
		}
		#endregion


		#region イベントハンドラ
		private void Control_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if (! m_bLocked && Control.MouseButtons==System.Windows.Forms.MouseButtons.Left)//押されているキーが左ボタンか調べる
			{
				StartDrag(sender, e);
			}
		}
		private void Control_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if (! m_bLocked && m_bDragging)
			{
				if (Control.MouseButtons == MouseButtons.Left)
				{
					OnDragDrop(sender, e);
				}
				else
				{
					// A move without the left button held ends the drag instead of moving the
					// control.
					EndDrag(sender, e);
				}
			}
		}
		private void Control_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// Runs on every release, so OnDragEnd is called even when no drag was started.
			EndDrag(sender, e);
		}
		# endregion //イベントハンドラ

		
		#region メンバ変数
		private DraggableControlGroup	m_group		= null;
		private bool					m_bMultipleMove	= false;
		private bool					m_bDragging	= false;
		private bool					m_bLocked	= false;
		private Point 					m_pointDragStart	= Point.Empty;
		#endregion
		
	}//End Class
}
