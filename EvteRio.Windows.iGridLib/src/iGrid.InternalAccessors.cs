/*
 * Row, cell and column accessors for the grid that keep cached layout counters in step with the
 * stored data. Rows are reached through fRowsMap, which turns a row index into a page and an
 * in-page index in fPages. Columns live in fColDatas, and their display order is held in fColsMap.
 * Setters check indices, update derived totals (visible height and count, group row and
 * not-sortable counts), then adjust scroll bars and invalidate only while fRedraw is set. Cell
 * setters that touch a sort key first move the row to its sorted place and return the new index,
 * which callers must use from then on.
 */
using System;

namespace EvteRio.Windows.iGridLib {
	public partial class iGrid : System.Windows.Forms.Control, System.ComponentModel.ISupportInitialize {
		#region internal accessors

		#region rows
		/// <summary>
		/// Changes only the row type, keeping fGroupRowCount equal to the number of AutoGroupRow
		/// and ManualGroupRow rows. Both checks that can throw run before anything is written, so a
		/// rejected call leaves the row and the counter unchanged.
		/// </summary>
		internal void SetRowType(int rowIndex, iGRowType value) {
			this.CheckRowIndex(rowIndex);
			iGRowNavigator nav = this.fRowsMap[rowIndex];
			iGRowType oldType = this.fPages[nav.PageIndex].GetRowData(nav.RowIndex).Type;
			if(oldType == value)
				return;
			// A switch between AutoGroupRow and ManualGroupRow leaves the group count alone. Only
			// crossing the border between group and non-group types moves it by one.
			if(oldType == iGRowType.AutoGroupRow || oldType == iGRowType.ManualGroupRow) {
				if(value != iGRowType.AutoGroupRow && value != iGRowType.ManualGroupRow)
					this.fGroupRowCount--;
			}
			else {
				if(value == iGRowType.AutoGroupRow || value == iGRowType.ManualGroupRow) {
					if(this.fStaySorted) {
						throw new ArgumentException("Cannot create group rows in stay sorted mode");
					}
					if(this.IsTreeColSpecified()) {
						throw new InvalidOperationException("Cannot create group rows when the tree column is different from the first");
					}
					this.fGroupRowCount++;
				}
			}
			this.fPages[nav.PageIndex].SetRowType(nav.RowIndex, value);
			if(this.fRedraw)
				this.Invalidate();
		}

		/// <summary>
		/// Stores the whole row record with no counter bookkeeping. fVisibleRowsHeight,
		/// fVisibleRowCount, fGroupRowCount and fNotSortableRowCount are not touched, so changing
		/// visibility, height, type or the sortable flag through this method would leave them out
		/// of step.
		/// </summary>
		internal void SetRowDataNoVisibleHeightTypeSortableChange(int rowIndex, iGRowData value) {
			this.CheckRowIndex(rowIndex);
			iGRowNavigator nav = this.fRowsMap[rowIndex];
			this.fPages[nav.PageIndex].SetRowData(nav.RowIndex, value);
			if(this.fRedraw)
				this.Invalidate();
		}

		/// <summary>
		/// Updates visible-row totals after a row's effective visibility or height changed, and
		/// reports whether scroll bars need adjusting. Callers pass the visibility already combined
		/// with the parent's expanded state. It returns true only while fRedraw is set. With redraw
		/// off it returns false, and fVisibleRowCountBeforeFirstVisibleOnScreen is not updated. The
		/// last flag lets callers skip the total height and count changes when they keep those
		/// themselves.
		/// </summary>
		internal bool RowDataHeightOrVisibleChanged(int rowIndex,
			bool oldVisible,
			bool newVisible,
			int oldHeight,
			int newHeight,
			bool adjustVisibleRowsHeightAndCount) {
			if(newVisible) {
				if(oldVisible) {
					// Row stays visible, so only the height difference matters. For example, 20 to
					// 28 gives a delta of 8, which RowHeightChanged applies.
					int delta = newHeight - oldHeight;
					if(delta != 0 && this.RowHeightChanged(delta, rowIndex, adjustVisibleRowsHeightAndCount))
						return true;
				}
				else {
					if(adjustVisibleRowsHeightAndCount) {
						this.fVisibleRowsHeight += newHeight;
						++this.fVisibleRowCount;
					}
					// A newly shown row below the current last visible row becomes the new last
					// visible row. Rows above it leave fLastVisibleRowIndex as is.
					if(rowIndex > this.fLastVisibleRowIndex)
						this.fLastVisibleRowIndex = rowIndex;
					if(this.fRedraw) {
						// A row appearing above the first on-screen row pushes later content down,
						// so the first on-screen row is recomputed from the scroll offset plus the
						// new height. Frozen rows are not part of the scrolled area and skip this.
						if(rowIndex < this.fFirstVisibleOnScreenRowIndex) {
							if(rowIndex >= this.fFrozenRowCount)
								this.AdjustFirstVisibleOnScreenRow_Minus(this.fVScrollBar.Value - this.fFirstVisibleOnScreenRowY + newHeight);
							if(adjustVisibleRowsHeightAndCount)
								++this.fVisibleRowCountBeforeFirstVisibleOnScreen;
						}
						return true;
					}
				}
			}
			else {
				if(oldVisible) {
					if(adjustVisibleRowsHeightAndCount) {
						this.fVisibleRowsHeight -= oldHeight;
						--this.fVisibleRowCount;
					}
					// Hiding the last visible row makes the search walk back from the row before
					// it to find the new last visible row.
					if(rowIndex == this.fLastVisibleRowIndex) {
						this.fLastVisibleRowIndex = this.GetLastVisibleRowIndex(rowIndex - 1);
					}
					if(this.fRedraw) {
						if(rowIndex < this.fFirstVisibleOnScreenRowIndex) {
							if(rowIndex >= this.fFrozenRowCount)
								this.AdjustFirstVisibleOnScreenRow_Plus(this.fVScrollBar.Value - this.fFirstVisibleOnScreenRowY - oldHeight);
							if(adjustVisibleRowsHeightAndCount)
								--this.fVisibleRowCountBeforeFirstVisibleOnScreen;
						}

						return true;
					}
				}
			}
			return false;
		}

		/// <summary>
		/// Replaces a row's full record while keeping keys, group and not-sortable counters,
		/// visible totals, scroll bars and column auto-sizing in step. Height and level are
		/// validated before any state changes. ParentExpanded is always kept from the stored row,
		/// because it belongs to the parent. Expanded is kept only when ignoreExpanded is set.
		/// </summary>
		internal void SetRowData(int rowIndex, iGRowData value, bool ignoreExpanded) {
			this.CheckRowIndex(rowIndex);
			iGrid.CheckRowData(value.Height, value.Level);
			iGRowNavigator nav = this.fRowsMap[rowIndex];
			iGPage page = this.fPages[nav.PageIndex];
			iGRowData oldValue = page.GetRowData(nav.RowIndex);
			// Registers the new row key against the old one in fRowKeys. The last argument asks
			// for a uniqueness check.
			this.fRowKeys.SetItemKey(rowIndex, value.Key, oldValue.Key, this.fRowCount, iGrid.cDefaultPageCapacity, true);
			if(oldValue.Type == iGRowType.AutoGroupRow || oldValue.Type == iGRowType.ManualGroupRow) {
				if(value.Type != iGRowType.AutoGroupRow && value.Type != iGRowType.ManualGroupRow)
					this.fGroupRowCount--;
			}
			else {
				if(value.Type == iGRowType.AutoGroupRow || value.Type == iGRowType.ManualGroupRow) {
					if(this.fStaySorted) {
						throw new ArgumentException("Cannot create group rows in stay sorted mode");
					}
					if(this.IsTreeColSpecified()) {
						throw new InvalidOperationException("Cannot create group rows when the tree column is different from the first");
					}
					this.fGroupRowCount++;
				}
			}
			// fNotSortableRowCount counts rows with Sortable false. Turning it on lowers the count
			// by one and turning it off raises it by one.
			if(oldValue.Sortable != value.Sortable) {
				if(value.Sortable)
					this.fNotSortableRowCount--;
				else
					this.fNotSortableRowCount++;
			}
			if(ignoreExpanded) {
				value.ParentExpanded = oldValue.ParentExpanded;
				value.Expanded = oldValue.Expanded;
			}
			value.ParentExpanded = oldValue.ParentExpanded;
			page.SetRowData(nav.RowIndex, value);
			#region adjustments
			// With column auto-resize on, vertical scroll bar visibility is sampled before the
			// visible totals change. If it flips afterwards, the width left for columns changed
			// and they are resized again.
			int bordersSize = 0;
			int headerHeight = 0;
			bool isVScrollBarVisible = false;
			if(this.fAutoResizeCols) {
				bordersSize = this.GetBorderSize();
				headerHeight = this.GetHeaderWithGroupBoxAreaHeight();
				isVScrollBarVisible = this.GetVScrollBarVisible(headerHeight, bordersSize);
			}

			// Effective visibility is the row's own flag combined with ParentExpanded, taken
			// before and after, so collapsing or hiding is treated the same way.
			bool scrollBarsNeedAdjustment = this.RowDataHeightOrVisibleChanged(rowIndex, this.IsRowVisible(oldValue.Visible, oldValue.ParentExpanded), this.IsRowVisible(value.Visible, value.ParentExpanded), oldValue.Height, value.Height, true);

			if(this.fAutoResizeCols && isVScrollBarVisible != this.GetVScrollBarVisible(headerHeight, bordersSize))
				this.DoAutoResizeCols(0, 0, false, true);

			if(scrollBarsNeedAdjustment)
				this.AdjustScrollBars();

			if(this.fRedraw)
				this.Invalidate();
			#endregion adjustments
		}

		/// <summary>
		/// Shows or hides one row without touching its other data, then raises the
		/// row-visible-changed event. A call that matches the current flag returns early and raises
		/// no event.
		/// </summary>
		internal void SetRowVisible(int rowIndex, bool value) {
			this.CheckRowIndex(rowIndex);
			iGRowNavigator nav = this.fRowsMap[rowIndex];
			iGPage page = this.fPages[nav.PageIndex];
			iGRowData rowData = page.GetRowData(nav.RowIndex);
			if(rowData.Visible == value)
				return;

			rowData.Visible = value;
			page.SetRowData(nav.RowIndex, rowData);

			#region adjustments

			int bordersSize = 0;
			int headerHeight = 0;
			bool isVScrollBarVisible = false;
			if(this.fAutoResizeCols) {
				bordersSize = this.GetBorderSize();
				headerHeight = this.GetHeaderWithGroupBoxAreaHeight();
				isVScrollBarVisible = this.GetVScrollBarVisible(headerHeight, bordersSize);
			}

			// The old visibility is the opposite of value, since equal values returned early. Old
			// and new heights are the same row height, so only the visibility branch runs.
			bool scrollBarsNeedAdjustment = this.RowDataHeightOrVisibleChanged(rowIndex, this.IsRowVisible(!value, rowData.ParentExpanded), this.IsRowVisible(value, rowData.ParentExpanded), rowData.Height, rowData.Height, true);

			if(this.fAutoResizeCols && isVScrollBarVisible != this.GetVScrollBarVisible(headerHeight, bordersSize))
				this.DoAutoResizeCols(0, 0, false, true);

			// Scroll bars and repaint are skipped while fRedraw is off. The event below is still
			// raised either way.
			if(this.fRedraw) {
				if(scrollBarsNeedAdjustment)
					this.AdjustScrollBars();

				this.Invalidate();
			}
			#endregion adjustments

			// raise event
			iGRowVisibleChangedEventArgs ea = new iGRowVisibleChangedEventArgs(rowIndex, value);
			this.OnRowVisibleChanged(ea);
		}
		/// <summary>
		/// Valid row indices are 0 to fRowCount - 1. With no rows, any index throws.
		/// </summary>
		internal void CheckRowIndex(int rowIndex) {
			if(rowIndex < 0 || rowIndex >= this.fRowCount)
				throw new ArgumentOutOfRangeException();
		}
		/// <summary>
		/// Applies a height delta of a visible row. Returns fRedraw, meaning scroll bars need
		/// adjusting. For a non-frozen row strictly above the first on-screen row,
		/// fFirstVisibleOnScreenRowY shifts by the delta, so Y 100 with delta +5 becomes 95. Rows
		/// at or above the first on-screen row then recompute that row. Growth uses the Minus
		/// routine and shrinking uses the Plus one.
		/// </summary>
		private bool RowHeightChanged(int delta, int rowIndex, bool adjustVisibleRowsHeight) {
			if(adjustVisibleRowsHeight)
				this.fVisibleRowsHeight += delta;
			if(this.fRedraw) {
				if(rowIndex <= this.fFirstVisibleOnScreenRowIndex && rowIndex >= this.fFrozenRowCount) {
					if(rowIndex < this.fFirstVisibleOnScreenRowIndex)
						this.fFirstVisibleOnScreenRowY -= delta;
					if(delta > 0)
						this.AdjustFirstVisibleOnScreenRow_Minus(this.fVScrollBar.Value - this.fFirstVisibleOnScreenRowY);
					else
						this.AdjustFirstVisibleOnScreenRow_Plus(this.fVScrollBar.Value - this.fFirstVisibleOnScreenRowY);
				}
				return true;
			}
			else
				return false;
		}
		/// <summary>
		/// The range rowIndex to rowIndex + count must fit inside the rows. A count of zero is
		/// allowed, so rowIndex equal to fRowCount with count 0 passes.
		/// </summary>
		private void CheckRowIndexAndCount(int rowIndex, int count) {
			if(count < 0 || rowIndex < 0)
				throw new ArgumentOutOfRangeException();
			if(rowIndex + count > this.fRowCount)
				throw new ArgumentException("Invalid row index or count");
		}

		internal static void CheckRowHeight(int height) {
			if(height < 0)
				throw new System.ArgumentException("Height cannot be less than zero");
		}
		/// <summary>
		/// Height and level must both be zero or more. Upper limits are not checked here.
		/// </summary>
		internal static void CheckRowData(int height, int level) {
			iGrid.CheckRowHeight(height);
			iGrid.CheckRowLevel(level);
		}
		internal static void CheckRowLevel(int level) {
			if(level < 0)
				throw new ArgumentOutOfRangeException("Level cannot be less than zero");
		}
		/// <summary>
		/// Only validates and stores the level. Tree buttons, expansion and visibility are not
		/// recomputed here.
		/// </summary>
		internal void SetRowLevel(int rowIndex, int value) {
			this.CheckRowIndex(rowIndex);
			iGrid.CheckRowLevel(value);
			iGRowNavigator nav = this.fRowsMap[rowIndex];
			this.fPages[nav.PageIndex].SetRowLevel(nav.RowIndex, value);
			if(this.fRedraw)
				this.Invalidate();
		}
		/// <summary>
		/// Keeps fNotSortableRowCount in step. A call that matches the current flag changes
		/// nothing. The grid is not invalidated.
		/// </summary>
		internal void SetRowSortable(int rowIndex, bool value) {
			this.CheckRowIndex(rowIndex);
			iGRowNavigator nav = this.fRowsMap[rowIndex];
			if(this.fPages[nav.PageIndex].GetRowData(nav.RowIndex).Sortable == value)
				return;
			if(value)
				this.fNotSortableRowCount--;
			else
				this.fNotSortableRowCount++;
			this.fPages[nav.PageIndex].SetRowSortable(nav.RowIndex, value);
		}

		internal void SetRowSelectable(int rowIndex, bool value) {
			this.CheckRowIndex(rowIndex);
			iGRowNavigator nav = this.fRowsMap[rowIndex];
			if(this.fPages[nav.PageIndex].GetRowData(nav.RowIndex).Selectable == value)
				return;
			this.fPages[nav.PageIndex].SetRowSelectable(nav.RowIndex, value);
		}

		/// <summary>
		/// No comparison with the old state, so every call invalidates while redraw is on.
		/// </summary>
		internal void SetRowTreeButton(int rowIndex, iGTreeButtonState value) {
			this.CheckRowIndex(rowIndex);
			iGRowNavigator nav = this.fRowsMap[rowIndex];
			this.fPages[nav.PageIndex].SetRowTreeButton(nav.RowIndex, value);
			if(this.fRedraw)
				this.Invalidate();
		}

		/// <summary>
		/// No index check, so callers must pass a valid row index.
		/// </summary>
		internal void SetRowLevelAndExpandedInternal(int rowIndex, int level, bool expanded) {
			// !!! does not invalide, because all invalidation will take place while recalculating
			iGRowNavigator nav = this.fRowsMap[rowIndex];
			this.fPages[nav.PageIndex].SetRowLevelAndExpanded(nav.RowIndex, level, expanded);
		}
		internal void SetRowExpandedInternal(int rowIndex, bool value) {
			// !!! does not invalide, because all invalidation will take place while recalculating
			iGRowNavigator nav = this.fRowsMap[rowIndex];
			this.fPages[nav.PageIndex].SetRowExpanded(nav.RowIndex, value);
		}
		internal void SetRowCellStyle(int rowIndex, iGCellStyle value) {
			this.CheckRowIndex(rowIndex);
			this.SetRowCellStyleInternal(rowIndex, value);
		}
		/// <summary>
		/// Skips the index check that SetRowCellStyle does, so callers must already have validated
		/// rowIndex.
		/// </summary>
		internal void SetRowCellStyleInternal(int rowIndex, iGCellStyle value) {
			iGRowNavigator nav = this.fRowsMap[rowIndex];
			this.fPages[nav.PageIndex].SetRowCellStyle(nav.RowIndex, value);
			if(this.fRedraw)
				this.Invalidate();
		}
		#endregion rows
		#region cells
		/// <summary>
		/// No bounds checks. GetCellData below adds them for callers without validated indices.
		/// </summary>
		internal iGCellData GetCellDataInternal(int rowIndex, int colIndex) {
			iGRowNavigator nav = this.fRowsMap[rowIndex];
			return this.fPages[nav.PageIndex].GetCellData(nav.RowIndex, colIndex);
		}
		internal iGCellData GetCellData(int rowIndex, int colIndex) {
			this.CheckCellIndex(rowIndex, colIndex);
			return this.GetCellDataInternal(rowIndex, colIndex);
		}

		internal void SetCellDataInternal(int rowIndex, int colIndex, iGCellData value) {
			iGRowNavigator nav = this.fRowsMap[rowIndex];
			this.fPages[nav.PageIndex].SetCell(nav.RowIndex, colIndex, value);
			if(this.fRedraw)
				this.Invalidate();
		}
		/// <summary>
		/// Moves a row to where sorting places it once one of its sort inputs changes, and writes
		/// the new index back through rowIndex. It builds a full copy of the row's cells with the
		/// changed cell swapped in, so the position comes from the prospective data before anything
		/// is stored. A negative colIndex means no cell changed, for example when only the row
		/// style changed.
		/// </summary>
		internal void OnCellSortParamChanged(ref int rowIndex, int colIndex, iGCellData newCellData, iGCellStyle newRowStyle) {
			iGCellData[] rowCells = new iGCellData[this.fColCount];
			this.GetRowCells(rowIndex, rowCells);
			if(colIndex >= 0)
				rowCells[colIndex] = newCellData;
			// The insertion point respects frozen rows, which take part in sorting only when
			// fSortFrozenRows is set.
			int dstIndex = this.GetDstIndexFromRowBefore(rowIndex, 1, this.GetRowBeforeToInsert(this.GetRowDataInternal(rowIndex).Type, newRowStyle, rowCells, rowIndex, this.fFrozenRowCount, this.fSortFrozenRows));
			this.MoveRowsInternal(rowIndex, 1, dstIndex, true);
			rowIndex = dstIndex;
		}
		internal void SetCellValueCore(int rowIndex, int colIndex, object value) {
			iGRowNavigator nav = this.fRowsMap[rowIndex];
			this.fPages[nav.PageIndex].SetCellValue(nav.RowIndex, colIndex, value);
			if(this.fRedraw)
				this.Invalidate();
		}
		internal void SetCellAuxValueInternal(int rowIndex, int colIndex, object value) {
			this.CheckCellIndex(rowIndex, colIndex);
			iGRowNavigator nav = this.fRowsMap[rowIndex];
			this.fPages[nav.PageIndex].SetCellAuxValue(nav.RowIndex, colIndex, value);
			if(this.fRedraw)
				this.Invalidate();
		}
		internal void SetCellImageIndexInternal(int rowIndex, int colIndex, int value) {
			iGRowNavigator nav = this.fRowsMap[rowIndex];
			this.fPages[nav.PageIndex].SetCellImageIndex(nav.RowIndex, colIndex, value);
			if(this.fRedraw)
				this.Invalidate();
		}
		internal void SetCellStyleInternal(int rowIndex, int colIndex, iGCellStyle value) {
			iGRowNavigator nav = this.fRowsMap[rowIndex];
			this.fPages[nav.PageIndex].SetCellStyle(nav.RowIndex, colIndex, value);
			if(this.fRedraw)
				this.Invalidate();
		}
		internal void CheckCellIndex(int rowIndex, int colIndex) {
			this.CheckRowIndex(rowIndex);
			this.CheckColIndex(colIndex);
		}
		/// <summary>
		/// Stores a cell's auxiliary value and returns the row index, which may have changed. The
		/// row is moved first when the column sorts by aux value or custom order. It is also moved
		/// when the column sorts by text or display text and the cell is edited with a drop-down.
		/// </summary>
		internal int SetCellAuxValue(int rowIndex, int colIndex, object value, bool ensureVisible) {
			bool needAdjust = this.NeedIndexAdjustAfterValueChange(rowIndex, colIndex, iGSortType.ByAuxValue | iGSortType.Custom);
			if(!needAdjust && this.NeedIndexAdjustAfterValueChange(rowIndex, colIndex, iGSortType.ByText | iGSortType.ByDisplayText) && this.CanEditCellWithDropDown(rowIndex, colIndex))
				needAdjust = true;
			if(needAdjust) {
				iGCellData cellData = this.GetCellDataInternal(rowIndex, colIndex);
				cellData.AuxValue = value;
				iGCellStyle rowStyle = this.GetRowDataInternal(rowIndex).CellStyle;
				this.OnCellSortParamChanged(ref rowIndex, colIndex, cellData, rowStyle);
			}
			// The value is written at the row's new index. Writing before the move would store it
			// on the row that moved into the old slot.
			this.SetCellAuxValueInternal(rowIndex, colIndex, value);
			if(ensureVisible)
				this.EnsureVisibleRow(rowIndex);
			return rowIndex;
		}
		/// <summary>
		/// After a value change on a drop-down cell, looks up the matching list item and stores it
		/// as the aux value. The effective drop-down comes from cell, row and column styles. When
		/// an item is found, its image index is stored too. If no item matches, the aux value
		/// becomes null and the image index stays as it was. Each step can move the row, so the
		/// updated index is threaded through.
		/// </summary>
		internal int SetAuxValueAndImageIndexAfterValueChanged(int rowIndex, int colIndex, object value, bool ensureVisible) {
			iGCellStyle cellStyle = this.GetCellDataInternal(rowIndex, colIndex).Style;
			iGCellStyle rowStyle = this.GetRowData(rowIndex).CellStyle;
			iGCellStyle colStyle = this.GetColData(colIndex).CellStyle;
			IiGDropDownControl dropDown = this.GetCellDropDownControl(rowIndex, colIndex, false, cellStyle, rowStyle, colStyle, false);
			if(this.CanEditCellWithDropDown(this.GetCellDrawType(cellStyle, rowStyle, colStyle), dropDown)) {
				object item = dropDown.GetItemByValue(value, false);
				rowIndex = this.SetCellAuxValue(rowIndex, colIndex, item, ensureVisible);
				if(item != null)
					rowIndex = this.SetCellImageIndex(rowIndex, colIndex, dropDown.GetItemImageIndex(item), ensureVisible);
			}
			return rowIndex;
		}
		/// <summary>
		/// Sets a cell value in four steps: move the row if the value is a sort key, store the
		/// value, optionally sync aux value and image index from the drop-down, then scroll the row
		/// into view. Each step may change rowIndex, and the final one is returned.
		/// </summary>
		internal int SetCellValue(int rowIndex, int colIndex, object value, bool ensureVisible, bool modifyAuxValueAndImageIndex) {
			this.CheckCellIndex(rowIndex, colIndex);
			if(this.NeedIndexAdjustAfterValueChange(rowIndex, colIndex, iGSortType.ByValue | iGSortType.ByText | iGSortType.ByDisplayText | iGSortType.Custom)) {
				iGCellData cellData = this.GetCellDataInternal(rowIndex, colIndex);
				cellData.Value = value;
				iGCellStyle rowStyle = this.GetRowDataInternal(rowIndex).CellStyle;
				this.OnCellSortParamChanged(ref rowIndex, colIndex, cellData, rowStyle);
			}
			this.SetCellValueCore(rowIndex, colIndex, value);
			if(modifyAuxValueAndImageIndex)
				rowIndex = this.SetAuxValueAndImageIndexAfterValueChanged(rowIndex, colIndex, value, ensureVisible);
			if(ensureVisible)
				this.EnsureVisibleRow(rowIndex);
			return rowIndex;
		}
		internal int SetCellImageIndex(int rowIndex, int colIndex, int value, bool ensureVisible) {
			this.CheckCellIndex(rowIndex, colIndex);
			if(this.NeedIndexAdjustAfterValueChange(rowIndex, colIndex, iGSortType.ByImageIndex | iGSortType.Custom)) {
				iGCellData cellData = this.GetCellDataInternal(rowIndex, colIndex);
				cellData.ImageIndex = value;
				iGCellStyle rowStyle = this.GetRowDataInternal(rowIndex).CellStyle;
				this.OnCellSortParamChanged(ref rowIndex, colIndex, cellData, rowStyle);
			}
			this.SetCellImageIndexInternal(rowIndex, colIndex, value);
			if(ensureVisible)
				this.EnsureVisibleRow(rowIndex);
			return rowIndex;
		}
		/// <summary>
		/// Style changes count as sort changes when sorting uses format string, format provider,
		/// drop-down control or custom order, since those come from the style.
		/// </summary>
		internal int SetCellStyle(int rowIndex, int colIndex, iGCellStyle value, bool ensureVisible) {
			this.CheckCellIndex(rowIndex, colIndex);
			if(this.NeedIndexAdjustAfterValueChange(rowIndex, colIndex, iGSortType.ByFormatString | iGSortType.ByFormatProvider | iGSortType.ByDropDownControl | iGSortType.Custom)) {
				iGCellData cellData = this.GetCellDataInternal(rowIndex, colIndex);
				cellData.Style = value;
				iGCellStyle rowStyle = this.GetRowDataInternal(rowIndex).CellStyle;
				this.OnCellSortParamChanged(ref rowIndex, colIndex, cellData, rowStyle);
			}
			this.SetCellStyleInternal(rowIndex, colIndex, value);
			if(ensureVisible)
				this.EnsureVisibleRow(rowIndex);
			return rowIndex;
		}
		/// <summary>
		/// The caller gives a complete cell, so it is used as the new data directly. Any sort type
		/// that reads cell data triggers a move.
		/// </summary>
		internal int SetCellData(int rowIndex, int colIndex, iGCellData value, bool ensureVisible) {
			this.CheckCellIndex(rowIndex, colIndex);
			if(this.NeedIndexAdjustAfterValueChange(rowIndex, colIndex, iGSortType.ByValue | iGSortType.ByText | iGSortType.ByDisplayText | iGSortType.ByImageIndex | iGSortType.ByFormatString | iGSortType.ByFormatProvider | iGSortType.ByDropDownControl | iGSortType.Custom)) {
				iGCellData cellData = value;
				this.OnCellSortParamChanged(ref rowIndex, colIndex, cellData, this.GetRowDataInternal(rowIndex).CellStyle);
			}
			this.SetCellDataInternal(rowIndex, colIndex, value);
			if(ensureVisible)
				this.EnsureVisibleRow(rowIndex);
			return rowIndex;
		}

		#endregion cells
		#region columns
		/// <summary>
		/// Cached old column widths are cleared only when auto-resize is on and AllowSizing really
		/// changed, so the next auto-resize starts from fresh widths.
		/// </summary>
		private void OnColAllowSizingChanged(bool allowSizingNew, bool allowSizingOld) {
			if(this.fAutoResizeCols && allowSizingNew != allowSizingOld)
				this.NullOldColWidths();
		}
		/// <summary>
		/// Checks the width against its min and max and requires both styles to be present. A null
		/// style throws before anything is stored.
		/// </summary>
		private void CheckColData(int colIndex, iGColData value) {
			iGrid.CheckColWidth(value.Width, value.MinWidth, value.MaxWidth);
			if(value.CellStyle == null || value.ColHdrStyle == null) {
				throw new ArgumentException("Style cannot be null");
			}
		}

		/// <summary>
		/// Moves count adjacent columns from display order srcOrder to dstOrder by rotating
		/// fColsMap; column data indices stay fixed. For map [0,1,2,3,4] with src 1, dst 3, count
		/// 1, the saved [1] is taken out, 2 and 3 shift left, and the result is [0,2,3,1,4]. Any
		/// cell edit is cancelled first, then the column-order event is raised last.
		/// </summary>
		private void MoveColsInternal(int srcOrder, int dstOrder, int count) {
			this.CancelAnyEdit();
			#region moving cols at the level of view
			int[] tmpArr = new int[count];
			Array.Copy(this.fColsMap, srcOrder, tmpArr, 0, count);
			if(srcOrder > dstOrder) {
				Array.Copy(this.fColsMap, dstOrder, this.fColsMap, dstOrder + count, srcOrder - dstOrder);
			}
			else {
				Array.Copy(this.fColsMap, srcOrder + count, this.fColsMap, srcOrder, dstOrder - srcOrder);
			}
			Array.Copy(tmpArr, 0, this.fColsMap, dstOrder, count);
			#endregion moving cols at the level of view
			this.NullOldColWidths();
			this.fLastVisibleColIndex = this.GetLastVisibleColIndex();
			if(this.fRedraw) {
				this.AdjustScrollBars();
				this.Invalidate();
			}
			this.DoColOrderChanged(srcOrder, dstOrder, count);
		}
		/// <summary>
		/// The column index must be a valid order and index + count must fit. countCanBeZero
		/// decides whether a count of 0 is accepted.
		/// </summary>
		private void CheckColIndexAndCount(int colIndex, int count, bool countCanBeZero) {
			if(countCanBeZero) {
				if(colIndex < 0 || colIndex >= this.fColCount || count < 0)
					throw new ArgumentOutOfRangeException();
			}
			else {
				if(colIndex < 0 || colIndex >= this.fColCount || count <= 0)
					throw new ArgumentOutOfRangeException();
			}
			if(colIndex + count > this.fColCount)
				throw new ArgumentException("Invalid col index or count");
		}

		/// <summary>
		/// Checks that both ranges fit, then asks CanMoveCols whether the source block can move. It
		/// may widen the block with linked columns, reported as extraStart and extraEnd, and give a
		/// freeze pattern. When such a range is reported, dstOrder must fall inside it. The
		/// destination must also keep the freeze pattern valid. Moving to the same order does
		/// nothing.
		/// </summary>
		internal void MoveCols(int srcOrder, int dstOrder, int count) {
			this.CheckColIndexAndCount(srcOrder, count, false);
			this.CheckColIndexAndCount(dstOrder, count, false);
			if(count <= 0)
				throw new ArgumentOutOfRangeException();
			if(srcOrder == dstOrder)
				return;
			int extraStart, extraEnd;
			bool []freezePattern;
			if(!this.CanMoveCols(srcOrder, count, out extraStart, out extraEnd, out freezePattern))
				throw new ArgumentException("Invalid source or destination order");
			#region if extra cols is moving
			if(extraStart != -1) {
				if(extraStart > dstOrder || extraEnd < dstOrder)
					throw new ArgumentException("Invalid source or destination order");
			}
			#endregion if extra cols is moving
			if(!this.CanPlaceColsTo(srcOrder, dstOrder, count, freezePattern))
				throw new ArgumentException("Invalid source or destination order");

			this.MoveColsInternal(srcOrder, dstOrder, count);
		}
		internal void CheckColIndex(int colIndex) {
			if(colIndex < 0 || colIndex >= this.fColCount)
				throw new ArgumentOutOfRangeException();
		}

		#endregion columns

		#region events
		private void DoColOrderChanged(int srcOrder, int dstOrder, int count) {
			// raise event
			iGColOrderChangedEventArgs ea = new iGColOrderChangedEventArgs(srcOrder, dstOrder, count);
			this.OnColOrderChanged(ea);
		}
		protected virtual void OnColOrderChanged(iGColOrderChangedEventArgs e) {
			if(this.en != null)
				this.en(this, e);
		}
		#endregion events

		#region conversion between colOrder<->superColOrder, rowTextColOrder<->colOrder

		/// <summary>
		/// Maps a display order to a super order where the row-text column, at order 0, goes last
		/// and the others shift down by one. With 5 columns, order 0 becomes 4 and order 3 becomes
		/// 2. Negative orders pass through unchanged.
		/// </summary>
		private int ColOrderToSuperColOrder(int colOrder) {
			if(colOrder < 0)
				return colOrder;
			if(colOrder == this.GetRowTextColOrder())
				return this.fColCount - 1;
			return colOrder - 1;
		}

		/// <summary>
		/// Inverse of ColOrderToSuperColOrder. With 5 columns, 4 becomes 0 and 2 becomes 3.
		/// </summary>
		internal int SuperColOrderToColOrder(int colOrder) {
			if(colOrder < 0)
				return colOrder;
			if(colOrder == this.fColCount - 1)
				return this.GetRowTextColOrder();
			return colOrder + 1;
		}

		#endregion

		#region extra col

		/// <summary>
		/// Clamps a destination range so it starts at order 1 or later, keeping order 0 out, and
		/// reports whether anything is left. Start 0 and end 3 become 1 to 3 and return true. Start
		/// 0 and end 1 return false.
		/// </summary>
		private bool ExtraColsCanMoveCols(ref int dstStartOrder, ref int dstEndOrder) {
			if(dstStartOrder < 1)
				dstStartOrder = 1;
			return dstStartOrder < dstEndOrder;
		}
		/// <summary>
		/// A range contains the extra column exactly when it starts at order 0 or below.
		/// </summary>
		private bool ContainsExtraCol(int startOrder, int count) {
			if(startOrder < 1)
				return true;
			return false;
		}
		private bool IsExtraCol(int colOrderOrIndex) {
			return colOrderOrIndex < 1;
		}
		#endregion extra col
		#region rowText
		/// <summary>
		/// Order 0 is the row-text column when row text is shown, otherwise an auxiliary one.
		/// Orders from fRowTextStartColNear to the row-text end order sit above the row text, and
		/// the rest are normal.
		/// </summary>
		private iGDisposition GetColDisposition(int colOrder, bool isRowTextVisible) {
			if(colOrder < 1) {
				if(isRowTextVisible)
					return iGDisposition.RowText;
				return iGDisposition.Auxiliary;
			}
			if(isRowTextVisible && colOrder >= this.fRowTextStartColNear && colOrder <= this.GetRowTextEndColOrder())
				return iGDisposition.AboveRowText;
			return iGDisposition.Normal;
		}
		private iGDisposition GetColDisposition(int colOrder) {
			return this.GetColDisposition(colOrder, this.IsRowTextVisible());
		}
		/// <summary>
		/// Row text shows only in row mode with the flag on and at least one column beyond
		/// fRowTextStartColNear.
		/// </summary>
		internal bool IsRowTextVisible() {
			return this.fRowMode && this.fRowTextVisible && this.fColCount > this.fRowTextStartColNear;
		}
		internal int GetRowTextColOrder() {
			return 0;
		}
		internal int GetRowTextColIndex() {
			return 0;
		}
		#endregion rowText
		#region grouping


		internal int GetGroupCellColIndex() {
			return 0;
		}
		internal int GetGroupCellColOrder() {
			return 0;
		}
		#endregion grouping

		/// <summary>
		/// The last fRowTextEndColFar columns lie past the row text. With 10 columns and a far
		/// count of 2, the row text ends at order 7.
		/// </summary>
		private int GetRowTextEndColOrder() {
			return this.fColCount - this.fRowTextEndColFar - 1;
		}
		/// <summary>
		/// Caps the row-text end at the display order of the last visible column, so 0 means no
		/// column past index 0 is visible.
		/// </summary>
		private int GetRowTextEndVisibleColOrder() {
			if(this.fLastVisibleColIndex <= 0)
				return 0;
			int res = this.GetRowTextEndColOrder();
			int last = this.GetColOrder(this.fLastVisibleColIndex);
			if(res > last)
				return last;
			return res;
		}
		/// <summary>
		/// Returns the first visible column order within the row-text span, or Int32.MinValue when
		/// none is visible.
		/// </summary>
		private int GetRowTextStartVisibleColOrder() {
			for(int i = this.GetRowTextEndColOrder(), j = this.fRowTextStartColNear; j <= i; j++) {
				int colIndex = this.GetColIndex(j);
				if(this.IsColVisible(colIndex))
					return j;
			}
			return System.Int32.MinValue;
		}
		internal bool IsColVisible(int colIndex) {
			return this.IsColVisible(this.fColDatas[colIndex].Visible,
				this.fColDatas[colIndex].ShowWhenGrouped, colIndex);
		}
		internal bool IsColVisible(bool colDataVisible, bool colDataShowWhenGrouped, int colIndex) {
			return this.IsColVisible(colDataVisible, colDataShowWhenGrouped, colIndex, true);
		}
		/// <summary>
		/// Column index 0 counts as the extra column and is never reported visible here. The
		/// NoExtraColCheck variant skips that rule.
		/// </summary>
		internal bool IsColVisible(bool colDataVisible,
			bool colDataShowWhenGrouped,
			int colIndex, bool takeIntoAccountGrouping) {
			return this.IsColVisibleNoExtraColCheck(colDataVisible, colDataShowWhenGrouped,
				colIndex, takeIntoAccountGrouping) && !this.IsExtraCol(colIndex);
		}
		internal bool IsColVisibleNoExtraColCheck(
			bool colDataVisible,
			bool colDataShowWhenGrouped,
			int colIndex, bool takeIntoAccountGrouping) {
			// A column shows when its Visible flag is on and it is not grouped, unless
			// ShowWhenGrouped is set or grouping is ignored.
			return colDataVisible && ((colDataShowWhenGrouped) ||
				(!takeIntoAccountGrouping || !this.IsColGrouped(colIndex)));
		}
		internal void SetColKey(int colIndex, string key, bool checkUnique) {
			this.CheckColIndex(colIndex);
			// The key returned by SetItemKey is what gets stored in the column data.
			key = this.fColKeys.SetItemKey(colIndex, key, this.fColDatas[colIndex].Key, this.fColCount, 5, checkUnique);
			this.fColDatas[colIndex].Key = key;
		}
		/// <summary>
		/// Relayout runs only when SetColWidthInternal returns true. Auto-resize then refits the
		/// columns using the resized column's order, and header auto-height reacts to the resize.
		/// </summary>
		internal void SetColWidth(int colIndex, int value) {
			this.CheckColIndex(colIndex);
			if(this.SetColWidthInternal(colIndex, value, false)) {
				if(this.fAutoResizeCols) {
					this.NullOldColWidths();
					this.DoAutoResizeCols(0, this.GetColOrder(colIndex), false, false);
				}
				this.AutoHeightHeaderOnEvent(iGHdrAutoHeightFlags.OnResizeCol, false);
				if(this.fRedraw) {
					this.AdjustScrollBars();
					this.Invalidate();
				}
			}
		}

		#region general
		internal void SetColAllowSizing(int colIndex, bool value) {
			this.CheckColIndex(colIndex);
			bool allowSizingOld = this.fColDatas[colIndex].AllowSizing;
			this.fColDatas[colIndex].AllowSizing = value;
			this.OnColAllowSizingChanged(value, allowSizingOld);
		}
		#endregion general

		#region cols data

		internal void SetColDataNoWidthNoIsRowTextNoAllowSizingChange(int colIndex, iGColData value) {
			this.CheckColData(colIndex, value);
			this.fColDatas[colIndex] = value;
			if(this.fRedraw)
				this.Invalidate();
		}
		internal void SetColCellStyle(int colIndex, iGCellStyle value) {
			this.CheckColIndex(colIndex);
			if(value == null) {
				throw new ArgumentNullException();
			}
			if(this.fRedraw)
				this.Invalidate();
			// Only non-null styles are stored. The repaint request is queued before the
			// assignment, and the next paint reads the new style.
			this.fColDatas[colIndex].CellStyle = value;
		}
		internal void SetColColHdrStyle(int colIndex, iGColHdrStyle value) {
			this.CheckColIndex(colIndex);
			if(value == null) {
				throw new ArgumentNullException();
			}
			this.fColDatas[colIndex].ColHdrStyle = value;
			if(this.fRedraw)
				this.Invalidate();
			this.AutoHeightHeaderOnEvent(iGHdrAutoHeightFlags.OnContentsChange, true);
		}
		/// <summary>
		/// Replaces a column's record and updates its key, cached widths, visible width total,
		/// visible column count and last visible column. Header auto-height and auto-resize flags
		/// follow from what changed: showing, hiding or a width change on a visible column.
		/// </summary>
		internal void SetColData(int colIndex, iGColData value) {
			this.CheckColIndex(colIndex);
			this.CheckColData(colIndex, value);
			iGColData oldValue = this.fColDatas[colIndex];
			this.fColKeys.SetItemKey(colIndex, value.Key, oldValue.Key, this.fColCount, 5, true);
			this.fColDatas[colIndex] = value;
			this.OnColAllowSizingChanged(value.AllowSizing, oldValue.AllowSizing);
			bool colChanged = false;
			bool colTransChanged = false;
			if(this.IsColVisible(oldValue.Visible, oldValue.ShowWhenGrouped, colIndex)) {
				if(this.IsColVisible(value.Visible, value.ShowWhenGrouped, colIndex)) {
					int delta = value.Width - oldValue.Width;
					if(delta != 0) {
						this.fVisibleColsWidthPlusGroupObjectLevelArea += delta;
						colTransChanged = true;
					}
				}
				else {
					// Hiding the last visible column makes the search find the new last one among
					// the remaining columns.
					if(colIndex == this.fLastVisibleColIndex)
						this.fLastVisibleColIndex = this.GetLastVisibleColIndex();
					this.fVisibleColsWidthPlusGroupObjectLevelArea -= oldValue.Width;
					--this.fVisibleColCount;
					colChanged = true;
				}
			}
			else {
				if(this.IsColVisible(value.Visible, value.ShowWhenGrouped, colIndex)) {
					// A newly shown column becomes the last visible one when none was visible or
					// it sits further right in display order.
					if(this.fLastVisibleColIndex < 0 || this.GetColOrder(colIndex) > this.GetColOrder(this.fLastVisibleColIndex))
						this.fLastVisibleColIndex = colIndex;
					this.fVisibleColsWidthPlusGroupObjectLevelArea += value.Width;
					++this.fVisibleColCount;
					colChanged = true;
				}
			}
			bool colsWidthChanged = colChanged || colTransChanged;

			iGHdrAutoHeightFlags flags = iGHdrAutoHeightFlags.None;
			if(colChanged) {
				if(value.Visible)
					flags |= iGHdrAutoHeightFlags.OnShowCol;
				else
					flags |= iGHdrAutoHeightFlags.OnHideCol;
			}
			if(colTransChanged) {
				flags |= iGHdrAutoHeightFlags.OnResizeCol;
			}
			if(this.fAutoResizeCols) {
				if(colChanged || colTransChanged) {
					this.NullOldColWidths();
					// The last two arguments suppress work the flag checks show is not needed: a
					// repaint when no width changed, and a header height update when the header
					// will not auto-size for these flags.
					this.DoAutoResizeCols(this.GetColOrder(colIndex), 1, !colsWidthChanged, !this.ShallHeaderAutoHeightOnEvent(flags));
				}
			}
			this.AutoHeightHeaderOnEvent(flags, !colsWidthChanged);
			if(this.fRedraw) {
				if(colsWidthChanged)
					this.AdjustScrollBars();
				this.Invalidate();
			}
		}
		internal iGColData GetColData(int colIndex) {
			this.CheckColIndex(colIndex);
			return this.GetColDataInternal(colIndex);
		}
		internal iGColData GetColDataInternal(int colIndex) {
			return this.fColDatas[colIndex];
		}
		#endregion cols data
		#region columns map
		/// <summary>
		/// Linear search of fColsMap for the order of a data index. For map [0,3,1,2,4], index 3
		/// gives order 1. Reaching the throw means the index is missing from the map.
		/// </summary>
		internal int GetColOrder(int colIndex) {
			this.CheckColIndex(colIndex);
			for(int i = 0; i < this.fColCount; i++)
				if(this.fColsMap[i] == colIndex)
					return i;
			throw new Exception();
		}
		/// <summary>
		/// Orders and indices share the range 0 to fColCount - 1, so the index check also validates
		/// the order.
		/// </summary>
		internal int GetColIndex(int colOrder) {
			this.CheckColIndex(colOrder);
			return this.fColsMap[colOrder];
		}
		#endregion columns map
		#endregion internal accessors
	}
}
