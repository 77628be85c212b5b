/*
 * Collects the fixed strings and values that the autofilter code shares: designer category and
 * description texts, property defaults, event descriptions, an exception message, the element and
 * attribute names of the saved XML file, and a line break. Every holder is an internal class of
 * constants or static read-only fields. Nothing here keeps per-instance state or needs setup.
 */
using System;
using Microsoft.VisualBasic;

namespace EvteRio.Windows.iGridLib.Filtering
{
    internal class AFMParms
    {
        public const int TARGET_GRID_HEADER_FILTER_ROW = 0;
    }

    internal class PropertyCategories
    {
        /// <summary>
        /// Because these strings are const, they can be used as attribute arguments, which must be
        /// compile-time constants.
        /// </summary>
        public const string cGrid = "Grid";
        public const string cAppearance = "Appearance";
        public const string cBehavior = "Behavior";
        public const string cFilterBoxStyle = "Filter Box Style";
        public const string cUserInterface = "User Interface";
    }

    internal class PropertyDefaults
    {
        /// <summary>
        /// A Font is not a compile-time constant, so this default is a static read-only field. It
        /// is read from Control.DefaultFont once, when the class is first used, and unlike the bool
        /// constants below it cannot appear in an attribute argument.
        /// </summary>
        public static readonly System.Drawing.Font cFilterBoxFont = System.Windows.Forms.Control.DefaultFont;
        public const bool cReapplyFilterAfterEditing = false;
        public const bool cKeepAbsentCheckedItems = true;
        public const bool cProcessFrozenRows = false;
        public const bool cFilterBoxTitleBar = true;
        public const bool cShowInterfaceTips = false;
    }

    internal class PropertyDescriptions
    {
        public const string cGrid = "Target grid.";
        public const string cReapplyFilterAfterEditing = "Filter is automatically applied after a cell has been edited.";
        public const string cKeepAbsentCheckedItems = "Items checked in a filter box earlier are always displayed even if the column doesn't contain them now.";
        public const string cProcessFrozenRows = "Frozen rows in target grid are processed by autofilter.";
        public const string cFilterBoxTitleBar = "The filter box has a title bar with caption and close button like a normal window.";
        public const string cUIStrings = "Standard strings used in the user interface.";
        public const string cFilterButtonColors = "The colors used to draw filter buttons.";
        public const string cFilterBoxColors = "The colors used to draw filter box.";
        public const string cShowInterfaceTips = "The tooltips for filter box controls should be displayed by default.";
        public const string cFilterBoxFont = "The font of the filter box.";
    }

    internal class EventCategories
    {
        public const string cAction = "Action";
        public const string cSetup = "Setup";
    }

    internal class EventDescriptions
    {
        public const string cFilterApplied = "Occurs when the target grid is filtered.";
        public const string cFilterBoxClosed = "Occurs when the filter box is closed.";
        public const string cCreateColFilterButton = "Occurs when AutoFilterManager is about to create the filter button for a column.";
    }

    internal class ExceptionMessages
    {
        public const string cAFMIsntAttachedToGrid = "The AutoFilterManager isn't attached to a grid.";
    }

    internal class AFMXMLFile
    {
        /// <summary>
        /// These are the names of the XML file's elements and attributes; the signature and version
        /// values are fixed texts paired with their attribute names.
        /// </summary>
        public const string cRootNode = "AutoFilter";
        public const string cSignatureAttributeName = "signature";
        public const string cSignatureAttributeValue = "iGrid.NET.AutoFilter";
        public const string cVersionAttributeName = "version";
        public const string cVersionAttributeValue = "1.0";
        public const string cColumnNode = "Column";
        public const string cIndexAttributeName = "index";
    }

    internal class SpecialChars
    {
        /// <summary>
        /// vbCrLf is the two-character carriage return and line feed sequence, whatever
        /// Environment.NewLine is on the running platform.
        /// </summary>
        public static readonly string CRLF = Microsoft.VisualBasic.Constants.vbCrLf;
    }
}
