/*
 * Measures and paints column-header contents, draws the control's border, works out the tree-line
 * shape for each indent level of a row, raises the formatting and custom-draw events, and exposes
 * appearance properties and thread-safe event accessors. The two public header-drawing methods
 * temporarily override shared paint state (fHeaderDrawSystem, fAdjustDrawingForPrinter, the header
 * paint style's UseXP flag), record the display's vertical DPI, and hand off to DoDrawColHdr or
 * DoDrawRowHdrHdr; afterwards a finally block restores that state. DoDrawColHdr paints the
 * optional system background, shrinks the content rectangle by the header indent and passes
 * everything to DoCellContents. FillTreeBranchData expects the caller to reuse one list across
 * rows: entries for shallower levels carry over from the previous call. Most property setters
 * repaint only while fRedraw is set.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace EvteRio.Windows.iGridLib
{
    public partial class iGrid
    {
        #region Calc

        /// <summary>
        /// Returns the horizontal space the sort indicator needs: 6 pixels of padding, plus the
        /// width of the sort number (only when sortIndex is above 0), plus the width of the arrow
        /// glyph. Every branch assigns all four out values, so callers can read them even when the
        /// result is 0. For example, sortIndex 2 in plain mode, with "2" measuring 7 pixels wide,
        /// gives 6 + 7 + 9 = 22; sortIndex 0 gives 6 + 9 = 15; a negative sortIndex gives 0.
        /// </summary>
        private int GetSortAreaWidth(Graphics g, int sortIndex, IiGControlPaint controlPaint, Font font, iGColHdrStyle cellStyle, iGColHdrStyle colStyle,
            bool forceDrawSortInfo, bool plainSortInfo, out int arrowWidth, out int arrowHeight, out Size textSize, out string text)
        {
            int res = 0;

            // A negative sortIndex means the column is not sorted, so no space is reserved.
            if (sortIndex >= 0)
            {
                // sort info is shown
                if (forceDrawSortInfo || GetColHdrSortInfoVisible(cellStyle, colStyle))
                {
                    res = 6;

                    // with sort index
                    if (sortIndex > 0)
                    {
                        text = sortIndex.ToString();
                        textSize = g.MeasureString(text, font).ToSize();

                        res += textSize.Width;
                    }
                    else
                    {
                        text = null;
                        textSize = Size.Empty;
                    }

                    // calc sort glyph size
                    if (plainSortInfo || !fHeaderDrawSystem)
                    {
                        arrowWidth = 9;
                        arrowHeight = 5;
                    }
                    else
                    {
                        Size sortIconSize = controlPaint.GetHeaderSortIconSize();
                        arrowWidth = sortIconSize.Width;
                        arrowHeight = sortIconSize.Height;
                    }

                    res += arrowWidth;
                }
                else
                {
                    // sort info is hidden
                    arrowWidth = 0;
                    arrowHeight = 0;
                    text = null;
                    textSize = Size.Empty;
                }
            }
            else
            {
                // no sorting
                arrowWidth = 0;
                arrowHeight = 0;
                text = null;
                textSize = Size.Empty;
            }

            return res;
        }
        #endregion

        #region Col Headers Drawing methods

        /// <summary>
        /// Draws the contents (background and text) of a row header column-header.
        /// </summary>
        /// <param name="g">The Graphics context to draw in.</param>
        /// <param name="x">The x-coordinate of the upper left corner of the cell's contents area.</param>
        /// <param name="y">The y-coordinate of the upper left corner of the cell's contents area.</param>
        /// <param name="width">The width of the cell's contents area, in pixels.</param>
        /// <param name="height">The height of the cell's contents area, in pixels.</param>
        /// <param name="drawBackground">true to draw the background; otherwise, false.</param>
        /// <param name="drawSystemBackground">true to draw the system background; otherwise, false.</param>
        /// <param name="systemBackgroundX">The x-coordinate of the upper left corner of the system background, if used, in pixels.</param>
        /// <param name="systemBackgroundWidth">The width of the system background, if used, in pixels. The system background height is equal to <paramref name="height"></paramref>.</param>
        /// <param name="adjustForPrinter">
        /// true to adjust the rendering to how it is rendered on a printer; otherwise, false.
        /// </param>
        public void DrawRowHeaderColHdrContents(Graphics g, int x, int y, int width, int height, bool drawBackground, bool drawSystemBackground, int systemBackgroundX, int systemBackgroundWidth, bool adjustForPrinter)
        {
            // The UseXP flag and fHeaderDrawSystem are shared with on-screen painting, so both are
            // saved here and put back in the finally block below.
            bool oldXPStyles = this.fHeaderControlPaintStyle.UseXP;
            if (adjustForPrinter)
                this.fHeaderControlPaintStyle.UseXP = false;

            bool oldHeaderDrawSystem = this.fHeaderDrawSystem;
            this.fHeaderDrawSystem = drawSystemBackground;
            // fAdjustDrawingForPrinter is reset to false afterwards, not to the value it had
            // before this call.
            this.fAdjustDrawingForPrinter = adjustForPrinter;
            // The DPI is read from a display Graphics rather than from g, so that later drawing
            // can compare it with the target resolution when g belongs to a printer. The value
            // stays in the field after this method returns.
            using (Graphics displayGraphics = CreateGraphics())
                this.fDisplayVerticalResolution = displayGraphics.DpiY;

            try
            {
                // A row-header column-header is always painted in the Normal state, and the
                // RightToLeft setting of the control is passed on.
                DoDrawRowHdrHdr(g, x, y, width, height, systemBackgroundX, systemBackgroundWidth, iGControlState.Normal, drawBackground, RightToLeft == System.Windows.Forms.RightToLeft.Yes);
            }
            finally
            {
                this.fHeaderDrawSystem = oldHeaderDrawSystem;
                this.fAdjustDrawingForPrinter = false;
                if (adjustForPrinter)
                    this.fHeaderControlPaintStyle.UseXP = oldXPStyles;
            }
        }

        /// <summary>
        /// Draws the contents (background and text) of a column header.
        /// </summary>
        /// <param name="g">The Graphics context to draw in.</param>
        /// <param name="rowIndex">The row index of the cell.</param>
        /// <param name="colIndex">The column index of the cell.</param>
        /// <param name="x">The x-coordinate of the upper left corner of the cell's contents area.</param>
        /// <param name="y">The y-coordinate of the upper left corner of the cell's contents area.</param>
        /// <param name="width">The width of the cell's contents area, in pixels.</param>
        /// <param name="height">The height of the cell's contents area, in pixels.</param>
        /// <param name="drawBackground">true to draw the background; otherwise, false.</param>
        /// <param name="drawSystemBackground">true to draw the system background; otherwise, false.</param>
        /// <param name="systemBackgroundX">The x-coordinate of the upper left corner of the system background, if used, in pixels.</param>
        /// <param name="systemBackgroundWidth">The width of the system background, if used, in pixels. The system background height is equal to <paramref name="height"></paramref>.</param>
        /// <param name="plainSortInfo">true to draw sort information in the plain style; otherwise, false.</param>
        /// <param name="drawComboButton">true to draw the combo button; otherwise, false.</param>
        /// <param name="adjustForPrinter">
        /// true to adjust the rendering to how it is rendered on a printer; otherwise, false.
        /// </param>
        public void DrawColHdrContents(Graphics g, int rowIndex, int colIndex, int x, int y, int width, int height, bool drawBackground, bool drawSystemBackground, int systemBackgroundX, int systemBackgroundWidth, bool plainSortInfo, bool drawComboButton, bool adjustForPrinter)
        {
            // Callers pass the public column index; internally columns are numbered one higher.
            // The event helpers later subtract 1 to hand the public index back. All checks and
            // lookups below use the shifted index.
            colIndex++;
            if (g == null)
                throw new ArgumentNullException("g");

            // Validation happens before any shared state is changed, so an exception here leaves
            // the grid untouched.
            CheckColHdrIndex(rowIndex, colIndex);

            if (width < 0 || height < 0)
                throw new ArgumentOutOfRangeException("The width and height cannot be less than zero");

            if (systemBackgroundWidth < 0)
                throw new ArgumentOutOfRangeException("The background width cannot be less than zero");

            iGSortOrder sortOrder;
            int sortIndex;
            // The sort order and number are read before the state overrides below, and are passed
            // through unchanged to the drawing code.
            GetColHdrSortInfoForDrawing(rowIndex, colIndex, false, out sortOrder, out sortIndex);

            bool oldXPStyles = this.fHeaderControlPaintStyle.UseXP;
            if (adjustForPrinter)
                this.fHeaderControlPaintStyle.UseXP = false;

            bool oldHeaderDrawSystem = this.fHeaderDrawSystem;
            this.fHeaderDrawSystem = drawSystemBackground;
            this.fAdjustDrawingForPrinter = adjustForPrinter;
            // Same DPI capture as in DrawRowHeaderColHdrContents: the display resolution is kept
            // for comparison when g is a printer context.
            using (Graphics displayGraphics = CreateGraphics())
                this.fDisplayVerticalResolution = displayGraphics.DpiY;

            try
            {
                // fHeaderMap is a row-major table with fColCount entries per header row, and its
                // value is the index into fColHdrs. For example, header row 1, internal column 3
                // and fColCount 5 read entry 8. The state passed is Normal, and neither forced
                // right alignment nor forced sort info is used.
                DoDrawColHdr(g, this.fHeaderControlPaintStyle.ControlPaint,
                    iGControlState.Normal, iGControlState.Normal, fHeaderMap[rowIndex * fColCount + colIndex],
                    rowIndex, colIndex, x, y, width, height, systemBackgroundX, systemBackgroundWidth, sortOrder, sortIndex, RightToLeft == System.Windows.Forms.RightToLeft.Yes,
                    false, false, plainSortInfo, drawComboButton, drawBackground);
            }
            finally
            {
                this.fHeaderDrawSystem = oldHeaderDrawSystem;
                this.fAdjustDrawingForPrinter = false;
                if (adjustForPrinter)
                    this.fHeaderControlPaintStyle.UseXP = oldXPStyles;
            }
        }

        /// <summary>
        /// Paints one column-header cell. In system mode it first paints the themed header
        /// background across systemX..systemWidth, then insets the content rectangle. It then
        /// resolves the colors and font and delegates all content drawing to DoDrawCellContents,
        /// flagged as a header cell.
        /// </summary>
        private void DoDrawColHdr(Graphics g, IiGControlPaint controlPaint, iGControlState cellState, iGControlState buttonState, int headerMapValue, int rowIndex, int colIndex,
            int contentsAndFillX, int contentsAndFillY, int contentsAndFillWidth, int contentsAndFillHeight, int systemX, int systemWidth, iGSortOrder sortOrder,
            int sortIndex, bool rightToLeft, bool forceSortAreaRightAlign, bool forceDrawSortInfo, bool plainSortInfo, bool drawComboButton, bool fillBackground)
        {
            // headerMapValue selects the header cell's own data, while the column's header style
            // is read from the column. Both styles feed into the formatting below, the cell style
            // taking part alongside the column style.
            iGColHdrData colHdrData = fColHdrs[headerMapValue];
            iGColHdrStyle colStyle = fColDatas[colIndex].ColHdrStyle;

            if (fHeaderDrawSystem)
            {
                // draw system background of header cell
                iGControlState headerState = cellState;
                // A hot header is painted as Normal unless background hot-tracking is switched on,
                // so hovering changes the background only when that flag asks for it.
                if (headerState == iGControlState.Hot && (GetHotTrackFlags() & iGHdrHotTrackFlags.Background) == 0)
                    headerState = iGControlState.Normal;

                // The system background uses its own x and width but the content's y and height,
                // so it can span a wider strip than the content area.
                controlPaint.DrawHeader(g, systemX, contentsAndFillY, systemWidth, contentsAndFillHeight, iGHeaderPart.Item, headerState, rightToLeft);

                // adjust drawing coordinates for header part content
                iGIndent headerIndent = controlPaint.GetHeaderIndent(rightToLeft);

                // The content area shrinks by the theme's header indent on each side. For example,
                // left 2 and right 3 turn x = 10, width = 100 into x = 12, width = 95.
                contentsAndFillX += headerIndent.fLeft;
                contentsAndFillWidth -= headerIndent.fRight + headerIndent.fLeft;

                contentsAndFillY += headerIndent.fTop;
                contentsAndFillHeight -= headerIndent.fTop + headerIndent.fBottom;
            }

            Color foreColor, backColor;
            Font font;
            // Formatting is resolved as not selected, because headers are drawn without selection
            // colors; the resulting colors and font go straight into the contents call.
            GetCellFormattingNoSelected(rowIndex, colIndex, true, colHdrData.Style, null, colStyle, cellState, false, false, false, false, out foreColor, out backColor, out font);
            // The header has no tree parts, so the row type is Normal, the tree button is Absent,
            // the branch state is None and the level indent size is empty. The sort order, index
            // and flags are passed through for the sort area.
            DoDrawCellContents(g, rowIndex, colIndex, true, controlPaint,
                contentsAndFillX, contentsAndFillY, contentsAndFillWidth, contentsAndFillHeight,
                int.MinValue, contentsAndFillWidth, contentsAndFillHeight, rightToLeft, fillBackground,
                colHdrData.Value, null, colHdrData.ImageIndex, colHdrData.Style, null, colStyle,
                false, false, false, false, cellState, buttonState, false, false,
                false, iGRowType.Normal, iGTreeButtonState.Absent, false,
                Size.Empty, 0, iGTreeBranchState.None, drawComboButton, false, false,
                foreColor, backColor, font, sortOrder, sortIndex, forceDrawSortInfo, plainSortInfo, forceSortAreaRightAlign);
        }

        #endregion Drawing Methods

        #region Col hdrs event methods

        /// <summary>
        /// Raises the CustomDrawColHdrForeground event.
        /// </summary>
        protected virtual void OnCustomDrawColHdrForeground(iGCustomDrawColHdrEventArgs e)
        {
            // The handler is invoked only when one is set, so raising the event with no
            // subscribers does nothing.
            if (fu != null)
                fu(this, e);
        }

        /// <summary>
        /// Raises the CustomDrawColHdrBackground event.
        /// </summary>
        protected virtual void OnCustomDrawColHdrBackground(iGCustomDrawColHdrEventArgs e)
        {
            if (fv != null)
                fv(this, e);
        }

        #endregion event methods
        #region other methods

        /// <summary>
        /// Decides whether the sort indicator shows, using two levels of style. A cell style with a
        /// definite value wins; otherwise the column style decides, and NotSet there counts as
        /// visible. colStyle is read without a null check, so callers must supply it.
        /// </summary>
        private bool GetColHdrSortInfoVisible(iGColHdrStyle cellStyle, iGColHdrStyle colStyle)
        {
            // cellStyle may be null, or may leave the value NotSet; in either case the decision
            // falls through to the column style.
            if (cellStyle != null && cellStyle.SortInfoVisible != iGBool.NotSet)
                return cellStyle.SortInfoVisible == iGBool.True;

            return colStyle.SortInfoVisible == iGBool.NotSet || colStyle.SortInfoVisible == iGBool.True;
        }
        #endregion

        #region border drawing utils

        /// <summary>
        /// Paints the outer frame of the control in the current border style. None, and any style
        /// not listed, draws nothing. That matches GetBorderSize returning 0 for None.
        /// </summary>
        private void DrawBorder(Graphics g, int x, int y, int width, int height)
        {
            switch (this.fBorderStyle)
            {
                case iGBorderStyle.Flat:
                    // A one-pixel pen in DrawRectangle covers width + 1 and height + 1 pixels, so
                    // the size is shrunk by one to stay inside the given area. Wider pens rely on
                    // the Inset alignment below instead.
                    if (this.fBorderWidth == 1)
                    {
                        width--;
                        height--;
                    }
                    Pen borderPen = new Pen(this.fBorderColor, this.fBorderWidth);
                    // Inset alignment keeps a pen wider than one pixel inside the rectangle, so
                    // the border takes fBorderWidth pixels inward, which is what GetBorderSize
                    // reports.
                    borderPen.Alignment = PenAlignment.Inset;
                    g.DrawRectangle(borderPen, x, y, width, height);
                    break;
                case iGBorderStyle.Standard:
                    // The standard border is always two pixels thick, which is why GetBorderSize
                    // returns 2 for it.
                    DrawStandardBorder(g, x, y, width, height);
                    break;
                case iGBorderStyle.System:
                    ControlPaint.DrawBorder3D(g, x, y, width, height, Border3DStyle.Sunken);
                    break;
            }
        }

        /// <summary>
        /// Draws a two-pixel sunken frame in four tones derived from fBorderColor. The darkest tone
        /// goes on the outer top and left edges and a dark tone just inside them; the lightest tone
        /// goes on the outer bottom and right edges, with a light tone just inside them. The inner
        /// lines start at x + 1 and y + 1 and are shorter, so the corners do not overlap the outer
        /// ring.
        /// </summary>
        private void DrawStandardBorder(Graphics g, int x, int y, int width, int height)
        {
            using (SolidBrush colorDarkShadow = new SolidBrush(iGColorManager.GetColorControlDarkDark(this.fBorderColor)))
            {
                g.FillRectangle(colorDarkShadow, x, y, width - 1, 1);
                g.FillRectangle(colorDarkShadow, x, y, 1, height - 1);
            }
            using (SolidBrush colorShadow = new SolidBrush(iGColorManager.GetColorControlDark(this.fBorderColor)))
            {
                g.FillRectangle(colorShadow, x + 1, y + 1, width - 3, 1);
                g.FillRectangle(colorShadow, x + 1, y + 1, 1, height - 3);
            }
            // The bottom and right edges are drawn after the top and left ones, so at the shared
            // corner pixels the light tones are painted over the dark ones.
            using (SolidBrush brushLightLight = new SolidBrush(iGColorManager.GetColorControlLightLight(this.fBorderColor)))
            {
                g.FillRectangle(brushLightLight, x, y + height - 1, width, 1);
                g.FillRectangle(brushLightLight, x + width - 1, y, 1, height);
            }
            using (SolidBrush brushLight = new SolidBrush(iGColorManager.GetColorControlLight(this.fBorderColor)))
            {
                g.FillRectangle(brushLight, x + 1, y + height - 2, width - 2, 1);
                g.FillRectangle(brushLight, x + width - 2, y + 1, 1, height - 2);
            }
        }

        /// <summary>
        /// Returns how many pixels the border takes on each side: fBorderWidth for Flat, 0 for
        /// None, and 2 for every other style. For example, Flat with width 3 returns 3, and
        /// Standard returns 2.
        /// </summary>
        internal int GetBorderSize()
        {
            if (this.fBorderStyle == iGBorderStyle.Flat)
                return this.fBorderWidth;
            return (this.fBorderStyle == iGBorderStyle.None) ? 0 : 2;
        }

        #endregion

        #region Treeview style stuff

        /// <summary>
        /// Works out, for one scrollable row, the tree-line state at each indent level: None (no
        /// line), Up (a line from above that ends at this row), Down (a line that starts at this
        /// row and runs down), or Full (a line through the row). It scans the visible rows below to
        /// find where each level closes, then walks back up to see whether a sibling or parent lies
        /// above. With checkAllLevels false it returns once the first level is resolved. For
        /// example, rows at levels 0, 1, 1, 0 with rowIndex 1 give Full at both levels; rowIndex 2
        /// gives Full, Up.
        /// </summary>
        internal void FillTreeBranchData(List<iGTreeBranchState> data, int rowIndex, bool checkAllLevels, iGIsRowVisibleDelegate isRowVisible)
        {
            if (data == null)
                throw new ArgumentNullException("data");
            // Frozen rows are excluded, so the backward scans below stop at fFrozenRowCount.
            if (rowIndex < this.fFrozenRowCount || rowIndex >= this.fRowCount)
                throw new ArgumentOutOfRangeException("rowIndex");

            // prevRowDataLevel tracks the deepest level still open. It starts one below the row's
            // own level, so the first shallower row found resolves the row's own level.
            int currRowDataLevel = GetRowDataInternal(rowIndex).Level;
            int prevRowDataLevel = currRowDataLevel + 1;
            int currIndex = rowIndex;
            // Entries below the row's level are kept from the previous call, while this level and
            // all deeper ones are reset. The caller must therefore fill rows in order with the
            // same list.
            AdjustTreeBranchDataInternal(data, currRowDataLevel);
            for (int i = currRowDataLevel; i < data.Count; i++)
            {
                data[i] = iGTreeBranchState.NotSpecified;
            }

            // With root lines off, a top-level row has no line at level 0 and nothing deeper needs
            // resolving.
            if (currRowDataLevel == 0 && !this.fTreeLinesShowRootLines)
            {
                data[currRowDataLevel] = iGTreeBranchState.None;
                return;
            }

            // A parent-level line that started going down on an earlier row now passes through
            // this child row, so it becomes Full.
            if (currRowDataLevel > 0 && data[currRowDataLevel - 1] == iGTreeBranchState.Down)
                data[currRowDataLevel - 1] = iGTreeBranchState.Full;

            // The loop runs one step past the last row; that extra step acts as the end of the
            // grid and gets level -1, which closes every open level.
            for (int i = rowIndex + 1; i <= this.fRowCount; i++)
            {
                int nextRowDataLevel;
                if (i == this.fRowCount)
                {
                    nextRowDataLevel = -1;
                }
                else
                {
                    iGRowData nextRowData = GetRowDataInternal(i);
                    // While a tree column is set, a row that is not Normal also counts as level
                    // -1, so it ends the tree segment just as the end of the grid does.
                    if (nextRowData.Type != iGRowType.Normal && IsTreeColSpecified())
                    {
                        nextRowDataLevel = -1;
                    }
                    else
                    {
                        // The caller's visibility test, when given, replaces the grid's own check
                        // of Visible and ParentExpanded. Hidden rows are skipped and never close a
                        // level.
                        if (isRowVisible != null)
                        {
                            if (!isRowVisible(i))
                                continue;
                        }
                        else if (!IsRowVisible(nextRowData.Visible, nextRowData.ParentExpanded))
                        {
                            continue;
                        }

                        nextRowDataLevel = nextRowData.Level;
                    }
                }

                // Only a row shallower than the open level closes anything. Rows at the same depth
                // or deeper keep the scan going.
                if (nextRowDataLevel < prevRowDataLevel)
                {
                    iGTreeBranchState branchState = iGTreeBranchState.None;
                    // Walks upward from currIndex, which persists between passes, so later passes
                    // continue from where the previous one stopped rather than from rowIndex.
                    while (currIndex >= this.fFrozenRowCount)
                    {
                        iGRowData currRowData = GetRowDataInternal(currIndex);
                        int currRowDataLevel2;
                        if (currRowData.Type != iGRowType.Normal && IsTreeColSpecified())
                        {
                            // While a tree column is set, a row that is not Normal gets the lowest
                            // possible level. That makes the break at "less than nextRowDataLevel"
                            // end the upward walk there.
                            currRowDataLevel2 = int.MinValue;
                        }
                        else
                        {
                            if (isRowVisible != null)
                            {
                                if (!isRowVisible(currIndex))
                                {
                                    currIndex--;
                                    continue;
                                }
                            }
                            else if (!IsRowVisible(currRowData.Visible, currRowData.ParentExpanded))
                            {
                                currIndex--;
                                continue;
                            }

                            currRowDataLevel2 = currRowData.Level;
                        }

                        // This applies only on the first pass, when the row's own level closes and
                        // the walk has moved above rowIndex. An earlier row at this level, or at
                        // its parent's level, means a line comes down from above and ends here
                        // (Up); an even shallower row means no line. The state is set only once,
                        // and the last row of the grid finishes the walk with a break instead of
                        // returning.
                        if (prevRowDataLevel == currRowDataLevel + 1 && nextRowDataLevel < currRowDataLevel && currIndex < rowIndex)
                        {
                            if (currRowDataLevel2 == currRowDataLevel || currRowDataLevel2 == currRowDataLevel - 1)
                            {
                                if (data[currRowDataLevel] == iGTreeBranchState.NotSpecified)
                                {
                                    data[currRowDataLevel] = iGTreeBranchState.Up;

                                    if (i == this.fRowCount)
                                        break;

                                    if (!checkAllLevels)
                                        return;
                                }
                            }
                            else if (currRowDataLevel2 < currRowDataLevel)
                            {
                                if (data[currRowDataLevel] == iGTreeBranchState.NotSpecified)
                                {
                                    data[currRowDataLevel] = iGTreeBranchState.None;

                                    if (i == this.fRowCount)
                                        break;

                                    if (!checkAllLevels)
                                        return;
                                }
                            }
                        }

                        // A row above at the closing level, or at one level shallower, decides the
                        // closing level's shape. The first pass with a sibling below starts at
                        // Down for the row itself and becomes Full once such a row above is found.
                        // Any other case becomes Full at once.
                        if (currRowDataLevel2 == nextRowDataLevel || currRowDataLevel2 == nextRowDataLevel - 1)
                        {
                            if (prevRowDataLevel == currRowDataLevel + 1 && nextRowDataLevel == currRowDataLevel)
                            {
                                if (branchState == iGTreeBranchState.None)
                                {
                                    branchState = iGTreeBranchState.Down;
                                }
                                else if (branchState == iGTreeBranchState.Down)
                                {
                                    branchState = iGTreeBranchState.Full;

                                    // When the row found sits at the closing level itself,
                                    // currIndex is moved past it, so the next pass does not count
                                    // that row again.
                                    if (currRowDataLevel2 == nextRowDataLevel)
                                        currIndex--;
                                    break;
                                }
                            }
                            else
                            {
                                branchState = iGTreeBranchState.Full;

                                if (currRowDataLevel2 == nextRowDataLevel)
                                    currIndex--;
                                break;
                            }
                        }

                        // A row shallower than the closing level means nothing above belongs to
                        // it, so the walk stops and branchState keeps its value. For example, Down
                        // stays for a first child with a sibling below.
                        if (currRowDataLevel2 < nextRowDataLevel)
                            break;
                        currIndex--;
                    }

                    // Levels strictly between the new row's level and the open level end without a
                    // line, unless an earlier step already set them.
                    for (int j = prevRowDataLevel - 1; j > nextRowDataLevel; j--)
                    {
                        if (data[j] == iGTreeBranchState.NotSpecified)
                            data[j] = iGTreeBranchState.None;
                    }

                    // At the end of the grid there is no level to store, and prevRowDataLevel is
                    // left as it was.
                    if (nextRowDataLevel != -1)
                    {
                        data[nextRowDataLevel] = branchState;
                        prevRowDataLevel = nextRowDataLevel;
                    }

                    // In single-level mode only the first closing level is needed.
                    if (!checkAllLevels)
                        return;              
                }

                // Once a level-0 row has been reached, every deeper level has been resolved, so
                // the scan ends.
                if (nextRowDataLevel == 0)
                    return;
            }
        }

        /// <summary>
        /// Pads the list with NotSpecified until the index rowDataLevel exists. For example, Count
        /// 1 and level 3 add three entries; a list that is already long enough is left alone.
        /// </summary>
        private void AdjustTreeBranchDataInternal(List<iGTreeBranchState> data, int rowDataLevel)
        {
            while (data.Count <= rowDataLevel)
            {
                data.Add(iGTreeBranchState.NotSpecified);
            }
        }

        /// <summary>
        /// Draws one segment of a tree line with the shared pen, creating the pen on first use.
        /// </summary>
        private void DrawTreeBranch(Graphics g, int x1, int y1, int x2, int y2)
        {
            if (g == null)
                throw new ArgumentNullException("g");

            AdjustTreeBranchPen();
            g.DrawLine(this.fTreeBranchPen, x1, y1, x2, y2);
        }

        /// <summary>
        /// Creates the shared tree-line pen lazily: one pixel wide, dotted, in the default color.
        /// The color and dash-style getters report these same defaults while no pen exists.
        /// </summary>
        private void AdjustTreeBranchPen()
        {
            if (this.fTreeBranchPen == null)
            {
                this.fTreeBranchPen = new Pen(iGTreeLines.cDefaultColor, 1f);
                this.fTreeBranchPen.DashStyle = DashStyle.Dot;
            }
        }

        #endregion Normal Methods
        #region event methods

        /// <summary>
        /// The event gets the public column index (one less than the internal one). Whatever
        /// StringFormat the handler leaves in the arguments is written back through the ref
        /// parameter.
        /// </summary>
        private void DoCellDynamicStringFormat(int rowIndex, int colIndex, ref StringFormat stringFormat)
        {
            iGCellDynamicStringFormatEventArgs e = new iGCellDynamicStringFormatEventArgs(rowIndex, colIndex - 1,
                stringFormat);
            OnCellDynamicStringFormat(e);
            stringFormat = e.StringFormat;
        }

        /// <summary>
        /// Hands the current colors and font to handlers and copies back whatever they leave. With
        /// no handler attached, the values come back unchanged.
        /// </summary>
        private void DoCellDynamicFormatting(int rowIndex, int colIndex, bool cellSelected, bool rowSelected, ref Color backColor, ref Color foreColor, ref Font font)
        {
            iGCellDynamicFormattingEventArgs e = new iGCellDynamicFormattingEventArgs(rowIndex, colIndex - 1,
                cellSelected, rowSelected, backColor, foreColor, font);
            OnCellDynamicFormatting(e);
            backColor = e.BackColor;
            foreColor = e.ForeColor;
            font = e.Font;
        }

        /// <summary>
        /// Returns whether the default drawing of this indent part should still happen after the
        /// handlers have run.
        /// </summary>
        private bool DoCustomDrawLevelIndentPart(int rowIndex, int partIndex, Graphics graphics, Rectangle bounds)
        {
            iGCustomDrawLevelIndentPartEventArgs e = new iGCustomDrawLevelIndentPartEventArgs(rowIndex, partIndex, graphics, bounds);
            OnCustomDrawLevelIndentPart(e);

            return e.DoDefault;
        }

        private void DoCustomDrawBackground(Graphics graphics, Rectangle clipRectangle)
        {
            // Handlers receive the whole client rectangle as well as the area that is being
            // repainted.
            iGCustomDrawBackgroundEventArgs e = new iGCustomDrawBackgroundEventArgs(graphics, ClientRectangle, clipRectangle);
            OnCustomDrawBackground(e);
        }
        #endregion
        #region Event methods

        protected virtual void OnCustomDrawLevelIndentPart(iGCustomDrawLevelIndentPartEventArgs e)
        {
            if (bk != null)
                bk(this, e);
        }

        protected virtual void OnCustomDrawBackground(iGCustomDrawBackgroundEventArgs e)
        {
            if (bl != null)
                bl(this, e);
        }

        /// <summary>
        /// Raises the CellDynamicFormatting event.
        /// </summary>
        protected virtual void OnCellDynamicFormatting(iGCellDynamicFormattingEventArgs e)
        {
            if (be != null)
                be(this, e);
        }

        /// <summary>
        /// Raises the CellDynamicStringFormat event.
        /// </summary>
        protected virtual void OnCellDynamicStringFormat(iGCellDynamicStringFormatEventArgs e)
        {
            if (bf != null)
                bf(this, e);
        }

        /// <summary>
        /// Raises the CustomDrawCellForeground event.
        /// </summary>
        protected virtual void OnCustomDrawCellForeground(iGCustomDrawCellEventArgs e)
        {
            // bc is the delegate that the CustomDrawCellForeground accessors below update, so this
            // call reaches every handler added through that event.
            if (bc != null)
                bc(this, e);
        }

        /// <summary>
        /// Raises the CustomDrawCellBackground event.
        /// </summary>
        protected virtual void OnCustomDrawCellBackground(iGCustomDrawCellEventArgs e)
        {
            // bd is the delegate kept by the CustomDrawCellBackground accessors below.
            if (bd != null)
                bd(this, e);
        }

        /// <summary>
        /// Raises the CustomDrawCellEllipsisButtonForeground event.
        /// </summary>
        protected virtual void OnCustomDrawCellEllipsisButtonForeground(iGCustomDrawEllipsisButtonEventArgs e)
        {
            // bh is the delegate kept by the CustomDrawCellEllipsisButtonForeground accessors.
            if (bh != null)
                bh(this, e);
        }

        /// <summary>
        /// Raises the CustomDrawCellEllipsisButtonBackground event.
        /// </summary>
        protected virtual void OnCustomDrawCellEllipsisButtonBackground(iGCustomDrawEllipsisButtonEventArgs e)
        {
            // bg is the delegate kept by the CustomDrawCellEllipsisButtonBackground accessors.
            if (bg != null)
                bg(this, e);
        }

        /// <summary>
        /// Raises the CustomDrawCellComboButton event.
        /// </summary>
        protected virtual void OnCustomDrawCellComboButton(iGCustomDrawComboButtonEventArgs e)
        {
            if (bi != null)
                bi(this, e);
        }

        /// <summary>
        /// Raises the CustomDrawColHdrComboButton event.
        /// </summary>
        protected virtual void OnCustomDrawColHdrComboButton(iGCustomDrawComboButtonEventArgs e)
        {
            if (bj != null)
                bj(this, e);
        }
        #endregion

        /// <summary>
        /// Indicates whether the <see cref="TreeLines" /> should be serialized at design-time.
        /// This is used by the VS designer.
        /// </summary>
        /// <returns>true if the <see cref="TreeLines" /> should be serialized</returns>
        private bool ShouldSerializeTreeLines()
        {
            // The designer finds ShouldSerialize and Reset methods named after a property by
            // convention. Reading TreeLines creates the object if it does not exist yet.
            return iGInternalInfrastructure.iGSerializeManager.ShouldSerialize(TreeLines);
        }

        /// <summary>
        /// Resets the <see cref="TreeLines" /> to the default. This is used by the VS designer.
        /// </summary>
        private void ResetTreeLines()
        {
            // Reading TreeLines here creates the settings object first, so a reset never works on
            // null.
            iGInternalInfrastructure.iGSerializeManager.Reset(TreeLines);
        }

        #region Public properties
        /// <summary>
        /// true to fill the level area of a row while drawing; otherwise, false.
        /// </summary>
        [Category("Appearance")]
        [DefaultValue(true)]
        [Description("Determines whether to fill the level area of a row with the row style’s background color and the selection background color (if it is selected).")]
        public bool ColorizeRowLevelIndent
        {
            get
            {
                return this.fColorizeRowLevelIndent;
            }
            set
            {
                // The value is stored even while redraw is suspended; only the repaint waits.
                this.fColorizeRowLevelIndent = value;
                if (this.fRedraw)
                    Invalidate();
            }
        }

        /// <summary>
        /// true to draw tree lines at tree indent level; otherwise, false.
        /// </summary>
        internal bool TreeLinesVisible
        {
            get
            {
                return this.fTreeLinesVisible;
            }
            set
            {
                this.fTreeLinesVisible = value;
                if (this.fRedraw)
                    Invalidate();
            }
        }

        /// <summary>
        /// true to draw tree lines at level 0 at the topmost row of a tree; otherwise, false.
        /// </summary>
        internal bool TreeLinesShowRootLines
        {
            get
            {
                return this.fTreeLinesShowRootLines;
            }
            set
            {
                this.fTreeLinesShowRootLines = value;
                if (this.fRedraw)
                    Invalidate();
            }
        }

        /// <summary>
        /// The color of tree lines.
        /// </summary>
        internal Color TreeLineColor
        {
            get
            {
                // When no pen exists yet the default color is reported, so reading this property
                // never creates a pen.
                return (this.fTreeBranchPen != null) ? this.fTreeBranchPen.Color : iGTreeLines.cDefaultColor;
            }
            set
            {
                // Compares against the getter, so assigning the default color before any pen
                // exists neither creates a pen nor repaints.
                if (TreeLineColor == value)
                    return;

                AdjustTreeBranchPen();
                this.fTreeBranchPen.Color = value;
                if (this.fRedraw)
                    Invalidate();
            }
        }

        /// <summary>
        /// The dash style of tree lines.
        /// </summary>
        internal DashStyle TreeLineDashStyle
        {
            get
            {
                return (this.fTreeBranchPen != null) ? this.fTreeBranchPen.DashStyle : DashStyle.Dot;
            }
            set
            {
                // Assigning Dot while no pen exists matches the reported default and returns here
                // without creating a pen.
                if (TreeLineDashStyle == value)
                    return;

                AdjustTreeBranchPen();
                this.fTreeBranchPen.DashStyle = value;
                if (this.fRedraw)
                    Invalidate();
            }
        }

        /// <summary>
        /// Gets an <see cref="iGTreeLines" /> object that defines the tree lines properties.
        /// </summary>
        [Category("Appearance")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [TypeConverter("EvteRio.Windows.iGridLib.Design.iGExpandableTypeConverter, EvteRio.Windows.iGridLib.iGrid.Design.v4.6, Version=4.6.0.0")]
        public iGTreeLines TreeLines
        {
            get
            {
                // The settings object is created on first access, so this property never returns
                // null.
                if (this.fTreeLines == null)
                    this.fTreeLines = new iGTreeLines(this);
                return this.fTreeLines;
            }
        }

        /// <summary>
        /// true to stretch the combo button to the cell height; otherwise, false.
        /// </summary>
        [DefaultValue(false)]
        [Description("Determines whether to stretch the combo button to the cell height.")]
        [Category("Appearance")]
        public bool StretchComboButton
        {
            get
            {
                return this.fStretchComboButton;
            }
            set
            {
                this.fStretchComboButton = value;
                if (this.fRedraw)
                    Invalidate();
            }
        }

        /// <summary>
        /// Gets or sets an <see cref="IiGControlPaint" /> object that is used for custom drawing of grid controls.
        /// </summary>
        [DefaultValue(null)]
        [Category("Appearance")]
        [Description("The object which implements custom drawing of grid controls.")]
        public IiGControlPaint CustomControlPaint
        {
            get
            {
                return this.fCustomControlPaint;
            }
            set
            {
                this.fCustomControlPaint = value;
                // The painter is passed on to both scroll bars so they are drawn the same way as
                // the grid.
                this.fVScrollBar.CustomControlPaint = value;
                this.fHScrollBar.CustomControlPaint = value;

                if (this.fRedraw)
                    Invalidate();
            }
        }

        /// <summary>
        /// Specifies the width of the area which is taken by a level indent.
        /// </summary>
        [DefaultValue(19)]
        [Category("Appearance")]
        [Description("The width of the area which is taken by a level indent.")]
        public int LevelIndent
        {
            get
            {
                return this.fLevelIndent;
            }
            set
            {
                if (this.fLevelIndent == value)
                    return;

                // The cached total width includes one level indent per group-object column, so it
                // is adjusted by the change times that count. For example, going from 19 to 25
                // with 2 such columns adds 12.
                int oldLevelIndent = this.fLevelIndent;
                this.fLevelIndent = value;
                int groupObjectColCount = GetGroupObjectColCount();
                this.fVisibleColsWidthPlusGroupObjectLevelArea += (this.fLevelIndent - oldLevelIndent) * groupObjectColCount;
                if (this.fRedraw)
                {
                    // The scrollable width changed, so the scroll bars are recalculated before the
                    // repaint. While fRedraw is off, only the cached width is updated.
                    AdjustScrollBars();
                    Invalidate();
                }
            }
        }

        /// <summary>
        /// true to draw custom background of the control's client area by implementing the <see cref="CustomDrawBackground" /> event; otherwise, false.
        /// </summary>
        [Category("Appearance")]
        [Description("The width of the area which is taken by a level indent.")]
        [DefaultValue(false)]
        public bool DrawCustomBackground
        {
            get
            {
                return this.fDrawCustomBackground;
            }
            set
            {
                // Assigning the current value returns early, so nothing is repainted.
                if (DrawCustomBackground == value)
                    return;

                this.fDrawCustomBackground= value;
                if (this.fRedraw)
                    Invalidate();
            }
        }

        /// <summary>
        /// Occurs when the foreground of a custom draw cell is redrawn.
        /// </summary>
        [Category("Cell Appearance")]
        [Description("Occurs when the foreground of a custom draw cell is redrawn.")]
        public event iGCustomDrawCellEventHandler CustomDrawCellForeground
        {

            // Lock-free subscribe: the current delegate is read, a combined copy is built, and
            // CompareExchange stores it only if the field still holds the value that was read. If
            // another thread changed the field meanwhile, the loop retries with the newer value.
            add
            {
                iGCustomDrawCellEventHandler prev;
                iGCustomDrawCellEventHandler curr = bc;
                do
                {
                    prev = curr;
                    iGCustomDrawCellEventHandler value2 = (iGCustomDrawCellEventHandler)Delegate.Combine(prev, value);
                    curr = System.Threading.Interlocked.CompareExchange(
                        ref bc, value2, prev);
                } while (curr != prev);
            }

            // Same compare-and-swap loop as add, using Delegate.Remove. Removing a handler that is
            // not attached leaves the list as it was.
            remove
            {
                iGCustomDrawCellEventHandler prev;
                iGCustomDrawCellEventHandler curr = bc;
                do
                {
                    prev = curr;
                    iGCustomDrawCellEventHandler value2 = (iGCustomDrawCellEventHandler)Delegate.Remove(prev, value);
                    curr = System.Threading.Interlocked.CompareExchange(
                        ref bc, value2, prev);
                } while (curr != prev);
            }
        }

        /// <summary>
        /// Occurs when the background of a custom draw cell is redrawn.
        /// </summary>
        [Category("Cell Appearance")]
        [Description("Occurs when the background of a custom draw cell is redrawn.")]
        public event iGCustomDrawCellEventHandler CustomDrawCellBackground
        {

            // Same compare-and-swap subscription pattern, applied to bd.
            add
            {
                iGCustomDrawCellEventHandler prev;
                iGCustomDrawCellEventHandler curr = bd;
                do
                {
                    prev = curr;
                    iGCustomDrawCellEventHandler value2 = (iGCustomDrawCellEventHandler)Delegate.Combine(prev, value);
                    curr = System.Threading.Interlocked.CompareExchange(
                        ref bd, value2, prev);
                } while (curr != prev);
            }

            remove
            {
                iGCustomDrawCellEventHandler prev;
                iGCustomDrawCellEventHandler curr = bd;
                do
                {
                    prev = curr;
                    iGCustomDrawCellEventHandler value2 = (iGCustomDrawCellEventHandler)Delegate.Remove(prev, value);
                    curr = System.Threading.Interlocked.CompareExchange(
                        ref bd, value2, prev);
                } while (curr != prev);
            }
        }

        /// <summary>
        /// Occurs when the grid determines the background and foreground colors and the font of a cell while drawing. Allows you to adjust the colors and font dynamically.
        /// </summary>
        [Description("Occurs when the grid determines the background and foreground colors and the font of a cell while drawing. Allows you to adjust the colors and font dynamically.")]
        [Category("Cell Appearance")]
        public event iGCellDynamicFormattingEventHandler CellDynamicFormatting
        {

            // Same compare-and-swap subscription pattern, applied to be, the delegate that
            // OnCellDynamicFormatting invokes.
            add
            {
                iGCellDynamicFormattingEventHandler prev;
                iGCellDynamicFormattingEventHandler curr = be;
                do
                {
                    prev = curr;
                    iGCellDynamicFormattingEventHandler value2 = (iGCellDynamicFormattingEventHandler)Delegate.Combine(prev, value);
                    curr = System.Threading.Interlocked.CompareExchange(
                        ref be, value2, prev);
                } while (curr != prev);
            }

            remove
            {
                iGCellDynamicFormattingEventHandler prev;
                iGCellDynamicFormattingEventHandler curr = be;
                do
                {
                    prev = curr;
                    iGCellDynamicFormattingEventHandler value2 = (iGCellDynamicFormattingEventHandler)Delegate.Remove(prev, value);
                    curr = System.Threading.Interlocked.CompareExchange(
                        ref be, value2, prev);
                } while (curr != prev);
            }
        }

        /// <summary>
        /// Occurs when the grid determines the StringFormat object to draw the text in a cell. Allows you to adjust the string format dynamically.
        /// </summary>
        [Description("Occurs when the grid determines the StringFormat object to draw the text in a cell. Allows you to adjust the string format dynamically.")]
        [Category("Cell Appearance")]
        public event iGCellDynamicStringFormatEventHandler CellDynamicStringFormat
        {

            // Same compare-and-swap subscription pattern, applied to bf, the delegate that
            // OnCellDynamicStringFormat invokes.
            add
            {
                iGCellDynamicStringFormatEventHandler prev;
                iGCellDynamicStringFormatEventHandler curr = bf;
                do
                {
                    prev = curr;
                    iGCellDynamicStringFormatEventHandler value2 = (iGCellDynamicStringFormatEventHandler)Delegate.Combine(prev, value);
                    curr = System.Threading.Interlocked.CompareExchange(
                        ref bf, value2, prev);
                } while (curr != prev);
            }

            remove
            {
                iGCellDynamicStringFormatEventHandler prev;
                iGCellDynamicStringFormatEventHandler curr = bf;
                do
                {
                    prev = curr;
                    iGCellDynamicStringFormatEventHandler value2 = (iGCellDynamicStringFormatEventHandler)Delegate.Remove(prev, value);
                    curr = System.Threading.Interlocked.CompareExchange(
                        ref bf, value2, prev);
                } while (curr != prev);
            }
        }

        /// <summary>
        /// Occurs when the background of a cell ellipsis button is redrawn.
        /// </summary>
        [Category("Cell Appearance")]
        [Description("Occurs when the background of a cell ellipsis button is redrawn.")]
        public event iGCustomDrawEllipsisButtonEventHandler CustomDrawCellEllipsisButtonBackground
        {

            // Same compare-and-swap subscription pattern, applied to bg.
            add
            {
                iGCustomDrawEllipsisButtonEventHandler prev;
                iGCustomDrawEllipsisButtonEventHandler curr = bg;
                do
                {
                    prev = curr;
                    iGCustomDrawEllipsisButtonEventHandler value2 = (iGCustomDrawEllipsisButtonEventHandler)Delegate.Combine(prev, value);
                    curr = System.Threading.Interlocked.CompareExchange(
                        ref bg, value2, prev);
                } while (curr != prev);
            }

            remove
            {
                iGCustomDrawEllipsisButtonEventHandler prev;
                iGCustomDrawEllipsisButtonEventHandler curr = bg;
                do
                {
                    prev = curr;
                    iGCustomDrawEllipsisButtonEventHandler value2 = (iGCustomDrawEllipsisButtonEventHandler)Delegate.Remove(prev, value);
                    curr = System.Threading.Interlocked.CompareExchange(
                        ref bg, value2, prev);
                } while (curr != prev);
            }
        }

        /// <summary>
        /// Occurs when the foreground of a cell ellipsis button is redrawn.
        /// </summary>
        [Description("Occurs when the foreground of a cell ellipsis button is redrawn.")]
        [Category("Cell Appearance")]
        public event iGCustomDrawEllipsisButtonEventHandler CustomDrawCellEllipsisButtonForeground
        {

            // Same compare-and-swap subscription pattern, applied to bh.
            add
            {
                iGCustomDrawEllipsisButtonEventHandler prev;
                iGCustomDrawEllipsisButtonEventHandler curr = bh;
                do
                {
                    prev = curr;
                    iGCustomDrawEllipsisButtonEventHandler value2 = (iGCustomDrawEllipsisButtonEventHandler)Delegate.Combine(prev, value);
                    curr = System.Threading.Interlocked.CompareExchange(
                        ref bh, value2, prev);
                } while (curr != prev);
            }

            remove
            {
                iGCustomDrawEllipsisButtonEventHandler prev;
                iGCustomDrawEllipsisButtonEventHandler curr = bh;
                do
                {
                    prev = curr;
                    iGCustomDrawEllipsisButtonEventHandler value2 = (iGCustomDrawEllipsisButtonEventHandler)Delegate.Remove(prev, value);
                    curr = System.Threading.Interlocked.CompareExchange(
                        ref bh, value2, prev);
                } while (curr != prev);
            }
        }
        #endregion
    }
}
