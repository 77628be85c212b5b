namespace EvteRio.Windows.iGridLib
{
    using System;
    using System.ComponentModel;
    using System.Windows.Forms;
    using System.Drawing.Imaging;

    /// <summary>
    /// Represents the iGrid grid control. Allows you to display and edit tabular data.
    /// </summary>
    public partial class iGrid : System.Windows.Forms.Control, System.ComponentModel.ISupportInitialize
    {
        /// <summary>
        /// Occurs when the mouse pointer is over the text box used to edit text cells and a mouse button is released.
        /// </summary>
        [
            Category("Editing"),
            Description("Occurs when the mouse pointer is over the text box used to edit text cells and a mouse button is released."),
        ]
        public event System.EventHandler TextBoxMouseUp { add { CombineEventHandler(ref cf, value); } remove { RemoveEventHandler(ref cf, value); } }

        /// <summary>
        /// Occurs when the mouse pointer is over the text box used to edit text cells and a mouse button is pressed.
        /// </summary>
        [
            Category("Editing"),
            Description("Occurs when the mouse pointer is over the text box used to edit text cells and a mouse button is pressed."),
        ]
        public event System.EventHandler TextBoxMouseDown { add { CombineEventHandler(ref cg, value); } remove { RemoveEventHandler(ref cg, value); } }

        /// <summary>
        /// Occurs when the user tries to select an item in the drop-down list attached to the column header.
        /// </summary>
        [
            Category("Column Header Combo"),
            Description("Occurs when the user tries to select an item in the drop-down list attached to the column header."),
        ]
        public event iGColHdrComboBeforeCommitEventHandler ColHdrComboBeforeCommit { add { CombineEventHandler(ref ch, value); } remove { RemoveEventHandler(ref ch, value); } }

        /// <summary>
        /// Occurs when the user has selected an item in the drop-down list attached to the column header.
        /// </summary>
        [
            Category("Column Header Combo"),
            Description("Occurs when the user has selected an item in the drop-down list attached to the column header."),
        ]
        public event iGColHdrComboAfterCommitEventHandler ColHdrComboAfterCommit { add { CombineEventHandler(ref ci, value); } remove { RemoveEventHandler(ref ci, value); } }

        /// <summary>
        /// Occurs when the user has cancelled the selection of an item in the drop-down list attached to the column header.
        /// </summary>
        [
            Category("Column Header Combo"),
            Description("Occurs when the user has cancelled the selection of an item in the drop-down list attached to the column header."),
        ]
        public event iGColHdrComboCancelEventHandler ColHdrComboCancel { add { CombineEventHandler(ref cj, value); } remove { RemoveEventHandler(ref cj, value); } }

        /// <summary>
        /// Determines whether the specified key is an input key handled by the grid.
        /// </summary>
        /// <param name="keyData"></param>
        /// <returns></returns>
        protected override bool IsInputKey(Keys keyData) {
            // Control and Shift are stripped so that Shift+Tab, Ctrl+Home and similar combinations
            // are recognised by the same cases as the bare keys; Alt is kept, so Alt combinations
            // fall through to the base class.
            Keys key = ((keyData & ~Keys.Control) & ~Keys.Shift);
            switch (key) {
                case Keys.ShiftKey:
                case Keys.ControlKey:
                case Keys.Space:
                case Keys.Prior:
                case Keys.Next:
                case Keys.End:
                case Keys.Home:
                case Keys.Left:
                case Keys.Up:
                case Keys.Right:
                case Keys.Down:
                    return true;
                case Keys.Tab:
                    // When Tab or Enter is not claimed here, the form gets it for focus movement
                    // or the default button, and the grid's own key handling never sees it.
                    if (fProcessTab)
                        return true;
                    return false;
                case Keys.Return:
                    if (fProcessEnter)
                        return true;
                    return false;
            }
            return base.IsInputKey(keyData);
        }
        private bool IsInputSymbol(char @char) {
            return System.Char.IsLetterOrDigit(@char) || System.Char.IsWhiteSpace(@char) || System.Char.IsPunctuation(@char) || System.Char.IsSymbol(@char);
        }

        /// <summary>
        /// Raises the KeyPress event and starts editing the current cell when an input character is typed.
        /// </summary>
        /// <param name="e">A KeyPressEventArgs that contains the event data.</param>
        protected override void OnKeyPress(KeyPressEventArgs e) {
            base.OnKeyPress(e);
            if (e.Handled)
                return;

            // Search-as-type runs before editing so a typed character that it consumes never also
            // opens a cell editor.
            SearchAsTypeProcessKeyPress(e);
            if (e.Handled)
                return;

            if (!IsEditingInputChar(e.KeyChar))
                return;

            iGCellNavigator curCell = fCurCell;
            bool startEdit = !curCell.IsEmpty;
            // Space toggles selection in MultiSimple mode, and with a modifier held in
            // MultiExtended mode, so in those cases it must not start an edit; the Space case in
            // ProcessKeyDown handles the toggle.
            if (e.KeyChar == ' ') {
                if (fSelectionMode == iGSelectionMode.MultiSimple)
                    startEdit = false;
                else if (fSelectionMode == iGSelectionMode.MultiExtended && Control.ModifierKeys != Keys.None)
                    startEdit = false;
            }

            if (startEdit) {
                iGRowData rowData = GetRowDataInternal(curCell.RowIndex);
                iGCellStyle cellStyle = GetCellDataInternal(curCell.RowIndex, curCell.ColIndex).Style;
                iGCellStyle colStyle = GetColData(curCell.ColIndex).CellStyle;
                // The last argument allows editing only on normal rows, so typing on a group row
                // does not open an editor.
                e.Handled = StartEditCellOnKeyPress(e.KeyChar, Keys.None, cellStyle, rowData.CellStyle, colStyle, rowData.Type == iGRowType.Normal);
            }
        }

        /// <summary>
        /// Determines whether the grid should process the Tab key.
        /// </summary>
        [
            Category("Behavior"),
            DefaultValue(true),
            Description("Determines whether the grid should process the Tab key."),
        ]
        public bool ProcessTab {
            get { return fProcessTab; }
            set { fProcessTab = value; }
        }

        /// <summary>
        /// Determines whether the grid should process the Enter key and start editing when it is pressed.
        /// </summary>
        [
            Category("Behavior"),
            DefaultValue(true),
            Description("Determines whether the grid should process the Enter key and start editing when it is pressed."),
        ]
        public bool ProcessEnter {
            get { return fProcessEnter; }
            set { fProcessEnter = value; }
        }

        /// <summary>
        /// Determines the search as type behavior of the grid.
        /// </summary>
#pragma warning disable 419
        [
            Category("Behavior"),
            Description("Determines the search as type behavior of the grid."),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
        TypeConverter("EvteRio.Windows.iGridLib.Design.iGExpandableTypeConverter, EvteRio.Windows.iGridLib.iGrid.Design.v4.6, Version=4.6.0.0"),
        ]
#pragma warning restore 419
        public iGSearchAsType SearchAsType {
            get {
                AdjustSearchAsTypeObject();
                return fSearchAsTypeObject;
            }
        }

        /// <summary>
        /// Occurs before iGrid starts searching as typing and allows you to dynamically specify the match rule for a column.
        /// </summary>
        [
            Category("Search-as-Type"),
            Description("Occurs before iGrid starts searching as typing and allows you to dynamically specify the match rule for a column."),
        ]
        public event iGRequestSearchAsTypeMatchRuleEventHandler RequestSearchAsTypeMatchRule;

        /// <summary>
        /// Occurs when searching as typing by a custom criterion and allows you to specify whether a cell matches the search criterion.
        /// </summary>
        [
            Category("Search-as-Type"),
            Description("Occurs when searching as typing by a custom criterion and allows you to specify whether a cell matches the search criterion."),
        ]
        public event iGSearchAsTypeCustomCompareEventHandler SearchAsTypeCustomCompare;

        /// <summary>
        /// Occurs when the set of visible rows has changed when searching as typing.
        /// </summary>
        [
            Category("Search-as-Type"),
            Description("Occurs when the set of visible rows has changed when searching as typing."),
        ]
        public event System.EventHandler SearchAsTypeRowSetChanged;

        /// <summary>
        /// A protected override method that handles all possible input characters when the grid has focus.
        /// </summary>
        /// <param name="charCode"></param>
        /// <returns></returns>
        protected override bool IsInputChar(char charCode) {
            return IsSearchAsTypeInputChar(charCode) || IsEditingInputChar(charCode);
        }

        /// <summary>
        /// Determines whether a character is an input character for editing.
        /// </summary>
        /// <param name="charCode"></param>
        /// <returns></returns>
        private bool IsEditingInputChar(char charCode) {
            return IsInputSymbol(charCode) && charCode != '\t' && charCode != '\r';
        }

        /// <summary>
        /// Raises the KeyDown event and handles special key behaviors.
        /// </summary>
        /// <param name="e">Contains the event data.</param>
        protected override void OnKeyDown(KeyEventArgs e) {
            base.OnKeyDown(e);
            if (!e.Handled) 
                SearchAsTypeProcessKeyDown(e);

            if (!e.Handled) 
                e.Handled = ProcessKeyDown(e.KeyCode, e.Shift, e.Control, e.Alt);

            // After a key has moved the grid, any mouse action in progress is stopped and the
            // hover state is recalculated, because the content under the pointer may have changed.
            if (e.Handled && StopAnyMouseAction(false))
                ProcessMouseMove();
        }

        /// <summary>
        /// Processes special key behaviors of the grid.
        /// </summary>
        /// <param name="keyCode">Keys</param>
        /// <param name="shift">If the Shift key is pressed or not.</param>
        /// <param name="control">If the Ctrl key is pressed or not</param>
        /// <param name="alt">If the Alt key is pressed or not.</param>
        /// <returns></returns>
        private bool ProcessKeyDown(Keys keyCode, bool shift, bool control, bool alt) {
            bool isRightToLeft = RightToLeft == RightToLeft.Yes;
            iGCellNavigator prevCell = fCurCell;
            // determines whether a change of SelectionFocus along as a result of the key press.
            bool refreshSelection = false;	
            // determines whether the selection is continuous with the previous selection.
            bool keepSelection = (fSelectionMode == iGSelectionMode.MultiExtended || fSelectionMode == iGSelectionMode.MultiSimple) && shift;

            switch (keyCode) {
                case Keys.Escape:
                    if (alt || control || shift)
                        return false;

                    CancelSearchAsType();
                    break;

                case Keys.Return:
                case Keys.F2:
                case Keys.F4: {
                        // Enter, F2 and F4 only start editing without modifiers; Enter also yields
                        // to the form when ProcessEnter is off.
                        if (alt || control || shift || (keyCode == Keys.Return && !fProcessEnter))
                            return false;

                        if (prevCell.IsEmpty)
                            break;

                        iGCellStyle colStyle, cellStyle;
                        iGRowData rowData;
                        cellStyle = GetCellDataInternal(prevCell.RowIndex, prevCell.ColIndex).Style;
                        colStyle = fColDatas[prevCell.ColIndex].CellStyle;
                        rowData = GetRowDataInternal(prevCell.RowIndex);

                        bool hasGroupRowStyle = rowData.Type == iGRowType.AutoGroupRow || 
                                                rowData.Type == iGRowType.ManualGroupRow;
                        // Enter on a group row, or on a row in row mode without a current cell,
                        // toggles the tree node instead of editing. Returning false when the
                        // before-event vetoes leaves the key unhandled.
                        if (keyCode == Keys.Return && rowData.TreeButton == iGTreeButtonState.Visible 
                            && (hasGroupRowStyle || fRowMode && !fRowModeHasCurCell)) {
                            if (!DoBeforeRowStateChanged(prevCell.RowIndex, rowData.Expanded))
                                return false;
                            ExpandCollapseRow(prevCell.RowIndex, rowData, !rowData.Expanded);
                            DoAfterRowStateChanged(prevCell.RowIndex, !rowData.Expanded);
                            break;
                        }
                        // F4 only opens a drop-down editor, so it is refused on cells that cannot
                        // use one.
                        if (keyCode == Keys.F4 && !CanEditCellWithDropDown(prevCell.RowIndex, 
                            prevCell.ColIndex, cellStyle, rowData.CellStyle, colStyle))
                            return false;

                        // Enter passes '\r' and F2/F4 pass a zero char, so the editor can tell
                        // which key started it from the character alone.
                        if (!StartEditCellOnKeyPress(keyCode == Keys.Return ? '\r' : (char)0, keyCode, 
                            cellStyle, rowData.CellStyle, colStyle, true))
                            return false;
                        break;
                    }

                case Keys.Tab:
                case Keys.Left:
                case Keys.Right: {
                        // This branch is the backward direction: Left in left-to-right layout,
                        // Right in right-to-left, or Shift+Tab. The else part below handles the
                        // forward direction.
                        if (keyCode == Keys.Left && !isRightToLeft || keyCode == Keys.Right && isRightToLeft ||
                            keyCode == Keys.Tab && shift) {
                            // Backward arrows on an expanded tree node collapse it first; moving
                            // between cells only happens if the node was already collapsed or the
                            // change was vetoed. Tab never collapses.
                            if (!prevCell.IsEmpty && keyCode != Keys.Tab) {
                                iGRowData rowData = GetRowDataInternal(prevCell.RowIndex);
                                bool hasGroupRowStyle = rowData.Type == iGRowType.AutoGroupRow || 
                                                        rowData.Type == iGRowType.ManualGroupRow;
                                if (rowData.TreeButton == iGTreeButtonState.Visible && rowData.Expanded && 
                                    (hasGroupRowStyle || fRowMode && !fRowModeHasCurCell)) {
                                    if (DoBeforeRowStateChanged(prevCell.RowIndex, rowData.Expanded)) {
                                        ExpandCollapseRow(prevCell.RowIndex, rowData, false);
                                        DoAfterRowStateChanged(prevCell.RowIndex, false);
                                        break;
                                    }
                                }
                            }
                            // With no cell-level navigation, Shift+Tab moves to the previous row
                            // and arrows scroll horizontally by one small step.
                            if ((!fRowMode || fRowModeHasCurCell) && fSelectionMode != iGSelectionMode.None) {
                                PrevColInternal(isRightToLeft, false);
                                refreshSelection = true;
                                break;
                            }

                            if (keyCode == Keys.Tab) {
                                if (fSelectionMode != iGSelectionMode.None) {
                                    PrevRowInternal(false, keepSelection);
                                    refreshSelection = true;
                                }
                            }
                            else
                                if (CanScrollHorz())
                                    SetHScrollBarValue(fHScrollBar.Value - fHScrollBar.SmallChange, false);
                            break;
                        }

                        // Forward arrows on a collapsed tree node expand it before any cell
                        // navigation.
                        if (!prevCell.IsEmpty && keyCode != Keys.Tab) {
                            iGRowData rowData = GetRowDataInternal(prevCell.RowIndex);
                            bool hasGroupRowStyle = rowData.Type == iGRowType.AutoGroupRow || 
                                                    rowData.Type == iGRowType.ManualGroupRow;
                            if (rowData.TreeButton == iGTreeButtonState.Visible && !rowData.Expanded && 
                                (hasGroupRowStyle || fRowMode && !fRowModeHasCurCell)) {
                                if (DoBeforeRowStateChanged(prevCell.RowIndex, rowData.Expanded)) {
                                    ExpandCollapseRow(prevCell.RowIndex, rowData, true);
                                    DoAfterRowStateChanged(prevCell.RowIndex, true);
                                    break;
                                }
                            }
                        }
                        if ((!fRowMode || fRowModeHasCurCell) && fSelectionMode != iGSelectionMode.None) {
                            NextColInternal(isRightToLeft, false);
                            refreshSelection = true;
                            break;
                        }

                        if (keyCode == Keys.Tab) {
                            if (fSelectionMode != iGSelectionMode.None) {
                                NextRowInternal(false, keepSelection);
                                refreshSelection = true;
                            }
                        }
                        else
                            if (CanScrollHorz())
                                SetHScrollBarValue(fHScrollBar.Value + fHScrollBar.SmallChange, false);
                        break;
                    }

                case Keys.Up:
                    // With selection disabled, vertical keys only scroll the view and never move
                    // the current cell.
                    if (fSelectionMode == iGSelectionMode.None) {
                        if (CanScrollVert())
                            SetVScrollBarValue(fVScrollBar.Value - fVScrollBar.SmallChange, false);
                    }
                    else {
                        PrevRowInternal(false, keepSelection);
                        refreshSelection = true;
                    }
                    break;

                case Keys.Down:
                    if (fSelectionMode == iGSelectionMode.None) {
                        if (CanScrollVert())
                            SetVScrollBarValue(fVScrollBar.Value + fVScrollBar.SmallChange, false);
                    }
                    else {
                        NextRowInternal(false, keepSelection);
                        refreshSelection = true;
                    }
                    break;

                case Keys.Prior:
                    if (fSelectionMode == iGSelectionMode.None) {
                        if (CanScrollVert())
                            SetVScrollBarValue(fVScrollBar.Value - fVScrollBar.LargeChange, false);
                    }
                    else {
                        PrevPageInternal(false, keepSelection);
                        refreshSelection = true;
                    }
                    break;

                case Keys.Next:
                    if (fSelectionMode == iGSelectionMode.None) {
                        if (CanScrollVert())
                            SetVScrollBarValue(fVScrollBar.Value + fVScrollBar.LargeChange, false);
                    }
                    else {
                        NextPageInternal(false, keepSelection);
                        refreshSelection = true;
                    }
                    break;

                case Keys.Home:
                    // Ctrl, or row mode without a current cell, makes Home and End jump to the
                    // first or last row; otherwise they move within the current row.
                    if (control || fRowMode && !fRowModeHasCurCell)
                        FirstRowColInternal(false, keepSelection);
                    else
                        FirstColInternal(false);
                    refreshSelection = true;
                    break;

                case Keys.End:
                    if (control || fRowMode && !fRowModeHasCurCell)
                        LastRowColInternal(false, keepSelection);
                    else
                        LastColInternal(false);
                    refreshSelection = true;
                    break;

                case Keys.Space:
                    if (prevCell.IsEmpty)
                        break;
                    // In MultiSimple mode Space always behaves as a Ctrl-click toggle; in
                    // MultiExtended mode it only toggles when Ctrl is actually held.
                    if (fSelectionMode == iGSelectionMode.MultiExtended)
                        ChangeSelectionOnCellMouseDown(prevCell.RowIndex, prevCell.ColIndex, control, false, false);
                    else if (fSelectionMode == iGSelectionMode.MultiSimple)
                        ChangeSelectionOnCellMouseDown(prevCell.RowIndex, prevCell.ColIndex, true, false, false);
                    break;

                default:
                    // Unlisted keys return false so OnKeyDown leaves e.Handled unset and they keep
                    // their default processing.
                    return false;
            }

            // && binds tighter than ||, so a column change outside row mode triggers the selection
            // update even when refreshSelection is false, for example after Escape or Enter; a row
            // change only counts when a navigation case set refreshSelection.
            if (refreshSelection && fCurCell.RowIndex != prevCell.RowIndex || 
                !fRowMode && fCurCell.ColIndex != prevCell.ColIndex)
                ChangeSelectionOnCurCellKeyboardChange(prevCell, control, shift);

            return true;
        }

        private bool IsSearchAsTypeFilteringActive() {
            AdjustSearchAsTypeObject();
            return fSearchAsTypeObject.fManager != null && fSearchAsTypeObject.fManager.IsActive &&
                fSearchAsTypeObject.fManager.Mode == iGSearchAsTypeMode.Filter;
        }

        /// <summary>
        /// The search-as-type object is created lazily on first access, so the getters and helpers
        /// below never see null.
        /// </summary>
        private void AdjustSearchAsTypeObject() {
            if (fSearchAsTypeObject == null)
                fSearchAsTypeObject = new iGSearchAsType(this);
        }

        private bool IsSearchAsTypeActive() {
            AdjustSearchAsTypeObject();
            return fSearchAsTypeObject.fManager != null && fSearchAsTypeObject.fManager.IsActive;
        }

        private void CancelSearchAsType() {
            // Unlike the other helpers this one does not create the object, because there is
            // nothing to cancel before it exists.
            if (fSearchAsTypeObject == null)
                return;
            fSearchAsTypeObject.Cancel(false);
        }

        private void SearchAsTypeProcessKeyPress(KeyPressEventArgs e) {
            AdjustSearchAsTypeObject();
            // The manager is only created once search-as-type is switched on, so the Off check
            // must come before AdjustManager.
            if (fSearchAsTypeObject.Mode == iGSearchAsTypeMode.Off) return;
            fSearchAsTypeObject.AdjustManager();
            fSearchAsTypeObject.fManager.OnKeyPress(e);
        }

        private bool IsSearchAsTypeInputChar(char charCode) {
            AdjustSearchAsTypeObject();
            if (fSearchAsTypeObject.Mode == iGSearchAsTypeMode.Off)
                return false;
            fSearchAsTypeObject.AdjustManager();
            return fSearchAsTypeObject.fManager.IsInputChar(charCode);
        }

        private void SearchAsTypeProcessKeyDown(KeyEventArgs e) {
            AdjustSearchAsTypeObject();
            if (fSearchAsTypeObject.Mode == iGSearchAsTypeMode.Off) return;
            fSearchAsTypeObject.AdjustManager();
            fSearchAsTypeObject.fManager.OnKeyDown(e);
        }

        internal iGMatchRule DoRequestSearchAsTypeMatchRule(int colIndex, iGMatchRule matchRule) {
            // The event exposes column indices one lower than the internal index, so internal
            // column 1 is reported as 0; the same shift applies to the custom-compare event below.
            iGRequestSearchAsTypeMatchRuleEventArgs e = new iGRequestSearchAsTypeMatchRuleEventArgs(colIndex - 1, matchRule);
            OnRequestSearchAsTypeMatchRule(e);
            return e.MatchRule;
        }

        internal bool DoSearchAsTypeCustomCompare(int rowIndex, int colIndex, string searchText) {
            // Row index is passed through unchanged while the column index is shifted down by one,
            // matching the match-rule event.
            iGSearchAsTypeCustomCompareEventArgs e = new iGSearchAsTypeCustomCompareEventArgs(rowIndex, colIndex - 1, searchText);
            OnSearchAsTypeCustomCompare(e);
            return e.Match;
        }

        internal void DoSearchAsTypeRowSetChanged() {
            OnSearchAsTypeRowSetChanged(System.EventArgs.Empty);
        }

        /// <summary>
        /// Raises the RequestSearchAsTypeMatchRule event.
        /// </summary>
        /// <param name="e">A iGRequestSearchAsTypeMatchRuleEventArgs that contains the event.</param>
        protected virtual void OnRequestSearchAsTypeMatchRule(iGRequestSearchAsTypeMatchRuleEventArgs e) {
            if (RequestSearchAsTypeMatchRule != null)
                RequestSearchAsTypeMatchRule(this, e);
        }

        /// <summary>
        /// Raises the SearchAsTypeCustomCompare event.
        /// </summary>
        /// <param name="e">A iGSearchAsTypeCustomCompareEventArgs that contains the event.</param>
        protected virtual void OnSearchAsTypeCustomCompare(iGSearchAsTypeCustomCompareEventArgs e) {
            if (SearchAsTypeCustomCompare != null)
                SearchAsTypeCustomCompare(this, e);
        }

        /// <summary>
        /// Raises the SearchAsTypeRowSetChanged event.
        /// </summary>
        /// <param name="e">A System.EventArgs that contains the event.</param>
        protected virtual void OnSearchAsTypeRowSetChanged(EventArgs e) {
            if (SearchAsTypeRowSetChanged != null)
                SearchAsTypeRowSetChanged(this, e);
        }

        private bool ShouldSerializeSearchAsType() {
            return iGInternalInfrastructure.iGSerializeManager.ShouldSerialize(fSearchAsTypeObject);
        }

        /// <summary>
        /// Resets the SearchAsType object to its default values.
        /// </summary>
        private void ResetSearchAsType() {
            iGInternalInfrastructure.iGSerializeManager.Reset(fSearchAsTypeObject);
        }

        /// <summary>
        /// A protected override method that processed actions when the mouse moves inside the grid.
        /// </summary>
        /// <param name="e">A MouseEventArgs that contains the event data.</param>
        protected override void OnMouseMove(MouseEventArgs e) {
            ProcessMouseMove(e.X, e.Y, e.Button);
            base.OnMouseMove(e);
        }

        /// <summary>
        /// A protected override method that processed actions when the mouse is pressed down inside the grid.
        /// </summary>
        /// <param name="e">A MouseEventArgs that contains the event data.</param>
        protected override void OnMouseDown(MouseEventArgs e) {
            ProcessMouseDown(e.X, e.Y, e.Button);
            base.OnMouseDown(e);
        }

        /// <summary>
        /// A protected override method that processed actions when the mouse is released inside the grid.
        /// </summary>
        /// <param name="e">A MouseEventArgs that contains the event data.</param>
        protected override void OnMouseUp(MouseEventArgs e) {
            ProcessMouseUp(e.X, e.Y, e.Button);
            base.OnMouseUp(e);
        }

        /// <summary>
        /// A protected override method that handles at mouse double click.
        /// </summary>
        /// <param name="e">A System.EventArgs that contains the event data.</param>
        protected override void OnDoubleClick(EventArgs e) {
            ProcessDoubleClick();
            base.OnDoubleClick(e);
        }

        /// <summary>
        /// A protected override method that handles the mouse leave action.
        /// </summary>
        /// <param name="e">A System.EventArgs that contains the event data.</param>
        protected override void OnMouseLeave(EventArgs e) {
            // During auto-scroll in the normal state the mouse data is kept so that scrolling can
            // continue after the pointer leaves the control.
            if (!IsAutoScroll() || fMouseData.State != iGControlState.Normal)
                EmptyMouse();
            ResetChangeSelectionOnMouseUp();
            base.OnMouseLeave(e);
        }

        /// <summary>
        /// A protected override method that handles the leave action.
        /// </summary>
        /// <param name="e">A System.EventArgs that contains the event data.</param>
        protected override void OnLeave(EventArgs e) {
            EmptyMouse();
            CancelSearchAsType();
            ResetChangeSelectionOnMouseUp();
            base.OnLeave(e);
        }

        /// <summary>
        /// A protected override method that handles the MouseWheel event action.
        /// </summary>
        /// <param name="e">A MouseEventArgs that contains the event data.</param>
        protected override void OnMouseWheel(MouseEventArgs e) {
            // The wheel ends any drag or resize in progress and then re-evaluates the hover under
            // the pointer.
            if (StopAnyMouseAction(false))
                ProcessMouseMove(e.X, e.Y, MouseButtons);

            // Ctrl plus the wheel prefers horizontal scrolling. Each direction falls back to the
            // other axis when its own axis cannot scroll.
            if (Control.ModifierKeys == Keys.Control) {
                if (CanScrollHorz())
                    HScrollBarWheel(e.Delta);
                else if (CanScrollVert())
                    VScrollBarWheel(e.Delta);
            }
            else if (CanScrollVert())
                VScrollBarWheel(e.Delta);
            else if (CanScrollHorz())
                HScrollBarWheel(e.Delta);

            base.OnMouseWheel(e);
        }

        internal void ProcessMouseMove(int x, int y, MouseButtons button) {
            // Any mouse movement clears this flag before any other processing.
            fLockFirstMouseDown = false;
            // Auto-scroll takes over all movement handling until it ends.
            if (IsAutoScroll()) {
                AutoScrollMouseMove(x, y);
                return;
            }

            // While the grid holds capture, movement goes to the area where the press started,
            // even if the pointer has left that area.
            if (IsMouseCapturedByGrid()) {
                if (fMouseData.Area == iGMouseArea.PressedSelection)
                    ProcessSelectionMouseMovePressed(x, y);
                else if (fMouseData.Area == iGMouseArea.ResizeRow)
                    ProcessRowResizeAreaMouseMovePressed(x, y);
                else if (fMouseData.Area == iGMouseArea.Header)
                    ProcessHeaderMouseMovePressed(x, y, button);
                else if (fMouseData.Area == iGMouseArea.RowHdr)
                    ProcessRowHdrMouseMovePressed(x, y, button);
                else if (fMouseData.Area == iGMouseArea.Cells)
                    ProcessCellsMouseMovePressed(x, y, button);
            }
            else if (button == MouseButtons.None) {
                // Without capture, hover is tested only when no button is pressed. Row-resize
                // edges are checked first, so a resize zone takes priority over the header, row
                // header and cells it overlaps.
                int rowIndex, rowNum, resizeY, resizeCoord, resizeExtent;
                if (GetRowToResize(x, y, out rowIndex, out rowNum,
                    out resizeY, out resizeCoord, out resizeExtent))
                    ProcessRowResizeAreaMouseMove(x, y, rowIndex, rowNum, resizeY,
                        resizeCoord, resizeExtent, button);
                else if (IsPointOverHeader(x, y))
                    ProcessHeaderMouseMove(x, y, button);
                else if (IsPointOverRowHeader(x, y))
                    ProcessRowHdrMouseMove(x, y, button);
                else if (IsPointOverCellsArea(x, y))
                    ProcessCellsMouseMove(x, y, button);
                else
                    EmptyMouse();
            }
        }
    }
}
