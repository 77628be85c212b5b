using System.ComponentModel;
using static EvteRio.Windows.iGridLib.iGInternalInfrastructure;

//##############################################################################################
//
// Resources.
// File iGStringRes.Printing.cs
//
//==============================================================================================
// Description:
//      Contains the printing resources classes. 
//##############################################################################################

namespace EvteRio.Windows.iGridLib.Printing {

    //==============================================================================================
    // Collection class with multilanguage properties (iGUIStrings)
    //----------------------------------------------------------------------------------------------
    /// <summary>
    /// A collection class with multilanguage <see cref="iGPrintManager"/> 
    /// string properties. For internal use.
    /// </summary>
    [Localizable(true)]
    public sealed class iGUIStrings {

        // Fields
        private iGUIStringsPrintPreview fUIStringsPrintPreview =
                                                        new iGUIStringsPrintPreview();
        /// <summary>
        /// Both sub-objects are created once with the owner and never replaced, since their
        /// properties have only getters. With DesignerSerializationVisibility.Content the designer
        /// edits and writes their contents in place, not a new instance.
        /// </summary>
        private iGUIStringsWarnings fUIStringsWarnings = new iGUIStringsWarnings();

        /// <summary>
        /// Internal, so code outside this assembly cannot create its own set of strings.
        /// </summary>
        internal iGUIStrings() {
        }

        // Public properties  ===================================================================
        /// <summary>
        /// Gets the print preview settings.
        /// </summary>
        /// <value>
        /// An iGUIStringsPrintPreview public class that 
        /// encapsulates print preview settings.
        /// </value>
        [Localizable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [TypeConverter("EvteRio.Windows.iGridLib.Design.iGExpandableTypeConverter, EvteRio.Windows.iGridLib.iGrid.Design.v4.6, Version=4.6.0.0")]
        [Description("The strings used in the print preview window.")]
        public iGUIStringsPrintPreview PrintPreview { get { return fUIStringsPrintPreview; } }

        /// <summary>
        /// Gets the warnings settings.
        /// </summary>
        /// <value>
        /// An iGUIStringsWarnings public class that 
        /// encapsulates warnings settings.
        /// </value>
        [Localizable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [TypeConverter("EvteRio.Windows.iGridLib.Design.iGExpandableTypeConverter, EvteRio.Windows.iGridLib.iGrid.Design.v4.6, Version=4.6.0.0")]
        [Description("The strings used in the warnings.")]

        public iGUIStringsWarnings Warnings { get { return fUIStringsWarnings; } }

        // Methods ==============================================================================
        private bool ShouldSerializePrintPreview() {
            // The Windows Forms designer finds ShouldSerializePrintPreview and ResetPrintPreview
            // by name through reflection, so they look unused yet are called. Renaming the
            // property without renaming these methods breaks that link.
            return iGSerializeManager.ShouldSerialize(PrintPreview);
        }
        /// <summary>
        /// Called by the property grid's Reset command for PrintPreview. It pairs with the method
        /// above, so both stay consistent about what counts as default.
        /// </summary>
        private void ResetPrintPreview() {
            iGSerializeManager.Reset(PrintPreview);
        }

        /// <summary>
        /// Same name-based designer pattern as for PrintPreview, applied to Warnings.
        /// </summary>
        private bool ShouldSerializeWarnings() {
            return iGSerializeManager.ShouldSerialize(Warnings);
        }
        /// <summary>
        /// Reset counterpart for Warnings, found by the designer through its name.
        /// </summary>
        private void ResetWarnings() {
            iGSerializeManager.Reset(Warnings);
        }
    }

    //==============================================================================================
    // Multilanguage strings for the PrintPreview window (iGUIStringsPrintPreview)
    //----------------------------------------------------------------------------------------------
    /// <summary>
    /// A collection class with multilanguage <see cref="iGPrintManager"/> 
    /// print preview window strings.
    /// </summary>
    [Localizable(true)]
    public sealed class iGUIStringsPrintPreview {
        //============================= default values
        private const string cDefaultCaption           = "Print Preview";
        /// <summary>
        /// Each constant serves twice: as the field's initial value and as the argument of the
        /// matching DefaultValue attribute. Changing it in one place keeps both in step, so a fresh
        /// instance is seen as all-default and nothing is written out for it.
        /// </summary>
        private const string cDefaultPrintButtonTip    = "Print";
        private const string cDefaultPrintDialogButtonTip  = "Print...";
        private const string cDefaultPageSetupButtonTip       = "Page setup...";
        private const string cDefaultZoomInButtonTip        = "Zoom in";
        private const string cDefaultZoomOutButtonTip         = "Zoom out";
        private const string cDefaultZoomDropDownButtonTip      = "Zoom";
        private const string cDefaultZoomAutoMenuItemText    = "Auto";
        /// <summary>
        /// View-pages tips exist for one, two, three, four and six pages; there is no five-page
        /// entry.
        /// </summary>
        private const string cDefaultViewPages1ButtonTip     = "One page";
        private const string cDefaultViewPages2ButtonTip     = "Two pages";
        private const string cDefaultViewPages3ButtonTip     = "Three pages";
        private const string cDefaultViewPages4ButtonTip     = "Four pages";
        private const string cDefaultViewPages6ButtonTip     = "Six pages";
        private const string cDefaultFirstPageButtonTip      = "First page";
        private const string cDefaultPreviousPageButtonTip   = "Previous page";
        private const string cDefaultNextPageButtonTip       = "Next page";
        private const string cDefaultLastPageButtonTip       = "Last page";
        private const string cDefaultPageLabelText      = "Page";
        private const string cDefaultCurrentPageTextBoxTip  = "Current page";
        private const string cDefaultOfPagesLabelText       = "of";

        // Fields ===============================================================================
        private string fCaption                    = cDefaultCaption;
        /// <summary>
        /// Every field starts from its constant, so each property of a new instance equals its
        /// DefaultValue attribute.
        /// </summary>
        private string fPrintButtonTip             = cDefaultPrintButtonTip;
        private string fPrintDialogButtonTip       = cDefaultPrintDialogButtonTip;
        private string fPageSetupButtonTip         = cDefaultPageSetupButtonTip;
        private string fZoomInButtonTip            = cDefaultZoomInButtonTip;
        private string fZoomOutButtonTip           = cDefaultZoomOutButtonTip;
        private string fZoomDropDownButtonTip      = cDefaultZoomDropDownButtonTip;
        private string fZoomAutoMenuItemText       = cDefaultZoomAutoMenuItemText;
        private string fViewPages1ButtonTip        = cDefaultViewPages1ButtonTip;
        private string fViewPages2ButtonTip        = cDefaultViewPages2ButtonTip;
        private string fViewPages3ButtonTip        = cDefaultViewPages3ButtonTip;
        private string fViewPages4ButtonTip        = cDefaultViewPages4ButtonTip;
        private string fViewPages6ButtonTip        = cDefaultViewPages6ButtonTip;
        private string fFirstPageButtonTip         = cDefaultFirstPageButtonTip;
        private string fPreviousPageButtonTip      = cDefaultPreviousPageButtonTip;
        private string fNextPageButtonTip          = cDefaultNextPageButtonTip;
        private string fLastPageButtonTip          = cDefaultLastPageButtonTip;
        private string fPageLabelText              = cDefaultPageLabelText;
        private string fCurrentPageTextBoxTip      = cDefaultCurrentPageTextBoxTip;
        private string fOfPagesLabelText           = cDefaultOfPagesLabelText;

        /// <summary>
        /// Internal, so code outside this assembly cannot create a separate set; it reaches the one
        /// held by iGUIStrings.PrintPreview.
        /// </summary>
        internal iGUIStringsPrintPreview() {
        }

        // Public properties  ===================================================================
        /// <summary>
        /// Gets or sets the text displayed in the print preview window caption.
        /// </summary>
        /// <value>
        /// A string containing the text displayed in the print preview window caption.
        /// The default text is "Print Preview".
        /// </value>
        [Localizable(true)]
        [DefaultValue(cDefaultCaption)]
        [RefreshProperties(RefreshProperties.Repaint)]
        [Description("The text displayed in the print preview window caption.")]
        public string Caption { 
            // RefreshProperties.Repaint makes the property grid redraw after each set. The same
            // attribute set repeats on every text below.
            get {return fCaption;}
            // There is no validation here, so null and empty strings are stored as given. Any
            // value that differs from the DefaultValue, null included, is serialized by the
            // designer.
            set {fCaption = value;}
        }
        /// <summary>
        /// Gets or sets the Print button tooltip text.
        /// </summary>
        /// <value>
        /// A string containing the Print button tooltip text.
        /// The default value is "Print".
        /// </value>
        [Localizable(true)]
        [DefaultValue(cDefaultPrintButtonTip)]
        [RefreshProperties(RefreshProperties.Repaint)]
        [Description("The Print button tooltip text.")]
        public string PrintButtonTip { 
            get {return fPrintButtonTip;}
            set {fPrintButtonTip = value;}
        }
        /// <summary>
        /// Gets or sets the Print Dialog button tooltip text.
        /// </summary>
        /// <value>
        /// A string containing the Print Dialog button tooltip text.
        /// The default value is "Print...".
        /// </value>
        [Localizable(true)]
        [DefaultValue(cDefaultPrintDialogButtonTip)]
        [RefreshProperties(RefreshProperties.Repaint)]
        [Description("The Print Dialog button tooltip text.")]
        public string PrintDialogButtonTip { 
            get {return fPrintDialogButtonTip;}
            set {fPrintDialogButtonTip = value;}
        }
        /// <summary>
        /// Gets or sets the Page Setup button tooltip text.
        /// </summary>
        /// <value>
        /// A string containing the Page Setup button tooltip text.
        /// The default value is "Page setup...".
        /// </value>
        [Localizable(true)]
        [DefaultValue(cDefaultPageSetupButtonTip)]
        [RefreshProperties(RefreshProperties.Repaint)]
        [Description("The Page Setup button tooltip text.")]
        public string PageSetupButtonTip { 
            get {return fPageSetupButtonTip;}
            set {fPageSetupButtonTip = value;}
        }
        /// <summary>
        /// Gets or sets the Zoom in button tooltip text.
        /// </summary>
        /// <value>
        /// A string containing the Zoom in button tooltip text.
        /// The default value is "Zoom in".
        /// </value>
        [Localizable(true)]
        [DefaultValue(cDefaultZoomInButtonTip)]
        [RefreshProperties(RefreshProperties.Repaint)]
        [Description("The Zoom in button tooltip text.")]
        public string ZoomInButtonTip { 
            get {return fZoomInButtonTip;}
            set {fZoomInButtonTip = value;}
        }
        /// <summary>
        /// Gets or sets the Zoom out button tooltip text.
        /// </summary>
        /// <value>
        /// A string containing the Zoom out button tooltip text.
        /// The default value is "Zoom out".
        /// </value>
        [Localizable(true)]
        [DefaultValue(cDefaultZoomOutButtonTip)]
        [RefreshProperties(RefreshProperties.Repaint)]
        [Description("The Zoom out button tooltip text.")]
        public string ZoomOutButtonTip { 
            get {return fZoomOutButtonTip;}
            set {fZoomOutButtonTip = value;}
        }
        /// <summary>
        /// Gets or sets the Zoom drop-down button tooltip text.
        /// </summary>
        /// <value>
        /// A string containing the Zoom drop-down button tooltip text.
        /// The default value is "Zoom".
        /// </value>
        [Localizable(true)]
        [DefaultValue(cDefaultZoomDropDownButtonTip)]
        [RefreshProperties(RefreshProperties.Repaint)]
        [Description("The Zoom drop-down button tooltip text.")]
        public string ZoomDropDownButtonTip { 
            get {return fZoomDropDownButtonTip;}
            set {fZoomDropDownButtonTip = value;}
        }
        /// <summary>
        /// Gets or sets the Zoom Auto menu item text.
        /// </summary>
        /// <value>
        /// A string containing the Zoom Auto menu item text.
        /// The default value is "Auto".
        /// </value>
        [Localizable(true)]
        [DefaultValue(cDefaultZoomAutoMenuItemText)]
        [RefreshProperties(RefreshProperties.Repaint)]
        [Description("The Zoom Auto menu item text.")]
        public string ZoomAutoMenuItemText { 
            get {return fZoomAutoMenuItemText;}
            set {fZoomAutoMenuItemText = value;}
        }
        /// <summary>
        /// Gets or sets the View One Page button tooltip text.
        /// </summary>
        /// <value>
        /// A string containing the View One Page button tooltip text.
        /// The default value is "One page".
        /// </value>
        [Localizable(true)]
        [DefaultValue(cDefaultViewPages1ButtonTip)]
        [RefreshProperties(RefreshProperties.Repaint)]
        [Description("The View One Page button tooltip text.")]
        public string ViewPages1ButtonTip { 
            get {return fViewPages1ButtonTip;}
            set {fViewPages1ButtonTip = value;}
        }
        /// <summary>
        /// Gets or sets the View Two Pages button tooltip text.
        /// </summary>
        /// <value>
        /// A string containing the View Two Pages button tooltip text.
        /// The default value is "Two pages".
        /// </value>
        [Localizable(true)]
        [DefaultValue(cDefaultViewPages2ButtonTip)]
        [RefreshProperties(RefreshProperties.Repaint)]
        [Description("The View Two Pages button tooltip text.")]
        public string ViewPages2ButtonTip { 
            get {return fViewPages2ButtonTip;}
            set {fViewPages2ButtonTip = value;}
        }
        /// <summary>
        /// Gets or sets the View Three Pages button tooltip text.
        /// </summary>
        /// <value>
        /// A string containing the View Three Pages button tooltip text.
        /// The default value is "Three pages".
        /// </value>
        [Localizable(true)]
        [DefaultValue(cDefaultViewPages3ButtonTip)]
        [RefreshProperties(RefreshProperties.Repaint)]
        [Description("The View Three Pages button tooltip text.")]
        public string ViewPages3ButtonTip { 
            get {return fViewPages3ButtonTip;}
            set {fViewPages3ButtonTip = value;}
        }
        /// <summary>
        /// Gets or sets the View Four Pages button tooltip text.
        /// </summary>
        /// <value>
        /// A string containing the View Four Pages button tooltip text.
        /// The default value is "Four pages".
        /// </value>
        [Localizable(true)]
        [DefaultValue(cDefaultViewPages4ButtonTip)]
        [RefreshProperties(RefreshProperties.Repaint)]
        [Description("The View Four Pages button tooltip text.")]
        public string ViewPages4ButtonTip { 
            get {return fViewPages4ButtonTip;}
            set {fViewPages4ButtonTip = value;}
        }
        /// <summary>
        /// Gets or sets the View Six Pages button tooltip text.
        /// </summary>
        /// <value>
        /// A string containing the View Six Pages button tooltip text.
        /// The default value is "Six pages".
        /// </value>
        [Localizable(true)]
        [DefaultValue(cDefaultViewPages6ButtonTip)]
        [RefreshProperties(RefreshProperties.Repaint)]
        [Description("The View Six Pages button tooltip text.")]
        public string ViewPages6ButtonTip { 
            get {return fViewPages6ButtonTip;}
            set {fViewPages6ButtonTip = value;}
        }
        /// <summary>
        /// Gets or sets the First Page button tooltip text.
        /// </summary>
        /// <value>
        /// A string containing the First Page button tooltip text.
        /// The default value is "First page".
        /// </value>
        [Localizable(true)]
        [DefaultValue(cDefaultFirstPageButtonTip)]
        [RefreshProperties(RefreshProperties.Repaint)]
        [Description("The First Page button tooltip text.")]
        public string FirstPageButtonTip { 
            get {return fFirstPageButtonTip;}
            set {fFirstPageButtonTip = value;}
        }
        /// <summary>
        /// Gets or sets the Previous Page button tooltip text.
        /// </summary>
        /// <value>
        /// A string containing the Previous Page button tooltip text.
        /// The default value is "Previous page".
        /// </value>
        [Localizable(true)]
        [DefaultValue(cDefaultPreviousPageButtonTip)]
        [RefreshProperties(RefreshProperties.Repaint)]
        [Description("The Previous Page button tooltip text.")]
        public string PreviousPageButtonTip { 
            get {return fPreviousPageButtonTip;}
            set {fPreviousPageButtonTip = value;}
        }
        /// <summary>
        /// Gets or sets the Next Page button tooltip text.
        /// </summary>
        /// <value>
        /// A string containing the Next Page button tooltip text.
        /// The default value is "Next page".
        /// </value>
        [Localizable(true)]
        [DefaultValue(cDefaultNextPageButtonTip)]
        [RefreshProperties(RefreshProperties.Repaint)]
        [Description("The Next Page button tooltip text.")]
        public string NextPageButtonTip { 
            get {return fNextPageButtonTip;}
            set {fNextPageButtonTip = value;}
        }
        /// <summary>
        /// Gets or sets the Last Page button tooltip text.
        /// </summary>
        /// <value>
        /// A string containing the Last Page button tooltip text.
        /// The default value is "Last page".
        /// </value>
        [Localizable(true)]
        [DefaultValue(cDefaultLastPageButtonTip)]
        [RefreshProperties(RefreshProperties.Repaint)]
        [Description("The Last Page button tooltip text.")]
        public string LastPageButtonTip { 
            get {return fLastPageButtonTip;}
            set {fLastPageButtonTip = value;}
        }
        /// <summary>
        /// Gets or sets the Page label text.
        /// </summary>
        /// <value>
        /// A string containing the Page label text.
        /// The default value is "Page".
        /// </value>
        [Localizable(true)]
        [DefaultValue(cDefaultPageLabelText)]
        [RefreshProperties(RefreshProperties.Repaint)]
        [Description("The Page label text.")]
        public string PageLabelText { 
            get {return fPageLabelText;}
            set {fPageLabelText = value;}
        }
        /// <summary>
        /// Gets or sets the Current Page textbox tooltip text.
        /// </summary>
        /// <value>
        /// A string containing the Current Page textbox tooltip text.
        /// The default value is "Current page".
        /// </value>
        [Localizable(true)]
        [DefaultValue(cDefaultCurrentPageTextBoxTip)]
        [RefreshProperties(RefreshProperties.Repaint)]
        [Description("The Current Page textbox tooltip text.")]
        public string CurrentPageTextBoxTip { 
            get {return fCurrentPageTextBoxTip;}
            set {fCurrentPageTextBoxTip = value;}
        }
        /// <summary>
        /// Gets or sets the Of Pages label text.
        /// </summary>
        /// <value>
        /// A string containing the Of Pages label text.
        /// The default value is "of".
        /// </value>
        [Localizable(true)]
        [DefaultValue(cDefaultOfPagesLabelText)]
        [RefreshProperties(RefreshProperties.Repaint)]
        [Description("The Of Pages label text.")]
        public string OfPagesLabelText { 
            get {return fOfPagesLabelText;}
            set {fOfPagesLabelText = value;}
        }
    }

    // Warnings =============================================================================
    //==============================================================================================
    // Multilanguage strings for the warnings (iGUIStringsWarnings)
    //----------------------------------------------------------------------------------------------
    /// <summary>
    /// A collection class with multilanguage warning strings.
    /// </summary>
    [Localizable(true)]
    public sealed class iGUIStringsWarnings {
        // Default values
        private const string cDefaultCaption              = "Print Manager";
        /// <summary>
        /// The default text ends in a question about printing anyway, so a translation should stay
        /// a question that a yes or no answers.
        /// </summary>
        private const string cDefaultPageMarginsOutOfPrintableArea 
            = "The page margins are out of the printable area. Print the grid anyway?";

        // Fields
        private string fCaption             = cDefaultCaption;
        /// <summary>
        /// Both fields start at their constants, matching the DefaultValue attributes below.
        /// </summary>
        private string fPageMarginsOutOfPrintableArea = cDefaultPageMarginsOutOfPrintableArea;

        /// <summary>
        /// Internal, so code outside this assembly reaches warnings only through
        /// iGUIStrings.Warnings.
        /// </summary>
        internal iGUIStringsWarnings() {
        }

        // Public properties  ===================================================================

        /// <summary>
        /// Gets or sets the text displayed in the caption of all warnings.
        /// </summary>
        /// <value>
        /// A string containing the text displayed in the caption of all warnings.
        /// The default text is "Print Manager".
        /// </value>
        [Localizable(true)]
        [DefaultValue(cDefaultCaption)]
        [RefreshProperties(RefreshProperties.Repaint)]
        [Description("The text displayed in the caption of all warnings.")]
        public string Caption { 
            // One caption serves every warning, so it should read sensibly above any of them.
            get {return fCaption;}
            set {fCaption = value;}
        }
        /// <summary>
        /// Gets or sets the warning displayed when the page margins are out of the printable area.
        /// </summary>
        /// <value>
        /// A string containing the warning displayed when the page margins are out of the 
        /// printable area.
        /// The default text is "The page margins are out of the printable area. Print 
        /// the grid anyway?"
        /// </value>
        [Localizable(true)]
        [DefaultValue(cDefaultPageMarginsOutOfPrintableArea)]
        [RefreshProperties(RefreshProperties.Repaint)]
        [Description("The warning displayed when the page margins are out of the printable area.")]
        public string PageMarginsOutOfPrintableArea { 
            // The value is stored as given, with no check for null or empty.
            get {return fPageMarginsOutOfPrintableArea;}
            set {fPageMarginsOutOfPrintableArea = value;}
        }
    }

} // namespace EvteRio.Windows.iGridLib.Printing
