/*
 * Holds the three colors of the column filter buttons: background, hot background and foreground.
 * Unlike the filter box colors, it keeps no manager reference, so its setters only store the value
 * and nothing is notified. The ShouldSerialize and Reset pairs, which the designer finds by name,
 * keep unchanged colors out of designer code.
 */
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Design;

namespace EvteRio.Windows.iGridLib.Filtering
{
    /// <summary>
    /// Colors used to draw filter buttons
    /// </summary>
    public sealed class iGFilterButtonColors
    {
        private Color fBackColor;
        private Color fBackColorHot;
        private Color fForeColor;
        /// <summary>
        /// The two background defaults are named colors, while the foreground default is an unnamed
        /// ARGB color. Because Color equality also compares the name, setting Color.FromArgb(30,
        /// 30, 30) leaves ShouldSerializeForeColor false. A FromArgb color with GhostWhite's exact
        /// ARGB, however, still differs from the named GhostWhite and is serialized.
        /// </summary>
        private static Color cDefaultBackColor = Color.GhostWhite;
        private static Color cDefaultBackColorHot = Color.BlanchedAlmond;
        private static Color cDefaultForeColor = Color.FromArgb(30, 30, 30);

        internal iGFilterButtonColors()
        {
            this.fBackColor = cDefaultBackColor;
            this.fBackColorHot = cDefaultBackColorHot;
            this.fForeColor = cDefaultForeColor;
        }

        [RefreshProperties(RefreshProperties.Repaint)]
        [Description("The basic color of the filter button background when the mouse pointer is not over it.")]
        public Color BackColor
        { 
            get
            {
                return this.fBackColor;
            }
            set
            {
                // The RefreshProperties attribute only asks the property grid to repaint its view;
                // nothing here redraws the filter buttons.
                this.fBackColor = value;
            }
        }

        private bool ShouldSerializeBackColor()
        {
            return this.fBackColor != cDefaultBackColor;
        }

        private void ResetBackColor()
        {
            this.fBackColor = cDefaultBackColor;
        }

        [RefreshProperties(RefreshProperties.Repaint)]
        [Description("The basic color of the filter button background when the mouse pointer is over it or the filter box is opened.")]
        public Color BackColorHot
        {
            get             {
                return this.fBackColorHot;
            }
            set
            {
                this.fBackColorHot = value;
            }
        }

        private bool ShouldSerializeBackColorHot()
        {
            return this.fBackColorHot != cDefaultBackColorHot;
        }

        private void ResetBackColorHot()
        {
            this.fBackColorHot = cDefaultBackColorHot;
        }

        [RefreshProperties(RefreshProperties.Repaint)]
        [Description("The main color used to draw the filter button contents and its border.")]
        public Color ForeColor
        {
            get
            {
                return this.fForeColor;
            }
            set
            {
                this.fForeColor = value;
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
    }
}
