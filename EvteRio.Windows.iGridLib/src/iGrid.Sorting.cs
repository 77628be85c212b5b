/*
 * Part of the grid control that decides grid-line widths and visibility for painting, works out
 * which sort indicator and sort number each column header shows, and sorts and groups rows.
 * Sorting copies a range of fRowsMap into a map array, sorts that array with comparers built from
 * the merged grouping and sorting conditions, writes it back, and then updates selection, row
 * keys, scrolling and the current cell. Grouping first moves the pending conditions in
 * fGroupObject into fLastGroupObject, which holds the applied conditions. It also adjusts
 * visible-column bookkeeping and then rebuilds the group rows. Most lookups here index per-column
 * arrays (fParams, fColDatas) by column index, and index fColsMap by display order.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Drawing.Drawing2D;
using System.Data;
using System.Linq;

using System.Windows.Forms;
using System.Security;
using System.Security.Cryptography.X509Certificates;
using System.ComponentModel.Design;
using System.Drawing.Printing;
using System.Xml.Serialization;
using EvteRio.Windows.iGridLib;


namespace EvteRio.Windows.iGridLib
{
//------------------------------------
//      CONTROL
//------------------------------------
	public partial class iGrid : System.Windows.Forms.Control, System.ComponentModel.ISupportInitialize
	{
		//----------------------------
		//   INTERNAL METHODS
		//----------------------------
		private void HScrollBar_CustBtnMouseDown(object sender, iGScrollBarCustomButtonMouseDownUpEventArgs e)
		{
			// The grid raises its own event for the scroll bar's custom button and passes the
			// scroll bar's arguments through unchanged; the next four handlers do the same for
			// their events.
			OnHScrollBarCustomButtonMouseDown(e);
		}

		private void HScrollBar_CustBtnMouseUp(object sender, iGScrollBarCustomButtonMouseDownUpEventArgs e)
		{
			OnHScrollBarCustomButtonMouseUp(e);
		}

		private void HScrollBar_CustBtnMouseEnter(object sender, iGScrollBarCustomButtonMouseEnterLeaveEventArgs e)
		{
			OnHScrollBarCustomButtonMouseEnter(e);
		}

		private void HScrollBar_CustBtnMouseLeave(object sender, iGScrollBarCustomButtonMouseEnterLeaveEventArgs e)
		{
			OnHScrollBarCustomButtonMouseLeave(e);
		}

		private void HScrollBar_CustBtnMouseMove(object sender, iGScrollBarCustomButtonMouseMoveEventArgs e)
		{
			OnHScrollBarCustomButtonMouseMove(e);
		}

		/// <param name="colOrder">Display index of the current column.</param>
		/// <param name="lastVisibleFrozenColOrder">Display index of the last visible frozen column.</param>
		private int GetVGridLineWidth(int colOrder, int lastVisibleFrozenColOrder, iGDisposition disposition, bool isGroupRow, int rowTextVisibleEndColOrder)
		{
			// The last-column style has the highest priority. It applies to the last visible
			// column, to every group row, and to a row-text cell whose visible span ends at the
			// last visible column. So a frozen column that is also the last visible column uses
			// the last-column width, not the separator width.
			if (fColsMap[colOrder] == fLastVisibleColIndex || isGroupRow ||
				(disposition == iGDisposition.RowText && fColsMap[rowTextVisibleEndColOrder] == fLastVisibleColIndex))
			{
				return fVLastColGridLineStyle.Width;
			}
			// The frozen separator only replaces the normal width when its own width is positive;
			// with width 0 the last frozen column falls through to the ordinary vertical style.
			if (colOrder == lastVisibleFrozenColOrder && fFrColsSeparatingLineStyle.Width > 0)
			{
				return fFrColsSeparatingLineStyle.Width;
			}
			return fVGridLinesStyle.Width;
		}

		// used to reduce the calculations
		private int GetVGridLineWidthAndVisible(int colOrder, int lastVisibleFrozenColOrder, 
			bool drawVSeparating, bool drawVerticalLines, bool drawVerticalLastCol, bool drawHorizontalLines,
			iGDisposition disposition, bool isGroupRow, int rowTextVisibleEndColOrder, out bool visible)
		{
			// Uses the same priority as GetVGridLineWidth, and also returns the draw flag that
			// matches the chosen case. Callers that already hold the draw flags get the width and
			// visibility in one pass without recomputing anything.
			if (fColsMap[colOrder] == fLastVisibleColIndex || isGroupRow ||
				(disposition == iGDisposition.RowText && fColsMap[rowTextVisibleEndColOrder] == fLastVisibleColIndex))
			{
				visible = drawVerticalLastCol;
				return fVLastColGridLineStyle.Width;
			}
			if (colOrder == lastVisibleFrozenColOrder && fFrColsSeparatingLineStyle.Width > 0)
			{
				visible = drawVSeparating;
				return fFrColsSeparatingLineStyle.Width;
			}
			visible = drawVerticalLines;
			return fVGridLinesStyle.Width;
		}

		/// <param name="rowIndex">Index of the current row.</param>
		/// <param name="lastVisibleFrozenRowIndex">Index of the last visible forzen row.</param>
		private int GetHGridLineWidth(int rowIndex, int lastVisibleFrozenRowIndex, bool isGroupRow, bool aboveRowText)
		{
			// The last-row and frozen-separator styles apply only to the line under a row. They
			// never apply to the extra line drawn above row text, which falls through to the group
			// or normal style.
			if (rowIndex == fLastVisibleRowIndex && !aboveRowText)
			{
				return fHLastRowGridLineStyle.Width;
			}
			if (rowIndex == lastVisibleFrozenRowIndex && fFrRowsSeparatingLineStyle.Width > 0 && !aboveRowText)
			{
				return fFrRowsSeparatingLineStyle.Width;
			}
			// The group-row style is checked only after the last-row and frozen checks, so a group
			// row in either of those positions takes that special width instead.
			if (isGroupRow)
			{
				return fGroupRowsGridLinesStyle.Width;
			}
			return fHGridLinesStyle.Width;
		}

		private int GetHGridLineWidthAndVisible(int rowIndex, int lastVisibleFrozenRowIndex, 
			bool isGroupRow, bool drawHFrozenSeparating, bool drawHorizontalLines, bool drawHorizontalLastRow, 
			bool drawVerticalLines, bool aboveRowText, out bool visible)
		{
			if (rowIndex == fLastVisibleRowIndex && !aboveRowText)
			{
				visible = drawHorizontalLastRow;
				return fHLastRowGridLineStyle.Width;
			}
			if (rowIndex == lastVisibleFrozenRowIndex && fFrRowsSeparatingLineStyle.Width > 0 && !aboveRowText)
			{
				visible = drawHFrozenSeparating;
				return fFrRowsSeparatingLineStyle.Width;
			}
			// A line above row text is visible only when both horizontal and vertical lines are
			// drawn. Otherwise visibility follows drawHorizontalLines alone. Visibility is set
			// before the group-row check, so group rows change only the width.
			visible = drawHorizontalLines && (!aboveRowText ? true : drawVerticalLines);
			if (isGroupRow)
			{
				return fGroupRowsGridLinesStyle.Width;
			}
			return fHGridLinesStyle.Width;
		}

		/// <summary>
		/// Gets the width of the vertical grid lines
		/// </summary>
		/// <param name="colOrder">Display index of the current column.</param>
		private int GetVGridLineWidth(int colOrder, iGDisposition disposition, bool isGroupRow)
		{
			// This convenience overload recomputes the last visible frozen column and the row-text
			// end column on every call. Loops that paint many cells should pass these values to
			// the longer overload instead.
			return GetVGridLineWidth(colOrder, GetLastVisibleFrozenColOrder(), disposition, isGroupRow, 
				GetRowTextEndVisibleColOrder());
		}

		/// <summary>
		/// Gets the width of the horizontal grid lines of the row.
		/// </summary>
		/// <param name="rowIndex">Index of the current row.</param>
		private int GetHGridLineWidth(int rowIndex, bool aboveRowText, bool isGroupRow)
		{
			return GetHGridLineWidth(rowIndex, GetLastVisibleFrozenRowIndex(), isGroupRow, aboveRowText);
		}

		/// <summary>
		/// Header and row-header lines depend only on a positive width. Cell lines also need the
		/// matching direction flag in fGridLinesMode. For example, with the mode set to Horizontal
		/// only, a vertical style of width 1 returns false.
		/// </summary>
		internal bool IsGridLineDraw(iGPenStyle style, bool isCellsVertical, bool isHeaderOrRowHdr)
		{
			if (isHeaderOrRowHdr)
			{
				return style.Width > 0;
			}
			if (isCellsVertical)
			{
				return (fGridLinesMode & iGGridLinesMode.Vertical) != iGGridLinesMode.None && style.Width > 0;
			}
			return (fGridLinesMode & iGGridLinesMode.Horizontal) != iGGridLinesMode.None && style.Width > 0;
		}
		internal void GetGridLineStyleParams(iGPenStyle style, bool isCellsVertical, bool isHeaderOrRowHdr, 
			out bool drawLines, out Pen pen, out int offset, out int extra)
		{
			drawLines = IsGridLineDraw(style, isCellsVertical, isHeaderOrRowHdr);
			if (drawLines)
			{
				// A new Pen is created on each call, and the caller owns it: it is an IDisposable
				// GDI+ object that the caller must dispose.
				pen = new Pen(style.Color, (float)style.Width);
				pen.DashStyle = style.DashStyle;
				// The offset is half the width, rounded up: width 1 gives 1, width 2 gives 1,
				// width 3 gives 2. Only a solid one-pixel pen gets extra = -1; every other pen
				// gets 0.
				offset = (style.Width + 1) / 2;
				if (style.Width == 1 && style.DashStyle == DashStyle.Solid)
				{
					extra = -1;
				}
				else
				{
					extra = 0;
				}
			}
			else
			{
				pen = null;
				offset = 0;
				extra = 0;
			}
		}

		private bool IsDrawExtraVGridLineAboveRowText(int colOrder, int rowTextVisibleEndColOrder)
		{
			// An extra vertical line above row text belongs only at the column where the row
			// text's visible span ends.
			return colOrder == rowTextVisibleEndColOrder;
		}
		private bool IsDrawHGridLineAboveRowText(bool drawVGridLines, bool drawHGridLines)
		{
			// A horizontal line above row text needs both vertical and horizontal grid lines
			// turned on.
			if (drawVGridLines)
			{
				return drawHGridLines;
			}
			return false;
		}
		private int GetHeaderHGridLinesWidth(int rowIndex)
		{
			// Header row 0 uses the header separating line when that line can be drawn (positive
			// width). Every other row, or row 0 with a zero-width separator, uses the normal
			// header horizontal style.
			if (rowIndex == 0 && IsGridLineDraw(fHeaderSeparatingLine, false, true))
			{
				return fHeaderSeparatingLine.Width;
			}
			return fHeaderHGridLinesStyle.Width;
		}
		private int GetHeaderVGridLinesWidth(int colOrder)
		{
			return GetHeaderVGridLinesWidth(colOrder, 
				IsGridLineDraw(fFrColsSeparatingLineStyle, true, false), 
				GetLastVisibleFrozenColOrder());
		}
		private int GetHeaderVGridLinesWidth(int colOrder, bool drawFrColsSeparatingLine, 
			int lastVisibleFrozenColOrder)
		{
			// The header's vertical line after the last visible frozen column takes the
			// frozen-column separator width, but only when the caller says that separator is
			// drawn.
			if (drawFrColsSeparatingLine && colOrder == lastVisibleFrozenColOrder)
			{
				return fFrColsSeparatingLineStyle.Width;
			}
			return fHeaderVGridLinesStyle.Width;
		}
		private iGSortOrder GetColSortOrder(int colIndex)
		{
			// Grouping conditions take precedence. If the column is grouped, its group sort order
			// is returned. Only an ungrouped column falls back to the sort object, and with
			// neither object present the result is None.
			if (fLastGroupObject != null)
			{
				iGSortOrder sortOrder = fLastGroupObject.fParams[colIndex].SortOrder;
				if (sortOrder != iGSortOrder.None)
				{
					return sortOrder;
				}
			}
			if (fSortObject != null)
			{
				return fSortObject.fParams[colIndex].SortOrder;
			}
			return iGSortOrder.None;
		}
		private iGSortType GetColSortType(int colIndex)
		{
			// Resolved the same way as GetColSortOrder: the group sort type first, then the sort
			// object, then None.
			if (fLastGroupObject != null)
			{
				iGSortType sortType = fLastGroupObject.fParams[colIndex].SortType;
				if (sortType != iGSortType.None)
				{
					return sortType;
				}
			}
			if (fSortObject != null)
			{
				return fSortObject.fParams[colIndex].SortType;
			}
			return iGSortType.None;
		}
		/// <summary>
		/// Counts the columns that are sorted but not grouped. With no grouping this is simply the
		/// sort object's Count. For example, sorting on columns 0, 2 and 3 with grouping on column
		/// 2 gives 2.
		/// </summary>
		private int GetSortedNotGroupedColCount()
		{
			if (fSortObject == null)
			{
				return 0;
			}
			if (fLastGroupObject == null)
			{
				return fSortObject.Count;
			}
			int result = 0;
			for (int i = 0; i < fColCount; i++)
			{
				if (fSortObject.fParams[i].SortOrder != iGSortOrder.None && fLastGroupObject.fParams[i].SortOrder == iGSortOrder.None)
				{
					result++;
				}
			}
			return result;
		}
		private int GetColHdrSortIndexForDrawing(int rowIndex, int colIndex, bool inGroupBox)
		{
			return GetColHdrSortIndexForDrawing(rowIndex, colIndex, inGroupBox, GetSortedNotGroupedColCount());
		}
		private int GetColHdrSortIndexForDrawing(int rowIndex, int colIndex, bool inGroupBox, int sortedNotGroupedColCount)
		{
			iGSortOrder sortOrder;
			int sortIndex;
			GetColHdrSortInfoForDrawing(rowIndex, colIndex, inGroupBox, sortedNotGroupedColCount, out sortOrder,
				out sortIndex);
			return sortIndex;
		}
		private void GetColHdrSortInfoForDrawing(int rowIndex, int colIndex, bool inGroupBox, out iGSortOrder sortOrder, out int sortIndex)
		{
			GetColHdrSortInfoForDrawing(rowIndex, colIndex, inGroupBox, GetSortedNotGroupedColCount(), out sortOrder, out sortIndex);
		}
		private void GetColHdrSortInfoForDrawing(int rowIndex, int colIndex, bool inGroupBox, int sortedNotGroupedColCount, out iGSortOrder sortOrder, out int sortIndex)
		{
			// Inside the group box each column is drawn on its own, so header merging does not
			// apply there.
			if (inGroupBox)
			{
				GetColSortInfoForDrawing(colIndex, inGroupBox, sortedNotGroupedColCount, out sortOrder, out sortIndex);
			}
			else
			{
				var leftMergedColCount = GetColHdrMergedColsOnLeft(rowIndex, colIndex);
				var rightMergedColCount = GetColHdrMergedColsOnRight(rowIndex, colIndex);
				// Merged counts of 1 on both sides mean the header cell covers only its own
				// column, so the column's own sort info is used.
				if (leftMergedColCount == 1 && rightMergedColCount == 1)
				{
					GetColSortInfoForDrawing(colIndex, inGroupBox, sortedNotGroupedColCount, out sortOrder, out sortIndex);
				}
				else
				{
					sortOrder = iGSortOrder.None;
					int colOrder = GetColOrder(colIndex);
					// This walks every visible column of the merged span, skipping hidden ones. A
					// common order is kept only if all visible columns share the same non-None
					// order. For example, the orders asc, asc, desc give None. If every column in
					// the span is hidden, the result is also None.
					for (int colO = colOrder - leftMergedColCount + 1; colO <= colOrder + rightMergedColCount - 1; colO++)
					{
						int col = GetColIndex(colO);
						if (IsColVisible(col))
						{
							if (sortOrder == iGSortOrder.None)
							{
								sortOrder = GetColSortOrder(col);
								if (sortOrder == iGSortOrder.None)
								{
									break;
								}
								continue;
							}
							if (GetColSortOrder(col) != sortOrder)
							{
								sortOrder = iGSortOrder.None;
								break;
							}
						}
					}

					// A merged header never shows a sort number: the index is 0 when a shared
					// order exists and -1 when it does not.
					sortIndex = (sortOrder == iGSortOrder.None ? -1 : 0);
				}
			}
		}
		private void GetColSortInfoForDrawing(int colIndex, bool isGroupBox, int sortedNotGroupedColCount, out iGSortOrder sortOrder, out int sortIndex)
		{
			// The defaults of -1 and None are what the caller gets when the column is neither
			// grouped nor sorted.
			sortIndex = -1;
			sortOrder = iGSortOrder.None;

			// check last group

			iGColSortParams sortParams;
			if (fLastGroupObject != null)
			{
				sortParams = fLastGroupObject.fParams[colIndex];
				if (sortParams.SortOrder != iGSortOrder.None)
				{
					// The group box draws each grouped column separately, so its index there is
					// always 0.
					if (isGroupBox)
					{
						sortIndex = 0;
					}
					else
					{
						// Starts from the column's group sort index and subtracts one for each
						// earlier grouped column whose ShowWhenGrouped is false. For example,
						// grouped columns with indexes 0 (false), 1 (true) and 2 (true) give
						// column 2 an index of 2 - 1 = 1.
						int lastGroupSortIndex = sortParams.SortIndex;
						sortIndex = lastGroupSortIndex;

						int groupedButNotShowWhenGrouped = 0;
						for (int i = 0; i < fColCount; i++)
						{
							if (fLastGroupObject.fParams[i].SortOrder != iGSortOrder.None)
							{
								if (GetColDataInternal(i).ShowWhenGrouped)
								{
									groupedButNotShowWhenGrouped++;
								}
								else if (fLastGroupObject.fParams[i].SortIndex < lastGroupSortIndex)
								{
									sortIndex--;
								}
							}
						}

						// The index is made one-based only when more than one indicator is counted
						// in total. For example, 2 grouped columns with ShowWhenGrouped plus 1
						// sorted column gives 3 > 1, so the index is incremented; a single sorted
						// column keeps index 0.
						if (groupedButNotShowWhenGrouped + sortedNotGroupedColCount > 1)
						{
							sortIndex++;
						}
					}
					sortOrder = sortParams.SortOrder;
					return;
				}
			}

			// check sort

			if (fSortObject != null)
			{
				sortParams = fSortObject.fParams[colIndex];
				sortIndex = sortParams.SortIndex;
				sortOrder = sortParams.SortOrder;

				// Earlier sort conditions on columns that are also grouped are removed from the
				// numbering, since those columns are numbered through the grouping path above. For
				// example, sort indexes 0 (grouped), 1 and 2 turn index 2 into 1.
				if (fLastGroupObject != null && sortIndex > 0)
				{
					int sortIndexBefore = sortIndex;
					for (int i = 0; i < fColCount; i++)
					{
						if (fSortObject.fParams[i].SortOrder != iGSortOrder.None && fLastGroupObject.fParams[i].SortOrder != iGSortOrder.None &&
							fSortObject.fParams[i].SortIndex < sortIndexBefore)
						{
							sortIndex--;
						}
					}
				}
				// A negative index means the column is not sorted, so it is left at -1 with no
				// further shifting.
				if (sortIndex >= 0)
				{
					// Every grouped column whose ShowWhenGrouped is true comes first in the header
					// numbering. So each one pushes this sort column's index up by one, and each
					// one is also counted toward the one-based test below.
					int groupedButNotShowWhenGrouped = 0;

					if (fLastGroupObject != null)
					{
						for (int i = 0; i < fColCount; i++)
						{
							if (fLastGroupObject.fParams[i].SortOrder != iGSortOrder.None && GetColDataInternal(i).ShowWhenGrouped)
							{
								groupedButNotShowWhenGrouped++;
								sortIndex++;
							}
						}
					}

					if (groupedButNotShowWhenGrouped + sortedNotGroupedColCount > 1)
					{
						sortIndex++;
					}
				}
			}
		}
		internal bool NeedIndexAdjustAfterValueChange(int rowIndex, int colIndex, iGSortType valueType)
		{
			// Reports whether a value change can move the row. It returns false outside StaySorted
			// mode and whenever group rows exist. It also returns false for frozen rows unless
			// frozen rows are sorted too.
			if (!fStaySorted || GetGroupRowCount() > 0)
			{
				return false;
			}

			if (rowIndex < fFrozenRowCount && !fSortFrozenRows)
			{
				return false;
			}

			bool allCols;
			// A colIndex of -1 means the change may touch any column, so every column is tested
			// starting from 0.
			if (colIndex == -1)
			{
				allCols = true;
				colIndex = 0;
			}
			else
			{
				allCols = false;
			}
			do
			{
				var colSortType = GetColSortType(colIndex);
				// Matches when valueType contains every bit of the column's sort type, so a single
				// matching column is enough to return true.
				if ((valueType & colSortType) == colSortType)
				{
					return true;
				}
				if (!allCols)
				{
					break;
				}
				colIndex++;
			}
			while (colIndex < fColCount);

			return false;
		}
		internal bool CustomGroupValuesExist(int colIndex)
		{
			return fColDatas[colIndex].CustomGrouping;
		}
		internal object[] GetCustomGroupValuesIfExist(int colIndex)
		{
			// The array has one slot per row, but only normal rows get a custom group value; slots
			// for group rows and other row types stay null.
			if (CustomGroupValuesExist(colIndex))
			{
				object[] res = new object[fRowCount];
				for (int rowIndex = fRowCount - 1; rowIndex >= 0; rowIndex--)
				{
					if (GetRowDataInternal(rowIndex).Type == iGRowType.Normal)
					{
						res[rowIndex] = DoCustomGroupValue(rowIndex, colIndex);
					}
				}
				return res;
			}
			return null;
		}
		private int GetRowBeforeToInsert(iGRowType rowType, iGCellStyle rowStyle, iGCellData[]cells, int oldPos, int frozenRowCount, bool sortFrozenRows)
		{
			// Only normal rows are placed by sort order. Other row types, or a grid with no sort
			// or grouping conditions, keep the position the caller proposed.
			if(rowType != iGRowType.Normal)
			{
				return oldPos;
			}

			if((fSortObject == null || fSortObject.Count == 0) && (fLastGroupObject == null || fLastGroupObject.Count == 0))
			{
				return oldPos;
			}

			// The comparer is built around the row being inserted (its style and cells). A
			// navigator with indexes -1, -1 is the value searched for among the existing rows.
			var sortComparer = new iGRowNavigatorComparer(this, 
				iGSortObject.GetData(fSortObject), rowStyle, cells);
			var temp = new iGRowNavigator(-1, -1);
			int bSortFrozenRows;
			if(sortFrozenRows)
			{
				bSortFrozenRows = 0;
			}
			else
			{
				// When frozen rows are not sorted and every row is frozen, there is nothing to
				// search, so the new row goes after all existing rows.
				if(fRowCount <= frozenRowCount)
				{
					return fRowCount;
				}
				bSortFrozenRows = frozenRowCount;
			}
			
			// The search covers only the rows after the frozen block, unless frozen rows are
			// sorted. Array.BinarySearch returns the complement of the insertion point for a value
			// it does not find, and ~ turns that back into the index: for example, -6 becomes 5.
			return ~Array.BinarySearch(fRowsMap, 
				bSortFrozenRows, fRowCount - bSortFrozenRows, temp, sortComparer);
		}
		
		private int GetRowBeforeToInsert(iGRowType rowType, iGCellStyle rowStyle, int oldPos)
		{
			return GetRowBeforeToInsert(rowType, rowStyle, fDefaultCells, oldPos, fFrozenRowCount, fSortFrozenRows);
		}
		internal void DoDefaultSortInternal(int colOrder, int colCount, Keys keyModifiers, iGSortOrder sortOrder, bool invokeSort)
		{
			// The grid is re-sorted and the header repainted only when DoDefaultSort reports true.
			// invokeSort lets callers update the conditions and header without reordering rows
			// yet.
			if (SortObject.DoDefaultSort(colOrder, colCount, keyModifiers, sortOrder))
			{
				if (invokeSort)
				{
					SortInternal(true);
				}
				InvalidateHeaderIfRedraw();
			}
		}
		//Methods and events related to sorting and grouping.
		/// <summary>
		/// Sorts all cells in the grid using the sorting conditions specified for the columns.
		/// </summary>
		/// <remarks>Unlike the grid will not be sorted automatically after cells values changing and adding or removing rows as 
		/// in the <b>StaySorted</b> mode. However you can call this method directly at any time or change cells interactively by default. </remarks>
		public void Sort()
		{
			SortInternal(true);
		}

		/// <summary>
		/// Allows to sort specified part of the top-level rows using the specified sorting conditions.
		/// </summary>
		/// <param name="rowIndex">The zero-based index of the first row to be sorted. This row is allways the root of the top-level rows.</param>
		/// <param name="rowCount">The number of rows to be sorted including child rows but not inculding rows nested deeper the top-level rows.</param>
		public void Sort(int rowIndex, int rowCount)
		{
			// The range is checked before the event and again after it, because
			// BeforeContentsSorted handlers run in between and may change the rows.
			CheckRowIndexAndCount(rowIndex, rowCount);
			OnBeforeContentsSorted(EventArgs.Empty);
			CheckRowIndexAndCount(rowIndex, rowCount);
			iGSortData[] sortData;
            iGRowNavigatorMapItem[] map;
			SortInternalCore(rowIndex, rowCount, out sortData, false, out map);
			OnAfterContentsSorted(EventArgs.Empty);
			ProcessMouseMove();
		}

		/// <summary>
		/// Allows to sort specified part of the top-level rows using the specified conditions.
		/// </summary>
		/// <param name="rowKey">The unique key of the first row to be sorted. This row is allways the root of the top-level rows.</param>
		/// <param name="rowCount">The number of rows to be sorted including child rows but not inculding rows nested deeper the top-level rows.</param>
		public void Sort(string rowKey, int rowCount)
		{
			Sort(RowKeyToIndex(rowKey, true), rowCount);
		}
		
		private void SortInternal(bool raiseSortEvent)
		{
			if(raiseSortEvent)
			{
				OnBeforeContentsSorted(EventArgs.Empty);
			}
			iGSortData[] sortData;
            iGRowNavigatorMapItem[] map;
            // The parameterless Sort covers the entire row range starting at row 0.
            SortInternalCore(0, fRowCount, out sortData, false, out map);
			if(raiseSortEvent)
			{
				OnAfterContentsSorted(EventArgs.Empty);
			}
			ProcessMouseMove();
		}

		private void SortInternalCore(int rowIndex, int rowCount, out iGSortData[] groupData, bool isGrouping, out iGRowNavigatorMapItem[] map)
		{
			CancelSearchAsType();
			groupData = null;
            map = null;
			// An empty or negative range returns with groupData and map still null, so callers
			// must check for null.
			if(rowCount <= 0)
			{
				return;
			}
			if((fSortObject == null || fSortObject.Count == 0) && (fLastGroupObject == null || fLastGroupObject.Count == 0))
			{
				// there are no conditions to sort
				return;
			}

			iGSortData[] sortData;
			// Grouping and sorting conditions are merged into sortData for the comparer. groupData
			// is returned to the caller and is filled only as GetData decides for the given
			// isGrouping.
			iGSortObject.GetData(fLastGroupObject, fSortObject, true, isGrouping, isGrouping, 
				out sortData, out groupData);

            var comparer = new iGRowNavigatorMapComparer(this, sortData, isGrouping);

			// When frozen rows are not sorted, the range is clipped to start after them. For
			// example, with 3 frozen rows, rowIndex 1 and rowCount 5 become rowIndex 3 and
			// rowCount 3. A range lying entirely in frozen rows sorts nothing.
			if(!fSortFrozenRows && rowIndex < fFrozenRowCount)
			{
				if(rowIndex + rowCount <= fFrozenRowCount)
				{
					return;
				}
				rowCount -= fFrozenRowCount - rowIndex;
				rowIndex = fFrozenRowCount;
			}

			// Sorting works on this extracted map, not on fRowsMap directly. The result is written
			// back in one step below, and the same map then tells selections and the current cell
			// how rows moved.
			map = iGRowNavigatorMapItem.FromRowNavigatorArray(fRowsMap, rowIndex, rowCount);
            iGRowNavigatorMapItem[] tmpMap = null;
		    iGHierarchicalRowNavigatorComparer hierarchicalRowNavigatorComparer = null;
			// Hierarchical sorting needs a second copy of the map (tmpMap). It copies whole
			// parent-plus-children blocks from that copy while it rearranges map.
			if (fSortByLevels)
			{
                tmpMap = new iGRowNavigatorMapItem[rowCount];
				Array.Copy(map, tmpMap, rowCount);
                hierarchicalRowNavigatorComparer = new iGHierarchicalRowNavigatorComparer(comparer);
			}

			// Group rows and rows marked not sortable act as fixed barriers. Each run of
			// consecutive sortable normal rows between them is sorted on its own, and runs of a
			// single row are skipped. For example, the rows N N G N N N sort positions 0-1 and
			// 3-5, and G stays in place.
			if(GetGroupRowCount() > 0 || fNotSortableRowCount > 0)
			{
				int start = 0;
				int end = rowCount - 1;
				int i;
                iGRowData rowData=default(iGRowData);
				while (start <= end)
				{
					for (i = start; i <= end; i++)
					{
						rowData = GetRowDataInternal(rowIndex + i);
						if(rowData.Type != iGRowType.Normal || !rowData.Sortable)
						{
							break;
						}
					}
					if(i - start > 1)
					{
						if (fSortByLevels)
						{
                            int sortedCount;
						    // The level of the run's first row is the base level; deeper rows in
						    // the run are treated as children of the rows above them.
						    SortNormalRowsHierarchically(start, i - start, GetRowDataInternal(rowIndex + start).Level, out sortedCount, map, tmpMap, hierarchicalRowNavigatorComparer, comparer);
						}
						else
						{
							Array.Sort(map, start, i - start, comparer);
						}
					}
					start = i;
					// The barrier row is stepped over only when the scan stopped on one. When the
					// scan reached the end of the range, start becomes end + 1 and the loop ends.
					if(rowData.Type != iGRowType.Normal || !rowData.Sortable)
					{
						start++;
					}
				}
			}
            else if (fSortByLevels)
            {
                int sortedCount;
                SortNormalRowsHierarchically(0, rowCount, GetRowDataInternal(rowIndex).Level, out sortedCount, map, tmpMap, hierarchicalRowNavigatorComparer, comparer);
            }
            else
			{
				Array.Sort(map, comparer);
			}

			// The sorted map is copied back into fRowsMap at the same offset it was taken from.
			iGRowNavigatorMapItem.SetRowNavigatorArray(map, fRowsMap, rowIndex);

			// Selections, row keys and the current cell are updated after fRowsMap is rewritten,
			// using the same map and start index.
			if (fSelectedCells != null)
			{
				fSelectedCells.OnSort(map, rowIndex);
			}
			if (fSelectedRows != null)
			{
				fSelectedRows.OnSort(map, rowIndex);
			}
			// The cached row index is cleared because row positions have changed.
			fLastSelectedInCellModeRowIndex = -1;
			RowsKeys_AfterSort();
			// Scroll bars, the first visible row and the repaint are refreshed only while
			// redrawing is enabled.
			if (fRedraw)
			{
				AdjustScrollBars();
				NullFirstVisibleOnScreenRow();
				AdjustFirstVisibleOnScreenRow_Plus(0);
				Invalidate();
			}
			CurCellOnSort(map, rowIndex);
		}

        /// <param name="localRowIndex">Relative to rowIndex in the from which the sorting has started</param>
        private void SortNormalRowsHierarchically(int localRowIndex, int localRowCount, int rowLevel, out int sortedCount, iGRowNavigatorMapItem[] curMap, iGRowNavigatorMapItem[] lastMap, iGHierarchicalRowNavigatorComparer hierarchicalRowNavigatorComparer, iGRowNavigatorMapComparer rowNavigatorMapComparer)
        {
            // Each row at rowLevel starts a node whose Count is the number of deeper rows that
            // follow it. Deeper rows are sorted first by recursion, and i then jumps past them. A
            // shallower row ends this scope. The scope's first row is assumed to be at rowLevel.
            var nodes = new List<iGHierarchicalRowNavigator>();
            sortedCount = 0;
            int i;
            bool hasChild = false;
            int beforeRowIndex = localRowIndex;
            for (i = localRowIndex + 1; i < localRowIndex + localRowCount; i++)
            {
                iGRowNavigator navigator = curMap[i].Navigator;
                int level = fPages[navigator.PageIndex].GetRowData(navigator.RowIndex).Level;
                if (level > rowLevel)
                {
                    int nodeSortedCount;
                    SortNormalRowsHierarchically(i, localRowCount - (i- localRowIndex), level, out nodeSortedCount, curMap, lastMap, hierarchicalRowNavigatorComparer, rowNavigatorMapComparer);
                    // The recursive call reports how many rows its subtree covered. Subtracting
                    // one offsets the loop's own i++, so the next row checked is the first one
                    // after the subtree.
                    i += nodeSortedCount - 1;
                    hasChild = true;
                }
                else if (level < rowLevel)
                {
                    break;
                }
                else
                {
                    // Closes the previous node: it spans from its head at beforeRowIndex up to the
                    // row before i. For example, with levels 0,1,1,0 the head at 0 gets a Count of
                    // 3 - 0 - 1 = 2.
                    nodes.Add(new iGHierarchicalRowNavigator(curMap[beforeRowIndex], beforeRowIndex, i - beforeRowIndex - 1));
                    beforeRowIndex = i;
                }

            }
            // The last node in the scope is closed at the row where the scan stopped. With levels
            // 0,1,1,0 this is the node at 3 with a Count of 0.
            nodes.Add(new iGHierarchicalRowNavigator(curMap[beforeRowIndex], beforeRowIndex, i - beforeRowIndex - 1));

            // A scope of one row needs no sorting. When no row has children, a plain range sort is
            // enough, and the result is mirrored into lastMap so that outer levels copy the sorted
            // order.
            if (i - localRowIndex > 1)
            {
                if (hasChild)
                {
                    SortNormalRowsHierarchically(nodes, curMap, lastMap, hierarchicalRowNavigatorComparer);
                }
                else
                {
                    Array.Sort(curMap, localRowIndex, i - localRowIndex, rowNavigatorMapComparer);
                    Array.Copy(curMap, localRowIndex, lastMap, localRowIndex, i - localRowIndex);
                }
            }

            // The number of rows this scope covered, which the caller uses to skip over it.
            sortedCount = i - localRowIndex;
        }

        private void SortNormalRowsHierarchically(List<iGHierarchicalRowNavigator> nodes, iGRowNavigatorMapItem[] curMap, iGRowNavigatorMapItem[] lastMap, iGHierarchicalRowNavigatorComparer hierarchicalRowNavigatorComparer)
        {
            if(nodes.Count == 0)
            {
                return;
            }

            // The first node's original position is where the reordered blocks start being
            // written.
            int startIndex = nodes[0].RowIndexBefore;
            int index = startIndex;
            // Nodes are ordered by their head rows. Each head then brings along its whole block of
            // descendants, in the order they already have in lastMap.
            nodes.Sort(hierarchicalRowNavigatorComparer);
            for (int i = 0; i < nodes.Count; i++)
            {
                // Copies a node's head plus its Count descendants from lastMap into the next free
                // slots of curMap. For example, nodes (0, Count 2) and (3, Count 0) sorted in
                // reverse give curMap[0] = lastMap[3] and curMap[1..3] = lastMap[0..2].
                Array.Copy(lastMap, nodes[i].RowIndexBefore, curMap, index, nodes[i].Count + 1);

                index += nodes[i].Count + 1;
            }
            // The rewritten range is mirrored back into lastMap so that an enclosing level copies
            // the newly ordered blocks, not the old ones.
            Array.Copy(curMap, startIndex, lastMap, startIndex, index - startIndex);
        }


        protected internal virtual void OnCustomSort(iGCustomSortEventArgs e)
		{
			if(fz != null)
			{
				fz(this, e);
			}
		}
		private bool IsColGrouped(int colIndex)
		{
			// A column counts as grouped only when applied grouping conditions exist and give it a
			// sort order.
			return fLastGroupObject != null && fLastGroupObject.fParams[colIndex].SortOrder != iGSortOrder.None;
		}

		/// <summary>
		/// The widths are cached in fGroupColsWidths and recomputed only after NullGroupColsWidths
		/// clears them, which Group does before rebuilding. Each width is the header content width
		/// fitted to the group box height minus the top and bottom indents, plus the sort-area
		/// width. The left and right panel indents are added only when the box itself is not
		/// indented.
		/// </summary>
		private void AdjustGroupColsWidths(System.Drawing.Graphics g)
		{
			if(fLastGroupObject == null)
			{
				return;
			}
			if(fGroupColsWidths != null)
			{
				return;
			}
			int groupObjectColCount = GetGroupObjectColCount();
			fGroupColsWidths = new int[groupObjectColCount];
			int groupBoxHeight;
			iGSortData[] outData;
			IiGControlPaint outPaint;
			iGIndent groupPanelIndent;
			bool isGroupBoxIndented;
			GetGroupBoxDrawParams(RightToLeft == RightToLeft.Yes, out groupBoxHeight, out outData, out outPaint, out groupPanelIndent, out isGroupBoxIndented);
			for(int i = 0; i < groupObjectColCount; i++)
			{
				// The i-th width belongs to the column at outData[i].ColIndex, so fGroupColsWidths
				// follows the group box order, not column order.
				var colIndex = outData[i].ColIndex;
				var col = fColDatas[colIndex];
				var colHdr = fColHdrs[colIndex];
				Font cellFont = GetCellFont(0, colIndex, true, colHdr.Style, null, col.ColHdrStyle, iGControlState.Normal, false, false, false, false);
				int contentsWidth = GetContentsWidth(g, cellFont, groupBoxHeight - groupPanelIndent.fTop - groupPanelIndent.fBottom, int.MinValue, colHdr.Value, null, colHdr.ImageIndex, 0, colIndex, true, colHdr.Style, null, col.ColHdrStyle, true);
				contentsWidth += GetSortAreaWidth(g, 0, outPaint, cellFont, colHdr.Style, col.ColHdrStyle, true, false);
				if(!isGroupBoxIndented)
				{
					contentsWidth += groupPanelIndent.fLeft + groupPanelIndent.fRight;
				}
				fGroupColsWidths[i] = contentsWidth;
			}
		}
		private void NullGroupColsWidths()
		{
			fGroupColsWidths = null;
		}
		
		/// <summary>
		/// Creates group rows using the grouping conditions specified for the columns.
		/// </summary>
		/// <remarks>Unlike the grid will not be grouped automatically after cells values changing and adding or removing rows as 
		/// in the <b>StaySorted</b> mode. However you can call this method directly at any time or change cells interactively by default. </remarks>
		public void Group()
		{
			Group(true);
		}
		
		private void Group(bool raiseGroupEvent)
		{
			// Grouping is refused in StaySorted mode and when a tree column other than the first
			// is set; in both cases nothing is changed before the exception.
			if(fStaySorted)
			{
				throw new InvalidOperationException("Cannot create group rows in stay sorted mode");
			}
			if(IsTreeColSpecified())
			{
				throw new InvalidOperationException("Cannot create group rows when the tree column is different from the first");
			}
			if(raiseGroupEvent)
			{
				OnBeforeContentsGrouped(EventArgs.Empty);
			}
			EmptyMouse();
			CancelSearchAsType();
			int colRemovedCount, colAddedCount;
			// The pending conditions must be applied before the group rows are rebuilt, because
			// RecreateGroupRows works from the applied grouping.
			AdjustLastGroupObject(out colRemovedCount, out colAddedCount);

			NullGroupColsWidths();
			// With no rows there are no group rows to rebuild, but column visibility and header
			// height are still adjusted below.
			if(fRowCount != 0)
			{
				RecreateGroupRows();
				if(!fCurCell.IsEmpty)
				{
					EnsureVisibleRow(fCurCell.RowIndex);
				}
			}
			// OnResizeCol is always included. OnShowCol is added when colAddedCount is positive
			// and OnHideCol when colRemovedCount is positive.
			iGHdrAutoHeightFlags flags = iGHdrAutoHeightFlags.OnResizeCol;
			if(colAddedCount > 0)
			{
				flags |= iGHdrAutoHeightFlags.OnShowCol;
			}
			if(colRemovedCount > 0)
			{
				flags |= iGHdrAutoHeightFlags.OnHideCol;
			}

			if(fAutoResizeCols)
			{
				// Column auto-resizing is told whether the header auto height will skip these
				// flags.
				DoAutoResizeCols(0, 0, true, !ShallHeaderAutoHeightOnEvent(flags));
			}
			AutoHeightHeaderOnEvent(flags, true);
			if(raiseGroupEvent)
			{
				OnAfterContentsGrouped(EventArgs.Empty);
			}
		}
		private void SetGroupObjPropsFromLastGroupObj()
		{
			// With no applied grouping, the editable group object is emptied; otherwise the
			// applied conditions are copied into it.
			if (fLastGroupObject == null)
			{
				GroupObject.Count = 0;
				return;
			}
			fLastGroupObject.CopyPropertiesTo(GroupObject);
		}
		private void AdjustSortObject()
		{
			// The sort object is created on first need with one entry per column.
			if (fSortObject == null)
			{
				fSortObject = new iGSortObject(fColCount, this, false);
			}
		}
		/// <summary>
		/// Compares the applied conditions (fLastGroupObject) with the pending ones (fGroupObject)
		/// column by column, then copies the pending set into the applied set. Nothing happens when
		/// fGroupObject is null. fVisibleColsWidthPlusGroupObjectLevelArea gains one fLevelIndent
		/// for each grouped column.
		/// </summary>
		private void AdjustLastGroupObject(out int colRemovedCount, out int colAddedCount)
		{
			colRemovedCount = 0;
			colAddedCount = 0;
			int countChanged, c;
			bool shouldChangeLastVisibleColIndex;
			iGSortOrder sortOrder;
			if(fGroupObject != null)
			{
				AdjustSortObject();

				countChanged = 0;
				shouldChangeLastVisibleColIndex = false;
				
				for(c = 0; c < fColCount; c++)
				{
					if(fLastGroupObject == null)
					{
						sortOrder = iGSortOrder.None;
					}
					else
					{
						sortOrder = fLastGroupObject.fParams[c].SortOrder;
					}

					// A column leaving the grouping becomes visible again if it is not shown while
					// grouped. It may become the new last visible column and adds its width, while
					// one level indent is removed. For example, width 80 and indent 16 give +80 -
					// 16.
					if(sortOrder != iGSortOrder.None && fGroupObject.fParams[c].SortOrder == iGSortOrder.None)
					{
						if(IsColVisible(fColDatas[c].Visible, fColDatas[c].ShowWhenGrouped, c, false) && !fColDatas[c].ShowWhenGrouped)
						{
							if(fLastVisibleColIndex < 0 || GetColOrder(c) > GetColOrder(fLastVisibleColIndex))
							{
								fLastVisibleColIndex = c;
							}
							fVisibleColCount++;
							fVisibleColsWidthPlusGroupObjectLevelArea += fColDatas[c].Width;
						}
						fVisibleColsWidthPlusGroupObjectLevelArea -= fLevelIndent;

						colRemovedCount++;
						countChanged++;
					}
					else if(sortOrder == iGSortOrder.None && fGroupObject.fParams[c].SortOrder != iGSortOrder.None)
					{
						if(IsColVisible(fColDatas[c].Visible, fColDatas[c].ShowWhenGrouped, c, false) && !fColDatas[c].ShowWhenGrouped)
						{
							if(c == fLastVisibleColIndex)
							{
								shouldChangeLastVisibleColIndex = true;
							}
							fVisibleColCount--;
							fVisibleColsWidthPlusGroupObjectLevelArea -= fColDatas[c].Width;
						}
						fVisibleColsWidthPlusGroupObjectLevelArea += fLevelIndent;

						colAddedCount++;
						countChanged++;
					}
				}
				if(fLastGroupObject == null)
				{
					fLastGroupObject = new iGSortObject(fColCount, this, true);
				}

				fGroupObject.CopyPropertiesTo(fLastGroupObject);
				if(shouldChangeLastVisibleColIndex)
				{
					fLastVisibleColIndex = GetLastVisibleColIndex();
				}
				// Scroll bars and the repaint are refreshed only when at least one column changed
				// grouping state.
				if(countChanged > 0)
				{
					if(fAutoResizeCols)
					{
						NullOldColWidths();
					}
					if(fRedraw)
					{
						AdjustScrollBars();
						Invalidate();
					}
				}
			}
		}
		private void ClearAutoGroupRows()
		{
			for (int i = 0; i < fRowCount; i++)
			{
				// Removing a row shifts the following rows up, so i is stepped back to recheck the
				// row that moved into this slot.
				if(GetRowDataInternal(i).Type == iGRowType.AutoGroupRow)
				{
					RemoveRowRange(i, 1);
					i--;
				}
				else
				{
					// Every remaining row is reset to level 0 with its parent marked expanded, so
					// no row stays nested under a removed group row.
					SetRowParentExpandedInternal(i, true);
					SetRowLevelAndExpandedInternal(i, 0, true);
				}
			}
		}
	}
}
