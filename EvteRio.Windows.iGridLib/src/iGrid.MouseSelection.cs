/*
 * Routes the grid's mouse presses, releases and double clicks to the handler for the area under
 * the pointer. It does this through one shared record, fMouseData, which holds the area, row,
 * column order, bounds, state and a per-action tag. A drag selection is stored in that record as
 * the PressedSelection area. StartMousePressedSelection fills the record and an iGSelectCellsData
 * tag. ProcessSelectionMouseMovePressed moves the end cell and the autoscroll deltas, and
 * StopMousePressedSelection applies the range and then clears the record. Scrolling, row insertion
 * and row removal shift the stored bounds or row index, and a one-tick timer later repeats hit
 * testing from the real cursor position. Repaints during a drag cover only the strip by which the
 * selection rectangle changed.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
namespace EvteRio.Windows.iGridLib
{
    public partial class iGrid : Control, ISupportInitialize
    {
        internal void ProcessMouseDown(int x, int y, MouseButtons button)
        {
            // Focus is taken before any early return below, so even a press that is then swallowed
            // moves keyboard focus to the grid, unless fDoNotFocusOnMouseDown is set.
            if (!this.fDoNotFocusOnMouseDown && !this.Focused)
                this.Focus();
            // Any press cancels a pending search-as-type, except when that search is acting as a
            // filter.
            if (!this.IsSearchAsTypeFilteringActive())
                this.CancelSearchAsType();
            // Presses are swallowed during text editing, while fMouseDownLocked is set, and once
            // while fLockFirstMouseDown is set. Clearing the one-shot flag here means only a
            // single press is lost to it.
            if (this.IsGridInTextEdit() || this.fMouseDownLocked || this.fLockFirstMouseDown)
            {
                this.fLockFirstMouseDown = false;
                return;
            }
            // Autoscroll is sampled before StopAnyMouseAction, which ends it. This way a press
            // that stops autoscroll is consumed by the return below and does not also start a new
            // action.
            bool isAutoScroll = this.IsAutoScroll();
            // After an action is stopped, or when nothing is recorded, hit testing is repeated at
            // the press point so fMouseData describes what is under the pointer now. The live
            // Control.MouseButtons state is passed, not the button argument.
            if (this.StopAnyMouseAction(false))
                this.ProcessMouseMove(x, y, Control.MouseButtons);
            else if (this.fMouseData.IsEmpty)
                this.ProcessMouseMove(x, y, Control.MouseButtons);
            if (isAutoScroll)
                return;
            // The middle button starts autoscroll over any area. Other buttons go to the handler
            // of the area found by the hit test above.
            if (button == MouseButtons.Middle)
            {
                this.StartAutoScrollOnMouseDown(x, y, button);
            }
            else
            {
                // A record left in the PressedSelection area matches none of the branches below,
                // so such a press does nothing more.
                if (!this.fMouseData.IsEmpty)
                {
                    if (this.fMouseData.Area == iGMouseArea.ResizeRow)
                    {
                        this.ProcessRowResizeAreaMouseDown(x, y, button);
                        return;
                    }
                    else
                    {
                        if (this.fMouseData.Area == iGMouseArea.Header)
                        {
                            this.ProcessHeaderMouseDown(x, y, button);
                            return;
                        }
                        if (this.fMouseData.Area == iGMouseArea.RowHdr)
                        {
                            this.ProcessRowHdrMouseDown(x, y, button);
                            return;
                        }
                        if (this.fMouseData.Area == iGMouseArea.Cells)
                        {
                            this.ProcessCellsMouseDown(x, y, button);
                            return;
                        }
                    }
                }
                else
                    this.ProcessEmptyAreaMouseDown(x, y, button);
            }
        }
        internal void ProcessMouseUp(int x, int y, MouseButtons button)
        {
            // The one-shot lock is cleared on every release, so a swallowed press cannot leave it
            // set for a later one.
            this.fLockFirstMouseDown = false;
            // While autoscrolling, a middle-button release is passed to AutoScrollMiddleButtonUp.
            // A release of any other button stops autoscroll.
            if (this.IsAutoScroll())
            {
                if (button == MouseButtons.Middle)
                    this.AutoScrollMiddleButtonUp(x, y);
                else
                    this.StopAutoScroll();
            }
            else if (this.IsMousePressedSelection())
            {
                // The drag selection is applied and the record cleared. Hit testing is then
                // repeated from the cursor so hover state is rebuilt for whatever now lies under
                // it.
                this.StopMousePressedSelection(true);
                this.ProcessMouseMove();
            }
            else if (!this.fMouseData.IsEmpty)
            {
                if (this.fMouseData.Area == iGMouseArea.ResizeRow)
                {
                    this.ProcessRowResizeAreaMouseUp(x, y, button);
                }
                else
                {
                    if (this.fMouseData.Area == iGMouseArea.Header)
                    {
                        this.ProcessHeaderMouseUp(x, y, button);
                    }
                    else
                    {
                        if (this.fMouseData.Area == iGMouseArea.RowHdr)
                        {
                            this.ProcessRowHdrMouseUp(x, y, button);
                        }
                        else
                        {
                            if (this.fMouseData.Area == iGMouseArea.Cells)
                                this.ProcessCellsMouseUp(x, y, button);
                        }
                    }
                }
            }
            else
                this.ProcessEmptyAreaMouseUp(x, y, button);
            // Runs after whichever branch handled the release, including the autoscroll and
            // drag-selection branches.
            this.ResetChangeSelectionOnMouseUp();
        }
        internal void ProcessDoubleClick()
        {
            // Unlike a press, a double click is not blocked by fLockFirstMouseDown. It is
            // dispatched only when a hover area is recorded, so empty space and an active drag
            // selection get no double-click handling.
            if (this.IsGridInTextEdit() || this.fMouseDownLocked)
                return;
            if (!this.fMouseData.IsEmpty)
            {
                if (this.fMouseData.Area == iGMouseArea.ResizeRow)
                    this.ProcessRowResizeAreaDoubleClick();
                else
                {
                    if (this.fMouseData.Area == iGMouseArea.Header)
                        this.ProcessHeaderDoubleClick();
                    else
                    {
                        if (this.fMouseData.Area == iGMouseArea.RowHdr)
                            this.ProcessRowHdrDoubleClick();
                        else
                        {
                            if (this.fMouseData.Area == iGMouseArea.Cells)
                                this.ProcessCellsDoubleClick();
                        }
                    }
                }
            }
        }
        private void ProcessMouseMove()
        {
            // Repeats hit testing from the current cursor position rather than from an event's
            // coordinates. It is used after scrolling, after a drag ends and on the refresh timer.
            if (!this.IsHandleCreated)
                return;
            Point location = Control.MousePosition;
            location = this.PointToClient(location);
            // Points outside the client rectangle are ignored. Width and Height themselves are
            // outside, so with Width 300, x = 300 is rejected and x = 299 is processed.
            if (location.X < 0 || location.Y < 0 || (location.X >= this.Width || location.Y >= this.Height))
                return;
            // Over either scrollbar no hit test is made, so fMouseData keeps its last value.
            if (this.IsPointOverVScrollBar(location.X, location.Y) || this.IsPointOverHScrollBar(location.X, location.Y))
                return;
            this.ProcessMouseMove(location.X, location.Y, Control.MouseButtons);
        }
        public bool IsMouseCaptured()
        {
            // Capture counts if the grid holds a pressed area or either scrollbar reports a
            // pressed part.
            return this.IsMouseCapturedByGrid() || this.IsMouseCapturedByVScrollBar() || this.IsMouseCapturedByHScrollBar();
        }
        internal bool IsMouseCapturedByGrid()
        {
            // Hovering alone leaves this false. Only a recorded area in the Pressed state counts
            // as the grid holding the mouse.
            return !this.fMouseData.IsEmpty && this.fMouseData.State == iGControlState.Pressed;
        }
        internal bool IsMouseCapturedByVScrollBar()
        {
            return this.fVScrollBar.fSomePressed;
        }
        internal bool IsMouseCapturedByHScrollBar()
        {
            return this.fHScrollBar.fSomePressed;
        }
        internal void EmptyMouse()
        {
            // Any running action is stopped without applying it. Stopping a drag selection already
            // clears the record, hence the IsEmpty check that follows.
            this.StopAnyMouseAction(false);
            if (!this.fMouseData.IsEmpty)
            {
                // The leave notification matching the recorded area is raised. The
                // PressedSelection area has no case, so it raises none.
                switch (this.fMouseData.Area)
                {
                    case iGMouseArea.Header:
                        this.DoColHdrMouseLeaveWrapper();
                        break;
                    case iGMouseArea.RowHdr:
                        this.DoRowHdrMouseLeave();
                        break;
                    case iGMouseArea.Cells:
                        this.DoCellMouseLeaveWrapper();
                        break;
                    case iGMouseArea.ResizeRow:
                        this.DoRowResizeAreaMouseLeave();
                        break;
                }
                // Cleared only after the leave handlers, because they read the row, column and
                // bounds from the record.
                this.fMouseData = iGMouseEventsData.Empty;
            }
        }
        private void InvalidateMouseDataCellOnHotChangedIfRequired()
        {
            // Nothing is repainted while redraw is off or nothing is hovered.
            if (this.fMouseData.IsEmpty || !this.fRedraw)
                return;
            bool invalidate = false;
            // Hover changes repaint a cell only when it shows an in-cell control. A header cell is
            // repainted only when it is not the extra cell and header hot tracking is on. The row
            // header and the row-resize area are repainted only when row header hot tracking is
            // on.
            switch (this.fMouseData.Area)
            {
                case iGMouseArea.Cells:
                    invalidate = this.IsMouseOverCellWithControl();
                    break;
                case iGMouseArea.Header:
                    invalidate = !this.fMouseData.IsHeaderExtraCell && this.fHeaderHotTracking;
                    break;
                case iGMouseArea.RowHdr:
                    invalidate = this.fRowHeader.HotTracking;
                    break;
                case iGMouseArea.ResizeRow:
                    invalidate = this.fRowHeader.HotTracking;
                    break;
            }
            if (!invalidate)
                return;
            this.Invalidate(this.fMouseData.Bounds);
        }
        private void InvalidateMouseDataCellOnPressChangedIfRequired()
        {
            if (this.fMouseData.IsEmpty || !this.fRedraw)
                return;
            bool invalidate = false;
            // Press changes repaint only cells with an in-cell control and ordinary header cells.
            // The row header and the resize area never need it here, so they fall through with
            // invalidate false.
            switch (this.fMouseData.Area)
            {
                case iGMouseArea.Cells:
                    invalidate = this.IsMouseOverCellWithControl();
                    break;
                case iGMouseArea.Header:
                    invalidate = !this.fMouseData.IsHeaderExtraCell;
                    break;
            }
            if (!invalidate)
                return;
            this.Invalidate(this.fMouseData.Bounds);
        }
        private bool IsMouseOverCellWithControl()
        {
            // fMouseData stores a column order, and it is mapped through fColsMap to the column
            // index that the style and data lookups expect.
            int key = this.fColsMap[this.fMouseData.ColOrder];
            iGCellStyle cellStyle = this.GetCellDataInternal(this.fMouseData.RowIndex, key).Style;
            iGCellStyle rowCellStyle = this.GetRowDataInternal(this.fMouseData.RowIndex).CellStyle;
            iGCellStyle colCellStyle = this.GetColDataInternal(key).CellStyle;
            iGCellDrawType cellDrawType = this.GetCellDrawType(cellStyle, rowCellStyle, colCellStyle);
            iGCellDrawTypeFlags drawTypeFlags = this.GetCellDrawTypeFlags(cellStyle, rowCellStyle, colCellStyle);
            IiGDropDownControl dropDownControl = this.GetCellDropDownControl(this.fMouseData.RowIndex, key, false, (iGStyleBase)cellStyle, (iGStyleBase)rowCellStyle, (iGStyleBase)colCellStyle, false);
            // Read-only comes from either the grid-wide flag or the combined cell, row and column
            // styles.
            bool isReadOnly = this.fReadOnly || this.GetCellReadOnly(cellStyle, rowCellStyle, colCellStyle);
            // Check cells always count as showing a control, whatever their read-only state.
            if (cellDrawType != iGCellDrawType.Check)
            {
                // A cell needs either a combo button or an ellipsis button and must be editable.
                // For example, an editable ellipsis cell passes this test, while a read-only combo
                // cell returns false here.
                if (!this.ShouldDrawComboButton(cellDrawType, drawTypeFlags, dropDownControl) && (drawTypeFlags & iGCellDrawTypeFlags.HasEllipsisButton) == iGCellDrawTypeFlags.None || isReadOnly)
                    return false;
                // A qualifying cell shows its control if controls are shown in all cells, or if it
                // is the current cell (same row and same column index).
                return this.fShowControlsInAllCells || !this.fCurCell.IsEmpty && this.fCurCell.RowIndex == this.fMouseData.RowIndex && this.fCurCell.ColIndex == key;
            }
            return true;
        }
        private void MouseOnScroll()
        {
            // Autoscroll handles its own repositioning, so scroll notifications are ignored while
            // it runs.
            if (this.IsAutoScroll())
                return;
            if (this.IsMousePressedSelection())
            {
                this.MousePressedSelectionOnScroll();
            }
            else
            {
                // For a hovered area, only the location of the stored bounds is moved to where the
                // same header, row header or cell now sits. The size is kept, and the resize-row
                // area is not moved.
                if (!this.fMouseData.IsEmpty)
                {
                    switch (this.fMouseData.Area)
                    {
                        case iGMouseArea.Header:
                            // The header extra cell and the row-header header have no column
                            // header bounds to recompute, so their stored bounds stay as they are.
                            if (!this.fMouseData.IsHeaderExtraCell && !this.fMouseData.IsRowHdrHdr)
                            {
                                this.fMouseData.Bounds.Location = this.GetColHdrBounds(this.fMouseData.RowIndex, this.fMouseData.ColOrder).Location;
                                break;
                            }
                            else
                                break;
                        case iGMouseArea.RowHdr:
                            this.fMouseData.Bounds.Location = this.GetRowHdrBounds(this.fMouseData.RowIndex).Location;
                            break;
                        case iGMouseArea.Cells:
                            this.fMouseData.Bounds.Location = this.GetCellBounds(this.fMouseData.RowIndex, this.fMouseData.ColOrder, false).Location;
                            break;
                    }
                    // Hit testing is repeated after a scroll, except over the header, where it
                    // runs only when immediate column resizing is on.
                    if (this.fMouseData.Area != iGMouseArea.Header || this.fImmediateColResizing)
                        this.ProcessMouseMove();
                }
            }
        }
        private void SetCursor(Cursor cursor)
        {
            // fCursor is compared by reference, so assigning the same Cursor object again does
            // nothing. A new one is stored and Cursor.Current is set from the control's Cursor
            // property.
            if (this.fCursor == cursor)
                return;
            this.fCursor = cursor;
            Cursor.Current = this.Cursor;
        }
        private void AdjustMouseDataBeforeRowAdded(int rowBefore, int rowCount)
        {
            // checkHeaderAction is false, so a header action is not stopped by a row change.
            // Autoscroll, row resizing and drag selection are stopped without applying.
            this.StopAnyMouseAction(false, false);
            // The header area's RowIndex refers to a header row, so only grid areas are shifted. A
            // record at or after the insertion point moves down by the count. For example, row 5
            // with 3 rows inserted before row 4 becomes row 8.
            if (!this.fMouseData.IsEmpty && this.fMouseData.Area != iGMouseArea.Header && this.fMouseData.RowIndex >= rowBefore)
                this.fMouseData.RowIndex = this.fMouseData.RowIndex + rowCount;
            // Hit testing is deferred to the timer instead of being run now.
            this.RefreshMouseDataWithTimer();
        }
        private void AdjustMouseDataBeforeRowRemoved(int rowIndex, int rowCount)
        {
            this.StopAnyMouseAction(false, false);
            // Rows rowIndex to rowIndex + rowCount - 1 disappear. For example, removing 2 rows at
            // 3 empties a record on row 4 (its leave event is raised) and turns a record on row 7
            // into row 5.
            if (!this.fMouseData.IsEmpty && this.fMouseData.Area != iGMouseArea.Header && this.fMouseData.RowIndex >= rowIndex)
            {
                if (this.fMouseData.RowIndex < rowIndex + rowCount)
                    this.EmptyMouse();
                else
                    this.fMouseData.RowIndex = this.fMouseData.RowIndex - rowCount;
            }
            this.RefreshMouseDataWithTimer();
        }
        private void RefreshMouseDataWithTimer()
        {
            // One timer is created on first use and reused afterwards.
            if (this.fRefreshMouseDataTimer == null)
            {
                this.fRefreshMouseDataTimer = new Timer();
                this.fRefreshMouseDataTimer.Interval = 1;
                this.fRefreshMouseDataTimer.Tick += new EventHandler(this.fRefreshMouseDataTimer_Tick);
            }
            // A request made while a tick is pending is merged with it, so several row changes in
            // a row cause one hit test.
            if (this.fRefreshMouseDataTimer.Enabled)
                return;
            this.fRefreshMouseDataTimer.Enabled = true;
        }
        private void fRefreshMouseDataTimer_Tick(object sender, EventArgs e)
        {
            // The timer is disabled before the hit test so each request produces one refresh. A
            // tick that arrives after it was disabled is ignored.
            if (!this.fRefreshMouseDataTimer.Enabled)
                return;
            this.fRefreshMouseDataTimer.Enabled = false;
            this.ProcessMouseMove();
        }
        private bool StopAnyMouseAction(bool apply)
        {
            // The usual overload also lets an active header action be stopped.
            return this.StopAnyMouseAction(apply, true);
        }
        /// <summary>
        /// Returns true when an action was running and has now ended, except that for a header
        /// action or row resizing it returns what StopHeaderAction or StopResizingRow returns. The
        /// checks run in this order: header, autoscroll, row resizing, drag selection. A plain
        /// hover returns false and is left untouched.
        /// </summary>
        private bool StopAnyMouseAction(bool apply, bool checkHeaderAction)
        {
            if (this.fMouseData.IsEmpty)
                return false;
            if (checkHeaderAction && this.fMouseData.Area == iGMouseArea.Header)
                return this.StopHeaderAction(apply);
            if (this.IsAutoScroll())
            {
                this.StopAutoScroll();
                return true;
            }
            if (this.fIsRowResizing)
                return this.StopResizingRow(apply);
            if (!this.IsMousePressedSelection())
                return false;
            this.StopMousePressedSelection(apply);
            return true;
        }
        private void HScrollBarWheel(int delta)
        {
            // The wheel delta comes in units of 120 per notch and is multiplied before dividing,
            // so partial notches still count when several lines are scrolled. For example, delta
            // 40 with 3 lines gives 120 / 120 = 1 small change. A positive delta lowers the value.
            this.SetHScrollBarValue(this.fHScrollBar.Value - this.fHScrollBar.SmallChange * (delta * SystemInformation.MouseWheelScrollLines / 120), false);
        }
        private void VScrollBarWheel(int delta)
        {
            // Same calculation as the horizontal wheel. With delta -120 and 3 lines the value
            // rises by 3 small changes.
            this.SetVScrollBarValue(this.fVScrollBar.Value - this.fVScrollBar.SmallChange * (delta * SystemInformation.MouseWheelScrollLines / 120), false);
        }
        private bool StartMousePressedSelection(int x, int y, int startRowIndex, int startColOrder, Rectangle startBounds, int endRowIndex, int endColOrder, Rectangle endBounds, MouseButtons button)
        {
            // A drag selection can start only on a row of the Normal type. Otherwise false is
            // returned and the record is left unchanged.
            if (this.GetRowDataInternal(startRowIndex).Type != iGRowType.Normal)
                return false;
            // In row mode the start and end are pinned to column order 0, and their bounds span
            // the whole control width, so the drag covers whole rows.
            if (this.fRowMode)
            {
                startColOrder = 0;
                startBounds.X = 0;
                startBounds.Width = this.Width;
                endColOrder = 0;
                endBounds.X = 0;
                endBounds.Width = this.Width;
            }
            // SelectionStartChange handlers can cancel the drag by clearing DoDefault.
            if (!this.DoSelectionStartChange(startRowIndex, startColOrder, endRowIndex, endColOrder))
                return false;
            // The hovered area is about to be replaced by the selection record, so its leave
            // notification is raised first. If a handler emptied the record in the meantime, the
            // drag is abandoned.
            if (!this.fMouseData.IsEmpty)
            {
                if (this.fMouseData.Area == iGMouseArea.Cells)
                    this.DoCellMouseLeaveWrapper();
                else if (this.fMouseData.Area == iGMouseArea.Header)
                    this.DoColHdrMouseLeaveWrapper();
                else if (this.fMouseData.Area == iGMouseArea.RowHdr)
                    this.DoRowHdrMouseLeave();
                else if (this.fMouseData.Area == iGMouseArea.ResizeRow)
                    this.DoRowResizeAreaMouseLeave();
                if (this.fMouseData.IsEmpty)
                    return false;
            }
            // The tag starts with the end equal to the given end cell, zero autoscroll deltas and
            // the current scroll positions as a baseline. Its cells-area rectangle, clipped by the
            // start cell's frozen state, later decides when dragging outside starts autoscroll.
            iGSelectCellsData selectCellsData = new iGSelectCellsData(endRowIndex, endColOrder, this.ClipFrozenArea(endBounds, endRowIndex, endColOrder), this.ClipFrozenArea(this.GetCellsAreaBounds(), startRowIndex, startColOrder), 0, 0, this.fHScrollBar.Value, this.fVScrollBar.Value);
            // The record now holds the start cell with a span of 1x1, the PressedSelection area,
            // the Pressed state (so IsMouseCapturedByGrid becomes true) and the press point.
            this.fMouseData = new iGMouseEventsData(startRowIndex, 1, startColOrder, 1, iGMouseArea.PressedSelection, iGControlState.Pressed, this.ClipFrozenArea(startBounds, startRowIndex, startColOrder), new Point(x, y), selectCellsData, false, iGElemControl.None, button);
            this.MousePressed_InvalidateSelection();
            return true;
        }
        private bool IsMousePressedSelection()
        {
            return !this.fMouseData.IsEmpty && this.fMouseData.Area == iGMouseArea.PressedSelection;
        }
        private void ProcessSelectionMouseMovePressed(int x, int y)
        {
            int rowIndex;
            int colOrder;
            Rectangle bounds;
            // The cell under the pointer is found, or the nearest visible cell when the pointer is
            // off the cells. The bounds are then clipped the same way as at the start.
            this.GetCellAtPointForMousePressedSelection(x, y, this.fMouseData.RowIndex, this.fMouseData.ColOrder, out rowIndex, out colOrder, out bounds);
            bounds = this.ClipFrozenArea(bounds, rowIndex, colOrder);
            this.fMouseData.MousePos = new Point(x, y);
            iGSelectCellsData tag = (iGSelectCellsData)this.fMouseData.Tag;
            // Outside the cells area, directions and speeds are computed into DX and DY, and the
            // autoscroll timer is started once. Back inside, both are zeroed, so a timer that is
            // still running scrolls by nothing.
            if (!tag.CellsAreaBounds.Contains(this.fMouseData.MousePos))
            {
                iGAutoScrollMoveDirection autoScrollMoveDir = this.GetAutoScrollMoveDirection(x, y, tag.CellsAreaBounds, this.GetAutoScrollDirections(), out tag.DX, out tag.DY);
                if (autoScrollMoveDir != iGAutoScrollMoveDirection.None && this.fAutoScrollTimer == null)
                    this.StartSelectionAutoScroll();
            }
            else
            {
                tag.DX = 0;
                tag.DY = 0;
            }
            // Repainting and SelectionChanging happen only when the end cell changes. A handler
            // that ends the drag empties the record, and the method leaves before touching it
            // further.
            if (tag.EndRowIndex != rowIndex || tag.EndColOrder != colOrder)
            {
                tag.EndRowIndex = rowIndex;
                tag.EndColOrder = colOrder;
                this.MousePressed_InvalidateDeltaSelection(tag.EndBounds, bounds);
                this.DoSelectionChanging();
                if (this.fMouseData.IsEmpty)
                    return;
            }
            // Stored even when the end cell is unchanged, because its bounds move after scrolling.
            tag.EndBounds = bounds;
        }
        private void StopMousePressedSelection(bool apply)
        {
            // Ending a drag also discards the Shift-selection anchor.
            this.fBeginSelectWithShiftCell = iGCellNavigator.Empty;
            iGSelectCellsData tag = (iGSelectCellsData)this.fMouseData.Tag;
            // SelectionEndChange handlers can veto applying by clearing DoDefault. A cancelled
            // drag can never be applied by a handler.
            apply &= this.DoSelectionEndChange();
            if (this.fMouseData.IsEmpty)
                return;
            if (apply)
            {
                // In MultiExtended mode a drag without Ctrl replaces the existing selection. With
                // Ctrl held, the range is added to it.
                if (this.SelectionMode == iGSelectionMode.MultiExtended && (Control.ModifierKeys & Keys.Control) != Keys.Control)
                    this.DeselectAll(true, false, false);
                // Rows are selected from the start row to the end row. Otherwise the rectangle
                // between the two cells is selected, with column orders mapped to column indices.
                if (this.fRowMode)
                    this.SelectGroupOfRows(this.fMouseData.RowIndex, tag.EndRowIndex, true);
                else
                    this.SelectGroup(new iGCellNavigator(this.fMouseData.RowIndex, this.fColsMap[this.fMouseData.ColOrder]), new iGCellNavigator(tag.EndRowIndex, this.fColsMap[tag.EndColOrder]), true);
                this.DoSelectionChanged();
                if (this.fMouseData.IsEmpty)
                    return;
            }
            // The selection outline is repainted one last time while the tag is still readable,
            // and then the record is cleared.
            this.MousePressed_InvalidateSelection();
            this.fMouseData = iGMouseEventsData.Empty;
        }
        private void GetStartOrEndVisibleScrollableRow(int y, out int rowIndex, out int rowY, out int rowHeight)
        {
            int endRowIndex;
            int endRowY;
            int endRowHeight;
            // Two rows are fetched. The second triple is returned unless y is above its top, in
            // which case the first triple is returned instead.
            this.GetStartEndVisibleScrollableRow(out endRowIndex, out endRowY, out endRowHeight, out rowIndex, out rowY, out rowHeight);
            if (y < rowY)
            {
                rowIndex = endRowIndex;
                rowY = endRowY;
                rowHeight = endRowHeight;
            }
        }
        private void GetStartOrEndVisibleScrollableCol(int x, out int colOrder, out int colX, out int colWidth)
        {
            int endColOrder;
            int endColX;
            int endColWidth;
            this.GetStartEndVisibleScrollableCol(out endColOrder, out endColX, out endColWidth, out colOrder, out colX, out colWidth);
            // Same choice for columns. The first triple replaces the second when x is left of its
            // left edge, or right of it in right-to-left layout. An x equal to colX keeps the
            // second.
            if (x < colX && this.RightToLeft == RightToLeft.No || x > colX && this.RightToLeft == RightToLeft.Yes)
            {
                colOrder = endColOrder;
                colX = endColX;
                colWidth = endColWidth;
            }
        }
        private void GetFirstVisibleRowIncludingFrozen(int borderSize, int headerSize, out int rowIndex, out int rowY, out int rowHeight)
        {
            rowIndex = 0;
            rowY = 0;
            rowHeight = 0;
            // Scans from row 0 for the first row that is visible and whose parent is expanded. Its
            // y is placed just under the border and header. If no row qualifies, all three outputs
            // stay 0.
            for (int index = 0; index < this.fRowCount; ++index)
            {
                iGRowData rowDataInternal = this.GetRowDataInternal(index);
                if (IsRowVisible(rowDataInternal.Visible, rowDataInternal.ParentExpanded))
                {
                    rowIndex = index;
                    rowHeight = rowDataInternal.Height;
                    rowY = borderSize + headerSize;
                    break;
                }
            }
        }
        private void GetFirstVisibleColIncludingFrozen(bool rightToLeft, int borderSize, int rowHdrWidth, out int colOrder, out int colX, out int colWidth)
        {
            colOrder = 0;
            colX = 0;
            colWidth = 0;
            // Scans columns in display order for the first visible one. The width includes the
            // group-object extra width. If none is visible, all outputs stay 0.
            for (int index = 0; index < this.fColCount; ++index)
            {
                int colIndex = this.fColsMap[index];
                iGColData colData = this.fColDatas[colIndex];
                if (IsColVisible(colData.Visible, colData.ShowWhenGrouped, colIndex))
                {
                    colOrder = index;
                    colWidth = colData.Width + GetGroupObjectExtraColWidth();
                    if (rightToLeft)
                    {
                        // In right-to-left layout the column sits against the right side. For
                        // example, Width 500, border 2, row header 40 and column width 80 give x =
                        // 500 - 2 - 40 - 80 = 378.
                        colX = this.Width - borderSize - rowHdrWidth - colWidth;
                        break;
                    }
                    else
                    {
                        colX = borderSize + rowHdrWidth;
                        break;
                    }
                }
            }
        }
        /// <summary>
        /// Returns true only when the pointer hits a cell directly. Otherwise the outputs are
        /// clamped to a nearby visible row or column and false is returned, but the bounds are
        /// still built from them.
        /// </summary>
        private bool GetCellAtPointForMousePressedSelection(int x, int y, int startSelRowIndex, int startSelColOrder, out int rowIndex, out int colOrder, out Rectangle bounds)
        {
            bool result = true;
            int rowY;
            int rowHeight;
            int colX;
            int colWidth;
            int borderSize = this.GetBorderSize();
            int headerHeight = this.GetHeaderWithGroupBoxAreaHeight();
            // The frozen-row band runs from the top of the control down to the border, the header
            // with its group box area and the frozen rows' height.
            bool isInFrozenRows = y < borderSize + headerHeight + this.fFrozenRowsHeight;
            // A drag that starts in frozen rows takes a row hit directly. Otherwise it snaps to
            // the first visible row when the pointer is in the frozen band, or to a scrollable
            // edge row.
            if (startSelRowIndex < this.fFrozenRowCount)
            {
                if (!this.GetRowFromY(y, out rowIndex, out rowY, out rowHeight))
                {
                    if (isInFrozenRows)
                        this.GetFirstVisibleRowIncludingFrozen(borderSize, headerHeight, out rowIndex, out rowY, out rowHeight);
                    else
                        this.GetStartOrEndVisibleScrollableRow(y, out rowIndex, out rowY, out rowHeight);
                    result = false;
                }
            }
            else if (this.fFrozenRowCount > 0 && startSelRowIndex >= this.fFrozenRowCount)
            {
                // A drag that starts in scrollable rows can reach into the frozen band only while
                // the vertical scroll is at 0. When scrolled, the end snaps to a scrollable edge
                // row instead.
                if (isInFrozenRows)
                {
                    if (this.fVScrollBar.Value == 0)
                    {
                        if (!this.GetRowFromY(y, out rowIndex, out rowY, out rowHeight))
                        {
                            this.GetFirstVisibleRowIncludingFrozen(borderSize, headerHeight, out rowIndex, out rowY, out rowHeight);
                            result = false;
                        }
                    }
                    else
                    {
                        this.GetStartOrEndVisibleScrollableRow(y, out rowIndex, out rowY, out rowHeight);
                        result = false;
                    }
                }
                else if (!this.GetRowFromY(y, out rowIndex, out rowY, out rowHeight))
                {
                    this.GetStartOrEndVisibleScrollableRow(y, out rowIndex, out rowY, out rowHeight);
                    result = false;
                }
            }
            else if (!this.GetRowFromY(y, out rowIndex, out rowY, out rowHeight))
            {
                this.GetStartOrEndVisibleScrollableRow(y, out rowIndex, out rowY, out rowHeight);
                result = false;
            }
            int width = this.fRowHeader.GetWidth();
            // In row mode any x maps to column order 0, spanning the control width.
            if (this.fRowMode)
            {
                colOrder = 0;
                colX = 0;
                colWidth = this.Width;
            }
            else
            {
                bool isRightToLeft = this.RightToLeft == RightToLeft.Yes;
                // The frozen-column band is measured from the left, or from the right in
                // right-to-left layout, past the border and the row header.
                bool isInFrozenCols = !isRightToLeft && x < borderSize + width + this.fFrozenColsWidth || isRightToLeft && x >= this.Width - borderSize - width - this.fFrozenColsWidth;
                if (startSelColOrder < this.fFrozenColCount)
                {
                    if (!this.GetColFromXInternal(x, 0, true, out colOrder, out colX, out colWidth))
                    {
                        if (isInFrozenCols)
                            this.GetFirstVisibleColIncludingFrozen(isRightToLeft, borderSize, width, out colOrder, out colX, out colWidth);
                        else
                            this.GetStartOrEndVisibleScrollableCol(x, out colOrder, out colX, out colWidth);
                        result = false;
                    }
                }
                else if (this.fFrozenColCount > 0 && isInFrozenCols)
                {
                    if (this.fHScrollBar.Value == 0)
                    {
                        if (!this.GetColFromXInternal(x, 0, true, out colOrder, out colX, out colWidth))
                        {
                            this.GetFirstVisibleColIncludingFrozen(isRightToLeft, borderSize, width, out colOrder, out colX, out colWidth);
                            result = false;
                        }
                    }
                    else
                    {
                        this.GetStartOrEndVisibleScrollableCol(x, out colOrder, out colX, out colWidth);
                        result = false;
                    }
                }
                else if (!this.GetColFromXInternal(x, 0, true, out colOrder, out colX, out colWidth))
                {
                    this.GetStartOrEndVisibleScrollableCol(x, out colOrder, out colX, out colWidth);
                    result = false;
                }
            }
            bounds = new Rectangle(colX, rowY, colWidth, rowHeight);
            return result;
        }
        private Rectangle MousePressedSelection_AdjustBoundsForRowTextCell(Rectangle bounds)
        {
            iGDisposition colDisposition = this.GetColDisposition(this.fMouseData.ColOrder, this.IsRowTextVisible());
            Rectangle rectangle = bounds;
            // A RowText cell is given the full row height and moved up by the normal cell height.
            // For example, y 120 with a row height of 50 and a normal cell height of 20 becomes y
            // 100 and height 50. An AboveRowText cell only gets the full height.
            if (colDisposition == iGDisposition.RowText)
            {
                iGRowData rowDataInternal = this.GetRowDataInternal(this.fMouseData.RowIndex);
                rectangle.Height = rowDataInternal.Height;
                rectangle.Y -= rowDataInternal.NormalCellHeight;
            }
            else if (colDisposition == iGDisposition.AboveRowText)
            {
                iGRowData rowDataInternal = this.GetRowDataInternal(this.fMouseData.RowIndex);
                rectangle.Height = rowDataInternal.Height;
            }
            return rectangle;
        }
        private Rectangle MousePressed_GetStartBounds()
        {
            // In row mode the stored full-width bounds already cover the row.
            if (this.fRowMode)
                return this.fMouseData.Bounds;
            Rectangle bounds = this.fMouseData.Bounds;
            iGRowData rowDataInternal = this.GetRowDataInternal(this.fMouseData.RowIndex);
            bool isTreeCol;
            if (this.IsTreeColSpecified())
                isTreeCol = this.IsTreeCol(this.GetColIndex(this.fMouseData.ColOrder));
            else
                isTreeCol = this.IsFirstVisibleCol(this.fMouseData.ColOrder);
            // For a nested row (level above 0) in the tree column, among scrollable rows while
            // frozen rows exist, the start bounds are widened by indent times level. For example,
            // level 2 with an indent of 16 adds 32. In left-to-right layout x also moves left by
            // the group-object extra width.
            if (rowDataInternal.Level > 0 && this.fMouseData.RowIndex >= this.fFrozenRowCount && this.fFrozenRowCount > 0 && isTreeCol)
            {
                if (this.RightToLeft == RightToLeft.Yes)
                {
                    bounds.Width += this.fLevelIndent * rowDataInternal.Level;
                }
                else
                {
                    bounds.X -= this.GetGroupObjectExtraColWidth();
                    bounds.Width += this.fLevelIndent * rowDataInternal.Level;
                }
            }
            return bounds;
        }
        private void MousePressed_InvalidateSelection()
        {
            // Repaints the whole rectangle spanned by the start and end cells.
            this.Invalidate(Rectangle.Union(this.MousePressed_GetStartBounds(), ((iGSelectCellsData)this.fMouseData.Tag).EndBounds));
        }
        private void MousePressed_InvalidateDeltaSelection(Rectangle oldEndSelectionBounds, Rectangle newEndSelectionBounds)
        {
            // Only the part where the old and new selection rectangles differ is repainted. If
            // nothing differs, nothing is invalidated.
            Rectangle startBounds = this.MousePressed_GetStartBounds();
            Rectangle oldSelectionBounds = Rectangle.Union(startBounds, oldEndSelectionBounds);
            Rectangle newSelectionBounds = Rectangle.Union(startBounds, newEndSelectionBounds);
            Rectangle difference = this.RectanglesDifference(oldSelectionBounds, newSelectionBounds);
            if (difference.IsEmpty)
                return;
            this.Invalidate(difference);
        }
        private Rectangle ClipFrozenArea(Rectangle cellBounds, int rowIndex, int colOrder)
        {
            // A row counts as scrollable from fFrozenRowCount on. A column counts as scrollable
            // from fFrozenColCount on, but never in row mode, whose bounds span the control.
            return this.ClipFrozenArea(cellBounds, rowIndex >= this.fFrozenRowCount, colOrder >= this.fFrozenColCount && !this.fRowMode);
        }
        /// <summary>
        /// Finds the span covering the places where two intervals differ, given their near and far
        /// edges. For example, near 10 vs 10 and far 50 vs 80 gives coord 50, size 30, while near
        /// 10 vs 30 and far 50 vs 80 gives 10 and 70. Equal intervals return false with zeros.
        /// </summary>
        private bool CoordinatesDifference(int nearCoord1, int nearCoord2, int farCoord1, int farCoord2, out int coord, out int size)
        {
            int nearDelta = nearCoord1 - nearCoord2;
            if (nearDelta != 0)
            {
                if (nearDelta > 0)
                {
                    coord = nearCoord2;
                    size = nearDelta;
                }
                else
                {
                    coord = nearCoord1;
                    size = -nearDelta;
                }
                int farDelta = farCoord1 - farCoord2;
                // When both edges differ, the span runs from the smaller near edge to the larger
                // far edge.
                if (farDelta != 0)
                {
                    if (farDelta > 0)
                        size = farCoord1 - coord;
                    else
                        size = farCoord2 - coord;
                }
            }
            else
            {
                int farDelta = farCoord1 - farCoord2;
                if (farDelta != 0)
                {
                    if (farDelta > 0)
                    {
                        coord = farCoord2;
                        size = farDelta;
                    }
                    else
                    {
                        coord = farCoord1;
                        size = -farDelta;
                    }
                }
                else
                {
                    coord = 0;
                    size = 0;
                    return false;
                }
            }
            return true;
        }
        private Rectangle RectanglesDifference(Rectangle rect1, Rectangle rect2)
        {
            int x;
            int width;
            bool hasHorzDifference;
            // With no horizontal difference, rect1's x and width are used, so only the strip that
            // changed vertically is returned.
            if (!this.CoordinatesDifference(rect1.X, rect2.X, rect1.Right, rect2.Right, out x, out width))
            {
                x = rect1.X;
                width = rect1.Width;
                hasHorzDifference = false;
            }
            else
                hasHorzDifference = true;
            int y;
            int height;
            // Neither axis differs, so the rectangles are equal and nothing is returned to
            // repaint.
            if (!this.CoordinatesDifference(rect1.Y, rect2.Y, rect1.Bottom, rect2.Bottom, out y, out height))
            {
                if (!hasHorzDifference)
                    return Rectangle.Empty;
                y = rect1.Y;
                height = rect1.Height;
            }
            else if (hasHorzDifference)
                return Rectangle.Union(rect1, rect2);
            return new Rectangle(x, y, width, height);
        }
        private void StartSelectionAutoScroll()
        {
            this.StartAutoScrollTimer(new EventHandler(this.SelectionAutoScrollTick));
        }
        private void SelectionAutoScrollTick(object sender, EventArgs e)
        {
            // The timer stops itself once the drag has ended. Otherwise it scrolls by the deltas
            // last set from the pointer position.
            if (!this.IsMousePressedSelection())
            {
                this.StopAutoScrollTimer();
            }
            else
            {
                iGSelectCellsData tag = (iGSelectCellsData)this.fMouseData.Tag;
                this.AutoScrollScrollBars(tag.DX, tag.DY);
            }
        }
        private void MousePressedSelectionOnScroll()
        {
            iGSelectCellsData tag = (iGSelectCellsData)this.fMouseData.Tag;
            Rectangle bounds = this.fMouseData.Bounds;
            // The start bounds move by the scroll change since the last call, only along axes
            // where the start cell scrolls. For example, in left-to-right layout, horizontal 0
            // going to 30 moves x by -30. Right-to-left layout flips the horizontal sign.
            if (this.RightToLeft == RightToLeft.Yes)
                bounds.Offset(this.fMouseData.ColOrder >= this.fFrozenColCount && !this.fRowMode ? this.fHScrollBar.Value - tag.OldHScrollValue : 0, this.fMouseData.RowIndex >= this.fFrozenRowCount ? tag.OldVScrollValue - this.fVScrollBar.Value : 0);
            else
                bounds.Offset(this.fMouseData.ColOrder >= this.fFrozenColCount && !this.fRowMode ? tag.OldHScrollValue - this.fHScrollBar.Value : 0, this.fMouseData.RowIndex >= this.fFrozenRowCount ? tag.OldVScrollValue - this.fVScrollBar.Value : 0);
            this.fMouseData.Bounds = bounds;
            // The new scroll values become the baseline for the next scroll.
            tag.OldHScrollValue = this.fHScrollBar.Value;
            tag.OldVScrollValue = this.fVScrollBar.Value;
            // The content moved under a stationary pointer, so the end cell is worked out again
            // from the last stored mouse position.
            this.ProcessSelectionMouseMovePressed(this.fMouseData.MousePos.X, this.fMouseData.MousePos.Y);
        }
        private bool DoSelectionStartChange(int startRowIndex, int startColOrder, int endRowIndex, int endColOrder)
        {
            // Event arguments carry the column index from fColsMap minus one, and handlers cancel
            // the start by clearing DoDefault.
            iGSelectionStartEndChangeEventArgs e = new iGSelectionStartEndChangeEventArgs(startRowIndex, this.fColsMap[startColOrder] - 1, endRowIndex, this.fColsMap[endColOrder] - 1);
            this.OnSelectionStartChange(e);
            return e.DoDefault;
        }
        private void DoSelectionChanging()
        {
            iGSelectCellsData tag = this.fMouseData.Tag as iGSelectCellsData;
            // Reports the range between the record's start cell and the tag's current end. It
            // cannot cancel anything.
            iGSelectionChangingEventArgs e = new iGSelectionChangingEventArgs(this.fMouseData.RowIndex, this.fColsMap[this.fMouseData.ColOrder] - 1, tag.EndRowIndex, this.fColsMap[tag.EndColOrder] - 1);
            this.OnSelectionChanging(e);
        }
        private bool DoSelectionEndChange()
        {
            iGSelectCellsData tag = this.fMouseData.Tag as iGSelectCellsData;
            // Its DoDefault is combined with apply in StopMousePressedSelection.
            iGSelectionStartEndChangeEventArgs e = new iGSelectionStartEndChangeEventArgs(this.fMouseData.RowIndex, this.fColsMap[this.fMouseData.ColOrder] - 1, tag.EndRowIndex, this.fColsMap[tag.EndColOrder] - 1);
            this.OnSelectionEndChange(e);
            return e.DoDefault;
        }
        private void DoCellMouseLeaveWrapper()
        {
            // The grid tooltip is cleared after the leave event, whichever handler ran.
            this.DoCellMouseLeave();
            this.GridToolTipClear();
        }
        private void DoCellMouseLeave()
        {
            // Raised with the record's bounds, and the hot cell is then repainted if it needs it.
            iGCellMouseEnterLeaveEventArgs e = new iGCellMouseEnterLeaveEventArgs(this.fMouseData.RowIndex, this.fColsMap[this.fMouseData.ColOrder] - 1, this.fMouseData.Bounds);
            this.OnCellMouseLeave(e);
            this.InvalidateMouseDataCellOnHotChangedIfRequired();
        }
        private void DoCellMouseEnter()
        {
            // Same as leave: the event is raised first, then the hot repaint check runs.
            iGCellMouseEnterLeaveEventArgs e = new iGCellMouseEnterLeaveEventArgs(this.fMouseData.RowIndex, this.fColsMap[this.fMouseData.ColOrder] - 1, this.fMouseData.Bounds);
            this.OnCellMouseEnter(e);
            this.InvalidateMouseDataCellOnHotChangedIfRequired();
        }
        private void DoCellMouseMove(MouseButtons button)
        {
            // Carries the button, the stored bounds, the last mouse position and the element
            // control recorded for the cell.
            iGCellMouseMoveEventArgs e = new iGCellMouseMoveEventArgs(this.fMouseData.RowIndex, this.fColsMap[this.fMouseData.ColOrder] - 1, button, this.fMouseData.Bounds, this.fMouseData.MousePos, this.fMouseData.ElemControl);
            this.OnCellMouseMove(e);
        }
        private bool DoCellMouseDown(MouseButtons buttons, Keys modifierKeys)
        {
            // Handlers suppress the default press handling by clearing DoDefault.
            iGCellMouseDownEventArgs e = new iGCellMouseDownEventArgs(this.fMouseData.RowIndex, this.fColsMap[this.fMouseData.ColOrder] - 1, buttons, this.fMouseData.Bounds, this.fMouseData.MousePos, modifierKeys, this.fMouseData.ElemControl);
            this.OnCellMouseDown(e);
            return e.DoDefault;
        }
        private bool DoCellMouseUp(MouseButtons button, Keys modifierKeys)
        {
            // The returned DoDefault tells the caller whether to run the default release handling.
            iGCellMouseUpEventArgs e = new iGCellMouseUpEventArgs(this.fMouseData.RowIndex, this.fColsMap[this.fMouseData.ColOrder] - 1, button, this.fMouseData.Bounds, this.fMouseData.MousePos, modifierKeys, this.fMouseData.ElemControl);
            this.OnCellMouseUp(e);
            return e.DoDefault;
        }
        private bool DoCellClick(Keys modifierKeys, iGElemControl elemControl)
        {
            // The element control comes from the caller rather than from the record, and DoDefault
            // is returned the same way.
            iGCellClickEventArgs e = new iGCellClickEventArgs(this.fMouseData.RowIndex, this.fColsMap[this.fMouseData.ColOrder] - 1, this.fMouseData.Bounds, modifierKeys, elemControl);
            this.OnCellClick(e);
            return e.DoDefault;
        }
    }
}
