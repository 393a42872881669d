/*
 * Acts as the editing surface for one logic tab: symbols, line connectors and straight segments
 * are all direct child controls, while each line as a whole is tracked separately in m_lineList. A
 * CanvasControl helper draws the grid and reports rubber-band selection, and the draggable group
 * moves selected items and converts between 100%-scale positions and view positions.
 * m_nDisplayScale is the shared factor for every such conversion. Edits snapshot the affected
 * items into CustomizableLogicUndoBuffer operations, and mouse handlers use the drag flags to take
 * a snapshot on press and commit it on release. XML is written and read as Scale, then Symbols,
 * then Lines, and TabSymbolListMake must fill the form's tab symbol list before LogicErrorChack
 * reads it.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using ControlDesigner;
using Interface;
using CommonParts;

namespace ALRIRIO {
   /// <summary>
   /// ロジック回路編集用コントロール
   /// </summary>
   public partial class CustomizableLogicCanvasControl : UserControl, ICustomizableLogicKeyInputControl {
      #region ResumeInfo

      /// <summary>
      /// Lives only while ReadXml runs. Lines are read after symbols, and their end connectors are
      /// reattached by looking up the symbol id they stored in SymbolDictionary.
      /// </summary>
      private class ResumeInfo {
         /// <summary>
         /// Keyed by the SymbolId read from each symbol element. A repeated id overwrites the
         /// earlier entry, so a connector naming that id attaches to the last symbol read.
         /// </summary>
         public Dictionary<long, CustomizableLogicSymbolControl> SymbolDictionary { get; set; }
         /// <summary>
         /// Holds the value of the Scale element. ReadXmlElement stores it here, not in
         /// m_nDisplayScale, so the view scale does not change while loading.
         /// </summary>
         public int DisplayScale { get; set; }

         public ResumeInfo() {
            this.SymbolDictionary = new Dictionary<long, CustomizableLogicSymbolControl>();
            // 100 is also the fallback ReadXmlElement passes when the Scale text cannot be
            // converted.
            this.DisplayScale = 100;
         }
      }

      #endregion

      #region 定数

      /// <summary>
      /// Element names shared by WriteXml and ReadXmlElement, so a change must be made on both
      /// sides. The Lines group has to follow the Symbols group, because ResumeConnect can only
      /// find symbols that have already been read.
      /// </summary>
      private const string XML_TAG_SCALE = "Scale";
      private const string XML_TAG_SYMBOLS = "Symbols";
      private const string XML_TAG_LINES = "Lines";
      #endregion

      #region フィールド

      /// <summary>
      /// Created in the constructor with this control as owner. It draws the grid and raises
      /// SelectRange and RequestVisibleRange, and SetScale and ShowGridLine push the scaled grid
      /// interval into it.
      /// </summary>
      private ControlDesigner.CanvasControl m_canvas;
      /// <summary>
      /// Every symbol and line connector joins this group through RegistDraggableControl. The group
      /// carries the drag lock, the movable range, multi-item moves and the Scale100 position of
      /// each item.
      /// </summary>
      private CustomizableLogicDraggableControlGroup m_draggableControlGroup = new CustomizableLogicDraggableControlGroup();
      /// <summary>
      /// Lines are not controls themselves, so scaling, renumbering, XML output, move snapshots and
      /// the line-selection tests all walk this list. Only ReleaseLine removes entries from it.
      /// </summary>
      private List<CustomizableLogicLine> m_lineList = new List<CustomizableLogicLine>();
      /// <summary>
      /// Current zoom in percent, where 100 means view coordinates equal stored 100%-scale
      /// coordinates. UpdateDisplayScale keeps it at 100 or within ScaleMin..ScaleMax.
      /// </summary>
      private int m_nDisplayScale = 100;
      /// <summary>
      /// Grid spacing at 100% scale. It is kept unconverted so that each scale change can convert
      /// it again from the same base value, without rounding drift.
      /// </summary>
      private int m_nGridLineInterval100 = CustomizableLogicIni.LAYOUT.GridLength;
      /// <summary>
      /// Screen coordinates taken from Cursor.Position when a context menu opens. Click handlers
      /// convert them with PointToClient later, because by then the cursor has moved onto the menu.
      /// </summary>
      private Point m_mouseRightClickPoint = Point.Empty;
      /// <summary>
      /// Symbol the symbol menu was opened on, taken from SourceControl. It is null when the source
      /// is not a symbol control.
      /// </summary>
      private CustomizableLogicSymbolControl m_mouseRightClickControl;
      private CustomizableLogicUndoBuffer m_undoBuffer = new CustomizableLogicUndoBuffer(CustomizableLogicIni.LAYOUT.UndoCount);
      /// <summary>
      /// Pending Add operation, created lazily by CreateAddSnapshot and pushed into m_undoBuffer by
      /// FixAddUndoBuffer. While it is non-null, each further added item joins the same undo step.
      /// </summary>
      private CustomizableLogicUndoOperation m_undoAddOperation;
      /// <summary>
      /// When false, dragging is locked and move, delete, copy, paste and drop all return or refuse
      /// early.
      /// </summary>
      private bool m_bEditable = true;
      /// <summary>
      /// Records whether the pressed item was already selected when the left button went down. For
      /// a line part this means the parent line was focused. A true value keeps the existing
      /// multiple selection, so the whole group can be dragged.
      /// </summary>
      private bool m_bDragControlSelected;
      /// <summary>
      /// Set on the first left-button move after a press and cleared on press and release.
      /// </summary>
      private bool m_bControlDragMoving;
      /// <summary>
      /// Set by any draggable's LocationChange during a drag. MouseUp reads it to decide whether a
      /// Move undo step is recorded and the layout is marked modified.
      /// </summary>
      private bool m_bControlLocationMoved;
      private ResumeInfo m_resumeInfo = new ResumeInfo();
      /// <summary>
      /// Cleared together with m_bAssigned by SetModify, so any edit invalidates both states.
      /// </summary>
      private bool m_bSaved;
      private bool m_bAssigned;
      #endregion

      #region コンストラクタ

      public CustomizableLogicCanvasControl() {
         // InitializeComponent must run first, since it creates the menus and tooltip that later
         // registration uses.
         InitializeComponent();

         m_canvas = new CanvasControl(this);
         m_canvas.GridLine.Color = CustomizableLogicIni.LAYOUT.GridLineRGB;
         // The scale starts at 100, so the unconverted interval is already the view interval.
         m_canvas.GridLine.Interval = m_nGridLineInterval100;
         m_canvas.SelectRange += new CanvasControl.SelectRangeEventHandler(Canvas_SelectRange);
         m_canvas.RequestVisibleRange += new CanvasControl.VisibleRangeEventHandler(Canvas_RequestVisibleRange);

         // Draggable items are positioned relative to this canvas.
         m_draggableControlGroup.DraggableParent = this;
      }
      #endregion

      #region プロパティ
      /// <summary>
      /// 表示スケール
      /// </summary>
      public int DisplayScale {
         get { return (m_nDisplayScale); }
      }
      /// <summary>
      /// 表示スケールの拡大可能判定
      /// </summary>
      public bool CanExpansionScale {
         // Checks one increment ahead. For example, with increment 25 and maximum 200, a scale of
         // 175 gives true (200 ≤ 200) and a scale of 200 gives false.
         get { return (m_nDisplayScale + CustomizableLogicIni.LAYOUT.ScaleIncrement <= CustomizableLogicIni.LAYOUT.ScaleMax); }
      }
      /// <summary>
      /// 表示スケールの縮小可能判定
      /// </summary>
      public bool CanReductionScale {
         // Mirrors CanExpansionScale against ScaleMin, so the zoom-out command is disabled exactly
         // when UpdateDisplayScale would reject the next step.
         get { return (m_nDisplayScale - CustomizableLogicIni.LAYOUT.ScaleIncrement >= CustomizableLogicIni.LAYOUT.ScaleMin); }
      }
      /// <summary>
      /// 表示スケールのリセット可能判定
      /// </summary>
      public bool CanResetScale {
         // Resetting passes 0 to SetScale, which UpdateDisplayScale maps to 100.
         get { return (m_nDisplayScale != 100); }
      }
      /// <summary>
      /// 機能コード割付可能判定
      /// </summary>
      public bool CanAssignFunctionCode {
         get {
            // Only direct children are scanned. The first step control without
            // IsPossibleUndoDeleted makes the result true, and a canvas whose step controls are
            // all flagged gives false.
            foreach (Control control in this.Controls) {
               if (control is CustomizableLogicStepControl) {
                  if (!(control as CustomizableLogicStepControl).IsPossibleUndoDeleted) {
                     return (true);
                  }
               }
            }
            return (false);
         }
      }
      /// <summary>
      /// 工程№割付可能判定
      /// </summary>
      public bool CanAssignStepNo {
         // Uses the same condition as function-code assignment: at least one live step control.
         get { return CanAssignFunctionCode; }
      }
      /// <summary>
      /// 保存判定
      /// </summary>
      public bool IsSaved {
         get { return (m_bSaved); }
      }
      /// <summary>
      /// 割付判定
      /// </summary>
      public bool IsAssigned {
         get { return (m_bAssigned); }
      }
      /// <summary>
      /// 編集可能判定
      /// </summary>
      public bool IsEditable {
         get { return (m_bEditable); }
      }
      /// <summary>
      /// 親タブページ
      /// </summary>
      public CustomizableLogicTabPage ParentTabPage {      // FBページのタブページが返る
         // Walks the parent chain on every call. When the canvas is not hosted in a
         // CustomizableLogicTabPage, the dependent properties below return Unknown, null or false.
         get { return (ControlFunc.FindParentControl<CustomizableLogicTabPage>(this)); }
      }
      /// <summary>
      /// タブページ種別
      /// </summary>
      public CustomizableLogicDef.TabPages TabPageType {   // FBページのタブページが返る
         get {
            if (ParentTabPage == null) {
               return (CustomizableLogicDef.TabPages.Unknown);
            }
            return (ParentTabPage.Type);
         }
      }
      /// <summary>
      /// タブコントロール
      /// </summary>
      public CustomizableLogicTabControl ParentTabControl {
         get {
            if (ParentTabPage == null) {
               return (null);
            }
            return (ParentTabPage.ParentTabControl);
         }
      }
      /// <summary>
      /// カスタマイズ・論理回路フォーム
      /// </summary>
      public CustomizableLogicForm CustomizableLogicForm {
         get {
            if (ParentTabPage == null) {
               return (null);
            }
            return (ParentTabPage.CustomizableLogicForm);
         }
      }
      /// <summary>
      /// カスタマイズ・論理回路ツリーノード
      /// </summary>
      public CustomizableLogicTreeNode CustomizableLogicTreeNode {
         get {
            if (ParentTabPage == null) {
               return (null);
            }
            return (ParentTabPage.CustomizableLogicTreeNode);
         }
      }
      /// <summary>
      /// 線コントロール用のコンテキストメニュー
      /// </summary>
      public ContextMenuStrip ContextMenuStrip_Line {
         get { return (contextMenuStrip_Line); }
      }
      private ScrollableControl ScrollableParentControl {
         // Null when the parent is not scrollable. Canvas_RequestVisibleRange then reports the
         // whole canvas as visible.
         get { return (this.Parent as ScrollableControl); }
      }
      private bool IsAssignStepNoTarget {
         get {
            if (ParentTabPage == null) {
               return (false);
            }
            return (ParentTabPage.IsAssignStepNoTarget);
         }
      }
      private bool IsOnlineMonitorTarget {
         get {
            if (ParentTabPage == null) {
               return (false);
            }
            return (ParentTabPage.IsOnlineMonitorTarget);
         }
      }
      #endregion

      #region パブリックメソッド

      #region Graphic

      /// <summary>
      /// 下線表示切替
      /// </summary>
      /// <param name="bShow"></param>
      /// <param name="nInterval"></param>
      public void ShowGridLine(bool bShow, int nInterval) {
         // nInterval is given at 100% scale. It is converted for the current zoom before the
         // canvas uses it, and stored unconverted so SetScale can convert it again.
         m_canvas.GridLine.Visible = bShow;
         m_canvas.GridLine.Interval = CustomizableLogicFunc.ConvertInt(nInterval, m_nDisplayScale);
         m_canvas.Refresh();
         m_nGridLineInterval100 = nInterval;
      }
      /// <summary>
      /// 表示スケールインクリメント
      /// </summary>
      /// <param name="nScale"></param>
      public void IncrementScale(int nScale) {
         // A zero delta resets the zoom to 100% instead of adding nothing. Otherwise the delta is
         // added to the current scale, for example 100 + 25 gives 125, and SetScale rejects
         // results outside the range.
         if (nScale == 0) {
            SetScale(0);
         } else {
            SetScale(m_nDisplayScale + nScale);
         }
      }
      /// <summary>
      /// 表示スケール設定
      /// </summary>
      /// <param name="nScale"></param>
      public void SetScale(int nScale) {
          // A rejected value leaves everything untouched, including the UIMaskChange notification.
          if (!UpdateDisplayScale(nScale)) {
             return;
         }
         using (new WaitCursor()) { // スケール設定中はマウスカーソルを砂時計に
            try {
               // Painting is suspended while dozens of children move. The finally block ensures it
               // resumes even if a rescale throws.
               ControlFunc.BeginUpdate(this);
               // Bounding box of the selected items in 100%-scale units. The sentinels stay
               // unchanged when nothing is selected, and that is what the later test checks.
               int nSelectedTop = int.MaxValue;
               int nSelectedLeft = int.MaxValue;
               int nSelectedRight = int.MinValue;
               int nSelectedBottom = int.MinValue;
               CustomizableLogicDraggableSymbol draggable = null;
               ISelectableControl selectableControl = null;
               foreach (Control control in this.Controls) {
                  if (control is CustomizableLogicSymbolControl) {
                     (control as CustomizableLogicSymbolControl).SetScale(m_nDisplayScale);
                  }
                  // GetAdvanced yields the draggable for symbols and connectors, and null for
                  // straight segments. Those segments are repositioned by line.ScaleChange below.
                  draggable = m_draggableControlGroup.GetAdvanced<CustomizableLogicDraggableSymbol>(control);
                  if (draggable != null) {
                     // Repositions the item from its stored 100% values at the new scale. The
                     // values compared below are still in 100% units.
                     draggable.ScaleChange();
                     selectableControl = control as ISelectableControl;
                     if (selectableControl != null && selectableControl.Selected) {
                        if (nSelectedTop > draggable.Scale100Top) {
                           nSelectedTop = draggable.Scale100Top;
                        }
                        if (nSelectedBottom < draggable.Scale100Bottom) {
                           nSelectedBottom = draggable.Scale100Bottom;
                        }
                        if (nSelectedLeft > draggable.Scale100Left) {
                           nSelectedLeft = draggable.Scale100Left;
                        }
                        if (nSelectedRight < draggable.Scale100Right) {
                           nSelectedRight = draggable.Scale100Right;
                        }
                     }
                  }
               }
               // Lines are rescaled after their connectors have moved, so the segments can follow
               // the connectors' new positions.
               foreach (CustomizableLogicLine line in m_lineList) {
                  line.ScaleChange();
               }
               // The canvas size is derived from the ini size at the current scale. Changing Size
               // also triggers OnResize, which widens or narrows the movable range.
               Size = CustomizableLogicFunc.ConvertSize(CustomizableLogicIni.LAYOUT.GetCanvasSize(), m_nDisplayScale);
               m_canvas.GridLine.Interval = CustomizableLogicFunc.ConvertInt(m_nGridLineInterval100, m_nDisplayScale);
               CustomizableLogicTabPage tabPage = Parent as CustomizableLogicTabPage;
               if (tabPage != null && (nSelectedTop != int.MaxValue || nSelectedLeft != int.MaxValue || nSelectedRight != int.MinValue || nSelectedBottom != int.MinValue)) {
                  // Adding left and right before conversion and halving once gives the selection
                  // centre in view pixels.
                  int nCenterX = CustomizableLogicFunc.ConvertInt(nSelectedLeft + nSelectedRight, m_nDisplayScale) / 2;
                  int nCenterY = CustomizableLogicFunc.ConvertInt(nSelectedTop + nSelectedBottom, m_nDisplayScale) / 2;
                  int nSizeX = tabPage.Size.Width / 2;
                  int nSizeY = tabPage.Size.Height / 2;
                  // Scrolls so the selection centre sits mid-page, or to 0 when the centre lies
                  // within the first half page. For example, with a tab width of 800, half is 400:
                  // a centre of 1000 gives 600 and a centre of 300 gives 0.
                  int nX = nCenterX > nSizeX ? nCenterX - nSizeX : nSizeX - nSizeX ;
                  int nY = nCenterY > nSizeY ? nCenterY - nSizeY : nSizeY - nSizeY;
                  tabPage.AutoScrollPosition = new Point(nX, nY);
               }
               m_canvas.Refresh();
            } finally { ControlFunc.EndUpdate(this); }
         }
         // Notifies listeners so they can re-query CanExpansionScale, CanReductionScale and
         // CanResetScale for the new scale.
         OnUIMaskChanged(new EventArgs());
      }
      /// <summary>
      /// 編集可能設定
      /// </summary>
      /// <param name="bEditable"></param>
      public void SetEditable(bool bEditable) {
         m_bEditable = bEditable;
         // Only dragging is locked here. Keyboard and menu edits check m_bEditable themselves.
         m_draggableControlGroup.SetDragLock(!m_bEditable);
      }
      /// <summary>
      /// レイアウトフラグ設定
      /// </summary>
      /// <param name="eFlag"></param>
      /// <param name="bValue"></param>
      public void SetLayoutFlag(CustomizableLogicDef.LayoutFlags eFlag, bool bValue) {
         // The flags are tested bitwise, so one call can set Saved and Assigned together.
         if ((eFlag & CustomizableLogicDef.LayoutFlags.Saved) == CustomizableLogicDef.LayoutFlags.Saved) {
            m_bSaved = bValue;
         }
         if ((eFlag & CustomizableLogicDef.LayoutFlags.Assigned) == CustomizableLogicDef.LayoutFlags.Assigned) {
            m_bAssigned = bValue;
         }
         OnUIMaskChanged(new EventArgs());
      }
      /// <summary>
      /// 変更設定
      /// </summary>
      public void SetModify() {
         // Called after every edit (move, delete, paste, drop, connect), so saving and assignment
         // must be redone after any change.
         m_bSaved = false;
         m_bAssigned = false;
         OnUIMaskChanged(new EventArgs());
      }
      #endregion

      #region Layout

      /// <summary>
      /// 座標を画面表示の中心にして欲しい記号または線
      /// </summary>
      /// <param name="symbolControl"></param>
      /// <param name="lineConnector"></param>
      public void CoordinateSet(CustomizableLogicSymbolControl symbolControl, CustomizableLogicLineConnector lineConnector) {
         // Scrolls first, then clears every selection and selects the target. When both arguments
         // are given, the view centres on the symbol but both end up selected.
         ObjectCoordinateSetView(symbolControl, lineConnector);
         ReleaseControlsSelection(null);
         if (symbolControl != null) {
            symbolControl.Selected = true;
         }
         if (lineConnector != null) {
            lineConnector.ParentLine.SetSelected(true, null);
         }
      }
      /// <summary>
      /// 記号コントロールの追加
      /// </summary>
      /// <param name="symbol"></param>
      /// <param name="bRegistUndoTarget">アンドゥ用に生スナップショットを作成し、Addオペレーションにスナップショットの参照を加えるならtrue</param>
      public void AddSymbolControl(CustomizableLogicSymbolControl symbol, bool bRegistUndoTarget) {
         // The symbol must already have its Location in view coordinates at the current scale.
         // RegistDraggableControl adds it to Controls and registers its draggable.
         RegisterMouseEvents(symbol);
         symbol.ContextMenuStrip = contextMenuStrip_Symbol;
         RegistDraggableControl(symbol.Draggable);
         if (bRegistUndoTarget) {
            // With true, the symbol joins the pending Add operation, which stays open until
            // FixAddUndoBuffer is called.
            CreateAddSnapshot(symbol);
         }
         // Top and Left are converted to 100% scale and snapped to the grid, so a drop anywhere
         // inside a cell lands on the cell's grid point.
         symbol.Draggable.Scale100Top = CustomizableLogicFunc.Convert_GridPoint_OneAxis(symbol.Top, m_nDisplayScale);
         symbol.Draggable.Scale100Left = CustomizableLogicFunc.Convert_GridPoint_OneAxis(symbol.Left, m_nDisplayScale);
         // Width and height are copied without the conversion applied to Top and Left.
         symbol.Draggable.Scale100Width = symbol.Size.Width;
         symbol.Draggable.Scale100Height = symbol.Size.Height;
         // Repositions the control from the snapped 100% values, which moves it onto the grid at
         // the current zoom.
         symbol.Draggable.ScaleChange();
         symbol.SetScale(m_nDisplayScale);
         // Puts the new symbol on top of the Z-order. ReadXml relies on this to rebuild the saved
         // stacking.
         symbol.BringToFront();
      }
      /// <summary>
      /// 線コントロールの追加
      /// </summary>
      /// <param name="line"></param>
      /// <param name="bRegistUndoTarget"></param>
      public void AddLineControl(CustomizableLogicLine line, bool bRegistUndoTarget) {
         // Handlers go on every connector and every straight segment, so pressing any part of a
         // line starts selection or dragging.
         foreach (CustomizableLogicLineConnector connector in line.Connectors) {
            RegisterMouseEvents(connector);
         }
         foreach (CustomizableLogicStraightLine lineControl in line.LineControls) {
            RegisterMouseEvents(lineControl);
         }
         m_lineList.Add(line);
         if (bRegistUndoTarget) {
            // The snapshot is taken before Create runs, and the line is already in m_lineList by
            // then.
            CreateAddSnapshot(line);
         }
         line.Create(this);
      }
      /// <summary>
      /// ドラッグ可能なコントロールを登録
      /// </summary>
      /// <param name="draggableControl"></param>
      public void RegistDraggableControl(CustomizableLogicDraggableControl draggableControl) {
         // The control joins Controls before the group, so it is a child of the canvas when the
         // group registers it.
         Controls.Add(draggableControl.Control);
         try {
            CustomizableLogicLogicControl symbol = draggableControl.Control as CustomizableLogicLogicControl;
            if (symbol != null) {
               // Failures while preparing the special function code list are swallowed, so
               // registration and the tooltip still complete.
               symbol.SetSpecialFunctionCodePropertyList(true);
            }
         } catch {
            // 無視
         }
         SetToolTipText(draggableControl.Control);
         // Every move of this item, including group moves, sets m_bControlLocationMoved for
         // MouseUp to act on.
         draggableControl.LocationChange += new CustomizableLogicDraggableControl.LocationChangeEventHandler(draggableControl_LocationChange);
         m_draggableControlGroup.Regist(draggableControl);
      }
      /// <summary>
      /// 記号の開放
      /// </summary>
      /// <param name="symbol"></param>
      public void ReleaseSymbol(CustomizableLogicSymbolControl symbol) {
         // Clear runs while the symbol is still a child of the canvas. After that it leaves the
         // drag group and then Controls.
         symbol.Clear();
         ReleaseDraggableControl(symbol);
      }
      /// <summary>
      /// 線の開放
      /// </summary>
      /// <param name="line"></param>
      public void ReleaseLine(CustomizableLogicLine line) {
         // The five connectors are draggables and leave the group as well. The three straight
         // segments are plain child controls and are only removed from Controls.
         ReleaseDraggableControl(line.Connector1);
         ReleaseDraggableControl(line.Connector2);
         ReleaseDraggableControl(line.Connector3);
         ReleaseDraggableControl(line.Connector4);
         ReleaseDraggableControl(line.Connector5);
         Controls.Remove(line.LineFirst);
         Controls.Remove(line.LineSecond);
         Controls.Remove(line.LineThird);
         // The line is disposed before it is dropped from m_lineList.
         line.Dispose();
         m_lineList.Remove(line);
      }
      #endregion

      /// <summary>
      /// 指定された座標付近にある記号を検索
      /// </summary>
      /// <param name="point"></param>
      /// <returns></returns>
      public CustomizableLogicSymbolControl FindNearyStepControl(Point point) {
         CustomizableLogicSymbolControl symbolControl = null;
         // Every child is checked and the last hit is kept. Where halos overlap, the control later
         // in Controls order wins, and that is the one lower in the Z-order.
         foreach (Control control in this.Controls) {
            if (control is CustomizableLogicSymbolControl) {
               if (!(control as CustomizableLogicSymbolControl).IsPossibleUndoDeleted) {
                  // The hit area is the control's rectangle widened by half a grid on each side,
                  // so a point just outside a symbol still finds it.
                  if (GetControlNearyRect(control).Contains(point)) {
                     symbolControl = control as CustomizableLogicSymbolControl;
                  }
               }
            }
         }
         return (symbolControl);
      }
      /// <summary>
      /// 割付済み工程№の配数と最小№、最大№を取得する
      /// </summary>
      /// <param name="nStepNoMin"></param>
      /// <param name="nStepNoMax"></param>
      /// <returns></returns>
      public int GetAssignedStepNoRange(out int nStepNoMin, out int nStepNoMax) {
         // Returns the number of assigned steps. When nothing is assigned, the count is 0 and min
         // and max keep their int.MaxValue and int.MinValue sentinels, so callers must check the
         // count first.
         int nCount = 0;
         nStepNoMin = int.MaxValue;
         nStepNoMax = int.MinValue;
         CustomizableLogicStepControl stepControl = null;
         CustomizableLogicFunctionBlockControl functionBlockControl = null;
         int nStepNoMinFB = int.MaxValue;
         int nStepNoMaxFB = int.MinValue;
         CustomizableLogicFunctionBlockTabPage functionBlockTabPage = null;
         foreach (Control control in Controls) {
            stepControl = control as CustomizableLogicStepControl;
            if (stepControl != null) {
               functionBlockControl = stepControl as CustomizableLogicFunctionBlockControl;
               if (functionBlockControl != null) {
                  functionBlockTabPage = CustomizableLogicFunc.GetFunctionBlockTabPageFromStepControl(functionBlockControl);
                  if (functionBlockTabPage != null) {
                     // Function blocks contribute the count and range from their own tab page,
                     // which repeats this scan for nested blocks. An empty FB tab returns the
                     // sentinels, and those leave Min and Max unchanged.
                     nCount += functionBlockTabPage.GetAssignedStepNoRange(out nStepNoMinFB, out nStepNoMaxFB);
                     nStepNoMin = Math.Min(nStepNoMin, nStepNoMinFB);
                     nStepNoMax = Math.Max(nStepNoMax, nStepNoMaxFB);
                  }
               } else {
                  // A step counts when it has either a StepNo or a user-assigned number, but only
                  // StepNo feeds the range. For example, steps with StepNo 3 and 7 plus an FB tab
                  // covering 1..2 with two steps give a count of 4, min 1 and max 7.
                  if (stepControl.StepNo != -1 || stepControl.StepNoUserAssign != -1) {
                     nCount++;
                     nStepNoMin = Math.Min(nStepNoMin, stepControl.StepNo);
                     nStepNoMax = Math.Max(nStepNoMax, stepControl.StepNo);
                  }
               }
            }
         }
         return (nCount);
      }
      /// <summary>
      /// 差異のあった記号が残っているか？
      /// </summary>
      /// <returns></returns>
      public bool IsCompareDifferenceSymbolExists() {
         foreach (CustomizableLogicSymbolControl symbolControl in GetControlList<CustomizableLogicSymbolControl>()) {
            // Returns at the first live symbol still marked as different. Flagged symbols do not
            // count.
            if (!symbolControl.IsPossibleUndoDeleted && symbolControl.CompareDifference) {
               return (true);
            }
         }
         return (false);
      }
      /// <summary>
      /// 記号の差異確認結果を表示する
      /// </summary>
      public void ShowSymbolCompareResult() {
         // Symbols flagged IsPossibleUndoDeleted are skipped, so their compare state is left as it
         // was.
         foreach (CustomizableLogicSymbolControl symbolControl in GetControlList<CustomizableLogicSymbolControl>()) {
            if (!symbolControl.IsPossibleUndoDeleted) {
               symbolControl.ShowCompareResult();
            }
         }
      }
      /// <summary>
      /// ファンクションブロックのコントロールを検索する
      /// </summary>
      /// <param name="strFunctionBlockName"></param>
      /// <returns></returns>
      public CustomizableLogicFunctionBlockControl FindFunctionBlockControl(string strFunctionBlockName) {
         foreach (CustomizableLogicFunctionBlockControl functionBlockControl in GetControlList<CustomizableLogicFunctionBlockControl>()) {
            // The name match ignores case under the invariant culture. The first live match in
            // Controls order is returned, and null if none matches.
            if (!functionBlockControl.IsPossibleUndoDeleted && functionBlockControl.FunctionBlockName.Equals(strFunctionBlockName, StringComparison.InvariantCultureIgnoreCase)) {
               return (functionBlockControl);
            }
         }
         return (null);
      }
      /// <summary>
      /// すべてのファンクションブロックを削除する
      /// </summary>
      public void DeleteAllFunctionBlockControl() {
         // Each FB control gets OnBeforeDelete, a snapshot, and is added to this operation.
         CustomizableLogicUndoOperation undoOperatoion = new CustomizableLogicUndoOperation(CustomizableLogicDef.UndoOperations.Delete);
         Delete(GetControlList<CustomizableLogicFunctionBlockControl>(), undoOperatoion);
      }
      /// <summary>
      /// アンドゥバッファに新規追加分の操作を登録これ以降の新規追加はアンドゥが効かなくなる
      /// </summary>
      public void FixAddUndoBuffer() {
         // Closes the pending Add group and hands it to the buffer. The next item added with undo
         // registration starts a new group.
         if (m_undoAddOperation != null) {
            m_undoAddOperation.Fix();
            m_undoBuffer.AddOperation(m_undoAddOperation);
            m_undoAddOperation = null;
         }
      }
      /// <summary>
      /// ファンクションブロックコントロールリストを取得する
      /// </summary>
      /// <returns></returns>
      public List<CustomizableLogicFunctionBlockControl> GetFunctionBlockControlList() {
         return (GetControlList<CustomizableLogicFunctionBlockControl>());
      }
      /// <summary>
      /// ファンクションブロックノードリストを取得する
      /// </summary>
      /// <returns></returns>
      public List<CustomizableLogicFunctionBlockNode> GetFunctionBlockNodeList() {
         List<CustomizableLogicFunctionBlockNode> functionBlockNodeList = new List<CustomizableLogicFunctionBlockNode>();
         foreach (CustomizableLogicFunctionBlockControl functionBlockControl in GetFunctionBlockControlList()) {
            // Blocks whose FunctionBlockNode is null are left out, so the result can be shorter
            // than GetFunctionBlockControlList.
            if (functionBlockControl.FunctionBlockNode != null) {
               functionBlockNodeList.Add(functionBlockControl.FunctionBlockNode);
            }
         }
         return (functionBlockNodeList);
      }
      /// <summary>
      /// レイアウトコントロールのID再採番
      /// </summary>
      public void RenumberLayoutControlId() {
         // Symbols are renumbered before lines. Deleted-but-undoable symbols get new ids as well.
         foreach (Control control in Controls) {
            if (control is CustomizableLogicSymbolControl) {
               (control as CustomizableLogicSymbolControl).RenumberSymbolId();
            }
         }
         foreach (CustomizableLogicLine line in m_lineList) {
            line.RenumberLineId();
         }
      }
      /// <summary>
      /// XMLデータ書き込み
      /// </summary>
      /// <param name="xmlWriter"></param>
      public void WriteXml(XmlWriter xmlWriter) {
         // Scale is written first as the current zoom, so a reload can read back the zoom the
         // layout was saved at.
         xmlWriter.WriteElementString(XML_TAG_SCALE, m_nDisplayScale.ToString());
         xmlWriter.WriteStartElement(XML_TAG_SYMBOLS);
         CustomizableLogicSymbolControl symbol = null;
         // ReadXml時、Zオーダー復元のためのXML出力順
         for (int nIndex = Controls.Count - 1; nIndex >= 0; nIndex--) {
            symbol = Controls[nIndex] as CustomizableLogicSymbolControl;
            if (symbol != null && !symbol.IsPossibleUndoDeleted) {
               symbol.WriteXml(xmlWriter);
            }
         }
         xmlWriter.WriteEndElement();
         xmlWriter.WriteStartElement(XML_TAG_LINES);
         // Lines are written in m_lineList order. Their end connectors carry the symbol ids that
         // ResumeConnect uses on reload.
         foreach (CustomizableLogicLine line in m_lineList) {
            if (!line.IsPossibleUndoDeleted) {
               line.WriteXml(xmlWriter);
            }
         }
         xmlWriter.WriteEndElement();
      }
      /// <summary>
      /// XMLデータ読み込み
      /// </summary>
      /// <param name="xmlReader"></param>
      public void ReadXml(XmlReader xmlReader) {
         // ResumeInfoの破棄はXmlLoopReaderのデリゲートメソッドだけでは出来ないので外で行う
         this.m_resumeInfo.SymbolDictionary.Clear();
         // XmlLoopReader calls ReadXmlElement for each child element. The dictionary is cleared
         // again afterwards so that loaded symbols are not kept by a stale lookup.
         XmlLoopReader.ReadXmlElement(xmlReader, ReadXmlElement);
         this.m_resumeInfo.SymbolDictionary.Clear();
         // Monitor and trace flags come back from the XML but must be registered with the form.
         // The form's answer replaces each flag, so a refused registration ends up false. The
         // canvas must have a form when any such flag is set.
         foreach (CustomizableLogicMonitorControl control in GetControlList<CustomizableLogicMonitorControl>()) {
            if (control.Monitor) {
               control.Monitor = this.CustomizableLogicForm.RegistMonitorTarget(control, false);
            }
            if (control.Trace) {
               // 工程選択指示あるなら後でCustomizableLogicFormが行うのでここで登録しない
               if (!CustomizableLogicForm.KisyuIni.MonitorFunctionCodeGroup.IsNeededStepSelect) {
                  control.Trace = this.CustomizableLogicForm.RegistTraceTarget(control, false);
               } else {
                  control.Trace = false;
               }
            }
         }
      }

      /// <summary>
      /// タブ記号リスト作成
      /// </summary>
      /// <param name="logicForm"></param>
      /// <param name="nStepNo">注)参照渡し</param>
      public void TabSymbolListMake(CustomizableLogicForm logicForm, ref int nStepNo) {
         // Collects live, non-comment symbols with their grid cell coordinates, sorts them by
         // CustomizableLogicSymbolLocation's ordering, and adds them to the form's list in that
         // order.
         ArrayList arrayListSymbol = new ArrayList();
         foreach (Control control in Controls) {
            CustomizableLogicSymbolControl symbol = control as CustomizableLogicSymbolControl;
            if (symbol != null && !symbol.IsPossibleUndoDeleted) {
               if (!(symbol is CustomizableLogicCommentControl)) { // FBがコメントより上にあると、コメント位置が見れなくなるためコメントは除外
                  // The location is converted to 100% scale and snapped before division, so the
                  // cell index does not depend on the zoom. For example, x = 250 with a grid of 20
                  // gives column 12.
                  Point pointLocationOnCancasControl = CustomizableLogicFunc.Convert_GridPoint(symbol.Location, DisplayScale);
                  int nX = pointLocationOnCancasControl.X / CustomizableLogicIni.LAYOUT.GridLength;
                  int nY = pointLocationOnCancasControl.Y / CustomizableLogicIni.LAYOUT.GridLength;
                  arrayListSymbol.Add(new CustomizableLogicSymbolLocation(nX, nY, symbol));
               }
            }
         }
         // ArrayList.Sort uses the IComparable ordering of CustomizableLogicSymbolLocation.
         arrayListSymbol.Sort();
         foreach (CustomizableLogicSymbolLocation location in arrayListSymbol) {
            CustomizableLogicSymbolControl symbolControl = location.SymbolControl;
            if (symbolControl == null) {
               // A null symbol ends the whole pass, not just this entry.
               return;
            }
            if (symbolControl is CustomizableLogicInOutControl || symbolControl is CustomizableLogicBranchControl) {
               // In/out and branch symbols are listed with -1 and take no step number.
               logicForm.TabSymbolList.AddTabSymbol(this.ParentTabPage, symbolControl, this, false, -1);
            } else if (symbolControl is CustomizableLogicStepControl){
               CustomizableLogicStepControl stepControl = symbolControl as CustomizableLogicStepControl;
               if (stepControl is CustomizableLogicLogicControl) {
                  // nStepNo is shared by reference across tabs. For example, starting at 5, two
                  // logic symbols take 5 and 6, an FB tab with three logic symbols then takes 7 to
                  // 9, and the caller gets 10 back.
                  logicForm.TabSymbolList.AddTabSymbol(this.ParentTabPage, stepControl, this, false, nStepNo);
                  nStepNo++;
               } else if (stepControl is CustomizableLogicFunctionBlockControl) {
                  CustomizableLogicFunctionBlockTabPage functionBlockTabPage = CustomizableLogicFunc.GetFunctionBlockTabPageFromStepControl(stepControl);
                  if (functionBlockTabPage != null) {
                     // The FB symbol itself takes -1. It is linked to its tab before that tab's
                     // symbols are listed, so numbering continues inside the block at the FB's
                     // position in the sorted order.
                     logicForm.TabSymbolList.AddTabSymbol(this.ParentTabPage, stepControl, this, false, -1);     // DMCS_Check対応
                     logicForm.TabSymbolList.SetFBSymbolToTabpage(symbolControl, functionBlockTabPage);
                     functionBlockTabPage.TabSymbolListMake(logicForm, ref nStepNo);
                  }
               }
            }
         }
      }
      /// <summary>
      /// ロジックエラーチェック
      /// </summary>
      /// <param name="logicForm"></param>
      /// <param name="nNestDepth">注)参照渡し</param>
      /// <param name="nErrorCount">注)参照渡し</param>
      /// <param name="nFBCount">注)参照渡し</param>
      public void LogicErrorChack(CustomizableLogicForm logicForm, ref int nNestDepth, ref int nErrorCount, ref int nWarningCount, ref int nFBCount, ref CustomizableLogicInputOutputTypeSymbolList listInOutTypeSymbol, bool bCheckOnly) {
         // Reads the form-wide list built by TabSymbolListMake and checks only the entries
         // belonging to this tab. Every counter is passed by reference, so totals build up across
         // tabs and nested function blocks.
         int nInCount = 0;
         foreach (CustomizableLogicTabSymbolItem item in logicForm.TabSymbolList.TabSymbolList) {
            CustomizableLogicTabPage tabPage = item.TabPage;
            CustomizableLogicSymbolControl symbol = item.SymbolControl;
            if (tabPage == ParentTabPage && symbol != null) {
               // Symbolエラーチェック
               CustomizableLogicErrorCheck.CheakSymbol_ConnectionInOut(logicForm, ref nErrorCount, ref nWarningCount, this, symbol, ref listInOutTypeSymbol);
               CustomizableLogicErrorCheck.CheakSymbol_TouchOtherObject(logicForm, ref nErrorCount, ref nWarningCount, this, symbol);
               // Checks depend on the in/out subtype. FB in/out is only valid on an FB tab,
               // program links only on a program tab, and FB links only on an FB tab. Each kind
               // also gets a duplicate check and a range check.
               if (symbol is CustomizableLogicInOutControl) {
                  CustomizableLogicInOutControl inOutControl = symbol as CustomizableLogicInOutControl;
                  switch (inOutControl.SymbolDetailType) {
                     case CustomizableLogicInOutControl.SymbolDetailTypes.In:
                        nInCount++;
                        break;
                     case CustomizableLogicInOutControl.SymbolDetailTypes.Out:
                        CustomizableLogicErrorCheck.CheakSymbol_InOutNoLogicSymbol(logicForm, ref nErrorCount, ref nWarningCount, this, symbol);
                        break;
                     case CustomizableLogicInOutControl.SymbolDetailTypes.FbIn:
                     case CustomizableLogicInOutControl.SymbolDetailTypes.FbOut:
                        if (!(this.ParentTabPage is CustomizableLogicFunctionBlockTabPage)) {
                           CustomizableLogicErrorCheck.CheakTab_FBInOutNotAdd(logicForm, ref nErrorCount, ref nWarningCount, this, symbol);
                        }
                        CustomizableLogicErrorCheck.CheakSymbol_InOutFb_PluralExistence(logicForm, ref nErrorCount, ref nWarningCount, this, symbol, this.ParentTabPage);
                        CustomizableLogicErrorCheck.CheakSymbol_OutputFbNoRange(logicForm, ref nErrorCount, ref nWarningCount, this, symbol);
                        break;
                     case CustomizableLogicInOutControl.SymbolDetailTypes.LinkProgramIn:
                     case CustomizableLogicInOutControl.SymbolDetailTypes.LinkProgramOut:
                        if (!(this.ParentTabPage is CustomizableLogicProgramTabPage)) {
                           CustomizableLogicErrorCheck.CheakTab_ProgramLinkNotAdd(logicForm, ref nErrorCount, ref nWarningCount, this, symbol);
                        }
                        CustomizableLogicErrorCheck.CheakSymbol_InOutLinkPairSearch(logicForm, ref nErrorCount, ref nWarningCount, this, symbol);
                        // Program links pass null as the scope argument, while the FB variants
                        // below pass this tab.
                        CustomizableLogicErrorCheck.CheakSymbol_InOutLink_PluralExistence(logicForm, ref nErrorCount, ref nWarningCount, this, symbol, null);
                        CustomizableLogicErrorCheck.CheakSymbol_InOutLink_NotRange(logicForm, ref nErrorCount, ref nWarningCount, this, symbol);
                        break;
                     case CustomizableLogicInOutControl.SymbolDetailTypes.LinkFbIn:
                     case CustomizableLogicInOutControl.SymbolDetailTypes.LinkFbOut:
                        if (!(this.ParentTabPage is CustomizableLogicFunctionBlockTabPage)) {
                           CustomizableLogicErrorCheck.CheakTab_FBLinkNotAdd(logicForm, ref nErrorCount, ref nWarningCount, this, symbol);
                        }
                        CustomizableLogicErrorCheck.CheakSymbol_InOutLinkPairSearch(logicForm, ref nErrorCount, ref nWarningCount, this, symbol);
                        CustomizableLogicErrorCheck.CheakSymbol_InOutLink_PluralExistence(logicForm, ref nErrorCount, ref nWarningCount, this, symbol, this.ParentTabPage);
                        CustomizableLogicErrorCheck.CheakSymbol_InOutLink_NotRange(logicForm, ref nErrorCount, ref nWarningCount, this, symbol);
                        break;
                  }

               }
               // FB記号エラーチェック
               if (symbol is CustomizableLogicFunctionBlockControl) {
                  // nFBCount totals FBs across the whole check, and nNestDepth counts the FBs
                  // currently open down the recursion. For example, with MaxNestFB 2, an FB inside
                  // an FB inside an FB reaches depth 3 and is reported.
                  nFBCount++;
                  nNestDepth++;
                  if (nNestDepth > CustomizableLogicIni.CSTMINF.MaxNestFB) {
                     CustomizableLogicErrorCheck.CheakSymbol_MaxFBNestOver(logicForm, ref nErrorCount, ref nWarningCount, this, symbol, CustomizableLogicIni.CSTMINF.MaxNestFB);
                     nNestDepth--;
                     // An over-limit FB is reported and the rest of its checks and its contents
                     // are skipped.
                     continue;
                  }
                  if (nFBCount > CustomizableLogicIni.CSTMINF.MaxNumFB) {
                     CustomizableLogicErrorCheck.CheakSymbol_MaxFBCountOver(logicForm, ref nErrorCount, ref nWarningCount, CustomizableLogicIni.CSTMINF.MaxNumFB);
                     nNestDepth--;
                     continue;
                  }
                  CustomizableLogicFunctionBlockControl functionBlockControl = symbol as CustomizableLogicFunctionBlockControl;
                  // An FB without inputs is counted together with In symbols.
                  if (functionBlockControl.InList.Count == 0) {
                     nInCount++;
                  }
                  CustomizableLogicErrorCheck.CheakSymbol_FBInputOutputCountError(logicForm, ref nErrorCount, ref nWarningCount, this, symbol);
                  CustomizableLogicFunctionBlockTabPage fbTabPage = CustomizableLogicFunc.GetFunctionBlockTabPageFromStepControl(functionBlockControl);
                  if (fbTabPage != null) {
                     logicForm.LogWriterDebug("FB-In(" + fbTabPage.Text + ")", 1);
                     // Recurses into the FB's own canvas with the same counters. The debug log
                     // brackets the nested output with FB-In and FB-Out lines.
                     fbTabPage.LogicErrorChack(logicForm, ref nNestDepth, ref nErrorCount, ref nWarningCount, ref nFBCount, ref listInOutTypeSymbol, bCheckOnly);
                     logicForm.LogWriterDebug("FB-Out(" + fbTabPage.Text + ")", 1);
                  }
                  nNestDepth--;
               }
               if (symbol is CustomizableLogicLogicControl) {
                  CustomizableLogicLogicControl logicControl = symbol as CustomizableLogicLogicControl;
                  // シンボル選択確認
                  string strOK = "OK";
                  CustomizableLogicKisyuInfo CurrentKI = logicForm.InverterInfo.Kisyu;
                  // Logic symbols not valid for the current model are reported, and the result is
                  // logged as OK or NG.
                  if (logicControl.IsTargetKisyu(CurrentKI) == false) {
                     strOK = "NG";
                     CustomizableLogicErrorCheck.CheakSymbol_NotUsedSymbol(logicForm, ref nErrorCount, ref nWarningCount, this, symbol);
                  }
                  logicForm.LogWriterDebug("Symbol for inverter model : "+strOK+" : Symbol["+symbol.SymbolName+"] InverterModel["+CurrentKI.ToString()+"]", 1);

                  // 機能コード きめ細かい脱調検出[2201] & 電流平均値演算[2202] 記号二重使いチェック
                  CustomizableLogicErrorCheck.CheakSymbol_SpecialFuncCode(logicForm, ref nErrorCount, ref nWarningCount, this, symbol);
                  // 機能コード違いチェック = きめ細かい脱調検出[2201] & 電流平均値演算[2202] 記号二重使いチェック
                  if (logicControl.Setting.No == "2201")
                  {
                     CustomizableLogicErrorCheck.CheakSymbol_SymbolMeasureInverseTransformDoubling(logicForm, ref nErrorCount, ref nWarningCount, this, symbol, "2201");
                  }
                  if (logicControl.Setting.No == "2202")
                  {
                     CustomizableLogicErrorCheck.CheakSymbol_SymbolMeasureConversionDoubling(logicForm, ref nErrorCount, ref nWarningCount, this, symbol, "2202");
                  }
               }
            }
         }
         // …線エラーチェック
         foreach (Control control in Controls) {
            // Each connector of a live line is checked on its own, not only the start connector.
            if (control is CustomizableLogicLineConnector) {
               CustomizableLogicLine line = (control as CustomizableLogicLineConnector).ParentLine;
               if (line != null && !line.IsPossibleUndoDeleted) {
                  CustomizableLogicErrorCheck.CheakLine_NonConnection(logicForm, ref nErrorCount, ref nWarningCount, this, control as CustomizableLogicLineConnector);
               }
            }
         }
         // FBタブで記号リスト格納対象Tab設定
         if (this.ParentTabPage is CustomizableLogicFunctionBlockTabPage && (!logicForm.TabSymbolList.IsSymbolTargeTab(this.ParentTabPage))) {
            CustomizableLogicErrorCheck.CheakSymbol_FBLogicSymbolNotSet(logicForm, ref nErrorCount, ref nWarningCount, this);
         }
         // 選択範囲のリセット
         ReleaseControlsSelection(null);
      }
      /// <summary>
      /// 記号が選択されているか
      /// </summary>
      /// <param name="bypass">記号の選択チェックで無視する対象の記号</param>
      /// <returns></returns>
      public bool IsAnySymbolSelected(CustomizableLogicSymbolControl bypass) {
         foreach (Control control in Controls) {
            // Deleted-but-undoable symbols are not excluded here. Only the bypass symbol is
            // skipped.
            if (control is CustomizableLogicSymbolControl && control != bypass && (control as CustomizableLogicSymbolControl).Selected) {
               return (true);
            }
         }
         return (false);
      }
      /// <summary>
      /// 線が選択されているか
      /// </summary>
      /// <param name="bypass">線の選択チェックで無視する対象の線</param>
      /// <returns></returns>
      public bool IsAnyLineSelected(CustomizableLogicLine bypass) {
         foreach (CustomizableLogicLine line in m_lineList) {
            // Lines report selection through IsFocused, the same flag IsDeleteOrCopyTarget uses.
            if (line != bypass && line.IsFocused) {
               return (true);
            }
         }
         return (false);
      }
      /// <summary>
      /// ファンクションブロック入出力番号を検索
      /// </summary>
      /// <param name="eInOutType"></param>
      /// <returns></returns>
      public Dictionary<int, CustomizableLogicInOutControl> GetFunctionBlockInOutControlDictionary(CustomizableLogicDef.InOutTypes eInOutType) {
         Dictionary<int, CustomizableLogicInOutControl> fbInOutControlDictionary = new Dictionary<int, CustomizableLogicInOutControl>();
         foreach (CustomizableLogicInOutControl inOutControl in GetControlList<CustomizableLogicInOutControl>()) {
            if (!inOutControl.IsPossibleUndoDeleted && inOutControl.SymbolType == CustomizableLogicInOutControl.SymbolTypes.FbInOut && inOutControl.InOutType == eInOutType) {
               // Keyed by FbInOutNo. If two live controls share a number, the one later in
               // Controls order overwrites the earlier one.
               fbInOutControlDictionary[inOutControl.FbInOutNo] = inOutControl;
            }
         }
         return (fbInOutControlDictionary);
      }
      /// <summary>
      /// 記号書き込み用機能コードリストに収集させる
      /// </summary>
      /// <param name="writeFuncCodeList"></param>
      /// <returns></returns>
      public bool CollectWriteFunctionCode(CustomizableLogicInverterFunctionCodeList writeFuncCodeList) {
         // Stops at the first write target that fails and returns false, leaving later symbols
         // uncollected. Returns true when all succeed or there are none.
         foreach (ICustomizableLogicWriteToInverterTarget symbolControl in GetControlList<ICustomizableLogicWriteToInverterTarget>()) {
            if (symbolControl.IsWriteTarget && (!symbolControl.CollectWriteFunctionCode(writeFuncCodeList))) {
               return (false);
            }
         }
         return (true);
      }
      /// <summary>
      /// 記号読み込みの必要な機能コード全てに関連する機能コードを収集させる
      /// </summary>
      /// <param name="monitorFuncCodeMng"></param>
      public void CollectNecessaryReadFunctionCode(CustomizableLogicMonitorFunctionCodeManager monitorFuncCodeMng) {
         // Every symbol in Controls is asked, without the IsPossibleUndoDeleted filter used
         // elsewhere.
         foreach (CustomizableLogicSymbolControl symbolControl in GetControlList<CustomizableLogicSymbolControl>()) {
            symbolControl.CollectNecessaryReadFunctionCode(monitorFuncCodeMng);
         }
      }
      #endregion

      #region プライベートメソッド
      /// <summary>
      /// 表示スケールの更新
      /// </summary>
      /// <param name="nScale"></param>
      /// <returns></returns>
      private bool UpdateDisplayScale(int nScale) {
         bool bUpadate = false;
         // A zero is accepted as 100 even without a range check. Other values must lie within
         // ScaleMin..ScaleMax inclusive. For example, with a range of 50..200, 50 is accepted and
         // 250 returns false with the scale unchanged.
         if (nScale == 0) {      // 0は100%として解釈
            m_nDisplayScale = 100;
            bUpadate = true;
         } else if (nScale >= CustomizableLogicIni.LAYOUT.ScaleMin && nScale <= CustomizableLogicIni.LAYOUT.ScaleMax) {
            m_nDisplayScale = nScale;
            bUpadate = true;
         }
         return (bUpadate);
      }
      /// <summary>
      /// マウスイベントの登録
      /// </summary>
      /// <param name="control"></param>
      private void RegisterMouseEvents(Control control) {
         // All layout parts share these three handlers, which together implement click selection
         // and drag tracking.
         control.MouseDown += new MouseEventHandler(layoutObject_MouseDown);
         control.MouseUp += new MouseEventHandler(layoutObject_MouseUp);
         control.MouseMove += new MouseEventHandler(layoutObject_MouseMove);
      }
      /// <summary>
      /// 記号Tool Boxデータの抽出
      /// </summary>
      /// <param name="data"></param>
      /// <returns></returns>
      private CustomizableLogicToolBoxItem ExtractDragData(IDataObject data) {
         // The first type present in the data object wins. Null means the data is not a toolbox
         // item, so DragEnter refuses it and DragDrop ignores it.
         CustomizableLogicToolBoxItem toolBoxItem = null;
         // 下流から上流にToolBoxItemが増えていったら
         // 注)このリストには独立して存在しうる派生クラス(ToolBoxInOutCommon)は含めないこと
         toolBoxItem = ExtractTypedData<CustomizableLogicToolBoxInOut>(data); // ComplexT:で独立、InOutControlToolBoxItemを継承
         if (toolBoxItem != null) {
            return (toolBoxItem);
         }
         toolBoxItem = ExtractTypedData<CustomizableLogicToolBoxLogic>(data);
         if (toolBoxItem != null) {
            return (toolBoxItem);
         }
         toolBoxItem = ExtractTypedData<CustomizableLogicToolBoxMasterFb>(data);
         if (toolBoxItem != null) {
            return (toolBoxItem);
         }
         toolBoxItem = ExtractTypedData<CustomizableLogicToolBoxBranch>(data);
         if (toolBoxItem != null) {
            return (toolBoxItem);
         }
         toolBoxItem = ExtractTypedData<CustomizableLogicToolBoxComment>(data);
         if (toolBoxItem != null) {
            return (toolBoxItem);
         }
         return (null);
      }
      /// <summary>
      /// 記号Tool Boxデータのドラッグ&ドロップ可否
      /// </summary>
      /// <param name="data"></param>
      /// <returns></returns>
      private bool CanDragDrop(IDataObject data) {
         bool bCanDragDrop = false;
         // A read-only canvas refuses every drop before the data is examined. Otherwise the item's
         // CanDrop decides.
         if (m_bEditable) {
            CustomizableLogicToolBoxItem toolBoxItem = ExtractDragData(data);
            if (toolBoxItem != null) {
               bCanDragDrop = toolBoxItem.CanDrop(this);
            }
         }
         return (bCanDragDrop);
      }

      /// <summary>
      /// ドロップされた記号を作成する
      /// </summary>
      /// <param name="toolboxItem">ドロップされたツールボックスアイテム</param>
      /// <param name="symbol">作成された記号</param>
      /// <returns></returns>
      private bool CreateDropSymbol(CustomizableLogicToolBoxItem toolboxItem, out CustomizableLogicSymbolControl symbol) {
         // Returns false, with symbol left null, when the toolbox item creates nothing.
         symbol = toolboxItem.CreateLayoutControl(this);
         return (symbol != null);
      }
      /// <summary>
      /// ドラッグ可能なコントロールを開放
      /// </summary>
      /// <param name="control"></param>
      private void ReleaseDraggableControl(Control control) {
         // The control leaves the drag group before leaving Controls, the reverse of
         // RegistDraggableControl.
         m_draggableControlGroup.Release(control);
         this.Controls.Remove(control);
      }
      /// <summary>
      /// 指定したコントロールの近隣矩形を取得
      /// </summary>
      /// <param name="control"></param>
      /// <returns></returns>
      private Rectangle GetControlNearyRect(Control control) {
         // A round trip through screen coordinates gives the control's client area in this
         // canvas's coordinates. It is then widened by half a grid at the current zoom.
         Rectangle rect = RectangleToClient(control.RectangleToScreen(control.ClientRectangle));
         rect = CustomizableLogicFunc.ExtendRectangleByHarfGrid(rect, m_nDisplayScale);
         return (rect);
      }
      /// <summary>
      /// 選択
      /// </summary>
      /// <param name="objTarget"></param>
      /// <param name="bSelected"></param>
      private void SetSelected(object objTarget, bool bSelected) {
         ICustomizableLogicLayoutControl layoutControl = objTarget as ICustomizableLogicLayoutControl;
         ICustomizableLogicLinePartsControl linePartsControl = objTarget as ICustomizableLogicLinePartsControl;
         if (layoutControl != null) {
            // Selecting a layout control also focuses it, so key handling follows the selection.
            layoutControl.Selected = bSelected;
            if (bSelected) {
               layoutControl.Instance.Select(); // フォーカス設定
            }
         } else if (linePartsControl != null) {
            if (bSelected) {
               // 線の一部が選択状態になったらフォーカスと線自体の選択を設定する
               linePartsControl.Selected = true;
               if (bSelected) {
               	linePartsControl.Instance.Select(); // フォーカス設定
               }
               linePartsControl.ParentLine.SetSelected(false, linePartsControl);
            } else {
               // 線の一部が選択解除されたらそれだけにする
               linePartsControl.Selected = false;
            }
         }
      }
      /// <summary>
      /// 指定したコントロールを除く、すべてのコントロールを非選択状態にする
      /// </summary>
      /// <param name="bypass"></param>
      private void ReleaseControlsSelection(Control bypass) {
         ICustomizableLogicLayoutControl layoutControl = null;
         ICustomizableLogicLinePartsControl linePartsControl = null;
         List<CustomizableLogicLine> updateLines = new List<CustomizableLogicLine>();
         foreach (Control control in Controls) {
            // The bypass control keeps its selection, which lets a mouse press deselect everything
            // except the item under the cursor.
            if (control == bypass) {
               continue;
            }
            layoutControl = control as ICustomizableLogicLayoutControl;
            linePartsControl = control as ICustomizableLogicLinePartsControl;
            if (layoutControl != null) {
               SetSelected(layoutControl, false);
               // The symbol menu is reassigned on every release.
               if (control is CustomizableLogicSymbolControl) {
                  (control as CustomizableLogicSymbolControl).ContextMenuStrip = contextMenuStrip_Symbol;
               }
            } else if (linePartsControl != null) {
               SetSelected(linePartsControl, false);
               // Parent lines are collected without duplicates, so UpdateControl runs once per
               // line after all its parts are cleared.
               if (!updateLines.Contains(linePartsControl.ParentLine)) {
                  updateLines.Add(linePartsControl.ParentLine);
               }
            }
         }
         foreach (CustomizableLogicLine line in updateLines) {
            line.UpdateControl(true);
         }
      }
      /// <summary>
      /// XMLファイルから記号追加
      /// </summary>
      /// <param name="xmlReader"></param>
      private void AddSymbolFromXml(XmlReader xmlReader) {
         // A null result from an unknown or missing type skips the element entirely.
         CustomizableLogicSymbolControl symbol = CreateSymbolFromXml(xmlReader);
         if (symbol != null) {
            symbol.Initialize();
            // The symbol is added without undo registration, since a load is not an undoable edit.
            // It sits in Controls before ReadXml fills it.
            AddSymbolControl(symbol, false);
            symbol.ReadXml(xmlReader);
            symbol.Initialize();
            // These overwrite the Scale100 values that AddSymbolControl derived, taking the read
            // Location and Size directly as 100%-scale values.
            symbol.Draggable.Scale100Location = symbol.Location;
            symbol.Draggable.Scale100Width = symbol.Size.Width;
            symbol.Draggable.Scale100Height = symbol.Size.Height;
            // Registers the symbol under the id just read, so that lines read later can reconnect
            // to it.
            m_resumeInfo.SymbolDictionary[symbol.SymbolId] = symbol;
            try {
               // 機能コード変更に支障が出ないように
               CustomizableLogicLogicControl symbolLogic = symbol as CustomizableLogicLogicControl;
               if (symbolLogic != null) {
                  // Refreshed with false here, while RegistDraggableControl passed true. Failures
                  // are ignored so loading continues.
                  symbolLogic.SetSpecialFunctionCodePropertyList(false);
               }
            } catch {
               // 無視
            }
         }
      }
      /// <summary>
      /// XMLファイルから記号作成
      /// </summary>
      /// <param name="xmlReader"></param>
      /// <returns></returns>
      private CustomizableLogicSymbolControl CreateSymbolFromXml(XmlReader xmlReader) {
         CustomizableLogicSymbolControl symbol = null;
         // Without a type attribute the reader never left the element, so no MoveToElement call is
         // needed.
         if (xmlReader.MoveToAttribute("type")) {
            switch (xmlReader.Value) {
               case "InOut":
                  symbol = new CustomizableLogicInOutControl(CustomizableLogicDef.InOutTypes.In);
                  break;
               case "Logic":
                  symbol = new CustomizableLogicLogicControl(null);
                  break;
               case "FunctionBlock":
                  symbol = new CustomizableLogicFunctionBlockControl(new CustomizableLogicFunctionBlockInfo(false));
                  break;
               case "Branch":
                  symbol = new CustomizableLogicBranchControl(CustomizableLogicDef.BranchTypes.UR);
                  break;
               case "Comment":
                  symbol = new CustomizableLogicCommentControl();
                  break;
            }
            // MoveToAttribute leaves the reader on the attribute node. Moving back to the element
            // lets symbol.ReadXml start from the element itself.
            xmlReader.MoveToElement();
         }
         return (symbol);
      }
      /// <summary>
      /// XMLファイルから線追加
      /// </summary>
      /// <param name="xmlReader"></param>
      private void AddLineFromXml(XmlReader xmlReader) {
         // Created with no endpoints, then filled from XML and added without undo registration.
         CustomizableLogicLine line = new CustomizableLogicLine(this, null, null, null, null);
         line.ReadXml(xmlReader);
         AddLineControl(line, false);
         // Only the two end connectors attach to symbols. The middle connectors are bends.
         ResumeConnect(line.Connector1);
         ResumeConnect(line.Connector5);
      }
      /// <summary>
      /// 記号接続の復元
      /// </summary>
      /// <param name="connector"></param>
      private void ResumeConnect(CustomizableLogicLineConnector connector) {
         // An id missing from the dictionary leaves the connector unattached, with no error.
         if (m_resumeInfo.SymbolDictionary.ContainsKey(connector.ResumeSymbolId)) {
            CustomizableLogicSymbolControl symbol = m_resumeInfo.SymbolDictionary[connector.ResumeSymbolId];
            symbol.Connect(connector.ResumeConnectType, connector.ResumeConnectIndex, connector);
         }
      }
      /// <summary>
      /// 選択記号の移動
      /// </summary>
      /// <param name="nMoveX"></param>
      /// <param name="nMoveY"></param>
      private void MoveSelectedSymbols(int nMoveX, int nMoveY) {
         // The snapshot of the selected items is taken before anything moves, and the Move
         // operation is fixed before the move, so it holds the pre-move state.
         if (!m_bEditable) {
            return;
         }
         CreateMoveSnapshot();
         FixMoveUndoBuffer();
         // Distances are given at 100% scale and converted for the view. For example, SendCmdKey
         // passes one GridLength, giving one visible grid step at any zoom.
         int nScaleMoveX = CustomizableLogicFunc.ConvertInt(nMoveX, m_nDisplayScale);
         int nScaleMoveY = CustomizableLogicFunc.ConvertInt(nMoveY, m_nDisplayScale);
         // Passed by reference, so the group can change the distances it actually applies.
         m_draggableControlGroup.MulipleMove(ref nScaleMoveX, ref nScaleMoveY);
         SetModify();
      }
      /// <summary>
      /// クリップボードをクリア
      /// </summary>
      private void ClipClear() {
         CustomizableLogicGlobal.Clipboard.Clear();
      }
      /// <summary>
      /// 全部削除
      /// </summary>
      private void Delete() {
         if (!m_bEditable) {
            return;
         }
         ICustomizableLogicLayoutControl layoutControl = null;
         ICustomizableLogicLinePartsControl linePartsControl = null;
         List<CustomizableLogicSymbolControl> deleteControlList = new List<CustomizableLogicSymbolControl>();
         List<CustomizableLogicLine> deleteLineList = new List<CustomizableLogicLine>();
         // Symbols count when selected. A line counts once, through its start connector, when the
         // whole line is focused.
         foreach (Control control in Controls) {
            layoutControl = control as ICustomizableLogicLayoutControl;
            linePartsControl = control as ICustomizableLogicLinePartsControl;
            if (layoutControl != null && layoutControl.Instance is CustomizableLogicSymbolControl) {
               if (layoutControl.Selected) {
                  deleteControlList.Add(layoutControl.Instance as CustomizableLogicSymbolControl);
               }
            } else if (linePartsControl != null) {
               if (IsDeleteOrCopyTarget(linePartsControl) && !deleteLineList.Contains(linePartsControl.ParentLine)) {
                  deleteLineList.Add(linePartsControl.ParentLine);
               }
            }
         }
         // 削除
         CustomizableLogicUndoOperation undoOperation = m_undoBuffer.AddOperation(CustomizableLogicDef.UndoOperations.Delete);
         Delete(deleteControlList, undoOperation);
         Delete(deleteLineList, undoOperation);
         undoOperation.Fix();
         SetModify();
      }
      /// <summary>
      /// 記号の削除
      /// </summary>
      /// <typeparam name="T"></typeparam>
      /// <param name="deleteControlList"></param>
      /// <param name="undoOperation"></param>
      private void Delete<T>(List<T> deleteControlList, CustomizableLogicUndoOperation undoOperation) where T : CustomizableLogicSymbolControl {
         // OnBeforeDelete runs before the snapshot, so the snapshot records the state after that
         // call. Controls are not removed from the canvas here.
         foreach (T symbolControl in deleteControlList) {
            symbolControl.OnBeforeDelete();
            symbolControl.CreateSnapshot();
            undoOperation.AddTarget(symbolControl);
         }
      }
      /// <summary>
      /// 線の削除
      /// </summary>
      /// <param name="deleteLineList"></param>
      /// <param name="undoOperation"></param>
      private void Delete(List<CustomizableLogicLine> deleteLineList, CustomizableLogicUndoOperation undoOperation) {
         // Each line is snapshotted as a whole, since the list holds lines, not their parts.
         foreach (CustomizableLogicLine line in deleteLineList) {
            line.CreateSnapshot();
            undoOperation.AddTarget(line);
         }
      }
      /// <summary>
      /// コピー
      /// </summary>
      private void Copy() {
         if (!m_bEditable) {
            return;
         }
         ICustomizableLogicLayoutControl layoutControl = null;
         ICustomizableLogicLinePartsControl linePartsControl = null;
         // Records the form as the source project, so CanPaste can judge the clipboard against the
         // target form.
         CustomizableLogicGlobal.Clipboard.SourceProject = CustomizableLogicForm;
         foreach (Control control in Controls) {
            layoutControl = control as ICustomizableLogicLayoutControl;
            linePartsControl = control as ICustomizableLogicLinePartsControl;
            if (layoutControl != null) {
               if (layoutControl.Selected && layoutControl.Instance is CustomizableLogicSymbolControl) {
                  // Symbols are added together with the current scale. Lines are added once,
                  // through their start connector.
                  CustomizableLogicGlobal.Clipboard.Add(layoutControl.Instance as CustomizableLogicSymbolControl, m_nDisplayScale);
               }
            } else if (linePartsControl != null) {
               if (IsDeleteOrCopyTarget(linePartsControl)) {
                  CustomizableLogicGlobal.Clipboard.Add(linePartsControl.ParentLine);
               }
            }
         }
         // The collected items are finished at the current scale. Callers clear the clipboard
         // first, so it holds only this selection.
         CustomizableLogicGlobal.Clipboard.Copy(m_nDisplayScale);
      }
      /// <summary>
      /// 貼り付け
      /// </summary>
      private void Paste() {
         if (!m_bEditable) {
            return;
         }
         if (CustomizableLogicGlobal.Clipboard.CanPaste(CustomizableLogicForm)) {
            // A null position leaves placement to the clipboard. Pasted items are then deselected
            // and the layout is marked modified.
            CustomizableLogicGlobal.Clipboard.Paste(this, null, m_nDisplayScale);
            ReleaseControlsSelection(null);
            SetModify();
         }
      }
      /// <summary>
      /// 貼り付け
      /// </summary>
      private void Paste(Point p) {
         if (!m_bEditable) {
            return;
         }
         if (CustomizableLogicGlobal.Clipboard.CanPaste(CustomizableLogicForm)) {
            // The right-click point is snapped to the grid at 100% scale before the clipboard
            // places items from it.
            Point scale100TopLeft = CustomizableLogicFunc.Convert_GridPoint(p, m_nDisplayScale);
            CustomizableLogicGlobal.Clipboard.Paste(this, scale100TopLeft, m_nDisplayScale);
            ReleaseControlsSelection(null);
            SetModify();
         }
      }

      /// <summary>
      /// 線の選択範囲制御
      /// </summary>
      /// <param name="linePartsControl"></param>
      /// <param name="range"></param>
      /// <returns></returns>
      private bool SelectLinesRange(ICustomizableLogicLinePartsControl linePartsControl, Rectangle range) {
         CustomizableLogicLineConnector connector = linePartsControl as CustomizableLogicLineConnector;
         // Only the start connector acts, for its whole line. Other connectors and straight
         // segments return false and change nothing.
         if (connector != null && connector.Kind == CustomizableLogicLineConnector.Kinds.Connect1) {
            foreach (CustomizableLogicLineConnector con in connector.ParentLine.Connectors) {
               // A line is selected only when every connector lies inside the range. Without Ctrl,
               // a line partly outside is deselected. With Ctrl, its selection is kept.
               if (!range.Contains(ControlFunc.GetRectangle(con))) {
                  if (!ControlFunc.IsModifierKeyDown(Keys.Control)) {
                     connector.ParentLine.SetSelected(false, null);
                  }
                  return (false);
               }
            }
            connector.ParentLine.SetSelected(true, null);
            return (true);
         }
         return (false);
      }
      /// <summary>
      /// 線が削除orコピー対象か？
      /// </summary>
      /// <param name="linePartsControl"></param>
      /// <returns></returns>
      private bool IsDeleteOrCopyTarget(ICustomizableLogicLinePartsControl linePartsControl) {
         bool bIsDeleteOrCopyTarget = false;
         CustomizableLogicLineConnector connector = linePartsControl as CustomizableLogicLineConnector;
         // Limiting the test to the start connector means each focused line is deleted or copied
         // once, although all its parts are in Controls.
         if (connector != null && connector.Kind == CustomizableLogicLineConnector.Kinds.Connect1) {
            bIsDeleteOrCopyTarget = connector.ParentLine.IsFocused;
         }
         return (bIsDeleteOrCopyTarget);
      }
      /// <summary>
      /// 座標を画面表示の中心にして欲しい記号または線
      /// </summary>
      /// <param name="symbolControl"></param>
      /// <param name="lineConnector"></param>
      private void ObjectCoordinateSetView(CustomizableLogicSymbolControl symbolControl, CustomizableLogicLineConnector lineConnector) {
         CustomizableLogicTabPage tabPage = this.Parent as CustomizableLogicTabPage;
         if (tabPage != null) {
            Point pointCenter = Point.Empty;
            // When both are given, the symbol's centre replaces the line's centre.
            if (lineConnector != null) {
               CustomizableLogicLine line = lineConnector.ParentLine;
               pointCenter = new Point(line.Location.X + line.Size.Width / 2, line.Location.Y + line.Size.Height / 2);
            }
            if (symbolControl != null) {
               pointCenter = new Point(symbolControl.Location.X + symbolControl.Size.Width / 2, symbolControl.Location.Y + symbolControl.Size.Height / 2);
            }
            int nSizeX = tabPage.Size.Width / 2;
            int nSizeY = tabPage.Size.Height / 2;
            // The centre minus half the page gives the top-left to scroll to, floored at 0. For
            // example, with a centre of (900, 500) and a page of 800x600, the result is (500,
            // 200).
            int nX = pointCenter.X - nSizeX < 0 ? 0 : pointCenter.X - nSizeX;
            int nY = pointCenter.Y - nSizeY < 0 ? 0 : pointCenter.Y - nSizeY;
            tabPage.AutoScrollPosition = new Point(nX, nY);
         }
      }
      /// <summary>
      /// XMLファイルから各要素の読み込み
      /// </summary>
      /// <param name="xmlReader"></param>
      private void ReadXmlElement(XmlReader xmlReader) {
         switch (xmlReader.Name) {
            case XML_TAG_SCALE:
               // 100 is passed as the fallback for unreadable text. The value goes into
               // m_resumeInfo, not into the live scale.
               m_resumeInfo.DisplayScale = ConversionFunc.toInt(xmlReader.ReadElementString(), 100);
               break;
            case XML_TAG_SYMBOLS:
               XmlLoopReader.ReadXmlGroup(xmlReader, "Symbol", AddSymbolFromXml);
               break;
            case XML_TAG_LINES:
               XmlLoopReader.ReadXmlGroup(xmlReader, "Line", AddLineFromXml);
               break;
            // Unknown elements are ignored, so extra content in the layout XML does not stop a
            // load.
            default:
               break;
         }
      }
      /// <summary>
      /// ツールチップテキストの設定
      /// </summary>
      /// <param name="control"></param>
      private void SetToolTipText(Control control) {
         IToolTipSupportedControl toolTipControl = control as IToolTipSupportedControl;
         // Controls without tooltip support, or with empty text, get nothing.
         if (toolTipControl != null && !string.IsNullOrEmpty(toolTipControl.ToolTipText)) {
            toolTip.SetToolTip(toolTipControl.Instance, toolTipControl.ToolTipText);
         }
      }
      /// <summary>
      /// 移動時のアンドゥ用スナップショット作成を登録
      /// </summary>
      private void CreateMoveSnapshot() {
         // Called when the left button goes down and before keyboard moves. It captures the
         // pre-move state of every selected child control and line.
         foreach (Control control in Controls) {
            CreateMoveSnapshot(control);
         }
         foreach (CustomizableLogicLine line in m_lineList) {
            CreateMoveSnapshot(line);
         }
      }
      /// <summary>
      /// 移動時のアンドゥ用スナップショット作成を登録
      /// </summary>
      /// <param name="objTarget"></param>
      private void CreateMoveSnapshot(object objTarget) {
         ICustomizableLogicUndoTarget undoTarget = objTarget as ICustomizableLogicUndoTarget;
         // Unselected items get no snapshot, so only selected items can be restored by a move
         // undo.
         if (undoTarget != null && undoTarget.Selected) {
            undoTarget.CreateSnapshot();
         }
      }
      /// <summary>
      /// 移動のアンドゥバッファへの登録修正
      /// </summary>
      private void FixMoveUndoBuffer() {
         // Lists the same selected items that CreateMoveSnapshot captured, so the selection must
         // not change between the two calls. The mouse path snapshots on press and fixes on
         // release.
         CustomizableLogicUndoOperation undoOperation = m_undoBuffer.AddOperation(CustomizableLogicDef.UndoOperations.Move);
         foreach (Control control in Controls) {
            FixMoveUndoBuffer(undoOperation, control);
         }
         foreach (CustomizableLogicLine undoTarget in m_lineList) {
            FixMoveUndoBuffer(undoOperation, undoTarget);
         }
         undoOperation.Fix();
      }
      /// <summary>
      /// 移動のアンドゥバッファへの登録修正
      /// </summary>
      /// <param name="undoOperation"></param>
      /// <param name="objTarget"></param>
      private void FixMoveUndoBuffer(CustomizableLogicUndoOperation undoOperation, object objTarget) {
         ICustomizableLogicUndoTarget undoTarget = objTarget as ICustomizableLogicUndoTarget;
         if (undoTarget != null && undoTarget.Selected) {
            undoOperation.AddTarget(undoTarget);
         }
      }
      /// <summary>
      /// アンドゥ用スナップショットを作成
      /// </summary>
      /// <param name="objTarget"></param>
      private void CreateAddSnapshot(object objTarget) {
         ICustomizableLogicUndoTarget undoTarget = objTarget as ICustomizableLogicUndoTarget;
         if (undoTarget != null) {
            // The pending Add operation is created on first use, so consecutive registered
            // additions share one step until FixAddUndoBuffer is called.
            if (m_undoAddOperation == null) {
               m_undoAddOperation = new CustomizableLogicUndoOperation(CustomizableLogicDef.UndoOperations.Add);
            }
            undoTarget.CreateSnapshot();
            m_undoAddOperation.AddTarget(undoTarget);
         }
      }
      /// <summary>
      /// アンドゥ
      /// </summary>
      private void Undo() {
         if (!m_bEditable) {
            return;
         }
         FixAddUndoBuffer();
         if (m_undoBuffer.Undo()) {
            ReleaseControlsSelection(null);
            SetModify();
         }
      }
      /// <summary>
      /// 優先度順番リストに含まれているか確認
      /// </summary>
      /// <param name="listPriorityNo"></param>
      /// <param name="nTarget"></param>
      /// <returns></returns>
      private int IsPriorityContain(List<CustomizableLogicStepInfo> listPriorityNo, int nTarget) {
         if (listPriorityNo != null) {
            // Returns the matched number itself, or -1 when the list is null or has no match.
            foreach (CustomizableLogicStepInfo info in listPriorityNo) {
               if (info.StepNoOrPriority == nTarget) {
                  return (info.StepNoOrPriority);
               }
            }
         }
         return (-1);
      }
      /// <summary>
      /// コントロールリストを取得する
      /// </summary>
      /// <typeparam name="TType"></typeparam>
      /// <returns></returns>
      public List<TType> GetControlList<TType>() where TType : class {
         // Only direct children are scanned, including deleted-but-undoable ones. The class
         // constraint allows interface types such as ICustomizableLogicWriteToInverterTarget.
         List<TType> controlList = new List<TType>();
         foreach (Control control in Controls) {
            if (control is TType) {
               controlList.Add(control as TType);
            }
         }
         return (controlList);
      }

      private static TypeT ExtractTypedData<TypeT>(IDataObject data) where TypeT : class {
         // GetData returns null when the format is absent, and the as cast gives null for any
         // other type.
         return (data.GetData(typeof(TypeT)) as TypeT);
      }
      #endregion

      #region イベント
      /// <summary>
      /// UIマスク変更イベント
      /// </summary>
      public delegate void UIMaskChangeEventHandler(object sender, EventArgs e);
      /// <summary>
      /// Raised after changes to the scale and to the saved and assigned flags. Subscribers re-read
      /// the Can and Is properties to enable or disable commands.
      /// </summary>
      public event UIMaskChangeEventHandler UIMaskChange;

      #endregion

      #region イベント発生

      protected virtual void OnUIMaskChanged(EventArgs e) {
         if (UIMaskChange != null) {
            UIMaskChange(this, e);
         }
         // Focus returns to the canvas on every notification.
         Select();   // マスク変更時にフォーカスを戻してUIの更新を行う
      }
      #endregion

      #region オーバーロード メソッド

      protected override void OnLoad(EventArgs e) {
         // ちらつき低減
         SetStyle(ControlStyles.UserPaint | ControlStyles.Opaque | ControlStyles.AllPaintingInWmPaint, true);
         base.OnLoad(e);
      }
      protected override void WndProc(ref Message m) {
         const int WM_MOUSEWHEEL = 0x020A;   // マウスホイール

         switch (m.Msg) {
            case WM_MOUSEWHEEL:
               // Wheel input during any button press is discarded completely, including scrolling.
               if (Control.MouseButtons != MouseButtons.None) {
                  return;
               }
               // Ctrl+wheel zooms by one increment per message whatever the delta size, and the
               // message is not passed on. A plain wheel falls through to base, which scrolls the
               // parent.
               if (ControlFunc.IsModifierKeyDown(Keys.Control)) {
                  int nAdd = 0;
                  // The delta sits in the high word of WParam, so the sign of the whole value
                  // gives the direction and zero gives no zoom.
                  if (unchecked((int)m.WParam.ToInt64()) == 0) {
                     return;
                  }
                  if (unchecked((int)m.WParam.ToInt64()) < 0) {
                     nAdd = -1 * CustomizableLogicIni.LAYOUT.ScaleIncrement;
                  } else  {
                     nAdd = CustomizableLogicIni.LAYOUT.ScaleIncrement;
                  }
                  // An out-of-range step is consumed silently. For example, at ScaleMax a wheel-up
                  // does nothing and does not scroll.
                  if (m_nDisplayScale + nAdd >= CustomizableLogicIni.LAYOUT.ScaleMin && m_nDisplayScale + nAdd <= CustomizableLogicIni.LAYOUT.ScaleMax) {
                     IncrementScale(nAdd);
                  }
                  return;
               }
               break;
         }
         base.WndProc(ref m);
      }
      protected override void OnResize(EventArgs e) {
         // The movable range is the whole canvas at its current size. SetScale changes Size, so
         // the range follows the zoom.
         m_draggableControlGroup.MovableRange = new Rectangle(Point.Empty, this.Size);
         base.OnResize(e);
      }
      protected override void OnDragEnter(DragEventArgs drgevent) {
         // Only Copy is offered. Otherwise the effect is left as it arrived and the cursor shows
         // no drop.
         if (CanDragDrop(drgevent.Data)) {
            drgevent.Effect = DragDropEffects.Copy;
         }
         base.OnDragEnter(drgevent);
      }
      protected override void OnDragDrop(DragEventArgs drgevent) {
         CustomizableLogicToolBoxItem toolboxItem = ExtractDragData(drgevent.Data);
         if (toolboxItem != null) {
            CustomizableLogicSymbolControl symbol = null;
            if (CreateDropSymbol(toolboxItem, out symbol)) {
               // Initialize must run before Location is set and the symbol is added, so
               // registration sees initialized properties.
               symbol.Initialize(); // この段階で変更可能なプロパティを初期化
               // The drop point arrives in screen coordinates. AddSymbolControl then snaps it to
               // the grid.
               symbol.Location = PointToClient(new Point(drgevent.X, drgevent.Y));
               AddSymbolControl(symbol, true);
               // Fixed at once, so each drop is its own undo step.
               FixAddUndoBuffer();
               ReleaseControlsSelection(null);
               SetSelected(symbol, true);  // 選択状態にする
               SetModify();
               Select();
            }
         }
         base.OnDragDrop(drgevent);
      }
      protected override void OnClick(EventArgs e) {
         base.OnClick(e);
      }
      #endregion

      #region 公開メソッド

      // Keyデータ送信
      public bool SendCmdKey(ref Message msg, Keys keyData) {
         // Arrow keys move the selection one grid step and report the key as handled even when
         // nothing moves because the canvas is read-only.
         switch (keyData) {
            case Keys.Up:    MoveSelectedSymbols(0, -CustomizableLogicIni.LAYOUT.GridLength); return (true);
            case Keys.Down:  MoveSelectedSymbols(0, CustomizableLogicIni.LAYOUT.GridLength);  return (true);
            case Keys.Left:  MoveSelectedSymbols(-CustomizableLogicIni.LAYOUT.GridLength, 0); return (true);
            case Keys.Right: MoveSelectedSymbols(CustomizableLogicIni.LAYOUT.GridLength, 0);  return (true);
            default: return (false);
         }
      }

      // KeyDownイベント
      public void SendKeyEvent(KeyEventArgs e) {
         switch (e.KeyCode) {
            case Keys.C:
               // Clearing before copying makes the clipboard hold only the current selection.
               if (e.Control) {
                  ClipClear();
                  Copy();
               }
               break;
            case Keys.Delete:
               // Delete does not require a modifier key.
               Delete();
               break;
            case Keys.V:
               if (e.Control) {
                  Paste();
               }
               break;
            case Keys.Z:
               if (e.Control) {
                  Undo();
               }
               break;
         }
      }
      // 他の要素が選択された時の処理
      public void Deactivate() {
         ReleaseControlsSelection(null);
      }

      #endregion

      #region イベントハンドラ

      /// <summary>
      /// Symbols are selected only when fully inside the range. Without Ctrl, everything outside is
      /// deselected, and with Ctrl, the range adds to the current selection.
      /// </summary>
      private void Canvas_SelectRange(object sender, ControlDesigner.CanvasControl.SelectRangeEventArgs e) {
         ICustomizableLogicLayoutControl layoutControl = null;
         ICustomizableLogicLinePartsControl linePartsControl = null;
         foreach (Control control in Controls) {
            layoutControl = control as ICustomizableLogicLayoutControl;
            linePartsControl = control as ICustomizableLogicLinePartsControl;
            if (layoutControl != null) {
               // Hidden controls keep their current selection.
               if (layoutControl.Instance.Visible) {  // 非表示のコントロールには触れない
                  if (e.Range.Contains(new Rectangle(control.Location, control.Size))) {
                     SetSelected(layoutControl, true);
                  } else if (!ControlFunc.IsModifierKeyDown(Keys.Control)) {
                     SetSelected(layoutControl, false);
                  }
               }
            } else if (linePartsControl != null) {
               if (linePartsControl.Instance.Visible) {  // 非表示のコントロールには触れない
                  SelectLinesRange(linePartsControl, e.Range);
               }
            }
         }
      }
      private void Canvas_RequestVisibleRange(object sender, ControlDesigner.CanvasControl.VisibleRangeEventArgs e) {
         if (ScrollableParentControl != null) {
            // When scrolled, the canvas sits at a negative offset in its parent, so negating Left
            // and Top gives the visible origin in canvas coordinates. For example, Left = -300
            // shows x from 300 to 300 plus the parent width.
            e.VisibleTopLeft = new Point(-Left, -Top);
            e.VisibleBottomRight = new Point(-Left + ScrollableParentControl.Width, -Top + ScrollableParentControl.Height);
         } else {
            e.VisibleTopLeft = Point.Empty;
            e.VisibleBottomRight = new Point(this.Width, this.Height);
         }
      }

      private void layoutObject_MouseDown(object sender, MouseEventArgs e) {
         // Only selectable parts react. Focus still returns to the canvas for any press.
         ISelectableControl selectableControl = sender as ISelectableControl;
         if (selectableControl != null) {
            if (e.Button == MouseButtons.Left) {
               // Left ボタンが押されて移動状態
               m_bControlDragMoving = false;

               // 操作対象が選択されていたか確認
               ICustomizableLogicLinePartsControl linePartsControl = selectableControl as ICustomizableLogicLinePartsControl;
               if (linePartsControl != null) {
                  // For a line part, "already selected" means the whole line is focused, matching
                  // the test used for deleting and copying.
                  m_bDragControlSelected = linePartsControl.ParentLine.IsFocused;
               } else {
                  m_bDragControlSelected = selectableControl.Selected;
               }
               // Ctrlが押されていない場合、マウスの記号(線)以外を選択解除にする（記号は下で選択）
               if (!ControlFunc.IsModifierKeyDown(Keys.Control) && !m_bDragControlSelected) {
                  // Pressing an unselected item without Ctrl clears all other selections. Pressing
                  // an already selected item keeps the group, so it can be dragged together.
                  ReleaseControlsSelection(sender as Control);
               }
               // マウスの記号を選択
               SetSelected(selectableControl, true);  // 選択状態にする
               // Undo用にルート上のObjectから全スナップショットを作成しておく
               CreateMoveSnapshot();
               // Capturing the mouse keeps MouseMove and MouseUp arriving here when the pointer
               // leaves the item during a drag.
               selectableControl.Instance.Capture = true;
            } else if (e.Button == MouseButtons.Right) {
               // Right ボタンが押されて移動状態でないか
               if (!selectableControl.Selected) {
                  // 右クリックして非選択状態→選択状態で遷移をさせて、操作対象を選択したらメニュー表示
                  ReleaseControlsSelection(null);
                  SetSelected(selectableControl, true);  // 選択状態にする
               }
            }
         }
         Select();   // フォーカス設定
      }
      private void layoutObject_MouseMove(object sender, MouseEventArgs e) {
         // The flag flips once per drag. Later moves do nothing.
         if (e.Button == MouseButtons.Left && !m_bControlDragMoving) {
            // Left ボタンが押されたままで移動状態にする
            m_bControlDragMoving = true;
         }
      }
      private void layoutObject_MouseUp(object sender, MouseEventArgs e) {
         if (e.Button == MouseButtons.Left) {
            // ドラッグ移動によって位置が変更されていたらアンドゥバッファに登録の修正を行う
            if (m_bControlLocationMoved) {
               FixMoveUndoBuffer();
               m_bControlLocationMoved = false;
               SetModify();
            }
            m_bControlDragMoving = false;
            m_bDragControlSelected = false;
         }
         Select();   // フォーカス設定
      }
      private void draggableControl_LocationChange(object sender, CustomizableLogicDraggableControl.LocationChangeEventArgs e) {
         // 移動フラグを設定（すぐにアンドゥバッファに登録の修正せず、マウス操作終了まで待つ）
         m_bControlLocationMoved = true;
      }

      private void contextMenuStrip_Symbol_Opening(object sender, System.ComponentModel.CancelEventArgs e) {
         // ここからContextMenuStripにかかる処理
         m_mouseRightClickPoint = Cursor.Position;
         ContextMenuStrip contextMenuStrip = sender as ContextMenuStrip;
         m_mouseRightClickControl = contextMenuStrip != null ? contextMenuStrip.SourceControl as CustomizableLogicSymbolControl : null;
         // With any line selected, every symbol-only item is hidden, leaving cut, copy and delete,
         // which also act on lines.
         bool bAnyLineSelected = IsAnyLineSelected(null);
         menuItem_Symbol_ConnectLine.Visible = !bAnyLineSelected;
         toolStripSeparator_Symbol1.Visible = !bAnyLineSelected;
         menuItem_Symbol_MonitorSelect.Visible = !bAnyLineSelected;
         menuItem_Symbol_TraceSelect.Visible = !bAnyLineSelected;
         toolStripSeparator_Symbol2.Visible = !bAnyLineSelected;
         toolStripSeparator_Symbol3.Visible = !bAnyLineSelected;
         menuItem_Symbol_StepNoSetting.Visible = !bAnyLineSelected;
         toolStripSeparator_Symbol4.Visible = !bAnyLineSelected;
         menuItem_Symbol_Property.Visible = !bAnyLineSelected;
         // Line creation is offered only when the click falls near a connection point of the
         // clicked symbol.
         menuItem_Symbol_ConnectLine.Enabled = m_bEditable && m_mouseRightClickControl != null && m_mouseRightClickControl.GetNearyConnectInfo(this.PointToClient(m_mouseRightClickPoint)) != null;
         menuItem_Symbol_Cut.Enabled = m_bEditable;
         menuItem_Symbol_Copy.Enabled = m_bEditable;
         menuItem_Symbol_Delete.Enabled = m_bEditable;
         // Monitor and trace selection need an online-monitor tab and a symbol that supports them.
         // Their check marks show the symbol's current state.
         menuItem_Symbol_MonitorSelect.Enabled = IsOnlineMonitorTarget && m_mouseRightClickControl.IsSupportMonitorSelect;
         menuItem_Symbol_MonitorSelect.Checked = m_mouseRightClickControl.IsMonitorSelected;
         menuItem_Symbol_TraceSelect.Enabled = IsOnlineMonitorTarget && m_mouseRightClickControl.IsSupportTraceSelect;
         menuItem_Symbol_TraceSelect.Checked = m_mouseRightClickControl.IsTraceSelected;
         // Step number setting needs an editable canvas, a tab that takes step assignments, and a
         // symbol that supports it.
         menuItem_Symbol_StepNoSetting.Enabled = m_bEditable && IsAssignStepNoTarget && m_mouseRightClickControl.IsSupportStepNoSetting;
         menuItem_Symbol_Property.Enabled = m_mouseRightClickControl.IsSupportProperty;
      }
      private void menuItem_Symbol_ConnectLine_Click(object sender, EventArgs e) {
         if (m_mouseRightClickControl != null) {
            // The connection point is found again from the stored right-click position, because
            // the menu has been shown in between.
            CustomizableLogicConnectInfo connectInfo = m_mouseRightClickControl.GetNearyConnectInfo(this.PointToClient(m_mouseRightClickPoint));
            if (connectInfo != null) {
               // A connection point that is already in use gets no new line.
               if (connectInfo.IsConnected) {
                  return;
               }
               CustomizableLogicLine line = null;
               switch (connectInfo.Direction) {
                  // A left-facing point is passed in a different constructor slot from every other
                  // direction.
                  case CustomizableLogicConnectInfo.Directions.Left:
                     line = new CustomizableLogicLine(this, null, null, connectInfo.Location, connectInfo);
                     break;
                  default:
                     line = new CustomizableLogicLine(this, connectInfo.Location, null, null, connectInfo);
                     break;
               }
               if (line != null) {
                  AddLineControl(line, true);
                  // Fixed at once, so each created line is its own undo step.
                  FixAddUndoBuffer();
                  SetModify();
               }
            }
         }
         Select();   // フォーカス設定
      }
      private void menuItem_Symbol_Cut_Click(object sender, EventArgs e) {
         // The line menu's items are wired to these same handlers, so cutting from a line acts on
         // the whole current selection. Copy and Delete each check m_bEditable.
         ClipClear();
         Copy();
         Delete();
      }
      private void menuItem_Symbol_Copy_Click(object sender, EventArgs e) {
         ClipClear();
         Copy();
      }
      private void menuItem_Symbol_Delete_Click(object sender, EventArgs e) {
         Delete();
      }
      private void menuItem_Symbol_MonitorSelect_Click(object sender, EventArgs e) {
         // Only monitor controls can be toggled. The form decides the new monitor state.
         if (CustomizableLogicForm != null && m_mouseRightClickControl is CustomizableLogicMonitorControl) {
            CustomizableLogicForm.SwitchMonitorTarget(m_mouseRightClickControl as CustomizableLogicMonitorControl);
         }
      }
      private void menuItem_Symbol_TraceSelect_Click(object sender, EventArgs e) {
         if (CustomizableLogicForm != null && m_mouseRightClickControl is CustomizableLogicMonitorControl) {
            CustomizableLogicForm.SwitchTraceTarget(m_mouseRightClickControl as CustomizableLogicMonitorControl);
         }
      }
      private void menuItem_Symbol_StepNoSetting_Click(object sender, EventArgs e) {
         // Only step controls have the step number dialog. Other symbols are ignored.
         CustomizableLogicStepControl stepControl = m_mouseRightClickControl as CustomizableLogicStepControl;
         if (stepControl != null) {
            stepControl.ShowProrityStepFixSettingDialog(CustomizableLogicForm, this);
         }
      }
      private void menuItem_Symbol_Property_Click(object sender, EventArgs e) {
         if (m_mouseRightClickControl != null) {
            m_mouseRightClickControl.ShowPropertyDialog();
         }
      }
      private void contextMenuStrip_Line_Opening(object sender, System.ComponentModel.CancelEventArgs e) {
         // The line menu always shows all three items and only disables them on a read-only
         // canvas.
         menuItem_Line_Cut.Enabled = m_bEditable;
         menuItem_Line_Copy.Enabled = m_bEditable;
         menuItem_Line_Delete.Enabled = m_bEditable;
      }
      private void contextMenuStrip_Canvas_Opening(object sender, System.ComponentModel.CancelEventArgs e) {
         // ここからContextMenuStripにかかる処理
         m_mouseRightClickPoint = Cursor.Position;
         // The stored point is where menu_Canvas_Paste later places pasted items.
         menuItem_Canvas_Paste.Enabled = m_bEditable && CustomizableLogicGlobal.Clipboard.CanPaste(CustomizableLogicForm);
      }
      private void menuItem_Canvas_Paste_Click(object sender, EventArgs e) {
         // Pastes with the top-left at the right-click position rather than the clipboard's own
         // placement.
         Paste(this.PointToClient(m_mouseRightClickPoint));
         ReleaseControlsSelection(null);
      }
      private void toolTip_Popup(object sender, PopupEventArgs e) {
         // Sets the text again each time a tip opens, so changes made after registration are
         // shown.
         SetToolTipText(e.AssociatedControl);
      }
      #endregion
   }
}
