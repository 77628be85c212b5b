/*
 * Label versions of the iGrid color helpers: they write a number into a WinForms Label's Text,
 * mark changes with a flip background, and set the foreground from the PriceUp, PriceDown and
 * PriceNoChange settings. The previous number is recovered by parsing the label's current text, so
 * that text must stay parseable for change detection to work. The value setters pass the value to
 * the Positive or Negative color helper chosen by CELLSTYLE_FORECOLOR_TYPE. ClearHighLight
 * restores the theme background on a container's labels.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using TraderVersion.Code.Config;
using TraderVersion.Code.Consts;

namespace TraderVersion.Code.Utililty.Controls
{
    public class LabelColorHelper
    {
        /// <summary>
        /// The current text is parsed back to a number. When that number was nonzero, a rise paints
        /// CellFlip_UP and a fall paints CellFlip_DOWN, and both return true. For example, text
        /// "10" with newVal 12 gives CellFlip_UP, while text "0" or an unchanged 12 gives false and
        /// no background.
        /// </summary>
        public static bool SetCellValueAndBackColorUpDown(Label lbl,
            double newVal,
            ControlsColor.CELLSTYLE_FORECOLOR_TYPE type = ControlsColor.CELLSTYLE_FORECOLOR_TYPE.NEUTRAL)
        {
            bool kqua = false;

            if (lbl != null && lbl.Text != null)
            {
                double curVal = AppUtil.ToDouble(lbl.Text);
                if (curVal != 0)
                {
                    if (curVal < newVal)
                    {
                        lbl.BackColor = ColorTranslator.FromHtml(AppConfig.ConfigColor.CellFlip_UP);
                        kqua = true;
                    }
                    else if (curVal > newVal)
                    {
                        lbl.BackColor = ColorTranslator.FromHtml(AppConfig.ConfigColor.CellFlip_DOWN);
                        kqua = true;
                    }
                }
            }

            lbl.Text = newVal.ToString();
            switch (type)
            {
                case ControlsColor.CELLSTYLE_FORECOLOR_TYPE.POSITIVE:
                    SetIGVCellPositiveColor(lbl, newVal);
                    break;

                case ControlsColor.CELLSTYLE_FORECOLOR_TYPE.NEGATIVE:
                    SetIGVCellNegativeColor(lbl, newVal);
                    break;
            }

            return kqua;
        }

        /// <summary>
        /// Flags a change, meaning nonzero old text that differs from newVal, but sets no
        /// background; the foreground compares newVal with compareVal.
        /// </summary>
        public static bool SetCellValueAndBackColor(Label lbl,
            double compareVal, double newVal,
            ControlsColor.CELLSTYLE_FORECOLOR_TYPE type = ControlsColor.CELLSTYLE_FORECOLOR_TYPE.NEUTRAL)
        {
            bool kqua = false;

            if (lbl != null && lbl.Text != null)
            {
                double curVal = AppUtil.ToDouble(lbl.Text);
                if (curVal != 0 && curVal != newVal)
                {
                    kqua = true;
                }
            }

            lbl.Text = newVal.ToString();
            switch (type)
            {
                case ControlsColor.CELLSTYLE_FORECOLOR_TYPE.POSITIVE:
                    SetIGVCellPositiveColor(lbl, compareVal, newVal);
                    break;

                case ControlsColor.CELLSTYLE_FORECOLOR_TYPE.NEGATIVE:
                    SetIGVCellNegativeColor(lbl, compareVal, newVal);
                    break;
            }

            return kqua;
        }

        /// <summary>
        /// Same change test, with the foreground chosen by the sign of newVal.
        /// </summary>
        public static bool SetCellValueAndBackColor(Label lbl,
            double newVal,
            ControlsColor.CELLSTYLE_FORECOLOR_TYPE type = ControlsColor.CELLSTYLE_FORECOLOR_TYPE.NEUTRAL)
        {
            bool kqua = false;

            if (lbl != null && lbl.Text != null)
            {
                double curVal = AppUtil.ToDouble(lbl.Text);
                if (curVal != 0 && curVal != newVal)
                {
                    kqua = true;
                }
            }

            lbl.Text = newVal.ToString();
            switch (type)
            {
                case ControlsColor.CELLSTYLE_FORECOLOR_TYPE.POSITIVE:
                    SetIGVCellPositiveColor(lbl, newVal);
                    break;

                case ControlsColor.CELLSTYLE_FORECOLOR_TYPE.NEGATIVE:
                    SetIGVCellNegativeColor(lbl, newVal);
                    break;
            }

            return kqua;
        }

        public static bool SetCellValueAndBackColor(Label lbl,
            double newVal, string newVal2,
            ControlsColor.CELLSTYLE_FORECOLOR_TYPE type = ControlsColor.CELLSTYLE_FORECOLOR_TYPE.NEUTRAL)
        {
            bool kqua = false;

            if (lbl != null && lbl.Text != null)
            {
                double curVal = AppUtil.ToDouble(lbl.Text.Split(' ')[0]);
                if (curVal != 0 && curVal != newVal)
                {
                    kqua = true;
                }
            }

            lbl.Text = newVal2.ToString();
            switch (type)
            {
                case ControlsColor.CELLSTYLE_FORECOLOR_TYPE.POSITIVE:
                    SetIGVCellPositiveColor(lbl, newVal);
                    break;

                case ControlsColor.CELLSTYLE_FORECOLOR_TYPE.NEGATIVE:
                    SetIGVCellNegativeColor(lbl, newVal);
                    break;
            }

            return kqua;
        }

        /// <summary>
        /// Exact string comparison: a nonempty, differing text gets CellFlip. Text is not set here,
        /// so the caller must assign it.
        /// </summary>
        public static bool SetCellValueStringFlip(Label lbl, string newVal)
        {
            bool kqua = false;
            if (lbl != null && lbl.Text != null)
            {
                string curVal = lbl.Text;
                if (curVal != "" && curVal != newVal)
                {
                    lbl.BackColor = ColorTranslator.FromHtml(AppConfig.ConfigColor.CellFlip);
                    kqua = true;
                }
            }
            return kqua;
        }

        /// <summary>
        /// Colors by sign as in the grid version: positive gives PriceUp, negative PriceDown, zero
        /// PriceNoChange; an exception returns false.
        /// </summary>
        public static bool SetIGVCellPositiveColor(Label lbl, double dValue)
        {
            bool kqua = false;
            try
            {
                Color colorUp = ColorTranslator.FromHtml(AppConfig.ConfigColor.PriceUp);
                Color colorNone = ColorTranslator.FromHtml(AppConfig.ConfigColor.PriceNoChange);
                Color colorDown = ColorTranslator.FromHtml(AppConfig.ConfigColor.PriceDown);

                if (dValue > 0)
                {
                    lbl.ForeColor = colorUp;
                }
                else if (dValue < 0)
                {
                    lbl.ForeColor = colorDown;
                }
                else
                {
                    lbl.ForeColor = colorNone;
                }
                kqua = true;
            }
            catch (Exception ex)
            {
            }
            return kqua;
        }

        public static bool SetIGVCellPositiveColor(Label lbl, double compareValue, double dValue)
        {
            bool kqua = false;
            try
            {
                Color colorUp = ColorTranslator.FromHtml(AppConfig.ConfigColor.PriceUp);
                Color colorNone = ColorTranslator.FromHtml(AppConfig.ConfigColor.PriceNoChange);
                Color colorDown = ColorTranslator.FromHtml(AppConfig.ConfigColor.PriceDown);

                if (compareValue < dValue)
                {
                    lbl.ForeColor = colorUp;
                }
                else if (compareValue > dValue)
                {
                    lbl.ForeColor = colorDown;
                }
                else if (compareValue == dValue)
                {
                    lbl.ForeColor = colorNone;
                }
                kqua = true;
            }
            catch (Exception ex)
            {
            }
            return kqua;
        }

        /// <summary>
        /// Colors are swapped: a positive value shows PriceDown and a negative one PriceUp.
        /// </summary>
        public static bool SetIGVCellNegativeColor(Label lbl, double dValue)
        {
            bool kqua = false;
            try
            {
                Color colorUp = ColorTranslator.FromHtml(AppConfig.ConfigColor.PriceDown);
                Color colorNone = ColorTranslator.FromHtml(AppConfig.ConfigColor.PriceNoChange);
                Color colorDown = ColorTranslator.FromHtml(AppConfig.ConfigColor.PriceUp);

                if (dValue > 0)
                {
                    lbl.ForeColor = colorUp;
                }
                else if (dValue < 0)
                {
                    lbl.ForeColor = colorDown;
                }
                else
                {
                    lbl.ForeColor = colorNone;
                }
                kqua = true;
            }
            catch (Exception ex)
            {
            }
            return kqua;
        }

        /// <summary>
        /// With the swapped colors, compareValue 50 and dValue 48 gives PriceUp.
        /// </summary>
        public static bool SetIGVCellNegativeColor(Label lbl, double compareValue, double dValue)
        {
            bool kqua = false;
            try
            {
                Color colorUp = ColorTranslator.FromHtml(AppConfig.ConfigColor.PriceDown);
                Color colorNone = ColorTranslator.FromHtml(AppConfig.ConfigColor.PriceNoChange);
                Color colorDown = ColorTranslator.FromHtml(AppConfig.ConfigColor.PriceUp);

                if (compareValue < dValue)
                {
                    lbl.ForeColor = colorUp;
                }
                else if (compareValue > dValue)
                {
                    lbl.ForeColor = colorDown;
                }
                else if (compareValue == dValue)
                {
                    lbl.ForeColor = colorNone;
                }
                kqua = true;
            }
            catch (Exception ex)
            {
            }
            return kqua;
        }

        /// <summary>
        /// Only "+" and "-" pick up or down; any other text gets PriceNoChange, and a null value
        /// returns false.
        /// </summary>
        public static bool SetIGVCellSymbolColor(Label lbl, string dValue)
        {
            bool kqua = false;
            try
            {
                Color colorUp = ColorTranslator.FromHtml(AppConfig.ConfigColor.PriceUp);
                Color colorNone = ColorTranslator.FromHtml(AppConfig.ConfigColor.PriceNoChange);
                Color colorDown = ColorTranslator.FromHtml(AppConfig.ConfigColor.PriceDown);

                if (dValue.Equals("+"))
                {
                    lbl.ForeColor = colorUp;
                }
                else if (dValue.Equals("-"))
                {
                    lbl.ForeColor = colorDown;
                }
                else
                {
                    lbl.ForeColor = colorNone;
                }
                kqua = true;
            }
            catch (Exception ex)
            {
            }
            return kqua;
        }

        /// <summary>
        /// Looks only at direct children of pnl, not nested containers, and only at Labels whose
        /// Name begins with "lbl". Their background returns to the theme grid background, which
        /// clears flip colors.
        /// </summary>
        public static void ClearHighLight(Control pnl, ControlsColor.COLOR_MODE theme)
        {
            foreach (Control ctl in pnl.Controls)
            {
                if (ctl is Label)
                {
                    Label lbl = (Label)ctl;
                    if (lbl.Name.StartsWith("lbl"))
                    {
                        lbl.BackColor = ControlsColor.GetColorGridBG(theme);
                    }
                }
            }
        }
    }
}
