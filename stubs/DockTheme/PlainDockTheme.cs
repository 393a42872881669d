/*
 * Stand-in for a DockPanelSuite theme package (none is served for DockPanelSuite 3.1.1, and 3.1.1
 * refuses to show a pane without a theme). A plain theme: it keeps the skin the main window's
 * designer builds, draws captions, tab strips and auto-hide tabs as flat boxes with text in the
 * skin's colours, and uses the library's own dock windows, splitters and drag indicator.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;

namespace DockTheme
{
	public class PlainDockTheme : ThemeBase
	{
		public PlainDockTheme(DockPanelSkin skin)
		{
			Skin = skin ?? new DockPanelSkin();
			Extender.AutoHideStripFactory = new Factory();
			Extender.AutoHideWindowFactory = new Factory();
			Extender.WindowSplitterControlFactory = new Factory();
			Extender.DockWindowFactory = new Factory();
			Extender.DockPaneSplitterControlFactory = new Factory();
			Extender.DockPaneCaptionFactory = new Factory();
			Extender.DockPaneStripFactory = new Factory();
			Extender.DockIndicatorFactory = new Factory();
			Extender.DockOutlineFactory = new Factory();
			Extender.PaneIndicatorFactory = new Factory();
			Extender.PanelIndicatorFactory = new Factory();
		}

		private class Factory :
			DockPanelExtender.IAutoHideStripFactory, DockPanelExtender.IAutoHideWindowFactory,
			DockPanelExtender.IWindowSplitterControlFactory, DockPanelExtender.IDockWindowFactory,
			DockPanelExtender.IDockPaneSplitterControlFactory, DockPanelExtender.IDockPaneCaptionFactory,
			DockPanelExtender.IDockPaneStripFactory, DockPanelExtender.IDockIndicatorFactory,
			DockPanelExtender.IDockOutlineFactory, DockPanelExtender.IPaneIndicatorFactory,
			DockPanelExtender.IPanelIndicatorFactory
		{
			public AutoHideStripBase CreateAutoHideStrip(DockPanel panel) { return new PlainAutoHideStrip(panel); }
			public DockPanel.AutoHideWindowControl CreateAutoHideWindow(DockPanel panel) { return new DockPanel.AutoHideWindowControl(panel); }
			public SplitterBase CreateSplitterControl(ISplitterHost host) { return new SplitterBase(); }
			public DockWindow CreateDockWindow(DockPanel dockPanel, DockState dockState) { return new PlainDockWindow(dockPanel, dockState); }
			public DockPane.SplitterControlBase CreateSplitterControl(DockPane pane) { return new DockPane.SplitterControlBase(pane); }
			public DockPaneCaptionBase CreateDockPaneCaption(DockPane pane) { return new PlainCaption(pane); }
			public DockPaneStripBase CreateDockPaneStrip(DockPane pane) { return new PlainStrip(pane); }
			public DockPanel.DockDragHandler.DockIndicator CreateDockIndicator(DockPanel.DockDragHandler dockDragHandler) { return new DockPanel.DockDragHandler.DockIndicator(dockDragHandler); }
			public DockOutlineBase CreateDockOutline() { return new PlainOutline(); }
			public DockPanel.IPaneIndicator CreatePaneIndicator(ThemeBase theme) { return new PlainIndicator(); }
			public DockPanel.IPanelIndicator CreatePanelIndicator(DockStyle style, ThemeBase theme) { return new PlainIndicator(style); }
		}

		/// <summary>Draws a flat box with text, filled with the skin's colour.</summary>
		private static void DrawBox(Graphics g, Rectangle rect, string text, Font font, Color back, Color fore)
		{
			using (Brush brush = new SolidBrush(back))
			{
				g.FillRectangle(brush, rect);
			}
			g.DrawRectangle(SystemPens.ControlDark, rect.X, rect.Y, rect.Width - 1, rect.Height - 1);
			TextRenderer.DrawText(g, text, font, rect, fore, TextFormatFlags.VerticalCenter | TextFormatFlags.Left | TextFormatFlags.EndEllipsis | TextFormatFlags.SingleLine);
		}

		private static Color Back(Color c) { return c.IsEmpty ? SystemColors.Control : c; }

		private static Color Fore(Color c) { return c.IsEmpty ? SystemColors.ControlText : c; }

		private class PlainCaption : DockPaneCaptionBase
		{
			public PlainCaption(DockPane pane) : base(pane) { }

			protected override int MeasureHeight() { return Font.Height + 6; }

			protected override void OnPaint(PaintEventArgs e)
			{
				base.OnPaint(e);
				TabGradient tab = DockPane.DockPanel.Theme.Skin.DockPaneStripSkin.ToolWindowGradient.ActiveCaptionGradient;
				DrawBox(e.Graphics, ClientRectangle, " " + DockPane.CaptionText, Font,
					DockPane.IsActivated ? Back(tab.EndColor) : SystemColors.Control, DockPane.IsActivated ? Fore(tab.TextColor) : SystemColors.ControlText);
			}

			protected override void OnRefreshChanges() { Invalidate(); }
		}

		private class PlainStrip : DockPaneStripBase
		{
			public PlainStrip(DockPane pane) : base(pane) { }

			private Rectangle TabRect(int index)
			{
				int width = Tabs.Count == 0 ? 0 : Math.Min(150, Width / Tabs.Count);
				return new Rectangle(index * width, 0, width, Height);
			}

			protected override int MeasureHeight() { return Font.Height + 6; }

			protected override void EnsureTabVisible(IDockContent content) { }

			protected override int HitTest(Point point)
			{
				for (int i = 0; i < Tabs.Count; i++)
				{
					if (TabRect(i).Contains(point))
					{
						return i;
					}
				}
				return -1;
			}

			public override GraphicsPath GetOutline(int index)
			{
				GraphicsPath path = new GraphicsPath();
				path.AddRectangle(RectangleToScreen(index < 0 ? ClientRectangle : TabRect(index)));
				return path;
			}

			protected override Rectangle GetTabBounds(Tab tab) { return TabRect(Tabs.IndexOf(tab)); }

			protected override void OnPaint(PaintEventArgs e)
			{
				base.OnPaint(e);
				for (int i = 0; i < Tabs.Count; i++)
				{
					IDockContent content = Tabs[i].Content;
					bool active = content == DockPane.ActiveContent;
					DrawBox(e.Graphics, TabRect(i), " " + content.DockHandler.TabText, Font, active ? SystemColors.Window : SystemColors.Control, SystemColors.ControlText);
				}
			}

			protected override void OnRefreshChanges() { Invalidate(); }

			protected override void OnMouseUp(MouseEventArgs e)
			{
				base.OnMouseUp(e);
				int index = HitTest(e.Location);
				if (index >= 0)
				{
					DockPane.ActiveContent = Tabs[index].Content;
				}
			}
		}

		private class PlainAutoHideStrip : AutoHideStripBase
		{
			public PlainAutoHideStrip(DockPanel panel) : base(panel) { }

			/// <summary>
			/// The strip covers the whole panel and Mono does not clip it to its region, so it stays
			/// behind the dock windows; its tabs lie at the edges, where no dock window is.
			/// </summary>
			protected override void OnLayout(LayoutEventArgs levent)
			{
				base.OnLayout(levent);
				if (Parent != null && Parent.Controls.GetChildIndex(this) != Parent.Controls.Count - 1)
				{
					SendToBack();
				}
			}

			protected override int MeasureHeight() { return Font.Height + 6; }

			private Rectangle TabRect(DockState state, int index)
			{
				Rectangle strip = GetTabStripRectangle(state);
				bool vertical = state == DockState.DockLeftAutoHide || state == DockState.DockRightAutoHide;
				return vertical
					? new Rectangle(strip.X, strip.Y + index * 100, strip.Width, 100)
					: new Rectangle(strip.X + index * 120, strip.Y, 120, strip.Height);
			}

			protected override void OnPaint(PaintEventArgs e)
			{
				base.OnPaint(e);
				foreach (DockState state in new[] { DockState.DockLeftAutoHide, DockState.DockRightAutoHide, DockState.DockTopAutoHide, DockState.DockBottomAutoHide })
				{
					int index = 0;
					foreach (Pane pane in GetPanes(state))
					{
						foreach (Tab tab in pane.AutoHideTabs)
						{
							DrawBox(e.Graphics, TabRect(state, index++), tab.Content.DockHandler.TabText, Font, SystemColors.Control, SystemColors.ControlText);
						}
					}
				}
			}

			protected override IDockContent HitTest(Point point)
			{
				foreach (DockState state in new[] { DockState.DockLeftAutoHide, DockState.DockRightAutoHide, DockState.DockTopAutoHide, DockState.DockBottomAutoHide })
				{
					int index = 0;
					foreach (Pane pane in GetPanes(state))
					{
						foreach (Tab tab in pane.AutoHideTabs)
						{
							if (TabRect(state, index++).Contains(point))
							{
								return tab.Content;
							}
						}
					}
				}
				return null;
			}

			protected override Rectangle GetTabBounds(Tab tab)
			{
				foreach (DockState state in new[] { DockState.DockLeftAutoHide, DockState.DockRightAutoHide, DockState.DockTopAutoHide, DockState.DockBottomAutoHide })
				{
					int index = 0;
					foreach (Pane pane in GetPanes(state))
					{
						foreach (Tab t in pane.AutoHideTabs)
						{
							if (t == tab)
							{
								return TabRect(state, index);
							}
							index++;
						}
					}
				}
				return Rectangle.Empty;
			}

			protected override void OnRefreshChanges() { Invalidate(); }
		}

		private class PlainDockWindow : DockWindow
		{
			public PlainDockWindow(DockPanel dockPanel, DockState dockState) : base(dockPanel, dockState) { }
		}

		/// <summary>While dragging, no outline is drawn.</summary>
		private class PlainOutline : DockOutlineBase
		{
			protected override void OnShow() { }

			protected override void OnClose() { }
		}

		/// <summary>A plain square drag target that reports the side it stands for.</summary>
		private class PlainIndicator : Control, DockPanel.IPaneIndicator, DockPanel.IPanelIndicator
		{
			private readonly DockStyle style;

			public PlainIndicator() : this(DockStyle.Fill) { }

			public PlainIndicator(DockStyle style)
			{
				this.style = style;
				Size = new Size(24, 24);
				BackColor = SystemColors.Highlight;
			}

			public DockStyle Status { get; set; }

			public GraphicsPath DisplayingGraphicsPath
			{
				get
				{
					GraphicsPath path = new GraphicsPath();
					path.AddRectangle(ClientRectangle);
					return path;
				}
			}

			public DockStyle HitTest(Point pt)
			{
				return (Visible && ClientRectangle.Contains(PointToClient(pt))) ? style : DockStyle.None;
			}
		}
	}
}
