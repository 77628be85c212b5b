/*
 * Turns raw mouse input over the grid's cells and column headers into grid events and default
 * actions: hover tracking, pressing, clicking, double-clicking, tree-row toggling, drag start,
 * mouse-pressed selection and interactive column resizing. The ProcessCells* and
 * ProcessHeaderMouseMoveColResize methods update fMouseData, which describes the element under the
 * mouse and the current gesture, and then raise events through the Do* helpers. Those helpers
 * build event args from fMouseData and pass them to the overridable On* raisers. Where a helper
 * returns DoDefault, the caller uses it to decide whether to continue its built-in handling.
 * Because handlers run between steps, nearly every raise is followed by an fMouseData.IsEmpty
 * check so that processing stops if the mouse data was cleared meanwhile. Column resizing keeps
 * its running state in fMouseData.Tag as an iGColResizeData created by BeginColResize and updated
 * on each move.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design.Serialization;
using System.Drawing;
using System.Drawing.Printing;
using System.Xml.Schema;
using System.Windows.Forms;

#pragma warning disable 1591

namespace EvteRio.Windows.iGridLib
{
    #region declaration

    public partial class iGrid : Control, ISupportInitialize
    {
        #region Private methods

        #region Mouse and Keyboard Event Raising

        #region Overridable Event Raising

        /// <summary>
        /// Every On* raiser below follows one pattern: the subscriber list is read once into a
        /// local and then invoked only if it is non-null, so a handler removed on another thread
        /// between the test and the call cannot cause a null dereference.
        /// </summary>
        protected virtual void OnSelectionStartChange(iGSelectionStartEndChangeEventArgs e)
        {
            var eventDeleg = SelectionStartChange;
            if (eventDeleg != null)
                eventDeleg(this, e);
        }

        protected virtual void OnSelectionChanging(iGSelectionChangingEventArgs e)
        {
            var eventDeleg = SelectionChanging;
            if (eventDeleg != null)
                eventDeleg(this, e);
        }

        protected virtual void OnSelectionEndChange(iGSelectionStartEndChangeEventArgs e)
        {
            var eventDeleg = SelectionEndChange;
            if (eventDeleg != null)
                eventDeleg(this, e);
        }

        protected virtual void OnCellDoubleClick(iGCellDoubleClickEventArgs e)
        {
            var eventDeleg = dh;
            if (eventDeleg != null)
                eventDeleg(this, e);
        }

        protected virtual void OnCellMouseDown(iGCellMouseDownEventArgs e)
        {
            var eventDeleg = dd;
            if (eventDeleg != null)
                eventDeleg(this, e);
        }

        protected virtual void OnCellMouseUp(iGCellMouseUpEventArgs e)
        {
            var eventDeleg = de;
            if (eventDeleg != null)
                eventDeleg(this, e);
        }

        protected virtual void OnCellMouseEnter(iGCellMouseEnterLeaveEventArgs e)
        {
            var eventDeleg = df;
            if (eventDeleg != null)
                eventDeleg(this, e);
        }

        protected virtual void OnCellMouseLeave(iGCellMouseEnterLeaveEventArgs e)
        {
            var eventDeleg = dg;
            if (eventDeleg != null)
                eventDeleg(this, e);
        }

        protected virtual void OnCellMouseMove(iGCellMouseMoveEventArgs e)
        {
            var eventDeleg = dj;
            if (eventDeleg != null)
                eventDeleg(this, e);
        }

        protected virtual void OnCellClick(iGCellClickEventArgs e)
        {
            var eventDeleg = di;
            if (eventDeleg != null)
                eventDeleg(this, e);
        }

        protected virtual void OnCellEllipsisButtonClick(iGEllipsisButtonClickEventArgs e)
        {
            var eventDeleg = dk;
            if (eventDeleg != null)
                eventDeleg(this, e);
        }

        protected virtual void OnStartDragCell(iGStartDragCellEventArgs e)
        {
            var eventDeleg = gh;
            if (eventDeleg != null)
                eventDeleg(this, e);
        }

        protected virtual void OnColHdrMouseEnter(iGColHdrMouseEnterLeaveEventArgs e)
        {
            var eventDeleg = cr;
            if (eventDeleg != null)
                eventDeleg(this, e);
        }

        protected virtual void OnColHdrMouseLeave(iGColHdrMouseEnterLeaveEventArgs e)
        {
            var eventDeleg = cs;
            if (eventDeleg != null)
                eventDeleg(this, e);
        }

        protected virtual void OnColHdrMouseMove(iGColHdrMouseMoveEventArgs e)
        {
            var eventDeleg = ct;
            if (eventDeleg != null)
                eventDeleg(this, e);
        }

        protected virtual void OnColHdrClick(iGColHdrClickEventArgs e)
        {
            var eventDeleg = cn;
            if (eventDeleg != null)
                eventDeleg(this, e);
        }

        protected virtual void OnColHdrDoubleClick(iGColHdrDoubleClickEventArgs e)
        {
            var eventDeleg = co;
            if (eventDeleg != null)
                eventDeleg(this, e);
        }

        protected virtual void OnColDividerDoubleClick(iGColDividerDoubleClickEventArgs e)
        {
            var eventDeleg = cu;
            if (eventDeleg != null)
                eventDeleg(this, e);
        }

        protected virtual void OnColHdrMouseDown(iGColHdrMouseDownEventArgs e)
        {
            var eventDeleg = cp;
            if (eventDeleg != null)
                eventDeleg(this, e);
        }

        protected virtual void OnColHdrMouseUp(iGColHdrMouseUpEventArgs e)
        {
            var eventDeleg = cq;
            if (eventDeleg != null)
                eventDeleg(this, e);
        }

        protected virtual void OnColWidthStartChange(iGColWidthEventArgs e)
        {
            var eventDeleg = cv;
            if (eventDeleg != null)
                eventDeleg(this, e);
        }

        protected virtual void OnColWidthChanging(iGColWidthEventArgs e)
        {
            var eventDeleg = cz;
            if (eventDeleg != null)
                eventDeleg(this, e);
        }

        protected virtual void OnColWidthEndChange(iGColWidthEventArgs e)
        {
            var eventDeleg = cw;
            if (eventDeleg != null)
                eventDeleg(this, e);
        }

        protected virtual void OnColHdrEndDrag(iGColHdrEndDragEventArgs e)
        {
            var eventDeleg = db;
            if (eventDeleg != null)
                eventDeleg(this, e);
        }

        protected void OnColHdrStartDrag(iGColHdrStartDragEventArgs e)
        {
            var eventDeleg = da;
            if (eventDeleg != null)
                eventDeleg(this, e);
        }

        protected virtual void OnColHdrDragging(iGColHdrEndDragEventArgs e)
        {
            var eventDeleg = dc;
            if (eventDeleg != null)
                eventDeleg(this, e);
        }

        #endregion Overridable Event Raising

        /// <summary>
        /// The hot header stays drawn while a header drop-down is open, so fColHdrDrawnHot is reset
        /// only when none is active; the leave event and tooltip clearing happen in either case.
        /// </summary>
        private void DoColHdrMouseLeaveWrapper()
        {
            if (! fColHdrDropDownActive)
                fColHdrDrawnHot = iGColHdrNavigator.Empty;

            DoColHdrMouseLeave();

            GridToolTipClear();
        }

        /// <summary>
        /// Builds the leave event from fMouseData, so it must run before fMouseData is replaced
        /// with data for the new position; afterwards it restores the default cursor and repaints
        /// the header if its hot look changes.
        /// </summary>
        private void DoColHdrMouseLeave()
        {
            // The column index in all header and cell event args is the internal index minus one,
            // e.g. an internal index of 3 is reported as 2.
            OnColHdrMouseLeave(new iGColHdrMouseEnterLeaveEventArgs(fMouseData.RowIndex, GetColIndexOfColHdr(fMouseData.IsHeaderExtraCell, fMouseData.IsRowHdrHdr, fMouseData.RowIndex, fMouseData.ColOrder) - 1, GetColHdrKind(fMouseData.IsHeaderExtraCell, fMouseData.IsRowHdrHdr, fMouseData.ColOrder), fMouseData.Bounds));

            SetCursor(null);
            InvalidateMouseDataCellOnHotChangedIfRequired();
        }

        private void DoColHdrMouseEnter()
        {
            OnColHdrMouseEnter(new iGColHdrMouseEnterLeaveEventArgs(fMouseData.RowIndex,
                    GetColIndexOfColHdr(fMouseData.IsHeaderExtraCell, fMouseData.IsRowHdrHdr, fMouseData.RowIndex, fMouseData.ColOrder) - 1,
                    GetColHdrKind(fMouseData.IsHeaderExtraCell, fMouseData.IsRowHdrHdr, fMouseData.ColOrder), fMouseData.Bounds));
            InvalidateMouseDataCellOnHotChangedIfRequired();
        }

        /// <summary>
        /// Unlike the enter and leave events, the move event also carries the pressed buttons and
        /// the current mouse position from fMouseData.
        /// </summary>
        private void DoColHdrMouseMove(MouseButtons button)
        {
            iGColHdrMouseMoveEventArgs e = new iGColHdrMouseMoveEventArgs(fMouseData.RowIndex,
                GetColIndexOfColHdr(fMouseData.IsHeaderExtraCell, fMouseData.IsRowHdrHdr, fMouseData.RowIndex, fMouseData.ColOrder) - 1,
                    GetColHdrKind(fMouseData.IsHeaderExtraCell, fMouseData.IsRowHdrHdr, fMouseData.ColOrder), button, fMouseData.Bounds, fMouseData.MousePos);
            OnColHdrMouseMove(e);
        }

        /// <summary>
        /// Width events resolve the column through GetColIndexOfMergedCells rather than the
        /// header-kind aware GetColIndexOfColHdr used by the header mouse events.
        /// </summary>
        private void DoColWidthStartChange(int width)
        {
            OnColWidthStartChange(new iGColWidthEventArgs(fMouseData.RowIndex, GetColIndexOfMergedCells(fMouseData.RowIndex, fMouseData.ColOrder) - 1, width));
        }

        private void DoColWidthEndChange(int width)
        {
            OnColWidthEndChange(new iGColWidthEventArgs(fMouseData.RowIndex, GetColIndexOfMergedCells(fMouseData.RowIndex, fMouseData.ColOrder) - 1, width));
        }

        private void DoColWidthChanging(int newWidth)
        {
            OnColWidthChanging(new iGColWidthEventArgs(fMouseData.RowIndex, GetColIndexOfMergedCells(fMouseData.RowIndex, fMouseData.ColOrder) - 1, newWidth));
        }

        /// <summary>
        /// Reads ModifierKeys at the moment of raising; a false DoDefault set by a handler tells
        /// the caller to skip its default mouse-down handling.
        /// </summary>
        private bool DoColHdrMouseDown(MouseButtons button)
        {
            iGColHdrMouseDownEventArgs e = new iGColHdrMouseDownEventArgs(fMouseData.RowIndex,
                                GetColIndexOfColHdr(fMouseData.IsHeaderExtraCell, fMouseData.IsRowHdrHdr, fMouseData.RowIndex, fMouseData.ColOrder) - 1,
                                GetColHdrKind(fMouseData.IsHeaderExtraCell, fMouseData.IsRowHdrHdr, fMouseData.ColOrder), button, fMouseData.Bounds, fMouseData.MousePos, ModifierKeys, fMouseData.ElemControl);

            OnColHdrMouseDown(e);
            return e.DoDefault;
        }

        /// <summary>
        /// Takes the modifier keys from the caller instead of reading them here, so they reflect
        /// the state captured when the button was released.
        /// </summary>
        private void DoColHdrMouseUp(Keys modifierKeys, MouseButtons button)
        {
            iGColHdrMouseUpEventArgs e = new iGColHdrMouseUpEventArgs(fMouseData.RowIndex,
                            GetColIndexOfColHdr(fMouseData.IsHeaderExtraCell, fMouseData.IsRowHdrHdr, fMouseData.RowIndex, fMouseData.ColOrder) - 1,
                            GetColHdrKind(fMouseData.IsHeaderExtraCell, fMouseData.IsRowHdrHdr, fMouseData.ColOrder), button, fMouseData.Bounds, fMouseData.MousePos, modifierKeys);

            OnColHdrMouseUp(e);
        }

        /// <summary>
        /// The target order is passed unchanged for a drop on the group box and lowered by one
        /// otherwise, e.g. newOrder 4 becomes 3 for a drop among the columns; DoColHdrEndDrag maps
        /// it the same way.
        /// </summary>
        private bool DoColHdrDragging(int newOrder, bool toGroupBox)
        {
            iGColHdrEndDragEventArgs e = new iGColHdrEndDragEventArgs(fMouseData.RowIndex,
                GetColIndexOfMergedCells(fMouseData.RowIndex, fMouseData.ColOrder) - 1, toGroupBox ? newOrder : newOrder - 1, toGroupBox);

            OnColHdrDragging(e);
            return e.DoDefault;
        }

        /// <summary>
        /// Returns the handler's DoDefault so the caller can cancel the header drag before it
        /// begins.
        /// </summary>
        private bool DoColHdrStartDrag()
        {
            iGColHdrStartDragEventArgs e = new iGColHdrStartDragEventArgs(fMouseData.RowIndex,
                            GetColIndexOfMergedCells(fMouseData.RowIndex, fMouseData.ColOrder) - 1);

            OnColHdrStartDrag(e);
            return e.DoDefault;
        }

        private bool DoColHdrEndDrag(int newOrder, bool toGroupBox)
        {
            iGColHdrEndDragEventArgs e = new iGColHdrEndDragEventArgs(fMouseData.RowIndex,
                            GetColIndexOfMergedCells(fMouseData.RowIndex, fMouseData.ColOrder) - 1, toGroupBox ? newOrder : newOrder - 1, toGroupBox);

            OnColHdrEndDrag(e);
            return e.DoDefault;
        }

        /// <summary>
        /// Uses the row and column order passed in, not fMouseData, and maps the order to a column
        /// index through fColsMap before the usual minus-one shift.
        /// </summary>
        private bool DoColDividerDoubleClick(int rowIndex, int colOrder)
        {
            iGColDividerDoubleClickEventArgs e = new iGColDividerDoubleClickEventArgs(rowIndex, fColsMap[colOrder] - 1);

            OnColDividerDoubleClick(e);
            return e.DoDefault;
        }

        private void DoColHdrDoubleClick()
        {
            iGColHdrDoubleClickEventArgs e = new iGColHdrDoubleClickEventArgs(fMouseData.RowIndex,
                            GetColIndexOfColHdr(fMouseData.IsHeaderExtraCell, fMouseData.IsRowHdrHdr, fMouseData.RowIndex, fMouseData.ColOrder) - 1,
                            GetColHdrKind(fMouseData.IsHeaderExtraCell, fMouseData.IsRowHdrHdr, fMouseData.ColOrder), fMouseData.Bounds);

            OnColHdrDoubleClick(e);
        }

        private bool DoColHdrClick(Keys mofifierKeys)
        {
            iGColHdrClickEventArgs e = new iGColHdrClickEventArgs(fMouseData.RowIndex,
                            GetColIndexOfColHdr(fMouseData.IsHeaderExtraCell, fMouseData.IsRowHdrHdr, fMouseData.RowIndex, fMouseData.ColOrder) - 1,
                            GetColHdrKind(fMouseData.IsHeaderExtraCell, fMouseData.IsRowHdrHdr, fMouseData.ColOrder), fMouseData.Bounds, mofifierKeys);

            OnColHdrClick(e);
            return e.DoDefault;
        }

        /// <summary>
        /// The element control pressed, from fMouseData.ElemControl, is passed so handlers can tell
        /// a double-click on a cell control from one on the cell body.
        /// </summary>
        private bool DoCellDoubleClick()
        {
            iGCellDoubleClickEventArgs e = new iGCellDoubleClickEventArgs(fMouseData.RowIndex,        //Row index
                                          fColsMap[fMouseData.ColOrder] - 1, fMouseData.Bounds,   //Col index
                                                                        fMouseData.ElemControl);
            OnCellDoubleClick(e);
            return e.DoDefault;
        }

        private void DoCellEllipsisButtonClick()
        {
            OnCellEllipsisButtonClick(new iGEllipsisButtonClickEventArgs(fMouseData.RowIndex, fColsMap[fMouseData.ColOrder] - 1));
        }

        /// <summary>
        /// Uses fMouseData.Button, the button recorded at mouse-down, because the drag starts while
        /// that button is still held.
        /// </summary>
        private void DoStartDragCell(Keys modifierKeys)
        {
            iGStartDragCellEventArgs e = new iGStartDragCellEventArgs(fMouseData.RowIndex,
                 fColsMap[fMouseData.ColOrder] - 1, fMouseData.Button, fMouseData.MousePos, modifierKeys);

            OnStartDragCell(e);
        }

        #endregion Mouse and Keyboard Event Raising

        /// <summary>
        /// Rectangle.Contains includes the left and top edges but excludes the right and bottom
        /// ones, so a point exactly at X + Width is outside.
        /// </summary>
        public bool IsPointOverCellsArea(int x, int y)
        {
            return GetCellsAreaBounds().Contains(x, y);
        }

        #region ProcessMouseXXX for Cells

        /// <summary>
        /// Tracks hover over cells: it leaves whatever area was hot before, hit-tests the point,
        /// raises cell leave and enter when the cell changes, keeps the tooltip and element-control
        /// highlight current, and finally raises the cell mouse-move event.
        /// </summary>
        private void ProcessCellsMouseMove(int x, int y, MouseButtons button)
        {
            // When the previous hot area was a column header, row header or row-resize strip, its
            // leave event is raised first, because the cell code below only handles leaving a
            // cell.
            if (!fMouseData.IsEmpty)
            {
                if (fMouseData.Area == iGMouseArea.Header)
                {
                    DoColHdrMouseLeaveWrapper();
                }
                else if (fMouseData.Area == iGMouseArea.RowHdr)
                {
                    DoRowHdrMouseLeave();
                }
                else if (fMouseData.Area == iGMouseArea.ResizeRow)
                    DoRowResizeAreaMouseLeave();

                // A handler of the leave event may have cleared fMouseData; the rest of the method
                // would then work from empty data, so it stops.
                if (fMouseData.IsEmpty)
                    return;
            }

            int rowIndex;
            int colOrder;
            Rectangle bounds;
            // The final false is passed through to the hit test unchanged; when no cell is under
            // the point the else branch below leaves the old cell and clears the mouse data.
            if (GetCellFromPointInternal(x, y, false, out rowIndex, out colOrder, out bounds))
            {
                int colIndex = GetColIndex(colOrder);
                int boundsX = bounds.X;
                int boundsY = bounds.Y;
                int boundsWidth = bounds.Width;
                int boundsHeight = bounds.Height;
                bool rightToLeft = RightToLeft == RightToLeft.Yes;
                // Grid lines are trimmed from a copy of the bounds only for locating the element
                // control; the untrimmed bounds are what get stored in fMouseData and invalidated.
                ExcludeGridLinesFromCellBounds(rowIndex, colOrder, ref boundsX, ref boundsY, ref boundsWidth, ref boundsHeight, rightToLeft);
                iGElemControl elemControlUnderMouse = GetElemControlUnderMouse(rowIndex, colIndex, x, y, boundsX, boundsY, boundsWidth, boundsHeight, rightToLeft, false);

                // The new record spans one row and one column; the cell is shown Hot unless any
                // drop-down is open, in which case it stays Normal.
                iGMouseEventsData data = new iGMouseEventsData(rowIndex, 1, colOrder, 1, iGMouseArea.Cells,
                    IsAnyDropDownActive() ? iGControlState.Normal : iGControlState.Hot, bounds, new Point(x, y), null, false,
                        elemControlUnderMouse, button);

                // A change of area, row or column counts as a new cell, so a leave is raised for
                // the old cell, if it was a cell, before enter is raised for the new one.
                if (fMouseData.IsEmpty || fMouseData.Area != iGMouseArea.Cells ||
                    fMouseData.RowIndex != rowIndex || fMouseData.ColOrder != colOrder)
                {
                    if (! fMouseData.IsEmpty && fMouseData.Area == iGMouseArea.Cells)
                    {
                        DoCellMouseLeaveWrapper();
                        if (fMouseData.IsEmpty)
                            return;
                    }

                    fMouseData = data;
                    DoCellMouseEnter();
                    if (fMouseData.IsEmpty)
                        return;

                    // The tooltip is initialised from the new mouse data and then retargeted when
                    // the pointer is already over an element control such as a button inside the
                    // cell.
                    GridToolTipInitFromMouseData();
                    if (elemControlUnderMouse != iGElemControl.None)
                    {
                        GridToolTipAdjustForElemControl(rowIndex, colIndex, false, elemControlUnderMouse);
                        Invalidate(bounds);
                    }
                }
                else
                {
                    // Within the same cell, only a change of element control needs work: the
                    // tooltip moves to the new control, or falls back to the cell text when the
                    // pointer leaves a control and that text differs, and the cell is repainted to
                    // update the control's hot look.
                    if (elemControlUnderMouse != fMouseData.ElemControl)
                    {
                        if (elemControlUnderMouse != iGElemControl.None)
                            GridToolTipAdjustForElemControl(rowIndex, colIndex, false, elemControlUnderMouse);
                        else if (fToolTipTextForCellControlDiffers)
                            GridToolTipSetTo(fToolTipTextForCell);

                        Invalidate(bounds);
                    }
                    // fMouseData is replaced even when nothing visible changed, so the position
                    // and element control stay current for the move event and a later mouse-down.
                    fMouseData = data;
                }
                // The move event is raised on every call, after any leave or enter events for the
                // same movement.
                DoCellMouseMove(button);
                if (fMouseData.IsEmpty)
                    return;
            }
            else
            {
                // The pointer is outside every cell, so a hot cell gets its leave event and the
                // mouse data is cleared to mark that nothing is hot.
                if (!fMouseData.IsEmpty && fMouseData.Area == iGMouseArea.Cells)
                {
                    DoCellMouseLeaveWrapper();
                    if (fMouseData.IsEmpty)
                        return;
                }

                fMouseData = iGMouseEventsData.Empty;
            }
        }

        /// <summary>
        /// Starts a press on the cell recorded by the last mouse move: it marks the cell pressed,
        /// raises the cell mouse-down event, then for the left button either toggles a tree row or
        /// updates selection and the current cell and may start editing.
        /// </summary>
        private void ProcessCellsMouseDown(int x, int y, MouseButtons button)
        {
            fMouseData.MousePos = new Point(x, y);
            // The press position is kept separately because ProcessCellsMouseMovePressed measures
            // the drag threshold from it while MousePos keeps moving.
            fMouseData.MouseDownMousePos = fMouseData.MousePos;
            // Whether the press landed on the cell that was already current is recorded now,
            // before selection changes, since ProcessCellsMouseUp uses it to decide on ellipsis
            // clicks and editing.
            fMouseData.MouseDownOnTheCurCell = fCurCell.RowIndex == fMouseData.RowIndex &&
                                               fCurCell.ColIndex == fColsMap[fMouseData.ColOrder];

            fMouseData.State = iGControlState.Pressed;
            fMouseData.Button = button;
            // Allows StartDragCell to be raised once again for this new press.
            fStartDragCellWasRaised = false;
            InvalidateMouseDataCellOnPressChangedIfRequired();
            Keys modifierKeys = ModifierKeys;
            // A handler that sets DoDefault to false cancels all default handling of the press,
            // including selection and tree toggling.
            if (!DoCellMouseDown(button, modifierKeys))
                return;

            if (fMouseData.IsEmpty)
                return;

            if (button == MouseButtons.Left)
            {
                iGRowData rowDataInternal = GetRowDataInternal(fMouseData.RowIndex);

                bool pointOverTreeButton = false;
                // The tree-button hit test runs only for rows whose tree button is visible; any
                // other press falls through to selection handling.
                if (rowDataInternal.TreeButton == iGTreeButtonState.Visible)
                    pointOverTreeButton = IsPointOverTreeButton(x, y, fMouseData.RowIndex, fMouseData.ColOrder, rowDataInternal.Type,
                        rowDataInternal.Level, fMouseData.Bounds.X, fMouseData.Bounds.Y,
                        fMouseData.Bounds.Width, fMouseData.Bounds.Height);

                if (pointOverTreeButton)
                {
                    // The row index is kept in a local so the expand or collapse targets the row
                    // that was pressed even if fMouseData changes during the before-state event.
                    int r = fMouseData.RowIndex;
                    if(DoBeforeRowStateChanged(fMouseData.RowIndex, rowDataInternal.Expanded))
                    {
                        // A handler of the before-state event may have removed rows, so a row
                        // index at or past fRowCount no longer exists and the toggle is abandoned.
                        if(r >= fRowCount)
                            return;

                        ExpandCollapseRow(r, rowDataInternal, ! rowDataInternal.Expanded);
                        DoAfterRowStateChanged(r, ! rowDataInternal.Expanded);
                    }
                }
                else if (ChangeSelectionAndCurCellOnCellMouseDown(modifierKeys))
                {
                    // Editing on mouse-down is skipped when the press was on the ellipsis button,
                    // whose action is decided on mouse-up; the flag passed says whether the row is
                    // a normal row.
                    if (fMouseData.IsEmpty)
                        return;

                    if (fMouseData.ElemControl != iGElemControl.EllipsisButton)
                    {
                        StartEditCellOnMouseDown(ModifierKeys, rowDataInternal.Type == iGRowType.Normal);
                        if (fMouseData.IsEmpty)
                            return;
                    }
                }
            }
        }

        /// <summary>
        /// Completes a press: it ends any pending mouse action, raises mouse-up, lets selection
        /// change, raises a click when the release is a left-button click inside the pressed cell,
        /// and may then raise an ellipsis click or start editing a check cell before clearing the
        /// pressed state.
        /// </summary>
        private void ProcessCellsMouseUp(int x, int y, MouseButtons button)
        {
            if (button == MouseButtons.Left)
            {
                // If a left-button release ends a mouse action already in progress, that action
                // owns the release and no cell mouse-up, click or edit follows.
                if (StopAnyMouseAction(true))
                    return;
            }

            Keys modifierKeys = ModifierKeys;

            int colIndex = GetColIndex(fMouseData.ColOrder);
            bool changeSelection = DoCellMouseUp(button, modifierKeys);
            if (fMouseData.IsEmpty)
                return;

            // Captured before ChangeSelectionOnCellMouseUp can alter the selection: true only when
            // this cell is selected and is the single selected cell, or in row mode when exactly
            // one row is selected.
            bool foundSelect = true;
            if (! GetSelectedDirect(fMouseData.RowIndex, colIndex))
                foundSelect = false;
            else
            {
                if (fRowMode)
                {
                    if (fSelectedRows.Count != 1)
                        foundSelect = false;
                }
                else if (fSelectedCells.Count != 1)
                    foundSelect = false;
            }

            // DoCellMouseUp's result decides whether the release changes the selection.
            if(changeSelection)
                ChangeSelectionOnCellMouseUp();
            if (fMouseData.IsEmpty)
                return;

            // A click requires the cell to still be pressed, the left button both pressed and
            // released, and the release point inside the pressed cell's bounds.
            if (fMouseData.State == iGControlState.Pressed && button == MouseButtons.Left &&
                    fMouseData.Button == MouseButtons.Left && fMouseData.Bounds.Contains(x, y))
            {
                iGElemControl elemControl = GetElemControlUnderMouse(fMouseData.RowIndex,
                        GetColIndex(fMouseData.ColOrder), x, y, fMouseData.Bounds.X, fMouseData.Bounds.Y,
                            fMouseData.Bounds.Width, fMouseData.Bounds.Height, RightToLeft == RightToLeft.Yes, false);

                // An element control only counts as clicked when it is under the pointer at both
                // press and release; otherwise the click is treated as a plain cell click.
                if(elemControl != fMouseData.ElemControl)
                    elemControl = iGElemControl.None;

                if(DoCellClick(modifierKeys, elemControl))
                {
                    if (fMouseData.IsEmpty)
                        return;

                    iGCellStyle cellStyle = GetCellDataInternal(fMouseData.RowIndex, colIndex).Style;
                    iGCellStyle rowCellStyle = GetRowDataInternal(fMouseData.RowIndex).CellStyle;
                    iGCellStyle colCellStyle = GetColDataInternal(colIndex).CellStyle;
                    bool singleClickEdit = GetCellSingleClickEdit(cellStyle, rowCellStyle, colCellStyle);
                    // A cell is treated as read-only when the whole grid is, when its resolved
                    // style is read-only, or when it is disabled; styles are resolved from the
                    // cell, row and column styles together.
                    bool readonly_ = fReadOnly || GetCellReadOnly(cellStyle, rowCellStyle, colCellStyle) ||
                                     ! GetCellEnabled(cellStyle, rowCellStyle, colCellStyle);

                    if(elemControl == iGElemControl.EllipsisButton)
                    {
                        // The ellipsis click is raised only for an editable cell and only if
                        // single-click editing is on, the press started on the current cell, or
                        // controls are shown in all cells.
                        if (!readonly_ && (singleClickEdit || fMouseData.MouseDownOnTheCurCell || fShowControlsInAllCells))
                        {
                            DoCellEllipsisButtonClick();
                        }
                    }
                    else
                    {
                        iGCellDrawType cellDrawType = GetCellDrawType(cellStyle, rowCellStyle, colCellStyle);

                        // Editing starts on mouse-up only for check-drawn cells pressed on their
                        // body or check box, when editable, when single-click editing is on or the
                        // press started on the current cell, and when the clicked cell is the
                        // current cell. For example, a press on the current cell's check box in a
                        // writable grid starts editing.
                        bool startEdit = (fMouseData.ElemControl == iGElemControl.None || fMouseData.ElemControl == iGElemControl.CheckBox);
                        startEdit &= cellDrawType == iGCellDrawType.Check;
                        startEdit &= !readonly_;
                        startEdit &= singleClickEdit || fMouseData.MouseDownOnTheCurCell;
                        if (fCurCell.IsEmpty || fCurCell.RowIndex != fMouseData.RowIndex || fCurCell.ColIndex != colIndex)
                            startEdit = false;

                        // In MultiSimple selection a click never starts editing; in MultiExtended
                        // it does not when any modifier key is held, as with Ctrl+click, or when
                        // the cell was not the only selected item before this release.
                        if(fSelectionMode == iGSelectionMode.MultiSimple)
                            startEdit = false;
                        if (fSelectionMode == iGSelectionMode.MultiExtended)
                        {
                            if (modifierKeys != Keys.None)
                                startEdit = false;
                            if(! foundSelect)
                                startEdit = false;
                        }

                        // No typed character is passed; the edit opens through the combo button
                        // only if that was the element pressed, and the row type tells the editor
                        // whether this is a normal row.
                        if (startEdit)
                            RequestEditCellInternal(fMouseData.RowIndex, colIndex, '\0', fMouseData.ElemControl == iGElemControl.ComboButton, GetRowDataInternal(fMouseData.RowIndex).Type == iGRowType.Normal);
                    }
                }
                if (fMouseData.IsEmpty)
                    return;
            }

            // The press is cleared and the cell repainted in its unpressed look, then the hover
            // state is recomputed for the pointer's current position.
            fMouseData.State = iGControlState.Normal;
            fMouseData.Button = MouseButtons.None;
            InvalidateMouseDataCellOnPressChangedIfRequired();

            ProcessMouseMove();
        }

        /// <summary>
        /// Handles moving the mouse with a button held after a press on a cell: it may switch to
        /// mouse-pressed selection, raises StartDragCell once when the drag threshold is passed,
        /// then raises the cell mouse-move event.
        /// </summary>
        private void ProcessCellsMouseMovePressed(int x, int y, MouseButtons button)
        {
            bool sel = fSelectionMode == iGSelectionMode.MultiExtended || fSelectionMode == iGSelectionMode.MultiSimple;
            bool startMouseSelection;
            if (fRowMode)
                startMouseSelection = CanSelectRow(fMouseData.RowIndex, false);
            else
                startMouseSelection = CanSelectCell(fMouseData.RowIndex, fMouseData.ColOrder, false);

            // Mouse-pressed selection is considered only for a left-button press, pressed-move
            // mode set to Selection, a multi-select selection mode, and a pressed row or cell that
            // can be selected.
            if (fMouseData.Button == MouseButtons.Left && fPressedMouseMoveMode == iGPressedMouseMoveMode.Selection &&
                sel && startMouseSelection)
            {
                int cellRowIndex;
                int cellColOrder;
                Rectangle cellBounds;
                // Selection by dragging starts once the pointer leaves the pressed cell: off any
                // cell, onto another row, or, outside row mode, onto another column; if
                // StartMousePressedSelection reports it started, this move is fully handled.
                if (! GetCellAtPointForMousePressedSelection(x, y, fMouseData.RowIndex, fMouseData.ColOrder,
                                                             out cellRowIndex, out cellColOrder, out cellBounds) ||
                    cellRowIndex != fMouseData.RowIndex || (! fRowMode && cellColOrder != fMouseData.ColOrder))
                {
                    if (StartMousePressedSelection(x, y, fMouseData.RowIndex, fMouseData.ColOrder,
                                                   MousePressedSelection_AdjustBoundsForRowTextCell(fMouseData.Bounds),
                                                   cellRowIndex, cellColOrder, cellBounds, button))
                        return;
                }
            }
            if (fMouseData.IsEmpty)
                return;

            if (! fStartDragCellWasRaised)
            {
                // The threshold is checked per axis from the press position: with
                // fStartDragCellDelta 4 and a press at (10, 10), a move to (13, 14) passes because
                // the Y distance is 4.
                if (Math.Abs(fMouseData.MouseDownMousePos.X - x) >= fStartDragCellDelta ||
                    Math.Abs(fMouseData.MouseDownMousePos.Y - y) >= fStartDragCellDelta)
                {
                    fStartDragCellWasRaised = true;

                    DoStartDragCell(ModifierKeys);
                }
            }

            if (fMouseData.IsEmpty)
                return;

            // MousePos is updated only now so the move event reports the new position;
            // MouseDownMousePos keeps the press position.
            fMouseData.MousePos = new Point(x, y);
            DoCellMouseMove(button);
        }

        /// <summary>
        /// Raises the cell double-click event and, unless a handler declines default handling,
        /// toggles a tree row when the double-click falls on the row but not on its tree button,
        /// since presses on the button are already toggled in ProcessCellsMouseDown.
        /// </summary>
        private void ProcessCellsDoubleClick()
        {
            if (DoCellDoubleClick())
            {
                if (fMouseData.IsEmpty)
                    return;

                iGRowData rowDataInternal = GetRowDataInternal(fMouseData.RowIndex);
                if (rowDataInternal.TreeButton == iGTreeButtonState.Visible && ! IsPointOverTreeButton(fMouseData.MousePos.X,
                    fMouseData.MousePos.Y, fMouseData.RowIndex, fMouseData.ColOrder, rowDataInternal.Type,
                        rowDataInternal.Level, fMouseData.Bounds.X, fMouseData.Bounds.Y,
                        fMouseData.Bounds.Width, fMouseData.Bounds.Height))
                {
                    // Unlike the mouse-down path, this checks that fMouseData is still set after
                    // the before-state event, and only then reads the row index.
                    if (DoBeforeRowStateChanged(fMouseData.RowIndex, rowDataInternal.Expanded))
                    {
                        if (fMouseData.IsEmpty)
                            return;

                        int r = fMouseData.RowIndex;
                        ExpandCollapseRow(r, rowDataInternal, !rowDataInternal.Expanded);
                        DoAfterRowStateChanged(r, !rowDataInternal.Expanded);
                    }
                }
            }
        }

        #endregion ProcessMouseXXX

        #region ProcessMouseXXX common code for Headers and Cells

        /// <summary>
        /// Performs one mouse-move step of column resizing: the first call starts the resize, and
        /// each later call either absorbs motion that compensates for horizontal scrolling or turns
        /// the pointer offset into new widths, applied at once or shown as a resize line, then
        /// reports the width while it changes.
        /// </summary>
        private void ProcessHeaderMouseMoveColResize(int x, int y)
        {
            if(! fIsColResizing)
            {
                BeginColResize();
                if (fMouseData.IsEmpty)
                    return;
                fIsColResizing = true;
            }

            bool rightToLeft = (RightToLeft == RightToLeft.Yes);
            iGColResizeData resizeData = (iGColResizeData)fMouseData.Tag;
            // The offset is measured from fMouseData.MousePos.X, which this method moves only when
            // scroll compensation absorbs motion, so it is the total offset from that reference
            // point and is applied to the widths saved when the resize began.
            int delta = x - fMouseData.MousePos.X;
            int adjustedDelta = 0;
            bool consumedByScroll = false;
            // DeltaScrollPos counts pixels by which immediate resizing scrolled the grid left;
            // pointer motion in the widening direction, rightward or leftward in right-to-left
            // layout, is absorbed until that count is used up, with no width change.
            if(resizeData.DeltaScrollPos > 0)
            {
                // For example, with DeltaScrollPos 20 and a rightward move of 8 pixels, the
                // reference point moves 8 to the right and 12 remain to absorb.
                if ((x - resizeData.OldX > 0 && ! rightToLeft) || (x - resizeData.OldX < 0 && rightToLeft != false))
                {
                    delta = x - resizeData.OldX;
                    fMouseData.MousePos.X += delta;
                    delta = Math.Abs(delta);
                    resizeData.DeltaScrollPos -= delta;
                    consumedByScroll = true;
                }
            }

            // In right-to-left layout the column widens as the pointer moves left, so the offset
            // is negated before it is clamped against the limits stored in resizeData.
            if (! consumedByScroll)
            {
                if (rightToLeft)
                    delta = -delta;

                adjustedDelta = AdjustDelta(delta, resizeData);

                int colWidthToReport;
                if(fImmediateColResizing)
                {
                    // The scroll position before resizing is saved so that any scroll caused by
                    // the width change can be measured below.
                    int hSValue = fHScrollBar.Value;
                    adjustedDelta = SetColsWidths(fMouseData.ColOrder, resizeData.OldWidths, resizeData.VisibleAllowedCount, adjustedDelta);
                    if (fAutoResizeCols)
                        DoAutoResizeCols(0, fMouseData.ColOrder + fMouseData.ColCount, false, false);
                    AutoHeightHeaderOnEvent(iGHdrAutoHeightFlags.OnResizeCol, false);
                    if (fRedraw && adjustedDelta != 0)
                    {
                        AdjustScrollBars();
                        Invalidate();
                    }
                    colWidthToReport = GetWidthFromWidths(fMouseData.ColOrder, fMouseData.ColCount);

                    // A drop in the scroll value after resizing a non-frozen column is added to
                    // DeltaScrollPos, e.g. 120 before and 100 after adds 20 pixels that the next
                    // widening motion absorbs.
                    int hS = hSValue - fHScrollBar.Value;
                    if (hS > 0 && fMouseData.ColOrder >= fFrozenColCount)
                        resizeData.DeltaScrollPos += hS;
                }
                else
                {
                    // The resize line is drawn at its previous position and then at the new one,
                    // and LastRight keeps that new position for the next move and for ending the
                    // resize.
                    DrawVResizeLine(resizeData.LastRight);
                    if (rightToLeft)
                        resizeData.LastRight = fMouseData.Bounds.Left - adjustedDelta;
                    else
                        resizeData.LastRight = fMouseData.Bounds.Right + adjustedDelta - 1;
                    DrawVResizeLine(resizeData.LastRight);

                    // Without immediate resizing no width has changed yet, so the reported width
                    // is the pressed cell's width plus the clamped offset.
                    colWidthToReport = fMouseData.Bounds.Width + adjustedDelta;
                }

                // The changing event is raised only when the clamped offset is non-zero.
                if (adjustedDelta != 0)
                {
                    DoColWidthChanging(colWidthToReport);
                    if (fMouseData.IsEmpty)
                        return;
                }
            }

            // The updated resize data, including the pointer X of this move, is written back to
            // Tag so the next move compares against it.
            resizeData.OldX = x;
            fMouseData.Tag = resizeData;
        }

        /// <summary>
        /// Prepares a column resize: it saves the current widths of the spanned columns, raises the
        /// start-change event, picks the resize line position, computes the width limits and stores
        /// all of it in fMouseData.Tag.
        /// </summary>
        private void BeginColResize()
        {
            int[] oldWidths;
            int visibleAllowResizeCount;
            GetDataForSetColsWidths(fMouseData.ColOrder, fMouseData.ColCount, out visibleAllowResizeCount, out oldWidths);

            // The reported width is the combined width of the columns spanned by the pressed
            // header cell.
            DoColWidthStartChange(GetWidthFromWidths(fMouseData.ColOrder, fMouseData.ColCount));
            if (fMouseData.IsEmpty)
                return;

            // The resize line sits on the column's far edge, the left edge in right-to-left layout
            // and the last pixel column of the right edge otherwise.
            int resizeLineX;
            bool rightToLeft = RightToLeft == RightToLeft.Yes;
            if (rightToLeft)
                resizeLineX = fMouseData.Bounds.Left;
            else
                resizeLineX = fMouseData.Bounds.Right - 1;

            int min;
            int max;

            int mBX, mBWidth;
            // For the first visible column the group-object extra width is excluded from the span
            // used for the limits; in left-to-right layout that area is on the left, so the span's
            // X moves right by the same amount.
            if (IsFirstVisibleCol(fMouseData.ColOrder))
            {
                int expWidth = GetGroupObjectExtraColWidth();
                mBX = fMouseData.Bounds.X;
                mBWidth = fMouseData.Bounds.Width - expWidth;
                if (! rightToLeft)
                    mBX += expWidth;
            }
            else
            {
                mBX = fMouseData.Bounds.X;
                mBWidth = fMouseData.Bounds.Width;
            }

            GetColsMinMaxWidth(fMouseData.ColOrder, fMouseData.ColCount, mBX, mBX + mBWidth, true, out min, out max);

            // The scroll compensation starts at 0 and the last pointer X starts at the press
            // position.
            fMouseData.Tag = new iGColResizeData(oldWidths, 0, fMouseData.MousePos.X, resizeLineX, visibleAllowResizeCount, max, min, mBX, mBWidth);
            if (! fImmediateColResizing)
                DrawVResizeLine(resizeLineX);
        }

        #endregion ProcessMouseXXX
        #region GetDataForSetColsWidths...

        /// <summary>
        /// Convenience form with an empty prohibited range, so every visible sizable column also
        /// counts as one whose width may decrease.
        /// </summary>
        private int GetDataForSetColsWidths(int colOrder, int colCount, out int visibleAllowResizeCount, 
                                            out int[] oldWidths)
        {
            int visibleAllowDecreaseCount;
            return GetDataForSetColsWidths(colOrder, colCount, 0, 0, out visibleAllowResizeCount,
                                           out visibleAllowDecreaseCount, out oldWidths);
        }

        /// <summary>
        /// Walks colCount columns in display order from colOrder, collecting the widths of visible
        /// columns into oldWidths and counting visible sizable columns, and among those the ones
        /// outside the prohibited range [prohibitDecreaseColOrder, prohibitDecreaseColOrder +
        /// prohibitDecreaseColCount). Returns the total visible width; for visible widths 50 and 30
        /// around a hidden column, oldWidths is [50, 0, 30] and the result is 80.
        /// </summary>
        private int GetDataForSetColsWidths(int colOrder, int colCount, int prohibitDecreaseColOrder,
                                            int prohibitDecreaseColCount, out int visibleAllowResizeCount,
                                            out int visibleAllowDecreaseCount, out int[] oldWidths)
        {
            oldWidths = new int[colCount];
            int ci = 0;
            visibleAllowResizeCount = 0;
            visibleAllowDecreaseCount = 0;
            int totalVCellWidth = 0;
            while (ci < colCount)
            {
                int index = fColsMap[colOrder];
                iGColData colData = fColDatas[index];
                if (IsColVisible(colData.Visible, colData.ShowWhenGrouped, index))
                {
                    // Hidden columns keep 0 in their slot, so each position in oldWidths still
                    // matches a display position in the range.
                    oldWidths[ci] = colData.Width;
                    totalVCellWidth += colData.Width;
                    if (colData.AllowSizing)
                    {
                        ++visibleAllowResizeCount;
                        if (colOrder < prohibitDecreaseColOrder || colOrder >= prohibitDecreaseColOrder + prohibitDecreaseColCount)
                            ++visibleAllowDecreaseCount;
                    }
                }
                ++ci;
                ++colOrder;
            }
            // Hidden columns add nothing to the total.
            return totalVCellWidth;
        }

        #endregion GetDataForSetColsWidths
        #region GetColMinMax, GetGroupMinMax, GetFrozenMinMax...


        /// <summary>
        /// Adds the limits of the columns from fRowTextStartColNear through the end order of the
        /// row text, both inclusive, e.g. 2 through 5 covers four columns.
        /// </summary>
        private void GetSimpleRowTextColMinMaxWidth(ref int max, ref int min)
        {
            int rowTextEnd = GetRowTextEndColOrder();
            GetSimpleNormalColsMinMaxWidth(fRowTextStartColNear, rowTextEnd - fRowTextStartColNear + 1, true, ref max, ref min);
        }

        /// <summary>
        /// Adds one column's minimum and maximum widths to running totals; with checkVisible set, a
        /// hidden column adds nothing.
        /// </summary>
        private void GetSimpleNormalColMinMaxWidth(int colOrder, bool checkVisible, ref int max, ref int min)
        {
            int newMin;
            int newMax;

            int colIndex = fColsMap[colOrder];
            iGColData colData = fColDatas[colIndex];

            if (!checkVisible || IsColVisible(colData.Visible, colData.ShowWhenGrouped, colIndex))
            {
                // A column that cannot be resized contributes its current width to both limits.
                if (! colData.AllowSizing)
                    newMin = colData.Width;
                else
                {
                    // A negative MinWidth is treated as no minimum and adds 0.
                    if (colData.MinWidth < 0)
                        newMin = 0;
                    else
                        newMin = colData.MinWidth;
                }

                min += newMin;

                // The maximum saturates at int.MaxValue: a sizable column with a negative MaxWidth
                // adds exactly int.MaxValue - max, and after that no later column adds anything.
                // For example, a running max of 300 becomes int.MaxValue.
                if (max < int.MaxValue)
                {
                    if (! colData.AllowSizing)
                        newMax = colData.Width;
                    else
                    {
                        if (colData.MaxWidth < 0)
                            newMax = int.MaxValue - max;
                        else
                            newMax = colData.MaxWidth;
                    }
                    max += newMax;
                }
            }
        }

        /// <summary>
        /// The loop bound is inclusive, so colCount 0 adds nothing.
        /// </summary>
        private void GetSimpleNormalColsMinMaxWidth(int colOrder, int colCount, bool checkVisible, ref int max, ref int min)
        {
            for (int i = colOrder, e = colOrder + colCount - 1; i <= e; i ++)
                GetSimpleNormalColMinMaxWidth(i, checkVisible, ref max, ref min);
        }


        #endregion GetColMinMax, GetGroupMinMax, GetFrozenMinMax...

        #endregion Private methods
    }
    #endregion declaration
}
