/*
 * Inserts and removes ranges of columns while keeping the grid's parallel per-column state in
 * step: the default cells, the column data, the visual order map fColsMap, the cell pages,
 * headers, keys, group and sort objects, selection, current cell, search-as-type and the tree
 * column index. AddColRange and RemoveColRange both cancel edit, mouse and search-as-type state,
 * validate the request and notify the key manager before resizing any array. Only then do they
 * update dependents, raise the column-set events and redraw when fRedraw is set. The rest covers
 * default-cell accessors, key lookup, width clamping and public properties, including a lock-free
 * event accessor.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing.Design;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace EvteRio.Windows.iGridLib
{
	public partial class iGrid : Control, ISupportInitialize
	{
		/// <summary>
		/// Inserts count columns before column index colBefore, where colBefore equal to fColCount
		/// appends, and returns colBefore, or -1 when count is 0. Column 0 is the extra column, so
		/// once any column exists nothing may go before it. When colPatterns is null every new
		/// column copies fDefaultCol; otherwise pattern i supplies column colBefore + i.
		/// </summary>
		internal int AddColRange(int colBefore, iGColPattern[] colPatterns, int count, bool autoHeightHeaderIfNeed)
		{
			CancelAnyEdit();
			EmptyMouse();
			CancelSearchAsType();
			NullOldColWidths();

			// Checking arguments
			if (count < 0)
				throw new ArgumentOutOfRangeException();
			// The fColCount > 0 test lets the very first column be added at index 0.
			if (colBefore < 1 && fColCount > 0)
				throw new ArgumentOutOfRangeException("Cannnot add columns before extra column");
			if (count == 0)
				return -1;

			int i;
			iGColPattern cPattern;

			// Checking column keys
			if (colPatterns != null)
			{
				if (colPatterns.Length != count)
					throw new ArgumentException();

				for (i = 0; i < count; i++)
				{
					cPattern = colPatterns[i];
					if (cPattern == null)
						throw new ArgumentException("Array element cannot be null");

					// With unique keys on, each key is compared by hash with the earlier keys of
					// the same batch and with existing columns, so a duplicate throws before any
					// state changes.
					if (fColKeys.GetCheckUnique())
					{
						if (cPattern.Key != null)
						{
							int hashKey = iGKeysManager.GetHashFromKey(cPattern.Key);
							for (int j = 0; j < i; j++)
							{
								if (iGKeysManager.GetHashFromKey(colPatterns[j].Key) == hashKey)
									throw new ArgumentException("Key already exists");
							}
							if (fColKeys.GetItemIndexFromKey(cPattern.Key, fColCount) >= 0)
								throw new ArgumentException("Key already exists");
						}
					}
				}
			}

			// Key manager's call
			ColsKeys_BeforeAddColumns(colBefore, count);

			// The order position in fColsMap where the new block goes; an inserted block takes the
			// visual place of column colBefore.
			int indexInMap;

			// Checking span cols
			if (colBefore != fColCount)
			{
				CheckColIndex(colBefore);
				indexInMap = GetColOrder(colBefore);

				// When the inserted block ends inside the frozen area, the columns now at order
				// positions fFrozenColCount - count - 1 and fFrozenColCount - count end up on both
				// sides of the frozen boundary. They must therefore be separable. Example: 3
				// frozen, count 1, insert at order 0: orders 1 and 2 move to 2 and 3.
				if (indexInMap + count < fFrozenColCount)
				{
					if (fColCount + count > fFrozenColCount)
					{
						if (!CanSeparateCols(fColsMap[fFrozenColCount - count - 1],
							fColsMap[fFrozenColCount - count], null))
							throw new ArgumentException("Invalid span cols value");
					}
				}

				// The new block is wedged between order indexInMap - 1 and column colBefore, so
				// those two must not be spanned together; the first and last order positions skip
				// this test.
				if (indexInMap != fColCount - 1 && indexInMap != 0 &&
					!CanSeparateCols(fColsMap[indexInMap - 1], colBefore, null))
					throw new ArgumentException("Invalid span cols value");
			}
			else
			{
				// adding is being made to the end
				indexInMap = fColCount;
			}

			// The order position of the last visible column, taken before the map changes, decides
			// whether a new visible column becomes the last visible one.
			int lastVisOrderIndex;
			if (fLastVisibleColIndex < 0)
				lastVisOrderIndex = -1;
			else
				lastVisOrderIndex = GetColOrder(fLastVisibleColIndex);

			// Extending default cells array
			fDefaultCells = (iGCellData[])iGArrayManager.ExtendArray(fDefaultCells, typeof(iGCellData), colBefore, count, fColCount, true);

			// Existing map entries at or after colBefore are renumbered before the map grows, so
			// each order slot still names the same column. Example: map [0,2,1], colBefore 1,
			// count 2 gives [0,4,3].
			if (colBefore < fColCount)
			{
				for (i = 0; i < fColCount; i++)
				{
					if (fColsMap[i] >= colBefore)
						fColsMap[i] = fColsMap[i] + count;
				}
			}

			// Extending col datas array
			fColDatas = (iGColData[])iGArrayManager.ExtendArray(fColDatas, typeof(iGColData), colBefore, count, fColCount, false);

			// Extending col map
			fColsMap = (int[])iGArrayManager.ExtendArray(fColsMap, typeof(int), indexInMap, count, fColCount, false);

			// The count grows before the fill loop, so calls inside it, such as SetItemKeyNoTrim
			// with fColCount, see the enlarged grid.
			fColCount += count;

			for (i = 0; i < count; i++)
			{
				// New columns take consecutive order slots from indexInMap and consecutive indices
				// from colBefore.
				fColsMap[indexInMap + i] = colBefore + i;

				if (colPatterns == null)
				{
					if (!IsExtraCol(indexInMap + i))
					{
						// A visible column placed after the last visible order becomes the last
						// visible one. Otherwise an insert at or before the last visible index
						// shifts that index. Example: last visible 3, insert a hidden column at 2,
						// giving 4.
						if (fDefaultCol.fColData.Visible && indexInMap + i > lastVisOrderIndex)
							fLastVisibleColIndex = colBefore + i;
						else if (colBefore + i <= fLastVisibleColIndex)
							fLastVisibleColIndex++;
						if (fDefaultCol.fColData.Visible)
						{
							fVisibleColCount++;
							fVisibleColsWidthPlusGroupObjectLevelArea += fDefaultCol.ColData.Width;
						}
					}
					// Each new column then gets its own style objects, either a clone of the
					// default column's or a fresh one.
					fColDatas[colBefore + i] = fDefaultCol.ColData;
					fDefaultCells[colBefore + i] = fDefaultCol.DefaultCell;
					SetNewColumnsCellStyle(colBefore + i);
					SetNewColumnsHeaderStyle(colBefore + i);
				}
				else
				{
					cPattern = colPatterns[i];
					if (!IsExtraCol(indexInMap + i))
					{
						if (cPattern.fColData.Visible && indexInMap + i > lastVisOrderIndex)
							fLastVisibleColIndex = colBefore + i;
						else if (colBefore + i <= fLastVisibleColIndex)
							fLastVisibleColIndex++;
						if (cPattern.fColData.Visible)
						{
							fVisibleColCount++;
							fVisibleColsWidthPlusGroupObjectLevelArea += cPattern.Width;
						}
					}
					string key = cPattern.Key;
					if (key != null)
					{
						// Empty keys are not registered with the key manager; only non-empty ones
						// are.
						if (key.Length > 0)
							fColKeys.SetItemKeyNoTrim(colBefore + i, key, null, fColCount, 5, false);
					}
					fColDatas[colBefore + i] = cPattern.ColData;
					fDefaultCells[colBefore + i] = cPattern.DefaultCell;
					// Styles carried by the pattern are kept; only missing ones get the default
					// clone or a new object.
					if (colPatterns[i].fColData.CellStyle == null)
						SetNewColumnsCellStyle(colBefore + i);
					if (colPatterns[i].ColHdrStyle == null)
						SetNewColumnsHeaderStyle(colBefore + i);
				}
			}

			// Filling pages with new default cells
			if (fPageCount > 0)
			{
				// Every existing cell page receives the new columns, filled from the updated
				// default cells.
				for (i = 0; i < fPageCount; i++)
				{
					fPages[i].AddCol(colBefore, count, fDefaultCells);
				}
			}

			// Column headers
			iGColHdrData[] colHdrs = null;
			// Header data for each new column comes from its pattern, or from fDefaultCol when
			// there are no patterns.
			colHdrs = new iGColHdrData[count];

			if (colPatterns != null)
			{
				for (i = 0; i < count; i++)
				{
					colHdrs[i] = colPatterns[i].ColHdr;
				}
			}
			else
			{
				// Default header
				for (i = 0; i < count; i++)
				{
					colHdrs[i] = fDefaultCol.ColHdr;
				}
			}

			HeaderOnColAdded(colHdrs, colBefore, count);
			// ~Column headers

			// Sorting/grouping
			if (fGroupObject != null)
			{
				// fLastGroupObject is only notified while a group object exists.
				fGroupObject.OnGridAddCol(colBefore, count);
				if (fLastGroupObject != null)
					fLastGroupObject.OnGridAddCol(colBefore, count);
			}
			if (fSortObject != null)
				fSortObject.OnGridAddCol(colBefore, count);
			// ~Sorting/grouping
			if (fSelectedCells != null)
				fSelectedCells.OnColRangeAdded(colBefore, count);
			CurCellOnColAdded(colBefore, count);
			AdjustSearchAsTypeObject();

			// Search
			if (fSearchAsTypeObject.fManager != null)
				fSearchAsTypeObject.fManager.OnColAdded(colBefore, count);
			// ~Search

			if (fAutoResizeCols)
				DoAutoResizeCols(0, 0, false, !ShallHeaderAutoHeightOnEvent(iGHdrAutoHeightFlags.OnAddCol));

			if (autoHeightHeaderIfNeed)
				AutoHeightHeaderOnEvent(iGHdrAutoHeightFlags.OnAddCol, false);

			if (IsTreeColSpecified())
			{
				// The tree column index shifts when columns are inserted at or before it.
				if (colBefore <= fTreeColIndex)
					fTreeColIndex += count;
			}

			iGColSetChangeEventArgs e = new iGColSetChangeEventArgs(colBefore - 1, count);
			OnColsAdded(e);

			// View adjusting
			if (fRedraw)
			{
				AdjustScrollBars();
				Invalidate();
			}

			return colBefore;
		}

		/// <summary>
		/// Removes count columns starting at colIndex. ColsRemoving is raised before any
		/// validation, so it also fires for a zero count or invalid input. The extra column 0
		/// cannot be removed.
		/// </summary>
		internal void RemoveColRange(int colIndex, int count)
		{
			iGColSetChangeEventArgs e = new iGColSetChangeEventArgs(colIndex - 1, count);
			OnColsRemoving(e);

			CancelAnyEdit();
			EmptyMouse();
			CancelSearchAsType();
			NullOldColWidths();
			// Cached group column widths are cleared, so they are rebuilt on the next paint after
			// grouping may change below.
			NullGroupColsWidths(); // because operations below can affect grouping, let's make it on next drawing

			// Checking arguments
			CheckColIndexAndCount(colIndex, count, true);
			if (colIndex < 1)
				throw new ArgumentOutOfRangeException("Cannot remove extra columns");
			if (count == 0)
				return;

			// Key manager's call
			ColsKeys_BeforeRemoveColumns(colIndex, count);

			// Checking span cols
			int i;
			// Builds the surviving columns in their current visual order. This lets the frozen
			// boundary be checked before anything is modified.
			int[] newMap = new int[fColCount - count];

			int k = 0;
			for (i = 0; i < fColCount; i++)
			{
				int colN = fColsMap[i];
				if (colN < colIndex || colN >= colIndex + count)
				{
					newMap[k] = colN;
					k++;
				}
			}

			// The check only runs when there are frozen columns and at least one unfrozen column
			// remains.
			if (fFrozenColCount > 0 && fFrozenColCount < fColCount - count)
			{
				if (!CanSeparateCols(newMap[fFrozenColCount - 1], newMap[fFrozenColCount], null))
					throw new Exception("Invalid span cols value");
			}
			
			// Remove cells from pages
			for (i = 0; i < fPageCount; i++)
			{
				fPages[i].RemoveCol(colIndex, count);
			}

			// Shifting the columns from the removed columns
			int newOrder;
			// Rewrites the first fColCount - count slots of fColsMap with the survivors,
			// renumbering those after the range down by count. Example: map [0,3,1,4,2], remove
			// column 2 with count 1: newMap [0,3,1,4] becomes [0,2,1,3].
			for (i = newMap.Length - 1; i >= 0; i--)
			{
				newOrder = newMap[i];
				if (newOrder >= colIndex)
					newOrder = newOrder - count;
				fColsMap[i] = newOrder;
			}

			// Shorten default cells count
			fDefaultCells = (iGCellData[])iGArrayManager.ShortenArray(fDefaultCells, typeof(iGCellData), colIndex, count, fColCount, true);

			// Changing visible counts, last visible col
			for (i = colIndex + count - 1; i >= colIndex; i--)
			{
				// Visible totals lose each removed visible column's width, read from fColDatas
				// before that array is shortened.
				iGColData cd = fColDatas[i];
				if (IsColVisible(cd.Visible, cd.ShowWhenGrouped, i))
				{
					fVisibleColCount--;
					fVisibleColsWidthPlusGroupObjectLevelArea -= cd.Width;
				}
			}

			// Shorten cols count
			fColDatas = (iGColData[])iGArrayManager.ShortenArray(fColDatas, typeof(iGColData), colIndex, count, fColCount, false);
			fColCount -= count;

			// Column headers
			HeaderOnColRemoved(colIndex, count);
			// ~Column headers

			if (fSelectedCells != null)
				fSelectedCells.OnColRangeRemoved(colIndex, count);
			CurCellOnColRemoved(colIndex, count);
			AdjustSearchAsTypeObject();

			// Search
			if (fSearchAsTypeObject.fManager != null)
				fSearchAsTypeObject.fManager.OnColRemoved(colIndex, count);
			// ~Search

			// Sorting
			bool groupChanged = false;
			// Each removed column that grouped rows in fLastGroupObject also takes one level
			// indent off the total width and forces a regroup.
			if (fGroupObject != null)
			{
				if (fLastGroupObject != null)
				{
					for (i = colIndex + count - 1; i >= colIndex; i--)
					{
						if (fLastGroupObject.fParams[i].SortOrder != iGSortOrder.None)
						{
							fVisibleColsWidthPlusGroupObjectLevelArea -= fLevelIndent;
							groupChanged = true;
						}
					}
					fLastGroupObject.OnGridRemoveCol(colIndex, count);
				}
				fGroupObject.OnGridRemoveCol(colIndex, count);
			}

			// Comparing the sort object's count before and after shows whether a sorted column was
			// removed. If so and fStaySorted is set, the rows are re-sorted, unless a regroup
			// already happens.
			int sortObjCountBefore = 0;
			if (fSortObject != null)
			{
				sortObjCountBefore = fSortObject.Count;
				fSortObject.OnGridRemoveCol(colIndex, count);
			}

			if (groupChanged)
				Group(true);
			else if (fStaySorted && fSortObject != null && sortObjCountBefore != fSortObject.Count)
				SortInternal(true);
			// ~Sorting

			if (fAutoResizeCols)
				DoAutoResizeCols(0, 0, false, !ShallHeaderAutoHeightOnEvent(iGHdrAutoHeightFlags.OnRemoveCol));

			// Unlike AddColRange, header auto-height on removal is not optional.
			AutoHeightHeaderOnEvent(iGHdrAutoHeightFlags.OnRemoveCol, false);

			// The last visible index is recomputed if it was inside the removed range, or shifted
			// down if it lay after it. Example: last visible 7, remove columns 2 to 4, giving 4.
			if (fLastVisibleColIndex >= colIndex && fLastVisibleColIndex < colIndex + count)
				fLastVisibleColIndex = GetLastVisibleColIndex();
			else if (fLastVisibleColIndex > colIndex)
				fLastVisibleColIndex -= count;

			if (IsTreeColSpecified())
			{
				// The tree column is cleared when removed, or shifted down by count when it lies
				// after the range.
				if (colIndex <= fTreeColIndex && colIndex + count > fTreeColIndex)
				{
					ClearTreeColIndex();
				}
				else if (colIndex < fTreeColIndex)
				{
					fTreeColIndex -= count;
				}
			}

			// Event
			iGColSetChangeEventArgs eventArgs = new iGColSetChangeEventArgs(colIndex - 1, count);
			OnColsRemoved(eventArgs);

			// View adjusting
			if (fRedraw)
			{
				AdjustScrollBars();
				Invalidate();
			}
		}

		/// <summary>
		/// Removes every column except the extra column 0; a grid holding only that column is left
		/// as is.
		/// </summary>
		internal void ClearCols()
		{
			if (fColCount == 1)
				return;
			RemoveColRange(1, fColCount - 1);
		}

		// Gets default cell.
		internal iGCellData GetDefaultCell(int colIndex)
		{
			// Every default-cell accessor validates the index through CheckColIndex before
			// touching fDefaultCells.
			CheckColIndex(colIndex);
			return fDefaultCells[colIndex];
		}

		internal void SetDefaultCell(int colIndex, iGCellData cellData)
		{
			CheckColIndex(colIndex);
			fDefaultCells[colIndex] = cellData;
		}

		internal void SetDefaultCellImageIndex(int colIndex, int value)
		{
			CheckColIndex(colIndex);
			fDefaultCells[colIndex].ImageIndex = value;
		}

		internal void SetDefaultCellValue(int colIndex, object value)
		{
			CheckColIndex(colIndex);
			fDefaultCells[colIndex].Value = value;
		}

		internal void SetDefaultCellAuxValue(int colIndex, object value)
		{
			CheckColIndex(colIndex);
			fDefaultCells[colIndex].AuxValue = value;
		}

		/// <summary>
		/// An invalid key throws ArgumentNullException or returns -1. An unknown key throws
		/// ArgumentException, or returns the key manager's negative index when throwException is
		/// false.
		/// </summary>
		internal int ColKeyToIndex(string key, bool throwException)
		{
			if (!IsKeyValid(key))
			{
				if (throwException)
					throw new ArgumentNullException();
				else
					return -1;
			}

			int readIndex = GetColIndexFromKey(key);
			if (readIndex < 0)
			{
				if (throwException)
					throw new ArgumentException("Invalid key");
			}

			return readIndex;
		}

		internal bool ColKeyExists(string key)
		{
			if (!IsKeyValid(key))
				throw new ArgumentNullException();
			return GetColIndexFromKey(key) >= 0;
		}

		// Below are some functions delegating works to the key manager.

		private void ColsKeys_BeforeAddColumns(int colBefore, int colCount)
		{
			fColKeys.BeforeAddItems(colBefore, colCount, fColCount);
		}

		private void ColsKeys_BeforeRemoveColumns(int colIndex, int colCount)
		{
			fColKeys.BeforeRemoveItems(colIndex, colCount, fColCount);
		}

		private int GetColIndexFromKey(string key)
		{
			return fColKeys.GetItemIndexFromKey(key, fColCount);
		}

		/// <summary>
		/// A negative maxWidth means no upper bound, and a negative minWidth means a lower bound of
		/// 0. Example: min -1, max -1: -5 throws, while 10000 passes.
		/// </summary>
		internal static void CheckColWidth(int value, int minWidth, int maxWidth)
		{
			if ((maxWidth >= 0 && value > maxWidth) || (minWidth < 0 ? value < 0 : value < minWidth))
				throw new ArgumentOutOfRangeException("Width is out of ranges");
		}

		/// <summary>
		/// Clamps width into range and returns true when it was changed. The maximum is checked
		/// first, so the minimum applies only to widths not above the maximum. Example: width 50,
		/// min 80, max -1 gives 80 and true.
		/// </summary>
		internal static bool AdjustColWidthAfterMinMaxWidthChange(ref int width, int minWidth, int maxWidth)
		{
			if (maxWidth >= 0 && width > maxWidth)
			{
				width = maxWidth;
				return true;
			}
			if (minWidth >= 0)
			{
				if (width < minWidth)
				{
					width = minWidth;
					return true;
				}
			}
			else if (width < 0)
			{
				width = 0;
				return true;
			}
			return false;
		}

		/// <summary>
		/// Stores the clamped width even for hidden columns, but only a visible column's change
		/// moves the total width. Returns true only when a visible column's width actually changed.
		/// colData is read before the write, so colData.Width is the old width.
		/// </summary>
		private bool SetColWidthInternal(int colIndex, int value, bool adjustScrollBars)
		{
			iGColData colData = fColDatas[colIndex];
			AdjustColWidthAfterMinMaxWidthChange(ref value, colData.MinWidth, colData.MaxWidth);
			int delta = value - colData.Width;
			fColDatas[colIndex].Width = value;
			if (!IsColVisible(colData.Visible, colData.ShowWhenGrouped, colIndex))
				return false;
			if (delta != 0)
			{
				fVisibleColsWidthPlusGroupObjectLevelArea += delta;
				if (adjustScrollBars && fRedraw)
				{
					AdjustScrollBars();
					Invalidate();
				}
				return true;
			}
			return false;
		}

		private void SetNewColumnsCellStyle(int colIndex)
		{
			// A clone keeps each column's style separate from the default column's style object.
			if (fDefaultCol.CellStyle != null)
			{
				fColDatas[colIndex].CellStyle = fDefaultCol.CellStyle.Clone();
				return;
			}
			iGCellStyle style = new iGCellStyle(true);
			fColDatas[colIndex].CellStyle = style;
		}

		private void SetNewColumnsHeaderStyle(int colIndex)
		{
			if (fDefaultCol.ColHdrStyle != null)
			{
				fColDatas[colIndex].ColHdrStyle = fDefaultCol.ColHdrStyle.Clone();
				return;
			}
			iGColHdrStyle style = new iGColHdrStyle(true);
			fColDatas[colIndex].ColHdrStyle = style;
		}

		///////////////////// Public properties

		#region Whole control properties

		[Category("Behavior")]
		[Description("Determines whether iGrid automatically creates the row's cell style object if it was not set.")]
		[DefaultValue(true)]
		public bool CreateRowCellStyleDynamically
		{
			get
			{
				return fCreateRowCellStyleDynamically;
			}
			set
			{
				fCreateRowCellStyleDynamically = value;
			}
		}

		[Category("Behavior")]
		[Description("The capacity of the cell pages.")]
		[DefaultValue(100)]
		public int PageCapacity
		{
			get
			{
				return fPageCapacity;
			}
			set
			{
				// Setting the current value is a no-op even when pages exist. Any other value is
				// refused once rows exist and, when accepted, recreates fRowsMap with capacity
				// entries.
				if (fPageCapacity == value)
					return;
				if (fPageCount > 0)
					throw new ArgumentException("Cannot set page capacity after rows are added");
				fPageCapacity = value;
				fRowsMap = new iGRowNavigator[fPageCapacity];
			}
		}

		[Category("Data")]
		[RefreshProperties(RefreshProperties.All)]
		[Description("The collection of the columns.")]
		[Localizable(true)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public iGColCollection Cols
		{
			get
			{
				return fColCollection;
			}
		}

		[Category("Data")]
		[Description("The collection of the rows.")]
		[Localizable(true)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public iGRowCollection Rows
		{
			get
			{
				return fRowCollection;
			}
		}

        [Category("Default Settings")]
        [Description("Determines whether DefaultRow.Height and DefaultRow.NormalCellHeight are rewritten with optimal values to display 1 line of cell text after initialization in ISupportInitialize.EndInit().")]
        [DefaultValue(true)]
        public bool DefaultRowHeightAutoSet
        {
            get
            {
                return fDefaultRowHeightAutoSet;
            }
            set
            {
                fDefaultRowHeightAutoSet = value;
            }
        }

        [Category("Default Settings")]
        [Description("The default parameters of the rows.")]
        [TypeConverter("EvteRio.Windows.iGridLib.Design.iGDesignTimeDefaultRowPatternConverter, EvteRio.Windows.iGridLib.iGrid.Design.v4.6, Version=4.6.0.0")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [Localizable(true)]
        public iGRowPattern DefaultRow
        {
            get
            {
                // In design mode the first get replaces whatever pattern was set with a
                // design-time pattern.
                if (DesignMode && !(fDefaultRow is iGDesignTimeDefaultRowPattern))
                    fDefaultRow = new iGDesignTimeDefaultRowPattern(this);
                return fDefaultRow;
            }
            set
            {
                if (value == null)
                    throw new ArgumentNullException();
                fDefaultRow = value;
            }
        }

		[Category("Default Settings")]
		[Description("The default parameters of the columns.")]
		[TypeConverter("EvteRio.Windows.iGridLib.Design.iGDesignTimeDefaultColPatternConverter, EvteRio.Windows.iGridLib.iGrid.Design.v4.6, Version=4.6.0.0")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[Localizable(true)]
		public iGColPattern DefaultCol
		{
			get
			{
				// In design mode the first get replaces whatever pattern was set with a
				// design-time pattern.
				if (DesignMode && !(fDefaultCol is iGDesignTimeDefaultColPattern))
					fDefaultCol = new iGDesignTimeDefaultColPattern(this);
				return fDefaultCol;
			}
			set
			{
				if (value == null)
					throw new ArgumentNullException();
				fDefaultCol = value;
			}
		}

		[Browsable(false)]
		public iGCellCollection Cells
		{
			get
			{
				return fCellCollection;
			}
		}

		[Category("Data")]
		[Description("The parameters of the row text column. The cells of this column are displayed in the group rows and under the normal cells in the normal rows.")]
		[TypeConverter("EvteRio.Windows.iGridLib.Design.iGRowTextColObjectConverter, EvteRio.Windows.iGridLib.iGrid.Design.v4.6, Version=4.6.0.0")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[Localizable(true)]
		public iGCol RowTextCol
		{
			get
			{
				return fRowTextColObject;
			}
		}

        /// <summary>
        /// Default automatically created group rows.
        /// </summary>

        [Category("Default Settings")]
		[TypeConverter("EvteRio.Windows.iGridLib.Design.iGExpandableTypeConverter, EvteRio.Windows.iGridLib.iGrid.Design.v4.6, Version=4.6.0.0")]
		[Description("The default parameters of the automatically created group rows.")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[Localizable(true)]
		public iGDefaultAutoGroupRow DefaultAutoGroupRow
		{
			get
			{
				// Created lazily on first access.
				if (fDefaultAutoGroupRow == null)
					fDefaultAutoGroupRow = new iGDefaultAutoGroupRow(this);
				return fDefaultAutoGroupRow;
			}
		}

		internal int DefaultAutoGroupRowHeight
		{
			get { return fDefaultAutoGroupRowHeight; }
			set { fDefaultAutoGroupRowHeight = value; }
		}

		internal bool DefaultAutoGroupRowExpanded
		{
			get { return fDefaultAutoGroupRowExpanded; }
			set { fDefaultAutoGroupRowExpanded = value; }
		}

		internal iGTreeButtonState DefaultAutoGroupRowTreeButton
		{
			get { return fDefaultAutoGroupRowTreeButton; }
			set { fDefaultAutoGroupRowTreeButton = value; }
		}

        ///////////////////// Public interface

        /// <summary>
        /// Array of styles by group level used for the automatically created group rows.
        /// </summary>

        [Description("Determines the array of styles used for the automatically created group rows.")]
		[Category("Appearance")]
		[TypeConverter("EvteRio.Windows.iGridLib.Design.iGCellStyleArrayConverter, EvteRio.Windows.iGridLib.iGrid.Design.v4.6, Version=4.6.0.0")]
		[Editor("EvteRio.Windows.iGridLib.Design.iGCellStyleArrayEditor, EvteRio.Windows.iGridLib.iGrid.Design.v4.6, Version=4.6.0.0", typeof(UITypeEditor))]
		public iGCellStyle[] GroupRowLevelStyles
		{
			get
			{
				return fAutoGroupRowLevelStyles;
			}
			set
			{
				if (value == null)
					throw new ArgumentNullException();

				// At least one style is required.
				if (value.Length < 1)
					throw new ArgumentException();

				fAutoGroupRowLevelStyles = value;

				if (fRedraw)
					Invalidate();
			}
		}

		[Description("Determines whether to check the uniqueness of the row and column keys")]
		[Category("Behavior")]
		[DefaultValue(false)]
		public bool UniqueKeys
		{
			get
			{
				// The getter reads only the column key manager; the setter applies the flag to
				// both column and row keys.
				return fColKeys.GetCheckUnique();
			}
			set
			{
				fColKeys.SetCheckUnique(value, fColCount);
				fRowKeys.SetCheckUnique(value, fRowCount);
			}
		}

		[Category("Columns")]
		[Description("Occurs just after a set of columns has changed their visible order.")]
		public event iGColOrderChangedEventHandler ColOrderChanged
		{
			// Subscription is lock-free: it retries CompareExchange until the backing delegate is
			// unchanged between read and write, so concurrent add or remove calls are not lost.
			add
			{
				iGColOrderChangedEventHandler prev;
				iGColOrderChangedEventHandler initial;
				do
				{
					initial = en;
					prev = (iGColOrderChangedEventHandler)Delegate.Combine(initial, value);
				} while (System.Threading.Interlocked.CompareExchange(ref en, prev, initial) != initial);
			}
			remove
			{
				iGColOrderChangedEventHandler prev;
				iGColOrderChangedEventHandler initial;
				do
				{
					initial = en;
					prev = (iGColOrderChangedEventHandler)Delegate.Remove(initial, value);
				} while (System.Threading.Interlocked.CompareExchange(ref en, prev, initial) != initial);
			}
		}

		#endregion Whole control properties
	}
}
