/*
 * Stores eighteen tooltip texts for the filter box controls. These are two-line tips for the item
 * list and for four columns of the custom filter list, plus one-line tips for three buttons, three
 * drop-down buttons, the condition-union combo box and the search box. Every text starts as the
 * constant declared beside its field and can be replaced through a public property. Each setter
 * reports FilterBoxSettings.UIStrings to the manager handed to the internal constructor. Reading a
 * property has no side effect; only writes reach the manager.
 */
using System.ComponentModel;

namespace EvteRio.Windows.iGridLib.Filtering
{
	// Strings of the tooltips displayed by the main controls of the DropDownFilterBox.
	// These can be localized in run-time, use instance properties only.
	[Localizable(true)]
	public sealed class iGUIStringsMainControlsToolTips
	{
		/// <summary>
		/// The manager that every setter calls. It is assigned last in the constructor, after all
		/// texts are in place, and is never replaced.
		/// </summary>
		private iGAutoFilterManager fAFM;

		// Item list:
		private const string cDefaultItemListLine1 = "Click or press Space to select/deselect";
		/// <summary>
		/// The item list and each custom-filter column have a Line1/Line2 pair. Line1 names the
		/// control, and the Line2 defaults are parenthesized hints on how to operate it. The two
		/// lines are separate properties, so each can be translated on its own.
		/// </summary>
		private string fItemListLine1;

		private const string cDefaultItemListLine2 = "(Start typing to seek)";
		private string fItemListLine2;

		// Custom filter list:
		private const string cDefaultCustomFilterOperatorLine1 = "Condition operator";
		private string fCustomFilterOperatorLine1;

		/// <summary>
		/// Each Line2 default describes keyboard or mouse actions in words only. Changing the text
		/// has no effect on how the control reacts.
		/// </summary>
		private const string cDefaultCustomFilterOperatorLine2 = "(Click or press Space to change)";
		private string fCustomFilterOperatorLine2;

		private const string cDefaultCustomFilterParameterLine1 = "Condition parameter";
		private string fCustomFilterParameterLine1;

		private const string cDefaultCustomFilterParameterLine2 = "(Click, press Space or start typing to edit)";
		private string fCustomFilterParameterLine2;

		private const string cDefaultCustomFilterDatePickerLine1 = "Date picker";
		private string fCustomFilterDatePickerLine1;

		private const string cDefaultCustomFilterDatePickerLine2 = "(Click or press Space to select date)";
		private string fCustomFilterDatePickerLine2;

		private const string cDefaultCustomFilterRemoveIconLine1 = "Remove icon";
		private string fCustomFilterRemoveIconLine1;

		private const string cDefaultCustomFilterRemoveIconLine2 = "(Click or press Space to remove condition)";
		private string fCustomFilterRemoveIconLine2;

		// Buttons:
		private const string cDefaultButtonOK = "Apply filter and close dialog (Enter)";
		/// <summary>
		/// The button defaults name a key in parentheses: Enter, Escape and Alt+A. This class only
		/// stores the text and binds no key, so a translation that names a different key changes
		/// only what the tooltip says.
		/// </summary>
		private string fButtonOK;

		private const string cDefaultButtonCancel = "Discard changes and close dialog (Escape)";
		private string fButtonCancel;

		private const string cDefaultButtonApply = "Apply filter without closing dialog (Alt+A)";
		private string fButtonApply;

		// Drop-down buttons:
		private const string cDefaultDropDownButtonClear = "Clear filter commands (Alt+C)";
		/// <summary>
		/// The drop-down defaults name Alt+C, Alt+M and Alt+T. Across all defaults here, the Alt
		/// letters named (A, C, M, T, E) are all different.
		/// </summary>
		private string fDropDownButtonClear;

		private const string cDefaultDropDownButtonMoreFilters = "Add custom condition (Alt+M)";
		private string fDropDownButtonMoreFilters;

		private const string cDefaultDropDownButtonTools = "Extra tools (Alt+T)";
		private string fDropDownButtonTools;

		// Combo boxes:
		private const string cDefaultComboBoxCustomConditionsUnion = "Defines how custom conditions are evaluated together (Alt+E to toggle)";
		/// <summary>
		/// The only default that names a key for toggling rather than activating: Alt+E switches
		/// how the custom conditions are combined.
		/// </summary>
		private string fComboBoxCustomConditionsUnion;

		/// <summary>
		/// A single string, like the button tips, rather than a Line1/Line2 pair.
		/// </summary>
		private const string cDefaultSearchBox = "Item list substring filter";
		private string fSearchBox;

		/// <summary>
		/// Internal, so instances are created only inside this assembly. The argument becomes the
		/// target of every later change notification.
		/// </summary>
		internal iGUIStringsMainControlsToolTips(iGAutoFilterManager afm)
		{
			// Assigned straight to the fields, grouped like the declarations, so no setter runs
			// and the manager is not called before fAFM is set below.
			fItemListLine1 = cDefaultItemListLine1;
			fItemListLine2 = cDefaultItemListLine2;

			fCustomFilterOperatorLine1 = cDefaultCustomFilterOperatorLine1;
			fCustomFilterOperatorLine2 = cDefaultCustomFilterOperatorLine2;

			fCustomFilterParameterLine1 = cDefaultCustomFilterParameterLine1;
			fCustomFilterParameterLine2 = cDefaultCustomFilterParameterLine2;

			fCustomFilterDatePickerLine1 = cDefaultCustomFilterDatePickerLine1;
			fCustomFilterDatePickerLine2 = cDefaultCustomFilterDatePickerLine2;

			fCustomFilterRemoveIconLine1 = cDefaultCustomFilterRemoveIconLine1;
			fCustomFilterRemoveIconLine2 = cDefaultCustomFilterRemoveIconLine2;

			fButtonOK = cDefaultButtonOK;
			fButtonCancel = cDefaultButtonCancel;
			fButtonApply = cDefaultButtonApply;

			fDropDownButtonClear = cDefaultDropDownButtonClear;
			fDropDownButtonMoreFilters = cDefaultDropDownButtonMoreFilters;
			fDropDownButtonTools = cDefaultDropDownButtonTools;

			fComboBoxCustomConditionsUnion = cDefaultComboBoxCustomConditionsUnion;

			fSearchBox = cDefaultSearchBox;

			// Set after the texts; nothing in the constructor reads it.
			fAFM = afm;
		}

		/// <summary>
		/// DefaultValue repeats the constant used by the constructor, so the designer writes out
		/// only changed texts and offers a reset to the default. Localizable(true) routes the value
		/// into the form's resources when localization is enabled. Repaint makes the property grid
		/// redraw after an edit.
		/// </summary>
		[Description(@"The 1st line of the tooltip for the item list.")]
		[DefaultValue(cDefaultItemListLine1)]
		[Localizable(true)]
		[RefreshProperties(RefreshProperties.Repaint)]
		public string ItemListLine1
		{
			get { return fItemListLine1; }
			set
			{
				fItemListLine1 = value;
				// Called on every write, even when the new text equals the old one. The field is
				// already updated when the manager runs.
				fAFM.CheckApplyFilterBoxSettings(iGAutoFilterManager.FilterBoxSettings.UIStrings);
			}
		}

		[Description(@"The 2nd line of the tooltip for the item list.")]
		[DefaultValue(cDefaultItemListLine2)]
		[Localizable(true)]
		[RefreshProperties(RefreshProperties.Repaint)]
		public string ItemListLine2
		{
			get { return fItemListLine2; }
			set
			{
				fItemListLine2 = value;
				fAFM.CheckApplyFilterBoxSettings(iGAutoFilterManager.FilterBoxSettings.UIStrings);
			}
		}

		[Description(@"The 1st line of the tooltip for the 'Operator' column in the custom filter list.")]
		[DefaultValue(cDefaultCustomFilterOperatorLine1)]
		[Localizable(true)]
		[RefreshProperties(RefreshProperties.Repaint)]
		public string CustomFilterOperatorLine1
		{
			get { return fCustomFilterOperatorLine1; }
			set
			{
				fCustomFilterOperatorLine1 = value;
				// Changing either line of a pair sends the same UIStrings notification; nothing
				// here tells the manager which line changed.
				fAFM.CheckApplyFilterBoxSettings(iGAutoFilterManager.FilterBoxSettings.UIStrings);
			}
		}

		[Description(@"The 2nd line of the tooltip for the 'Operator' column in the custom filter list.")]
		[DefaultValue(cDefaultCustomFilterOperatorLine2)]
		[Localizable(true)]
		[RefreshProperties(RefreshProperties.Repaint)]
		public string CustomFilterOperatorLine2
		{
			get { return fCustomFilterOperatorLine2; }
			set
			{
				fCustomFilterOperatorLine2 = value;
				fAFM.CheckApplyFilterBoxSettings(iGAutoFilterManager.FilterBoxSettings.UIStrings);
			}
		}

		[Description(@"The 1st line of the tooltip for the 'Parameter' column in the custom filter list.")]
		[DefaultValue(cDefaultCustomFilterParameterLine1)]
		[Localizable(true)]
		[RefreshProperties(RefreshProperties.Repaint)]
		public string CustomFilterParameterLine1
		{
			get { return fCustomFilterParameterLine1; }
			set
			{
				fCustomFilterParameterLine1 = value;
				fAFM.CheckApplyFilterBoxSettings(iGAutoFilterManager.FilterBoxSettings.UIStrings);
			}
		}

		[Description(@"The 2nd line of the tooltip for the 'Parameter' column in the custom filter list.")]
		[DefaultValue(cDefaultCustomFilterParameterLine2)]
		[Localizable(true)]
		[RefreshProperties(RefreshProperties.Repaint)]
		public string CustomFilterParameterLine2
		{
			get { return fCustomFilterParameterLine2; }
			set
			{
				fCustomFilterParameterLine2 = value;
				fAFM.CheckApplyFilterBoxSettings(iGAutoFilterManager.FilterBoxSettings.UIStrings);
			}
		}

		[Description(@"The 1st line of the tooltip for the 'Date Picker' column in the custom filter list.")]
		[DefaultValue(cDefaultCustomFilterDatePickerLine1)]
		[Localizable(true)]
		[RefreshProperties(RefreshProperties.Repaint)]
		public string CustomFilterDatePickerLine1
		{
			get { return fCustomFilterDatePickerLine1; }
			set
			{
				fCustomFilterDatePickerLine1 = value;
				fAFM.CheckApplyFilterBoxSettings(iGAutoFilterManager.FilterBoxSettings.UIStrings);
			}
		}

		[Description(@"The 2nd line of the tooltip for the 'Date Picker' column in the custom filter list.")]
		[DefaultValue(cDefaultCustomFilterDatePickerLine2)]
		[Localizable(true)]
		[RefreshProperties(RefreshProperties.Repaint)]
		public string CustomFilterDatePickerLine2
		{
			get { return fCustomFilterDatePickerLine2; }
			set
			{
				fCustomFilterDatePickerLine2 = value;
				fAFM.CheckApplyFilterBoxSettings(iGAutoFilterManager.FilterBoxSettings.UIStrings);
			}
		}

		[Description(@"The 1st line of the tooltip for the 'Remove Icon' column in the custom filter list.")]
		[DefaultValue(cDefaultCustomFilterRemoveIconLine1)]
		[Localizable(true)]
		[RefreshProperties(RefreshProperties.Repaint)]
		public string CustomFilterRemoveIconLine1
		{
			get { return fCustomFilterRemoveIconLine1; }
			set
			{
				fCustomFilterRemoveIconLine1 = value;
				fAFM.CheckApplyFilterBoxSettings(iGAutoFilterManager.FilterBoxSettings.UIStrings);
			}
		}

		[Description(@"The 2nd line of the tooltip for the 'Remove Icon' column in the custom filter list.")]
		[DefaultValue(cDefaultCustomFilterRemoveIconLine2)]
		[Localizable(true)]
		[RefreshProperties(RefreshProperties.Repaint)]
		public string CustomFilterRemoveIconLine2
		{
			get { return fCustomFilterRemoveIconLine2; }
			set
			{
				fCustomFilterRemoveIconLine2 = value;
				fAFM.CheckApplyFilterBoxSettings(iGAutoFilterManager.FilterBoxSettings.UIStrings);
			}
		}

		[Description(@"The 'OK' button tooltip.")]
		[DefaultValue(cDefaultButtonOK)]
		[Localizable(true)]
		[RefreshProperties(RefreshProperties.Repaint)]
		public string ButtonOK
		{
			get { return fButtonOK; }
			set
			{
				fButtonOK = value;
				// The three button setters share the store-then-notify pattern; only the stored
				// field differs.
				fAFM.CheckApplyFilterBoxSettings(iGAutoFilterManager.FilterBoxSettings.UIStrings);
			}
		}

		[Description(@"The 'Cancel' button tooltip.")]
		[DefaultValue(cDefaultButtonCancel)]
		[Localizable(true)]
		[RefreshProperties(RefreshProperties.Repaint)]
		public string ButtonCancel
		{
			get { return fButtonCancel; }
			set
			{
				fButtonCancel = value;
				fAFM.CheckApplyFilterBoxSettings(iGAutoFilterManager.FilterBoxSettings.UIStrings);
			}
		}

		[Description(@"The 'Apply' button tooltip.")]
		[DefaultValue(cDefaultButtonApply)]
		[Localizable(true)]
		[RefreshProperties(RefreshProperties.Repaint)]
		public string ButtonApply
		{
			get { return fButtonApply; }
			set
			{
				fButtonApply = value;
				fAFM.CheckApplyFilterBoxSettings(iGAutoFilterManager.FilterBoxSettings.UIStrings);
			}
		}

		[Description(@"The 'Clear' drop-down button tooltip.")]
		[DefaultValue(cDefaultDropDownButtonClear)]
		[Localizable(true)]
		[RefreshProperties(RefreshProperties.Repaint)]
		public string DropDownButtonClear
		{
			get { return fDropDownButtonClear; }
			set
			{
				fDropDownButtonClear = value;
				fAFM.CheckApplyFilterBoxSettings(iGAutoFilterManager.FilterBoxSettings.UIStrings);
			}
		}

		[Description(@"The 'More Filters' drop-down button tooltip.")]
		[DefaultValue(cDefaultDropDownButtonMoreFilters)]
		[Localizable(true)]
		[RefreshProperties(RefreshProperties.Repaint)]
		public string DropDownButtonMoreFilters
		{
			get { return fDropDownButtonMoreFilters; }
			set
			{
				fDropDownButtonMoreFilters = value;
				fAFM.CheckApplyFilterBoxSettings(iGAutoFilterManager.FilterBoxSettings.UIStrings);
			}
		}

		[Description(@"The 'Tools' drop-down button tooltip.")]
		[DefaultValue(cDefaultDropDownButtonTools)]
		[Localizable(true)]
		[RefreshProperties(RefreshProperties.Repaint)]
		public string DropDownButtonTools
		{
			get { return fDropDownButtonTools; }
			set
			{
				fDropDownButtonTools = value;
				fAFM.CheckApplyFilterBoxSettings(iGAutoFilterManager.FilterBoxSettings.UIStrings);
			}
		}

		[Description(@"The tooltip for the combo box which defines how the custom conditions are evaluated together.")]
		[DefaultValue(cDefaultComboBoxCustomConditionsUnion)]
		[Localizable(true)]
		[RefreshProperties(RefreshProperties.Repaint)]
		public string ComboBoxCustomConditionsUnion
		{
			get { return fComboBoxCustomConditionsUnion; }
			set
			{
				fComboBoxCustomConditionsUnion = value;
				// Like every other setter, this passes FilterBoxSettings.UIStrings whatever the
				// control; the flag does not identify the property.
				fAFM.CheckApplyFilterBoxSettings(iGAutoFilterManager.FilterBoxSettings.UIStrings);
			}
		}

		[Description(@"The tooltip for the item list search box.")]
		[DefaultValue(cDefaultSearchBox)]
		[Localizable(true)]
		[RefreshProperties(RefreshProperties.Repaint)]
		public string SearchBox
		{
			get { return fSearchBox; }
			set
			{
				fSearchBox = value;
				// The last of the eighteen setters, following the same order: store the text, then
				// notify the manager.
				fAFM.CheckApplyFilterBoxSettings(iGAutoFilterManager.FilterBoxSettings.UIStrings);
			}
		}
	}
}
