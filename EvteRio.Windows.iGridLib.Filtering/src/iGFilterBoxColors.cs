/*
 * Holds the colors of the filter box for one autofilter manager, starting from system colors and
 * telling the manager after each change. Every color setter stores the value and then calls
 * CheckApplyFilterBoxSettings with the MainColors group. The toolstrip color table setter first
 * has the manager recreate its toolstrip renderer and then signals the ToolStripColors group
 * instead. Each color has a private ShouldSerialize and Reset pair that the Windows Forms designer
 * finds by name, so only colors that differ from their defaults are written to designer code, and
 * a reset restores the system color.
 */
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Design;

namespace EvteRio.Windows.iGridLib.Filtering
{
    /// <summary>
    /// Colors used to draw filter box
    /// </summary>
    public sealed class iGFilterBoxColors
    {
        /// <summary>
        /// The owning manager is set once in the constructor; every setter calls into it, so it
        /// must not be null.
        /// </summary>
        private iGAutoFilterManager fAFM;
        private Color fBackColor;
        private Color fForeColor;
        private Color fItemBackColor;
        private Color fItemForeColor;
        private Color fSearchBoxWatermarkColor;
        private Color fSelItemBackColor;
        private Color fSelItemForeColor;
        private Color fSelItemBackColorNoFocus;
        private Color fSelItemForeColorNoFocus;
        /// <summary>
        /// This starts as null because the constructor does not set it, and it has no default value
        /// or reset method.
        /// </summary>
        private ProfessionalColorTable fToolStripColorTable;

        /// <summary>
        /// The defaults are captured from SystemColors when the type is first used. SystemColors
        /// values are named known colors, and Color equality compares the name as well as the ARGB
        /// value. So a user color with the same ARGB as a default but built by Color.FromArgb still
        /// counts as different and is serialized.
        /// </summary>
        private static Color cDefaultBackColor = SystemColors.ControlLightLight;
        private static Color cDefaultForeColor = SystemColors.ControlText;
        private static Color cDefaultItemBackColor = SystemColors.Window;
        private static Color cDefaultItemForeColor = SystemColors.WindowText;
        private static Color cDefaultSearchBoxWatermarkColor = SystemColors.GrayText;
        private static Color cDefaultSelItemBackColor = SystemColors.Highlight;
        private static Color cDefaultSelItemForeColor = SystemColors.HighlightText;
        private static Color cDefaultSelItemBackColorNoFocus = SystemColors.Control;
        private static Color cDefaultSelItemForeColorNoFocus = SystemColors.WindowText;

        /// <summary>
        /// Every color field starts at its default, so each ShouldSerialize method returns false
        /// until a setter changes that color.
        /// </summary>
        internal iGFilterBoxColors(iGAutoFilterManager afm)
        {
            this.fBackColor = cDefaultBackColor;
            this.fForeColor = cDefaultForeColor;
            this.fItemBackColor = cDefaultItemBackColor;
            this.fItemForeColor = cDefaultItemForeColor;
            this.fSearchBoxWatermarkColor = cDefaultSearchBoxWatermarkColor;
            this.fSelItemBackColor = cDefaultSelItemBackColor;
            this.fSelItemForeColor = cDefaultSelItemForeColor;
            this.fSelItemBackColorNoFocus = cDefaultSelItemBackColorNoFocus;
            this.fSelItemForeColorNoFocus = cDefaultSelItemForeColorNoFocus;
            this.fAFM = afm;
        }

        #region Properties

        /// <summary>
        /// The background color of the filter box.
        /// </summary>
        [Description("The background color of the filter box.")]
        [RefreshProperties(RefreshProperties.Repaint)]
        public Color BackColor
        { 
            get
            {
                return this.fBackColor;
            }
            set
            {
                // The field is assigned before the manager is called, so any read of BackColor
                // that the manager makes during the call already returns the new color.
                this.fBackColor = value;
                this.fAFM.CheckApplyFilterBoxSettings(iGAutoFilterManager.FilterBoxSettings.MainColors);
            }
        }

        /// <summary>
        /// The designer calls this by name through reflection. For example, if BackColor is set
        /// back to SystemColors.ControlLightLight, the comparison is equal and nothing is
        /// serialized.
        /// </summary>
        private bool ShouldSerializeBackColor()
        {
            return this.fBackColor != cDefaultBackColor;
        }

        private void ResetBackColor()
        {
            // This writes the field directly rather than through the setter, so a reset does not
            // call CheckApplyFilterBoxSettings.
            this.fBackColor = cDefaultBackColor;
        }

        /// <summary>
        /// The foreground color of the filter box.
        /// </summary>
        [RefreshProperties(RefreshProperties.Repaint)]
        [Description("The foreground color of the filter box.")]
        public Color ForeColor
        {
            get
            {
                return this.fForeColor;
            }
            set
            {
                this.fForeColor = value;
                this.fAFM.CheckApplyFilterBoxSettings(iGAutoFilterManager.FilterBoxSettings.MainColors);
            }
        }

        private bool ShouldSerializeForeColor()
        {
            return this.fForeColor != cDefaultForeColor;
        }

        private void ResetForeColor()
        {
            this.fForeColor = cDefaultForeColor;
        }

        /// <summary>
        /// The background color of filter box items.
        /// </summary>
        [RefreshProperties(RefreshProperties.Repaint)]
        [Description("The background color of item text in the filter box.")]
        public Color ItemBackColor
        {
            get
            {
                return this.fItemBackColor;
            }
            set
            {
                this.fItemBackColor = value;
                // The item, watermark and selection colors all signal the same MainColors group as
                // the box colors, so the manager is not told which color changed.
                this.fAFM.CheckApplyFilterBoxSettings(iGAutoFilterManager.FilterBoxSettings.MainColors);
            }
        }

        private bool ShouldSerializeItemBackColor()
        {
            return this.fItemBackColor != cDefaultItemBackColor;
        }

        private void ResetItemBackColor()
        {
            this.fItemBackColor = cDefaultItemBackColor;
        }

        /// <summary>
        /// The foreground color of filter box items.
        /// </summary>
        [RefreshProperties(RefreshProperties.Repaint)]
        [Description("The foreground color of item text in the filter box.")]
        public Color ItemForeColor
        {
            get
            {
                return this.fItemForeColor;
            }
            set
            {
                this.fItemForeColor = value;
                this.fAFM.CheckApplyFilterBoxSettings(iGAutoFilterManager.FilterBoxSettings.MainColors);
            }
        }

        private bool ShouldSerializeItemForeColor()
        {
            return this.fItemForeColor != cDefaultItemForeColor;
        }

        private void ResetItemForeColor()
        {
            this.fItemForeColor = cDefaultItemForeColor;
        }

        /// <summary>
        /// The search box watermark text color.
        /// </summary>
        [RefreshProperties(RefreshProperties.Repaint)]
        [Description("The foreground color of the watermark text in the filter box search box.")]
        public Color SearchBoxWatermarkColor
        {
            get
            {
                return this.fSearchBoxWatermarkColor;
            }
            set
            {
                this.fSearchBoxWatermarkColor = value;
                this.fAFM.CheckApplyFilterBoxSettings(iGAutoFilterManager.FilterBoxSettings.MainColors);
            }
        }

        private bool ShouldSerializeSearchBoxWatermarkColor()
        {
            return this.fSearchBoxWatermarkColor != cDefaultSearchBoxWatermarkColor;
        }

        private void ResetSearchBoxWatermarkColor()
        {
            this.fSearchBoxWatermarkColor = cDefaultSearchBoxWatermarkColor;
        }

        /// <summary>
        /// The background color of the selected filter box items in a control with input focus.
        /// </summary>
        [RefreshProperties(RefreshProperties.Repaint)]
        [Description("The background color of selected item text in the filter box in a control with input focus.")]
        public Color SelItemBackColor
        {
            get
            {
                return this.fSelItemBackColor;
            }
            set
            {
                // The focused and unfocused selection colors are kept as separate pairs; this
                // class only stores both and does nothing to choose between them.
                this.fSelItemBackColor = value;
                this.fAFM.CheckApplyFilterBoxSettings(iGAutoFilterManager.FilterBoxSettings.MainColors);
            }
        }

        private bool ShouldSerializeSelItemBackColor()
        {
            return this.fSelItemBackColor != cDefaultSelItemBackColor;
        }

        private void ResetSelItemBackColor()
        {
            this.fSelItemBackColor = cDefaultSelItemBackColor;
        }

        /// <summary>
        /// The foreground color of the selected filter box items in a control with input focus.
        /// </summary>
        [RefreshProperties(RefreshProperties.Repaint)]
        [Description("The foreground color of selected item text in the filter box in a control with input focus.")]
        public Color SelItemForeColor
        {
            get
            {
                return this.fSelItemForeColor;
            }
            set
            {
                this.fSelItemForeColor = value;
                this.fAFM.CheckApplyFilterBoxSettings(iGAutoFilterManager.FilterBoxSettings.MainColors);
            }
        }

        private bool ShouldSerializeSelItemForeColor()
        {
            return this.fSelItemForeColor != cDefaultSelItemForeColor;
        }

        private void ResetSelItemForeColor()
        {
            this.fSelItemForeColor = cDefaultSelItemForeColor;
        }

        /// <summary>
        /// The background color of the filter box selected items in a control without input focus.
        /// </summary>
        [RefreshProperties(RefreshProperties.Repaint)]
        [Description("The background color of selected item text in the filter box in controls without input focus.")]
        public Color SelItemBackColorNoFocus
        {
            get
            {
                return this.fSelItemBackColorNoFocus;
            }
            set
            {
                this.fSelItemBackColorNoFocus = value;
                this.fAFM.CheckApplyFilterBoxSettings(iGAutoFilterManager.FilterBoxSettings.MainColors);
            }
        }

        private bool ShouldSerializeSelItemBackColorNoFocus()
        {
            return this.fSelItemBackColorNoFocus != cDefaultSelItemBackColorNoFocus;
        }

        private void ResetSelItemBackColorNoFocus()
        {
            this.fSelItemBackColorNoFocus = cDefaultSelItemBackColorNoFocus;
        }

        /// <summary>
        /// The foreground color of the filter box selected items in a control without input focus.
        /// </summary>
        [RefreshProperties(RefreshProperties.Repaint)]
        [Description("The foreground color of selected item text in the filter box in controls without input focus.")]
        public Color SelItemForeColorNoFocus
        {
            get
            {
                return this.fSelItemForeColorNoFocus;
            }
            set
            {
                this.fSelItemForeColorNoFocus = value;
                this.fAFM.CheckApplyFilterBoxSettings(iGAutoFilterManager.FilterBoxSettings.MainColors);
            }
        }

        private bool ShouldSerializeSelItemForeColorNoFocus()
        {
            return this.fSelItemForeColorNoFocus != cDefaultSelItemForeColorNoFocus;
        }

        private void ResetSelItemForeColorNoFocus()
        {
            this.fSelItemForeColorNoFocus = cDefaultSelItemForeColorNoFocus;
        }

        /// <summary>
        /// The color table for all toolstrips inside filter box.
        /// </summary>
        [Browsable(false)]
        public ProfessionalColorTable ToolStripColorTable
        {
            get
            {
                return this.fToolStripColorTable;
            }
            // Browsable(false) hides this from the property grid, and it has no ShouldSerialize or
            // Reset pair; a null value is stored as given.
            set
            {
                this.fToolStripColorTable = value;
                // The renderer is recreated before the ToolStripColors group is signalled, so the
                // rebuild has finished before the manager handles that signal.
                this.fAFM.RecreateToolStripRenderer();
                this.fAFM.CheckApplyFilterBoxSettings(iGAutoFilterManager.FilterBoxSettings.ToolStripColors);
            }
        }

        #endregion
    }
}
