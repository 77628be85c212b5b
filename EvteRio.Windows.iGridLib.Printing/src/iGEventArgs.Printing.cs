using System;
using System.Drawing;

namespace EvteRio.Windows.iGridLib.Printing
{
    /// <summary>
    /// Provides data for the RequestPageBreak event.
    /// </summary>
    public class iGRequestPageBreakEventArgs : EventArgs
    {
        private iGrid fGrid;
        private int fRowIndex;
        private bool fPrintRowOnNextPage;

        public iGRequestPageBreakEventArgs(iGrid grid, int rowIndex)
        {
            fGrid = grid;
            fRowIndex = rowIndex;
        }

        /// <summary>
        /// The grid being printed.
        /// </summary>
        public iGrid Grid
        {
            get { return fGrid; }
        }

        /// <summary>
        /// The index of the row about to be printed.
        /// </summary>
        public int RowIndex
        {
            get { return fRowIndex; }
        }

        /// <summary>
        /// Set to true to break the page before the row.
        /// </summary>
        public bool PrintRowOnNextPage
        {
            get { return fPrintRowOnNextPage; }
            set { fPrintRowOnNextPage = value; }
        }
    }

    /// <summary>
    /// Provides data for the FilterRow event.
    /// </summary>
    public class iGFilterRowEventArgs : EventArgs
    {
        private iGrid fGrid;
        private int fRowIndex;
        private bool fPrintRow = true;

        public iGFilterRowEventArgs(iGrid grid, int rowIndex)
        {
            fGrid = grid;
            fRowIndex = rowIndex;
        }

        public iGrid Grid
        {
            get { return fGrid; }
        }

        public int RowIndex
        {
            get { return fRowIndex; }
        }

        /// <summary>
        /// Set to false to leave the row out of the printout.
        /// </summary>
        public bool PrintRow
        {
            get { return fPrintRow; }
            set { fPrintRow = value; }
        }
    }

    /// <summary>
    /// Provides data for the FilterCol event.
    /// </summary>
    public class iGFilterColEventArgs : EventArgs
    {
        private iGrid fGrid;
        private int fColIndex;
        private bool fPrintCol = true;

        public iGFilterColEventArgs(iGrid grid, int colIndex)
        {
            fGrid = grid;
            fColIndex = colIndex;
        }

        public iGrid Grid
        {
            get { return fGrid; }
        }

        public int ColIndex
        {
            get { return fColIndex; }
        }

        /// <summary>
        /// Set to false to leave the column out of the printout.
        /// </summary>
        public bool PrintCol
        {
            get { return fPrintCol; }
            set { fPrintCol = value; }
        }
    }

    /// <summary>
    /// Provides data for the events that request the bounds of a page band. Graphics is null
    /// while the pages are counted.
    /// </summary>
    public class iGCustomDrawPageBandGetBoundsEventArgs : EventArgs
    {
        private Graphics fGraphics;
        private Rectangle fBounds;
        private int fPageNumber;
        private int fPageCount;

        public iGCustomDrawPageBandGetBoundsEventArgs(Graphics g, Rectangle bounds, int pageNumber, int pageCount)
        {
            fGraphics = g;
            fBounds = bounds;
            fPageNumber = pageNumber;
            fPageCount = pageCount;
        }

        public Graphics Graphics
        {
            get { return fGraphics; }
        }

        /// <summary>
        /// The bounds of the band; a handler may change them.
        /// </summary>
        public Rectangle Bounds
        {
            get { return fBounds; }
            set { fBounds = value; }
        }

        /// <summary>
        /// The zero-based number of the page.
        /// </summary>
        public int PageNumber
        {
            get { return fPageNumber; }
        }

        /// <summary>
        /// The number of pages, or -1 when they have not been counted.
        /// </summary>
        public int PageCount
        {
            get { return fPageCount; }
        }
    }

    /// <summary>
    /// Provides data for the events raised before a page band is drawn.
    /// </summary>
    public class iGCustomDrawPageBandEventArgs : EventArgs
    {
        private Graphics fGraphics;
        private Rectangle fBounds;
        private int fPageNumber;
        private int fPageCount;
        private bool fDoDefault = true;

        public iGCustomDrawPageBandEventArgs(Graphics g, Rectangle bounds, int pageNumber, int pageCount)
        {
            fGraphics = g;
            fBounds = bounds;
            fPageNumber = pageNumber;
            fPageCount = pageCount;
        }

        public Graphics Graphics
        {
            get { return fGraphics; }
        }

        public Rectangle Bounds
        {
            get { return fBounds; }
        }

        /// <summary>
        /// The zero-based number of the page.
        /// </summary>
        public int PageNumber
        {
            get { return fPageNumber; }
        }

        public int PageCount
        {
            get { return fPageCount; }
        }

        /// <summary>
        /// Set to false to draw the band yourself.
        /// </summary>
        public bool DoDefault
        {
            get { return fDoDefault; }
            set { fDoDefault = value; }
        }
    }
}
