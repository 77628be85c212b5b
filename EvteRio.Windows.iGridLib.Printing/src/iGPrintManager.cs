/*
 * Prints and previews a grid control through one lazily created PrintDocument, whose BeginPrint
 * and PrintPage handlers lay out each page in a fixed order: page header, document header near the
 * first rows, page footer, then group box, column header and as many rows as fit, and the document
 * footer under the last row. The public methods point the shared field fGrid at the grid to print,
 * run the document or a dialog, then point it back at the grid set through the Grid property. Page
 * counting runs the same layout code as a dry run with a null Graphics, so measuring and drawing
 * stay in step. Columns too wide for one page are split into column pages, visited in the order
 * PrintOrder selects. Every horizontal coordinate can be mirrored for right-to-left grids.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Design;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Windows.Forms;

using EvteRio.Windows.iGridLib;

namespace EvteRio.Windows.iGridLib.Printing
{
    /// <summary>
    /// Provides methods to print and print-preview an iGrid instance.
    /// </summary>
    [
    ToolboxBitmap(typeof(iGPrintManager), "Resources.ToolBoxIcon.bmp"),
    Description("The Print Manager component used to print and print-preview an iGrid.NET control.")
    ]
    public class iGPrintManager : Component
    {
        #region GetDeviceCaps & Constants

        /// <summary>
        /// GDI device query used only by GetPrintableArea to read the printer's physical offsets
        /// and resolution from a measurement Graphics.
        /// </summary>
        [DllImport("Gdi32.dll")]
        static extern int GetDeviceCaps(IntPtr hdc, int nIndex);

        /// <summary>
        /// Index constants for GetDeviceCaps: the offsets come back in device pixels and the
        /// LOGPIXELS values in pixels per inch, which GetPrintableArea divides to get hundredths of
        /// an inch.
        /// </summary>
        const int PHYSICALOFFSETX = 112;
        const int PHYSICALOFFSETY = 113;
        const int LOGPIXELSX = 88;
        const int LOGPIXELSY = 90;

        #endregion GetDeviceCaps & Constants

        #region Default Values

        /// <summary>
        /// Defaults used by the DefaultValue attributes and the Reset/ShouldSerialize methods, so
        /// the designer leaves out properties that still hold them.
        /// </summary>
        private const iGPrintOrder cDefaultPrintOrder = iGPrintOrder.RightDown;
        private const iGPrintingOptions cPlainViewPrintingOptions = iGPrintingOptions.None;
        private const iGPrintingOptions cScreenViewPrintingOptions = iGPrintingOptions.All;
        /// <summary>
        /// The combination that PrintingStyle reads back as CellStyle: column header, cell and
        /// group row backgrounds are filled, and no other option is set.
        /// </summary>
        private const iGPrintingOptions cCellStylePrintingOptions = iGPrintingOptions.FillColHdrBackground | iGPrintingOptions.FillCellBackground | iGPrintingOptions.FillGroupRowBackground;
        private const iGPrintingOptions cDefaultPrintingOptions = iGPrintingOptions.None;
        private const bool cDefaultFitColWidths = false;
        private const bool cDefaultForceExpandGroups = false;
        private const iGPrintCellControls cPlainViewPrintCellControls = iGPrintCellControls.None;
        private const iGPrintCellControls cScreenViewPrintCellControls = iGPrintCellControls.All;
        private const iGPrintCellControls cDefaultPrintCellControls = iGPrintCellControls.None;
        private const bool cDefaultPrintRowHeader = false;
        private const iGPrintGroupBox cDefaultPrintGroupBox = iGPrintGroupBox.Never;

        /// <summary>
        /// Fallback for band sections whose Font is null; GetPageBandSectionFont uses it for both
        /// measuring and drawing, so band heights match the printed text.
        /// </summary>
        private static Font cDefaultHeaderFont = Control.DefaultFont;
        /// <summary>
        /// Empty colors mean "use the grid's own colors"; ShouldSerialize and Reset compare against
        /// and restore these values.
        /// </summary>
        private static readonly Color cDefaultOutlineColor = Color.Empty;
        private static readonly Color cDefaultTreeLineColor = Color.Empty;
        private static readonly Color cDefaultGridLineColor = Color.Empty;

        #endregion Default Values

        #region Constructor

        /// <summary>
        /// Initializes an instance of the iGPrintManager class.
        /// </summary>
        public iGPrintManager()
        {
        }

        #endregion Constructor

        #region Public Methods

        /// <summary>
        /// Shows a print preview document for an iGrid instance.
        /// </summary>
        /// <param name="grid">The iGrid instance to preview.</param>
        public void PrintPreview(iGrid grid)
        {
            // Each public entry point checks its grid before touching fGrid, so a failed call
            // leaves the shared state as it was.
            if (grid == null)
            {
                throw new ArgumentNullException("grid");
            }
            // Counting first fills fPageCount, so bands that print the page total show it in the
            // preview. CalcPageCount leaves fGrid on the Grid property afterwards, so the next
            // call points it at grid again for the dialog.
            CalcPageCount(grid);
            InitializeGrid(grid);
            try
            {
                // The dialog gets CalcPageCountInternal as a delegate so it can recount pages
                // itself; that method works on whatever fGrid holds when it is called, which is
                // why grid stays set until the dialog closes.
                iGPrintPreviewDialog dialog = new iGPrintPreviewDialog(Document, new CalcPageCountDelegate(CalcPageCountInternal), fPrintPreviewSettings, fUIStrings);
                dialog.ShowDialog();
            }
            finally
            {
                // Restoring in finally keeps fGrid on the Grid property even if the dialog throws;
                // with no Grid set, fGrid becomes null and both DPI fields fall back to 96.
                InitializeGrid(fSpecifiedByUsingPropertyGrid);
            }
        }

        /// <summary>
        /// Shows a print preview document for an iGrid instance.
        /// </summary>
        public void PrintPreview()
        {
            // The parameterless overloads depend entirely on the Grid property and fail early with
            // the same message BeginPrint raises when no grid is set.
            if (fSpecifiedByUsingPropertyGrid == null)
            {
                throw new Exception("The grid to be printed is not specified.");
            }
            PrintPreview(fSpecifiedByUsingPropertyGrid);
        }

        /// <summary>
        /// Prints an iGrid instance.
        /// </summary>
        /// <param name="grid">The iGrid instance to print.</param>
        public void Print(iGrid grid)
        {
            if (grid == null)
            {
                throw new ArgumentNullException("grid");
            }
            // PrintDocument.Print raises BeginPrint, PrintPage and EndPrint before it returns, so
            // fGrid has to stay on grid for the whole call and is restored only afterwards.
            InitializeGrid(grid);
            try
            {
                Document.Print();
            }
            finally
            {
                InitializeGrid(fSpecifiedByUsingPropertyGrid);
            }
        }

        /// <summary>
        /// Prints an iGrid instance.
        /// </summary>
        public void Print()
        {
            if (fSpecifiedByUsingPropertyGrid == null)
            {
                throw new Exception("The grid to be printed is not specified.");
            }
            Print(fSpecifiedByUsingPropertyGrid);
        }

        /// <summary>
        /// Allows the user to specify their page preferences for document printing using the standard system PageSetupDialog.
        /// </summary>
        /// <returns>Returns the standard System.Windows.Forms.DialogResult value indicating if the OK button was pressed.</returns>
        public DialogResult PageSetup()
        {
            // Edits the shared Document's default page settings, which CalcPageCountInternal reads
            // for paper size, orientation and margins, so a later count reflects the user's
            // choices.
            return PageSetup(Document);
        }

        /// <summary>
        /// Calculates the number of pages that will be printed.
        /// </summary>
        /// <param name="grid">The grid to print. The grid to print. If grid is null, an ArgumentNullException exception is thrown.</param>
        /// <returns>The number of pages to print.</returns>
        public int CalcPageCount(iGrid grid)
        {
            if (grid == null)
            {
                throw new ArgumentNullException("grid");
            }
            // The count runs against grid only for this call; afterwards fGrid again refers to the
            // Grid property.
            InitializeGrid(grid);
            try
            {
                // Counting moves the page number, row cursor and column-page cursor to the end;
                // BeginPrint resets them before a real run, so calling this between runs is
                // harmless.
                return CalcPageCountInternal();
            }
            finally
            {
                InitializeGrid(fSpecifiedByUsingPropertyGrid);
            }
        }

        /// <summary>
        /// Calculates the number of pages that will be printed on the basis of the grid specified by using the Grid property.
        /// </summary>
        /// <returns>The number of pages to print.</returns>
        public int CalcPageCount()
        {
            if (fSpecifiedByUsingPropertyGrid == null)
            {
                throw new Exception("The grid to be printed is not specified.");
            }
            return CalcPageCount(fSpecifiedByUsingPropertyGrid);
        }

        /// <summary>
        /// Allows the user to select a printer and choose the pages to print using the standard system PrintDialog.
        /// </summary>
        /// <returns>Returns the standard System.Windows.Forms.DialogResult value indicating if the OK button was pressed.</returns>
        public DialogResult PrintDialog()
        {
            if (fSpecifiedByUsingPropertyGrid == null)
            {
                throw new Exception("The grid to be printed is not specified.");
            }
            return PrintDialog(fSpecifiedByUsingPropertyGrid);
        }

        /// <summary>
        /// Allows the user to select a printer and choose the pages to print using the standard system PrintDialog.
        /// </summary>
        /// <param name="grid">The grid to print. The grid to print is determined by this method's parameter. Calls CalcPageCount for the determined grid. If grid is null, an ArgumentNullException exception is thrown.</param>
        /// <returns>Returns the standard System.Windows.Forms.DialogResult value indicating if the OK button was pressed.</returns>
        public DialogResult PrintDialog(iGrid grid)
        {
            if (grid == null)
            {
                throw new ArgumentNullException("grid");
            }
            // Only shows the dialog: the chosen printer and page range are stored in
            // Document.PrinterSettings and take effect on a later Print call.
            PrintDialog dialog = new PrintDialog();
            // CalcPageCount runs before SetupPrintRanges, so the dialog offers pages 1 to the
            // current count; the count uses grid, but fGrid returns to the Grid property before
            // the dialog appears.
            SetupPrintRanges(Document, CalcPageCount(grid));
            dialog.Document = Document;
            // With AllowSomePages the user may pick a From/To range, which myDocument_PrintPage
            // honours by laying out earlier pages without drawing and stopping after the last
            // requested one.
            dialog.AllowSomePages = true;
            return dialog.ShowDialog();
        }

        #endregion Public Methods

        #region Public Properties

        /// <summary>
        /// Checks whether the Document can be printed using the default page settings of the current printer. (Only whether the page settings are suitable for printing - it checks the size of the paper and the printer margins. It does not check the status of the printer.)
        /// </summary>
        [
        DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
        Browsable(false)
        ]
        public bool IsDocInPrintableArea
        {
            get
            {
                // Compares the margin rectangle with the printer's reachable area; each read opens
                // a measurement Graphics for the current printer settings.
                return GetIsDocInPrintableArea(Document);
            }
        }

        
        /// <summary>
        /// Determines the order the pages are printed in.
        /// </summary>
        [
        Category("Behavior"),
        Description("Determines the order the pages are printed in."),
        DefaultValue(cDefaultPrintOrder)
        ]
        public iGPrintOrder PrintOrder
        {
            get
            {
                return fPrintOrder;
            }
            set
            {
                fPrintOrder = value;
            }
        }


        /// <summary>
        /// Determines the header that will be printed on all the pages.
        /// </summary>
        [
        Category("Document Sections"),
        Description("Determines the header that will be printed on all the pages."),
        TypeConverter("EvteRio.Windows.iGridLib.Design.iGExpandableTypeConverter, EvteRio.Windows.iGridLib.iGrid.Design.v4.6, Version=4.6.0.0"),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Content)
        ]
        public iGPageBand PageHeader
        { 
            get
            {
                return fPageHeader;
            }
        }

        /// <summary>
        /// Determines the footer that will be printed on all the pages.
        /// </summary>
        [
        Category("Document Sections"),
        Description("Determines the footer that will be printed on all the pages."),
        TypeConverter("EvteRio.Windows.iGridLib.Design.iGExpandableTypeConverter, EvteRio.Windows.iGridLib.iGrid.Design.v4.6, Version=4.6.0.0"),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Content)
        ]
        public iGPageBand PageFooter
        { 
            get
            {
                return fPageFooter;
            }
        }

        /// <summary>
        /// Determines the text to be printed on the first page above the grid and under the header.
        /// </summary>
        [
        Category("Document Sections"),
        Description("Determines the text to be printed on the first page above the grid and under the header."),
        TypeConverter("EvteRio.Windows.iGridLib.Design.iGExpandableTypeConverter, EvteRio.Windows.iGridLib.iGrid.Design.v4.6, Version=4.6.0.0"),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Content)
        ]
        public iGPageBand DocumentHeader
        { 
            get
            {
                return fDocumentHeader;
            }
        }

        /// <summary>
        /// Determines the text to be printed on the last page under the grid.
        /// </summary>
        [
        Category("Document Sections"),
        Description("Determines the text to be printed on the last page under the grid."),
        TypeConverter("EvteRio.Windows.iGridLib.Design.iGExpandableTypeConverter, EvteRio.Windows.iGridLib.iGrid.Design.v4.6, Version=4.6.0.0"),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Content)
        ]
        public iGPageBand DocumentFooter
        { 
            get
            {
                return fDocumentFooter;
            }
        }

        /// <summary>
        /// Determines printing options.
        /// </summary>
        [
        Category("Appearance"),
        Description("Determines printing options."),
        DefaultValue(cDefaultPrintingOptions),
        TypeConverter(typeof(iGFlagsEnumConverter)),
        RefreshProperties(RefreshProperties.All)
        ]
        public iGPrintingOptions PrintingOptions
        {
            get
            {
                return fPrintingOptions;
            }
            set
            {
                fPrintingOptions = value;
            }
        }

        /// <summary>
        /// Determines whether to print particular cell controls
        /// </summary>
        [
        Category("Appearance"),
        Description("Determines whether to print particular cell controls"),
        DefaultValue(cDefaultPrintCellControls),
        TypeConverter(typeof(iGFlagsEnumConverter)),
        RefreshProperties(RefreshProperties.All)
        ]
        public iGPrintCellControls PrintCellControls
        {
            get
            {
                return fPrintCellControls;
            }
            set
            {
                fPrintCellControls = value;
            }
        }

        /// <summary>
        /// Specifies how the grid should appear on paper. This property actually modifies the PrintingOptions and PrintCellControls properties.
        /// </summary>
        [
        Category("Appearance"),
        Description("Specifies how the grid should appear on paper. This property actually modifies the PrintingOptions and PrintCellControls properties."),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
        RefreshProperties(RefreshProperties.All)
        ]
        public iGPrintingStyle PrintingStyle
        {
            get
            {
                // Maps the two flag fields back to a named preset; any other combination, for
                // example all options with no cell controls, reads as Custom.
                if (fPrintCellControls == iGPrintCellControls.None &&
                    fPrintingOptions == iGPrintingOptions.None)
                {
                    return iGPrintingStyle.PlainView;
                }
                else if (fPrintCellControls == iGPrintCellControls.All &&
                    fPrintingOptions == iGPrintingOptions.All)
                {
                    return iGPrintingStyle.ScreenView;
                }
                else if (fPrintCellControls == iGPrintCellControls.None &&
                    fPrintingOptions == cCellStylePrintingOptions)
                {
                    return iGPrintingStyle.CellStyle;
                }
                return iGPrintingStyle.Custom;
            }
            set
            {
                // A value of Custom matches none of these branches and leaves both fields as they
                // are.
                if (value == iGPrintingStyle.PlainView)
                {
                    fPrintCellControls = iGPrintCellControls.None;
                    fPrintingOptions = iGPrintingOptions.None;
                }
                if (value == iGPrintingStyle.ScreenView)
                {
                    fPrintCellControls = iGPrintCellControls.All;
                    fPrintingOptions = iGPrintingOptions.All;
                }
                if (value == iGPrintingStyle.CellStyle)
                {
                    fPrintCellControls = iGPrintCellControls.None;
                    fPrintingOptions = cCellStylePrintingOptions;
                }
            }
        }

        /// <summary>
        /// Determines whether to print all the groups expanded or use their on-screen (real) state.
        /// </summary>
        [
        Category("Behavior"),
        Description("Determines whether to print all the groups expanded or use their on-screen (real) state."),
        DefaultValue(cDefaultForceExpandGroups)
        ]
        public bool ForceExpandGroups
        {
            get
            {
                return fForceExpandGroups;
            }
            set
            {
                fForceExpandGroups = value;
            }
        }

        /// <summary>
        /// Determines the color used to draw all the grid lines. If the value of this property is set to Empty, the grid lines will be printed using the colors iGrid uses to draw them on the screen.
        /// </summary>
        [
        Category("Appearance"),
        Description(@"Determines the color used to draw all the grid lines. If the value of this property is set to Empty, the grid lines will be printed using the colors iGrid uses to draw them on the screen."),
        TypeConverter(typeof(iGColorEmptyAsEmptyConverter))
        ]
        public Color GridLineColor
        {
            get
            {
                return fGridLineColor;
            }
            set
            {
                fGridLineColor = value;
            }
        }

        /// <summary>
        /// Determines whether to print the group box and where to print it.
        /// </summary>
        [
        Category("Appearance"),
        Description("Determines whether to print the group box and where to print it."),
        DefaultValue(cDefaultPrintGroupBox)
        ]
        public iGPrintGroupBox PrintGroupBox
        {
            get
            {
                return fPrintGroupBox;
            }
            set
            {
                fPrintGroupBox = value;
            }
        }

        /// <summary>
        /// Determines the color of a one-point-width line that outlines the grid. If the value is Empty, the line is not drawn. This property is useful if the grid has only vertical or horizontal grid lines.
        /// </summary>
        [
        Category("Appearance"),
        Description("Determines the color of a one-point-width line that outlines the grid. If the value is Empty, the line is not drawn. This property is useful if the grid has only vertical or horizontal grid lines."),
        TypeConverter(typeof(iGColorEmptyAsEmptyConverter))
        ]
        public Color OutlineColor
        {
            get
            {
                return fOutlineColor;
            }
            set
            {
                fOutlineColor = value;
            }
        }

        /// <summary>
        /// A reference to the underlying PrintDocument.
        /// </summary>
        [
        Browsable(false),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)
        ]
        public PrintDocument Document
        {
            get
            {
                // The document and its three handlers are created together on first use; every
                // printing path reaches the document through this property, so the handlers are
                // attached once and are always present.
                if (fDocument == null)
                {
                    fDocument = new PrintDocument();
                    fDocument.BeginPrint += new PrintEventHandler(myDocument_BeginPrint);
                    fDocument.PrintPage += new PrintPageEventHandler(myDocument_PrintPage);
                    fDocument.EndPrint += new PrintEventHandler(fDocument_EndPrint);
                }
                return fDocument;
            }
        }

        /// <summary>
        /// Determines the grid to be printed by the manager. You can either set up this property or each time pass the grid to the manager’s methods when needed.
        /// </summary>
        [
        Description(@"Determines the grid to be printed by the manager. You can either set up this property or each time pass the grid to the manager’s methods when needed."),
        DefaultValue(null)
        ]
        public iGrid Grid
        {
            get
            {
                return fSpecifiedByUsingPropertyGrid;
            }
            set
            {
                // Assigning the grid also re-reads its screen DPI, which PrintPage uses to scale
                // grid pixels onto paper; assigning null resets the DPI to 96.
                fSpecifiedByUsingPropertyGrid = value;
                InitializeGrid(fSpecifiedByUsingPropertyGrid);
            }
        }

        /// <summary>
        /// Determines whether to scale the column widths to fit the width of a page.
        /// </summary>
        [
        Category("Behavior"),
        Description("Determines whether to scale the column widths to fit the width of a page."),
        DefaultValue(cDefaultFitColWidths)
        ]
        public bool FitColWidths
        {
            get
            {
                return fFitColWidths;
            }
            set
            {
                fFitColWidths = value;
            }
        }

        /// <summary>
        /// Determines whether to print the row header.
        /// </summary>
        [
        Category("Appearance"),
        Description("Determines whether to print the row header."),
        DefaultValue(cDefaultPrintRowHeader),
        ]
        public bool PrintRowHeader
        {
            get
            {
                return fPrintRowHeader;
            }
            set
            {
                fPrintRowHeader = value;
            }
        }

        /// <summary>
        /// Determines the color used to draw all the tree lines. If the value of this property is set to Empty, the tree lines will be printed using the colors iGrid uses to draw them on the screen.
        /// </summary>
        [
        Category("Appearance"),
        Description(@"Determines the color used to draw all the tree lines. If the value of this property is set to Empty, the tree lines will be printed using the colors iGrid uses to draw them on the screen."),
        TypeConverter(typeof(iGColorEmptyAsEmptyConverter))
        ]
        public Color TreeLineColor
        {
            get
            {
                return fTreeLineColor;
            }
            set
            {
                fTreeLineColor = value;
            }
        }

        /// <summary>
        /// The initial stettings for the print preview window.
        /// </summary>
        [
        Category("User Interface"),
        Description("The initial stettings for the print preview window."), 
        TypeConverter("EvteRio.Windows.iGridLib.Design.iGExpandableTypeConverter, EvteRio.Windows.iGridLib.iGrid.Design.v4.6, Version=4.6.0.0"),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Content)
        ]
        public iGPrintPreviewSettings PrintPreviewSettings
        {
            get
            {
                return fPrintPreviewSettings;
            }
        }

        /// <summary>
        /// Allows you to specify standard strings used in the user interface.
        /// </summary>
        [
        Category("User Interface"),
        Description("Allows you to specify standard strings used in the user interface."),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
        Localizable(true),
        TypeConverter("EvteRio.Windows.iGridLib.Design.iGExpandableTypeConverter, EvteRio.Windows.iGridLib.iGrid.Design.v4.6, Version=4.6.0.0")
        ]
        public iGUIStrings UIStrings
        {
            get
            {
                return fUIStrings;
            }
        }

        #endregion Public Properties

        #region Events

        /// <summary>
        /// Occurs before a row is printed and allows you to exclude it from printing.
        /// </summary>
        [
        Category("Data Placement"),
        Description("Occurs before a row is printed and allows you to exclude it from printing.")
        ]
        public event iGFilterRowEventHandler FilterRow;

        /// <summary>
        /// Occurs before a column is printed and allows you to exclude it from printing.
        /// </summary>
        [
        Category("Data Placement"),
        Description("Occurs before a column is printed and allows you to exclude it from printing.")
        ]
        public event iGFilterColEventHandler FilterCol;

        /// <summary>
        /// Occurs before a row is printed and allows you to break a page and continue printing from the next page.
        /// </summary>
        [
        Category("Data Placement"),
        Description("Occurs before a row is printed and allows you to break a page and continue printing from the next page.")
        ]
        public event iGRequestPageBreakEventHandler RequestPageBreak;

        /// <summary>
        /// Occurs when PrintManager requests the page header band bounds.
        /// </summary>
        [
        Category("Custom Drawing"),
        Description("Occurs when PrintManager requests the page header band bounds.")
        ]
        public event iGCustomDrawPageBandGetBoundsEventHandler CustomDrawPageHeaderGetBounds;

        /// <summary>
        /// Occurs before PrintManager draws the page header band.
        /// </summary>
        [
        Category("Custom Drawing"),
        Description("Occurs before PrintManager draws the page header band.")
        ]
        public event iGCustomDrawPageBandEventHandler CustomDrawPageHeader;

        /// <summary>
        /// Occurs when PrintManager requests the page footer band bounds.
        /// </summary>
        [
        Category("Custom Drawing"),
        Description("Occurs when PrintManager requests the page footer band bounds.")
        ]
        public event iGCustomDrawPageBandGetBoundsEventHandler CustomDrawPageFooterGetBounds;

        /// <summary>
        /// Occurs before PrintManager draws the page footer band.
        /// </summary>
        [
        Category("Custom Drawing"),
        Description("Occurs before PrintManager draws the page footer band.")
        ]
        public event iGCustomDrawPageBandEventHandler CustomDrawPageFooter;

        /// <summary>
        /// Occurs when PrintManager requests the document header band bounds.
        /// </summary>
        [
        Category("Custom Drawing"),
        Description("Occurs when PrintManager requests the document header band bounds.")
        ]
        public event iGCustomDrawPageBandGetBoundsEventHandler CustomDrawDocumentHeaderGetBounds;

        /// <summary>
        /// Occurs before PrintManager draws the document header band.
        /// </summary>
        [
        Category("Custom Drawing"),
        Description("Occurs before PrintManager draws the document header band.")
        ]
        public event iGCustomDrawPageBandEventHandler CustomDrawDocumentHeader;

        /// <summary>
        /// Occurs when PrintManager requests the document footer band bounds.
        /// </summary>
        [
        Category("Custom Drawing"),
        Description("Occurs when PrintManager requests the document footer band bounds.")
        ]
        public event iGCustomDrawPageBandGetBoundsEventHandler CustomDrawDocumentFooterGetBounds;

        /// <summary>
        /// Occurs before PrintManager draws the document footer band.
        /// </summary>
        [
        Category("Custom Drawing"),
        Description("Occurs before PrintManager draws the document footer band.")
        ]
        public event iGCustomDrawPageBandEventHandler CustomDrawDocumentFooter;

        #endregion Events

        #region Protected Methods

        /// <summary>
        /// Raises the FilterRow event.
        /// </summary>
        /// <param name="e">A reference to the event arguments.</param>
        protected void OnFilterRow(iGFilterRowEventArgs e)
        {
            // Raised from IsRowVisible, which runs several times for the same row during counting,
            // measuring and drawing, so a handler must give the same answer each time or the page
            // layout and the drawn rows disagree.
            if (FilterRow != null)
            {
                FilterRow(this, e);
            }
        }

        /// <summary>
        /// Raises the FilterCol event.
        /// </summary>
        /// <param name="e">A reference to the event arguments.</param>
        protected void OnFilterCol(iGFilterColEventArgs e)
        {
            // Raised from IsColVisible, which is called while packing column pages, scaling widths
            // and drawing each cell and header, so a handler must answer consistently for the same
            // column.
            if (FilterCol != null)
            {
                FilterCol(this, e);
            }
        }

        /// <summary>
        /// Raises the RequestPageBreak event.
        /// </summary>
        /// <param name="e">A reference to the event arguments.</param>
        protected void OnRequestPageBreak(iGRequestPageBreakEventArgs e)
        {
            // Raised through DoRequestPageBreak for each row after the first on a page, in dry
            // runs as well as real printing.
            if (RequestPageBreak != null)
            {
                RequestPageBreak(this, e);
            }
        }

        /// <summary>
        /// Raises the CustomDrawPageHeaderGetBounds event.
        /// </summary>
        /// <param name="e">A reference to the event arguments.</param>
        protected void OnCustomDrawPageHeaderGetBounds(iGCustomDrawPageBandGetBoundsEventArgs e)
        {
            if (CustomDrawPageHeaderGetBounds != null)
            {
                // Handlers may replace e.Bounds; the band drawers then draw into, and reserve page
                // space by, the replaced rectangle. It is raised in dry runs too, where the
                // Graphics in the arguments is null.
                CustomDrawPageHeaderGetBounds(this, e);
            }
        }

        /// <summary>
        /// Raises the CustomDrawPageHeader event.
        /// </summary>
        /// <param name="e">A reference to the event arguments.</param>
        protected void OnCustomDrawPageHeader(iGCustomDrawPageBandEventArgs e)
        {
            if (CustomDrawPageHeader != null)
            {
                // A handler that sets DoDefault to false suppresses the default three-section
                // text, leaving the band's space for its own drawing.
                CustomDrawPageHeader(this, e);
            }
        }

        /// <summary>
        /// Raises the CustomDrawPageFooterGetBounds event.
        /// </summary>
        /// <param name="e">A reference to the event arguments.</param>
        protected void OnCustomDrawPageFooterGetBounds(iGCustomDrawPageBandGetBoundsEventArgs e)
        {
            if (CustomDrawPageFooterGetBounds != null)
            {
                // Same contract as the page header bounds event; the footer's replaced height
                // reduces the space above it that rows can use.
                CustomDrawPageFooterGetBounds(this, e);
            }
        }

        /// <summary>
        /// Raises the CustomDrawPageFooter event.
        /// </summary>
        /// <param name="e">A reference to the event arguments.</param>
        protected void OnCustomDrawPageFooter(iGCustomDrawPageBandEventArgs e)
        {
            if (CustomDrawPageFooter != null)
            {
                CustomDrawPageFooter(this, e);
            }
        }

        /// <summary>
        /// Raises the CustomDrawDocumentHeaderGetBounds event.
        /// </summary>
        /// <param name="e">A reference to the event arguments.</param>
        protected void OnCustomDrawDocumentHeaderGetBounds(iGCustomDrawPageBandGetBoundsEventArgs e)
        {
            if (CustomDrawDocumentHeaderGetBounds != null)
            {
                // The replaced bounds decide how much space the document header takes above the
                // first rows, on every page that starts at the first row.
                CustomDrawDocumentHeaderGetBounds(this, e);
            }
        }

        /// <summary>
        /// Raises the CustomDrawDocumentHeader event.
        /// </summary>
        /// <param name="e">A reference to the event arguments.</param>
        protected void OnCustomDrawDocumentHeader(iGCustomDrawPageBandEventArgs e)
        {
            if (CustomDrawDocumentHeader != null)
            {
                CustomDrawDocumentHeader(this, e);
            }
        }

        /// <summary>
        /// Raises the CustomDrawDocumentFooterGetBounds event.
        /// </summary>
        /// <param name="e">A reference to the event arguments.</param>
        protected void OnCustomDrawDocumentFooterGetBounds(iGCustomDrawPageBandGetBoundsEventArgs e)
        {
            if (CustomDrawDocumentFooterGetBounds != null)
            {
                // The document footer's space under the last row is reserved from its measured
                // height before this event runs, so a taller replaced rectangle can exceed that
                // reserve.
                CustomDrawDocumentFooterGetBounds(this, e);
            }
        }

        /// <summary>
        /// Raises the CustomDrawDocumentFooter event.
        /// </summary>
        /// <param name="e">A reference to the event arguments.</param>
        protected void OnCustomDrawDocumentFooter(iGCustomDrawPageBandEventArgs e)
        {
            if (CustomDrawDocumentFooter != null)
            {
                CustomDrawDocumentFooter(this, e);
            }
        }

        #endregion Protected Methods

        #region Private Methods

        #region Printing

        /// <summary>
        /// Otherwise fPageCount keeps its last value, which is -1 before any count has run, and
        /// bands receive that value.
        /// </summary>
        private void CalcPageCountIfNeeded()
        {
            // the page count is calculated only if a band prints it
            if (fDocumentHeader.HasPageCountTag || 
                fDocumentFooter.HasPageCountTag ||
                fPageHeader.HasPageCountTag || 
                fPageFooter.HasPageCountTag)
            {
                CalcPageCountInternal();
            }
        }

        private int CalcPageCountInternal()
        {
            // Rewinds the row and column-page cursors so the dry run starts from the first row,
            // whatever an earlier run left behind.
            ResetPrinting();
            // The page size is taken from the paper size, because Mono's Bounds already leaves the
            // margins out.
            PaperSize paperSize = Document.DefaultPageSettings.PaperSize;
            bool landscape = Document.DefaultPageSettings.Landscape;
            // In landscape the paper's height becomes the page width. Example: 850 by 1100 paper
            // with 100 margins gives bounds (100, 100, 650, 900) in portrait and (100, 100, 900,
            // 650) in landscape.
            fPageBounds = new Rectangle(Document.DefaultPageSettings.Margins.Left,
                Document.DefaultPageSettings.Margins.Top,
                (landscape ? paperSize.Height : paperSize.Width) - Document.DefaultPageSettings.Margins.Left - Document.DefaultPageSettings.Margins.Right,
                (landscape ? paperSize.Width : paperSize.Height) - Document.DefaultPageSettings.Margins.Top - Document.DefaultPageSettings.Margins.Bottom); 
            // Each PrintPage call that reports more pages adds one, so a run tracing true, true,
            // false yields 3; an empty page area returns false at once and still counts as one
            // page.
            fPageCount = 1;
            for (; ; )
            {
                // A null Graphics makes PrintPage and every drawer below it measure without
                // drawing while still moving the row and column-page cursors exactly as printing
                // would.
                if (!PrintPage(null, fPageBounds))
                {
                    break;
                }
                // The page number advances during the dry run too, because the document header and
                // group box choose between drawing and reserving space by page number.
                fPageNumber++;
                fPageCount++;
            }
            return fPageCount;
        }

        private void ResetPrinting()
        {
            ResetGridPrinting();
            // Zero-based: the first page of a run is 0, and bands receive it plus one.
            fPageNumber = 0;
        }

        private void myDocument_BeginPrint(object sender, PrintEventArgs e)
        {
            // Printing through Document directly, without Print or the Grid property, leaves fGrid
            // null and stops here.
            if (!IsGridInitialized())
            {
                throw new Exception("The grid to be printed is not specified.");
            }
            // The count runs before ResetPrinting because counting leaves the cursors at the end
            // of the grid; the reset then rewinds them for the real pages.
            CalcPageCountIfNeeded();
            ResetPrinting();
        }

        private void myDocument_PrintPage(object sender, PrintPageEventArgs e)
        {
            // Bounds come from the event on each page, unlike counting, which builds them from
            // paper size and margins.
            fPageBounds = e.MarginBounds;

            if (e.PageSettings.PrinterSettings.PrintRange == PrintRange.SomePages)
            {
                // Pages before FromPage are laid out without drawing so the row and column cursors
                // reach the right place. Example: FromPage 3 runs two dry pages, leaving
                // fPageNumber at 2, and the third page is drawn next.
                while (e.PageSettings.PrinterSettings.FromPage - 1 > fPageNumber)
                {
                    // these cycles counteract our advanced pagination
                    // so we'll just have to imitate the preceding printing process on those pages.
                    e.HasMorePages = PrintPage(null, fPageBounds);
                    fPageNumber++;
                    if (!e.HasMorePages)
                    {
                        return; // reached the end of the row collection
                    }
                }
            }

            // Draws the current page; afterwards fPageNumber equals the number of pages produced
            // so far in this run.
            e.HasMorePages = PrintPage(e.Graphics, fPageBounds);
            fPageNumber++;
            if (e.PageSettings.PrinterSettings.PrintRange == PrintRange.SomePages)
            {
                // Example: with ToPage 3, the page that brings fPageNumber to 3 is the last,
                // because 2 < 3 forces HasMorePages to false.
                if (e.PageSettings.PrinterSettings.ToPage - 1 < fPageNumber) // reached the end of pages that should be printed
                {
                    e.HasMorePages = false;
                }
            }
        }

        private void fDocument_EndPrint(object sender, PrintEventArgs e)
        {
        }

        private bool PrintPage(Graphics g, Rectangle pageBounds)
        {
            if (g != null)
            {
                // Text rendering is set for each printed page only; the dry run has no Graphics to
                // configure.
                g.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAlias;
                // Mono's printer Graphics (PostScript) places text in points whatever its page unit,
                // though it converts lines and clips from hundredths of an inch: so the page is drawn
                // in points, scaled to hundredths of an inch.
                if (!Document.PrintController.IsPreview && Type.GetType("Mono.Runtime") != null)
                {
                    g.PageUnit = GraphicsUnit.Point;
                    g.ResetTransform();
                    // 0.72 is points per hundredth of an inch (72 points per inch over 100), so
                    // coordinates given in hundredths still land in the right place.
                    g.ScaleTransform(0.72f, 0.72f);
                }
            }
            // A page with no area ends both counting and printing, so a zero-sized page cannot
            // produce an endless run of empty pages.
            if (pageBounds.Width <= 0 || pageBounds.Height <= 0)
            {
                return false;
            }
            // Each band call returns the rectangle left for what follows: the page header takes
            // the top, the document header the next part, and the page footer the bottom.
            Rectangle gridAreaBounds = pageBounds;
            gridAreaBounds = DrawPageHeader(g, gridAreaBounds);
            // The document header belongs with the first rows: on page 0 it is drawn, and on a
            // later page that again starts at the first row, such as the next column page in
            // RightDown order, only its space is reserved so rows line up with page 0.
            if (WillVeryFirstRowBePrinted())
            {
                if (fPageNumber == 0)
                {
                    gridAreaBounds = DrawDocumentHeader(g, gridAreaBounds);
                }
                else
                {
                    gridAreaBounds = DrawDocumentHeader(null, gridAreaBounds);
                }
            }
            gridAreaBounds = DrawPageFooter(g, gridAreaBounds);
            // Only the document footer's full height is passed down; the row layout keeps this
            // much free under the grid's last row so the footer fits on the same page.
            int lastRowPageFooterHeight = GetDocumentFooterHeight();

            float horizontalScaleFactor = 1;
            float verticalScaleFactor = 1;
            // The dry run scales the bounds too, so its row fit matches the printed pages; only the
            // transform needs a Graphics.
            // apply scaling for commong DPI
            if (this.fDisplayHorizontalResolution != 96.0f || this.fDisplayVerticalResolution != 96.0f)
            {
                // Example: at 144 DPI both factors are 96/144 ≈ 0.667, a 650-wide area becomes 975
                // grid pixels, and the transform shrinks drawing by the same factor, so the grid
                // prints at the size it would have at 96 DPI.
                horizontalScaleFactor = 96.0f / this.fDisplayHorizontalResolution;
                verticalScaleFactor = 96.0f / this.fDisplayVerticalResolution;
                gridAreaBounds = new Rectangle(
                    (int)((float)gridAreaBounds.X / horizontalScaleFactor + 0.5),
                    (int)((float)gridAreaBounds.Y / verticalScaleFactor + 0.5),
                    (int)((float)gridAreaBounds.Width / horizontalScaleFactor + 0.5),
                    (int)((float)gridAreaBounds.Height / verticalScaleFactor + 0.5)
                );
                if (g != null)
                {
                    g.ScaleTransform(horizontalScaleFactor, verticalScaleFactor);
                }
            }


            bool result;
            Rectangle leftBounds = gridAreaBounds;
            try
            {
                // DrawGrid returns true when more pages are needed; leftBounds is the space under
                // the drawn rows, still in grid pixels until it is converted back below.
                result = DrawGrid(g, gridAreaBounds, lastRowPageFooterHeight, out leftBounds);
            }
            finally
            {
                // The remaining area is converted back to page units and the scaling is undone
                // even if drawing throws. Otherwise the document footer and later pages would be
                // drawn scaled.
                gridAreaBounds = leftBounds;
                // restore the scaling
                if (this.fDisplayHorizontalResolution != 96.0f || this.fDisplayVerticalResolution != 96.0f)
                {
                    gridAreaBounds = new Rectangle(
                        (int)((float)gridAreaBounds.X * horizontalScaleFactor + 0.5),
                        (int)((float)gridAreaBounds.Y * verticalScaleFactor + 0.5),
                        (int)((float)gridAreaBounds.Width * horizontalScaleFactor + 0.5),
                        (int)((float)gridAreaBounds.Height * verticalScaleFactor + 0.5));
                    if (g != null)
                    {
                        g.ScaleTransform(1 / horizontalScaleFactor, 1 / verticalScaleFactor);
                    }
                }
            }
            if (result == false)
            {
                // When the grid is finished, the document footer goes straight under the last row,
                // into the space the row layout kept free for it.
                DrawDocumentFooter(g, gridAreaBounds);
            }

            return result;
        }

        private Font AdjustFontForPrinting(Font font)
        {
            if (font == null)
            {
                throw new ArgumentNullException("font");
            }
            // Fonts in physical units are rebuilt in pixels at the screen DPI so they scale with
            // the grid; pixel and world units pass through unchanged.
            switch (font.Unit)
            {
                case GraphicsUnit.Point:
                case GraphicsUnit.Document:
                case GraphicsUnit.Inch:
                case GraphicsUnit.Millimeter:
                    // Example: a 9-point font at 96 DPI becomes 9 × 96 / 72 = 12 pixels.
                    return new Font(font.Name, font.SizeInPoints * fDisplayVerticalResolution / 72, font.Style, GraphicsUnit.Pixel, font.GdiCharSet, font.GdiVerticalFont);
            }
            return font;
        }

        #endregion Printing


        #region Page Setup and Printable Area Functions
        #region PageSetupDialog

        /// <summary>
        /// Keeps the user's From/To range only while the page limits are unchanged and a range is
        /// set; otherwise the whole document is selected.
        /// </summary>
        internal static void SetupPrintRanges(PrintDocument document, int pageCount)
        {
            int lPageCount = pageCount;
            bool changed = false;
            // The change is detected before the new limits are written. Example: a count that
            // drops from 5 to 3 resets the range to 1..3, while an unchanged count of 5 keeps a
            // chosen 2..4.
            changed = changed || (document.PrinterSettings.MinimumPage != 1);
            changed = changed || (document.PrinterSettings.MaximumPage != lPageCount);
            document.PrinterSettings.MinimumPage = 1;
            document.PrinterSettings.MaximumPage = lPageCount;
            if (document.PrinterSettings.FromPage == 0
                || document.PrinterSettings.ToPage == 0
                || changed)
            {
                document.PrinterSettings.FromPage = 1;
                document.PrinterSettings.ToPage = document.PrinterSettings.MaximumPage;
            }
        }

        internal static DialogResult PageSetup(PrintDocument document)
        {
            if (document == null)
            {
                throw new ArgumentNullException("document");
            }
            PageSetupDialog setupDialog = new PageSetupDialog();
            // EnableMetric converts the margin values when the dialog shows them in millimetres,
            // so the stored settings stay in hundredths of an inch.
            setupDialog.EnableMetric = true;
            setupDialog.Document = document;
            DialogResult result = setupDialog.ShowDialog();
            return result;
        }

        #endregion PageSetupDialog

        #region Printable Area

        internal static bool GetIsDocInPrintableArea(PrintDocument document)
        {
            if (document == null)
            {
                throw new ArgumentNullException("document");
            }
            // Uses Bounds, which follows orientation, so the margin rectangle is in the same
            // hundredths of an inch as the printable area it is compared with.
            Rectangle rect = new Rectangle(document.DefaultPageSettings.Margins.Left,
                document.DefaultPageSettings.Margins.Top,
                document.DefaultPageSettings.Bounds.Width - document.DefaultPageSettings.Margins.Right - document.DefaultPageSettings.Margins.Left,
                document.DefaultPageSettings.Bounds.Height - document.DefaultPageSettings.Margins.Bottom - document.DefaultPageSettings.Margins.Top);
            // True only when the whole margin rectangle lies inside the area the printer can
            // reach.
            return (GetPrintableArea(document).Contains(rect));
        }

        internal static Rectangle GetPrintableArea(PrintDocument document)
        {
            if (document == null)
            {
                throw new ArgumentNullException("document");
            }
            using (Graphics g = document.PrinterSettings.CreateMeasurementGraphics())
            {
                // The clip bounds of a printer measurement Graphics give the printable size in
                // hundredths of an inch; the origin is then replaced with the physical offsets.
                Rectangle rect = Rectangle.Round(g.VisibleClipBounds);
                IntPtr hdc = g.GetHdc();
                try
                {
                    // Offsets come in device pixels; multiplying by 100 and dividing by pixels per
                    // inch gives hundredths of an inch. Example: 150 pixels at 600 pixels per inch
                    // becomes 25.
                    rect.X = (int)Math.Round(((double)GetDeviceCaps(hdc, PHYSICALOFFSETX)) * 100 / GetDeviceCaps(hdc, LOGPIXELSX));
                    rect.Y = (int)Math.Round(((double)GetDeviceCaps(hdc, PHYSICALOFFSETY)) * 100 / GetDeviceCaps(hdc, LOGPIXELSY));
                }
                finally
                {
                    // The HDC must be released before the Graphics is disposed; finally guarantees
                    // that even if a device query throws.
                    g.ReleaseHdc(hdc);
                }
                return rect;
            }
        }

        #endregion Printable Area
        #endregion Page Setup and Printable Area Functions

        #region Member serialization methods
 
        private bool ShouldSerializePrintingStyle()
        {
            // Matches the PlainView preset: any other pair of flag values is written, and
            // ResetPrintingStyle restores PlainView.
            return (fPrintingOptions != iGPrintingOptions.None ||
                fPrintCellControls != iGPrintCellControls.None);
        }

        private void ResetPrintingStyle()
        {
            fPrintingOptions = iGPrintingOptions.None;
            fPrintCellControls = iGPrintCellControls.None;
        }

        private bool DoRequestPageBreak(int rowIndex)
        {
            // The handler sets PrintRowOnNextPage to end the page before this row; the row itself
            // then starts the next page.
            iGRequestPageBreakEventArgs e = new iGRequestPageBreakEventArgs(fGrid, rowIndex);
            OnRequestPageBreak(e);
            return e.PrintRowOnNextPage;
        }

        #endregion Member serialization methods

        #region Print Document Sections

        private Rectangle PrintableArea
        {
            get
            {
                // Opens a measurement Graphics on every read, so callers should read it once per
                // use.
                return GetPrintableArea(Document);
            }
        }

        private void DrawPageBand(Graphics g, iGPageBand pageBand, Rectangle bounds, bool alignToBottom)
        {
            if (pageBand == null)
            {
                throw new ArgumentNullException("pageBand");
            }
            // Skipping empty bounds keeps a handler's zero-sized rectangle from drawing anything.
            if (bounds.Width <= 0 || bounds.Height <= 0)
            {
                return;
            }
            string text;
            Font font;

            // One StringFormat serves all three sections; only Alignment changes between them, so
            // the line alignment chosen here applies to each.
            StringFormat sFormat = new StringFormat();
            if (alignToBottom)
            {
                sFormat.LineAlignment = StringAlignment.Far;
            }
            else
            {
                sFormat.LineAlignment = StringAlignment.Near;
            }
            // NoClip lets text that is taller than the measured band still show instead of being
            // cut at the rectangle's edge.
            sFormat.FormatFlags = StringFormatFlags.NoClip;
            // left section
            text = pageBand.LeftSection.GetTextToPrint(fPageNumber + 1, fPageCount);
            // Sections receive a one-based page number and the total, which is -1 if no count has
            // run.
            font = GetPageBandSectionFont(pageBand.LeftSection);
            sFormat.Alignment = StringAlignment.Near;
            // All three sections share the full band rectangle and differ only in horizontal
            // alignment, so long texts can overlap each other.
            if (text != null && text.Length > 0 && bounds.Width > 0 && bounds.Height > 0)
            {
                g.DrawString(
                    text,
                    font,
                    Brushes.Black,
                    bounds,
                    sFormat
                );
            }
            // middle section
            text = pageBand.MiddleSection.GetTextToPrint(fPageNumber + 1, fPageCount);
            font = GetPageBandSectionFont(pageBand.MiddleSection);
            sFormat.Alignment = StringAlignment.Center;
            if (text != null && text.Length > 0 && bounds.Width > 0 && bounds.Height > 0)
            {
                g.DrawString(
                    text,
                    font,
                    Brushes.Black,
                    bounds,
                    sFormat
                );
            }
            // right section
            text = pageBand.RightSection.GetTextToPrint(fPageNumber + 1, fPageCount);
            font = GetPageBandSectionFont(pageBand.RightSection);
            sFormat.Alignment = StringAlignment.Far;
            if (text != null && text.Length > 0 && bounds.Width > 0 && bounds.Height > 0)
            {
                g.DrawString(
                    text,
                    font,
                    Brushes.Black,
                    bounds,
                    sFormat
                );
            }
        }

        private int GetPageBandHeight(iGPageBand pageBand)
        {
            if (pageBand == null)
            {
                throw new ArgumentNullException("pageBand");
            }
            // The band is as tall as its tallest section; a band with no text measures 0, and the
            // band drawers then skip it without reserving indents.
            int height = Math.Max(0, GetPageBandSectionHeight(pageBand.LeftSection));
            height = Math.Max(height, GetPageBandSectionHeight(pageBand.MiddleSection));
            height = Math.Max(height, GetPageBandSectionHeight(pageBand.RightSection));
            return height;
        }

        private int GetPageBandSectionHeight(iGPageBandSection section)
        {
            if (section == null)
            {
                throw new ArgumentNullException("section");
            }
            if (section.Text == null || section.Text.Length == 0)
            {
                return 0;
            }
            Font font = GetPageBandSectionFont(section);
            // GetHeight(100) gives the line spacing in hundredths of an inch, the page unit; it is
            // truncated before multiplying. Example: 16.4 per line over three lines gives 16 × 3 =
            // 48.
            return (int)font.GetHeight(100) * GetNumberOfLinesInString(section.Text);
        }

        private int GetNumberOfLinesInString(string s)
        {
            int pos = 0;
            // Counts newline characters plus one, so "a\nb" is 2 lines and a trailing newline adds
            // an empty line; a \r\n pair counts once.
            int count = 1;
            const char newLine = '\n';
            for (; ; )
            {
                pos = s.IndexOf(newLine, pos);
                if (pos == -1)
                {
                    break;
                }
                count++;
                pos++;
            }
            return count;
        }

        private Font GetPageBandSectionFont(iGPageBandSection section)
        {
            if (section == null)
            {
                throw new ArgumentNullException("section");
            }
            Font font = section.Font;
            if (font == null)
            {
                font = cDefaultHeaderFont;
            }
            return font;
        }

        private Rectangle DrawPageHeader(Graphics g, Rectangle pageBounds)
        {
            if (pageBounds.Width <= 0 || pageBounds.Height <= 0)
            {
                return pageBounds;
            }
            // The indent narrows the band horizontally and adds free space above and below it.
            iGIndent margins = fPageHeader.Indent;
            int bandHeight = GetPageBandHeight(fPageHeader);
            if (bandHeight <= 0)
            {
                return pageBounds;
            }
            Rectangle bounds = new Rectangle(pageBounds.X + margins.Left,
                                                      pageBounds.Y + margins.Top,
                                                      pageBounds.Width - margins.Left - margins.Right,
                                                      bandHeight);
            
            // Raised in dry runs too, with g null, so a handler's replaced bounds also shape the
            // page count.
            iGCustomDrawPageBandGetBoundsEventArgs ea = new iGCustomDrawPageBandGetBoundsEventArgs(g, bounds, fPageNumber, fPageCount);
            OnCustomDrawPageHeaderGetBounds(ea);
            bounds = ea.Bounds;
            if (g != null) // drawing
            {
                if (bounds.Width > 0 && bounds.Height > 0)
                {
                    iGCustomDrawPageBandEventArgs ea2 = new iGCustomDrawPageBandEventArgs(g, bounds, fPageNumber, fPageCount);
                    OnCustomDrawPageHeader(ea2);
                    if (ea2.DoDefault)
                    {
                        DrawPageBand(g, fPageHeader, bounds, false);
                    }
                }
            }

            // The area left below starts after the possibly replaced band plus the bottom indent.
            // Example: area Y 100, height 900, band 20, top indent 0, bottom indent 20 gives Y 140
            // and height 860.
            return new Rectangle(pageBounds.X, bounds.Bottom + margins.Bottom,
            pageBounds.Width, pageBounds.Height - bounds.Height - margins.Top - margins.Bottom);
        }

        private Rectangle DrawPageFooter(Graphics g, Rectangle pageBounds)
        {
            if (pageBounds.Width <= 0 || pageBounds.Height <= 0)
            {
                return pageBounds;
            }
            iGIndent margins = fPageFooter.Indent;
            int bandHeight = GetPageBandHeight(fPageFooter);
            if (bandHeight <= 0)
            {
                return pageBounds;
            }
            // The footer sits at the bottom of the area, above its bottom indent.
            Rectangle bounds = new Rectangle(pageBounds.X + margins.Left,
                                                      pageBounds.Bottom - bandHeight - margins.Bottom,
                                                      pageBounds.Width - margins.Left - margins.Right,
                                                      bandHeight);
            
            iGCustomDrawPageBandGetBoundsEventArgs ea = new iGCustomDrawPageBandGetBoundsEventArgs(g, bounds, fPageNumber, fPageCount);
            OnCustomDrawPageFooterGetBounds(ea);
            bounds = ea.Bounds;
            if (g != null) // drawing
            {
                if (bounds.Width > 0 && bounds.Height > 0) {
                    iGCustomDrawPageBandEventArgs ea2 = new iGCustomDrawPageBandEventArgs(g, bounds, fPageNumber, fPageCount);
                    OnCustomDrawPageFooter(ea2);
                    if (ea2.DoDefault)
                    {
                        DrawPageBand(g, fPageFooter, bounds, true);
                    }
                }
            }

            // The area keeps its top and loses the band height and both indents at its bottom.
            return new Rectangle(pageBounds.X, pageBounds.Y, 
            pageBounds.Width, pageBounds.Height - bounds.Height - margins.Top - margins.Bottom);
        }

        private Rectangle DrawDocumentHeader(Graphics g, Rectangle pageBounds)
        {
            if (pageBounds.Width <= 0 || pageBounds.Height <= 0)
            {
                return pageBounds;
            }
            iGIndent margins = fDocumentHeader.Indent;
            int bandHeight = GetPageBandHeight(fDocumentHeader);
            if (bandHeight <= 0)
            {
                return pageBounds;
            }
            // The document header takes the top of the area that the page header left.
            Rectangle bounds = new Rectangle(pageBounds.X + margins.Left,
                                                      pageBounds.Y + margins.Top,
                                                      pageBounds.Width - margins.Left - margins.Right,
                                                      bandHeight);
            
            iGCustomDrawPageBandGetBoundsEventArgs ea = new iGCustomDrawPageBandGetBoundsEventArgs(g, bounds, fPageNumber, fPageCount);
            OnCustomDrawDocumentHeaderGetBounds(ea);
            bounds = ea.Bounds;
            if (g != null) // drawing
            {
                if (bounds.Width > 0 && bounds.Height > 0) {
                    iGCustomDrawPageBandEventArgs ea2 = new iGCustomDrawPageBandEventArgs(g, bounds, fPageNumber, fPageCount);
                    OnCustomDrawDocumentHeader(ea2);
                    if (ea2.DoDefault)
                    {
                        DrawPageBand(g, fDocumentHeader, bounds, false);
                    }
                }
            }

            return new Rectangle(pageBounds.X, bounds.Bottom + margins.Bottom,
            pageBounds.Width, pageBounds.Height - bounds.Height - margins.Top - margins.Bottom);
        }

        private Rectangle DrawDocumentFooter(Graphics g, Rectangle pageBounds)
        {
            if (pageBounds.Width <= 0 || pageBounds.Height <= 0)
            {
                return pageBounds;
            }
            iGIndent margins = fDocumentFooter.Indent;
            int bandHeight = GetPageBandHeight(fDocumentFooter);
            if (bandHeight <= 0)
            {
                return pageBounds;
            }
            // The document footer takes the top of the area it is given, which is the space right
            // below the last printed row.
            Rectangle bounds = new Rectangle(pageBounds.X + margins.Left,
                                                      pageBounds.Y + margins.Top,
                                                      pageBounds.Width - margins.Left - margins.Right,
                                                      bandHeight);
            
            iGCustomDrawPageBandGetBoundsEventArgs ea = new iGCustomDrawPageBandGetBoundsEventArgs(g, bounds, fPageNumber, fPageCount);
            OnCustomDrawDocumentFooterGetBounds(ea);
            bounds = ea.Bounds;
            if (g != null) // drawing
            {
                if (bounds.Width > 0 && bounds.Height > 0) {
                    iGCustomDrawPageBandEventArgs ea2 = new iGCustomDrawPageBandEventArgs(g, bounds, fPageNumber, fPageCount);
                    OnCustomDrawDocumentFooter(ea2);
                    if (ea2.DoDefault)
                    {
                        DrawPageBand(g, fDocumentFooter, bounds, true);
                    }
                }
            }

            // The returned area is not used further by PrintPage; it keeps the same shape as the
            // other band drawers.
            return new Rectangle(pageBounds.X, bounds.Bottom + margins.Bottom,
            pageBounds.Width, pageBounds.Height - bounds.Height - margins.Top - margins.Bottom);
        }

        /// <summary>
        /// Includes both indents, because this is the full vertical space the footer takes under
        /// the last row. An empty footer is not drawn and takes no space.
        /// </summary>
        private int GetDocumentFooterHeight()
        {
            int bandHeight = GetPageBandHeight(fDocumentFooter);
            // Example: a 30-high band with indents of 20 and 0 needs 50 under the last row.
            return bandHeight <= 0 ? 0 : bandHeight + fDocumentFooter.Indent.Top + fDocumentFooter.Indent.Bottom;
        }
        #endregion Print Document Sections

        #region Serialization methods

        private bool ShouldSerializePageHeader()
        {
            // Each band is written only when iGSerializeManager finds it differs from its
            // defaults; the matching Reset methods restore those defaults.
            return iGInternalInfrastructure.iGSerializeManager.ShouldSerialize(PageHeader);
        }

        private bool ShouldSerializePageFooter()
        {
            return iGInternalInfrastructure.iGSerializeManager.ShouldSerialize(PageFooter);
        }

        private bool ShouldSerializeDocumentHeader()
        {
            return iGInternalInfrastructure.iGSerializeManager.ShouldSerialize(DocumentHeader);
        }

        private bool ShouldSerializeDocumentFooter()
        {
            return iGInternalInfrastructure.iGSerializeManager.ShouldSerialize(DocumentFooter);
        }

        private void ResetPageHeader()
        {
            iGInternalInfrastructure.iGSerializeManager.Reset(PageHeader);
        }

        private void ResetPageFooter()
        {
            iGInternalInfrastructure.iGSerializeManager.Reset(PageFooter);
        }

        private void ResetDocumentHeader()
        {
            iGInternalInfrastructure.iGSerializeManager.Reset(DocumentHeader);
        }

        private void ResetDocumentFooter()
        {
            iGInternalInfrastructure.iGSerializeManager.Reset(DocumentFooter);
        }

        private bool ShouldSerializePrintPreviewSettings()
        {
            return iGInternalInfrastructure.iGSerializeManager.ShouldSerialize(PrintPreviewSettings);
        }

        private void ResetPrintPreviewSettings()
        {
            iGInternalInfrastructure.iGSerializeManager.Reset(PrintPreviewSettings);
        }

        private bool ShouldSerializeUIStrings()
        {
            return iGInternalInfrastructure.iGSerializeManager.ShouldSerialize(UIStrings);
        }

        private void ResetUIStrings()
        {
            iGInternalInfrastructure.iGSerializeManager.Reset(UIStrings);
        }

        #endregion Serialization methods

        #region Variables and Methods for Printing an iGrid


        private void InitializeGrid(iGrid grid)
        {
            // The screen DPI is read once per assignment; cell sizes are in these screen pixels,
            // and PrintPage converts them using the ratio to 96.
            fGrid = grid;

            if (fGrid != null)
            {
                using (Graphics g = fGrid.CreateGraphics())
                {
                    fDisplayVerticalResolution = g.DpiY;
                    fDisplayHorizontalResolution = g.DpiX;
                }
            }
            else
            {
                fDisplayVerticalResolution = 96;
                fDisplayHorizontalResolution = 96;
            }
        }

        private bool IsGridInitialized()
        {
            return (fGrid != null);
        }

        #region Printing Data Members and methods

        private void ResetGridPrinting()
        {
            // Column pages are repacked on the next draw, level colors and tree branch data
            // rebuilt, banding restarts on even, and the last visible row is looked up again.
            ResetColCountPerPageArray();
            ResetLevelAreaArrays();
            fIsEven = false;
            fPrintedRowCount = 0;
            fLastVisibleRowInGridIndex = -1;
        }

        private bool WillVeryFirstRowBePrinted()
        {
            // The row cursor is an index, so 0 means this page starts at the grid's first row.
            return fPrintedRowCount == 0;
        }

        private bool DrawGrid(Graphics g, Rectangle gridAreaBounds, int lastRowExtraHeight, out Rectangle leftBounds)
        {
            if (lastRowExtraHeight < 0)
            {
                // Negative reserve heights are rejected so the last-row fit test can only demand
                // more room, never less.
                throw new ArgumentOutOfRangeException("lastRowExtraHeight");
            }
            if (gridAreaBounds.Width <= 0 || gridAreaBounds.Height <= 0)
            {
                leftBounds = gridAreaBounds;
                return false;
            }

            #region Tree lines color
            Color oldTreeLineColor;// for restoring
            bool _tmp_setTreeLineColor; // for flow analisys
            // The grid's own TreeLines.Color is swapped for TreeLineColor while drawing, so the
            // grid's drawing calls see it; finally puts the old color back even if drawing throws.
            if (fGrid.TreeLines.Visible && !TreeLineColor.IsEmpty)
            {
                oldTreeLineColor = fGrid.TreeLines.Color;
                fGrid.TreeLines.Color = TreeLineColor;
                _tmp_setTreeLineColor = true;
            }
            else
            {
                oldTreeLineColor = Color.Empty;
                _tmp_setTreeLineColor = false;
            }
            #endregion Tree lines color


            try
            {
                leftBounds = gridAreaBounds;
                if (gridAreaBounds.Width <= 0 || gridAreaBounds.Height <= 0)
                {
                    return false;
                }
                // Recomputed per page; with FitColWidths it shrinks every column by one factor so
                // all visible columns fit one page width.
                CalculateColWidthScaleFactor(gridAreaBounds);
                Rectangle modifiedGridAreaBounds = gridAreaBounds;

                // should be before printing the grid header 
                // so fColWidthScaleFactor would get in action 
                // in case the grid is completely printed on one page
                // so that we could calculate the correct distribution between the pages
                SetupColCountPerPageArray(modifiedGridAreaBounds);

                // draw the group box if the grid is grouped
                if (fGrid.GroupBox.Visible && fGrid.Header.Visible && fGrid.GroupObject.Count > 0)
                {
                    // OnFirstPage draws the group box on page 0 only; Always draws it on each
                    // page.
                    if (fPrintGroupBox == iGPrintGroupBox.OnFirstPage)
                    {
                        if (fPageNumber == 0)
                        {
                            modifiedGridAreaBounds = DrawGroupBoxRTL(g, modifiedGridAreaBounds);
                        }
                        else if (WillVeryFirstRowBePrinted())
                        {
                            // A later page that restarts at the first row only reserves the group
                            // box height, so its rows sit where they did on page 0.
                            modifiedGridAreaBounds = DrawGroupBoxRTL(null, modifiedGridAreaBounds);
                        }
                    }
                    else if (fPrintGroupBox == iGPrintGroupBox.Always)
                    {
                        modifiedGridAreaBounds = DrawGroupBoxRTL(g, modifiedGridAreaBounds);
                    }
                }

                Rectangle gridHeaderBounds = modifiedGridAreaBounds;
                modifiedGridAreaBounds = DrawGridHeader(g, modifiedGridAreaBounds);

                // Remembered so DownRight order can print the same rows again on the next column
                // page.
                int prnRowCount = fPrintedRowCount;
                Rectangle cellsAndRowHdrBounds;

                bool result = DrawGridCellsAndRowHdr(g, modifiedGridAreaBounds, lastRowExtraHeight, out cellsAndRowHdrBounds);
                // The space left runs from the bottom of the printed rows to the bottom of the
                // grid area; the document footer uses it.
                leftBounds = new Rectangle(gridAreaBounds.X,
                    cellsAndRowHdrBounds.Y + cellsAndRowHdrBounds.Height,
                    gridAreaBounds.Width,
                    gridAreaBounds.Y + gridAreaBounds.Height - cellsAndRowHdrBounds.Y - cellsAndRowHdrBounds.Height);

                #region - Outline -
                if (g != null)
                {
                    // draw outline if needed
                    if (fOutlineColor != Color.Empty)
                    {
                        // The half-unit offset and the size reduced by 1 keep a one-unit pen
                        // inside the printed block; the outline spans from the column header top
                        // to the last printed row.
                        RectangleF rect = new RectangleF(
                                cellsAndRowHdrBounds.X + 0.5f,
                                gridHeaderBounds.Y + 0.5f,
                                cellsAndRowHdrBounds.Width - 1,
                                cellsAndRowHdrBounds.Bottom - gridHeaderBounds.Y - 1
                        );
                        if (rect.Width > 0 && rect.Height > 0)
                        {
                            using (Pen pen = new Pen(fOutlineColor))
                            {
                                g.DrawRectangle(pen, rect.X, rect.Y, rect.Width, rect.Height);
                            }
                        }
                    }
                }
                #endregion - Outline -

                // All rows of one column page are printed before moving right: when rows are
                // finished and another column page exists, the row cursor goes back to 0.
                if (PrintOrder == iGPrintOrder.RightDown)
                {
                    if (result && NextColPage())
                    {
                        fPrintedRowCount = 0;
                        return true;
                    }
                    // A finished grid returns false so printing ends; otherwise more rows remain
                    // and true asks for another page.
                    return false == result; // if all the grid is printed then do not produce a new page
                }
                else // iGPrintOrder.DownRight
                {
                    // Every column page of the current row band is printed before moving down:
                    // while another column page exists the row cursor is put back; when
                    // NextColPage wraps to the first column page, the cursor stays advanced.
                    if (NextColPage())
                    {
                        fPrintedRowCount = prnRowCount;
                        return true;
                    }
                    return false == result; // if all the grid is printed then do not produce a new page
                }
            }
            finally
            {
                #region Tree lines color
                if (_tmp_setTreeLineColor)
                {
                    fGrid.TreeLines.Color = oldTreeLineColor;
                }
                #endregion Tree lines color
            }

        }

        private void CalculateColWidthScaleFactor(Rectangle gridAreaBounds)
        {
            if (fFitColWidths)
            {
                // Example: visible columns totalling 1300 in an available 650 give a factor of 2,
                // so GetColWidth halves each width; columns that already fit keep factor 1 and are
                // never widened.
                int levelIndent = (fGrid.GroupObject.Count * fGrid.LevelIndent);
                int maybeAvailableWidth = gridAreaBounds.Width - levelIndent - GetRowHeaderWidth();
                double totalColWidth = 0;
                foreach (iGCol col in fGrid.Cols)
                {
                    // get a total printed cols width
                    if (IsColVisible(col))
                    {
                        totalColWidth += col.Width;
                    }
                }
                if (totalColWidth > maybeAvailableWidth)
                {
                    fColWidthScaleFactor = totalColWidth / maybeAvailableWidth;
                }
                else
                {
                    fColWidthScaleFactor = 1;
                }
            }
            else
            {
                fColWidthScaleFactor = 1;
            }
        }

        /// <summary>
        /// Hidden columns, grouped columns not shown when grouped, and columns rejected by
        /// FilterCol are left out; the event fires on every call.
        /// </summary>
        private bool IsColVisible(iGCol col)
        {
            if (col == null)
            {
                throw new ArgumentNullException("col");
            }
            if (!col.Visible || (col.GroupIndex >= 0 && !col.ShowWhenGrouped))
            {
                return false;
            }
            iGFilterColEventArgs e = new iGFilterColEventArgs(fGrid, col.Index);
            OnFilterCol(e);
            if (!e.PrintCol)
            {
                return false;
            }
            return true;
        }

        private int GetColWidth(iGCol col)
        {
            if (col == null)
            {
                throw new ArgumentNullException("col");
            }

            // Truncates: width 101 with factor 2 prints as 50, so scaled totals can fall slightly
            // short of the available width.
            return (int)(col.Width / fColWidthScaleFactor);
        }

        private int GetLastVisibleFrozenColOrder()
        {
            if (fGrid.FrozenArea.ColCount > 0)
            {
                // Scans frozen orders from the last one down and returns the first visible one, or
                // -1 when no frozen column is printed.
                for (int colOrder = Math.Min(fGrid.FrozenArea.ColCount - 1, fGrid.Cols.Count - 1); colOrder >= 0; colOrder--)
                {
                    if (IsColVisible(fGrid.Cols.FromOrder(colOrder)))
                    {
                        return colOrder;
                    }
                }
            }
            return -1;
        }

        #region Setters and getters for grid RectangleF coordinates

        private void DrawLineRTL(Graphics g, Pen pen, float x1, float y1, float x2, float y2)
        {
            // Reversed coordinates draw nothing, which drops lines whose end lies before their
            // start when a cell has no size.
            if (x1 > x2 || y1 > y2)
            {
                return;
            }
            if (fGrid.RightToLeft == RightToLeft.Yes)
            {
                // Mirrors around the page's centre. Example: page X 50 and width 700 turn x 100
                // into 700.
                x1 = 2 * fPageBounds.X + fPageBounds.Width - x1;
                x2 = 2 * fPageBounds.X + fPageBounds.Width - x2;
            }
            g.DrawLine(pen, x1, y1, x2, y2);
        }

        private void FillRectangleRTL(Graphics g, Brush brush, float x, float y, float width, float height)
        {
            if (width <= 0 || height <= 0)
            {
                return;
            }
            if (fGrid.RightToLeft == RightToLeft.Yes)
            {
                // Subtracting the width makes the mirrored right edge the new left edge. Example:
                // page X 50, width 700, x 100 and width 40 give x 660, covering 660..700.
                x = 2 * fPageBounds.X + fPageBounds.Width - x - width;
            }
            g.FillRectangle(brush, x, y, width, height);
        }

        private Rectangle TransformRectRTL(Rectangle value)
        {
            if (fGrid.RightToLeft == RightToLeft.Yes)
            {
                // Same mirroring as FillRectangleRTL, used for clip rectangles so clipping matches
                // the mirrored drawing.
                value.X = 2 * fPageBounds.X + fPageBounds.Width - value.X - value.Width;
            }
            return value;
        }
        #endregion Setters and getters for grid RectangleF coordinates

        #region Serialize members

        private bool ShouldSerializeOutlineColor()
        {
            // Serializes only a non-empty outline color; empty means no outline.
            return fOutlineColor != cDefaultOutlineColor;
        }

        private bool ShouldSerializeTreeLineColor()
        {
            return fTreeLineColor != cDefaultTreeLineColor;
        }

        private void ResetOutlineColor()
        {
            fOutlineColor = cDefaultOutlineColor;
        }

        private void ResetTreeLineColor()
        {
            fTreeLineColor = cDefaultTreeLineColor;
        }

        #endregion Serialize members

        #region Rows & Cells

        private bool DrawGridCellsAndRowHdr(Graphics g, Rectangle cellsAndRowHdrAreaBounds, int lastRowExtraHeight, out Rectangle cellsAndRowHdrBounds)
        {
            if (lastRowExtraHeight < 0)
            {
                throw new ArgumentOutOfRangeException("lastRowExtraHeight");
            }
            // An empty area reports the rows as finished, so paging stops instead of looping on
            // pages with no room.
            if (cellsAndRowHdrAreaBounds.Width <= 0 || cellsAndRowHdrAreaBounds.Height <= 0)
            {
                cellsAndRowHdrBounds = Rectangle.Empty;
                return true;
            }
            int i;
            // The last visible row is looked up once per run and cached until ResetGridPrinting
            // clears it.
            if (fLastVisibleRowInGridIndex == -1)
            {
                for (i = fGrid.Rows.Count - 1; i >= 0; i--)
                {
                    iGRow row = fGrid.Rows[i];
                    if (IsRowVisible(row))
                    {
                        fLastVisibleRowInGridIndex = i;
                        break;
                    }
                }
            }

            // First pass measures only: it finds the last row that fits on this page without
            // drawing anything.
            int lastVisibleFullyPrintedRowIndex = -1;

            bool isFirstRow = true;
            int y = cellsAndRowHdrAreaBounds.Y;
            int rowHeight;
            for (i = fPrintedRowCount; i <= fLastVisibleRowInGridIndex; i++)
            {
                iGRow row = fGrid.Rows[i];
                if (!IsRowVisible(row))
                {
                    continue;
                }
                // The first row on a page is always taken, even when taller than the page, so an
                // oversized row cannot stall paging.
                if (!isFirstRow)
                {
                    rowHeight = GetRowHeight(row);
                    // The grid's last row also needs room for the document footer. Example: y 800,
                    // row 20, footer 50, bottom 860 gives 870 > 860, so the row moves to the next
                    // page together with the footer.
                    if (i == fLastVisibleRowInGridIndex)
                    {
                        if (y + rowHeight + lastRowExtraHeight > cellsAndRowHdrAreaBounds.Bottom)
                        {
                            break;
                        }
                    }
                    else if (y + rowHeight > cellsAndRowHdrAreaBounds.Bottom)
                    {
                        break;
                    }
                    // RequestPageBreak is asked only once the row is known to fit.
                    if (DoRequestPageBreak(i))
                    {
                        break;
                    }
                }
                lastVisibleFullyPrintedRowIndex = i;
                y += GetRowHeight(row);
                isFirstRow = false;
            }
            // Finds the last visible frozen row among those placed on this page, or -1 when there
            // is none; this row ends with the frozen-edge line.
            i = Math.Min(lastVisibleFullyPrintedRowIndex, fGrid.FrozenArea.RowCount - 1);
            for (; i >= 0; i--)
            {
                if (IsRowVisible(fGrid.Rows[i]))
                {
                    break;
                }
            }
            int lastVisibleFrozenRowIndex = i;

            // Find first and last visible columns.
            int startColOrder;
            int endColOrder;
            // Column orders of the current column page; the scans below find its last visible
            // column, its last visible row-text column and its last visible frozen column, which
            // choose the line ending each cell.
            GetStartEndPageColOrders(out startColOrder, out endColOrder);
            int lastVisibleColOrder;
            i = endColOrder;
            for (; i >= startColOrder; i--)
            {
                if (IsColVisible(fGrid.Cols.FromOrder(i)))
                {
                    break;
                }
            }
            lastVisibleColOrder = i;
            // find the lastVisibleAboveRowTextColOrder
            i = lastVisibleColOrder;
            iGCol col;
            for (; i >= startColOrder; i--)
            {
                col = fGrid.Cols.FromOrder(i);
                if (IsColIncludedInRowText(i) && IsColVisible(col))
                {
                    break;
                }
            }
            int lastVisibleAboveRowTextColOrder = i;
            i = Math.Min(lastVisibleColOrder, fGrid.FrozenArea.ColCount - 1);
            for (; i >= 0; i--)
            {
                if (IsColVisible(fGrid.Cols.FromOrder(i)))
                {
                    break;
                }
            }
            int lastVisibleFrozenColOrder = i;


            // die Breite des Spaltenbereichs inklusive der LevelArea am Anfang berechnen
            int colsWidthWithLevelArea = 0;
            // The level indent belongs to the first column page only; later column pages start
            // directly with their columns.
            if (startColOrder == 0)
            {
                colsWidthWithLevelArea += fGrid.GroupObject.Count * fGrid.LevelIndent;
            }
            int visibleColCount = 0;
            for (i = startColOrder; i <= endColOrder; i++)
            {
                col = fGrid.Cols.FromOrder(i);
                if (!IsColVisible(col))
                {
                    continue;
                }
                visibleColCount++;
                colsWidthWithLevelArea += GetColWidth(col);
            }

            isFirstRow = true;
            y = cellsAndRowHdrAreaBounds.Y;
            cellsAndRowHdrBounds = new Rectangle(
                cellsAndRowHdrAreaBounds.X,
                cellsAndRowHdrAreaBounds.Y,
                colsWidthWithLevelArea + GetRowHeaderWidth(),
                0);
            if (fGrid.RightToLeft == RightToLeft.Yes)
            {
                // For right-to-left grids the printed block is mirrored inside the area, so the
                // outline drawn from these bounds lands on the right side.
                cellsAndRowHdrBounds.X = 2 * cellsAndRowHdrAreaBounds.X + cellsAndRowHdrAreaBounds.Width - cellsAndRowHdrBounds.X - cellsAndRowHdrBounds.Width;
            }

            // Second pass draws the rows chosen above. The cursor advances for every index, hidden
            // rows included, so it stays the index of the next row to print.
            for (i = fPrintedRowCount; i <= lastVisibleFullyPrintedRowIndex; i++)
            {
                iGRow row = fGrid.Rows[i];
                if (IsRowVisible(row))
                {
                    int nextVisibleRowLevel = 0;
                    // The next visible row's level on this page, or 0 after the last one, decides
                    // where horizontal lines may cut through level areas.
                    for (int j = i + 1; j <= lastVisibleFullyPrintedRowIndex; j++)
                    {
                        iGRow nRow = fGrid.Rows[j];
                        if (IsRowVisible(nRow))
                        {
                            nextVisibleRowLevel = nRow.Level;
                            break;
                        }
                    }
                    if (g != null)
                    {
                        // Rows are drawn only when a Graphics exists; the dry run still walks them
                        // to advance the cursor, the banding and the height.
                        DrawGridRow(g, row, y, cellsAndRowHdrAreaBounds, startColOrder, endColOrder, colsWidthWithLevelArea, visibleColCount,
                            lastVisibleFullyPrintedRowIndex, lastVisibleColOrder,
                            lastVisibleAboveRowTextColOrder, lastVisibleFrozenRowIndex, lastVisibleFrozenColOrder, nextVisibleRowLevel, isFirstRow);
                    }
                    isFirstRow = false;
                    y += GetRowHeight(row);
                    cellsAndRowHdrBounds.Height = y - cellsAndRowHdrBounds.Y;

                    // Banding alternates per printed row and carries across pages.
                    fIsEven = !fIsEven;
                }
                fPrintedRowCount++;
            }

            // True once the grid's last visible row is placed; with no visible rows both indices
            // are -1, so an empty grid finishes on its first page.
            return lastVisibleFullyPrintedRowIndex >= fLastVisibleRowInGridIndex;
        }

        private iGPenStyle GetRowHdrHGridLine(bool returnDefaultForSystemHeader)
        {
            // An explicit style with width wins; a system-styled header printed flat gets a
            // default pen in a darker shade of the header color; with system style printed, the
            // default pen is returned only when asked for; otherwise the zero-width style, which
            // draws nothing.
            if (fGrid.RowHeader.HGridLinesStyle.Width > 0)
            {
                return fGrid.RowHeader.HGridLinesStyle;
            }
            else if (fGrid.RowHeader.DrawSystem && (fPrintingOptions & iGPrintingOptions.DrawSystemStyledRowHeader) != iGPrintingOptions.DrawSystemStyledRowHeader)
            {
                return GetDefaultRowHdrPenStyle();
            }
            else if (returnDefaultForSystemHeader && fGrid.RowHeader.DrawSystem && (fPrintingOptions & iGPrintingOptions.DrawSystemStyledRowHeader) == iGPrintingOptions.DrawSystemStyledRowHeader)
            {
                return GetDefaultRowHdrPenStyle();
            }
            return fGrid.RowHeader.HGridLinesStyle;
        }

        private iGPenStyle GetRowHdrVGridLine(bool returnDefaultForSystemHeader)
        {
            if (fGrid.RowHeader.VGridLinesStyle.Width > 0)
            {
                return fGrid.RowHeader.VGridLinesStyle;
            }
            else if (fGrid.RowHeader.DrawSystem && (fPrintingOptions & iGPrintingOptions.DrawSystemStyledRowHeader) != iGPrintingOptions.DrawSystemStyledRowHeader)
            {
                return GetDefaultRowHdrPenStyle();
            }
            else if (returnDefaultForSystemHeader && fGrid.RowHeader.DrawSystem && (fPrintingOptions & iGPrintingOptions.DrawSystemStyledRowHeader) == iGPrintingOptions.DrawSystemStyledRowHeader)
            {
                return GetDefaultRowHdrPenStyle();
            }
            return fGrid.RowHeader.VGridLinesStyle;
        }

        private iGPenStyle GetDefaultRowHdrPenStyle()
        {
            iGPenStyle res = new iGPenStyle();
            if (fGrid.RowHeader.BackColor.IsEmpty)
            {
                // Without its own back color, the row header is darkened from the cell control
                // back color.
                res.Color = iGColorManager.GetColorControlDark(fGrid.CellCtrlBackColor);
            }
            else
            {
                res.Color = iGColorManager.GetColorControlDark(fGrid.RowHeader.BackColor);
            }
            return res;
        }

        private bool IsRowVisible(int rowIndex)
        {
            return IsRowVisible(fGrid.Rows[rowIndex]);
        }

        /// <summary>
        /// Rows inside collapsed groups still print when ForceExpandGroups is on; FilterRow fires
        /// on every call, including dry runs.
        /// </summary>
        private bool IsRowVisible(iGRow row)
        {
            if (row == null)
            {
                throw new ArgumentNullException("row");
            }
            if (!row.Visible)
            {
                return false;
            }
            iGFilterRowEventArgs e = new iGFilterRowEventArgs(fGrid, row.Index);
            OnFilterRow(e);
            if (!e.PrintRow)
            {
                return false;
            }
            return fForceExpandGroups || row.VisibleUnderGrouping;
        }

        private int GetRowHeight(iGRow row)
        {
            if (row == null)
            {
                throw new ArgumentNullException();
            }
            // Row height in screen pixels; PrintPage's DPI scaling converts it to page units.
            return row.Height;
        }

        private int GetRowNormalCellHeight(iGRow row)
        {
            if (row == null)
            {
                throw new ArgumentNullException();
            }
            return row.NormalCellHeight;
        }

        private void DrawGridRow(Graphics g, iGRow row, int y, Rectangle cellsAndRowHdrAreaBounds, int startColOrder, int endColOrder,
            int colsWidthWithLevelArea, int visibleColCount, int lastVisibleRowIndex, int lastVisibleColOrder, int lastVisibleAboveRowTextColOrder,
            int lastVisibleFrozenRowIndex, int lastVisibleFrozenColOrder, int nextVisibleRowLevel, bool isFirstRow)
        {
            if (row == null)
            {
                throw new ArgumentNullException("row");
            }
            if (cellsAndRowHdrAreaBounds.Width <= 0 || cellsAndRowHdrAreaBounds.Height <= 0)
            {
                return;
            }
            if (colsWidthWithLevelArea < 0)
            {
                throw new ArgumentOutOfRangeException("colsWidthWithLevelArea");
            }
            if (visibleColCount < 0)
            {
                throw new ArgumentOutOfRangeException("visibleColCount");
            }
            if (nextVisibleRowLevel < 0)
            {
                throw new ArgumentOutOfRangeException("nextVisibleRowLevel");
            }
            int rowHeight = GetRowHeight(row);
            int rowNormalCellHeight = GetRowNormalCellHeight(row);
            // Flags for the row that ends the page and for the last frozen row pick which line
            // style closes each cell at the bottom.
            bool isLastVisibleRow = row.Index == lastVisibleRowIndex;
            bool isLastVisibleFrozenRow = row.Index == lastVisibleFrozenRowIndex;
            bool isGroupOrTotalRow = row.Type == iGRowType.Group || row.Type == iGRowType.Total;

            #region Header part
            bool rowHeaderVisible = IsRowHeaderVisible();
            // Row header cells are drawn only when both the grid and PrintRowHeader show the
            // header.
            if (rowHeaderVisible && g != null)
            {
                // V-Line
                int x = cellsAndRowHdrAreaBounds.X;
                int hdrRowY = y;
                int headerRowWidth = GetRowHeaderWidth();
                int headerRowHeight = rowHeight;
                iGPenStyle vLine = GetRowHdrVGridLine(false);
                // The vertical line sits inside the header's right edge and the horizontal one
                // inside its bottom; contents get the width and height left after both lines.
                int vLineXRowHdr = x + headerRowWidth - vLine.Width;
                int vLine_YTop = hdrRowY;
                int vLine_YBottom = hdrRowY + headerRowHeight - 1;
                DrawVGridLine(g, vLine, vLineXRowHdr, vLine_YTop, vLine_YBottom);
                // H-Line
                iGPenStyle hLine = GetRowHdrHGridLine(false);
                int hLine_XLeft = x;
                int hLine_XRight = x + headerRowWidth - 1 - vLine.Width;
                int hLine_Y = hdrRowY + headerRowHeight - hLine.Width;
                DrawHGridLine(g, hLine, hLine_XLeft, hLine_XRight, hLine_Y);

                DrawGridRowHdrContentsRTL(g, row,
                    x, hdrRowY,
                    headerRowWidth - vLine.Width, headerRowHeight - hLine.Width);

                // Without a column header, the first row on the page also draws a line along the
                // row header's top.
                if (isFirstRow && !fGrid.Header.Visible)
                {
                    DrawHGridLine(g, GetRowHdrHGridLine(true), x, x + headerRowWidth - 1, y);
                }
            }
            #endregion Header part

            int startLevel;

            // Frozen rows and rows on later column pages get no indent, so their cells start at
            // the level area; other rows shift right by their level.
            if (row.Index <= lastVisibleFrozenRowIndex || startColOrder != 0)
            {
                startLevel = 0;
            }
            else
            {
                startLevel = row.Level;
            }


            // Tree branch data is built on the first non-frozen row of a run and then updated per
            // row, telling each level whether a branch line continues.
            if (row.Index > lastVisibleFrozenRowIndex)
            {
                if (fGrid.TreeLines.Visible)
                {
                    if (fTreeBranchData == null)
                    {
                        fTreeBranchData = new List<iGTreeBranchState>();
                        iGInternalInfrastructure.FillTreeBranchData(fGrid, fTreeBranchData, row.Index, true, new iGIsRowVisibleDelegate(IsRowVisible));
                    }
                    else
                    {
                        iGInternalInfrastructure.FillTreeBranchData(fGrid, fTreeBranchData, row.Index, false, new iGIsRowVisibleDelegate(IsRowVisible));
                    }
                }
            }

            // Cells start right after the row header; x2 is the left edge of the first cell or
            // level area.
            int x2 = cellsAndRowHdrAreaBounds.X + GetRowHeaderWidth();
            int ctContentsColIndex = -1;
            int rowTextX = int.MinValue;
            int rowTextWidth = int.MinValue;
            int colX = x2;
            int levelAreaX = int.MinValue;
            int firstAboveRowTextColIndex = int.MinValue;
            if (!isGroupOrTotalRow)
            {
                for (int i = startColOrder; i <= endColOrder; i++)
                {
                    iGCol col = fGrid.Cols.FromOrder(i);
                    if (!IsColVisible(col))
                    {
                        continue;
                    }

                    // determine the first visible colIndex in order to know which cell should draw a tree button
                    bool isTreCol;

                    // Without a tree column, the first visible column on the first column page
                    // carries the level area; with one, only that column does, whatever page it
                    // falls on.
                    if (fGrid.TreeCol == null)
                    {
                        if (ctContentsColIndex == -1)
                        {
                            if (startColOrder == 0)
                            {
                                ctContentsColIndex = col.Index;
                                isTreCol = true;
                            }
                            else
                            {
                                isTreCol = false;
                            }
                        }
                        else
                        {
                            isTreCol = false;
                        }
                    }
                    else if (fGrid.TreeCol.Index == col.Index)
                    {
                        ctContentsColIndex = col.Index;
                        isTreCol = true;
                    }
                    else
                    {
                        isTreCol = false;
                    }

                    bool isAboveRowTextCell = IsColIncludedInRowText(i);
                    bool isLastVisibleCol = (i == lastVisibleColOrder);
                    bool isLastVisibleAboveRowTextCol = (i == lastVisibleAboveRowTextColOrder);
                    bool isLastVisibleFrozenCol = (i == lastVisibleFrozenColOrder);
                    int cellX = colX;
                    int cellWidth = GetColWidth(col);

                    if (isTreCol)
                    {
                        // Example: two levels, LevelIndent 16, startLevel 1, column width 100: the
                        // cell starts 16 right of the column and is 116 wide, and the column
                        // advances by 132 below.
                        cellX += startLevel * fGrid.LevelIndent;
                        cellWidth += (fGrid.GroupObject.Count - startLevel) * fGrid.LevelIndent;
                        levelAreaX = colX;
                    }

                    // The row text starts at the first visible column of the row-text range.
                    if (isAboveRowTextCell && rowTextX == int.MinValue)
                    {
                        firstAboveRowTextColIndex = col.Index;
                        rowTextX = cellX;
                    }

                    // the width of the cell contents
                    int ccontentsWidth = cellWidth;
                    // Content width leaves room for the line that ends the cell: the frozen edge,
                    // the last-column line or the normal vertical line.
                    if (isLastVisibleFrozenCol && fGrid.FrozenArea.ColsEdge.Width > 0)
                    {
                        ccontentsWidth -= fGrid.FrozenArea.ColsEdge.Width;
                    }
                    else if (isLastVisibleCol)
                    {
                        ccontentsWidth -= fGrid.GridLines.VerticalLastCol.Width;
                    }
                    else
                    {
                        ccontentsWidth -= fGrid.GridLines.Vertical.Width;
                    }

                    // the width of the cell background
                    int backgroundWidth = cellWidth;
                    // The background is cut back only where that vertical line is drawn, so
                    // backgrounds fill the gap when lines are off.
                    if (IsVerticalGridLineVisible(isAboveRowTextCell, isLastVisibleAboveRowTextCol))
                    {
                        if (isLastVisibleFrozenCol && fGrid.FrozenArea.ColsEdge.Width > 0)
                        {
                            backgroundWidth -= fGrid.FrozenArea.ColsEdge.Width;
                        }
                        else if (isLastVisibleCol)
                        {
                            backgroundWidth -= fGrid.GridLines.VerticalLastCol.Width;
                        }
                        else
                        {
                            backgroundWidth -= fGrid.GridLines.Vertical.Width;
                        }
                    }

                    // the height of the cell contents
                    int ccontentsHeight;
                    // Cells in the row-text range are only the normal cell height; the row text
                    // fills the rest of the row below them.
                    if (isAboveRowTextCell)
                    {
                        ccontentsHeight = rowNormalCellHeight;
                    }
                    else
                    {
                        ccontentsHeight = rowHeight;
                    }

                    // The frozen edge closes the cell only for cells that reach the row's bottom.
                    if (isLastVisibleFrozenRow && fGrid.FrozenArea.RowsEdge.Width > 0 && !isAboveRowTextCell)
                    {
                        ccontentsHeight -= fGrid.FrozenArea.RowsEdge.Width;
                    }
                    else if (isLastVisibleRow)
                    {
                        ccontentsHeight -= fGrid.GridLines.HorizontalLastRow.Width;
                    }
                    else
                    {
                        ccontentsHeight -= fGrid.GridLines.Horizontal.Width;
                    }

                    // the height of the cell background
                    int backgroundHeight;
                    if (isAboveRowTextCell)
                    {
                        backgroundHeight = rowNormalCellHeight;
                    }
                    else
                    {
                        backgroundHeight = rowHeight;
                    }
                    // Row-text cells are never closed by the last-row line; that belongs to the
                    // row text below them.
                    if (IsHorizontalGridLineVisible(isAboveRowTextCell))
                    {
                        if (isLastVisibleFrozenRow && fGrid.FrozenArea.RowsEdge.Width > 0 && !isAboveRowTextCell)
                        {
                            backgroundHeight -= fGrid.FrozenArea.RowsEdge.Width;
                        }
                        else if (isLastVisibleRow && !isAboveRowTextCell)
                        {
                            backgroundHeight -= fGrid.GridLines.HorizontalLastRow.Width;
                        }
                        else
                        {
                            backgroundHeight -= fGrid.GridLines.Horizontal.Width;
                        }
                    }

                    // drawing the content of each cell
                    DrawGridCellContentsRTL(g, fGrid.Cells[row.Index, col.Index],
                        cellX, y, ccontentsWidth, ccontentsHeight,
                        cellX, backgroundWidth, backgroundHeight,
                        fIsEven, !fIsEven, false);

                    if (IsVerticalGridLineVisible(isAboveRowTextCell, isLastVisibleAboveRowTextCol))
                    {
                        // vGridLine
                        iGPenStyle vBorder;
                        if (isLastVisibleFrozenCol && fGrid.FrozenArea.ColsEdge.Width > 0)
                        {
                            vBorder = fGrid.FrozenArea.ColsEdge;
                        }
                        else if (isLastVisibleCol)
                        {
                            vBorder = fGrid.GridLines.VerticalLastCol;
                        }
                        else
                        {
                            vBorder = fGrid.GridLines.Vertical;
                        }

                        int vLine_Height;
                        if (isAboveRowTextCell)
                        {
                            vLine_Height = rowNormalCellHeight;
                        }
                        else
                        {
                            vLine_Height = rowHeight;
                        }
                        int vLine_Y2;
                        // The last column's line runs the full row height; others stop at the
                        // background's bottom, leaving the horizontal line's width free.
                        if (i == lastVisibleColOrder)
                        {
                            vLine_Y2 = y + vLine_Height - 1;
                        }
                        else
                        {
                            vLine_Y2 = y + backgroundHeight - 1;
                        }
                        DrawVGridLine(g, vBorder, cellX + cellWidth - vBorder.Width, y, vLine_Y2);
                    }

                    colX += GetColWidth(col);
                    if (isTreCol)
                    {
                        // The tree column carries the whole level area, so the next column starts
                        // after it.
                        colX += fGrid.GroupObject.Count * fGrid.LevelIndent;
                    }
                    if (isAboveRowTextCell && rowTextX != int.MinValue)
                    {
                        // Keeps the row text width up to the end of the last row-text column seen
                        // so far.
                        rowTextWidth = colX - rowTextX;
                    }
                }
            }
            if (rowTextX != int.MinValue)
            {
                // the row text area
                int ccontentsWidth = rowTextWidth;
                // Row text is closed on the right by the same line choice as its last column.
                if (lastVisibleAboveRowTextColOrder == lastVisibleFrozenColOrder && fGrid.FrozenArea.ColsEdge.Width > 0)
                {
                    ccontentsWidth -= fGrid.FrozenArea.ColsEdge.Width;
                }
                else if (lastVisibleAboveRowTextColOrder == lastVisibleColOrder)
                {
                    ccontentsWidth -= fGrid.GridLines.VerticalLastCol.Width;
                }
                else
                {
                    ccontentsWidth -= fGrid.GridLines.Vertical.Width;
                }

                int backgroundWidth = rowTextWidth;
                if (IsVerticalGridLineVisible(false, false))
                {
                    if (lastVisibleAboveRowTextColOrder == lastVisibleFrozenColOrder
                        && fGrid.FrozenArea.ColsEdge.Width > 0)
                    {
                        backgroundWidth -= fGrid.FrozenArea.ColsEdge.Width;
                    }
                    else if (lastVisibleAboveRowTextColOrder == lastVisibleColOrder)
                    {
                        backgroundWidth -= fGrid.GridLines.VerticalLastCol.Width;
                    }
                    else
                    {
                        backgroundWidth -= fGrid.GridLines.Vertical.Width;
                    }
                }
                // Row text gets the row height minus the normal cell height, less the line that
                // ends the row.
                int ccontentsHeight = rowHeight - rowNormalCellHeight;

                if (isLastVisibleFrozenRow && fGrid.FrozenArea.RowsEdge.Width > 0)
                {
                    ccontentsHeight -= fGrid.FrozenArea.RowsEdge.Width;
                }
                else if (isLastVisibleRow)
                {
                    ccontentsHeight -= fGrid.GridLines.HorizontalLastRow.Width;
                }
                else
                {
                    ccontentsHeight -= fGrid.GridLines.Horizontal.Width;
                }

                int backgroundHeight = rowHeight - rowNormalCellHeight;
                if (IsHorizontalGridLineVisible(false))
                {
                    if (isLastVisibleFrozenRow && fGrid.FrozenArea.RowsEdge.Width > 0)
                    {
                        backgroundHeight -= fGrid.FrozenArea.RowsEdge.Width;
                    }
                    else if (isLastVisibleRow)
                    {
                        backgroundHeight -= fGrid.GridLines.HorizontalLastRow.Width;
                    }
                    else
                    {
                        backgroundHeight -= fGrid.GridLines.Horizontal.Width;
                    }
                }

                DrawGridCellContentsRTL(g, row.RowTextCell, rowTextX, y + rowNormalCellHeight,
                    ccontentsWidth, ccontentsHeight, rowTextX,
                    backgroundWidth, backgroundHeight, fIsEven, !fIsEven, false);

                if (IsVerticalGridLineVisible(false, false))
                {
                    // vGridLine
                    iGPenStyle vBorder;
                    if (lastVisibleAboveRowTextColOrder == lastVisibleFrozenColOrder && fGrid.FrozenArea.ColsEdge.Width > 0)
                    {
                        vBorder = fGrid.FrozenArea.ColsEdge;
                    }
                    else if (lastVisibleAboveRowTextColOrder == lastVisibleColOrder)
                    {
                        vBorder = fGrid.GridLines.VerticalLastCol;
                    }
                    else
                    {
                        vBorder = fGrid.GridLines.Vertical;
                    }

                    int vLine_Y1 = y + rowNormalCellHeight;
                    int vLine_Y2;
                    if (lastVisibleAboveRowTextColOrder == lastVisibleColOrder)
                    {
                        vLine_Y2 = y + rowHeight - 1;
                    }
                    else
                    {
                        vLine_Y2 = y + rowNormalCellHeight + backgroundHeight - 1;
                    }
                    DrawVGridLine(g, vBorder, rowTextX + rowTextWidth - vBorder.Width, vLine_Y1, vLine_Y2);
                }

            }

            // Records a group row's back color at its level before the level area and the lines
            // below read it.
            SetupLevelAreaArrays(row, ctContentsColIndex);

            // The line between the cells and the row text is drawn only when row text exists below
            // cells of non-zero height.
            if (rowTextX != int.MinValue && rowNormalCellHeight > 0 && IsHorizontalGridLineVisible(true))
            {
                // the horizontal line between the cells and the row text area
                int hLine_X1 = rowTextX;
                int hLine_X2 = rowTextX + rowTextWidth - 1;
                if (IsVerticalGridLineVisible(true, true) && lastVisibleAboveRowTextColOrder == lastVisibleColOrder)
                {
                    hLine_X2 -= fGrid.GridLines.VerticalLastCol.Width;
                }
                iGPenStyle hBorder = fGrid.GridLines.Horizontal;
                DrawHGridLine(g, hBorder, hLine_X1, hLine_X2, y + rowNormalCellHeight - hBorder.Width);
            }

            // The width of the row's bottom line is passed to the level area so level colors stop
            // above it.
            int hLine_Width2 = 0;
            if (IsHorizontalGridLineVisible(false))
            {
                iGPenStyle hLine_Border;
                if (isLastVisibleFrozenRow && fGrid.FrozenArea.RowsEdge.Width > 0)
                {
                    hLine_Border = fGrid.FrozenArea.RowsEdge;
                }
                else if (isGroupOrTotalRow)
                {
                    hLine_Border = fGrid.GridLines.GroupRows;
                }
                else if (isLastVisibleRow)
                {
                    hLine_Border = fGrid.GridLines.HorizontalLastRow;
                }
                else
                {
                    hLine_Border = fGrid.GridLines.Horizontal;
                }
                hLine_Width2 = hLine_Border.Width;
                int hLine_X1 = x2;

                // the horizontal line does not cross the level area of the following rows
                int rowTypeOffset = 0;
                if (startColOrder == 0)
                {
                    rowTypeOffset = nextVisibleRowLevel;
                }
                if (fLevelAreaColors.Count < rowTypeOffset)
                {
                    rowTypeOffset = fLevelAreaColors.Count;
                }
                // A group row's line starts one level in, right under its own level; other rows
                // start at their own level.
                if (startLevel < rowTypeOffset)
                {
                    if (row.Type == iGRowType.Group)
                    {
                        rowTypeOffset = startLevel + 1;
                    }
                    else
                    {
                        rowTypeOffset = startLevel; // this is needed to draw subTotals over grouping areas
                    }
                }

                hLine_X1 += rowTypeOffset * fGrid.LevelIndent;
                if (rowTypeOffset > 0)
                {
                    hLine_X1 -= fGrid.GridLines.GroupRows.Width;
                }
                int hLine_X2 = x2 + colsWidthWithLevelArea - 1;
                if (IsVerticalGridLineVisible(false, false))
                {
                    hLine_X2 -= fGrid.GridLines.VerticalLastCol.Width;
                }
                DrawHGridLine(g, hLine_Border, hLine_X1, hLine_X2, y + rowHeight - hLine_Border.Width);

                // if the option is set, the line under a group row is filled with the level area color
                if (row.Type == iGRowType.Group && (fPrintingOptions & iGPrintingOptions.FillGroupRowBackground) == iGPrintingOptions.FillGroupRowBackground)
                {
                    // Fills from the start of this row's level to where the line begins, in the
                    // level's recorded color, so the colored level area runs unbroken under the
                    // group row.
                    int levelWidth = x2 + startLevel * fGrid.LevelIndent;
                    int fillWidth = hLine_X1 - levelWidth;
                    if (fillWidth > 0)
                    {
                        using (Brush rowHeaderColor = new SolidBrush((Color)fLevelAreaColors[startLevel]))
                        {
                            FillRectangleRTL(g, rowHeaderColor, levelWidth, y + rowHeight - hLine_Border.Width, fillWidth, hLine_Border.Width);
                        }
                    }
                }
            }
            if (isGroupOrTotalRow)
            {
                // Group and total rows draw their level area from the row's start on the first
                // column page.
                if (startColOrder == 0)
                {
                    levelAreaX = x2;
                }

                // Group and total rows print one row text cell across all columns, starting at
                // their own level.
                int x3 = x2;
                int colsWidthWithArea = colsWidthWithLevelArea;
                x3 += startLevel * fGrid.LevelIndent;
                colsWidthWithArea -= startLevel * fGrid.LevelIndent;

                if (lastVisibleColOrder == lastVisibleFrozenColOrder && fGrid.FrozenArea.ColsEdge.Width > 0)
                {
                    colsWidthWithArea -= fGrid.FrozenArea.ColsEdge.Width;
                }
                else
                {
                    colsWidthWithArea -= fGrid.GridLines.VerticalLastCol.Width;
                }

                int ccontentsWidth2 = x2;
                int ctContentsColWidth2 = colsWidthWithLevelArea;
                ccontentsWidth2 += startLevel * fGrid.LevelIndent;
                ctContentsColWidth2 -= startLevel * fGrid.LevelIndent;
                if (IsVerticalGridLineVisible(false, false))
                {

                    if (lastVisibleColOrder == lastVisibleFrozenColOrder && fGrid.FrozenArea.ColsEdge.Width > 0)
                    {
                        ctContentsColWidth2 -= fGrid.FrozenArea.ColsEdge.Width;
                    }
                    else
                    {
                        ctContentsColWidth2 -= fGrid.GridLines.VerticalLastCol.Width;
                    }
                }

                int ccontentsHeight = rowHeight;
                if (isLastVisibleFrozenRow && fGrid.FrozenArea.RowsEdge.Width > 0)
                {
                    ccontentsHeight -= fGrid.FrozenArea.RowsEdge.Width;
                }
                else
                {
                    ccontentsHeight -= fGrid.GridLines.GroupRows.Width;
                }

                int hLine_Height = rowHeight;
                if (IsHorizontalGridLineVisible(false))
                {
                    if (isLastVisibleFrozenRow && fGrid.FrozenArea.RowsEdge.Width > 0)
                    {
                        hLine_Height -= fGrid.FrozenArea.RowsEdge.Width;
                    }
                    else
                    {
                        hLine_Height -= fGrid.GridLines.GroupRows.Width;
                    }
                }


                // On later column pages the tree button is hidden, since the level area is printed
                // only on the first column page.
                DrawGridCellContentsRTL(g, row.RowTextCell, x3, y,
                    colsWidthWithArea, ccontentsHeight, ccontentsWidth2,
                    ctContentsColWidth2, hLine_Height, false, false,
                    startColOrder != 0);

                if (IsVerticalGridLineVisible(false, false))
                {
                    // vGridLine
                    iGPenStyle v_GLBorder;
                    if (lastVisibleColOrder == lastVisibleFrozenColOrder && fGrid.FrozenArea.ColsEdge.Width > 0)
                    {
                        v_GLBorder = fGrid.FrozenArea.ColsEdge;
                    }
                    else
                    {
                        v_GLBorder = fGrid.GridLines.VerticalLastCol;
                    }

                    int x6 = x2 + colsWidthWithLevelArea - v_GLBorder.Width;
                    DrawVGridLine(g, v_GLBorder, x6, y, y + rowHeight - 1);
                }
            }            

            // draw the LevelArea only after drawing the cell contents in order to draw the treeButton
            // over the bkgr color and cover the situation when we have a very wide treeCol
            if (levelAreaX != int.MinValue)
            {
                int width;
                if (ctContentsColIndex >= 0)
                {
                    // Example: two levels at 16 and a tree column 100 wide give a level area block
                    // of 132.
                    width = fGrid.GroupObject.Count * fGrid.LevelIndent + GetColWidth(fGrid.Cols[ctContentsColIndex]);
                }
                else
                {
                    width = colsWidthWithLevelArea;
                }
                DrawLevelArea(g, row, levelAreaX, y, width, hLine_Width2, nextVisibleRowLevel, firstAboveRowTextColIndex == ctContentsColIndex,
                    IsColIncludedInRowText(fGrid.Cols[ctContentsColIndex].Order));
            }

            if (rowHeaderVisible)
            {
                iGPenStyle vBorderRowHdr = GetRowHdrVGridLine(true);
                if (vBorderRowHdr != null)
                {
                    // The row header's left edge closes the row on the left.
                    DrawVGridLine(g, vBorderRowHdr, cellsAndRowHdrAreaBounds.X, y, y + rowHeight - 1);
                }
            }
            else if (visibleColCount > 0 || isGroupOrTotalRow)
            {
                // Without a row header, the first cell's left edge gets the last-column line, but
                // only when the row has cells or is a group row.
                if (IsVerticalGridLineVisible(false, false))
                {
                    // vGridLine
                    DrawVGridLine(g, fGrid.GridLines.VerticalLastCol, cellsAndRowHdrAreaBounds.X, y, y + rowHeight - 1);                    
                }
            }

            // for isFirstRow we will draw bottom border to simulate line on top of header
            if (isFirstRow && !fGrid.Header.Visible)
            {
                if (IsHorizontalGridLineVisible(false))
                {
                    DrawHGridLine(g, fGrid.GridLines.HorizontalLastRow, x2, x2 + colsWidthWithLevelArea - 1, y);
                }
            }
        }

        // for printing the row areas on the left side of the grid
        private void DrawLevelArea(Graphics g, iGRow row, int x, int y, int width, int hGridLineWidth, int nextVisibleRowLevel, bool isFirstVisibleAboveRowTextCol, bool isAboveRowText)
        {
            // Needs a real Graphics: DrawGridRow calls it only while drawing.
            if (g == null)
            {
                throw new ArgumentNullException("g");
            }
            if (row == null)
            {
                throw new ArgumentNullException("row");
            }
            if (width < 0)
            {
                throw new ArgumentOutOfRangeException("width");
            }
            if (hGridLineWidth < 0)
            {
                throw new ArgumentOutOfRangeException("hGridLineWidth");
            }
            if (nextVisibleRowLevel < 0)
            {
                throw new ArgumentOutOfRangeException("nextVisibleRowLevel");
            }

            // Level-0 rows have no level area to draw.
            if (row.Level == 0 || width <= 0 || GetRowHeight(row) <= 0)
            {
                return;
            }
            Region oldRegion = null;
            Region clippedRegion = null;
            // A block narrower than the levels is clipped so level colors and lines do not spill
            // into the next columns.
            if (width < row.Level * fGrid.LevelIndent)
            {
                oldRegion = g.Clip;
                clippedRegion = oldRegion.Clone();
                clippedRegion.Intersect(TransformRectRTL(new Rectangle(x, y, width, GetRowHeight(row))));
                g.Clip = clippedRegion;
            }
            Size plusMinusBoxSize = fGrid.GetTreeButtonFullSize();
            bool isGroupOrTotalRow = row.Type == iGRowType.Group || row.Type == iGRowType.Total;

            iGPenStyle gLine;
            int pen2x;
            int pen2Y;
            int pen2Width;
            int pen2Height;
            int lineArea_X3;
            int lineArea_Y3;
            int lineArea_X4;
            int lineArea_Y4;
            int levelAreaWidth;
            int levelAreaHeight;
            for (int i = 0; i < row.Level; i++)
            {
                if (IsHorizontalGridLineVisible(false))
                {
                    if (i < fGroupLevelRowTypes.Count)
                    {
                        // Only levels belonging to a group or total row get a vertical line;
                        // others get a zero-width pen, which draws nothing.
                        if ((iGRowType)fGroupLevelRowTypes[i] == iGRowType.Group || (iGRowType)fGroupLevelRowTypes[i] == iGRowType.Total)
                        {
                            gLine = fGrid.GridLines.GroupRows;
                        }
                        else
                        {
                            gLine = new iGPenStyle();
                            gLine.Width = 0;
                        }
                    }
                    else
                    {
                        gLine = new iGPenStyle();
                        gLine.Width = 0;
                    }
                }
                else
                {
                    gLine = new iGPenStyle();
                    gLine.Width = 0;
                }

                // draw colored areas if needed
                pen2x = x + i * fGrid.LevelIndent;
                pen2Width = fGrid.LevelIndent - gLine.Width;

                pen2Y = y;
                // Cells in the row-text range, outside the first row-text column, cover only the
                // normal cell height.
                if (!isGroupOrTotalRow && !isFirstVisibleAboveRowTextCol && isAboveRowText)
                {
                    pen2Height = Math.Min(GetRowHeight(row), GetRowNormalCellHeight(row));
                    // The bottom line is left free where the level ends with this row, that is,
                    // where the next row is shallower.
                    if (nextVisibleRowLevel <= i || i >= fLevelAreaColors.Count)
                    {
                        pen2Height -= fGrid.GridLines.Horizontal.Width;
                    }
                }
                else
                {
                    pen2Height = GetRowHeight(row);
                    if (nextVisibleRowLevel <= i || i >= fLevelAreaColors.Count)
                    {
                        pen2Height -= hGridLineWidth;
                    }
                }

                #region Color area
                if ((fPrintingOptions & iGPrintingOptions.FillGroupRowBackground) == iGPrintingOptions.FillGroupRowBackground)
                {
                    lineArea_X3 = pen2x;
                    lineArea_Y3 = pen2Y;
                    lineArea_X4 = pen2Width;
                    lineArea_Y4 = pen2Height;
                    if (i < fLevelAreaColors.Count)
                    {
                        // An empty recorded color leaves that level unfilled.
                        if (!((System.Drawing.Color)fLevelAreaColors[i]).IsEmpty)
                        {
                            using (Brush foregroundBrush = new SolidBrush((Color)fLevelAreaColors[i]))
                            {
                                FillRectangleRTL(g, foregroundBrush,
                                    lineArea_X3,
                                    lineArea_Y3,
                                    lineArea_X4,
                                    lineArea_Y4);
                            }
                        }
                    }
                    else if (fGrid.ColorizeRowLevelIndent && row.CellStyle != null && row.CellStyle.BackColor != Color.Empty)
                    {
                        using (Brush foregroundBrush = new SolidBrush((Color)row.CellStyle.BackColor))
                        {
                            FillRectangleRTL(g, foregroundBrush,
                                lineArea_X3,
                                lineArea_Y3,
                                lineArea_X4,
                                lineArea_Y4);
                        }
                    }
                }
                #endregion Color area
                // v-gridLine
                if (gLine.Width > 0)
                {
                    levelAreaWidth = y;
                    levelAreaHeight = y + GetRowHeight(row) - 1;
                    // Levels that end with this row stop above the row's bottom line.
                    if (i >= nextVisibleRowLevel)
                    {
                        levelAreaHeight -= hGridLineWidth;
                    }
                    DrawVGridLine(g, gLine, x + (i + 1) * fGrid.LevelIndent - gLine.Width, levelAreaWidth, levelAreaHeight);
                }

                // draw the branches
                int branchLineX1;
                int branchLineX2;
                if (fTreeBranchData != null && fTreeBranchData[i] == iGTreeBranchState.Middle)
                {

                    // The branch line runs through the centre of the tree button position of that
                    // level.
                    branchLineX1 = pen2x + iGrid.GetTreeButtonIndent() + plusMinusBoxSize.Width / 2;
                    if (!isGroupOrTotalRow && !isFirstVisibleAboveRowTextCol && isAboveRowText)
                    {
                        branchLineX2 = y + Math.Min(GetRowHeight(row), GetRowNormalCellHeight(row));
                    }
                    else
                    {
                        branchLineX2 = y + GetRowHeight(row);
                    }
                    DrawTreeBranchRTL(g, branchLineX1, y, branchLineX1, branchLineX2);
                }
            }

            if (oldRegion != null)
            {
                // The original clip is restored and both regions disposed only when clipping was
                // applied.
                g.Clip = oldRegion;
                clippedRegion.Dispose();
                oldRegion.Dispose();
            }
        }

        private void DrawTreeBranchRTL(Graphics g, int x1, int y1, int x2, int y2)
        {
            Color color = fGrid.TreeLines.Color;
            // A set GridLineColor overrides the tree line color for branches as well.
            if (!fGridLineColor.IsEmpty)
            {
                color = fGridLineColor;
            }

            using (Pen pen = new Pen(color))
            {
                pen.DashStyle = fGrid.TreeLines.DashStyle;
                DrawLineRTL(g, pen, x1, y1, x2, y2);
            }
        }

        private void DrawGridRowHdrContentsRTL(Graphics g, iGRow row, int x, int y, int width, int height)
        {
            if (row == null)
            {
                throw new ArgumentNullException("row");
            }
            if (width <= 0 || height <= 0)
            {
                return;
            }
            if (fGrid.RightToLeft == RightToLeft.Yes)
            {
                // Mirrors inside the page like the other RTL helpers before the grid draws the
                // header cell.
                x = 2 * fPageBounds.X + fPageBounds.Width - x - width;
            }
            bool drawBackground = (fPrintingOptions & iGPrintingOptions.FillRowHdrBackground) == iGPrintingOptions.FillRowHdrBackground;
            bool drawSystem = (fPrintingOptions & iGPrintingOptions.DrawSystemStyledRowHeader) == iGPrintingOptions.DrawSystemStyledRowHeader;
            fGrid.DrawRowHdrContents(g, row.Index, x, y, width, height, drawBackground, drawSystem, true);
        }

        private void DrawGridCellContentsRTL(Graphics g, iGCell cell, int contentsX, int contentsY, int contentsWidth, int contentsHeight,
            int backgroundX, int backgroundWidth, int backgroundHeight, bool isEven, bool isOdd, bool hideTreeButton)
        {
            if (cell == null)
            {
                throw new ArgumentNullException("cell");
            }
            if (contentsWidth <= 0 || contentsHeight <= 0)
            {
                return;
            }
            if (fGrid.RightToLeft == RightToLeft.Yes)
            {
                contentsX = 2 * fPageBounds.X + fPageBounds.Width - contentsX - contentsWidth;
                backgroundX = 2 * fPageBounds.X + fPageBounds.Width - backgroundX - backgroundWidth;
            }
            bool isGroupOrTotalRow = cell.Row.Type == iGRowType.Group || cell.Row.Type == iGRowType.Total;
            bool drawBackground;
            if (isGroupOrTotalRow)
            {
                // Group and total rows fill their background by FillGroupRowBackground, other rows
                // by FillCellBackground.
                drawBackground = (fPrintingOptions & iGPrintingOptions.FillGroupRowBackground) == iGPrintingOptions.FillGroupRowBackground;
            }
            else
            {
                drawBackground = (fPrintingOptions & iGPrintingOptions.FillCellBackground) == iGPrintingOptions.FillCellBackground;
            }
            // The SystemCheckBox flag is passed negated, and the tree branch state is looked up by
            // the row's level.
            fGrid.DrawCellContents(g, cell.RowIndex, cell.ColIndex,
                contentsX, contentsY,
                contentsWidth, contentsHeight, drawBackground,
                backgroundX, backgroundWidth, backgroundHeight, isEven, isOdd,
                (fPrintCellControls & iGPrintCellControls.ComboButton) == iGPrintCellControls.ComboButton,
                (fPrintCellControls & iGPrintCellControls.EllipsisButton) == iGPrintCellControls.EllipsisButton,
                !hideTreeButton && (fPrintCellControls & iGPrintCellControls.TreeButton) == iGPrintCellControls.TreeButton,
                fTreeBranchData == null ? iGTreeBranchState.None : fTreeBranchData[cell.Row.Level],
                fForceExpandGroups,
                (fPrintingOptions & iGPrintingOptions.SystemCheckBox) != iGPrintingOptions.SystemCheckBox,
                true);
        }

        private bool IsColIncludedInRowText(int colOrder)
        {
            // Example: six columns, RowTextStartColNear 1 and RowTextEndColFar 2 include orders
            // 1..3; Math.Max keeps at least the start column.
            return fGrid.RowMode &&
                fGrid.RowTextVisible &&
                colOrder >= fGrid.RowTextStartColNear &&
                colOrder <= Math.Max(fGrid.RowTextStartColNear, fGrid.Cols.Count - fGrid.RowTextEndColFar - 1);
        }

        private void ResetLevelAreaArrays()
        {
            fLevelAreaColors.Clear();
            fGroupLevelRowTypes.Clear();
            // Tree branch data is discarded and rebuilt by the next DrawGridRow.
            if (fTreeBranchData != null)
            {
                fTreeBranchData = null;
            }
        }

        private void SetupLevelAreaArrays(iGRow row, int treeColIndex)
        {
            if (row == null)
            {
                throw new ArgumentNullException("row");
            }
            // Only group rows record a level color; other rows return after the range check.
            if (treeColIndex < -1 || treeColIndex >= fGrid.Cols.Count)
            {
                throw new ArgumentOutOfRangeException("firstVisibleColIndex");
            }
            if (row.Type != iGRowType.Group)
            {
                return;
            }
            // Grows both lists until index row.Level exists. Example: level 2 with empty lists
            // adds three entries.
            for (; ; ) // add needed size to capacity
            {
                if (fLevelAreaColors.Count > row.Level)
                {
                    break;
                }
                fLevelAreaColors.Add(Color.Empty);
                fGroupLevelRowTypes.Add(iGRowType.Normal);
            }
            iGCell cell = row.Cells[treeColIndex];
            // The tree column cell's effective back color becomes this level's fill color until
            // the next group row at the same level replaces it.
            fLevelAreaColors[row.Level] = cell.EffectiveBackColor;
            fGroupLevelRowTypes[row.Level] = row.Type;
        }

        #endregion Rows & Cells

        #region Row header

        private bool IsRowHeaderVisible()
        {
            // The grid's row header prints only when PrintRowHeader is set as well.
            return fGrid.RowHeader.Visible && fPrintRowHeader;
        }

        private int GetRowHeaderWidth()
        {
            if (IsRowHeaderVisible())
            {
                return fGrid.RowHeader.Width;
            }
            return 0;
        }

        #endregion Row header
        #region Grouping Header (GroupBox)

        private Rectangle DrawGroupBoxRTL(Graphics g, Rectangle gridAreaBounds)
        {
            if (gridAreaBounds.Width <= 0 || gridAreaBounds.Height <= 0)
            {
                return gridAreaBounds;
            }
            if (g != null)
            {
                int startColOrder;
                int endColOrder;
                GetStartEndPageColOrders(out startColOrder, out endColOrder);
                // Spans the level area plus visible columns of the current column page.
                int groupBoxWidth = fGrid.GroupObject.Count * fGrid.LevelIndent;
                for (int i = startColOrder; i <= endColOrder; i++)
                {
                    iGCol col = fGrid.Cols.FromOrder(i);
                    if (IsColVisible(col))
                    {
                        groupBoxWidth += GetColWidth(col);
                    }
                }
                fGrid.DrawGroupBox(g,
                    gridAreaBounds.X, gridAreaBounds.Y, gridAreaBounds.Width, fGrid.GroupBox.Height,
                    fGridLineColor,
                    false,
                    (fPrintingOptions & iGPrintingOptions.FillColHdrBackground) ==
                    iGPrintingOptions.FillColHdrBackground,
                    fGrid.Header.DrawSystem && (fPrintingOptions & iGPrintingOptions.DrawSystemStyledHeader) ==
                    iGPrintingOptions.DrawSystemStyledHeader,
                    (fPrintingOptions & iGPrintingOptions.SystemSortInfo) != iGPrintingOptions.SystemSortInfo,
                    true);
            }
            // The returned area drops the group box height whether or not it was drawn, so dry
            // runs reserve the same space.
            return new Rectangle(
                gridAreaBounds.X,
                gridAreaBounds.Y + fGrid.GroupBox.Height,
                gridAreaBounds.Width,
                gridAreaBounds.Height - fGrid.GroupBox.Height);
        }

        #endregion Grouping Header (GroupBox)

        #region Column Header

        private Rectangle DrawGridHeader(Graphics g, Rectangle gridAreaBounds)
        {
            if (gridAreaBounds.Width <= 0 || gridAreaBounds.Height <= 0)
            {
                return gridAreaBounds;
            }
            // Without a visible header the area is returned unchanged, and rows start at its top.
            if (!fGrid.Header.Visible)
            {
                return gridAreaBounds;
            }

            // cache properties
            iGPenStyle vBorder = GetHeaderVGridLine(false);
            iGPenStyle hBorder = GetHeaderHGridLine(false);
            iGPenStyle dBorder;
            if (fGrid.Header.SeparatingLine.Width > 0)
            {
                dBorder = fGrid.Header.SeparatingLine;
            }
            else
            {
                dBorder = hBorder;
            }

            // draw header caption
            if (g != null)
            {
                // The row header's own header cell is drawn first, aligned with the column header
                // rows.
                if (IsRowHeaderVisible())
                {
                    int vLine_Width = gridAreaBounds.X;
                    int vLine_Height = gridAreaBounds.Y + dBorder.Width;
                    int headerRowWidth = GetRowHeaderWidth();
                    int headerRowHeight = fGrid.Header.Height;
                    DrawVGridLine(g, vBorder, vLine_Width + headerRowWidth - vBorder.Width, vLine_Height, vLine_Height + headerRowHeight - 1);
                    iGPenStyle hLine_Border;
                    if (fGrid.Header.SeparatingLine.Width > 0)
                    {
                        hLine_Border = fGrid.Header.SeparatingLine;
                    }
                    else
                    {
                        hLine_Border = hBorder;
                    }
                    DrawHGridLine(g, hLine_Border, vLine_Width, vLine_Width + headerRowWidth, vLine_Height + headerRowHeight - hLine_Border.Width);

                    DrawGridRowHeaderHdrContentsRTL(g,
                        vLine_Width, vLine_Height,
                        headerRowWidth - vBorder.Width,
                        headerRowHeight - hLine_Border.Width,
                        vLine_Width, headerRowWidth);
                }

                int startColOrder;
                int endColOrder;
                GetStartEndPageColOrders(out startColOrder, out endColOrder);

                int lastFrozenColOrder = GetLastVisibleFrozenColOrder();

                bool frozenColVLineDrawn = false;
                bool firstRow = true;
                bool colHeaderWidthIsGreaterZero = false;
                // Starts at the header's bottom edge; header row 0 is placed at the bottom and
                // later rows stack above it.
                int vLine_Y1 = gridAreaBounds.Y + dBorder.Width + fGrid.Header.Height - 1;
                int hLine_Width = 0;
                for (int rowIndex = 0; rowIndex < fGrid.Header.Rows.Count; rowIndex++)
                {
                    bool visibleColEncountered = true;
                    int colOrder = startColOrder;
                    int cHeaderContentsAbsoluteX = gridAreaBounds.X + GetRowHeaderWidth();
                    for (; colOrder <= endColOrder; )
                    {
                        int colIndex = fGrid.Cols.FromOrder(colOrder).Index;
                        // Spans are walked in column order; columns in a span that are hidden
                        // contribute no width.
                        int colSpanCount = fGrid.Header.GetSpanColsOnRight(rowIndex, colIndex);

                        int nextCHeaderContentsAbsoluteX = 0;
                        int visibleSpanCols = 0;
                        for (int i = colOrder;
                        i <= endColOrder && i < colOrder + colSpanCount;
                        i++)
                        {
                            iGCol col = fGrid.Cols.FromOrder(i);
                            if (!IsColVisible(col))
                            {
                                continue;
                            }
                            nextCHeaderContentsAbsoluteX += GetColWidth(col);
                            visibleSpanCols++;
                        }
                        if (visibleSpanCols > 0)
                        {
                            // The first visible span on the first column page also takes the level
                            // area width.
                            if (visibleColEncountered)
                            {
                                if (startColOrder == 0)
                                {
                                    nextCHeaderContentsAbsoluteX += fGrid.GroupObject.Count * fGrid.LevelIndent;
                                }
                            }
                        }
                        // Cells that span further rows on the bottom are skipped at this header
                        // row; only their width advances the position.
                        if (fGrid.Header.GetSpanRowsOnBottom(rowIndex, colIndex) > 1)
                        {
                            if (visibleSpanCols > 0)
                            {
                                visibleColEncountered = false;
                            }
                            colOrder += colSpanCount;
                            cHeaderContentsAbsoluteX += nextCHeaderContentsAbsoluteX;
                            continue;
                        }
                        iGColHdr currColHeader = null;
                        int firstSpanColOrder = colOrder;
                        // Picks the cell carrying the span, starting from the leftmost column of
                        // the span, or the last one examined.
                        int spanColsOnLeft = fGrid.Header.GetSpanColsOnLeft(rowIndex, colIndex);
                        if (spanColsOnLeft > 1)
                        {
                            firstSpanColOrder -= spanColsOnLeft - 1;
                        }
                        for (int i = firstSpanColOrder;
                        i <= endColOrder &&
                            i < colOrder + colSpanCount;
                            i++)
                        {
                            currColHeader = fGrid.Header.Cells[rowIndex, fGrid.Cols.FromOrder(i).Index];
                            if (currColHeader.SpanCols > 1)
                            {
                                break;
                            }
                        }
                        int rowSpanCount = currColHeader.SpanRows;
                        int colHeaderHeight = 0;
                        int visibleSpanRows = 0;
                        // Height is the sum of the visible header rows in the row span; hidden
                        // rows add nothing.
                        for (int i = rowIndex;
                        i < rowIndex + rowSpanCount;
                        i++)
                        {
                            iGHdrRow spanRow = fGrid.Header.Rows[i];
                            if (!spanRow.Visible)
                            {
                                continue;
                            }
                            colHeaderHeight += GetRowHeight(spanRow);
                            visibleSpanRows++;
                        }

                        if (visibleSpanCols > 0 && visibleSpanRows > 0)
                        {
                            // The frozen edge replaces the normal vertical line for the span that
                            // contains the last frozen column.
                            bool drawFrozenColsLine = colOrder + colSpanCount > lastFrozenColOrder
                                && colOrder <= lastFrozenColOrder
                                && fGrid.FrozenArea.ColsEdge.Width > 0
                                && IsVerticalGridLineVisible(false, false);
                            bool drawVGridLine = !drawFrozenColsLine;
                            // The bottom header row uses the separating line instead of a divider
                            // when one is set.
                            bool drawDividerLine = !firstRow || fGrid.Header.SeparatingLine.Width == 0;
                            bool drawSeparatingBorder = !drawDividerLine;

                            int cHeaderContents_X = cHeaderContentsAbsoluteX;
                            int cHeaderContents_Width = nextCHeaderContentsAbsoluteX;
                            if (drawVGridLine)
                            {
                                cHeaderContents_Width -= vBorder.Width;
                            }
                            else if (drawFrozenColsLine)
                            {
                                cHeaderContents_Width -= fGrid.FrozenArea.ColsEdge.Width;
                            }
                            // The cell sits above vLine_Y1 and is exactly its summed height tall.
                            int cHeaderContents_Y = (vLine_Y1 - colHeaderHeight) + 1;
                            int cHeaderContents_Height = colHeaderHeight;
                            if (drawDividerLine)
                            {
                                cHeaderContents_Height -= hBorder.Width;
                            }
                            else if (drawSeparatingBorder)
                            {
                                cHeaderContents_Height -= fGrid.Header.SeparatingLine.Width;
                            }

                            // draw vGridLines
                            if (drawVGridLine && vBorder.Width > 0)
                            {
                                DrawVGridLine(g, vBorder, cHeaderContentsAbsoluteX + nextCHeaderContentsAbsoluteX - vBorder.Width, vLine_Y1 - colHeaderHeight + 1, vLine_Y1);
                            }

                            if (drawFrozenColsLine && !frozenColVLineDrawn)
                            {
                                // The frozen edge is drawn once, down the full header height.
                                DrawVGridLine(g, fGrid.FrozenArea.ColsEdge, cHeaderContentsAbsoluteX + nextCHeaderContentsAbsoluteX - fGrid.FrozenArea.ColsEdge.Width, gridAreaBounds.Y, gridAreaBounds.Y + dBorder.Width + fGrid.Header.Height - 1);
                                frozenColVLineDrawn = true;
                            }

                            DrawGridHeaderCellContentsRTL(g, currColHeader,
                                cHeaderContents_X, cHeaderContents_Y, cHeaderContents_Width, cHeaderContents_Height, cHeaderContentsAbsoluteX, nextCHeaderContentsAbsoluteX);

                            colHeaderWidthIsGreaterZero = true;
                            // draw hGridLine
                            if (drawDividerLine && hBorder.Width > 0)
                            {
                                DrawHGridLine(g, hBorder, cHeaderContentsAbsoluteX, cHeaderContentsAbsoluteX + nextCHeaderContentsAbsoluteX - 1, vLine_Y1 + 1 - hBorder.Width);
                            }
                        }
                        if (visibleSpanCols > 0)
                        {
                            visibleColEncountered = false;
                        }
                        colOrder += colSpanCount;
                        cHeaderContentsAbsoluteX += nextCHeaderContentsAbsoluteX;
                    }
                    // The right edge of the last span is kept for the lines across the whole
                    // header.
                    hLine_Width = cHeaderContentsAbsoluteX - 1;

                    iGHdrRow hdrRow = fGrid.Header.Rows[rowIndex];
                    // Hidden header rows take no height and do not count as the first row.
                    if (hdrRow.Visible)
                    {
                        firstRow = false;
                        vLine_Y1 -= GetRowHeight(hdrRow);
                    }
                }

                // hLine over the entire header
                if (fGrid.Header.SeparatingLine.Width > 0 && hLine_Width > 0)
                {
                    DrawHGridLine(g, fGrid.Header.SeparatingLine,
                        gridAreaBounds.X, hLine_Width,
                        gridAreaBounds.Y + dBorder.Width + fGrid.Header.Height - fGrid.Header.SeparatingLine.Width);
                }
                // The top border is drawn along the header's top edge across its full printed
                // width.
                if (dBorder.Width > 0 && hLine_Width > 0)
                {
                    DrawHGridLine(g, dBorder, gridAreaBounds.X, hLine_Width, gridAreaBounds.Y);
                }

                // The left edge is drawn only when at least one header cell or the row header was
                // printed.
                if (colHeaderWidthIsGreaterZero || IsRowHeaderVisible())
                {
                    int vLine_Width = gridAreaBounds.X;
                    int vLine_Height = gridAreaBounds.Y;
                    int vLine_Height2 = gridAreaBounds.Y + fGrid.Header.Height - 1;
                    DrawVGridLine(g, GetHeaderVGridLine(true), vLine_Width, vLine_Height, vLine_Height2);
                }
            }
            // The area below starts after the header height and its top border.
            return new Rectangle(
                    gridAreaBounds.X,
                    gridAreaBounds.Y + fGrid.Header.Height + dBorder.Width,
                    gridAreaBounds.Width,
                    gridAreaBounds.Height - fGrid.Header.Height - dBorder.Width);
        }

        private void DrawGridRowHeaderHdrContentsRTL(Graphics g, int contentsX, int contentsY, int contentsWidth, int contentsHeight,
            int systemBackgroundX, int systemBackgroundWidth)
        {
            if (g == null)
            {
                throw new ArgumentNullException("g");
            }
            if (contentsWidth <= 0 || contentsHeight <= 0)
            {
                return;
            }
            // Mirrors contents and system background inside the page.
            if (fGrid.RightToLeft == RightToLeft.Yes)
            {
                contentsX = 2 * fPageBounds.X + fPageBounds.Width - contentsX - contentsWidth;
                systemBackgroundX = 2 * fPageBounds.X + fPageBounds.Width - systemBackgroundX - systemBackgroundWidth;
            }
            fGrid.DrawRowHeaderColHdrContents(g,
                contentsX, contentsY,
                contentsWidth, contentsHeight,
                (fPrintingOptions & iGPrintingOptions.FillColHdrBackground) == iGPrintingOptions.FillColHdrBackground,
                fGrid.Header.DrawSystem && (fPrintingOptions & iGPrintingOptions.DrawSystemStyledHeader) == iGPrintingOptions.DrawSystemStyledHeader,
                systemBackgroundX,
                systemBackgroundWidth,
                true);
        }

        private void DrawGridHeaderCellContentsRTL(Graphics g, iGColHdr cell,
        int contentsX, int contentsY, int contentsWidth, int contentsHeight,
        int systemBackgroundX, int systemBackgroundWidth)
        {
            if (cell == null)
            {
                throw new ArgumentNullException("cell");
            }
            if (g == null)
            {
                throw new ArgumentNullException("g");
            }
            if (contentsWidth <= 0 || contentsHeight <= 0)
            {
                return;
            }
            if (fGrid.RightToLeft == RightToLeft.Yes)
            {
                contentsX = 2 * fPageBounds.X + fPageBounds.Width - contentsX - contentsWidth;
                systemBackgroundX = 2 * fPageBounds.X + fPageBounds.Width - systemBackgroundX - systemBackgroundWidth;
            }
            // Flags are tested against None here; SystemSortInfo is passed negated, like the other
            // helpers.
            fGrid.DrawColHdrContents(g,
                cell.RowIndex,
                cell.ColIndex,
                contentsX, contentsY,
                contentsWidth, contentsHeight,
                !((fPrintingOptions & iGPrintingOptions.FillColHdrBackground) == iGPrintingOptions.None),
                fGrid.Header.DrawSystem && (fPrintingOptions & iGPrintingOptions.DrawSystemStyledHeader) != iGPrintingOptions.None,
                systemBackgroundX,
                systemBackgroundWidth,
                (fPrintingOptions & iGPrintingOptions.SystemSortInfo) == iGPrintingOptions.None,
                !((fPrintCellControls & iGPrintCellControls.ComboButton) == iGPrintCellControls.None),
                true);
        }

        private iGPenStyle GetDefaultHeaderPenStyle()
        {
            iGPenStyle res = new iGPenStyle();
            // Without its own back color, the header is darkened from the cell control back color.
            if (fGrid.Header.BackColor.IsEmpty)
            {
                res.Color = iGColorManager.GetColorControlDark(fGrid.CellCtrlBackColor);
            }
            else
            {
                res.Color = iGColorManager.GetColorControlDark(fGrid.Header.BackColor);
            }
            return res;
        }

        private iGPenStyle GetHeaderHGridLine(bool returnDefaultForSystemHeader)
        {
            // Same fallback rules as the row header lines, applied to the column header.
            if (fGrid.Header.HGridLinesStyle.Width > 0)
            {
                return fGrid.Header.HGridLinesStyle;
            }
            else if (fGrid.Header.DrawSystem && (fPrintingOptions & iGPrintingOptions.DrawSystemStyledHeader) != iGPrintingOptions.DrawSystemStyledHeader)
            {
                return GetDefaultHeaderPenStyle();
            }
            else if (returnDefaultForSystemHeader && fGrid.Header.DrawSystem && (fPrintingOptions & iGPrintingOptions.DrawSystemStyledHeader) == iGPrintingOptions.DrawSystemStyledHeader)
            {
                return GetDefaultHeaderPenStyle();
            }
            return fGrid.Header.HGridLinesStyle;
        }

        private iGPenStyle GetHeaderVGridLine(bool returnDefaultForSystemHeader)
        {
            if (fGrid.Header.VGridLinesStyle.Width > 0)
            {
                return fGrid.Header.VGridLinesStyle;
            }
            else if (fGrid.Header.DrawSystem && (fPrintingOptions & iGPrintingOptions.DrawSystemStyledHeader) != iGPrintingOptions.DrawSystemStyledHeader)
            {
                return GetDefaultHeaderPenStyle();
            }
            else if (returnDefaultForSystemHeader && fGrid.Header.DrawSystem && (fPrintingOptions & iGPrintingOptions.DrawSystemStyledHeader) == iGPrintingOptions.DrawSystemStyledHeader)
            {
                return GetDefaultHeaderPenStyle();
            }
            return fGrid.Header.VGridLinesStyle;
        }

        private int GetRowHeight(iGHdrRow row)
        {
            if (row == null)
            {
                throw new ArgumentNullException();
            }
            return row.Height;
        }
        #endregion Column Header
        #region Grid Lines

        private bool IsVerticalGridLineVisible(bool isCellAboveRowText, bool isLastVisibleAboveRowText)
        {
            // In Both mode lines show except inside the row-text range when horizontal lines are
            // absent; in Vertical mode row-text cells keep only their last line; other modes show
            // none.
            if (fGrid.GridLines.Mode != iGGridLinesMode.Both ||
                (fGrid.GridLines.Horizontal.Width <= 0 && isCellAboveRowText && !isLastVisibleAboveRowText))
            {
                if (fGrid.GridLines.Mode == iGGridLinesMode.Vertical)
                {
                    if (isCellAboveRowText)
                    {
                        return isLastVisibleAboveRowText;
                    }
                    return true;
                }
                return false;
            }
            return true;
        }

        private bool IsHorizontalGridLineVisible(bool isCellAboveRowText)
        {
            // Row-text cells need a visible vertical line in Both mode to get horizontal lines,
            // and none in Horizontal mode.
            return (fGrid.GridLines.Mode == iGGridLinesMode.Both &&
                (fGrid.GridLines.Vertical.Width > 0 || !isCellAboveRowText)) ||
                (fGrid.GridLines.Mode == iGGridLinesMode.Horizontal && !isCellAboveRowText);
        }

        private void DrawVGridLine(Graphics g, Color color, int width, DashStyle dashStyle, int x, int y1, int y2)
        {
            if (g == null)
            {
                throw new ArgumentNullException("g");
            }
            // Zero-width lines draw nothing, which callers use to disable a line.
            if (width <= 0)
            {
                return;
            }
            if (!fGridLineColor.IsEmpty)
            {
                color = fGridLineColor;
            }
            using (Pen pen = new Pen(color, width))
            {
                pen.DashStyle = dashStyle;
                // The pen is centred half a width right of x, so the line covers x..x+width, and
                // it extends to the bottom edge of pixel row y2.
                DrawLineRTL(g, pen,
                    x + ((float)width) / 2 /* RectangleX + LineRightX */,
                    y1,
                    x + ((float)width) / 2 /* RechteckX + LineRightX */,
                    y2 + 1 - Single.Epsilon);
            }
        }

        private void DrawVGridLine(Graphics g, iGPenStyle style, int x, int y1, int y2)
        {
            if (style == null)
            {
                throw new ArgumentNullException("style");
            }
            DrawVGridLine(g, style.Color, style.Width, style.DashStyle, x, y1, y2);
        }

        private void DrawHGridLine(Graphics g, Color color, int width, DashStyle dashStyle, int x1, int x2, int y)
        {
            if (g == null)
            {
                throw new ArgumentNullException("g");
            }
            if (width <= 0)
            {
                return;
            }
            if (!fGridLineColor.IsEmpty)
            {
                color = fGridLineColor;
            }
            using (Pen pen = new Pen(color, width))
            {
                pen.DashStyle = dashStyle;
                // The pen is centred half a width below y, so the line covers y..y+width, and it
                // extends to the right edge of pixel column x2.
                DrawLineRTL(g, pen,
                    x1,
                    y + ((float)width) / 2,
                    x2 + 1 - Single.Epsilon,
                    y + ((float)width) / 2);
            }
        }

        private void DrawHGridLine(Graphics g, iGPenStyle style, int x1, int x2, int y)
        {
            if (style == null)
            {
                throw new ArgumentNullException("style");
            }
            DrawHGridLine(g, style.Color, style.Width, style.DashStyle, x1, x2, y);
        }

        #endregion Grid lines

        #region Serialization Methods
        private bool ShouldSerializeGridLineColor()
        {
            return fGridLineColor != cDefaultGridLineColor;
        }

        private void ResetGridLineColor()
        {
            fGridLineColor = cDefaultGridLineColor;
        }

        #endregion Serialization Methods

        #region Page "ColCountPerPage"

        private bool NextColPage()
        {
            // no page information available
            if (fColCountPerPageArray.Length == 0)
            {
                return false;
            }
            // the last set of cols is printed, return to the first one
            if (fCurColPage == fColCountPerPageArray.Length - 1)
            {
                fCurColPage = 0;
                return false;
            }
            // move to the next set of cols
            fCurColPage++;
            return true;
        }

        private void ResetColCountPerPageArray()
        {
            // The array is rebuilt on the next SetupColCountPerPageArray call.
            fColCountPerPageArrayInitialized = false;
        }

        private void SetupColCountPerPageArray(Rectangle gridAreaBounds)
        {
            if (!fColCountPerPageArrayInitialized)
            {
                // Packs columns greedily in display order; counts include hidden columns within
                // each range.
                ArrayList colCountPerPageList = new ArrayList();
                if (gridAreaBounds.Width > 0)
                {
                    int levelIndent = (fGrid.GroupObject.Count * fGrid.LevelIndent);
                    int maybeAvailableWidth = gridAreaBounds.Width - levelIndent - GetRowHeaderWidth();
                    int prevLastCol = -1;
                    bool prevLastColVisible = false;
                    for (int i = 0; i < fGrid.Cols.Count; i++)
                    {
                        iGCol col = fGrid.Cols.FromOrder(i);
                        bool colIsVisible = IsColVisible(col);
                        if (colIsVisible)
                        {
                            maybeAvailableWidth -= GetColWidth(col);
                        }
                        if (maybeAvailableWidth < 0 || i == fGrid.Cols.Count - 1)
                        {
                            // When a visible column overflows, it moves to the next page; a single
                            // column wider than the page stays alone on its own.
                            if (prevLastColVisible && maybeAvailableWidth < 0)
                            {
                                i--;
                                col = fGrid.Cols.FromOrder(i);
                            }
                            colCountPerPageList.Add(i - prevLastCol);
                            // Later column pages do not reserve the level indent, since the level
                            // area prints on the first one only.
                            maybeAvailableWidth = gridAreaBounds.Width - GetRowHeaderWidth();
                            prevLastCol = i;
                            prevLastColVisible = false;
                        }
                        else if (colIsVisible)
                        {
                            prevLastColVisible = true;
                        }
                    }
                }
                fColCountPerPageArray = new int[colCountPerPageList.Count];
                colCountPerPageList.CopyTo(fColCountPerPageArray);
                fColCountPerPageArrayInitialized = true;
                if (fColCountPerPageArray.Length == 0)
                {
                    // -1 makes GetStartEndPageColOrders return the empty range 0..-1.
                    fCurColPage = -1; // undefined
                }
                else
                {
                    fCurColPage = 0;
                }
            }
        }

        private void GetStartEndPageColOrders(out int startColOrder, out int endColOrder)
        {
            // Example: pages [2, 2] on page 1 give start 2 and end 3.
            startColOrder = 0;
            endColOrder = -1;
            for (int i = 0; i < fCurColPage; i++)
            {
                startColOrder += fColCountPerPageArray[i];
            }
            if (fCurColPage >= 0)
            {
                endColOrder = startColOrder + fColCountPerPageArray[fCurColPage] - 1;
            }
        }

        private int GetColPageWidth()
        {
            int startColOrder;
            int endColOrder;
            GetStartEndPageColOrders(out startColOrder, out endColOrder);
            // Level indent plus visible column widths of the current column page.
            int width = fGrid.GroupObject.Count * fGrid.LevelIndent;
            for (int i = startColOrder; i <= endColOrder; i++)
            {
                iGCol col = fGrid.Cols.FromOrder(i);
                if (IsColVisible(col))
                {
                    width += GetColWidth(col);
                }
            }
            return width;
        }

        #endregion Page "ColCountPerPage"

        #endregion Printing Data Members and methods

        #endregion Variables and Methods for Printing an iGrid

        #endregion Private Methods

        #region Private Data Members

        private PrintDocument fDocument;
        /// <summary>
        /// Zero-based index of the page being laid out in the current run or count.
        /// </summary>
        private int fPageNumber;
        /// <summary>
        /// Screen DPI of fGrid; 96 means grid pixels are used as page units without scaling.
        /// </summary>
        private float fDisplayVerticalResolution;
        private float fDisplayHorizontalResolution;
        /// <summary>
        /// Current page bounds, the mirror axis for right-to-left drawing.
        /// </summary>
        private Rectangle fPageBounds;
        /// <summary>
        /// Grid read by the layout code; public methods set it temporarily and restore it to
        /// fSpecifiedByUsingPropertyGrid.
        /// </summary>
        private iGrid fGrid;
        private iGrid fSpecifiedByUsingPropertyGrid;
        private iGPrintingOptions fPrintingOptions;
        private bool fFitColWidths;
        private iGPrintCellControls fPrintCellControls;
        /// <summary>
        /// Index of the next grid row to lay out; hidden rows advance it too.
        /// </summary>
        private int fPrintedRowCount;
        private bool fIsEven;
        private bool fForceExpandGroups;
        private bool fPrintRowHeader;
        /// <summary>
        /// Branch state per level for the row being drawn; null until the first non-frozen tree
        /// row.
        /// </summary>
        private List<iGTreeBranchState> fTreeBranchData;
        /// <summary>
        /// Column orders on each column page, built once per run.
        /// </summary>
        private int[] fColCountPerPageArray;
        private bool fColCountPerPageArrayInitialized;
        /// <summary>
        /// Index into fColCountPerPageArray, -1 when it is empty.
        /// </summary>
        private int fCurColPage;

        private iGPrintOrder fPrintOrder = iGPrintOrder.RightDown;
        /// <summary>
        /// -1 until a count runs; bands receive it as the page total.
        /// </summary>
        private int fPageCount = -1;
        /// <summary>
        /// Bands take their indents from these constructors.
        /// </summary>
        private iGPageBand fPageHeader = new iGPageBand(new iGIndent(0, 0, 0, 20));
        private iGPageBand fPageFooter = new iGPageBand(new iGIndent(0, 20, 0, 0));
        private iGPageBand fDocumentHeader = new iGPageBand(new iGIndent(0, 0, 0, 20));
        private iGPageBand fDocumentFooter = new iGPageBand(new iGIndent(0, 20, 0, 0));
        private iGPrintPreviewSettings fPrintPreviewSettings = new iGPrintPreviewSettings();
        private iGUIStrings fUIStrings = new iGUIStrings();
        private Color fOutlineColor = cDefaultOutlineColor;
        /// <summary>
        /// Divisor for every printed column width; 1 leaves widths unchanged.
        /// </summary>
        private double fColWidthScaleFactor = 1;
        private Color fTreeLineColor = cDefaultTreeLineColor;
        /// <summary>
        /// Back color per group level, filled from group rows as they print and kept across pages
        /// until reset.
        /// </summary>
        private ArrayList fLevelAreaColors = new ArrayList();
        private ArrayList fGroupLevelRowTypes = new ArrayList();
        /// <summary>
        /// Index of the grid's last visible row, -1 until looked up.
        /// </summary>
        private int fLastVisibleRowInGridIndex = -1;
        private iGPrintGroupBox fPrintGroupBox = cDefaultPrintGroupBox;
        private Color fGridLineColor = cDefaultGridLineColor;

        #endregion Private Data Members

    }
}
