using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace EvteRio.Windows.iGridLib
{
	public partial class iGrid : Control, ISupportInitialize
	{
		#region Hit tests

		internal bool IsPointOverHeader(int x, int y)
		{
			if (!fHeaderVisible)
				return false;
			int borderSize = GetBorderSize();
			int top = GetHeaderWithGroupBoxAreaTopEdge();
			return x >= borderSize && x < Width - borderSize && y >= top && y < top + GetHeaderWithGroupBoxAreaHeight();
		}

		internal bool IsPointOverRowHeader(int x, int y)
		{
			return fRowHeader.GetWidth() > 0 && GetRowHdrAreaBounds().Contains(x, y);
		}

		/// <summary>
		/// Returns the index of the column whose header cell is at colOrder. The row header's
		/// header and the empty header part after the last column belong to the extra column 0.
		/// </summary>
		internal int GetColIndexOfColHdr(bool isHeaderExtraCell, bool isRowHdrHdr, int rowIndex, int colOrder)
		{
			if (isHeaderExtraCell || isRowHdrHdr)
				return 0;
			return GetColIndexOfMergedCells(rowIndex, colOrder);
		}

		internal iGColHdrKind GetColHdrKind(bool isHeaderExtraCell, bool isRowHdrHdr, int colOrder)
		{
			if (isRowHdrHdr)
				return iGColHdrKind.RowHdrHdr;
			if (isHeaderExtraCell)
				return iGColHdrKind.HeaderExtraCell;
			return iGColHdrKind.Normal;
		}

		/// <summary>
		/// Returns the order of the first visible column, or -1 when no column is visible.
		/// </summary>
		internal int GetFirstVisibleColOrder()
		{
			for (int colOrder = 0; colOrder < fColCount; colOrder++)
			{
				if (IsColVisible(fColsMap[colOrder]))
					return colOrder;
			}
			return -1;
		}

		internal bool IsFirstVisibleCol(int colOrder)
		{
			return colOrder == GetFirstVisibleColOrder();
		}

		#endregion

		#region Column headers

		// half the width of the strip around a column or row edge where resizing starts
		const int cResizeAreaHalfWidth = 3;

		private void ProcessHeaderMouseMove(int x, int y, MouseButtons button)
		{
			if (!fMouseData.IsEmpty && fMouseData.Area != iGMouseArea.Header)
			{
				if (fMouseData.Area == iGMouseArea.Cells)
					DoCellMouseLeaveWrapper();
				else if (fMouseData.Area == iGMouseArea.RowHdr)
					DoRowHdrMouseLeave();
				else if (fMouseData.Area == iGMouseArea.ResizeRow)
					DoRowResizeAreaMouseLeave();
				if (fMouseData.IsEmpty)
					return;
				fMouseData = iGMouseEventsData.Empty;
			}

			iGMouseEventsData data;
			bool isResizeArea;
			if (!GetColHdrMouseData(x, y, button, out data, out isResizeArea))
			{
				if (!fMouseData.IsEmpty)
				{
					DoColHdrMouseLeaveWrapper();
					if (fMouseData.IsEmpty)
						return;
				}
				fMouseData = iGMouseEventsData.Empty;
				return;
			}

			if (fMouseData.IsEmpty || fMouseData.RowIndex != data.RowIndex || fMouseData.ColOrder != data.ColOrder ||
				fMouseData.IsGroupBox != data.IsGroupBox || fMouseData.IsRowHdrHdr != data.IsRowHdrHdr ||
				fMouseData.IsHeaderExtraCell != data.IsHeaderExtraCell)
			{
				if (!fMouseData.IsEmpty)
				{
					DoColHdrMouseLeaveWrapper();
					if (fMouseData.IsEmpty)
						return;
				}

				// The new data is set before the enter event, so its handlers see the new header.
				fMouseData = data;
				// While a header drop-down is open, its header stays the one drawn hot.
				if (!fColHdrDropDownActive)
					SetColHdrDrawnHotFromMouseData();
				DoColHdrMouseEnter();
				if (fMouseData.IsEmpty)
					return;

				GridToolTipInitFromMouseData();
				if (data.ElemControl != iGElemControl.None)
				{
					GridToolTipAdjustForElemControl(data.RowIndex, GetColIndexOfMergedCells(data.RowIndex, data.ColOrder), true, data.ElemControl);
					Invalidate(data.Bounds);
				}
			}
			else
			{
				if (data.ElemControl != fMouseData.ElemControl)
				{
					if (data.ElemControl != iGElemControl.None)
						GridToolTipAdjustForElemControl(data.RowIndex, GetColIndexOfMergedCells(data.RowIndex, data.ColOrder), true, data.ElemControl);
					else if (fToolTipTextForCellControlDiffers)
						GridToolTipSetTo(fToolTipTextForCell);
					Invalidate(data.Bounds);
				}
				fMouseData = data;
			}

			// The resize cursor marks the hover over a column edge; a press there starts resizing.
			SetCursor(isResizeArea ? fCursorColResize : null);
			DoColHdrMouseMove(button);
		}

		/// <summary>
		/// The column header under the mouse is drawn hot; the group box, the row header's header
		/// and the empty header part are not.
		/// </summary>
		private void SetColHdrDrawnHotFromMouseData()
		{
			if (!fMouseData.IsEmpty && fMouseData.Area == iGMouseArea.Header && !fMouseData.IsGroupBox &&
				!fMouseData.IsRowHdrHdr && !fMouseData.IsHeaderExtraCell && !IsAutoScroll())
				fColHdrDrawnHot = new iGColHdrNavigator(fMouseData.RowIndex, GetColIndexOfMergedCells(fMouseData.RowIndex, fMouseData.ColOrder), fMouseData.Bounds);
			else
				fColHdrDrawnHot = iGColHdrNavigator.Empty;
		}

		/// <summary>
		/// Builds the mouse data for a point over the header: a column header in the group box,
		/// the row header's header, the column whose edge is near the point, a column header, or
		/// the empty header part after the last column.
		/// </summary>
		private bool GetColHdrMouseData(int x, int y, MouseButtons button, out iGMouseEventsData data, out bool isResizeArea)
		{
			isResizeArea = false;
			bool rightToLeft = RightToLeft == RightToLeft.Yes;
			Point mousePos = new Point(x, y);
			iGControlState state = IsAnyDropDownActive() ? iGControlState.Normal : iGControlState.Hot;

			if (y < GetColumnHeaderAreaTopEdge())
			{
				int colIndex, boxX, boxY, boxWidth, boxHeight;
				bool found;
				using (Graphics g = CreateGraphics())
					found = GetGroupBoxColHdrFromPointInternal(g, x, y, rightToLeft, out colIndex, out boxX, out boxY, out boxWidth, out boxHeight);
				if (!found)
				{
					data = iGMouseEventsData.Empty;
					return false;
				}
				data = new iGMouseEventsData(0, 1, GetColOrder(colIndex), 1, iGMouseArea.Header, state,
					new Rectangle(boxX, boxY, boxWidth, boxHeight), mousePos, null, true, iGElemControl.None, button);
				return true;
			}

			int top = GetColumnHeaderAreaTopEdge();
			int rowHdrWidth = fRowHeader.GetWidth();
			int rowHdrLeft = GetRowHdrAreaLeft();
			if (rowHdrWidth > 0 && x >= rowHdrLeft && x < rowHdrLeft + rowHdrWidth)
			{
				data = new iGMouseEventsData(0, fHeaderRowCount, 0, 1, iGMouseArea.Header, state,
					new Rectangle(rowHdrLeft, top, rowHdrWidth, HeaderWithoutGroupBoxHeight), mousePos, null, false, iGElemControl.None, button);
				data.IsRowHdrHdr = true;
				return true;
			}

			int rowIndex, rowCount, colOrder, colCount, visibleColCount;
			Rectangle bounds;
			if (GetColHdrResizeTarget(x, y, rightToLeft, out rowIndex, out rowCount, out colOrder, out colCount, out bounds))
			{
				isResizeArea = true;
				data = new iGMouseEventsData(rowIndex, rowCount, colOrder, colCount, iGMouseArea.Header, state,
					bounds, mousePos, null, false, iGElemControl.None, button);
				return true;
			}

			if (GetColHdrFromPointInternal(x, y, out rowIndex, out rowCount, out colOrder, out colCount, out visibleColCount, out bounds))
			{
				int boundsX = bounds.X;
				int boundsY = bounds.Y;
				int boundsWidth = bounds.Width;
				int boundsHeight = bounds.Height;
				ExcludeGridLinesFromColHdrBounds(rowIndex, colOrder, ref boundsX, ref boundsY, ref boundsWidth, ref boundsHeight, rightToLeft);
				iGElemControl elemControl = GetElemControlUnderMouse(rowIndex, GetColIndexOfMergedCells(rowIndex, colOrder),
					x, y, boundsX, boundsY, boundsWidth, boundsHeight, rightToLeft, true);
				data = new iGMouseEventsData(rowIndex, rowCount, colOrder, colCount, iGMouseArea.Header, state,
					bounds, mousePos, null, false, elemControl, button);
				return true;
			}

			// the empty part of the header after the last visible column
			Rectangle area = GetColumnHeaderBoundsNoRowHeaderHdr(rightToLeft);
			int scrolled = fAreCellsSrollableHorz ? fHScrollBar.Value : 0;
			int colsExtent = Math.Max(0, Math.Min(area.Width, fVisibleColsWidthPlusGroupObjectLevelArea - scrolled));
			Rectangle extraBounds = rightToLeft ?
				new Rectangle(area.X, area.Y, area.Width - colsExtent, area.Height) :
				new Rectangle(area.X + colsExtent, area.Y, area.Width - colsExtent, area.Height);
			data = new iGMouseEventsData(0, 1, 0, 1, iGMouseArea.Header, state, extraBounds, mousePos, null, false, iGElemControl.None, button);
			data.IsHeaderExtraCell = true;
			return true;
		}

		/// <summary>
		/// Finds the header cell whose far edge (the right one, the left one in right-to-left
		/// layout) lies within cResizeAreaHalfWidth of x and whose columns can be resized.
		/// </summary>
		private bool GetColHdrResizeTarget(int x, int y, bool rightToLeft, out int rowIndex, out int rowCount, out int colOrder, out int colCount, out Rectangle bounds)
		{
			int visibleColCount;
			bool found = GetColHdrFromPointInternal(x, y, out rowIndex, out rowCount, out colOrder, out colCount, out visibleColCount, out bounds);
			bool nearEdge = found && (rightToLeft ? x < bounds.Left + cResizeAreaHalfWidth : x >= bounds.Right - cResizeAreaHalfWidth);
			if (!nearEdge)
			{
				// the edge of the neighbouring cell before the point
				int testX = rightToLeft ? x + cResizeAreaHalfWidth : x - cResizeAreaHalfWidth;
				int testRowIndex, testRowCount, testColOrder, testColCount;
				Rectangle testBounds;
				if (!GetColHdrFromPointInternal(testX, y, out testRowIndex, out testRowCount, out testColOrder, out testColCount, out visibleColCount, out testBounds) ||
					(found && testColOrder == colOrder && testRowIndex == rowIndex))
					return false;
				rowIndex = testRowIndex;
				rowCount = testRowCount;
				colOrder = testColOrder;
				colCount = testColCount;
				bounds = testBounds;
			}
			return CanResizeAtLeastOneCol(colOrder, colCount);
		}

		private void ProcessHeaderMouseDown(int x, int y, MouseButtons button)
		{
			bool isResizeArea = fCursor == fCursorColResize;
			bool isColHdr = !fMouseData.IsRowHdrHdr && !fMouseData.IsHeaderExtraCell;
			fMouseData.MousePos = new Point(x, y);
			fMouseData.MouseDownMousePos = fMouseData.MousePos;
			fMouseData.State = iGControlState.Pressed;
			fMouseData.Button = button;
			fMouseData.Tag = null;
			// A column header (in the header or in the group box) can be dragged; an edge press resizes.
			fMouseData.MouseDownOnAColHdr = isColHdr && !isResizeArea;
			fCurColHeaderAllowPress = isColHdr && !isResizeArea && !fMouseData.IsGroupBox;
			InvalidateMouseDataCellOnPressChangedIfRequired();

			if (!DoColHdrMouseDown(button))
				return;
			if (fMouseData.IsEmpty)
				return;

			// A press on the combo button of a column header opens its drop-down control.
			if (button == MouseButtons.Left && fCurColHeaderAllowPress && fMouseData.ElemControl == iGElemControl.ComboButton)
				RequestEditColHdrInternal(fMouseData.RowIndex, GetColIndexOfMergedCells(fMouseData.RowIndex, fMouseData.ColOrder));
		}

		private void ProcessHeaderMouseMovePressed(int x, int y, MouseButtons button)
		{
			if (fMouseData.Button == MouseButtons.Left)
			{
				if (fCursor == fCursorColResize)
				{
					ProcessHeaderMouseMoveColResize(x, y);
					return;
				}
				if (fMouseData.MouseDownOnAColHdr && !fColHdrDropDownActive)
				{
					ProcessHeaderMouseMoveColMove(x, y);
					if (fMouseData.IsEmpty || IsColMoving())
						return;
				}
			}
			DoColHdrMouseMove(button);
		}

		private void ProcessHeaderMouseUp(int x, int y, MouseButtons button)
		{
			if (button == MouseButtons.Left && (fIsColResizing || IsColMoving()))
			{
				StopHeaderAction(true);
				ProcessMouseMove();
				return;
			}

			Keys modifierKeys = ModifierKeys;
			DoColHdrMouseUp(modifierKeys, button);
			if (fMouseData.IsEmpty)
				return;

			// A click is a left press and release on the same header that is not an edge press,
			// a combo button press or a press on the row header's header or the empty part.
			bool click = fMouseData.State == iGControlState.Pressed && button == MouseButtons.Left &&
				fMouseData.Button == MouseButtons.Left && fMouseData.Bounds.Contains(x, y) &&
				fCursor != fCursorColResize && fMouseData.MouseDownOnAColHdr &&
				fMouseData.ElemControl != iGElemControl.ComboButton;

			fMouseData.State = iGControlState.Normal;
			fMouseData.Button = MouseButtons.None;
			InvalidateMouseDataCellOnPressChangedIfRequired();

			if (click)
			{
				if (DoColHdrClick(modifierKeys))
				{
					if (fMouseData.IsEmpty)
						return;
					// The default action sorts by the column, or changes the order of a grouped column.
					if (fMouseData.IsGroupBox)
						DoDefaultGroupInternal(GetColIndexOfMergedCells(fMouseData.RowIndex, fMouseData.ColOrder));
					else
						DoDefaultSortInternal(fMouseData.ColOrder, fMouseData.ColCount, modifierKeys, iGSortOrder.None, true);
				}
				if (fMouseData.IsEmpty)
					return;
			}

			ProcessMouseMove();
		}

		private void ProcessHeaderDoubleClick()
		{
			if (fCursor == fCursorColResize && !fMouseData.IsGroupBox && !fMouseData.IsRowHdrHdr && !fMouseData.IsHeaderExtraCell)
			{
				// The second press of the double-click may have started a resize; it is ended.
				StopHeaderAction(false);
				int rowIndex = fMouseData.RowIndex;
				int colOrder = fMouseData.ColOrder;
				int colCount = fMouseData.ColCount;
				// The default action fits the columns before the edge to their contents.
				if (DoColDividerDoubleClick(rowIndex, colOrder))
				{
					BeginUpdate();
					try
					{
						for (int order = colOrder; order < colOrder + colCount; order++)
						{
							int colIndex = fColsMap[order];
							if (IsColVisible(colIndex) && fColDatas[colIndex].AllowSizing)
								AutoWidthCol(colIndex, 0, fRowCount, true);
						}
					}
					finally
					{
						EndUpdate();
					}
				}
				return;
			}
			DoColHdrDoubleClick();
		}

		/// <summary>
		/// Ends a column resize or drag, applying it or not, or releases a pressed header. Returns
		/// whether there was something to stop.
		/// </summary>
		private bool StopHeaderAction(bool apply)
		{
			if (fMouseData.IsEmpty || fMouseData.Area != iGMouseArea.Header)
				return false;
			if (fIsColResizing)
			{
				DoStopHeaderActionColResize(apply);
				fMouseData.Tag = null;
				return true;
			}
			if (IsColMoving())
			{
				DoStopHeaderActionColMove(apply);
				fMouseData.Tag = null;
				return true;
			}
			if (fMouseData.State == iGControlState.Pressed)
			{
				fMouseData.State = iGControlState.Normal;
				fMouseData.Button = MouseButtons.None;
				fMouseData.Tag = null;
				InvalidateMouseDataCellOnPressChangedIfRequired();
				return true;
			}
			return false;
		}

		#endregion

		#region Row headers

		private void ProcessRowHdrMouseMove(int x, int y, MouseButtons button)
		{
			if (!fMouseData.IsEmpty && fMouseData.Area != iGMouseArea.RowHdr)
			{
				if (fMouseData.Area == iGMouseArea.Header)
					DoColHdrMouseLeaveWrapper();
				else if (fMouseData.Area == iGMouseArea.Cells)
					DoCellMouseLeaveWrapper();
				else if (fMouseData.Area == iGMouseArea.ResizeRow)
					DoRowResizeAreaMouseLeave();
				if (fMouseData.IsEmpty)
					return;
				fMouseData = iGMouseEventsData.Empty;
			}

			int rowIndex, rowY, rowHeight;
			if (!GetRowFromY(y, out rowIndex, out rowY, out rowHeight))
			{
				if (!fMouseData.IsEmpty)
				{
					DoRowHdrMouseLeave();
					if (fMouseData.IsEmpty)
						return;
				}
				fMouseData = iGMouseEventsData.Empty;
				return;
			}

			iGMouseEventsData data = new iGMouseEventsData(rowIndex, 1, 0, 1, iGMouseArea.RowHdr,
				IsAnyDropDownActive() ? iGControlState.Normal : iGControlState.Hot,
				new Rectangle(GetRowHdrAreaLeft(), rowY, fRowHeader.GetWidth(), rowHeight), new Point(x, y), null, false,
				iGElemControl.None, button);
			if (fMouseData.IsEmpty || fMouseData.RowIndex != rowIndex)
			{
				if (!fMouseData.IsEmpty)
				{
					DoRowHdrMouseLeave();
					if (fMouseData.IsEmpty)
						return;
				}
				fMouseData = data;
				DoRowHdrMouseEnter();
				if (fMouseData.IsEmpty)
					return;
			}
			else
				fMouseData = data;
			DoRowHdrMouseMove(button);
		}

		private void ProcessRowHdrMouseDown(int x, int y, MouseButtons button)
		{
			fMouseData.MousePos = new Point(x, y);
			fMouseData.MouseDownMousePos = fMouseData.MousePos;
			fMouseData.State = iGControlState.Pressed;
			fMouseData.Button = button;
			Keys modifierKeys = ModifierKeys;
			if (!DoRowHdrMouseDown(button, modifierKeys))
				return;
			if (fMouseData.IsEmpty)
				return;
			if (button == MouseButtons.Left)
				ChangeSelectionAndCurCellOnRowHdrMouseDown(modifierKeys);
		}

		private void ProcessRowHdrMouseMovePressed(int x, int y, MouseButtons button)
		{
			// In row mode a drag over the row headers selects the rows it passes.
			if (fRowMode && fMouseData.Button == MouseButtons.Left && fPressedMouseMoveMode == iGPressedMouseMoveMode.Selection &&
				(fSelectionMode == iGSelectionMode.MultiExtended || fSelectionMode == iGSelectionMode.MultiSimple) &&
				CanSelectRow(fMouseData.RowIndex, false))
			{
				int rowIndex, colOrder;
				Rectangle bounds;
				if (!GetCellAtPointForMousePressedSelection(x, y, fMouseData.RowIndex, 0, out rowIndex, out colOrder, out bounds) ||
					rowIndex != fMouseData.RowIndex)
				{
					if (StartMousePressedSelection(x, y, fMouseData.RowIndex, 0, fMouseData.Bounds, rowIndex, colOrder, bounds, button))
						return;
				}
			}
			if (fMouseData.IsEmpty)
				return;
			fMouseData.MousePos = new Point(x, y);
			DoRowHdrMouseMove(button);
		}

		private void ProcessRowHdrMouseUp(int x, int y, MouseButtons button)
		{
			if (button == MouseButtons.Left)
			{
				if (StopAnyMouseAction(true))
					return;
			}

			Keys modifierKeys = ModifierKeys;
			DoRowHdrMouseUp(button, modifierKeys);
			if (fMouseData.IsEmpty)
				return;
			ChangeSelectionOnRowHdrMouseUp();
			if (fMouseData.IsEmpty)
				return;

			if (fMouseData.State == iGControlState.Pressed && button == MouseButtons.Left &&
				fMouseData.Button == MouseButtons.Left && fMouseData.Bounds.Contains(x, y))
			{
				DoRowHdrClick(modifierKeys);
				if (fMouseData.IsEmpty)
					return;
			}

			fMouseData.State = iGControlState.Normal;
			fMouseData.Button = MouseButtons.None;
			ProcessMouseMove();
		}

		private void ProcessRowHdrDoubleClick()
		{
			// Middle-button auto-scroll keeps its data in the row header area under no row.
			if (IsAutoScroll())
				return;
			OnRowHdrDoubleClick(new iGRowHdrDoubleClickEventArgs(fMouseData.RowIndex, fMouseData.Bounds));
		}

		private void DoRowHdrMouseEnter()
		{
			OnRowHdrMouseEnter(new iGRowHdrMouseEnterLeaveEventArgs(fMouseData.RowIndex, fMouseData.Bounds));
			InvalidateMouseDataCellOnHotChangedIfRequired();
		}

		private void DoRowHdrMouseLeave()
		{
			OnRowHdrMouseLeave(new iGRowHdrMouseEnterLeaveEventArgs(fMouseData.RowIndex, fMouseData.Bounds));
			InvalidateMouseDataCellOnHotChangedIfRequired();
		}

		private void DoRowHdrMouseMove(MouseButtons button)
		{
			OnRowHdrMouseMove(new iGRowHdrMouseMoveEventArgs(fMouseData.RowIndex, button, fMouseData.Bounds, fMouseData.MousePos));
		}

		private bool DoRowHdrMouseDown(MouseButtons button, Keys modifierKeys)
		{
			iGRowHdrMouseDownEventArgs e = new iGRowHdrMouseDownEventArgs(fMouseData.RowIndex, button, fMouseData.Bounds, fMouseData.MousePos, modifierKeys);
			OnRowHdrMouseDown(e);
			return e.DoDefault;
		}

		private void DoRowHdrMouseUp(MouseButtons button, Keys modifierKeys)
		{
			OnRowHdrMouseUp(new iGRowHdrMouseUpEventArgs(fMouseData.RowIndex, button, fMouseData.Bounds, fMouseData.MousePos, modifierKeys));
		}

		private void DoRowHdrClick(Keys modifierKeys)
		{
			OnRowHdrClick(new iGRowHdrClickEventArgs(fMouseData.RowIndex, fMouseData.Bounds, modifierKeys));
		}

		#endregion

		#region Row resizing

		/// <summary>
		/// Finds the row whose bottom edge is within cResizeAreaHalfWidth of the point over the row
		/// header, and the bounds of that row's header cell. Returns false when the row may not be
		/// resized.
		/// </summary>
		private bool GetRowToResize(int x, int y, out int rowIndex, out int rowY, out int rowHeight, out int rowHdrX, out int rowHdrWidth)
		{
			rowY = rowHeight = 0;
			rowHdrX = GetRowHdrAreaLeft();
			rowHdrWidth = fRowHeader.GetWidth();
			if (fRowResizeMode != iGRowResizeMode.RowHdr || !IsPointOverRowHeader(x, y) ||
				!GetRowFromY(y, out rowIndex, out rowY, out rowHeight))
			{
				rowIndex = -1;
				return false;
			}
			if (y < rowY + cResizeAreaHalfWidth)
			{
				// near the top edge: the edge belongs to the visible row above
				int aboveY = rowY - 1;
				if (aboveY < GetCellsAreaBounds().Top || !GetRowFromY(aboveY, out rowIndex, out rowY, out rowHeight))
				{
					rowIndex = -1;
					return false;
				}
			}
			else if (y < rowY + rowHeight - cResizeAreaHalfWidth)
			{
				rowIndex = -1;
				return false;
			}
			int minHeight, maxHeight;
			return DoRequestRowResize(rowIndex, out minHeight, out maxHeight);
		}

		/// <summary>
		/// Raises RequestRowResize. Returns whether the row may be resized; -1 as a limit means none.
		/// </summary>
		private bool DoRequestRowResize(int rowIndex, out int minHeight, out int maxHeight)
		{
			iGRequestRowResizeEventArgs e = new iGRequestRowResizeEventArgs(rowIndex, 1, -1);
			OnRequestRowResize(e);
			minHeight = e.MinHeight;
			maxHeight = e.MaxHeight;
			return e.DoDefault;
		}

		private void ProcessRowResizeAreaMouseMove(int x, int y, int rowIndex, int rowY, int rowHeight, int rowHdrX, int rowHdrWidth, MouseButtons button)
		{
			if (!fMouseData.IsEmpty && (fMouseData.Area != iGMouseArea.ResizeRow || fMouseData.RowIndex != rowIndex))
			{
				if (fMouseData.Area == iGMouseArea.Header)
					DoColHdrMouseLeaveWrapper();
				else if (fMouseData.Area == iGMouseArea.Cells)
					DoCellMouseLeaveWrapper();
				else if (fMouseData.Area == iGMouseArea.RowHdr)
					DoRowHdrMouseLeave();
				else if (fMouseData.Area == iGMouseArea.ResizeRow)
					DoRowResizeAreaMouseLeave();
				if (fMouseData.IsEmpty)
					return;
				fMouseData = iGMouseEventsData.Empty;
			}

			bool isNew = fMouseData.IsEmpty;
			fMouseData = new iGMouseEventsData(rowIndex, 1, 0, 1, iGMouseArea.ResizeRow, iGControlState.Hot,
				new Rectangle(rowHdrX, rowY, rowHdrWidth, rowHeight), new Point(x, y),
				new iGResizeRowData(rowIndex, rowHeight, y, true), false, iGElemControl.None, button);
			SetCursor(fCursorRowResize);
			if (isNew)
				InvalidateMouseDataCellOnHotChangedIfRequired();
		}

		private void DoRowResizeAreaMouseLeave()
		{
			SetCursor(null);
			InvalidateMouseDataCellOnHotChangedIfRequired();
		}

		private void ProcessRowResizeAreaMouseDown(int x, int y, MouseButtons button)
		{
			if (button != MouseButtons.Left)
				return;
			iGResizeRowData resizeData = (iGResizeRowData)fMouseData.Tag;
			resizeData.OldHeight = GetRowDataInternal(resizeData.RowIndex).Height;
			resizeData.OldY = y;
			fMouseData.MousePos = new Point(x, y);
			fMouseData.MouseDownMousePos = fMouseData.MousePos;
			fMouseData.State = iGControlState.Pressed;
			fMouseData.Button = button;
			fIsRowResizing = true;
			OnRowHeightStartChange(new iGRowHeightEventArgs(resizeData.RowIndex, resizeData.OldHeight));
			if (fMouseData.IsEmpty)
				return;
			if (!fImmediateRowResizing)
				DrawHResizeLine(fMouseData.Bounds.Y + resizeData.OldHeight - 1);
		}

		/// <summary>
		/// Returns the height the row gets for a mouse at y, kept within the limits the
		/// RequestRowResize handlers set.
		/// </summary>
		private int GetResizedRowHeight(iGResizeRowData resizeData, int y)
		{
			int height = resizeData.OldHeight + y - resizeData.OldY;
			int minHeight, maxHeight;
			DoRequestRowResize(resizeData.RowIndex, out minHeight, out maxHeight);
			if (maxHeight >= 0 && height > maxHeight)
				height = maxHeight;
			if (minHeight >= 0 && height < minHeight)
				height = minHeight;
			return Math.Max(height, 0);
		}

		private void ProcessRowResizeAreaMouseMovePressed(int x, int y)
		{
			iGResizeRowData resizeData = (iGResizeRowData)fMouseData.Tag;
			int oldHeight = GetResizedRowHeight(resizeData, fMouseData.MousePos.Y);
			int newHeight = GetResizedRowHeight(resizeData, y);
			fMouseData.MousePos = new Point(x, y);
			if (newHeight == oldHeight)
				return;
			if (fImmediateRowResizing)
			{
				SetRowHeight(resizeData.RowIndex, newHeight, true);
				fMouseData.Bounds.Height = newHeight;
			}
			else
			{
				// the line drawn at the old height is drawn again to erase it
				DrawHResizeLine(fMouseData.Bounds.Y + oldHeight - 1);
				DrawHResizeLine(fMouseData.Bounds.Y + newHeight - 1);
			}
			OnRowHeightChanging(new iGRowHeightEventArgs(resizeData.RowIndex, newHeight));
		}

		private void ProcessRowResizeAreaMouseUp(int x, int y, MouseButtons button)
		{
			if (fIsRowResizing && button == MouseButtons.Left)
			{
				StopResizingRow(true);
				ProcessMouseMove();
			}
		}

		/// <summary>
		/// Ends a row resize. Without apply the row gets its height back.
		/// </summary>
		private bool StopResizingRow(bool apply)
		{
			if (!fIsRowResizing)
				return false;
			fIsRowResizing = false;
			iGResizeRowData resizeData = (iGResizeRowData)fMouseData.Tag;
			int newHeight = GetResizedRowHeight(resizeData, fMouseData.MousePos.Y);
			if (!fImmediateRowResizing)
				DrawHResizeLine(fMouseData.Bounds.Y + newHeight - 1);
			if (!apply)
				newHeight = resizeData.OldHeight;
			SetRowHeight(resizeData.RowIndex, newHeight, true);
			fMouseData.State = iGControlState.Normal;
			fMouseData.Button = MouseButtons.None;
			fMouseData.Bounds.Height = newHeight;
			OnRowHeightEndChange(new iGRowHeightEventArgs(resizeData.RowIndex, newHeight));
			return true;
		}

		private void ProcessRowResizeAreaDoubleClick()
		{
			// The second press of the double-click has started a resize; it is dropped.
			StopResizingRow(false);
			int rowIndex = ((iGResizeRowData)fMouseData.Tag).RowIndex;
			iGRowDividerDoubleClickEventArgs e = new iGRowDividerDoubleClickEventArgs(rowIndex);
			OnRowDividerDoubleClick(e);
			// The default action fits the row height to its contents.
			if (e.DoDefault)
				AutoHeightRow(rowIndex);
		}

		#endregion

		#region Empty area

		/// <summary>
		/// A press where no cell, header or row header is: in the level indent area of a row it
		/// makes a cell of that row current.
		/// </summary>
		private void ProcessEmptyAreaMouseDown(int x, int y, MouseButtons button)
		{
			int rowIndex;
			if (button == MouseButtons.Left && GetLevelAreaRowFromPoint(x, y, out rowIndex))
				ChangeSelectionAndCurCellOnLevelAreaMouseDown(rowIndex, ModifierKeys);
		}

		private void ProcessEmptyAreaMouseUp(int x, int y, MouseButtons button)
		{
			int rowIndex;
			if (button == MouseButtons.Left && GetLevelAreaRowFromPoint(x, y, out rowIndex))
				ChangeSelectionOnLevelAreaMouseUp(rowIndex);
		}

		/// <summary>
		/// Returns whether the point is in the level indent of a row, outside its cells.
		/// </summary>
		private bool GetLevelAreaRowFromPoint(int x, int y, out int rowIndex)
		{
			int colOrder;
			Rectangle bounds;
			if (!IsPointOverCellsArea(x, y) || GetCellFromPointInternal(x, y, false, out rowIndex, out colOrder, out bounds))
			{
				rowIndex = -1;
				return false;
			}
			return GetCellFromPointInternal(x, y, true, out rowIndex, out colOrder, out bounds);
		}

		#endregion

		#region Auto-scroll

		// the size of the mark drawn where middle-button auto-scroll started
		const int cAutoScrollMarkSize = 24;

		/// <summary>
		/// Middle-button auto-scroll keeps its data in the mouse data: the start point in Tag, the
		/// mark around it in Bounds, and row index -1 in the row header area.
		/// </summary>
		private bool IsAutoScroll()
		{
			return !fMouseData.IsEmpty && fMouseData.Tag is Point;
		}

		private void StartAutoScrollOnMouseDown(int x, int y, MouseButtons button)
		{
			iGAutoScrollMoveDirection directions = GetAutoScrollDirections();
			if (directions == iGAutoScrollMoveDirection.None)
				return;
			EmptyMouse();
			Point startPos = new Point(x, y);
			Rectangle markBounds = new Rectangle(x - cAutoScrollMarkSize / 2, y - cAutoScrollMarkSize / 2, cAutoScrollMarkSize, cAutoScrollMarkSize);
			fMouseData = new iGMouseEventsData(-1, 0, 0, 0, iGMouseArea.RowHdr, iGControlState.Pressed, markBounds, startPos, startPos, false, iGElemControl.None, button);
			fMouseData.MouseDownMousePos = startPos;
			SetAutoScrollCursor(iGAutoScrollMoveDirection.None);
			Invalidate(markBounds);
			StartAutoScrollTimer(new EventHandler(AutoScrollTick));
		}

		private void AutoScrollTick(object sender, EventArgs e)
		{
			if (!IsAutoScroll())
			{
				StopAutoScrollTimer();
				return;
			}
			int dx, dy;
			if (GetAutoScrollMoveDirection(fMouseData.MousePos.X, fMouseData.MousePos.Y, fMouseData.Bounds, GetAutoScrollDirections(), out dx, out dy) != iGAutoScrollMoveDirection.None)
			{
				AutoScrollScrollBars(dx, dy);
				Invalidate(fMouseData.Bounds);
			}
		}

		private void AutoScrollMouseMove(int x, int y)
		{
			fMouseData.MousePos = new Point(x, y);
			int dx, dy;
			SetAutoScrollCursor(GetAutoScrollMoveDirection(x, y, fMouseData.Bounds, GetAutoScrollDirections(), out dx, out dy));
		}

		/// <summary>
		/// Releasing the middle button on the mark leaves auto-scroll on until the next press;
		/// releasing it after a drag ends it.
		/// </summary>
		private void AutoScrollMiddleButtonUp(int x, int y)
		{
			if (fMouseData.State == iGControlState.Pressed && fMouseData.Bounds.Contains(x, y))
				fMouseData.State = iGControlState.Normal;
			else
				StopAutoScroll();
		}

		private void StopAutoScroll()
		{
			StopAutoScrollTimer();
			if (IsAutoScroll())
			{
				Rectangle markBounds = fMouseData.Bounds;
				fMouseData = iGMouseEventsData.Empty;
				Invalidate(markBounds);
			}
			SetCursor(null);
		}

		private void AutoScrollOnCaptureChanged(ref Message m)
		{
			// Another window took the mouse while the middle button was held.
			if (fMouseData.State == iGControlState.Pressed && m.LParam != IntPtr.Zero && m.LParam != Handle)
				StopAutoScroll();
		}

		private void AutoScroll_OnScrollBarMouseDown(object sender, MouseEventArgs e)
		{
			// A press on a scroll bar ends auto-scroll; the middle button starts it there too.
			if (IsAutoScroll())
				StopAutoScroll();
			else if (e.Button == MouseButtons.Middle)
			{
				Point pt = PointToClient(((Control)sender).PointToScreen(e.Location));
				StartAutoScrollOnMouseDown(pt.X, pt.Y, e.Button);
			}
		}

		private void AutoScroll_OnScrollBarMouseMove(object sender, MouseEventArgs e)
		{
			if (IsAutoScroll())
			{
				Point pt = PointToClient(((Control)sender).PointToScreen(e.Location));
				AutoScrollMouseMove(pt.X, pt.Y);
			}
		}

		private iGAutoScrollMoveDirection GetAutoScrollDirections()
		{
			iGAutoScrollMoveDirection directions = iGAutoScrollMoveDirection.None;
			if (CanScrollVert())
				directions |= iGAutoScrollMoveDirection.Up | iGAutoScrollMoveDirection.Down;
			if (CanScrollHorz())
				directions |= iGAutoScrollMoveDirection.Left | iGAutoScrollMoveDirection.Right;
			return directions;
		}

		/// <summary>
		/// Returns the directions to scroll in for a point outside bounds, and in dx and dy the
		/// scroll steps: the distance of the point from bounds.
		/// </summary>
		private iGAutoScrollMoveDirection GetAutoScrollMoveDirection(int x, int y, Rectangle bounds, iGAutoScrollMoveDirection directions, out int dx, out int dy)
		{
			iGAutoScrollMoveDirection result = iGAutoScrollMoveDirection.None;
			dx = 0;
			dy = 0;
			if (y < bounds.Top && (directions & iGAutoScrollMoveDirection.Up) != 0)
			{
				dy = y - bounds.Top;
				result |= iGAutoScrollMoveDirection.Up;
			}
			else if (y >= bounds.Bottom && (directions & iGAutoScrollMoveDirection.Down) != 0)
			{
				dy = y - bounds.Bottom + 1;
				result |= iGAutoScrollMoveDirection.Down;
			}
			if (x < bounds.Left && (directions & iGAutoScrollMoveDirection.Left) != 0)
			{
				dx = x - bounds.Left;
				result |= iGAutoScrollMoveDirection.Left;
			}
			else if (x >= bounds.Right && (directions & iGAutoScrollMoveDirection.Right) != 0)
			{
				dx = x - bounds.Right + 1;
				result |= iGAutoScrollMoveDirection.Right;
			}
			// In right-to-left layout a larger horizontal value shows the columns on the left.
			if (RightToLeft == RightToLeft.Yes)
				dx = -dx;
			return result;
		}

		private void AutoScrollScrollBars(int dx, int dy)
		{
			if (dx != 0 && CanScrollHorz())
				SetHScrollBarValue(fHScrollBar.Value + dx, false);
			if (dy != 0 && CanScrollVert())
				SetVScrollBarValue(fVScrollBar.Value + dy, false);
		}

		private void StartAutoScrollTimer(EventHandler tick)
		{
			StopAutoScrollTimer();
			fAutoScrollTimer = new Timer();
			fAutoScrollTimer.Interval = 50;
			fAutoScrollTimer.Tick += tick;
			fAutoScrollTimer.Start();
		}

		private void StopAutoScrollTimer()
		{
			if (fAutoScrollTimer == null)
				return;
			fAutoScrollTimer.Stop();
			fAutoScrollTimer.Dispose();
			fAutoScrollTimer = null;
		}

		private void SetAutoScrollCursor(iGAutoScrollMoveDirection direction)
		{
			bool up = (direction & iGAutoScrollMoveDirection.Up) != 0;
			bool down = (direction & iGAutoScrollMoveDirection.Down) != 0;
			bool left = (direction & iGAutoScrollMoveDirection.Left) != 0;
			bool right = (direction & iGAutoScrollMoveDirection.Right) != 0;
			Cursor cursor;
			if (up)
				cursor = left ? Cursors.PanNW : (right ? Cursors.PanNE : Cursors.PanNorth);
			else if (down)
				cursor = left ? Cursors.PanSW : (right ? Cursors.PanSE : Cursors.PanSouth);
			else if (left)
				cursor = Cursors.PanWest;
			else if (right)
				cursor = Cursors.PanEast;
			else
			{
				iGAutoScrollMoveDirection directions = GetAutoScrollDirections();
				if ((directions & iGAutoScrollMoveDirection.Left) == 0)
					cursor = Cursors.NoMoveVert;
				else if ((directions & iGAutoScrollMoveDirection.Up) == 0)
					cursor = Cursors.NoMoveHoriz;
				else
					cursor = Cursors.NoMove2D;
			}
			SetCursor(cursor);
		}

		/// <summary>
		/// Draws the mark where auto-scroll started: a circle with an arrow for each direction
		/// the grid can scroll in.
		/// </summary>
		private void DrawAutoScrollBitmap(Graphics g)
		{
			Rectangle b = fMouseData.Bounds;
			g.FillEllipse(SystemBrushes.Window, b.X, b.Y, b.Width - 1, b.Height - 1);
			g.DrawEllipse(SystemPens.ControlDarkDark, b.X, b.Y, b.Width - 1, b.Height - 1);
			int cx = b.X + b.Width / 2;
			int cy = b.Y + b.Height / 2;
			int a = b.Width / 6;
			iGAutoScrollMoveDirection directions = GetAutoScrollDirections();
			if ((directions & iGAutoScrollMoveDirection.Up) != 0)
			{
				g.FillPolygon(SystemBrushes.ControlText, new Point[] { new Point(cx, b.Top + 3), new Point(cx - a, b.Top + 3 + a), new Point(cx + a, b.Top + 3 + a) });
				g.FillPolygon(SystemBrushes.ControlText, new Point[] { new Point(cx, b.Bottom - 4), new Point(cx - a, b.Bottom - 4 - a), new Point(cx + a, b.Bottom - 4 - a) });
			}
			if ((directions & iGAutoScrollMoveDirection.Left) != 0)
			{
				g.FillPolygon(SystemBrushes.ControlText, new Point[] { new Point(b.Left + 3, cy), new Point(b.Left + 3 + a, cy - a), new Point(b.Left + 3 + a, cy + a) });
				g.FillPolygon(SystemBrushes.ControlText, new Point[] { new Point(b.Right - 4, cy), new Point(b.Right - 4 - a, cy - a), new Point(b.Right - 4 - a, cy + a) });
			}
			g.FillEllipse(SystemBrushes.ControlText, cx - 1, cy - 1, 3, 3);
		}

		#endregion

		#region Row header and row height event raising

		protected virtual void OnRowHdrMouseDown(iGRowHdrMouseDownEventArgs e)
		{
			var eventDeleg = dl;
			if (eventDeleg != null)
				eventDeleg(this, e);
		}

		protected virtual void OnRowHdrMouseUp(iGRowHdrMouseUpEventArgs e)
		{
			var eventDeleg = dm;
			if (eventDeleg != null)
				eventDeleg(this, e);
		}

		protected virtual void OnRowHdrMouseEnter(iGRowHdrMouseEnterLeaveEventArgs e)
		{
			var eventDeleg = dn;
			if (eventDeleg != null)
				eventDeleg(this, e);
		}

		protected virtual void OnRowHdrMouseLeave(iGRowHdrMouseEnterLeaveEventArgs e)
		{
			var eventDeleg = dp;
			if (eventDeleg != null)
				eventDeleg(this, e);
		}

		protected virtual void OnRowHdrDoubleClick(iGRowHdrDoubleClickEventArgs e)
		{
			var eventDeleg = dq;
			if (eventDeleg != null)
				eventDeleg(this, e);
		}

		protected virtual void OnRowHdrClick(iGRowHdrClickEventArgs e)
		{
			var eventDeleg = dr;
			if (eventDeleg != null)
				eventDeleg(this, e);
		}

		protected virtual void OnRowHdrMouseMove(iGRowHdrMouseMoveEventArgs e)
		{
			var eventDeleg = ds;
			if (eventDeleg != null)
				eventDeleg(this, e);
		}

		protected virtual void OnRequestRowResize(iGRequestRowResizeEventArgs e)
		{
			var eventDeleg = dt;
			if (eventDeleg != null)
				eventDeleg(this, e);
		}

		protected virtual void OnRowHeightStartChange(iGRowHeightEventArgs e)
		{
			var eventDeleg = du;
			if (eventDeleg != null)
				eventDeleg(this, e);
		}

		protected virtual void OnRowHeightEndChange(iGRowHeightEventArgs e)
		{
			var eventDeleg = dv;
			if (eventDeleg != null)
				eventDeleg(this, e);
		}

		protected virtual void OnRowHeightChanging(iGRowHeightEventArgs e)
		{
			var eventDeleg = dw;
			if (eventDeleg != null)
				eventDeleg(this, e);
		}

		protected virtual void OnRowDividerDoubleClick(iGRowDividerDoubleClickEventArgs e)
		{
			var eventDeleg = dz;
			if (eventDeleg != null)
				eventDeleg(this, e);
		}

		#endregion
	}
}
