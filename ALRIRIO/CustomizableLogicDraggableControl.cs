/*
 * Adds zoom and line connection to the drag behaviour. CustomizableLogicDraggableControl stores
 * the control's position and size at 100% scale, and ScaleChange derives the on-screen geometry
 * from those values. After each drag, Move snaps the delta to the grid, shifts the control and
 * converts the new on-screen geometry back to 100% values. CustomizableLogicDraggableLineConnector
 * is a line end: some kinds stay within the parent line's horizontal span, and Connect1 or
 * Connect5 ends attach to or detach from nearby symbols.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using CommonParts;
using ControlDesigner;

namespace ALRIRIO
{
	public class CustomizableLogicDraggableControl : ControlDesigner.DraggableControl
	{
		public CustomizableLogicDraggableControl(Control control) : base(control)
		{
			// The control's current location and size are taken as its 100% values.
			m_location100		= control.Location;
			m_size100			= control.Size;
		}
		#region プロパティ

		/// <summary>
		/// 100%スケール時の座標
		/// </summary>
		public Point Scale100Location
		{
			get { return m_location100; }
			set { m_location100 = value; }
		}
		public int Scale100Top
		{
			get { return m_location100.Y; }
			set { m_location100.Y = value; }
		}
		public int Scale100Left
		{
			get { return m_location100.X; }
			set { m_location100.X = value; }
		}

		/// <summary>
		/// 100%スケール時のサイズ
		/// </summary>
		public Size Scale100Size
		{
			get { return m_size100; }
			set { m_size100 = value; }
		}
		public int Scale100Width
		{
			get { return m_size100.Width; }
			set { m_size100.Width = value; }
		}
		public int Scale100Height
		{
			get { return m_size100.Height; }
			set { m_size100.Height = value; }
		}

		public int Scale100Bottom
		{
			get { return m_location100.Y + m_size100.Height; }
		}
		public int Scale100Right
		{
			get { return m_location100.X + m_size100.Width; }
		}


		#region  自作

		protected CustomizableLogicCanvasControl CanvasControl
		{
			get
			{
				// Looked up through the parent chain on every access; null when no canvas is an
				// ancestor.
				return ControlFunc.FindParentControl<CustomizableLogicCanvasControl>(Control);
			}
		}

		protected int DisplayScale
		{
			get
			{
				if (CanvasControl != null)
				{
					return CanvasControl.DisplayScale;
				}
				// Without a canvas ancestor the scale falls back to 100.
				return 100;
			}
		}
		#endregion  自作
		#endregion  プロパティ

		#region 関数
		public virtual void ScaleChange()
		{
			ScaleChange(DisplayScale);
		}
		public virtual void ScaleChange(int nScale)
		{
			// Screen geometry always comes from the stored 100% values and nScale, never from the
			// current on-screen values.
			Control.Location		= CustomizableLogicFunc.ConvertPoint(m_location100, nScale);
			Control.Size			= CustomizableLogicFunc.ConvertSize(m_size100, nScale);
			Control.Refresh();
		}

		/// <summary>
		/// Handles左上を起点に移動
		/// </summary>
		public override void Move(Rectangle rcMovable, ref int nMoveX, ref int nMoveY, bool bMultipleMove)
		{
			base.Move(rcMovable, ref nMoveX, ref nMoveY, bMultipleMove);

			if (IsMoved(nMoveX, nMoveY))
			{
				OnLocationChanged(new LocationChangeEventArgs(nMoveX, nMoveY, bMultipleMove));
			}

			// Runs even when nothing moved, so the 100% values are always re-derived from the
			// on-screen location and size.
			MoveMemorize();
		}

		public override void OnAdjustMove(Rectangle rcMovable, ref int nMoveX, ref int nMoveY, bool bMultipleMove)
		{
			// The delta is snapped with GetNearyGridPoint at the current scale first and clamped
			// by the base afterwards, so the range limit has the last word.
			nMoveY		= CustomizableLogicFunc.GetNearyGridPoint(nMoveY, DisplayScale);
			nMoveX		= CustomizableLogicFunc.GetNearyGridPoint(nMoveX, DisplayScale);
			base.OnAdjustMove(rcMovable, ref nMoveX, ref nMoveY, bMultipleMove);
		}

		protected void BeginUpdate()
		{
			if (CanvasControl != null)
			{
				ControlFunc.BeginUpdate(CanvasControl);
			}
		}
		protected void EndUpdate()
		{
			if (CanvasControl != null)
			{
				ControlFunc.EndUpdate(CanvasControl);
			}
		}
		#endregion

		#region event
		public class LocationChangeEventArgs		// 移動によるロケーション変化のイベント
		{
			public LocationChangeEventArgs(int nMoveX, int nMoveY, bool bMultipleMove)
			{
				m_nMoveX			= nMoveX;
				m_nMoveY			= nMoveY;
				m_bMultipleMove		= bMultipleMove;
			}
			public int MoveX
			{
				get { return m_nMoveX; }
			}
			public int MoveY
			{
				get { return m_nMoveY; }
			}
			public bool MultipleMove
			{
				get { return m_bMultipleMove; }
			}

			private int		m_nMoveX;
			private int		m_nMoveY;
			private bool	m_bMultipleMove;
		}
		public delegate void LocationChangeEventHandler(object sender, LocationChangeEventArgs e);
		public event LocationChangeEventHandler	LocationChange;

		protected virtual void OnLocationChanged(LocationChangeEventArgs e)
		{
			if (LocationChange != null)
			{
				LocationChange(this, e);
			}
		}
		#endregion
		#region スケーリング
		private void MoveMemorize()
		{
			// The size is converted back through the same point conversion as the location.
			m_location100 = CustomizableLogicFunc.Convert_GridPoint(Control.Location, DisplayScale);
			m_size100 = new Size(CustomizableLogicFunc.Convert_GridPoint(new Point(Control.Size), DisplayScale));
		}
		#endregion // スケーリング

		#region メンバ変数
		private Point			m_location100	= Point.Empty;
		private Size			m_size100		= Size.Empty;
		#endregion //メンバ変数
	}

	public class CustomizableLogicDraggableLineConnector : CustomizableLogicDraggableControl
	{
		#region コンストラクタ
		public CustomizableLogicDraggableLineConnector(CustomizableLogicLineConnector control) : base(control)
		{
		}
		#endregion

		public CustomizableLogicLineConnector Control
		{
			get { return GetControl<CustomizableLogicLineConnector>(); }
		}
		public override bool MultipleMove
		{
			get
			{
				// Computed rather than stored, and the setter ignores its value. True only when
				// the parent line has focus and the canvas reports a selected symbol, or
				// IsAnyLineSelected returns true for the parent line.
				bool bMultipleMove	= false;

				if (Control.ParentLine.IsFocused)
				{
					if (CanvasControl != null)
					{
						bMultipleMove	= CanvasControl.IsAnySymbolSelected(null) || CanvasControl.IsAnyLineSelected(Control.ParentLine);
					}
				}
				return bMultipleMove;
			}
			set { }
		}

		#region 関数
		public override void Move(Rectangle rcMovable, ref int nMoveX, ref int nMoveY, bool bMultipleMove)
		{
			try
			{
				// BeginUpdate runs only on a single move, and the finally block applies the same
				// test, so EndUpdate always pairs with it even if an exception is thrown.
				if (! bMultipleMove)
				{
					BeginUpdate();
				}
				base.Move(rcMovable, ref nMoveX, ref nMoveY, bMultipleMove);

				if (IsMoved(nMoveX, nMoveY))
				{
					if (! bMultipleMove)
					{
						Control.OnDragMoved(new EventArgs());
					}

					// Only Connect1 and Connect5 connectors attach to or detach from symbols after
					// a move.
					switch (Control.Kind)
					{
					case CustomizableLogicLineConnector.Kinds.Connect1:
					case CustomizableLogicLineConnector.Kinds.Connect5:
						{
							ConnectOrDisconnect(bMultipleMove);
						}
						break;
					}
				}
			}
			finally
			{
				if (! bMultipleMove)
				{
					EndUpdate();
				}
			}
		}

		public override void OnAdjustMove(Rectangle rcMovable, ref int nMoveX, ref int nMoveY, bool bMultipleMove)
		{
			base.OnAdjustMove(rcMovable, ref nMoveX, ref nMoveY, bMultipleMove);

			if (Control != null)
			{
				// Connect2, Connect3 and Connect4 stay on their parent line during a single move.
				// In a group move, and for other kinds, only grid snapping and range clamping
				// apply.
				switch (Control.Kind)
				{
				case CustomizableLogicLineConnector.Kinds.Connect1:
				case CustomizableLogicLineConnector.Kinds.Connect5:
				default:
					break;
				case CustomizableLogicLineConnector.Kinds.Connect2:
				case CustomizableLogicLineConnector.Kinds.Connect3:
					{
						if (! bMultipleMove)
						{
							AdjustHorizonal(ref nMoveX, ref nMoveY);
						}
					}
					break;
				case CustomizableLogicLineConnector.Kinds.Connect4:
					{
						if (! bMultipleMove)
						{
							AdjustHorizonal(ref nMoveX, ref nMoveY);
						}
					}
					break;
				}
			}
		}
		#endregion


		private void AdjustHorizonal(ref int nMoveX, ref int nMoveY)
		{
			// Keeps the connector within the parent line's Left..Right and cancels any vertical
			// move. Example: line Left 50, connector Left 60, nMoveX -20 gives 40 < 50, so nMoveX
			// becomes 50-60=-10.
			if (Control.Left + nMoveX < Control.ParentLine.Left)
			{
				nMoveX		= Control.ParentLine.Left - Control.Left;
			}
			if (Control.Right + nMoveX > Control.ParentLine.Right)
			{
				nMoveX		= Control.ParentLine.Right - Control.Right;
			}
			nMoveY			= 0;
		}
		private void ConnectOrDisconnect(bool bMultipleMove)
		{
			// In a group move the connector can only be detached. Otherwise a connected connector
			// tries to detach and a free one tries to attach.
			if(bMultipleMove)
			{
				MultipleMoveDisconnect();
			}
			else if (Control.IsConnected)
			{
				TryDisonnect();
			}
			else
			{
				TryConnect();
			}
		}
		private bool TryConnect()
		{
			bool bConnected			= false;
			CustomizableLogicSymbolControl symbolControl	= CanvasControl.FindNearyStepControl(Control.CenterLocation);
			if (symbolControl != null)
			{
				CustomizableLogicConnectInfo cnnectinfo	= null;
				if (symbolControl.CanConnection(Control.CenterLocation, CanvasControl.DisplayScale, out cnnectinfo))
				{
					// 結線可否をチェック
					bool bConnectable		= true;
					// If the other end is already connected and its Type equals the candidate's
					// Type, the connection is refused.
					CustomizableLogicLineConnector oppositeLineConnector	= Control.ParentLine.GetPairConnector(Control);

					// 反対側の接続子がだめな場合は、無理。
					if (oppositeLineConnector.IsConnected)
					{
						CustomizableLogicConnectInfo.Types tpOppositeType	= oppositeLineConnector.ConnectInfo.Type;
						if (cnnectinfo.Type == tpOppositeType)
						{
							bConnectable			= false;
						}
					}

					if (bConnectable)
					{
						bConnected	= cnnectinfo.Connect(Control);
					}
				}
			}

			return bConnected;
		}
		private bool TryDisonnect()
		{
			// 結線の解除を試みる
			bool bDisconnected	= false;
			if (Control.ConnectInfo != null)
			{
				// The link is kept while the connection point stays inside the area
				// ExtendPointByHarfGrid builds around the connector's centre.
				if (! CustomizableLogicFunc.ExtendPointByHarfGrid(Control.CenterLocation,DisplayScale).Contains(Control.ConnectInfo.Location))
				{
					Control.ConnectInfo.Disconnect();
					bDisconnected	= true;
				}
			}
			return bDisconnected;
		}
		private void MultipleMoveDisconnect()
		{
			// シンボルとの結線を切断
			if (Control.ConnectInfo != null)
			{
				if (Control.ConnectInfo.ParentSymbol != null)
				{
					// A connector attached to a selected symbol keeps its link; only links to
					// unselected symbols are cut.
					if (! Control.ConnectInfo.ParentSymbol.Selected)
					{
						Control.ConnectInfo.Disconnect();
					}
				}
			}
		}

	}
}
