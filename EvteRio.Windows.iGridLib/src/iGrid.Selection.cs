/*
 * Moves the current cell by keyboard-style steps (previous or next row, previous or next column
 * with wrap-around, page up or down, last row) and keeps the grid's selection collections in line
 * with the current cell and with mouse clicks. Each navigation method finds a target row and a
 * column order with the row/column search helpers. It then asks CurCellOrRowChangeRequestAccepted
 * for approval before moving the cell, and does nothing if the request is refused. Selection is
 * stored either as rows (fRowMode) or as cells, in collections that are created on first use.
 * Shift ranges are anchored at fBeginSelectWithShiftCell or fLastSelectedInCellModeRowIndex. When
 * a click lands on an already selected item, the change can be put off until mouse up through
 * fChangeSelectionOnMouseUp and fCtrlWasPressedWhenMouseDown.
 */
using System;
using System.Threading;
using System.Drawing.Printing;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.Windows.Forms.VisualStyles;
using System.ComponentModel;
using System.ComponentModel.Design.Serialization;

using T = System.Threading.Timer;

namespace EvteRio.Windows.iGridLib
{
	/// <summary>
	/// Represents the iGrid grid control. Allows you to display and edit tabular data.
	/// </summary>
	public partial class iGrid : Control, ISupportInitialize
	{

		#region Private methods

		#region moving cursor functions

		private void LastRowColInternal(bool initiatedFromCode, bool skipGroupRows)
		{
			// Scans rows from the bottom up and takes the first one whose last selectable column
			// order passes CanSelectCell. Group rows are skipped when skipGroupRows is set,
			// because GetColOrderOfCellToSelectLast returns -1 for them.
			if (fRowCount == 0 || fColCount == 0)
				return;

			for (int rowIndex = fRowCount - 1; rowIndex >= 0; rowIndex--)
			{
				int colOrder = GetColOrderOfCellToSelectLast(rowIndex, skipGroupRows);
				if (colOrder >= 0)
				{
					if (CanSelectCell(rowIndex, colOrder, false))
					{
						int colIndex = fColsMap[colOrder];
						// If the change request is refused, the scan stops instead of trying
						// higher rows, so the current cell stays where it was.
						if (!CurCellOrRowChangeRequestAccepted(rowIndex, colIndex, initiatedFromCode))
							break;

						SetCurCellWithEventsEnsureVisibleIfSpecified(
							new iGCellNavigator(rowIndex, colIndex), initiatedFromCode, true);

						break;
					}
				}
			}
		}

		private void PrevRowInternal(bool initiatedFromCode, bool skipGroupRows)
		{
			if (fColCount == 0 || fRowCount == 0)
				return;

			// With no current cell there is no row to step from, so the first selectable cell is
			// chosen by a forward column step in the grid's reading direction.
			if (fCurCell.IsEmpty)
			{
				NextColInternal(RightToLeft == RightToLeft.Yes, initiatedFromCode);
				return;
			}

			int curRowIndex = fCurCell.RowIndex;

			int oldRowindex;
			int newColOrder;
			// GetPrevRow returns its argument unchanged when no earlier row has a selectable cell,
			// so equality means the top edge was reached and the move is abandoned. Rows where no
			// column can be chosen (for example, group rows when skipGroupRows is true) are
			// stepped over.
			do
			{
				oldRowindex = curRowIndex;
				curRowIndex = GetPrevRow(curRowIndex);
				if (curRowIndex == oldRowindex)
					return;

				newColOrder = GetColOrderOfCellToSelect(curRowIndex, skipGroupRows);
			}
			while (newColOrder < 0 || !CanSelectCell(curRowIndex, newColOrder, false));

			int newColIndex = fColsMap[newColOrder];

			if (CurCellOrRowChangeRequestAccepted(curRowIndex, newColIndex, initiatedFromCode))
			{
				SetCurCellWithEventsEnsureVisible(new iGCellNavigator(curRowIndex, newColIndex), initiatedFromCode);
			}
		}

		private void NextRowInternal(bool initiatedFromCode, bool skipGroupRows)
		{
			if (fColCount == 0 || fRowCount == 0)
				return;

			// Mirror of PrevRowInternal, stepping down with GetNextRow. The column is kept where
			// possible by GetColOrderOfCellToSelect.
			if (fCurCell.IsEmpty)
			{
				NextColInternal(RightToLeft == RightToLeft.Yes, initiatedFromCode);
				return;
			}

			int curRowIndex = fCurCell.RowIndex;

			int oldRowindex;
			int newColOrder;
			do
			{
				oldRowindex = curRowIndex;
				curRowIndex = GetNextRow(curRowIndex);
				if (curRowIndex == oldRowindex)
					return;

				newColOrder = GetColOrderOfCellToSelect(curRowIndex, skipGroupRows);
			}
			while (newColOrder < 0 || !CanSelectCell(curRowIndex, newColOrder, false));

			int newColIndex = fColsMap[newColOrder];

			if (CurCellOrRowChangeRequestAccepted(curRowIndex, newColIndex, initiatedFromCode))
			{
				SetCurCellWithEventsEnsureVisible(new iGCellNavigator(curRowIndex, newColIndex), initiatedFromCode);
			}
		}

		private void PrevColInternal(bool rightToLeft, bool initiatedFromCode)
		{
			// A previous-column step needs a current cell to start from; without one, the first
			// selectable cell is chosen as a forward step would choose it.
			if (fCurCell.IsEmpty)
			{
				NextColInternal(rightToLeft, initiatedFromCode);
				return;
			}

			if (fColCount > 0 && fRowCount > 0)
			{
				int curRowIndex = fCurCell.RowIndex;
				int curColOrder = GetCurCellColOrder();

				int oldRowIndex;
				do
				{
					// GetPrevCol returns true when it wrapped from the first column back to the
					// last, which means the cursor must also move up one selectable row. If there
					// is no such row, the move is abandoned.
					if (GetPrevCol(ref curColOrder))
					{
						oldRowIndex = curRowIndex;
						curRowIndex = GetPrevRow(curRowIndex);
						if (curRowIndex == oldRowIndex)
							return;
					}
				}
				while (!CanSelectCell(curRowIndex, curColOrder, false));

				int newColIndex = fColsMap[curColOrder];
				if (CurCellOrRowChangeRequestAccepted(curRowIndex, newColIndex, initiatedFromCode))
				{
					SetCurCellWithEventsEnsureVisible(
						new iGCellNavigator(curRowIndex, newColIndex), initiatedFromCode);
				}
			}
		}

		internal void NextColInternal(bool rightToLeft, bool initiatedFromCode)
		{
			// Walks forward through columns in display order; a wrap past the last column moves to
			// the next selectable row. The loop ends at the first cell CanSelectCell accepts.
			if (fColCount > 0 && fRowCount > 0)
			{
				int curRowIndex = fCurCell.RowIndex;
				int curColOrder = GetCurCellColOrder();

				int oldRowIndex;
				do
				{
					// A negative row index forces a row step, and GetNextRow on a negative index
					// starts its search at row 0. A column order that is still negative after
					// GetNextCol means no column could be chosen, so nothing is selected.
					if (GetNextCol(ref curColOrder) || curRowIndex < 0)
					{
						if (curColOrder < 0)
							return;

						oldRowIndex = curRowIndex;
						curRowIndex = GetNextRow(curRowIndex);
						if (curRowIndex == oldRowIndex)
							return;
					}
				}
				while (!CanSelectCell(curRowIndex, curColOrder, false));

				int newColIndex = fColsMap[curColOrder];
				if (CurCellOrRowChangeRequestAccepted(curRowIndex, newColIndex, initiatedFromCode))
				{
					SetCurCellWithEventsEnsureVisible(new iGCellNavigator(curRowIndex, newColIndex), initiatedFromCode);
				}
			}
		}

		private void PrevPageInternal(bool initiatedFromCode, bool skipGroupRows)
		{
			if (fRowCount == 0 || fColCount == 0)
				return;

			if (fCurCell.IsEmpty)
			{
				NextColInternal(RightToLeft == RightToLeft.Yes, initiatedFromCode);
				return;
			}

			// When the grid cannot scroll vertically, a page step is the same as jumping to the
			// first row.
			if (IsScrollableVert())
			{
				// Height is summed from the current row upward over visible rows until it reaches
				// the scroll bar's large change and the target differs from the start row. For
				// example, with a large change of 100 and rows 20 high, the current row gives h =
				// 20, and the loop stops at h = 100 four rows up, which becomes the target if
				// selectable.
				int height = fVScrollBar.fLargeChange;
				int h = 0;
				int newRowIndex = fCurCell.RowIndex;
				int newColIndex = fCurCell.ColIndex;

				int i = fCurCell.RowIndex;
				while (h < height || newRowIndex == fCurCell.RowIndex)
				{
					if (i < 0)
						break;

					iGRowData rd = GetRowDataInternal(i);
					// Hidden rows and rows under collapsed parents add no height. Visible rows
					// that have no selectable cell still add their height, but they never become
					// the target.
					if (IsRowVisible(rd.Visible, rd.ParentExpanded))
					{
						h += rd.Height;
						int colOrder = GetColOrderOfCellToSelect(i, skipGroupRows);
						if (colOrder >= 0)
						{
							if (CanSelectCell(i, colOrder, false))
							{
								newRowIndex = i;
								newColIndex = GetColIndex(colOrder);
							}
						}
						else
						{
							i--;
							continue;
						}
					}
					i--;
				}

				if (CurCellOrRowChangeRequestAccepted(newRowIndex, newColIndex, initiatedFromCode))
				{
					// If the target lies among the frozen rows, the vertical scroll position is
					// first reset to 0.
					if (newRowIndex < fFrozenRowCount && CanScrollVert())
						SetVScrollBarValue(0, true);

					SetCurCellWithEventsEnsureVisible(new iGCellNavigator(newRowIndex, newColIndex), initiatedFromCode);
				}
			}
			else
				FirstRowInternal(initiatedFromCode, skipGroupRows);
		}

		private void NextPageInternal(bool initiatedFromCode, bool skipGroupRows)
		{
			if (fRowCount == 0 || fColCount == 0)
				return;

			if (fCurCell.IsEmpty)
			{
				NextColInternal(RightToLeft == RightToLeft.Yes, initiatedFromCode);
				return;
			}

			if (IsScrollableVert())
			{
				// Same height accumulation as PrevPageInternal, walking downward and stopping at
				// the last row.
				int height = fVScrollBar.fLargeChange;
				int h = 0;
				int newRowIndex = fCurCell.RowIndex;
				int newColIndex = fCurCell.ColIndex;

				int i = fCurCell.RowIndex;
				while (h < height || newRowIndex == fCurCell.RowIndex)
				{
					if (i >= fRowCount)
						break;

					iGRowData rd = GetRowDataInternal(i);
					if (IsRowVisible(rd.Visible, rd.ParentExpanded))
					{
						h += rd.Height;
						int colOrder = GetColOrderOfCellToSelect(i, skipGroupRows);
						if (colOrder >= 0)
						{
							if (CanSelectCell(i, colOrder, false))
							{
								newRowIndex = i;
								newColIndex = GetColIndex(colOrder);
							}
						}
						else
						{
							i++;
							continue;
						}
					}
					i++;
				}

				if (CurCellOrRowChangeRequestAccepted(newRowIndex, newColIndex, initiatedFromCode))
					SetCurCellWithEventsEnsureVisible(new iGCellNavigator(newRowIndex, newColIndex), initiatedFromCode);
			}
			else
				LastRowInternal(initiatedFromCode, skipGroupRows);
		}

		// -1 is returned if rowIndex references a group row and skipGroupRows is true
		private int GetColOrderOfCellToSelect(int rowIndex, bool skipGroupRows)
		{
			// Group rows have only the group cell to select, at GetGroupCellColOrder. For normal
			// rows the current column is kept if it can be selected in the target row; otherwise
			// the first selectable column is used.
			iGRowData rd = GetRowDataInternal(rowIndex);
			if (rd.Type == iGRowType.AutoGroupRow || rd.Type == iGRowType.ManualGroupRow)
			{
				if (skipGroupRows)
					return -1;

				return GetGroupCellColOrder();
			}

			int colOrder;
			if (fCurCell.IsEmpty)
				colOrder = GetSelectableColOrderFirst(rowIndex);
			else
			{
				// Moving off the group column returns to the column the cursor was in before, as
				// recorded in fCurCellNotGroupedColIndex, so vertical moves through group rows do
				// not lose the column.
				colOrder = GetColOrder(fCurCell.ColIndex);
				// If current cell is in Grouped Col
				if (colOrder == GetGroupCellColOrder())
				{
					// Try to select last col cell where selection cursor was
					if (fCurCellNotGroupedColIndex >= 0)
					{
						colOrder = GetColOrder(fCurCellNotGroupedColIndex);
						// Actual selection cursor cell in last selected col can be not selectable,
						// so we have to obtain first selectable cell
						if (!CanSelectCell(rowIndex, colOrder, false))
							colOrder = GetSelectableColOrderFirst(rowIndex);
					}
					else
						colOrder = GetSelectableColOrderFirst(rowIndex);
				}
				else 
					if (!CanSelectCell(rowIndex, colOrder, false))
					colOrder = GetSelectableColOrderFirst(rowIndex);
			}

			return colOrder;
		}

		// -1 is returned if rowIndex references a group row and skipGroupRows is true
		private int GetColOrderOfCellToSelectFirst(int rowIndex, bool skipGroupRows)
		{
			// Used when the cursor should land on the leftmost selectable column in display order,
			// not on the current column.
			iGRowData rd = GetRowDataInternal(rowIndex);
			if (rd.Type == iGRowType.AutoGroupRow || rd.Type == iGRowType.ManualGroupRow)
			{
				if (skipGroupRows)
					return -1;

				return GetGroupCellColOrder();
			}
			else
				return GetSelectableColOrderFirst(rowIndex);
		}

		// -1 is returned if rowIndex references a group row and skipGroupRows is true
		private int GetColOrderOfCellToSelectLast(int rowIndex, bool skipGroupRows)
		{
			// Used by LastRowColInternal to land on the rightmost selectable column in display
			// order.
			iGRowData rd = GetRowDataInternal(rowIndex);
			if (rd.Type == iGRowType.AutoGroupRow || rd.Type == iGRowType.ManualGroupRow)
			{
				if (skipGroupRows)
					return -1;

				return GetGroupCellColOrder();
			}
			else
				return GetSelectableColOrderLast(rowIndex);
		}

		/// <summary>
		/// Steps forward cyclically through super column orders, skipping columns that cannot be
		/// selected or have zero width. colOrder is updated only when another column is found. The
		/// return value is true if the step wrapped past the last column. For example, with 4
		/// columns and the cursor at super order 3, the step wraps to 0, and if that column is
		/// usable the method returns true, which tells the caller to change rows.
		/// </summary>
		private bool GetNextCol(ref int colOrder)
		{
			int retColOrder = colOrder;
			int curSuperColOrder = ColOrderToSuperColOrder(retColOrder);

			int newSuperColOrder = curSuperColOrder;
			bool restarted = false;

			int newColOrder;
			do
			{
				// With a single column, index 0 is both the last and the first, so the method
				// returns immediately without moving colOrder.
				if (newSuperColOrder == fColCount - 1)
				{
					restarted = true;
					if (newSuperColOrder == 0)
						return restarted;
					newSuperColOrder = 0;
				}
				else
					newSuperColOrder++;

				// Getting back to the starting column means no other column qualifies, and
				// colOrder is left as it was.
				if (newSuperColOrder == curSuperColOrder)
					return restarted;

				newColOrder = SuperColOrderToColOrder(newSuperColOrder);
			}
			while (!CanSelectCellInCol(newColOrder) || fColDatas[fColsMap[newColOrder]].Width <= 0);

			colOrder = SuperColOrderToColOrder(newSuperColOrder);
			return restarted;
		}

		private bool GetPrevCol(ref int colOrder)
		{
			// A negative column order has no position to step back from, so a forward search is
			// used to find a starting column.
			if (colOrder < 0)
			{
				return GetNextCol(ref colOrder);
			}

			int retColOrder = colOrder;
			int curSuperColOrder = ColOrderToSuperColOrder(retColOrder);

			int newSuperColOrder = curSuperColOrder;
			bool restarted = false;

			int newColOrder;
			do
			{
				// Wrapping backward goes from super order 0 to the last column and sets restarted,
				// which tells the caller to move to the previous row.
				if (newSuperColOrder == 0)
				{
					if (newSuperColOrder == fColCount - 1)
						return restarted;
					newSuperColOrder = fColCount - 1;
					restarted = true;
				}
				else
					newSuperColOrder--;

				if (newSuperColOrder == curSuperColOrder)
					return restarted;

				newColOrder = SuperColOrderToColOrder(newSuperColOrder);
			}
			while (!CanSelectCellInCol(newColOrder) || fColDatas[fColsMap[newColOrder]].Width <= 0);

			colOrder = SuperColOrderToColOrder(newSuperColOrder);
			return restarted;
		}

		/// <summary>
		/// Returns the nearest earlier row that has a selectable cell, or rowIndex itself when
		/// there is none. Callers compare the result with their input to detect the top edge; for
		/// example, rowIndex 0 always returns 0.
		/// </summary>
		private int GetPrevRow(int rowIndex)
		{
			int curRowIndex = rowIndex;
			while (curRowIndex > 0)
			{
				curRowIndex--;
				if (CanSelectCellInRow(curRowIndex, false))
					return curRowIndex;
			}

			return rowIndex;
		}

		/// <summary>
		/// Returns the nearest later row that has a selectable cell, or rowIndex itself when there
		/// is none. This lets callers detect the bottom edge by equality.
		/// </summary>
		private int GetNextRow(int rowIndex)
		{
			int curRowIndex = rowIndex;
			while (curRowIndex < fRowCount - 1)
			{
				curRowIndex++;
				if (CanSelectCellInRow(curRowIndex, false))
					return curRowIndex;
			}

			return rowIndex;
		}

		/// <summary>
		/// Searches columns in display order from the right end. Zero-width columns are skipped
		/// because a cursor there would not be visible. Returns -1 when no cell in the row
		/// qualifies.
		/// </summary>
		private int GetSelectableColOrderLast(int rowIndex)
		{
			for (int superColOrder = fColCount - 1; superColOrder >= 0; superColOrder--)
			{
				int colOrder = SuperColOrderToColOrder(superColOrder);
				if (CanSelectCell(rowIndex, colOrder, false) && fColDatas[fColsMap[colOrder]].Width > 0)
					return colOrder;
			}

			return -1;
		}

		/// <summary>
		/// Searches columns in display order from the left end, with the same skipping rules as
		/// GetSelectableColOrderLast. Returns -1 when no cell in the row qualifies.
		/// </summary>
		private int GetSelectableColOrderFirst(int rowIndex)
		{
			for (int superColOrder = 0; superColOrder < fColCount; superColOrder++)
			{
				int colOrder = SuperColOrderToColOrder(superColOrder);
				if (CanSelectCell(rowIndex, colOrder, false) && fColDatas[fColsMap[colOrder]].Width > 0)
					return colOrder;
			}
			
			return -1;
		}

		#endregion

		#region selection-related stuff

		/// <summary>
		/// The selection collections are created lazily, so every mutating method calls this first.
		/// The read-only getters treat a null collection as an empty selection instead.
		/// </summary>
		private void AdjustSelectedCellsCollection()
		{
			if (fSelectedCells == null)
				fSelectedCells = new iGSelectedCellsInternalCollection(this);
		}

		private void AdjustSelectedRowsCollection()
		{
			if (fSelectedRows == null)
				fSelectedRows = new iGSelectedRowsInternalCollection(this);
		}

		/// <summary>
		/// fRowMode decides whether selection is stored per row or per cell; in row mode colIndex
		/// is ignored.
		/// </summary>
		private bool SetSelectedTrue(int rowIndex, int colIndex, bool multySelect, bool invalidate)
		{
			if(fRowMode)
				return SetRowSelectedTrue(rowIndex, multySelect, invalidate);
			else
				return SetCellSelectedTrue(rowIndex, colIndex, multySelect, invalidate);
		}

		/// <summary>
		/// Returns false only when rowIndex is already the one and only selected row; then nothing
		/// is cleared or redrawn. For example, with rows {4, 6} selected and multySelect false,
		/// selecting 4 clears both, adds 4 back and returns true.
		/// </summary>
		internal bool SetRowSelectedTrue(int rowIndex, bool multySelect, bool invalidate)
		{
			AdjustSelectedRowsCollection();

			bool alreadySelMyself;
			if (fSelectedRows.Count == 1 && fSelectedRows.GetItem(0) == rowIndex)
			{
				alreadySelMyself = true;
			}
			else
			{
				alreadySelMyself = false;
				if (!multySelect)
					DeselectAllRows(invalidate, false);
			}

			bool invOp = false;
			// Contains guards against adding a duplicate when multySelect keeps the existing rows
			// and the row is already among them. invOp records whether anything actually changed
			// and so needs repainting.
			if (!alreadySelMyself && !fSelectedRows.Contains(rowIndex))
			{
				fSelectedRows.Add(rowIndex);
				invOp = true;
			}

			if (fRedraw)
			{
				if (invalidate)
				{
					if (invOp)
					{
						InvalidateRow(rowIndex);
					}
				}
			}

			return !alreadySelMyself;
		}

		/// <summary>
		/// Cell-mode counterpart of SetRowSelectedTrue. Cells are compared as (row, column index)
		/// pairs and the same return rule applies.
		/// </summary>
		private bool SetCellSelectedTrue(int rowIndex, int colIndex, bool multySelect, bool invalidate)
		{
			AdjustSelectedCellsCollection();

			bool alreadySelMyself;
			if (fSelectedCells.Count == 1 && fSelectedCells.GetItem(0) == new iGCellNavigator(rowIndex, colIndex))
			{
				alreadySelMyself = true;
			}
			else
			{
				alreadySelMyself = false;
				if (!multySelect)
					DeselectAllCells(invalidate, false);
			}

			bool invOp = false;
			if (!alreadySelMyself && !fSelectedCells.Contains(new iGCellNavigator(rowIndex, colIndex)))
			{
				fSelectedCells.Add(new iGCellNavigator(rowIndex, colIndex));
				invOp = true;
			}

			if (fRedraw)
			{
				if (invalidate)
				{
					if (invOp)
					{
						InvalidateCell(rowIndex, colIndex);
					}
				}
			}

			return !alreadySelMyself;
		}

		private bool SetSelectedFalse(int rowIndex, int colIndex, bool invalidate)
		{
			if (fRowMode)
				return SetRowSelectedFalse(rowIndex, invalidate);
			else
				return SetCellSelectedFalse(rowIndex, colIndex, invalidate);
		}

		/// <summary>
		/// Returns true only if the row was selected and has been removed, so callers can OR the
		/// result into their selection-changed flag.
		/// </summary>
		private bool SetRowSelectedFalse(int rowIndex, bool invalidate)
		{
			AdjustSelectedRowsCollection();

			int index = fSelectedRows.IndexOf(rowIndex);
			if (index >= 0)
			{
				fSelectedRows.RemoveAt(index);
				if (fRedraw)
				{
					if (invalidate)
					{
						InvalidateRow(rowIndex);
					}
				}
				return true;
			}

			return false;
		}

		/// <summary>
		/// Returns true only if the cell was selected and has been removed. Invalidation happens
		/// only when redraw is on and the caller asks for it.
		/// </summary>
		private bool SetCellSelectedFalse(int rowIndex, int colIndex, bool invalidate)
		{
			AdjustSelectedCellsCollection();

			int index = fSelectedCells.IndexOf(new iGCellNavigator(rowIndex, colIndex));
			if (index >= 0)
			{
				fSelectedCells.RemoveAt(index);
				if (fRedraw)
				{
					if (invalidate)
					{
						InvalidateCell(rowIndex, colIndex);
					}
				}
				return true;
			}

			return false;
		}

		internal bool GetSelectedDirect(int rowIndex, int colIndex)
		{
			if (fRowMode)
				return GetRowSelectedDirect(rowIndex);
			else
				return GetCellSelectedDirect(rowIndex, colIndex);
		}

		/// <summary>
		/// Checks the indexes before reading the selection state; the Direct variant skips that
		/// check for internal callers that already hold valid indexes.
		/// </summary>
		internal bool GetCellSelected(int rowIndex, int colIndex)
		{
			CheckCellIndex(rowIndex, colIndex);
			return GetCellSelectedDirect(rowIndex, colIndex);
		}

		internal bool GetCellSelectedDirect(int rowIndex, int colIndex)
		{
			if (fSelectedCells == null)
				return false;

			return fSelectedCells.Contains(new iGCellNavigator(rowIndex, colIndex));
		}

		internal bool GetRowSelected(int rowIndex)
		{
			CheckRowIndex(rowIndex);
			return GetRowSelectedDirect(rowIndex);
		}

		internal bool GetRowSelectedDirect(int rowIndex)
		{
			if (fSelectedRows == null)
				return false;

			return fSelectedRows.Contains(rowIndex);
		}

		/// <summary>
		/// Selects or deselects the rectangle (or row span in row mode) between two corners, in
		/// either order. Only the collection is changed: no event is raised and nothing is
		/// invalidated, so callers do both.
		/// </summary>
		private void SelectGroup(iGCellNavigator navigator1, iGCellNavigator navigator2, bool select)
		{
			if (fRowMode)
				SelectGroupOfRows(navigator1.RowIndex, navigator2.RowIndex, select);
			else
				SelectGroupOfCells(navigator1, navigator2, select);
		}

		private void SelectGroupOfRows(int rowIndex1, int rowIndex2, bool select)
		{
			AdjustSelectedRowsCollection();

			// Do range normalization (for example, 5 .. 3 --> 3 .. 5)
			int minRowIndex;
			// The collection is searched with a moving start position: prevIndex carries the place
			// of the previous row. A negative result is taken as the bitwise complement of the
			// position where the row belongs, so ~prevIndex serves both as the next search start
			// and as the insert position.
			int maxRowIndex;
			if (rowIndex1 > rowIndex2)
			{
				minRowIndex = rowIndex2;
				maxRowIndex = rowIndex1;
			}
			else
			{
				minRowIndex = rowIndex1;
				maxRowIndex = rowIndex2;
			}

			int prevIndex = fSelectedRows.IndexOf(minRowIndex);

			for (int currentRow = minRowIndex; currentRow <= maxRowIndex; currentRow++)
			{
				int nextSearchIndex;
				if (prevIndex >= 0)
				{
					nextSearchIndex = prevIndex;
				}
				else
				{
					nextSearchIndex = ~prevIndex;
				}

				// Past the end of the collection nothing can match, so the result is set to the
				// complement of Count, and rows are appended at the end.
				if (nextSearchIndex < fSelectedRows.Count)
				{
					prevIndex = fSelectedRows.IndexOf(currentRow, nextSearchIndex);
				}
				else
				{
					prevIndex = ~fSelectedRows.Count;
				}

				if (prevIndex >= 0)
				{
					// After RemoveAt, prevIndex now points at the entry that followed, which is
					// where the search for the next row should start.
					if (!select)
						fSelectedRows.RemoveAt(prevIndex);
				}
				else
				{
					// CanSelectRow is checked only when adding, so rows that cannot be selected
					// are never brought into a range, while deselecting removes whatever is
					// present.
					if (select && CanSelectRow(currentRow, true))
						fSelectedRows.Insert(currentRow, ~prevIndex);
				}
			}

		}

		private void SelectGroupOfCells(iGCellNavigator navigator1, iGCellNavigator navigator2, bool select)
		{
			AdjustSelectedCellsCollection();

			// Do range normalization (for example, 5 .. 3 --> 3 .. 5)
			int minRowIndex, maxRowIndex;

			// Columns are bounded by display order, but each cell is stored with its column index
			// from fColsMap, so a range follows what the user sees even after columns are
			// reordered.
			int colOrder1 = GetColOrder(navigator1.ColIndex);
			int colOrder2 = GetColOrder(navigator2.ColIndex);

			if (navigator1.RowIndex > navigator2.RowIndex)
			{
				minRowIndex = navigator2.RowIndex;
				maxRowIndex = navigator1.RowIndex;
			}
			else
			{
				minRowIndex = navigator1.RowIndex;
				maxRowIndex = navigator2.RowIndex;
			}

			int minColOrder, maxColOrder, tmpIndex;
			if (colOrder1 > colOrder2)
			{
				tmpIndex = colOrder1;
				minColOrder = colOrder2;
				maxColOrder = tmpIndex;
			}
			else
			{
				minColOrder = colOrder1;
				maxColOrder = colOrder2;
			}

			// nextRowIndex holds the collection position of row i's first entry, or its complement
			// when row i has no entries. Each column lookup starts from there instead of searching
			// the whole collection.
			int nextRowIndex = fSelectedCells.IndexOfRow(minRowIndex);

			for (int i = minRowIndex; i <= maxRowIndex; i++)
			{
				int nextRowSearchIndex;
				if (nextRowIndex >= 0)
				{
					nextRowSearchIndex = nextRowIndex;
				}
				else
				{
					nextRowSearchIndex = ~nextRowIndex;
				}

				if (nextRowSearchIndex < fSelectedCells.Count)
				{
					nextRowIndex = fSelectedCells.IndexOfRow(i, nextRowSearchIndex);
				}
				else
				{
					nextRowIndex = ~fSelectedCells.Count;
				}

				for (int colOrder = minColOrder; colOrder <= maxColOrder; colOrder++)
				{
					iGCellNavigator cell = new iGCellNavigator(i, fColsMap[colOrder]);
					int index;
					if (nextRowIndex >= 0)
					{
						index = fSelectedCells.IndexOf(cell, nextRowIndex);
					}
					else
					{
						// When the row has no entries yet, the row's complemented insertion point
						// is used directly, so the cell goes in at ~nextRowIndex.
						index = nextRowIndex;
					}

					if (index >= 0)
					{
						if (!select)
							fSelectedCells.RemoveAt(index);
					}
					else
					{
						if (select && CanSelectCell(cell.RowIndex, colOrder, true))
						{
							fSelectedCells.Insert(new iGCellNavigator(i, cell.ColIndex), ~index);
							// Once a cell has been inserted for a row that had no entries, the row
							// now exists at that position. Flipping nextRowIndex to non-negative
							// makes later columns of the same row search from there instead of
							// inserting blindly.
							if (nextRowIndex < 0)
							{
								nextRowIndex = ~nextRowIndex;
							}
						}
					}
				}
			}

		}

		private void SelectAllCells()
		{
			AdjustSelectedCellsCollection();

			// The collection is created before this check, so it exists even when select-all is
			// refused. Row mode and the None/One modes never select all cells.
			if (fRowCount == 0 || fRowMode || fSelectionMode == iGSelectionMode.None || fSelectionMode == iGSelectionMode.One)
				return;

			fSelectedCells.Clear();
			// Capacity covers every cell. Cells are appended in row order and, within a row, in
			// column index order.
			fSelectedCells.SetCapacity(fRowCount * fColCount);

			for (int rowIndex = 0; rowIndex < fRowCount; rowIndex++)
			{
				// Column index 0 is the extra column and is never selected; the loop begins at 1.
				for (int colIndex = 1; colIndex < fColCount; colIndex++)
				{
					if (CanSelectCell(rowIndex, GetColOrder(colIndex), true))
						fSelectedCells.Insert(new iGCellNavigator(rowIndex, colIndex), fSelectedCells.Count);
				}
			}

			// The event is raised after the collection is fully rebuilt, and the whole control is
			// repainted because any number of cells may have changed.
			DoSelectionChanged();

			if (fRedraw)
				Invalidate();
		}

		private void SelectAllRows()
		{
			AdjustSelectedRowsCollection();

			if (fRowCount == 0)
				return;

			// In row mode the general selection mode decides. In cell mode, rows can only all be
			// selected when the row-selection setting allows more than one row.
			if (fRowMode)
			{
				if (fSelectionMode == iGSelectionMode.None || fSelectionMode == iGSelectionMode.One)
					return;
			}
			else
			{
				if (fRowSelectionInCellMode == iGRowSelectionInCellModeTypes.None ||
					fRowSelectionInCellMode == iGRowSelectionInCellModeTypes.SingleRow)
				{
					return;
				}
			}

			fSelectedRows.Clear();
			fSelectedRows.SetCapacity(fRowCount);

			for (int rowIndex = 0; rowIndex < fRowCount; rowIndex++)
			{
				if (CanSelectRow(rowIndex, true))
					fSelectedRows.Insert(rowIndex, fSelectedRows.Count);
			}

			DoSelectionChanged();

			if (fRedraw)
				Invalidate();
		}

		/// <summary>
		/// checkSelectionMode makes the call a no-op in None and One modes, where the selection is
		/// driven by the current cell. Internal callers pass false to clear regardless.
		/// </summary>
		private bool DeselectAll(bool invalidate, bool generateEvent, bool checkSelectionMode)
		{
			if (checkSelectionMode)
			{
				if (fSelectionMode == iGSelectionMode.None || fSelectionMode == iGSelectionMode.One)
					return false;
			}

			if (fRowMode)
				return DeselectAllRows(invalidate, generateEvent);
			else
				return DeselectAllCells(invalidate, generateEvent);
		}

		/// <summary>
		/// The parameterless overloads repaint and raise SelectionChanged.
		/// </summary>
		private void DeselectAllCells()
		{
			DeselectAllCells(true, true);
		}

		private void DeselectAllRows()
		{
			DeselectAllRows(true, true);
		}

		/// <summary>
		/// Returns false with no event when nothing was selected. Invalidation has to come before
		/// Clear, because InvalidateSelectedRows reads the collection to find what to repaint.
		/// </summary>
		private bool DeselectAllRows(bool invalidate, bool generateEvent)
		{
			AdjustSelectedRowsCollection();

			if (fSelectedRows.Count == 0)
				return false;

			if (fRedraw)
			{
				if (invalidate)
				{
					InvalidateSelectedRows();
				}
			}

			fSelectedRows.Clear();

			if (generateEvent)
				DoSelectionChanged();

			return true;
		}

		/// <summary>
		/// Same contract as DeselectAllRows, for the cell collection.
		/// </summary>
		private bool DeselectAllCells(bool invalidate, bool generateEvent)
		{
			AdjustSelectedCellsCollection();

			if (fSelectedCells.Count == 0)
				return false;

			if (fRedraw)
			{
				if (invalidate)
				{
					InvalidateSelectedCells();
				}
			}

			fSelectedCells.Clear();

			if (generateEvent)
				DoSelectionChanged();

			return true;
		}

		// Invalidates selected cells and rows
		private void InvalidateSelected()
		{
			// In cell mode, rows can also be selected through the row header, so both collections
			// are repainted. In row mode only rows exist.
			if (fRowMode)
			{
				InvalidateSelectedRows();
				return;
			}

			InvalidateSelectedRows();
			InvalidateSelectedCells();
		}

		private void InvalidateSelectedRows()
		{
			if (fSelectedRows != null && fSelectedRows.Count > 0)
			{
				// A single item repaints just its own area; more than one repaints the whole
				// control instead of each item separately.
				if (fSelectedRows.Count == 1)
					InvalidateRow(fSelectedRows.GetItem(0));
				else
					this.Invalidate();
			}
		}

		private void InvalidateSelectedCells()
		{
			if (fSelectedCells != null && fSelectedCells.Count > 0)
			{
				if (fSelectedCells.Count == 1)
				{
					iGCellNavigator c = fSelectedCells.GetItem(0);
					InvalidateCell(c.RowIndex, c.ColIndex);
				}
				else
					this.Invalidate();
			}
		}

		#endregion

		#region private virtual members related stuff

		private void ChangeSelectionOnCurCellChanged(ref bool raiseSelChanged)
		{
			// Only One mode ties the selection to the current cell. Changes are made without
			// repainting or raising the event; the result is OR-ed into raiseSelChanged for the
			// caller to act on.
			if (fSelectionMode == iGSelectionMode.One)
			{
                if (!fCurCell.IsEmpty)
                {
                    raiseSelChanged |= SetSelectedTrue(fCurCell.RowIndex, fCurCell.ColIndex, false, false);
                }
                else
                {
                    raiseSelChanged |= DeselectAll(false, false, false);
                }
			}
		}

		internal void ChangeSelectionOnCurCellKeyboardChange(iGCellNavigator oldCurCell, bool control, bool shift)
		{
			bool raiseSel = false;
			// Applies the keyboard selection rules after the current cell has moved from
			// oldCurCell. The event is raised once at the end if anything changed.
			switch (fSelectionMode)
			{
				case iGSelectionMode.None:
					fBeginSelectWithShiftCell = iGCellNavigator.Empty;
					break;

				case iGSelectionMode.One:
					fBeginSelectWithShiftCell = iGCellNavigator.Empty;
					if (!fCurCell.IsEmpty)
					{
						raiseSel = SetSelectedTrue(fCurCell.RowIndex, fCurCell.ColIndex, false, true);
					}
					else
					{
						raiseSel = DeselectAll(true, false, false);
					}
					break;

				case iGSelectionMode.MultiSimple:
				case iGSelectionMode.MultiExtended:
					// In MultiExtended mode an unmodified move selects only the new cell, and
					// Shift without Ctrl first clears everything so the range is rebuilt from
					// scratch. Ctrl alone moves the cursor and leaves the selection as it is.
					if (fSelectionMode == iGSelectionMode.MultiExtended)
					{
						if (!shift && !control)
						{
							fBeginSelectWithShiftCell = iGCellNavigator.Empty;
							if (!fCurCell.IsEmpty)
							{
								raiseSel = SetSelectedTrue(fCurCell.RowIndex, fCurCell.ColIndex, false, true);
							}
						}
						else if (!control)
						{
							raiseSel |= DeselectAll(true, false, false);
						}
					}

					if (!shift)
					{
						fBeginSelectWithShiftCell = iGCellNavigator.Empty;
					}
					else
					{
						if (!fCurCell.IsEmpty)
						{
							// A range needs an anchor. The old cell becomes the anchor on the
							// first Shift move, but only if it was in a normal row; once an anchor
							// exists, it is kept for later Shift moves. Otherwise the new cell is
							// just added to the selection.
							if (!oldCurCell.IsEmpty && (GetRowDataInternal(oldCurCell.RowIndex).Type == iGRowType.Normal || !fBeginSelectWithShiftCell.IsEmpty))
							{
								if (fBeginSelectWithShiftCell.IsEmpty)
									fBeginSelectWithShiftCell = oldCurCell;

								SelectGroup(fBeginSelectWithShiftCell, fCurCell, true);
								raiseSel = true;
								this.Invalidate();
							}
							else
								raiseSel = SetSelectedTrue(fCurCell.RowIndex, fCurCell.ColIndex, true, true);
						}
					}

					break;
			}

			if (raiseSel)
				DoSelectionChanged();
		}

		private void ChangeRowSelectionOnRowHdrMouseDownInCellMode(int rowIndex, bool ctrlPressed, bool shiftPressed)
		{
			// Handles row-header clicks while cells are the selection unit, following
			// fRowSelectionInCellMode; None ignores the click.
			if (fRowSelectionInCellMode == iGRowSelectionInCellModeTypes.None)
				return;

			AdjustSelectedRowsCollection();

			bool raiseSelectionChanged = false;

			bool controlMode = ctrlPressed && fRowSelectionInCellMode == iGRowSelectionInCellModeTypes.MultipleRows;

			// Shift-click selects or deselects every row between the last clicked row and this
			// one, following the state of the last clicked row. Without Ctrl, other selected rows
			// are dropped first. Clicking the same row again does nothing.
			if (shiftPressed &&
				fRowSelectionInCellMode == iGRowSelectionInCellModeTypes.MultipleRows &&
				fLastSelectedInCellModeRowIndex >= 0 && GetRowDataInternal(rowIndex).Type == iGRowType.Normal)
			{
				bool sel = GetRowSelectedDirect(fLastSelectedInCellModeRowIndex);
				if (fLastSelectedInCellModeRowIndex != rowIndex)
				{
					if (!controlMode)
						DeselectAllRows(false, false);
					SelectGroupOfRows(rowIndex, fLastSelectedInCellModeRowIndex, sel);
					raiseSelectionChanged = true;
					this.Invalidate();
				}
			}
			else
			{
				bool selected = GetRowSelectedDirect(rowIndex);
				bool onlyOneSelected = selected && fSelectedRows.Count == 1;
				// Pressing on an already selected row in MultipleRows mode changes nothing yet:
				// the toggle is deferred to mouse up, and the Ctrl state is stored for that
				// moment.
				if (selected && fRowSelectionInCellMode == iGRowSelectionInCellModeTypes.MultipleRows)
				{
					fChangeSelectionOnMouseUp = true;
					fCtrlWasPressedWhenMouseDown = ctrlPressed;
				}
				else
				{
					fLastSelectedInCellModeRowIndex = rowIndex;
					// Otherwise the click toggles. A selected row is deselected if Ctrl is held or
					// it is the only selected row; otherwise it becomes selected, replacing the
					// others unless Ctrl holds them.
					if (selected && (controlMode || onlyOneSelected))
					{
						raiseSelectionChanged |= SetRowSelectedFalse(rowIndex, true);
					}
					else
					{
						raiseSelectionChanged |= SetRowSelectedTrue(rowIndex, controlMode, true);
					}
				}
			}

			if (raiseSelectionChanged)
				DoSelectionChanged();
		}

		private void ChangeRowSelectionOnRowHdrMouseUpInCellMode(int rowIndex)
		{
			// Runs only when the matching mouse-down deferred the change, and then applies the
			// same toggle rule with the Ctrl state recorded at mouse down.
			if (!fChangeSelectionOnMouseUp)
				return;

			bool raiseSelectionChanged = false;

			bool controlMode = fCtrlWasPressedWhenMouseDown &&
				fRowSelectionInCellMode == iGRowSelectionInCellModeTypes.MultipleRows;

			bool selected = GetRowSelectedDirect(rowIndex);
			bool onlyOneSelected = selected && fSelectedRows.Count == 1;

			fLastSelectedInCellModeRowIndex = rowIndex;
			if (selected && (controlMode || onlyOneSelected))
			{
				raiseSelectionChanged |= SetRowSelectedFalse(rowIndex, true);
			}
			else
			{
				raiseSelectionChanged |= SetRowSelectedTrue(rowIndex, controlMode, true);
			}

			if (raiseSelectionChanged)
				DoSelectionChanged();
		}

		private void ChangeSelectionOnCellMouseDown(int rowIndex, int colIndex, bool ctrlPressed, bool shiftPressed, bool canDelayTillMouseUp)
		{
			AdjustSelectedCellsCollection();
			AdjustSelectedRowsCollection();

			// Both collections are created before the None check, so they exist even when the
			// click changes nothing.
			if (fSelectionMode == iGSelectionMode.None)
				return;

			bool raiseSelectionChanged = false;

			// In MultiSimple mode controlMode is always true, so every click toggles without
			// clearing. In MultiExtended it needs Ctrl.
			bool controlMode = ctrlPressed && fSelectionMode == iGSelectionMode.MultiExtended || fSelectionMode == iGSelectionMode.MultiSimple;

			iGCellNavigator mouseDownCell = new iGCellNavigator(rowIndex, colIndex);

			// A Shift-click range needs a current cell and a multi mode. The current cell becomes
			// the anchor on first use, but only from a normal row. The range takes the anchor's
			// own selected state, so it can select or deselect.
			if (shiftPressed &&
				!fCurCell.IsEmpty &&
				(fSelectionMode == iGSelectionMode.MultiExtended ||
				fSelectionMode == iGSelectionMode.MultiSimple) &&
				(!fBeginSelectWithShiftCell.IsEmpty || GetRowDataInternal(fCurCell.RowIndex).Type == iGRowType.Normal))
			{
				if (fBeginSelectWithShiftCell.IsEmpty)
					fBeginSelectWithShiftCell = fCurCell;

				bool sel = GetSelectedDirect(fBeginSelectWithShiftCell.RowIndex, fBeginSelectWithShiftCell.ColIndex);
				if (fCurCell != mouseDownCell)
				{
					if (!controlMode)
						DeselectAll(false, false, false);
					SelectGroup(mouseDownCell, fBeginSelectWithShiftCell, sel);
					raiseSelectionChanged = true;
					this.Invalidate();
				}
			}
			else
			{
				fBeginSelectWithShiftCell = iGCellNavigator.Empty;

				bool selected = GetSelectedDirect(mouseDownCell.RowIndex, mouseDownCell.ColIndex);

				// Pressing an already selected cell in a multi mode defers the toggle to mouse up
				// when the caller allows it, so an existing multi-selection is not changed at the
				// moment of pressing.
				if (canDelayTillMouseUp && selected &&
					(fSelectionMode == iGSelectionMode.MultiSimple ||
					fSelectionMode == iGSelectionMode.MultiExtended))
				{
					fChangeSelectionOnMouseUp = true;
					fCtrlWasPressedWhenMouseDown = ctrlPressed;
				}
				else
				{
					if (selected && controlMode)
					{
						raiseSelectionChanged |= SetSelectedFalse(rowIndex, colIndex, true);
					}
					else
					{
						raiseSelectionChanged |= SetSelectedTrue(rowIndex, colIndex, controlMode, true);
					}
				}
			}

			if (raiseSelectionChanged)
				DoSelectionChanged();
		}

		private void ChangeSelectionOnCellMouseUp()
		{
			// fMouseData holds a column order, which is converted to an index here. If the column
			// is not part of selection, the target cell in that row is chosen by the helper.
			int colIndex = GetColIndex(fMouseData.ColOrder);
			ChangeSelectionOnMouseUpInternal(fMouseData.RowIndex, colIndex, GetColData(colIndex).IncludeInSelect);
		}

		private void ChangeSelectionOnLevelAreaMouseUp(int rowIndex)
		{
			// Clicks in the level area carry no column, so the cell to select is always chosen
			// from the row.
			ChangeSelectionOnMouseUpInternal(rowIndex, -1, false);
		}

		private void ChangeSelectionOnRowHdrMouseUp()
		{
			// In cell mode with row selection enabled, row-header releases change row selection
			// instead of cell selection.
			if (fRowMode)
				ChangeSelectionOnMouseUpInternal(fMouseData.RowIndex, -1, false);
			else
			{
				if (fRowSelectionInCellMode == iGRowSelectionInCellModeTypes.None)
				{
					ChangeSelectionOnMouseUpInternal(fMouseData.RowIndex, -1, false);
				}
				else
				{
					ChangeRowSelectionOnRowHdrMouseUpInCellMode(fMouseData.RowIndex);
				}
			}
		}

		// if isColIndexSpecified is false then the cell to select in <rowIndex> row
		// is determined here and <colIndex> parameter is ignored
		// if isColIndexSpecified is true then ordinary mouse event on column <colIndex>
		// is being processed and <colIndex> is really specified
		private void ChangeSelectionOnMouseUpInternal(int rowIndex, int colIndex, bool isColIndexSpecified)
		{
			// Ignored unless the mouse-down deferred the change.
			if (!fChangeSelectionOnMouseUp)
				return;

			if (!isColIndexSpecified)
			{
				// A negative result means the row has no cell that can be chosen, and nothing
				// changes.
				colIndex = GetColIndexOfCellToSelectWhenNotIncludedInSelectionColIsClicked(rowIndex);
				if (colIndex < 0)
					return;
			}
			else if (!CanSelectCell(rowIndex, GetColOrder(colIndex), false))
				return;

			bool raiseSelectionChanged = false;

			// Same toggle rule as mouse down: in MultiSimple, or in MultiExtended with Ctrl held
			// at mouse down, the cell toggles; otherwise it becomes the only selection.
			bool controlMode = fCtrlWasPressedWhenMouseDown &&
				fSelectionMode == iGSelectionMode.MultiExtended || fSelectionMode == iGSelectionMode.MultiSimple;

			bool selected = GetSelectedDirect(rowIndex, colIndex);
			if (selected && controlMode)
			{
				raiseSelectionChanged |= SetSelectedFalse(rowIndex, colIndex, true);
			}
			else
			{
				raiseSelectionChanged |= SetSelectedTrue(rowIndex, colIndex, controlMode, true);
			}

			if (raiseSelectionChanged)
				DoSelectionChanged();
		}

		#endregion

		#endregion

	}

}
