/*
 * Static helpers write numbers or buy/sell codes into iGrid cells and set cell, row and column
 * colors from the color settings in AppConfig and ControlsColor. The value setters store the new
 * value and some mark a change with the CellFlip background. They then pass the value to the
 * Positive or Negative foreground helper picked by the CELLSTYLE_FORECOLOR_TYPE argument; NEUTRAL
 * leaves the foreground alone. ClearHighLight later paints every cell back to the theme grid
 * background, which removes a flip color. The row helpers color whole rows by index parity,
 * buy/sell side or order status.
 */
using System;
using EvteRio.Windows.iGridLib;
using System.Drawing;
using TraderVersion.Code.Config;
using TraderVersion.Utililty;
using TraderVersion.Code.Consts;
using TraderVersion.Code.Utililty.Helper;

namespace TraderVersion.Code.Utililty.Controls
{
    public class IGridHelper
    {
        /// <summary>
        /// Returns true only when the cell already held a nonzero number that differs from newVal.
        /// For example, old 10 and new 12 gives true, while old 0 gives false. Unlike the label
        /// version, it changes no background. The value is written and the foreground set whatever
        /// the result.
        /// </summary>
        public static bool SetCellValueAndBackColorUpDown(iGCell cellIGV,
            double newVal,
            ControlsColor.CELLSTYLE_FORECOLOR_TYPE type = ControlsColor.CELLSTYLE_FORECOLOR_TYPE.NEUTRAL)
        {
            bool kqua = false;

            if (cellIGV != null && cellIGV.Value != null)
            {
                // The old value is read before it is overwritten below; swapping those steps would
                // compare newVal with itself.
                double curVal = AppUtil.ToDouble(cellIGV.Value);
                if (curVal != 0)
                {
                    if (curVal < newVal)
                    {
                        kqua = true;
                    }
                    else if (curVal > newVal)
                    {
                        kqua = true;
                    }
                }
            }

            cellIGV.Value = newVal;
            // NEUTRAL, the default, matches no case, so the foreground keeps whatever color it
            // already had.
            switch (type)
            {
                case ControlsColor.CELLSTYLE_FORECOLOR_TYPE.POSITIVE:
                    SetIGVCellPositiveColor(cellIGV, newVal);
                    break;

                case ControlsColor.CELLSTYLE_FORECOLOR_TYPE.NEGATIVE:
                    SetIGVCellNegativeColor(cellIGV, newVal);
                    break;
            }

            return kqua;
        }


        /// <summary>
        /// Passes compareVal on to the three-argument color helpers, so the foreground shows the
        /// direction from compareVal to newVal rather than newVal's sign.
        /// </summary>
        public static bool SetCellValueAndBackColor(iGCell cellIGV,
            double compareVal, double newVal, 
            ControlsColor.CELLSTYLE_FORECOLOR_TYPE type = ControlsColor.CELLSTYLE_FORECOLOR_TYPE.NEUTRAL)
        {
            bool kqua = false;

            if (cellIGV != null && cellIGV.Value != null)
            {
                double curVal = 0;
                if (curVal != 0 && curVal != newVal)
                {
                    kqua = true;
                }
            }

            cellIGV.Value = newVal;
            switch (type)
            {
                case ControlsColor.CELLSTYLE_FORECOLOR_TYPE.POSITIVE:
                    SetIGVCellPositiveColor(cellIGV, compareVal, newVal);
                    break;
                
                case ControlsColor.CELLSTYLE_FORECOLOR_TYPE.NEGATIVE:
                    SetIGVCellNegativeColor(cellIGV,compareVal, newVal);
                    break;
            }

            return kqua;
        }

        /// <summary>
        /// Same value write as above, but the foreground is chosen by the sign of newVal alone.
        /// </summary>
        public static bool SetCellValueAndBackColor(iGCell cellIGV,
            double newVal,
            ControlsColor.CELLSTYLE_FORECOLOR_TYPE type = ControlsColor.CELLSTYLE_FORECOLOR_TYPE.NEUTRAL)
        {
            bool kqua = false;

            if (cellIGV != null && cellIGV.Value != null)
            {
                double curVal = 0;
                if (curVal != 0 && curVal != newVal)
                {
                    kqua = true;
                }
            }

            cellIGV.Value = newVal;
            switch (type)
            {
                case ControlsColor.CELLSTYLE_FORECOLOR_TYPE.POSITIVE:
                    SetIGVCellPositiveColor(cellIGV, newVal);
                    break;

                case ControlsColor.CELLSTYLE_FORECOLOR_TYPE.NEGATIVE:
                    SetIGVCellNegativeColor(cellIGV, newVal);
                    break;
            }

            return kqua;
        }

        /// <summary>
        /// When the cell held a nonzero number different from newVal, it paints the CellFlip
        /// background and returns true. For example, 10 to 10.5 flashes, while 0 to 5 and 10 to 10
        /// do not. The flip color stays until something such as ClearHighLight resets it.
        /// </summary>
        public static bool SetCellValueAndBackColorWithFlip(iGCell cellIGV,
            double newVal,
            ControlsColor.CELLSTYLE_FORECOLOR_TYPE type = ControlsColor.CELLSTYLE_FORECOLOR_TYPE.NEUTRAL)
        {
            bool kqua = false;

            if (cellIGV != null && cellIGV.Value != null)
            {
                double curVal = AppUtil.ToDouble(cellIGV.Value);
                if (curVal != 0 && curVal != newVal)
                {
                    cellIGV.BackColor = ColorTranslator.FromHtml(AppConfig.ConfigColor.CellFlip);
                    kqua = true;
                }
            }

            cellIGV.Value = newVal;
            switch (type)
            {
                case ControlsColor.CELLSTYLE_FORECOLOR_TYPE.POSITIVE:
                    SetIGVCellPositiveColor(cellIGV, newVal);
                    break;

                case ControlsColor.CELLSTYLE_FORECOLOR_TYPE.NEGATIVE:
                    SetIGVCellNegativeColor(cellIGV, newVal);
                    break;
            }

            return kqua;
        }

        /// <summary>
        /// String form of the flip check: a nonempty old value that differs ordinally from newVal
        /// gets the CellFlip background. It only compares and colors and does not replace the cell
        /// value, so the caller must assign newVal afterwards.
        /// </summary>
        public static bool SetCellValueStringFlip(iGCell cellIGV, string newVal)
        {
            bool kqua = false;
            if (cellIGV != null && cellIGV.Value != null)
            {
                string curVal = cellIGV.Value.ToString();
                if (curVal != "" && curVal != newVal)
                {
                    cellIGV.BackColor = ColorTranslator.FromHtml(AppConfig.ConfigColor.CellFlip);
                    kqua = true;
                }
            }
            return kqua;
        }

        /// <summary>
        /// Colors by sign: above zero gives PriceUp, below zero gives PriceDown and exactly zero
        /// gives PriceNoChange. Any exception, such as a color string ColorTranslator.FromHtml
        /// cannot read, is caught and returns false. A successful run returns true.
        /// </summary>
        public static bool SetIGVCellPositiveColor(iGCell cellIGV, double dValue)
        {
            bool kqua = false;
            try
            {
                Color colorUp = ColorTranslator.FromHtml(AppConfig.ConfigColor.PriceUp);
                Color colorNone = ColorTranslator.FromHtml(AppConfig.ConfigColor.PriceNoChange);
                Color colorDown = ColorTranslator.FromHtml(AppConfig.ConfigColor.PriceDown);

                if (dValue > 0)
                {
                    cellIGV.ForeColor = colorUp;
                }
                else if (dValue < 0)
                {
                    cellIGV.ForeColor = colorDown;
                }
                else
                {
                    cellIGV.ForeColor = colorNone;
                }
                kqua = true;
            }
            catch (Exception ex)
            {
            }
            return kqua;
        }

        /// <summary>
        /// Colors by the direction from compareValue to dValue; for example, compare 100 and value
        /// 102 gives PriceUp. A NaN on either side matches no branch, so the foreground is left
        /// unchanged but the method still returns true.
        /// </summary>
        public static bool SetIGVCellPositiveColor(iGCell cellIGV, double compareValue, double dValue)
        {
            bool kqua = false;
            try
            {
                Color colorUp = ColorTranslator.FromHtml(AppConfig.ConfigColor.PriceUp);
                Color colorNone = ColorTranslator.FromHtml(AppConfig.ConfigColor.PriceNoChange);
                Color colorDown = ColorTranslator.FromHtml(AppConfig.ConfigColor.PriceDown);

                if (compareValue < dValue)
                {
                    cellIGV.ForeColor = colorUp;
                }
                else if (compareValue > dValue)
                {
                    cellIGV.ForeColor = colorDown;
                }
                else if (compareValue == dValue)
                {
                    cellIGV.ForeColor = colorNone;
                }
                kqua = true;
            }
            catch (Exception ex)
            {
            }
            return kqua;
        }

        /// <summary>
        /// Mirror of the positive helper with the colors swapped: a positive value shows PriceDown,
        /// a negative one PriceUp, and zero still PriceNoChange. The local names follow the sign,
        /// not the setting they load.
        /// </summary>
        public static bool SetIGVCellNegativeColor(iGCell cellIGV, double dValue)
        {
            bool kqua = false;
            try
            {
                Color colorUp = ColorTranslator.FromHtml(AppConfig.ConfigColor.PriceDown);
                Color colorNone = ColorTranslator.FromHtml(AppConfig.ConfigColor.PriceNoChange);
                Color colorDown = ColorTranslator.FromHtml(AppConfig.ConfigColor.PriceUp);

                if (dValue > 0)
                {
                    cellIGV.ForeColor = colorUp;
                }
                else if (dValue < 0)
                {
                    cellIGV.ForeColor = colorDown;
                }
                else
                {
                    cellIGV.ForeColor = colorNone;
                }
                kqua = true;
            }
            catch (Exception ex)
            {
            }
            return kqua;
        }

        /// <summary>
        /// With the swapped colors, compare 100 and value 102 gives PriceDown, and compare 100 and
        /// value 98 gives PriceUp.
        /// </summary>
        public static bool SetIGVCellNegativeColor(iGCell cellIGV, double compareValue, double dValue)
        {
            bool kqua = false;
            try
            {
                Color colorUp = ColorTranslator.FromHtml(AppConfig.ConfigColor.PriceDown);
                Color colorNone = ColorTranslator.FromHtml(AppConfig.ConfigColor.PriceNoChange);
                Color colorDown = ColorTranslator.FromHtml(AppConfig.ConfigColor.PriceUp);

                if (compareValue < dValue)
                {
                    cellIGV.ForeColor = colorUp;
                }
                else if (compareValue > dValue)
                {
                    cellIGV.ForeColor = colorDown;
                }
                else if (compareValue == dValue)
                {
                    cellIGV.ForeColor = colorNone;
                }
                kqua = true;
            }
            catch (Exception ex)
            {
            }
            return kqua;
        }

        /// <summary>
        /// Only the exact strings "+" and "-" pick the up or down color; anything else, including
        /// an empty string, gets PriceNoChange. A null dValue throws inside the try, so the method
        /// returns false without coloring.
        /// </summary>
        public static bool SetIGVCellSymbolColor(iGCell cellIGV, string dValue)
        {
            bool kqua = false;
            try
            {
                Color colorUp = ColorTranslator.FromHtml(AppConfig.ConfigColor.PriceUp);
                Color colorNone = ColorTranslator.FromHtml(AppConfig.ConfigColor.PriceNoChange);
                Color colorDown = ColorTranslator.FromHtml(AppConfig.ConfigColor.PriceDown);

                if (dValue.Equals("+"))
                {
                    cellIGV.ForeColor = colorUp;
                }
                else if (dValue.Equals("-"))
                {
                    cellIGV.ForeColor = colorDown;
                }
                else
                {
                    cellIGV.ForeColor = colorNone;
                }
                kqua = true;
            }
            catch (Exception ex)
            {
            }
            return kqua;
        }

        /// <summary>
        /// Sets the foreground on the column's CellStyle; any exception from the column is caught
        /// and not reported.
        /// </summary>
        public static bool ApplyColorToIGVColumn(iGCol columnStyle, Color color)
        {
            bool kqua = false;
            try
            {
                columnStyle.CellStyle.ForeColor = color;
            }
            catch (Exception ex)
            {
            }

            return kqua;
        }

        public static bool ApplyColorToIGVRow(iGRow rowStyle, Color color)
        {
            bool kqua = false;
            try
            {
                rowStyle.CellStyle.ForeColor = color;
            }
            catch (Exception ex)
            {
            }

            return kqua;
        }

        public static bool ApplyColorToIGVRowBackColor(iGRow rowStyle, Color color)
        {
            bool kqua = false;
            try
            {
                rowStyle.CellStyle.BackColor = color;
            }
            catch (Exception ex)
            {
            }

            return kqua;
        }

        /// <summary>
        /// The color comes from ControlsColor.GetColorByStock for this code and theme. A failure in
        /// that lookup is caught, and the cell keeps its old foreground.
        /// </summary>
        public static bool SetIGVCellStyleByStock(iGCell cellStyle, string stockCode, ControlsColor.COLOR_MODE theme)
        {
            bool kqua = false;
            try
            {
                cellStyle.ForeColor = ControlsColor.GetColorByStock(stockCode, theme);
            }
            catch (Exception ex)
            {
            }
            return kqua;
        }

        public static bool SetIGVCellStyleByBroker(iGCell cellStyle, string brokerCode, ControlsColor.COLOR_MODE theme)
        {
            bool kqua = false;
            try
            {
                cellStyle.ForeColor = ControlsColor.GetColorByBroker(brokerCode, theme);
            }
            catch (Exception ex)
            {
            }
            return kqua;
        }

        public static bool SetIGVCellStyleByInvestor(iGCell cellStyle, string investor, ControlsColor.COLOR_MODE theme)
        {
            bool kqua = false;
            try
            {
                cellStyle.ForeColor = ControlsColor.GetColorByInvestor(investor, theme);
            }
            catch (Exception ex)
            {
            }
            return kqua;
        }

        /// <summary>
        /// Stores the display form from ConverterHelper.ConvertToBSType and colors the cell by the
        /// raw bstype through ControlsColor.GetColorBSType. Returns true only when flipBG is set
        /// and the value changed. Any exception is caught and returns false.
        /// </summary>
        public static bool SetIGVCellValueAndColorBSType(iGCell cell, string bstype, bool flipBG = false)
        {
            bool kqua = false;
            try
            {
                // With flipBG, the flash fires when the old cell value differs from the converted
                // display form of bstype. That comparison runs before the value is replaced.
                if (cell != null && cell.Value != null
                    && flipBG
                    && !cell.Value.Equals(ConverterHelper.ConvertToBSType(bstype)))
                {
                    cell.BackColor = ColorTranslator.FromHtml(AppConfig.ConfigColor.CellFlip);
                    kqua = true;
                }

                cell.Value = ConverterHelper.ConvertToBSType(bstype);
                cell.ForeColor = ControlsColor.GetColorBSType(bstype);
            }
            catch (Exception ex)
            {
            }
            return kqua;
        }

        /// <summary>
        /// Only odd indexes, such as 1 and 3, get GRID_ROW_COLOR_1. Even rows are not touched, so
        /// they keep whatever background they already had.
        /// </summary>
        public static void SetIGVCellRowBackColorByOddEven(iGRow row)
        {
            if (row.Index % 2 == 1)
            {
                row.CellStyle.BackColor = ColorTranslator.FromHtml(ColorConst.GRID_ROW_COLOR_1);
            }
        }

        /// <summary>
        /// Walks every cell of every row and sets the theme's grid background, which clears any
        /// CellFlip color left by the flip setters.
        /// </summary>
        public static void ClearHighLight(iGrid grid, ControlsColor.COLOR_MODE theme)
        {
            foreach (iGRow row in grid.Rows)
            {
                foreach (iGCell cell in row.Cells)
                {
                    cell.BackColor = ControlsColor.GetColorGridBG(theme);
                }
            }
        }

        /// <summary>
        /// bstype 1 selects the Buy color; every other value, including 0 or an unknown code,
        /// selects Sell.
        /// </summary>
        public static void SetRowForeColorByBSType(iGRow row, int bstype)
        {
            if (bstype.Equals(1))
                row.CellStyle.ForeColor = ColorTranslator.FromHtml(AppConfig.ConfigColorOrderStatusNew.Buy);
            else
                row.CellStyle.ForeColor = ColorTranslator.FromHtml(AppConfig.ConfigColorOrderStatusNew.Sell);
        }

        /// <summary>
        /// Applies the Buy or Sell color first, then lets certain status codes override it.
        /// </summary>
        public static void SetRowForeColorByBSTypeAndStatus(iGRow row, int bstype, int status)
        {
            if (bstype.Equals(1))
                row.CellStyle.ForeColor = ColorTranslator.FromHtml(AppConfig.ConfigColorOrderStatusNew.Buy);
            else
                row.CellStyle.ForeColor = ColorTranslator.FromHtml(AppConfig.ConfigColorOrderStatusNew.Sell);

            // Status is compared with StringUtil.ToInt of "2", "5" and "4". Each override applies
            // only if its configured Match, Amend or Withdraw color string is nonempty; otherwise
            // the buy/sell color set above remains. Any other status also keeps the buy/sell
            // color.
            if (status == StringUtil.ToInt("2"))
            {
                if (!string.IsNullOrEmpty(AppConfig.ConfigColorOrderStatusNew.Match))
                {
                    row.CellStyle.ForeColor = ColorTranslator.FromHtml(AppConfig.ConfigColorOrderStatusNew.Match);
                }
            }
            else if (status == StringUtil.ToInt("5"))
            {
                if (!string.IsNullOrEmpty(AppConfig.ConfigColorOrderStatusNew.Amend))
                {
                    row.CellStyle.ForeColor = ColorTranslator.FromHtml(AppConfig.ConfigColorOrderStatusNew.Amend);
                }
            }
            else if (status == StringUtil.ToInt("4"))
            {
                if (!string.IsNullOrEmpty(AppConfig.ConfigColorOrderStatusNew.Withdraw))
                {
                    row.CellStyle.ForeColor = ColorTranslator.FromHtml(AppConfig.ConfigColorOrderStatusNew.Withdraw);
                }
            }
        }

        /// <summary>
        /// The whole color choice is left to ControlsColor.GetColorOrderStatus, and unlike most
        /// helpers here this one has no catch.
        /// </summary>
        public static void SetRowForeColorByOrderStatus(iGRow row,string orderStatus, int side, long qtyShareMatch)
        {
            row.CellStyle.ForeColor = ControlsColor.GetColorOrderStatus(orderStatus, side, qtyShareMatch);
        }
    }
}
