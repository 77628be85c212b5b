/*
 * Maps between pixel positions and grid elements in both directions: rectangles for cells and
 * column headers, the cell or header under a point, group box header hits and drop positions, and
 * scroll changes that bring a cell into view. Cell bounds start from RowToY and ColToX and are
 * then resized for group rows, row-text cells, cells shown above row text, and the level indent of
 * the first visible or tree column. Right-to-left layout is handled by mirroring X against the
 * control width. Header hit testing first finds the single header cell under a point, then widens
 * it across neighbours that share its fHeaderMap number, horizontally and then vertically. The two
 * point-based group box lookups call AdjustGroupColsWidths before they read fGroupColsWidths.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace EvteRio.Windows.iGridLib
{
	#region iGrid Class
	public partial class iGrid : Control, ISupportInitialize
	{
		#region Public Properties/Functions

		#region ColHdrsMerging

		#region GetCellBounds
		/// <summary>
		/// Gets the bounding rectangle of the cell.
		/// </summary>
		/// <param name="rowIndex">The index of the cell row.</param>
		/// <param name="colOrder">The order of the cell column.</param>
		/// <param name="includeLevel">Specifies whether to include the indentation (level) for cells in the column <see cref="P:EvteRio.Windows.iGridLib.iGrid.Cols(System.Int32)" />.</param>
		/// <param name="isFirstVisible">Specifies whether the column of the cell is the first visible column.</param>
		/// <returns>The bounding rectangle of the cell.</returns>
		internal Rectangle GetCellBounds(int rowIndex, int colOrder, bool includeLevel, out bool isFirstVisible)
		{
			int cellLeft;
			// The top edge of the rectangle comes from RowToY; the variable named x carries it and
			// is passed as the Rectangle's Y.
			int x = this.RowToY(rowIndex);
			int cellWidth, cellHeight;
			iGRowData rowData = this.GetRowDataInternal(rowIndex);
			// fColsMap turns a display order into a column index; most later lookups need the
			// index.
			int colIndex = fColsMap[colOrder];
			int rowTextColOrder;
			// Only the cell at display order 0 of a group row is treated as the single spanning
			// group cell. Other orders of a group row use the normal-cell path below.
			if (colOrder == 0 && (rowData.Type == iGRowType.AutoGroupRow || rowData.Type == iGRowType.ManualGroupRow))
			{
				// Group Row
				rowTextColOrder = int.MinValue;
				isFirstVisible = true;
				// Frozen rows always pass true for includeLevel, so their bounds keep the level
				// area whatever the caller asked for.
				this.GetGroupRowBounds(
					this.RightToLeft == RightToLeft.Yes,
					rowData.Level,
					rowIndex < fFrozenRowCount ? true : includeLevel,
					out cellLeft,
					out cellWidth);
				// A hidden row, or a row whose parent is collapsed, keeps its left edge and width
				// but gets zero height.
				if (this.IsRowVisible(rowData.Visible, rowData.ParentExpanded))
				{
					cellHeight = rowData.Height;
				}
				else
				{
					cellHeight = 0;
				}
			}
			else
			{
				// Normal Cell
				cellLeft = this.ColToX(
					colOrder,
					rowIndex < fFrozenRowCount ? true : includeLevel,
					out isFirstVisible);
				this.IsRowTextVisible();
				iGColData colData;
				// The disposition picks one of three shapes: the row-text cell, an auxiliary cell
				// of zero size, or a normal cell, which may sit above the row text.
				iGDisposition textColDisp = this.GetColDisposition(colOrder, this.IsRowTextVisible());
				if (textColDisp == iGDisposition.RowText)
				{
					// The row-text cell is as wide as the columns above row text. rowTextColOrder
					// receives its column order for the indent check further down.
					cellWidth = this.GetSumOfColWidthsAboveRowText(out rowTextColOrder);
					if (this.IsRowVisible(rowData.Visible, rowData.ParentExpanded))
					{
						// The row-text band sits under the normal cell line. Example: row top 100,
						// Height 40, NormalCellHeight 18 gives top 118 and height 22.
						x = x + rowData.NormalCellHeight;
						cellHeight = rowData.Height - rowData.NormalCellHeight;
					}
					else
					{
						cellHeight = 0;
					}
				}
				else if (textColDisp == iGDisposition.Auxiliary)
				{
					// Auxiliary cells take no space and skip the indent adjustment below.
					rowTextColOrder = int.MinValue;
					cellWidth = 0;
					cellHeight = 0;
				}
				else
				{
					rowTextColOrder = int.MinValue;
					colData = this.GetColData(colIndex);
					if (this.IsColVisible(colData.Visible, colData.ShowWhenGrouped, colIndex))
					{
						cellWidth = colData.Width;
					}
					else
					{
						cellWidth = 0;
					}
					if (this.IsRowVisible(rowData.Visible, rowData.ParentExpanded))
					{
						if (textColDisp == iGDisposition.AboveRowText)
						{
							// A cell above row text is NormalCellHeight tall, clamped to the row
							// height. Example: NormalCellHeight 18 with Height 15 gives 15.
							cellHeight = (rowData.NormalCellHeight < rowData.Height ? rowData.NormalCellHeight : rowData.Height);
						}
						else
						{
							cellHeight = rowData.Height;
						}
					}
					else
					{
						cellHeight = 0;
					}
				}
				// we need to take into count that first visible column can have +- image.
				if (textColDisp != iGDisposition.Auxiliary)
				{
					int firstColOrder;
					// The cell that takes the +/- and indent area is the tree column when one is
					// set, otherwise the first visible column. For the row-text cell the test uses
					// the row-text column.
					if (textColDisp == iGDisposition.RowText)
					{
						int rowTextColIndex = this.GetColIndex(rowTextColOrder);
						bool isFirstVisibleOrTree;
						if (this.IsTreeColSpecified())
						{
							isFirstVisibleOrTree = this.IsTreeCol(rowTextColIndex);
						}
						else
						{
							isFirstVisibleOrTree = (rowTextColOrder == this.GetFirstVisibleColOrder());
						}
						if (isFirstVisibleOrTree)
						{
							// firstColOrder receives a column index here, not an order.
							// int.MinValue means no width adjustment is needed.
							firstColOrder = rowTextColIndex;
						}
						else
						{
							firstColOrder = int.MinValue;
						}
					}
					else
					{
						bool isFirstVisibleOrTree;
						if (this.IsTreeColSpecified())
						{
							isFirstVisibleOrTree = this.IsTreeCol(colIndex);
						}
						else
						{
							isFirstVisibleOrTree = isFirstVisible;
						}
						if (isFirstVisibleOrTree)
						{
							firstColOrder = colIndex;
						}
						else
						{
							firstColOrder = int.MinValue;
						}
					}
					if (firstColOrder != int.MinValue)
					{
						// For a non-frozen row with the level excluded, the value from
						// GetCellWidthFromColWidth is added to the width. In left-to-right layout
						// it is also taken from the left edge, so the rectangle grows leftward. In
						// right-to-left only the width changes.
						if (!includeLevel && !(rowIndex < fFrozenRowCount))
						{
							int cellWidthOld = this.GetCellWidthFromColWidth(
								isFirstVisible, firstColOrder, 0, rowIndex,
								rowData.Level, this.GetGroupObjectColCount());
							if (this.RightToLeft != RightToLeft.Yes)
							{
								cellLeft = cellLeft - cellWidthOld;
							}
							cellWidth = cellWidth + cellWidthOld;
						}
						else
						{
							// Otherwise the first or tree column grows by the group object's extra
							// column width.
							cellWidth = cellWidth + this.GetGroupObjectExtraColWidth();
						}
					}
				}
			}
			return new Rectangle(
				cellLeft,
				x,
				cellWidth,
				cellHeight);
		}
		/// <summary>
		/// Overload for callers that do not need the isFirstVisible flag.
		/// </summary>
		internal Rectangle GetCellBounds(int rowIndex, int colOrder, bool includeLevel)
		{
			bool isFirstVisible;
			return this.GetCellBounds(
				rowIndex,
				colOrder,
				includeLevel,
				out isFirstVisible);
		}
		#endregion GetCellBounds
		/// <summary>
		/// The group row starts after the border and the row header. Excluding the level moves the
		/// start right by Level * fLevelIndent and shrinks the width by the same amount. Example:
		/// level 2 with indent 16 gives x += 32 and width -= 32.
		/// </summary>
		internal void GetGroupRowBounds(bool rightToLeft, int rowDataLevel, bool includeLevel, out int x, out int width)
		{
			int levelIndent = rowDataLevel * fLevelIndent;
			x = this.GetBorderSize() + fRowHeader.GetWidth();
			if (!includeLevel)
			{
				x = x + levelIndent;
			}
			width = fVisibleColsWidthPlusGroupObjectLevelArea;
			if (!includeLevel)
			{
				width = width - levelIndent;
			}
			// When the level area scrolls, the whole band shifts left by the scroll value.
			// Otherwise the start stays fixed and the visible width shrinks by the scroll value.
			if (this.IsLevelAreaScrollableNoTreeCol())
			{
				x = x - fHScrollBar.Value;
			}
			else
			{
				width = width - fHScrollBar.Value;
			}
			// right to left
			if (rightToLeft)
			{
				// Mirroring keeps the width and measures the start from the right edge. Example:
				// Width 500, x 20, width 300 gives x = 180.
				x = this.Width - x - width;
			}
		}

		#region GetCellFromPoint
		/// <summary>
		/// On success the order is converted to a column index. On failure colIndex just carries
		/// whatever the internal call left in colOrder.
		/// </summary>
		internal bool GetCellFromPoint(
			int x,
			int y,
			bool includeLevel,
			out int rowIndex,
			out int colIndex,
			out Rectangle bounds)
		{
			int colOrder;
			bool isCell = this.GetCellFromPointInternal(
				x,
				y,
				includeLevel,
				out rowIndex,
				out colOrder,
				out bounds);
			if (isCell)
			{
				colIndex = fColsMap[colOrder];
			}
			else
			{
				colIndex = colOrder;
			}
			return isCell;
		}
		/// <summary>
		/// The row is found from y first, then the column from x. The first miss keeps the rowIndex
		/// from GetRowFromY; later misses reset rowIndex to 0.
		/// </summary>
		private bool GetCellFromPointInternal(
			int x,
			int y,
			bool includeLevel,
			out int rowIndex,
			out int colOrder,
			out Rectangle bounds)
		{
			bool rightToLeft = (this.RightToLeft == RightToLeft.Yes);
			int cellLeft;
			int cellWidth;
			int boundY;
			int boundHeight;
			if (!this.GetRowFromY(
				y,
				out rowIndex,
				out boundY,
				out boundHeight))
			{
				colOrder = 0;
				bounds = System.Drawing.Rectangle.Empty;
				return false;
			}
			iGRowData rowData = this.GetRowDataInternal(rowIndex);
			if (rowData.Type == iGRowType.AutoGroupRow ||
				rowData.Type == iGRowType.ManualGroupRow)
			{
				// For group rows the caller's includeLevel is not consulted: frozen rows pass
				// true, others false. Only the horizontal extent of the group band is tested.
				this.GetGroupRowBounds(
					rightToLeft,
					rowData.Level,
					(rowIndex < fFrozenRowCount),
					out cellLeft,
					out cellWidth);
				if (x < cellLeft || x >= cellLeft + cellWidth)
				{
					bounds = System.Drawing.Rectangle.Empty;
					rowIndex = 0;
					colOrder = 0;
					return false;
				}
				// A hit on a group row reports the column order from GetGroupCellColOrder.
				colOrder = this.GetGroupCellColOrder();
			}
			else
			{
				// The row level is passed so the column search can account for indentation. On
				// failure colOrder keeps the value set by that call.
				if (!this.GetColFromXInternal(x, rowData.Level, true,
					out colOrder, out cellLeft, out cellWidth))
				{
					bounds = System.Drawing.Rectangle.Empty;
					rowIndex = 0;
					return false;
				}
				int colIndex = this.GetColIndex(colOrder);
				int firstVisibleColOrder = this.GetFirstVisibleColOrder();
				bool isRowTextVisible = this.IsRowTextVisible();
				iGDisposition textColDisp = this.GetColDisposition(colOrder, isRowTextVisible);
				// The value is true when the column is shown above row text but y lies at or below
				// the normal line, that is, inside the row-text band. Example: row top 100 with
				// NormalCellHeight 18: y 117 is the normal part, y 118 is the band.
				bool isRowTextAboveText = (textColDisp == iGDisposition.AboveRowText)
					&& (!(y < boundY + rowData.NormalCellHeight));
				int rowTextStartColOrder = this.GetRowTextStartVisibleColOrder();
				// For a non-frozen row with the level excluded, the indent is cut from the first
				// visible or tree column. In right-to-left only the width shrinks and the left
				// edge stays.
				if (!includeLevel && !(rowIndex < fFrozenRowCount))
				{
					bool isFirstVisibleOrTree;
					if (this.IsTreeColSpecified())
					{
						isFirstVisibleOrTree = this.IsTreeCol(colIndex);
					}
					else
					{
						isFirstVisibleOrTree = (firstVisibleColOrder == colOrder);
					}
					if (isFirstVisibleOrTree)
					{
						// Inside the row-text band the indent is removed only when this column is
						// where the row text starts.
						if (!isRowTextAboveText || colOrder == rowTextStartColOrder)
						{
							cellWidth -= rowData.Level * fLevelIndent;
							if (!rightToLeft)
							{
								cellLeft = cellLeft + rowData.Level * fLevelIndent;
							}
						}
					}
				}
				// We need to do special handling for cells displayed above row text.
				if (textColDisp == iGDisposition.AboveRowText)
				{
					// Inside the band, the hit becomes the row-text cell. The vertical bounds move
					// below NormalCellHeight, and the horizontal bounds grow across all visible
					// columns from fRowTextStartColNear through GetRowTextEndColOrder.
					if (isRowTextAboveText)
					{
						boundY = boundY + rowData.NormalCellHeight;
						boundHeight = rowData.Height - rowData.NormalCellHeight;
						int x1 = colOrder - 1;
						int totColToLeftWidth = 0;
						int colIndex1;
						iGColData colData1;
						// Walks left down to the row-text start and adds each visible column's
						// width. The first visible or tree column also adds the group extra width
						// and, for a non-frozen row with the level excluded, subtracts the indent.
						for (; (x1 >= 0) && (x1 >= fRowTextStartColNear); x1--)
						{
							colIndex1 = fColsMap[x1];
							colData1 = fColDatas[colIndex1];
							if (this.IsColVisible(colData1.Visible, colData1.ShowWhenGrouped, colIndex1))
							{
								totColToLeftWidth += colData1.Width;
								bool isFirstVisibleOrTree;
								if (this.IsTreeColSpecified())
								{
									isFirstVisibleOrTree = this.IsTreeCol(colIndex1);
								}
								else
								{
									isFirstVisibleOrTree = (firstVisibleColOrder == x1);
								}
								if (isFirstVisibleOrTree)
								{
									// isRowTextAboveText is always true inside this block, so the
									// test reduces to x1 == rowTextStartColOrder.
									if (!isRowTextAboveText || x1 == rowTextStartColOrder)
									{
										totColToLeftWidth += this.GetGroupObjectExtraColWidth();
										if (!includeLevel && !(rowIndex < fFrozenRowCount))
										{
											totColToLeftWidth -= rowData.Level * fLevelIndent;
										}
									}
								}
							}
						}
						// In left-to-right the columns on the left move the left edge. In
						// right-to-left they lie to the right on screen, so only the width grows.
						if (!rightToLeft)
						{
							cellLeft = cellLeft - totColToLeftWidth;
						}
						cellWidth = cellWidth + totColToLeftWidth;
						int totColRightWidth = 0;
						int rowTextEndColOrder = this.GetRowTextEndColOrder();
						x1 = colOrder + 1;
						// Same accumulation for the columns after this one, up to and including
						// the row-text end order.
						for (; x1 <= rowTextEndColOrder; x1++)
						{
							int colIndex2 = fColsMap[x1];
							colData1 = fColDatas[colIndex2];
							if (this.IsColVisible(colData1.Visible, colData1.ShowWhenGrouped, colIndex2))
							{
								totColRightWidth += colData1.Width;
								bool isFirstVisibleOrTree;
								if (this.IsTreeColSpecified())
								{
									isFirstVisibleOrTree = this.IsTreeCol(colIndex2);
								}
								else
								{
									isFirstVisibleOrTree = (firstVisibleColOrder == x1);
								}
								if (isFirstVisibleOrTree)
								{
									if (!isRowTextAboveText || x1 == rowTextStartColOrder)
									{
										totColRightWidth += this.GetGroupObjectExtraColWidth();
										if (!includeLevel && !(rowIndex < fFrozenRowCount))
										{
											totColRightWidth -= rowData.Level * fLevelIndent;
										}
									}
								}
							}
						}
						// In right-to-left, later columns lie further left, so they move the left
						// edge.
						if (rightToLeft)
						{
							cellLeft = cellLeft - totColRightWidth;
						}
						cellWidth = cellWidth + totColRightWidth;
						// The reported column becomes the row-text column order rather than the
						// column that was clicked.
						colOrder = this.GetRowTextColOrder();
					}
					else
					{
						// Above the band, the hit cell is only the normal line tall.
						boundHeight = rowData.NormalCellHeight;
					}
				}
				// Check for x boundaries
				if (cellWidth <= 0 || x < cellLeft || x >= cellLeft + cellWidth)
				{
					// A width of zero or less left by the adjustments also counts as a miss.
					bounds = System.Drawing.Rectangle.Empty;
					rowIndex = 0;
					return false;
				}
			}
			bounds = new Rectangle(cellLeft, boundY, cellWidth, boundHeight);
			return true;
		}
		#endregion GetCellFromPoint

		#region EnsureVisibleCell
		/// <summary>
		/// The row is brought into view first, then the column. Each step returns on its own when
		/// its auto-scroll flag is off or its direction cannot scroll.
		/// </summary>
		internal void EnsureVisibleCell(int rowIndex, int colIndex)
		{
			this.EnsureVisibleRow(rowIndex);
			this.EnsureVisibleCol(colIndex);
		}
		#endregion EnsureVisibleCell

		#region EnsureVisibleCol
		/// <summary>
		/// Changes only the horizontal scroll value, and only when the column's near edge is hidden
		/// behind the header and frozen area or its far edge runs past the client area.
		/// </summary>
		internal void EnsureVisibleCol(int colIndex)
		{
            this.CheckColIndex(colIndex);
            if (!fEnsureVisibleAutoHScroll)
            {
                return;
            }
			if (!this.IsScrollableHorz())
			{
				return;
			}
			int colOrder = this.GetColOrder(colIndex);
			if (colOrder < fFrozenColCount)
			{
				// Frozen columns are always in view, except the row-text column, whose cell spans
				// into the scrollable area.
				if (!this.IsRowTextVisible() || this.GetRowTextColIndex() != colIndex)
				{
					return;
				}
			}
			int cellAdditionalXCoord = 0;
			iGColData colData;
			iGDisposition textColDisp = this.GetColDisposition(colOrder, this.IsRowTextVisible());
			colData = this.GetColData(colIndex);
			int diff;
			int diff2;
			bool rightToLeft = (this.RightToLeft == RightToLeft.Yes);
			bool isFirstVisible;
			int cellX = this.ColToX(colOrder, rightToLeft, (fFrozenRowCount > 0),
				out isFirstVisible);
			int borderSize = this.GetBorderSize();
			// cellAdditionalXCoord is the width to bring into view: the width above row text for
			// the row-text cell, or the column width (0 if hidden) for a normal cell. With frozen
			// rows, the first visible column adds the group extra width.
			if (textColDisp == iGDisposition.RowText)
			{
				cellAdditionalXCoord = this.GetSumOfColWidthsAboveRowText();
				if (fFrozenRowCount > 0)
				{
					if (isFirstVisible)
					{
						cellAdditionalXCoord += this.GetGroupObjectExtraColWidth();
					}
				}
			}
			else if (textColDisp == iGDisposition.Auxiliary)
			{
				return;
			}
			else
			{
				if (this.IsColVisible(colData.Visible, colData.ShowWhenGrouped, colIndex))
				{
					cellAdditionalXCoord = colData.Width;
				}
				if (fFrozenRowCount > 0)
				{
					if (isFirstVisible)
					{
						cellAdditionalXCoord += this.GetGroupObjectExtraColWidth();
					}
				}
			}
			// In right-to-left the header and frozen columns sit on the right. A positive diff
			// means the cell's right side lies under them, so the scroll value drops by diff.
			if (rightToLeft)
			{
				diff2 = diff = cellX + cellAdditionalXCoord - (this.Width - borderSize - fRowHeader.GetWidth() - fFrozenColsWidth);

				if (diff > 0)
				{
					this.SetHScrollBarValue(fHScrollBar.Value - diff, true);
					return;
				}

				// Right side of the column should be visible too.
				diff = borderSize - cellX;
				diff += this.GetVScrollBarWidth(fVScrollBar.Visible);
				// The forward scroll is capped at -diff2, the distance from the frozen edge to the
				// cell start. A column wider than the view therefore keeps its start visible.
				if (-diff2 < diff)
				{
					diff = -diff2;
				}
				if (diff > 0)
				{
					this.SetHScrollBarValue(fHScrollBar.Value + diff, true);
				}
			}
			else
			{
				// Example: border 1, row header 20, frozen 100 give a limit of 121. A cell at 90
				// gives diff 31, so the scroll value goes back by 31.
				diff2 = diff = borderSize + fRowHeader.GetWidth() + fFrozenColsWidth - cellX;

				if (diff > 0)
				{
					this.SetHScrollBarValue(fHScrollBar.Value - diff, true);
					return;
				}

				// Right side of the column should be visible too.
				diff = cellX + cellAdditionalXCoord - (this.Width - borderSize);
				diff += this.GetVScrollBarWidth(fVScrollBar.Visible);
				if (-diff2 < diff)
				{
					diff = -diff2;
				}
				if (diff > 0)
				{
					this.SetHScrollBarValue(fHScrollBar.Value + diff, true);
				}
			}
		}
		#endregion EnsureVisibleCol

		#region EnsureVisibleRow
		/// <summary>
		/// Vertical counterpart of EnsureVisibleCol. Frozen rows never scroll.
		/// </summary>
		internal void EnsureVisibleRow(int rowIndex)
		{
            this.CheckRowIndex(rowIndex);

            if (!fEnsureVisibleAutoVScroll)
            {
                return;
            }
            if (!this.IsScrollableVert())
			{
				return;
			}
			if (rowIndex < fFrozenRowCount)
			{
				return;
			}
			int borderSize = this.GetBorderSize();
			int headerAreaHeight = this.GetHeaderWithGroupBoxAreaHeight();
			int rowY = this.RowToY(rowIndex, headerAreaHeight, borderSize);
			// frozenRegionH is the bottom of the header, group box and frozen rows. A positive
			// diff means the row top is hidden under them.
			int frozenRegionH = headerAreaHeight + borderSize + fFrozenRowsHeight;
			int diff = frozenRegionH - rowY;
			int diff2 = diff;
			if (diff > 0)
			{
				this.SetVScrollBarValue(fVScrollBar.Value - diff, true);
				return;
			}
			// diff becomes how far the row bottom, plus the horizontal scroll bar height, runs
			// past the inner bottom edge. Hidden rows add no height. The cap at -diff2 keeps the
			// row top from scrolling above the frozen region.
			diff = rowY - this.Height + borderSize;
			iGRowData rowData = this.GetRowDataInternal(rowIndex);
			if (this.IsRowVisible(rowData.Visible, rowData.ParentExpanded))
			{
				diff += rowData.Height;
			}
			diff = diff + this.GetHScrollBarHeight();
			if (-diff2 < diff)
			{
				diff = -diff2;
			}
			if (diff > 0)
			{
				this.SetVScrollBarValue(fVScrollBar.Value + diff, true);
			}
		}
		#endregion EnsureVisibleRow

		#region GetStartEndCells
		/// <summary>
		/// Gets the first and the last visible cells of the scrollable area of the iGrid control.
		/// </summary>
		/// <param name="startCell">The first visible scrollable cell.</param>
		/// <param name="startCellBounds">The bounds of the first visible scrollable cell.</param>
		/// <param name="endCell">The last visible scrollable cell.</param>
		/// <param name="endCellBounds">The bounds of the last visible scrollable cell.</param>
		public void GetStartEndCells(out iGCell startCell, out Rectangle startCellBounds, out iGCell endCell, out Rectangle endCellBounds)
		{
			// If no scrollable column or row is visible, the cells fall back to order 0 and to
			// fFirstVisibleOnScreenRowIndex, with zero width or height.
			int startColOrder;
			int startX;
			int startWidth;
			int endColOrder;
			int endX;
			int endWidth;
			this.GetStartEndVisibleScrollableCol(out startColOrder, out startX, out startWidth, out endColOrder, out endX, out endWidth);

			int startRow;
			int startY;
			int startHeight;
			int endRow;
			int endY;
			int endHeight;
			this.GetStartEndVisibleScrollableRow(
				out startRow,
				out startY,
				out startHeight,
				out endRow,
				out endY,
				out endHeight);

			// The scans return display orders, so fColsMap converts them to the column indices
			// iGCell needs.
			startCell = new iGCell(this, startRow, fColsMap[startColOrder]);
			startCellBounds = new Rectangle(startX, startY, startWidth, startHeight);
			endCell = new iGCell(this, endRow, fColsMap[endColOrder]);
			endCellBounds = new Rectangle(endX, endY, endWidth, endHeight);
		}
		/// <summary>
		/// Walks the scrollable columns from fFrozenColCount, starting at the scrolled edge of the
		/// frozen area. The start is the first visible column whose far edge passes that edge. The
		/// end is the last visible column reached before the running edge crosses the client
		/// boundary (border plus vertical scroll bar).
		/// </summary>
		internal void GetStartEndVisibleScrollableCol(out int startColOrder, out int startX, out int startWidth, out int endColOrder, out int endX, out int endWidth)
		{
			startColOrder = 0;
			endColOrder = 0;
			startWidth = 0;
			endWidth = 0;

			bool rightToLeft = (this.RightToLeft == RightToLeft.Yes);
			int lastScrollableColX = this.GetFirstColX(rightToLeft);
			if (rightToLeft)
			{
				lastScrollableColX = lastScrollableColX - fFrozenColsWidth;
			}
			else
			{
				lastScrollableColX = lastScrollableColX + fFrozenColsWidth;
			}
			int curColX, curColRightBoundary;
			endX = startX = curColX = this.GetScrolledX(
				lastScrollableColX, rightToLeft);
			// With fewer columns than the frozen count, the defaults are returned. When the two
			// are equal, the loop simply runs zero times.
			if (fColCount < fFrozenColCount)
			{
				return;
			}
			int colOrder = fFrozenColCount;
			bool lowerBoundaryFound = false;
			iGColData colData = new iGColData();
			int lastVisibleCol = -1;
			if (rightToLeft)
			{
				curColRightBoundary = this.GetBorderSize() + this.GetVScrollBarWidth();
				for (; colOrder < fColCount; colOrder++)
				{
					int colIndex = fColsMap[colOrder];
					colData = fColDatas[colIndex];
					if (this.IsColVisible(colData.Visible, colData.ShowWhenGrouped, colIndex))
					{
						curColX -= colData.Width;
						lastVisibleCol = colOrder;
						// In right-to-left, columns grow leftward, so curColX is each column's
						// left edge and falls as columns are added.
						if (!lowerBoundaryFound && curColX < lastScrollableColX)
						{
							lowerBoundaryFound = true;
							startColOrder = colOrder;
							// With no frozen visible column, the first scrollable column also
							// takes the group extra width. The running edge moves by it, so startX
							// and all later columns shift by it, but startWidth stays the plain
							// column width.
							if (fFrozenVisibleColCount == 0)
							{
								curColX -= this.GetGroupObjectExtraColWidth();
							}
							startX = curColX;
							startWidth = colData.Width;
						}
						// The first column that reaches the boundary ends the scan and becomes the
						// end column.
						if (curColX <= curColRightBoundary)
						{
							break;
						}
					}
				}
			}
			else
			{
				curColRightBoundary = this.Width - this.GetBorderSize() - this.GetVScrollBarWidth();
				for (; colOrder < fColCount; colOrder++)
				{
					int colIndex = fColsMap[colOrder];
					colData = fColDatas[colIndex];
					if (this.IsColVisible(colData.Visible, colData.ShowWhenGrouped, colIndex))
					{
						curColX += colData.Width;
						lastVisibleCol = colOrder;
						if (!lowerBoundaryFound && curColX > lastScrollableColX)
						{
							lowerBoundaryFound = true;
							startColOrder = colOrder;
							if (fFrozenVisibleColCount == 0)
							{
								curColX += this.GetGroupObjectExtraColWidth();
							}
							startX = curColX - colData.Width;
							startWidth = colData.Width;
						}
						if (curColX >= curColRightBoundary)
						{
							break;
						}
					}
				}
			}
			// In left-to-right, curColX is the end column's right edge, so its width is
			// subtracted. In right-to-left, curColX is already its left edge.
			if (lowerBoundaryFound)
			{
				endColOrder = lastVisibleCol;
				colData = fColDatas[fColsMap[lastVisibleCol]];
				endX = curColX;
				if (!rightToLeft)
				{
					endX = endX - colData.Width;
				}
				endWidth = colData.Width;
			}
		}
		/// <summary>
		/// Starts at fFirstVisibleOnScreenRowIndex, shifted up by fFirstVisibleOnScreenRowY for a
		/// partly scrolled top row. Adds visible row heights until the running bottom reaches the
		/// client height minus the horizontal scroll bar.
		/// </summary>
		internal void GetStartEndVisibleScrollableRow(out int startRow, out int startY, out int startHeight, out int endRow, out int endY, out int endHeight)
		{
			startRow = fFirstVisibleOnScreenRowIndex;
			endRow = fFirstVisibleOnScreenRowIndex;
			startHeight = 0;
			endHeight = 0;
			int borderSize = this.GetBorderSize();
			// boundHeight is a running bottom Y, not a height. Example: border 1, header 24, no
			// frozen rows, offset 5 give a start of 20.
			int boundHeight = endY = startY = borderSize + this.GetHeaderWithGroupBoxAreaHeight() + fFrozenRowsHeight - fFirstVisibleOnScreenRowY;
			int clientHeight = this.Height - borderSize;
			clientHeight = clientHeight - this.GetHScrollBarHeight();
			bool lowerBoundaryFound = false;
			iGRowData rowData = new iGRowData();
			int rowIndex = fFirstVisibleOnScreenRowIndex;
			for (; rowIndex < fRowCount; rowIndex++)
			{
				rowData = this.GetRowDataInternal(rowIndex);
				if (this.IsRowVisible(rowData.Visible, rowData.ParentExpanded))
				{
					boundHeight = boundHeight + rowData.Height;
					if (!lowerBoundaryFound)
					{
						// Only the first visible row sets startHeight. startY stays at the initial
						// position because hidden rows before it add no height.
						startHeight = rowData.Height;
						lowerBoundaryFound = true;
					}
					endRow = rowIndex;
				}
				// The stop test also runs for hidden rows, but they leave boundHeight unchanged.
				if (boundHeight >= clientHeight)
				{
					break;
				}
			}
			// With no visible row, end equals start and both heights stay 0.
			if (!lowerBoundaryFound)
			{
				return;
			}
			rowData = this.GetRowDataInternal(endRow);
			// The end row's top is the running bottom minus its own height.
			endY = boundHeight - rowData.Height;
			endHeight = rowData.Height;
		}
		#endregion GetStartEndCells

		#region GetGroupBoxCellHeaderFromPoint
		/// <summary>
		/// Each group header sits 10 pixels lower than the previous one. Example: border 1, index 2
		/// gives 1 + 6 + 20 = 27.
		/// </summary>
		private int GetGroupBoxColHdrY(int groupIndex, int borderSize)
		{
			return borderSize + 6 + groupIndex * 10;
		}
		internal bool GetGroupBoxColHdrFromPointInternal(Graphics g, int ptX, int ptY, bool rightToLeft, out int colIndex, out int x, out int y, out int width, out int height)
		{
			colIndex = -1;
			x = 0;
			y = 0;
			width = 0;
			height = 0;
			// Widths are computed before the visibility check, so fGroupColsWidths is up to date
			// even on a miss.
			this.AdjustGroupColsWidths(g);

			if (!fGroupBoxVisible || fLastGroupObject == null)
			{
				return false;
			}

			int borderSize = this.GetBorderSize();
			if (rightToLeft)
			{
				// The point is mirrored with Width - ptX - 1, so the rightmost pixel maps to 0.
				// The rest of the search then runs in left-to-right terms.
				ptX = Width - ptX - 1;
			}
			ptX -= borderSize + 6;
			if (ptX < 0)
			{
				return false;
			}
			int totalColsWidth = 0;
			int sortIndex = 0;
			int colWidth;
			// Headers follow each other with 4-pixel gaps, and a point in a gap is a miss.
			// Example: widths 50 and 60 give header 0 at 0–49, a gap at 50–53, and header 1 at
			// 54–113.
			for (; sortIndex < fLastGroupObject.Count; sortIndex++)
			{
				colWidth = fGroupColsWidths[sortIndex];
				totalColsWidth += colWidth;
				if (ptX < totalColsWidth)
				{
					colIndex = fLastGroupObject.GetColIndexFromSortIndex(sortIndex);
					// The header's start is turned back into control coordinates, then mirrored
					// with Width - x - colWidth in right-to-left.
					x = totalColsWidth - colWidth + borderSize + 6;
					if (rightToLeft)
					{
						x = Width - x - colWidth;
					}
					width = colWidth;
					break;
				}
				totalColsWidth += 4;
				// If ptX belongs to distance between two col headers return false
				if (ptX < totalColsWidth)
				{
					return false;
				}
			}
			// colIndex is still -1 when the point lies past the last header.
			if (colIndex < 0)
			{
				return false;
			}
			int groupColHdrHeight = this.GetGroupColHdrHeight();
			// At the break, sortIndex is the matched header, so the vertical test uses that
			// header's stepped Y.
			int colHdrY = this.GetGroupBoxColHdrY(sortIndex, borderSize);
			if (ptY >= colHdrY && ptY < colHdrY + groupColHdrHeight)
			{
				y = colHdrY;
				height = groupColHdrHeight;
				return true;
			}
			return false;
		}
		#endregion GetGroupBoxCellHeaderFromPoint

		#region GetGroupBoxBounds
		/// <summary>
		/// Spans the width minus both borders and the vertical scroll bar. In right-to-left the
		/// left edge also moves past the scroll bar.
		/// </summary>
		private Rectangle GetGroupBoxBounds(bool rightToLeft)
		{
			if (!fGroupBoxVisible)
			{
				return Rectangle.Empty;
			}
			int borderSize = this.GetBorderSize();
			int vscrollBarWidth = this.GetVScrollBarWidth();
			int left;
			if (rightToLeft)
			{
				left = borderSize + vscrollBarWidth;
			}
			else
			{
				left = borderSize;
			}
			return new Rectangle(
				left,
				borderSize,
				Width - 2 * borderSize - vscrollBarWidth,
				this.GetGroupBoxAreaHeight());
		}
		#endregion GetGroupBoxBounds

		#region GetGroupBoxColHdrBounds
		/// <summary>
		/// Gets the bounding rectangle of the column header in the group box.
		/// </summary>
		/// <param name="colIndex">The index of the column.</param>
		/// <returns>The bounding rectangle of the column header in the group box.</returns>
		private Rectangle GetGroupBoxColHdrBounds(int colIndex)
		{
            // Returns Empty when there is no grouping, or when the column is not a grouping column
            // (SortOrder None).
            CheckColIndex(colIndex);
			if (fLastGroupObject == null)
			{
				return Rectangle.Empty;
			}
			if (fLastGroupObject.fParams[colIndex].SortOrder == iGSortOrder.None)
			{
				return Rectangle.Empty;
			}
			int sortIndex = fLastGroupObject.fParams[colIndex].SortIndex;
			int borderSize = this.GetBorderSize();
			int x = borderSize + 6;
			int colWidth = 0;
			// Adds width and gap for each header before sortIndex. It reads fGroupColsWidths as
			// already filled by an earlier AdjustGroupColsWidths call.
			for (int ind = 0; ind < fLastGroupObject.Count; ind++)
			{
				colWidth = fGroupColsWidths[ind];
				if (ind == sortIndex)
				{
					break;
				}
				x += colWidth + 4;
			}
			if (this.RightToLeft == RightToLeft.Yes)
			{
				x = Width - x - colWidth;
			}

			int groupColHdrHeight = this.GetGroupColHdrHeight();
			int groupBoxHeight = this.GetGroupBoxColHdrY(sortIndex, borderSize);
			return new Rectangle(
				x,
				groupBoxHeight,
				colWidth,
				groupColHdrHeight);
		}
		#endregion

		#region GetGroupCellHeaderFromPoint
		/// <summary>
		/// Returns the sort index where a dragged column would be inserted. boundX receives the
		/// marker position, 2 pixels before that slot's header start.
		/// </summary>
		private int GetGroupIndexToInsert(Graphics g, int x, bool rightToLeft, out int boundX)
		{
			if (rightToLeft)
			{
				x = Width - x - 1; // Should not be Width - x
			}
			int borderSize = this.GetBorderSize();
			x -= borderSize + 6;
			this.AdjustGroupColsWidths(g);

			// With no grouping columns, the index is 0 and the marker sits at border + 4.
			if (this.GetGroupObjectColCount() == 0)
			{
				boundX = borderSize + 6 - 2;
				if (rightToLeft)
				{
					boundX = Width - boundX - 1;
				}
				return 0;
			}

			int totalColsWidth = 0;
			int sortIndex = 0;
			int colWidth;
			for (; sortIndex < fLastGroupObject.Count; sortIndex++)
			{
				colWidth = fGroupColsWidths[sortIndex];
				// A point left of a header's midpoint inserts before it. Example: widths 50 and
				// 60: x 20 < 25 gives 0; x 30 fails 30 < 25 but passes 30 < 54 + 30, so it gives
				// 1, with the marker at 52 + border + 6.
				if (x < totalColsWidth + colWidth / 2)
				{
					break;
				}
				totalColsWidth += 4 + colWidth;
			}
			boundX = totalColsWidth - 2 + borderSize + 6;
			if (rightToLeft)
			{
				boundX = Width - boundX - 1;
			}
			return sortIndex;
		}
		#endregion GetGroupCellHeaderFromPoint

		/// <summary>
		/// Text area only: the image space is excluded as well.
		/// </summary>
		internal Rectangle GetColHdrTextAreaBounds(int rowIndex, int colIndex)
		{
			return this.GetColHdrImageAndTextAreaBounds(rowIndex, colIndex, true);
		}
		/// <summary>
		/// Narrows the header bounds step by step: grid lines, the painter's header indent when the
		/// system draws headers, the combo button, the sort indicator area, then the content or
		/// text indent.
		/// </summary>
		private Rectangle GetColHdrImageAndTextAreaBounds(
			int rowIndex,
			int colIndex,
			bool excludeImageArea)
		{
            CheckColHdrIndex(rowIndex, colIndex);
			bool rightToLeft = (this.RightToLeft == RightToLeft.Yes);
			int colOrder = this.GetColOrder(colIndex);
			Rectangle boundsArea = GetColHdrBounds(rowIndex, colOrder);
			int x = boundsArea.X;
			int y = boundsArea.Y;
			int width = boundsArea.Width;
			int height = boundsArea.Height;
			iGColHdrData colHdrData = this.GetColHdrDataInternal(rowIndex, colIndex);
			iGColHdrStyle colHdrStyleDef = colHdrData.Style;
			iGColHdrStyle colHdrStyleInf = this.GetColData(colIndex).ColHdrStyle;
			iGCellDrawType drawType = this.GetCellDrawType(colHdrStyleDef, null, colHdrStyleInf);
			iGCellDrawTypeFlags drawTypeFlags = this.GetCellDrawTypeFlags(colHdrStyleDef, null, colHdrStyleInf);
			iGCellDrawFlags cellDrawFlags = this.GetCellDrawFlags(colHdrStyleDef, null, colHdrStyleInf);
			IiGDropDownControl cellDropDownControl =
				this.GetCellDropDownControl(colHdrStyleDef, null, colHdrStyleInf);
			this.ExcludeGridLinesFromColHdrBounds(rowIndex, colOrder, ref x, ref y, ref width, ref height, rightToLeft);
			IiGControlPaint cp;
			// A custom painter is used only if it declares support for headers.
			if (fCustomControlPaint != null && ((fCustomControlPaint.SupportedFunctions &
				iGControlPaintFunctions.Header) == iGControlPaintFunctions.Header))
			{
				cp = fCustomControlPaint;
			}
			else
			{
				cp = fHeaderControlPaintStyle.ControlPaint;
			}
			if (fHeaderDrawSystem)
			{
				iGIndent cpIndent = cp.GetHeaderIndent(rightToLeft);
				x += cpIndent.fLeft;
				width = width - (cpIndent.fLeft + cpIndent.fRight);
				y += cpIndent.fTop;
				height = height - (cpIndent.fTop + cpIndent.fBottom);
			}
			this.ExcludeComboButtonFromCellBounds(drawType, drawTypeFlags, cellDropDownControl,
				rightToLeft, ref x, ref y, ref width, ref height);
			// A Graphics object is needed to measure the sort area with the header font. It is
			// created and disposed on each call.
			using (Graphics g = this.CreateGraphics())
			{
				int sortIndex = this.GetColHdrSortIndexForDrawing(
					rowIndex, colIndex, false);
				Font cellFont = this.GetCellFont(rowIndex, colIndex, true,
					colHdrStyleDef, null, colHdrStyleInf,
					iGControlState.Normal, false, false, false, false);

				int sortAreaWidth = this.GetSortAreaWidth(g, sortIndex,
					cp, cellFont, colHdrStyleDef, colHdrStyleInf,
					false, false);
				// In right-to-left the sort area is on the left, so x moves as well as the width.
				if (rightToLeft)
				{
					x += sortAreaWidth;
				}
				width -= sortAreaWidth;
			}

			// Content indent = margin + border + padding
			iGIndent contentIndent = this.GetCellContentIndent(
				colHdrStyleDef, null, colHdrStyleInf);
			iGIndent indent;
			// Image space is reserved only when the image is visible and its index is valid in the
			// list. A check draw type gets none.
			if (excludeImageArea)
			{
				Size imageSize;
				if (drawType != iGCellDrawType.Check)
				{
					bool isImageVisible;
					ImageList imageList;
					int imageIndex;
					this.GetCellImageParamsInternal(
						rowIndex,
						colIndex,
						true,
						colHdrData.Value,
						null,
						colHdrData.ImageIndex,
						colHdrStyleDef,
						null,
						colHdrStyleInf,
						drawType,
						drawTypeFlags,
						cellDrawFlags,
						cellDropDownControl,
						out isImageVisible,
						out imageIndex,
						out imageList);
					
					// The images are only drawn if they are specified in the image list otherwise there is no space for them. 
					if (isImageVisible && imageList != null && imageIndex >= 0 && imageIndex < imageList.Images.Count)
					{
						imageSize = imageList.ImageSize;
					}
					else
					{
						imageSize = Size.Empty;
					}
				}
				else
				{
					imageSize = Size.Empty;
				}
				iGIndent minimalIndent = GetCellTextIndent_NoRightToLeft(
					colHdrStyleDef, null, colHdrStyleInf, imageSize, contentIndent,
					GetCellImageAlign(colHdrStyleDef, null, colHdrStyleInf));
				indent = minimalIndent;
			}
			else
			{
				indent = contentIndent;
			}
			// The indent is computed in left-to-right terms and translated for right-to-left
			// before it is applied.
			if (rightToLeft)
			{
				indent = iGAligner.RtlTranslateIndent(indent);
			}
			x = x + indent.fLeft;
			width = width - (indent.fLeft + indent.fRight);
			y = y + indent.fTop;
			height = height - (indent.fTop + indent.fBottom);
			return new Rectangle(x, y, width, height);
		}
		/// <summary>
		/// Removes the vertical grid line from the width (and, in right-to-left, from the left
		/// edge) and the horizontal line from the bottom. y is left unchanged.
		/// </summary>
		internal void ExcludeGridLinesFromColHdrBounds(int rowIndex, int colOrder, ref int x, ref int y, ref int width, ref int height, bool rightToLeft)
		{
			int vGridLinesWidth = this.GetHeaderVGridLinesWidth(colOrder);
			int hGridLinesWidth = this.GetHeaderHGridLinesWidth(rowIndex);
			if (rightToLeft)
			{
				x = x + vGridLinesWidth;
			}
			width = width - vGridLinesWidth;
			height = height - hGridLinesWidth;
		}

		/// <summary>
		/// Header row 0 is the bottom-most. The method starts at the bottom of the header area and
		/// subtracts visible heights for rows 0..rowIndex. Example: bottom 60 with two 20-pixel
		/// rows puts row 0 at 40 and row 1 at 20.
		/// </summary>
		internal int HeaderRowToY(int rowIndex)
		{
			int rowY = this.GetBorderSize() + this.GetHeaderWithGroupBoxAreaHeight();
			iGHdrRowData rowData;
			for (int ind = 0; ind <= rowIndex; ind++)
			{
				rowData = fHeaderRows[ind];
				if (rowData.Visible)
				{
					rowY -= rowData.Height;
				}
			}
			return rowY;
		}
		/// <summary>
		/// Scans from the top, which is the highest index, down to index 0, adding visible heights
		/// until the running bottom passes y. Points above the start offset skip the loop and miss.
		/// </summary>
		internal bool HeaderRowFromY(int y, out int rowIndex, out int rowLocation, out int rowHeight)
		{
			int ofs = this.GetBorderSize() + this.GetGroupBoxAreaHeight();
			iGHdrRowData rowData;
			if (y >= ofs)
			for (int ind = fHeaderRowCount - 1; ind >= 0; ind-- )
			{
				rowData = fHeaderRows[ind];
				if (rowData.Visible)
				{
					ofs += rowData.Height;
					if (ofs > y)
					{
						rowIndex = ind;
						rowHeight = rowData.Height;
						rowLocation = ofs - rowHeight;
						return true;
					}
				}
			}
			rowIndex = rowLocation = rowHeight = 0;
			return false;
		}

		/// <summary>
		/// Finds the single header cell under the point, with no merging. The column is found with
		/// level 0 and the given offset.
		/// </summary>
		private bool GetColHdrFromPointNoMerge(int ptX, int ptY, out int rowIndex, out int colOrder, out int x, out int y, out int width, out int height, int lastOffset, bool rightToLeft, out bool isLastVisibleCol)
		{
			isLastVisibleCol = false;
			if (!this.HeaderRowFromY(ptY, out rowIndex, out y, out height))
			{
				colOrder = width = x = 0;
				return false;
			}
			if (!this.GetColFromXInternal(ptX, 0, true,
					out colOrder, out x, out width, lastOffset, rightToLeft,
					out isLastVisibleCol))
			{
				// On a column miss, rowIndex, y and height keep the values from the row lookup.
				return false;
			}
			return true;
		}
		/// <summary>
		/// On success the merged block's order is mapped to a column index by GetColIndexOfColHdr.
		/// On failure the raw colOrder is passed through.
		/// </summary>
		internal bool GetColHdrFromPoint(
			int ptX,
			int ptY,
			out int rowIndex,
			out int rowCount,
			out int colIndex,
			out int colCount,
			out int visibleColCount,
			out Rectangle bounds)
		{
			int colOrder;
			bool colHdrFound = this.GetColHdrFromPointInternal(
				ptX,
				ptY,
				out rowIndex,
				out rowCount,
				out colOrder,
				out colCount,
				out visibleColCount,
				out bounds);
			if (colHdrFound)
			{
				colIndex = this.GetColIndexOfColHdr(false, false, rowIndex, colOrder);
			}
			else
			{
				colIndex = colOrder;
			}
			return colHdrFound;
		}
		private bool GetColHdrFromPointInternal(
			int ptX,
			int ptY,
			out int rowIndex,
			out int rowCount,
			out int colOrder,
			out int colCount,
			out int visibleColCount,
			out Rectangle bounds)
		{
			int x, y, width, height;
			bool rightToLeft = (this.RightToLeft == RightToLeft.Yes);
			bool isLastVisibleCol;
			if (!this.GetColHdrFromPointNoMerge(
				ptX,
				ptY,
				out rowIndex,
				out colOrder,
				out x,
				out y,
				out width,
				out height,
				0,
				rightToLeft,
				out isLastVisibleCol))
			{
				rowCount = colCount = visibleColCount = 0;
				bounds = Rectangle.Empty;
				return false;
			}
			// Widens the cell to its merged block. rowIndex and colOrder move to the lowest index
			// and order in that block.
			this.GetMergedCellsBounds(ref rowIndex, out rowCount,
				ref colOrder, out colCount,
				out visibleColCount, ref x, ref y, ref width, ref height, rightToLeft);
			bounds = new Rectangle(x, y, width, height);
			return true;
		}
		/// <summary>
		/// Neighbours in display order with the same fHeaderMap number join the block. Hidden
		/// members count in colCount but add no width.
		/// </summary>
		private void GetMergedColHdrsBoundsHorz(
			int rowIndex,
			ref int colOrder,
			ref int colCount,
			ref int x,
			ref int width,
			bool rightToLeft)
		{
			int colWidth;
			int headerRowMapOffset = rowIndex * fColCount;
			// fHeaderMap holds fColCount entries per header row, indexed by column index rather
			// than display order.
			int headerMapNum = fHeaderMap[(rowIndex * fColCount) + fColsMap[colOrder]];
			iGColData colInf;
			int colAtColOrder = colOrder;
			int colIndex;
			// Iterate to left
			int i = colOrder - 1;
			// Extends to earlier orders. In left-to-right they lie to the left, so x moves.
			// colOrder ends at the first member.
			for (; i >= 0; i--)
			{
				colIndex = fColsMap[i];
				if (fHeaderMap[headerRowMapOffset + colIndex] != headerMapNum) break;
				colInf = fColDatas[colIndex];
				if (this.IsColVisible(colInf.Visible, colInf.ShowWhenGrouped, colIndex))
				{
					colWidth = colInf.Width;
					if (!rightToLeft)
					{
						x = x - colWidth;
					}
					width = width + colWidth;
				}
				colCount ++;
				colOrder --;
			}

			// Iterate to right
			i = colAtColOrder + 1;
			// Extends to later orders. In right-to-left they lie further left on screen, so x
			// moves.
			for (; i < fColCount; i++)
			{
				colIndex = fColsMap[i];
				if (fHeaderMap[headerRowMapOffset + colIndex] != headerMapNum) break;
				colInf = fColDatas[colIndex];
				if (this.IsColVisible(colInf.Visible, colInf.ShowWhenGrouped, colIndex))
				{
					colWidth = colInf.Width;
					if (rightToLeft)
					{
						x = x - colWidth;
					}
					width = width + colWidth;
				}
				colCount ++;
			}
			// Another grouping col check for the edge
			if (colOrder < colAtColOrder && this.IsFirstVisibleColHdr(rowIndex, colOrder))
			{
				int extra = this.GetGroupObjectExtraColWidth();
				if (rightToLeft)
				{
					width = width + extra;
				}
				else
				{
					x = x - extra;
					width = width + extra;
				}
			}
		}
		/// <summary>
		/// Higher header indices sit above (see HeaderRowToY), so adding them moves y up. Lower
		/// indices only add height, and rowIndex ends at the lowest member.
		/// </summary>
		private void GetMergedColHdrsBoundsVert(
			ref int rowIndex,
			ref int rowCount,
			int colOrder,
			ref int y,
			ref int height)
		{
			int headerMapNum = fHeaderMap[(rowIndex * fColCount) + fColsMap[colOrder]];
			int colIndex = fColsMap[colOrder];
			iGHdrRowData hRowData;
			// Iterate to down
			int i = rowIndex + 1;
			for (; i < fHeaderRowCount; i++)
			{
				if (fHeaderMap[i * fColCount + colIndex] != headerMapNum) break;
				hRowData = fHeaderRows[i];
				if (hRowData.Visible)
				{
					y = y - hRowData.Height;
					height = height + hRowData.Height;
				}
				rowCount++;
			}

			// Iterate to up
			i = rowIndex - 1;
			for (; i >= 0; i--)
			{
				if (fHeaderMap[i * fColCount + colIndex] != headerMapNum) break;
				hRowData = fHeaderRows[i];
				if (hRowData.Visible)
				{
					height = height + hRowData.Height;
				}
				rowCount++;
				rowIndex--;
			}
		}
		/// <summary>
		/// Horizontal merging runs first, so the vertical pass reads fHeaderMap at the block's
		/// first column order. visibleColCount is set to 1 and not changed here.
		/// </summary>
		private void GetMergedCellsBounds(
			ref int rowIndex,
			out int rowCount,
			ref int colOrder,
			out int colCount,
			out int visibleColCount,
			ref int x,
			ref int y,
			ref int width,
			ref int height,
			bool rightToLeft)
		{
			colCount = 1;
			rowCount = 1;
			visibleColCount = 1;
			this.GetMergedColHdrsBoundsHorz(rowIndex, ref colOrder, ref colCount, ref x, ref width, rightToLeft);
			this.GetMergedColHdrsBoundsVert(ref rowIndex, ref rowCount, colOrder, ref y, ref height);
		}
		#endregion ColHdrMerging
		#endregion Public Properties/Functions
	}
	#endregion iGrid
}
