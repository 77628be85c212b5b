/*
 * Keeps five texts for the filter box item list: the caption for a blank value, the checked,
 * unchecked and indeterminate check-box captions, and a text added to absent items. Values begin
 * as the constants beside each field. Each setter stores the new text and then calls
 * CheckApplyFilterBoxSettings with UIStrings on the manager passed to the internal constructor.
 * Getters have no side effects.
 */
using System.ComponentModel;

namespace EvteRio.Windows.iGridLib.Filtering
{
	// Strings used in the item list in the DropDownFilterBox.
	// These can be localized in run-time, use instance properties only.
	[Localizable(true)]
	public sealed class iGUIStringsItemList
	{
		/// <summary>
		/// The manager that receives a notification on every property write. It is set only in the
		/// constructor and never changed afterward.
		/// </summary>
		private iGAutoFilterManager fAFM;

		/// <summary>
		/// The blank and absent defaults use parentheses, while the three check-box defaults use
		/// angle brackets. These are only the starting texts, and any replacement, null included,
		/// is stored as given.
		/// </summary>
		private const string cDefaultBlankItem = @"(Blank)";
		private string fBlankItem;

		private const string cDefaultCheckBoxChecked = @"<Checked>";
		private string fCheckBoxChecked;

		private const string cDefaultCheckBoxUnchecked = @"<Unchecked>";
		private string fCheckBoxUnchecked;

		private const string cDefaultCheckBoxIndeterminate = @"<Indeterminate>";
		private string fCheckBoxIndeterminate;

		private const string cDefaultAbsentItemAddition = @"(absent)";
		private string fAbsentItemAddition;

		internal iGUIStringsItemList(iGAutoFilterManager afm)
		{
			// Direct field writes keep the setters, and therefore the manager call, out of
			// construction while fAFM is still null.
			fBlankItem = cDefaultBlankItem;
			fCheckBoxChecked = cDefaultCheckBoxChecked;
			fCheckBoxUnchecked = cDefaultCheckBoxUnchecked;
			fCheckBoxIndeterminate = cDefaultCheckBoxIndeterminate;
			fAbsentItemAddition = cDefaultAbsentItemAddition;

			fAFM = afm;
		}

		[Description(@"The blank item text.")]
		[DefaultValue(cDefaultBlankItem)]
		[Localizable(true)]
		[RefreshProperties(RefreshProperties.Repaint)]
		public string BlankItem
		{
			get { return fBlankItem; }
			set
			{
				fBlankItem = value;
				fAFM.CheckApplyFilterBoxSettings(iGAutoFilterManager.FilterBoxSettings.UIStrings);
			}
		}

		[Description(@"The text that represents a checked check box.")]
		[DefaultValue(cDefaultCheckBoxChecked)]
		[Localizable(true)]
		[RefreshProperties(RefreshProperties.Repaint)]
		public string CheckBoxChecked
		{
			get { return fCheckBoxChecked; }
			set
			{
				fCheckBoxChecked = value;
				fAFM.CheckApplyFilterBoxSettings(iGAutoFilterManager.FilterBoxSettings.UIStrings);
			}
		}

		[Description(@"The text that represents an unchecked check box.")]
		[DefaultValue(cDefaultCheckBoxUnchecked)]
		[Localizable(true)]
		[RefreshProperties(RefreshProperties.Repaint)]
		public string CheckBoxUnchecked
		{
			get { return fCheckBoxUnchecked; }
			set
			{
				fCheckBoxUnchecked = value;
				fAFM.CheckApplyFilterBoxSettings(iGAutoFilterManager.FilterBoxSettings.UIStrings);
			}
		}

		[Description(@"The text that represents a check box with indeterminate state.")]
		[DefaultValue(cDefaultCheckBoxIndeterminate)]
		[Localizable(true)]
		[RefreshProperties(RefreshProperties.Repaint)]
		public string CheckBoxIndeterminate
		{
			get { return fCheckBoxIndeterminate; }
			set
			{
				fCheckBoxIndeterminate = value;
				fAFM.CheckApplyFilterBoxSettings(iGAutoFilterManager.FilterBoxSettings.UIStrings);
			}
		}

		[Description(@"The special text added to absent items.")]
		[DefaultValue(cDefaultAbsentItemAddition)]
		[Localizable(true)]
		[RefreshProperties(RefreshProperties.Repaint)]
		public string AbsentItemAddition
		{
			get { return fAbsentItemAddition; }
			set
			{
				// The value is stored before the manager is notified, so the manager sees the new
				// text if it reads this property.
				fAbsentItemAddition = value;
				fAFM.CheckApplyFilterBoxSettings(iGAutoFilterManager.FilterBoxSettings.UIStrings);
			}
		}
	}
}
