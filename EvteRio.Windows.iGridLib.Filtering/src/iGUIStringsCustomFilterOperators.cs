/*
 * Holds the twelve operator captions of the custom-filter list as mutable strings that start from
 * compile-time constants. Code in the same assembly creates the object through the internal
 * constructor and passes in the iGAutoFilterManager that owns it. Each getter only returns its
 * field. Each setter stores the new text and then reports FilterBoxSettings.UIStrings to that
 * manager. The attributes let the Windows Forms designer show, reset and localize each caption.
 */
using System.ComponentModel;

namespace EvteRio.Windows.iGridLib.Filtering
{
	// Strings used in the "Custom filter operator" column in the DropDownFilterBox.
	// These can be localized in run-time, use instance properties only.
	[Localizable(true)]
	public sealed class iGUIStringsCustomFilterOperators
	{
		/// <summary>
		/// The manager that every setter notifies. It is assigned once in the constructor and never
		/// replaced, so if null was passed in, the first property assignment throws
		/// NullReferenceException.
		/// </summary>
		private iGAutoFilterManager fAFM;

		/// <summary>
		/// Each default marks one letter with '&amp;', which Windows Forms treats as an access-key
		/// marker in control text. The twelve marked letters (E, D, S, O, N, T, C, A, G, R, L, H)
		/// are all different, and translated captions should keep their marked letters distinct in
		/// the same way.
		/// </summary>
		private const string cDefaultEquals = @"&Equals";
		private string fEquals;

		private const string cDefaultDoesNotEqual = @"&Does not equal";
		private string fDoesNotEqual;

		private const string cDefaultStartsWith = @"&Starts with";
		private string fStartsWith;

		private const string cDefaultDoesNotStartWith = @"D&oes not start with";
		private string fDoesNotStartWith;

		private const string cDefaultEndsWith = @"E&nds with";
		private string fEndsWith;

		private const string cDefaultDoesNotEndWith = @"Does no&t end with";
		private string fDoesNotEndWith;

		private const string cDefaultContains = @"&Contains";
		private string fContains;

		private const string cDefaultDoesNotContain = @"Does not cont&ain";
		private string fDoesNotContain;

		private const string cDefaultGreaterThan = @"&Greater than";
		private string fGreaterThan;

		private const string cDefaultGreaterThanOrEqualTo = @"G&reater than or equal to";
		private string fGreaterThanOrEqualTo;

		private const string cDefaultLessThan = @"&Less than";
		private string fLessThan;

		private const string cDefaultLessThanOrEqualTo = @"Less t&han or equal to";
		private string fLessThanOrEqualTo;

		/// <summary>
		/// Internal, so only code in this assembly can create the object. The caller supplies the
		/// manager that will receive change notifications.
		/// </summary>
		internal iGUIStringsCustomFilterOperators(iGAutoFilterManager afm)
		{
			// Fields are filled directly rather than through the properties, so no notification is
			// sent while fAFM is still null. Going through the setters here would dereference the
			// unset field.
			fEquals = cDefaultEquals;
			fDoesNotEqual = cDefaultDoesNotEqual;
			fStartsWith = cDefaultStartsWith;
			fDoesNotStartWith = cDefaultDoesNotStartWith;
			fEndsWith = cDefaultEndsWith;
			fDoesNotEndWith = cDefaultDoesNotEndWith;
			fContains = cDefaultContains;
			fDoesNotContain = cDefaultDoesNotContain;
			fGreaterThan = cDefaultGreaterThan;
			fGreaterThanOrEqualTo = cDefaultGreaterThanOrEqualTo;
			fLessThan = cDefaultLessThan;
			fLessThanOrEqualTo = cDefaultLessThanOrEqualTo;

			fAFM = afm;
		}

		/// <summary>
		/// DefaultValue names the same constant the constructor uses, so the designer writes out
		/// only captions that differ from the default and can reset one back to it.
		/// Localizable(true) moves the value into the form's resources when localization is on, and
		/// Repaint redraws the property grid after an edit.
		/// </summary>
		[Description(@"The 'Equals' condition.")]
		[DefaultValue(cDefaultEquals)]
		[Localizable(true)]
		[RefreshProperties(RefreshProperties.Repaint)]
		public string Equals
		{
			get { return fEquals; }
			set
			{
				fEquals = value;
				// Runs on every assignment, including one that repeats the current text. Any
				// value, null or empty included, is stored first, so the field already holds the
				// new caption when the manager is called.
				fAFM.CheckApplyFilterBoxSettings(iGAutoFilterManager.FilterBoxSettings.UIStrings);
			}
		}

		[Description(@"The 'Does not equal' condition.")]
		[DefaultValue(cDefaultDoesNotEqual)]
		[Localizable(true)]
		[RefreshProperties(RefreshProperties.Repaint)]
		public string DoesNotEqual
		{
			get { return fDoesNotEqual; }
			set
			{
				fDoesNotEqual = value;
				fAFM.CheckApplyFilterBoxSettings(iGAutoFilterManager.FilterBoxSettings.UIStrings);
			}
		}

		[Description(@"The 'Starts with' condition.")]
		[DefaultValue(cDefaultStartsWith)]
		[Localizable(true)]
		[RefreshProperties(RefreshProperties.Repaint)]
		public string StartsWith
		{
			get { return fStartsWith; }
			set
			{
				fStartsWith = value;
				fAFM.CheckApplyFilterBoxSettings(iGAutoFilterManager.FilterBoxSettings.UIStrings);
			}
		}

		[Description(@"The 'Does not start with' condition.")]
		[DefaultValue(cDefaultDoesNotStartWith)]
		[Localizable(true)]
		[RefreshProperties(RefreshProperties.Repaint)]
		public string DoesNotStartWith
		{
			get { return fDoesNotStartWith; }
			set
			{
				fDoesNotStartWith = value;
				fAFM.CheckApplyFilterBoxSettings(iGAutoFilterManager.FilterBoxSettings.UIStrings);
			}
		}

		[Description(@"The 'Ends with' condition.")]
		[DefaultValue(cDefaultEndsWith)]
		[Localizable(true)]
		[RefreshProperties(RefreshProperties.Repaint)]
		public string EndsWith
		{
			get { return fEndsWith; }
			set
			{
				fEndsWith = value;
				fAFM.CheckApplyFilterBoxSettings(iGAutoFilterManager.FilterBoxSettings.UIStrings);
			}
		}

		[Description(@"The 'Does not end with' condition.")]
		[DefaultValue(cDefaultDoesNotEndWith)]
		[Localizable(true)]
		[RefreshProperties(RefreshProperties.Repaint)]
		public string DoesNotEndWith
		{
			get { return fDoesNotEndWith; }
			set
			{
				fDoesNotEndWith = value;
				fAFM.CheckApplyFilterBoxSettings(iGAutoFilterManager.FilterBoxSettings.UIStrings);
			}
		}

		[Description(@"The 'Contains' condition.")]
		[DefaultValue(cDefaultContains)]
		[Localizable(true)]
		[RefreshProperties(RefreshProperties.Repaint)]
		public string Contains
		{
			get { return fContains; }
			set
			{
				fContains = value;
				fAFM.CheckApplyFilterBoxSettings(iGAutoFilterManager.FilterBoxSettings.UIStrings);
			}
		}

		[Description(@"The 'Does not contain' condition.")]
		[DefaultValue(cDefaultDoesNotContain)]
		[Localizable(true)]
		[RefreshProperties(RefreshProperties.Repaint)]
		public string DoesNotContain
		{
			get { return fDoesNotContain; }
			set
			{
				fDoesNotContain = value;
				fAFM.CheckApplyFilterBoxSettings(iGAutoFilterManager.FilterBoxSettings.UIStrings);
			}
		}

		[Description(@"The 'Greater than' condition.")]
		[DefaultValue(cDefaultGreaterThan)]
		[Localizable(true)]
		[RefreshProperties(RefreshProperties.Repaint)]
		public string GreaterThan
		{
			get { return fGreaterThan; }
			set
			{
				fGreaterThan = value;
				fAFM.CheckApplyFilterBoxSettings(iGAutoFilterManager.FilterBoxSettings.UIStrings);
			}
		}

		[Description(@"The 'Greater than or equal to' condition.")]
		[DefaultValue(cDefaultGreaterThanOrEqualTo)]
		[Localizable(true)]
		[RefreshProperties(RefreshProperties.Repaint)]
		public string GreaterThanOrEqualTo
		{
			get { return fGreaterThanOrEqualTo; }
			set
			{
				fGreaterThanOrEqualTo = value;
				fAFM.CheckApplyFilterBoxSettings(iGAutoFilterManager.FilterBoxSettings.UIStrings);
			}
		}

		[Description(@"The 'Less than' condition.")]
		[DefaultValue(cDefaultLessThan)]
		[Localizable(true)]
		[RefreshProperties(RefreshProperties.Repaint)]
		public string LessThan
		{
			get { return fLessThan; }
			set
			{
				fLessThan = value;
				fAFM.CheckApplyFilterBoxSettings(iGAutoFilterManager.FilterBoxSettings.UIStrings);
			}
		}

		[Description(@"The 'Less than or equal to' condition.")]
		[DefaultValue(cDefaultLessThanOrEqualTo)]
		[Localizable(true)]
		[RefreshProperties(RefreshProperties.Repaint)]
		public string LessThanOrEqualTo
		{
			get { return fLessThanOrEqualTo; }
			set
			{
				fLessThanOrEqualTo = value;
				// Same store-then-notify order as the other eleven captions, with the same
				// UIStrings flag.
				fAFM.CheckApplyFilterBoxSettings(iGAutoFilterManager.FilterBoxSettings.UIStrings);
			}
		}
	}
}
