using System;
using System.Windows.Forms;
using System.Drawing.Printing;

//##############################################################################################
//
// Printing Delegates and enumerations
//
//==============================================================================================
// Description:
//      Contains the iGrid printing delegates and enumerations 
//##############################################################################################

namespace EvteRio.Windows.iGridLib.Printing {
//==============================================================================================
// Delegate for RequestPageBreak event 
//----------------------------------------------------------------------------------------------
    /// <summary>
    /// A delegate type for hooking up <see cref="iGPrintManager.RequestPageBreak"/> event handlers.
    /// </summary>
    public delegate void iGRequestPageBreakEventHandler(object sender, iGRequestPageBreakEventArgs e);

//==============================================================================================
// Delegate for CalcPageCount event 
//----------------------------------------------------------------------------------------------
    internal delegate int CalcPageCountDelegate();

//==============================================================================================
// Delegate for CustomDrawPageBand event 
//----------------------------------------------------------------------------------------------
    /// <summary>
    /// A delegate type for hooking up <see cref="iGPrintManager.CustomDrawPageBand"/> 
    /// event handlers.
    /// </summary>
    public delegate void iGCustomDrawPageBandEventHandler(object sender, iGCustomDrawPageBandEventArgs e);

//==============================================================================================
// Delegate for CustomDrawPageBandGetBounds event 
//----------------------------------------------------------------------------------------------
    /// <summary>
    /// A delegate type for hooking up <see cref="iGPrintManager.CustomDrawPageBandGetBounds"/> 
    /// event handlers.
    /// </summary>
    public delegate void iGCustomDrawPageBandGetBoundsEventHandler
                                        (object sender, iGCustomDrawPageBandGetBoundsEventArgs e);

//==============================================================================================
// Delegate for FilterRow event 
//----------------------------------------------------------------------------------------------
    /// <summary>
    /// A delegate type for hooking up <see cref="iGPrintManager.FilterRow"/> event handlers.
    /// </summary>
    public delegate void iGFilterRowEventHandler(object sender, iGFilterRowEventArgs e);

//==============================================================================================
// Delegate for FilterCol event 
//----------------------------------------------------------------------------------------------
    /// <summary>
    /// A delegate type for hooking up <see cref="iGPrintManager.FilterCol"/> event handlers.
    /// </summary>
    public delegate void iGFilterColEventHandler(object sender, iGFilterColEventArgs e);

//==============================================================================================
// Printing Options enumeration
//----------------------------------------------------------------------------------------------
    /// <summary>
    /// Specifies attributes of the grid's printout.
    /// </summary>
    [Flags]
    public enum iGPrintingOptions {
        /// <summary>
        /// Indicates that no option is specified. 
        /// </summary>
        None                        = 0,
        /// <summary>
        /// Indicates that the grid header cells are printed in the 
        /// <see cref="iGColHdrCellStyle.CustomDrawContent">CustomDrawContent</see> mode 
        /// except for spanned cells and cells whose style strategy is set to 
        /// <see cref="iGStyleStrategy.NeverUseElementStyle">NeverUseElementStyle</see>, 
        /// checkbox or combobox or whose alignment is not set to 
        /// <see cref="iGHorzAlign.Default">Default</see>.
        /// </summary>
        DrawSystemStyledHeader      = 1          ,
        /// <summary>
        /// Indicates that the grid header cells have the background color specified by the 
        /// <see cref="iGColHdrCellStyle.BackColor">BackColor</see>. Otherwise, the cell background 
        /// is empty leaving the anti-aliasing area filled with the cell background color.
        /// </summary>
        FillColHdrBackground        = 2          ,
        /// <summary>
        /// Indicates that the cells in the grid rows have the background color specified by the 
        /// <see cref="iGCellStyle.BackColor">BackColor</see> except for unselected icon cells. 
        /// Otherwise, the cell background 
        /// is empty leaving the anti-aliasing area filled with the cell background color.
        /// </summary>
        FillCellBackground          = 4          ,
        /// <summary>
        /// Indicates that the grid group rows have the background color specified by the 
        /// <see cref="iGRowCellStyle.BackColor">BackColor</see>. Otherwise, the cell background 
        /// is empty leaving the anti-aliasing area filled with the cell background color. 
        /// </summary>
        FillGroupRowBackground      = 8          ,
        /// <summary>
        /// Indicates that the check boxes in the cells are printed in the system style.
        /// </summary>
        SystemCheckBox              = 16         ,
        /// <summary>
        /// Indicates that the grid header cells are printed together with a sort information.
        /// </summary>
        SystemSortInfo              = 32         ,
        /// <summary>
        /// Indicates that the background of the grid row header cells is filled.
        /// </summary>
        FillRowHdrBackground        = 64         ,
        /// <summary>
        /// Indicates that the grid row header cells are printed in the 
        /// <see cref="iGRowHdrCellStyle.CustomDrawContent">CustomDrawContent</see> mode 
        /// except for cells whose style strategy is set to 
        /// <see cref="iGStyleStrategy.NeverUseElementStyle">NeverUseElementStyle</see>, 
        /// checkbox or combobox or whose alignment is not set to 
        /// <see cref="iGHorzAlign.Default">Default</see>.
        /// </summary>
        DrawSystemStyledRowHeader   = 128        ,
        /// <summary>
        /// Indicates that all options are specified.
        /// </summary>
        All                        =             255         ,
    }

//==============================================================================================
// Printing Style enumeration
//----------------------------------------------------------------------------------------------
    /// <summary>
    /// Specifies the printing style.
    /// </summary>
    public enum iGPrintingStyle {
        /// <summary>
        /// Indicates that the printed grid has a white backgound behind it and none of 
        /// the print options speciffied by the <see cref="iGPrintingOptions"/> enumeration 
        /// are used.
        /// </summary>
        PlainView,
        /// <summary>
        /// Indicates that the printed grid has the same view as the grid shown on the screen 
        /// and all the print options are used.
        /// </summary>
        ScreenView,
        /// <summary>
        /// Indicates that the grid is printed using the specified print options.
        /// </summary>
        Custom,
        /// <summary>
        /// Indicates that the cells and column headers are printed with their own styles: their back colors are filled.
        /// </summary>
        CellStyle,
    }

//==============================================================================================
// Print Order enumeration
//----------------------------------------------------------------------------------------------
    /// <summary>
    /// Specifies the order in which columns and pages are printed.
    /// </summary>
    public enum iGPrintOrder {
        /// <summary>
        /// Indicates that the pages are printed from top to bottom, then from left 
        /// to right.
        /// </summary>
        DownRight,
        /// <summary>
        /// Indicates that the pages are printed from left to right, then from top 
        /// to bottom.
        /// </summary>
        RightDown,
    }

//==============================================================================================
// Print Cell Controls enumeration
//----------------------------------------------------------------------------------------------
    /// <summary>
    /// Specifies the print options for cell controls.
    /// </summary>
    [Flags]
    public enum iGPrintCellControls {
        /// <summary>
        /// Indicates that no cell control is printed. 
        /// </summary>
        None            = 0,
        /// <summary>
        /// Indicates that the ellipsis button of the in-place editor is printed. 
        /// </summary>
        EllipsisButton  = 1,
        /// <summary>
        /// Indicates that the combo button of the in-place editor is printed. 
        /// </summary>
        ComboButton     = 2,
        /// <summary>
        /// Indicates that the "plus" or "minus" tree button of the iGSubItemTree subitems is 
        /// printed.
        /// </summary>
        TreeButton      = 4,
        /// <summary>
        /// Indicates that controls of all types that is EllipsisButton, ComboButton and 
        /// TreeButton are printed. 
        /// </summary>
        All             = 7,
    }

//==============================================================================================
// Print Preview Zoom enumeration
//----------------------------------------------------------------------------------------------
    /// <summary>
    /// Specifies the print preview zoom factor.
    /// </summary>
    public enum iGPrintPreviewZoom {
        /// <summary>
        /// Indicates that zoom factor is automatically adjusted to fit the page(s) on the 
        /// screen.
        /// </summary>
        Auto,
        /// <summary>
        /// Indicates that the zoom factor is set to 500%.
        /// </summary>
        Percent500,
        /// <summary>
        /// Indicates that the zoom factor is set to 200%.
        /// </summary>
        Percent200,
        /// <summary>
        /// Indicates that the zoom factor is set to 150%.
        /// </summary>
        Percent150,
        /// <summary>
        /// Indicates that the zoom factor is set to 100%.
        /// </summary>
        Percent100,
        /// <summary>
        /// Indicates that the zoom factor is set to 75%.
        /// </summary>
        Percent75,
        /// <summary>
        /// Indicates that the zoom factor is set to 50%.
        /// </summary>
        Percent50,
        /// <summary>
        /// Indicates that the zoom factor is set to 25%.
        /// </summary>
        Percent25,
    }

//==============================================================================================
// Group Box printing enumeration
//----------------------------------------------------------------------------------------------
    /// <summary>
    /// Specifies when a group box should be printed.
    /// </summary>
    public enum iGPrintGroupBox {
        /// <summary>
        /// Indicates that the group box is printed on each page.
        /// </summary>
        OnEachPage,
        /// <summary>
        /// The same as OnEachPage.
        /// </summary>
        Always = OnEachPage,
        /// <summary>
        /// Indicates that the group box is printed on the first page only.
        /// </summary>
        OnFirstPage,
        /// <summary>
        /// Indicates that the group box is never printed.
        /// </summary>
        Never,
    }

}
