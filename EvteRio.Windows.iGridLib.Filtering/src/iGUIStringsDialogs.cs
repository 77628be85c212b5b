/*
 * Holds the localizable strings of the autofilter dialogs: the open/save file filter, the load
 * error message and the message box caption. Each property starts at a const default that is also
 * named in its DefaultValue attribute, so the designer can detect edited values and reset them.
 * Each setter stores the text and then signals the UIStrings group to the manager.
 */
using System;
using System.ComponentModel;

namespace EvteRio.Windows.iGridLib.Filtering
{
    /// <summary>
    /// Strings used in dialogs.
    /// </summary>
    [Localizable(true)]
    public sealed class iGUIStringsDialogs
    {
        internal iGUIStringsDialogs(iGAutoFilterManager afm)
        {
            this.fAFM = afm;
        }

        #region Properties

        /// <summary>
        /// This field is declared after the constructor but assigned in it. Field initializers run
        /// before the constructor body and set the string fields directly, so no setter runs while
        /// this is still null.
        /// </summary>
        private iGAutoFilterManager fAFM;

        /// <summary>
        /// This holds two description and pattern pairs separated by vertical bars, the form that
        /// FileDialog.Filter expects; a localized value needs an even number of bar-separated
        /// parts.
        /// </summary>
        private const String cDefaultOpenSaveFileFilter = "AutoFilter XML File (*.xml)|*.xml|All Files (*.*)|*.*";
        private String fOpenSaveFileFilter = cDefaultOpenSaveFileFilter;
        /// <summary>
        /// Open/save dialog file filter string
        /// </summary>
        [DefaultValue(cDefaultOpenSaveFileFilter)]
        [Description("The file filter string for the Open/Save filter dialog.")]
        [Localizable(true)]
        [RefreshProperties(RefreshProperties.Repaint)]
        public String OpenSaveFileFilter
        {
            get
            {
                return this.fOpenSaveFileFilter;
            }
            set
            {
                this.fOpenSaveFileFilter = value;
                // Any string, null included, is stored as given before the manager is signalled.
                this.fAFM.CheckApplyFilterBoxSettings(iGAutoFilterManager.FilterBoxSettings.UIStrings);
            }
        }

        private const String cDefaultAutoFilterFileLoadError = "Error loading autofilter file.";
        private String fAutoFilterFileLoadError = cDefaultAutoFilterFileLoadError;
        /// <summary>
        /// The message displayed when loading autofilter file fails
        /// </summary>
        [DefaultValue(cDefaultAutoFilterFileLoadError)]
        [Description("The message displayed when loading autofilter file fails.")]
        [Localizable(true)]
        [RefreshProperties(RefreshProperties.Repaint)]
        public String AutoFilterFileLoadError
        {
            get
            {
                return this.fAutoFilterFileLoadError;
            }
            set
            {
                this.fAutoFilterFileLoadError = value;
                this.fAFM.CheckApplyFilterBoxSettings(iGAutoFilterManager.FilterBoxSettings.UIStrings);
            }
        }


        private const String cDefaultMessageBoxCaption = "AutoFilter";
        private String fMessageBoxCaption = cDefaultMessageBoxCaption;
        /// <summary>
        /// The title for all displayed message boxes
        /// </summary>
        [DefaultValue(cDefaultMessageBoxCaption)]
        [Description("The caption for all displayed message boxes.")]
        [Localizable(true)]
        [RefreshProperties(RefreshProperties.Repaint)]
        public String MessageBoxCaption
        {
            get
            {
                return this.fMessageBoxCaption;
            }
            set
            {
                this.fMessageBoxCaption = value;
                this.fAFM.CheckApplyFilterBoxSettings(iGAutoFilterManager.FilterBoxSettings.UIStrings);
            }
        }
        #endregion
    }
}
