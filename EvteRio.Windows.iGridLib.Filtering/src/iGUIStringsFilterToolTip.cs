/*
 * Keeps four texts for the filter tooltip: the IN, AND and OR operator words and the caption shown
 * when no filter is set. Each starts from its constant default. Setting one stores the text and
 * reports FilterBoxSettings.UIStrings to the manager given to the internal constructor, the same
 * store-then-notify pattern as the other UI string classes.
 */
using System.ComponentModel;

namespace EvteRio.Windows.iGridLib.Filtering
{
	// Strings used in the filter tooltip popup.
	// These can be localized in run-time, use instance properties only.
	[Localizable(true)]
	public sealed class iGUIStringsFilterToolTip
	{
		/// <summary>
		/// Assigned once in the constructor and called by every setter, so a null manager makes any
		/// later assignment throw.
		/// </summary>
		private iGAutoFilterManager fAFM;

		private const string cDefaultOperatorIn = @"IN";
		private string fOperatorIn;

		private const string cDefaultOperatorAnd = @"AND";
		private string fOperatorAnd;

		private const string cDefaultOperatorOr = @"OR";
		private string fOperatorOr;

		private const string cDefaultShowingAll = @"(Showing All)";
		private string fShowingAll;

		internal iGUIStringsFilterToolTip(iGAutoFilterManager afm)
		{
			// Set through the fields, not the setters, because fAFM is still unassigned at this
			// point.
			fOperatorIn = cDefaultOperatorIn;
			fOperatorAnd = cDefaultOperatorAnd;
			fOperatorOr = cDefaultOperatorOr;
			fShowingAll = cDefaultShowingAll;

			fAFM = afm;
		}

		[Description(@"The 'In' operator text.")]
		[DefaultValue(cDefaultOperatorIn)]
		[Localizable(true)]
		[RefreshProperties(RefreshProperties.Repaint)]
		public string OperatorIn
		{
			get { return fOperatorIn; }
			set
			{
				fOperatorIn = value;
				fAFM.CheckApplyFilterBoxSettings(iGAutoFilterManager.FilterBoxSettings.UIStrings);
			}
		}

		[Description(@"The 'And' operator text.")]
		[DefaultValue(cDefaultOperatorAnd)]
		[Localizable(true)]
		[RefreshProperties(RefreshProperties.Repaint)]
		public string OperatorAnd
		{
			get { return fOperatorAnd; }
			set
			{
				fOperatorAnd = value;
				fAFM.CheckApplyFilterBoxSettings(iGAutoFilterManager.FilterBoxSettings.UIStrings);
			}
		}

		[Description(@"The 'Or' operator text.")]
		[DefaultValue(cDefaultOperatorOr)]
		[Localizable(true)]
		[RefreshProperties(RefreshProperties.Repaint)]
		public string OperatorOr
		{
			get { return fOperatorOr; }
			set
			{
				fOperatorOr = value;
				fAFM.CheckApplyFilterBoxSettings(iGAutoFilterManager.FilterBoxSettings.UIStrings);
			}
		}

		[Description(@"The text displayed when no filter is set.")]
		[DefaultValue(cDefaultShowingAll)]
		[Localizable(true)]
		[RefreshProperties(RefreshProperties.Repaint)]
		public string ShowingAll
		{
			get { return fShowingAll; }
			set
			{
				fShowingAll = value;
				fAFM.CheckApplyFilterBoxSettings(iGAutoFilterManager.FilterBoxSettings.UIStrings);
			}
		}
	}
}
