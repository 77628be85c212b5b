/*
 * Declares the state of the column filter drop-down: references back to the owning manager and to
 * the grid being filtered, the criteria being edited, images, tooltip, flags, and the backing
 * fields of its controls. The underscore-prefixed control fields are reached only through
 * same-named properties in the other part of this class, whose setters move event handlers from
 * the old control to the new one. The static members are shared by every filter box in the
 * process.
 */
namespace EvteRio.Windows.iGridLib.Filtering
{
    public partial class iGAutoFilterManager
    {
        /// <summary>
        /// The filter box's fields, delegates and the fields of its nested classes.
        /// </summary>
        private partial class iGDropDownFilterBox
        {
            /// <summary>
            /// Raised by AFMToolStrip when a mouse press lands on an item, before the click runs.
            /// </summary>
            private delegate void BeforeItemClickEventHandler();

            /// <summary>
            /// Raised by AFMContainerControl for every command key, before the key is processed
            /// normally.
            /// </summary>
            private delegate void ProcessCmdKeyEventEventHandler(System.Windows.Forms.Keys keyData);

            /// <summary>
            /// One timer shared by all filter boxes, created by the static constructor.
            /// </summary>
            private static System.Windows.Forms.Timer fMouseCapture;
            private static int ab;

            /// <summary>
            /// The owning manager; it supplies strings, colours, fonts and options and is asked to
            /// reapply or clear filters.
            /// </summary>
            private iGAutoFilterManager fAFM;
            private iGrid fParentGrid;
            /// <summary>
            /// The criteria being edited: OK and Apply overwrite it from the controls, and
            /// OnShowing rebuilds the controls from it.
            /// </summary>
            private iGFilterCriteria fCurrentFilterCriteria;
            private System.Windows.Forms.ToolTip fToolTip;
            private iGCellStyle fAbsentItemCellStyle;
            /// <summary>
            /// Returned through HideColHdrDropDown; true except during Apply's reapply.
            /// </summary>
            private bool fHideColHdrDropDown;
            /// <summary>
            /// Set only while OnShowing clears the search box, so that change does not filter the
            /// list.
            /// </summary>
            private bool fIgnoreSearchBoxTextChange;
            /// <summary>
            /// The parent grid's HideDropDownOnDeactivate value saved in OnShowing and restored in
            /// OnHide.
            /// </summary>
            private bool fSaveParentGridHideDropDownOnDeactivate;
            /// <summary>
            /// True when the next operator picked replaces the current row's operator; false when
            /// it adds a new condition row.
            /// </summary>
            private bool fEditCustomConditionOperator;
            private System.Drawing.Image fImageCalendar;
            private System.Drawing.Image fImageActionRemove;
            /// <summary>
            /// One image per custom filter operator, indexed by the operator's integer value.
            /// </summary>
            private System.Drawing.Image[] fOperatorImages;
            /// <summary>
            /// The widest And/Or caption in pixels; the combo's drop-down is never narrower than
            /// this.
            /// </summary>
            private int fComboBoxConditionsOperatorMinDropDownWidth;
            /// <summary>
            /// The number of item rows currently visible, not counting the select-all row 0.
            /// </summary>
            private int fVisibleFilterItemCount;

            #region Controls With Events fields

            private AFMContainerControl _fContainer;
            private AFMToolStrip _fToolStripMain;
            private System.Windows.Forms.ToolStripDropDownButton _fToolStripDropDownButtonClear;
            private System.Windows.Forms.ToolStripMenuItem _fToolStripMenuItemClearColumnFilter;
            private System.Windows.Forms.ToolStripMenuItem _fToolStripMenuItemClearGridFilter;
            private System.Windows.Forms.ToolStripDropDownButton _fToolStripDropDownButtonMoreFilters;
            private System.Windows.Forms.ToolStripDropDownButton _fToolStripDropDownButtonTools;
            private System.Windows.Forms.ToolStripMenuItem _fToolStripMenuItemSaveGridFilter;
            private System.Windows.Forms.ToolStripMenuItem _fToolStripMenuItemRestoreGridFilter;
            private System.Windows.Forms.ToolStripMenuItem _fToolStripMenuItemKeepAbsentCheckedItems;
            private System.Windows.Forms.ToolStripMenuItem _fToolStripMenuItemReapplyFilterAfterEditing;
            private System.Windows.Forms.ToolStripMenuItem _fToolStripMenuItemShowInterfaceTips;
            private System.Windows.Forms.ContextMenuStrip _fContextMenuStripCustomFilterOperators;
            private System.Windows.Forms.ToolStripDropDown _fToolStripDropDownCustomFilterDatePicker;
            private AFMToolStripControlHostDatePicker _fToolStripControlHostCustomFilterDatePicker;
            private AFMSearchTextBox _fTextBoxSearch;
            private iGrid _fGridItemList;
            private System.Windows.Forms.ComboBox _fComboBoxConditionsOperator;
            private iGrid _fGridCustomFilter;
            private AFMToolStrip _fToolStripOKCancel;
            private System.Windows.Forms.ToolStripButton _fToolStripButtonOK;
            private System.Windows.Forms.ToolStripButton _fToolStripButtonCancel;
            private System.Windows.Forms.ToolStripButton _fToolStripButtonApply;

            #endregion Controls With Events fields

            private sealed partial class FilterItem
            {
                /// <summary>
                /// The value items of one type are ordered by: the text for text items, the typed
                /// cell value for others.
                /// </summary>
                public object ValueToSort;
                public bool IsChecked;
                /// <summary>
                /// Marks a saved item that no longer occurs in the column but is kept in the list.
                /// </summary>
                public bool IsAbsent;
            }

            private sealed partial class AFMSearchTextBox
            {
                /// <summary>
                /// Drawn over the text box whenever it is empty.
                /// </summary>
                public string WatermarkText;
                private System.Drawing.Brush fWatermarkBrush;
                private System.Drawing.Color fWatermarkColor;
                private System.Drawing.StringFormat fWatermarkFormat;
            }
        }
    }
}
