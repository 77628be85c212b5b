using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.ComponentModel.Design.Serialization;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Xml.XPath;
using System.Xml.Schema;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Win32;


namespace EvteRio.Windows.iGridLib
{
    public partial class iGrid : Control, ISupportInitialize
	{
        #region Focus

        bool GetDrawAsFocusedState()
        {
            // The grid is drawn as focused even without input focus while its editor or a
            // drop-down is open, or when drawing as focused is forced.
            return
                Focused ||
                IsTextBoxVisible() ||
                fDrawAsFocused ||
                IsAnyDropDownActive();
        }

        #endregion

        int GetLastVisibleColIndex()
        {
            // The map turns a display order into a column index; -1 means no column is visible.
            int col = GetLastVisibleColOrder();
            if (col >= 0)
                return fColsMap[col];
            return -1;    
        }

        /// <summary>
        /// The level area can scroll with the content only when no columns are frozen and
        /// horizontal scrolling is possible.
        /// </summary>
        bool IsLevelAreaScrollableNoTreeCol()
        {
            return
                fFrozenColsWidth == 0 &&
                IsScrollableHorz();
        }

        /// <summary>
        /// Group-row content follows horizontal scrolling only if group-row scrolling or tree lines
        /// are enabled.
        /// </summary>
        bool IsGroupRowContentScrollable()
        {
            return
                (fScrollGroupRows || fTreeLinesVisible) &&
                IsLevelAreaScrollableNoTreeCol();
        }

        /// <summary>
        /// Outputs the display orders of the first and last columns that can take part in row
        /// selection. Row-text and auxiliary columns are skipped. Above-row-text columns always
        /// count. Both outputs are -1 if there is none.
        /// </summary>
        private void GetSelectableColsInRowMode(out int firstSelectableColOrder, out int lastSelectableColOrder)
        {
            firstSelectableColOrder = -1;
            lastSelectableColOrder = -1;
            bool rowTextVisible = IsRowTextVisible();
            for (int i = 0; i < fColCount; i++)
            {
                iGDisposition d = GetColDisposition(i, rowTextVisible);
                if (d != iGDisposition.RowText && d != iGDisposition.Auxiliary)
				{
                    if (fColDatas[fColsMap[i]].IncludeInSelect || d == iGDisposition.AboveRowText)
                    {
                        if (firstSelectableColOrder < 0)
                            firstSelectableColOrder = i;
                        lastSelectableColOrder = i;
                    }
                }
            }
        }

        private void GetMinMax(int value1, int value2, out int min, out int max)
        {
            if (value1 > value2)
            {
                max = value1;
                min = value2;
            } else
            {
                max = value2;
                min = value1;
            }
        }

        private void DrawLevelArea(Graphics g, int rowIndex, int level, int nextLevel,
            bool isGroupRow,
            bool isFirstVisibleCol, bool isFirstVisibleIncludedInRowSelectionCol, bool isAboveRowText, bool isFirstVisibleAboveRowTextCol,
            int colWithAutoLevelX, int colWithAutoLevelWidth,
            int rowY, int rowHeight,
            int normalCellHeight,
            iGCellStyle rowStyle,
            bool drawAsRowSelected, bool drawAsFocused,
            SolidBrush[] levelAreaBrushes,
            int lastVisibleFrozenRowIndex, bool drawHFrozenSeparating,
            bool drawHorizontalLines, bool drawHorizontalLastRow, bool drawVerticalLines,
            bool isGroupRowContentScrollable, bool drawHGroupRowLines,
            Pen hGroupRowPen, int hGroupRowPenOffset, int hGroupRowPenExtra,
            bool rightToLeft, List<iGTreeBranchState> treeBranchData,
            bool isEven, bool isOdd)
        {
            Region oldRegion = null;
            Region newRegion = null;
            // The level area is wider than the column that holds it, so drawing is clipped to that
            // column. The original clip is kept so it can be restored at the end. A column of zero
            // or negative width draws nothing at all.
            if (colWithAutoLevelWidth < level * fLevelIndent)
            {
                if (colWithAutoLevelWidth <= 0)
                    return;
                oldRegion = g.Clip;
                newRegion = oldRegion.Clone();
                newRegion.Intersect(new Rectangle(colWithAutoLevelX, 0, colWithAutoLevelWidth, Height));
                g.Clip = newRegion;
            }

            // width of the horizontal grid line in the group row moves the level drawing
            int groupRowGridLineWidth;
            if (drawHGroupRowLines)
                groupRowGridLineWidth = fGroupRowsGridLinesStyle.Width;
            else
                groupRowGridLineWidth = 0;

            // is the cell bottom grid line visible
            bool gridLineHVisible;
            // A group row, or the first visible column above the row text, is measured as a
            // full-height row; other cells above the row text use the above-row-text rules.
            int gridLineHWidth = GetHGridLineWidthAndVisible(rowIndex, lastVisibleFrozenRowIndex, isGroupRow, drawHFrozenSeparating, drawHorizontalLines, drawHorizontalLastRow, drawVerticalLines, isGroupRow || isFirstVisibleAboveRowTextCol ? false : isAboveRowText, out gridLineHVisible);

            Size treeButtonFullSize = GetTreeButtonFullSize();

            int cumm = 0; // how much we have already drawn
            Color selectionColor = GetSelRowsBackColor(drawAsFocused);
            // Each level k takes one indent strip. In left-to-right layout the strips go rightward
            // from the column's X; in right-to-left layout they go leftward from its right edge.
            // Example: with X = 100, width = 60, indent = 16, strip 1 starts at 116 left-to-right
            // and at 128 right-to-left.
            for (int k = 0; k < level; k++)
            {
                int x;
                if (rightToLeft)
                    x = colWithAutoLevelX + colWithAutoLevelWidth - cumm - fLevelIndent;
                else
                    x = colWithAutoLevelX + cumm;
                int x1 = x;
                // In right-to-left layout the group-row grid line is on the left of the strip, so
                // the filled part starts after it. In both layouts the fill is narrowed by the
                // line width.
                if (rightToLeft)
                    x1 += groupRowGridLineWidth;
                int w = fLevelIndent - groupRowGridLineWidth;
                bool gotBrush;
                int h;
                // Cells above the row text occupy only the normal cell height and not the whole
                // row, so the level strip is cut to match.
                if (!isGroupRow && !isFirstVisibleAboveRowTextCol && isAboveRowText != false)
                    h = Math.Min(normalCellHeight, rowHeight);
                else
                    h = rowHeight;
                // Levels at or deeper than the next row's level end at this row, so the bottom
                // grid line must stay visible below them. Shallower levels continue into the next
                // row and fill the full height.
                if (nextLevel <= k)
                {
                    if (gridLineHVisible)
                        h -= gridLineHWidth;
                }

                Color backColor;

                // Default painting only runs when the custom-draw hook returns true. Otherwise
                // nothing is filled and no group-row line is drawn for this strip.
                if (DoCustomDrawLevelIndentPart(rowIndex, k, g, new Rectangle(x, rowY, fLevelIndent, h)))
                {
                    // A brush collected from an enclosing group row has priority over the row
                    // style. A brush with an empty color paints nothing but still counts as
                    // present, so the vertical group-row line is still drawn.
                    if (k < levelAreaBrushes.Length && levelAreaBrushes[k] != null)
                    {
                        if (!levelAreaBrushes[k].Color.IsEmpty)
                            g.FillRectangle(levelAreaBrushes[k], x1, rowY, w, h);
                        gotBrush = true;
                    } else
                    {
                        // The first visible column is left uncolored unless indent colorizing is
                        // on. The same rule applies to the selection color for the first column
                        // included in row selection.
                        if (fColorizeRowLevelIndent || !isFirstVisibleCol)
                        {
                            backColor = GetCellBackColorNoDynamicNoSelected(false, null, rowStyle, null, iGControlState.Normal, isEven, isOdd);
                            if (!backColor.IsEmpty)
                            {
                                using (SolidBrush b = new SolidBrush(backColor))
                                    g.FillRectangle(b, x, rowY, fLevelIndent, h);
                            }
                        }

                        if (fColorizeRowLevelIndent || !isFirstVisibleIncludedInRowSelectionCol)
                        {
                            if (drawAsRowSelected)
                            {
                                using (SolidBrush b = new SolidBrush(selectionColor))
                                    g.FillRectangle(b, x, rowY, fLevelIndent, h);
                            }

                        }
                        gotBrush = false;
                    }
                } else
                {
                    gotBrush = false;
                }
                // Vertical group-row lines separate only those strips that took their color from a
                // group row.
                if (drawHGroupRowLines)
                {
                    bool f = gotBrush;
                    if (f)
                    {
						if (rightToLeft)
						{
							g.DrawLine(hGroupRowPen, x1 - hGroupRowPenOffset, rowY, x1 - hGroupRowPenOffset, rowY + rowHeight + hGroupRowPenExtra);
						}
						else
						{
							g.DrawLine(hGroupRowPen, x1 + fLevelIndent - hGroupRowPenOffset, rowY, x1 + fLevelIndent - hGroupRowPenOffset, rowY + rowHeight + hGroupRowPenExtra);
						}
						
                    }
                }

                int l, bs;
                int l1;
                int bottom;
                // treeBranchData is indexed by level, so when it is present it must have at least
                // level entries. A vertical branch line is drawn through the centre of the tree
                // button position for each Full level.
                if (treeBranchData != null && treeBranchData[k] == iGTreeBranchState.Full)
                {
                    GetTreeButtonXCoordinates(treeButtonFullSize.Width, x, fLevelIndent, rightToLeft, out l, out bs);
                    l1 = l + bs / 2;
                    if (!isGroupRow && !isFirstVisibleAboveRowTextCol && isAboveRowText != false)
                        bottom = rowY + Math.Min(normalCellHeight, rowHeight);
                    else
                        bottom = rowY + rowHeight;
                    DrawTreeBranch(g, l1, rowY, l1, bottom);
                }
                cumm += fLevelIndent;
            }
            // The clip must be restored before the regions are disposed, because the graphics
            // object still refers to the clip until it is replaced.
            if (oldRegion != null)
            {
                g.Clip = oldRegion;
                newRegion.Dispose();
                oldRegion.Dispose();
            }
        }

        /// <summary>
        /// Stores at slot 'level' a brush with the group cell's unselected back color. The array
        /// grows so that the index is valid, and any brush already in the slot is disposed before
        /// it is replaced.
        /// </summary>
        void SetLevelBrush(int rowIndex, int groupColIndex, int level, ref SolidBrush[] levelAreaBrushes)
        {
            Color c = GetCellBackColorNoSelected(rowIndex, groupColIndex, false,
                GetCellDataInternal(rowIndex, groupColIndex).Style,
                GetRowDataInternal(rowIndex).CellStyle,
                GetColDataInternal(groupColIndex).CellStyle,
                iGControlState.Normal,
                false, false, false, false);
            
            if (levelAreaBrushes.Length < level + 1)
            {
                levelAreaBrushes = (SolidBrush[])iGArrayManager.ExtendArray(levelAreaBrushes, typeof(SolidBrush),
                    levelAreaBrushes.Length,
                    level - levelAreaBrushes.Length + 1,
                    levelAreaBrushes.Length, true);
            }
            if (levelAreaBrushes[level] != null)
                levelAreaBrushes[level].Dispose();

            levelAreaBrushes[level] = new SolidBrush(c);
        }

        /// <summary>
        /// Scans upward from the row above rowIndex. Each time it meets an auto group row shallower
        /// than the current level, it records that row's color for that level. This continues until
        /// level 0 is reached or the top of the grid is passed. Shallower ordinary rows lower the
        /// level but set no brush.
        /// </summary>
        void FillLevelAreaBrushes(int rowIndex, bool isAutoGroupRow, int level, ref SolidBrush[] levelAreaBrushes, ref int lastAutoGroupRowLevel)
        {
            if (level == 0)
                return;

			int colIndex = GetGroupCellColIndex();
			bool lastRowCalculated = false;
			for (int r = rowIndex - 1; r >= 0; r--)
			{
				iGRowData rd = GetRowDataInternal(r);
				if (rd.Type == iGRowType.AutoGroupRow)
				{
					if (rd.Level < level)
					{
						// Only the nearest shallower auto group row above a non-group row supplies
						// lastAutoGroupRowLevel.
						if (!lastRowCalculated)
						{
							if (!isAutoGroupRow)
							{
								lastAutoGroupRowLevel = rd.Level;
							}
							lastRowCalculated = true;
						}
						
						level = rd.Level;
						SetLevelBrush(r, colIndex, level, ref levelAreaBrushes);
						if (level == 0)
							return;
					}
				} else
				{
					if (rd.Level < level)
					{
						level = rd.Level;
						if (level == 0)
							return;
					}
				}
			}
        }

        /// <summary>
        /// Returns the part of colsWidth still visible after horizontal scrolling. Example:
        /// left-to-right, startX = 50, scroll value 20, colsWidth 300 gives 280.
        /// </summary>
        private int GetGroupRowWidthWhenLevelAreaIsFrozen(int startX, int colsWidth, bool rightToLeft)
        {
            if (rightToLeft)
                return colsWidth - (GetScrolledX(startX, rightToLeft) - startX);
            else
                return colsWidth - (startX - GetScrolledX(startX, rightToLeft));
        }

        /// <summary>
        /// Walks the display order from the end through the super-column ordering and returns the
        /// order, not the index, of the last visible column. Returns -1 when no column is visible.
        /// </summary>
        private int GetLastVisibleColOrder()
        {
            for (int i = fColCount - 1; i >= 0; i--)
            {
                int order = SuperColOrderToColOrder(i);
                if (IsColVisible(fColsMap[order]))
                    return order;
            }
            return -1;
        }

        private int GetLastVisibleRowIndex(int startSearchFromRowIndex)
        {
            return GetLastVisibleRowIndex(startSearchFromRowIndex, 0);
        }

        /// <summary>
        /// -1 as the start means the last row. The search stops at searchTillRowIndex inclusive and
        /// returns -1 when every row in that range is hidden.
        /// </summary>
        private int GetLastVisibleRowIndex(int startSearchFromRowIndex, int searchTillRowIndex)
        {
            if (startSearchFromRowIndex == -1)
                startSearchFromRowIndex = fRowCount - 1;

            for (int r = startSearchFromRowIndex; r >= searchTillRowIndex; r--)
            {
                iGRowData rd = GetRowDataInternal(r);
                if (IsRowVisible(rd.Visible, rd.ParentExpanded))
                {
                    return r;
                }
            }
            return -1;
        }

        /// <summary>
        /// The tree column, or the first visible column when no tree column is set, also carries
        /// the level indents. Frozen rows reserve indents for every grouping level. Other rows
        /// reserve only the levels deeper than their own. Example: 3 group columns, row level 1,
        /// indent 16 gives colDataWidth + 32.
        /// </summary>
        private int GetCellWidthFromColWidth(bool isFirstVisibleCol, int colIndex, int colDataWidth, int rowIndex, int rowDataLevel, int groupObjectColCount)
        {
            if (IsTreeColSpecified() ? IsTreeCol(colIndex) : isFirstVisibleCol)
            {
                if (rowIndex < fFrozenRowCount)
                    return colDataWidth + groupObjectColCount * fLevelIndent;
                else
                    return colDataWidth + (groupObjectColCount - rowDataLevel) * fLevelIndent;
            }
            return colDataWidth;
        }

        public Size GetTreeButtonFullSize()
        {
            // A custom painter supplies the button size only when it declares tree-button support;
            // otherwise the active cell paint style does.
            if (fCustomControlPaint != null && (fCustomControlPaint.SupportedFunctions & iGControlPaintFunctions.TreeButton) == iGControlPaintFunctions.TreeButton)
                return fCustomControlPaint.GetTreeButtonSize();
            else
                return fCellControlPaintStyle.ControlPaint.GetTreeButtonSize();
        }

        /// <summary>
        /// Indent on each side of the tree button.
        /// </summary>
        public static int GetTreeButtonIndent()
        {
            return 3;
        }

        private int GetTreeButtonAreaWidth()
        {
            return GetTreeButtonAreaWidth(GetTreeButtonFullSize());
        }

        private int GetTreeButtonAreaWidth(Size buttonSize)
        {
            // Button width plus the fixed indent on both sides, for example 9 + 3 * 2 = 15.
            return buttonSize.Width + GetTreeButtonIndent() * 2;
        }

        private int GetLastVisibleFrozenColOrder()
        {
            // The frozen count may exceed the column count, so the search starts at the smaller of
            // the two.
            for (int c = Math.Min(fFrozenColCount - 1, fColCount - 1); c >= 0; c--)
            {
                int colIndex = fColsMap[c];
                if (IsColVisible(colIndex))
                    return c;
            }
            return -1;
        }

        private int GetLastVisibleFrozenRowIndex()
        {
            // The frozen count may exceed the row count, so the search starts at the smaller of
            // the two.
            for (int r = Math.Min(fFrozenRowCount - 1, fRowCount - 1); r >= 0; r--)
            {
                iGRowData rowData = GetRowDataInternal(r);
                if (IsRowVisible(rowData.Visible, rowData.ParentExpanded))
                    return r;
            }
            return -1;
        }

        /// <summary>
        /// Gets the X coordinate of the left-most/right-most cell area
        /// </summary>
        /// <param name="rightToLeft"></param>
        private int GetFirstColX(bool rightToLeft)
        {
			if (rightToLeft)
				return Width - GetBorderSize() - fRowHeader.GetWidth();
			else
                return GetBorderSize() + fRowHeader.GetWidth();
        }

        /// <summary>
        /// Gets the X coordinate of the left-most/right-most cell area
        /// </summary>
        /// <param name="rightToLeft"></param>
        private int GetFirstColX(bool rightToLeft, int colsAreaX, int colsAreaWidth)
        {
            if (rightToLeft)
                return colsAreaX + colsAreaWidth;
            else
                return colsAreaX;
        }

        /// <summary>
        /// Sets the clipping rectangle of the graphics object for cells that must be constantly visible by horizontal scrolling
        /// </summary>
        private void SetFrozenColClip(Graphics g, int lastFrozenColRightPlusOne, int x, int y, int width, int height, bool rightToLeft)
        {
            // With no horizontal scrolling nothing slides under the frozen columns, so no clipping
            // is needed.
            if (!IsScrollableHorz())
                return;
            // The clip keeps only the scrollable side of the frozen columns. The GDI device
            // context is clipped as well, because text drawn through GDI does not follow the GDI+
            // clip.
            if (rightToLeft)
                width = lastFrozenColRightPlusOne - x;
            else
            {
                width -= lastFrozenColRightPlusOne - x;
                x = lastFrozenColRightPlusOne;
            }
            g.SetClip(new Rectangle(x, y, width, height), CombineMode.Intersect);
            IntPtr hdc = g.GetHdc();
            iGNativeMethods.IntersectClipRect(hdc, x, y, x + width, y + height);
            g.ReleaseHdc(hdc);
        }

        /// <summary>
        /// Converts a logical X position to a screen position for the current horizontal scroll. In
        /// right-to-left layout the content moves the other way.
        /// </summary>
        int GetScrolledX(int x, bool rightToLeft)
        {
            if (!IsScrollableHorz())
                return x;
            if (rightToLeft)
                return x + fHScrollBar.Value;
            else
                return x - fHScrollBar.Value;
        }

        /// <summary>
        /// Zero or negative sizes and an empty color draw nothing.
        /// </summary>
        void FillCell(Graphics g, int x, int y, int width, int height, Color backColor)
        {
            if (width <= 0 || height <= 0)
                return;
            if (!backColor.IsEmpty)
            {
                using (SolidBrush backBr = new SolidBrush(backColor))
                    g.FillRectangle(backBr, x, y, width, height);
            }
        }

        #region Draw

        #region Drawing contents as independent from the grid methods

        /// <summary>
		/// Draws the contents of the specified row header as independent from the grid, but as it is in the grid.
		/// </summary>
		/// <param name="g">The Graphics in which the cell is to be drawn</param>
		/// <param name="rowIndex">Row index</param>
		/// <param name="x">Horizontal coordinate of the cell at which to begin drawing</param>
		/// <param name="y">Vertical coordinate of the cell at which to begin drawing</param>
		/// <param name="width">Width of the cell</param>
		/// <param name="height">Height of the cell</param>
		/// <param name="drawBackground">
		/// Just like in the grid if drawBackground is true the background, grid lines and the header border are drawn, otherwise not.
		/// If you are going to draw the row header background separately, the set drawBackground to false.
		/// </param>
		/// <param name="drawSystemBackground">
		/// Is equal to (fCustomControlPaint == null || fCustomControlPaintAppliesToRowHeaders == false) in the grid for this type of drawing.
		/// </param>
		/// <param name="adjustForPrinter"></param>
        /// <exception cref="System.ArgumentOutOfRangeException">The width and height cannot be less than zero</exception>
		/// <exception cref="System.ArgumentNullException">The graphics is null</exception>
		public void DrawRowHdrContents(Graphics g, int rowIndex, int x, int y, int width, int height, bool drawBackground,
			bool drawSystemBackground, bool adjustForPrinter)
        {
            if (g == null)
                throw new ArgumentNullException("g");
            // The row index is checked before any drawing state is changed.
            CheckRowIndex(rowIndex);
            if (width < 0 || height < 0)
                throw new ArgumentOutOfRangeException("The width and height cannot be less than zero");
            // The printer flag is reset in the finally block below, so a failure while drawing
            // never leaves later on-screen painting in printer mode.
            fAdjustDrawingForPrinter = adjustForPrinter;
            using (Graphics displayGraphics = CreateGraphics())
                fDisplayVerticalResolution = displayGraphics.DpiY;
            try
            {
                fRowHeader.DrawRowHdrWithoutGridLines(g, x, y, width, height, rowIndex, iGControlState.Normal,
                    iGRowHdrGlyph.None, GetRowHdrBackColor(rowIndex), false,
                    drawBackground, drawSystemBackground, RightToLeft == RightToLeft.Yes);
            } finally
            {
                fAdjustDrawingForPrinter = false;
            }
        }

        /// <summary>
		/// Draws the cell contents in the grid
		/// </summary>
		///<remarks>
        ///<para>Note: For the column and row indices use the real values - zero if it is the first one.</para>
		///<para>Cell grid lines are always drawn.</para>
		///</remarks>
		///<seealso cref="DrawRowHdrContents"/>
        ///<exception cref="System.ArgumentOutOfRangeException">The width and height cannot be less than zero</exception>
        ///<exception cref="System.ArgumentNullException">The graphics is null</exception>
        ///<exception cref="System.ApplicationException">Row index cannot be larger than the last available row index</exception>
        ///<exception cref="System.ApplicationException">Column index cannot be larger than the last available column index</exception>
        ///<param name="g">The Graphics in which the cell is to be drawn</param>
		///<param name="rowIndex">Row index</param>
		///<param name="colIndex">Column index</param>
		///<param name="x">Horizontal coordinate of the cell at which to begin drawing</param>
		///<param name="y">Vertical coordinate of the cell at which to begin drawing</param>
		///<param name="width">Width of the cell</param>
		///<param name="height">Height of the cell</param>
		///<param name="drawBackground">Indicates if the cell background will be drawn.</param>
		///<param name="backgroundX">Horizontal coordinate of the background area</param>
		///<param name="backgroundWidth">Width of the whole background area</param>
		///<param name="backgroundHeight">Height of the emphasized background area (should start at x = backgroundX and y = 0)</param>
		///<param name="isEven">Does this row appear even</param>
		///<param name="isOdd">Does this row appear odd</param>
		///<param name="drawComboButton">Should the combo button be drawn</param>
		///<param name="drawEllipsisButton">Should the ellipsis button be drawn</param>
		///<param name="drawTreeButton">Should the tree button (+ or -) be drawn</param>
		///<param name="treeBranchState">State of the tree branch left from the cell. If you are not going to draw a tree set it to Absent.</param>
		///<param name="forceTreeButtonExpanded">
		///<para>If the row is an auto group row, the button is drawn automatically expanded if row.Expanded = true</para>
		///<para>To draw it automatically expanded in any other case, set this parameter to true.</para>
		///</param>
		///<param name="plainCheckBox">Should there be the 3D border drawn around the checkbox</param>
		///<param name="adjustForPrinter">
		///<para>If this parameter is true the DC (Device Context) compatibility is used across the printers for drawing cells.</para>
		///<para>Otherwise the grid uses DC compatibility for the display.</para>
		///</param>
		public void DrawCellContents(Graphics g, int rowIndex, int colIndex, int x, int y, int width, int height,
			bool drawBackground, int backgroundX, int backgroundWidth, int backgroundHeight, bool isEven, bool isOdd,
            bool drawComboButton, bool drawEllipsisButton, bool drawTreeButton, iGTreeBranchState treeBranchState, bool forceTreeButtonExpanded,
			bool plainCheckBox, bool adjustForPrinter)
        {
            // The public column index is zero-based while internal column indices start one
            // higher, so it is shifted before validation and every lookup below; the tree-column
            // test further down relies on this by requiring colIndex >= 1.
            colIndex++;
            if (g == null)
                throw new ArgumentNullException("g");
			CheckCellIndex(rowIndex, colIndex);
            if (width < 0 || height < 0)
                throw new ArgumentOutOfRangeException("The width and height cannot be less than zero");
            if (drawBackground)
            {
                if (backgroundWidth < 0)
                    throw new ArgumentOutOfRangeException("The background width cannot be less than zero");
                if (backgroundHeight < 0)
                    throw new ArgumentOutOfRangeException("The background height cannot be less than zero");
            }

			iGCellData cellData = GetCellDataInternal(rowIndex, colIndex);
			iGCellStyle colStyle = GetColData(colIndex).CellStyle;
			iGRowData rowData = GetRowDataInternal(rowIndex);

            // The current XP-style setting is saved so it can be restored in the finally block
            // after printer drawing turns it off.
            bool customControlPaint = fCellControlPaintStyle.UseXP;
            // Printer output is drawn without the XP visual style; the setting is changed on the
            // shared paint style and reverted only when it was changed here.
            if (adjustForPrinter)
                fCellControlPaintStyle.UseXP = false;

            IiGControlPaint cellControlPaint = fCellControlPaintStyle.ControlPaint;
            Size treeButtonSize;
            if (fCustomControlPaint != null && (fCustomControlPaint.SupportedFunctions & iGControlPaintFunctions.TreeButton) == iGControlPaintFunctions.TreeButton)
                treeButtonSize = fCustomControlPaint.GetTreeButtonSize();
            else
                treeButtonSize = cellControlPaint.GetTreeButtonSize();
            int treeButtonAreaWidth = GetTreeButtonAreaWidth(treeButtonSize);
            iGTreeButtonState treeButtonState;
            bool isTreeCol = IsTreeColSpecified() ? IsTreeCol(colIndex) : IsFirstVisibleCol(GetColOrder(colIndex));
            // Group rows always show their tree button when one is requested; ordinary rows show
            // it only in the tree column, which is the first visible column when no tree column is
            // set.
            if (drawTreeButton && (rowData.Type == iGRowType.AutoGroupRow || rowData.Type == iGRowType.ManualGroupRow ||
				(colIndex >= 1 && isTreeCol)))
            {
                treeButtonState = rowData.TreeButton;
            }
            else
                treeButtonState = iGTreeButtonState.Absent;

            // These fields affect every drawing call made during DoDrawCellContents, so they are
            // set just before it and the printer flag is cleared in the finally block even if
            // drawing throws.
            fAdjustDrawingForPrinter = adjustForPrinter;
            using (Graphics displayGraphics = CreateGraphics())
                fDisplayVerticalResolution = displayGraphics.DpiY;

			// On paper the grid counts as enabled: under Mono a modal print preview disables the
			// grid's form, and its cells would print greyed.
			bool isEnabled = (adjustForPrinter || Enabled) && GetCellEnabled(cellData.Style, rowData.CellStyle, colStyle);
			iGControlState controlState = isEnabled ? iGControlState.Normal : iGControlState.Unavailable;

			Color backColor, foreColor;
			Font font;
            GetCellFormattingNoSelected(rowIndex, colIndex, false,
                cellData.Style, rowData.CellStyle, colStyle, controlState,
                isEven, isOdd, false, false,
				out backColor, out foreColor, out font);

			try
			{
                DoDrawCellContents(g, rowIndex, colIndex, false, 
                    cellControlPaint, 
                    x, y, width, height, 
                    backgroundX, backgroundWidth, backgroundHeight, 
                    RightToLeft == RightToLeft.Yes, 
                    drawBackground, 
                    cellData.Value, cellData.AuxValue, cellData.ImageIndex, 
					cellData.Style, rowData.CellStyle, colStyle, 
					false, false, false, false,
					controlState, controlState,
					GetCellReadOnly(cellData.Style, rowData.CellStyle, colStyle),
					GetCellSingleClickEdit(cellData.Style, rowData.CellStyle, colStyle),
                    true,
					rowData.Type, treeButtonState,
                    rowData.Expanded ? true : forceTreeButtonExpanded,
                    treeButtonSize, treeButtonAreaWidth, treeBranchState,
                    drawComboButton, drawEllipsisButton, plainCheckBox,
                    backColor, foreColor, font, 
                    iGSortOrder.None, -1, false, false, false);
			} finally
			{
				fAdjustDrawingForPrinter = false;
                if (adjustForPrinter)
                    fCellControlPaintStyle.UseXP = customControlPaint;
			}
        }

        #endregion

        #endregion

    }
}
