/*
 * Holds the editable texts shown in the filter box: check boxes, buttons, drop-down buttons, menu
 * items, the custom-condition sentences, the search box watermark and the empty-list messages.
 * Each text starts from a constant default. An iGAutoFilterManager passed to the internal
 * constructor is kept for the object's lifetime. Every property setter stores its new text and
 * then asks that manager to check and apply its UIStrings settings group, so a change reaches the
 * filter box without a separate refresh call. The component-model attributes tie each property to
 * its constant as the designer default and mark the texts for localization.
 */
using System.ComponentModel;

namespace EvteRio.Windows.iGridLib.Filtering
{
    /// <summary>
    /// Represents all necessary texts displayed in sort and filter box.
    /// </summary>
    [Localizable(true)]
    public sealed class iGUIStringsMainControlsTexts
    {
        /// <summary>
        /// Manager notified after each text change. Only the constructor sets it and nothing in
        /// this class reassigns it, so every setter reports to the same manager. It must be
        /// non-null before any setter runs, because each setter calls it without a check.
        /// </summary>
        private iGAutoFilterManager fAFM;

        // Default UIStrings for filter box controls
        private const string cFilterBoxCaptionTemplate = "{0} Filter";
        /// <summary>
        /// Each constant serves twice: the constructor copies it into the matching field, and the
        /// property's DefaultValue attribute names it. An attribute argument must be a compile-time
        /// constant. Editing a text here changes both the starting value and the default the
        /// designer compares against, and the two can never drift apart.
        /// </summary>
        private const string cDefaultCheckBoxSelectAll = "(Select All)";
        /// <summary>
        /// Kept separate from the plain 'Select All' text, so the label used while a search is
        /// active can be worded differently from the one shown for the full list.
        /// </summary>
        private const string cDefaultCheckBoxSelectAllSearchResults = "(Select All Search Results)";
        private const string cDefaultButtonOK = "OK";
        private const string cDefaultButtonCancel = "Cancel";
        /// <summary>
        /// The ampersand is ordinary stored text as far as this class is concerned. It is copied
        /// into the field as is, and the DefaultValue comparison includes it, so a replacement that
        /// keeps or drops it is stored exactly as given.
        /// </summary>
        private const string cDefaultButtonApply = "&Apply";

        /// <summary>
        /// The drop-down buttons and menu items below follow the same pattern as the buttons above:
        /// one constant per visible text, with ampersands kept inside the strings.
        /// </summary>
        private const string cDefaultDropDownButtonClear = "&Clear";
        private const string cDefaultDropDownButtonTools = "&Tools";
        private const string cDefaultMenuItemClearColumnFilter = "Clear &Column Filter";
        private const string cDefaultMenuItemClearGridFilter = "Clear &Grid Filter";
        private const string cDefaultMenuItemSaveGridFilter = "&Save Grid Filter...";
        private const string cDefaultMenuItemRestoreGridFilter = "Rest&ore Grid Filter...";
        private const string cDefaultMenuItemKeepAbsentCheckedItems = "&Keep Absent Checked Items";
        private const string cDefaultMenuItemReapplyFilterAfterEditing = "&Reapply Filter After Editing";
        private const string cDefaultMenuItemShowInterfaceTips = "Show Interface &Tips";

        /// <summary>
        /// These two are full sentences rather than short labels. One describes combining the
        /// custom conditions with 'And', the other with 'Or', matching the descriptions on their
        /// properties.
        /// </summary>
        private const string cDefaultCustomConditionsAllTrue = "Also show items if all conditions below are true";
        private const string cDefaultCustomConditionsAtLeastOneTrue = "Also show items if at least one condition below is true";
        private const string cDefaultDropDownButtonMoreFilters = "&More Filters";

        /// <summary>
        /// Default watermark for the search box while it is empty; the two messages after it cover
        /// an empty item list and a search with no matches.
        /// </summary>
        private const string cDefaultSearchBoxWatermark = "Search";
        private const string cDefaultNoItemsAtAll = "No items to display.";
        private const string cDefaultNoItemsInSearchResults = "No items match your search.";

        /// <summary>
        /// Default labels for moving forward and backward in the item list's incremental search
        /// window.
        /// </summary>
        private const string cDefaultItemListHintNext = "Next";
        private const string cDefaultItemListHintPrev = "Previous";

        // Current UIStrings values
        private string fFilterBoxCaptionTemplate;
        /// <summary>
        /// Each field below holds the live text for one property. After construction it changes
        /// only through that property's setter, so reading a property always returns the last value
        /// assigned or the constant default.
        /// </summary>
        private string fCheckBoxSelectAll;
        private string fCheckBoxSelectAllSearchResults;
        private string fButtonOK;
        private string fButtonCancel;
        private string fButtonApply;

        private string fDropDownButtonClear;
        private string fDropDownButtonTools;
        private string fMenuItemClearColumnFilter;
        private string fMenuItemClearGridFilter;
        private string fMenuItemSaveGridFilter;
        private string fMenuItemRestoreGridFilter;
        private string fMenuItemKeepAbsentCheckedItems;
        private string fMenuItemReapplyFilterAfterEditing;
        private string fMenuItemShowInterfaceTips;

        private string fCustomConditionsAllTrue;
        private string fCustomConditionsAtLeastOneTrue;
        private string fDropDownButtonMoreFilters;

        private string fSearchBoxWatermark;
        private string fNoItemsAtAll;
        private string fNoItemsInSearchResults;

        private string fItemListHintNext;
        private string fItemListHintPrev;


        /// <summary>
        /// Internal, so only code inside this assembly can create the object and hand it its
        /// manager. No null check is made on afm; a null manager would only surface later, when a
        /// setter dereferences it.
        /// </summary>
        internal iGUIStringsMainControlsTexts(iGAutoFilterManager afm)
        {
            // Default UIStrings initialization
            fFilterBoxCaptionTemplate = cFilterBoxCaptionTemplate;
            // Fields are assigned directly, not through the properties, so construction never
            // triggers CheckApplyFilterBoxSettings. That is also why these assignments are valid
            // even though fAFM is not set until the end of the constructor.
            fCheckBoxSelectAll = cDefaultCheckBoxSelectAll;
            fCheckBoxSelectAllSearchResults = cDefaultCheckBoxSelectAllSearchResults;
            fButtonOK = cDefaultButtonOK;
            fButtonCancel = cDefaultButtonCancel;
            fButtonApply = cDefaultButtonApply;
            fDropDownButtonClear = cDefaultDropDownButtonClear;
            fDropDownButtonTools = cDefaultDropDownButtonTools;
            fMenuItemClearColumnFilter = cDefaultMenuItemClearColumnFilter;
            fMenuItemClearGridFilter = cDefaultMenuItemClearGridFilter;
            fMenuItemSaveGridFilter = cDefaultMenuItemSaveGridFilter;
            fMenuItemRestoreGridFilter = cDefaultMenuItemRestoreGridFilter;
            fMenuItemKeepAbsentCheckedItems = cDefaultMenuItemKeepAbsentCheckedItems;
            fMenuItemReapplyFilterAfterEditing = cDefaultMenuItemReapplyFilterAfterEditing;
            fMenuItemShowInterfaceTips = cDefaultMenuItemShowInterfaceTips;
            fCustomConditionsAllTrue = cDefaultCustomConditionsAllTrue;
            fCustomConditionsAtLeastOneTrue = cDefaultCustomConditionsAtLeastOneTrue;
            fDropDownButtonMoreFilters = cDefaultDropDownButtonMoreFilters;
            fSearchBoxWatermark = cDefaultSearchBoxWatermark;
            fNoItemsAtAll = cDefaultNoItemsAtAll;
            fNoItemsInSearchResults = cDefaultNoItemsInSearchResults;
            fItemListHintNext = cDefaultItemListHintNext;
            fItemListHintPrev = cDefaultItemListHintPrev;

            // Stored last. Because no setter runs during construction, moving this line earlier or
            // later does not change behaviour.
            fAFM = afm;
        }


        /// <summary>
        /// Gets or sets the format string for the filter box caption text.
        /// </summary>
        [DefaultValue(cFilterBoxCaptionTemplate)]
        [Description("The format string for the filter box caption text.")]
        [Localizable(true), RefreshProperties(RefreshProperties.Repaint)]
        public string FilterBoxCaptionTemplate
        {
            // The template is returned unformatted; this class never substitutes anything into it.
            // The default holds the format item {0}, so formatting it with the argument "Price"
            // would read "Price Filter".
            get
            {
                return fFilterBoxCaptionTemplate;
            }
            set
            {
                // The value is stored before the manager is called, so when the manager reapplies
                // its UIStrings settings it reads the new text rather than the old one.
                fFilterBoxCaptionTemplate = value;
                // The manager is called even when the new value equals the current one, because no
                // comparison is made first. Repeated assignments of the same text each cause a
                // check-and-apply pass.
                fAFM.CheckApplyFilterBoxSettings(iGAutoFilterManager.FilterBoxSettings.UIStrings);
            }
        }
        /// <summary>
        /// Gets or sets the text of the 'Select All' check box.
        /// </summary>
        [DefaultValue(cDefaultCheckBoxSelectAll)]
        [Description("The 'Select All' check box text.")]
        [Localizable(true), RefreshProperties(RefreshProperties.Repaint)]
        public string CheckBoxSelectAll
        {
            get
            {
                return fCheckBoxSelectAll;
            }
            set
            {
                fCheckBoxSelectAll = value;
                // Null and empty strings are accepted and stored without validation. The getter
                // then returns exactly that value.
                fAFM.CheckApplyFilterBoxSettings(iGAutoFilterManager.FilterBoxSettings.UIStrings);
            }
        }
        /// <summary>
        /// Gets or sets the text of the 'Select All Search Results' check box.
        /// </summary>
        [DefaultValue(cDefaultCheckBoxSelectAllSearchResults)]
        [Description("The 'Select All Search Results' check box text.")]
        [Localizable(true), RefreshProperties(RefreshProperties.Repaint)]
        public string CheckBoxSelectAllSearchResults
        {
            get
            {
                return fCheckBoxSelectAllSearchResults;
            }
            set
            {
                fCheckBoxSelectAllSearchResults = value;
                // Same store-then-notify sequence; only the text shown while search results are
                // listed is affected.
                fAFM.CheckApplyFilterBoxSettings(iGAutoFilterManager.FilterBoxSettings.UIStrings);
            }
        }
        /// <summary>
        /// Gets or sets the text of the 'OK' button.
        /// </summary>
        [DefaultValue(cDefaultButtonOK)]
        [Description("The 'OK' button text.")]
        [Localizable(true), RefreshProperties(RefreshProperties.Repaint)]
        public string ButtonOK
        {
            get
            {
                return fButtonOK;
            }
            set
            {
                fButtonOK = value;
                // Setting this text does not close or confirm anything. It only updates the stored
                // label and asks the manager to refresh the UIStrings group.
                fAFM.CheckApplyFilterBoxSettings(iGAutoFilterManager.FilterBoxSettings.UIStrings);
            }
        }
        /// <summary>
        /// Gets or sets the text of the 'Cancel' button.
        /// </summary>
        [DefaultValue(cDefaultButtonCancel)]
        [Description("The 'Cancel' button text.")]
        [Localizable(true), RefreshProperties(RefreshProperties.Repaint)]
        public string ButtonCancel
        {
            get
            {
                return fButtonCancel;
            }
            set
            {
                fButtonCancel = value;
                // Each setter notifies independently. Setting several texts in a row causes one
                // manager call per property, not a single batched call.
                fAFM.CheckApplyFilterBoxSettings(iGAutoFilterManager.FilterBoxSettings.UIStrings);
            }
        }
        /// <summary>
        /// Gets or sets the text of the 'Apply' button.
        /// </summary>
        [DefaultValue(cDefaultButtonApply)]
        [Description("The 'Apply' button text.")]
        [Localizable(true), RefreshProperties(RefreshProperties.Repaint)]
        public string ButtonApply
        {
            get
            {
                return fButtonApply;
            }
            set
            {
                fButtonApply = value;
                // The ampersand in a new value is stored unchanged, as with the default.
                fAFM.CheckApplyFilterBoxSettings(iGAutoFilterManager.FilterBoxSettings.UIStrings);
            }
        }
        /// <summary>
        /// Gets or sets the text of the 'Clear' drop-down button.
        /// </summary>
        [DefaultValue(cDefaultDropDownButtonClear)]
        [Description("The 'Clear' drop-down button text.")]
        [Localizable(true), RefreshProperties(RefreshProperties.Repaint)]
        public string DropDownButtonClear
        {
            get
            {
                return fDropDownButtonClear;
            }
            set
            {
                fDropDownButtonClear = value;
                // The argument is always the UIStrings member of FilterBoxSettings, here and in
                // every other setter of this class. Changing it in one setter would make that text
                // refresh through a different settings group from its siblings.
                fAFM.CheckApplyFilterBoxSettings(iGAutoFilterManager.FilterBoxSettings.UIStrings);
            }
        }
        /// <summary>
        /// Gets or sets the text of the 'Tools' drop-down button.
        /// </summary>
        [DefaultValue(cDefaultDropDownButtonTools)]
        [Description("The 'Tools' drop-down button text.")]
        [Localizable(true), RefreshProperties(RefreshProperties.Repaint)]
        public string DropDownButtonTools
        {
            get
            {
                return fDropDownButtonTools;
            }
            set
            {
                fDropDownButtonTools = value;
                // Updates only the caption of the 'Tools' drop-down button; the items listed under
                // it have their own properties below.
                fAFM.CheckApplyFilterBoxSettings(iGAutoFilterManager.FilterBoxSettings.UIStrings);
            }
        }
        /// <summary>
        /// Gets or sets the text of the 'Clear Column Filter' menu item.
        /// </summary>
        [DefaultValue(cDefaultMenuItemClearColumnFilter)]
        [Description("The 'Clear Column Filter' menu item text.")]
        [Localizable(true), RefreshProperties(RefreshProperties.Repaint)]
        public string MenuItemClearColumnFilter
        {
            get
            {
                return fMenuItemClearColumnFilter;
            }
            set
            {
                fMenuItemClearColumnFilter = value;
                // Store first, then notify, as in every other setter; reversing the two lines
                // would let the manager apply the previous text.
                fAFM.CheckApplyFilterBoxSettings(iGAutoFilterManager.FilterBoxSettings.UIStrings);
            }
        }
        /// <summary>
        /// Gets or sets the text of the 'Clear Grid Filter' menu item.
        /// </summary>
        [DefaultValue(cDefaultMenuItemClearGridFilter)]
        [Description("The 'Clear Grid Filter' menu item text.")]
        [Localizable(true), RefreshProperties(RefreshProperties.Repaint)]
        public string MenuItemClearGridFilter
        {
            get
            {
                return fMenuItemClearGridFilter;
            }
            set
            {
                fMenuItemClearGridFilter = value;
                // Separate from the column-level text above, so the column and grid versions of
                // the clear command can be worded independently.
                fAFM.CheckApplyFilterBoxSettings(iGAutoFilterManager.FilterBoxSettings.UIStrings);
            }
        }
        /// <summary>
        /// Gets or sets the text of the 'Save Grid Filter' menu item.
        /// </summary>
        [DefaultValue(cDefaultMenuItemSaveGridFilter)]
        [Description("The 'Save Grid Filter' menu item text.")]
        [Localizable(true), RefreshProperties(RefreshProperties.Repaint)]
        public string MenuItemSaveGridFilter
        {
            get
            {
                return fMenuItemSaveGridFilter;
            }
            set
            {
                fMenuItemSaveGridFilter = value;
                // The default includes a trailing ellipsis, which, like the ampersand, is plain
                // stored text here.
                fAFM.CheckApplyFilterBoxSettings(iGAutoFilterManager.FilterBoxSettings.UIStrings);
            }
        }
        /// <summary>
        /// Gets or sets the text of the 'Restore Grid Filter' menu item.
        /// </summary>
        [DefaultValue(cDefaultMenuItemRestoreGridFilter)]
        [Description("The 'Restore Grid Filter' menu item text.")]
        [Localizable(true), RefreshProperties(RefreshProperties.Repaint)]
        public string MenuItemRestoreGridFilter
        {
            get
            {
                return fMenuItemRestoreGridFilter;
            }
            set
            {
                fMenuItemRestoreGridFilter = value;
                // Paired in wording with the save text above, but stored and refreshed
                // independently.
                fAFM.CheckApplyFilterBoxSettings(iGAutoFilterManager.FilterBoxSettings.UIStrings);
            }
        }
        /// <summary>
        /// Gets or sets the text of the 'Keep Absent Checked Items' menu item.
        /// </summary>
        [DefaultValue(cDefaultMenuItemKeepAbsentCheckedItems)]
        [Description("The 'Keep Absent Checked Items' menu item text.")]
        [Localizable(true), RefreshProperties(RefreshProperties.Repaint)]
        public string MenuItemKeepAbsentCheckedItems
        {
            get
            {
                return fMenuItemKeepAbsentCheckedItems;
            }
            set
            {
                fMenuItemKeepAbsentCheckedItems = value;
                // Changes only the caption. The behaviour the menu item toggles is not controlled
                // by this class.
                fAFM.CheckApplyFilterBoxSettings(iGAutoFilterManager.FilterBoxSettings.UIStrings);
            }
        }
        /// <summary>
        /// Gets or sets the text of the 'Reapply Filter After Editing' menu item.
        /// </summary>
        [DefaultValue(cDefaultMenuItemReapplyFilterAfterEditing)]
        [Description("The 'Reapply Filter After Editing' menu item text.")]
        [Localizable(true), RefreshProperties(RefreshProperties.Repaint)]
        public string MenuItemReapplyFilterAfterEditing
        {
            get
            {
                return fMenuItemReapplyFilterAfterEditing;
            }
            set
            {
                fMenuItemReapplyFilterAfterEditing = value;
                // A null assigned here is stored as is and passed on through the refresh; this
                // class imposes no fallback to the default.
                fAFM.CheckApplyFilterBoxSettings(iGAutoFilterManager.FilterBoxSettings.UIStrings);
            }
        }
        /// <summary>
        /// Gets or sets the text of the 'Show Interface Tips' menu item.
        /// </summary>
        [DefaultValue(cDefaultMenuItemShowInterfaceTips)]
        [Description("The 'Show Interface Tips' menu item text.")]
        [Localizable(true), RefreshProperties(RefreshProperties.Repaint)]
        public string MenuItemShowInterfaceTips
        {
            get
            {
                return fMenuItemShowInterfaceTips;
            }
            set
            {
                fMenuItemShowInterfaceTips = value;
                // Notification happens synchronously inside the setter, so whatever work the
                // manager does runs before the assignment statement returns.
                fAFM.CheckApplyFilterBoxSettings(iGAutoFilterManager.FilterBoxSettings.UIStrings);
            }
        }
        /// <summary>
        /// Gets or sets the user-friendly description for the 'And' operator applied to the custom condition list.
        /// </summary>
        [DefaultValue(cDefaultCustomConditionsAllTrue)]
        [Description("The user-friendly description for the 'And' operator applied to the custom condition list.")]
        [Localizable(true), RefreshProperties(RefreshProperties.Repaint)]
        public string CustomConditionsAllTrue
        {
            get
            {
                return fCustomConditionsAllTrue;
            }
            set
            {
                fCustomConditionsAllTrue = value;
                // Holds the sentence for the 'And' combination. A shorter replacement is allowed;
                // nothing here checks length or wording.
                fAFM.CheckApplyFilterBoxSettings(iGAutoFilterManager.FilterBoxSettings.UIStrings);
            }
        }
        /// <summary>
        /// Gets or sets the user-friendly description for the 'Or' operator applied to the custom condition list.
        /// </summary>
        [DefaultValue(cDefaultCustomConditionsAtLeastOneTrue)]
        [Description("The user-friendly description for the 'Or' operator applied to the custom condition list.")]
        [Localizable(true), RefreshProperties(RefreshProperties.Repaint)]
        public string CustomConditionsAtLeastOneTrue
        {
            get
            {
                return fCustomConditionsAtLeastOneTrue;
            }
            set
            {
                fCustomConditionsAtLeastOneTrue = value;
                // Holds the sentence for the 'Or' combination; it is refreshed together with the
                // rest of the UIStrings group.
                fAFM.CheckApplyFilterBoxSettings(iGAutoFilterManager.FilterBoxSettings.UIStrings);
            }
        }

        /// <summary>
        /// Gets or sets the text of the 'More Filters' drop-down button.
        /// </summary>
        [DefaultValue(cDefaultDropDownButtonMoreFilters)]
        [Description("The 'More Filters' drop-down button text.")]
        [Localizable(true), RefreshProperties(RefreshProperties.Repaint)]
        public string DropDownButtonMoreFilters
        {
            get
            {
                return fDropDownButtonMoreFilters;
            }
            set
            {
                fDropDownButtonMoreFilters = value;
                // Same store-then-notify sequence as the other drop-down button texts.
                fAFM.CheckApplyFilterBoxSettings(iGAutoFilterManager.FilterBoxSettings.UIStrings);
            }
        }
        /// <summary>
        /// Gets or sets the watermark text displayed in the search box while it contains no characters.
        /// </summary>
        [DefaultValue(cDefaultSearchBoxWatermark)]
        [Description("The watermark text displayed in the search box while it contains no characters.")]
        [Localizable(true), RefreshProperties(RefreshProperties.Repaint)]
        public string SearchBoxWatermark
        {
            get
            {
                return fSearchBoxWatermark;
            }
            set
            {
                fSearchBoxWatermark = value;
                // Only the watermark text is stored here. When it appears depends on the search
                // box being empty, which this class does not track.
                fAFM.CheckApplyFilterBoxSettings(iGAutoFilterManager.FilterBoxSettings.UIStrings);
            }
        }
        /// <summary>
        /// Gets or sets the text displayed in the item list when it contains no items.
        /// </summary>
        [DefaultValue(cDefaultNoItemsAtAll)]
        [Description("The text displayed in the item list when it contains no items.")]
        [Localizable(true), RefreshProperties(RefreshProperties.Repaint)]
        public string NoItemsAtAll
        {
            get
            {
                return fNoItemsAtAll;
            }
            set
            {
                fNoItemsAtAll = value;
                // Covers a list with no items at all, as opposed to the search-specific message in
                // the next property.
                fAFM.CheckApplyFilterBoxSettings(iGAutoFilterManager.FilterBoxSettings.UIStrings);
            }
        }
        /// <summary>
        /// Gets or sets the text displayed in the item list when it contains no search results.
        /// </summary>
        [DefaultValue(cDefaultNoItemsInSearchResults)]
        [Description("The text displayed in the item list when it contains no search results.")]
        [Localizable(true), RefreshProperties(RefreshProperties.Repaint)]
        public string NoItemsInSearchResults
        {
            get
            {
                return fNoItemsInSearchResults;
            }
            set
            {
                fNoItemsInSearchResults = value;
                // Used instead of the previous message when a search has filtered every item out,
                // per its description.
                fAFM.CheckApplyFilterBoxSettings(iGAutoFilterManager.FilterBoxSettings.UIStrings);
            }
        }
        /// <summary>
        /// Gets or sets the text of the 'Next' label in the incremental search window of the item list.
        /// </summary>
        [DefaultValue(cDefaultItemListHintNext)]
        [Description("The text of the 'Next' label in the incremental search window of the item list.")]
        [Localizable(true), RefreshProperties(RefreshProperties.Repaint)]
        public string ItemListHintNext
        {
            get
            {
                return fItemListHintNext;
            }
            set
            {
                fItemListHintNext = value;
                // Like its sibling below, this text belongs to the incremental search window, yet
                // it still refreshes the whole UIStrings group.
                fAFM.CheckApplyFilterBoxSettings(iGAutoFilterManager.FilterBoxSettings.UIStrings);
            }
        }
        /// <summary>
        /// Gets or sets the text of the 'Previous' label in the incremental search window of the item list.
        /// </summary>
        [DefaultValue(cDefaultItemListHintPrev)]
        [Description("The text of the 'Previous' label in the incremental search window of the item list.")]
        [Localizable(true), RefreshProperties(RefreshProperties.Repaint)]
        public string ItemListHintPrev
        {
            get
            {
                return fItemListHintPrev;
            }
            set
            {
                fItemListHintPrev = value;
                // The last setter follows the same pattern: store the value, then ask the manager
                // to check and apply UIStrings.
                fAFM.CheckApplyFilterBoxSettings(iGAutoFilterManager.FilterBoxSettings.UIStrings);
            }
        }

    }
}
