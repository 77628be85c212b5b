/*
 * Implements resizing and reordering of grid columns by dragging their headers, including dropping
 * columns into the group box or dragging a grouped column back out of it. A resize clamps the drag
 * distance with AdjustDelta and spreads it over the sizable columns with SetColsWidths; when
 * columns auto-resize, GetColsMinMaxWidth limits the allowed range. A move starts in StartColMove
 * once the mouse has travelled far enough, which stores an iGColMoveData (a header snapshot plus
 * an image of the dragged cell) in fMouseData.Tag. Each later mouse move repaints a preview and
 * records the drop target in that data, and DoStopHeaderActionColMove carries the move out.
 * fMouseData is the shared state: drag event handlers can empty it, and the code checks IsEmpty
 * after each drag event call and stops.
 */
namespace EvteRio.Windows.iGridLib
{
    using System;
    using System.ComponentModel.Design.Serialization;
    using System.ComponentModel;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Runtime.Serialization.Formatters.Binary;
    using System.Security.Permissions;
    using System.Windows.Forms;

    public partial class iGrid : Control, ISupportInitialize
    {
        /// <summary>
        /// Computes the allowed range for the total width of the span at colOrder/colCount and
        /// returns it through max and min, in that order. Auxiliary columns get 0 and 0. Row-text
        /// columns use the row-text limits and then take the whole row-text span as the range. With
        /// fAutoResizeCols the range is narrowed so the visible columns after the span still fit
        /// between colLeft (or colRight in right-to-left mode) and the client edge. The result
        /// always has max &gt;= min.
        /// </summary>
        private void GetColsMinMaxWidth(int colOrder, int colCount, int colLeft, int colRight, bool checkVisible, out int max, out int min)
        {
            max = 0;
            min = 0;

            iGDisposition colDisposition = GetColDisposition(colOrder, this.IsRowTextVisible());
            if (colDisposition == iGDisposition.Auxiliary)
                return;
            if (colDisposition == iGDisposition.RowText)
            {
                GetSimpleRowTextColMinMaxWidth(ref max, ref min);
                // For row text the span is widened to every row-text column, so the auto-resize
                // loop below starts after the whole row-text span.
                colOrder = this.fRowTextStartColNear;
                colCount = this.GetRowTextEndColOrder() - this.fRowTextStartColNear + 1;
            }
            else 
                GetSimpleNormalColsMinMaxWidth(colOrder, colCount, checkVisible, ref max, ref min);

            if (this.fAutoResizeCols)
            {
                // total1 collects the least width the following visible columns can take: MinWidth
                // for sizable ones and the fixed Width for the others. total2 collects the most
                // they can take, and it becomes int.MaxValue as soon as a sizable column has no
                // positive MaxWidth, which means unbounded.
                int total1 = 0;
                int total2 = 0;
                for (int cO = colOrder + colCount; cO < this.fColCount; cO++)
                {
                    int c = this.fColsMap[cO];
                    iGColData cD = this.fColDatas[c];
                    if (this.IsColVisible(cD.Visible, cD.ShowWhenGrouped, c))
                    {
                        if (cD.AllowSizing)
                        {
                            if (cD.MinWidth > 0)
                                total1 += cD.MinWidth;
                            if (cD.MaxWidth > 0 && total2 < int.MaxValue)
                                total2 += cD.MaxWidth;
                            else
                                total2 = int.MaxValue;
                        }
                        else
                        {
                            total1 += cD.Width;
                            if (total2 < int.MaxValue)
                                total2 += cD.Width;
                        }
                    }
                }

                int restWidth;

                // restWidth is the space shared by the span and the columns after it, excluding
                // the border and the vertical scroll bar. In right-to-left mode it is measured
                // from colRight; otherwise it runs from colLeft to the right edge.
                if (this.RightToLeft == RightToLeft.Yes)
                    restWidth = (colRight - this.GetBorderSize()) - this.GetVScrollBarWidth();
                else
                    restWidth = this.Width - this.GetBorderSize() - this.GetVScrollBarWidth() - colLeft;

                // Example: restWidth 500, with the following columns needing at least 100 and at
                // most 300, gives min1 200 and max1 400. The span may then range only from 200 to
                // 400, so the columns to its right can still fill the remaining space.
                int min1 = restWidth - total2;
                int max1 = restWidth - total1;

                if (max1 < 0) max1 = 0;
                if (min1 < 0) min1 = 0;

                if (min1 > min) min = min1;
                if (max1 < max) max = max1;
            }
            // An empty range left by the narrowing is resolved in favour of the minimum.
            if (min > max)
                max = min;
        }

        /// <summary>
        /// Shorthand for the full overload with no columns protected from shrinking, so both sharer
        /// counts are the same.
        /// </summary>
        private int SetColsWidths(int colOrder, int[] oldWidths, int visibleAllowResizeCount, int delta)
        {
            return SetColsWidths(colOrder, oldWidths, 0, 0, visibleAllowResizeCount, visibleAllowResizeCount, delta);
        } 

        /// <summary>
        /// Spreads delta pixels over the visible, sizable columns starting at colOrder and returns
        /// the net change actually applied. oldWidths holds their widths from the start of the
        /// drag, indexed by order offset. Each column gets an equal step. The remainder, and
        /// whatever a column cannot take because of its MinWidth or MaxWidth, is carried on to the
        /// next column. Further passes repeat until nothing is left to carry or until a pass finds
        /// no column that can take it. With no sharers it returns 0 and changes nothing.
        /// </summary>
        private int SetColsWidths(int colOrder, int[] oldWidths, int prohibitDecreaseColOrder, int prohibitDecreaseColCount, int visibleAllowResizeCount, int visibleAllowDecreaseCount, int delta)
        {
            int digitCount;
            if (delta < 0) 
                digitCount = visibleAllowDecreaseCount;
            else 
                digitCount = visibleAllowResizeCount;
            if (digitCount == 0)
                return 0;

            // Example: delta 10 over 3 columns gives step 3 and a remainder of 1 that rides on the
            // first column. In C#, both / and % keep the sign of delta, so -10 gives step -3 and
            // remainder -1.
            int step = delta / digitCount;
            delta = delta % digitCount;
            int resultWidth = 0;

            // Each pass restarts at colOrder. The first pass rebuilds widths from oldWidths plus
            // step plus carry; later passes add only the carry to the current width.
            // deltaCandidate counts down once for every column that took its share without hitting
            // a limit.
            for (bool isFirstCycle = true; delta != 0 || isFirstCycle; ) 
            {
                int deltaCandidate = digitCount;
                for (int cO = colOrder, cntr = 0; cntr < digitCount && cO < fColCount; cO++)
                {
                    int c = this.fColsMap[cO];
                    iGColData cD = this.fColDatas[c];
                    bool allowSizing = cD.AllowSizing;
                    // When shrinking, columns inside the prohibitDecrease span are treated as not
                    // sizable. With a zero count, as in the short overload, no column is excluded.
                    if (delta < 0)
                        allowSizing = allowSizing && (cO < prohibitDecreaseColOrder || !(cO < prohibitDecreaseColOrder + prohibitDecreaseColCount));
                    if (this.IsColVisible(cD.Visible, cD.ShowWhenGrouped, c) )
                    {
                        if (allowSizing)
                        {
                            int oldWidth = cD.Width;
                            int setWidth;
                            if (isFirstCycle)
                                setWidth = oldWidths[cO - colOrder] + step + delta;
                            else
                                setWidth = oldWidth + delta;

                            int minWidth = cD.MinWidth;
                            int maxWidth = cD.MaxWidth;
                            if (minWidth < 0)
                                minWidth = 0;
                            // Hitting a limit clamps the width and turns the overshoot into the
                            // carry. For example, with MaxWidth 41 and a target of 43, the column
                            // becomes 41 and 2 pixels pass on to the next column. A MaxWidth of
                            // zero or less means no upper limit, and a negative MinWidth counts as
                            // 0.
                            if (setWidth <= minWidth)
                            {
                                delta = setWidth - minWidth;
                                setWidth = minWidth;
                            }
                            else if (maxWidth > 0 && setWidth >= maxWidth)
                            {
                                delta = setWidth - maxWidth;
                                setWidth = maxWidth;
                            }
                            else
                            {
                                delta = 0;
                                deltaCandidate--;
                            }
                            // resultWidth is measured against the width the column had at this
                            // moment, not against oldWidths, so the return value is the change
                            // made by this call alone. Only columns that were actually sized count
                            // toward the digitCount limit.
                            resultWidth += setWidth - oldWidth;
                            this.fColDatas[c].Width = setWidth;
                            cntr++;
                        }
                    }
                }
                isFirstCycle = false;
                // If every sized column hit a limit in this pass, the carry cannot be placed and
                // is dropped, so the returned total then falls short of the requested delta.
                if (deltaCandidate == digitCount)
                    break;
            }

            // Adds the net change to fVisibleColsWidthPlusGroupObjectLevelArea so that cached
            // total stays in step with the column widths.
            if (resultWidth != 0)
                this.fVisibleColsWidthPlusGroupObjectLevelArea += resultWidth;
            return resultWidth;
        }

        /// <summary>
        /// Sums the current widths of the visible columns in the span; hidden columns count as
        /// zero.
        /// </summary>
        private int GetWidthFromWidths(int colOrder, int colCount)
        {
            int width = 0;
            for (int cO = colOrder + colCount - 1; cO >= colOrder; cO--)
            {
                int c = this.fColsMap[cO];
                iGColData cD = this.fColDatas[c];
                if (this.IsColVisible(cD.Visible, cD.ShowWhenGrouped, c))
                    width += cD.Width;
            }
            return width;
        }

        /// <summary>
        /// Ends a header column-resize drag and applies the new widths when apply is true. Without
        /// immediate resizing the widths were left unchanged during the drag. Here the drag
        /// distance is therefore clamped and spread over the columns, then followed by
        /// auto-resizing, header auto-height and a repaint. In both modes the header bounds are
        /// refreshed, the final span width is reported through DoColWidthEndChange and the saved
        /// old widths are released.
        /// </summary>
        private void DoStopHeaderActionColResize(bool apply)
        {
            bool rTL = this.RightToLeft == RightToLeft.Yes;

            this.fMouseData.State = iGControlState.Normal;
            this.fMouseData.Button = MouseButtons.None;

            if (!this.fImmediateColResizing)
            {
                iGColResizeData resizeData = (iGColResizeData)this.fMouseData.Tag;
                // Draws the resize line at its last recorded position; this happens whether or not
                // the change is applied.
                this.DrawVResizeLine(resizeData.LastRight);

                if (apply)
                {
                    // The drag distance is the recorded OldX minus the current mouse X, with the
                    // sign flipped in right-to-left mode. AdjustDelta then clamps it to the span's
                    // allowed total width.
                    int delta = resizeData.OldX - this.fMouseData.MousePos.X;
                    if (rTL) 
                        delta = -delta;
                    delta = this.AdjustDelta(delta, resizeData);

                    // Follow-up work runs only when SetColsWidths reports a nonzero net change.
                    // Auto-resizing is then given the order just past the resized span.
                    if (0 != this.SetColsWidths(this.fMouseData.ColOrder, resizeData.OldWidths, resizeData.VisibleAllowedCount, delta))
                    {
                        if (this.fAutoResizeCols)
                            this.DoAutoResizeCols(0, this.fMouseData.ColOrder + this.fMouseData.ColCount, false, false);
                        this.AutoHeightHeaderOnEvent(iGHdrAutoHeightFlags.OnResizeCol, false);
                        if (fRedraw)
                        {
                            this.AdjustScrollBars();
                            this.Invalidate();
                        }
                    }
                }
            }

            // Runs for both resize modes: the header cell bounds are recomputed from the new
            // widths, and the hot-tracked header bounds follow them.
            fMouseData.Bounds = GetColHdrBounds(fMouseData.RowIndex, fMouseData.ColOrder);
            this.fColHdrDrawnHot.Bounds = fMouseData.Bounds;

            iGColResizeData cRD = (iGColResizeData)fMouseData.Tag;

            // newWidth is the sum of the visible widths in the span. It is reported to
            // DoColWidthEndChange before the resize flag and the saved old widths are cleared.
            int newWidth = this.GetWidthFromWidths(this.fMouseData.ColOrder, this.fMouseData.ColCount);
            DoColWidthEndChange(newWidth);

            this.fIsColResizing = false;
            this.NullOldColWidths();
        }

        /// <summary>
        /// Clamps delta so that the span's total width, ColsWidth + delta, stays at or above
        /// MinWidth and, when MaxWidth is not negative, at or below MaxWidth. Example: ColsWidth
        /// 100, MinWidth 30 and delta -90 return -70; with MaxWidth 150, a delta of 80 returns 50.
        /// The minimum is checked first and wins.
        /// </summary>
        private int AdjustDelta(int delta, iGColResizeData resizeData)
        {
            if (resizeData.ColsWidth + delta < resizeData.MinWidth)
                return resizeData.MinWidth - resizeData.ColsWidth;
            if (resizeData.MaxWidth >= 0 && resizeData.ColsWidth + delta > resizeData.MaxWidth)
                return resizeData.MaxWidth - resizeData.ColsWidth;
            return delta;
        }

        /// <summary>
        /// Returns true when the span contains a visible sizable column and, with fAutoResizeCols
        /// on, the auto-resize limits still leave the span's total width room to change.
        /// </summary>
        private bool CanResizeAtLeastOneCol(int colOrder, int colCount)
        {
            bool resultOneResizable = false;
            int totalWidth = 0;
            for (int cO = colOrder + colCount - 1; cO >= colOrder; cO--)
            {
                int c = this.fColsMap[cO];
                iGColData cD = this.fColDatas[c];
                if (this.IsColVisible(cD.Visible, cD.ShowWhenGrouped, c))
                {
                    if (cD.AllowSizing) resultOneResizable = true;
                    totalWidth += cD.Width;
                }
            }
            if (this.fAutoResizeCols) /// if some cols can be resized automatically CanResizeAtLeastOneCol is true
            {
                if (resultOneResizable) /// if resizable by user then checks whether autoresizing is OK
                {
                    resultOneResizable = false;
                    int max;
                    int min;
                    int colLeft;
                    bool isRowHeaderFixed;
                    int startColOrder = colOrder;
                    
                    if (this.RightToLeft == RightToLeft.Yes)
                        startColOrder += colCount - 1;

                    // colLeft is the X of the span's start, taken from the span's last column in
                    // right-to-left mode. The span's right edge is colLeft plus its visible width.
                    colLeft = ColToX(startColOrder, false, out isRowHeaderFixed);

                    // GetColsMinMaxWidth outputs max first and min second, so here the local min
                    // receives the upper bound and the local max the lower bound. The test below
                    // is therefore true only when the lower bound is strictly below the upper one.
                    // Example: bounds of 200 and 400 allow resizing; bounds of 250 and 250 do not.
                    GetColsMinMaxWidth(colOrder, colCount, colLeft, colLeft + totalWidth, true, out min, out max);

                    if (max < min)
                        resultOneResizable = true;
                }
            }
            return resultOneResizable;
        }

        /// <summary>
        /// Handles a mouse move while a header is pressed. It starts the move if needed, then
        /// repaints the header area off-screen with the dragged header image following the mouse.
        /// It works out the drop target under the pointer, either a group box index or a column
        /// order, and asks DoColHdrDragging whether that drop is allowed. It then draws an arrow
        /// icon at the target and stores the target and the verdict in the move data for the drop.
        /// </summary>
        private void ProcessHeaderMouseMoveColMove(int x, int y)
        {
            bool rTL = this.RightToLeft == RightToLeft.Yes;

            if (this.StartColMove(x, y))
            {
                int c;
                iGColData cD;
                iGColMoveData cMD = (iGColMoveData)this.fMouseData.Tag;

                // All drawing goes first to a header-sized bitmap that starts as the snapshot
                // taken when the move began, and it is copied to the control in one call at the
                // end. The screen graphics is clipped to the area inside the border.
                using (Graphics tG = this.CreateGraphics())
                using (Bitmap tLV = new Bitmap(cMD.Header.Width, cMD.Header.Height, tG))
                using (Graphics gh = Graphics.FromImage(tLV))
                {
                    int borderSize = this.GetBorderSize();
                    tG.SetClip(new Rectangle(borderSize, borderSize,
                        this.Width - 2 * borderSize, this.Height - 2 * borderSize));

                    gh.DrawImageUnscaled((Bitmap)cMD.Header, 0, 0);

                    // mouseX keeps the dragged image at the same offset from the pointer as at
                    // mouse down: the header cell's X, plus the horizontal travel, plus the
                    // image's left indent.
                    int mouseX = this.fMouseData.Bounds.X + x - this.fMouseData.MousePos.X + cMD.CellIndent.fLeft;

                    int mouseY;
                    this.GetVScrollBarWidth();

                    // drawing cols
                    if (this.fGroupBoxVisible && cMD.CanBeGrouped)
                    {
                        // With a groupable column and a visible group box, the image also follows
                        // the pointer vertically. It is pushed up so its bottom stays inside the
                        // header and group box area, and it never goes above the border. Example:
                        // an area 60 high, border 1, image 20 high and mouseY 50 give minColsY 9,
                        // so mouseY becomes 41.
                        mouseY = this.fMouseData.Bounds.Y + y - this.fMouseData.MousePos.Y +
                            cMD.CellIndent.fTop;

                        int headersHeight = GetHeaderWithGroupBoxAreaHeight();
                        int minColsY = mouseY + cMD.Cells.Height - headersHeight - borderSize;
                        if (minColsY > 0)
                            mouseY -= minColsY;  // going upper
                        if (mouseY < borderSize)
                            mouseY = borderSize;
                    }
                    else
                        mouseY = fMouseData.Bounds.Y + cMD.CellIndent.fTop;

                    Rectangle clipCols = new Rectangle(mouseX, mouseY,
                        cMD.Cells.Width, cMD.Cells.Height);
                    // The dragged header image is drawn over the snapshot through
                    // GetImageAttributes(0.6F).
                    gh.DrawImage((Bitmap)cMD.Cells, clipCols, 0, 0, cMD.Cells.Width, cMD.Cells.Height,
                        GraphicsUnit.Pixel, GetImageAttributes(0.6F));

                    // drawing cols end

                    int newColOrder;
                    int boundX;
                    int boundColWidth;
                    bool colIsBig;
                    bool canPlaceTo = false;

                    // The pointer is above the bottom of the group box, so the target is an
                    // insertion index among the grouped columns, and mouseX is replaced by the X
                    // returned for that index.
                    if (this.fGroupBoxVisible && y < this.GetGroupBoxBounds(rTL).Bottom)
                    {
                        int index = this.GetGroupIndexToInsert(tG, x, rTL, out mouseX);
                        c = this.fColsMap[this.fMouseData.ColOrder];

                        bool ungroupable;
                        // ungroupable ends false when the dragged columns cannot be grouped. It
                        // also ends false when a single, already grouped column would land at its
                        // own index or right after it, which changes nothing. A multi-column drag,
                        // or a single ungrouped column, leaves it true.
                        if (!cMD.CanBeGrouped)
                            ungroupable = false;
                        else if (this.fMouseData.ColCount > 1)
                            ungroupable = true;
                        else
                        {
                            if (this.fLastGroupObject != null && this.fLastGroupObject.fParams[c].SortOrder != iGSortOrder.None &&
                                (this.fLastGroupObject.fParams[c].SortIndex == index - 1 || this.fLastGroupObject.fParams[c].SortIndex == index))
                                ungroupable = false;
                            else ungroupable = true;
                        }

                        if (ungroupable)
                        {
                            // The arrow goes under the group box header at the index, or under the
                            // last header when inserting at the end.
                            if (this.fLastGroupObject != null && this.fLastGroupObject.Count > 0 &&
                                index == this.fLastGroupObject.Count)
                            {
                                // insert is to be just after the last element
                                mouseY = GetGroupBoxColHdrY(index - 1, borderSize) + GetGroupColHdrHeight();
                            }
                            else
                            {
                                // insert is to be before an element
                                mouseY = GetGroupBoxColHdrY(index, borderSize) + GetGroupColHdrHeight();
                            }

                            // For a column already grouped before the index, taking it out shifts
                            // later entries left, so the index is reduced by one. Example: a
                            // column at sort index 1 with a pointer index of 3 stores index 2.
                            if (this.fLastGroupObject != null && this.fLastGroupObject.fParams[c].SortOrder != iGSortOrder.None &&
                                index > this.fLastGroupObject.fParams[c].SortIndex)
                                index--;

                            if (cMD.MoveToGroupBox && cMD.MoveToOrderOrGroupIndex == index)
                            {
                                // We do not need to call intrusive DoColHdrStartDrag since this is the same index
                                canPlaceTo = cMD.CanPlaceTo;
                            }
                            else
                            {
                                // DoColHdrDragging can leave fMouseData empty; the move then ends
                                // here without drawing or storing anything.
                                canPlaceTo = this.DoColHdrDragging(index, true);
                                if (this.fMouseData.IsEmpty) /// OnDragging
                                    return;
                            }
                            if (canPlaceTo)
                            {
                                // The arrow icons are loaded from embedded resources on first use
                                // and kept in fields for later moves.
                                if (fArrowUpIcon == null)
                                    fArrowUpIcon = new Icon(typeof(iGrid), "Resources.ArrowUp.ico");
                                gh.DrawIconUnstretched(fArrowUpIcon, new Rectangle(mouseX - fArrowUpIcon.Width / 2, mouseY, 0, 0));
                            }

                            // The target, its kind and the verdict are written back to Tag. The
                            // next move can then skip DoColHdrDragging for an unchanged target,
                            // and the drop can read them.
                            cMD.MoveToOrderOrGroupIndex = index;
                            cMD.MoveToGroupBox = true;
                            cMD.CanPlaceTo = canPlaceTo;
                            this.fMouseData.Tag = cMD;
                        }
                        else
                        {
                            // -1 with CanPlaceTo false marks that there is no valid target, so a
                            // drop at this point does nothing.
                            cMD.CanPlaceTo = false;
                            cMD.MoveToOrderOrGroupIndex = -1;
                            this.fMouseData.Tag = cMD;
                        }
                    }
                    else
                    {
                        bool colFound;
                        int newColEndOrder = 0;

                        // With no visible columns, the only target is the dragged block's own
                        // order, and the arrow sits at the row header edge.
                        if (this.fVisibleColCount == 0)
                        {
                            colFound = true;
                            newColOrder = cMD.RealColOrder;
                            if (rTL) boundX = this.Width - borderSize - this.fRowHeader.GetWidth(); 
                            else boundX = borderSize + this.fRowHeader.GetWidth();
                            boundColWidth = 0;
                        }
                        else if (this.GetColFromXInternal(x, 0, true, out newColOrder, out boundX, out boundColWidth, int.MaxValue / 2, rTL, out colIsBig))
                        {
                            // GetColFromXInternal returned the column order under x, with its
                            // start X and width. The half of that column holding the pointer
                            // decides whether the drop goes before it or after it. After means the
                            // next visible column, or newColEndOrder 1 (past the end) when it is
                            // the last column.
                            colFound = true;
                            if (rTL)
                            {
                                // In right-to-left mode the tests and X steps are mirrored: the
                                // half at or beyond the middle counts as before, and moving to a
                                // later column subtracts that column's width from boundX.
                                if (x >= boundX + boundColWidth / 2)
                                    while (newColOrder > cMD.RealColOrder + cMD.RealColCount)
                                    {
                                        c = fColsMap[newColOrder - 1];
                                        cD = fColDatas[c];
                                        if (this.IsColVisible(cD.Visible, cD.ShowWhenGrouped, c))
                                            break;
                                        newColOrder--;
                                        boundX += boundColWidth;
                                        boundColWidth = 0;
                                    }
                                else
                                    if (newColOrder == this.fColCount - 1)
                                        newColEndOrder = 1;
                                    else
                                        while (true)
                                        {
                                            newColOrder++;
                                            c = fColsMap[newColOrder];
                                            cD = fColDatas[c];
                                            if (this.IsColVisible(cD.Visible, cD.ShowWhenGrouped, c))
                                            {
                                                boundColWidth = cD.Width;
                                                boundX -= cD.Width;
                                                break;
                                            }
                                            else
                                                boundColWidth = 0;

                                            if (newColOrder >= cMD.RealColOrder)
                                                break;
                                        }
                            }
                            else
                            {
                                // Drop before this column: step back over hidden columns to its
                                // left, but not past the end of the dragged block. boundColWidth 0
                                // keeps the arrow at the column's start.
                                if (x <= boundX + boundColWidth / 2)
                                    while (newColOrder > cMD.RealColOrder + cMD.RealColCount)
                                    {
                                        c = fColsMap[newColOrder - 1];
                                        cD = fColDatas[c];
                                        if (this.IsColVisible(cD.Visible, cD.ShowWhenGrouped, c))
                                            break;
                                        newColOrder--;
                                        boundColWidth = 0;
                                    }
                                else
                                    if (newColOrder == this.fColCount - 1)
                                        newColEndOrder = 1;
                                    else
                                        while (true)
                                        {
                                            // Drop after this column: advance to the next order
                                            // and move boundX past the current column. The loop
                                            // stops at the first visible column, or once the order
                                            // reaches the dragged block's start.
                                            newColOrder++;
                                            boundX += boundColWidth;
                                            c = fColsMap[newColOrder];
                                            cD = fColDatas[c];
                                            if (this.IsColVisible(cD.Visible, cD.ShowWhenGrouped, c))
                                            {
                                                boundColWidth = cD.Width;
                                                break;
                                            }
                                            else
                                                boundColWidth = 0;

                                            if (newColOrder >= cMD.RealColOrder)
                                                break;
                                        }
                            }

                            // Right of the dragged block, move the target further right over
                            // hidden columns that CanSeparateCols says must stay with their left
                            // neighbour. Reaching the last column switches to the past-the-end
                            // target.
                            if (newColOrder > cMD.RealColOrder + cMD.RealColCount && newColEndOrder == 0) // right part
                            {
                                for (; ; )
                                {
                                    c = fColsMap[newColOrder];
                                    cD = fColDatas[c];
                                    if (this.IsColVisible(cD.Visible, cD.ShowWhenGrouped, c) ||
                                        this.CanSeparateCols(fColsMap[newColOrder - 1], c, cMD.Rows))
                                        break;

                                    if (newColOrder == this.fColCount - 1)
                                    {
                                        newColEndOrder = 1;
                                        break;
                                    }
                                    else newColOrder++;
                                }
                            }
                            else if (newColOrder < cMD.RealColOrder) // left part
                            {
                                // Left of the block, move the target left while the column before
                                // it is hidden and cannot be separated from the target column.
                                for (; newColOrder > 1; newColOrder--)
                                {
                                    c = fColsMap[newColOrder - 1];
                                    cD = fColDatas[c];
                                    if (this.IsColVisible(cD.Visible, cD.ShowWhenGrouped, c) ||
                                        this.CanSeparateCols(c, fColsMap[newColOrder], cMD.Rows))
                                        break;
                                }
                            }
                        }
                        else
                            colFound = false;

                        if (colFound)
                        {
                            bool differentPos;
                            // A drag from the group box always counts as a change of position.
                            // From the header it counts only when the target lies outside the
                            // dragged block and at least one visible column lies between them,
                            // since moving across hidden columns alone changes nothing visible.
                            if (this.fMouseData.IsGroupBox)
                            {
                                differentPos = true;
                            }
                            else
                            {
                                if (newColOrder < cMD.RealColOrder || newColOrder + newColEndOrder > cMD.RealColOrder + cMD.RealColCount)
                                    differentPos = AreThereVisibleColBetween(cMD.RealColOrder, cMD.RealColCount, (newColOrder + newColEndOrder));
                                else
                                    differentPos = false;
                            }

                            // Targets on the right are converted to the order the block will get
                            // after it is taken out. Example: a block at order 2 with count 2 and
                            // target 6 gives 4; target 9 with newColEndOrder 1 gives 8.
                            if (newColOrder >= cMD.RealColOrder + cMD.RealColCount) // right side
                                newColOrder += newColEndOrder - cMD.RealColCount; // right side

                            // The target must also lie inside the StartOrder to EndOrder range
                            // that CanMoveCols found when the move started.
                            if (differentPos && cMD.StartOrder <= newColOrder && cMD.EndOrder >= newColOrder)
                            {
                                if (!cMD.MoveToGroupBox && cMD.MoveToOrderOrGroupIndex == newColOrder) // We do not need to call intrusive DoColHdrStartDrag since this is the same index
                                    canPlaceTo = cMD.CanPlaceTo;
                                else
                                {
                                    // A new target is checked with CanPlaceColsTo first, and
                                    // DoColHdrDragging is raised only if that check passes.
                                    canPlaceTo = this.CanPlaceColsTo(cMD.RealColOrder, newColOrder, cMD.RealColCount, cMD.Rows);
                                    if (canPlaceTo)
                                    {
                                        canPlaceTo = this.DoColHdrDragging(newColOrder, false);
                                        if (this.fMouseData.IsEmpty)
                                            return;
                                    }
                                }

                                if (canPlaceTo)
                                {
                                    if (fArrowsIcon == null)
                                        fArrowsIcon = new Icon(typeof(iGrid), "Resources.Arrows.ico");

                                    // boundX moves to the edge where the block would be inserted,
                                    // which is the column's far edge for a past-the-end target,
                                    // and the mapping is mirrored in right-to-left mode. The icon
                                    // is then placed a fixed 8 pixels before that edge.
                                    if (rTL)
                                        boundX += (1 - newColEndOrder) * boundColWidth + 1;
                                    else
                                        boundX += newColEndOrder * boundColWidth;
                                    boundX -= 8;

                                    // Vertically, the icon is placed from the bottom of the header
                                    // snapshot by half the first header row when dragging from the
                                    // group box, otherwise at the middle of the dragged header
                                    // cell, both less 4 pixels.
                                    if (this.fMouseData.IsGroupBox)
                                        mouseY = cMD.Header.Height - this.fHeaderRows[0].Height / 2 - 4;
                                    else
                                        mouseY = this.fMouseData.Bounds.Y + this.fMouseData.Bounds.Height / 2 - 4;

                                    gh.DrawIconUnstretched(fArrowsIcon, new Rectangle(boundX, mouseY, 0, 0));
                                }
                            }

                            cMD.CanPlaceTo = canPlaceTo;
                            cMD.MoveToOrderOrGroupIndex = newColOrder;
                            cMD.MoveToGroupBox = false;
                            this.fMouseData.Tag = cMD;
                        }
                        else
                        {
                            cMD.CanPlaceTo = false;
                            cMD.MoveToOrderOrGroupIndex = -1;
                            this.fMouseData.Tag = cMD;
                        }
                    }

                    // Copies the finished frame to the control in one step.
                    tG.DrawImageUnscaled((Bitmap)tLV, 0, 0);
                }
            }
        }

        /// <summary>
        /// Returns true while a column move is in progress. On the first call after mouse down it
        /// requires a press on a column header and at least 5 pixels of horizontal travel; vertical
        /// travel also counts when the group box is visible. It then checks CanMoveCols, raises
        /// DoColHdrStartDrag and builds the move data in Tag. Once Tag is set, later calls return
        /// true at once.
        /// </summary>
        private bool StartColMove(int x, int y)
        {
            if (this.fMouseData.Tag == null)
            {
                if (!this.fMouseData.MouseDownOnAColHdr)
                    return false;

                if (Math.Abs(x - this.fMouseData.MouseDownMousePos.X) < 5)
                    if (!this.fGroupBoxVisible || Math.Abs(y - this.fMouseData.MouseDownMousePos.Y) < 5)
                        return false;

                bool[] rows;
                int sO, sC;
                if (!this.CanMoveCols(this.fMouseData.ColOrder, this.fMouseData.ColCount, out sO, out sC, out rows))
                    return false;

                // A start handler can refuse the drag or empty fMouseData; either way no move
                // starts.
                if (!DoColHdrStartDrag()) 
                    return false;
                if (this.fMouseData.IsEmpty)/// OnStart
                    return false;

                int boundColOrder;
                int boundColCount;

                // If the pressed header is merged across several columns, the whole merged span is
                // moved instead. This requires the span to hold exactly one visible column when
                // dragged from the header, or none when dragged from the group box, and
                // CanMoveCols must accept the wider span.
                GetMergedColHdrLeftAndRightOrder(fMouseData.ColOrder, out boundColOrder,
                    out boundColCount);
                if (boundColCount > 1)
                {
                    bool[] rws;
                    int stO, stC;
                    int visColCount = GetVisibleColCount(boundColOrder, boundColCount);
                    if (fMouseData.IsGroupBox && visColCount == 0 || !fMouseData.IsGroupBox && visColCount == 1)
                        if (this.CanMoveCols(boundColOrder, boundColCount, out stO, out stC, out rws))
                        {
                            fMouseData.Tag = GetColMoveData(stO, stC, rws, boundColOrder, boundColCount);
                            return true;
                        }
                }

                // Otherwise the pressed range itself is moved, using the limits from the first
                // CanMoveCols check.
                this.fMouseData.Tag = GetColMoveData(sO, sC, rows, fMouseData.ColOrder, fMouseData.ColCount);
            }
            return true;
        }

        /// <summary>
        /// Reports whether any visible column lies between the block at colOrder1/colCount1 and the
        /// target order colOrder2. Example: a block at orders 2 to 3 with target 6 checks orders 4
        /// and 5; target 0 checks orders 0 and 1, so a target on the left is itself included.
        /// </summary>
        private bool AreThereVisibleColBetween(int colOrder1, int colCount1, int colOrder2)
        {
            int startOrder;
            int endOrder;
            if (colOrder2 > colOrder1)
            {
                startOrder = colOrder1 + colCount1;
                endOrder = colOrder2 - 1;
            }
            else
            {
                startOrder = colOrder2;
                endOrder = colOrder1 - 1;
            }
            for (; startOrder <= endOrder; startOrder++)
            {
                int c = this.fColsMap[startOrder];
                if (this.IsColVisible(c))
                    return true;
            }
            return false;
        }

        /// <summary>
        /// True only while the left button is held on the header and Tag holds iGColMoveData.
        /// </summary>
        private bool IsColMoving()
        {
            return !this.fMouseData.IsEmpty &&
                this.fMouseData.State == iGControlState.Pressed && this.fMouseData.Button == MouseButtons.Left &&
                this.fMouseData.Area == iGMouseArea.Header && this.fMouseData.Tag is iGColMoveData;
        }

        /// <summary>
        /// Ends a column move. When apply is true and the last mouse move found a valid target,
        /// DoColHdrEndDrag is raised and, if it agrees, the move is carried out. That is either a
        /// drop into the group box, a drag out of it that removes the column's grouping and moves
        /// it, or a plain reorder. The images captured at the start are disposed and the control is
        /// repainted.
        /// </summary>
        private void DoStopHeaderActionColMove(bool apply)
        {
            this.fMouseData.State = iGControlState.Normal;
            this.fMouseData.Button = MouseButtons.None;

            iGColMoveData cMD = (iGColMoveData)this.fMouseData.Tag;
            if (apply && cMD.CanPlaceTo)
            {
                // A handler can empty fMouseData; the method then returns at once.
                if (DoColHdrEndDrag(cMD.MoveToOrderOrGroupIndex, cMD.MoveToGroupBox))
                {
                    if (this.fMouseData.IsEmpty) /// OnEnd
                        return;
                    if (cMD.MoveToGroupBox)
                    {
                        if (this.fMouseData.IsGroupBox)
                        {
                            this.SetGroupObjPropsFromLastGroupObj();
                            this.GroupObject.MoveGroupCol(this.fColsMap[this.fMouseData.ColOrder], cMD.MoveToOrderOrGroupIndex);
                        }
                        else
                        {
                            // Finds the first visible column of the dragged range and counts the
                            // visible ones. A single visible column that is already grouped is
                            // moved within the grouping; otherwise the range's visible columns are
                            // inserted at the index.
                            int moveCount = 0;
                            int c = 0;
                            for (int cO = this.fMouseData.ColOrder; cO < this.fMouseData.ColOrder + this.fMouseData.ColCount; cO++)
                            {
                                int cMM = this.fColsMap[cO];
                                if (this.IsColVisible(cMM))
                                {
                                    if (moveCount == 0)
                                        c = cMM;
                                    moveCount++;
                                }
                            }
                            // SetGroupObjPropsFromLastGroupObj is called before each change to
                            // GroupObject, and Group(true) afterwards applies the change.
                            this.SetGroupObjPropsFromLastGroupObj();
                            if (moveCount == 1 && this.fLastGroupObject != null && this.fLastGroupObject.fParams[c].SortOrder != iGSortOrder.None)
                                this.GroupObject.MoveGroupCol(c, cMD.MoveToOrderOrGroupIndex);
                            else
                                this.GroupObject.InsertVisibleCols(cMD.MoveToOrderOrGroupIndex, this.fMouseData.ColOrder, this.fMouseData.ColCount);
                        }
                        Group(true); // DoColHdrEndDrag called above
                    }
                    else if (this.fMouseData.IsGroupBox)
                    {
                        // Dragging a grouped column out to the header removes its grouping by
                        // setting its sort order to None. The column is then moved to the target
                        // order and the grid is regrouped.
                        this.SetGroupObjPropsFromLastGroupObj();
                        this.GroupObject.
                            SetSortOrder(this.GroupObject.fParams[this.fColsMap[this.fMouseData.ColOrder]].SortIndex, iGSortOrder.None);
                        MoveColsInternal(cMD.RealColOrder, cMD.MoveToOrderOrGroupIndex, cMD.RealColCount);
                        Group(true); // DoColHdrEndDrag called above
                    }
                    else
                        MoveColsInternal(cMD.RealColOrder, cMD.MoveToOrderOrGroupIndex, cMD.RealColCount);
                }
                else if (this.fMouseData.IsEmpty) /// OnEnd
                    return;
            }

            // The move data holds the two bitmaps created in GetColMoveData; they are released
            // here.
            cMD.Cells.Dispose();
            cMD.Header.Dispose();
            this.Invalidate();
        }

        /// <summary>
        /// Captures the images a column move draws from: a snapshot of the whole header area,
        /// including the group box, background and scroll bars, and a framed image of the pressed
        /// header cell. It also records the drag limits, rows, the real span and the cell indent.
        /// Grouping is allowed only when no column is non-groupable and fStaySorted is off. The
        /// returned iGColMoveData holds both bitmaps.
        /// </summary>
        private iGColMoveData GetColMoveData(int startIndex, int endIndex, bool[] rows, int realColOrder, int realColCount)
        {
            bool rTL = this.RightToLeft == RightToLeft.Yes;

            iGColMoveData result;

            int borderSize = GetBorderSize();
            using (System.Drawing.Graphics tG = this.CreateGraphics())
            {
                int headerWithGroupHeight = GetHeaderWithGroupBoxAreaHeight();
                Bitmap lv = new Bitmap(this.Width, headerWithGroupHeight + borderSize, tG);
                using (Graphics g = Graphics.FromImage(lv))
                {
                    g.Clear(BackColor);
                    Rectangle b = new Rectangle(0, 0, lv.Width, lv.Height);
                    this.OnPaintBackground(new PaintEventArgs(g, b));
                    this.DrawHeader(g, borderSize, borderSize, lv.Width - 2 * borderSize, lv.Height, new Rectangle(0, 0, lv.Width, lv.Height), rTL);
                    this.DrawScrollBars(g);
                }

                int newColOrderC = this.fColsMap[fMouseData.ColOrder];
                iGColHdrData cHD = GetColHdrData(fMouseData.RowIndex, newColOrderC);

                // The indent starts at -1 on every side for the 1-pixel frame around the cell
                // image and grows on the right by the width of the vertical grid line after the
                // span. It is mirrored in right-to-left mode, and mouse moves add it to the
                // pointer position.
                iGIndent cI = new iGIndent(-1, -1, -1, -1);
                int sz = this.GetHeaderVGridLinesWidth(fMouseData.ColOrder + fMouseData.ColCount - 1);
                cI.fRight += sz;
                int b2Width = fMouseData.Bounds.Width - sz;
                int b2Height = fMouseData.Bounds.Height - this.GetHeaderHGridLinesWidth(fMouseData.RowIndex);
                if (rTL)
                    cI = iGAligner.RtlTranslateIndent(cI);

                // With system-drawn headers, the control-paint header indent is taken off the
                // image size and added to the indent. This is skipped for group box drags where
                // IsForceNotPaintControlForGrouBox holds.
                if (fHeaderDrawSystem)
                {
                    if (!this.fMouseData.IsGroupBox || !this.IsForceNotPaintControlForGrouBox(this.fHeaderControlPaintStyle.ControlPaint))
                    {
                        iGIndent hI = this.fHeaderControlPaintStyle.ControlPaint.GetHeaderIndent(rTL);
                        b2Width -= hI.fRight + hI.fLeft;
                        b2Height -= hI.fTop + hI.fBottom;
                        cI.fLeft += hI.fLeft;
                        cI.fRight += hI.fRight;
                        cI.fTop += hI.fTop;
                        cI.fBottom += hI.fBottom;
                    }
                }

                // The cell image is 2 pixels larger than its content in each direction to hold the
                // frame, and the contents are drawn at (1, 1).
                Bitmap col = new Bitmap(b2Width + 2, b2Height + 2, tG);
                using (Graphics cp = Graphics.FromImage(col))
                {
                    cp.Clear(Color.Transparent);

                    Color cBC = this.GetHeaderBackColor();
                    using (Brush cBB = new SolidBrush(cBC))
                        cp.FillRectangle(cBB, 0, 0, b2Width + 2, b2Height + 2);
                    using (Pen cBP = new Pen(iGColorManager.GetColorControlDarkDark(cBC)))
                        cp.DrawRectangle(cBP, 0, 0, b2Width + 1, b2Height + 1);

                    // drawing header cell
                    this.GetCellDrawType(cHD.Style, null, fColDatas[newColOrderC].ColHdrStyle);
                    iGControlState state;
                    // The dragged header is drawn hot when header hot tracking is on.
                    if (fHeaderHotTracking)
                        state = iGControlState.Hot;
                    else
                        state = iGControlState.Normal;

                    Color foreColor;
                    Color backColor;
                    Font font;
                    this.GetCellFormattingNoSelected(fMouseData.RowIndex, newColOrderC, true, cHD.Style,
                        null, fColDatas[newColOrderC].ColHdrStyle, state, false, false, false, false,
                        out foreColor, out backColor, out font);

                    this.DoDrawCellContents(cp, fMouseData.RowIndex, newColOrderC,
                        true, this.fHeaderControlPaintStyle.ControlPaint, 1, 1,
                        b2Width, b2Height, int.MinValue,
                        b2Width, b2Height, rTL,
                        true, cHD.Value, null, cHD.ImageIndex, cHD.Style, null, fColDatas[newColOrderC].ColHdrStyle,
                        false, false, false, false, state,
                        state, true, false, GetDrawAsFocusedState(),
                        iGRowType.Normal, iGTreeButtonState.Absent, false, Size.Empty, 0, iGTreeBranchState.None,
                        true, true, false, foreColor, backColor, font,
                        iGSortOrder.None, -1, false, false, false);
                }

                result = new iGColMoveData(col, lv, startIndex, endIndex, rows, 
                    !ContainsNotGroupableCols(fMouseData.ColOrder, fMouseData.ColCount) && !this.fStaySorted,
                    realColOrder, realColCount, cI);
            }
            return result;
        }

        /// <summary>
        /// Widens colOrder to the run of neighbouring columns that CanSeparateCols says belong
        /// together. The left walk stops at order 1 and the right walk at the last column. Example:
        /// if orders 3, 4 and 5 cannot be separated, colOrder 4 gives boundColOrder 3 and
        /// boundColCount 3.
        /// </summary>
        private void GetMergedColHdrLeftAndRightOrder(int colOrder, out int boundColOrder, out int boundColCount)
        {
            boundColOrder = colOrder;
            while (boundColOrder > 1)
            {
                if (CanSeparateCols(fColsMap[boundColOrder], fColsMap[boundColOrder - 1], null))
                    break;
                boundColOrder--;
            }
            int colEndOrder;
            for (colEndOrder = colOrder; colEndOrder < fColCount - 1; colEndOrder++)
                if (CanSeparateCols(fColsMap[colEndOrder], fColsMap[colEndOrder + 1], null))
                    break;
            boundColCount = colEndOrder - boundColOrder + 1;
        }

        /// <summary>
        /// Counts the visible columns in the span.
        /// </summary>
        private int GetVisibleColCount(int colOrder, int colCount)
        {
            int visColCount = 0;
            for (int colOrd = colOrder + colCount - 1; colOrd >= colOrder; colOrd--)
            {
                int c = this.fColsMap[colOrd];
                if (IsColVisible(c))
                    visColCount++;
            }
            return visColCount;
        }
    }
}
