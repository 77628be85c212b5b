using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Threading;

namespace EvteRio.Windows.iGridLib
{
    /// <summary>
    /// Represents the iGrid grid control. Allows you to display and edit tabular data.
    /// </summary>
    public partial class iGrid : Control, ISupportInitialize
    {
        #region Events

        #region Event subscription helpers
        /// <summary>
        /// Adds a handler to a multicast delegate field without taking a lock, so subscribing from
        /// several threads at once never loses a handler. T is constrained to class so it can be
        /// passed to Interlocked.CompareExchange; it must be a delegate type, or the casts below
        /// throw InvalidCastException.
        /// </summary>
        private static void CombineEventHandler<T>(ref T field, T value) where T : class
        {
            // The field is read once before the loop. Each retry reuses the value CompareExchange
            // returns, so the field is not read twice per pass.
            T current = field;
            T previous;
            do
            {
                // Remember the snapshot the new delegate is built from. The swap succeeds only if
                // the field still holds exactly this reference.
                previous = current;
                // Delegates are immutable, so Combine builds a new invocation list and leaves the
                // snapshot unchanged. When the snapshot is null, the result is value itself. When
                // value is null, the result is the snapshot. The casts go through object because a
                // generic T cannot be cast straight to Delegate.
                T combined = (T)(object)Delegate.Combine((Delegate)(object)previous, (Delegate)(object)value);
                // The field is written only if it still equals the snapshot. Either way, the value
                // it held is returned. If another thread changed the field in between, the
                // returned reference differs and the loop retries against that newer list. Adding
                // the same handler twice keeps both copies, and it will then be invoked twice.
                current = Interlocked.CompareExchange(ref field, combined, previous);
            } while (current != previous);
        }

        /// <summary>
        /// Removes a handler using the same compare-and-swap pattern as CombineEventHandler, so a
        /// concurrent add or remove is never overwritten by a stale list.
        /// </summary>
        private static void RemoveEventHandler<T>(ref T field, T value) where T : class
        {
            T current = field;
            T previous;
            do
            {
                previous = current;
                // Remove takes out the last occurrence of value's invocation list, so one remove
                // undoes one add. If value is not subscribed, or is null, the list comes back
                // unchanged and the swap simply stores the same reference. Removing the only
                // handler gives null, which leaves the event with no subscribers.
                T reduced = (T)(object)Delegate.Remove((Delegate)(object)previous, (Delegate)(object)value);
                // Retry when another thread replaced the list after the snapshot was taken.
                // Otherwise the removal would be applied to an outdated list and would discard
                // that thread's change.
                current = Interlocked.CompareExchange(ref field, reduced, previous);
            } while (current != previous);
        }
        #endregion Event subscription helpers

        #region Column

        #region ColHdrMouseMove
        /// <summary>
        /// Occurs when the mouse pointer passes over a column header.
        /// </summary>
        [Category("Column Header Mouse")]
        [Description("Occurs when the mouse pointer passes over a column header.")]
        public event iGColHdrMouseMoveEventHandler ColHdrMouseMove
        {
            // Every event in this region routes add and remove through the helpers above. A new
            // event should do the same, so that all subscriptions share the same thread-safe
            // update rule.
            add { CombineEventHandler(ref ct, value); }
            remove { RemoveEventHandler(ref ct, value); }
        }
        #endregion ColHdrMouseMove

        #region ColDividerDoubleClick
        /// <summary>
        /// Occurs when the divider of a column header is double-clicked. The default action is adjusting of the column's width.
        /// </summary>
        [Category("Column Header Action")]
        [Description("Occurs when the divider of a column header is double-clicked. The default action is adjusting of the column's width.")]
        public event iGColDividerDoubleClickEventHandler ColDividerDoubleClick
        {
            // Subscribing here only adds a handler. Whether the default width adjustment still
            // runs is decided by the code that raises the event, not by this accessor.
            add { CombineEventHandler(ref cu, value); }
            remove { RemoveEventHandler(ref cu, value); }
        }
        #endregion ColDividerDoubleClick

        #region ColWidthStartChange
        /// <summary>
        /// Occurs when the user starts column resizing.
        /// </summary>
        [Category("Columns")]
        [Description("Occurs when the user starts column resizing.")]
        public event iGColWidthEventHandler ColWidthStartChange
        {
            // ColWidthStartChange, ColWidthEndChange and ColWidthChanging share
            // iGColWidthEventHandler but each uses its own field. A handler added to one of them
            // is never invoked for the others.
            add { CombineEventHandler(ref cv, value); }
            remove { RemoveEventHandler(ref cv, value); }
        }
        #endregion ColWidthStartChange

        #region ColWidthEndChange
        /// <summary>
        /// Occurs when the user has finished column resizing.
        /// </summary>
        [Category("Columns")]
        [Description("Occurs when the user has finished column resizing.")]
        public event iGColWidthEventHandler ColWidthEndChange
        {
            add { CombineEventHandler(ref cw, value); }
            remove { RemoveEventHandler(ref cw, value); }
        }
        #endregion ColWidthEndChange

        #region ColWidthChanging
        /// <summary>
        /// Occurs while the user resizes a column.
        /// </summary>
        [Category("Columns")]
        [Description("Occurs while the user resizes a column.")]
        public event iGColWidthEventHandler ColWidthChanging
        {
            // The handler is stored in its own field, separate from the start and end
            // notifications, even though the delegate type is the same.
            add { CombineEventHandler(ref cz, value); }
            remove { RemoveEventHandler(ref cz, value); }
        }
        #endregion ColWidthChanging

        #region ColHdrStartDrag
        /// <summary>
        /// Occurs when the user starts to drag a column header.
        /// </summary>
        [Category("Column Header Action")]
        [Description("Occurs when the user starts to drag a column header.")]
        public event iGColHdrStartDragEventHandler ColHdrStartDrag
        {
            // Start and end of a header drag are kept in separate fields, so they can be
            // subscribed and unsubscribed independently.
            add { CombineEventHandler(ref da, value); }
            remove { RemoveEventHandler(ref da, value); }
        }
        #endregion ColHdrStartDrag

        #region ColHdrEndDrag
        /// <summary>
        /// Occurs when column header dragging has been finished. The default action is column grouping or moving.
        /// </summary>
        [Category("Column Header Action")]
        [Description("Occurs when column header dragging has been finished. The default action is column grouping or moving.")]
        public event iGColHdrEndDragEventHandler ColHdrEndDrag
        {
            add { CombineEventHandler(ref db, value); }
            remove { RemoveEventHandler(ref db, value); }
        }
        #endregion ColHdrEndDrag

        #region ColHdrDragging
        /// <summary>
        /// Occurs while dragging a column header. Use this event to limit legal positions of the column.
        /// </summary>
        [Category("Column Header Action")]
        [Description("Occurs while dragging a column header. Use this event to limit legal positions of the column.")]
        public event iGColHdrEndDragEventHandler ColHdrDragging
        {
            // ColHdrDragging uses the same delegate type as ColHdrEndDrag but a different field.
            // Removing a handler from one event leaves any copy subscribed to the other untouched.
            add { CombineEventHandler(ref dc, value); }
            remove { RemoveEventHandler(ref dc, value); }
        }
        #endregion ColHdrDragging

        #endregion Column

        #region Cell
        #region CellMouseDown
        /// <summary>
        /// Occurs when the mouse pointer is over a cell and a mouse button is pressed.
        /// </summary>
        [Category("Cell Mouse")]
        [Description("Occurs when the mouse pointer is over a cell and a mouse button is pressed.")]
        public event iGCellMouseDownEventHandler CellMouseDown
        {
            // Each cell mouse event keeps its own field. Subscribing the same method to
            // CellMouseDown and CellMouseUp therefore needs two separate subscriptions.
            add { CombineEventHandler(ref dd, value); }
            remove { RemoveEventHandler(ref dd, value); }
        }
        #endregion CellMouseDown

        #region CellMouseUp
        /// <summary>
        /// Occurs when the mouse pointer is over a cell and a mouse button is released.
        /// </summary>
        [Category("Cell Mouse")]
        [Description("Occurs when the mouse pointer is over a cell and a mouse button is released.")]
        public event iGCellMouseUpEventHandler CellMouseUp
        {
            add { CombineEventHandler(ref de, value); }
            remove { RemoveEventHandler(ref de, value); }
        }
        #endregion CellMouseUp

        #region CellMouseEnter
        /// <summary>
        /// Occurs when the mouse pointer enters a cell.
        /// </summary>
        [Category("Cell Mouse")]
        [Description("Occurs when the mouse pointer enters a cell.")]
        public event iGCellMouseEnterLeaveEventHandler CellMouseEnter
        {
            // CellMouseEnter and CellMouseLeave share iGCellMouseEnterLeaveEventHandler but use
            // separate fields, so one method can handle both only if it is added to each.
            add { CombineEventHandler(ref df, value); }
            remove { RemoveEventHandler(ref df, value); }
        }
        #endregion CellMouseEnter

        #region CellMouseLeave
        /// <summary>
        /// Occurs when the mouse pointer leaves a cell.
        /// </summary>
        [Category("Cell Mouse")]
        [Description("Occurs when the mouse pointer leaves a cell.")]
        public event iGCellMouseEnterLeaveEventHandler CellMouseLeave
        {
            add { CombineEventHandler(ref dg, value); }
            remove { RemoveEventHandler(ref dg, value); }
        }
        #endregion CellMouseLeave

        #region CellDoubleClick
        /// <summary>
        /// Occurs when a cell is double-clicked.
        /// </summary>
        [Category("Cell Action")]
        [Description("Occurs when a cell is double-clicked.")]
        public event iGCellDoubleClickEventHandler CellDoubleClick
        {
            add { CombineEventHandler(ref dh, value); }
            remove { RemoveEventHandler(ref dh, value); }
        }
        #endregion CellDoubleClick

        #region CellClick
        /// <summary>
        /// Occurs when a cell is clicked.
        /// </summary>
        [Category("Cell Action")]
        [Description("Occurs when a cell is clicked.")]
        public event iGCellClickEventHandler CellClick
        {
            // When CellClick has no handlers, the combined delegate is null, not an empty list.
            // That is how a null field gets treated for this and every other event here.
            add { CombineEventHandler(ref di, value); }
            remove { RemoveEventHandler(ref di, value); }
        }
        #endregion CellClick

        #region CellMouseMove
        /// <summary>
        /// Occurs when the mouse pointer passes over a cell.
        /// </summary>
        [Category("Cell Mouse")]
        [Description("Occurs when the mouse pointer passes over a cell.")]
        public event iGCellMouseMoveEventHandler CellMouseMove
        {
            add { CombineEventHandler(ref dj, value); }
            remove { RemoveEventHandler(ref dj, value); }
        }
        #endregion CellMouseMove

        #region CellEllipsisButtonClick
        /// <summary>
        /// Occurs when the ellipsis button in a cell is clicked.
        /// </summary>
        [Category("Cell Action")]
        [Description("Occurs when the ellipsis button in a cell is clicked.")]
        public event iGEllipsisButtonClickEventHandler CellEllipsisButtonClick
        {
            add { CombineEventHandler(ref dk, value); }
            remove { RemoveEventHandler(ref dk, value); }
        }
        #endregion CellEllipsisButtonClick

        #endregion Cell

        #region Row
        #region RowHdrMouseDown
        /// <summary>
        /// Occurs when the mouse pointer is over a row header and a mouse button is pressed.
        /// </summary>
        [Category("Row Header Mouse")]
        [Description("Occurs when the mouse pointer is over a row header and a mouse button is pressed.")]
        public event iGRowHdrMouseDownEventHandler RowHdrMouseDown
        {
            // The row header events use the same add and remove pattern as the cell events, with
            // one field per event.
            add { CombineEventHandler(ref dl, value); }
            remove { RemoveEventHandler(ref dl, value); }
        }
        #endregion RowHdrMouseDown

        #region RowHdrMouseUp
        /// <summary>
        /// Occurs when the mouse pointer is over a row header and a mouse button is released.
        /// </summary>
        [Category("Row Header Mouse")]
        [Description("Occurs when the mouse pointer is over a row header and a mouse button is released.")]
        public event iGRowHdrMouseUpEventHandler RowHdrMouseUp
        {
            add { CombineEventHandler(ref dm, value); }
            remove { RemoveEventHandler(ref dm, value); }
        }
        #endregion RowHdrMouseUp

        #region RowHdrMouseEnter
        /// <summary>
        /// Occurs when the mouse pointer enters a row header.
        /// </summary>
        [Category("Row Header Mouse")]
        [Description("Occurs when the mouse pointer enters a row header.")]
        public event iGRowHdrMouseEnterLeaveEventHandler RowHdrMouseEnter
        {
            // RowHdrMouseEnter and RowHdrMouseLeave share a delegate type but keep distinct
            // fields.
            add { CombineEventHandler(ref dn, value); }
            remove { RemoveEventHandler(ref dn, value); }
        }
        #endregion RowHdrMouseEnter

        #region RowHdrMouseLeave
        /// <summary>
        /// Occurs when the mouse pointer leaves a row header.
        /// </summary>
        [Category("Row Header Mouse")]
        [Description("Occurs when the mouse pointer leaves a row header.")]
        public event iGRowHdrMouseEnterLeaveEventHandler RowHdrMouseLeave
        {
            add { CombineEventHandler(ref dp, value); }
            remove { RemoveEventHandler(ref dp, value); }
        }
        #endregion RowHdrMouseLeave

        #region RowHdrDoubleClick
        /// <summary>
        /// Occurs when a row header is double-clicked.
        /// </summary>
        [Category("Row Header Action")]
        [Description("Occurs when a row header is double-clicked.")]
        public event iGRowHdrDoubleClickEventHandler RowHdrDoubleClick
        {
            add { CombineEventHandler(ref dq, value); }
            remove { RemoveEventHandler(ref dq, value); }
        }
        #endregion RowHdrDoubleClick

        #region RowHdrClick
        /// <summary>
        /// Occurs when a row header is clicked.
        /// </summary>
        [Category("Row Header Action")]
        [Description("Occurs when a row header is clicked.")]
        public event iGRowHdrClickEventHandler RowHdrClick
        {
            add { CombineEventHandler(ref dr, value); }
            remove { RemoveEventHandler(ref dr, value); }
        }
        #endregion RowHdrClick

        #region RowHdrMouseMove
        /// <summary>
        /// Occurs when the mouse pointer passes over a row header.
        /// </summary>
        [Category("Row Header Mouse")]
        [Description("Occurs when the mouse pointer passes over a row header.")]
        public event iGRowHdrMouseMoveEventHandler RowHdrMouseMove
        {
            add { CombineEventHandler(ref ds, value); }
            remove { RemoveEventHandler(ref ds, value); }
        }
        #endregion RowHdrMouseMove

        #region RequestRowResize
        /// <summary>
        /// Occurs when the mouse pointer is near a row edge. This event allows you to prohibit resizing separate rows as well as set their 
        /// minimal and maximal heights.
        /// </summary>
        [Category("Rows")]
        [Description("Occurs when the mouse pointer is near a row edge. This event allows you to prohibit resizing separate rows as well as "+
            "set their minimal and maximal heights.")]
        public event iGRequestRowResizeEventHandler RequestRowResize
        {
            // Handlers added here are combined into a single multicast delegate and run in the
            // order they were subscribed.
            add { CombineEventHandler(ref dt, value); }
            remove { RemoveEventHandler(ref dt, value); }
        }
        #endregion RequestRowResize

        #region RowHeightStartChange
        /// <summary>
        /// Occurs when the user starts resizing a row.
        /// </summary>
        [Category("Rows")]
        [Description("Occurs when the user starts resizing a row.")]
        public event iGRowHeightEventHandler RowHeightStartChange
        {
            // RowHeightStartChange and RowHeightEndChange share iGRowHeightEventHandler but keep
            // separate fields, so a handler attached to the start event is never invoked for the
            // end event.
            add { CombineEventHandler(ref du, value); }
            remove { RemoveEventHandler(ref du, value); }
        }
        #endregion RowHeightStartChange

        #region RowHeightEndChange
        /// <summary>
        /// Occurs when the user has finished resizing a row.
        /// </summary>
        [Category("Rows")]
        [Description("Occurs when the user has finished resizing a row.")]
        public event iGRowHeightEventHandler RowHeightEndChange
        {
            add { CombineEventHandler(ref dv, value); }
            remove { RemoveEventHandler(ref dv, value); }
        }
        #endregion RowHeightEndChange

        #endregion Row
        #endregion Events
    }
}
