/*
 * Handles the grid's row header and row or cell selection, and moves the current cell to the first
 * or last row or column. The public row header and row sizing events store their handlers with a
 * lock-free compare-exchange loop. Internal Do* helpers fill an event args object, raise it
 * through the virtual On* methods and hand the handlers' results back to the renderer and the
 * sizing code. Selection setters and mouse-down handlers first check selectability, working from
 * row to column to cell. Mouse clicks and navigation also ask CurCellOrRowChangeRequestAccepted
 * before the selection or the current cell changes, and DoSelectionChanged is called only when a
 * helper reports a change. The code shares state in fCurCell, fSelectedCells, fSelectedRows,
 * fRowMode, fSelectionMode and fRowSelectionInCellMode.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace EvteRio.Windows.iGridLib
{
    public partial class iGrid : Control, ISupportInitialize
    {
        #region Row heigh event

        /// <summary>Occurs while the user resizes a row.</summary>
        [Category("Rows"),
        Description("Occurs while the user resizes a row.")]
        public event iGRowHeightEventHandler RowHeightChanging
        {
            // Lock-free subscribe: read the current delegate, build a new combined delegate, then
            // publish it with Interlocked.CompareExchange only if dw still holds the value that
            // was read. If another thread replaced dw in between, the comparison fails and the
            // loop retries with the fresh value, so no concurrent subscription is lost. Delegates
            // are immutable, so a raiser holding the old value keeps a consistent invocation list.
            add
            {
                iGRowHeightEventHandler cur;
                iGRowHeightEventHandler val;
                do
                {
                    cur = dw;
                    val = (iGRowHeightEventHandler)Delegate.Combine(cur, value);
                } while(System.Threading.Interlocked.CompareExchange<iGRowHeightEventHandler>(ref dw, val, cur) != cur);
            }
            // Mirrors the add accessor with Delegate.Remove. Removing the last handler yields
            // null. Removing a handler that was never added leaves the list as it was, so the
            // exchange succeeds on the first pass.
            remove
            {
                iGRowHeightEventHandler cur;
                iGRowHeightEventHandler val;
                do
                {
                    cur = dw;
                    val = (iGRowHeightEventHandler)Delegate.Remove(cur, value);
                } while(System.Threading.Interlocked.CompareExchange<iGRowHeightEventHandler>(ref dw, val, cur) != cur);
            }
        }

        #endregion

        #region Row width and height actions

        /// <summary>
        /// Occurs when the divider of a row is double-clicked.
        /// The default action is adjusting of the rows's width.
        /// </summary>
        [Category("Row Header Action"),
        Description("Occurs when the divider of a row is double-clicked. The default action is adjusting of the rows's width.")]
        public event iGRowDividerDoubleClickEventHandler RowDividerDoubleClick
        {
            // Same compare-exchange retry loop as RowHeightChanging, on dz.
            add
            {
                iGRowDividerDoubleClickEventHandler cur;
                iGRowDividerDoubleClickEventHandler val;
                do
                {
                    cur = dz;
                    val = (iGRowDividerDoubleClickEventHandler)Delegate.Combine(cur, value);
                } while(System.Threading.Interlocked.CompareExchange<iGRowDividerDoubleClickEventHandler>(ref dz, val, cur) != cur);
            }
            // Unsubscribes with the same retry loop; it yields null once the last handler is gone.
            remove
            {
                iGRowDividerDoubleClickEventHandler cur;
                iGRowDividerDoubleClickEventHandler val;
                do
                {
                    cur = dz;
                    val = (iGRowDividerDoubleClickEventHandler)Delegate.Remove(cur, value);
                } while(System.Threading.Interlocked.CompareExchange<iGRowDividerDoubleClickEventHandler>(ref dz, val, cur) != cur);
            }
        }

        #endregion

        #region Row header structure

        #region Initialization

        /// <summary>
        /// Binds the header object to this grid. RowHeader returns exactly this instance, so until
        /// this runs RowHeader returns whatever fRowHeader already holds.
        /// </summary>
        private void InitializeRowHeader()
        {
            fRowHeader = new iGRowHeader(this);
        }

        #endregion

        #region Used by the renderer

        /// <summary>
        /// The row header area behind the headers takes the back color of the cell control paint
        /// style.
        /// </summary>
        internal Color GetRowHdrParentBackColor()
        {
            return fCellControlPaintStyle.BackColor;
        }
        
        /// <summary>
        /// Only the row that holds the current cell gets a glyph: Editing while IsEditing is true,
        /// otherwise CurRow. For example, with the current cell in row 3 and no edit in progress,
        /// row 3 gets CurRow and row 4 gets None.
        /// </summary>
        internal iGRowHdrGlyph GetRowHdrGlyph(int rowIndex)
        {
            if (fCurCell.RowIndex == rowIndex)
            {
                return IsEditing ? iGRowHdrGlyph.Editing : iGRowHdrGlyph.CurRow;
            }
            
            return iGRowHdrGlyph.None;
        }

        /// <summary>
        /// Routes through DoRowHdrDynamicBackColor, so RowHdrDynamicBackColor handlers can replace
        /// the color per row at paint time.
        /// </summary>
        internal Color GetRowHdrBackColor(int rowIndex)
        {
            return DoRowHdrDynamicBackColor(rowIndex);
        }

        /// <summary>
        /// Draws a row header glyph to an external Graphics object.
        /// </summary>
        /// <param name="g">The destination Graphics object</param>
        /// <param name="glyph">The value of <see cref="iGRowHdrGlyph"/> denoting a glyph to be drawn</param>
        /// <param name="glyphAreaX">The x coordinate of the upper-left corner of the glyph area where the glyph to be drawn</param>
        /// <param name="glyphAreaY">The y coordinate of the upper-left corner of the glyph area where the glyph to be drawn</param>
        /// <param name="glyphAreaWidth">The widh of the glyph area and also of the glyph to be drawn</param>
        /// <param name="glyphAreaHeight">The height of the glyph area and also of the glyph to be drawn</param>
        public void DrawRowHdrGlyph(Graphics g, iGRowHdrGlyph glyph,
            int glyphAreaX, int glyphAreaY, int glyphAreaWidth, int glyphAreaHeight)
        {
            // Only RightToLeft.Yes makes the static helper draw right-to-left; any other value
            // draws left-to-right.
            iGRowHeader.DrawRowHdrGlyph(g, glyph, glyphAreaX, glyphAreaY, glyphAreaWidth, glyphAreaHeight, RightToLeft == RightToLeft.Yes);
        }
        
        #endregion

        #endregion

        #region Row Header Design Support

        /// <summary>
        /// Private ShouldSerialize/Reset pair that the WinForms designer finds by the property
        /// name. The serialize manager decides whether the RowHeader content is written to designer
        /// code.
        /// </summary>
        private bool ShouldSerializeRowHeader()
        {
            return iGInternalInfrastructure.iGSerializeManager.ShouldSerialize(RowHeader);
        }

        /// <summary>
        /// Called by the designer's Reset command; the serialize manager restores the header's
        /// properties in place.
        /// </summary>
        private void ResetRowHeader()
        {
            iGInternalInfrastructure.iGSerializeManager.Reset(RowHeader);
        }

        #endregion

        #region Row Header Exposed Structure

        /// <summary>
        /// Exposes the set of properties which allow you to set up the row header.
        /// </summary>
        [Category("iGrid Areas"),
        Description("Exposes the set of properties which allow you to set up the row header."),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
        Localizable(true),
        TypeConverter("EvteRio.Windows.iGridLib.Design.iGExpandableTypeConverter, EvteRio.Windows.iGridLib.iGrid.Design.v4.6, Version=4.6.0.0")]
        public iGRowHeader RowHeader
        {
            // There is no setter. With DesignerSerializationVisibility.Content the designer writes
            // the header's own properties instead of assigning a new object.
            get
            {
                return fRowHeader;
            }
        }
        
        #endregion

        #region Row Header Events/Event Handlers

        #region RowHdrDynamicBackColor event

        /// <summary>
        /// Occurs when the grid determines the background color of a row header while drawing.
        /// Allows you to adjust the background color dynamically.
        /// </summary>
        [Category("Row Header Appearance"),
        Description("Occurs when the grid determines the background color of a row header while drawing. Allows you to " +
            "adjust the background color dynamically.")]
        public event iGRowHdrDynamicColorEventHandler RowHdrDynamicBackColor
        {
            // Same compare-exchange subscribe loop, on ea.
            add
            {
                iGRowHdrDynamicColorEventHandler cur;
                iGRowHdrDynamicColorEventHandler val;
                do
                {
                    cur = ea;
                    val = (iGRowHdrDynamicColorEventHandler)Delegate.Combine(cur, value);
                } while(System.Threading.Interlocked.CompareExchange<iGRowHdrDynamicColorEventHandler>(ref ea, val, cur) != cur);
            }
            // Same compare-exchange unsubscribe loop, on ea.
            remove
            {
                iGRowHdrDynamicColorEventHandler cur;
                iGRowHdrDynamicColorEventHandler val;
                do
                {
                    cur = ea;
                    val = (iGRowHdrDynamicColorEventHandler)Delegate.Remove(cur, value);
                } while(System.Threading.Interlocked.CompareExchange<iGRowHdrDynamicColorEventHandler>(ref ea, val, cur) != cur);
            }
        }
        
        #endregion

        #region CustomDrawRowHdrBackground event

        /// <summary>
        /// Occurs when the background of a row header is redrawn.
        /// </summary>
        [Category("Row Header Appearance"),
        Description("Occurs when the background of a row header is redrawn.")]
        public event iGCustomDrawRowHdrBackgroundEventHandler CustomDrawRowHdrBackground
        {
            // Same compare-exchange subscribe loop, on eb.
            add
            {
                iGCustomDrawRowHdrBackgroundEventHandler cur;
                iGCustomDrawRowHdrBackgroundEventHandler val;
                do
                {
                    cur = eb;
                    val = (iGCustomDrawRowHdrBackgroundEventHandler)Delegate.Combine(cur, value);
                } while(System.Threading.Interlocked.CompareExchange<iGCustomDrawRowHdrBackgroundEventHandler>(ref eb, val, cur) != cur);
            }
            // Same compare-exchange unsubscribe loop, on eb.
            remove
            {
                iGCustomDrawRowHdrBackgroundEventHandler cur;
                iGCustomDrawRowHdrBackgroundEventHandler val;
                do
                {
                    cur = eb;
                    val = (iGCustomDrawRowHdrBackgroundEventHandler)Delegate.Remove(cur, value);
                } while(System.Threading.Interlocked.CompareExchange<iGCustomDrawRowHdrBackgroundEventHandler>(ref eb, val, cur) != cur);
            }
        }

        #endregion

        #region CustomDrawRowHdrForeground event

        /// <summary>
        /// Occurs when the background of a row header is redrawn.
        /// </summary>
        [Category("Row Header Appearance"),
        Description("Occurs when the background of a row header is redrawn.")]
        public event iGCustomDrawRowHdrForegroundEventHandler CustomDrawRowHdrForeground
        {
            // Same compare-exchange subscribe loop, on ec.
            add
            {
                iGCustomDrawRowHdrForegroundEventHandler cur;
                iGCustomDrawRowHdrForegroundEventHandler val;
                do
                {
                    cur = ec;
                    val = (iGCustomDrawRowHdrForegroundEventHandler)Delegate.Combine(cur, value);
                } while(System.Threading.Interlocked.CompareExchange<iGCustomDrawRowHdrForegroundEventHandler>(ref ec, val, cur) != cur);
            }
            // Same compare-exchange unsubscribe loop, on ec.
            remove
            {
                iGCustomDrawRowHdrForegroundEventHandler cur;
                iGCustomDrawRowHdrForegroundEventHandler val;
                do
                {
                    cur = ec;
                    val = (iGCustomDrawRowHdrForegroundEventHandler)Delegate.Remove(cur, value);
                } while(System.Threading.Interlocked.CompareExchange<iGCustomDrawRowHdrForegroundEventHandler>(ref ec, val, cur) != cur);
            }
        }

        #endregion

        #region CustomDrawRowHdrGetWidth event
        
        /// <summary>
        /// Occurs when the grid requires the width necessary to display all the contents of a custom draw row header entirely (occurs while row header width adjusting).
        /// </summary>
        [Category("Row Header Appearance"),
        Description("Occurs when the grid requires the width necessary to display all the contents of a custom draw row header entirely (occurs while row header width adjusting).")]
        public event iGCustomDrawRowHdrGetWidthEventHandler CustomDrawRowHdrGetWidth
        {
            // Same compare-exchange subscribe loop, on ed.
            add
            {
                iGCustomDrawRowHdrGetWidthEventHandler cur;
                iGCustomDrawRowHdrGetWidthEventHandler val;
                do
                {
                    cur = ed;
                    val = (iGCustomDrawRowHdrGetWidthEventHandler)Delegate.Combine(cur, value);
                } while(System.Threading.Interlocked.CompareExchange<iGCustomDrawRowHdrGetWidthEventHandler>(ref ed, val, cur) != cur);
            }
            // Same compare-exchange unsubscribe loop, on ed.
            remove
            {
                iGCustomDrawRowHdrGetWidthEventHandler cur;
                iGCustomDrawRowHdrGetWidthEventHandler val;
                do
                {
                    cur = ed;
                    val = (iGCustomDrawRowHdrGetWidthEventHandler)Delegate.Remove(cur, value);
                } while(System.Threading.Interlocked.CompareExchange<iGCustomDrawRowHdrGetWidthEventHandler>(ref ed, val, cur) != cur);
            }
        }

        #endregion

        #region CustomDrawRowHdrGetHeight event
        
        /// <summary>
        /// Occurs when the grid requires the height necessary to display all the contents of a custom draw row header entirely (occurs while row height adjusting).
        /// </summary>
        [Category("Row Header Appearance"),
        Description("Occurs when the grid requires the height necessary to display all the contents of a custom draw row header entirely (occurs while row height adjusting).")]
        public event iGCustomDrawRowHdrGetHeightEventHandler CustomDrawRowHdrGetHeight
        {
            // Same compare-exchange subscribe loop, on ee.
            add
            {
                iGCustomDrawRowHdrGetHeightEventHandler cur;
                iGCustomDrawRowHdrGetHeightEventHandler val;
                do
                {
                    cur = ee;
                    val = (iGCustomDrawRowHdrGetHeightEventHandler)Delegate.Combine(cur, value);
                } while(System.Threading.Interlocked.CompareExchange<iGCustomDrawRowHdrGetHeightEventHandler>(ref ee, val, cur) != cur);
            }
            // Same compare-exchange unsubscribe loop, on ee.
            remove
            {
                iGCustomDrawRowHdrGetHeightEventHandler cur;
                iGCustomDrawRowHdrGetHeightEventHandler val;
                do
                {
                    cur = ee;
                    val = (iGCustomDrawRowHdrGetHeightEventHandler)Delegate.Remove(cur, value);
                } while(System.Threading.Interlocked.CompareExchange<iGCustomDrawRowHdrGetHeightEventHandler>(ref ee, val, cur) != cur);
            }
        }

        #endregion

        #region Helpers for raising/calling events

        #region RowHdrDynamicBackColor event

        /// <summary>
        /// The args are seeded with the header's EffectiveBackColor. Whatever Color holds after the
        /// handlers run is the color returned for this row.
        /// </summary>
        private Color DoRowHdrDynamicBackColor(int rowIndex)
        {
            iGRowHdrDynamicColorEventArgs ePar =
                new iGRowHdrDynamicColorEventArgs(rowIndex, fRowHeader.EffectiveBackColor);
            OnRowHdrDynamicBackColor(ePar);
            return ePar.Color;
        }

        #endregion

        #region CustomDrawRowHdrBackground event
        
        /// <summary>
        /// Handlers receive the row, the Graphics object, the bounds, the control state and the
        /// selection flag. The args' DoDefault value after the handlers run is returned to the
        /// caller.
        /// </summary>
        internal bool DoCustomDrawRowHdrBackground(int rowIndex, Graphics g, Rectangle bounds, iGControlState state, bool selected)
        {
            iGCustomDrawRowHdrBackgroundEventArgs ePar = new iGCustomDrawRowHdrBackgroundEventArgs(rowIndex, g,
                bounds, state, selected);
            OnCustomDrawRowHdrBackground(ePar);
            return ePar.DoDefault;
        }

        #endregion

        #region CustomDrawRowHdrForeground event

        /// <summary>
        /// Works like the background helper, but handlers get separate glyph and custom area
        /// bounds. DoDefault is again returned after the handlers run.
        /// </summary>
        internal bool DoCustomDrawRowHdrForeground(int rowIndex, Graphics g, Rectangle glyphAreaBounds, Rectangle customAreaBounds, iGControlState state, bool selected)
        {
            iGCustomDrawRowHdrForegroundEventArgs ePar = new iGCustomDrawRowHdrForegroundEventArgs(rowIndex, g,
                glyphAreaBounds, customAreaBounds, state, selected);
            OnCustomDrawRowHdrForeground(ePar);
            return ePar.DoDefault;
        }

        #endregion

        #region CustomDrawRowHdrGetWidth event

        /// <summary>
        /// glyphAreaWidth is both input and output: it seeds the args, handlers may change it, and
        /// it is written back. customAreaWidth and includeIndents come only from the args after the
        /// event.
        /// </summary>
        internal void DoCustomDrawRowHdrGetWidth(int rowIndex, Graphics g, ref int glyphAreaWidth, out int customAreaWidth, out bool includeIndents)
        {
            iGCustomDrawRowHdrGetWidthEventArgs ePar = new iGCustomDrawRowHdrGetWidthEventArgs(rowIndex, g, glyphAreaWidth);
            OnCustomDrawRowHdrGetWidth(ePar);
            glyphAreaWidth = ePar.GlyphAreaWidth;
            customAreaWidth = ePar.CustomAreaWidth;
            includeIndents = ePar.IncludeIndents;
        }

        #endregion

        #region CustomDrawRowHdrGetHeight event

        /// <summary>
        /// Height counterpart of DoCustomDrawRowHdrGetWidth. glyphAreaHeight goes into the args and
        /// is written back after the handlers run, and the custom height and indent flag are read
        /// from the args.
        /// </summary>
        internal void DoCustomDrawRowHdrGetHeight(int rowIndex, Graphics g, ref int glyphAreaHeight, out int customAreaHeight, out bool includeIndents)
        {
            iGCustomDrawRowHdrGetHeightEventArgs ePar = new iGCustomDrawRowHdrGetHeightEventArgs(rowIndex, g, glyphAreaHeight);
            OnCustomDrawRowHdrGetHeight(ePar);
            glyphAreaHeight = ePar.GlyphAreaHeight;
            customAreaHeight = ePar.CustomAreaHeight;
            includeIndents = ePar.IncludeIndents;
        }

        #endregion

        #endregion

        #region Raising/Calling event

        #region RowHdrDynamicBackColor event

        /// <summary>
        /// Raises the <see cref="RowHdrDynamicBackColor"/> event.
        /// </summary>
        /// <param name="e">An <see cref="iGRowHdrDynamicColorEventArgs"/> that contains the event data.</param>
        protected virtual void OnRowHdrDynamicBackColor(iGRowHdrDynamicColorEventArgs e)
        {
            // The null check skips the call when no one has subscribed. A derived class that
            // overrides this and does not call the base method suppresses the event for all
            // subscribers.
            if (ea != null)
                ea(this, e);
        }

        #endregion

        #region CustomDrawRowHdrBackground event

        /// <summary>
        /// Raises the <see cref="CustomDrawRowHdrBackground"/> event.
        /// </summary>
        /// <param name="e">An <see cref="iGCustomDrawRowHdrBackgroundEventArgs"/> that contains the event data.</param>
        protected virtual void OnCustomDrawRowHdrBackground(iGCustomDrawRowHdrBackgroundEventArgs e)
        {
            // Raises CustomDrawRowHdrBackground only when handlers are attached; overriding
            // follows the same rule as OnRowHdrDynamicBackColor.
            if (eb != null)
                eb(this, e);
        }

        #endregion

        #region CustomDrawRowHdrForeground event

        /// <summary>
        /// Raises the <see cref="CustomDrawRowHdrForeground"/> event.
        /// </summary>
        /// <param name="e">An <see cref="iGCustomDrawRowHdrForegroundEventArgs"/> that contains the event data.</param>
        protected virtual void OnCustomDrawRowHdrForeground(iGCustomDrawRowHdrForegroundEventArgs e)
        {
            // Raises CustomDrawRowHdrForeground only when handlers are attached.
            if (ec != null)
                ec(this, e);
        }

        #endregion

        #region CustomDrawRowHdrGetWidth event

        /// <summary>
        /// Raises the <see cref="CustomDrawRowHdrGetWidth"/> event.
        /// </summary>
        /// <param name="e">An <see cref="iGCustomDrawRowHdrGetWidthEventArgs"/> that contains the event data.</param>
        protected virtual void OnCustomDrawRowHdrGetWidth(iGCustomDrawRowHdrGetWidthEventArgs e)
        {
            // Raises CustomDrawRowHdrGetWidth only when handlers are attached. With none, the Do*
            // helper reads back the args as they were constructed.
            if (ed != null)
                ed(this, e);
        }

        #endregion
        
        #region CustomDrawRowHdrGetHeight event

        /// <summary>
        /// Raises the <see cref="CustomDrawRowHdrGetHeight"/> event.
        /// </summary>
        /// <param name="e">An <see cref="iGCustomDrawRowHdrGetHeightEventArgs"/> that contains the event data.</param>
        protected virtual void OnCustomDrawRowHdrGetHeight(iGCustomDrawRowHdrGetHeightEventArgs e)
        {
            // Raises CustomDrawRowHdrGetHeight only when handlers are attached.
            if (ee != null)
                ee(this, e);
        }
        
        #endregion

        #endregion

        #endregion

        #region Selecting

        #region Methods

        #region Exposed

        /// <summary>
        /// Selects or deselects a specific cell in only cell mode.
        /// </summary>
        /// <param name="rowIndex">Absolute index of the row that contains the cell.</param>
        /// <param name="colIndex">Absolute index of the column that contains the cell.</param>
        /// <param name="value"><c>true</c> to select the cell; <c>false</c> to deselect it.</param>
        internal void SetCellSelected(int rowIndex, int colIndex, bool value)
        {
            // Runs before any mode check, so the index check applies even when the call would
            // otherwise do nothing.
            CheckCellIndex(rowIndex, colIndex);

            // In row mode single cells cannot be selected; SetRowSelected handles rows instead.
            if (fRowMode)
                return;

            if (fSelectionMode == iGSelectionMode.None)
                return;

            // Selectability is checked only when selecting. A deselect goes ahead even if the cell
            // could not be selected now. The column index is turned into display order because
            // CanSelectCell takes an order.
            if (value && !CanSelectCell(rowIndex, GetColOrder(colIndex), false))
                return;

            bool doSelectionChanged = false;

            // In One mode, selecting a cell means making it the current cell, and a deselect
            // request does nothing. doSelectionChanged stays false on this path.
            if (SelectionMode == iGSelectionMode.One)
            {
                if (!value)
                    return;

                SetCurCellWithEventsEnsureVisible(new iGCellNavigator(rowIndex, colIndex), true);
            }
            else if (fSelectionMode == iGSelectionMode.MultiSimple || fSelectionMode == iGSelectionMode.MultiExtended)
            {
                // In both multi modes the helper returns whether the selection changed, and that
                // result decides whether DoSelectionChanged runs.
                if (value)
                    doSelectionChanged = SetCellSelectedTrue(rowIndex, colIndex, true, true);
                else
                    doSelectionChanged = SetCellSelectedFalse(rowIndex, colIndex, true);
            }

            if (doSelectionChanged)
                DoSelectionChanged();
        }

        /// <summary>
        /// Selects or deselects a specific row in only row mode or when rows are selected instead of individual cells.
        /// </summary>
        /// <param name="rowIndex">The absolute index of the row.</param>
        /// <param name="value"><c>true</c> to select the row; <c>false</c> to deselect it.</param>
        internal void SetRowSelected(int rowIndex, bool value)
        {
            // The row index is checked before the selectability test, which reads the row data.
            CheckRowIndex(rowIndex);

            if (value && !CanSelectRow(rowIndex, false))
                return;

            bool doSelectionChanged = false;

            if (fRowMode)
            {
                if (fSelectionMode == iGSelectionMode.None)
                    return;

                // In row mode with One selection, the row is selected by moving the current cell
                // into it. The column is the current one if it can be selected, otherwise the
                // first selectable one. If no column can be selected (-1), nothing changes.
                if (fSelectionMode == iGSelectionMode.One)
                {
                    if (!value)
                        return;

                    int colIndex = GetColIndexOfCellToSelectWhenNotIncludedInSelectionColIsClicked(rowIndex);
                    if (colIndex >= 0)
                        SetCurCellWithEventsEnsureVisible(new iGCellNavigator(rowIndex, colIndex), true);
                }
                else if (fSelectionMode == iGSelectionMode.MultiSimple || fSelectionMode == iGSelectionMode.MultiExtended)
                {
                    if (value)
                        doSelectionChanged = SetRowSelectedTrue(rowIndex, true, true);
                    else
                        doSelectionChanged = SetRowSelectedFalse(rowIndex, true);
                }
            }
            else // Cell mode:
            {
                // In cell mode, rows can be selected only when fRowSelectionInCellMode allows it.
                // The second argument is true only for MultipleRows. AdjustSelectionOnModeChanged
                // passes false in that position when it cuts the selection down to one row.
                if (fRowSelectionInCellMode == iGRowSelectionInCellModeTypes.None)
                    return;

                if (value)
                    doSelectionChanged = SetRowSelectedTrue(rowIndex, fRowSelectionInCellMode == iGRowSelectionInCellModeTypes.MultipleRows, true);
                else
                    doSelectionChanged = SetRowSelectedFalse(rowIndex, true);
            }

            // DoSelectionChanged runs only when a helper reported a change. The One-mode path in
            // row mode never sets the flag.
            if (doSelectionChanged)
                DoSelectionChanged();
        }

        #endregion

        #region Helpers

        /// <summary>
        /// Adjusts the selection on grid mode change (row/cell mode and sel mode config).
        /// </summary>
        private void AdjustSelectionOnModeChanged()
        {
            // In row mode every cell selection is dropped. Selected rows are cleared under None,
            // or cut down to the item at position 0 of fSelectedRows under One. For example, if
            // rows 2, 5 and 7 are stored and the mode becomes One, SetRowSelectedTrue is called
            // for GetItem(0) with false as its second argument.
            if (fRowMode)
            {
                // Deselect cells:
                if (fSelectedCells != null)
                    DeselectAllCells(false, true);

                // Select rows:
                if (fSelectedRows != null)
                {
                    if (fSelectionMode == iGSelectionMode.None)
                        DeselectAllRows(false, true);
                    else if (fSelectionMode == iGSelectionMode.One && fSelectedRows.Count > 1)
                    {
                        if (SetRowSelectedTrue(fSelectedRows.GetItem(0), false, true))
                            DoSelectionChanged();
                    }
                }
            }
            else // Cell mode:
            {
                // Deselect cells:
                if (fSelectedCells != null)
                {
                    // Cell-mode counterpart for cells: None clears all cells, and One with more
                    // than one selected cell keeps only the cell at position 0 of fSelectedCells.
                    if (fSelectionMode == iGSelectionMode.None)
                        DeselectAllCells(false, true);
                    else if (fSelectionMode == iGSelectionMode.One && fSelectedCells.Count > 1)
                    {
                        iGCellNavigator cell = fSelectedCells.GetItem(0);
                        if (SetCellSelectedTrue(cell.RowIndex, cell.ColIndex, false, true))
                            DoSelectionChanged();
                    }
                }

                // Select rows:
                if (fSelectedRows != null)
                {
                    // Row selection in cell mode follows fRowSelectionInCellMode: None clears all
                    // rows, and SingleRow with several selected rows keeps the row at position 0.
                    if (fRowSelectionInCellMode == iGRowSelectionInCellModeTypes.None)
                    {
                        DeselectAllRows(false, true);
                    }
                    else if (fRowSelectionInCellMode == iGRowSelectionInCellModeTypes.SingleRow && fSelectedRows.Count > 1)
                    {
                        if (SetRowSelectedTrue(fSelectedRows.GetItem(0), false, true))
                            DoSelectionChanged();
                    }
                }
            }
        }

        /// <summary>
        /// The mouse data holds a display order, which is mapped to an absolute index. The column's
        /// IncludeInSelect flag is passed as isColIndexSpecified. A click in a column left out of
        /// selection therefore makes the internal method pick a column itself, while any other
        /// column is used as clicked once CanSelectCell allows it.
        /// </summary>
        private bool ChangeSelectionAndCurCellOnCellMouseDown(Keys modifierKeys)
        {
            int colIndex = GetColIndex(fMouseData.ColOrder);
            return ChangeSelectionAndCurCellOnMouseDownInternal(fMouseData.RowIndex, colIndex,
               GetColData(colIndex).IncludeInSelect, modifierKeys);
        }

        /// <summary>
        /// A click in the level area has no column, so -1 with false makes the internal method
        /// choose the column for the row.
        /// </summary>
        private void ChangeSelectionAndCurCellOnLevelAreaMouseDown(int rowIndex, Keys modifierKeys)
        {
            ChangeSelectionAndCurCellOnMouseDownInternal(rowIndex, -1, false, modifierKeys);
        }

        /// <summary>
        /// In row mode, or in cell mode without row selection, a header click acts like a click on
        /// the row with a chosen column. Otherwise it selects the whole row, using the Ctrl and
        /// Shift state, after CanSelectRow passes.
        /// </summary>
        private void ChangeSelectionAndCurCellOnRowHdrMouseDown(Keys modifierKeys)
        {
            if (fRowMode)
            {
                ChangeSelectionAndCurCellOnMouseDownInternal(fMouseData.RowIndex, -1, false, modifierKeys);
                return;
            }

            if (fRowSelectionInCellMode == iGRowSelectionInCellModeTypes.None)
            {
                ChangeSelectionAndCurCellOnMouseDownInternal(fMouseData.RowIndex, -1, false, modifierKeys);
                return;
            }

            // Cell mode and the selecting rows:
            if (!CanSelectRow(fMouseData.RowIndex, false))
                return;

            ChangeRowSelectionOnRowHdrMouseDownInCellMode(fMouseData.RowIndex,
                (modifierKeys & Keys.Control) == Keys.Control, (modifierKeys & Keys.Shift) == Keys.Shift);
        }

        /// <summary>
        /// First settles the column, either chosen for the row or checked with CanSelectCell. It
        /// then asks for permission, updates the selection and finally moves the current cell. It
        /// returns false, with nothing changed, when no column is found, the cell cannot be
        /// selected or a handler cancels the change.
        /// </summary>
        private bool ChangeSelectionAndCurCellOnMouseDownInternal(int rowIndex, int colIndex, bool isColIndexSpecified, Keys modifierKeys)
        {
            if (!isColIndexSpecified)
            {
                colIndex = GetColIndexOfCellToSelectWhenNotIncludedInSelectionColIsClicked(rowIndex);
                if (colIndex < 0)
                    return false;
            }
            else
            {
                if (!CanSelectCell(rowIndex, GetColOrder(colIndex), false))
                    return false;
            }

            // The request events are raised before any state changes, so a handler that cancels
            // leaves both the selection and the current cell untouched.
            if (CurCellOrRowChangeRequestAccepted(rowIndex, colIndex, false))
            {
                ChangeSelectionOnCellMouseDown(rowIndex, colIndex,
                    (modifierKeys & Keys.Control) == Keys.Control, (modifierKeys & Keys.Shift) == Keys.Shift, true);
                SetCurCellWithEventsEnsureVisible(new iGCellNavigator(rowIndex, colIndex), false);
                return true;
            }

            return false;
        }

        /// <summary>
        /// Keeps the current cell's column when that column can be selected in the target row.
        /// Otherwise it takes the first selectable display order and maps it to an index through
        /// fColsMap, returning -1 when there is none. An empty current cell short-circuits before
        /// its ColIndex is read.
        /// </summary>
        private int GetColIndexOfCellToSelectWhenNotIncludedInSelectionColIsClicked(int rowIndex)
        {
            if (fCurCell.IsEmpty || !CanSelectCell(rowIndex, GetColOrder(fCurCell.ColIndex), false))
            {
                int selectableCurColOrder = GetSelectableColOrderFirst(rowIndex);
                if (selectableCurColOrder < 0)
                    return -1;
                
                return fColsMap[selectableCurColOrder];
            }

            return fCurCell.ColIndex;
        }

        /// <summary>
        /// 1. The row index is valid.
        /// 2. Rows can be selected.
        /// </summary>
        private bool CanSelectRow(int rowIndex, bool isGroupSelection)
        {
            // For group selection, visibility is checked only when fSelectInvisibleCells is false,
            // and group rows are refused. For direct interaction, neither check applies. The row's
            // Selectable flag is always checked here.
            bool allowInvisible, allowGroupRows;
            if (isGroupSelection)
            {
                allowInvisible = !fSelectInvisibleCells;
                allowGroupRows = false;
            }
            else
            {
                allowInvisible = true;
                allowGroupRows = true;
            }

            return CanSelectRowCore(rowIndex, allowInvisible, allowGroupRows, true);
        }
        
        private bool CanSelectRowCore(int rowIndex, bool checkVisible, bool allowGroupRows, bool checkRowSelectable)
        {
            // Only negative indices are rejected here, with ArgumentOutOfRangeException.
            if (rowIndex < 0)
                throw new ArgumentOutOfRangeException("rowIndex");

            iGRowData rowData = GetRowDataInternal(rowIndex);

            // A row counts as hidden when either its own Visible flag or its parents' expanded
            // state, as judged by IsRowVisible, hides it.
            if (checkVisible && !IsRowVisible(rowData.Visible, rowData.ParentExpanded))
                return false;

            if (!allowGroupRows)
            {
                // Both automatic and manual group rows are refused when group rows are not
                // allowed.
                if (rowData.Type == iGRowType.AutoGroupRow || rowData.Type == iGRowType.ManualGroupRow)
                    return false;
            }
            
            if (checkRowSelectable && !rowData.Selectable)
                return false;

            return true;
        }

        /// <summary>
        /// Uses the same flags as CanSelectRow, but the row's Selectable flag is checked only in
        /// row mode. In cell mode, whether a cell can be selected is decided later by the cell, row
        /// and column styles.
        /// </summary>
        internal bool CanSelectCellInRow(int rowIndex, bool isGroupSelection)
        {
            bool allowInvisible, allowGroupRows;
            if (isGroupSelection)
            {
                allowInvisible = !fSelectInvisibleCells;
                allowGroupRows = false;
            }
            else
            {
                allowInvisible = true;
                allowGroupRows = true;
            }

            return CanSelectRowCore(rowIndex, allowInvisible, allowGroupRows, fRowMode);
        }

        private bool CanSelectCellInCol(int colOrder)
        {
            return CanSelectCellInColCore(colOrder, true);
        }

        /// <summary>
        /// colOrder is a display position; fColsMap turns it into the index into fColDatas. A
        /// column with IncludeInSelect set to false is always refused, and visibility is checked
        /// only on request.
        /// </summary>
        private bool CanSelectCellInColCore(int colOrder, bool checkVisible)
        {
            CheckColIndex(colOrder);

            int colIndex = fColsMap[colOrder];
            iGColData colData = fColDatas[colIndex];

            if (!colData.IncludeInSelect)
                return false;

            if (checkVisible && !IsColVisibleNoExtraColCheck(colData.Visible, colData.ShowWhenGrouped, colIndex, true))
                return false;

            return true;
        }

        /// <summary>
        /// Checks in this order: row, column ignoring visibility, the extra visibility rules for
        /// group selection, the combined cell styles, and finally the position inside the
        /// scrollable client area. Any failure returns false at once.
        /// </summary>
        internal bool CanSelectCell(int rowIndex, int colOrder, bool isGroupSelection)
        {
            // Check whether we can select in the row:
            if (!CanSelectCellInRow(rowIndex, isGroupSelection))
                return false;

            // Check whether we can select in the col:
            // Note that we cannot leave out the invisible cols because the selectable col finding goes beyond visible cols
            // (for when there are group rows that might need to be expanded).
            if (!CanSelectCellInColCore(colOrder, false))
                return false;

            int colIndex = fColsMap[colOrder];
            iGColData colData = fColDatas[colIndex];

            // If we are selecting not due direct mouse interaction, enable only visible and cell rect visible cells:
            // Note that if fSelectInvisibleCells is true, isGroupSelection has no meaning and is not accunted.
            if (isGroupSelection && !fSelectInvisibleCells)
            {
                iGRowData rowData = GetRowDataInternal(rowIndex);
                
                // Check whether the row is visible:
                if (!IsRowVisible(rowData.Visible, rowData.ParentExpanded))
                    return false;

                // Check whether the cell isn't overlapped by a group cell in a group row:
                if (rowData.Type == iGRowType.AutoGroupRow || rowData.Type == iGRowType.ManualGroupRow)
                {
                    // In a group row only the column that holds the group cell can be selected;
                    // every other column is refused.
                    if (colOrder != GetGroupCellColOrder())
                        return false;
                }
                else
                {
                    // Check whether the cell isn't overlapped by a disposition col or disposition row:
                    iGDisposition colDisposition = GetColDisposition(colOrder);
                    // Cells in an Auxiliary-disposition column are refused for group selection.
                    if (colDisposition == iGDisposition.Auxiliary)
                        return false;

                    // For InRow and AboveRowText columns the column itself must also be visible;
                    // other dispositions skip this test.
                    if (colDisposition == iGDisposition.InRow || colDisposition == iGDisposition.AboveRowText)
                    {
                        // Check whether the cell and row are visible:
                        if (!IsColVisible(colData.Visible, colData.ShowWhenGrouped, colIndex))
                            return false;
                    }
                }
            }

            // The cell's own style, the row's cell style and the column's cell style are passed
            // together to GetCellSelectable, which decides whether the cell can be selected.
            iGCellStyle cellStyle = GetCellDataInternal(rowIndex, colIndex).Style;
            iGCellStyle rowStyle = GetRowDataInternal(rowIndex).CellStyle;
            if (!GetCellSelectable(cellStyle, rowStyle, colData.CellStyle))
                return false;

            // Check whether the cell isn't overlapped by group cell area corners or row header:
            if (!IsCellInClientScrollableArea(rowIndex, colOrder, !CanScrollVert() && fAreCellsSrollableVert, !CanScrollHorz() && fAreCellsSrollableHorz))
                return false;

            return true;
        }

        /// <summary>
        /// Calls made from code skip both events. A row request is raised when there is no current
        /// cell or the row differs, and a cell request when the cell differs; if the row request is
        /// cancelled, the cell request is not raised. For example, moving from (2,3) to (2,5) skips
        /// the row event and raises only the cell event.
        /// </summary>
        private bool CurCellOrRowChangeRequestAccepted(int rowIndex, int colIndex, bool initiatedFromCode)
        {
            if (initiatedFromCode)
                return true;

            // Check whether a row change has the go:
            if (fCurCell.IsEmpty || fCurCell.RowIndex != rowIndex) // On row change:
            {
                iGCurRowChangeRequestEventArgs eCurRowChangeRequest = new iGCurRowChangeRequestEventArgs(rowIndex, true);
                OnCurRowChangeRequest(eCurRowChangeRequest);
                if (!eCurRowChangeRequest.DoDefault)
                    return false;
            }

            // Check whether a cell change has the go:
            if (fCurCell.IsEmpty || fCurCell.RowIndex != rowIndex || fCurCell.ColIndex != colIndex) // On cell change:
            {
                iGCurCellChangeRequestEventArgs eCurCellChangeRequest = new iGCurCellChangeRequestEventArgs(rowIndex,
                    colIndex - 1, true);
                OnCurCellChangeRequest(eCurCellChangeRequest);
                if (!eCurCellChangeRequest.DoDefault)
                    return false;
            }

            return true;
        }

        #endregion

        #region Cell Navigating

        #region iGrid methods

        /// <summary>
        /// For not row mode, the col order of the cell to select given row is in must be valid and
        /// the cell can be selected.
        /// </summary>
        private void FirstRowInternal(bool initiatedFromCode, bool skipGroupRows)
        {
            // An empty grid has no cell to move to, so the call returns without raising anything.
            if (fRowCount == 0 || fColCount == 0)
                return;

            // Scans from the top, and the first row with a selectable cell wins. If that move is
            // refused, break stops the search instead of trying later rows, so the current cell
            // stays where it was.
            for (int i = 0; i < fRowCount; i++)
            {
                int colOrder = GetColOrderOfCellToSelect(i, skipGroupRows);
                if (colOrder >= 0 && CanSelectCell(i, colOrder, false))
                {
                    int colIndex = fColsMap[colOrder];

                    if (!CurCellOrRowChangeRequestAccepted(i, colIndex, initiatedFromCode))
                        break;

                    SetCurCellWithEventsEnsureVisibleIfSpecified(new iGCellNavigator(i, colIndex), initiatedFromCode, true);
                    return;
                }
            }
        }

        /// <summary>
        /// Finds the target in FirstColInternalFind, asks for permission, then moves the current
        /// cell; a refusal leaves the current cell as it was.
        /// </summary>
        private void FirstColInternal(bool initiatedFromCode)
        {
            // The zeros only satisfy the rule that ref arguments must be assigned. They are never
            // used when the find returns false.
            int rowIndex = 0, colIndex = 0; // silence the compiler!

            if (FirstColInternalFind(ref rowIndex, ref colIndex))
            {
                if (!CurCellOrRowChangeRequestAccepted(rowIndex, colIndex, initiatedFromCode))
                    return;

                SetCurCellWithEventsEnsureVisibleIfSpecified(new iGCellNavigator(rowIndex, colIndex), initiatedFromCode, true);
            }
        }

        /// <summary>
        /// With no current cell, it scans rows from the top for the first row whose group cell or
        /// first selectable column passes CanSelectCell. With a current cell, only the current row
        /// is tried. The out values are written only when it returns true.
        /// </summary>
        private bool FirstColInternalFind(ref int newCurCellRowIndex, ref int newCurCellColIndex)
        {
            if (fCurCell.IsEmpty)
            {
                for (int i = 0; i < fRowCount; i++)
                {
                    int colOrder;
                    
                    iGRowData rowData = GetRowDataInternal(i);
                    if (rowData.Type == iGRowType.AutoGroupRow || rowData.Type == iGRowType.ManualGroupRow)
                        colOrder = GetGroupCellColOrder();
                    else
                        colOrder = GetSelectableColOrderFirst(i);

                    if (colOrder >= 0 && CanSelectCell(i, colOrder, false))
                    {
                        newCurCellColIndex = GetColIndex(colOrder);
                        newCurCellRowIndex = i;

                        return true;
                    }
                }
            }
            else
            {
                int colOrder;

                iGRowData rowData = GetRowDataInternal(fCurCell.RowIndex);
                if (rowData.Type == iGRowType.AutoGroupRow || rowData.Type == iGRowType.ManualGroupRow)
                    colOrder = GetGroupCellColOrder();
                else
                    colOrder = GetSelectableColOrderFirst(fCurCell.RowIndex);
                // No selectable column in the current row means there is nothing to move to.
                if (colOrder < 0)
                    return false;

                if (CanSelectCell(fCurCell.RowIndex, colOrder, false))
                {
                    newCurCellColIndex = GetColIndex(colOrder);
                    newCurCellRowIndex = fCurCell.RowIndex;

                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// For not row mode, the col order of the cell to select given row is in must be valid and
        /// the cell can be selected.
        /// </summary>
        private void FirstRowColInternal(bool initiatedFromCode, bool skipGroupRows)
        {
            // Same top-down scan as FirstRowInternal, but it asks GetColOrderOfCellToSelectFirst
            // for the column, so the target is the first selectable row's first column rather than
            // its usual column.
            if (fRowCount == 0 || fColCount == 0)
                return;

            for (int rowIndex = 0; rowIndex < fRowCount - 0; rowIndex++)
            {
                int colOrder = GetColOrderOfCellToSelectFirst(rowIndex, skipGroupRows);
                if (colOrder >= 0 && CanSelectCell(rowIndex, colOrder, false))
                {
                    int colIndex = fColsMap[colOrder];

                    if (!CurCellOrRowChangeRequestAccepted(rowIndex, colIndex, initiatedFromCode))
                        break;

                    SetCurCellWithEventsEnsureVisibleIfSpecified(new iGCellNavigator(rowIndex, colIndex), initiatedFromCode, true);
                    return;
                }
            }
        }

        /// <summary>
        /// For not row mode, the col order of the cell to select given row is in must be valid and
        /// the cell can be selected.
        /// </summary>
        private void LastRowInternal(bool initiatedFromCode, bool skipGroupRows)
        {
            // Mirrors FirstRowInternal, scanning from the bottom row upward. A refused request
            // stops the search the same way.
            if (fRowCount == 0 || fColCount == 0)
                return;

            for (int i = fRowCount - 1; i >= 0; i--)
            {
                int colOrder = GetColOrderOfCellToSelect(i, skipGroupRows);
                if (colOrder >= 0 && CanSelectCell(i, colOrder, false))
                {
                    int colIndex = fColsMap[colOrder];

                    if (!CurCellOrRowChangeRequestAccepted(i, colIndex, initiatedFromCode))
                        break;

                    SetCurCellWithEventsEnsureVisibleIfSpecified(new iGCellNavigator(i, colIndex), initiatedFromCode, true);
                    return;
                }
            }
        }

        /// <summary>
        /// End-of-row counterpart of FirstColInternal, using LastColInternalFind; the zeros again
        /// only satisfy ref assignment.
        /// </summary>
        private void LastColInternal(bool initiatedFromCode)
        {
            int rowIndex = 0, colIndex = 0; // silence the compiler!

            if (LastColInternalFind(ref rowIndex, ref colIndex))
            {
                if (!CurCellOrRowChangeRequestAccepted(rowIndex, colIndex, initiatedFromCode))
                    return;

                SetCurCellWithEventsEnsureVisibleIfSpecified(new iGCellNavigator(rowIndex, colIndex), initiatedFromCode, true);
            }
        }

        /// <summary>
        /// Like FirstColInternalFind, but it uses GetSelectableColOrderLast for normal rows. With
        /// no current cell the scan still runs from the top row, so only the choice of column
        /// differs from the first-column search.
        /// </summary>
        private bool LastColInternalFind(ref int newCurCellRowIndex, ref int newCurCellColIndex)
        {
            if (fCurCell.IsEmpty)
            {
                for (int i = 0; i < fRowCount; i++)
                {
                    int colOrder;

                    iGRowData rowData = GetRowDataInternal(i);
                    if (rowData.Type == iGRowType.AutoGroupRow || rowData.Type == iGRowType.ManualGroupRow)
                        colOrder = GetGroupCellColOrder();
                    else
                        colOrder = GetSelectableColOrderLast(i);

                    if (colOrder >= 0 && CanSelectCell(i, colOrder, false))
                    {
                        newCurCellColIndex = GetColIndex(colOrder);
                        newCurCellRowIndex = i;

                        return true;
                    }
                }
            }
            else
            {
                int colOrder;  

                iGRowData rowData = GetRowDataInternal(fCurCell.RowIndex);
                if (rowData.Type == iGRowType.AutoGroupRow || rowData.Type == iGRowType.ManualGroupRow)
                    colOrder = GetGroupCellColOrder();
                else
                    colOrder = GetSelectableColOrderLast(fCurCell.RowIndex);
                // No selectable column in the current row means the current cell stays where it
                // is.
                if (colOrder < 0)
                    return false;

                if (CanSelectCell(fCurCell.RowIndex, colOrder, false))
                {
                    newCurCellColIndex = GetColIndex(colOrder);
                    newCurCellRowIndex = fCurCell.RowIndex;

                    return true;
                }
            }

            return false;
        }

        #endregion

        #endregion

        #endregion

        #endregion
    }
}
