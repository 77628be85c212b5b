using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace EvteRio.Windows.iGridLib
{
    public partial class iGrid : Control, ISupportInitialize
    {
        #region Declarations

        iGCellDynamicFormattingEventHandler cellDynamicFormattingEventHandler;

        /// <summary>
        /// Both resize cursors are the system's split cursors, shared by every grid. This one is
        /// internal so other types in the assembly can use it.
        /// </summary>
        internal static Cursor fCursorRowResize = Cursors.HSplit;
        private static Cursor fCursorColResize = Cursors.VSplit;

        // Some default values
        private static readonly Color cDefaultBorderColor = SystemColors.ControlDark;
        /// <summary>
        /// SystemColors values are known colours, so they follow later changes to the system colour
        /// scheme rather than keeping the values read at type initialization.
        /// </summary>
        internal static readonly Color cDefaultBackColor = SystemColors.Window;
        internal static readonly Color cDefaultForeColor = SystemColors.WindowText;
        private static readonly Size cDefaultSize = new Size(200, 200);

        private static readonly Color cDefaultForeColorDisabled = SystemColors.GrayText;
        /// <summary>
        /// Color.Empty is unequal to every real colour, including Transparent and Black, so these
        /// defaults can be told apart from any colour actually assigned.
        /// </summary>
        private static readonly Color cDefaultBackColorEvenRows = Color.Empty;
        private static readonly Color cDefaultBackColorOddRows = Color.Empty;

        private static readonly Color cDefaultFocusRectColor1 = SystemColors.ControlText;
        private static readonly Color cDefaultFocusRectColor2 = SystemColors.Window;

        internal static readonly Color cDefaultSelCellsBackColor = SystemColors.Highlight;
        internal static readonly Color cDefaultSelCellsForeColor = SystemColors.HighlightText;
        private static readonly Color cDefaultSelCellsBackColorNoFocus = SystemColors.Control;
        private static readonly Color cDefaultSelCellsForeColorNoFocus = SystemColors.WindowText;
        private static readonly Color cDefaultSelRowsBackColor = Color.Empty;
        private static readonly Color cDefaultSelRowsForeColor = Color.Empty;
        private static readonly Color cDefaultSelRowsBackColorNoFocus = Color.Empty;
        private static readonly Color cDefaultSelRowsForeColorNoFocus = Color.Empty;
        private static readonly Color cDefaultCurCellBackColor = Color.Empty;
        private static readonly Color cDefaultCurCellForeColor = Color.Empty;

        #endregion

        #region Delegates

        // Delegates
        delegate void iGDrawTransparentDelegate(Graphics g, int x, int y);

        #endregion

        #region Events

        /// <summary>
        /// Occurs when a new row or a bunch of rows has been added to the grid.
        /// </summary>
        [Description("Occurs when a new row or a bunch of rows has been added to the grid."),
        Category("Rows")]
        public event iGRowSetChangeEventHandler RowsAdded;

        /// <summary>
        /// Occurs when a row or a bunch of rows is about to be deleted.
        /// </summary>
        [Description("Occurs when a row or a bunch of rows is about to be deleted."),
        Category("Rows")]
        public event iGRowSetChangeEventHandler RowsRemoving;

        /// <summary>
        /// Occurs when a row or a bunch of rows has been deleted.
        /// </summary>
        [Description("Occurs when a row or a bunch of rows has been deleted."),
        Category("Rows")]
        public event iGRowSetChangeEventHandler RowsRemoved;

        /// <summary>
        /// Occurs when a row is hidden or shown through its Visible property.
        /// </summary>
        [Description("Occurs when a row is hidden or shown through its Visible property."),
        Category("Rows")]
        public event iGRowVisibleChangedEventHandler RowVisibleChanged;

        #endregion
    }

    #region iGFillWithDataRowAddedEventArgs
    /// <summary>
    /// Holds all event data for an iGrid.FillWithDataRowAdded event.
    /// </summary>
    public class iGFillWithDataRowAddedEventArgs : EventArgs
    {
        /// <summary>
        /// Gets the row index of the row that has just been filled with data.
        /// </summary>
        public readonly int RowIndex;

        /// <summary>
        /// Gets the DataRow object of the row that has just been filled with data.
        /// </summary>
        public readonly DataRow DataRow;

        /// <summary>
        /// Gets the IDataReader object referencing the current record when using iGrid.FillWithData overload taking an IDataReader.
        /// </summary>
        public readonly IDataReader DataReader;

        /// <summary>
        /// Initialize a new instance of iGFillWithDataRowAddedEventArgs class.
        /// </summary>
        public iGFillWithDataRowAddedEventArgs(int rowIndex, DataRow dataRow, IDataReader dataReader)
        {
            // Any of the arguments may be null; the constructor stores them as given without
            // checking. The fields are readonly, so handlers can read them but not change them.
            this.RowIndex = rowIndex;
            this.DataRow = dataRow;
            this.DataReader = dataReader;
        }
    }
    #endregion
}
