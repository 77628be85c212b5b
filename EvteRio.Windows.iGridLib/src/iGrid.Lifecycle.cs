using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace EvteRio.Windows.iGridLib
{
	public partial class iGrid : Control, ISupportInitialize
	{
		#region Fields

		#region MyRegion
		// scroll bars
		float fDisplayVerticalResolution = 96;

		// cells
		bool fColorizeRowLevelIndent = true;
		int fLevelIndent = 19;
		bool fTreeLinesShowRootLines = true;
		// ;Begin - Multiline
		bool fHotTracking = true;
		// ;End - Multiline
		iGCellNavigator fEditCell = iGCellNavigator.Empty;
		iGColHdrNavigator fColHdrDrawnHot = iGColHdrNavigator.Empty;
		bool fHideDropDownOnDeactivate = true;

		// tabs
		bool fProcessTab = true;

		// enter
		bool fProcessEnter = true;

		// mouse
		internal iGMouseEventsData fMouseData = iGMouseEventsData.Empty;
		int fStartDragCellDelta = 4;
		internal bool fImmediateRowResizing = true;
		iGRowResizeMode fRowResizeMode = iGRowResizeMode.RowHdr;

		// current cell
		internal iGCellNavigator fCurCell = iGCellNavigator.Empty;
		// this is an intermediate value between fCurCellNotGroupedColIndex.IsEmpty and CurCell.Colindex when SetCurCellCore is called
		// while selecting current cell (dragging)
		internal int fCurCellNotGroupedColIndex = -1;
		// selections
		iGSelectionMode fSelectionMode = iGSelectionMode.One;
		internal iGCellNavigator fBeginSelectWithShiftCell = iGCellNavigator.Empty;

		// appearance
		bool fFocusRect = true;
		System.Drawing.Color fFocusRectColor1 = cDefaultFocusRectColor1;
		System.Drawing.Color fFocusRectColor2 = cDefaultFocusRectColor2;
		System.Drawing.Color fSelCellsBackColor = cDefaultSelCellsBackColor;
		System.Drawing.Color fSelCellsForeColor = cDefaultSelCellsForeColor;
		System.Drawing.Color fSelCellsBackColorNoFocus = cDefaultSelCellsBackColorNoFocus;
		System.Drawing.Color fSelCellsForeColorNoFocus = cDefaultSelCellsForeColorNoFocus;
		System.Drawing.Color fSelRowsBackColor = cDefaultSelRowsBackColor;
		System.Drawing.Color fSelRowsForeColor = cDefaultSelRowsForeColor;
		System.Drawing.Color fSelRowsBackColorNoFocus = cDefaultSelRowsBackColorNoFocus;
		System.Drawing.Color fSelRowsForeColorNoFocus = cDefaultSelRowsForeColorNoFocus;
		System.Drawing.Color fCurCellBackColor = cDefaultCurCellBackColor;
		System.Drawing.Color fCurCellForeColor = cDefaultCurCellForeColor;
		bool fHighlightSelCells = true;

		// row selection when row selection type is Rows
		int fLastSelectedInCellModeRowIndex = -1;

		// layout

		// pages
		internal iGPage[] fPages = new iGPage[5];

		// columns
		internal iGColData[] fColDatas = new iGColData[5]; // this is an array of iGColData objects.
		// this array is an array of non-negative integers where the column index is mapped to the column order
		internal int[] fColsMap = new int[5];
		// dynamic memory allocation
		internal int fPageCapacity = 100;	// number of rows that each page can have

		// rows
		bool fDefaultRowHeightAutoSet = true;
		internal iGKeysManager fColKeys = new iGKeysManager(false);
		internal iGKeysManager fRowKeys = new iGKeysManager(false);
		internal iGRowNavigator[] fRowsMap = new iGRowNavigator[100]; // maps the position of Row objects in their pages to row indices: expandible array
		internal Stack fDeletedRows = new Stack(); // stores indices of rows that were deleted and therefore are reused for new ones
		int fDefaultAutoGroupRowHeight = 17;
		bool fDefaultAutoGroupRowExpanded = true;
		iGTreeButtonState fDefaultAutoGroupRowTreeButton = iGTreeButtonState.Visible;

		// Cell Value persisting in rowdrawing
		internal bool fCreateRowCellStyleDynamically = true;

		// combo box popup list indent
		int cComboIndent = 1;

		// this behavior happen when user drags a mouse with button down over the control
		iGPressedMouseMoveMode fPressedMouseMoveMode = iGPressedMouseMoveMode.Selection;

		// Style
		internal iGSpecifiedColors fSpecifiedColors = iGSpecifiedColors.ScrollBackColor | iGSpecifiedColors.ScrollForeColor | iGSpecifiedColors.CellsBackColor | iGSpecifiedColors.CellsForeColor;
		iGBorderStyle fBorderStyle = iGBorderStyle.System;
		int fBorderWidth = 1;
		internal bool fRedraw = true;
		Color fBorderColor = cDefaultBorderColor;
		Color fForeColorDisabled = cDefaultForeColorDisabled;
		Color fBackColorEvenRows = cDefaultBackColorEvenRows;
		Color fBackColorOddRows = cDefaultBackColorOddRows;

		// autoresize columns
		bool fImmediateColResizing = true;
		bool fShowControlsInAllCells = true;
		/// <summary>
		/// Index to a column complying with ColsMap
		/// </summary>
		int fRowTextStartColNear = 1;

		bool fEnsureVisibleAutoHScroll = true;
		bool fEnsureVisibleAutoVScroll = true;

		// header
		internal int fHeaderRowCount = 1;
		iGPenStyle fHeaderVGridLinesStyle = iGHeader.cDefaultGridLinesStyle.Clone();
		iGPenStyle fHeaderHGridLinesStyle = iGHeader.cDefaultGridLinesStyle.Clone();

		// gridlines
		internal iGPenStyle fVGridLinesStyle = iGGridLines.cDefaultGridLineStyle.Clone();
		internal iGPenStyle fHGridLinesStyle = iGGridLines.cDefaultGridLineStyle.Clone();
		internal iGPenStyle fFrRowsSeparatingLineStyle = iGGridLines.cDefaultFrRowsSeparatingLineStyle.Clone();
		internal iGPenStyle fFrColsSeparatingLineStyle = iGGridLines.cDefaultFrColsSeparatingLineStyle.Clone();
		internal iGPenStyle fGroupRowsGridLinesStyle = iGGridLines.cDefaultGroupRows.Clone();
		internal iGPenStyle fVLastColGridLineStyle = iGGridLines.cDefaultGridLineStyle.Clone();
		internal iGPenStyle fHLastRowGridLineStyle = iGGridLines.cDefaultGridLineStyle.Clone();
		internal iGPenStyle fVExtendedGridLineStyle = iGGridLines.cDefaultGridLineStyle.Clone();
		internal iGPenStyle fHExtendedGridLineStyle = iGGridLines.cDefaultGridLineStyle.Clone();
		internal iGGridLinesMode fGridLinesMode = iGGridLinesMode.Both;

		// scroll bars
		bool fVScrollBarVisible = true;
		int fLastVisibleRowIndex = -1;
		bool fHScrollBarVisible = true;
		int fLastVisibleColIndex = -1;
		int fFrozenColCount = 1;
		internal double fScrollBarOpacity = 1;

		// appearance

		// header
		internal System.Drawing.Color fHeaderForeColor = System.Drawing.Color.Empty;
		bool fHeaderVisible = true;
		bool fHeaderDrawSystem = true;
		internal iGHdrHotTrackFlags fHotTrackFlags = iGHdrHotTrackFlags.Text;
		internal System.Drawing.Color fHotTrackForeColor = iGHeader.cDefaultHotTrackForeColor;
		internal int fHotTrackIconDegree = -5;
		internal iGPenStyle fHeaderSeparatingLine = iGHeader.cDefaultSeparatingLine;
		internal bool fHeaderHotTracking = true;
		internal iGHdrHotTrackFlags fHotTrackFlagsXPStyles = iGHdrHotTrackFlags.Background;
		internal bool fHeaderAllowPress = true;

		// group box
		internal System.Drawing.Color fGroupBoxHintForeColor = iGGroupBox.cDefaultHintForeColor;
		internal System.Drawing.Color fGroupBoxHintBackColor = iGGroupBox.cDefaultHintBackColor;
		internal System.Drawing.Color fGroupBoxBackColor = iGGroupBox.cDefaultBackColor;
		internal System.Drawing.Color fGroupBoxColHdrBorderColor = iGGroupBox.cDefaultColHdrBorderColor;

		// autoheight
		internal iGHdrAutoHeightFlags fHeaderAutoHeightFlags = iGHdrAutoHeightFlags.OnAddCol | iGHdrAutoHeightFlags.OnContentsChange | iGHdrAutoHeightFlags.OnThemeChange;

		// autowidth columns
		bool fPrefixGroupValues = true;
		iGAutoWidthColMode fAutoWidthColMode = iGAutoWidthColMode.HeaderAndCells;
		iGAutoHeightRowMode fAutoHeightRowMode = iGAutoHeightRowMode.RowHdrAndCells;
		int fTreeColIndex = -1;

		#endregion

		#endregion

		#region Constructor
		public iGrid()
			: base()
		{
			Initialize();
		}

		private void Initialize()
		{
			InitializeScrollBars();
			InitializeRowHeader();
			InitializeData();

			fUIStrings = new iGUIStrings(this);
			fLayout = new iGLayout(this);

			SetStyle(ControlStyles.ResizeRedraw, true);
			SetStyle(ControlStyles.DoubleBuffer, true);

			BackColor = cDefaultBackColor;
			ForeColor = cDefaultForeColor;

			fHeaderControlPaintStyle = new iGControlPaintStyle(true);
			fCellControlPaintStyle = new iGControlPaintStyle(true);

			Microsoft.Win32.SystemEvents.UserPreferenceChanged += new Microsoft.Win32.UserPreferenceChangedEventHandler(SystemEvents_UserPreferenceChanged);

			fGridToolTip = new ToolTip();

			// Password character
			SetPasswordCharEffective();
		}

		#endregion

		#region iGrid methods

		#region public
		/// <summary>
		/// Use it for batch updates that should not rendered till end
		/// </summary>
		public void BeginUpdate()
		{
			// Only the first of a set of nested BeginUpdate calls turns redrawing off; later calls
			// just raise the counter, so two BeginUpdate calls need two EndUpdate calls before
			// painting resumes.
			if (fRedrawCounter == 0)
			{
				// false if the control is being updated
				this.RedrawInternal = false;
			}
			fRedrawCounter += 1;
		}

		public void EndUpdate()
		{
			// An EndUpdate with no matching BeginUpdate is ignored, so the counter never goes
			// below zero and an extra call cannot switch redrawing back on early.
			if (fRedrawCounter == 0)
			{
				return;
			}
			fRedrawCounter -= 1;
			// Redrawing is switched back on only when the outermost EndUpdate brings the counter
			// back to zero.
			if (fRedrawCounter == 0)
			{
				// true if the control should be updated
				this.RedrawInternal = true;
			}
		}

		#region ISupportinitialize members
		void ISupportInitialize.BeginInit()
		{
			BeginUpdate();
		}
		void ISupportInitialize.EndInit()
		{
			EndUpdate();

			// The default row height is measured only after EndUpdate, once the designer has
			// applied its properties (such as the font), so the measured height matches the
			// settings that were loaded.
			if (fDefaultRowHeightAutoSet)
			{
				// One call sets the height for the default row, its normal cell height and the
				// default group row, so all three start from the same measured value.
				int height = GetPreferredRowHeight(true, false);
				DefaultRow.Height = height;
				DefaultRow.NormalCellHeight = height;
				DefaultAutoGroupRow.Height = height;
			}
		}
		#endregion
		#endregion

		void SystemEvents_UserPreferenceChanged(object sender, Microsoft.Win32.UserPreferenceChangedEventArgs e)
		{
			// Only window and colour preference changes affect the painted look, so other
			// categories are ignored.
			if (e.Category == Microsoft.Win32.UserPreferenceCategory.Window || e.Category == Microsoft.Win32.UserPreferenceCategory.Color)
			{
				fCellControlPaintStyle.OnSettingChange();
				fHeaderControlPaintStyle.OnSettingChange();

				fRowHeader.OnSettingChange();
				if (fCustomControlPaint != null)
					fCustomControlPaint.OnSettingChange();

				// The old widths are kept so that the change events fire only when the system
				// scroll bar size really changed.
				int oldScrollWidth = fVScrollBar.Width;
				fVScrollBar.SetDefaultWidth();
				if (oldScrollWidth != fVScrollBar.Width)
					OnVScrollBarWidthChanged(EventArgs.Empty);
				int oldScrollHeight = fHScrollBar.Height;
				fHScrollBar.SetDefaultHeight();
				if (oldScrollHeight != fHScrollBar.Height)
					OnHScrollBarHeightChanged(EventArgs.Empty);

				// Resizing the columns comes before AdjustScrollBars, because the column widths
				// decide whether a horizontal scroll bar is needed.
				if (fAutoResizeCols)
					DoAutoResizeCols(false, true);
				if (fRedraw)
					AdjustScrollBars();
			}
		}

		protected override void OnSizeChanged(EventArgs e)
		{
			// Columns are fitted to the new width first; the scroll bars are laid out afterwards
			// from those widths.
			if (fAutoResizeCols)
				DoAutoResizeCols(false, true);
			if (fRedraw)
				AdjustScrollBars();
			else
			{
				// While redrawing is off, the scroll bars are still moved to the new edges, so
				// they are already in place when updates resume.
				LayoutVScrollBar(GetBorderSize(), fHScrollBar.Visible);
				LayoutHScrollBar(GetBorderSize(), fVScrollBar.Visible);
			}
			base.OnSizeChanged(e);

			// An editor left open would stay at the old cell position after a resize, so any edit
			// is cancelled.
			CancelAnyEdit();
		}

		protected override void OnFontChanged(EventArgs e)
		{
			// The header only follows the control font when no header font of its own is set, so
			// its height is recalculated only in that case.
			if (fHeaderFont == null)
				AutoHeightHeaderOnEvent(iGHdrAutoHeightFlags.OnContentsChange, true);
			base.OnFontChanged(e);
		}

		protected override void WndProc(ref Message m)
		{
			switch (m.Msg)
			{
				// Losing activation or focus, or a cancel-mode message, ends any mouse tracking
				// and search-as-type, so no drag or search state outlives the input it came from.
				case Win32.WM_ACTIVATE:
				case Win32.WM_KILLFOCUS:
				case 0x001F: // WM_CANCELMODE
					EmptyMouse();
					CancelSearchAsType();
					break;
				case Win32.WM_MOUSEACTIVATE: // eat the first mouse click on a non-focused control
					// Answering MA_NOACTIVATE and returning skips the base handler, so a click
					// does not take focus away from the active control.
					if (fDoNotFocusOnMouseDown)
					{
						m.Result = new IntPtr(Win32.MA_NOACTIVATE);
						return;
					}
					break;
				case Win32.WM_CAPTURECHANGED:
					if (IsAutoScroll())
						AutoScrollOnCaptureChanged(ref m);
					break;
				case Win32.WM_NCHITTEST:
					// LParam holds packed screen coordinates; unchecked keeps a negative
					// coordinate on a multi-monitor desktop from throwing an overflow exception in
					// a checked build.
					Point ptHitTest = new Point(unchecked((int)m.LParam.ToInt64()));
					ptHitTest = PointToClient(ptHitTest);
					// The scroll bars are drawn by the grid itself, so reporting the standard
					// hit-test codes lets the system treat these areas as real scroll bars.
					if (IsPointOverHScrollBar(ptHitTest.X, ptHitTest.Y))
					{
						m.Result = new IntPtr(Win32.HTHSCROLL);
						return;
					}
					else
						if (IsPointOverVScrollBar(ptHitTest.X, ptHitTest.Y))
						{
							m.Result = new IntPtr(Win32.HTVSCROLL);
							return;
						}
						else
							if (IsPointOverSizeBox(ptHitTest.X, ptHitTest.Y, false))
							{
								if (IsDrawSizeBox())
								{
									// With right-to-left layout the size box sits at the
									// bottom-left corner, so the matching resize code is returned.
									if (RightToLeft == RightToLeft.Yes)
										m.Result = new IntPtr(Win32.HTBOTTOMLEFT);
									else
										m.Result = new IntPtr(Win32.HTBOTTOMRIGHT);
									return;
								}
								else
								{
									// When no size box is drawn, the corner is reported as a grow
									// box instead of a resize edge.
									m.Result = new IntPtr(4); // HTGROWBOX
									return;
								}
							}
					break;
				case Win32.WM_THEMECHANGED:
					OnThemeChanged();
					break;
			}

			base.WndProc(ref m);
		}

		protected override void OnRightToLeftChanged(EventArgs e)
		{
			AdjustScrollBars();
			base.OnRightToLeftChanged(e);
		}

		protected override void OnForeColorChanged(EventArgs e)
		{
			Color value = ForeColor;
			// The cell fore colour follows the control's ForeColor only while no cell fore colour
			// has been set explicitly.
			if ((fSpecifiedColors & iGSpecifiedColors.CellsForeColor) == 0)
				SetCellCtrlForeColorDirect(Color.Empty);
			base.OnForeColorChanged(e);
		}

		protected override void OnParentBackColorChanged(EventArgs e)
		{
			// The cell back colour follows the parent only while no cell back colour has been set
			// explicitly.
			if ((fSpecifiedColors & iGSpecifiedColors.CellsBackColor) == 0)
				SetCellCtrlBackColorDirect(Color.Empty);
			base.OnParentBackColorChanged(e);
		}

		// OnParentBackColorChanged does not work as expected when adding new controls
		protected override void OnParentChanged(EventArgs e)
		{
			// A new parent may have a different back colour, so the inherited colour is taken
			// again here.
			if ((fSpecifiedColors & iGSpecifiedColors.CellsBackColor) == 0)
				SetCellCtrlBackColorDirect(Color.Empty);
			base.OnParentChanged(e);
		}

		private void SetCellCtrlBackColorDirect(Color value)
		{
			// An empty colour means "inherit": the parent's back colour is used, or a default when
			// there is no parent, and the explicit-colour flag is cleared.
			if (value.IsEmpty)
			{
				if (Parent != null)
					value = Parent.BackColor;
				else
					value = iGControlPaintStyle.cDefaultBackColor;
				fSpecifiedColors &= ~iGSpecifiedColors.CellsBackColor;
			}
			else
				fSpecifiedColors |= iGSpecifiedColors.CellsBackColor;
			fCellControlPaintStyle.BackColor = value;
			// The header and scroll bars copy the cell back colour unless each was given its own
			// colour.
			if ((fSpecifiedColors & iGSpecifiedColors.HeaderBackColor) == 0)
				fHeaderControlPaintStyle.BackColor = value;
			if ((fSpecifiedColors & iGSpecifiedColors.ScrollBackColor) == 0)
			{
				fHScrollBar.BackColor = value;
				fVScrollBar.BackColor = value;
			}
			fRowHeader.OnParentColorChanged();
			if (fRedraw)
				Invalidate();
		}

		private void SetCellCtrlForeColorDirect(Color value)
		{
			// An empty colour puts the cell fore colour back to following ForeColor and clears the
			// explicit-colour flag.
			if (value == Color.Empty)
			{
				value = ForeColor;
				fSpecifiedColors &= ~iGSpecifiedColors.CellsForeColor;
			}
			else
				fSpecifiedColors |= iGSpecifiedColors.CellsForeColor;
			fCellControlPaintStyle.ForeColor = value;
			// The header fore colour copies the cell colour only while HeaderSolidSortIconColor is
			// not set.
			if ((fSpecifiedColors & iGSpecifiedColors.HeaderSolidSortIconColor) == 0)
				fHeaderControlPaintStyle.ForeColor = value;
			if ((fSpecifiedColors & iGSpecifiedColors.ScrollForeColor) == 0)
			{
				fHScrollBar.ForeColor = value;
				fVScrollBar.ForeColor = value;
			}
			if (fRedraw)
				Invalidate();
		}

		internal object GetServiceInternal(Type type)
		{
			return base.GetService(type);
		}

		protected override void Dispose(bool disposing)
		{
			// Only the first Dispose unhooks the handler and frees the owned objects; each field
			// is set to null after disposing so it is never disposed twice.
			if (!fDisposed)
			{
				if (disposing)
				{
					// SystemEvents is static and holds a reference to this handler, so leaving it
					// attached would keep the grid alive after disposal.
					Microsoft.Win32.SystemEvents.UserPreferenceChanged -= new Microsoft.Win32.UserPreferenceChangedEventHandler(SystemEvents_UserPreferenceChanged);

					// Dispose disposable objects assigned to the grid
					if (fManagerDropDown != null)
					{
						fManagerDropDown.Dispose();
						fManagerDropDown = null;
					}

					if (fTreeBranchPen != null)
					{
						fTreeBranchPen.Dispose();
						fTreeBranchPen = null;
					}

					if (fSearchAsTypeObject != null)
					{
						fSearchAsTypeObject.Dispose();
						fSearchAsTypeObject = null;
					}
				}
			}
			fDisposed = true;
			base.Dispose(disposing);
		}

		/// <summary>
		/// Sets the built in characted that diaplays instead of a real password in-cell text.
		/// </summary>
		private void SetPasswordCharEffective()
		{
			// A zero character means no custom password character, so the system character is
			// used.
			if (fPasswordChar != (Char)0)
			{
				// Set our own password character
				fPasswordCharEffective = fPasswordChar;
			}
			else
			{
				// Determine the system's password character by constructing a textbox and enabling system
				// password char property
				TextBox t = new TextBox();
				t.UseSystemPasswordChar = true;
				// ... and creating the window
				fPasswordCharEffective = (char)(int)iGNativeMethods.SendMessage(t.Handle, Win32.EM_GETPASSWORDCHAR, IntPtr.Zero, IntPtr.Zero);
				t.Dispose();
			}
		}

		private bool IsRowFirstVisible(int rowIndex)
		{
			CheckRowIndex(rowIndex);
			// Every row above rowIndex is scanned until a visible one is found, so the cost grows
			// with the row index.
			for (int i = rowIndex - 1; i >= 0; i--)
			{
				iGRowData row = GetRowDataInternal(i);
				if (IsRowVisible(row.Visible, row.ParentExpanded))
					return false;
			}
			return true;
		}

		#region Public

		public void About()
		{
			Form aboutForm = new iGAboutForm();
			aboutForm.ShowDialog(this);
		}
		#endregion

		/// <summary>
		/// A graphics to measure and draw with. Before the grid has a window one of the screen is
		/// used, so measuring makes no window: under Mono a window made before the grid is placed
		/// stays outside its parent's window when the grid is shown later.
		/// </summary>
		private new Graphics CreateGraphics()
		{
			return IsHandleCreated ? base.CreateGraphics() : Graphics.FromHwnd(IntPtr.Zero);
		}

		protected override void OnHandleCreated(EventArgs e)
		{
			HeaderOnHandleCreated();
			base.OnHandleCreated(e);
		}

		bool IsCellInClientScrollableArea(int rowIndex, int colOrder, bool checkVert, bool checkHorz)
		{
			if (!checkVert && !checkHorz)
				return true;
			Rectangle cellBounds = GetCellBounds(rowIndex, colOrder, false);
			Rectangle scrollableArea = GetCellsAreaBounds(); // part of client are that has scrollbars
			// Frozen rows and columns cover part of the cell area, so a scrolled cell counts as
			// visible only outside them; frozen cells are checked against the whole area.
			scrollableArea = ClipFrozenArea(scrollableArea, rowIndex >= fFrozenRowCount, colOrder >= fFrozenColCount);

			if (checkVert)
			{
				if (cellBounds.Top < scrollableArea.Top || cellBounds.Bottom > scrollableArea.Bottom)
					return false;
			}
			if (checkHorz)
			{
				if (cellBounds.Left < scrollableArea.Left || cellBounds.Right > scrollableArea.Right)
					return false;
			}
			return true;
		}

		Rectangle ClipFrozenArea(Rectangle rect, bool clipRows, bool clipCols)
		{
			int borderSize = GetBorderSize();
			int rowHdrWidth = fRowHeader.GetWidth();

			if (fFrozenColCount > 0)
			{
				if (clipCols)
				{
					if (RightToLeft == RightToLeft.Yes)
					{
						// In right-to-left mode the frozen columns are on the right, so the width
						// is trimmed from the right edge instead of moving X.
						int pixClip = (rect.X + rect.Width) - (Width - fFrozenColsWidth - rowHdrWidth - borderSize);
						if (pixClip > 0)
							rect.Width -= pixClip;
					}
					else
					{
						// With left-to-right layout the frozen columns, row header and border come
						// first; for example 100 + 20 + 1 - 60 gives 61 pixels, taken off the left
						// side.
						int pixClip = fFrozenColsWidth + rowHdrWidth + borderSize - rect.X;
						if (pixClip > 0)
						{
							rect.Width -= pixClip;
							rect.X += pixClip;
						}
					}
				}
			}
			if (fFrozenRowCount > 0)
			{
				if (clipRows)
				{
					int pixClip = GetHeaderWithGroupBoxAreaHeight() + fFrozenRowsHeight + borderSize - rect.Y;
					if (pixClip > 0)
					{
						rect.Height -= pixClip;
						rect.Y += pixClip;
					}
				}
			}
			return rect;
		}

		bool IsTreeColSpecified()
		{
			// Index 0 never counts as a tree column; a value of 1 or more is needed.
			return fTreeColIndex >= 1;
		}

		void ClearTreeColIndex()
		{
			fTreeColIndex = -1;
		}

		bool IsTreeCol(int colIndex)
		{
			return colIndex == fTreeColIndex;
		}

		/// <summary>
		/// Performs a specific task in code only that can be done using GUI.
		/// </summary>
		public void PerformAction(iGActions action)
		{
			switch (action)
			{
				case iGActions.GoNextRow:
					NextRowInternal(true, false);
					break;
				case iGActions.GoNextCol:
					// In right-to-left layout moving to the "next" column goes left on screen, so
					// the direction follows RightToLeft.
					NextColInternal(RightToLeft == RightToLeft.Yes, true);
					break;
				case iGActions.GoNextPage:
					NextPageInternal(true, false);
					break;
				case iGActions.GoPrevRow:
					PrevRowInternal(true, false);
					break;
				case iGActions.GoPrevCol:
					PrevColInternal(RightToLeft == RightToLeft.Yes, true);
					break;
				case iGActions.GoPrevPage:
					PrevPageInternal(true, false);
					break;
				case iGActions.GoFirstRow:
					FirstRowInternal(true, false);
					break;
				case iGActions.GoFirstCol:
					FirstColInternal(true);
					break;
				case iGActions.GoLastRow:
					LastRowInternal(true, false);
					break;
				case iGActions.GoLastCol:
					LastColInternal(true);
					break;
				case iGActions.GoFirstCell:
					FirstRowColInternal(true, false);
					break;
				case iGActions.GoLastCell:
					LastRowColInternal(true, false);
					break;
				case iGActions.SelectAllCells:
					SelectAllCells();
					break;
				case iGActions.DeselectAllCells:
					DeselectAllCells();
					break;
				case iGActions.SelectAllRows:
					SelectAllRows();
					break;
				case iGActions.DeselectAllRows:
					DeselectAllRows();
					break;
				case iGActions.ExpandAll:
					ExpandCollapseAll(true);
					break;
				case iGActions.CollapseAll:
					ExpandCollapseAll(false);
					break;
			}
		}

		void GridToolTipInitFromMouseData()
		{
			if (fMouseData.IsEmpty)
				return;
			if (fMouseData.Area == iGMouseArea.Cells)
				GridToolTipInit(fMouseData.RowIndex, GetColIndex(fMouseData.ColOrder), false, iGColHdrKind.Normal);
			else if (fMouseData.Area == iGMouseArea.Header)
				GridToolTipInit(fMouseData.RowIndex, GetColIndexOfColHdr(fMouseData.IsHeaderExtraCell, fMouseData.IsRowHdrHdr, fMouseData.RowIndex, fMouseData.ColOrder), true, GetColHdrKind(fMouseData.IsHeaderExtraCell, fMouseData.IsRowHdrHdr, fMouseData.ColOrder));
		}

		void GridToolTipInit(int rowIndex, int colIndex, bool isHeader, iGColHdrKind colHdrKind)
		{
			object cellDataValue, cellDataAuxValue;
			int cellDataImageIndex;
			iGStyleBase cellDataStyle;
			iGStyleBase rowCellStyle, colCellStyle;
			if (isHeader)
			{
				iGColHdrData colHdrData = GetColHdrDataInternal(rowIndex, colIndex);
				cellDataValue = colHdrData.Value;
				cellDataAuxValue = null;
				cellDataImageIndex = colHdrData.ImageIndex;
				cellDataStyle = colHdrData.Style;
				rowCellStyle = null;
				colCellStyle = GetColDataInternal(colIndex).ColHdrStyle;
			}
			else
			{
				iGCellData cellData = GetCellDataInternal(rowIndex, colIndex);
				cellDataValue = cellData.Value;
				cellDataAuxValue = cellData.AuxValue;
				cellDataImageIndex = cellData.ImageIndex;
				cellDataStyle = cellData.Style;
				rowCellStyle = GetRowDataInternal(rowIndex).CellStyle;
				colCellStyle = GetColDataInternal(colIndex).CellStyle;
			}

			bool imageDisplayed;
			string displayText;
			bool checkBoxDisplayed;
			int checkBoxStateIndex;
			ImageList imageList;
			GetCellContentsInternal(
				rowIndex, colIndex, isHeader,
				cellDataValue, cellDataAuxValue, cellDataImageIndex, cellDataStyle, rowCellStyle, colCellStyle,
				out imageDisplayed, out displayText, out checkBoxDisplayed, out checkBoxStateIndex, out imageList);

			fToolTipTextForCell = null;
			// Only a normal header cell or a body cell gets the automatic tooltip showing clipped
			// text.
			if (!isHeader || colHdrKind == 0)
			{
				if (IsCellPartClippedInternal(iGClippedCellParts.Text | iGClippedCellParts.CheckBox, true, rowIndex, colIndex, isHeader, imageDisplayed, displayText, checkBoxDisplayed, checkBoxStateIndex, imageList, cellDataStyle, rowCellStyle, colCellStyle))
					fToolTipTextForCell = displayText;
			}

			// ;Begin - Multiline
			// Truncate 'fToolTipTextForCell' if it is too long
			// Workaround for a rendering issue when the ToolTip is assigned a long text.
			// By limiting its length to 'cTipTextCharLimitOSWorkaround', we prevent the OS from
			// destroying the window because it want's to fit the tip into a single line horizontally.
			//  This would naturally result in a HUGE tip that would be impossible to
			//  even take a screen capture of
			if (fToolTipTextForCell != null && fToolTipTextForCell.Length > cTipTextCharLimitOSWorkaround)
			{
				fToolTipTextForCell = fToolTipTextForCell.Substring(0, cTipTextCharLimitOSWorkaround) + '…';
			}
			// ;End - Multiline

			if (isHeader)
				DoRequestColHdrToolTipText(rowIndex, colIndex, colHdrKind, ref fToolTipTextForCell);
			else
				DoRequestCellToolTipText(rowIndex, colIndex, ref fToolTipTextForCell);

			// An empty result from the handlers removes the tooltip instead of showing a blank
			// one.
			if (string.IsNullOrEmpty(fToolTipTextForCell))
				GridToolTipClear();
			else
				GridToolTipSetTo(fToolTipTextForCell);
		}

		void GridToolTipAdjustForElemControl(int rowIndex, int colIndex, bool isHeader, iGElemControl elemControl)
		{
			var tipText = fToolTipTextForCell;
			if (isHeader)
				DoRequestColHdrElemControlToolTipText(rowIndex, colIndex, elemControl, ref tipText);
			else
				DoRequestCellElemControlToolTipText(rowIndex, colIndex, elemControl, ref tipText);

			// The flag records whether an element control replaced the cell tip; the cell tip is
			// set again only when it did.
			fToolTipTextForCellControlDiffers = fToolTipTextForCell != tipText;
			if (fToolTipTextForCellControlDiffers)
			{
				GridToolTipSetTo(tipText);
			}
		}

		void GridToolTipClear()
		{
			fGridToolTip.SetToolTip(this, null);
		}

		void GridToolTipSetTo(string tipText)
		{
			fGridToolTip.SetToolTip(this, tipText);
		}

		/// <summary>
		/// Calculates the cell height if it were wider than usual to display its contents when they might contain text, image or be a check box.
		/// The maximum line width is used in calculations to determine this extra height
		/// </summary>
		int GetPreferredCellHeight(Graphics grfx, iGCellStyle colCellStyle, string cellDataValue, int cellDataImageIndex)
		{
			// Row -1 and column Int32.MinValue measure a cell that belongs to no real row or
			// column, so only the default row style and the given column style apply.
			Font font = GetCellFont(-1, Int32.MinValue, false, null, fDefaultRow.CellStyle, colCellStyle, iGControlState.Normal, false, false, false, false);
			// Int32.MaxValue as width keeps text from wrapping, so the height comes from a single
			// line.
			return GetCellOrColHdrContentsHeight(grfx, -1, Int32.MinValue, font, Int32.MaxValue, false, cellDataValue, null, cellDataImageIndex, null, fDefaultRow.CellStyle, colCellStyle);
		}

		/// <summary>
		/// When the grid items contain images and/or text with font different than specified for the grid then
		/// this method can be called to calculate the height of the row
		/// </summary>
		public int GetPreferredRowHeight(bool hasText, bool hasImage)
		{
			int rowHeight;

			// The sample text only gives a line height to measure; its wording does not matter.
			string textValue = hasText ? "Test" : null; // don't localize
			int imageIndex = hasImage ? 0 : -1;

			using (Graphics grfx = CreateGraphics())
			{
				rowHeight = 0;

				// Order 0 is skipped in the loop, so a count of 1 means no real columns and the
				// default column style is measured.
				if (fColCount == 1)
				{
					// the default col for newly added columns
					iGCellStyle colCellStyle = fDefaultCol.CellStyle;
					rowHeight = GetPreferredCellHeight(grfx, colCellStyle, textValue, imageIndex);
				}
				else
				{
					for (int colOrder = 1; colOrder < fColCount; colOrder++)
					{
						int colIndex = fColsMap[colOrder];
						iGCellStyle colCellStyle = fColDatas[colIndex].CellStyle;
						int cellHeight = GetPreferredCellHeight(grfx, colCellStyle, textValue, imageIndex);
						if (cellHeight > rowHeight)
							rowHeight = cellHeight;
					}
				}
				// The horizontal grid line width is added because the line is drawn inside the
				// row's height.
				return rowHeight + fHGridLinesStyle.Width;
			}
		}

		/// <summary>
		/// Expands the columns to be wide enough to fit the maximal width of their visible contents.
		/// If the grid is wider than all the columns then columns are widened to make them all fit.
		/// </summary>
		public void DoAutoResizeCols()
		{
			DoAutoResizeCols(0, 0, true, true);
		}

		void DoAutoResizeCols(bool adjustScrollBars, bool autoHeightHeaderIfNeed)
		{
			DoAutoResizeCols(0, 0, adjustScrollBars, autoHeightHeaderIfNeed);
		}

		void NullOldColWidths()
		{
			fOldColsWidths = null;
		}

		internal void DoAutoResizeCols(int exceptColOrder, int exceptColCount, bool adjustScrollBars, bool autoHeightHeaderIfNeed)
		{
			// The starting widths are saved only once and reused until NullOldColWidths clears
			// them, so repeated resizes start from the same base instead of adding up rounding.
			if (fOldColsWidths == null)
			{
				GetDataForSetColsWidths(0, fColCount, out fVisibleAllowSizeCount, out fOldColsWidths);
				fOldColsWidth = fVisibleColsWidthPlusGroupObjectLevelArea;
			}

			int borderSize = GetBorderSize();
			int rowHeaderWidth = fRowHeader.GetWidth();
			int visibleColsAreaWidth = Width - 2 * borderSize - rowHeaderWidth;
			int visibleRowsAreaHeight = Height - 2 * borderSize - GetHeaderWithGroupBoxAreaHeight();

			// Width taken by a needed vertical scroll bar is removed before the columns are
			// fitted.
			bool needScrollBars = GetScrollBarVisible(fVisibleRowsHeight, visibleRowsAreaHeight, fVScrollBarVisibility);
			if (needScrollBars)
				visibleColsAreaWidth -= fVScrollBar.Width;

			int visibleColsCanBeResizedCount = fVisibleAllowSizeCount;

			bool[] allowSizingVals = new bool[exceptColCount];
			// The difference between the available width and the saved total is the amount to
			// share out among the sizable columns.
			int deltaWidthMod = visibleColsAreaWidth - fOldColsWidth;
			// Columns in the excepted range keep their current width: their change is subtracted
			// from the delta, and AllowSizing is switched off for a while so SetColsWidths leaves
			// them alone.
			for (int colOrder = exceptColOrder + exceptColCount - 1; colOrder >= exceptColOrder; colOrder--)
			{
				int colIndex = fColsMap[colOrder];
				iGColData colData = fColDatas[colIndex];
				if (IsColVisible(colData.Visible, colData.ShowWhenGrouped, colIndex))
				{
					if (colData.AllowSizing)
						visibleColsCanBeResizedCount--;
					deltaWidthMod -= colData.Width - fOldColsWidths[colOrder];
				}
				allowSizingVals[colOrder - exceptColOrder] = colData.AllowSizing;
				fColDatas[colIndex].AllowSizing = false;
			}

			// A non-zero result means some width changed, so the header height and scroll bars
			// need updating.
			if (SetColsWidths(0, fOldColsWidths, visibleColsCanBeResizedCount, deltaWidthMod) != 0)
			{
				if (autoHeightHeaderIfNeed)
					AutoHeightHeaderOnEvent(iGHdrAutoHeightFlags.OnResizeCol, false);
				if (fRedraw)
				{
					if (adjustScrollBars)
					{
						AdjustScrollBars();
						Invalidate();
					}
				}
			}
			// This loop is for the case when adding columns. Resizing of columns between exceptColOrder and exceptColCount
			// does not make sense, because the width of those columns has been already set properly by resizing of other columns.
			for (int colOrder = exceptColOrder + exceptColCount - 1; colOrder >= exceptColOrder; colOrder--)
			{
				fColDatas[fColsMap[colOrder]].AllowSizing = allowSizingVals[colOrder - exceptColOrder];
			}
		}
		#endregion
	}
}
