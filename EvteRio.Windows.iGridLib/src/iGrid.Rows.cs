/*
 * Manages the grid's rows. Row data lives in fixed-capacity pages, and fRowsMap maps each grid row
 * index to a page and a slot. Navigators of removed rows go onto a stack and are reused first by
 * the next add. Adding, removing, moving and clearing rows must keep a shared set of counters in
 * step: visible row count and height, last visible row index, first on-screen row index and the
 * number of visible rows before it, group and non-sortable row counts, row keys, selection and
 * current cell. Scroll bars are adjusted and the control invalidated only while fRedraw is set.
 */
using System;
using System.Drawing.Imaging;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.ComponentModel.Design.Serialization;
using System.Windows.Forms;
using System.Security.Permissions;

namespace EvteRio.Windows.iGridLib
{	
	//---------------------------------------------------------------------------------------
	//iGrid
	//---------------------------------------------------------------------------------------
	#region iGrid

	public partial class iGrid : Control, ISupportInitialize
	{
		#region Constructor/Destructor

		/// <summary>
		/// This method initializes all default values
		/// </summary>
		void InitializeData()
		{
			#region initialize member variables

			//default col and row
			fColCollection = new iGColCollection(this);
			// The row, column and cell collections each take this grid as their owner.
			fRowCollection = new iGRowCollection(this);
			fCellCollection = new iGCellCollection(this);
			
			// The default column pattern and header data are set up before AddColRange runs, so
			// both exist when the initial column range is added.
			fDefaultCol = new iGColPattern(this);
			CreateHeaderData();
			AddColRange(0, null, 1 , false);
			
			fDefaultRow = new iGRowPattern();

			// The row text column object is built from the index returned by GetRowTextColIndex at
			// this point.
			fRowTextColObject = new iGCol(this, GetRowTextColIndex());
			// The per-level group row style array starts with one entry, taken from Clone of the
			// default group row style.
			fAutoGroupRowLevelStyles = new iGCellStyle[1];
			fAutoGroupRowLevelStyles[0] = iGInternalInfrastructure.GetDefaultGroupRowStyle().Clone();
			
			fHeaderRowCollection = new iGHdrRowCollection(this);
			fColHdrCollection = new iGColHdrCollection(this);

			#endregion
		}

		#endregion

		#region Events

		/// <summary>
		/// Occurs when the current cell is about to be changed by the user.
		/// </summary>
		[Category("Selection")]
		[Description("Occurs when the current cell is about to be changed by the user.")]
		public event iGCurCellChangeRequestEventHandler CurCellChangeRequest
		{
			// Subscriptions go into the delegate field ej. Because += combines delegates, a
			// handler added twice runs twice, and each -= removes one instance.
			add { ej += value; }
			remove { ej -= value; }
		}

		/// <summary>
		/// Occurs when the current row is changed.
		/// </summary>
		[Category("Selection")]
		[Description("Occurs when the current row is changed.")]
		public event EventHandler CurRowChanged
		{
			add { ek += value; }
			remove { ek -= value; }
		}

		/// <summary>
		/// Occurs when the current row is about to be changed by the user.
		/// </summary>
		[Category("Selection")]
		[Description("Occurs when the current row is about to be changed by the user.")]
		public event iGCurRowChangeRequestEventHandler CurRowChangeRequest
		{
			add { el += value; }
			remove { el -= value; }
		}

		/// <summary>
		/// Occurs when the selection is changed.
		/// </summary>
		[Category("Selection")]
		[Description("Occurs when the selection is changed.")]
		public event EventHandler SelectionChanged
		{
			add { em += value; }
			remove { em -= value; }
		}

		#endregion
	
	//---------------------------------------------------------------------------------------
	//Row functions
	//---------------------------------------------------------------------------------------
	#region Row functions
	
	private bool IsKeyValid(string key)
	{
		// Only null and the empty string are rejected, so a key made of spaces counts as valid.
		return key != null && key.Length > 0;
	}

	/// <summary>
	/// Works out whether a row sits at an even position (1-based) among visible rows by walking
	/// from a known reference row. Each visible row passed on the way flips the result.
	/// </summary>
	private bool IsEvenRowInternal(int rowIndex)
	{
		int factor, visRowsAreEven;
		bool isEven;
		int firstVisibleOnScreenRowIndex;
		// For a frozen row the walk starts at row 0 with isEven false, so the first visible frozen
		// row reads as odd.
		if(rowIndex < fFrozenRowCount)
		{
			factor = 1;
			isEven = false;
			firstVisibleOnScreenRowIndex = 0;
		}
		else
		{
			// Otherwise the walk starts at the first on-screen row and steps forward or backward
			// toward rowIndex. The starting parity comes from the visible rows before that row.
			// For example, with 5 visible rows before row 10, row 10 is the 6th row and starts as
			// even. If rows 10 and 11 are visible, row 12 flips twice and also returns true.
			factor = (rowIndex >= fFirstVisibleOnScreenRowIndex) ? 1 : -1;
			visRowsAreEven = (fVisibleRowCountBeforeFirstVisibleOnScreen % 2);
			isEven = (visRowsAreEven == 1);
			firstVisibleOnScreenRowIndex = fFirstVisibleOnScreenRowIndex;
		}
		iGRowData rd;
		// The bounds check stops the walk at either end of the row range, even if rowIndex is
		// never reached.
		for(int i = firstVisibleOnScreenRowIndex; i != rowIndex && i >= 0 && i < fRowCount; i += factor)
		{
			rd = GetRowData(i);
			if(IsRowVisible(rd.Visible, rd.ParentExpanded))
			{
				isEven = !isEven;
			}
		}
		return isEven;
	}

	internal void SetRowParentExpanded(int rowIndex, bool value)
	{
		// The internal call reports whether the layout change needs new scroll bars. Both scroll
		// bar adjustment and repaint are skipped while fRedraw is off.
		bool adjustScrollBars = SetRowParentExpandedInternal(rowIndex, value);
		if(fRedraw)
		{
			if(adjustScrollBars) AdjustScrollBars();
			Invalidate();
		}
	}

	private bool SetRowParentExpandedInternal(int rowIndex, bool value)
	{
		iGRowNavigator rowNavig = fRowsMap[rowIndex];
		iGRowData rowData = fPages[rowNavig.PageIndex].GetRowData(rowNavig.RowIndex);
		// An unchanged value returns false and does no layout work.
		if(rowData.ParentExpanded == value)
			return false;
		fPages[rowNavig.PageIndex].SetRowParentExpanded(rowNavig.RowIndex, value);
		// The old and new visibility are both worked out from the flags read before the write,
		// with the height passed unchanged. RowDataHeightOrVisibleChanged's result becomes this
		// method's return value.
		return RowDataHeightOrVisibleChanged(rowIndex, IsRowVisible(rowData.Visible, rowData.ParentExpanded), IsRowVisible(rowData.Visible, value), rowData.Height, rowData.Height, true);
	}

	internal bool IsRowVisibleInternal(int rowIndex)
	{
		iGRowData rowData = GetRowDataInternal(rowIndex);
		return IsRowVisible(rowData.Visible, rowData.ParentExpanded);
	}

	internal bool IsRowVisible(bool rowDataVisible, bool rowDataParentExpanded)
	{
		// A row whose own Visible flag is true is still hidden when ParentExpanded is false.
		return (rowDataVisible && rowDataParentExpanded);
	}

	internal void MoveRows(int srcIndex, int count, int rowBefore)
	{
		CheckRowIndexAndCount(srcIndex, count);
		// rowBefore may equal fRowCount, which means moving the rows to the end.
		if(rowBefore != fRowCount)
		{
			CheckRowIndex(rowBefore);
		}
		// Only a rowBefore strictly inside the moved block is rejected. rowBefore equal to
		// srcIndex or srcIndex + count maps to a destination equal to srcIndex, so the move does
		// nothing.
		if(rowBefore > srcIndex && rowBefore < srcIndex + count)
		{
			throw new ArgumentException();
		}
		if(fStaySorted)
		{
			throw new InvalidOperationException("Cannot move rows in stay sorted mode");
		}
		MoveRowsInternal(srcIndex, count, GetDstIndexFromRowBefore(srcIndex, count, rowBefore), true);
		if(fRedraw)
		{
			Invalidate();
		}
	}

	/// <summary>
	/// Turns an insert-before position into the index where the first moved row ends up once the
	/// block has been taken out. For example, with srcIndex 2, count 3 and rowBefore 8, rows 5 to 7
	/// slide up to 2 to 4, so the block lands at 5 to 7, just before the old row 8. Moving upward
	/// needs no correction.
	/// </summary>
	private int GetDstIndexFromRowBefore(int srcIndex, int count, int rowBefore)
	{
		if(srcIndex < rowBefore)
		{
			return rowBefore - count;
		}
		else
		{
			return rowBefore;
		}
	}

	/// <summary>
	/// Updates the first on-screen row index and the count of visible rows before it after a row
	/// moves from srcIndex to dstIndex. Two cases are handled: crossing the boundary between frozen
	/// and scrolling rows, and crossing the first on-screen row.
	/// </summary>
	private void AdjustFirstVisibleRowAfterMove(int srcIndex, int dstIndex, bool wasParentExpanded, bool adjustScrollBars)
	{
		bool movedOutsideOnScreen;
		iGRowData belowData, aboveData;
		
		// True when the move goes from the scrolling part into the frozen rows, or the other way.
		movedOutsideOnScreen = ((srcIndex >= fFrozenRowCount && dstIndex < fFrozenRowCount)
					|| (srcIndex < fFrozenRowCount && dstIndex >= fFrozenRowCount)); 
		//check if rows have changed places
		if(fFirstVisibleOnScreenRowIndex > fFrozenRowCount)
		{
			int oldFirstVisibleRowIndex;
			bool movedAcrossFirstVisibleRow;
			
			// True when the move crosses the first on-screen row in either direction.
			movedAcrossFirstVisibleRow = ((srcIndex >= fFirstVisibleOnScreenRowIndex && dstIndex < fFirstVisibleOnScreenRowIndex)
								|| (srcIndex < fFirstVisibleOnScreenRowIndex && dstIndex >= fFirstVisibleOnScreenRowIndex));
			oldFirstVisibleRowIndex = fFirstVisibleOnScreenRowIndex; //it will be changed, but we need the old value

			//rows moved across the first on screen
			if(movedAcrossFirstVisibleRow)
			{
				// A row taken from below and placed above the first on-screen row pushes that
				// row's index down by one. A move the other way pulls it up by one.
				if(srcIndex > dstIndex)
					fFirstVisibleOnScreenRowIndex++;
				else
					fFirstVisibleOnScreenRowIndex--;				
			}
			
			//rows moved across the first on screen or across the border between frozen and normal rows
			if(movedOutsideOnScreen)
			{			
				// A frozen row moved into the scrolling part. The rows at fFrozenRowCount - 1 and
				// dstIndex are compared, and the result is reported as a change at index
				// fFrozenRowCount.
				if(srcIndex < fFrozenRowCount)
				{				
					aboveData = GetRowDataInternal(fFrozenRowCount - 1);
					belowData = GetRowDataInternal(dstIndex);
					if(dstIndex < oldFirstVisibleRowIndex)
					{
						//added above
						RowDataHeightOrVisibleChanged(fFrozenRowCount, IsRowVisible(aboveData.Visible, aboveData.ParentExpanded), IsRowVisible(belowData.Visible, belowData.ParentExpanded), 
													aboveData.Height, belowData.Height, false);
					}
					else
					{
						//removed aboveFirstVisibleRow
						RowDataHeightOrVisibleChanged(fFrozenRowCount, IsRowVisible(aboveData.Visible, aboveData.ParentExpanded), false, aboveData.Height, 0, false);
						// When the destination is at or past the old first on-screen row, a
						// visible row at dstIndex no longer counts as being before it.
						if(IsRowVisible(belowData.Visible, belowData.ParentExpanded))
						{
							fVisibleRowCountBeforeFirstVisibleOnScreen--;
						}
					}
				}
				else
				{
					// A scrolling row moved into the frozen rows. The rows at fFrozenRowCount and
					// dstIndex are compared.
					belowData = GetRowDataInternal(fFrozenRowCount);
					aboveData = GetRowDataInternal(dstIndex);
					if(srcIndex < oldFirstVisibleRowIndex)
					{
						//removed above
						RowDataHeightOrVisibleChanged(fFrozenRowCount, IsRowVisible(aboveData.Visible, aboveData.ParentExpanded), IsRowVisible(belowData.Visible, belowData.ParentExpanded), 
													aboveData.Height, belowData.Height, false);
					}
					else
					{
						//added aboveFirstVisibleRow
						RowDataHeightOrVisibleChanged(fFrozenRowCount, false, IsRowVisible(belowData.Visible, belowData.ParentExpanded), 0, belowData.Height, false);
						// When the source was at or below the old first on-screen row, a visible
						// row at dstIndex adds one to the count of rows before it.
						if(IsRowVisible(aboveData.Visible, aboveData.ParentExpanded))
						{
							fVisibleRowCountBeforeFirstVisibleOnScreen++;
						}
					}

				}
			}
			else if(movedAcrossFirstVisibleRow)
			{			
				// A move upward across the first on-screen row adds the row at dstIndex to the
				// rows above it. A move downward removes it.
				if(srcIndex > dstIndex)
				{
					//added aboveFirstVisibleRow
					belowData = GetRowDataInternal(dstIndex);
					RowDataHeightOrVisibleChanged(fFrozenRowCount, false, IsRowVisible(belowData.Visible, belowData.ParentExpanded), 0, belowData.Height, false);
					if(IsRowVisible(belowData.Visible, belowData.ParentExpanded))
					{
						fVisibleRowCountBeforeFirstVisibleOnScreen++;
					}
				}
				else
				{
					//removed aboveFirstVisibleRow
					aboveData = GetRowDataInternal(dstIndex);
					RowDataHeightOrVisibleChanged(fFrozenRowCount, IsRowVisible(aboveData.Visible, wasParentExpanded), false, aboveData.Height, 0, false);
					if(IsRowVisible(aboveData.Visible, aboveData.ParentExpanded))
					{
						fVisibleRowCountBeforeFirstVisibleOnScreen--;
					}
				}
			}
		}
		else if(movedOutsideOnScreen)
		{
			// Here the first on-screen row is not past the frozen rows, so only the before-count
			// is corrected. It changes when the two rows trading places across the frozen boundary
			// differ in visibility.
			belowData = GetRowDataInternal(dstIndex);
			if(dstIndex > srcIndex)
			{
				aboveData = GetRowDataInternal(fFrozenRowCount - 1);
				if(IsRowVisible(belowData.Visible, belowData.ParentExpanded))
				{
					if(!IsRowVisible(aboveData.Visible, belowData.ParentExpanded))
					{
						fVisibleRowCountBeforeFirstVisibleOnScreen--;
					}
				}
				else if(IsRowVisible(aboveData.Visible, aboveData.ParentExpanded))
				{
					fVisibleRowCountBeforeFirstVisibleOnScreen++;
				}
			}
			else
			{
				aboveData = GetRowDataInternal(fFrozenRowCount);
				if(IsRowVisible(belowData.Visible, belowData.ParentExpanded))
				{
					if(!IsRowVisible(aboveData.Visible, aboveData.ParentExpanded))
					{
						fVisibleRowCountBeforeFirstVisibleOnScreen++;
					}
				}
				else if(IsRowVisible(aboveData.Visible, aboveData.ParentExpanded))
				{
					fVisibleRowCountBeforeFirstVisibleOnScreen--;
				}
			}
		}
		// Scroll bars are recalculated only when the caller asks and the frozen boundary was
		// crossed.
		if(adjustScrollBars)
		{
			if(movedOutsideOnScreen)
			{
				AdjustScrollBars();
			}
		}
	}
		
	private void MoveRowsInternal(int srcIndex, int count, int dstIndex, bool adjustScrollBars)
	{
		// Any edit is cancelled even when the move turns out to do nothing.
		CancelAnyEdit();
		if(srcIndex == dstIndex)
		{
			return;
		}
		//move the row data
		iGArrayManager.MoveElement(fRowsMap, srcIndex, dstIndex, count);
		if(fSelectedCells != null)
			fSelectedCells.OnRowRangeMoved(srcIndex, dstIndex, count);
		if(fSelectedRows != null)
			fSelectedRows.OnRowRangeMoved(srcIndex, dstIndex, count);
		// The anchor row for cell-mode selection is dropped, because its index may no longer point
		// at the same row.
		fLastSelectedInCellModeRowIndex = -1;
		CurCellAfterRowsMove(srcIndex, count, dstIndex);
		fRowKeys.AfterItemIndecesChanged(fRowCount, srcIndex, count, dstIndex);
		// The last visible row was inside the moved block. Moving down shifts it by the same
		// distance: src 2, dst 5 and last visible 3 give 6. Moving up takes the block away from
		// the end, so the last visible row is searched again from the block's old last index.
		if(fLastVisibleRowIndex >= srcIndex && fLastVisibleRowIndex < srcIndex + count)
		{							
			if(dstIndex > srcIndex)
			{
				fLastVisibleRowIndex = fLastVisibleRowIndex + dstIndex - srcIndex;
			}
			else
			{
				fLastVisibleRowIndex = GetLastVisibleRowIndex(srcIndex + count - 1);
			}			
		}
		else if(fLastVisibleRowIndex > srcIndex && fLastVisibleRowIndex < dstIndex + count)
		{
			int index = GetLastVisibleRowIndex(dstIndex + count - 1, dstIndex);
			if(index >= 0)
			{
				fLastVisibleRowIndex = index;
			}
			else
			{
				fLastVisibleRowIndex = fLastVisibleRowIndex - count;
			}
		}
		else if(fLastVisibleRowIndex < srcIndex && fLastVisibleRowIndex >= dstIndex)
		{
			fLastVisibleRowIndex = fLastVisibleRowIndex + count;
		}
	}
		
	internal int RowKeyToIndex(string key, bool throwException)
	{
		// For a null or empty key this either throws or returns -1, depending on throwException.
		if(!IsKeyValid(key))
		{
			if(throwException)
			{
				throw new ArgumentNullException();
			}
			return -1;
		}
		int rowIndex = GetRowIndexFromKey(key);
		// For an unknown key, throwException true gives an ArgumentException. Otherwise the
		// negative lookup result is returned as is.
		if(rowIndex < 0)
		{
			if(throwException)
			{
				throw new System.ArgumentException("Invalid key");
			}
		}
		return rowIndex;
	}
	
		//---------------------------------------------------------------------------------------
		#region rows keys
		
		private void RowsKeys_BeforeAddRows(int rowBefore, int rowCount)
		{
			// Runs before fRowCount is increased, so the key index receives the count from before
			// the insert.
			fRowKeys.BeforeAddItems(rowBefore, rowCount, fRowCount);
		}

		/// <summary>
		/// Sorting changes row order, so the key index is rebuilt. It is marked unsorted, each
		/// row's key is registered at its new index without a uniqueness check, and it is then
		/// sorted if it needs to be.
		/// </summary>
		private void RowsKeys_AfterSort()
		{
			fRowKeys.SetNotSorted();
			string key;
			for(int i = 0; i < fRowCount; i++)
			{
				key = GetRowDataInternal(i).Key;
				fRowKeys.SetItemKeyNoTrim(i, key, null, fRowCount, cDefaultPageCapacity, false);
			}
			fRowKeys.SortIfShouldBeSorted(fRowCount);
		}

		private void RowsKeys_BeforeRemoveRows(int rowIndex, int rowCount)
		{
			fRowKeys.BeforeRemoveItems(rowIndex, rowCount, fRowCount);
		}

		internal void SetRowKey(int rowIndex, string key, bool checkUnique)
		{
			CheckRowIndex(rowIndex);
			// The page stores the key returned by SetItemKey, not the argument. The row's current
			// key is passed in so the index can replace it.
			key = fRowKeys.SetItemKey(rowIndex, key, GetRowDataInternal(rowIndex).Key, fRowCount, cDefaultPageCapacity, checkUnique);
			SetRowKeyInternal(rowIndex, key);
		}

		private int GetRowIndexFromKey(string key)
		{
			return fRowKeys.GetItemIndexFromKey(key, fRowCount);
		}

		internal bool RowKeyExists(string key)
		{
			// Unlike RowKeyToIndex with throwException false, a null or empty key here always
			// throws.
			if(!IsKeyValid(key))
			{
				throw new ArgumentNullException();
			}
			return (GetRowIndexFromKey(key) >= 0);
		}

		/// <summary>
		/// Writes only to the page. The key index is not touched, so callers must update fRowKeys
		/// as well, as SetRowKey does.
		/// </summary>
		private void SetRowKeyInternal(int rowIndex, string value)
		{
			iGRowNavigator rowNavig = fRowsMap[rowIndex]; 
			fPages[rowNavig.PageIndex].SetRowKeyInternal(rowNavig.RowIndex, value);
		}

		#endregion // rows keys
		
		//---------------------------------------------------------------------------------------

		private void GetRowCells(int rowIndex, iGCellData[] cells)
		{
			// Fills an array the caller supplies, so sizing it to the column count is the caller's
			// job.
			iGRowNavigator rowNavig = fRowsMap[rowIndex]; 
			iGPage page = fPages[rowNavig.PageIndex];

			// get the row into the cell collection
			page.GetRowCells(rowNavig.RowIndex, cells);
		}

		internal iGCellPattern[] GetRowCellPatterns(int rowIndex)
		{
			CheckRowIndex(rowIndex);

			iGCellPattern[] cells = new iGCellPattern[fColCount];
			iGRowNavigator rowNavig= fRowsMap[rowIndex]; 
			iGPage page = fPages[rowNavig.PageIndex];

			// get the row into the cell collection
			for(int i = cells.Length - 1; i >= 0; i--)
			{
				// Each column gets a new iGCellPattern built from the page's cell data for this
				// row.
				cells[i] = new iGCellPattern(page.GetCellData(rowNavig.RowIndex, i));
			}

			return cells;
		}

		internal void SetRowCells(int rowIndex, iGCellPattern[] value)
		{
			CheckRowIndex(rowIndex);
			// The array must have exactly one pattern per column.
			if(value == null || value.Length != fColCount)
			{
				throw new ArgumentException();
			}
			SetRowCells(rowIndex, value, 0);
		}

		/// <summary>
		/// Does no checks. It reads value[index] through value[index + fColCount - 1], so the array
		/// must hold at least index + fColCount entries.
		/// </summary>
		internal void SetRowCells(int rowIndex, iGCellPattern[] value, int index)
		{
			iGRowNavigator rowNavig= fRowsMap[rowIndex]; 
			iGPage page = fPages[rowNavig.PageIndex];

			// get the row into the cell collection
			for(int i = 0; i < fColCount; i++)
			{
				page.SetCell(rowNavig.RowIndex, i, value[i + index].fData);
			}
		}

		#region AddRowRange
		/// <summary>
		/// This method add the specified rows into the row collection. Notice that all unspecified data are copied 
		/// from the row pattern. Also all cells in this row are default
		/// </summary>
		/// <param name="rowBefore"></param>
		/// <param name="count"></param>
		/// <returns>Index of first row inserted</returns>
		internal int AddRowRange(int rowBefore, int count)
		{
			// the default is a visible normal row with no children and with no special style
			return AddRowRange(rowBefore, count, fDefaultRow.fRowData, true);
		}

		internal int AddRowRange(int rowBefore, int count, iGRowPattern rowPattern)
		{
			// A null pattern is rejected. Otherwise its row data is used, with the group and
			// stay-sorted adjustments turned on.
			if(rowPattern == null)
			{
				throw new ArgumentNullException();
			}
			return AddRowRange(rowBefore, count, rowPattern.fRowData, true);
		}

		internal int AddRowRange(int rowBefore, int count, iGRowData rowData, bool checkGroupAndSortParams)
		{
		// Editing and search-as-type are cancelled before validation, so they end even if the call
		// then throws.
		CancelAnyEdit();
		CancelSearchAsType();
		if(fColCount == 0)
		{
			throw new Exception("Cannot add rows to grid without columns");
		}
		// rowBefore may equal fRowCount, which appends the rows.
		if(rowBefore < 0 || rowBefore > fRowCount || count < 0)
		{
			throw new ArgumentOutOfRangeException();
		}
		// A count of zero changes nothing and returns -1.
		if(count == 0)
			return -1;
		CheckRowData(rowData.Height, rowData.Level);
		if(rowData.Key != null && fRowKeys.GetCheckUnique())
		{
			//in case of unique keys and adding just 1 row, it is enough to check in advance if the key exists
			//but when inserting multiple rows they would all have the same key 
			if(count > 1 || fRowKeys.GetItemIndexFromKey(rowData.Key, fRowCount) >= 0)
				throw new System.ArgumentException("Key already exists");
		}
		// In stay-sorted mode the insertion point is replaced by a computed one, and the method
		// returns that adjusted index. ParentExpanded follows the row's level and its neighbour.
		if(checkGroupAndSortParams)
		{
			if(fStaySorted)
				rowBefore = GetRowBeforeToInsert(rowData.Type, rowData.CellStyle, rowBefore);
			rowData.ParentExpanded = GetRowBeforeParentExpanded(rowBefore, rowData.Level);
		}
		// Group rows are refused in stay-sorted mode or when a tree column is set. Otherwise they
		// are added to fGroupRowCount.
		if(rowData.Type == iGRowType.AutoGroupRow || rowData.Type == iGRowType.ManualGroupRow)
		{
			if(fStaySorted)
			{
				throw new ArgumentException("Cannot create group rows in stay sorted mode");
			}
			else if(IsTreeColSpecified())
			{
				throw new InvalidOperationException("Cannot create group rows when the tree column is different from the first");
			}
			fGroupRowCount += count;
		}
		AdjustMouseDataBeforeRowAdded(rowBefore, count);
		if(!rowData.Sortable)
			fNotSortableRowCount += count;
		//adjust layout
		int borderSize = 0;
		int groupBoxHeight = 0;
		bool vScrollBarVisible = false;
		// The scroll bar state is recorded before insertion, so columns are auto-resized only if
		// adding rows makes the vertical scroll bar appear or vanish.
		if(fAutoResizeCols)
		{
			//remember the height of the header area		
			borderSize = GetBorderSize();
			groupBoxHeight = GetHeaderWithGroupBoxAreaHeight();
			vScrollBarVisible = GetVScrollBarVisible(groupBoxHeight, borderSize);
		}
		// Key positions are shifted before the map grows, while fRowCount still holds the old
		// count.
		RowsKeys_BeforeAddRows(rowBefore, count);

		//create or extend the rowsMap
		fRowsMap = (iGRowNavigator[])iGArrayManager.ExtendArray(fRowsMap, typeof(iGRowNavigator), 
			rowBefore, count, fRowCount, false);

		// put them into the pages
		int i = count;
		// ExtendArray opens count empty slots at rowBefore in the map. rowsMapIndex fills them in
		// order, and i counts the rows still without storage.
		int rowsMapIndex = rowBefore;
		iGRowNavigator rowNavig;
		int freeCapacity;
		{
			// add any rows that we need to re-use from the deleted list

			// loop until we have found all the deleted row indexes
			for(; fDeletedRows.Count > 0 && i > 0; i--)
			{
				// Recycled navigators are used first. Their cells are reset to fDefaultCells and
				// their data overwritten with rowData.
				rowNavig = (iGRowNavigator)fDeletedRows.Pop();
				fRowsMap[rowsMapIndex++] = rowNavig;
				iGPage tmpPage = fPages[rowNavig.PageIndex];
				tmpPage.SetRowCells(rowNavig.RowIndex, fDefaultCells);
				tmpPage.SetRowData(rowNavig.RowIndex, rowData);
			}
		}
		// the free space is searched from the last existing page on
		int firstFillPageIndex = fPageCount > 0 ? fPageCount - 1 : 0;
		
		//adjust pages if there are not enough
		{
			// calculate the number of pages required
			freeCapacity = i;
			// freeCapacity ends up as the number of new pages needed. It is the rows left after
			// filling the last page, rounded up to whole pages. For example, with capacity 100, a
			// last page holding 70 rows and 250 rows to place, 220 rows remain, which needs 3
			// pages.
			if(fPageCount > 0)
			{
				freeCapacity -= (fPageCapacity - fPages[fPageCount - 1].fRowCount);
			}
			if(freeCapacity < 0)
			{
				freeCapacity = 0;
			}
			else
			{
				freeCapacity = (freeCapacity - 1) / fPageCapacity + 1;
			}

			//if there are not enough pages, extend the grid data
			if(freeCapacity + fPageCount > fPages.Length)
			{
				// The page array at least doubles, and grows further if more is needed. For
				// example, a length of 4 with 3 pages in use and 3 pages needed grows to 8.
				int newLength = 2 * fPages.Length;
				if(newLength < freeCapacity + fPageCount)
				{
					newLength = freeCapacity + fPageCount;
				}
				iGPage[] newPages = new iGPage [ newLength ];
				if(fPageCount > 0)
					Array.Copy(fPages, 0, newPages, 0, fPageCount); // copy the page data to the new array
				fPages = newPages;
			}

			// allocate new pages
			for(int pageIndex = fPageCount + freeCapacity - 1; pageIndex >= fPageCount; pageIndex--)
			{
				// Only the new pages are constructed, sized to the page capacity and the current
				// column count.
				fPages[pageIndex] = new iGPage(fPageCapacity, fColCount);
			}
			fPageCount = fPageCount + freeCapacity;
		}

		// Put everything lying around into the empty spaces
		for(int pageIndex = firstFillPageIndex; i > 0; pageIndex++)
		{
			// check for space in the pages
			iGPage page = fPages[pageIndex];
			int spareRows = fPageCapacity - page.fRowCount;
			if(spareRows > i) spareRows = i;
			if(spareRows > 0)
			{
				// add the nessessary number of rows
				int rowsIdx = page.AddRows(spareRows, fDefaultCells, rowData);
				for (int j=0; j<spareRows; j++) 
				{
					// and add them to the map
					fRowsMap[rowsMapIndex++] = new iGRowNavigator(pageIndex, rowsIdx++);
				}
				i -= spareRows;
			}
		}

		//adjust rows
		fRowCount += count;
		string key = rowData.Key;	
		// All inserted rows get the same key. When keys must be unique, the earlier check has
		// already limited this to one row.
		if(key != null && key.Length > 0)
		{
			for(rowsMapIndex = rowBefore + count - 1; rowsMapIndex >= rowBefore; rowsMapIndex--)
			{
				fRowKeys.SetItemKeyNoTrim(rowsMapIndex, key, null, fRowCount,
					cDefaultPageCapacity, false);
			}
		}
		bool rowVisible = IsRowVisible(rowData.Visible, rowData.ParentExpanded);
		if(rowVisible)
		{
			fVisibleRowsHeight += count * rowData.Height;
			fVisibleRowCount += count;
		}
		// Rows inserted after the last visible row become the new last visible row only if they
		// are visible. Rows inserted at or before it push it down by count: a last visible row of
		// 4 with 2 rows inserted at 3 becomes 6.
		if(rowBefore > fLastVisibleRowIndex)
		{
			if(rowVisible)
			{
				fLastVisibleRowIndex = rowBefore + count - 1;
			}
		}
		else
		{
			fLastVisibleRowIndex = fLastVisibleRowIndex + count;
		}
		//adjust selection
		if(fSelectedCells != null)
			fSelectedCells.OnRowRangeAdded(rowBefore, count);
		if(fSelectedRows != null)
			fSelectedRows.OnRowRangeAdded(rowBefore, count);
		// The cell-mode selection anchor is reset, because indices shifted.
		fLastSelectedInCellModeRowIndex = -1;
		CurCellOnRowAdded(rowBefore, count);
		//adjust layout
		if(fAutoResizeCols)
		{
			if(vScrollBarVisible != GetVScrollBarVisible(groupBoxHeight, borderSize))
				DoAutoResizeCols(0, 0, false, true);
		}
		//adjust scroll bars
		iGRowSetChangeEventArgs e = new iGRowSetChangeEventArgs(rowBefore, count);
		// Row listeners are notified after all internal state is consistent and before repainting.
		OnRowsAdded(e);
		if(fRedraw)
		{
			//if added before first visible
			if(fFirstVisibleOnScreenRowIndex >= rowBefore && IsScrollableVert())
			{
				int addedFrozen, topOffset;
				// topOffset is the number of inserted rows that fall into the scrolling part.
				// addedFrozen is the number that fall into the frozen part and so push earlier
				// frozen rows down. For example, with 3 frozen rows, rowBefore 1 and count 4,
				// topOffset is 2 and addedFrozen is 2.
				if(rowBefore < fFrozenRowCount)
				{
					topOffset = rowBefore + count - fFrozenRowCount;
					if(topOffset < 0)
					{
						topOffset = 0;
					}
					addedFrozen = fFrozenRowCount - rowBefore;
					if(count < addedFrozen)
					{
						addedFrozen = count;
					}
				}
				else
				{
					topOffset = count;
					addedFrozen = 0;
				}
				fFirstVisibleOnScreenRowIndex += count;
				int visibleHeightAdded = 0;
				if(IsRowVisible(rowData.Visible, rowData.ParentExpanded))
				{
					fVisibleRowCountBeforeFirstVisibleOnScreen += count;
					visibleHeightAdded += topOffset * rowData.Height;
				}
				if(addedFrozen > 0)
				{
					// The pushed-out former frozen rows start at rowBefore + count, and never
					// before fFrozenRowCount. In the example above these are rows 5 and 6, and the
					// height of each visible one is added.
					int firstAddedIndex = rowBefore + count;
					if(firstAddedIndex < fFrozenRowCount)
					{
						firstAddedIndex = fFrozenRowCount;					
					}
					iGRowData vrd;
					for(int index = firstAddedIndex + addedFrozen - 1; index >= firstAddedIndex; --index)
					{
						iGRowNavigator vrn = fRowsMap[index];
						vrd = fPages[vrn.PageIndex].GetRowData(vrn.RowIndex);
						if(IsRowVisible(vrd.Visible, vrd.ParentExpanded)) 
						{
							visibleHeightAdded += vrd.Height;
						}
					}
				}
				if(visibleHeightAdded > 0)
					AdjustFirstVisibleOnScreenRow_Minus(fVScrollBar.Value - fFirstVisibleOnScreenRowY + visibleHeightAdded); 
			}
			AdjustScrollBars();
			Invalidate();
		}

		return rowBefore;
		}
		#endregion
	
		#region RemoveRowRange
		internal void RemoveRowRange(int rowIndex, int count)
		{
			// A count of zero returns before the removing event is raised.
			if(count == 0)
				return;
		//make sure row users are notified that rows are going to be removed 
		iGRowSetChangeEventArgs e = new iGRowSetChangeEventArgs(rowIndex, count);
		OnRowsRemoving(e);
		CancelAnyEdit();
		CancelSearchAsType();
		
		//adjust layout		
		bool vScrollBarVisible = false;
		int borderSize = 0;
		int headerHeight = 0;
		if(fAutoResizeCols)
		{
			borderSize = GetBorderSize();
			headerHeight = GetHeaderWithGroupBoxAreaHeight();
			vScrollBarVisible = GetVScrollBarVisible(headerHeight, borderSize);
		}
		CheckRowIndexAndCount(rowIndex, count);
		//make sure we do not have editMouse or hotMouse before our new row
		AdjustMouseDataBeforeRowRemoved(rowIndex, count);
		RowsKeys_BeforeRemoveRows(rowIndex, count);

		iGRowNavigator rowNavig;
		iGRowData rd;
		// topY follows the scroll value relative to the first on-screen row. The heights of
		// removed visible scrolling rows above that row are subtracted from it.
		int topY = fVScrollBar.Value - fFirstVisibleOnScreenRowY;
		int removedVisibleHeight = 0, removedVisibleCount = 0, removedBeforeFirstVisibleOnScreenCount = 0, firstVisibleOnScreenIndexAdjust = 0;
		// For each removed frozen row, one row from below moves up into the frozen area.
		// aboveIndex walks those rows, starting after the removed block and never before
		// fFrozenRowCount.
		int aboveIndex = rowIndex + count;
		if(aboveIndex < fFrozenRowCount)
			aboveIndex = fFrozenRowCount;
		// Walks the block from its end. Each navigator is pushed onto fDeletedRows, so AddRowRange
		// reuses them in the opposite order from this walk.
		for(int index = rowIndex + count - 1; index >= rowIndex; --index)
		{
			rowNavig = fRowsMap[index];
			
			// we need to copy the deleted row references in a stack 
			// because we might need to re use them when we later need to add 
			// more rows to the grid
			fDeletedRows.Push(rowNavig);
			rd = fPages[rowNavig.PageIndex].GetRowData(rowNavig.RowIndex);
			if(rd.Type == iGRowType.AutoGroupRow || rd.Type == iGRowType.ManualGroupRow)			
				fGroupRowCount--;
			if(!rd.Sortable)
				fNotSortableRowCount--;
			if(IsRowVisible(rd.Visible, rd.ParentExpanded))
			{
				removedVisibleHeight += rd.Height;
				removedVisibleCount++;
				if(index < fFirstVisibleOnScreenRowIndex)
				{
					removedBeforeFirstVisibleOnScreenCount++;
					firstVisibleOnScreenIndexAdjust++;
					if(index >= fFrozenRowCount)
					{
						topY -= rd.Height;
					}
				}
			}
			else if(index <= fFirstVisibleOnScreenRowIndex)
			{
				firstVisibleOnScreenIndexAdjust++;
			}
			if(IsScrollableVert() && index < fFrozenRowCount && aboveIndex < fRowCount)
			{
				rowNavig = fRowsMap[aboveIndex++];
				rd = fPages[rowNavig.PageIndex].GetRowData(rowNavig.RowIndex);
				if(IsRowVisible(rd.Visible, rd.ParentExpanded))
				{
					topY -= rd.Height;
				}
			}
		}
		fVisibleRowsHeight -= removedVisibleHeight;
		fVisibleRowCount -= removedVisibleCount;
		// now remove the rowsmap references
		int shiftRowCount = fRowCount - count - rowIndex;
		if(shiftRowCount > 0)
			Array.Copy(fRowsMap, rowIndex + count, fRowsMap, rowIndex, shiftRowCount);
		fRowCount -= count;
		//adjust rows
		if(fLastVisibleRowIndex >= rowIndex && fLastVisibleRowIndex < rowIndex + count)
		{
			fLastVisibleRowIndex = GetLastVisibleRowIndex(rowIndex - 1);
		}
		else if(fLastVisibleRowIndex > rowIndex)
		{
			fLastVisibleRowIndex = fLastVisibleRowIndex - count;
		}

		//adjust selection
		if(fSelectedCells != null)
			fSelectedCells.OnRowRangeRemoved(rowIndex, count);
		if(fSelectedRows != null)
			fSelectedRows.OnRowRangeRemoved(rowIndex, count);
		// Same anchor reset as for insertion.
		fLastSelectedInCellModeRowIndex = -1;
		CurCellOnRowRemoved(rowIndex, count);
		//adjust layout
		if(fAutoResizeCols)
		{
			if(vScrollBarVisible != GetVScrollBarVisible(headerHeight, borderSize))
				DoAutoResizeCols(0, 0, false, true);
		}
		//make sure row users are notified that rows have been removed 
		OnRowsRemoved(e);
		if(fRedraw)
		{
			//if removed before 1st visible
			if(rowIndex <= fFirstVisibleOnScreenRowIndex && IsScrollableVert())
			{
				fFirstVisibleOnScreenRowIndex -= firstVisibleOnScreenIndexAdjust;
				fVisibleRowCountBeforeFirstVisibleOnScreen -= removedBeforeFirstVisibleOnScreenCount;
				if(fRowCount > fFrozenRowCount)
				{
					if(fFirstVisibleOnScreenRowIndex < fFrozenRowCount)
					{
						NullFirstVisibleOnScreenRow();
					}
					AdjustFirstVisibleOnScreenRow_Plus(topY);
				}
			}
			AdjustScrollBars();
			Invalidate();
		}
		}
		#endregion
	
		#region ClearRows
		internal void ClearRows()
		{
			CancelAnyEdit();
			EmptyMouse();
			CancelSearchAsType();
			// Group and non-sortable counters reset together with the rows.
			fGroupRowCount = 0;
			fNotSortableRowCount = 0;
			//adjust layout
			bool vScrollBarVisible = false;
			if(fAutoResizeCols)
				vScrollBarVisible = GetVScrollBarVisible(GetHeaderWithGroupBoxAreaHeight(), GetBorderSize());

			fRowCount = 0;

			// remove references to the pages
			for(int i = 0; i < fPageCount; i++)
			{
				// Page references are released. fRowsMap keeps its entries, but fRowCount 0 makes
				// them unreachable.
				fPages[i] = null;
			}
			fPageCount = 0;

			// clear the deleted rows array
			fDeletedRows.Clear();
			//adjust rows
			fVisibleRowsHeight = 0;
			fVisibleRowCount = 0;			
			fLastVisibleRowIndex = -1;
			//adjust selection
			if(fSelectedCells != null)
				fSelectedCells.Clear();
			if(fSelectedRows != null)
				fSelectedRows.Clear();
			CurCellOnRowsClear();
			// Columns are auto-resized only if the vertical scroll bar was visible before
			// clearing.
			if(vScrollBarVisible)
				DoAutoResizeCols(false, true);
			if(fRedraw)
			{
				AdjustScrollBars();
				Invalidate();
			}
		}
		#endregion
	
		#region Style Specified
		internal iGRowData GetRowData(int rowIndex)
		{
			// The public-facing version checks the index. GetRowDataInternal skips the check and
			// expects a valid index.
			CheckRowIndex(rowIndex);
			return GetRowDataInternal(rowIndex);
		}

		internal iGRowData GetRowDataInternal(int rowIndex)
		{
			iGRowNavigator rowNavig = fRowsMap[rowIndex]; 
			return fPages[rowNavig.PageIndex].GetRowData(rowNavig.RowIndex);
		}

		internal void SetRowHeight(int rowIndex, int value, bool invalidate)
		{
			CheckRowIndex(rowIndex);
			// Both the index and the new height are validated before anything is read.
			CheckRowHeight(value);

			iGRowNavigator rowNavig = fRowsMap[rowIndex]; 
			iGPage page = fPages[rowNavig.PageIndex];
		
			iGRowData rd = page.GetRowData(rowNavig.RowIndex);
			// An unchanged height returns without any layout work.
			if(rd.Height == value)
				return;
			//adjust layout
			int borderSize = 0;
			int groupBoxHeight = 0;
			bool vScrollBarVisible = false;
			if(fAutoResizeCols)
			{
				//remember the height of the header area
				borderSize = GetBorderSize();
				groupBoxHeight = GetHeaderWithGroupBoxAreaHeight();
				vScrollBarVisible = GetVScrollBarVisible(groupBoxHeight, borderSize);
			}					
			// The old height is kept so RowHeightChanged receives the difference: 20 to 25 gives
			// +5.
			int oldRowDataHeight = rd.Height;
			rd.Height = value;
			page.SetRowData(rowNavig.RowIndex, rd);
			// A hidden row's new height is stored, but totals, scroll bars and repaint are left as
			// they are.
			if(IsRowVisible(rd.Visible, rd.ParentExpanded))
			{
				bool adjustScrollBars = RowHeightChanged(value - oldRowDataHeight, rowIndex, true);
				if(fAutoResizeCols)
				{
					if(vScrollBarVisible != GetVScrollBarVisible(groupBoxHeight, borderSize))
					{
						DoAutoResizeCols(0, 0, false, true);
					}
				}
				if(adjustScrollBars)
				{
					AdjustScrollBars();
				}
				if(invalidate && fRedraw)
				{
					Invalidate();
				}
			}
		}
		#endregion
		#endregion Row functions
	}
	#endregion iGrid
}
