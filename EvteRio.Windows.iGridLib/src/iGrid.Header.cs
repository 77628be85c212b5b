/*
 * Maintains the grid's column header: a list of header rows, plus a flat array of header cells and
 * a parallel map of merge tags, both laid out as rowIndex * fColCount + colIndex. Each map entry
 * holds the flat index of the cell that owns its merged area, so an unmerged cell holds its own
 * index, and tag % fColCount gives the owning column. Merge, split and span queries walk this map
 * in display order through fColsMap. Adding or removing columns, adding header rows and resetting
 * the header all rebuild both arrays and re-encode the tags for the new layout, and the
 * column-move checks use the same tags to decide where a block of columns may land. Setters
 * validate indexes, store the value and repaint only while fRedraw is set; they request header
 * auto-height when the matching iGHdrAutoHeightFlags flag is on, deferring it while redraw is off.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.ComponentModel.Design.Serialization;
using System.Drawing;
using System.Drawing.Design;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Media;

namespace EvteRio.Windows.iGridLib {
    public partial class iGrid : Control, ISupportInitialize {

        #region GroupObject

        #region Hit test

        /// <summary>
        /// Builds the on-screen rectangle of one header cell from a header row and a display order.
        /// A hidden column or hidden header row contributes zero width or height. The cell covering
        /// the first visible column is widened by the group object's extra width. The computed x,
        /// y, width and height are then passed by ref to GetMergedCellsBounds, and the rectangle is
        /// built from whatever values it leaves.
        /// </summary>
        internal Rectangle GetColHdrBounds(int rowIndex, int colOrder) {
            CheckColHdrIndex(rowIndex, colOrder);
            bool rightToLeft = RightToLeft == RightToLeft.Yes;
            bool rightAligned;
            int x = ColToX(colOrder, rightToLeft, true, out rightAligned), width;
            // fColsMap converts the display order into the column index used by fColDatas and the
            // header arrays.
            int colIndex = fColsMap[colOrder];
            iGColData colData = fColDatas[colIndex];
            if (IsColVisible(colData.Visible, colData.ShowWhenGrouped, colIndex)) {
                width = colData.Width;
            } else {
                width = 0;
            }
            if (IsFirstVisibleColHdr(rowIndex, colOrder)) {
                // add group object width to the columns in left aligned header row
                int extraWidth = GetGroupObjectExtraColWidth();
                width += extraWidth;
                // In right-to-left mode a cell that is not right aligned grows toward the left, so
                // x moves back by the added width and the right edge stays where it was.
                if (rightToLeft && !rightAligned) {
                    x -= extraWidth;
                }
            }
            int y = HeaderRowToY(rowIndex);
            iGHdrRowData data = fHeaderRows[rowIndex];
            int height;
            if (data.Visible) {
                height = data.Height;
            } else {
                height = 0;
            }
            int mergedRowIndex, mergedColOrder, mergedColSpan;
            GetMergedCellsBounds(ref rowIndex, out mergedRowIndex, ref colOrder, out mergedColOrder, out mergedColSpan, ref x, ref y, ref width, ref height, rightToLeft);
            return new Rectangle(x, y, width, height);
        }

        /// <summary>
        /// Row header rectangle for a grid row: a fixed left edge and the row header width, with
        /// zero height when the row is hidden or its parent is collapsed.
        /// </summary>
        internal Rectangle GetRowHdrBounds(int rowIndex) {
            CheckRowIndex(rowIndex);
            int height;
            iGRowData data = GetRowDataInternal(rowIndex);
            if (IsRowVisible(data.Visible, data.ParentExpanded)) {
                height = data.Height;
            } else {
                height = 0;
            }
            return new Rectangle(GetRowHdrAreaLeft(), RowToY(rowIndex), fRowHeader.GetWidth(), height);
        }
        #endregion

        #region AutoHeight header
        /// <summary>
        /// Bit test against fHeaderAutoHeightFlags; any nonzero overlap with the requested flag
        /// counts as enabled.
        /// </summary>
        bool ShallHeaderAutoHeightOnEvent(iGHdrAutoHeightFlags @event) {
            return (fHeaderAutoHeightFlags & @event) != 0;
        }

        /// <summary>
        /// Does nothing unless the event's flag is enabled. While redraw is off it only records the
        /// request in fAutoHeightHeaderWhenSetRedrawToTrue instead of measuring now.
        /// </summary>
        internal void AutoHeightHeaderOnEvent(iGHdrAutoHeightFlags @event, bool adjustScrollBarsIfRedraw) {
            if (ShallHeaderAutoHeightOnEvent(@event)) {
                if (fRedraw) {
                    AutoHeightHeader(adjustScrollBarsIfRedraw);
                } else {
                    fAutoHeightHeaderWhenSetRedrawToTrue = true;
                }
            }
        }
        #endregion

        #endregion

        #region Header

        /// <summary>
        /// Cell bounds grown by 4 pixels in width and height with the top-left corner unchanged, so
        /// the invalidated area reaches a little past the right and bottom edges.
        /// </summary>
        Rectangle GetColHdrRepaintRectangle(int rowIndex, int colOrder) {
            Rectangle colHdrBounds = GetColHdrBounds(rowIndex, colOrder);
            colHdrBounds.Width += 4;
            colHdrBounds.Height += 4;
            return colHdrBounds;
        }

        /// <summary>
        /// Reads the tag of the cell at this row and display order; the remainder by fColCount is
        /// the column index of the cell that owns the merged area. Example with fColCount 4: tag 6
        /// gives column 2.
        /// </summary>
        internal int GetColIndexOfMergedCells(int rowIndex, int colOrder) {
            return fHeaderMap[rowIndex * fColCount + fColsMap[colOrder]] % fColCount;
        }
        #region Events

        /// <summary>
        /// A theme change can alter header metrics, so auto-height runs when its OnThemeChange flag
        /// is set, recalculating scroll bars if redraw is on.
        /// </summary>
        internal void OnThemeChanged() {
            AutoHeightHeaderOnEvent(iGHdrAutoHeightFlags.OnThemeChange, true);
        }
        #endregion

        #region Helpers

        /// <summary>
        /// An empty fHeaderForeColor means no header-specific color is set, so the control's
        /// ForeColor is used; the font below falls back the same way when fHeaderFont is null.
        /// </summary>
        internal Color GetHeaderForeColor() {
            return fHeaderForeColor.IsEmpty ? ForeColor : fHeaderForeColor;
        }

        internal Font GetHeaderFont() {
            return fHeaderFont == null ? Font : fHeaderFont;
        }
        
        /// <summary>
        /// Drops all header cells and merge tags, leaving arrays of length zero, but keeps
        /// fHeaderRows as they are.
        /// </summary>
        void HeaderClearCols() {
            fHeaderMap = new int[0];
            fColHdrs = new iGColHdrData[0];
        }

        /// <summary>
        /// Repaints only the top strip of the control, across its full width, as tall as the header
        /// plus group box area plus the border.
        /// </summary>
        internal void InvalidateHeaderIfRedraw() {
            if (fRedraw) {
                Invalidate(new Rectangle(0, 0, Width, GetHeaderWithGroupBoxAreaHeight() + GetBorderSize()));
            }
        }

        #endregion

        #region Headers rows

        /// <summary>
        /// Allocates header storage for fColCount by fHeaderRowCount cells with no merges. Every
        /// map entry equals its own index, every cell is empty with image index -1, and every
        /// header row is visible with the default level indent. Any earlier header data is
        /// discarded.
        /// </summary>
        void CreateHeaderData() {
            int colAndRowCount = fColCount * fHeaderRowCount;
            fHeaderMap = new int[colAndRowCount];
            fHeaderRows = new iGHdrRowData[fHeaderRowCount];
            fColHdrs = new iGColHdrData[colAndRowCount];

            for (int i = colAndRowCount - 1; i >= 0; i--) {
                fHeaderMap[i] = i;
                fColHdrs[i] = new iGColHdrData(null, -1);
            }
            for (int i = fHeaderRowCount - 1; i >= 0; i--) {
                fHeaderRows[i] = new iGHdrRowData(cDefaultLevelIndent, true);
            }
        }

        /// <summary>
        /// Appends rows built from a default header row pattern.
        /// </summary>
        internal int AddHeaderRow(int count) {
            return AddHeaderRow(count, new iGHdrRowPattern());
        }
        /// <summary>
        /// Appends count header rows at the bottom; each new row takes the pattern's row data, and
        /// its cells take the default column header. Because the arrays are row-major and rows are
        /// added at the end, existing cells keep their flat indexes, so old tags are copied
        /// unchanged and new cells map to themselves. Returns the index of the first added row. For
        /// example, with 3 columns, 1 row and count 2, the arrays grow to 9, entries 3 to 8 map to
        /// themselves, and 1 is returned.
        /// </summary>
        internal int AddHeaderRow(int count, iGHdrRowPattern headerRowPattern) {
            if ( headerRowPattern == null)
				throw new ArgumentNullException();
			// The count is added before the arrays are rebuilt, so fHeaderRowCount - count below
			// is the old row count.
			fHeaderRowCount += count;
			int colAndRowCount = fColCount * fHeaderRowCount;
			int i;
			
			iGHdrRowData[] headerRows = new iGHdrRowData[fHeaderRowCount];
			Array.Copy(fHeaderRows, 0, headerRows, 0, fHeaderRowCount - count);
			for (i = fHeaderRowCount - count; i < fHeaderRowCount; i++) {
				headerRows[i] = headerRowPattern.fData;
			}
			fHeaderRows = headerRows;
			
			iGColHdrData[] colHdrs = new iGColHdrData[colAndRowCount];
			int[] headerMap = new int[colAndRowCount];
			// colAndRowCount - count * fColCount is the old cell count, which is exactly the
			// prefix copied from the old cell and map arrays.
			Array.Copy(fColHdrs, 0, colHdrs, 0, colAndRowCount - count * fColCount);
			Array.Copy(fHeaderMap, 0, headerMap, 0, colAndRowCount - count * fColCount);		
			for (i = colAndRowCount - count * fColCount; i < colAndRowCount; i++) {
				colHdrs[i] = fDefaultCol.ColHdr;
				headerMap[i] = i;
			}
			fHeaderMap = headerMap;
			fColHdrs = colHdrs;
			
			if (fRedraw) {
				AdjustScrollBars();
				Invalidate();
			}
			return fHeaderRowCount - count;
        }

        /// <summary>
        /// Returns false with no side effects when the height already equals the requested value.
        /// Otherwise it stores the height and reruns automatic column sizing if that is on. While
        /// redraw is on it repaints and, when asked, recalculates scroll bars. Zero or negative
        /// heights throw, after CheckRowHeight has run.
        /// </summary>
        internal bool SetHeaderRowHeight(int rowIndex, int value, bool adjustScrollBarsIfRedraw) {
            CheckHeaderRowIndex(rowIndex);
            CheckRowHeight(value);
            if (value <= 0)
                throw new ArgumentException("Cannot set value less or equal to zero");
            if (fHeaderRows[rowIndex].Height == value)
                return false;
            fHeaderRows[rowIndex].Height = value;
            if (fAutoResizeCols)
                DoAutoResizeCols(0, 0, false, false);
            if (fRedraw) {
                if (adjustScrollBarsIfRedraw)
                    AdjustScrollBars();
                Invalidate();
            }
            return true;
        }

        /// <summary>
        /// Visibility changes the total header height, so automatic column sizing and, with redraw
        /// on, scroll bars and painting are refreshed. An unchanged value returns early.
        /// </summary>
        internal void SetHeaderRowVisible(int rowIndex, bool value) {
            CheckHeaderRowIndex(rowIndex);
            if (fHeaderRows[rowIndex].Visible == value)
                return;
            fHeaderRows[rowIndex].Visible = value;
            if (fAutoResizeCols)
                DoAutoResizeCols(0, 0, false, false);
            if (fRedraw) {
                AdjustScrollBars();
                Invalidate();
            }
        }

        /// <summary>
        /// Replaces the whole row record. Scroll bars are recalculated only when height or
        /// visibility differ from the old record, but it repaints whenever redraw is on. Unlike
        /// SetHeaderRowHeight, it does not itself reject nonpositive heights and does not trigger
        /// column auto-resizing.
        /// </summary>
        internal void SetHeaderRow(int rowIndex, iGHdrRowData value) {
            CheckHeaderRowIndex(rowIndex);
            CheckRowHeight(value.Height);
            iGHdrRowData old = fHeaderRows[rowIndex];
            fHeaderRows[rowIndex] = value;
            if (fRedraw) {
                if (old.Height != value.Height || old.Visible != value.Visible)
                    AdjustScrollBars();
                Invalidate();
            }
        }

        /// <summary>
        /// No index or height check is done here, so rowIndex must already lie within fHeaderRows.
        /// </summary>
        internal void SetHeaderRowDerect(int rowIndex, iGHdrRowData value) { // Sets the row data without the side efects
            fHeaderRows[rowIndex] = value;
        }

        internal iGHdrRowData GetHeaderRow(int rowIndex) {
            CheckHeaderRowIndex(rowIndex);
            return fHeaderRows[rowIndex];
        }
        #endregion

        #region Cells

        /// <summary>
        /// Header cell setters take a column index, not a display order, and address the cell at
        /// rowIndex * fColCount + colIndex. A content change can alter the needed header height, so
        /// auto-height is requested after the repaint.
        /// </summary>
        internal void SetColHdrValue(int rowIndex, int colIndex, object value) {
            CheckColHdrIndex(rowIndex, colIndex);
            fColHdrs[rowIndex * fColCount + colIndex].Value = value;
            if (fRedraw) {
                Invalidate();
            }
            AutoHeightHeaderOnEvent(iGHdrAutoHeightFlags.OnContentsChange, true);
        }

        /// <summary>
        /// Only the auxiliary value changes here; unlike the other cell setters, no header
        /// auto-height is requested.
        /// </summary>
        internal void SetColHdrAuxValue(int rowIndex, int colIndex, object value) {
            CheckColHdrIndex(rowIndex, colIndex);
            fColHdrs[rowIndex * fColCount + colIndex].AuxValue = value;
            if (fRedraw) {
                Invalidate();
            }
        }

        internal void SetColHdrStyle(int rowIndex, int colIndex, iGColHdrStyle value) {
            CheckColHdrIndex(rowIndex, colIndex);
            fColHdrs[rowIndex * fColCount + colIndex].Style = value;
            if (fRedraw) {
                Invalidate();
            }
            AutoHeightHeaderOnEvent(iGHdrAutoHeightFlags.OnContentsChange, true);
        }

        internal void SetColHdrImageIndex(int rowIndex, int colIndex, int imageIndex) {
            CheckColHdrIndex(rowIndex, colIndex);
            fColHdrs[rowIndex * fColCount + colIndex].ImageIndex = imageIndex;
            if (fRedraw) {
                Invalidate();
            }
            AutoHeightHeaderOnEvent(iGHdrAutoHeightFlags.OnContentsChange, true);
        }

        /// <summary>
        /// Replaces the whole cell record, so value, auxiliary value, style and image index are all
        /// taken from cell.
        /// </summary>
        internal void SetColHdr(int rowIndex, int colIndex, iGColHdrData cell) {
            CheckColHdrIndex(rowIndex, colIndex);
            fColHdrs[rowIndex * fColCount + colIndex] = cell;
            if (fRedraw) {
                Invalidate();
            }
            AutoHeightHeaderOnEvent(iGHdrAutoHeightFlags.OnContentsChange, true);
        }

        internal iGColHdrData GetColHdrData(int rowIndex, int colIndex) {
            CheckColHdrIndex(rowIndex, colIndex);
            return GetColHdrDataInternal(rowIndex, colIndex);
        }

        /// <summary>
        /// Unchecked variant for callers that have already validated both indexes.
        /// </summary>
        internal iGColHdrData GetColHdrDataInternal(int rowIndex, int colIndex) {
            return fColHdrs[rowIndex * fColCount + colIndex];
        }
        #endregion
        #region Helpers
        /// <summary>
        /// colIndex is validated as a column index, so callers must pass an index, not a display
        /// order.
        /// </summary>
        internal void CheckColHdrIndex(int rowIndex, int colIndex) {
            CheckHeaderRowIndex(rowIndex);
            CheckColIndex(colIndex);
        }

        internal void CheckHeaderRowIndex(int rowIndex) {
            if (rowIndex >= fHeaderRowCount || rowIndex < 0) {
                throw new ArgumentOutOfRangeException();
            }
        }

        /// <summary>
        /// Rebuilds header cells and merge tags after count columns were inserted before column
        /// index colBefore; fColCount already includes the new columns. New columns get the
        /// matching entry of cells, or an empty cell, and are unmerged. Old tags are re-encoded for
        /// the wider rows. o is row * oldColCount + col, and (o + shiftIndex) / oldColCount equals
        /// the row number, plus one when col &gt;= colBefore; the tag moves by that many times
        /// count. Example: 3 old columns, one inserted before 1, old tag 4 (row 1, col 1): (4 + 2)
        /// / 3 = 2, giving 6, which is row 1, col 2 in the 4-column layout.
        /// </summary>
        void HeaderOnColAdded(iGColHdrData[] cells, int colBefore, int count) {
            iGColHdrData defaultCellValues = new iGColHdrData(null, -1);
            int colAndRowCount = fColCount * fHeaderRowCount;
            int[] headerMap = new int[colAndRowCount];
            iGColHdrData[] colHdrs = new iGColHdrData[colAndRowCount];
            int oldColCount = fColCount - count;
            int destIndex = 0;
            int srcIndex = 0;
            int shiftIndex = oldColCount - colBefore;
            for (int j = 0; j < fHeaderRowCount; j++) {
                for (int i = 0; i < fColCount; i++) {
                    // With no previous map, every slot is filled as a new column.
                    if (fHeaderMap == null || (i >= colBefore && i < colBefore + count)) {
                        headerMap[destIndex] = destIndex;
                        if (cells != null) {
                            colHdrs[destIndex] = cells[i - colBefore];
                        } else {
                            colHdrs[destIndex] = defaultCellValues;
                        }
                    } else {
                        int o = fHeaderMap[srcIndex];
                        o += (o + shiftIndex) / oldColCount * count;
                        headerMap[destIndex] = o;
                        colHdrs[destIndex] = fColHdrs[srcIndex];
                        srcIndex++;
                    }
                    destIndex++;
                }
            }
            fHeaderMap = headerMap;
            fColHdrs = colHdrs;
        }

        /// <summary>
        /// Rebuilds header cells and merge tags after count columns starting at colIndex were
        /// removed; fColCount is already the reduced count. In each row the source pointer jumps
        /// over the removed columns when the destination reaches colIndex. A merged area whose
        /// owning column was removed passes to the column now at colIndex: that slot receives the
        /// owner's cell data and becomes the owner column. Owners to the right of the removed block
        /// shift left by count, and the last step converts the row part from oldColCount to
        /// fColCount.
        /// </summary>
        void HeaderOnColRemoved(int colIndex, int count) {
            int colAndRowCount = fColCount * fHeaderRowCount;
            int[] headerMap = new int[colAndRowCount];
            iGColHdrData[] colHdrs = new iGColHdrData[colAndRowCount];
            int colLastIndex = colIndex + count;
            int oldColCount = fColCount + count;
            int destIndex = 0;
            int srcIndex = 0;

            // When no columns remain, both arrays are left empty.
            if (fColCount > 0) {
                for (int j = 0; j < fHeaderRowCount; j++) {
                    for (int i = 0; ; i++) {
                        // The skip comes before the end check, so a block removed from the end of
                        // a row is still stepped over before the next row starts.
                        if (i == colIndex)
                            srcIndex += count;
                        if (i >= fColCount)
                            break;
                        int i2 = fHeaderMap[srcIndex];
                        int ii = i2 % oldColCount;
                        if (ii >= colIndex && ii < colLastIndex) { // cell should be one of removed cells
                            if (i == colIndex)
                                colHdrs[destIndex] = fColHdrs[i2];
                            i2 -= ii - colIndex;
                        } else {
                            colHdrs[destIndex] = fColHdrs[srcIndex];
                            if (ii >= colLastIndex) {
                                i2 -= count;
                            }
                        }
                        // i2 / oldColCount is the row number, so subtracting row * count turns row
                        // * oldColCount + col into row * fColCount + col. Example: 4 columns,
                        // column 1 removed, tag 6 (row 1, col 2) becomes 5 above, then 5 - 1 = 4,
                        // which is row 1, col 1 in the 3-column layout.
                        i2 -= i2 / oldColCount * count;
                        headerMap[destIndex] = i2;
                        destIndex++;
                        srcIndex++;
                    }
                }
            }
            fHeaderMap = headerMap;
            fColHdrs = colHdrs;
        }
        #endregion

        #region Separate columns

        /// <summary>
        /// True if any column in orders colOrder to colOrder + colCount - 1 disallows moving; a
        /// zero count returns false.
        /// </summary>
        bool ContainsNotMoveableCols(int colOrder, int colCount) {
            for (int i = colOrder + colCount - 1; i >= colOrder; i--) {
                if (!fColDatas[fColsMap[i]].AllowMoving) {
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// Same scan as ContainsNotMoveableCols, but for the AllowGrouping flag.
        /// </summary>
        bool ContainsNotGroupableCols(int colOrder, int colCount) {
            for (int i = colOrder + colCount - 1; i >= colOrder; i--) {
                if (!fColDatas[fColsMap[i]].AllowGrouping) {
                    return true;
                }
            }
            return false;
        }

        // CanMoveCols:
        // Returns true if the specified columns can be move and sets dstStartOrder and dstEndOrder.
        // The columns can be placed to any order between dstStartOrder and dstEndOrder (both inclusive) for the rows those are specified in rowsMap.
        // The argument count is assumed to be greater than zero and the colOrder can be between 0 and (fColCount - count) (both inclusive)
        internal bool CanMoveCols(int srcOrder, int srcCount, out int dstStartOrder, out int dstEndOrder, out bool[] rowsMap) {
            // An extra column or a column that disallows moving makes the block unmovable before
            // any merge checks run.
            CheckColIndexAndCount(srcOrder, srcCount, false);
            dstStartOrder = 0;
            dstEndOrder = 0;
            rowsMap = null;

            #region Not movable columns
            if (ContainsExtraCol(srcOrder, srcCount)) {
                return false;
            }
            if (ContainsNotMoveableCols(srcOrder, srcCount)) {
                return false;
            }
            #endregion

            // prevColIndex and nextColIndex hold the column indexes of the first and last moved
            // columns. prevColOrder and nextColOrder hold the column indexes of the neighbours
            // just outside the block, or -1 at the grid edge.
            int prevColIndex = fColsMap[srcOrder];
            int prevColOrder;
            if (srcOrder > 0) {
                prevColOrder = fColsMap[srcOrder - 1];
            } else {
                prevColOrder = -1;
            }
            int nextColIndex = fColsMap[srcOrder + srcCount - 1];
            int nextColOrder;
            if (srcOrder + srcCount < fColCount) {
                nextColOrder = fColsMap[srcOrder + srcCount];
            } else {
                nextColOrder = -1;
            }
            // tag1 is the offset of the current header row in fHeaderMap. Both counters start at
            // int.MaxValue, so the first constrained row sets them, later rows can only lower
            // them, and the minimum over all rows is kept.
            int tag1 = 0;
            int tag2;
            int countOfEqCellsOnLeft = int.MaxValue;
            int countOfEqCellsOnRight = int.MaxValue;
            // iterate the rows;
            dstStartOrder = 0;
            dstEndOrder = fColCount - 1;
            rowsMap = new bool[fHeaderRowCount];
            // In each row, if the block shares a merged cell with a neighbour, the whole block
            // must lie in that same merged cell or the move is refused. The columns sharing that
            // tag on each side of srcOrder then bound where the block may go. A row where the
            // block is merged with neither neighbour is marked free in rowsMap.
            for (int headerRowIndex = 0; headerRowIndex < fHeaderRowCount; headerRowIndex++, tag1 += fColCount) {
                if (prevColOrder >= 0) {
                    // previous column is not the first column
                    tag2 = fHeaderMap[tag1 + prevColIndex];
                    if (tag2 == fHeaderMap[tag1 + prevColOrder]) {
                        // previous column header of this row contains previous column
                        if (fHeaderMap[tag1 + nextColIndex] != tag2) {
                            rowsMap = null;
                            return false;
                        }
                        // Counting starts one order right of srcOrder, so the moved columns
                        // themselves are included. With no column after the block, the right count
                        // is 0.
                        if (nextColOrder >= 0) {
                            int i = 1;
                            // next column is not the last column
                            for (int j = srcOrder + i; i <= countOfEqCellsOnRight; j++) {
                                if (fHeaderMap[tag1 + fColsMap[j]] != tag2) {
                                    break;
                                }
                                i++;
                                if (j + 1 >= fColCount) {
                                    break;
                                }
                            }
                            countOfEqCellsOnRight = i - 1;
                        } else {
                            countOfEqCellsOnRight = 0;
                        }
                        // Counts leftward from srcOrder - 1 while the tag matches, never past the
                        // previous minimum or order 0.
                        int i2 = 1;
                        for (int j = srcOrder - i2; i2 <= countOfEqCellsOnLeft; j--) {
                            if (fHeaderMap[tag1 + fColsMap[j]] != tag2) {
                                break;
                            }
                            i2++;
                            if (j - 1 < 0) {
                                break;
                            }
                        }
                        countOfEqCellsOnLeft = i2 - 1;
                        continue;
                    }
                }
                if (nextColOrder >= 0) {
                    // next column is not the last column
                    tag2 = fHeaderMap[tag1 + nextColIndex];
                    if (tag2 == fHeaderMap[tag1 + nextColOrder]) {
                        // next column header of this row contains next column
                        if (fHeaderMap[tag1 + prevColIndex] != tag2) {
                            rowsMap = null;
                            return false;
                        }
                        // The block starts the merged cell in this row, so it cannot move further
                        // left than srcOrder.
                        countOfEqCellsOnLeft = 0;
                        int j = 1;
                        for (int i = srcOrder + j; j <= countOfEqCellsOnRight; i++) {
                            if (fHeaderMap[tag1 + fColsMap[i]] != tag2) {
                                break;
                            }
                            j++;
                            if (i + 1 >= fColCount) {
                                break;
                            }
                        }
                        countOfEqCellsOnRight = j - 1;
                        continue;
                    }
                }
                // This row places no limit on the destination range.
                rowsMap[headerRowIndex] = true;
            }
            // Example: one row where orders 1 to 3 form one merged cell and order 2 is moved
            // alone. The right count is 1 (order 3) and the left count is 1 (order 1), so the
            // block may land at orders 1 to 3. If no row constrained the block, the range stays 0
            // to fColCount - 1.
            if (countOfEqCellsOnLeft != int.MaxValue) {
                dstStartOrder = srcOrder - countOfEqCellsOnLeft;
                dstEndOrder = srcOrder + countOfEqCellsOnRight + 1 - srcCount;
            }
            // ExtraColsCanMoveCols receives the range by ref, and its result becomes the answer.
            return ExtraColsCanMoveCols(ref dstStartOrder, ref dstEndOrder);
        }

        // Returns true if colIndex1 and colIndex2 are not merged for a header row specified in the rowsMap
        bool CanSeparateCols(int colIndex1, int colIndex2, bool[] rowsMap) {
            // A null rowsMap means every header row is checked. Equal tags in a row mean the two
            // columns share one merged cell there, so they cannot be separated.
            for (int i = 0; i < fHeaderRowCount; i++) {
                if (rowsMap == null || rowsMap[i]) {
                    // this header row
                    int offset = i * fColCount;
                    if (fHeaderMap[offset + colIndex1] == fHeaderMap[offset + colIndex2]) {
                        return false;
                    }
                }
            }
            return true;
        }

        // CanPlaceColsTo:
        // Returns true if the specified columns can be placed to the specified order for the header rows specified in rowsMap.
        // rowsMap is null if the affected rows are all header rows.
        // The argument count is assumed to be greater than zero and the argument srcOrder can be between 0 and (fColCount - count) (both inclusive).
        internal bool CanPlaceColsTo(int srcOrder, int dstOrder, int count, bool[] rowsMap) {
            // Every column the block passes over must be movable. Moving right, these are the
            // columns after the block up to dstOrder + count - 1; moving left, they are orders
            // dstOrder to srcOrder - 1.
            CheckColIndexAndCount(srcOrder, count, false);
            CheckColIndexAndCount(dstOrder, count, false);

            #region Not movable columns

            if (srcOrder <= dstOrder) {
                if (ContainsNotMoveableCols(srcOrder + count, dstOrder - srcOrder)) {
                    return false;
                }
            } else {
                if (ContainsNotMoveableCols(dstOrder, srcOrder - dstOrder)) {
                    return false;
                }
            }
            #endregion

            // separateColOrder stays -1 when the move does not cross fFrozenColCount. Otherwise it
            // names an order whose column and the column before it must not be merged in any
            // header row.
            int separateColOrder = -1;
            int frozenMarginColOrder;

            // Check if frozen margin is between the source and the destionation position
            if (srcOrder >= fFrozenColCount) {
                // source is not frozen
                if (dstOrder < fFrozenColCount) {
                    // destion is frozen
                    frozenMarginColOrder = dstOrder + count;
                    if (frozenMarginColOrder < fFrozenColCount) {
                        // all the columns are not frozen at the destination
                        separateColOrder = fFrozenColCount - count;
                    } else {
                        // all the columns are frozen at the destination
                        if (frozenMarginColOrder > fFrozenColCount) {
                            // some of the columns are not frozen at the destination
                            separateColOrder = srcOrder + fFrozenColCount - dstOrder;
                        }
                    }
                }
            } else {
                // source is frozen
                if (dstOrder + count > fFrozenColCount) {
                    // destination some of the columns are not frozen
                    if (dstOrder >= fFrozenColCount) {
                        // destination is not frozen
                        separateColOrder = fFrozenColCount + count;
                    } else {
                        separateColOrder = srcOrder + fFrozenColCount - dstOrder;
                    }
                }
            }
            // This frozen-boundary check uses all header rows (null map), not only those in
            // rowsMap.
            if ((separateColOrder > 0) && !CanSeparateCols(fColsMap[separateColOrder - 1], fColsMap[separateColOrder], null)) {
                return false;
            }
             
            // These early returns come after the movability and frozen checks, so those checks
            // still apply at the edges.
            if (dstOrder == 0 || dstOrder + count == fColCount) {
                // columns can always be moved to the very beginning or the end.
                return true;
            }
            if (dstOrder + count > fColCount) {
                return false;
            }
            // the other cases
            int colIndex1, colIndex2;
            // Moving left, the block lands between the columns now at dstOrder - 1 and dstOrder.
            // Moving right, it lands between those now at dstOrder + count - 1 and dstOrder +
            // count, because the block's own columns leave their place first. Example: 6 columns,
            // a single column moved from order 1 to 3: the check is on the columns now at orders 3
            // and 4. A dstOrder equal to srcOrder takes the first branch.
            if (dstOrder <= srcOrder) {
                colIndex1 = fColsMap[dstOrder - 1];
                colIndex2 = fColsMap[dstOrder];
            }else{
                colIndex1 = fColsMap[dstOrder + count - 1];
                colIndex2 = fColsMap[dstOrder + count];
            }
            return CanSeparateCols(colIndex1, colIndex2, rowsMap);
        }
        #endregion

        #region Merge columns

        /// <summary>
        /// Returns to a single header row with no merges. Array.Resize keeps leading elements, so
        /// the first row's record and cells survive while other rows are dropped, and every map
        /// entry is reset to its own index.
        /// </summary>
        internal void HeaderReset() {
            fHeaderRowCount = 1;
            int colAndRowCount = fColCount * fHeaderRowCount;
            Array.Resize<iGHdrRowData>(ref fHeaderRows, fHeaderRowCount);
            Array.Resize<iGColHdrData>(ref fColHdrs, colAndRowCount);
            Array.Resize<int>(ref fHeaderMap, colAndRowCount);
            for (int i = 0; i < colAndRowCount; i++) {
                fHeaderMap[i] = i;
            }
            if (fRedraw) {
                Invalidate();
            }
        }

        /// <summary>
        /// Sets how many header rows the merged area starting at this cell covers, counting toward
        /// higher row indexes. The cell must lie in its area's owning column. The current row and
        /// column spans are measured from here, and growing requires that the area with its new
        /// rows is not merged with anything outside it. SplitHeaderRows frees rows past the new
        /// span when shrinking; MergeHeaderRows tags added rows when growing; at most one of them
        /// writes anything.
        /// </summary>
        internal void SetColHdrMergedRows(int rowIndex, int colIndex, int spanRows) {
            CheckColIndex(colIndex);
            int colOrder = GetColOrder(colIndex);
            CheckHeaderRowIndexAndCount(rowIndex, spanRows);
            if (!IsColHdrEdge(rowIndex, colOrder))
                throw new Exception("Cannot set span rows or cols");
            int oldSpanRows = GetColHdrMergedRowsOnTopInternal(rowIndex, colOrder);
            int oldSpanCols = GetColHdrMergedColsInternal(rowIndex, colOrder);
            if (ContainsExtraCol(colOrder, oldSpanCols)) {
                throw new ArgumentException("Header of row text column cannot be spanned");
            }
            if (oldSpanRows < spanRows) {
                if (!AreColHdrsStandalone(rowIndex, colOrder, spanRows, oldSpanCols))
                    throw new ArgumentException("Cannot set span rows or cols");
            }
            SplitHeaderRows(rowIndex, colOrder, spanRows, oldSpanRows, oldSpanCols);
            MergeHeaderRows(rowIndex, colOrder, spanRows, oldSpanRows, oldSpanCols);
            InvalidateHeaderIfRedraw();
        }

        /// <summary>
        /// Column-span counterpart of SetColHdrMergedRows; the span is counted in display orders
        /// and keeps the current row span. Growing may not cross the frozen column boundary.
        /// SplitHeaderCols frees orders past the new span; MergeHeaderCols tags added orders.
        /// </summary>
        internal void SetColHdrMergedCols(int rowIndex, int colIndex, int spanCols) {
            CheckColIndex(colIndex);
            int colOrder = GetColOrder(colIndex);
            CheckColIndexAndCount(colOrder, spanCols, false);
            CheckHeaderRowIndex(rowIndex);
            if (ContainsExtraCol(colOrder, spanCols)) {
                throw new ArgumentException("Header of row text column cannot be spanned");
            }
            if (!IsColHdrEdge(rowIndex, colOrder))
                throw new Exception("Cannot set span rows or cols");
            int oldSpanRows = GetColHdrMergedRowsOnTopInternal(rowIndex, colOrder);
            int oldSpanCols = GetColHdrMergedColsInternal(rowIndex, colOrder);
            if (oldSpanCols < spanCols) {
                if (colOrder < fFrozenColCount && (colOrder + spanCols > fFrozenColCount))
                    throw new Exception("Cannot set span rows or cols");
                if (!AreColHdrsStandalone(rowIndex, colOrder, oldSpanRows, spanCols))
                    throw new ArgumentException("Cannot set span rows or cols");
            }
            SplitHeaderCols(rowIndex, colOrder, spanCols, oldSpanRows, oldSpanCols);
            MergeHeaderCols(rowIndex, colOrder, spanCols, oldSpanRows, oldSpanCols);
            InvalidateHeaderIfRedraw();
        }

        /// <summary>
        /// True if the block of cells in rows rowIndex to rowIndex + rowCount - 1 and orders
        /// colOrder to colOrder + colCount - 1 shares no tag with a cell just outside it. The first
        /// pass compares each column's top cell with the row above and its bottom cell with the row
        /// below. The second pass reuses the same locals for column indexes and compares each row's
        /// first and last cells with the columns just left and right in display order. A neighbour
        /// missing at a grid edge is marked -1 and skipped.
        /// </summary>
        bool AreColHdrsStandalone(int rowIndex, int colOrder, int rowCount, int colCount) {
            int colIndex, cellTag;

            int lastRowIndex = rowIndex + rowCount - 1;
            int offset = rowIndex * fColCount;
            int energizedRowOffset = lastRowIndex * fColCount;
            int neighborRowOffset = -1;
            int neighborRowOffset2 = -1;
            if (rowIndex > 0) {
                neighborRowOffset = offset - fColCount;
            }
            if (lastRowIndex < fHeaderRowCount - 1) {
                neighborRowOffset2 = energizedRowOffset + fColCount;
            }
            if ((neighborRowOffset >=0) || (neighborRowOffset2 >=0)) {
                for (int i = colOrder + colCount - 1; i >= colOrder; i--) {
                    colIndex = fColsMap[i];
                    if (neighborRowOffset >= 0) {
                        cellTag = fHeaderMap[offset + colIndex];
                        if (fHeaderMap[neighborRowOffset + colIndex] == cellTag) {
                            return false;
                        }
                    }
                    if (neighborRowOffset2 >= 0) {
                        cellTag = fHeaderMap[energizedRowOffset + colIndex];
                        if (fHeaderMap[neighborRowOffset2 + colIndex] == cellTag) {
                            return false;
                        }
                    }
                }
            }

            lastRowIndex = colOrder + colCount - 1;
            offset = fColsMap[colOrder];
            energizedRowOffset = fColsMap[lastRowIndex];
            neighborRowOffset = -1;
            neighborRowOffset2 = -1;
            if (colOrder > 0) {
                neighborRowOffset = fColsMap[colOrder - 1];
            }
            if (lastRowIndex < fColCount - 1) {
                neighborRowOffset2 = fColsMap[lastRowIndex + 1];
            }
            if ((neighborRowOffset >= 0) || (neighborRowOffset2 >= 0)) {
                for (int i = rowIndex + rowCount - 1; i >= rowIndex; i--) {
                    colIndex = i * fColCount;
                    if (neighborRowOffset >= 0) {
                        cellTag = fHeaderMap[colIndex + offset];
                        if (fHeaderMap[colIndex + neighborRowOffset] == cellTag) {
                            return false;
                        }
                    }
                    if (neighborRowOffset2 >= 0) {
                        cellTag = fHeaderMap[colIndex + energizedRowOffset];
                        if (fHeaderMap[colIndex + neighborRowOffset2] == cellTag) {
                            return false;
                        }
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// When spanRows &lt; oldSpanRows, resets rows rowIndex + spanRows to rowIndex +
        /// oldSpanRows - 1, across the area's columns, to their own indexes so those cells become
        /// unmerged; otherwise the loop does not run.
        /// </summary>
        void SplitHeaderRows(int rowIndex, int colOrder, int spanRows, int oldSpanRows, int oldSpanCols) {
            int oldestTag = fHeaderMap[rowIndex * fColCount + fColsMap[colOrder]];
            for (int j = rowIndex + spanRows; j < rowIndex + oldSpanRows; j++) {
                int i;
                int tagOffset = j * fColCount;
                for (i = colOrder + oldSpanCols - 1; i >= colOrder; i--) {
                    int index = tagOffset + fColsMap[i];
                    fHeaderMap[index] = index;
                }
            }
        }

        /// <summary>
        /// When spanCols &lt; oldSpanCols, frees orders colOrder + spanCols to colOrder +
        /// oldSpanCols - 1 in every row of the area; otherwise nothing changes.
        /// </summary>
        void SplitHeaderCols(int rowIndex, int colOrder, int spanCols, int oldSpanRows, int oldSpanCols) {
            int oldestTag = fHeaderMap[rowIndex * fColCount + fColsMap[colOrder]];
            for (int j = rowIndex + oldSpanRows - 1; j >= rowIndex; j--) {
                int i;
                int tagOffset = j * fColCount;
                for (i = colOrder + spanCols; i < colOrder + oldSpanCols; i++) {
                    int index = tagOffset + fColsMap[i];
                    fHeaderMap[index] = index;
                }
            }
        }

        /// <summary>
        /// Counts this cell plus the directly preceding header rows (lower indexes) in the same
        /// column that share its tag.
        /// </summary>
        internal int GetColHdrMergedRowsOnBottom(int rowIndex, int colIndex) {
            CheckColIndex(colIndex);
            CheckHeaderRowIndex(rowIndex);
            return GetColHdrMergedRowsOnBottomInternal(rowIndex, GetColOrder(colIndex));
        }

        /// <summary>
        /// Counts this cell plus the directly following header rows (higher indexes) in the same
        /// column that share its tag.
        /// </summary>
        internal int GetColHdrMergedRowsOnTop(int rowIndex, int colIndex) {
            CheckColIndex(colIndex);
            CheckHeaderRowIndex(rowIndex);
            return GetColHdrMergedRowsOnTopInternal(rowIndex, GetColOrder(colIndex));
        }

        /// <summary>
        /// A cell outside its area's owning column reports 1; otherwise the count runs from this
        /// row through the following rows.
        /// </summary>
        internal int GetColHdrMergedRows(int rowIndex, int colIndex) {
            CheckColIndex(colIndex);
            CheckHeaderRowIndex(rowIndex);
            int colOrder = GetColOrder(colIndex);
            if (!IsColHdrEdge(rowIndex, colOrder))
                return 1;
            return GetColHdrMergedRowsOnTopInternal(rowIndex, colOrder);
        }

        /// <summary>
        /// A cell outside its area's owning column reports 1; otherwise the full run of matching
        /// tags to the left and right in this row is returned.
        /// </summary>
        internal int GetColHdrMergedCols(int rowIndex, int colIndex) {
            CheckColIndex(colIndex);
            CheckHeaderRowIndex(rowIndex);
            int colOrder = GetColOrder(colIndex);
            if (!IsColHdrEdge(rowIndex, colOrder))
                return 1;
            return GetColHdrMergedColsInternal(rowIndex, colOrder);
        }

        int GetColHdrMergedRowsOnTopInternal(int rowIndex, int colOrder) {
            int colIndex = fColsMap[colOrder];
            int oldestTag = fHeaderMap[rowIndex * fColCount + colIndex];
            int i = 1;
            for (int j = rowIndex + 1; j < fHeaderRowCount; j++) {
                if (fHeaderMap[j * fColCount + colIndex] != oldestTag)
                    break;
                i++;
            }
            return i;
        }

        int GetColHdrMergedRowsOnBottomInternal(int rowIndex, int colOrder) {
            int colIndex = fColsMap[colOrder];
            int oldestTag = fHeaderMap[rowIndex * fColCount + colIndex];
            int i = 1;
            for (int j = rowIndex - 1; j >= 0; j--) {
                if (fHeaderMap[j * fColCount + colIndex] != oldestTag)
                    break;
                i++;
            }
            return i;
        }

        internal int GetColHdrMergedColsOnLeft(int rowIndex, int colIndex) {
            CheckColIndex(colIndex);
            CheckHeaderRowIndex(rowIndex);
            int colOrder = GetColOrder(colIndex);
            return GetColHdrMergedColsOnLeftInternal(rowIndex, colOrder);
        }

        internal int GetColHdrMergedColsOnRight(int rowIndex, int colIndex) {
            CheckColIndex(colIndex);
            CheckHeaderRowIndex(rowIndex);
            int colOrder = GetColOrder(colIndex);
            return GetColHdrMergedColsOnRightInternal(rowIndex, colOrder);
        }

        /// <summary>
        /// Counts the contiguous run in display order ending at colOrder that shares its tag,
        /// including the cell itself; it stops at the first different tag.
        /// </summary>
        int GetColHdrMergedColsOnLeftInternal(int rowIndex, int colOrder) {
            int oldestTag = fHeaderMap[rowIndex * fColCount + fColsMap[colOrder]];
            int i = 1;
            for (int j = colOrder - 1; j >= 0; j--) {
                if (fHeaderMap[rowIndex * fColCount + fColsMap[j]] != oldestTag)
                    break;
                i++;
            }
            return i;
        }

        /// <summary>
        /// Same count as the left-side version, but running toward higher display orders.
        /// </summary>
        int GetColHdrMergedColsOnRightInternal(int rowIndex, int colOrder) {
            int oldestTag = fHeaderMap[rowIndex * fColCount + fColsMap[colOrder]];
            int i = 1;
            for (int j = colOrder + 1; j < fColCount; j++) {
                if (fHeaderMap[rowIndex * fColCount + fColsMap[j]] != oldestTag)
                    break;
                i++;
            }
            return i;
        }


        /// <summary>
        /// Both counts include the cell itself, so one is subtracted: left 2 and right 3 give a
        /// span of 4.
        /// </summary>
        int GetColHdrMergedColsInternal(int rowIndex, int colOrder) {
            int i = GetColHdrMergedColsOnLeftInternal(rowIndex, colOrder) + GetColHdrMergedColsOnRightInternal(rowIndex, colOrder) - 1;
            return i;
        }

        /// <summary>
        /// True when the cell lies in the column that owns its merged area. The tag's row part is
        /// ignored, so every row of a vertical merge in that column qualifies.
        /// </summary>
        bool IsColHdrEdge(int rowIndex, int colOrder) {
            int colIndex = fColsMap[colOrder];
            int cellTag = fHeaderMap[rowIndex * fColCount + colIndex];
            return (cellTag % fColCount) == colIndex;
        }

        /// <summary>
        /// Extends the area rightward. In every row of the old row span, orders colOrder +
        /// oldSpanCols to colOrder + spanCols - 1 take the flat index of the cell at rowIndex and
        /// colOrder as their tag. Nothing is written when spanCols &lt;= oldSpanCols.
        /// </summary>
        void MergeHeaderCols(int rowIndex, int colOrder, int spanCols, int oldSpanRows, int oldSpanCols) {
            int oldestTag = rowIndex * fColCount + fColsMap[colOrder];
            int i, j;
            for (j = rowIndex + oldSpanRows - 1; j >= rowIndex; j--) {
                int tagOffset = j * fColCount;
                for (i = colOrder + oldSpanCols; i < colOrder + spanCols; i++) {
                    int index = tagOffset + fColsMap[i];
                    fHeaderMap[index] = oldestTag;
                }
            }
        }

        /// <summary>
        /// Extends the area downward: rows rowIndex + oldSpanRows to rowIndex + spanRows - 1,
        /// across the old column span, take the current tag of the cell at rowIndex and colOrder.
        /// </summary>
        void MergeHeaderRows(int rowIndex, int colOrder, int spanRows, int oldSpanRows, int oldSpanCols) {
            int oldestTag = fHeaderMap[rowIndex * fColCount + fColsMap[colOrder]];
            int i, j;
            for (j = rowIndex + oldSpanRows; j < rowIndex + spanRows; j++) {
                int tagOffset = j * fColCount;
                for (i = colOrder + oldSpanCols - 1; i >= colOrder; i--) {
                    int index = tagOffset + fColsMap[i];
                    fHeaderMap[index] = oldestTag;
                }
            }
        }

        /// <summary>
        /// True when the first visible column order falls inside this cell's merged run in this
        /// row. For example, colOrder 3 with a left count of 2 and a right count of 1 covers orders
        /// 2 to 3. GetColHdrBounds uses this to add the group object width.
        /// </summary>
        bool IsFirstVisibleColHdr(int rowIndex, int colOrder) {
            int mergedColCountToTheLeft = GetColHdrMergedColsOnLeftInternal(rowIndex, colOrder);
            int mergedColCountToTheRight = GetColHdrMergedColsOnRightInternal(rowIndex, colOrder);
            int firstVisibleColOrder = GetFirstVisibleColOrder();
            return firstVisibleColOrder >= colOrder - mergedColCountToTheLeft + 1 && firstVisibleColOrder <= colOrder + mergedColCountToTheRight - 1;
        }

        /// <summary>
        /// Same run test as IsFirstVisibleColHdr, but against the last visible frozen column order.
        /// </summary>
        bool IsLastVisibleFrozenColHdr(int rowIndex, int colOrder) {
            int mergedColCountToTheLeft = GetColHdrMergedColsOnLeftInternal(rowIndex, colOrder);
            int mergedColCountToTheRight = GetColHdrMergedColsOnRightInternal(rowIndex, colOrder);
            int lastVisibleFrozenColOrder = GetLastVisibleFrozenColOrder();
            return lastVisibleFrozenColOrder >= colOrder - mergedColCountToTheLeft + 1 && lastVisibleFrozenColOrder <= colOrder + mergedColCountToTheRight - 1;
        }

        #region Helpers
        /// <summary>
        /// A negative start or nonpositive count throws ArgumentOutOfRangeException; a range
        /// running past the last header row throws ArgumentException.
        /// </summary>
        void CheckHeaderRowIndexAndCount(int rowIndex, int rowCount) {
            if (rowIndex < 0 || rowCount <= 0)
                throw new ArgumentOutOfRangeException();
            if (rowIndex + rowCount > fHeaderRowCount)
                throw new ArgumentException("Invalid row index or count");
        }
        #endregion
        #endregion

        #region ImageList
        /// <summary>
        /// Moves the RecreateHandle subscription from the old list to the new one; assigning the
        /// same list returns early, so the handler is not attached twice. Auto-height is requested
        /// right away only if the new list's handle already exists.
        /// </summary>
        internal void SetHeaderImageList(ImageList value) {
            if (value == fHeaderImageList)
                return;
            if (fHeaderImageList != null) {
                fHeaderImageList.RecreateHandle -= HeaderImageList_RecreateHandle;
            }
            fHeaderImageList = value;
            if (value != null) {
                if (value.HandleCreated)
                    AutoHeightHeaderOnEvent(iGHdrAutoHeightFlags.OnContentsChange, true);
                value.RecreateHandle += HeaderImageList_RecreateHandle;
            }
            if (fRedraw) {
                Invalidate();
            }
        }

        /// <summary>
        /// A recreated image list handle can change image metrics, so header auto-height is
        /// requested again and the control repaints while redraw is on.
        /// </summary>
        void HeaderImageList_RecreateHandle(object sender, EventArgs e) {
            AutoHeightHeaderOnEvent(iGHdrAutoHeightFlags.OnContentsChange, true);
            if (fRedraw) {
                Invalidate();
            }
        }
        #endregion

        #region Events
        /// <summary>
        /// Runs the content-driven header auto-height once the control's handle exists.
        /// </summary>
        void HeaderOnHandleCreated() {
            AutoHeightHeaderOnEvent(iGHdrAutoHeightFlags.OnContentsChange, true);
        }
        #endregion
        #endregion
    }
}
