/*
 * Groups the localizable user interface strings of the autofilter into six sub-objects: custom
 * filter operators, main control captions, item list texts, filter tooltip texts, main control
 * tooltips and dialog texts. The constructor builds each one once and gives it the same manager,
 * and the read-only properties return those same instances for the object's whole lifetime. The
 * designer serializes the contents of each sub-object rather than the object itself. The private
 * ShouldSerialize and Reset pairs hand each decision to iGSerializeManager.
 */
using System;
using System.ComponentModel;

namespace EvteRio.Windows.iGridLib.Filtering
{
    /// <summary>
    /// The container class for all filter strings.
    /// </summary>
    [Localizable(true)]
    public sealed class iGUIStrings
    {
        #region Contained properties class

        /// <summary>
        /// Each of these is created once in the constructor and never reassigned, so a caller may
        /// keep a reference to a sub-object.
        /// </summary>
        private iGUIStringsCustomFilterOperators fUIStringsCustomFilterOperators;
        private iGUIStringsMainControlsTexts fUIStringsMainControlsTexts;
        private iGUIStringsItemList fUIStringsItemList;
        private iGUIStringsFilterToolTip fUIStringsFilterToolTip;
        private iGUIStringsMainControlsToolTips fUIStringsMainControlsToolTips;
        private iGUIStringsDialogs fUIStringsDialogs;

        /// <summary>
        /// Each sub-object receives the manager; iGUIStringsDialogs, for example, calls it from
        /// every setter.
        /// </summary>
        internal iGUIStrings(iGAutoFilterManager afm)
        {
            this.fUIStringsCustomFilterOperators = new iGUIStringsCustomFilterOperators(afm);
            this.fUIStringsMainControlsTexts = new iGUIStringsMainControlsTexts(afm);
            this.fUIStringsItemList = new iGUIStringsItemList(afm);
            this.fUIStringsFilterToolTip = new iGUIStringsFilterToolTip(afm);
            this.fUIStringsMainControlsToolTips = new iGUIStringsMainControlsToolTips(afm);
            this.fUIStringsDialogs = new iGUIStringsDialogs(afm);
        }

        /// <summary>
        /// Content visibility makes the designer write the sub-object's individual properties
        /// instead of assigning a new object, which a getter-only property could not accept. The
        /// type converter is named by an assembly-qualified string, so the design assembly is
        /// resolved only when a designer asks for it.
        /// </summary>
        [Description("All operators used to construct custom filter.")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [TypeConverter("EvteRio.Windows.iGridLib.Design.iGExpandableTypeConverter, EvteRio.Windows.iGridLib.iGrid.Design.v4.6, Version=4.6.0.0")]
        [Localizable(true)]
        public iGUIStringsCustomFilterOperators CustomFilterOperators
        {
            get
            {
                return this.fUIStringsCustomFilterOperators;
            }
        }

        [Description("The strings used as the captions of the main filter box controls.")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [TypeConverter("EvteRio.Windows.iGridLib.Design.iGExpandableTypeConverter, EvteRio.Windows.iGridLib.iGrid.Design.v4.6, Version=4.6.0.0")]
        [Localizable(true)]
        public iGUIStringsMainControlsTexts MainControlsTexts
        {
            get
            {
                return this.fUIStringsMainControlsTexts;
            }
        }

        [Description("The strings used in the item list.")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [TypeConverter("EvteRio.Windows.iGridLib.Design.iGExpandableTypeConverter, EvteRio.Windows.iGridLib.iGrid.Design.v4.6, Version=4.6.0.0")]
        [Localizable(true)]
        public iGUIStringsItemList ItemList
        {
            get
            {
                return this.fUIStringsItemList;
            }
        }

        [Description("The strings used to construct filter tooltip text.")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [TypeConverter("EvteRio.Windows.iGridLib.Design.iGExpandableTypeConverter, EvteRio.Windows.iGridLib.iGrid.Design.v4.6, Version=4.6.0.0")]
        [Localizable(true)]
        public iGUIStringsFilterToolTip FilterToolTip
        {
            get
            {
                return this.fUIStringsFilterToolTip;
            }
        }

        [Description("The strings used to build the tooltips for the main filter box controls.")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [TypeConverter("EvteRio.Windows.iGridLib.Design.iGExpandableTypeConverter, EvteRio.Windows.iGridLib.iGrid.Design.v4.6, Version=4.6.0.0")]
        [Localizable(true)]
        public iGUIStringsMainControlsToolTips MainControlsToolTips
        {
            get
            {
                return this.fUIStringsMainControlsToolTips;
            }
        }

        [Description("The string used in the dialogs.")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [TypeConverter("EvteRio.Windows.iGridLib.Design.iGExpandableTypeConverter, EvteRio.Windows.iGridLib.iGrid.Design.v4.6, Version=4.6.0.0")]
        [Localizable(true)]
        public iGUIStringsDialogs Dialogs
        {
            get
            {
                return this.fUIStringsDialogs;
            }
        }

        #region Reset Methods


        /// <summary>
        /// The designer finds this method by name; iGSerializeManager decides over the whole
        /// sub-object whether anything is worth serializing, not this class.
        /// </summary>
        private bool ShouldSerializeCustomFilterOperators()
        {
            return iGInternalInfrastructure.iGSerializeManager.ShouldSerialize(this.CustomFilterOperators);
        }

        private void ResetCustomFilterOperators()
        {
            // This works on the existing instance through iGSerializeManager; the property has no
            // setter, so a fresh instance cannot be assigned instead.
            iGInternalInfrastructure.iGSerializeManager.Reset(this.CustomFilterOperators);
        }


        private bool ShouldSerializeMainControlsTexts()
        {
            return iGInternalInfrastructure.iGSerializeManager.ShouldSerialize(this.MainControlsTexts);
        }

        private void ResetMainControlsTexts()
        {
            iGInternalInfrastructure.iGSerializeManager.Reset(this.MainControlsTexts);
        }


        private bool ShouldSerializeItemList()
        {
            return iGInternalInfrastructure.iGSerializeManager.ShouldSerialize(this.ItemList);
        }

        private void ResetItemList()
        {
            iGInternalInfrastructure.iGSerializeManager.Reset(this.ItemList);
        }


        private bool ShouldSerializeFilterToolTip()
        {
            return iGInternalInfrastructure.iGSerializeManager.ShouldSerialize(this.FilterToolTip);
        }

        private void ResetFilterToolTip()
        {
            iGInternalInfrastructure.iGSerializeManager.Reset(this.FilterToolTip);
        }


        private bool ShouldSerializeMainControlsToolTips()
        {
            return iGInternalInfrastructure.iGSerializeManager.ShouldSerialize(this.MainControlsToolTips);
        }

        private void ResetMainControlsToolTips()
        {
            iGInternalInfrastructure.iGSerializeManager.Reset(this.MainControlsToolTips);
        }


        /// <summary>
        /// The dialog strings go through the same delegation, although their own properties also
        /// carry DefaultValue attributes.
        /// </summary>
        private bool ShouldSerializeDialogs()
        {
            return iGInternalInfrastructure.iGSerializeManager.ShouldSerialize(this.Dialogs);
        }

        private void ResetDialogs()
        {
            iGInternalInfrastructure.iGSerializeManager.Reset(this.Dialogs);
        }

        #endregion
        #endregion
    }
}
