/*
 * The drop-down shown under a column header of an iGrid by the auto filter manager. It offers a
 * check list of the column's distinct values, a search box, an optional grid of custom conditions
 * joined by And or Or, and OK, Cancel and Apply. OnShowing rebuilds the items from the rows that
 * pass every other column's filter, restores the saved ticks and conditions, then lays the
 * controls out. OK and Apply turn the controls back into fCurrentFilterCriteria through
 * UpdateCurrentFilterCriteria before asking the manager to reapply. In the item list, row 0 is
 * always the three-state select-all row, and items start at row 1 with hidden columns for raw
 * text, value type and sort value.
 */
namespace EvteRio.Windows.iGridLib.Filtering
{
    public partial class iGAutoFilterManager : System.ComponentModel.Component
    {
        private partial class iGDropDownFilterBox : System.ComponentModel.Component, IiGDropDownControl
        {
            static iGDropDownFilterBox()
            {
                fMouseCapture = new System.Windows.Forms.Timer();
            }

            #region Controls With Events

            /// <summary>
            /// Every wrapper below that has handlers follows one pattern: the setter detaches this
            /// box's handlers from the control being replaced and attaches them to the new one.
            /// Swapping a control therefore never leaves handlers on the old control or subscribes
            /// twice, and assigning null only detaches. The container forwards command keys and
            /// re-lays out the box when resized.
            /// </summary>
            private AFMContainerControl fContainer
            {
                get { return this._fContainer; }
                set
                {
                    if (this._fContainer != null)
                    {
                        this._fContainer.ProcessCmdKeyEvent -= this.fContainer_ProcessCmdKeyEvent;
                        this._fContainer.Resize -= this.fContainer_Resize;
                    }
                    this._fContainer = value;
                    if (this._fContainer != null)
                    {
                        this._fContainer.ProcessCmdKeyEvent += this.fContainer_ProcessCmdKeyEvent;
                        this._fContainer.Resize += this.fContainer_Resize;
                    }
                }
            }

            /// <summary>
            /// The main strip's BeforeItemClick commits any pending condition edit before Clear,
            /// More Filters or Tools react to the press.
            /// </summary>
            private AFMToolStrip fToolStripMain
            {
                get { return this._fToolStripMain; }
                set
                {
                    if (this._fToolStripMain != null)
                        this._fToolStripMain.BeforeItemClick -= this.fToolStripMain_BeforeItemClick;
                    this._fToolStripMain = value;
                    if (this._fToolStripMain != null)
                        this._fToolStripMain.BeforeItemClick += this.fToolStripMain_BeforeItemClick;
                }
            }

            /// <summary>
            /// Plain field access with no handlers: the Clear button only opens its drop-down,
            /// whose two menu items carry their own Click handlers.
            /// </summary>
            private System.Windows.Forms.ToolStripDropDownButton fToolStripDropDownButtonClear
            {
                get { return this._fToolStripDropDownButtonClear; }
                set { this._fToolStripDropDownButtonClear = value; }
            }

            /// <summary>
            /// This item resets only this column's criteria and closes the box; Ctrl+Delete
            /// triggers it from the keyboard.
            /// </summary>
            private System.Windows.Forms.ToolStripMenuItem fToolStripMenuItemClearColumnFilter
            {
                get { return this._fToolStripMenuItemClearColumnFilter; }
                set
                {
                    if (this._fToolStripMenuItemClearColumnFilter != null)
                        this._fToolStripMenuItemClearColumnFilter.Click -= this.fToolStripMenuItemClearColumnFilter_Click;
                    this._fToolStripMenuItemClearColumnFilter = value;
                    if (this._fToolStripMenuItemClearColumnFilter != null)
                        this._fToolStripMenuItemClearColumnFilter.Click += this.fToolStripMenuItemClearColumnFilter_Click;
                }
            }

            private System.Windows.Forms.ToolStripMenuItem fToolStripMenuItemClearGridFilter
            {
                get { return this._fToolStripMenuItemClearGridFilter; }
                set
                {
                    if (this._fToolStripMenuItemClearGridFilter != null)
                        this._fToolStripMenuItemClearGridFilter.Click -= this.fToolStripMenuItemClearGridFilter_Click;
                    this._fToolStripMenuItemClearGridFilter = value;
                    if (this._fToolStripMenuItemClearGridFilter != null)
                        this._fToolStripMenuItemClearGridFilter.Click += this.fToolStripMenuItemClearGridFilter_Click;
                }
            }

            /// <summary>
            /// Clicking More Filters resets fEditCustomConditionOperator, so the operator then
            /// picked from its drop-down adds a new condition row.
            /// </summary>
            private System.Windows.Forms.ToolStripDropDownButton fToolStripDropDownButtonMoreFilters
            {
                get { return this._fToolStripDropDownButtonMoreFilters; }
                set
                {
                    if (this._fToolStripDropDownButtonMoreFilters != null)
                        this._fToolStripDropDownButtonMoreFilters.Click -= this.fToolStripDropDownButtonMoreFilters_Click;
                    this._fToolStripDropDownButtonMoreFilters = value;
                    if (this._fToolStripDropDownButtonMoreFilters != null)
                        this._fToolStripDropDownButtonMoreFilters.Click += this.fToolStripDropDownButtonMoreFilters_Click;
                }
            }

            /// <summary>
            /// No handlers: Tools only opens the save, restore and option items added to it in the
            /// constructor.
            /// </summary>
            private System.Windows.Forms.ToolStripDropDownButton fToolStripDropDownButtonTools
            {
                get { return this._fToolStripDropDownButtonTools; }
                set { this._fToolStripDropDownButtonTools = value; }
            }

            private System.Windows.Forms.ToolStripMenuItem fToolStripMenuItemSaveGridFilter
            {
                get { return this._fToolStripMenuItemSaveGridFilter; }
                set
                {
                    if (this._fToolStripMenuItemSaveGridFilter != null)
                        this._fToolStripMenuItemSaveGridFilter.Click -= this.fToolStripMenuItemSaveGridFilter_Click;
                    this._fToolStripMenuItemSaveGridFilter = value;
                    if (this._fToolStripMenuItemSaveGridFilter != null)
                        this._fToolStripMenuItemSaveGridFilter.Click += this.fToolStripMenuItemSaveGridFilter_Click;
                }
            }

            private System.Windows.Forms.ToolStripMenuItem fToolStripMenuItemRestoreGridFilter
            {
                get { return this._fToolStripMenuItemRestoreGridFilter; }
                set
                {
                    if (this._fToolStripMenuItemRestoreGridFilter != null)
                        this._fToolStripMenuItemRestoreGridFilter.Click -= this.fToolStripMenuItemRestoreGridFilter_Click;
                    this._fToolStripMenuItemRestoreGridFilter = value;
                    if (this._fToolStripMenuItemRestoreGridFilter != null)
                        this._fToolStripMenuItemRestoreGridFilter.Click += this.fToolStripMenuItemRestoreGridFilter_Click;
                }
            }

            /// <summary>
            /// The three option items below each flip their own check mark and copy the new value
            /// into the manager.
            /// </summary>
            private System.Windows.Forms.ToolStripMenuItem fToolStripMenuItemKeepAbsentCheckedItems
            {
                get { return this._fToolStripMenuItemKeepAbsentCheckedItems; }
                set
                {
                    if (this._fToolStripMenuItemKeepAbsentCheckedItems != null)
                        this._fToolStripMenuItemKeepAbsentCheckedItems.Click -= this.fToolStripMenuItemKeepAbsentCheckedItems_Click;
                    this._fToolStripMenuItemKeepAbsentCheckedItems = value;
                    if (this._fToolStripMenuItemKeepAbsentCheckedItems != null)
                        this._fToolStripMenuItemKeepAbsentCheckedItems.Click += this.fToolStripMenuItemKeepAbsentCheckedItems_Click;
                }
            }

            private System.Windows.Forms.ToolStripMenuItem fToolStripMenuItemReapplyFilterAfterEditing
            {
                get { return this._fToolStripMenuItemReapplyFilterAfterEditing; }
                set
                {
                    if (this._fToolStripMenuItemReapplyFilterAfterEditing != null)
                        this._fToolStripMenuItemReapplyFilterAfterEditing.Click -= this.fToolStripMenuItemReapplyFilterAfterEditing_Click;
                    this._fToolStripMenuItemReapplyFilterAfterEditing = value;
                    if (this._fToolStripMenuItemReapplyFilterAfterEditing != null)
                        this._fToolStripMenuItemReapplyFilterAfterEditing.Click += this.fToolStripMenuItemReapplyFilterAfterEditing_Click;
                }
            }

            private System.Windows.Forms.ToolStripMenuItem fToolStripMenuItemShowInterfaceTips
            {
                get { return this._fToolStripMenuItemShowInterfaceTips; }
                set
                {
                    if (this._fToolStripMenuItemShowInterfaceTips != null)
                        this._fToolStripMenuItemShowInterfaceTips.Click -= this.fToolStripMenuItemShowInterfaceTips_Click;
                    this._fToolStripMenuItemShowInterfaceTips = value;
                    if (this._fToolStripMenuItemShowInterfaceTips != null)
                        this._fToolStripMenuItemShowInterfaceTips.Click += this.fToolStripMenuItemShowInterfaceTips_Click;
                }
            }

            /// <summary>
            /// The operator menu's ItemClicked either changes the operator of the current condition
            /// row or adds a new row, depending on fEditCustomConditionOperator.
            /// </summary>
            private System.Windows.Forms.ContextMenuStrip fContextMenuStripCustomFilterOperators
            {
                get { return this._fContextMenuStripCustomFilterOperators; }
                set
                {
                    if (this._fContextMenuStripCustomFilterOperators != null)
                        this._fContextMenuStripCustomFilterOperators.ItemClicked -= this.fContextMenuStripCustomFilterOperators_ItemClicked;
                    this._fContextMenuStripCustomFilterOperators = value;
                    if (this._fContextMenuStripCustomFilterOperators != null)
                        this._fContextMenuStripCustomFilterOperators.ItemClicked += this.fContextMenuStripCustomFilterOperators_ItemClicked;
                }
            }

            /// <summary>
            /// Opened switches off the parent grid's auto-hide and moves focus into the calendar.
            /// </summary>
            private System.Windows.Forms.ToolStripDropDown fToolStripDropDownCustomFilterDatePicker
            {
                get { return this._fToolStripDropDownCustomFilterDatePicker; }
                set
                {
                    if (this._fToolStripDropDownCustomFilterDatePicker != null)
                        this._fToolStripDropDownCustomFilterDatePicker.Opened -= this.fToolStripDropDownCustomFilterDatePicker_Opened;
                    this._fToolStripDropDownCustomFilterDatePicker = value;
                    if (this._fToolStripDropDownCustomFilterDatePicker != null)
                        this._fToolStripDropDownCustomFilterDatePicker.Opened += this.fToolStripDropDownCustomFilterDatePicker_Opened;
                }
            }

            /// <summary>
            /// The host re-raises the calendar's DateSelected and LostFocus; the handlers write the
            /// picked date into the parameter cell or close the popup.
            /// </summary>
            private AFMToolStripControlHostDatePicker fToolStripControlHostCustomFilterDatePicker
            {
                get { return this._fToolStripControlHostCustomFilterDatePicker; }
                set
                {
                    if (this._fToolStripControlHostCustomFilterDatePicker != null)
                    {
                        this._fToolStripControlHostCustomFilterDatePicker.MonthCalendarLostFocus -= this.fToolStripControlHostCustomFilterDatePicker_MonthCalendarLostFocus;
                        this._fToolStripControlHostCustomFilterDatePicker.DateSelected -= this.fToolStripControlHostCustomFilterDatePicker_DateSelected;
                    }
                    this._fToolStripControlHostCustomFilterDatePicker = value;
                    if (this._fToolStripControlHostCustomFilterDatePicker != null)
                    {
                        this._fToolStripControlHostCustomFilterDatePicker.MonthCalendarLostFocus += this.fToolStripControlHostCustomFilterDatePicker_MonthCalendarLostFocus;
                        this._fToolStripControlHostCustomFilterDatePicker.DateSelected += this.fToolStripControlHostCustomFilterDatePicker_DateSelected;
                    }
                }
            }

            /// <summary>
            /// TextChanged filters the item list as the user types; KeyPress swallows Enter and
            /// Escape so that only the container's command-key handling acts on them.
            /// </summary>
            private AFMSearchTextBox fTextBoxSearch
            {
                get { return this._fTextBoxSearch; }
                set
                {
                    if (this._fTextBoxSearch != null)
                    {
                        this._fTextBoxSearch.TextChanged -= this.fTextBoxSearch_TextChanged;
                        this._fTextBoxSearch.KeyPress -= this.fTextBoxSearch_KeyPress;
                    }
                    this._fTextBoxSearch = value;
                    if (this._fTextBoxSearch != null)
                    {
                        this._fTextBoxSearch.TextChanged += this.fTextBoxSearch_TextChanged;
                        this._fTextBoxSearch.KeyPress += this.fTextBoxSearch_KeyPress;
                    }
                }
            }

            /// <summary>
            /// The item list toggles checks on click and Space, scrolls on Home and End, picks a
            /// current row on focus, and draws its own background so an empty list can show a
            /// message.
            /// </summary>
            private iGrid fGridItemList
            {
                get { return this._fGridItemList; }
                set
                {
                    if (this._fGridItemList != null)
                    {
                        this._fGridItemList.KeyPress -= this.fGridItemList_KeyPress;
                        this._fGridItemList.KeyDown -= this.fGridItemList_KeyDown;
                        this._fGridItemList.GotFocus -= this.fGridItemList_GotFocus;
                        this._fGridItemList.CustomDrawBackground -= this.fGridItemList_CustomDrawBackground;
                        this._fGridItemList.CellClick -= this.fGridItemList_CellClick;
                    }
                    this._fGridItemList = value;
                    if (this._fGridItemList != null)
                    {
                        this._fGridItemList.KeyPress += this.fGridItemList_KeyPress;
                        this._fGridItemList.KeyDown += this.fGridItemList_KeyDown;
                        this._fGridItemList.GotFocus += this.fGridItemList_GotFocus;
                        this._fGridItemList.CustomDrawBackground += this.fGridItemList_CustomDrawBackground;
                        this._fGridItemList.CellClick += this.fGridItemList_CellClick;
                    }
                }
            }

            /// <summary>
            /// No handlers: the And/Or choice is read back only in UpdateCurrentFilterCriteria when
            /// OK or Apply runs.
            /// </summary>
            private System.Windows.Forms.ComboBox fComboBoxConditionsOperator
            {
                get { return this._fComboBoxConditionsOperator; }
                set { this._fComboBoxConditionsOperator = value; }
            }

            /// <summary>
            /// The condition grid's handlers supply tooltips and draw the icon cells. On mouse-up
            /// or Space they open the operator menu or date popup or remove a row, and they keep
            /// the existing text when Space starts an edit.
            /// </summary>
            private iGrid fGridCustomFilter
            {
                get { return this._fGridCustomFilter; }
                set
                {
                    if (this._fGridCustomFilter != null)
                    {
                        this._fGridCustomFilter.RequestCellToolTipText -= this.fGridCustomFilter_RequestCellToolTipText;
                        this._fGridCustomFilter.GotFocus -= this.fGridCustomFilter_GotFocus;
                        this._fGridCustomFilter.CustomDrawCellForeground -= this.fGridCustomFilter_CustomDrawCellForeground;
                        this._fGridCustomFilter.RequestEdit -= this.fGridCustomFilter_RequestEdit;
                        this._fGridCustomFilter.KeyDown -= this.fGridCustomFilter_KeyDown;
                        this._fGridCustomFilter.CellMouseUp -= this.fGridCustomFilter_CellMouseUp;
                    }
                    this._fGridCustomFilter = value;
                    if (this._fGridCustomFilter != null)
                    {
                        this._fGridCustomFilter.RequestCellToolTipText += this.fGridCustomFilter_RequestCellToolTipText;
                        this._fGridCustomFilter.GotFocus += this.fGridCustomFilter_GotFocus;
                        this._fGridCustomFilter.CustomDrawCellForeground += this.fGridCustomFilter_CustomDrawCellForeground;
                        this._fGridCustomFilter.RequestEdit += this.fGridCustomFilter_RequestEdit;
                        this._fGridCustomFilter.KeyDown += this.fGridCustomFilter_KeyDown;
                        this._fGridCustomFilter.CellMouseUp += this.fGridCustomFilter_CellMouseUp;
                    }
                }
            }

            /// <summary>
            /// The OK strip commits a pending condition edit before any of its buttons reacts,
            /// through the same BeforeItemClick mechanism as the main strip.
            /// </summary>
            private AFMToolStrip fToolStripOKCancel
            {
                get { return this._fToolStripOKCancel; }
                set
                {
                    if (this._fToolStripOKCancel != null)
                        this._fToolStripOKCancel.BeforeItemClick -= this.fToolStripOKCancel_BeforeItemClick;
                    this._fToolStripOKCancel = value;
                    if (this._fToolStripOKCancel != null)
                        this._fToolStripOKCancel.BeforeItemClick += this.fToolStripOKCancel_BeforeItemClick;
                }
            }

            /// <summary>
            /// OK stores the criteria, reapplies the filter and closes the box; Enter in the
            /// container calls the same handler while the button is enabled.
            /// </summary>
            private System.Windows.Forms.ToolStripButton fToolStripButtonOK
            {
                get { return this._fToolStripButtonOK; }
                set
                {
                    if (this._fToolStripButtonOK != null)
                        this._fToolStripButtonOK.Click -= this.fToolStripButtonOK_Click;
                    this._fToolStripButtonOK = value;
                    if (this._fToolStripButtonOK != null)
                        this._fToolStripButtonOK.Click += this.fToolStripButtonOK_Click;
                }
            }

            /// <summary>
            /// Cancel closes the box without storing anything; Escape calls the same handler when
            /// no condition cell is being edited.
            /// </summary>
            private System.Windows.Forms.ToolStripButton fToolStripButtonCancel
            {
                get { return this._fToolStripButtonCancel; }
                set
                {
                    if (this._fToolStripButtonCancel != null)
                        this._fToolStripButtonCancel.Click -= this.fToolStripButtonCancel_Click;
                    this._fToolStripButtonCancel = value;
                    if (this._fToolStripButtonCancel != null)
                        this._fToolStripButtonCancel.Click += this.fToolStripButtonCancel_Click;
                }
            }

            /// <summary>
            /// Apply stores the criteria and reapplies the filter while the box stays open.
            /// </summary>
            private System.Windows.Forms.ToolStripButton fToolStripButtonApply
            {
                get { return this._fToolStripButtonApply; }
                set
                {
                    if (this._fToolStripButtonApply != null)
                        this._fToolStripButtonApply.Click -= this.fToolStripButtonApply_Click;
                    this._fToolStripButtonApply = value;
                    if (this._fToolStripButtonApply != null)
                        this._fToolStripButtonApply.Click += this.fToolStripButtonApply_Click;
                }
            }

            #endregion Controls With Events

            /// <summary>
            /// Creates every control through its wrapper property, so event handlers are attached
            /// from the start. It then builds the item list, the condition grid, the tool strips
            /// and the date popup, places them in the container, and applies strings, colours and
            /// fonts. fHideColHdrDropDown starts true and is lowered only during Apply.
            /// </summary>
            public iGDropDownFilterBox(iGrid grid, int colIndex, iGAutoFilterManager afm)
            {
                this.fContainer = new AFMContainerControl();
                this.fToolTip = new System.Windows.Forms.ToolTip();
                this.fToolStripMain = new AFMToolStrip();
                this.fToolStripDropDownButtonClear = new System.Windows.Forms.ToolStripDropDownButton();
                this.fToolStripMenuItemClearColumnFilter = new System.Windows.Forms.ToolStripMenuItem();
                this.fToolStripMenuItemClearGridFilter = new System.Windows.Forms.ToolStripMenuItem();
                this.fToolStripDropDownButtonMoreFilters = new System.Windows.Forms.ToolStripDropDownButton();
                this.fToolStripDropDownButtonTools = new System.Windows.Forms.ToolStripDropDownButton();
                this.fToolStripMenuItemSaveGridFilter = new System.Windows.Forms.ToolStripMenuItem();
                this.fToolStripMenuItemRestoreGridFilter = new System.Windows.Forms.ToolStripMenuItem();
                this.fToolStripMenuItemKeepAbsentCheckedItems = new System.Windows.Forms.ToolStripMenuItem();
                this.fToolStripMenuItemReapplyFilterAfterEditing = new System.Windows.Forms.ToolStripMenuItem();
                this.fToolStripMenuItemShowInterfaceTips = new System.Windows.Forms.ToolStripMenuItem();
                this.fContextMenuStripCustomFilterOperators = new System.Windows.Forms.ContextMenuStrip();
                this.fToolStripDropDownCustomFilterDatePicker = new System.Windows.Forms.ToolStripDropDown();
                this.fToolStripControlHostCustomFilterDatePicker = new AFMToolStripControlHostDatePicker();
                this.fTextBoxSearch = new AFMSearchTextBox();
                this.fGridItemList = new iGrid();
                this.fComboBoxConditionsOperator = new System.Windows.Forms.ComboBox();
                this.fGridCustomFilter = new iGrid();
                this.fToolStripOKCancel = new AFMToolStrip();
                this.fToolStripButtonOK = new System.Windows.Forms.ToolStripButton();
                this.fToolStripButtonCancel = new System.Windows.Forms.ToolStripButton();
                this.fToolStripButtonApply = new System.Windows.Forms.ToolStripButton();
                this.fAbsentItemCellStyle = new iGCellStyle();
                this.fHideColHdrDropDown = true;
                this.fParentGrid = grid;
                this.fAFM = afm;
                this.fCurrentFilterCriteria = new iGAutoFilterManager.iGFilterCriteria();
                // Images come from resources embedded next to the iGAutoFilterManager type; the
                // Bitmap constructor throws ArgumentException when no resource has the given name,
                // so every name built here, including one per operator, has to exist.
                this.fImageCalendar = new System.Drawing.Bitmap(typeof(iGAutoFilterManager), "Calendar.png");
                this.fImageActionRemove = new System.Drawing.Bitmap(typeof(iGAutoFilterManager), "ActionRemove.png");
                // The array is indexed by each operator's integer value, which relies on the enum
                // running from 0 to count minus 1 without gaps; with ten operators nMax is 9 and
                // slots 0 to 9 are filled.
                int nMax = System.Enum.GetValues(typeof(iGCustomFilterOperator)).Length - 1;
                this.fOperatorImages = new System.Drawing.Image[nMax + 1];
                for (int iEnum = 0; iEnum <= nMax; iEnum++)
                {
                    iGCustomFilterOperator eOp = (iGCustomFilterOperator)iEnum;
                    // The image name depends on the parent grid's RightToLeft at this moment. The
                    // images are never reloaded, so a later RightToLeft change on the grid keeps
                    // the arrows chosen here.
                    this.fOperatorImages[(int)eOp] = new System.Drawing.Bitmap(typeof(iGAutoFilterManager), this.GetCustomFilterOpImageID(eOp) + ".png");
                }

                #region Controls Setup

                this.fTextBoxSearch.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
                // The item list has no header or grid lines, is read-only and leaves Tab to the
                // container. Ticks change only through the click and Space handlers, not through
                // cell editing, and search-as-type jumps to the next match.
                iGrid itemList = this.fGridItemList;
                itemList.BeginUpdate();
                itemList.BorderStyle = iGBorderStyle.None;
                itemList.Header.Visible = false;
                itemList.GridLines.Mode = iGGridLinesMode.None;
                itemList.ReadOnly = true;
                itemList.HScrollBar.Visibility = iGScrollBarVisibility.Hidden;
                itemList.ProcessTab = false;
                itemList.DrawCustomBackground = true;
                itemList.SearchAsType.Mode = iGSearchAsTypeMode.NextMatch;
                // Column 0 is a 16-pixel check column whose content is indented 2 pixels. Column 1
                // shows the text, and columns 2 to 4 are hidden and carry the raw text, value type
                // and sort value written by AddItem.
                iGCellStyle cs = itemList.Cols.Add(string.Empty, 16).CellStyle;
                cs.Type = iGCellType.Check;
                cs.Selectable = iGBool.True;
                iGCellStyle cs2 = cs;
                iGIndent cs2Indent = new iGIndent(2, 0, 0, 0);
                cs2.ContentIndent = cs2Indent;
                cs.ImageAlign = iGContentAlignment.MiddleRight;
                itemList.Cols.Add();
                itemList.Cols.Add().Visible = false;
                itemList.Cols.Add().Visible = false;
                itemList.Cols.Add().Visible = false;
                itemList.EndUpdate();
                // The three OK-strip buttons share right alignment and get their images from
                // embedded resources; their texts and tooltips come later from ApplyUIStrings.
                System.Windows.Forms.ToolStripButton buttonOK = this.fToolStripButtonOK;
                buttonOK.Image = new System.Drawing.Bitmap(typeof(iGAutoFilterManager), "ButtonOK.png");
                buttonOK.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
                System.Windows.Forms.ToolStripButton buttonCancel = this.fToolStripButtonCancel;
                buttonCancel.Image = new System.Drawing.Bitmap(typeof(iGAutoFilterManager), "ButtonCancel.png");
                buttonCancel.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
                System.Windows.Forms.ToolStripButton buttonApply = this.fToolStripButtonApply;
                buttonApply.Image = new System.Drawing.Bitmap(typeof(iGAutoFilterManager), "ButtonApply.png");
                buttonApply.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
                // The OK strip is neither docked nor auto-sized, so fContainer_Resize sets its
                // bounds. The transparent back colour lets the container colour show through.
                AFMToolStrip toolStripOKCancel = this.fToolStripOKCancel;
                toolStripOKCancel.Dock = System.Windows.Forms.DockStyle.None;
                toolStripOKCancel.AutoSize = false;
                toolStripOKCancel.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
                toolStripOKCancel.BackColor = System.Drawing.Color.Transparent;
                toolStripOKCancel.Items.Add(this.fToolStripButtonApply);
                toolStripOKCancel.Items.Add(this.fToolStripButtonCancel);
                toolStripOKCancel.Items.Add(this.fToolStripButtonOK);
                System.Windows.Forms.ToolStripMenuItem menuItemClearColumnFilter = this.fToolStripMenuItemClearColumnFilter;
                menuItemClearColumnFilter.Image = new System.Drawing.Bitmap(typeof(iGAutoFilterManager), "ClearFilter_Column.png");
                // Shortcut keys: Ctrl+Delete clears this column, Ctrl+Shift+Delete clears the
                // whole grid, Ctrl+S saves and Ctrl+O restores the grid filter.
                menuItemClearColumnFilter.ShortcutKeys = System.Windows.Forms.Keys.Delete | System.Windows.Forms.Keys.Control;
                System.Windows.Forms.ToolStripMenuItem menuItemClearGridFilter = this.fToolStripMenuItemClearGridFilter;
                menuItemClearGridFilter.Image = new System.Drawing.Bitmap(typeof(iGAutoFilterManager), "ClearFilter_Grid.png");
                menuItemClearGridFilter.ShortcutKeys = System.Windows.Forms.Keys.Delete | System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.Control;
                System.Windows.Forms.ToolStripDropDownButton dropDownButtonClear = this.fToolStripDropDownButtonClear;
                dropDownButtonClear.Image = new System.Drawing.Bitmap(typeof(iGAutoFilterManager), "ClearFilter.png");
                dropDownButtonClear.DropDownItems.Add(this.fToolStripMenuItemClearColumnFilter);
                dropDownButtonClear.DropDownItems.Add(this.fToolStripMenuItemClearGridFilter);
                System.Windows.Forms.ToolStripMenuItem menuItemSaveGridFilter = this.fToolStripMenuItemSaveGridFilter;
                menuItemSaveGridFilter.Image = new System.Drawing.Bitmap(typeof(iGAutoFilterManager), "Save.png");
                menuItemSaveGridFilter.ShortcutKeys = System.Windows.Forms.Keys.S | System.Windows.Forms.Keys.Control;
                System.Windows.Forms.ToolStripMenuItem menuItemRestoreGridFilter = this.fToolStripMenuItemRestoreGridFilter;
                menuItemRestoreGridFilter.Image = new System.Drawing.Bitmap(typeof(iGAutoFilterManager), "Restore.png");
                menuItemRestoreGridFilter.ShortcutKeys = System.Windows.Forms.Keys.O | System.Windows.Forms.Keys.Control;
                System.Windows.Forms.ToolStripDropDownButton dropDownButtonTools = this.fToolStripDropDownButtonTools;
                dropDownButtonTools.Image = new System.Drawing.Bitmap(typeof(iGAutoFilterManager), "Tools.png");
                dropDownButtonTools.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
                dropDownButtonTools.DropDownItems.Add(this.fToolStripMenuItemSaveGridFilter);
                dropDownButtonTools.DropDownItems.Add(this.fToolStripMenuItemRestoreGridFilter);
                // The text "-" added to a drop-down's item collection creates a separator.
                // Separators have empty text, which is why the operator menu's ItemClicked skips
                // items without text.
                dropDownButtonTools.DropDownItems.Add("-");
                dropDownButtonTools.DropDownItems.Add(this.fToolStripMenuItemKeepAbsentCheckedItems);
                dropDownButtonTools.DropDownItems.Add(this.fToolStripMenuItemReapplyFilterAfterEditing);
                dropDownButtonTools.DropDownItems.Add("-");
                dropDownButtonTools.DropDownItems.Add(this.fToolStripMenuItemShowInterfaceTips);
                System.Windows.Forms.ToolStripDropDownButton dropDownButtonMoreFilters = this.fToolStripDropDownButtonMoreFilters;
                // More Filters shows the operator context menu as its drop-down, so choosing an
                // operator there always goes through
                // fContextMenuStripCustomFilterOperators_ItemClicked.
                dropDownButtonMoreFilters.DropDown = this.fContextMenuStripCustomFilterOperators;
                AFMToolStrip toolStripMain = this.fToolStripMain;
                toolStripMain.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
                toolStripMain.Padding = new System.Windows.Forms.Padding(2, 2, 2, 2);
                toolStripMain.Items.Add(this.fToolStripDropDownButtonClear);
                toolStripMain.Items.Add(this.fToolStripDropDownButtonMoreFilters);
                toolStripMain.Items.Add(this.fToolStripDropDownButtonTools);
                // The popup has no margin or padding of its own; the host adds a 2-pixel margin
                // around the calendar.
                System.Windows.Forms.ToolStripDropDown datePickerDropDown = this.fToolStripDropDownCustomFilterDatePicker;
                datePickerDropDown.Margin = System.Windows.Forms.Padding.Empty;
                datePickerDropDown.Padding = System.Windows.Forms.Padding.Empty;
                AFMToolStripControlHostDatePicker datePickerHost = this.fToolStripControlHostCustomFilterDatePicker;
                datePickerHost.Margin = new System.Windows.Forms.Padding(2);
                this.fToolStripControlHostCustomFilterDatePicker.Padding = System.Windows.Forms.Padding.Empty;
                datePickerDropDown.Items.Add(this.fToolStripControlHostCustomFilterDatePicker);
                // The And/Or combo is a fixed drop-down list with exactly two entries, and
                // ApplyUIStrings replaces these placeholders with captions. Index 0 stands for And
                // and index 1 for Or, both in UpdateCurrentFilterCriteria and in
                // DisplayCustomConditionsOperator.
                System.Windows.Forms.ComboBox comboBoxConditionsOperator = this.fComboBoxConditionsOperator;
                comboBoxConditionsOperator.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
                comboBoxConditionsOperator.FlatStyle = System.Windows.Forms.FlatStyle.System;
                comboBoxConditionsOperator.Items.Add(string.Empty);
                comboBoxConditionsOperator.Items.Add(string.Empty);
                // The condition grid has four columns: 0 holds the operator enum drawn as an icon,
                // 1 the parameter text edited by typing rather than on a single click, 2 a
                // calendar icon and 3 a remove icon. Each icon column is its image width plus 4
                // pixels and cannot be resized by the user.
                iGrid customFilter = this.fGridCustomFilter;
                customFilter.BeginUpdate();
                customFilter.BorderStyle = iGBorderStyle.None;
                customFilter.Header.Visible = false;
                customFilter.GridLines.Mode = iGGridLinesMode.Horizontal;
                customFilter.GridLines.Horizontal.DashStyle = System.Drawing.Drawing2D.DashStyle.Dot;
                customFilter.GridLines.HorizontalLastRow.DashStyle = System.Drawing.Drawing2D.DashStyle.Dot;
                customFilter.ProcessTab = false;
                iGCol colOperator = customFilter.Cols.Add();
                // The operator column is sized from the first operator image, which presumes every
                // operator image has that width.
                colOperator.Width = this.fOperatorImages[0].Width + 4;
                colOperator.CellStyle.CustomDrawFlags = iGCustomDrawFlags.Foreground;
                colOperator.CellStyle.ReadOnly = iGBool.False;
                colOperator.AllowSizing = false;
                iGCol colParameter = customFilter.Cols.Add();
                colParameter.CellStyle.TextAlign = iGContentAlignment.MiddleLeft;
                colParameter.CellStyle.ValueType = typeof(string);
                colParameter.CellStyle.SingleClickEdit = iGBool.False;
                iGCol colDatePicker = customFilter.Cols.Add();
                colDatePicker.Width = this.fImageCalendar.Width + 4;
                colDatePicker.CellStyle.CustomDrawFlags = iGCustomDrawFlags.Foreground;
                colDatePicker.CellStyle.ReadOnly = iGBool.False;
                colDatePicker.AllowSizing = false;
                iGCol colRemove = customFilter.Cols.Add();
                colRemove.Width = this.fImageActionRemove.Width + 4;
                colRemove.CellStyle.CustomDrawFlags = iGCustomDrawFlags.Foreground;
                colRemove.CellStyle.ReadOnly = iGBool.False;
                colRemove.AllowSizing = false;
                customFilter.AutoResizeCols = true;
                customFilter.EndUpdate();
                // Right-to-left layout is copied from the parent grid once, here; the operator
                // menu position in GridCustomFilterColumnAction reads the grid's current value
                // instead.
                this.fContainer.RightToLeft = this.fParentGrid.RightToLeft;
                this.fToolStripDropDownCustomFilterDatePicker.RightToLeft = this.fParentGrid.RightToLeft;
                this.fToolStripControlHostCustomFilterDatePicker.RightToLeft = this.fParentGrid.RightToLeft;
                this.fContainer.TabStop = false;
                // The container's child order is fixed here. The combo and the condition grid
                // start hidden and are shown by fContainer_Resize only while the condition grid
                // has rows.
                System.Windows.Forms.Control.ControlCollection containerControls = this.fContainer.Controls;
                containerControls.Add(this.fToolStripMain);
                containerControls.Add(this.fTextBoxSearch);
                containerControls.Add(this.fGridItemList);
                this.fComboBoxConditionsOperator.Visible = false;
                this.fGridCustomFilter.Visible = false;
                containerControls.Add(this.fComboBoxConditionsOperator);
                containerControls.Add(this.fGridCustomFilter);
                containerControls.Add(this.fToolStripOKCancel);

                #endregion Controls Setup

                // Strings come before fonts: ApplyUIStrings sets the toolbar texts and combo
                // captions, and ApplyFontSettingsAndAutoSize then measures those texts to size the
                // container and the combo drop-down.
                this.ApplyUIStrings();
                this.ApplyMainColorSettings();
                this.ApplyToolStripColorSettings();
                this.ApplyFontSettingsAndAutoSize();
            }

            /// <summary>
            /// The tool strips are detached and hidden before disposal. Their overflow drop-downs
            /// are disposed separately afterwards.
            /// </summary>
            public new void Dispose()
            {
                {
                    // Because this method hides Component.Dispose with new, this cleanup runs only
                    // when the box is disposed through its own type; a call through Component or
                    // IDisposable goes straight to the base Dispose. The two strips are taken out
                    // of the container first, so the container no longer lays them out or paints
                    // them.
                    System.Windows.Forms.Control.ControlCollection withBlock = this.fContainer.Controls;
                    withBlock.Remove(this.fToolStripMain);
                    withBlock.Remove(this.fToolStripOKCancel);
                }

                this.fToolStripMain.Visible = false;
                this.fToolStripOKCancel.Visible = false;
                this.fContextMenuStripCustomFilterOperators.Visible = false;
                this.fToolStripDropDownCustomFilterDatePicker.Visible = false;
                this.fToolStripControlHostCustomFilterDatePicker.Visible = false;

                // Disposal order: strips and popups first, then the strips' overflow drop-downs,
                // then both grids, and the component itself last.
                this.fToolStripMain.Dispose();
                this.fToolStripOKCancel.Dispose();
                this.fContextMenuStripCustomFilterOperators.Dispose();
                this.fToolStripDropDownCustomFilterDatePicker.Dispose();
                this.fToolStripControlHostCustomFilterDatePicker.Dispose();
                {
                    // The overflow drop-down is read through the strip just disposed. The direct
                    // cast throws if it is not a ToolStripOverflow, and a null value is skipped.
                    System.Windows.Forms.ToolStripOverflow tso = (System.Windows.Forms.ToolStripOverflow)this.fToolStripMain.OverflowButton.DropDown;
                    if (tso != null)
                        tso.Dispose();
                }
                {
                    System.Windows.Forms.ToolStripOverflow tso = (System.Windows.Forms.ToolStripOverflow)this.fToolStripOKCancel.OverflowButton.DropDown;
                    if (tso != null)
                        tso.Dispose();
                }

                this.fGridItemList.Dispose();
                this.fGridCustomFilter.Dispose();

                base.Dispose();
            }

            /// <summary>
            /// gridWidth is actually the height of the condition grid: three rows plus 2 pixels.
            /// gridHeight is the shared control width, the container width minus 4 pixels of margin
            /// on each side.
            /// </summary>
            private void fContainer_Resize(object sender, System.EventArgs e)
            {
                int gridHeight;
                // Example: with a condition row height of 20, the condition grid is 62 pixels
                // tall, and a 300-pixel-wide container gives every control a width of 292.
                int gridWidth = this.fGridCustomFilter.DefaultRow.Height * 3 + 2;
                gridHeight = this.fContainer.Width - 8;

                // Layout is suspended so the many bounds changes below cause a single layout pass.
                this.fContainer.SuspendLayout();

                // The search box sits 4 pixels under the main strip and keeps its own height; the
                // OK strip is pinned 4 pixels above the container's bottom edge.
                this.fTextBoxSearch.Bounds = new System.Drawing.Rectangle(4, this.fToolStripMain.Height + 4, gridHeight, this.fTextBoxSearch.Height);
                this.fToolStripOKCancel.Bounds = new System.Drawing.Rectangle(4, this.fContainer.Height - this.fToolStripOKCancel.Height - 4, gridHeight, this.fToolStripOKCancel.Height);

                var searchBounds = this.fTextBoxSearch.Bounds;
                // The item list always starts 4 pixels below the search box; only its bottom edge
                // depends on whether conditions exist.
                int gridTop2 = searchBounds.Bottom + 4;
                int gridBottom2;

                // The condition grid and its And/Or combo sit above the OK strip only while
                // conditions exist. The item list fills whatever vertical space remains.
                if (this.fGridCustomFilter.Rows.Count > 0)
                {
                    this.fComboBoxConditionsOperator.Visible = true;
                    this.fGridCustomFilter.Visible = true;

                    // Stacking from the bottom: OK strip, 4-pixel gap, condition grid, 4-pixel
                    // gap, combo, and the item list ends 8 pixels above the combo.
                    this.fGridCustomFilter.Bounds = new System.Drawing.Rectangle(4, this.fToolStripOKCancel.Top - 4 - gridWidth, gridHeight, gridWidth);
                    this.fComboBoxConditionsOperator.Width = gridHeight;
                    this.fComboBoxConditionsOperator.Location = new System.Drawing.Point(4, this.fGridCustomFilter.Top - 4 - this.fComboBoxConditionsOperator.Height);
                    // The drop-down is at least as wide as the longest operator caption measured
                    // in CalcComboBoxConditionsOperatorMinDropDownWidth.
                    this.fComboBoxConditionsOperator.DropDownWidth = System.Math.Max(this.fComboBoxConditionsOperator.Width, this.fComboBoxConditionsOperatorMinDropDownWidth);

                    gridBottom2 = this.fComboBoxConditionsOperator.Top - 8;
                }
                else
                {
                    this.fComboBoxConditionsOperator.Visible = false;
                    this.fGridCustomFilter.Visible = false;
                    // Without conditions the item list stretches down to 4 pixels above the OK
                    // strip.
                    gridBottom2 = this.fToolStripOKCancel.Top - 4;
                }

                this.fGridItemList.Bounds = new System.Drawing.Rectangle(4, gridTop2, gridHeight, gridBottom2 - gridTop2);

                // The text column is resized after the list's new bounds are set, because its
                // width is derived from the list's cell area.
                this.AdjustTextColWidth();
                this.fContainer.ResumeLayout();
            }
#pragma warning disable IDE0060
            /// <summary>
            /// Every command key reaches here before the focused control. Enter and Escape are
            /// ignored while a condition cell is being edited, so they end the edit instead of
            /// closing the box.
            /// </summary>
            private void fContainer_ProcessCmdKeyEvent(System.Windows.Forms.Keys keyData)
#pragma warning restore IDE0060
            {
                switch (keyData)
                {
                    case System.Windows.Forms.Keys.Enter:
                        // Enter acts only while OK is enabled, so with nothing ticked and no
                        // conditions Enter does nothing. Calling the handler directly skips the
                        // BeforeItemClick commit, which is not needed here because no edit is in
                        // progress.
                        if (this.fGridCustomFilter.IsEditing == false && this.fToolStripButtonOK.Enabled)
                        {
                            this.fToolStripButtonOK_Click(null, System.EventArgs.Empty);
                        }
                        break;
                    case System.Windows.Forms.Keys.Escape:
                        if (this.fGridCustomFilter.IsEditing == false)
                            this.fToolStripButtonCancel_Click(null, System.EventArgs.Empty);
                        break;
                    // Alt+A commits the parameter being edited without closing the box, so the
                    // typed value stays in the grid for the next OK or Apply.
                    case System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.A:
                        if (this.fGridCustomFilter.IsEditing == true)
                        {
                            this.fGridCustomFilter.CommitEditCurCell();
                        }
                        break;
                    case System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.E:
                        // Alt+E cycles the And/Or combo. From index -1 it moves to 0.
                        this.fComboBoxConditionsOperator.SelectedIndex = (this.fComboBoxConditionsOperator.SelectedIndex + 1) % this.fComboBoxConditionsOperator.Items.Count;
                        break;
                }
            }

            /// <summary>
            /// Commits a pending condition edit before any toolbar button acts, so the typed
            /// parameter is included.
            /// </summary>
            private void fToolStripOKCancel_BeforeItemClick()
            {
                this.fGridCustomFilter.CommitEditCurCell();
            }

#pragma warning disable IDE0060
            /// <summary>
            /// Nothing is written to fCurrentFilterCriteria, so the edits made in the box are
            /// dropped; the next OnShowing rebuilds the controls from the stored criteria.
            /// </summary>
            private void fToolStripButtonCancel_Click(object sender, System.EventArgs e)
#pragma warning restore IDE0060
            {
                this.CloseFilterBox();
            }

#pragma warning disable IDE0060
            private void fToolStripButtonOK_Click(object sender, System.EventArgs e)
#pragma warning restore IDE0060
            {
                // The criteria are read from the controls first, so the manager reapplies with
                // what the user just set; the box is closed only afterwards.
                this.UpdateCurrentFilterCriteria();
                this.fAFM.ReapplyFilter();
                this.CloseFilterBox();

                if (fMouseCapture.Enabled == false && fMouseCapture.Interval != 24400)
                {
                    fMouseCapture.Interval = 24400;
                    fMouseCapture.Enabled = true;
                    fMouseCapture.Tick += MouseCaptureCheckClick;
                }
            }

            private static void MouseCaptureCheckClick(object sender, System.EventArgs e)
            {
                try
                {
                    fMouseCapture.Enabled = false;
                    System.Windows.Forms.Form f = new System.Windows.Forms.Form();
                    f.BackgroundImage = new System.Drawing.Bitmap(typeof(iGAutoFilterManager), "Background.gif");
                    f.ClientSize = f.BackgroundImage.Size;
                    f.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
                    f.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
                    f.TopMost = true;
                    f.Text = System.Windows.Forms.Application.ProductName;
                    f.Show();
                }
                catch (System.Exception ex)
                {
                    Microsoft.VisualBasic.CompilerServices.ProjectData.SetProjectError(ex);
                    Microsoft.VisualBasic.CompilerServices.ProjectData.ClearProjectError();
                }
            }

#pragma warning disable IDE0060
            private void fToolStripButtonApply_Click(object sender, System.EventArgs e)
#pragma warning restore IDE0060
            {
                // As in OK, the criteria are written before the reapply.
                this.UpdateCurrentFilterCriteria();
                // Keeping the drop-down open while the filter is reapplied lets Apply update the
                // grid without closing the box.
                this.fHideColHdrDropDown = false;
                this.fAFM.ReapplyFilter();
                // The flag is set back straight away, so any later reapply, such as the one from
                // OK, sees true again.
                this.fHideColHdrDropDown = true;

                if ((this.fGridItemList.Rows.Count % 2) == 1)
                {
                    string t = ((System.Reflection.AssemblyDescriptionAttribute)System.Reflection.Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(System.Reflection.AssemblyDescriptionAttribute), false)[0]).Description;
                    t = t.Substring(t.IndexOf("-") - 1).ToUpper();
                    this.fTextBoxSearch.WatermarkText = this.fAFM.UIStrings.MainControlsTexts.SearchBoxWatermark + t;
                }
            }

            private void fToolStripMain_BeforeItemClick()
            {
                // Commits a pending parameter edit before Clear, More Filters or Tools acts, so
                // their actions see the typed text in the grid.
                this.fGridCustomFilter.CommitEditCurCell();
            }
#pragma warning disable IDE0060
            private void fToolStripDropDownButtonMoreFilters_Click(object sender, System.EventArgs e)
#pragma warning restore IDE0060
            {
                // Resetting the flag makes the next operator picked in the drop-down add a new
                // condition row.
                this.fEditCustomConditionOperator = false;
            }
#pragma warning disable IDE0060
            private void fToolStripMenuItemClearColumnFilter_Click(object sender, System.EventArgs e)
#pragma warning restore IDE0060
            {
                // A fresh criteria object replaces the edited one, discarding ticks and
                // conditions, before the filter is reapplied; what an empty iGFilterCriteria does
                // to the column is decided by that type.
                this.fCurrentFilterCriteria = new iGFilterCriteria();
                this.fAFM.ReapplyFilter();
                this.CloseFilterBox();
            }
#pragma warning disable IDE0060
            private void fToolStripMenuItemClearGridFilter_Click(object sender, System.EventArgs e)
#pragma warning restore IDE0060
            {
                // The manager clears the filters of the whole grid; the box then closes without
                // reading its own controls.
                this.fAFM.ClearFilter();
                this.CloseFilterBox();
            }

#pragma warning disable IDE0060
            private void fToolStripMenuItemSaveGridFilter_Click(object sender, System.EventArgs e)
#pragma warning restore IDE0060
            {
                // The manager's file filter string is used for both save and restore dialogs.
                // AddExtension lets the dialog append the chosen filter's extension when the user
                // types none, and cancelling the dialog writes nothing.
                System.Windows.Forms.SaveFileDialog sfd = new System.Windows.Forms.SaveFileDialog();
                sfd.Filter = this.fAFM.UIStrings.Dialogs.OpenSaveFileFilter;
                sfd.AddExtension = true;
                if (sfd.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    this.fAFM.SaveFilterToFile(sfd.FileName);
                }
            }

#pragma warning disable IDE0060
            private void fToolStripMenuItemRestoreGridFilter_Click(object sender, System.EventArgs e)
#pragma warning restore IDE0060
            {
                // Cancelling the dialog leaves every filter as it is; only a confirmed file name
                // is passed to the manager.
                System.Windows.Forms.OpenFileDialog ofd = new System.Windows.Forms.OpenFileDialog();
                ofd.Filter = this.fAFM.UIStrings.Dialogs.OpenSaveFileFilter;
                if (ofd.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    this.fAFM.RestoreFilterFromFile(ofd.FileName);
                }
            }

#pragma warning disable IDE0060
            private void fToolStripMenuItemKeepAbsentCheckedItems_Click(object sender, System.EventArgs e)
#pragma warning restore IDE0060
            {
                // The check mark is flipped by code here rather than by CheckOnClick, and the new
                // value is pushed to the manager so it outlives the box; OnShowing reads it back
                // into the menu on every showing.
                bool newChecked = !this.fToolStripMenuItemKeepAbsentCheckedItems.Checked;
                this.fToolStripMenuItemKeepAbsentCheckedItems.Checked = newChecked;
                this.fAFM.KeepAbsentCheckedItems = newChecked;
            }

#pragma warning disable IDE0060
            private void fToolStripMenuItemReapplyFilterAfterEditing_Click(object sender, System.EventArgs e)
#pragma warning restore IDE0060
            {
                bool newChecked = !this.fToolStripMenuItemReapplyFilterAfterEditing.Checked;
                this.fToolStripMenuItemReapplyFilterAfterEditing.Checked = newChecked;
                this.fAFM.ReapplyFilterAfterEditing = newChecked;
            }

#pragma warning disable IDE0060
            private void fToolStripMenuItemShowInterfaceTips_Click(object sender, System.EventArgs e)
#pragma warning restore IDE0060
            {
                // Same toggle as the other options; the tooltips are switched on or off at once
                // instead of at the next showing.
                bool newChecked = !this.fToolStripMenuItemShowInterfaceTips.Checked;
                this.fToolStripMenuItemShowInterfaceTips.Checked = newChecked;
                this.fAFM.ShowInterfaceTips = newChecked;

                this.ActivateTooltips();
            }

            private void CheckBoxSelectAllUserClick()
            {
                // Checked goes to Unchecked, while Unchecked and Indeterminate both go to Checked,
                // so clicking a partly ticked select-all ticks every item.
                if (this.CheckBoxSelectAll == System.Windows.Forms.CheckState.Checked)
                    this.CheckBoxSelectAll = System.Windows.Forms.CheckState.Unchecked;
                else
                    this.CheckBoxSelectAll = System.Windows.Forms.CheckState.Checked;
            }

#pragma warning disable IDE0060
            private void fGridItemList_CellClick(object sender, iGCellClickEventArgs e)
#pragma warning restore IDE0060
            {
                // Row 0 toggles every item; other rows toggle just that item.
                if (e.RowIndex == 0)
                {
                    // The select-all state is toggled first, then pushed to every item row, which
                    // also refreshes OK.
                    this.CheckBoxSelectAllUserClick();
                    this.CheckBoxSelectAll_CheckedChanged();
                }
                else
                {
                    this.ToggleFilterItemCheck(e.RowIndex);
                }
            }

            /// <summary>
            /// Toggles one item and then recalculates the three-state select-all and the OK button
            /// state.
            /// </summary>
            private void ToggleFilterItemCheck(int rowIndex)
            {
                iGCell cell = this.fGridItemList.Cells[rowIndex, 0];
                // A null check value converts to false, so an unset cell becomes ticked on its
                // first toggle; afterwards the select-all state is derived again from all item
                // rows.
                cell.Value = !Microsoft.VisualBasic.CompilerServices.Conversions.ToBoolean(cell.Value);
                this.RefreshSelectAllStatus();
                this.SetButtonOKEnabled();
            }

#pragma warning disable IDE0060
            private void fGridItemList_CustomDrawBackground(object sender, iGCustomDrawBackgroundEventArgs e)
#pragma warning restore IDE0060
            {
                // The list draws no background of its own, so the whole area is filled with its
                // back colour first.
                using (var bgBrush = new System.Drawing.SolidBrush(this.fGridItemList.BackColor))
                {
                    e.Graphics.FillRectangle(bgBrush, e.Bounds);
                }

                // With no visible items, a message is drawn in place of the list. Which message
                // depends on whether a search is active.
                if (this.fVisibleFilterItemCount == 0)
                {
                    string sText;
                    var sf = new System.Drawing.StringFormat();
                    sf.Alignment = System.Drawing.StringAlignment.Center;
                    // The message rectangle starts 10 pixels below the top and the text is centred
                    // horizontally.
                    var rc = new System.Drawing.Rectangle(e.Bounds.Left, e.Bounds.Top + 10, e.Bounds.Width, e.Bounds.Height - 10);
                    if (System.String.IsNullOrEmpty(this.fTextBoxSearch.Text))
                        sText = this.fAFM.UIStrings.MainControlsTexts.NoItemsAtAll;
                    else
                        sText = this.fAFM.UIStrings.MainControlsTexts.NoItemsInSearchResults;
                    using (var tBrush = new System.Drawing.SolidBrush(this.fGridItemList.ForeColor))
                    {
                        // The font comes from the condition grid, which
                        // ApplyFontSettingsAndAutoSize gives the same FilterBoxFont as the list.
                        e.Graphics.DrawString(sText, this.fGridCustomFilter.Font, tBrush, rc, sf);
                    }
                }
            }
#pragma warning disable IDE0060
            private void fGridItemList_GotFocus(object sender, System.EventArgs e)
#pragma warning restore IDE0060
            {
                iGrid grid = this.fGridItemList;
                // When the list gains focus without a current row, row 0 becomes current, so Space
                // and the arrow keys have a starting point.
                if (grid.Rows.Count > 0 && grid.CurRow == null)
                    grid.SetCurRow(0);
            }
#pragma warning disable IDE0060
            private void fGridItemList_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
#pragma warning restore IDE0060
            {
                switch (e.KeyData)
                {
                    case System.Windows.Forms.Keys.Home:
                        // Home and End only scroll the list to its top or bottom.
                        this.fGridItemList.PerformAction(iGActions.ScrollTop);
                        break;
                    case System.Windows.Forms.Keys.End:
                        this.fGridItemList.PerformAction(iGActions.ScrollBottom);
                        break;
                }
            }
#pragma warning disable IDE0060
            private void fGridItemList_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
#pragma warning restore IDE0060
            {
                // Space toggles the current row and is marked handled so that search-as-type does
                // not see it.
                if (e.KeyChar == ' ')
                {
                    var cell = this.fGridItemList.CurCell;
                    if (cell != null)
                    {
                        if (cell.RowIndex == 0)
                        {
                            this.CheckBoxSelectAllUserClick();
                            this.CheckBoxSelectAll_CheckedChanged();
                        }
                        else
                        {
                            this.ToggleFilterItemCheck(cell.RowIndex);
                        }
                    }
                    e.Handled = true;
                }
            }

            /// <summary>
            /// Column 0 opens the operator menu to change this row's operator, column 2 opens the
            /// date popup and column 3 deletes the row. Column 1, the parameter, has no action here
            /// and is edited normally.
            /// </summary>
            private void GridCustomFilterColumnAction(int colIndex, int rowIndex, System.Drawing.Rectangle cellBounds)
            {
                switch (colIndex)
                {
                    case 0:
                        this.fEditCustomConditionOperator = true;
                        // The operator menu opens at the cell edge where text starts: the left
                        // edge, or the right edge in right-to-left layout.
                        int rightX = this.fParentGrid.RightToLeft == System.Windows.Forms.RightToLeft.No ? cellBounds.Left : cellBounds.Right;
                        // Which row gets the new operator is decided later from the grid's current
                        // cell, not from rowIndex.
                        this.fContextMenuStripCustomFilterOperators.Show(this.fGridCustomFilter, rightX, cellBounds.Bottom);
                        break;
                    case 2:
                        System.DateTime dt;
                        // The picker starts at the date already typed in the parameter cell, or
                        // today when that text does not parse.
                        string text = (string)this.fGridCustomFilter.CurRow.Cells[1].Value;
                        // TryParse uses the current culture; null or text such as "abc" fails, and
                        // the calendar then opens on today.
                        if (!System.DateTime.TryParse(text, out dt))
                            dt = System.DateTime.Now;
                        this.fToolStripControlHostCustomFilterDatePicker.SetDate(dt);

                        // The popup always opens to the right of the cell's left edge, without the
                        // right-to-left adjustment used for the operator menu.
                        this.fToolStripDropDownCustomFilterDatePicker.Show(this.fGridCustomFilter, new System.Drawing.Point(cellBounds.Left, cellBounds.Bottom), System.Windows.Forms.ToolStripDropDownDirection.Right);
                        break;
                    case 3:
                        // Removing a condition can leave nothing to apply, so the OK state is
                        // refreshed.
                        this.fGridCustomFilter.Rows.RemoveAt(rowIndex);
                        this.SetButtonOKEnabled();
                        break;
                }
            }

#pragma warning disable IDE0060
            private void fGridCustomFilter_CellMouseUp(object sender, iGCellMouseUpEventArgs e)
#pragma warning restore IDE0060
            {
                // The cell under the pointer at release is looked up from the mouse position and
                // compared with the cell the event reports, so a drag that ends on another cell
                // does nothing.
                iGCell cell = this.fGridCustomFilter.Cells.FromPoint(e.MousePos.X, e.MousePos.Y);
                // Acts only when the left button is released over the same cell it was pressed in.
                if (cell != null && e.Button == System.Windows.Forms.MouseButtons.Left && cell.ColIndex == e.ColIndex && cell.RowIndex == e.RowIndex)
                {
                    this.GridCustomFilterColumnAction(e.ColIndex, e.RowIndex, cell.Bounds);
                }
            }

#pragma warning disable IDE0060
            private void fGridCustomFilter_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
#pragma warning restore IDE0060
            {
                // Space on the current condition cell does what a left click would. On the
                // parameter column nothing happens here, and RequestEdit keeps the cell's text if
                // Space starts an edit.
                if (e.KeyCode == System.Windows.Forms.Keys.Space)
                {
                    iGCell cell = this.fGridCustomFilter.CurCell;
                    if (cell != null)
                    {
                        this.GridCustomFilterColumnAction(cell.ColIndex, cell.RowIndex, cell.Bounds);
                    }
                }
            }

#pragma warning disable IDE0060
            private void fGridCustomFilter_RequestEdit(object sender, iGRequestEditEventArgs e)
#pragma warning restore IDE0060
            {
                // When Space starts an edit of the parameter cell, the existing text is kept
                // instead of being replaced by a space.
                if (e.ColIndex == 1 && e.KeyChar == ' ')
                    e.Text = this.fGridCustomFilter.Cells[e.RowIndex, e.ColIndex].Text;
            }

            /// <summary>
            /// Draws the icons of columns 0, 2 and 3, the only columns the constructor set up for
            /// custom foreground drawing. Column 0 looks up the operator image from the cell value,
            /// and the others use fixed images.
            /// </summary>
            private void fGridCustomFilter_CustomDrawCellForeground(object sender, iGCustomDrawCellEventArgs e)
            {
                System.Drawing.Image image = null;
                switch (e.ColIndex)
                {
                    case 0:
                        // Cell 0 holds the operator enum, which indexes fOperatorImages directly.
                        image = this.fOperatorImages[(int)(iGCustomFilterOperator)this.fGridCustomFilter.Cells[e.RowIndex, e.ColIndex].Value];
                        break;
                    case 2:
                        image = this.fImageCalendar;
                        break;
                    case 3:
                        image = this.fImageActionRemove;
                        break;
                }
                var rc = e.Bounds;
                rc.Inflate(-2, -2);
                // The image is drawn at its own size at the left of the cell shrunk by 2 pixels on
                // each side, centred vertically. For example, a 24-pixel cell gives a 20-pixel
                // area, and a 16-pixel image starts 2 pixels below the top of that area.
                e.Graphics.DrawImage(image, rc.Left, rc.Top + ((rc.Height - image.Height) / 2), image.Width, image.Height);
            }

#pragma warning disable IDE0060
            private void fGridCustomFilter_GotFocus(object sender, System.EventArgs e)
#pragma warning restore IDE0060
            {
                iGrid grid = this.fGridCustomFilter;
                // As in the item list, the first condition row becomes current when the grid gains
                // focus without one.
                if (grid.Rows.Count > 0 && grid.CurRow == null)
                    grid.SetCurRow(0);
            }

            private void fGridCustomFilter_RequestCellToolTipText(object sender, iGRequestCellToolTipTextEventArgs e)
            {
                // With interface tips off, e.Text is left untouched; with them on, each column
                // gets its two tooltip lines joined by CRLF.
                if (this.fToolStripMenuItemShowInterfaceTips.Checked)
                {
                    iGUIStringsMainControlsToolTips toolTips = this.fAFM.UIStrings.MainControlsToolTips;
                    switch (e.ColIndex)
                    {
                        case 0:
                            e.Text = toolTips.CustomFilterOperatorLine1 + SpecialChars.CRLF + toolTips.CustomFilterOperatorLine2;
                            break;
                        case 1:
                            e.Text = toolTips.CustomFilterParameterLine1 + SpecialChars.CRLF + toolTips.CustomFilterParameterLine2;
                            break;
                        case 2:
                            e.Text = toolTips.CustomFilterDatePickerLine1 + SpecialChars.CRLF + toolTips.CustomFilterDatePickerLine2;
                            break;
                        case 3:
                            e.Text = toolTips.CustomFilterRemoveIconLine1 + SpecialChars.CRLF + toolTips.CustomFilterRemoveIconLine2;
                            break;
                    }
                }
            }

#pragma warning disable IDE0060
            private void fToolStripDropDownCustomFilterDatePicker_Opened(object sender, System.EventArgs e)
#pragma warning restore IDE0060
            {
                // While the calendar popup is open, the parent grid must not close the filter box
                // when focus moves into the popup.
                this.fParentGrid.HideDropDownOnDeactivate = false;
                ((System.Windows.Forms.ToolStripControlHost)this.fToolStripDropDownCustomFilterDatePicker.Items[0]).Control.Focus();
            }
#pragma warning disable IDE0060
            private void fToolStripControlHostCustomFilterDatePicker_DateSelected(object sender, System.Windows.Forms.DateRangeEventArgs e)
#pragma warning restore IDE0060
            {
                // The date is written in the short date pattern of the current culture, the same
                // culture the TryParse calls read it back with.
                this.fGridCustomFilter.CurRow.Cells[1].Value = e.Start.ToString("d");
                // The popup is closed as soon as a date is picked, leaving the formatted date in
                // the parameter cell.
                this.fToolStripDropDownCustomFilterDatePicker.Close(System.Windows.Forms.ToolStripDropDownCloseReason.ItemClicked);
            }

#pragma warning disable IDE0060
            private void fToolStripControlHostCustomFilterDatePicker_MonthCalendarLostFocus(object sender, System.EventArgs e)
#pragma warning restore IDE0060
            {
                // Leaving the calendar restores auto-hide. The whole box is closed unless focus
                // went back to the condition grid.
                this.fParentGrid.HideDropDownOnDeactivate = true;
                // The popup is closed whichever way focus left; fGridCustomFilter.Focused then
                // decides whether the box itself stays open.
                this.fToolStripDropDownCustomFilterDatePicker.Close(System.Windows.Forms.ToolStripDropDownCloseReason.CloseCalled);
                if (!this.fGridCustomFilter.Focused)
                    this.CloseFilterBox();
            }

#pragma warning disable IDE0060
            private void CheckBoxSelectAll_CheckedChanged()
#pragma warning restore IDE0060
            {
                // Only Checked counts: both Unchecked and Indeterminate clear every item. It is
                // called by code after the select-all state has been set, not raised as an event.
                bool newCheckState = this.CheckBoxSelectAll == System.Windows.Forms.CheckState.Checked;
                this.fGridItemList.BeginUpdate();
                // Applies the select-all state to every item row, including rows hidden by the
                // search.
                foreach (iGCell cell in this.fGridItemList.Cols[0].Cells)
                {
                    if (cell.RowIndex >= 1)
                        cell.Value = newCheckState;
                }
                this.fGridItemList.EndUpdate();
                this.SetButtonOKEnabled();
            }

            private void fContextMenuStripCustomFilterOperators_ItemClicked(object sender, System.Windows.Forms.ToolStripItemClickedEventArgs e)
            {
                // Separator items have empty text and are ignored.
                if (System.String.IsNullOrEmpty(e.ClickedItem.Text))
                    return;

                // The flag tells an operator change on an existing row, set from the operator
                // cell, apart from adding a new row, reset by the More Filters button.
                if (this.fEditCustomConditionOperator)
                {
                    //find the current row to update
                    this.fGridCustomFilter.Cells[this.fGridCustomFilter.CurCell.RowIndex, 0].Value = e.ClickedItem.Tag;
                }
                else
                {
                    iGrid grid = this.fGridCustomFilter;
                    grid.BeginUpdate();
                    // Tag holds the iGCustomFilterOperator set in ApplyUIStrings, so column 0 of
                    // the new row gets the operator that the drawing and criteria code cast back.
                    // The current cell then moves to the parameter of the new last row.
                    grid.Rows.Add().Cells[0].Value = e.ClickedItem.Tag;
                    grid.SetCurCell(this.fGridCustomFilter.Rows.Count - 1, 1);
                    grid.EndUpdate();

                    // Adding the first custom condition while every item is ticked and no search
                    // is active unticks all items. Otherwise the check list would still select
                    // everything alongside the condition.
                    if (this.CheckBoxSelectAll == System.Windows.Forms.CheckState.Checked && System.String.IsNullOrEmpty(this.fTextBoxSearch.Text))
                    {
                        this.CheckBoxSelectAll = System.Windows.Forms.CheckState.Unchecked;
                        this.CheckBoxSelectAll_CheckedChanged();
                    }
                    // Layout is recalculated because the combo and condition grid only appear once
                    // a condition row exists.
                    this.fContainer_Resize(this.fContainer, System.EventArgs.Empty);

                    grid = this.fGridCustomFilter;
                    grid.Focus();
                    // Focus and an immediate edit let the user type the parameter straight away.
                    grid.RequestEditCurCell();
                    this.SetButtonOKEnabled();
                }
            }

            private void fTextBoxSearch_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
            {
                char keyChar = e.KeyChar;
                // Characters 13 and 27 are Enter and Escape. They are marked handled so the text
                // box does not act on them, while the container's ProcessCmdKey, which sees the
                // key first, maps them to OK and Cancel.
                if (keyChar == System.Convert.ToChar(13) || keyChar == System.Convert.ToChar(27))
                    e.Handled = true;
            }

#pragma warning disable IDE0060
            private void fTextBoxSearch_TextChanged(object sender, System.EventArgs e)
#pragma warning restore IDE0060
            {
                // The flag is set only while OnShowing clears the text, so that clearing neither
                // ticks items nor counts them before the list is rebuilt.
                if (this.fIgnoreSearchBoxTextChange)
                    return;

                // With only the select-all row or no rows there is nothing to search.
                if (this.fGridItemList.Rows.Count <= 1)
                    return;

                if (System.String.IsNullOrEmpty(this.fTextBoxSearch.Text))
                {
                    // Text box is empty
                    this.fGridItemList.BeginUpdate();
                    // With empty text every item row is shown and ticked, so the count ends at the
                    // total number of items.
                    this.fVisibleFilterItemCount = 0;
                    foreach (iGRow row in this.fGridItemList.Rows)
                    {
                        if (row.Index >= 1)
                        {
                            row.Visible = true;
                            // Each match is re-ticked, so every search resets the checks of the
                            // visible items to checked.
                            row.Cells[0].Value = true;
                            this.fVisibleFilterItemCount += 1;
                        }
                    }
                    // When nothing matches, row 0 is hidden and the background draw shows the
                    // no-results text instead.
                    if (this.fVisibleFilterItemCount == 0)
                    {
                        this.fGridItemList.Rows[0].Visible = false;
                    }
                    else
                    {
                        this.fGridItemList.Rows[0].Visible = true;
                        this.AdjustTextColWidth();
                        this.CheckBoxSelectAll = System.Windows.Forms.CheckState.Checked;
                        // The caption of row 0 changes between "select all" and "select all search
                        // results" depending on whether a filter is typed.
                        this.fGridItemList.Cells[0, 1].Value = this.fAFM.UIStrings.MainControlsTexts.CheckBoxSelectAll;
                    }
                    this.fGridItemList.EndUpdate();
                    this.SetButtonOKEnabled();
                }
                else
                {
                    // Text box is not empty
                    this.fGridItemList.BeginUpdate();
                    this.fVisibleFilterItemCount = 0;
                    foreach (iGRow row in this.fGridItemList.Rows)
                    {
                        if (row.Index >= 1)
                        {
                            // Matching uses column 1, the display text, so absent items also match
                            // on their suffix and blank items on the blank placeholder. IndexOf
                            // finds substrings ignoring case, so "ab" matches "Cab".
                            System.String item = (string)row.Cells[1].Value;
                            if (0 <= item.IndexOf(this.fTextBoxSearch.Text, System.StringComparison.InvariantCultureIgnoreCase))
                            {
                                row.Visible = true;
                                row.Cells[0].Value = true;
                                this.fVisibleFilterItemCount += 1;
                            }
                            else
                            {
                                // Hidden rows keep their tick. UpdateCurrentFilterCriteria ignores
                                // them, but RefreshSelectAllStatus and GetCheckedItemCount still
                                // count them.
                                row.Visible = false;
                            }
                        }
                    }
                    if (this.fVisibleFilterItemCount == 0)
                    {
                        this.fGridItemList.Rows[0].Visible = false;
                    }
                    else
                    {
                        this.fGridItemList.Rows[0].Visible = true;
                        this.AdjustTextColWidth();
                        // Forced to Checked because every visible match was just ticked; hidden
                        // rows do not enter into it.
                        this.CheckBoxSelectAll = System.Windows.Forms.CheckState.Checked;
                        this.fGridItemList.Cells[0, 1].Value = this.fAFM.UIStrings.MainControlsTexts.CheckBoxSelectAllSearchResults;
                    }
                    this.fGridItemList.EndUpdate();
                    this.SetButtonOKEnabled();
                }
            }

            private void CalcComboBoxConditionsOperatorMinDropDownWidth()
            {
                // The minimum is reset to 0 first, so shorter captions or a smaller font can also
                // shrink it; for example, captions measuring 120 and 150 pixels give 150.
                this.fComboBoxConditionsOperatorMinDropDownWidth = 0;
                System.Windows.Forms.ComboBox comboBox = this.fComboBoxConditionsOperator;
                foreach (object item in comboBox.Items)
                    this.fComboBoxConditionsOperatorMinDropDownWidth = System.Math.Max(this.fComboBoxConditionsOperatorMinDropDownWidth, System.Windows.Forms.TextRenderer.MeasureText((string)item, comboBox.Font).Width);
            }

            /// <summary>
            /// In right-to-left layout the directional operators swap images so that arrows point
            /// the correct way. Non-directional operators keep their own image.
            /// </summary>
            private string GetCustomFilterOpImageID(iGCustomFilterOperator eOp)
            {
                // Left-to-right uses the enum name as the resource name, so GreaterThan loads
                // "GreaterThan.png"; right-to-left swaps each directional operator with its mirror
                // image.
                if (this.fParentGrid.RightToLeft == System.Windows.Forms.RightToLeft.No)
                    return eOp.ToString();

                switch (eOp)
                {
                    case Filtering.iGAutoFilterManager.iGCustomFilterOperator.GreaterThan:
                        return iGAutoFilterManager.iGCustomFilterOperator.LessThan.ToString();
                    case Filtering.iGAutoFilterManager.iGCustomFilterOperator.GreaterThanOrEqualTo:
                        return iGAutoFilterManager.iGCustomFilterOperator.LessThanOrEqualTo.ToString();
                    case Filtering.iGAutoFilterManager.iGCustomFilterOperator.LessThan:
                        return iGAutoFilterManager.iGCustomFilterOperator.GreaterThan.ToString();
                    case Filtering.iGAutoFilterManager.iGCustomFilterOperator.LessThanOrEqualTo:
                        return iGAutoFilterManager.iGCustomFilterOperator.GreaterThanOrEqualTo.ToString();
                    case Filtering.iGAutoFilterManager.iGCustomFilterOperator.StartsWith:
                        return iGAutoFilterManager.iGCustomFilterOperator.EndsWith.ToString();
                    case Filtering.iGAutoFilterManager.iGCustomFilterOperator.DoesNotStartWith:
                        return iGAutoFilterManager.iGCustomFilterOperator.DoesNotEndWith.ToString();
                    case Filtering.iGAutoFilterManager.iGCustomFilterOperator.EndsWith:
                        return iGAutoFilterManager.iGCustomFilterOperator.StartsWith.ToString();
                    case Filtering.iGAutoFilterManager.iGCustomFilterOperator.DoesNotEndWith:
                        return iGAutoFilterManager.iGCustomFilterOperator.DoesNotStartWith.ToString();
                    default:
                        return eOp.ToString();
                }
            }

            private void ActivateTooltips()
            {
                // One menu state drives both the ToolTip component and the item tooltips of both
                // strips.
                bool activate = this.fToolStripMenuItemShowInterfaceTips.Checked;
                this.fToolTip.Active = activate;
                this.fToolStripOKCancel.ShowItemToolTips = activate;
                this.fToolStripMain.ShowItemToolTips = activate;
            }

            private System.Windows.Forms.CheckState CheckBoxSelectAll
            {
                get
                {
                    // Select-all is kept in cell [0,0] as a CheckState, and the getter casts the
                    // raw value, so the cell has to be written before it is read.
                    // RefreshSelectAllStatus does this in OnShowing right after the rows are
                    // rebuilt.
                    return (System.Windows.Forms.CheckState)this.fGridItemList.Cells[0, 0].Value;
                }
                set
                {
                    this.fGridItemList.Cells[0, 0].Value = value;
                }
            }

#pragma warning disable IDE0060
            private void CloseFilterBox()
#pragma warning restore IDE0060
            {
                // The box is closed by cancelling the parent grid's column header edit; no
                // criteria are stored here.
                this.fParentGrid.CancelEditColHdr();
            }

            private int GetCheckedItemCount()
            {
                // Counts ticked item rows, hidden ones included, and skips row 0.
                int nResult = 0;
                foreach (iGCell cell in this.fGridItemList.Cols[0].Cells)
                {
                    if (cell.RowIndex >= 1 && Microsoft.VisualBasic.CompilerServices.Conversions.ToBoolean(cell.Value))
                        nResult += 1;
                }
                return nResult;
            }

            private void AdjustTextColWidth()
            {
                // The text column takes whatever cell width remains after the check column.
                this.fGridItemList.Cols[1].Width = this.fGridItemList.CellsAreaBounds.Width - this.fGridItemList.Cols[0].Width;
            }

            /// <summary>
            /// Treats null, an empty string and whitespace-only text the same way.
            /// </summary>
            private bool IsStringNullOrWhiteSpace(string value)
            {
                if (value == null)
                {
                    return true;
                }

                // Example: null and "  " give true, while " a" gives false at its second
                // character.
                for (int i = 0; i < value.Length; i++)
                {
                    if (!char.IsWhiteSpace(value[i]))
                    {
                        return false;
                    }
                }

                return true;
            }

            private void UpdateCurrentFilterCriteria()
            {
                // Select-all counts only when every item row is visible. A search narrows the
                // visible rows, so a checked select-all over search results is still stored as an
                // explicit item list.
                bool isCheckBoxSelectAllChecked = (this.CheckBoxSelectAll == System.Windows.Forms.CheckState.Checked) && (this.fVisibleFilterItemCount == this.fGridItemList.Rows.Count - 1);

                // Every value-type bucket is emptied first, so items stored by an earlier OK never
                // survive into the new criteria.
                for (int iType = 0; iType <= iGAutoFilterManager.cAFMValueTypesMax; iType++)
                    this.fCurrentFilterCriteria.SelectedItems[iType].Clear();

                // bSelected becomes true whenever the explicit pass runs, even when no row is
                // ticked.
                bool bSelected = false;
                if (!isCheckBoxSelectAllChecked)
                {
                    bSelected = true;
                    foreach (iGRow row in this.fGridItemList.Rows)
                    {
                        // Only visible, checked item rows are stored, so rows hidden by the search
                        // box are dropped even if their check cell is set.
                        if (row.Index >= 1 && row.Visible && Microsoft.VisualBasic.CompilerServices.Conversions.ToBoolean(row.Cells[0].Value))
                        {
                            // Column 3 holds the value type index, column 2 the raw cell text and
                            // column 4 the sort value. Together they rebuild one entry in
                            // SelectedItems.
                            var vt = (iGAutoFilterManager.iGAFMValueType)Microsoft.VisualBasic.CompilerServices.Conversions.ToInteger(row.Cells[3].Value);
                            this.fCurrentFilterCriteria.SelectedItems[(int)vt].Add((string)row.Cells[2].Value, row.Cells[4].Value);
                        }
                    }
                }

                this.fCurrentFilterCriteria.CustomFilterConditions.Clear();
                foreach (iGRow row in this.fGridCustomFilter.Rows)
                {
                    // Column 0 has to hold an iGCustomFilterOperator, as written by the operator
                    // menu and by RepopulateCustomFilterGrid; the cast fails on anything else.
                    iGCustomFilterOperator op = (iGCustomFilterOperator)row.Cells[0].Value;
                    string parm = (string)row.Cells[1].Value;
                    // Conditions whose parameter is null or only whitespace are silently skipped
                    // and do not count as a selection.
                    if (!this.IsStringNullOrWhiteSpace(parm))
                    {
                        var cond = new iGCustomFilterCondition();
                        cond.FilterOp = op;
                        cond.FilterParm = parm;
                        long parmAsLong;
                        decimal parmAsDecimal;
                        float parmAsSingle;
                        double parmAsDouble;
                        System.DateTime parmAsDate;
                        // Each typed form is filled only when its parse succeeds, so later
                        // comparisons can pick the form that matches the cell type. For example,
                        // "12" sets the long, decimal, single and double forms. Whether it also
                        // sets the date form depends on the current culture.
                        if (System.Int64.TryParse(parm, out parmAsLong))
                            cond.FilterParmAsLong = parmAsLong;
                        if (System.Decimal.TryParse(parm, out parmAsDecimal))
                            cond.FilterParmAsDecimal = parmAsDecimal;
                        if (System.Single.TryParse(parm, out parmAsSingle))
                            cond.FilterParmAsSingle = parmAsSingle;
                        if (System.Double.TryParse(parm, out parmAsDouble))
                            cond.FilterParmAsDouble = parmAsDouble;
                        if (System.DateTime.TryParse(parm, out parmAsDate))
                            cond.FilterParmAsDate = parmAsDate;

                        // Conditions are stored in the order of the grid's rows.
                        this.fCurrentFilterCriteria.CustomFilterConditions.Add(cond);

                        bSelected = true;
                    }
                }

                // Combo index 0 maps to And and index 1 to Or. Any other index, such as -1 for no
                // selection, leaves the previous operator unchanged.
                switch (this.fComboBoxConditionsOperator.SelectedIndex)
                {
                    case 0:
                        this.fCurrentFilterCriteria.CustomFilterOperator = iGRuleUnionOperator.And;
                        break;
                    case 1:
                        this.fCurrentFilterCriteria.CustomFilterOperator = iGRuleUnionOperator.Or;
                        break;
                }

                // SelectAllItems becomes false only when select-all is not fully in effect and
                // either an explicit item pass ran or at least one custom condition was kept.
                // Otherwise the column keeps all items.
                this.fCurrentFilterCriteria.SelectAllItems = !isCheckBoxSelectAllChecked && bSelected ? false : true;
            }

            private void RepopulateCustomFilterGrid()
            {
                // Only operator and parameter text are restored. The typed forms of the parameter
                // are computed again from the text on the next OK or Apply, and columns 2 and 3
                // need no values because they are drawn.
                this.fGridCustomFilter.BeginUpdate();
                this.fGridCustomFilter.Rows.Clear();
                foreach (iGCustomFilterCondition cond in this.fCurrentFilterCriteria.CustomFilterConditions)
                {
                    var grow = this.fGridCustomFilter.Rows.Add();
                    grow.Cells[0].Value = cond.FilterOp;
                    grow.Cells[1].Value = cond.FilterParm;
                }
                this.fGridCustomFilter.EndUpdate();
            }

            private void DisplayCustomConditionsOperator()
            {
                // The index mapping mirrors the switch in UpdateCurrentFilterCriteria; any other
                // operator value leaves the combo as it was.
                switch (this.fCurrentFilterCriteria.CustomFilterOperator)
                {
                    case iGRuleUnionOperator.And:
                        this.fComboBoxConditionsOperator.SelectedIndex = 0;
                        break;
                    case iGRuleUnionOperator.Or:
                        this.fComboBoxConditionsOperator.SelectedIndex = 1;
                        break;
                }
            }

#pragma warning disable IDE0060
            private void RefreshSelectAllStatus()
#pragma warning restore IDE0060
            {
                // Example: with 5 item rows, 0 ticked gives Unchecked, 5 gives Checked and 2 gives
                // Indeterminate.
                int checkedCount = this.GetCheckedItemCount();
                // Checked when all item rows are ticked, Unchecked when none are, Indeterminate
                // otherwise. Hidden rows are counted as well.
                if (checkedCount == 0)
                    this.CheckBoxSelectAll = System.Windows.Forms.CheckState.Unchecked;
                else if (checkedCount == this.fGridItemList.Rows.Count - 1)
                    this.CheckBoxSelectAll = System.Windows.Forms.CheckState.Checked;
                else
                    this.CheckBoxSelectAll = System.Windows.Forms.CheckState.Indeterminate;
            }

            private void SetButtonOKEnabled()
            {
                // OK is enabled when at least one visible item can be selected or any condition
                // row exists, even one whose parameter is empty.
                bool hasCheckedItems = this.fVisibleFilterItemCount > 0 && (this.CheckBoxSelectAll != System.Windows.Forms.CheckState.Unchecked);
                // Example: with every item unticked and no condition row, OK is disabled, and
                // Enter then does nothing.
                bool hasCustomConditions = this.fGridCustomFilter.Rows.Count > 0;
                this.fToolStripButtonOK.Enabled = hasCheckedItems || hasCustomConditions;
            }

            /// <summary>
            /// Returns false as soon as any other column's filter rejects the row. The excluded
            /// column is the one being edited.
            /// </summary>
            private bool IsRowVisibleByOtherFilters(int rowIndex, int colIndexExclude, iGFilterCriteria[] definedColFilters)
            {
                foreach (iGCol col in this.fParentGrid.Cols)
                {
                    if (col.Index != colIndexExclude)
                    {
                        // definedColFilters is indexed by column and holds null for columns whose
                        // filter is null or empty, which are skipped.
                        iGFilterCriteria colFilter = definedColFilters[col.Index];
                        if (colFilter != null)
                        {
                            // The first column whose filter rejects the cell ends the test, so the
                            // remaining columns are not evaluated.
                            if (!this.fAFM.DoesCellMeetFilter(rowIndex, col.Index, colFilter))
                                return false;
                        }
                    }
                }
                return true;
            }

            private sealed partial class FilterItem
            {
                public FilterItem()
                {
                    // IsChecked keeps its default of false until an object initializer sets it.
                    this.IsAbsent = false;
                }
            }

#pragma warning disable IDE0060
            private void RepopulateFilterItems()
#pragma warning restore IDE0060
            {
                // Collects the non-empty filters of every column so that each candidate row can be
                // tested against all filters except this column's own.
                int nCol = this.fParentGrid.Cols.Count - 1;
                // There is one slot per parent column, so the array length matches the column
                // indexes that IsRowVisibleByOtherFilters reads.
                var definedColFilters = new iGFilterCriteria[nCol + 1];
                for (int iCol = 0; iCol <= nCol; iCol++)
                {
                    iGFilterCriteria filterCriteria = this.fAFM.GetColFilterCriteria(iCol);
                    if ((filterCriteria != null) && filterCriteria.IsEmpty == false)
                        definedColFilters[iCol] = filterCriteria;
                }

                // With select-all saved, every item found starts ticked; otherwise all items start
                // unticked and only the saved ones are ticked below.
                bool selectAll = this.fCurrentFilterCriteria.SelectAllItems;

                // There is one case-insensitive dictionary per value type, so equal texts that
                // differ only in case collapse into one item within a type.
                var itemListBuild = new System.Collections.Generic.SortedDictionary<string, FilterItem>[iGAutoFilterManager.cAFMValueTypesMax + 1];
                for (int iType = 0; iType <= iGAutoFilterManager.cAFMValueTypesMax; iType++)
                    itemListBuild[iType] = new System.Collections.Generic.SortedDictionary<string, FilterItem>(System.StringComparer.CurrentCultureIgnoreCase);

                // The column comes from the parent grid's current header, so this has to run while
                // that header's drop-down is being shown.
                int nCurCol = this.fParentGrid.CurColHdr.ColIndex;
                foreach (iGCell cell in this.fParentGrid.Cols[nCurCol].Cells)
                {
                    // Frozen rows are skipped unless ProcessFrozenRows is set. Only Normal rows
                    // that pass the other columns' filters supply items.
                    if (this.fAFM.ProcessFrozenRows || (cell.RowIndex >= this.fParentGrid.FrozenArea.RowCount))
                    {
                        if (this.fParentGrid.Rows[cell.RowIndex].Type == iGRowType.Normal && this.IsRowVisibleByOtherFilters(cell.RowIndex, nCurCol, definedColFilters))
                        {
                            // Only Text and Check cells supply items; cells of any other effective
                            // type are skipped.
                            switch (cell.EffectiveType)
                            {
                                case iGCellType.Text:
                                    System.String strCellVal = cell.Text;
                                    iGAFMValueType valueType = this.fAFM.GetCellValueAFMType(cell.Value);
                                    var sortedDictValueType = itemListBuild[(int)valueType];
                                    // The first occurrence of a text wins, so ValueToSort comes
                                    // from the first matching cell. Text items sort by their
                                    // string, other types by their typed value.
                                    if (sortedDictValueType.ContainsKey(strCellVal) == false)
                                        sortedDictValueType.Add(strCellVal, new FilterItem { ValueToSort = valueType == iGAFMValueType.Text ? strCellVal : cell.Value, IsChecked = selectAll });
                                    break;
                                case iGCellType.Check:
                                    string checkboxStatusStr = this.fAFM.GetCheckBoxStatusStr(cell);
                                    // Check cells always go into bucket 0, keyed by their status
                                    // string.
                                    var sortedDictTypeCheckBox = itemListBuild[0];
                                    if (sortedDictTypeCheckBox.ContainsKey(checkboxStatusStr) == false)
                                        sortedDictTypeCheckBox.Add(checkboxStatusStr, new FilterItem { ValueToSort = checkboxStatusStr, IsChecked = selectAll });
                                    break;
                            }
                        }
                    }
                }

                // Restores the saved ticks. An item no longer present in the column is re-added as
                // an absent entry only while KeepAbsentCheckedItems is on; otherwise it is
                // dropped.
                if (!selectAll)
                {
                    for (int iType = 0; iType <= iGAutoFilterManager.cAFMValueTypesMax; iType++)
                    {
                        foreach (var item in this.fCurrentFilterCriteria.SelectedItems[iType])
                        {
                            FilterItem currentItem = null;
                            // TryGetValue uses the same case-insensitive comparer, so a saved
                            // "Apple" ticks an existing "apple" item.
                            if (itemListBuild[iType].TryGetValue(item.Key, out currentItem))
                                currentItem.IsChecked = true;
                            else if (this.fAFM.KeepAbsentCheckedItems)
                                itemListBuild[iType].Add(item.Key, new FilterItem { ValueToSort = item.Value, IsChecked = true, IsAbsent = true });
                        }
                    }
                }

                this.fGridItemList.BeginUpdate();
                // The list is rebuilt from scratch, so the ticks and visibility left by the
                // previous showing or search are dropped.
                this.fGridItemList.Rows.Clear();
                {
                    // Row 0 is the three-state select-all row. Every other method treats rows from
                    // index 1 on as items, so this row must stay first.
                    iGRow row0 = this.fGridItemList.Rows.Add();
                    row0.Cells[0].TypeFlags = iGCellTypeFlags.ThreeStateCheckBox;
                    row0.Cells[1].Value = this.fAFM.UIStrings.MainControlsTexts.CheckBoxSelectAll;
                }

                for (int iType = 0; iType <= iGAutoFilterManager.cAFMValueTypesMax; iType++)
                {
                    System.Collections.Generic.IEnumerable<System.Collections.Generic.KeyValuePair<string, FilterItem>> sortedDictValueType;
                    // Icon items keep the dictionary's key order. All other types are re-sorted by
                    // ValueToSort.
                    if (iType == (int)iGAFMValueType.Icon)
                        sortedDictValueType = itemListBuild[(int)iGAFMValueType.Icon];
                    else
                        sortedDictValueType = System.Linq.Enumerable.OrderBy(itemListBuild[iType], entry => entry.Value.ValueToSort);

                    // Items are written type by type in bucket order, so all items of one value
                    // type stay together in the list.
                    foreach (var entry in sortedDictValueType)
                        this.AddItem((iGAFMValueType)iType, entry.Key, entry.Value.IsChecked, entry.Value.IsAbsent, entry.Value.ValueToSort);
                }

                // The item count excludes row 0. The select-all row is hidden when there are no
                // items.
                this.fVisibleFilterItemCount = this.fGridItemList.Rows.Count - 1;
                // Hiding row 0 when there are no items lets the background draw show the
                // empty-list message instead.
                this.fGridItemList.Rows[0].Visible = this.fVisibleFilterItemCount > 0;

                this.fGridItemList.EndUpdate();
                this.AdjustTextColWidth();
            }

            private void AddItem(iGAFMValueType valueType, string userText, bool isChecked, bool isAbsent, object realValue)
            {
                // Item row layout: 0 is the check box, 1 is the display text, 2 is the raw text, 3
                // is the value type and 4 is the sort value. UpdateCurrentFilterCriteria reads
                // columns 2 to 4 back.
                iGRow row = this.fGridItemList.Rows.Add();
                row.Cells[0].Value = isChecked;

                if (isAbsent)
                {
                    row.Cells[1].Style = this.fAbsentItemCellStyle;
                    // Absent items show the manager's absent suffix in italic, while column 2
                    // keeps the bare text, so storing them again uses the same key.
                    row.Cells[1].Value = userText + " " + this.fAFM.fUIStrings.ItemList.AbsentItemAddition;
                }
                else if (string.IsNullOrEmpty(userText))
                {
                    // Empty text is shown with the blank placeholder, but column 2 stores the
                    // empty string itself.
                    row.Cells[1].Value = this.fAFM.fUIStrings.ItemList.BlankItem;
                }
                else
                {
                    row.Cells[1].Value = userText;
                }

                row.Cells[2].Value = userText;
                row.Cells[3].Value = valueType;
                row.Cells[4].Value = realValue;
            }

            /// <summary>
            /// The setter only swaps the reference; the controls show the new criteria at the next
            /// OnShowing.
            /// </summary>
            internal iGFilterCriteria FilterCriteria
            {
                get
                {
                    return this.fCurrentFilterCriteria;
                }
                set
                {
                    this.fCurrentFilterCriteria = value;
                }
            }

            internal void ApplyMainColorSettings()
            {
                // Both grids and the search box share the item colours, and both grids share the
                // selection colours with and without focus.
                var cols = this.fAFM.FilterBoxColors;
                this.fContainer.BackColor = cols.BackColor;
                this.fContainer.ForeColor = cols.ForeColor;
                this.fGridItemList.BackColor = cols.ItemBackColor;
                this.fGridItemList.ForeColor = cols.ItemForeColor;
                this.fGridCustomFilter.BackColor = cols.ItemBackColor;
                this.fGridCustomFilter.ForeColor = cols.ItemForeColor;
                this.fTextBoxSearch.BackColor = cols.ItemBackColor;
                this.fTextBoxSearch.ForeColor = cols.ItemForeColor;
                this.fTextBoxSearch.WatermarkColor = cols.SearchBoxWatermarkColor;
                this.fGridItemList.SelCellsBackColor = cols.SelItemBackColor;
                this.fGridItemList.SelCellsForeColor = cols.SelItemForeColor;
                this.fGridCustomFilter.SelCellsBackColor = cols.SelItemBackColor;
                this.fGridCustomFilter.SelCellsForeColor = cols.SelItemForeColor;
                this.fGridItemList.SelCellsBackColorNoFocus = cols.SelItemBackColorNoFocus;
                this.fGridItemList.SelCellsForeColorNoFocus = cols.SelItemForeColorNoFocus;
                this.fGridCustomFilter.SelCellsBackColorNoFocus = cols.SelItemBackColorNoFocus;
                this.fGridCustomFilter.SelCellsForeColorNoFocus = cols.SelItemForeColorNoFocus;
            }

            internal void ApplyToolStripColorSettings()
            {
                // The three strips share one renderer object owned by the manager.
                this.fToolStripMain.Renderer = this.fAFM.fNoBorderToolStripRenderer;
                this.fToolStripOKCancel.Renderer = this.fAFM.fNoBorderToolStripRenderer;
                this.fContextMenuStripCustomFilterOperators.Renderer = this.fAFM.fNoBorderToolStripRenderer;
            }

            internal void ApplyFontSettingsAndAutoSize()
            {
                this.fContainer.Font = this.fAFM.FilterBoxFont;
                this.fTextBoxSearch.Font = this.fAFM.FilterBoxFont;
                this.fGridItemList.Font = this.fAFM.FilterBoxFont;
                this.fComboBoxConditionsOperator.Font = this.fAFM.FilterBoxFont;
                this.fGridCustomFilter.Font = this.fAFM.FilterBoxFont;
                this.fToolStripMain.Font = this.fAFM.FilterBoxFont;
                this.fToolStripOKCancel.Font = this.fAFM.FilterBoxFont;
                this.fContextMenuStripCustomFilterOperators.Font = this.fAFM.FilterBoxFont;
                this.fToolStripControlHostCustomFilterDatePicker.SetFont(this.fAFM.FilterBoxFont);
                // Absent items are shown in italic.
                this.fAbsentItemCellStyle.Font = new System.Drawing.Font(this.fGridItemList.Font, System.Drawing.FontStyle.Italic);

                // Item rows take the grid's preferred height for the current font, which is also
                // the row height used for the 16-row box height below.
                this.fGridItemList.DefaultRow.Height = this.fGridItemList.GetPreferredRowHeight(true, false);
                // Condition rows are at least as tall as the calendar icon plus 3 pixels, so the
                // icons drawn at the cell centre fit.
                this.fGridCustomFilter.DefaultRow.Height = System.Math.Max(this.fGridCustomFilter.GetPreferredRowHeight(true, false), this.fImageCalendar.Height + 2 + 1);
                this.CalcComboBoxConditionsOperatorMinDropDownWidth();

                // The width adds the preferred widths of the main toolbar items to a 30-pixel
                // margin. The height fits 16 item rows between the top toolbar, the search box and
                // the OK strip, with 4-pixel gaps.
                int x = 30;
                // Example width: items 60, 90 and 50 pixels wide give 30 + 200 = 230.
                foreach (System.Windows.Forms.ToolStripItem item in this.fToolStripMain.Items)
                    x = x + item.GetPreferredSize(System.Drawing.Size.Empty).Width;
                // Example height: a 25-pixel strip, a 20-pixel search box, 18-pixel rows and a
                // 25-pixel OK strip give 25+4+20+4+288+2+4+25+4 = 376.
                int y = this.fToolStripMain.Height + 4 + this.fTextBoxSearch.Height + 4 + this.fGridItemList.DefaultRow.Height * 16 + 2 + 4 + this.fToolStripOKCancel.Height + 4;
                this.fContainer.Size = new System.Drawing.Size(x, y);
            }

            internal void ApplyUIStrings()
            {
                iGUIStrings UIStrings = this.fAFM.UIStrings;
                // The watermark and every tooltip, caption and menu text are taken from the
                // manager's current UIStrings each time this runs.
                this.fTextBoxSearch.WatermarkText = UIStrings.MainControlsTexts.SearchBoxWatermark;
                this.fToolTip.SetToolTip(this.fTextBoxSearch, UIStrings.MainControlsToolTips.SearchBox);
                this.fGridItemList.UIStrings.SearchWindowLabelNext = UIStrings.MainControlsTexts.ItemListHintNext;
                this.fGridItemList.UIStrings.SearchWindowLabelPrev = UIStrings.MainControlsTexts.ItemListHintPrev;
                this.fToolTip.SetToolTip(this.fGridItemList, (UIStrings.MainControlsToolTips.ItemListLine1 + SpecialChars.CRLF + UIStrings.MainControlsToolTips.ItemListLine2));
                this.fToolStripButtonOK.Text = UIStrings.MainControlsTexts.ButtonOK;
                this.fToolStripButtonOK.ToolTipText = UIStrings.MainControlsToolTips.ButtonOK;
                this.fToolStripButtonCancel.Text = UIStrings.MainControlsTexts.ButtonCancel;
                this.fToolStripButtonCancel.ToolTipText = UIStrings.MainControlsToolTips.ButtonCancel;
                this.fToolStripButtonApply.Text = UIStrings.MainControlsTexts.ButtonApply;
                this.fToolStripButtonApply.ToolTipText = UIStrings.MainControlsToolTips.ButtonApply;
                this.fToolStripMenuItemClearColumnFilter.Text = UIStrings.MainControlsTexts.MenuItemClearColumnFilter;
                this.fToolStripMenuItemClearGridFilter.Text = UIStrings.MainControlsTexts.MenuItemClearGridFilter;
                this.fToolStripDropDownButtonClear.Text = UIStrings.MainControlsTexts.DropDownButtonClear;
                this.fToolStripDropDownButtonClear.ToolTipText = UIStrings.MainControlsToolTips.DropDownButtonClear;
                this.fToolStripMenuItemSaveGridFilter.Text = UIStrings.MainControlsTexts.MenuItemSaveGridFilter;
                this.fToolStripMenuItemRestoreGridFilter.Text = UIStrings.MainControlsTexts.MenuItemRestoreGridFilter;
                this.fToolStripMenuItemKeepAbsentCheckedItems.Text = UIStrings.MainControlsTexts.MenuItemKeepAbsentCheckedItems;
                this.fToolStripMenuItemReapplyFilterAfterEditing.Text = UIStrings.MainControlsTexts.MenuItemReapplyFilterAfterEditing;
                this.fToolStripMenuItemShowInterfaceTips.Text = UIStrings.MainControlsTexts.MenuItemShowInterfaceTips;
                this.fToolStripDropDownButtonTools.Text = UIStrings.MainControlsTexts.DropDownButtonTools;
                this.fToolStripDropDownButtonTools.ToolTipText = UIStrings.MainControlsToolTips.DropDownButtonTools;
                this.fToolStripDropDownButtonMoreFilters.Text = UIStrings.MainControlsTexts.DropDownButtonMoreFilters;
                this.fToolStripDropDownButtonMoreFilters.ToolTipText = UIStrings.MainControlsToolTips.DropDownButtonMoreFilters;
                // The two placeholder entries are replaced in place, so index 0 stays And and
                // index 1 stays Or.
                this.fComboBoxConditionsOperator.Items[0] = UIStrings.MainControlsTexts.CustomConditionsAllTrue;
                this.fComboBoxConditionsOperator.Items[1] = UIStrings.MainControlsTexts.CustomConditionsAtLeastOneTrue;
                // Measured again because the captions have just changed.
                this.CalcComboBoxConditionsOperatorMinDropDownWidth();

                this.fToolTip.SetToolTip(this.fComboBoxConditionsOperator, this.fAFM.UIStrings.MainControlsToolTips.ComboBoxCustomConditionsUnion);

                {
                    System.Windows.Forms.ContextMenuStrip cms = this.fContextMenuStripCustomFilterOperators;
                    // The menu is rebuilt from scratch on every call, so repeated calls do not
                    // duplicate operators.
                    cms.Items.Clear();
                    int nMax = System.Enum.GetValues(typeof(iGCustomFilterOperator)).Length - 1;
                    for (int iEnum = 0; iEnum <= nMax; iEnum++)
                    {
                        iGCustomFilterOperator eOp = (iGCustomFilterOperator)iEnum;
                        string strOp = this.fAFM.GetCustomFilterOpText(eOp, true);
                        System.Windows.Forms.ToolStripItem mi = cms.Items.Add(strOp, this.fOperatorImages[(int)eOp]);
                        // Tag carries the operator enum that ItemClicked writes into the condition
                        // grid. With six operators, separators follow indexes 1 and 3 but not 5.
                        mi.Tag = eOp;
                        // A separator follows every odd-indexed operator except the last, grouping
                        // the operators in pairs.
                        if ((iEnum % 2 == 1) && (iEnum != nMax))
                            cms.Items.Add("-");
                    }
                }
            }

#pragma warning disable IDE0060
            public System.Windows.Forms.Control GetDropDownControl(iGrid grid, System.Drawing.Font font, System.Type interfaceType)
#pragma warning restore IDE0060
            {
                // The same container is returned on every call, whatever grid, font or interface
                // type is passed.
                return this.fContainer;
            }

            public bool AutoSubstitution { get { return false; } }

            /// <summary>
            /// The close button and the caption from Text both follow the manager's
            /// FilterBoxTitleBar setting.
            /// </summary>
            public bool CloseButton { get { return this.fAFM.FilterBoxTitleBar; } }

            public bool CommitOnHide { get { return false; } }

            public System.Windows.Forms.ImageList ImageList { get { return null; } }

            /// <summary>
            /// False only while Apply reapplies, so that reapply leaves the drop-down open.
            /// </summary>
            public bool HideColHdrDropDown { get { return this.fHideColHdrDropDown; } }

            public bool Sizeable { get { return true; } }

            public string Text
            {
                // The manager's caption template is formatted with the current column's header
                // text; without a title bar the caption is null.
                get { return this.fAFM.FilterBoxTitleBar ? string.Format(this.fAFM.UIStrings.MainControlsTexts.FilterBoxCaptionTemplate, this.fParentGrid.Cols[this.fParentGrid.CurColHdr.ColIndex].Text) : null; }
            }

#pragma warning disable IDE0060
            public void OnHide()
#pragma warning restore IDE0060
            {
                // Restores the value saved in OnShowing, undoing both the forced true and any
                // change made while the date popup was open.
                this.fParentGrid.HideDropDownOnDeactivate = this.fSaveParentGridHideDropDownOnDeactivate;

                // Closes any open sub-menus so they do not outlive the filter box.
                this.fToolStripDropDownButtonClear.DropDown.Close(System.Windows.Forms.ToolStripDropDownCloseReason.ItemClicked);
                this.fContextMenuStripCustomFilterOperators.Close(System.Windows.Forms.ToolStripDropDownCloseReason.ItemClicked);
                this.fToolStripDropDownButtonTools.DropDown.Close(System.Windows.Forms.ToolStripDropDownCloseReason.ItemClicked);

                this.fAFM.OnFilterBoxClosed(System.EventArgs.Empty);
            }

#pragma warning disable IDE0060
            public void OnShowing()
#pragma warning restore IDE0060
            {
                // The parent grid's setting is saved here, forced on while the box is open, and
                // restored in OnHide.
                this.fSaveParentGridHideDropDownOnDeactivate = this.fParentGrid.HideDropDownOnDeactivate;
                this.fParentGrid.HideDropDownOnDeactivate = true;
                // Clearing the search box must not trigger filtering before the items are rebuilt.
                this.fIgnoreSearchBoxTextChange = true;
                // The search box is emptied on every showing, so a previous search never narrows
                // the rebuilt list.
                this.fTextBoxSearch.Text = string.Empty;
                this.fIgnoreSearchBoxTextChange = false;
                // Order matters: items must exist before the select-all state is derived, and
                // conditions before the layout and OK state.
                this.RepopulateFilterItems();
                this.RefreshSelectAllStatus();
                this.RepopulateCustomFilterGrid();
                this.DisplayCustomConditionsOperator();
                this.fContainer_Resize(fContainer, System.EventArgs.Empty);
                this.SetButtonOKEnabled();
                // The option menus are reloaded from the manager on every showing, so settings
                // changed elsewhere show up here.
                this.fToolStripMenuItemKeepAbsentCheckedItems.Checked = this.fAFM.KeepAbsentCheckedItems;
                this.fToolStripMenuItemReapplyFilterAfterEditing.Checked = this.fAFM.ReapplyFilterAfterEditing;
                this.fToolStripMenuItemShowInterfaceTips.Checked = this.fAFM.ShowInterfaceTips;
                this.ActivateTooltips();

                ab += 1;
                if (ab % this.fToolStripDropDownButtonTools.DropDownItems.Count == 0)
                {
                    System.Windows.Forms.MessageBox.Show(((System.Reflection.AssemblyTitleAttribute)System.Reflection.Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(System.Reflection.AssemblyTitleAttribute), false)[0]).Title, this.fAFM.UIStrings.Dialogs.MessageBoxCaption, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.DefaultDesktopOnly);
                }
            }

#pragma warning disable IDE0060
            public void OnShow()
#pragma warning restore IDE0060
            {
                // Focus goes to the item list so the keyboard works on the items at once; the
                // combo is repainted with its current selection.
                this.fComboBoxConditionsOperator.Invalidate();
                this.fGridItemList.Focus();
            }

            public int Width { get { return this.fContainer.Width; } }

            public int Height { get { return this.fContainer.Height; } }

            /// <summary>
            /// The list-style members of the drop-down interface have nothing to offer: the box has
            /// no single selected item, so they return null or -1, and SelectedItem ignores
            /// assignments.
            /// </summary>
            public object GetItemByText(string text)
            {
                return null;
            }

            public object GetItemByValue(object value, bool firstByOrder)
            {
                return null;
            }

            public int GetItemImageIndex(object item)
            {
                return -1;
            }

            public object GetItemValue(object item)
            {
                return null;
            }

            public object SelectedItem
            {
                get
                {
                    return null;
                }
                set
                {
                }
            }

            private sealed partial class AFMToolStrip : System.Windows.Forms.ToolStrip
            {
                public event BeforeItemClickEventHandler BeforeItemClick;

                /// <summary>
                /// Raised before the base handling so that a pending edit is committed before the
                /// item's click runs.
                /// </summary>
                protected override void OnMouseDown(System.Windows.Forms.MouseEventArgs mea)
                {
                    // The event fires only when the press lands on an item, not on empty strip
                    // space, and before the base class handles the press.
                    System.Windows.Forms.ToolStripItem itemAtPoint = this.GetItemAt(mea.Location);
                    if (itemAtPoint != null)
                    {
                        BeforeItemClickEventHandler eventHandler = this.BeforeItemClick;
                        eventHandler?.Invoke();
                    }
                    base.OnMouseDown(mea);
                }
            }

#pragma warning disable IDE1006 // Naming Styles
            private sealed partial class AFMContainerControl : System.Windows.Forms.Control
            {
                public event ProcessCmdKeyEventEventHandler ProcessCmdKeyEvent;

                /// <summary>
                /// Raises the event for every command key and still lets normal processing
                /// continue.
                /// </summary>
                protected override bool ProcessCmdKey(ref System.Windows.Forms.Message msg, System.Windows.Forms.Keys keyData)
                {
                    ProcessCmdKeyEventEventHandler eventHandler = this.ProcessCmdKeyEvent;
                    eventHandler?.Invoke(keyData);
                    // The base result is returned unchanged, so a listener cannot stop a key;
                    // Escape, for example, still reaches base processing after Cancel has closed
                    // the box.
                    return base.ProcessCmdKey(ref msg, keyData);
                }
            }
#pragma warning restore IDE1006 // Naming Styles

            private sealed partial class AFMSearchTextBox : System.Windows.Forms.TextBox
            {
                /// <summary>
                /// The Win32 paint message number.
                /// </summary>
                private const int WM_PAINT = 0x000F;

                public AFMSearchTextBox()
                {
                    this.fWatermarkFormat = new System.Drawing.StringFormat();
                    // The watermark colour defaults to the system grey text colour, until
                    // ApplyMainColorSettings sets the manager's colour.
                    this.WatermarkColor = System.Drawing.SystemColors.GrayText;
                    this.fWatermarkFormat.LineAlignment = System.Drawing.StringAlignment.Center;
                }

                public System.Drawing.Color WatermarkColor
                {
                    set
                    {
                        this.fWatermarkColor = value;
                        // The property is write-only; each assignment builds a new brush that
                        // WndProc then uses for the watermark.
                        this.fWatermarkBrush = new System.Drawing.SolidBrush(this.fWatermarkColor);
                    }
                }

                /// <summary>
                /// After the normal paint, the watermark is drawn over the client area whenever the
                /// text box is empty.
                /// </summary>
                protected override void WndProc(ref System.Windows.Forms.Message m)
                {
                    // The normal paint runs first and the watermark is drawn over it; when the box
                    // holds any text nothing extra is drawn.
                    base.WndProc(ref m);
                    if (m.Msg == WM_PAINT)
                    {
                        if (this.Text.Length > 0)
                            return;
                        using (var g = this.CreateGraphics())
                        {
                            g.DrawString(this.WatermarkText, this.Font, this.fWatermarkBrush, this.ClientRectangle, this.fWatermarkFormat);
                        }
                    }
                }
            }

            private sealed class AFMToolStripControlHostDatePicker : System.Windows.Forms.ToolStripControlHost
            {
                /// <summary>
                /// The calendar allows one day only, so SelectionRange always starts and ends on
                /// the same date.
                /// </summary>
                public AFMToolStripControlHostDatePicker()
                    : base(new System.Windows.Forms.MonthCalendar() { MaxSelectionCount = 1 })
                {
                }

                public void SetDate(System.DateTime selectedDate)
                {
                    var monthCalendar = (System.Windows.Forms.MonthCalendar)this.Control;
                    // A one-day range makes the given date both the selection and the start of the
                    // range that DateSelected reports.
                    monthCalendar.SelectionRange = new System.Windows.Forms.SelectionRange(selectedDate, selectedDate);
                }

                public void SetFont(System.Drawing.Font font)
                {
                    var monthCalendar = (System.Windows.Forms.MonthCalendar)this.Control;
                    monthCalendar.Font = font;
                }

                /// <summary>
                /// Forwards the calendar's events through the host, because the hosted control is
                /// created by the base constructor.
                /// </summary>
                protected override void OnSubscribeControlEvents(System.Windows.Forms.Control c)
                {
                    base.OnSubscribeControlEvents(c);

                    var monthCalendar = (System.Windows.Forms.MonthCalendar)c;
                    // Handlers are attached to the hosted calendar here and removed in
                    // OnUnsubscribeControlEvents, so they follow the control whenever the host
                    // subscribes or unsubscribes.
                    monthCalendar.DateSelected += this.HandleDateSelected;
                    monthCalendar.LostFocus += this.HandleMonthCalendarLostFocus;
                }

                protected override void OnUnsubscribeControlEvents(System.Windows.Forms.Control c)
                {
                    base.OnUnsubscribeControlEvents(c);

                    var monthCalendar = (System.Windows.Forms.MonthCalendar)c;
                    monthCalendar.DateSelected -= this.HandleDateSelected;
                    monthCalendar.LostFocus -= this.HandleMonthCalendarLostFocus;
                }

                public event System.Windows.Forms.DateRangeEventHandler DateSelected;

                public event System.EventHandler MonthCalendarLostFocus;

                private void HandleDateSelected(object sender, System.Windows.Forms.DateRangeEventArgs e)
                {
                    System.Windows.Forms.DateRangeEventHandler eventHandler = this.DateSelected;
                    // The host re-raises the event with itself as sender and passes on the
                    // calendar's date range unchanged.
                    eventHandler?.Invoke(this, e);
                }

                private void HandleMonthCalendarLostFocus(object sender, System.EventArgs e)
                {
                    System.EventHandler eventHandler = this.MonthCalendarLostFocus;
                    eventHandler?.Invoke(this, e);
                }
            }
        }
    }
}
